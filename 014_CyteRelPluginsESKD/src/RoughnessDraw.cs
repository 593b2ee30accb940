/*
 * Builds one grouped bCAD drawing object: a V-shaped sign with stacked parameter text, an optional
 * bar or circle, and an optional shelf line with its own texts, all turned about the sign's tip.
 * CreateObjects reads every choice from RoughnessSettings.Default, mostly as indices into the
 * string tables held in fields. It creates each text row at the origin, stepping downward by one
 * row pitch, records each row's width, aligns the rows, and then sizes the sign geometry from
 * those widths. The small draw helpers build symbol groups for the shelf, and maxV and
 * textLength_N supply widths. The tip point is kept in bP and the turn in radAngle, and both
 * fields keep their values between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.Plugins.ESKD.Roughness;
using CyteRel.UILibrary;
using System.Drawing;
using CyteRel.bCAD4;
using CyteRel.Works.Core;

namespace CyteRel.Plugins.ESKD {
    public class RoughnessDraw {
        public static string BASE_POINT_STR;

        string FONT_NAME = "DEFAULT";
        /// <summary>
        /// Text values for the first parameter row. RParUp plus an offset picks the upper value,
        /// and RParDown plus the offset minus one picks the lower value. Entry 12 is "100", so the
        /// offset of 12 used when RPar is neither 1 nor 3 starts the choice there.
        /// </summary>
        string[] r = { "1600", "1250", "1000", "800", "630", "500", "400", "320", "250",
                       "200", "160", "125", "100", "80", "63", "50", "40", "32", "25",
                       "20", "16", "12.5", "10.0", "8.0", "6.3", "5.0", "4.0", "3.2", "2.5", "2.0", "1.6",
                       "1.25", "1.00", "0.80", "0.63", "0.50", "0.40", "0.32", "0.25", "0.20", "0.16",
                       "0.125", "0.100", "0.080", "0.063", "0.050", "0.040", "0.032", "0.025",
                       "0.020", "0.016", "0.012", "0.010", "0.008"};

        /// <summary>
        /// Text values for the second parameter group; SParUp indexes it directly and SParDown is
        /// one-based, with zero meaning no lower row.
        /// </summary>
        string[] s = { "12.5", "10.0", "8.0", "6.3", "5.0", "4.0", "3.2", "2.5", "2.0", "1.6",
                       "1.25", "1.00", "0.80", "0.63", "0.50", "0.40", "0.32", "0.25", "0.20",
                       "0.160", "0.125", "0.100", "0.080", "0.063", "0.050", "0.040",
                       "0.032", "0.025", "0.020", "0.0160", "0.0125", "0.0100", "0.0080", "0.0060", "0.0050",
                       "0.0040", "0.0030", "0.0020" };

        /// <summary>
        /// Numbers for the "t" row: LPar minus one picks the subscript, LParUp plus one picks the
        /// main value, and LParDown picks the lower row's value directly.
        /// </summary>
        string[] t = { "5", "10", "15", "20", "25", "30", "40", "50", "60",
                       "70", "80", "90" };

        /// <summary>
        /// Suffixes picked by a one-based delta. Deltas 1 to 3 pick the first three, drawn small
        /// and raised; 4 to 6 are drawn small on the baseline; 7 to 9 are drawn full size.
        /// </summary>
        string[] t1 = { "+10%", "+20%", "+30%", "-10%", "-20%", "-30%", "10%", "20%", "30%" };


        /// <summary>
        /// Shelf values picked one-based by LUp and LDown.
        /// </summary>
        string[] l = { "25.0", "8.00", "2.50", "0.80", "0.25", "0.08", "0.03", "0.01" };

        /// <summary>
        /// Tip of the sign, filled in CreateObjects and used as the fixed point for scaling and
        /// rotation; only the first three of its four slots are written.
        /// </summary>
        public double[] bP = new double[4];
        /// <summary>
        /// Rotation in radians derived from the Angle setting; being a field, it keeps its last
        /// value when no branch of the mapping matches.
        /// </summary>
        double radAngle;

        /// <summary>
        /// Heights indexed from FontHeight. Text height tH takes entry FontHeight+1 and the row
        /// pitch h takes the next entry, so FontHeight 1 gives tH 3.5 and h 5. Only FontHeight from
        /// -1 to 6 stays inside the nine entries.
        /// </summary>
        double[] fH = new double[] {1.8, 2.5, 3.5, 5, 7, 10, 14, 20, 28.6 };
        /// <summary>
        /// Measures at ten times the character width and divides the result by ten, returning the
        /// width in drawing units.
        /// </summary>
        private double textLength_N(string text, string font, double char_width) {
            return bCAD.textLength(text, font, char_width * 10) / 10;
        }

        /// <summary>
        /// Builds a plus-minus symbol of three grouped lines, shifted right by a tenth of fW. fH/3
        /// sets the lower bar's height, fW sizes the strokes, and the upper parts are slanted by
        /// the tangent of ang_It.
        /// </summary>
        private int drawPlusMinus(double[] v, double fH, double fW, double ang_It) {
            double[] v1 = { v[0] + fW * 0.10, v[1], v[2] };
            v = v1;

            int[] objs = new int[3];
            double[] v3 = new double[3], v4 = new double[3];
            double tgIt = Math.Tan(ang_It);

            // Lower bar: horizontal, half of fW long, at a third of fH; it is not slanted.
            v3[0] = v[0]; v3[1] = v4[1] = v[1] + (fH - 0 * fW) / 3;         v3[2] = v4[2] = v[2];
            v4[0] = v[0] + fW / 2;                                          objs[0] = bCAD.createLine(v3, v4);

            // Upper bar of the plus, fW/4 + fW/7 above the lower bar, moved right by that rise
            // times the slope.
            v3[1] = v4[1] = v[1] + (fH - 0 * fW) / 3 + fW / 4 + fW / 7;     v3[0] = v[0] + (fW / 4 + fW / 7) * tgIt;
            v4[0] = v[0] + fW / 2 + (fW / 4 + fW / 7) * tgIt;               objs[1] = bCAD.createLine(v3, v4);

            // Upright stroke of the plus, running from fW/7 to 8fW/14 above the lower bar,
            // starting at x fW/4 with each end shifted by its rise times the slope so the stroke
            // leans.
            v3[1] = v[1] + (fH - 0 * fW) / 3 + fW / 7;                      v4[1] = v[1] + (fH - 0 * fW) / 3 + 8 * fW / 14; v3[0] = v[0] + fW / 4 + fW / 7 * tgIt;
            v4[0] = v[0] + fW / 4 + 8 * fW / 14 * tgIt;                     objs[2] = bCAD.createLine(v3, v4);

            return bCAD.makeGroup(objs);
        }
        /// <summary>
        /// Two horizontal lines fW long, at fH/2 plus and minus fW/6, so the pair is centered on
        /// half the row height.
        /// </summary>
        private int drawParallel(double[] v, double fH, double fW) {
            int[] objs = new int[2];
            double[] v1 = { v[0], v[1] + fH / 2 + fW / 6, v[2] };
            double[] v2 = { v[0] + fW, v[1] + fH / 2 + fW / 6, v[2] };

            objs[0] = bCAD.createLine(v1, v2);
            // The compound assignment lowers v2 by fW/3 first and then copies that y into v1.
            v1[1] = v2[1] -= fW / 3;
            objs[1] = bCAD.createLine(v1, v2);
            return bCAD.makeGroup(objs);
        }
        /// <summary>
        /// Inverted T: a horizontal base fW long at fH/2 - fW/2 and an upright from its midpoint
        /// rising fW, which centers the shape on half the row height.
        /// </summary>
        private int drawOrtogonal(double[] v, double fH, double fW) {
            int[] objs = new int[2];
            double[] v1 = { v[0], v[1] + fH / 2 - fW / 2, v[2] };
            double[] v2 = { v[0] + fW, v[1] + fH / 2 - fW / 2, v[2] };

            objs[0] = bCAD.createLine(v1, v2);
            // Moves both end x values to the base's midpoint; only v2 then rises, so the second
            // line is vertical.
            v1[0] = v2[0] -= fW / 2;
            v2[1] += fW;
            objs[1] = bCAD.createLine(v1, v2);
            return bCAD.makeGroup(objs);
        }
        /// <summary>
        /// X shape inside an fW by fW square centered on half the row height: one diagonal rises
        /// left to right, then the x values of both ends are swapped to form the other diagonal.
        /// </summary>
        private int drawCross(double[] v, double fH, double fW) {
            int[] objs = new int[2];
            double[] v1 = { v[0], v[1] + fH / 2 - fW / 2, v[2] };
            double[] v2 = { v[0] + fW, v[1] + fH / 2 + fW / 2, v[2] };

            objs[0] = bCAD.createLine(v1, v2);
            v1[0] += fW;
            v2[0] -= fW;
            objs[1] = bCAD.createLine(v1, v2);
            return bCAD.makeGroup(objs);
        }

        /// <summary>
        /// Returns the largest width in the list, with each value passed through its string form
        /// and parsed back. The start value 0 means an empty list, or one with only negative
        /// values, yields 0.
        /// </summary>
        private double maxV(List<double> data) {
            double maxV = 0;

            for (int i = 0; i < data.Count; i++) {
                double v = drarebex.DigitalParser.ParseDouble(data[i].ToString());
                if (maxV < v)
                    maxV = v;
            }

            return maxV;
        }
        /// <summary>
        /// Returns a one-element array holding the group handle of the whole sign, or null when
        /// grouping gives no handle or any step throws. Text rows are laid out downward from the
        /// origin, and objs_t and lenT are filled in step, so index i of each refers to the same
        /// row until the alignment pass.
        /// </summary>
        public virtual int[] CreateObjects() {
            int[] objs = { 0 }, obj1;
            int obj = 0;
            List<int> objs_t = new List<int>();
            List<double> lenT = new List<double>();
            // Default offset into r, used when RPar is not 1 or 3; those two cases reset it to 0
            // and set a prefix.
            int h1 = 12;
            double italicAngle = 0.0;

            double h = fH[RoughnessSettings.Default.FontHeight + 2];
            double tH = fH[RoughnessSettings.Default.FontHeight + 1];
            double lW = RoughnessSettings.Default.FontLineWidth;
            double sW = RoughnessSettings.Default.SignLineWidth;
            double[] p = new double[3] { 0, 0, 0 };

            // The previous text line width is saved and restored after the try/catch, so it is put
            // back whether or not an exception was caught.
            double oldTLw = bCAD.setTextLineWidth(lW);
            try {
                string s1 = string.Empty, s2 = string.Empty;
                // 15 degrees in radians, passed as the slant of every parameter and shelf text.
                if (RoughnessSettings.Default.ItalicFont)
                    italicAngle = 15 * Math.PI / 180;

                // Line pattern and colour are set before any object of this call is created.
                bCAD.setLinePattern("Solid");
                bCAD.setColor(RoughnessSettings.Default.Color);

                if (RoughnessSettings.Default.RPar != 0) {
                    switch (RoughnessSettings.Default.RPar) {
                        case 1:
                            s1 = "Rz";
                            h1 = 0;
                            break;
                        case 3:
                            s1 = "Rmax";
                            h1 = 0;
                            break;
                    }

                    // The first row sits at y 0. For example, RPar 1 with RParUp 0 gives "Rz1600",
                    // while RPar 2 with RParUp 0 gives "100" with no prefix.
                    s2 = s1 + r[RoughnessSettings.Default.RParUp + h1];
                    obj = bCAD.createText2D(p, s2, tH, h, 0, italicAngle, FONT_NAME);
                    objs_t.Add(obj);
                    lenT.Add(textLength_N(s2, FONT_NAME, tH));

                    if (RoughnessSettings.Default.RParDown > 0) {
                        p[1] -= h;
                        // RParDown is one-based here, so 0 skips the lower value row.
                        s2 = r[RoughnessSettings.Default.RParDown + h1 - 1];
                        obj = bCAD.createText2D(p, s2, tH, h, 0, italicAngle, FONT_NAME);
                        objs_t.Add(obj);
                        lenT.Add(textLength_N(s2, FONT_NAME, tH));
                    }
                }
                // Rows below the first step down by h before drawing, so with RPar 0 this row
                // begins at -h.
                if (RoughnessSettings.Default.SPar != 0) {
                    switch (RoughnessSettings.Default.SPar) {
                        case 1:
                            s1 = "Sm";
                            break;

                        case 2:
                            s1 = "S";
                            break;
                    }

                    p[1] -= h;
                    // The prefix comes from the cases above only when SPar is 1 or 2.
                    s2 = s1 + s[RoughnessSettings.Default.SParUp];
                    obj = bCAD.createText2D(p, s2, tH, h, 0, italicAngle, FONT_NAME);
                    objs_t.Add(obj);
                    lenT.Add(textLength_N(s2, FONT_NAME, tH));
                    if (RoughnessSettings.Default.SParDown > 0) {
                        p[1] -= h;
                        s2 = s[RoughnessSettings.Default.SParDown - 1];
                        obj = bCAD.createText2D(p, s2, tH, h, 0, italicAngle, FONT_NAME);
                        objs_t.Add(obj);
                        lenT.Add(textLength_N(s2, FONT_NAME, tH));
                    }
                }
                // The "t" row is a composite of a full-size "t", a 0.7-size subscript, the main
                // value and an optional suffix. Each piece is placed at the running width len,
                // with a 0.1 tH gap after the subscript and after the main value.
                if (RoughnessSettings.Default.LPar != 0) {
                    p[1] -= h;
                    List<int> objs_l = new List<int>();
                    double[] d = { p[0], p[1], p[2] };
                    s2 = "t";
                    obj = bCAD.createText2D(d, s2, tH, h, 0, italicAngle, FONT_NAME);
                    double len = textLength_N(s2, FONT_NAME, tH);
                    objs_l.Add(obj);
                    d[0] = p[0] + len;
                    s2 = t[RoughnessSettings.Default.LPar - 1];
                    obj = bCAD.createText2D(d, s2, tH * 0.7, h * 0.7, 0, italicAngle, FONT_NAME);
                    len = len + textLength_N(s2, FONT_NAME, tH * 0.7) + 0.1 * tH;
                    objs_l.Add(obj);
                    d[0] = p[0] + len;
                    s2 = t[RoughnessSettings.Default.LParUp + 1];
                    obj = bCAD.createText2D(d, s2, tH, h, 0, italicAngle, FONT_NAME);
                    len = len + textLength_N(s2, FONT_NAME, tH) + 0.1 * tH;
                    objs_l.Add(obj);
                    d[0] = p[0] + len;
                    // The inner test repeats the outer condition; the three branches split the
                    // one-based delta into the 1–3, 4–6 and 7–9 ranges described at t1.
                    if (RoughnessSettings.Default.LParUpDelta > 0) {
                        if (RoughnessSettings.Default.LParUpDelta > 0 && RoughnessSettings.Default.LParUpDelta < 4) {
                            d[0] = p[0] + len; d[1] = p[1] + 0.3 * h;
                            s2 = t1[RoughnessSettings.Default.LParUpDelta - 1];
                            obj = bCAD.createText2D(d, s2, tH * 0.7, h * 0.7, 0, italicAngle, FONT_NAME);
                            len = len + textLength_N(s2, FONT_NAME, tH * 0.7);
                            objs_l.Add(obj);
                        } else if (RoughnessSettings.Default.LParUpDelta > 3 && RoughnessSettings.Default.LParUpDelta < 7) {
                            d[0] = p[0] + len;
                            s2 = t1[RoughnessSettings.Default.LParUpDelta - 1];
                            obj = bCAD.createText2D(d, s2, tH * 0.7, h * 0.7, 0, italicAngle, FONT_NAME);
                            len = len + textLength_N(s2, FONT_NAME, tH * 0.7);
                            objs_l.Add(obj);
                        } else {
                            d[0] = p[0] + len; d[1] = p[1];
                            // A full-size suffix gets the literal "\\2" sequence prepended before
                            // it is handed to createText2D.
                            s2 = "\\2" + t1[RoughnessSettings.Default.LParUpDelta - 1];
                            obj = bCAD.createText2D(d, s2, tH, h, 0, italicAngle, FONT_NAME);
                            len = len + textLength_N(s2, FONT_NAME, tH);
                            objs_l.Add(obj);
                        }
                    }
                    // The composite row is grouped so alignment moves it as one item with one
                    // width in lenT.
                    objs_t.Add(bCAD.makeGroup(objs_l));
                    lenT.Add(len);
                    if (RoughnessSettings.Default.LParDown > 0) {
                        // The lower row starts at the left edge with no "t" and no subscript, and
                        // indexes t directly.
                        d[1] = p[1] -= h;
                        d[0] = p[0];
                        objs_l.Clear();
                        len = 0;
                        s2 = t[RoughnessSettings.Default.LParDown];
                        obj = bCAD.createText2D(d, s2, tH, h, 0, italicAngle, FONT_NAME);
                        len = len + textLength_N(s2, FONT_NAME, tH) + 0.1 * tH;
                        objs_l.Add(obj);
                        d[0] = p[0] + len;
                        if (RoughnessSettings.Default.LParDownDelta > 0) {
                            if (RoughnessSettings.Default.LParDownDelta > 0 && RoughnessSettings.Default.LParDownDelta < 4) {
                                d[0] = p[0] + len; d[1] = p[1] + 0.3 * h;
                                s2 = t1[RoughnessSettings.Default.LParDownDelta - 1];
                                obj = bCAD.createText2D(d, s2, tH * 0.7, h * 0.7, 0, italicAngle, FONT_NAME);
                                len = len + textLength_N(s2, FONT_NAME, tH * 0.7);
                                objs_l.Add(obj);
                            } else if (RoughnessSettings.Default.LParDownDelta > 3 && RoughnessSettings.Default.LParDownDelta < 7) {
                                d[0] = p[0] + len;
                                s2 = t1[RoughnessSettings.Default.LParDownDelta - 1];
                                obj = bCAD.createText2D(d, s2, tH * 0.7, h * 0.7, 0, italicAngle, FONT_NAME);
                                len = len + textLength_N(s2, FONT_NAME, tH * 0.7);
                                objs_l.Add(obj);
                            } else {
                                d[0] = p[0] + len; d[1] = p[1];
                                s2 = "\\2" + t1[RoughnessSettings.Default.LParDownDelta - 1];
                                obj = bCAD.createText2D(d, s2, tH, h, 0, italicAngle, FONT_NAME);
                                len = len + textLength_N(s2, FONT_NAME, tH);
                                objs_l.Add(obj);
                            }
                        }
                        objs_t.Add(bCAD.makeGroup(objs_l));
                        lenT.Add(len);
                    }
                }
                // maxW is the widest row; it sets where the sign's left leg starts.
                double maxW = maxV(lenT);
                double[] v2 = { p[0], p[1], p[2] };
                obj1 = new int[1];

                // Align 3 right-aligns, any other value above 1 centers, and 1 or below leaves
                // rows left-aligned. With maxW 20 and a row of 14, right alignment moves that row
                // 6 and centering moves it 3. v2 differs from p only in x, so only horizontal
                // shifts result.
                if (RoughnessSettings.Default.Align > 1) {
                    if (RoughnessSettings.Default.Align == 3) {
                        for (int i = 0; i < objs_t.Count; i++) {
                            v2[0] = p[0] + maxW - lenT[i];
                            obj1[0] = objs_t[i];
                            bCAD.translate(obj1, false, p, v2);
                        }
                    } else {
                        for (int i = 0; i < objs_t.Count; i++) {
                            v2[0] = p[0] + (maxW - lenT[i]) / 2;
                            obj1[0] = objs_t[i];
                            bCAD.translate(obj1, false, p, v2);
                        }
                    }
                }
                double m = 0.0;
                // m scales the sign's right leg from the number of rows. p[1] is the last row's y,
                // so rows ending at -2h give 1.8 and at -3h give 2.7. Anything lower gives 3, and
                // results under 1.5 are raised to 1.5.
                if (p[1] < -3 * h) {
                    m = 3;
                } else {
                    m = -0.9 * p[1] / h;
                }

                if (m < 1.5) {
                    m = 1.5;
                }
                // tan 30° is about 0.577, so 2h·tan30° is about 1.155h; the left leg starts at x
                // maxW minus that amount plus 0.3 tH.
                double sx0 = maxW - 2 * h * Math.Tan(Math.PI / 6) + 0.3 * tH;
                double ex0 = 2 * h * Math.Tan(Math.PI / 6);

                //Указательная полка
                double[] v = {      p[0] + sx0,                                  p[1],               p[2],
                                    p[0] + sx0 + h * Math.Tan(Math.PI / 6),      p[1] - h,           p[2],
                                    m * h * Math.Tan(Math.PI / 6),               p[1] + (m - 1) * h, p[2]};
                double[] v_b = {    p[0] + ex0,                                  h,                  p[2],
                                    p[0] + ex0 - h * Math.Tan(Math.PI / 6),      2 * h,              p[2],
                                    -m * h * Math.Tan(Math.PI / 6),              -m * h + 2 * h,     p[2]};
                // Third x values become offsets from the tip. In v the path runs from the start
                // down h to the tip, then up m·h, each leg 30° off vertical, so the V opens 60°.
                // v_b is the mirror: it starts at y h, rises to its tip at 2h and falls m·h, with
                // its y values not tied to p[1].
                v[6] += v[3];
                v_b[6] += v_b[3];

                int obj0;
                double[] v0 = new double[3];
                double[] v1 = new double[3];
                // Sign lines use SignLineWidth, while text keeps the FontLineWidth set at the
                // start.
                bCAD.setLineWidth(RoughnessSettings.Default.SignLineWidth);
                double angle = RoughnessSettings.Default.Angle;
                // Without shelf values, a direction symbol or shelf text, the sign is drawn alone;
                // otherwise the shelf branch below rebuilds the right leg to its own length.
                if (RoughnessSettings.Default.LUp == 0 && !RoughnessSettings.Default.RVec && RoughnessSettings.Default.ShelfData.Length == 0) {
                    //Указательная линия для указательной полки
                    if ((angle >= 120 && angle < 180) || (angle >= -180 && angle <= -90)) {
                        // For angles from 120 up to 180, or from -180 to -90, the mirrored v_b
                        // path is drawn instead of v.
                        obj = bCAD.createPLine(v_b);
                        objs_t.Add(obj);
                        // Sign 2 closes the top with a bar 2h·tan30° long from the start point,
                        // running left here and right in the v case.
                        if (RoughnessSettings.Default.Sign == 2) {
                            v0[0] = v_b[0];
                            v0[1] = v1[1] = v_b[1];
                            v0[2] = v1[2] = v_b[2];
                            v1[0] = v_b[0] - 2 * h * Math.Tan(Math.PI / 6);
                            objs_t.Add(bCAD.createLine(v0, v1));
                        }
                        if (RoughnessSettings.Default.Sign == 3) {
                            // r works out to exactly h/3, since tan³30° / cos30° = 2/9 and 1.5·2/9
                            // = 1/3. The circle's center lies h - r from the tip on the open side
                            // of the V.
                            double r = 1.5 * h / Math.Cos(Math.PI / 6) * Math.Pow(Math.Tan(Math.PI / 6), 3);
                            v0[0] = v_b[3];
                            v0[1] = v_b[4] - h + r;
                            v0[2] = v_b[5];
                            objs_t.Add(bCAD.createCircleA(v0, r));
                        }
                        // The tip becomes the base point for scaling and rotation.
                        bP[0] = v_b[3];
                        bP[1] = v_b[4];
                        bP[2] = v_b[5];
                    } else {
                        obj = bCAD.createPLine(v);
                        objs_t.Add(obj);
                        if (RoughnessSettings.Default.Sign == 2) {
                            v0[0] = v[0];
                            v0[1] = v1[1] = v[1];
                            v0[2] = v1[2] = v[2];
                            v1[0] = v[0] + 2 * h * Math.Tan(Math.PI / 6);
                            objs_t.Add(bCAD.createLine(v0, v1));
                        }
                        if (RoughnessSettings.Default.Sign == 3) {
                            double r = 1.5 * h / Math.Cos(Math.PI / 6) * Math.Pow(Math.Tan(Math.PI / 6), 3);
                            v0[0] = v[3];
                            v0[1] = v[4] + h - r;
                            v0[2] = v[5];
                            objs_t.Add(bCAD.createCircleA(v0, r));
                        }
                        bP[0] = v[3];
                        bP[1] = v[4];
                        bP[2] = v[5];
                    }
                    // Maps Angle in degrees to radAngle. 30 gives -30°, 150 gives 30° and -120
                    // gives -60°, while angles in (90,120) and (-90,-60) give 0. Exactly -180
                    // matches no branch.
                    if ((angle > -90 && angle < -60) || (angle > 90 && angle < 120)) {
                        radAngle = 0;
                    } else if (angle >= -60 && angle <= 90) {
                        radAngle = -angle * Math.PI / 180;
                    } else if (angle >= 120 && angle <= 180) {
                        radAngle = -(angle - 180) * Math.PI / 180;
                    } else if (angle > -180 && angle <= -90) {
                        radAngle = -(180 + angle) * Math.PI / 180;
                    }
                } else {

                    // Here m counts shelf items: LUp set, LDown with LUp set, and RVec. A count of
                    // 0 or 1 becomes 1.5, while 2 and 3 are kept. The & is a non-short-circuit
                    // and, which gives the same result as &&.
                    m = 0;
                    if (RoughnessSettings.Default.LUp != 0)
                        ++m;
                    if (RoughnessSettings.Default.LDown != 0 & RoughnessSettings.Default.LUp != 0)
                        ++m;
                    if (RoughnessSettings.Default.RVec)
                        ++m;
                    if (m < 2)
                        m = 1.5;
                    //Указательная полка по указанной длине
                    v[6] = v[3] + m * h * Math.Tan(Math.PI / 6);
                    // v[6] has just been recomputed from the tip and the new m, rebuilding the leg
                    // end; y1 keeps the shelf height for the shelf line drawn later.
                    v[7] = p[1] + (m - 1) * h;
                    double y1 = v[7];

                    obj = bCAD.createPLine(v);
                    objs_t.Add(obj);
                    if (RoughnessSettings.Default.Sign == 2) {
                        v0[0] = v[0];
                        v0[1] = v1[1] = v[1];
                        v0[2] = v1[2] = v[2];
                        v1[0] = v[0] + 2 * h * Math.Tan(Math.PI / 6);
                        objs_t.Add(bCAD.createLine(v0, v1));
                    }
                    if (RoughnessSettings.Default.Sign == 3) {
                        double r = 1.5 * h / Math.Cos(Math.PI / 6) * Math.Pow(Math.Tan(Math.PI / 6), 3);
                        v0[0] = v[3];
                        v0[1] = v[4] + h - r;
                        v0[2] = v[5];
                        objs_t.Add(bCAD.createCircleA(v0, r));
                    }
                    bP[0] = v[3];
                    bP[1] = v[4];
                    bP[2] = v[5];

                    bCAD.setTextLineWidth(RoughnessSettings.Default.FontLineWidth);
                    // Widths now describe shelf items only, so the shelf line below spans the
                    // widest of them, or has zero length when none were added.
                    lenT.Clear();
                    if (RoughnessSettings.Default.ShelfData.Length > 0) {
                        v0[0] = v[6];
                        v0[1] = v[7];
                        v0[2] = v[8];
                        obj = bCAD.createText2D(v0, RoughnessSettings.Default.ShelfData, tH, h, 0, italicAngle, FONT_NAME);
                        objs_t.Add(obj);
                        lenT.Add(textLength_N(RoughnessSettings.Default.ShelfData, FONT_NAME, tH));
                    }
                    if (RoughnessSettings.Default.LUp > 0) {
                        // Shelf texts stack at the leg end: ShelfData at the shelf height, and
                        // each L value h lower than the one before.
                        v[7] -= h;
                        v0[0] = v[6];
                        v0[1] = v[7];
                        v0[2] = v[8];
                        s2 = l[RoughnessSettings.Default.LUp - 1];
                        obj = bCAD.createText2D(v0, s2, tH, h, 0, italicAngle, FONT_NAME);
                        objs_t.Add(obj);
                        lenT.Add(textLength_N(s2, FONT_NAME, tH));
                    }
                    if (RoughnessSettings.Default.LDown > 0 & RoughnessSettings.Default.LUp > 0) {
                        v[7] -= h;
                        v0[0] = v[6];
                        v0[1] = v[7];
                        v0[2] = v[8];
                        s2 = l[RoughnessSettings.Default.LDown - 1];
                        obj = bCAD.createText2D(v0, s2, tH, h, 0, italicAngle, FONT_NAME);
                        objs_t.Add(obj);
                        lenT.Add(textLength_N(s2, FONT_NAME, tH));
                    }
                    // The direction symbol sits at the leg end, at the tip's height. Symbols 1–3
                    // count as tH wide, and the letters for 4–6 are always upright regardless of
                    // ItalicFont.
                    if (RoughnessSettings.Default.RVec) {
                        v0[0] = v[6];
                        v0[1] = v[4];
                        v0[2] = v[8];
                        switch (RoughnessSettings.Default.RVecType) {
                            case 1:
                                obj = drawParallel(v0, h, tH);
                                lenT.Add(tH);
                                break;
                            case 2:
                                obj = drawOrtogonal(v0, h, tH);
                                lenT.Add(tH);
                                break;
                            case 3:
                                obj = drawCross(v0, h, tH);
                                lenT.Add(tH);
                                break;
                            case 4:
                                s2 = "M";
                                obj = bCAD.createText2D(v0, s2, tH, h, 0, 0, FONT_NAME);
                                lenT.Add(textLength_N(s2, FONT_NAME, tH));
                                break;
                            case 5:
                                s2 = "C";
                                obj = bCAD.createText2D(v0, s2, tH, h, 0, 0, FONT_NAME);
                                lenT.Add(textLength_N(s2, FONT_NAME, tH));
                                break;
                            case 6:
                                s2 = "R";
                                obj = bCAD.createText2D(v0, s2, tH, h, 0, 0, FONT_NAME);
                                lenT.Add(textLength_N(s2, FONT_NAME, tH));
                                break;
                        }
                        objs_t.Add(obj);
                    }

                    v0[0] = v[6];
                    v0[1] = v1[1] = y1;
                    v0[2] = v1[2] = v[8];
                    // The shelf line runs from the leg end at height y1, as long as the widest
                    // shelf item.
                    v1[0] = v0[0] + maxV(lenT);
                    bCAD.setLineWidth(RoughnessSettings.Default.SignLineWidth);
                    obj = bCAD.createLine(v0, v1);
                    objs_t.Add(obj);


                    if ((angle > -90 && angle < -60) || (angle > 90 && angle < 120)) {
                        radAngle = 0;
                    } else if (angle >= -60 && angle <= 90) {
                        radAngle = -angle * Math.PI / 180;
                    } else if (angle >= 120 && angle <= 180) {
                        radAngle = -(angle - 180) * Math.PI / 180;
                    } else if (angle > -180 && angle <= -90) {
                        radAngle = -(180 + angle) * Math.PI / 180;
                    }
                }
                // Everything, sign and texts alike, goes into one group; a handle of 0 or below
                // turns the result to null.
                objs[0] = bCAD.makeGroup(objs_t);
                if (objs[0] <= 0)
                    objs = null;

                // The second rotation point is the tip raised along z, so the axis is vertical
                // through bP. The group turns in the drawing plane by -radAngle, for example +30°
                // for Angle 30.
                double[] center = { bP[0], bP[1], 30 };
                bCAD.scale(objs, false, bP, 1, 1, 1.0);
                bCAD.rotate(objs, false, bP, center, -radAngle);
            } catch (Exception ex) {
                // On any exception the result is null and the error goes to the trace routine; the
                // text line width is still restored afterward.
                objs = null;
                drarebex.sys.baseDir.traceErrorMessage(ex);
            }
            bCAD.setTextLineWidth(oldTLw);
            return objs;
        }
    }
}
