/*
 * Builds linear dimension annotations in a bCAD drawing: a text label with an optional frame,
 * arrowheads, dots or ticks, extension lines and dimension-line segments, all gathered into one
 * group named as a dimension. newDim handles X and Y dimensions and newZDim handles Z dimensions.
 * Each first calls calcang to fix the text angle. It then calls text2grp, which calls txt_frame,
 * to build the label and set frame_w and frame_h, and only after that computes line geometry from
 * those sizes. arrowGroup, _arrow and _tick draw the end markers, and suitableTform plus the Tform
 * helpers orient pieces according to Settings.Default; because _cosa, _sina, _txta, frame_w and
 * frame_h carry results between these calls, their order matters.
 */
using CyteRel.bCAD4;
using System;
using System.Collections.Generic;
using drarebex.geom;
namespace SalonDimentions
{
    public class DimensionDraw
    {
        public const int CALLOUT_LEFT = 1;
        public const int CALLOUT_RIGHT = 2;

        /// <summary>
        /// Arrow types compared with _dim.arrow by arrowGroup; newDim and newZDim also test
        /// dim_tick to lengthen the dimension line to the tick's end.
        /// </summary>
        public const int dim_farr = 0;
        public const int dim_larr = 1;
        public const int dim_dot = 2;
        public const int dim_tick = 3;
        public const int dim_none = 4;

        /// <summary>
        /// Frame types; txt_frame and the dframe checks in newDim and newZDim compare against the
        /// literal values 0 to 3 rather than these names.
        /// </summary>
        public const int dim_noFrame = 0;
        public const int dim_boxFrame = 1;
        public const int dim_roundedBox = 2;
        public const int dim_circleFrame = 3;

        /// <summary>
        /// Text styles; the drawing methods mostly test textStyle == 1 directly, which is the same
        /// value as dim_GOST.
        /// </summary>
        public const int dim_ANSI = 0;
        public const int dim_GOST = 1;

        /// <summary>
        /// These share the values 3 and 4 with dim_tick, dim_none and dim_circleFrame, so each
        /// group only has meaning within its own parameter.
        /// </summary>
        public const int dim_radius1 = 3;
        public const int dim_radius2 = 4;

        public const int CALLOUT_NOALLTOP = 1;
        public const int CALLOUT_ALLTOP = 2;
        public const int CALLOUT_ALLUNDERLINE = 3;
        public const int CALLOUT_NOSHELF = 4;

        /// <summary>
        /// Powers of two, so they can be combined with bitwise OR in one value.
        /// </summary>
        public const int WELD_SIGN_STRENGTH_OFF = 1;
        public const int WELD_SIGN_FLOW_OFF = 2;
        public const int WELD_SIGN_NOT_CLOSED = 4;

        public const int sec_sign_dw = 1;
        public const int sec_sign_up = 2;

        /// <summary>
        /// _txta is the folded text angle from calcang, and _cosa and _sina are its cosine and
        /// sine; txt_frame lays the frame along that direction, and arc2grp and text2grp add _txta
        /// for GOST text.
        /// </summary>
        private double _cosa, _sina, _txta;
        /// <summary>
        /// Label frame size written by text2grp and txt_frame and read afterwards by newDim and
        /// newZDim to size the gap around the text; text2grp sets both to 0 when it creates
        /// nothing.
        /// </summary>
        public double frame_w, frame_h;

        /// <summary>
        /// Parameters read by every drawing method; text2grp also rewrites mainDim, tolUp and tolDw
        /// in place for GOST style, so whoever holds this object sees those changes.
        /// </summary>
        protected internal dim.DimensionParam _dim = null;

        /// <summary>
        /// Passes straight through to _dim.mainDim, so it needs the non-null parameter object given
        /// to the constructor.
        /// </summary>
        public string MainDim
        {
            get
            {
                return _dim.mainDim;
            }

            set
            {
                _dim.mainDim = value;
            }
        }
        public readonly double cosPi4 = Const.cosM_Pi_4;

        /// <summary>
        /// Static, so one value is shared by all instances.
        /// </summary>
        public static double COLLAUT_THICKNESS_TIMES = 1.0;

        /// <summary>
        /// A quarter turn: the text angle for non-ANSI Y dimensions in newDim, the fold limit in
        /// calcang, and a bound of the rounded-frame arcs.
        /// </summary>
        private const double rotateAngle = Const.M_Pi_2;
        /// <summary>
        /// Stores the reference without a null check; MainDim and all drawing methods dereference
        /// it.
        /// </summary>
        public DimensionDraw(dim.DimensionParam dim)
        {
            _dim = dim;
        }

        /// <summary>
        /// Translation by shift, or by its negation when inverse is true; newDim uses both forms
        /// around a rotation to turn lines about top1. shift needs at least three elements.
        /// </summary>
        private Tform shiftTform(double[] shift, bool inverse)
        {
            Tform tfShift = new Tform();
            if (inverse)
                tfShift.shift(-shift[0], -shift[1], -shift[2]);
            else
                tfShift.shift(shift[0], shift[1], shift[2]);
            return tfShift;
        }
        private Tform shiftTform(double shiftX, double shiftY, double shiftZ)
        {
            Tform tfShift = new Tform();
            tfShift.shift(shiftX, shiftY, shiftZ);
            return tfShift;
        }
        /// <summary>
        /// Folds a rotation about the origin, given as angles about X, Y and Z, into tf in place;
        /// dir and inv are multiplied in opposite orders so inv keeps undoing dir.
        /// </summary>
        private void rotateTform(Tform tf, double angleX, double angleY, double angleZ)
        {
            Tform tfRot = new Tform();
            double[] rot = { 0.0, 0.0, 0.0 };
            tfRot.rotate(rot, angleX, angleY, angleZ);
            Tform.matrMatrix(tf.dir, tf.dir, tfRot.dir);
            Tform.matrMatrix(tf.inv, tfRot.inv, tf.inv);
        }

