using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.bCAD4;

namespace drarebex.geom.g3D
{
  /// <summary>
  /// An ordered set of 3D points with a current (base) point that can be stepped through.
  /// The points are held as they are given, so transforming the set moves the caller's points.
  /// </summary>
  public class PointsSet : List<Point>, IEqualityComparer<PointsSet>
  {
    private int m_BasePointIndex;

    public PointsSet() : base() { }

    public PointsSet(IEnumerable<Point> collection, bool copy) : this()
    {
      if (copy)
        LoadDataCopy<Point>(collection);
      else
        LoadData<Point>(collection);
    }

    public PointsSet(double[] triplets) : this()
    {
      LoadDataCopy(triplets);
    }

    /// <summary>
    /// Index of the current point; 0 in an empty set.
    /// </summary>
    public int BasePointIndex
    {
      get { return m_BasePointIndex; }
      set { m_BasePointIndex = value; }
    }

    /// <summary>
    /// The current point, or null in an empty set.
    /// </summary>
    public Point BasePoint
    {
      get { return m_BasePointIndex >= 0 && m_BasePointIndex < Count ? this[m_BasePointIndex] : null; }
    }

    /// <summary>
    /// Steps to the next point; past the last one it goes back to the first when cycled, or
    /// stays on the last.
    /// </summary>
    public virtual void GoBasePointNext(bool cycled)
    {
      if (m_BasePointIndex + 1 < Count)
        m_BasePointIndex++;
      else if (cycled)
        m_BasePointIndex = 0;
    }

    /// <summary>
    /// Steps to the previous point; before the first one it goes to the last when cycled, or
    /// stays on the first.
    /// </summary>
    public virtual void GoBasePointPred(bool cycled)
    {
      if (m_BasePointIndex > 0)
        m_BasePointIndex--;
      else if (cycled && Count > 0)
        m_BasePointIndex = Count - 1;
    }

    /// <summary>
    /// Adds the given points themselves.
    /// </summary>
    public virtual void LoadData<T>(IEnumerable<T> collection) where T : Point
    {
      foreach (T pt in collection)
        Add(pt);
    }

    /// <summary>
    /// Adds copies of the given points.
    /// </summary>
    public virtual void LoadDataCopy<T>(IEnumerable<T> collection) where T : Point
    {
      foreach (T pt in collection)
        Add(new Point(pt));
    }

    /// <summary>
    /// Adds one point for every three values.
    /// </summary>
    public virtual void LoadDataCopy(double[] triplets)
    {
      for (int i = 0; i + 2 < triplets.Length; i += 3)
        Add(new Point(triplets[i], triplets[i + 1], triplets[i + 2]));
    }

    /// <summary>
    /// The coordinates of all points, three values a point.
    /// </summary>
    public virtual double[] ToTriplet()
    {
      double[] res = new double[Count * 3];
      for (int i = 0; i < Count; i++)
        Array.Copy(this[i].ToTriplet(), 0, res, i * 3, 3);
      return res;
    }

    /// <summary>
    /// The coordinates of all points after tf; the points themselves stay.
    /// </summary>
    public virtual double[] ToTriplet(Tform tf, bool invers)
    {
      double[] res = new double[Count * 3];
      for (int i = 0; i < Count; i++)
      {
        Point pt = new Point(this[i]);
        pt.ApplyTform(tf, invers);
        Array.Copy(pt.ToTriplet(), 0, res, i * 3, 3);
      }
      return res;
    }

    public virtual void ApplyTform(Tform tf, bool invers)
    {
      foreach (Point pt in this)
        pt.ApplyTform(tf, invers);
    }

    public virtual void Shift(Point vector)
    {
      foreach (Point pt in this)
        pt.Shift(vector);
    }

    /// <summary>
    /// Equal when both hold equal points in the same order.
    /// </summary>
    public virtual bool Equals(PointsSet ps)
    {
      if (ps == null || ps.Count != Count)
        return false;
      for (int i = 0; i < Count; i++)
        if (!this[i].Equals(ps[i]))
          return false;
      return true;
    }

    public virtual bool Equals(PointsSet ps1, PointsSet ps2)
    {
      return ps1 == null ? ps2 == null : ps1.Equals(ps2);
    }

    public virtual int GetHashCode(PointsSet ps)
    {
      return ps.Count;
    }

    public virtual void ToTrace()
    {
      bCAD.traceMessage(ToString());
      for (int i = 0; i < Count; i++)
        bCAD.traceMessage(" [" + i + "] = " + this[i].ToString());
    }
  }
}
