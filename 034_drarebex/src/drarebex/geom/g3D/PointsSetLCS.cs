/*
 * Keeps a set of points in local coordinates together with the coordinate system that places them
 * in world space. ApplyTform, and through it Shift, changes only that coordinate system, while
 * ApplyTformToPoints changes the stored coordinates. PointWCS, ToTriplet and ToPointsSetWCS
 * produce world-space values on demand, leaving the stored points as they are.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using drarebex.xml;
using CyteRel.bCAD4;
using bCAD4_Tform=CyteRel.bCAD4.Tform;

namespace drarebex.geom.g3D
{
  public class PointsSetLCS: PointsSet, IEqualityComparer<PointsSet>
  {
    /// <summary>
    /// Local CS
    /// </summary>
    private CoordinateSystem m_LocalCS;
    /// <summary>
    /// The setter wraps the value in a new CoordinateSystem instead of keeping the given instance.
    /// </summary>
    public CoordinateSystem LocalCS { get { return m_LocalCS; } set { m_LocalCS = new CoordinateSystem((bCAD4_Tform)value,false); } }


    public virtual Point PointWCS(int idx)
    {
      Point lPoint = new Point(this[idx]);
      lPoint.ApplyTform(m_LocalCS, false);
      return lPoint;
    }


    public PointsSetLCS() : base() { this.m_LocalCS=new CoordinateSystem(); }
    public PointsSetLCS(IEnumerable<Point> collection, bool copy) : this() {
      if (copy)
        LoadDataCopy<Point>(collection);
      else 
        LoadData<Point>(collection);
    }
    public PointsSetLCS(double[] triplets): this() {
      LoadDataCopy(triplets);
    }
    public PointsSetLCS(Point point): this() {
      this.Add(point);
    }

    /// <summary>
    /// Overridden so the flat x,y,z array is in world coordinates; ToTripletLCS returns the stored
    /// local ones.
    /// </summary>
    public override double[] ToTriplet()
    {
      return base.ToTriplet(this.m_LocalCS, false);
    }

    public virtual double[] ToTripletLCS()
    {
      return base.ToTriplet();
    }

    public virtual PointsSet ToPointsSetWCS()
    {
      var lPs=new PointsSet(this, true);
      lPs.ApplyTform(this.LocalCS, false);
      return lPs;
    }

    /// <summary>
    /// Equal only when the base point comparison holds and the coordinate systems are equal too.
    /// </summary>
    public virtual bool Equals(PointsSetLCS ps)
    {
      bool lIsEqual= base.Equals(ps);
      lIsEqual = lIsEqual && m_LocalCS.Equals(ps.m_LocalCS);
      return lIsEqual;
    }

    public virtual bool Equals(PointsSetLCS ps1, PointsSetLCS ps2)
    {
      bool lIsEqual = ps1.Equals(ps2);
      return lIsEqual;
    }

    /// <summary>
    /// Resets to identity before applying tf, so tf replaces the coordinate system; ApplyTform
    /// applies tf to the current one without a reset.
    /// </summary>
    public virtual void SetTform(Tform tf, bool invers)
    {
      this.m_LocalCS.Identity();
      this.m_LocalCS.ApplyTform(tf, false);
    }

    public override void ApplyTform(Tform tf, bool invers)
    {
      this.m_LocalCS.ApplyTform(tf, invers);
    }
    public virtual void ApplyTformToPoints(Tform tf, bool invers)
    {
      base.ApplyTform(tf, invers);
    }

    public override string ToString()
    {
      return base.ToString() + " " + this.Count + " " + drarebexStrings.MsgPoint3D;
    }
    public override void ToTrace()
    {
      bCAD.traceMessage(ToString());
      // Iterate one by one through the list
      var l=this.ToList<Point>();
      for (int indx = 0; indx < this.Count; indx++)
      {
        bCAD.traceMessage(" [" + indx + "] = " + l[indx].ToString());
      }

    }

    /// <summary>
    /// Goes through the overridden ApplyTform, so it moves the coordinate system while the stored
    /// local coordinates stay unchanged.
    /// </summary>
    public override void Shift(Point Vector)
    {
      TformExt lTform = new TformExt();
      TformExt.ShiftTform(lTform, Const.PointZero, Vector);
      this.ApplyTform(lTform, false);
    }

  }
}
