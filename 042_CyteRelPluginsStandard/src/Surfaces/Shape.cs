/*
 * Holds a planar contour stored relative to its centroid, along with that centroid, a normal and a
 * crossing point on a path. The constructors take the centroid as the mean of the vertices and
 * subtract it from each vertex. The normal is the cross product of the vectors to the first and
 * middle vertices. Intersect finds where the contour's plane crosses a polyline path, Rotate turns
 * the normal and points in the local frame, and Recreate reorders the points from a chosen start
 * index and direction.
 */
using System;
using drarebex.geom;
using CVector = Geometry.CVector;
using drarebex.geom.g3D;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
    public class Shape
    {
        internal int u_ind;
        internal int d_ind;
        internal int bypass;
        internal Xpoint bp;

        internal CVector center;
        internal CVector nrm;
        internal PolyLine contour;

        public Shape(double[] coords, Xpoint p)
        {
            int l;

            bp = p;
            bypass = 1;
            contour = new PolyLine();
            center = new CVector();
            contour.Create(coords);

            l = contour._dim;
            for (int i = 0; i < l; i++)
                center.Add(contour.CopyValue(i));

            // Mean of the vertices, for example (0,0,0),(2,0,0),(2,2,0),(0,2,0) gives centre
            // (1,1,0). This step assumes the contour has at least one vertex.
            center.Mult(1.0 / l);

            // The normal is taken from differences to the centre before the points are shifted;
            // the coords-only constructor gets the same vectors by crossing the already shifted
            // points.
            nrm = CVector.VMult(CVector.VSubtract(contour.CopyValue(0), center), CVector.VSubtract(contour.CopyValue(contour._dim / 2), center));

            for (int i = 0; i < contour._dim; i++)
                contour.GetValue(i).Subtract(center);

            CalcRadius();
        }
        public Shape(Shape cp)
        {
            this.bp = new Xpoint(cp.bp);

            this.contour = new PolyLine();
            nrm = new CVector(cp.nrm);
            center = new CVector(cp.center);
            this.contour.Create(cp.contour.GetVertices());
            this.bypass = cp.bypass;
            this.u_ind = cp.u_ind;
            this.d_ind = cp.d_ind;

            CalcRadius();
        }
        public Shape(double[] coords)
        {
            int iCnt, iLen = 0;

            contour = new PolyLine();
            center = new CVector();
            contour.Create(coords);

            iLen = contour._dim;
            bypass = 1;

            iCnt = 0;
            while (iCnt < iLen)
                center.Add(contour.CopyValue(iCnt++));

            center.Mult(1.0 / iLen);

            iCnt = 0;
            while (iCnt < iLen)
                contour.GetValue(iCnt++).Subtract(center);

            nrm = CVector.VMult(contour.CopyValue(0), contour.CopyValue(contour._dim / 2));
            CalcRadius();
        }

        private void CalcRadius()
        {
        }

        public CVector PointWCS(int pos)
        {
            CVector res = null;

            // Only the upper bound is checked; an index at or past the vertex count returns null.
            // Adding center turns the stored offset back into world coordinates.
            if (pos < contour._dim)
            {
                res = contour.CopyValue(pos);
                res.Add(center);
            }

            return res;
        }

        public CVector Point(int pos)
        {
            CVector res = null;

            if (pos < contour._dim)
                res = contour.CopyValue(pos);

            return res;
        }
        public CVector Center()
        {
            return new CVector(center);
        }

        public int Seg()
        {
            return bp.seg;
        }

        internal void Intersect(PolyLine path, double delta)
        {
            double x = nrm.Value(0);
            double y = nrm.Value(1);
            double z = nrm.Value(2);

            // d is chosen so the plane n·p + d = 0 passes through the centre.
            double d = x * center.Value(0) + y * center.Value(1) + z * center.Value(2);
            d *= -1.0;

            int seg = -1;
            double u = 0.0;
            CVector point = null;

            for (int i = 0; i < path._dim - 1; i++)
            {
                CVector p0 = path.CopyValue(i);
                CVector p1 = path.CopyValue(i + 1);

                CVector vec = CVector.VSubtract(p1, p0);

                double denom = x * vec.Value(0) + y * vec.Value(1) + z * vec.Value(2);
                if (denom != 0.0)
                {
                    double nom = x * p0.Value(0) + y * p0.Value(1) + z * p0.Value(2) + d;
                    // u = -(n·p0 + d)/(n·vec) is where the segment meets the plane; for the plane
                    // z=0 and a segment from z=-1 to z=1, u is 0.5. Segments parallel to the plane
                    // have a zero denominator and are skipped.
                    u = nom / denom;
                    u *= -1.0;
                    if (Math.Abs(u) < 1e-5)
                        u = 0;

                    // Values within 1e-5 of zero snap to 0, and u up to 1+delta is accepted, so a
                    // crossing slightly past a segment's end still counts. The first segment that
                    // qualifies wins.
                    if (u >= 0.0 && u <= (1.0 + delta))
                    {
                        seg = i;
                        point = p0;
                        vec.Mult(u);
                        point.Add(vec);
                        break;
                    }
                }

            }
            // If no segment is hit, seg stays -1 and point stays null, while u keeps the last
            // computed value.
            bp = new Xpoint(seg, point, u);
        }

        public void Rotate(CVector axis, double angle, bool type)
        {
            Tform t = new Tform();
            CVector centr = new CVector();

            // The rotation centre is a new CVector and center itself is not transformed, so the
            // contour turns within its local frame.
            t.rotate(axis.Source, centr.Source, angle);

            t.tformVector(nrm.Source, nrm.Source, type);

            for (int i = 0; i < contour._dim; i++)
            {
                t.tformVector(contour.GetValue(i).Source, contour.GetValue(i).Source, type);
            }
        }

        public void Recreate(int ui, int dir)
        {
            bypass = dir;
            u_ind = ui;
            int idx;

            CVector[] nc = new CVector[contour._dim];

            for (int i = 0; i < contour._dim; i++)
            {
                // For 5 points, ui=3 with dir=1 gives 3,4,0,1,2 and with dir=-1 gives 3,2,1,0,4.
                // The wrap adds or subtracts the count only once, so idx must stay within one
                // length of the range.
                idx = ui + i * dir;

                if (idx < 0)
                    idx += contour._dim;

                if (idx >= contour._dim)
                    idx -= contour._dim;

                nc[i] = contour.CopyValue(idx);
            }

            contour.Create(nc);
        }
    }
}
