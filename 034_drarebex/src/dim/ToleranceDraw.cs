/*
 * Builds a geometric tolerance frame out of bCAD entities. The frame is a row of up to three
 * rectangular cells: one of characteristic symbols, one of value text and one of base text.
 * drawToleranceSign is the entry point. It measures each cell, moves the anchor according to the
 * alignment code, then draws the cells from left to right. Value and base widths come from running
 * drawSignString in a measuring mode that only advances a point. Symbol widths are written twice,
 * as advances in drawSignesPart and as sums in getSignRectLen, and the two must agree. Text may
 * embed symbols after backslashes, which drawSignString splits out and routes to drawSign or
 * drawString.
 */
using System;
using System.Collections.Generic;
using drarebex.geom;
using CyteRel.bCAD4;

namespace dim
{
    public class ToleranceDraw
    {
        /// <summary>
        /// Codes 1 to 6 tell getBasePoint which point of the frame the caller's base point marks:
        /// bottom, centre or top, on the left or right side. Any other value is handled like
        /// ALIGN_BOT_LEFT.
        /// </summary>
        public const int ALIGN_BOT_LEFT = 1;
        public const int ALIGN_CENTER_LEFT = 2;
        public const int ALIGN_TOP_LEFT = 3;
        public const int ALIGN_BOT_RIGHT = 4;
        public const int ALIGN_CENTER_RIGHT = 5;
        public const int ALIGN_TOP_RIGHT = 6;
        /// <summary>
        /// Every size and style (dim_h, dim_w, dimIt, dimCh, dimW) is read from here at each call
        /// rather than cached.
        /// </summary>
        DimensionParam dim;
        public ToleranceDraw(DimensionParam dim)
        {
            this.dim = dim;
        }
        /// <summary>
        /// Returns the largest element, but the search starts from 0.0, so an empty list or a list
        /// of only negative values gives 0.
        /// </summary>
        double max(List<double> data)
        {
            double res = 0.0;
            for (int i = 0; i < data.Count; i++)
            {
                if (res < data[i])
                    res = data[i];
            }
            return res; 
        }
        int drawStaigthnessSign(double[] bP, double fontHeight)
        {
            double[] tmp1 = { bP[0], bP[1] + fontHeight / 2, bP[2] };
            double[] tmp2 = { bP[0] + fontHeight * 1.6, bP[1] + fontHeight / 2, bP[2] };
            return bCAD.createLine(tmp1, tmp2);
        }
        int drawPlaneSign(double[] bP, double fontHeight)
        {
            // A parallelogram whose top edge is shifted right by fontHeight × Const.M_Tan_Pi_6.
            // The fifth point repeats the first so the polyline closes.
            double[] tmpPoints = {bP[0], bP[1], bP[2],
                                 bP[0] + fontHeight * 1.6, bP[1], bP[2],
                                 bP[0] + fontHeight * 1.6 + fontHeight * Const.M_Tan_Pi_6, bP[1] + fontHeight, bP[2],
                                 bP[0] + fontHeight * Const.M_Tan_Pi_6, bP[1] + fontHeight, bP[2],
                                 bP[0],bP[1],bP[2]};
            return bCAD.createPLine(tmpPoints);
        }
        int drawRoundSign(double[] bP, double fontHeight)
        {
            // Centre at x + 0.8 × fontHeight with radius 0.8 × fontHeight, so the circle spans the
            // usual 1.6 × fontHeight symbol width.
            double[] p = {bP[0] + 0.8 * fontHeight, bP[1] + fontHeight/2, bP[2]};
            return bCAD.createCircleA(p, fontHeight * 0.8);
        }
        int drawCilinderSign(double[] bP, double fontHeight)
        {
            int[] res = new int[3];
            // Slanted stroke from 0.3 × fontHeight below the base to 1.3 × fontHeight above it;
            // the point arrays are reused for the later entities.
            double[] tmp1 = {bP[0],bP[1] - 0.3 * fontHeight, bP[2]};
            double[] tmp2 = {bP[0] +  Const.M_Tan_Pi_6 * 1.6*fontHeight, bP[1] + 1.3 * fontHeight, bP[2]};
            res[0] = bCAD.createLine(tmp1,tmp2);
            // The second stroke is the first one moved right by fontHeight.
            tmp1[0] += fontHeight;
            tmp2[0] += fontHeight;
            res[1] = bCAD.createLine(tmp1,tmp2);
            // The circle centre sits between the two strokes at half height.
            tmp1[1] = bP[1] + fontHeight/2;
            tmp1[0] = bP[0] +  fontHeight * (0.5 + 0.8*Const.M_Tan_Pi_6);
            res[2] = bCAD.createCircleA(tmp1, fontHeight / 2 * Math.Cos(Math.PI/6));
            return bCAD.makeGroup(res);
        }
        int drawProfileSign(double[] bP, double fontHeight)
        {
            int[] res = new int[2];
            double[] tmp1 = {bP[0],bP[1] + 0.15 * fontHeight, bP[2]};
            double[] tmp2 = { bP[0] + 1.6 * fontHeight, bP[1] + 0.15 * fontHeight, bP[2] };
            res[0] = bCAD.createLine(tmp1, tmp2);
            // The chained assignment lifts both ends to 0.85 × fontHeight, which gives the upper
            // parallel line.
            tmp1[1] = tmp2[1] += 0.7 * fontHeight;
            res[1] = bCAD.createLine(tmp1, tmp2);
            return bCAD.makeGroup(res);
        }
        int drawParallelSign(double[] bP, double fontHeight)
        {
            int[] res = new int[2];
            double[] tmp1 = {bP[0],bP[1] - 0.3 * fontHeight, bP[2]};
            double[] tmp2 = {bP[0] +  Const.M_Tan_Pi_6 * 1.6*fontHeight, bP[1] + 1.3 * fontHeight, bP[2]};
            res[0] = bCAD.createLine(tmp1,tmp2);
            // Unlike the cylinder sign, the strokes here are only 0.7 × fontHeight apart, which is
            // why this slot is narrower.
            tmp1[0] += 0.7 * fontHeight;
            tmp2[0] += 0.7 * fontHeight;
            res[1] = bCAD.createLine(tmp1,tmp2);
            return bCAD.makeGroup(res);
        }
        int drawOrtogonalSign(double[] bP, double fontHeight)
        {
            int[] res = new int[2];
            double[] tmp1 = {bP[0],bP[1] - 0.3 * fontHeight, bP[2]};
            double[] tmp2 = {bP[0] +  fontHeight * 1.6, bP[1] - 0.3 * fontHeight, bP[2]};
            res[0] = bCAD.createLine(tmp1,tmp2);
            // Vertical stroke at the slot centre, starting on the base line (0.3 × fontHeight
            // below bP) and rising 1.6 × fontHeight.
            tmp1[0] = tmp2[0] = bP[0] + 0.8 * fontHeight;
            tmp2[1] += 1.6 * fontHeight;
            res[1] = bCAD.createLine(tmp1,tmp2);
            return bCAD.makeGroup(res);
        }
        int drawSlopeSign(double[] bP, double fontHeight)
        {
            // Open polyline from the right end back to the origin, then up to height fontHeight.
            double[] tmpPoints = {bP[0] + 1.6*fontHeight, bP[1], bP[2],
                                 bP[0], bP[1], bP[2],
                                 bP[0] + fontHeight * Math.Tan(Math.PI/3), bP[1] + fontHeight, bP[2]};
            return bCAD.createPLine(tmpPoints);
        }
        int drawAxesSign(double[] bP, double fontHeight)
        {
            int[] res = new int[2];
            // Two concentric circles of radius 0.5 and 0.8 × fontHeight around the slot centre.
            double[] tmp1 = {bP[0]+ 0.8 * fontHeight, bP[1] + fontHeight / 2, bP[2]};
            res[0] = bCAD.createCircleA(tmp1, fontHeight/2);
            res[1] = bCAD.createCircleA(tmp1, fontHeight * 0.8);
            return bCAD.makeGroup(res);
        }
        int drawSymmetricalSign(double[] bP, double fontHeight)
        {
            int[] res = new int[3];
            double[] tmp1 = {bP[0],bP[1] + fontHeight / 2, bP[2]};
            double[] tmp2 = {bP[0] +  fontHeight * 1.6, bP[1] + fontHeight / 2, bP[2]};
            res[0] = bCAD.createLine(tmp1,tmp2);
            // Drops both ends to bP's y and pulls each end in by 0.3 × fontHeight. The same
            // shorter line is then repeated fontHeight higher, so a full-length middle line sits
            // between two shorter lines.
            tmp1[1] = tmp2[1] -= (fontHeight / 2);
            tmp1[0] += 0.3 * fontHeight;
            tmp2[0] -= 0.3 * fontHeight;
            res[1] = bCAD.createLine(tmp1, tmp2);
            tmp1[1] = tmp2[1] += fontHeight;
            res[2] = bCAD.createLine(tmp1, tmp2);
            return bCAD.makeGroup(res);
        }
        int drawCrossAxesSign(double[] bP, double fontHeight)
        {
            int[] res = new int[2];
            double[] tmp1 = {bP[0],bP[1], bP[2]};
            double[] tmp2 = {bP[0] + fontHeight, bP[1] + fontHeight, bP[2]};
            res[0] = bCAD.createLine(tmp1,tmp2);
            // Swapping the x values turns the second line into the opposite diagonal of the
            // fontHeight square.
            tmp1[0] = tmp2[0];
            tmp2[0] = bP[0];
            res[1] = bCAD.createLine(tmp1,tmp2);
            return bCAD.makeGroup(res);
        }
        int drawPositionalSign(double[] bP, double fontHeight)
        {
            int[] res = new int[3];
            double[] tmp1 = {bP[0],bP[1] + fontHeight / 2, bP[2]};
            double[] tmp2 = {bP[0] +  fontHeight * 1.6, bP[1] + fontHeight / 2, bP[2]};
            res[0] = bCAD.createLine(tmp1,tmp2);
            tmp1[0] = tmp2[0] = bP[0] + 0.8 * fontHeight;
            tmp1[1] = bP[1] - 0.3 * fontHeight;
            tmp2[1] = bP[1] + 1.3 * fontHeight;
            res[1] = bCAD.createLine(tmp1,tmp2);
            tmp1[0] = bP[0] + 0.8 * fontHeight;
            tmp1[1] = bP[1] + fontHeight / 2;
            res[2] = bCAD.createCircleA(tmp1, fontHeight/2);
            return bCAD.makeGroup(res);
        }
        int drawBeatingSign(double[] bP, double fontHeight)
        {
            int[] res = new int[3];
            double[] tmp1 = {bP[0],bP[1] - 0.3 * fontHeight, bP[2]};
            double[] tmp2 = {bP[0] +  fontHeight * 1.6, bP[1] + 1.3*fontHeight, bP[2]};
            res[0] = bCAD.createLine(tmp1,tmp2);
            // Two strokes of 0.6 × fontHeight run back from the upper end of the diagonal at the
            // two fixed angles (in radians), forming a head there.
            tmp1[0] = tmp2[0] - 0.6 * fontHeight * Math.Cos(0.6108652381980153);
            tmp1[1] = tmp2[1] - 0.6 * fontHeight * Math.Sin(0.6108652381980153);
            res[1] = bCAD.createLine(tmp1,tmp2);
            tmp1[0] = tmp2[0] - 0.6 * fontHeight * Math.Cos(0.9599310885968813);
            tmp1[1] = tmp2[1] - 0.6 * fontHeight * Math.Sin(0.9599310885968813);
            res[2] = bCAD.createLine(tmp1,tmp2);
            return bCAD.makeGroup(res);
        }
        int drawFullRadialBeatingSign(double[] bP, double fontHeight)
        {
            int[] res = new int[3];
            double[] tmp1 = {bP[0], bP[1], bP[2]};
            double[] tmp2 = {bP[0] +  fontHeight * 1.6, bP[1], bP[2]};
            // Two beating signs 1.6 × fontHeight apart. drawBeatingSign does not change its point
            // argument, so tmp1 and tmp2 are still intact afterwards for the joining line.
            res[0] = drawBeatingSign(tmp1,fontHeight);
            res[1] = drawBeatingSign(tmp2,fontHeight);
            // Both points drop 0.3 × fontHeight to where each diagonal starts, and the line joins
            // the two feet.
            tmp1[1] = tmp2[1] -= 0.3 * fontHeight;
            res[2] = bCAD.createLine(tmp1,tmp2);
            return bCAD.makeGroup(res);
        }
        int drawCurrentProfileSign(double[] bP, double fontHeight)
        {
            double[] tmp1 = {bP[0] + fontHeight, bP[1], bP[2]};
            // Arc of radius fontHeight centred fontHeight right of bP, from angle 0 to π.
            return bCAD.createArcA(tmp1, fontHeight, 0, Math.PI);
        }
        int drawCurrentSurfaceSign(double[] bP, double fontHeight)
        {
            int[] res = new int[2];
            double[] tmp1 = { bP[0], bP[1], bP[2] };
            double[] tmp2 = { bP[0] +  2*fontHeight, bP[1], bP[2] };
            // The same arc, closed by a 2 × fontHeight line along its base.
            res[0] = drawCurrentProfileSign(bP, fontHeight);
            res[1] = bCAD.createLine(tmp1, tmp2);
            return bCAD.makeGroup(res);
        }
        int drawDepSign(double[] bP, double fontHeight)
        {
            int[] res = new int[2];
            // The letter's width is measured so that subtracting half of it centres the letter in
            // the circle. The -0.215 and 0.04 × fontHeight terms are fixed placement offsets.
            double len = bCAD.textLength("M","DEFAULT",1.3 * fontHeight);
            double[] tmp1 = {bP[0] + 0.8 * fontHeight, bP[1] + fontHeight/2, bP[2]};
            res[0] = bCAD.createCircleA(tmp1, fontHeight * 0.8);
            tmp1[1] = bP[1] - 0.215 * fontHeight;
            tmp1[0] -= len/2 - 0.04 * fontHeight;
            res[1] = bCAD.createText2D(tmp1, "M",1.3*fontHeight, 1.3*fontHeight, 0, 0, "DEFAULT");
            return bCAD.makeGroup(res);
        }
        int drawOutSign(double[] bP, double fontHeight)
        {
            int[] res = new int[2];
            double len = bCAD.textLength("P","DEFAULT",1.3*fontHeight);
            double[] tmp1 = {bP[0] + 0.8 * fontHeight, bP[1] + fontHeight/2, bP[2]};
            res[0] = bCAD.createCircleA(tmp1, fontHeight * 0.8);
            tmp1[1] = bP[1] - 0.215 * fontHeight;
            tmp1[0] -= len/2 - 0.04 * fontHeight;
            res[1] = bCAD.createText2D(tmp1, "P",1.3*fontHeight, 1.3*fontHeight, 0, 0, "DEFAULT");
            return bCAD.makeGroup(res);
        }
        /// <summary>
        /// Handles a text token whose first character is '4' or '5' by drawing the circled "M" or
        /// "P" sign at 0.7 × h, raised 0.2 × h for the duration of the call. It returns -1 for any
        /// other leading character. In measuring mode it returns -2, so callers still take the sign
        /// branch without creating an entity. The x advance of 1.19 × h equals the 1.7 × fontHeight
        /// slot, since 1.7 × 0.7 = 1.19. This advance, not the returned handle, is how callers
        /// learn the width.
        /// </summary>
        int drawSign(double[] bP, string s, double h, bool getLen)
        {
            int res = -1;
            bP[1] += 0.2 * h;
            if (s[0] == '4' || s[0] == '5')
            {
                if (!getLen)
                {
                    if (s[0] == '4')
                    {
                        res = drawDepSign(bP, h * 0.7);
                    }
                    else
                    {
                        res = drawOutSign(bP, h * 0.7);
                    }
                }
                else    
                {
                    res = -2;
                }
                bP[0] += 1.19 * h;
            }
            bP[1] -= 0.2 * h;
            return res;
        }
        /// <summary>
        /// Draws non-empty text (or only measures it when getLen is set) and moves bP[0] past it by
        /// the text length + 0.1 × h + tan(it_a) × h, which makes room for the italic slant. It
        /// returns -1 for empty text and always in measuring mode.
        /// </summary>
        int drawString(double[] bP, string text, double w, double h, double it_a, bool getLen)
        {
            int res = -1;
            if (text.Length > 0)
            {
                if (!getLen)
                {
                    res = bCAD.createText2D(bP, text, w, h, 0, it_a, "DEFAULT");
                }
                // The point is not advanced if creating the text returned -1, so a failed piece
                // takes no width.
                if ((res != -1) || (getLen))
                {
                    bP[0] += bCAD.textLength(text, "DEFAULT", w) + 0.1 * h + Math.Tan(it_a) * h;
                }
            }
            return res;
        }
        /// <summary>
        /// Splits text at backslashes: text before the first backslash is plain, and each later
        /// piece may start with a sign digit. Every piece is drawn, or only measured when getLen is
        /// set, on a private copy of the start point. bP[0] receives the final x, which is how the
        /// get*RectLen methods obtain widths. For example, "0.1\4A" yields the text "0.1", the
        /// circled M sign, then "A".
        /// </summary>
        int drawSignString(double[] bP, string text, double w, double h, double it_a, bool getLen)
        {
            int res = -1;
            int tmp;
            List<int> tmpResult = new List<int>();
            string readStr = text;
            string s = "";
            double[] tmpBP = { bP[0], bP[1], bP[2]};
            bool beginSign = false;
            bool endSign = false;
            bool proceed = true;
            // A leading or trailing backslash is recorded here because the tokenizer split gives
            // no piece for it.
            if (readStr[0] == '\\')
                beginSign = true;
            if (readStr[readStr.Length - 1] == '\\')
                endSign = true;
            SupportClass.Tokenizer tokenized = new SupportClass.Tokenizer(readStr, "\\");
            try
            {
                s = tokenized.NextToken();
                // The first piece counts as a sign candidate only when the text began with a
                // backslash. If it is not a sign, the backslash is put back and the piece is
                // printed literally.
                if (beginSign)
                {
                    tmp = drawSign(tmpBP, s, h, getLen);
                    if (tmp != -1)
                    {
                        tmpResult.Add(tmp);
                        s = s.Substring(1);
                        tmp = drawString(tmpBP, s, w, h, it_a, getLen);
                        if (tmp != -1)
                            tmpResult.Add(tmp);
                    }
                    else
                    {
                        s = "\\" + s;
                        tmp = drawString(tmpBP, s, w, h, it_a, getLen);
                        if (tmp != -1)
                            tmpResult.Add(tmp);
                    }
                 }
                else
                {
                    tmp = drawString(tmpBP, s, w, h, it_a, getLen);
                    if (tmp != -1)
                        tmpResult.Add(tmp);
                }
                // When the first piece is exactly "-1", a literal backslash is printed after it.
                if (String.CompareOrdinal(s,"-1") == 0)
                {
                    tmp = drawString(tmpBP, "\\", w, h, it_a, getLen);
                    tmpResult.Add(tmp);

                }
            }
            catch (ArgumentOutOfRangeException)
            {
                proceed = false;
            }
            // The loop ends only when NextToken or Substring throws ArgumentOutOfRangeException,
            // which is treated as running out of pieces.
            while (proceed)
            {
                try
                {
                    s = tokenized.NextToken();
                    tmp = drawSign(tmpBP, s, h, getLen);
                    if (tmp != -1)
                    {
                        tmpResult.Add(tmp);
                        s = s.Substring(1);
                        tmp = drawString(tmpBP, s, w, h, it_a, getLen);
                        if (tmp != -1)
                            tmpResult.Add(tmp);
                    }
                    else
                    {
                        // A piece after a backslash that does not start with '4' or '5' is printed
                        // with its backslash restored.
                        s = "\\" + s;
                        tmp = drawString(tmpBP, s, w, h, it_a, getLen);
                        if (tmp != -1)
                            tmpResult.Add(tmp);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    proceed = false;
                }
            }
            // A trailing backslash is printed as literal text.
            if (endSign)
            {
                tmp = drawString(tmpBP, "\\", w, h, it_a, getLen);
                tmpResult.Add(tmp);
            }
            bP[0] = tmpBP[0];
            // In measuring mode the collected codes (-1 or -2) are discarded and no group is made;
            // only bP[0] matters.
            if (getLen)
                return -1;
            res = bCAD.makeGroup(tmpResult);
            return res;
        }
        /// <summary>
        /// Checks the flags in fixed order and returns the value of the first one set: 0.6 for
        /// parallel, 0.5 for crossAxes, 0.2 for any other, and 0 if none is set.
        /// </summary>
        double getDeltaX(ToleranceSign signes)
        {
            double res = 0.0;
            if (signes.staigthness)
                res = 0.2;
            else if (signes.plane)
                res = 0.2;
            else if (signes.round)
                res = 0.2;
            else if (signes.cilinder)
                res = 0.2;
            else if (signes.profile)
                res = 0.2;
            else if (signes.parallel)
                res = 0.6;
            else if (signes.ortogonal)
                res = 0.2;
            else if (signes.slope)
                res = 0.2;
            else if (signes.axes)
                res = 0.2;
            else if (signes.symetrical)
                res = 0.2;
            else if (signes.crossAxes)
                res = 0.5;
            else if (signes.positional)
                res = 0.2;
            else if (signes.currentProfile)
                res = 0.2;
            else if (signes.currentSurface)
                res = 0.2;
            else if (signes.radialBeating)
                res = 0.2;
            else if (signes.beating)
                res = 0.2;
            return res;
        }
        /// <summary>
        /// Sums the same per-symbol advances that drawSignesPart applies, then adds 0.4 × dim_h of
        /// padding (0.2 on each side) when any symbol is present. For example, with dim_h = 5 and
        /// straightness plus round, fontHeight is 3.5, giving 2 × 1.7 × 3.5 + 2 = 13.9.
        /// </summary>
        double getSignRectLen(ToleranceSign signes)
        {
            double res = 0;
            double fontHeight = dim.dim_h * 0.7;
            if (signes.staigthness)
                res += 1.7 * fontHeight;
            if (signes.plane)
                res += (1.7 + Const.M_Tan_Pi_6) * fontHeight;
            if (signes.round)
                res += 1.7 * fontHeight;
            if (signes.cilinder)
                res += (1.1 + Const.M_Tan_Pi_6 * 1.6) * fontHeight;
            if (signes.profile)
                res += 1.7 * fontHeight;
            if (signes.parallel)
                res += (0.8 + Const.M_Tan_Pi_6 * 1.6) * fontHeight;
            if (signes.ortogonal)
                res += 1.7 * fontHeight;
            if (signes.slope)
                res += 1.7 * fontHeight;
            if (signes.axes)
                res += 1.7 * fontHeight;
            if (signes.symetrical)
                res += 1.7 * fontHeight;
            if (signes.crossAxes)
                res += 1.1 * fontHeight;
            if (signes.positional)
                res += 1.7 * fontHeight;
            if (signes.currentProfile)
                res += 2.1 * fontHeight;
            if (signes.currentSurface)
                res += 2.1 * fontHeight;
            if (signes.radialBeating)
                res += 3.3 * fontHeight;
            if (signes.beating)
                res += 1.7 * fontHeight;
            if (res > 0)
                res += 0.4 * dim.dim_h;
            return res;
        }
        /// <summary>
        /// Measures by running drawSignString in measuring mode from x = 0, so the returned x is
        /// the text width, plus 0.4 × dim_h padding. It gives 0 for null or empty input and when
        /// nothing advanced.
        /// </summary>
        double getValueRectLen(string valueStr)
        {
            if (String.IsNullOrEmpty(valueStr))
                return 0;
            double[] tmpPoint = new double[3];
            drawSignString(tmpPoint, valueStr, dim.dim_w, dim.dim_h, dim.dimIt, true);
            if (tmpPoint[0] > 0)
                return tmpPoint[0] + 0.4 * dim.dim_h;
            else
                return 0;
        }
        /// <summary>
        /// Same measurement as getValueRectLen, for the base text.
        /// </summary>
        double getBaseRectLen(string baseStr)
        {
            if ((baseStr == null) || (baseStr.Length == 0))
                return 0;
            double[] tmpPoint = new double[3];
            drawSignString(tmpPoint, baseStr, dim.dim_w, dim.dim_h, dim.dimIt, true);
            if (tmpPoint[0] > 0)
                return tmpPoint[0] + 0.4 * dim.dim_h;
            else
                return 0;
        }
        /// <summary>
        /// Draws the selected symbols left to right in a fixed order, each advancing x by its slot
        /// width. The order and widths must stay identical to getSignRectLen, or the symbols will
        /// overflow the cell.
        /// </summary>
        int[] drawSignesPart(double[] bp, ToleranceSign signes)
        {
            double fontHeight = dim.dim_h * 0.7;
            // Works on a copy so that the caller's bp is not advanced.
            double[] p = {bp[0], bp[1], bp[2]};
            List<int> tmpRes = new List<int>();
            if (signes.staigthness)
            {
                int tmp = drawStaigthnessSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
			if (signes.plane)
            {
                int tmp = drawPlaneSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += (1.7 + Const.M_Tan_Pi_6) * fontHeight;
            }
			if (signes.round)
            {
                int tmp = drawRoundSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
			if (signes.cilinder)
            {
                int tmp = drawCilinderSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += (1.1 + Const.M_Tan_Pi_6 * 1.6) * fontHeight;
            }
			if (signes.profile)
            {
                int tmp = drawProfileSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
			if (signes.parallel)
            {
                int tmp = drawParallelSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += (0.8 + Const.M_Tan_Pi_6 * 1.6)* fontHeight;
            }
			if (signes.ortogonal)
            {
                int tmp = drawOrtogonalSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
			if (signes.slope)
            {
                int tmp = drawSlopeSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
			if (signes.axes)
            {
                int tmp = drawAxesSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
			if (signes.symetrical)
            {
                int tmp = drawSymmetricalSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
			if (signes.crossAxes)
            {
                int tmp = drawCrossAxesSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.1 * fontHeight;
            }
			if (signes.positional)
            {
                int tmp = drawPositionalSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
			if (signes.currentProfile)
            {
                int tmp = drawCurrentProfileSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 2.1 * fontHeight;
            }
			if (signes.currentSurface)
            {
                int tmp = drawCurrentSurfaceSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 2.1 * fontHeight;
            }
			if (signes.radialBeating)
            {
                int tmp = drawFullRadialBeatingSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 3.3 * fontHeight;
            }
			if (signes.beating)
            {
                int tmp = drawBeatingSign(p, fontHeight);
                tmpRes.Add(tmp);
                p[0] += 1.7 * fontHeight;
            }
            return tmpRes.ToArray();
        }
        /// <summary>
        /// Moves the anchor to the frame's bottom-left corner. For example, ALIGN_CENTER_RIGHT with
        /// len 30 and h 7 moves (x, y) to (x - 30, y - 3.5). ALIGN_BOT_LEFT and unknown codes leave
        /// the point unchanged.
        /// </summary>
        double[] getBasePoint(double[] base_Renamed, double len, double h, int align)
        {
            double[] res = {base_Renamed[0], base_Renamed[1], base_Renamed[2]};
            switch (align)
            {
                case ALIGN_CENTER_LEFT:
                    res[1] -= h / 2;
                    break;
                case ALIGN_TOP_LEFT:
                    res[1] -= h;
                    break;
                case ALIGN_BOT_RIGHT:
                    res[0] -= len;
                    break;
                case ALIGN_CENTER_RIGHT:
                    res[0] -= len;
                    res[1] -= h / 2;
                    break;
                case ALIGN_TOP_RIGHT:
                    res[0] -= len;
                    res[1] -= h;
                    break;
            }
            return res;
        }
        /// <summary>
        /// Returns the bCAD group of the whole frame, or -1 when there is nothing to draw.
        /// </summary>
        public virtual int drawToleranceSign(double[] base_Renamed, ToleranceSign signes, string valueStr, string baseStr, int align)
        {
            // Color, pattern and width are set before any entity is created, so every piece of the
            // frame shares them.
            bCAD.setColor(dim.dimCh);
            bCAD.setLinePattern("Solid");
            bCAD.setLineWidth(dim.dimW);
            int[] tmpResult;
            double signLen = getSignRectLen(signes);
            double valueLen = getValueRectLen(valueStr);
            double baseLen = getBaseRectLen(baseStr);
            double offs = 0.2 * dim.dim_h;
            double len = signLen + valueLen + baseLen;
            // The frame height is 1.4 × dim_h. Total length under 0.001 means all three parts are
            // empty.
            double h = dim.dim_h * 1.4;
            if (len < 0.001)
                return -1;
            double[] bp = getBasePoint(base_Renamed, len, h, align);
            double[] tmpPoint = {bp[0], bp[1], bp[2]};
            List<int> res = new List<int>();
            if (signLen > 0.001)
            {
                bp[0] = tmpPoint[0] + offs;
                // Symbols of height 0.7 × dim_h are centred vertically; for example, with dim_h 5
                // the offset is (7 - 3.5) / 2 = 1.75.
                bp[1] = tmpPoint[1] + (h - dim.dim_h * 0.7)/2.0;
                tmpResult = drawSignesPart(bp, signes);
                res.AddRange(tmpResult);
                // This rectangle spans the full len, so it outlines the whole frame, and it is
                // drawn only when symbols are present. The value and base cells add their own
                // rectangles.
                int[] rect = {bCAD.createRect(tmpPoint, len, h)};
                res.Add(rect[0]);
                tmpPoint[0] += signLen;
            }
            // Text of height dim_h is centred vertically, giving an offset of (1.4 - 1) / 2 ×
            // dim_h.
            bp[1] = tmpPoint[1] + (h - dim.dim_h) / 2.0;
            if (valueLen > 0.001)
            {
                // Text starts 0.2 × dim_h inside the cell, matching half of the padding the
                // measurement added.
                bp[0] = tmpPoint[0] + offs;
                tmpResult = new int[] {drawSignString(bp, valueStr, dim.dim_w, dim.dim_h, dim.dimIt, false) };
                res.Add(tmpResult[0]);
                tmpResult[0] = bCAD.createRect(tmpPoint, valueLen, h);
                res.Add(tmpResult[0]);
                tmpPoint[0] += valueLen;
            }
            if (baseLen > 0.001)
            {
                bp[0] = tmpPoint[0] + offs;
                tmpResult = new int[] {drawSignString(bp, baseStr, dim.dim_w, dim.dim_h, dim.dimIt, false) };
                res.Add(tmpResult[0]);
                tmpResult[0] = bCAD.createRect(tmpPoint, baseLen, h);
                res.Add(tmpResult[0]);
                tmpPoint[0] += valueLen;
            }
            if (res.Count == 0)
                return -1;
            return bCAD.makeGroup(res);
        }
    }
}
