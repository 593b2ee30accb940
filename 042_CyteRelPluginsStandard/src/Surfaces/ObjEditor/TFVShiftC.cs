/*
 * Deforms a stored set of vertices relative to a base point and an end point. The constructor
 * copies the vertices and sets up the dir and inv matrices of a local frame, in which the end
 * point's z serves as the height H. update turns a target point into the parameters k, a and b.
 * tformVector finds the stored vertex that matches an input point and lets edit move it. In edit,
 * points between local z 0 and H are squeezed and pushed outward along an elliptical profile, and
 * points above H are shifted down.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
    public class TFVShiftC : TFVert {
        internal int len;

        internal double r;

        internal double a;

        internal double b;

        internal double k;

        internal int pos;

        internal double[] base_ = new double[3];

        internal double[] _end = new double[3];

        internal double[] _shift = new double[3];

        public TFVShiftC(double[] Verts, double[] base_, double[] end) {
            if (Verts == null) {
                this.len = 0;
                this._verts = null;
            } else {
                this.len = Verts.Length / 3;
                this._verts = new double[Verts.Length];
                this._result = new double[Verts.Length];
                EditorUtil.copyArray(this._verts, Verts);
            }
            double[] tr = new double[16];
            double[] right_ = new double[3];
            double[] left_ = new double[3];
            base.shift(-base_[0], -base_[1], -base_[2]);
            base.tformVector(right_, base_, false);
            base.tformVector(left_, end, false);
            Tform.matrNmatr(tr, right_, left_[0], left_[1], left_[2], true);
            Tform.matrMatrix(this.dir, this.dir, tr);
            Tform.matrNmatr(tr, right_, left_[0], left_[1], left_[2], false);
            Tform.matrMatrix(this.inv, tr, this.inv);
            base.tformVector(this.base_, base_, false);
            base.tformVector(this._end, end, false);
        }

        public override void update(double[] to) {
            base.tformVector(this._shift, to, false);
            double H = this._end[2];
            double b_ = this._shift[2];
            // Only a target whose local z lies strictly between 0 and H sets a deformation.
            // Example: H 10 and z 4 give k 0.6, b 2 and per 20 / π - 3, about 3.366. a is the
            // square of the root x_a of 1.5x² - 0.7071x - 3.366 = 0.
            if (b_ < H && b_ > 0.0) {
                this.k = (H - b_) / H;
                this.b = b_ / 2.0;
                double per = 2.0 * H / 3.141592653589793 - 1.5 * this.b;
                DoubleMy x_a = new DoubleMy();
            	DoubleMy x_b = new DoubleMy();
            	int roots = EditorUtil.equation_quadr(1.5, -Math.Sqrt(this.b) / 2.0, -per, x_a, x_b);
                if (roots > 0) {
                    this.a = x_a.Value() * x_a.Value();
                    return;
                }
            } else {
                this.a = 0.0;
                this.b = 0.0;
                this.r = 0.0;
            }
        }

        public override void edit(double[] res, double[] V) {
            // With a or b near zero, as after a target outside the range, res keeps what the
            // caller put in it.
            if (Math.Abs(this.b) < 0.001 || Math.Abs(this.a) < 0.001) {
                return;
            }
            base.tformVector(res, V, false);
            // With k 0.6 and H 10, local z 12 moves to 6, and z 10 moves to 4 in the middle
            // branch, so the two branches meet. Points at or below z 0 keep their local
            // coordinates.
            if (res[2] > this._end[2]) {
                res[2] -= this._end[2] * this.k;
            } else if (res[2] > 0.0) {
                res[2] *= 1.0 - this.k;
                double rz = res[2] - this.b;
                double rr = Math.Sqrt((1.0 - rz * rz / this.b / this.b) * this.a * this.a);
                if (double.IsInfinity(rr) || double.IsNaN(rr)) {
                    rr = 0.0;
                }
                double r = Math.Sqrt(res[0] * res[0] + res[1] * res[1]);
                double rx = 0.0;
                double ry = 0.0;
                // A point within 0.001 of the axis gets rx and ry of 0 and so ends up on the axis.
                if (Math.Abs(r) > 0.001) {
                    rx = res[0] / r;
                    ry = res[1] / r;
                    r += rr;
                }
                res[0] = rx * r;
                res[1] = ry * r;
            }
            base.tformVector(res, res, true);
        }

        public override void tformVector(double[] res, double[] V) {
            Vectmatr.vectCopy(res, V);
            for (int i = 0; i < this.len; i++) {
                this.pos = i * 3;
                // Only the first stored vertex within epsilon of V is edited. Input that matches
                // no stored vertex is returned unchanged.
                if (Vectmatr.inEpsilon(this._verts, V, this.pos)) {
                    this.edit(res, V);
                    if (this._canWrite) {
                        Vectmatr.vectCopy(this._result, res, this.pos);
                    }
                    return;
                }
            }
        }
    }
}
