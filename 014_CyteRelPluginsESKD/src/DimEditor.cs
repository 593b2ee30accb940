/*
 * Base editor for the interactive dimension tools, drawing their previews in screen pixels.
 * new_dim draws a linear dimension as four segments and new_angle an angular one; both are built
 * from arr2grp, which draws arrow or tick ends through _arrow and _tick, and arc2grp for arcs.
 * Every size from DimensionParam is multiplied by _screenScale, which is refreshed from the screen
 * transform on each drawCursor. Subclasses fill frame_w and frame_h with the text frame size so
 * the lines leave room for text, and store a temporary object id in _obj, which onExit deletes.
 */
using System;
using dim;
using drarebex;
using drarebex.geom;
using drarebex.util.editor;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD
{
    public class DimEditor : EditorGetPoint
    {
        /// <summary>
        /// Two pi, used to unwrap angles past a full turn.
        /// </summary>
        internal const double mth_2pi = 6.283185307179586;

        /// <summary>
        /// LEFT starts at 1, so RIGHT, TOP and DOWN are 2, 3 and 4 when cast to int.
        /// </summary>
        public enum EditorSide
        {
            LEFT = 1,
            RIGHT,
            TOP,
            DOWN
        };

        /// <summary>
        /// Size of the text frame in drawing units; multiplied by _screenScale to give the pixel
        /// gap left in a dimension line.
        /// </summary>
        protected internal double frame_w;
        protected internal double frame_h;
        /// <summary>
        /// Pixels per drawing unit.
        /// </summary>
        protected internal double _screenScale;
        protected internal FantomMove _fantom;
        protected internal DimensionParam _dimParam;
        /// <summary>
        /// Cosine and sine of txta, set together by clcang.
        /// </summary>
        protected internal double _csa;
        protected internal double _sna;
        protected internal double txta;
        public LineOrientation _dir = LineOrientation.HORIZONTAL;
        /// <summary>
        /// Id of a temporary object owned by the editor; -1 means none.
        /// </summary>
        protected internal int _obj = -1;

        public DimEditor(bCADEditor apiEditor) : base(apiEditor)
        {
            _dimParam = new DimensionParam();
            _screenScale = this.TfScreen.dir[0];
            ExitOnPointed = false;
        }

        public override void onExit(EditorResult res)
        {
            // The id is cleared after deleting so a second exit does not delete again.
            if (_obj != -1)
            {
                bCAD.deleteObject(_obj);
                _obj = -1;
            }
            base.onExit(res);
        }

        public virtual void setScale(Tform st)
        {
            _screenScale = this.TfScreen.dir[0];
        }

        public virtual void setScale(double scale)
        {
            _screenScale = scale;
        }

        public virtual void setDimParam(DimensionParam dm)
        {
            _dimParam = dm;
        }

        public LineOrientation Direction
        {
            get { return _dir; }
            set { _dir = value; }
        }

        /// <summary>
        /// The three text values are copied out before dimentionSettings and put back into a fresh
        /// DimensionParam, so they survive while every other field takes the new object's values.
        /// </summary>
        public override bool Setup()
        {
            string mainDim = _dimParam.mainDim;
            string tolUp = _dimParam.tolUp;
            string tolDw = _dimParam.tolDw;


            dimentionSettings();

            _dimParam = new DimensionParam();
            _dimParam.mainDim = mainDim;
            _dimParam.tolUp = tolUp;
            _dimParam.tolDw = tolDw;


            return true;
        }

        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            _screenScale = this.TfScreen.dir[0];
        }

        /// <summary>
        /// top1 and top2 are the measured points and top3 the dimension line position, all in
        /// screen coordinates. u1 indexes the axis along the dimension line (x for horizontal) and
        /// u2 the axis across it. Segments 0 and 1 are extension lines and 2 and 3 the two pieces
        /// of the dimension line; the branch taken depends on where top3 lies against the span
        /// mn1..mx1.
        /// </summary>
        public virtual void new_dim(double[] top1, double[] top2, double[] top3, LineOrientation typ)
        {
            double[][][] _t = new double[4][][];
            for (int i = 0; i < 4; i++)
            {
                _t[i] = new double[2][];
                for (int j = 0; j < 2; j++) _t[i][j] = new double[3];
            }


            double[] _t3 = new double[3];
            double end_l;

            // end_l is half the text width in pixels. k1 is half the gap left for the text: it
            // uses the height for vertical dimensions and is widened by a quarter of frame_h when
            // dframe is 2 on horizontal ones.
            end_l = frame_w*_screenScale/2;

            int u1 = typ == LineOrientation.HORIZONTAL ? 0 : 1;
            int u2 = typ == LineOrientation.HORIZONTAL ? 1 : 0;

            double k1 = typ == LineOrientation.HORIZONTAL ? frame_w*_screenScale/2 : frame_h*_screenScale/2;

            if (_dimParam.dframe == 2 && typ == LineOrientation.HORIZONTAL)
                k1 += frame_h*_screenScale/2/2;
            // Offset from top3 to the end of a piece on the text side: -end_l for textStyle 1, k1
            // otherwise.
            double k3L = _dimParam.textStyle == 1 ? -end_l : k1;

            double mn1 = Math.Min(top1[u1], top2[u1]);
            double mx1 = Math.Max(top1[u1], top2[u1]);

            // In italiano mode the extension lines start dimEnd on the measured side of the
            // dimension line instead of at the measured points, so they become short stubs across
            // it.
            if (_dimParam.italiano)
            {
                _t[0][0][u1] = top1[u1];
                _t[1][0][u1] = top2[u1];

                var b1 = top1[u2] < top3[u2] ? -_dimParam.dimEnd*_screenScale : _dimParam.dimEnd*_screenScale;
                var b2 = top2[u2] < top3[u2] ? -_dimParam.dimEnd*_screenScale : _dimParam.dimEnd*_screenScale;

                _t[0][0][u2] = top3[u2] + b1;
                _t[1][0][u2] = top3[u2] + b2;
            }
            else
            {
                Vectmatr.vectCopy(_t[0][0], top1);
                Vectmatr.vectCopy(_t[1][0], top2);
            }

            _t[0][1][u1] = top1[u1];
            _t[1][1][u1] = top2[u1];

            // Each extension line runs past the dimension line by dimEnd, away from its measured
            // point: with top1[u2] of 0, top3[u2] of 20 and a scaled dimEnd of 2 it ends at 22.
            double beg = top1[u2] < top3[u2] ? _dimParam.dimEnd*_screenScale : -_dimParam.dimEnd*_screenScale;
            double end = top2[u2] < top3[u2] ? _dimParam.dimEnd*_screenScale : -_dimParam.dimEnd*_screenScale;

            _t[0][1][u2] = top3[u2] + beg;
            _t[1][1][u2] = top3[u2] + end;

            Vectmatr.vectCopy(_t3, top3);
            _t[2][0][u2] = top3[u2];
            _t[2][1][u2] = top3[u2];
            _t[3][0][u2] = top3[u2];
            _t[3][1][u2] = top3[u2];

            // Text inside the span with room for both arrows: each piece runs from one end of the
            // span toward top3, and both stop k1 short of top3 to leave the text gap unless
            // textStyle is 1.
            if (top3[u1] > mn1 + _dimParam.dimArr*_screenScale && top3[u1] - end_l < mx1 - _dimParam.dimArr*_screenScale)
            {
                _t[2][0][u1] = mn1;
                _t[3][0][u1] = mx1;
                _t[2][1][u1] = top3[u1];
                _t[3][1][u1] = top3[u1];

                if (_dimParam.textStyle != 1)
                {
                    _t[2][1][u1] -= k1;
                    _t[3][1][u1] += k1;
                }
                arr2grp(_t[2][0], _t[2][1], _dimParam.arrow);
                arr2grp(_t[3][0], _t[3][1], _dimParam.arrow);
                // For ticks the line is lengthened past each extension line by the tick's
                // projection on the axis.
                if (_dimParam.arrow == 3)
                {
                    _t[3][0][u1] += _dimParam.dimArr*_screenScale*Const.cosM_Pi_4;
                    _t[2][0][u1] -= _dimParam.dimArr*_screenScale*Const.cosM_Pi_4;
                }
            }
            else if (mx1 - mn1 < 3*_dimParam.dimArr*_screenScale)
            {
                // Span narrower than three arrow lengths: the arrows at mn1 and mx1 point outward,
                // and the line is carried 1.5 arrow lengths past the far end and out to the text
                // on the near side.
                _t3[u1] = mx1;
                if (top3[u1] < mn1)
                {
                    _t[2][0][u1] = mn1;
                    _t[3][0][u1] = mn1;
                    _t[2][1][u1] = (top3[u1] + k3L);
                    _t[3][1][u1] = mx1 + _dimParam.dimArr*_screenScale*1.5;
                    arr2grp(_t[2][0], _t[2][1], _dimParam.arrow);
                    arr2grp(_t3, _t[3][1], _dimParam.arrow);
                }
                else
                {
                    _t[2][0][u1] = mn1 - _dimParam.dimArr*_screenScale*1.5;
                    _t[2][1][u1] = mn1;
                    _t[3][1][u1] = mn1;
                    _t[3][0][u1] = top3[u1] - k3L;
                    arr2grp(_t[2][1], _t[2][0], _dimParam.arrow);
                    arr2grp(_t3, _t[3][0], _dimParam.arrow);
                }
            }
            else if (top3[u1] < mn1)
            {
                // Wide span with the text left of it: segment 2 joins the text to mn1, and segment
                // 3 spans mx1..mn1 with an arrow at each end.
                _t[2][0][u1] = top3[u1] + k3L;
                _t[2][1][u1] = mn1;
                _t[3][0][u1] = mx1;
                _t[3][1][u1] = mn1;

                arr2grp(_t[3][0], _t[3][1], _dimParam.arrow);
                arr2grp(_t[3][1], _t[3][0], _dimParam.arrow);
                if (_dimParam.arrow == 3)
                {
                    _t[3][0][u1] += _dimParam.dimArr*Const.cosM_Pi_4*_screenScale;
                }
            }
            else
            {
                // Mirror case with the text to the right of the span.
                _t[2][0][u1] = mx1;
                _t[2][1][u1] = mn1;
                _t[3][0][u1] = mx1;
                _t[3][1][u1] = top3[u1] - k3L;

                arr2grp(_t[2][0], _t[2][1], _dimParam.arrow);
                arr2grp(_t[2][1], _t[2][0], _dimParam.arrow);
                if (_dimParam.arrow == 3)
                {
                    _t[2][1][u1] -= _dimParam.dimArr*Const.cosM_Pi_4*_screenScale;
                }
            }

            // Coordinates are truncated to int pixels and z is ignored.
            for (int i = 0; i < 4; i++)
            {
                drawLine((int) _t[i][0][0], (int) _t[i][0][1], (int) _t[i][1][0], (int) _t[i][1][1]);
            }
        }

        /// <summary>
        /// Types 2 and 4 draw nothing, 0 draws a closed arrowhead of three lines, 1 an open one of
        /// two lines, and 3 a tick; the head sits at bg and points away from en.
        /// </summary>
        public virtual void arr2grp(double[] bg, double[] en, int type)
        {
            if (type == 4 || type == 2)
                return;

            double[] _sec = new double[3];
            double[] _fst = new double[3];
            double[] Arv = null;
            switch (type)
            {
                case 0:
                case 1:
                    _arrow(bg, en, _sec, _fst);
                    Arv = new double[9];
                    Vectmatr.vectCopy(Arv, _sec, 0);
                    Vectmatr.vectCopy(Arv, bg, 3);
                    Vectmatr.vectCopy(Arv, _fst, 6);


                    drawLine((int)Arv[0], (int)Arv[1], (int)Arv[3], (int)Arv[4]);
                    drawLine((int)Arv[3], (int)Arv[4], (int)Arv[6], (int)Arv[7]);
                    if (type == 0)
                        drawLine((int)Arv[0], (int)Arv[1], (int)Arv[6], (int)Arv[7]);

                    break;

                case 3:
                    Arv = new double[6];
                    _tick(bg, en, _sec, _fst);
                    Vectmatr.vectCopy(Arv, _sec, 0);
                    Vectmatr.vectCopy(Arv, _fst, 3);

                    drawLine((int)Arv[0], (int)Arv[1], (int)Arv[3], (int)Arv[4]);

                    break;
            }
        }

        /// <summary>
        /// Fills fst and sec with the two wing ends of an arrowhead at beg that points away from
        /// end. The direction to end is normalised, with components under a thousandth of the
        /// length snapped to 0 so near-axis lines get exactly axis-aligned wings. It is then
        /// rotated both ways by the angle whose cosine and sine are cos6 and sin6.
        /// </summary>
        public virtual void _arrow(double[] beg, double[] end, double[] sec, double[] fst)
        {
            const double cos6 = 0.984808;
            const double sin6 = 0.173648;
            Vectmatr.vectCopy(fst, beg);
            Vectmatr.vectCopy(sec, beg);
            double len = Vectmatr.vectDist2(beg, end);
            if (len <= 0.001) len = 0.001;
            double dx = end[0] - beg[0];
            double dy = end[1] - beg[1];
            if (Math.Abs(dx) < 0.001*len) dx = 0;
            else dx = dx/len;
            if (Math.Abs(dy) < 0.001*len) dy = 0;
            else dy = dy/len;
            // Dividing by cos6 makes each wing's projection on the line exactly dimArr*scale; for
            // a line along +x the wing ends sit dimArr*scale ahead of beg and
            // dimArr*scale*sin6/cos6 to either side.
            len = _dimParam.dimArr*_screenScale/cos6;
            fst[0] = beg[0] + len*(dx*cos6 - dy*sin6);
            fst[1] = beg[1] + len*(dy*cos6 + dx*sin6);
            sec[0] = beg[0] + len*(dx*cos6 + dy*sin6);
            sec[1] = beg[1] + len*(dy*cos6 - dx*sin6);
        }

        /// <summary>
        /// Fills fst and sec with the ends of a tick through beg, at 45 degrees to the line toward
        /// end and dimArr*scale each way. For a line along +x the ends are beg plus and minus
        /// (len*cos45, len*cos45); if beg equals end, both ends collapse onto beg.
        /// </summary>
        public virtual void _tick(double[] beg, double[] end, double[] sec, double[] fst)
        {
            double cos45 = Const.cosM_Pi_4;

            fst[2] = sec[2] = beg[2];

            var dx = end[0] - beg[0];
            var dy = end[1] - beg[1];
            var len = Vectmatr.vectDist2(beg, end);
            if (len > 0)
            {
                if (Math.Abs(dx) > 0.0000001) dx = dx/len;
                if (Math.Abs(dy) > 0.0000001) dy = dy/len;
            }

            len = _dimParam.dimArr*_screenScale;
            fst[0] = beg[0] + len*(dx*cos45 - dy*cos45);
            fst[1] = beg[1] + len*(dy*cos45 + dx*cos45);
            sec[0] = beg[0] - len*(dx*cos45 - dy*cos45);
            sec[1] = beg[1] - len*(dy*cos45 + dx*cos45);
        }

        /// <summary>
        /// Angle at top1 between the rays to top2 and top3, from the dot product over the product
        /// of lengths, in 0..pi. It is 0 when either ray has zero length, and the cosine is clamped
        /// so rounding past plus or minus 1 cannot reach Acos.
        /// </summary>
        public virtual double mth_angle_1(double[] top1, double[] top2, double[] top3)
        {
            double dx1 = top2[0] - top1[0];
            double sq1 = dx1*dx1;
            double dy1 = top2[1] - top1[1];
            double sx1 = dy1*dy1;
            double dz1 = top2[2] - top1[2];
            double sz1 = dz1*dz1;
            double dx2 = top3[0] - top1[0];
            double sq2 = dx2*dx2;
            double dy2 = top3[1] - top1[1];
            double sx2 = dy2*dy2;
            double dz2 = top3[2] - top1[2];
            double sz2 = dz2*dz2;
            double sz = Math.Sqrt((sz2 + sx2 + sq2)*(sz1 + sx1 + sq1));

            if (sz <= 0.000000001) return 0.0;
            double sq = dx1*dx2+dy1*dy2+dz1*dz2;
            sq = sq/sz;
            if (sq >= 1) return 0.0;
            if (sq <= -1) return Math.PI;
            return Math.Acos(sq);
        }

        /// <summary>
        /// Polar angle of top1 around top, measured from +x toward +y over a full turn. The
        /// unsigned angle to a helper point 100 units along +x is used directly when top1 is not
        /// below top and is subtracted from two pi otherwise; top1 straight below top gives 3pi/2.
        /// </summary>
        public virtual double mth_angle_0(double[] top, double[] top1)
        {
            double[] tx = new double[3];
            tx[0] = top[0] + 100;
            tx[1] = top[1];
            tx[2] = top[2];
            return top1[1] >= top[1] ? mth_angle_1(top, tx, top1) : mth_2pi - mth_angle_1(top, tx, top1);
        }

        /// <summary>
        /// Brings the text angle to at most pi/2 by removing half turns, so 200 degrees becomes 20
        /// and 120 becomes -60; angles already at or below pi/2 are kept.
        /// </summary>
        private void clcang(double a)
        {
            for (txta = a; txta > Math.PI; txta -= Math.PI)
                ;
            if (txta > Math.PI/2) txta -= Math.PI;
            _csa = Math.Cos(txta);
            _sna = Math.Sin(txta);
        }

        /// <summary>
        /// Places arrow tips b1 and b2 on the circle of radius r around t0 at angles a1 and a2,
        /// with e1 and e2 a tangential dimArr away. With _in true, e1 lies toward larger angles and
        /// e2 toward smaller ones, so both wings face into the arc between them; with false they
        /// face out.
        /// </summary>
        private void endarr(bool _in, double[] t0, double[] b1, double[] e1, double[] b2, double[] e2, double a1, double a2,
            double r)
        {
            double len = (_in) ? _dimParam.dimArr : -_dimParam.dimArr;
            b1[0] = t0[0] + r*Math.Cos(a1);
            e1[0] = b1[0] - len*Math.Sin(a1);
            b1[1] = t0[1] + r*Math.Sin(a1);
            e1[1] = b1[1] + len*Math.Cos(a1);

            b2[0] = t0[0] + r*Math.Cos(a2);
            e2[0] = b2[0] + len*Math.Sin(a2);
            b2[1] = t0[1] + r*Math.Sin(a2);
            e2[1] = b2[1] - len*Math.Cos(a2);
        }

        private void getCoor(double[] c, double angle, double r, int[] coor)
        {
            coor[0] = (int) (c[0] + r*Math.Cos(angle));
            coor[1] = (int) (c[1] + r*Math.Sin(angle));
        }

        /// <summary>
        /// Draws an arc as a polyline from an1 to an2 in increasing angle, raising an2 by full
        /// turns until it is not below an1. The 2pi/r radian step makes each chord about 2pi pixels
        /// long (100 steps for a full circle of radius 100), and a last chord ends exactly at an2.
        /// With textStyle 1 and bFromAngle false, both ends are turned by txta.
        /// </summary>
        private void arc2grp(double[] c, double r, double a1, double a2, bool bFromAngle)
        {
            double an1 = a1 + (_dimParam.textStyle == 1 && !bFromAngle ? txta : 0);
            double an2 = a2 + (_dimParam.textStyle == 1 && !bFromAngle ? txta : 0);

            double[] cc = new double[3];
            Vectmatr.vectCopy(cc, c);

            double da = Math.PI/((int) r)*2;
            while (an2 < an1)
            {
                an2 += mth_2pi;
            }

            double a = an1;
            int[] coord = new int[2];
            int[] coordPrev = new int[2];

            getCoor(c, a, r, coord);
            a += da;
            while (a < an2)
            {
                getCoor(c, a, r, coordPrev);
                drawLine(coord[0], coord[1], coordPrev[0], coordPrev[1]);
                a += da;
                coord[0] = coordPrev[0];
                coord[1] = coordPrev[1];
            }
            getCoor(c, an2, r, coordPrev);
            drawLine(coord[0], coord[1], coordPrev[0], coordPrev[1]);
        }
        
        private void vec2grp(double[] v1, double[] v2)

        {
            drawLine((int)v1[0],(int)v1[1],(int)v2[0],(int)v2[1]);
        }

        /// <summary>
        /// t0 is the vertex, t1 and t2 are points on the two sides and t3 is where the arc passes,
        /// all in screen coordinates; the arc radius ol is the distance from t0 to t3. Draws the
        /// arc, the arrows or ticks at its ends, and the two extension lines.
        /// </summary>
        internal void new_angle(double[] t0, double[] t1, double[] t2, double[] t3)
        {
            double end_l, ol, a, b;
            double[] _t0 = new double[3];
            double[] _t1 = new double[3];
            double[] _t2 = new double[3];
            double[] _t3 = new double[3];
            double[][] _tt = new double[2][];
            double[][] _v = new double[2][];
            int j;
            for (j = 0; j < 2; j++) _tt[j] = new double[3];
            int i;
            for (i = 0; i < 2; i++) _v[i] = new double[3];

            ol = Vectmatr.vectDist2(t0, t3);
            if (ol < 0.001)
                ol = 0.001;

            double alpha0 = mth_angle_0(t0, t1);
            double alpha1 = mth_angle_0(t0, t2);
            double alpha2 = mth_angle_0(t0, t3);

            // textStyle 0 keeps the text level; otherwise the text angle is perpendicular to the
            // ray through t3.
            if (_dimParam.textStyle == 0)
                clcang(0);
            else
            {
                clcang(alpha2 - Math.PI/2);
            }

            // Unwraps the angles so alpha1 is not below alpha0, adding full turns to alpha2 only
            // when alpha1 needed them. For example, 5.5, 0.5 and 0.2 become 5.5, 6.78 and 6.48,
            // which puts alpha2 inside the angle.
            while (alpha1 < alpha0)
            {
                while (alpha2 < alpha0)
                {
                    alpha2 += mth_2pi;
                }
                alpha1 += mth_2pi;
            }
            // Half the text extent across the arc in pixels; textStyle 1 leaves no gap.
            end_l = _dimParam.textStyle == 1
                ? 0
                : Math.Max(frame_h, Math.Abs(frame_w*Math.Sin(alpha2)))/2*_screenScale;


            Vectmatr.vectCopy(_t0, t0);
            Vectmatr.vectCopy(_t1, t0);
            Vectmatr.vectCopy(_t2, t0);
            Vectmatr.vectCopy(_t3, t0);

            Vectmatr.vectCopy(_tt[1], t1);
            Vectmatr.vectCopy(_v[1], t2);
            _tt[0][2] = _v[0][2] = t0[2];

            // Each extension line runs from its side point to dimEnd beyond the arc, away from
            // that point: inside the radius when the point lies farther out than ol, outside when
            // it lies nearer.
            b = Vectmatr.vectDist2(t0, t1) > ol ? -_dimParam.dimEnd*_screenScale : _dimParam.dimEnd*_screenScale;

            _tt[0][0] = t0[0] + (ol + b)*Math.Cos(alpha0);
            _tt[0][1] = t0[1] + (ol + b)*Math.Sin(alpha0);

            b = Vectmatr.vectDist2(t0, t2) > ol ? -_dimParam.dimEnd*_screenScale : _dimParam.dimEnd*_screenScale;

            _v[0][0] = t0[0] + (ol + b)*Math.Cos(alpha1);
            _v[0][1] = t0[1] + (ol + b)*Math.Sin(alpha1);

            if (alpha2 < alpha1 && alpha2 > alpha0)
            {
                // With room for both arrows and the text gap, the arrows face inward. For ticks,
                // each arc end is moved outward by the tick's projection so the arc overshoots the
                // ticks. Otherwise the arc is split around alpha2, leaving end_l/ol radians: 0.2
                // for end_l of 20 pixels at radius 100.
                if (ol*(alpha1 - alpha0) > _dimParam.dimArr*2*_screenScale + end_l)
                {
                    endarr(true, t0, _t0, _t1, _t2, _t3, alpha0, alpha1, ol);
                    if (_dimParam.arrow == 3)
                    {
                        double a1 = _dimParam.dimArr*Const.cosM_Pi_4*_screenScale;
                        double[] sec = new double[3];
                        double[] fst = new double[3];
                        Vectmatr.vectCopy(sec, _t0);
                        Vectmatr.vectCopy(fst, _t1);
                        b = Vectmatr.vectDist2(sec, fst);
                        sec[0] += a1*(sec[0] - fst[0])/b;
                        sec[1] += a1*(sec[1] - fst[1])/b;
                        alpha0 = mth_angle_0(t0, sec);
                        Vectmatr.vectCopy(sec, _t2);
                        Vectmatr.vectCopy(fst, _t3);
                        b = Vectmatr.vectDist2(sec, fst);
                        sec[0] += a1*(sec[0] - fst[0])/b;
                        sec[1] += a1*(sec[1] - fst[1])/b;
                        alpha1 = mth_angle_0(t0, sec);
                    }

                    if (_dimParam.textStyle == 1)
                    {
                        arc2grp(t0, ol, alpha0, alpha1, true);
                    }
                    else
                    {
                        a = end_l/ol/2;
                        arc2grp(t0, ol, alpha0, alpha2 - a, true);
                        arc2grp(t0, ol, alpha2 + a, alpha1, true);
                    }
                }
                else
                {
                    // Too tight: the arrows face outward and the arc is extended two arrow lengths
                    // past each end.
                    endarr(false, t0, _t0, _t1, _t2, _t3, alpha0, alpha1, ol);
                    arc2grp(t0, ol, alpha0 - 2*_dimParam.dimArr*_screenScale/ol, alpha0, true);
                    arc2grp(t0, ol, alpha1, alpha1 + 2*_dimParam.dimArr*_screenScale/ol, true);
                }
            }
            else
            {
                // Arc position outside the angle: the arrows face inward when the arc is longer
                // than three arrow lengths, and outward otherwise.
                if (ol*(alpha1 - alpha0) > _dimParam.dimArr*3*_screenScale)
                {
                    endarr(true, t0, _t0, _t1, _t2, _t3, alpha0, alpha1, ol);
                    if (_dimParam.arrow == 3)
                    {
                        double a1 = _dimParam.dimArr*_screenScale*Const.cosM_Pi_4;
                        double[] sec = new double[3];
                        double[] fst = new double[3];
                        Vectmatr.vectCopy(sec, _t0);
                        Vectmatr.vectCopy(fst, _t1);
                        b = Vectmatr.vectDist2(sec, fst);
                        sec[0] += a1*(sec[0] - fst[0])/b;
                        sec[1] += a1*(sec[1] - fst[1])/b;
                        alpha0 = mth_angle_0(t0, sec);
                        Vectmatr.vectCopy(sec, _t2);
                        Vectmatr.vectCopy(fst, _t3);
                        b = Vectmatr.vectDist2(sec, fst);
                        sec[0] += a1*(sec[0] - fst[0])/b;
                        sec[1] += a1*(sec[1] - fst[1])/b;
                        alpha1 = mth_angle_0(t0, sec);
                    }
                }
                else
                    endarr(false, t0, _t0, _t1, _t2, _t3, alpha0, alpha1, ol);

                // flag is true when the ray to t3 is nearer the t1 side. The arc then runs from
                // just past the text gap at alpha2 to alpha1, otherwise from alpha0 to just before
                // the gap, so it covers the angle and reaches the text.
                bool flag = mth_angle_1(t0, t3, t1) < mth_angle_1(t0, t3, t2);
                if (flag)
                {
                    arc2grp(t0, ol, alpha2 + end_l/ol/2, alpha1, true);
                }
                else
                {
                    arc2grp(t0, ol, alpha0, alpha2 - end_l/ol/2, true);
                }
            }
            // Arrow ends are drawn at the arc ends with wings toward _t1 and _t3, followed by the
            // extension lines.
            arr2grp(_t0, _t1, _dimParam.arrow);
            arr2grp(_t2, _t3, _dimParam.arrow);

            vec2grp(_tt[0], _tt[1]);
            vec2grp(_v[0], _v[1]);
        }
    }
}
