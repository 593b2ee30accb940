/*
 * Scale transform restricted to a stored set of vertices. update builds a scaling about the centre
 * in view space. tformVector applies it only to points that match a stored vertex, and records
 * each result in the matching slot of _result when _canWrite is set.
 */
using System;
using drarebex.sys;
using drarebex.geom;
using drarebex.geom.g3D;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
    public class TFVScale : TFVert {

        internal int len;
        internal int pos;
        internal double[] _centre = new double[3];

        /// <summary>
        /// Verts is read as xyz triples; a null array leaves len at 0, so tformVector then copies
        /// every point unchanged.
        /// </summary>
        public TFVScale(double[] Verts, double[] centre) {
            if (Verts == null) {
                len = 0;
                _verts = null;
            } else {
                len = Verts.Length / 3;
                _verts = new double[Verts.Length];
                _result = new double[Verts.Length];
                EditorUtil.copyArray(_verts, Verts);
            }
            Vectmatr.vectCopy(_centre, centre);
        }

        public virtual void update(Tform vt, double sx, double sy, double sz) {
             double[] cnt = new double[3];
             vt.tformVector(cnt, _centre, false);
             scale(cnt, sx, sy, sz);
             tformTform(this, vt);
             Tform.matrMatrix(dir, dir, vt.inv);
             Tform.matrMatrix(inv, vt.dir, inv);
        }

        public virtual void update(double sx, double sy, double sz) {
             update(bCAD.getViewTform(), sx, sy, sz);
        }

        /// <summary>
        /// Factors are the screen distances between centre and cursor divided by 100, with z kept
        /// at 1. A cursor 150 units right of and 50 below the centre gives 1.5 and 0.5, and at the
        /// centre both are 0.
        /// </summary>
        public override void update(double[] to) {
             Tform vt = bCAD.getViewTform();
             Tform st = bCAD.getScreenTform();
             double[] _t = new double[3];
             double[] _tt = new double[3];
             vt.tformVector(_t, _centre, false);
             vt.tformVector(_tt, to, false);
             st.tformVector(_t, _t, false);
             st.tformVector(_tt, _tt, false);
             update(vt, (Math.Abs(_tt[0] - _t[0])) / 100d, (Math.Abs(_tt[1] - _t[1])) / 100d, 1d);
        }

        public override void edit(double[] res, double[] V) {
             base.tformVector(res, V, false);
        }

        /// <summary>
        /// pos is left at the start of the matched triple, which is where the edited point is
        /// written.
        /// </summary>
        public override void tformVector(double[] res, double[] V) {
             for (int i = 0; i < len; i++) {
                  pos = i * 3;
                  if (Vectmatr.inEpsilon(_verts, V, pos)) {
                       edit(res, V);
                       if (_canWrite) {
                            _result[pos]= res[0];
                            _result[pos + 1]= res[1];
                            _result[pos + 2]= res[2];
                       }
                       return;
                  }
             }
             res[0]= V[0];
             res[1]= V[1];
             res[2]= V[2];
        }
    }
}