        // работает только на создании нового размера! ничего не перемещает!
        //			typ -          - ориентация линии во вьюпорте
        //			OXY - bool     - стоит ли переворачивать текст
        private Tform suitableTform(LineOrientation typ, bool OXY, bool text)
        {
            // With OXY true, X and Y dimensions get the identity and only Z dimensions rotate. For
            // text, X dimensions always get -pi/2 about X and Y dimensions follow Y_ViewLeft; for
            // lines the sign comes from two settings combined.
            Tform tf = new Tform();
            if (typ == LineOrientation.XDIM)
            {
                if (!OXY)
                {
                    if (text)
                        rotateTform(tf, -Const.M_Pi_2, 0.0, 0.0);
                    else if (Settings.Default.XdimFront)
                    {
                        // Line rotation is +pi/2 about X when XdimFront and XdimTop are equal and
                        // -pi/2 when they differ, e.g. both true gives +pi/2.
                        if (Settings.Default.XdimTop)
                            rotateTform(tf, Const.M_Pi_2, 0.0, 0.0);
                        else
                            rotateTform(tf, -Const.M_Pi_2, 0.0, 0.0);
                    }
                    else if (Settings.Default.XdimTop)
                        rotateTform(tf, -Const.M_Pi_2, 0.0, 0.0);
                    else
                        rotateTform(tf, Const.M_Pi_2, 0.0, 0.0);
                }
            }
            else if (typ == LineOrientation.YDIM)
            {
                if (!OXY)
                {
                    if (text)
                        if (Settings.Default.Y_ViewLeft)
                            rotateTform(tf, 0.0, -Const.M_Pi_2, 0.0);
                        else
                            rotateTform(tf, 0.0, Const.M_Pi_2, 0.0);
                    else if (Settings.Default.YdimLeft)
                        if (Settings.Default.YdimFront)
                            rotateTform(tf, 0.0, Const.M_Pi_2, 0.0);
                        else
                            rotateTform(tf, 0.0, -Const.M_Pi_2, 0.0);
                    else if (Settings.Default.YdimFront)
                        rotateTform(tf, 0.0, -Const.M_Pi_2, 0.0);
                    else
                        rotateTform(tf, 0.0, Const.M_Pi_2, 0.0);
                }
            }
            else if (typ == LineOrientation.ZDIM)
            {
                // Z dimensions ignore the text flag; the same rotation serves text and lines,
                // chosen by OXY and Z_ViewLeft.
                if (OXY)
                    if (Settings.Default.Z_ViewLeft)
                        rotateTform(tf, 0.0, -Const.M_Pi_2, -Const.M_Pi_2);
                    else
                        rotateTform(tf, 0.0, Const.M_Pi_2, Const.M_Pi_2);
                else
                    if (Settings.Default.Z_ViewLeft)
                    rotateTform(tf, Const.M_Pi_2, -Const.M_Pi_2, -Const.M_Pi_2);
                else
                        rotateTform(tf, -Const.M_Pi_2, Const.M_Pi_2, -Const.M_Pi_2);
            }
            return tf;
        }

