/*
 * Vertex transforms for interactive edits. TFVTwist maps each point with its inherited transform,
 * turns it about the local y axis by an angle that grows with height, and maps it back with the
 * inverse flag. TFVRot keeps a copy of the vertices plus a centre and start point in the view
 * plane, and rotates about the view axis through the centre, driven by an angle or a cursor point.
 * Its tformVector changes only points that match a stored vertex, and can record the result at
 * that vertex's slot.
 */
using System;

using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
    public class TFVTwist : TFVBend {
        internal Tform id = new Tform();
        public TFVTwist(double[] Verts, double[] centre, double[] spoint) : base(Verts, centre, spoint) {}
        internal override void update() {
            id.tformTform((Tform)this, rt); 
        }
        internal override void tfVector(double[] res, double[] V) {
            res[0] = V[0];
            res[1] = V[1];
            res[2] = V[2];
            if (Angle == 0) {
                return;
            }
            base.tformVector(res, res, false); 
            // Only points with positive local y are twisted. The angle ramps linearly to the full
            // Angle at Height and stays there above it: Height 10 and y 5 turn by half of Angle.
            // The turn is in the x–z plane.
            if (res[1] > 0) {
                double ang = Angle;
                if (res[1] < Height) {
                    ang *= res[1] / Height;
                }
                double ncos = Math.Cos(ang), nsin = Math.Sin(ang), x = res[0];
                res[0] = x*ncos - res[2]*nsin;
                res[2] = x*nsin + res[2]*ncos;
            }
            base.tformVector(res, res, true);
        }
    }
    public class TFVRot : TFVert {
        internal int len;
        internal int pos;
        internal double[] _center = new double[3], _spoint = new double[3];

        /// <summary>
        /// Null Verts gives len 0, and tformVector then copies every input unchanged. Otherwise the
        /// vertices are copied and a result buffer of the same size is made.
        /// </summary>
        public TFVRot(double[] Verts, double[] center, double[] spoint) {
            if (Verts == null) {
                len = 0;
                _verts = null;
            } else {
                len = Verts.Length / 3;
                this._verts = new double[Verts.Length];
                this._result = new double[Verts.Length];
                EditorUtil.copyArray(_verts, Verts);
            }
            Vectmatr.vectCopy(_center, center);
            Vectmatr.vectCopy(_spoint, spoint);
        }

        /// <summary>
        /// Unsigned angle at top1 between the directions to top2 and top3, in [0, π]. It returns 0
        /// when the product of the lengths is at most 1e-6, and the cosine is clamped against
        /// rounding before Acos.
        /// </summary>
        internal static double mth_angle_1(double[] top1, double[] top2, double[] top3) {
            double dx1 = top2[0] - top1[0];
            double sqx1 = dx1 * dx1;//sqr!
            double dy1 = top2[1] - top1[1];
            double sqy1 = dy1 * dy1;//sqr!
            double dz1 = top2[2] - top1[2];
            double sqz1 = dz1 * dz1;//sqr!
            double dx2 = top3[0] - top1[0];
            double sqx2 = dx2 * dx2;//sqr!
            double dy2 = top3[1] - top1[1];
            double sqy2 = dy2 * dy2;//sqr!
            double dz2 = top3[2] - top1[2];
            double sqz2 = dz2 * dz2;//sqr!
            double lens = Math.Sqrt((sqz2 + sqy2 + sqx2) * (sqz1 + sqy1 + sqx1));
            double flag = dx1 * dx2 + dy1 * dy2 + dz1 * dz2;
            if (lens <= 1.0E-06) {
                return 0.0;
            }
            flag /= lens;
            if (flag >= 1.0) {
                return 0.0;
            }
            if (flag <= -1.0) {
                return Math.PI;
            }
            return Math.Acos(flag);
        }

        /// <summary>
        /// Polar angle of top1 around top, measured from +x via a helper point 100 units along x
        /// and extended to a full turn by the y test. A point straight below gives 2π - π/2 = 3π/2.
        /// </summary>
        internal static double mth_angle_0(double[] top, double[] top1) {
            double[] tmp = new double[3];
            tmp[0] = top[0] + 100.0;
            tmp[1] = top[1];
            tmp[2] = top[2];
            if (top1[1] >= top[1]) {
              	return mth_angle_1(top, tmp, top1);
            }
            return 2 * Math.PI - mth_angle_1(top, tmp, top1);
        }

        /// <summary>
        /// Maps (0,0,1) through vt with the flag set and offsets it by the centre, giving an axis
        /// along the view direction. base.rotate then turns by a around that axis.
        /// </summary>
        public virtual void update(Tform vt, double a) {
            double[] mpoint;
            double[] _mpoint = new double[3]; _mpoint[2] = 1;
            mpoint = _mpoint;
            vt.tformVector(mpoint, mpoint, true);
            mpoint[0] += this._center[0];
            mpoint[1] += this._center[1];
            mpoint[2] += this._center[2];
            base.rotate(this._center, mpoint, a);
        }
        public virtual void update(double a) {
            this.update(bCAD.getViewTform(), a);
        }
        /// <summary>
        /// Centre, start point and cursor are projected into view coordinates with depth zeroed.
        /// The rotation is the difference of their polar angles: start at angle 0 and cursor at π/2
        /// rotate by π/2.
        /// </summary>
        public override void update(double[] to) {
            Tform viewT = bCAD.getViewTform();
            double[] center=new double[3];
            double[] spV = new double[3];
            double[] toV = new double[3];
            viewT.tformVector(center, this._center, false);
            viewT.tformVector(spV, this._spoint, false);
            viewT.tformVector(toV, to, false);
            spV[2] = toV[2] = center[2] = 0.0;
            double angle = mth_angle_0(center, spV);
            double angle2 = mth_angle_0(center, toV);
            update(viewT, angle2 - angle);
        }
        public override void edit(double[] res, double[] V) {
            base.tformVector(res, V, false);
        }
        /// <summary>
        /// Linear search for the first stored vertex within epsilon of V, with pos keeping its
        /// offset. That point is edited and, if _canWrite, copied into _result at the same offset.
        /// Any other point is copied through unchanged.
        /// </summary>
        public override void tformVector(double[] res, double[] V) {
            for (int i = 0; i < len; ++i) {
                this.pos = i * 3;
                if (Vectmatr.inEpsilon(_verts, V, pos)) {
                    this.edit(res, V);
                    if (_canWrite) {
                        Vectmatr.vectCopy(_result, res, pos);
                    }
                    return;
                }
            }
            Vectmatr.Vcopy(res, V);
        }
    }
}
