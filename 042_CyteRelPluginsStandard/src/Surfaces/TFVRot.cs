/*
 * Rotates listed vertices about an axis through a centre point, along the current view direction.
 * update(to) measures the turn, in view coordinates, from the start point to the mouse position
 * around the centre. It hands that angle to update(vt, angle), which sets up the base rotation.
 * tformVector then applies the rotation only to points found in the vertex list.
 */
using System;

namespace CyteRel.Plugins.Standard.Surfaces
{
    /// <summary>
    /// Transformation for circular modelling.
    /// </summary>
    public class	TFVRot : TFVert
    {
        private double[] verts;
        private double[] centre = new double[3];
        private double[] spoint = new double[3];

        public TFVRot(double[] Verts, double[] centre, double[] spoint)
        {
            // Verts is kept by reference, while centre and spoint are copied.
            verts = Verts;
            this.centre[0] = centre[0];
            this.centre[1] = centre[1];
            this.centre[2] = centre[2];
            this.spoint[0] = spoint[0];
            this.spoint[1] = spoint[1];
            this.spoint[2] = spoint[2];
        }

        /// <summary>
        /// Returns the angle at top1 between the directions to top2 and top3, in [0, π]. Degenerate
        /// vectors give 0, and the cosine is clamped before Acos.
        /// </summary>
        private static double mth_angle_1(double[] top1, double[] top2, double[] top3)
        {
            double res, len, s1, s2, s3, s4, s5, s6;
            double q1, q2, q3, q4, q5, q6;

            s1 = top2[0] - top1[0];
            q1 = s1 * s1;
            s2 = top2[1] - top1[1];
            q2 = s2 * s2;
            s3 = top2[2] - top1[2];
            q3 = s3 * s3;
            s4 = top3[0] - top1[0];
            q4 = s4 * s4;
            s5 = top3[1] - top1[1];
            q5 = s5 * s5;
            s6 = top3[2] - top1[2];
            q6 = s6 * s6;

            len = Math.Sqrt((q6 + q5 + q4) * (q3 + q2 + q1));
            res = s1 * s4 + s2 * s5 + s3 * s6;

            if (len <= 0.000001)
            {
                return 0.0;
            }
                
            res /= len;
            if (res >= 1.0)
            {
                return 0.0;
            }

            if (res <= -1.0)
            {
                return Math.PI;
            }

            return Math.Acos(res);
        }

        /// <summary>
        /// Returns the angle of top1 around top, measured from the +X direction through top. Points
        /// below top get 2π minus that angle, so the result lies in [0, 2π): with top at the
        /// origin, top1 (0,−1,0) gives 3π/2.
        /// </summary>
        public static double	mth_angle_0(double[] top, double[] top1)
        {
            double[] top2 = new double[3];

            top2[0] = top[0] + 100.0; top2[1] = top[1]; top2[2] = top[2];

            if (top1[1] < top[1])
            {
                return (2.0 * Math.PI) - mth_angle_1(top, top2, top1);
            }

            return (mth_angle_1(top, top2, top1));
        }

        public virtual void update(bCAD4.Tform vt, double angle)
        {
            double[] normal ={ 0.0, 0.0, 1.0 };

            // The view's Z axis is taken back to world space and shifted to the centre, giving the
            // second axis point for rotate.
            vt.tformVector(normal, normal, true);

            normal[0] += centre[0];
            normal[1] += centre[1];
            normal[2] += centre[2];

            rotate(centre, normal, angle);
        }

        public virtual void update(double angle)
        {
            update(bCAD4.bCAD.getViewTform(), angle);
        }

        public override void update(double[] to)
        {
            bCAD4.Tform vt = bCAD4.bCAD.getViewTform();
            double[] centre = new double[3];
            double[] spoint = new double[3];
            double[] epoint = new double[3];
            double angle0, angle1;

            vt.tformVector(centre, this.centre, false);
            vt.tformVector(spoint, this.spoint, false);
            vt.tformVector(epoint, to, false);

            // Dropping the view depth measures both angles in the screen plane. spoint at 0 and
            // the mouse at π/2 give a turn of π/2. Crossing +X can give a difference of up to ±2π,
            // which yields the same final position.
            spoint[2] = epoint[2] = centre[2] = 0.0;

            angle0 = mth_angle_0(centre, spoint);
            angle1 = mth_angle_0(centre, epoint);

            update(vt, angle1 - angle0);
        }

        public override void tformVector(double[] res, double[] V)
        {
            for (int i = 0; i < (verts.Length / 3); i++)
            {
                // V is rotated only if it lies within 0.001 of a listed vertex on every axis;
                // otherwise it is copied through.
                if ((Math.Abs(verts[i * 3] - V[0]) <= 0.001)
                    && (Math.Abs(verts[i * 3 + 1] - V[1]) <= 0.001)
                    && (Math.Abs(verts[i * 3 + 2] - V[2]) <= 0.001))
                {
                    base.tformVector(res, V, false);
                    return;
                }
            }
            res[0] = V[0];
            res[1] = V[1];
            res[2] = V[2];
        }
    }
}