        /// <summary>
        /// Draws a Z dimension between top1 and top2, measured along index 2, with the dimension
        /// line at top3. The label is built at the origin and shifted to top3, then arrows and four
        /// lines are added, all between setTemp(true) and setTemp(false), and finally grouped.
        /// </summary>
        public virtual void newZDim(double[] top1, double[] top2, double[] top3)
        {
            bool Horz = Settings.Default.ZdimHorz;
            // bot1 and bot2 are the two extension lines, top31 and top32 the two halves of the
            // dimension line; [0] and [1] are each segment's start and end.
            double[][] bot1 = new double[2][], bot2 = new double[2][],
                        top31 = new double[2][], top32 = new double[2][];
            int k;
            for (k = 0; k < 2; ++k)
            {
                bot1[k] = new double[3];
                bot2[k] = new double[3];
                top31[k] = new double[3];
                top32[k] = new double[3];
            }
            double[] top33 = new double[3];

            // Must run before text2grp, which reads _txta, _cosa and _sina through its angle and
            // through txt_frame.
            calcang(0.0);
            List<int> dim = new List<int>();
            bCAD.setTextLineWidth(_dim.dimW);
            bCAD.setLinePattern("Solid");

            // ZdimHorz is passed as OXY, so it picks between the two Z rotations in suitableTform,
            // and is also passed to text2grp to move the text anchor.
            Tform mat = suitableTform(LineOrientation.ZDIM, Horz, true);
            bCAD.setTemp(true);
            // text2grp sets frame_w and frame_h, which the gap calculations below read, so it has
            // to run first.
            int idTxt = text2grp(Vectmatr.vect_zero, _dim.dframe, mat, Horz);
            double[] top = new double[3];
            Vectmatr.vectCopy(top, top3);
            // With horizontal Z dimensions viewed from the left, the label is moved back along X
            // by the text height before placement.
            if (Settings.Default.ZdimHorz && Settings.Default.Z_ViewLeft)
                top[0] -= _dim.dim_h;
            Tform shiftedPlace = shiftTform(top, false);
            bCAD.transform(idTxt, false, shiftedPlace);
            dim.Add(idTxt);

            bCAD.setColor(_dim.dimPc);
            // Every X coordinate starts at top1[0]; later steps override the ones that depend on
            // top3 or on Horz.
            bot1[0][0] = bot1[1][0] = bot2[0][0] = bot2[1][0] = top31[0][0] = top31[1][0] = top32[0][0] = top32[1][0] = top1[0];
            top33[0] = top33[1] = top33[2] = 0.0;
            // txtw2 is half the label width; for the rounded frame (dframe 2) extpos adds
            // frame_h/4 on top of the frame_h/2 that txt_frame already added to frame_w.
            double txtw2 = frame_w / 2.0, extpos = frame_w / 2.0;
            if (_dim.dframe == 2)
                extpos += frame_h / 4.0;
            double ypos;
            // ypos sets where a dimension-line half stops relative to top3: for textStyle 1 it is
            // -txtw2, so the line runs under the label to its far edge, otherwise +extpos,
            // stopping at the label's near edge.
            ypos = (_dim.textStyle == 1) ? -txtw2 : extpos;
            // Despite the names these are the Z coordinates (index 2) of the two measured points.
            double minY = Math.Min(top1[2], top2[2]), maxY = Math.Max(top1[2], top2[2]);
            double xshift = 0.0, yshift = 0.0;
            // Italiano only changes the result when Horz is false: then each extension line
            // becomes a short stub across the dimension line instead of starting at the measured
            // point.
            if (_dim.italiano)
            {
                bot1[0][0] = top1[0];
                bot2[0][0] = top2[0];
                if (Horz)
                {
                    bot1[0][1] = top1[1];
                    bot2[0][1] = top2[1];
                }
                else
                {
                    // Example: top3[1] = 100, dimEnd = 5, ZdimTop true gives a stub from y 95 here
                    // to y 105 at its far end.
                    yshift = Settings.Default.ZdimTop ? -_dim.dimEnd : _dim.dimEnd;
                    bot1[0][1] = top3[1] + yshift;
                    bot2[0][1] = top3[1] + yshift;
                }
                bot1[0][2] = top1[2];
                bot2[0][2] = top2[2];

                xshift = Settings.Default.ZdimLeft ? -_dim.dimEnd : _dim.dimEnd;
                if (Horz)
                {
                    bot1[1][0] = top3[0] + xshift;
                    bot2[1][0] = top3[0] + xshift;
                }
                yshift = Settings.Default.ZdimTop ? _dim.dimEnd : -_dim.dimEnd;
                bot1[1][1] = top3[1];
                bot2[1][1] = top3[1];
                if (!Horz)
                {
                    bot1[1][1] += yshift;
                    bot2[1][1] += yshift;
                }
                bot1[1][2] = top1[2];
                bot2[1][2] = top2[2];
            }
            else
            {
                Vectmatr.vectCopy(bot1[0], top1);
                Vectmatr.vectCopy(bot2[0], top2);
            }
            // Same far ends as in the italiano branch, so both kinds end dimEnd past top3: along X
            // when Horz, along Y otherwise, with the side chosen by ZdimLeft and ZdimTop.
            if (!_dim.italiano)
            {
                xshift = Settings.Default.ZdimLeft ? -_dim.dimEnd : _dim.dimEnd;
                if (Horz)
                {
                    bot1[1][0] = top3[0] + xshift;
                    bot2[1][0] = top3[0] + xshift;
                }
                yshift = Settings.Default.ZdimTop ? _dim.dimEnd : -_dim.dimEnd;
                bot1[1][1] = top3[1];
                bot2[1][1] = top3[1];
                if (!Horz)
                {
                    bot1[1][1] += yshift;
                    bot2[1][1] += yshift;
                }
                bot1[1][2] = top1[2];
                bot2[1][2] = top2[2];
            }

            // Both dimension-line halves start at top3; only their Z ends are set below. top33
            // becomes the tip of the second arrow in the compressed layout.
            Vectmatr.vectCopy(top33, top3);
            top31[0][0] = top3[0];
            top31[1][0] = top3[0];
            top32[0][0] = top3[0];
            top32[1][0] = top3[0];
            top31[0][1] = top3[1];
            top31[1][1] = top3[1];
            top32[0][1] = top3[1];
            top32[1][1] = top3[1];
            top31[0][2] = top3[2];
            top31[1][2] = top3[2];
            top32[0][2] = top3[2];
            top32[1][2] = top3[2];

            // True when top3 lies strictly between the measured Z values, i.e. the label sits
            // inside the span; the span must then also fit the label's width.
            bool outside = (top3[2] > minY) && (top3[2] < maxY);
            // Example: dimArr 2 and label width 10 need 2*3 + 10 = 16 when the label is inside and
            // 6 otherwise, so a span of 10 is compressed only with the label inside.
            double mindist = (outside) ? _dim.dimArr * 3.0 + txtw2 * 2.0 : _dim.dimArr * 3.0;
            double dimarr2 = _dim.dimArr * 3.0;
            double dimarr240 = _dim.dimArr * cosPi4;
            double minYpos = 0.0;
            // Label below the span: if its half-line would end above minY, so the label overlaps
            // the lower extension, the half stops at minY - dimarr2 instead.
            if (_dim.textStyle != 1)
            {

                if (top3[2] < minY && (top3[2] + ypos) > minY)
                    minYpos = minY - dimarr2;
                else
                    minYpos = top3[2] + ypos;
            }
            else
                minYpos = top3[2] + ypos;

            double maxYpos = 0.0;
            // Mirror of the rule above for a label above the span.
            if (_dim.textStyle != 1)
            {
                if (top3[2] > maxY && (top3[2] - ypos) < maxY)
                    maxYpos = maxY + dimarr2;
                else
                    maxYpos = top3[2] - ypos;
            }
            else
                maxYpos = top3[2] - ypos;

            bCAD.setLineWidth(_dim.dimW);
            // Span too short for inside arrows: arrows sit on the extension lines pointing inward,
            // each with a tail of 3*dimArr outside the span.
            if ((maxY - minY) < mindist)
            {
                top33[2] = maxY;
                // Label inside: for GOST the second half starts at minY, so one line crosses the
                // whole gap; otherwise only the two outside tails are drawn.
                if (outside)
                {
                    top31[0][2] = minY;
                    top32[0][2] = (_dim.textStyle == 1) ? minY : maxY;
                    top31[1][2] = minY - dimarr2;
                    top32[1][2] = maxY + dimarr2;
                    idTxt = arrowGroup(top31[0], top31[1], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    idTxt = arrowGroup(top33, top32[1], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                }
                else if (top3[2] < minY)
                {
                    top31[0][2] = minY;
                    top32[0][2] = minY;
                    top31[1][2] = minYpos;
                    top32[1][2] = maxY + dimarr2;
                    idTxt = arrowGroup(top31[0], top31[1], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    idTxt = arrowGroup(top33, top32[1], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                }
                else
                {
                    top31[0][2] = minY - dimarr2;
                    top31[1][2] = minY;
                    top32[1][2] = minY;
                    top32[0][2] = maxYpos;
                    idTxt = arrowGroup(top31[1], top31[0], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    idTxt = arrowGroup(top33, top32[0], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                }
            }
            else
            {
                // Enough room: arrow tips sit on the extension lines with their wings pointing
                // into the span.
                if (top3[2] < minY)
                {
                    top31[0][2] = minYpos;
                    top31[1][2] = minY;
                    top32[0][2] = maxY;
                    top32[1][2] = minY;
                    idTxt = arrowGroup(top32[0], top32[1], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    idTxt = arrowGroup(top32[1], top32[0], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    // A tick is centred on its point and reaches dimArr*cos45 along the line each
                    // way, so the line is lengthened by that much to meet the tick's end.
                    if (_dim.arrow == dim_tick) top32[0][2] += dimarr240;
                }
                else if (top3[2] > maxY)
                {
                    top31[0][2] = maxY;
                    top31[1][2] = minY;
                    top32[0][2] = maxY;
                    top32[1][2] = maxYpos;
                    idTxt = arrowGroup(top31[0], top31[1], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    idTxt = arrowGroup(top31[1], top31[0], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    if (_dim.arrow == dim_tick) top31[1][2] -= dimarr240;
                }
                else
                {
                    top31[0][2] = minY;
                    top32[0][2] = maxY;
                    top31[1][2] = top3[2];
                    top32[1][2] = top3[2];
                    if (_dim.textStyle != 1)
                    {
                        top31[1][2] -= extpos;
                        top32[1][2] += extpos;
                    }
                    idTxt = arrowGroup(top31[0], top31[1], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    idTxt = arrowGroup(top32[0], top32[1], _dim.arrow, true, mat);
                    dim.Add(idTxt);
                    if (_dim.arrow == dim_tick)
                    {
                        top32[0][2] += dimarr240;
                        top31[0][2] -= dimarr240;
                    }
                }
            }

            // After a tick, arrowGroup leaves the width at 1.5*dimW, so it is reset before the
            // lines.
            bCAD.setLineWidth(_dim.dimW);
            idTxt = bCAD.createLine(bot1[0], bot1[1]);
            dim.Add(idTxt);

            idTxt = bCAD.createLine(bot2[0], bot2[1]);
            dim.Add(idTxt);

            idTxt = bCAD.createLine(top31[0], top31[1]);
            dim.Add(idTxt);

            idTxt = bCAD.createLine(top32[0], top32[1]);
            dim.Add(idTxt);

            bCAD.setTemp(false);
            // dim always holds at least the label id here; the group gets the dimension name from
            // the string resources.
            if (dim.Count > 0)
            {
                int grp = bCAD.makeGroup(dim);
                bCAD.setObjectNameKind(grp, Strings.IDS_DIMENSION);
            }
            return;
        }

        /// <summary>
        /// Draws an X or Y dimension between top1 and top2 with the dimension line at top3 and the
        /// label at txt. Line endpoints take z from top1. When OXY is false the lines are rotated
        /// about top1 afterwards, while the label keeps the orientation from its own text
        /// transform.
        /// </summary>
        public virtual void newDim(double[] top1, double[] top2, double[] top3, double[] txt, LineOrientation typ, bool OXY)
        {
            double[][] bot = new double[2][], top_a1 = new double[2][],
                        top_a2 = new double[2][], top_a3 = new double[2][];
            int k;
            for (k = 0; k < 2; ++k)
            {
                bot[k] = new double[3]; top_a1[k] = new double[3];
                top_a2[k] = new double[3]; top_a3[k] = new double[3];
            }

            double[] top_a30 = new double[3];
            Vectmatr.vectCopy(top_a30, top3);

            // Text angle 0 for X dimensions and ANSI style; other Y dimensions get a quarter turn,
            // giving vertical text.
            Boolean x = (typ == LineOrientation.XDIM);
            if (x || _dim.textStyle == dim_ANSI)
                calcang(0);
            else
            {
                calcang(rotateAngle);
            }
            // dim collects the label and dim_fin the arrows and lines; only dim_fin is rotated
            // when OXY is false.
            List<int> dim = new List<int>();
            List<int> dim_fin = new List<int>();

            // The width returned here is handed back to setTextLineWidth at the end.
            double dw = bCAD.setTextLineWidth(_dim.dimW);
            bCAD.setLinePattern("Solid");

            Tform mat = suitableTform(typ, OXY, true);
            bCAD.setTemp(true);
            int idTxt = text2grp(Vectmatr.vect_zero, _dim.dframe, mat, false);
            Tform shiftedPlace = shiftTform(txt, false);

            bCAD.transform(idTxt, false, shiftedPlace);

            dim.Add(idTxt);

            bCAD.setColor(_dim.dimPc);
            bot[0][2] = bot[1][2] = top_a1[0][2] = top_a1[1][2] =
      top_a2[0][2] = top_a2[1][2] = top_a3[0][2] = top_a3[1][2] = top1[2];

            double txtw2 = frame_w / 2.0;
            // X: measure along index 0 and offset along index 1; Y: the reverse.
            int a = x ? 0 : 1;
            int b = x ? 1 : 0;
            //	Если фрейм, то прибавляем его высоту к высоте линий размерки
            double extpos = x ? frame_w / 2.0 : frame_h / 2.0;
            // For Y dimensions the half-gap is frame_h/2, the label's extent along Y; the
            // rounded-frame extra of frame_h/4 is added only for X.
            if (_dim.dframe == 2)
            {
                if (x)
                    extpos += frame_h / 4.0;
            }
            double ypos = (_dim.textStyle == 1) ? -txtw2 : extpos;
            double minXY = Math.Min(top1[a], top2[a]), maxXY = Math.Max(top1[a], top2[a]);
            // для выхода делаем так. Сдвигаем размер с яруса. ВАЖНО!!! НАПРАВЛЕНИЕ!!! это\
            // порядок действий... 

            // Если это итальянский размер, то эта хуйня будет работать!!!!
            double bishift = 0.0, eshift = 0.0;
            // Italiano: the extension line starts dimEnd from top3[b] toward the measured point.
            // Example: top1[b] = 0, top3[b] = 20, dimEnd = 3 gives a stub from 17 to 23, where the
            // plain form runs from top1 to 23.
            if (_dim.italiano)
            {
                bot[0][a] = top1[a];
                top_a1[0][a] = top2[a];
                bishift = (top1[b] < top3[b]) ? -_dim.dimEnd : _dim.dimEnd;
                eshift = (top2[b] < top3[b]) ? -_dim.dimEnd : _dim.dimEnd;
                bot[0][b] = top3[b] + bishift;
                top_a1[0][b] = top3[b] + eshift;

            }
            else
            {
                Vectmatr.vectCopy(bot[0], top1);
                Vectmatr.vectCopy(top_a1[0], top2);
            }
            bot[1][a] = top1[a];
            top_a1[1][a] = top2[a];
            // The far end always lies dimEnd past top3 on the side away from the measured point.
            bishift = (top1[b] < top3[b]) ? _dim.dimEnd : -_dim.dimEnd;
            eshift = (top2[b] < top3[b]) ? _dim.dimEnd : -_dim.dimEnd;
            bot[1][b] = top3[b] + bishift;
            top_a1[1][b] = top3[b] + eshift;

            // x0 starts as top3 and becomes the second arrow tip in the compressed layout.
            double[] x0 = new double[3];
            Vectmatr.vectCopy(x0, top3);

            top_a2[0][b] = top3[b];
            top_a2[1][b] = top3[b];
            top_a3[0][b] = top3[b];
            top_a3[1][b] = top3[b];


            // From here the layout rules match newZDim, applied to index a instead of index 2.
            bool outside = (top3[a] > minXY) && (top3[a] < maxXY);
            double mindist = (outside) ? _dim.dimArr * 3.0 + txtw2 * 2.0 : _dim.dimArr * 3.0;
            double dimarr2 = _dim.dimArr * 3.0;
            double dimarr240 = _dim.dimArr * cosPi4;
            double minXYpos = 0.0;
            if (_dim.textStyle != 1)
            {

                if (top3[a] < minXY && (top3[a] + ypos) > minXY)
                    minXYpos = minXY - dimarr2;
                else
                    minXYpos = top3[a] + ypos;
            }
            else
                minXYpos = top3[a] + ypos;

            double maxXYpos = 0.0;
            if (_dim.textStyle != 1)
            {
                if (top3[a] > maxXY && (top3[a] - ypos) < maxXY)
                    maxXYpos = maxXY + dimarr2;
                else
                    maxXYpos = top3[a] - ypos;
            }
            else
                maxXYpos = top3[a] - ypos;

            bCAD.setLineWidth(_dim.dimW);
            if ((maxXY - minXY) < mindist)
            {
                x0[a] = maxXY;
                if (outside)
                {
                    top_a2[0][a] = minXY;
                    top_a3[0][a] = (_dim.textStyle == 1) ? minXY : maxXY;
                    top_a2[1][a] = minXY - dimarr2;
                    top_a3[1][a] = maxXY + dimarr2;
                    // false makes _arrow and _tick use indexes 0 and 1 and puts dots straight at
                    // the tip.
                    idTxt = arrowGroup(top_a2[0], top_a2[1], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    idTxt = arrowGroup(x0, top_a3[1], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                }
                else if (top3[a] < minXY)
                {
                    top_a2[0][a] = minXY;
                    top_a3[0][a] = minXY;
                    top_a2[1][a] = minXYpos;
                    top_a3[1][a] = maxXY + dimarr2;
                    idTxt = arrowGroup(top_a2[0], top_a2[1], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    idTxt = arrowGroup(x0, top_a3[1], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                }
                else
                {
                    top_a2[0][a] = minXY - dimarr2;
                    top_a2[1][a] = minXY;
                    top_a3[1][a] = minXY;
                    top_a3[0][a] = maxXYpos;
                    idTxt = arrowGroup(top_a2[1], top_a2[0], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    idTxt = arrowGroup(x0, top_a3[0], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                }
            }
            else
            {
                if (top3[a] < minXY)
                {
                    top_a2[0][a] = minXYpos;
                    top_a2[1][a] = minXY;
                    top_a3[0][a] = maxXY;
                    top_a3[1][a] = minXY;
                    idTxt = arrowGroup(top_a3[0], top_a3[1], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    idTxt = arrowGroup(top_a3[1], top_a3[0], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    // Lengthen by dimArr*cos45 to meet the end of the tick, as in newZDim.
                    if (_dim.arrow == dim_tick) top_a3[0][a] += dimarr240;
                }
                else if (top3[a] > maxXY)
                {
                    top_a2[0][a] = maxXY;
                    top_a2[1][a] = minXY;
                    top_a3[0][a] = maxXY;
                    top_a3[1][a] = maxXYpos;
                    idTxt = arrowGroup(top_a2[0], top_a2[1], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    idTxt = arrowGroup(top_a2[1], top_a2[0], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    if (_dim.arrow == dim_tick) top_a2[1][a] -= dimarr240;
                }
                else
                {
                    top_a2[0][a] = minXY;
                    top_a3[0][a] = maxXY;
                    top_a2[1][a] = top3[a];
                    top_a3[1][a] = top3[a];
                    if (_dim.textStyle != 1)
                    {
                        top_a2[1][a] -= extpos;
                        top_a3[1][a] += extpos;
                    }
                    idTxt = arrowGroup(top_a2[0], top_a2[1], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    idTxt = arrowGroup(top_a3[0], top_a3[1], _dim.arrow, false, mat);
                    dim_fin.Add(idTxt);
                    if (_dim.arrow == dim_tick)
                    {
                        top_a3[0][a] += dimarr240;
                        top_a2[0][a] -= dimarr240;
                    }
                }
            }
            // Without OXY the italiano stubs are replaced by full extension lines from top1 and
            // top2.
            if (!OXY)
            {
                Vectmatr.vectCopy(bot[0], top1);
                Vectmatr.vectCopy(top_a1[0], top2);
            }
            bCAD.setLineWidth(_dim.dimW);
            idTxt = bCAD.createLine(bot[0], bot[1]);
            dim_fin.Add(idTxt);

            idTxt = bCAD.createLine(top_a1[0], top_a1[1]);
            dim_fin.Add(idTxt);

            idTxt = bCAD.createLine(top_a2[0], top_a2[1]);
            dim_fin.Add(idTxt);

            idTxt = bCAD.createLine(top_a3[0], top_a3[1]);
            dim_fin.Add(idTxt);

            // Rotates dim_fin about top1: move top1 to the origin, apply the line rotation from
            // suitableTform with text false, then move back; both branches shift by top1, so X and
            // Y are handled alike.
            if (!OXY)
            {
                shiftedPlace = shiftTform(top1, true);
                bCAD.transform(dim_fin, false, shiftedPlace);
                Tform suitable = suitableTform(typ, OXY, false);
                bCAD.transform(dim_fin, false, suitable);
                if (typ == LineOrientation.XDIM)
                    shiftedPlace = shiftTform(top1[0], top1[1], top1[2]);
                else if (typ == LineOrientation.YDIM)
                    shiftedPlace = shiftTform(top1[0], top1[1], top1[2]);
                bCAD.transform(dim_fin, false, shiftedPlace);
            }
            // The label joins the group only after that rotation, so it is not turned with the
            // lines.
            dim.AddRange(dim_fin);
            bCAD.setTemp(false);
            bCAD.setTextLineWidth(dw);
            if (dim.Count > 0)
            {
                int grp = bCAD.makeGroup(dim);
                bCAD.setObjectNameKind(grp, Strings.IDS_DIMENSION);
            }
        }

        // 	Эта мутотень-функция создает 2 треугольника для стрелок размеров
        //		bg   - 3d вектор      - начальная точка разместнаука
        //		end - 3d вектор       - конечная точка разместнаука
        //		type - число          - тип стрелки на концах линии (dim_farr, dim_larr, dim_dot, dim_tick)
        //		z - тогда параметры задаются в двумерных координатах (только для тех видов, которых у нас нет)
        //		tfRotate - матрица, которая уже перемещена на нужное место
        public virtual int arrowGroup(double[] bg, double[] en, int type, bool z, Tform tfRotate)
        {
            // Returns the id of one end marker at bg, oriented by the direction toward en, or -1
            // for dim_none or a type the switch does not list.
            double[] sec = new double[3], fst = new double[3];
            int retID = -1;
            double[] dim = null;
            if (type == dim_none)
                return retID;
            switch (type)
            {
                case dim_farr:
                case dim_larr:
                    // Three points in order: one wing, the tip bg, the other wing, as computed by
                    // _arrow.
                    dim = new double[3 * 3];
                    bCAD.setLineWidth(_dim.dimW);
                    _arrow(bg, en, sec, fst, z);
                    Vectmatr.vectCopy(dim, sec, 0);
                    Vectmatr.vectCopy(dim, bg, 3);
                    Vectmatr.vectCopy(dim, fst, 3 * 2);
                    // dim_farr passes an extra argument 2 to createPLine, while dim_larr uses the
                    // one-argument call.
                    if (type == dim_farr)
                        retID = bCAD.createPLine(dim, 2);
                    else
                        retID = bCAD.createPLine(dim);
                    break;
                case dim_dot:
                    // In z mode the dot is created at the origin, turned by tfRotate and then
                    // moved to bg; otherwise it is created at bg. It has radius dimArr/8 and 16
                    // sides.
                    if (z)
                    {
                        retID = bCAD.createRegularP(Vectmatr.vect_zero, _dim.dimArr / 8.0, 0.0, 16, true);
                        bCAD.transform(retID, false, tfRotate);
                        Tform shiftedPlace = shiftTform(bg, false);
                        bCAD.transform(retID, false, shiftedPlace);
                    }
                    else
                        retID = bCAD.createRegularP(bg, _dim.dimArr / 8.0, 0.0, 16, true);
                    break;
                case dim_tick:
                    // Width set to 1.5*dimW and not restored here; the callers reset it before
                    // drawing lines.
                    bCAD.setLineWidth(_dim.dimW * 1.5);
                    _tick(bg, en, sec, fst, z);
                    retID = bCAD.createLine(sec, fst);
                    break;
            }
            return retID;
        }

        /// <summary>
        /// Distance in the Y-Z plane, ignoring X; dy1 is in fact the Z difference.
        /// </summary>
        private double vectDist2Z(double[] v1, double[] v2)
        {
            double dy1 = v1[2] - v2[2];
            double dy2 = v1[1] - v2[1];
            return Math.Sqrt(dy1 * dy1 + dy2 * dy2);
        }

        //Считает концы стрелок и заполняет ими второй и третий аргументы
        //Первый и второй аргументы берет из первых двух
        //z - тогда параметры задаются в двумерных координатах (только для тех видов, которых у нас нет)
        private void _arrow(double[] beg, double[] end, double[] sec, double[] fst, bool z)
        {
            // Each wing is the unit direction rotated by plus or minus the angle whose cosine and
            // sine are these two values.
            double M_PI30 = 0.984807753012208,//COS(30degree)
            M_PI60 = 0.17364817766693036;//SIN(30degree)

            // Both wings start as copies of beg, so any coordinate not set below keeps beg's
            // value.
            Vectmatr.vectCopy(fst, beg);
            Vectmatr.vectCopy(sec, beg);

            // In z mode the direction uses index 2 as its first axis and index 1 as its second;
            // otherwise indexes 0 and 1.
            double length = z ? vectDist2Z(beg, end) : Vectmatr.vectDist2(beg, end);
            int c2 = z ? 2 : 0;
            double dx0 = (end[c2] - beg[c2]), dy0 = (end[1] - beg[1]);
            //  Чтобы ёбаные стрелки не разъёбывало из-за pm 10^-14
            if (Math.Abs(dx0) < (0.001 * length))
                dx0 = 0.0;
            else
                dx0 /= length;

            // Components below 0.1 percent of the length become exactly 0, so an axis-aligned
            // arrow gets symmetric wings.
            if (Math.Abs(dy0) < (0.001 * length))
                dy0 = 0.0;
            else
                dy0 /= length;


            // Wing length is dimArr divided by M_PI30, so each wing reaches back exactly dimArr
            // along the line.
            length = _dim.dimArr / M_PI30;

            // With z mode and ZdimHorz the second axis becomes X (index 0).
            int next = 1;
            if (z && Settings.Default.ZdimHorz)
                next = 0;
            // Example: dx0 = 1, dy0 = 0 gives fst = beg + (dimArr, dimArr*M_PI60/M_PI30) and sec =
            // beg + (dimArr, -dimArr*M_PI60/M_PI30).
            fst[c2] = beg[c2] + length * (dx0 * M_PI30 - dy0 * M_PI60);
            fst[next] = beg[next] + length * (dy0 * M_PI30 + dx0 * M_PI60);
            sec[c2] = beg[c2] + length * (dx0 * M_PI30 + dy0 * M_PI60);
            sec[next] = beg[next] + length * (dy0 * M_PI30 - dx0 * M_PI60);

        }
        //			z - тогда параметры задаются в двумерных координатах (только для тех видов, которых у нас нет)
        public virtual void _tick(double[] beg, double[] end, double[] sec, double[] fst, bool z)
        {
            // The tick is a segment through beg at 45 degrees to the line: fst is beg plus dimArr
            // times the direction turned +45 degrees, and sec is beg minus the same, so it is
            // 2*dimArr long.
            double COS45 = cosPi4;

            // Copies the coordinates the formulas below leave alone: X and Y in z mode, one of
            // which next then overwrites, and Z otherwise.
            if (z)
            {
                fst[0] = sec[0] = beg[0];
                fst[1] = sec[1] = beg[1];
            } else
                fst[2] = sec[2] = beg[2];
            double length = z ? vectDist2Z(beg, end) : Vectmatr.vectDist2(beg, end);
            int c2 = z ? 2 : 0;
            double dx0 = (end[c2] - beg[c2]) / length, dy0 = (end[1] - beg[1]) / length;


            length = _dim.dimArr;
            int next = 1;
            if (z && Settings.Default.ZdimHorz)
                next = 0;
            // Example: dx0 = 1, dy0 = 0 gives fst = beg + (0.707*dimArr, 0.707*dimArr) and sec =
            // beg - (0.707*dimArr, 0.707*dimArr).
            fst[c2] = beg[c2] + length * (dx0 * COS45 - dy0 * COS45);
            fst[next] = beg[next] + length * (dy0 * COS45 + dx0 * COS45);
            sec[c2] = beg[c2] - length * (dx0 * COS45 - dy0 * COS45);
            sec[next] = beg[next] - length * (dy0 * COS45 + dx0 * COS45);
        }
        //Тут видимо вычисление угла, на который его надо повернуть чтоли
        public virtual void calcang(double a)
        {
            // For non-negative a, folds the angle into (-pi/2, pi/2]: subtract pi until it is at
            // most pi, then once more if it is above pi/2. Examples: 3pi/4 gives -pi/4, pi gives
            // 0, and pi/2 stays pi/2. Negative values pass through unchanged.
            _txta = a;
            while (_txta > Math.PI)
                _txta -= Math.PI;
            if (_txta > rotateAngle) 
                _txta -= Math.PI; //может еще перевернet

            _cosa = Math.Cos(_txta);
            _sina = Math.Sin(_txta);
        }

        // Создает и помещает в вектор dim дугу для углового размера...
        // есть вариант: если задан угол, то не меняем а1,а2, если нет, то меняем...
        public virtual int arc2grp(double[] c, double r, double a1, double a2, bool bFromAngle)
        {
            // Angles are in radians; with textStyle 1 and bFromAngle false, both ends are turned
            // by _txta so the arc follows the rotated label.
            double st1 = a1 + ((_dim.textStyle == 1 && !bFromAngle) ? _txta : 0.0);
            double st2 = a2 + ((_dim.textStyle == 1 && !bFromAngle) ? _txta : 0.0);
            return bCAD.createArcA(c, r, st1, st2);
        }

        // c - скелет координаты размера  - координаты левого нижнего угла для 30-градусных размеров
        // hf - высота фрейма
        // frameType - тип фрейма
        //                      (чем примечательна эта функция, что фрейм создается начиная с координаты bg)
        public virtual int txt_frame(double[] t0, double hf, int frameType)
        {
            // frameType 0 draws nothing and returns -1, and frame_h keeps whatever value it held
            // before.
            if (frameType == 0)     // разумеется, не фрейма
      return -1;
            // frame_w must already be set, as text2grp does; t0 is the base-left corner, width
            // runs along (_cosa, _sina) and height along (-_sina, _cosa).
            frame_h = hf;
            double[] bl = new double[3];	// baseLine
            Vectmatr.vectCopy(bl, t0);
            // bl is t0 moved frame_h along the perpendicular, br is t0 moved frame_w along the
            // text, and tr is br moved frame_h along the perpendicular.
            bl[0] -= frame_h * _sina; bl[1] += frame_h * _cosa;
            double[] br = new double[3];	// baseRight
            Vectmatr.vectCopy(br, t0);
            br[0] += frame_w * _cosa; br[1] += frame_w * _sina;
            double[] tr = new double[3]; Vectmatr.vectCopy(tr, br);
            tr[0] -= frame_h * _sina; tr[1] += frame_h * _cosa;

            bCAD.setLineWidth(_dim.dimW);
            bCAD.setColor(_dim.dimPc);
            bCAD.setLinePattern("Solid");
            // Circle around the box centre with radius max(w, h)/2, after which frame_h is set to
            // frame_w; e.g. w = 10 and h = 4 give radius 5 and frame_h 10.
            if (frameType == 3)
            {	// круговая рамка
                double[] c0 = new double[3];	// center
                Vectmatr.vectCopy(c0, t0);
                c0[0] += (frame_w * _cosa - frame_h * _sina) / 2.0;
                c0[1] += (frame_w * _sina + frame_h * _cosa) / 2.0;
                double radius = Math.Max(frame_w / 2.0, frame_h / 2.0);
                int id3 = arc2grp(c0, radius, 0.0, 2.0 * Math.PI, false);
                frame_h = frame_w;
                return id3;
            }
            int[] id = new int[4];
            if (frameType == 1)
            {	// простой фрейм
                id[0] = bCAD.createLine(t0, br);
                id[1] = bCAD.createLine(t0, bl);
                id[2] = bCAD.createLine(br, tr);
                id[3] = bCAD.createLine(bl, tr);
            }
            else if (frameType == 2)			// закругленный фрейм
            {
                // Rounded frame: two long sides plus half circles of radius frame_h/2 centred on
                // the left and right edge midpoints, from pi/2 to 3pi/2 on the left and from -pi/2
                // to pi/2 on the right, plus _txta for GOST.
                id[0] = bCAD.createLine(t0, br);
                id[1] = bCAD.createLine(bl, tr);
                double[] c0 = new double[3];	// center
                Vectmatr.vectCopy(c0, t0);
                c0[0] -= frame_h * _sina / 2.0; c0[1] += frame_h * _cosa / 2.0;
                id[2] = arc2grp(c0, frame_h / 2.0, rotateAngle, 3 * Math.PI / 2.0, false);
                Vectmatr.vectCopy(c0, br);
                c0[0] -= frame_h * _sina / 2.0; c0[1] += frame_h * _cosa / 2.0;
                id[3] = arc2grp(c0, frame_h / 2.0, -Math.PI / 2.0, rotateAngle, false);
                // frame_w grows by frame_h/2, which newDim and newZDim then see through txtw2 and
                // extpos.
                frame_w += frame_h / 2;
            }
            return bCAD.makeGroup(id);
        }
        // 	Корректировка GOSTовских строк
        //		s -      - строка
        public static string make_rus_GOST(string s)
        {
            // null or empty gives an empty string; otherwise every '.' becomes ',', e.g. "12.5"
            // gives "12,5".
            if (s == null || s.Length == 0)
                return string.Empty;
            return s.Replace('.', ',');
        }

        /// <summary>
        /// Width of the current main text from bCAD.textLength with the DEFAULT font and dim_w; it
        /// lacks the sin(pi/12)*dim_h margin that text2grp adds.
        /// </summary>
        public virtual double getDimTextLen()
        {
            return bCAD.textLength(_dim.mainDim, "DEFAULT", _dim.dim_w);
        }

        // Функция, которая создает собственно размер с рамкой, который
        // в себя включает группу из Текста размера и рамку вокруг него
        //    top      - контрольная точка
        //    frameType - тип рамки. Если 0, то нет рамки
        //    tf       - матрица поворота, задающая ориентацию группы (!!!!!)
        //    Horz - Переключатель по горизонтальности
        public virtual int text2grp(double[] top, int frameType, Tform tf, bool Horz)
        {
            // Builds the label around the origin, since c and t start at zero, and callers move
            // the returned group afterwards. Returns a group id, or -1 with frame_w and frame_h
            // zeroed when neither frame nor text was created.
            int retValue = -1;
            double[] c = new double[3], t = new double[3];
            double hf = _dim.dim_h, wf = _dim.dim_w;
            // The margin is sin(pi/12)*dim_h added to the measured text length; e.g. dim_h 3 gives
            // about 0.78.
            double sn30 = Math.Sin(Math.PI / 12.0) * _dim.dim_h;		// считаем длину текстов...
            double xt = bCAD.textLength(_dim.mainDim, "DEFAULT", wf) + sn30;

            int[] id = new int[] { -1, -1 };	// 0 - рамка, 1 - текст

            // Must be set before txt_frame, which reads frame_w for the box width.
            frame_w = xt;	// это надо
            Vectmatr.vectCopy(t, c);
            // GOST: the strings in _dim are converted to comma decimals and the anchor is moved
            // back half the width along the text direction, with the baseline on the origin.
            // Otherwise the box is centred on the origin at (-w/2, -dim_h/2).
            if (_dim.textStyle == 1)
            {
                _dim.mainDim = make_rus_GOST(_dim.mainDim);
                _dim.tolUp = make_rus_GOST(_dim.tolUp);
                _dim.tolDw = make_rus_GOST(_dim.tolDw);
                c[0] -= frame_w / 2.0 * _cosa;
                c[1] -= frame_w / 2.0 * _sina;
            }
            else
            {
                c[0] -= frame_w / 2.0;
                c[1] -= _dim.dim_h / 2.0;
            }

            id[0] = txt_frame(c, hf, frameType);	// делаем рамку, если она есть
            // The frame gets the same orientation transform as the text.
            bCAD.transform(id[0], false, tf);
            bCAD.setTextLineWidth(_dim.dimW);
            bCAD.setColor(_dim.dimCh);
            // Text rotation is _txta for GOST and 0 otherwise, minus the Z rotation of tf reported
            // by matr_z_angle.
            double ang = ((_dim.textStyle == dim_GOST) ? _txta : 0.0) - Vectmatr.matr_z_angle(tf);
            Vectmatr.vectCopy(t, c);
            // Horz moves the text anchor by xt along X and dim_h along Y from c, with z set to 0.
            if (Horz)
            {
                t[1] += _dim.dim_h;
                t[0] += xt;
                t[2] = 0;
            }
            id[1] = bCAD.createText2D(t, _dim.mainDim, wf, hf, ang, _dim.dimIt, "DEFAULT", tf);
            // retValue becomes 0 as soon as either the frame id or the text id is not -1.
            for (int i = 0; i != id.Length; ++i)
            {
                if (id[i] != -1)
                {
                    retValue = 0;
                    break;
                }
            }
            if (retValue != 0)
            {
                frame_w = 0.0;
                frame_h = 0.0;
                return -1;
            }
            return bCAD.makeGroup(id);
        }

    }
}
