using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom;

namespace ContBase
{
    /// <summary>
    /// Builds contours from drawing objects and finds the plane they lie in. A plane transform
    /// maps world points into the plane through dir (local Z is the distance from the plane) and
    /// back through inv.
    /// </summary>
    public class ContourCreator
    {
        /// <summary>
        /// True when all the points (x, y, z triplets) lie in one plane parallel to tf's XY plane,
        /// within the distance tolerance.
        /// </summary>
        public static bool isObjectInOnePlane(double[] points, Tform tf)
        {
            if (points == null || tf == null)
                return false;
            double[] p = new double[3];
            double z0 = 0;
            for (int i = 0; i + 2 < points.Length; i += 3)
            {
                tf.tformVector(p, new double[] { points[i], points[i + 1], points[i + 2] }, false);
                if (i == 0)
                    z0 = p[2];
                else if (Math.Abs(p[2] - z0) > Tolerances.ToleranceDistance)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The plane of the points, or null when they lie on one line (or are fewer than three).
        /// </summary>
        public static Tform findContourTform(double[] points)
        {
            return findContourTform(points, null);
        }

        /// <summary>
        /// As findContourTform(points), but when the points already lie in a plane parallel to
        /// tf's, a copy of tf is given back, so the contour keeps the orientation it had.
        /// </summary>
        public static Tform findContourTform(double[] points, Tform tf)
        {
            if (points == null || points.Length < 9)
                return null;
            if (tf != null && isObjectInOnePlane(points, tf))
                return new Tform(tf);
            double[] p0 = { points[0], points[1], points[2] };
            // The farthest point from the first, then the point farthest from their line.
            double[] d1 = null;
            double best = 0;
            for (int i = 3; i + 2 < points.Length; i += 3)
            {
                double[] d = { points[i] - p0[0], points[i + 1] - p0[1], points[i + 2] - p0[2] };
                double len = Vectmatr.vectLength(d);
                if (len > best)
                {
                    best = len;
                    d1 = d;
                }
            }
            if (d1 == null || best < Tolerances.ToleranceDistance)
                return null;
            double[] normal = null;
            best = 0;
            for (int i = 3; i + 2 < points.Length; i += 3)
            {
                double[] d = { points[i] - p0[0], points[i + 1] - p0[1], points[i + 2] - p0[2] };
                double[] n = Vectmatr.vect_mul(d1, d);
                double len = Vectmatr.vectLength(n);
                if (len > best)
                {
                    best = len;
                    normal = n;
                }
            }
            if (normal == null || best / Vectmatr.vectLength(d1) < Tolerances.ToleranceDistance)
                return null;
            Vectmatr.vectNormal(normal);
            Tform res = planeTform(normal, Vectmatr.Vdot(p0, normal), tf);
            return isObjectInOnePlane(points, res) ? res : null;
        }

        /// <summary>
        /// The transform of the plane with the given normal at the given distance from the world
        /// origin. Its local X axis is level (across world Z); a plane parallel to world XY keeps
        /// world X and Y. The normal is turned to agree with tf's Z axis, or with world Z.
        /// </summary>
        private static Tform planeTform(double[] normal, double dist, Tform tf)
        {
            double[] up = tf != null ? new double[] { tf.inv[8], tf.inv[9], tf.inv[10] } : Vectmatr.vect_Zdir;
            if (Vectmatr.Vdot(normal, up) < 0)
            {
                Vectmatr.vecInvert(normal);
                dist = -dist;
            }
            double[] x = Vectmatr.vect_mul(Vectmatr.vect_Zdir, normal);
            if (Vectmatr.vectLength(x) < Tolerances.ToleranceVectors)
                x = new double[] { 1, 0, 0 };
            Vectmatr.vectNormal(x);
            double[] y = Vectmatr.vect_mul(normal, x);
            double[] origin = { normal[0] * dist, normal[1] * dist, normal[2] * dist };
            Tform res = new Tform();
            for (int i = 0; i < 3; i++)
            {
                res.dir[i * 4] = x[i];
                res.dir[i * 4 + 1] = y[i];
                res.dir[i * 4 + 2] = normal[i];
                res.inv[i] = x[i];
                res.inv[4 + i] = y[i];
                res.inv[8 + i] = normal[i];
                res.inv[12 + i] = origin[i];
            }
            res.dir[12] = -Vectmatr.Vdot(origin, x);
            res.dir[13] = -Vectmatr.Vdot(origin, y);
            res.dir[14] = -Vectmatr.Vdot(origin, normal);
            return res;
        }
    }
}
