/*
 * Places linear dimensions on the X, Y and Z extents of a set of CAD objects, driven by the flags
 * and distances in Settings.Default. Draw reads a bounding box, either per object or for all
 * objects together, and calls each enabled axis method with its low and high corners. Each axis
 * method formats the measured length, builds start and end points plus text and leader origins
 * from the box, and hands them to a new DimensionDraw. The shared _dimParam and _precizion are set
 * by Draw, so the axis methods are only called from Draw.
 */
using System;
using System.Windows.Forms;
using drarebex.util;

namespace SalonDimentions
{
    public class DrawDimension
    {
        /// <summary>
        /// Object ids to dimension; a null or empty array makes Draw return without touching any
        /// state.
        /// </summary>
        int[] _objID;
        DimensionDraw _dimDraw;
        dim.DimensionParam _dimParam;
        /// <summary>
        /// Decimal separator handed to Round.round when formatting every measured length.
        /// </summary>
        char delim = Round.delimeter();
        /// <summary>
        /// Digit count for formatted lengths, replaced on each Draw by the value read from bCAD.
        /// </summary>
        int _precizion = 1;

        public DrawDimension(int[] objID)
        {
            _objID = objID;
        }

        public void Draw(dim.DimensionParam dimParam)
        {
            if (_objID == null || _objID.Length == 0) return;
            _dimParam = dimParam;
            // Tolerances are blanked, so every dimension drawn in this call carries only the main
            // value.
            _dimParam.tolDw = string.Empty;
            _dimParam.tolUp = string.Empty;
            // Precision is read once per call and shared by all axis methods below.
            _precizion = CyteRel.bCAD4.bCAD.getDimensionPrec();
            CyteRel.bCAD4.bCAD.setTformIdentity();

            // Separate mode gives each object its own dimensions; otherwise one set spans the
            // combined box of all objects.
            if (Settings.Default.Separate)
            {
                for (int i = 0; i < _objID.Length; i++)
                {
                    int id = _objID[i];
                    OnDrawItem(id);
                }
            }
            else
            {
                double[] low = new double[3];
                double[] high = new double[3];
                CyteRel.bCAD4.bCAD.getObjectsBound(_objID, low, high);

                if (Settings.Default.Xchecked)
                    OnDrawItemX(low, high);
                if (Settings.Default.Ychecked)
                    OnDrawItemY(low, high);
                if (Settings.Default.Zchecked)
                    OnDrawItemZ(low, high);
            }
            // Runs only when at least one id was supplied, after every enabled dimension has been
            // placed.
            CyteRel.bCAD4.bCAD.fixState(0);
        }

        /// <summary>
        /// Same per-axis dispatch as the combined branch of Draw, applied to one object's own box.
        /// </summary>
        private void OnDrawItem(int id)
        {
            double[] low = new double[3];
            double[] high = new double[3];
            CyteRel.bCAD4.bCAD.getObjectBound(id, low, high);

            if (Settings.Default.Xchecked)
                OnDrawItemX(low, high);
            if (Settings.Default.Ychecked)
                OnDrawItemY(low, high);
            if (Settings.Default.Zchecked)
                OnDrawItemZ(low, high);
        }

