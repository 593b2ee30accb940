/*
 * Draws radial sections of bearings from three series as CAD entities, in a full, simplified or
 * symbolic view. The public draw…Bearings methods map view 1, 2 or 3 to a private builder, and any
 * other view value draws nothing. The full and simplified builders clear idObject and set the
 * solid line style. They then create the upper-half outlines around base point bP, with the outer
 * ring top at bP[1] + bD/2 and the bore at bP[1] + d/2, store each returned id in idObject, and
 * call mirrorX(bP). The full builders then build hatch contours as flat x,y,z arrays, mirror them
 * with the array overload of mirrorX and fill them in thin lines.
 */
using System;
using drarebex;
using drarebex.geom;

namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        /// <summary>
        /// Full 56000K view. Two balls of diameter e = 0.64c, where c is the radial ring thickness,
        /// sit at b/4 and 3b/4 at mid-height of the ring. Race lines lie f = 0.3c inside each ring
        /// face and stop where they meet the ball circles. A channel bounded by x = b/4 + 0.075b, x
        /// = 3b/4 − 0.075b and y = d/2 + h lies between the balls. With c = 10, e = 6.4, f = 3 and
        /// h = 1.5.
        /// </summary>
        private void draw56000KBearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            // idObject collects the ids returned by each create call, so it is emptied first to
            // hold only this drawing's entities.
            idObject.Clear();
            setSolidLine();
            double[] a;
            double c, e, f, h, i;
            double[] k;
            double[] m, n;

            // Нарисуем внешнее кольцо и мостик
            a = new double[] { bP[0], bP[1] + bD / 2, bP[2] };
            c = (bD - d) / 2;
            e = 0.64 * c;
            f = 0.3 * c;
            h = f / 2;
            // Both race lines (bD/2 − f and d/2 + f) lie 0.2c from the ball centres at d/2 + 0.5c,
            // so i is the half chord of a ball circle there. For c = 10, i = √(10.24 − 4) ≈ 2.50.
            // The hatch notches reuse this construction at offsets 0.24c, 0.28c and 0.32c, the
            // last being e/2, the ball's lowest point.
            i = Math.Sqrt(e * e / 4 - 0.04 * c * c);
            drawConturA(a, (bD - d) / 2, b, r, r, r, 0.0);
            a[0] = bP[0] + b / 4;
            a[1] = bP[1] + d / 2 + c / 2;
            id = bCAD4.bCAD.createCircleA(a, e / 2);
            idObject.Add(id);
            a[0] += b / 2;
            id = bCAD4.bCAD.createCircleA(a, e / 2);
            idObject.Add(id);
            // k starts on the outer race line, and the next three lines cover it from x = 0 to the
            // left ball, between the balls, and from the right ball to x = b, leaving gaps 2i
            // wide.
            k = new double[] { bP[0] + b / 4 - i, bP[1] + bD / 2 - f, bP[2] };
            a[0] = bP[0];
            a[1] = k[1];
            id = bCAD4.bCAD.createLine(a, k);
            idObject.Add(id);
            a[0] = bP[0] + b / 4 + i;
            k[0] = bP[0] + 3 * b / 4 - i;
            id = bCAD4.bCAD.createLine(a, k);
            idObject.Add(id);
            k[0] = bP[0] + b;
            a[0] = bP[0] + 3 * b / 4 + i;
            id = bCAD4.bCAD.createLine(a, k);
            idObject.Add(id);
            // The inner race line at d/2 + f is drawn only outside the balls; between them the
            // channel takes its place. The x values still held in a and k are reused, so the order
            // of assignments matters.
            a[1] = k[1] = bP[1] + d / 2 + f;
            id = bCAD4.bCAD.createLine(a, k);
            idObject.Add(id);
            a[0] = bP[0];
            k[0] = bP[0] + b / 4 - i;
            id = bCAD4.bCAD.createLine(a, k);
            idObject.Add(id);
            k[0] = a[0] = bP[0] + b / 4 + 0.075 * b;
            // 0.005625 = 0.075², so the channel walls start on the lower arc of each ball circle.
            // If 0.075b exceeds e/2 the square root gives NaN.
            a[1] = bP[1] + d / 2 + c / 2 - Math.Sqrt(e * e / 4 - 0.005625 * b * b);
            k[1] = bP[1] + d / 2 + h;
            id = bCAD4.bCAD.createLine(a, k);
            idObject.Add(id);
            a[0] = bP[0] + b - b / 4 - 0.075 * b;
            a[1] = k[1];
            id = bCAD4.bCAD.createLine(a, k);
            idObject.Add(id);
            k[0] = a[0];
            k[1] = bP[1] + d / 2 + c / 2 - Math.Sqrt(e * e / 4 - 0.005625 * b * b);
            id = bCAD4.bCAD.createLine(a, k);
            idObject.Add(id);
            // mirrorX(bP) runs once the outline ids are in idObject; the hatches created later are
            // mirrored through their contour arrays instead.
            mirrorX(bP);

            // Нарисуем штриховку
            a[0] = bP[0];
            a[1] = bP[1] + d / 2;
            double cos_M_Pi_4 = Const.cosM_Pi_4;
            // m traces the inner ring section. It runs along the bore with corner roundings of
            // radius r, each given by its two ends and one intermediate point. It then goes back
            // along the race line, around the lower arcs of the balls and through the channel, so
            // the balls and the channel stay unhatched. The first point is repeated to close it.
            m = new double[]
                {
                    a[0], a[1] + f, a[2],
                    a[0], a[1] + r, a[2],
                    a[0] + r * (1 - cos_M_Pi_4), a[1] + r * (1 - cos_M_Pi_4), a[2],
                    a[0] + r, a[1], a[2],
                    a[0] + b - r, a[1], a[2],
                    a[0] + b + r * (cos_M_Pi_4 - 1), a[1] + r * (1 - cos_M_Pi_4), a[2],
                    a[0] + b, a[1] + r, a[2],
                    a[0] + b, a[1] + f, a[2],
                    a[0] + 3 * b / 4 + i, a[1] + f, a[2],
                    a[0] + 3 * b / 4 + Math.Sqrt(e * e / 4 - 0.0576 * c * c), a[1] + f - 0.04 * c, a[2],
                    a[0] + 3 * b / 4 + Math.Sqrt(e * e / 4 - 0.0784 * c * c), a[1] + f - 0.08 * c, a[2],
                    a[0] + 3 * b / 4, a[1] + f - 0.12 * c, a[2],
                    a[0] + 3 * b / 4 - Math.Sqrt(e * e / 4 - 0.0784 * c * c), a[1] + f - 0.08 * c, a[2],
                    bP[0] + 3 * b / 4 - 0.075 * b, bP[1] + bD / 2 - c / 2 - Math.Sqrt(e * e / 4 - 0.005625 * b * b), a[2],
                    bP[0] + 3 * b / 4 - 0.075 * b, a[1] + h, a[2],
                    bP[0] + b / 4 + 0.075 * b, a[1] + h, a[2],
                    bP[0] + b / 4 + 0.075 * b, bP[1] + bD / 2 - c / 2 - Math.Sqrt(e * e / 4 - 0.005625 * b * b), a[2],
                    a[0] + b / 4 + Math.Sqrt(e * e / 4 - 0.0784 * c * c), a[1] + f - 0.08 * c, a[2],
                    a[0] + b / 4, a[1] + f - 0.12 * c, a[2],
                    a[0] + b / 4 - Math.Sqrt(e * e / 4 - 0.0784 * c * c), a[1] + f - 0.08 * c, a[2],
                    a[0] + b / 4 - Math.Sqrt(e * e / 4 - 0.0576 * c * c), a[1] + f - 0.04 * c, a[2],
                    a[0] + b / 4 - i, a[1] + f, a[2],
                    a[0], a[1] + f, a[2]
                };
            // n traces the outer ring section from bD/2 − f up to bD/2, arching over the top of
            // each ball with the same offsets as m.
            a[1] = bP[1] + bD / 2;
            n = new double[]
                {
                    a[0], a[1] - r, a[2],
                    a[0], a[1] - f, a[2],
                    a[0] + b / 4 - i, a[1] - f, a[2],
                    a[0] + b / 4 - Math.Sqrt(e * e / 4 - 0.0576 * c * c), a[1] - f + 0.04 * c, a[2],
                    a[0] + b / 4 - Math.Sqrt(e * e / 4 - 0.0784 * c * c), a[1] - f + 0.08 * c, a[2],
                    a[0] + b / 4, a[1] - f + 0.12 * c, a[2],
                    a[0] + b / 4 + Math.Sqrt(e * e / 4 - 0.0784 * c * c), a[1] - f + 0.08 * c, a[2],
                    a[0] + b / 4 + Math.Sqrt(e * e / 4 - 0.0576 * c * c), a[1] - f + 0.04 * c, a[2],
                    a[0] + b / 4 + i, a[1] - f, a[2],
                    a[0] + 3 * b / 4 - i, a[1] - f, a[2],
                    a[0] + 3 * b / 4 - Math.Sqrt(e * e / 4 - 0.0576 * c * c), a[1] - f + 0.04 * c, a[2],
                    a[0] + 3 * b / 4 - Math.Sqrt(e * e / 4 - 0.0784 * c * c), a[1] - f + 0.08 * c, a[2],
                    a[0] + 3 * b / 4, a[1] - f + 0.12 * c, a[2],
                    a[0] + 3 * b / 4 + Math.Sqrt(e * e / 4 - 0.0784 * c * c), a[1] - f + 0.08 * c, a[2],
                    a[0] + 3 * b / 4 + Math.Sqrt(e * e / 4 - 0.0576 * c * c), a[1] - f + 0.04 * c, a[2],
                    a[0] + 3 * b / 4 + i, a[1] - f, a[2],
                    a[0] + b, a[1] - f, a[2],
                    a[0] + b, a[1] - r, a[2],
                    a[0] + b + r * (cos_M_Pi_4 - 1), a[1] - r * (1 - cos_M_Pi_4), a[2],
                    a[0] + b - r, a[1], a[2],
                    a[0] + r, a[1], a[2],
                    a[0] + r * (1 - cos_M_Pi_4), a[1] - r * (1 - cos_M_Pi_4), a[2],
                    a[0], a[1] - r, a[2]
                };
            // The inner ring is hatched at angle 0 and its mirrored copy at π/2, while the outer
            // ring uses the opposite pair, so the two rings in each half get different directions.
            bCAD4.bCAD.setLineWidth(thinLineWidth);
            id = bCAD4.bCAD.createHatch(m, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            m = mirrorX(bP, m);
            id = bCAD4.bCAD.createHatch(m, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createHatch(n, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            n = mirrorX(bP, n);
            id = bCAD4.bCAD.createHatch(n, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
        }

        /// <summary>
        /// Simplified 56000K view: a square-cornered ring outline and two balls of diameter e =
        /// 0.5c at b/4 and 3b/4. A three-sided bracket touches the ball tops and bottoms and
        /// reaches 0.6e past their centres, so for c = 10 the radius is 2.5 and the bracket spans
        /// b/4 − 3 to 3b/4 + 3.
        /// </summary>
        private void draw56000KBearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double[] a;
            double[] f;
            double c, e;

            // Нарисуем внешнее кольцо и мостик
            a = new double[] { bP[0], bP[1] + bD / 2, bP[2] };
            drawConturASimp(a, (bD - d) / 2, b, 0.0, 0.0, 0.0);
            c = (bD - d) / 2;
            e = 0.5 * c;
            a[0] = bP[0] + b / 4;
            a[1] = bP[1] + d / 2 + c / 2;
            id = bCAD4.bCAD.createCircleA(a, e / 2);
            idObject.Add(id);
            a[0] += b / 2;
            id = bCAD4.bCAD.createCircleA(a, e / 2);
            idObject.Add(id);
            // a moves to the right top corner level with the ball tops and f starts at the left
            // top corner, giving the top line. f then drops by e for the left side, and both x
            // values jump to the right side for the last line.
            a[0] += 0.6 * e;
            a[1] += e / 2;
            f = new double[] { bP[0] + b / 4 - 0.6 * e, a[1], bP[2] };
            id = bCAD4.bCAD.createLine(a, f);
            idObject.Add(id);
            a[0] = f[0];
            f[1] -= e;
            id = bCAD4.bCAD.createLine(a, f);
            idObject.Add(id);
            a[0] = f[0] = bP[0] + 3 * b / 4 + 0.6 * e;
            id = bCAD4.bCAD.createLine(a, f);
            idObject.Add(id);
            mirrorX(bP);
        }

        /// <summary>
        /// Uses the 0000-series symbolic drawing; r is only passed along.
        /// </summary>
        private void draw56000KBearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw0000BearingsSymb(bP, d, bD, b, r);
        }



        /// <summary>
        /// Maps view 1, 2 and 3 to the full, simplified and symbolic drawings. Any other value
        /// creates nothing and leaves idObject untouched.
        /// </summary>
        public virtual void draw1000Bearings(double[] bP, double d, double bD, double b, double r,
            int view)
        {
            switch (view)
            {
                case 1:
                    draw1000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw1000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw1000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }

        /// <summary>
        /// Full 1000 view: balls of diameter e = 0.5c placed by drawBalls and an outer raceway
        /// drawn as an arc centred at (bP[0] + b/2, bP[1]). A straight inner race line at f = 0.34c
        /// is broken at x = e/2 ± h and b − e/2 ± h.
        /// </summary>
        private void draw1000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double[] a;
            double[] s;
            double c, e, f, h, i, k, l;
            double[] m;
            double n;
            double[] p;

            // Нарисуем внешнее кольцо и мостик
            a = new double[] { bP[0], bP[1] + bD / 2, bP[2] };
            drawConturA(a, (bD - d) / 2, b, r, r, r, 0.0);
            c = (bD - d) / 2;
            e = 0.5 * c;
            f = 0.34 * c;
            // 0.0256 = 0.16², and the race line at d/2 + 0.34c lies 0.16c below the ball centres,
            // so h is the half chord there.
            h = Math.Sqrt(e * e / 4 - 0.0256 * c * c);
            a[1] = bP[1] + d / 2 + c / 2;
            drawBalls(a, b, e);
            // (b − e)/0.5/(d + bD) is the ball centre's offset (b − e)/2 from mid-width over the
            // pitch radius (d + bD)/4, so i is that centre's angle from the vertical. k adds the
            // ball radius to the distance to the centre, and l is where the arc meets x = 0 and x
            // = b. For d = 20, bD = 52, b = 15 this gives i ≈ 0.192, k ≈ 22.34 and l ≈ 0.342, and
            // l is NaN when b/2 > k.
            i = Math.Atan((b - e) / 0.5 / (d + bD));
            k = 0.25 * (d + bD) / Math.Cos(i) + e / 2;
            l = Math.Asin(b / 2 / k);
            a[0] = bP[0] + b / 2;
            a[1] = bP[1];
            id = bCAD4.bCAD.createArcA(a, k, Math.PI / 2 - l, Math.PI / 2 + l);
            idObject.Add(id);
            m = new double[] { bP[0], a[1] = bP[1] + d / 2 + f, bP[2] };
            a[0] = bP[0] + e / 2 - h;
            id = bCAD4.bCAD.createLine(a, m);
            idObject.Add(id);
            m[0] = bP[0] + b;
            a[0] = m[0] - e / 2 + h;
            id = bCAD4.bCAD.createLine(a, m);
            idObject.Add(id);
            m[0] = bP[0] + e / 2 + h;
            a[0] = bP[0] + b - e / 2 - h;
            // The middle race segment is skipped when the gaps around the two balls meet or
            // overlap.
            if (m[0] < a[0])
            {
                id = bCAD4.bCAD.createLine(a, m);
                idObject.Add(id);
            }

            mirrorX(bP);

            // Нарисуем штриховку
            a[0] = bP[0];
            a[1] = bP[1] + bD / 2;
            n = Const.cosM_Pi_4;
            // p is the outer ring section. Its top edge has rounded corners, and its lower edge is
            // the raceway arc sampled at l, 3l/4, l/2, l/4 and 0 on each side of the vertical.
            p = new double[]
                {
                    a[0] + r, a[1], a[2],
                    a[0] + r * (1-n), a[1] - r * (1-n), bP[2],
                    a[0], a[1] - r, bP[2],
                    a[0], bP[1] + k * Math.Cos(l), bP[2],
                    a[0] + (b / 2) - k * Math.Sin((3 * l)/4), bP[1] + k * Math.Cos((3 * l)/4), bP[2],
                    a[0] + (b / 2) - k * Math.Sin((2 * l)/4), bP[1] + k * Math.Cos((2 * l)/4), bP[2],
                    a[0] + (b / 2) - k * Math.Sin((l)/4), bP[1] + k * Math.Cos((l)/4), bP[2],
                    a[0] + (b / 2), bP[1] + k, bP[2],
                    a[0] + (b / 2) + k * Math.Sin((l)/4), bP[1] + k * Math.Cos((l)/4), bP[2],
                    a[0] + (b / 2) + k * Math.Sin((2 * l)/4), bP[1] + k * Math.Cos((2 * l)/4), bP[2],
                    a[0] + (b / 2) + k * Math.Sin((3 * l)/4), bP[1] + k * Math.Cos((3 * l)/4), bP[2],
                    a[0] + b, bP[1] + k * Math.Cos(l), bP[2],
                    a[0] + b, a[1] - r, bP[2],
                    a[0] + b - r * (1-n), a[1] - r * (1-n), bP[2],
                    a[0] + b - r, a[1], a[2]
                };
            a[1] = bP[1] + d / 2;
            // s is the inner ring section up to the race line, with a notch under each ball;
            // 0.0361 = 0.19² and 0.0484 = 0.22², and 0.09c below the line is the ball bottom at
            // d/2 + 0.25c. Points 13–15 are the right notch's inner flank and 16–18 the left
            // notch's.
            s = new double[]
                {
                    a[0] + e / 2 - h, a[1] + f, a[2],
                    a[0], a[1] + f, a[2],
                    a[0], a[1] + r, a[2],
                    a[0] + r * (1-n), a[1] + r * (1-n), a[2],
                    a[0] + r, a[1], a[2],
                    a[0] + b - r, a[1], a[2],
                    a[0] + b - r * (1-n), a[1] + r * (1-n), a[2],
                    a[0] + b, a[1] + r, a[2],
                    a[0] + b, a[1] + f, a[2],
                    a[0] + b - e / 2 + h, a[1] + f, a[2],
                    a[0] + b - e / 2 + Math.Sqrt(e * e / 4 - 0.0361 * c * c), a[1] + f - 0.03 * c, a[2],
                    a[0] + b - e / 2 + Math.Sqrt(e * e / 4 - 0.0484 * c * c), a[1] + f - 0.06 * c, a[2],
                    a[0] + b - e / 2, a[1] + f - 0.09 * c, a[2],
                    a[0] + b - e / 2 - Math.Sqrt(e * e / 4 - 0.0484 * c * c), a[1] + f - 0.06 * c, a[2],
                    a[0] + b - e / 2 - Math.Sqrt(e * e / 4 - 0.0361 * c * c), a[1] + f - 0.03 * c, a[2],
                    a[0] + b - e / 2 - h, a[1] + f, a[2],
                    a[0] + e / 2 + h, a[1] + f, a[2],
                    a[0] + e / 2 + Math.Sqrt(e * e / 4 - 0.0361 * c * c), a[1] + f - 0.03 * c, a[2],
                    a[0] + e / 2 + Math.Sqrt(e * e / 4 - 0.0484 * c * c), a[1] + f - 0.06 * c, a[2],
                    a[0] + e / 2, a[1] + f - 0.09 * c, a[2],
                    a[0] + e / 2 - Math.Sqrt(e * e / 4 - 0.0484 * c * c), a[1] + f - 0.06 * c, a[2],
                    a[0] + e / 2 - Math.Sqrt(e * e / 4 - 0.0361 * c * c), a[1] + f - 0.03 * c, a[2],
                    a[0] + e / 2 - h, a[1] + f, a[2]
                };
            // When 2e > b the balls overlap, because their centre distance b − e is less than e. t
            // is the angle at which the circles meet and v is the height of their lower crossing.
            // Each flank pair that has crossed over is moved to (b/2, v) so the contour does not
            // loop; index·3 is a point's x and index·3 + 1 its y.
            if (e * 2 > b)
            {
                double t = Math.Acos((b - e) / e);
                double v = a[1] + c / 2 - e / 2 * Math.Sin(t);
                for (int w = 0; w < 3; w++)
                {
                    if (s[(w + 13) * 3] < s[(18 - w) * 3])
                    {
                        s[(w + 13) * 3] = s[(18 - w) * 3] = bP[0] + b / 2;
                        s[(w + 13) * 3 + 1] = s[(18 - w) * 3 + 1] = v;
                    }
                }
            }
            // Both sections share one angle per half: 0 above and π/2 for the mirrored copies.
            bCAD4.bCAD.setLineWidth(thinLineWidth);
            id = bCAD4.bCAD.createHatch(p, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            id = bCAD4.bCAD.createHatch(s, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            p = mirrorX(bP, p);
            s = mirrorX(bP, s);
            id = bCAD4.bCAD.createHatch(p, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createHatch(s, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
        }

        /// <summary>
        /// Simplified 1000 view. The arc radius h uses the full-view construction with e = 0.5c but
        /// spans only 0.7b. e is then reused as the ball size 0.3b, and drawBalls covers the band
        /// from 0.15b to 0.85b, so the arc must be computed before e is reassigned.
        /// </summary>
        private void draw1000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double[] a;
            double c = (bD - d) / 2;
            double e = 0.5 * c;
            double f, h, i;

            // Нарисуем внешнее кольцо и мостик
            a = new double[] { bP[0], (bP[1] + bD / 2), bP[2] };
            drawConturASimp(a, (bD - d) / 2, b, r, r, 0.0);
            f = Math.Atan((b - e) / 0.5 / (d + bD));
            h = 0.25 * (d + bD) / Math.Cos(f) + e / 2;
            i = Math.Asin(0.7 * b / 2 / h);
            a[0] = bP[0] + b / 2;
            a[1] = bP[1];
            id = bCAD4.bCAD.createArcA(a, h, Math.PI / 2 - i, Math.PI / 2 + i);
            idObject.Add(id);
            e = 0.3 * b;
            a[0] = bP[0] + 0.15 * b;
            a[1] = bP[1] + (d + c) / 2;
            drawBalls(a, 0.7 * b, e);
            mirrorX(bP);
        }

        /// <summary>
        /// Goes through the 0000-series view dispatcher with view 3.
        /// </summary>
        private void draw1000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw0000Bearings(bP, d, bD, b, r, 3);
        }



        /// <summary>
        /// Same view mapping for the 111000 series; values other than 1, 2 and 3 draw nothing.
        /// </summary>
        public virtual void draw111000Bearings(double[] bP, double d, double bD, double b, double r,
            int view)
        {
            switch (view)
            {
                case 1:
                    draw111000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw111000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw111000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }
    }
}
