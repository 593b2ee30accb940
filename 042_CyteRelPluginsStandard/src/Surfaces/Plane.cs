/*
 * Holds a plane as a normal nrm and a point s_point, with dist as that point's distance from the
 * origin, and finds where a polyline first crosses it.
 */
using System;
using bCADLib.Geometry;
using CVector = Geometry.CVector;
using drarebex.geom.g3D;

namespace CyteRel.Plugins.Standard.Surfaces
{
    public class Plane
	{
		internal CVector nrm;
		internal CVector s_point;
		internal double dist;

		public Plane()
		{
		    this.nrm = new CVector(); 
		    this.s_point = new CVector(); 
		    dist = 0;
		}
		public Plane(CVector n, CVector d)
		{
		    this.nrm = new CVector(n); 
		    this.s_point = new CVector(d);
            dist = s_point.Mod();
		}
        internal Plane(PolyLine c)
	    {
	      int i;
	      int size = 0;

		  nrm = new CVector();
		  s_point = new CVector();

	      size = c._dim;
	      
	      for (i = 0; i < size; i++)
	      {
	          s_point.Add(c.CopyValue(i));
	      }
	      
	      s_point.Mult(1.0/((double)size));  
	      // The normal is the cross product of the vectors from the centroid to vertex 0 and to
	      // the middle vertex, normalized.
	      nrm = CVector.VMult(CVector.VSubtract(c.CopyValue(0), s_point), CVector.VSubtract(c.CopyValue(c._dim/2), s_point) );
	      nrm.Normalize();
	    }
         
	    public void InitN(CVector n)
	    {
	        nrm = new CVector(n);
	    }
	    public void InitD(CVector d)
	    {
	        // s_point becomes nrm scaled by nrm·d, which is d projected onto the normal's line.
	        s_point = new CVector(nrm); s_point.Mult(s_point.MultScalar(d));
	        dist = s_point.Mod();
	    }

        internal Xpoint Intersect(PolyLine with)
		{
			return Intersect(with, 0.0);
		}
        internal Xpoint Intersect(PolyLine with, double delta)
		{
			Xpoint p;
			int i;
			int found = -1;
			double qa, qb, qc, qd, qe, qf;	
			double t = 0.0;

			CVector p1, p2, pseg;
			CVector cc = null;

			qa = nrm.Value(0);
			qb = nrm.Value(1);
			qc = nrm.Value(2);

			// qe is −n·s_point, so n·p + qe is zero for points on the plane.
			qe = qa*s_point.Value(0) + qb*s_point.Value(1) + qc*s_point.Value(2);
			qe *= -1;

			for (i = 0; i <= (with._dim - 2); i++)
			{
				p1 = with.CopyValue(i);
				p2 = with.CopyValue(i + 1);
				pseg = CVector.VSubtract(p2, p1);

				qf = qa*pseg.Value(0) + qb*pseg.Value(1) + qc*pseg.Value(2);

				if (qf != 0.0)
				{
					qd = qa*p1.Value(0) + qb*p1.Value(1) + qc*p1.Value(2) + qe;
					// t = −(n·p1 + qe)/(n·(p2 − p1)) marks where the segment meets the plane: n
					// (0,0,1), s (0,0,5) and segment (0,0,0)–(0,0,10) give t 0.5 and point
					// (0,0,5). Segments parallel to the plane are skipped, and delta widens the
					// accepted range [0,1] at both ends.
					t = qd/qf;

					t *= -1;

					if ((t >= -delta) && (t <= 1.0 + delta))
					{
						found = i;
						cc = p1;
						pseg.Mult(t);
						cc.Add(pseg);
						break;
					}
				}
			}
			// With no hit, the index is −1, the point is null and t holds the last value computed.
			p = new Xpoint(found, cc, t);
			return p;
		}
	}
}