        /// <summary>
        /// Отрисовка по оси X
        /// </summary>
        private void OnDrawItemX(double[] low, double[] high)
        {
            // Math.Abs keeps the length positive whatever the corner order, e.g. low 10 and high
            // 50 give 40.
            double d = Math.Abs(high[0] - low[0]);
            string dim = Round.round(d, _precizion, delim, true);
            _dimParam.mainDim = dim;
            // A fresh DimensionDraw is built from _dimParam just after its mainDim is overwritten,
            // so each axis gets its own value.
            _dimDraw = new DimensionDraw(_dimParam);
            _dimDraw.MainDim = dim;

            double[] start = new double[3];
            double[] end = new double[3];

            start[0] = low[0];
            end[0] = high[0];
            // The X line lies along the box edge chosen by the Top flag in Y and the Front flag in
            // Z.
            if (Settings.Default.XdimTop)
                start[1] = end[1] = high[1];
            else
                start[1] = end[1] = low[1];
            if (Settings.Default.XdimFront)
                start[2] = end[2] = high[2];
            else
                start[2] = end[2] = low[2];

            double[] txtOrg = new double[3];
            double[] leadOrg = new double[3];

            // Text and leader sit at the midpoint in X, e.g. (10 + 50) / 2 = 30.
            leadOrg[0] = txtOrg[0] = (low[0] + high[0]) / 2.0;
            // Text is pushed out by X_Dist in Y, e.g. high 20 and distance 5 give 25; with XdimXY
            // the leader follows it, otherwise it stays on the face.
            if (Settings.Default.XdimTop)
            {
                txtOrg[1] = high[1] + Settings.Default.X_Dist;
                if (Settings.Default.XdimXY)
                    leadOrg[1] = high[1] + Settings.Default.X_Dist;
                else
                    leadOrg[1] = high[1];
            }
            else
            {
                txtOrg[1] = low[1] - Settings.Default.X_Dist;
                if (Settings.Default.XdimXY)
                    leadOrg[1] = low[1] - Settings.Default.X_Dist;
                else
                    leadOrg[1] = low[1];
            }
            // When XdimXY is off, the X_Dist offset is applied to the leader along Z instead of Y.
            if (Settings.Default.XdimFront)
            {
                leadOrg[2] = txtOrg[2] = high[2];
                if (!Settings.Default.XdimXY)
                    leadOrg[2] += Settings.Default.X_Dist;
            }
            else
            {
                leadOrg[2] = txtOrg[2] = low[2];
                if (!Settings.Default.XdimXY)
                    leadOrg[2] = low[2] - Settings.Default.X_Dist;
            }
            _dimDraw.newDim(start, end, txtOrg, leadOrg, LineOrientation.XDIM, Settings.Default.XdimXY);
        }
        /// <summary>
        /// Отрисовка по оси Y
        /// </summary>
        private void OnDrawItemY(double[] low, double[] high)
        {
            double d = Math.Abs(high[1] - low[1]);
            string dim = Round.round(d, _precizion, delim, true);
            _dimParam.mainDim = dim;
            _dimDraw = new DimensionDraw(_dimParam);
            _dimDraw.MainDim = dim;

            double[] start = new double[3];
            double[] end = new double[3];

            // The Y line lies on the left or right face in X and the front or back face in Z.
            if (Settings.Default.YdimLeft)
                start[0] = end[0] = low[0];
            else
                start[0] = end[0] = high[0];
            start[1] = low[1];
            if (Settings.Default.YdimFront)
                start[2] = end[2] = high[2];
            else
                start[2] = end[2] = low[2];
            end[1] = high[1];

            double[] txtOrg = new double[3];
            double[] leadOrg = new double[3];

            // Text moves outward by Y_Dist in X; the leader follows only with YdimXY, otherwise it
            // is offset along Z below.
            if (Settings.Default.YdimLeft)
            {
                leadOrg[0] = txtOrg[0] = low[0] - Settings.Default.Y_Dist;
                if (Settings.Default.YdimXY)
                    leadOrg[0] = low[0] - Settings.Default.Y_Dist;
                else
                    leadOrg[0] = low[0];
            }
            else
            {
                leadOrg[0] = txtOrg[0] = high[0] + Settings.Default.Y_Dist;
                if (Settings.Default.YdimXY)
                    leadOrg[0] = high[0] + Settings.Default.Y_Dist;
                else
                    leadOrg[0] = high[0];
            }
            // Text and leader sit at the middle of the Y span.
            txtOrg[1] = leadOrg[1] = (low[1] + high[1]) / 2.0;
            if (Settings.Default.YdimFront)
            {
                leadOrg[2] = txtOrg[2] = high[2];
                if (!Settings.Default.YdimXY)
                    leadOrg[2] = high[2] + Settings.Default.Y_Dist;
            }
            else
            {
                leadOrg[2] = txtOrg[2] = low[2];
                if (!Settings.Default.YdimXY)
                    leadOrg[2] = low[2] - Settings.Default.Y_Dist;
            }
            _dimDraw.newDim(start, end, txtOrg, leadOrg, LineOrientation.YDIM, Settings.Default.YdimXY);
        }
        /// <summary>
        /// Отрисовка по оси Z
        /// </summary>
        private void OnDrawItemZ(double[] low, double[] high)
        {
            double d = Math.Abs(high[2] - low[2]);
            string dim = Round.round(d, _precizion, delim, true);
            _dimParam.mainDim = dim;
            _dimDraw = new DimensionDraw(_dimParam);
            _dimDraw.MainDim = dim;

            double[] start = new double[3];
            double[] end = new double[3];
            double[] txtOrg = new double[3];

            // The Z line lies on the box edge chosen by the Left flag in X and the Top flag in Y.
            if (Settings.Default.ZdimLeft)
                start[0] = end[0] = low[0];
            else
                start[0] = end[0] = high[0];
            if (Settings.Default.ZdimTop)
                start[1] = end[1] = high[1];
            else
                start[1] = end[1] = low[1];
            start[2] = low[2];
            end[2] = high[2];

            // With ZdimHorz the Z_Dist offset is applied in X; otherwise it is applied in Y below.
            if (Settings.Default.ZdimLeft)
            {
                txtOrg[0] = low[0];
                if (Settings.Default.ZdimHorz)
                    txtOrg[0] -= Settings.Default.Z_Dist;
            }
            else
            {
                txtOrg[0] = high[0];
                if (Settings.Default.ZdimHorz)
                    txtOrg[0] += Settings.Default.Z_Dist;
            }
            if (Settings.Default.ZdimHorz)
            {
                if (Settings.Default.ZdimTop)
                    txtOrg[1] = high[1];
                else
                    txtOrg[1] = low[1];
            }
            else
            {
                if (Settings.Default.ZdimTop)
                    txtOrg[1] = high[1] + Settings.Default.Z_Dist;
                else
                    txtOrg[1] = low[1] - Settings.Default.Z_Dist;
            }
            // Text is centred on the Z span, e.g. low 0 and high 30 give 15.
            txtOrg[2] = (high[2] + low[2]) / 2.0;

            // Z dimensions use newZDim, which takes no leader origin, orientation or XY flag.
            _dimDraw.newZDim(start, end, txtOrg);
        }
    }

}
