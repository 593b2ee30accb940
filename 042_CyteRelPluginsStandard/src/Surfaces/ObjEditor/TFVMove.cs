/*
 * Translates a chosen set of vertices by the offset between a fixed start point and a moving
 * target point. The constructor copies the vertex list and stores the start point, and each call
 * to update recomputes the offset from a new target. tformVector moves a vector only when it
 * matches a stored vertex, returning any other vector unchanged, and records the moved position in
 * the result buffer when writing is allowed.
 */
using System;
using drarebex.geom.g3D;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
    public class TFVMove : TFVert
    {
        internal int len;
        internal int pos;
        internal double[] from = new double[3];
        internal double[] dist = new double[3];

        public TFVMove(double[] Verts,double[] fr, double[] to)
            : base()
        {
            if (Verts == null)
            {
                len = 0;
                _verts = null;
                _result = null;
            }
            else
            {
                len = Verts.Length / 3;
                _verts = new double[Verts.Length];
                _result = new double[Verts.Length];
                EditorUtil.copyArray(_verts, Verts);
            }
            from[0] = fr[0];
            from[1] = fr[1];
            from[2] = fr[2];
            this.update(to);
        }
        public override void update(double[] to)
        {
            dist[0] = to[0]-from[0];
            dist[1] = to[1]-from[1];
            dist[2] = to[2]-from[2];
        }
        public override void edit(double[] res, double[] V)
        {
            res[0] = V[0] + dist[0];
            res[1] = V[1] + dist[1];
            res[2] = V[2] + dist[2];
        }
        public override void tformVector(double[] res, double[] V)
        {
            Vectmatr.vectCopy(res, V);
            for (int i = 0; i < len; i++)
            {
                pos = i * 3;
                // A match needs each axis within 0.001. For a stored vertex (1,2,3), the input
                // (1.0005,2,3) is moved but (1.002,2,3) is returned as is. Only the first matching
                // vertex is used.
                if (Math.Abs(_verts[pos] - V[0]) <= 0.001 && Math.Abs(_verts[pos + 1] - V[1]) <= 0.001 && Math.Abs(_verts[pos + 2] - V[2]) <= 0.001)
                {
                    edit(res, V);
                    if (_canWrite)
                    {
                        _result[pos] = res[0];
                        _result[pos + 1] = res[1];
                        _result[pos + 2] = res[2];
                    }
                    break;
                }
            }
        }
    }
}
