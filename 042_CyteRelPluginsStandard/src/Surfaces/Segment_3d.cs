/*
 * Line segment that also keeps its end point, with a measure of how far another segment lies from
 * it.
 */
using System;
using CVector = Geometry.CVector;
using drarebex.geom.g3D;
namespace CyteRel.Plugins.Standard.Surfaces
{
	public class Segment_3d:Line_3d
	{
		internal Segment_3d() {}
		public Segment_3d(CVector f,CVector s):base(f,s)
		{
			end=new CVector(s);
		}
		protected internal CVector end;
		public virtual CVector getStartVertex() {return start;}
		public virtual CVector getEndVertex() {return end;}
		/// <summary>
		/// Measures each end of to from the infinite line through start and end as |v|·sin(angle)
		/// and returns the smaller. Ends (0,2,0) and (5,3,0) against (0,0,0)–(1,0,0) give 2 and 3,
		/// so the result is 2.
		/// </summary>
		public virtual double distance(Segment_3d to)
		{
			double[] d=new double[2];
			CVector ss=CVector.Subtract(to.start,start),se=CVector.Subtract(end,start);
			d[0]=ss.Mod()*Math.Sin(CVector.GetAngle(ss,se));
			ss=CVector.Subtract(to.end,start);
			d[1]=ss.Mod()*Math.Sin(CVector.GetAngle(ss,se));
			return Math.Min(d[0],d[1]);
		}
        public virtual bool isIntersect(Segment_3d with, CVector nT, CVector nW)
        {
            return false;
        }
	}
}
