/*
 * Vertex transform that moves only points whose view projection falls inside the rectangle spanned
 * by two corners. Their displacement is snapped to the view's horizontal or vertical axis. update
 * rebuilds the rectangle and the displacement with the current view transform and stores it in
 * _vt. tformVector reads _vt, so update has to run first, which the constructor does.
 */
#region Imports

using System;
using drarebex.geom;
using CyteRel.bCAD4;

#endregion

namespace CyteRel.Plugins.Standard.Surfaces
{
    public class TFBMoveOrt: TFVert
    {
        double _x0;
        double _y0;
        double _x1;
        double _y1;
        protected Tform _vt;
        double[] _from = new double[3];
        double[] _dist = new double[3];
        double[] _fc = new double[3];
        double[] _lc = new double[3];

        public TFBMoveOrt(double[] fc, double[] lc, double[] fr, double[] to)
        {
            Vectmatr.vectCopy(_from, fr);
            _fc[0] = fc[0];
            _fc[1] = fc[1];
            _fc[2] = fc[2];
            _lc[0] = lc[0];
            _lc[1] = lc[1];
            _lc[2] = lc[2];
            update(to);
        }

        /// <summary>
        /// The rectangle and the snapped displacement are recomputed from the current view on each
        /// call, so a view change is picked up on the next update.
        /// </summary>
        public override void update(double[] to)
        {
            _vt = bCAD.getViewTform();
            double[] a = new double[3];
            double[] b = new double[3];
            _vt.tformVector(a, _fc, false);
            _vt.tformVector(b, _lc, false);
            _x0 = System.Math.Min(a[0], b[0]);
            _y0 = System.Math.Min(a[1], b[1]);
            _x1 = System.Math.Max(a[0], b[0]);
            _y1 = System.Math.Max(a[1], b[1]);
            double[] newTo = new double[3];
            double[] from = new double[3];
            _vt.tformVector(from, _from, false);       
            _vt.tformVector(newTo, to, false);
            // The view depth stays as it was. Of the other two view axes, the one with the larger
            // change is kept and the other is reset. Example: from (0,0) to (3,10) gives (0,10),
            // and to (10,3) gives (10,0). A tie keeps the x change.
            newTo[2] = from[2];
            if (Math.Abs(newTo[1] - from[1]) > Math.Abs(newTo[0] - from[0]))
                newTo[0] = from[0];
            else 
                newTo[1] = from[1];
            // Both points go back to world coordinates, so _dist is a world-space offset.
            _vt.tformVector(newTo, newTo, true);   
            _vt.tformVector(from, from, true);            
            _dist[0] = newTo[0] - from[0];
            _dist[1] = newTo[1] - from[1];
            _dist[2] = newTo[2] - from[2];
        }

        public override void tformVector(double[] res, double[] V)
        {
            double[] b = new double[3];
            _vt.tformVector(b, V, false);
            res[0] = V[0];
            res[1] = V[1];
            res[2] = V[2];

            // Bounds are inclusive. Points outside the rectangle are copied unchanged.
            if (b[0] >= _x0 && b[0] <= _x1 && b[1] >= _y0 && b[1] <= _y1 )
            {
                res[0] += _dist[0];
                res[1] += _dist[1];
                res[2] += _dist[2];
            }
        }

    }

}
