/*
 * Vertex-move transform: points matching one of the stored vertices are shifted by the offset from
 * the fixed start point to the latest target, and all other points pass through unchanged.
 */
using System.Linq;
using drarebex.sys;
using drarebex.geom;
using drarebex.geom.Algebraic;
using drarebex.geom.g3D;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
    public class TFVMove : TFVert {
        private double[] _verts;
        private double[] from = new double[3];
        private double[] dist = new double[3];
        public TFVMove(double[] Verts, double[] fr, double[] to) {
             _verts = Verts;
             Vectmatr.Vcopy(from, fr);
             update(to);
        }

        public override void update(double[] to) {
             Vectmatr.Vsub(dist, to, from);
        }

        /// <summary>
        /// Only the first matching triple counts; with from (0,0,0) and to (2,1,0), a matched
        /// (5,5,5) becomes (7,6,5).
        /// </summary>
        public override void tformVector(double[] res, double[] V) {
             Vectmatr.vectCopy(res, V);
             for (int i = 0; i < _verts.Length / 3; i++){
                  if (Vectmatr.inEpsilon(_verts, V, i * 3)){
                       Vectmatr.Vadd(res, dist);
                       return;
                  }
             }
        }

    }
}
