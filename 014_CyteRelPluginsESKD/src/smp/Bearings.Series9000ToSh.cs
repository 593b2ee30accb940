/*
 * Draws three families of bearing section views in bCAD, each as a full, simplified or symbolic
 * form chosen by a view code of 1, 2 or 3. Each Full and Simp routine clears idObject first. It
 * then draws the outline above the axis line bP[1] as lines, arcs or rectangles, appends every new
 * id to idObject, and calls mirrorX(bP). Full routines then build hatch boundaries as flat x,y,z
 * point arrays and hatch them with thin lines at angle 0. They also pass copies through
 * mirrorX(bP, points) and hatch the results at a right angle. The Sh routines shift bP[0] in place
 * and restore it, so the caller's array changes while they run.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings:DrawObject
    {
        /// <summary>
        /// Draws two rings side by side along x, from bP[0] to bP[0]+h. The left ring spans radii
        /// d/2..d1/2 and has rounded corners on its left edge. The right ring spans bD1/2..bD/2 and
        /// has rounded corners on its right edge. Two lines lie in the middle third between them.
        /// The arc centres assume d &lt; d1 and bD1 &lt; bD.
        /// </summary>
        private void draw9000BearingsFull(double[] bP, double d, double d1, double bD, double bD1, double h, double r)
        {
            idObject.Clear();
            setSolidLine();
            // Each ring is one third of h wide. b is a quarter of the radial gap between bD1 and
            // bD, and is negative when bD1 < bD; the pair of lines at 64 and 69 stays centred
            // either way.
            double a = h / 3;
            double b = (bD1 - bD) / 4;
            double[] lP;
            double[] tP;
            double f;
            double[] pP;
            double[] pH;
            lP = new double[] { bP[0], bP[1] + d / 2 + r, bP[2] };
            tP = new double[] { bP[0], bP[1] + d1 / 2 - r, bP[2] };
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            // The inner edge at x = a has sharp corners, so it runs the full height from d/2 to
            // d1/2. The outer edge at x = 0 stopped r short of both ends to leave room for the
            // arcs.
            lP[0] = tP[0] = bP[0] + a; lP[1] -= r; tP[1] += r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] = tP[1] = (bP[1] + d1 / 2);
            lP[0] = bP[0] + r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] = tP[1] = (bP[1] + d / 2);
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] += r;
            // The centre (bP[0]+r, d/2+r) and the sweep from pi to 3pi/2 round the bottom-left
            // corner. The arc at 39 rounds the top-left corner from pi/2 to pi.
            id = bCAD.createArcA(lP, r, Const.M_Pi, Const.M_Pi_2 * 3);
            idObject.Add(id);
            lP[1] = bP[1] + d1 / 2 - r;
            id = bCAD.createArcA(lP, r, Const.M_Pi/2, Const.M_Pi);
            idObject.Add(id);
            tP[0] = lP[0] = bP[0] + h - a;
            tP[1] = bP[1] + bD1 / 2; lP[1] = bP[1] + bD / 2;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            // The right ring's outer edge at x = h is shortened by r at both ends for the arcs at
            // 59 and 62, which mirror the left ring's corners.
            tP[0] = lP[0] += a;
            tP[1] += r;
            lP[1] -= r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[1] = lP[1] = bP[1] + bD / 2;
            tP[0] = bP[0] + h - a;
            lP[0] = bP[0] + h - r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[1] = lP[1] = bP[1] + bD1 / 2;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] += r;
            id = bCAD.createArcA(lP, r, Const.M_Pi_2 * 3, 0);
            idObject.Add(id);
            lP[1] = bP[1] + bD / 2 - r;
            id = bCAD.createArcA(lP, r, 0, Const.M_Pi_2);
            idObject.Add(id);
            // Example with bD=100, bD1=60, h=30: a=10 and b=-10. The first line is at y = 40 - 5 =
            // 35 and the second at 35 + 10 = 45, both running from x=10 to x=20.
            lP[1] = tP[1] = bP[1] + 0.25 * (bD + bD1) + b / 2;
            lP[0] = bP[0] + a;
            tP[0] = lP[0] + a;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] = tP[1] -= b;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            // The hatch points below are computed from bP after this call, in the same way as the
            // outline.
            mirrorX(bP);
            lP[0] = bP[0];
            lP[1] = (bP[1] + d / 2);
            // With f = cos(pi/4), the offset r*(1-f) gives the 45-degree point of each corner arc.
            // Each rounded corner becomes one extra vertex in the hatch polygon; with r=2 the
            // offset is about 0.586.
            f = Const.cosM_Pi_4;
            // Outline of the left ring: bottom corner, left edge, top corner, top edge out to x=a,
            // then down to the start height.
            pP = new double[] { lP[0] + r, lP[1], lP[2],
  lP[0] + r * (1 - f), lP[1] + r * (1 - f), lP[2],
  lP[0], lP[1] + r, lP[2],
  lP[0], lP[1] + (d1 - d) / 2 - r, lP[2],
  lP[0] + r * (1 - f), lP[1] + (d1-d) / 2 - r * (1 - f), lP[2],
  lP[0] + r, lP[1] + (d1 - d) / 2, lP[2],
  lP[0]+a, lP[1] + (d1 - d) / 2, lP[2],
  lP[0] + a, lP[1], lP[2]
};
            lP[0] += h;
            lP[1] = bP[1] + bD1 / 2;
            // The same shape for the right ring, built leftwards from x=h and upwards from bD1/2
            // by (bD-bD1)/2. The corner offsets and the width a therefore carry minus signs in x.
            pH = new double[] { lP[0] - r, lP[1], lP[2],
  lP[0] - r * (1 - f), lP[1] + r * (1 - f), lP[2],
  lP[0], lP[1] + r, lP[2],
  lP[0], lP[1] + (bD - bD1) / 2 - r, lP[2],
  lP[0] - r * (1 - f), lP[1] + (bD - bD1) / 2 - r * (1 - f), lP[2],
  lP[0] - r, lP[1] + (bD - bD1) / 2, lP[2],
  lP[0]-a, lP[1] + (bD - bD1) / 2, lP[2],
  lP[0] - a, lP[1], lP[2]
};
            // The outline was drawn with the solid line set at 13, and only the hatches get the
            // thin width.
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(pP, "ansi31", hatchScale, 0);
            idObject.Add(id);
            id = bCAD.createHatch(pH, "ansi31", hatchScale, 0);
            idObject.Add(id);
            // The copies returned by mirrorX are hatched at Const.M_Pi_2 instead of 0, so the two
            // halves carry different hatch directions.
            pP = mirrorX(bP, pP);
            pH = mirrorX(bP, pH);
            id = bCAD.createHatch(pP, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);
            id = bCAD.createHatch(pH, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);
        }
        private void draw9000BearingsSimp(double[] bP, double d, double d1, double bD, double bD1, double h, double r)
        {
            idObject.Clear();
            setSolidLine();
            // a is the radial height of the whole section, and drawConturASimp gets it with the
            // corner at (bP[0], bD/2). b is a third of the width, and c is a quarter of bD1-bD.
            double a = (bD - d) / 2;
            double b = h / 3;
            double c = (bD1 - bD) / 4;
            double[] lP;
            double[] tP;
            lP = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawConturASimp(lP, a, h);
            // lP[0] is assigned inside the initializer, so both points share x = (h-b)/2. (d+a)/2
            // is the radius midway between d/2 and bD/2. Example with d=20, bD=100, h=30: a=40 and
            // b=10. The first vertical runs from 22.5 to 37.5 at x=10, and the second at x=20.
            tP = new double[] { lP[0] = bP[0] + (h - b) / 2, bP[1] + (d + a) / 2 + 0.25 * h, bP[2] };
            lP[1] = bP[1] + (d + a) / 2 - 0.25 * h;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[0] = lP[0] += b;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[0] = bP[0] + (h - b) / 2;
            // The origin is at the midline plus c/2 and the height is -c, so the rectangle spans
            // the midline ± c/2 whatever the sign of c.
            lP[1] = bP[1] + d / 2 + a / 2 + c / 2;
            id = bCAD.createRect(lP, b, -c);
            idObject.Add(id);

            mirrorX(bP);
        }
        /// <summary>
        /// Only d, bD, h and r reach draw1000Bearings; d1 and bD1 are ignored.
        /// </summary>
        private void draw9000BearingsSymb(double[] bP, double d, double d1, double bD, double bD1, double h, double r)
        {
            draw1000Bearings(bP, d, bD, h, r, 3);
        }
        /// <summary>
        /// Codes other than 1, 2 and 3 draw nothing and leave idObject as it was.
        /// </summary>
        public virtual void draw889000Bearings(double[] bP, double d, double d1, double bD, double bD1, double h, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw889000BearingsFull(bP, d, d1, bD, bD1, h, r);
                    break;
                case 2:
                    draw889000BearingsSimp(bP, d, d1, bD, bD1, h, r);
                    break;
                case 3:
                    draw889000BearingsSymb(bP, d, d1, bD, bD1, h, r);
                    break;
            }
        }
        /// <summary>
        /// This is the same as draw9000BearingsFull except that the middle band is marked by three
        /// equally spaced lines, so b is a sixth of bD1-bD.
        /// </summary>
        private void draw889000BearingsFull(double[] bP, double d, double d1, double bD, double bD1, double h, double r)
        {
            idObject.Clear();
            setSolidLine();
            double a = h / 3;
            double b = (bD1 - bD) / 6;
            double[] lP;
            double[] tP;
            double f;
            double[] pP;
            double[] pH;
            lP = new double[] { bP[0], bP[1] + d / 2 + r, bP[2] };
            tP = new double[] { bP[0], bP[1] + d1 / 2 - r, bP[2] };
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[0] = tP[0] = bP[0] + a; lP[1] -= r; tP[1] += r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] = tP[1] = (bP[1] + d1 / 2);
            lP[0] = bP[0] + r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] = tP[1] = (bP[1] + d / 2);
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] += r;
            id = bCAD.createArcA(lP, r, Const.M_Pi, Const.M_Pi_2 * 3);
            idObject.Add(id);
            lP[1] = bP[1] + d1 / 2 - r;
            id = bCAD.createArcA(lP, r, Const.M_Pi / 2, Const.M_Pi);
            idObject.Add(id);
            tP[0] = lP[0] = bP[0] + h - a;
            tP[1] = bP[1] + bD1 / 2; lP[1] = bP[1] + bD / 2;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[0] = lP[0] += a;
            tP[1] += r;
            lP[1] -= r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[1] = lP[1] = bP[1] + bD / 2;
            tP[0] = bP[0] + h - a;
            lP[0] = bP[0] + h - r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[1] = lP[1] = bP[1] + bD1 / 2;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] += r;
            id = bCAD.createArcA(lP, r, Const.M_Pi_2 * 3, 0);
            idObject.Add(id);
            lP[1] = bP[1] + bD / 2 - r;
            id = bCAD.createArcA(lP, r, 0, Const.M_Pi_2);
            idObject.Add(id);
            // Example with bD=100, bD1=40: b=-10 and the midline is at 35. The lines fall at 25,
            // 35 and 45.
            lP[1] = tP[1] = bP[1] + 0.25 * (bD + bD1) + b;
            lP[0] = bP[0] + a;
            tP[0] = lP[0] + a;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] = tP[1] -= b;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] = tP[1] -= b;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            mirrorX(bP);
            lP[0] = bP[0];
            lP[1] = (bP[1] + d / 2);
            f = Const.cosM_Pi_4;
            pP = new double[] {
			lP[0] + r, lP[1], lP[2],
			lP[0] + r * (1 - f), lP[1] + r * (1 - f), lP[2],
			lP[0], lP[1] + r, lP[2],
			lP[0], lP[1] + (d1 - d) / 2 - r, lP[2],
			lP[0] + r * (1 - f), lP[1] + (d1-d) / 2 - r * (1 - f), lP[2],
			lP[0] + r, lP[1] + (d1 - d) / 2, lP[2],
			lP[0]+a, lP[1] + (d1 - d) / 2, lP[2],
			lP[0] + a, lP[1], lP[2]
			};
            lP[0] += h;
            lP[1] = bP[1] + bD1 / 2;
            pH = new double[] { lP[0] - r, lP[1], lP[2],
			lP[0] - r * (1 - f), lP[1] + r * (1 - f), lP[2],
			lP[0], lP[1] + r, lP[2],
			lP[0], lP[1] + (bD - bD1) / 2 - r, lP[2],
			lP[0] - r * (1 - f), lP[1] + (bD - bD1) / 2 - r * (1 - f), lP[2],
			lP[0] - r, lP[1] + (bD - bD1) / 2, lP[2],
			lP[0]-a, lP[1] + (bD - bD1) / 2, lP[2],
			lP[0] - a, lP[1], lP[2] };
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(pP, "ansi31", hatchScale, 0);
            idObject.Add(id);
            id = bCAD.createHatch(pH, "ansi31", hatchScale, 0);
            idObject.Add(id);
            pP = mirrorX(bP, pP);
            pH = mirrorX(bP, pH);
            id = bCAD.createHatch(pP, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);
            id = bCAD.createHatch(pH, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);
        }
        private void draw889000BearingsSimp(double[] bP, double d, double d1, double bD, double bD1, double h, double r)
        {
            idObject.Clear();
            setSolidLine();
            double a = (bD - d) / 2;
            double b = h / 3;
            // The verticals are 0.7*h long here. The band holds two rectangles of height |c| each,
            // which is why c is a seventh of bD1-bD.
            double c = (bD1 - bD) / 7;
            double[] lP;
            double[] tP;
            lP = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawConturASimp(lP, a, h);
            tP = new double[] { lP[0] = bP[0] + (h - b) / 2, bP[1] + (d + a) / 2 + 0.35 * h, bP[2] };
            lP[1] = bP[1] + (d + a) / 2 - 0.35 * h;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[0] = lP[0] += b;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[0] = bP[0] + (h - b) / 2;
            // The first rectangle spans the midline+c up to the midline, and the one after 275
            // spans the midline to the midline-c. They meet at the midline. Example with d=20,
            // bD=100, bD1=30: c=-10, and the rectangles cover 20..30 and 30..40.
            lP[1] = bP[1] + d / 2 + a / 2 + c;
            id = bCAD.createRect(lP, b, -c);
            idObject.Add(id);
            lP[1] -= c;
            id = bCAD.createRect(lP, b, -c);
            idObject.Add(id);

            mirrorX(bP);
        }
        private void draw889000BearingsSymb(double[] bP, double d, double d1, double bD, double bD1, double h, double r)
        {
            draw1000Bearings(bP, d, bD, h, r, 3);
        }
        /// <summary>
        /// Here b is the width of the inner ring and c the width of the outer ring. Both are
        /// centred on x = bP[0]+b/2.
        /// </summary>
        public virtual void drawShBearings(double[] bP, double d, double d1, double bD, double b, double c, double r, int view)
        {
            switch (view)
            {
                case 1:
                    drawShBearingsFull(bP, d, d1, bD, b, c, r);
                    break;
                case 2:
                    drawShBearingsSimp(bP, d, d1, bD, b, c, r);
                    break;
                case 3:
                    drawShBearingsSymb(bP, d, d1, bD, b, c, r);
                    break;
            }
        }
        /// <summary>
        /// The inner ring has width b and bore d/2. Its outer face is an arc of radius l centred on
        /// the axis at x = b/2, passing through (0, d1/2) and (b, d1/2). The outer ring, of width
        /// c, rests on that arc and reaches bD/2. The upper half also gets a stepped arc of radius
        /// RO.
        /// </summary>
        private void drawShBearingsFull(double[] bP, double d, double d1, double bD, double b, double c, double r)
        {
            idObject.Clear();
            setSolidLine();
            // l is the distance from (b/2, 0) to each top corner, and a is the half-angle of the
            // arc. Example with d1=60, b=80: l=50 and a=asin(0.8), about 0.927 rad.
            double l = Math.Sqrt(d1 * d1 + b * b) / 2;
            double a = Math.Asin(b / 2 / l);
            // bP[0] is moved to the arc centre and restored right after. Everything that follows
            // offsets from the original bP[0].
            bP[0] += b / 2;
            id = bCAD.createArcA(bP, l, Const.M_Pi_2 - a, Const.M_Pi_2 + a);
            idObject.Add(id);
            bP[0] -= b / 2;
            double[] lP;
            double[] tP;
            lP = new double[3] { bP[0], bP[1] + d1 / 2, bP[2] };
            tP = new double[3] { bP[0], bP[1] + d / 2 + r, bP[2] };
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[0] = tP[0] += b;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[0] = bP[0] + r; tP[0] = bP[0] + b - r;
            tP[1] = lP[1] = bP[1] + d / 2;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[1] = tP[1] += r;
            id = bCAD.createArcA(lP, r, Const.M_Pi, Const.M_Pi_2 * 3);
            idObject.Add(id);
            id = bCAD.createArcA(tP, r, Const.M_Pi_2 * 3, 0);
            idObject.Add(id);

            // Ol is the height where the radius-l circle crosses x = b/2 ± c/2. With l=50 and c=60
            // it is 40. c must not exceed 2l, or Math.Sqrt returns NaN.
            double Ol = bP[1] + Math.Sqrt(l * l - c * c / 4);
            lP[1] = Ol;
            tP[1] = bP[1] + bD / 2 - r;
            lP[0] = tP[0] = bP[0] + (b - c) / 2;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[0] = lP[0] += c;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[1] = lP[1] = bP[1] + bD / 2;
            tP[0] -= r;
            // lP[0] goes from (b+c)/2 to (b-c)/2 + r, and tP[0] to (b+c)/2 - r. That leaves room
            // for the top corner arcs at 344 and 346.
            lP[0] -= c - r;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[1] = lP[1] -= r;
            id = bCAD.createArcA(lP, r, Const.M_Pi_2, Const.M_Pi);
            idObject.Add(id);
            id = bCAD.createArcA(tP, r, 0, Const.M_Pi_2);
            idObject.Add(id);
            // The RO arc and the step lines below are drawn after this call. Only the upper hatch,
            // pHP, follows them; the mirrored hatch uses pH, which follows the radius-l circle.
            mirrorX(bP);
            // RO is 3% larger than l. beta is the angle at which the RO circle reaches the ring's
            // right edge, c/2 from the centre, and gamma is the angle at c/4 left of the centre.
            // The arc spans between those two angles.
            double RO = 1.03 * l;
            double beta = Math.Asin(c / 2 / RO);
            double gamma = Math.Asin(c / 4 / RO);
            bP[0] += b / 2;
            id = bCAD.createArcA(bP, RO, Const.M_Pi_2 - beta, Const.M_Pi_2 + gamma);
            idObject.Add(id);
            bP[0] -= b / 2;
            // OL is the height of the RO circle at c/4 from the centre. The step is a horizontal
            // line at OL from b/2-c/2 to b/2-c/4, then a vertical line down to the radius-l circle
            // at angle gamma.
            double OL = bP[1] + Math.Sqrt(RO * RO - c * c / 16);
            lP[1] = tP[1] = OL;
            tP[0] = bP[0] + b / 2 - c / 4;
            lP[0] = tP[0] - c / 4;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[0] = tP[0];
            lP[1] = bP[1] + l * Math.Cos(gamma);
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);

            lP[1] = (bP[1] + d / 2);
            lP[0] = bP[0];
            double f = Const.cosM_Pi_4;
            double[] pP;
            double[] pH;
            // The arc is sampled at seven interior angles, multiples of a/4. Its end points at ±a
            // coincide with the vertices (0, d1/2) and (b, d1/2). The bottom corners get 45-degree
            // vertices, and the top corners get none.
            pP = new double[] {
			lP[0] + r, lP[1], lP[2],
			lP[0] + r * (1 - f), lP[1] + r * (1 - f), lP[2],
			lP[0], lP[1] + r, lP[2],
			lP[0], lP[1] + (d1 - d) / 2, lP[2],
			lP[0] + b / 2 - l * Math.Sin(3 * a / 4), bP[1]+l*Math.Cos(3 * a / 4), lP[2],
			lP[0] + b / 2 - l * Math.Sin(2 * a / 4), bP[1]+l*Math.Cos(2 * a / 4), lP[2],
			lP[0] + b / 2 - l * Math.Sin(1 * a / 4), bP[1]+l*Math.Cos(1 * a / 4), lP[2],
			lP[0] + b / 2 - l * Math.Sin(0 * a / 4), bP[1]+l*Math.Cos(0 * a / 4), lP[2],
			lP[0] + b / 2 + l * Math.Sin(1 * a / 4), bP[1]+l*Math.Cos(1 * a / 4), lP[2],
			lP[0] + b / 2 + l * Math.Sin(2 * a / 4), bP[1]+l*Math.Cos(2 * a / 4), lP[2],
			lP[0] + b / 2 + l * Math.Sin(3 * a / 4), bP[1]+l*Math.Cos(3 * a / 4), lP[2],

			lP[0]+b, lP[1] + (d1 - d) / 2, lP[2],
			lP[0] + b, lP[1] + r, lP[2],
			lP[0] + b - r * (1 - f), lP[1] + r * (1 - f), lP[2],
			lP[0] + b - r, lP[1] , lP[2]
			};

            lP[1] = bP[1] + bD / 2;
            lP[0] = bP[0] + (b - c) / 2;
            // Outer ring with rounded top corners, running down to Ol on both sides. The radius-l
            // circle is sampled at multiples of beta/4.
            pH = new double[] {
			lP[0] + r, lP[1], lP[2],
			lP[0] + r * (1 - f), lP[1] - r * (1 - f), lP[2],
			lP[0], lP[1] - r, lP[2],
			lP[0], Ol, lP[2],
			bP[0] + b / 2 - l * Math.Sin(3 * beta / 4), bP[1]+l*Math.Cos(3 * beta / 4), lP[2],
			bP[0] + b / 2 - l * Math.Sin(2 * beta / 4), bP[1]+l*Math.Cos(2 * beta / 4), lP[2],
			bP[0] + b / 2 - l * Math.Sin(1 * beta / 4), bP[1]+l*Math.Cos(1 * beta / 4), lP[2],
			bP[0] + b / 2 - l * Math.Sin(0 * beta / 4), bP[1]+l*Math.Cos(0 * beta / 4), lP[2],
			bP[0] + b / 2 + l * Math.Sin(1 * beta / 4), bP[1]+l*Math.Cos(1 * beta / 4), lP[2],
			bP[0] + b / 2 + l * Math.Sin(2 * beta / 4), bP[1]+l*Math.Cos(2 * beta / 4), lP[2],
			bP[0] + b / 2 + l * Math.Sin(3 * beta / 4), bP[1]+l*Math.Cos(3 * beta / 4), lP[2],

			lP[0] + c, Ol, lP[2],
			lP[0] + c, lP[1] - r, lP[2],
			lP[0] + c - r * (1 - f), lP[1] - r * (1 - f), lP[2],
			lP[0] + c - r, lP[1] , lP[2]
			};
            double [] pHP;
            // This boundary follows the step. From ((b-c)/2, OL) it takes the RO circle from gamma
            // on the left, in thirds, to beta on the right, in quarters, then goes up the right
            // edge. The sample at beta already lies on that edge, so there is no vertex at Ol
            // there.
            pHP = new double[] {
			lP[0] + r, lP[1], lP[2],
			lP[0] + r * (1 - f), lP[1] - r * (1 - f), lP[2],
			lP[0], lP[1] - r, lP[2],
			lP[0], OL, lP[2],
			bP[0] + b / 2 - RO * Math.Sin(3 * gamma / 3), bP[1]+RO*Math.Cos(3 * gamma / 3), lP[2],
			bP[0] + b / 2 - RO * Math.Sin(2 * gamma / 3), bP[1]+RO*Math.Cos(2 * gamma / 3), lP[2],
			bP[0] + b / 2 - RO * Math.Sin(1 * gamma / 3), bP[1]+RO*Math.Cos(1 * gamma / 3), lP[2],
			bP[0] + b / 2 - RO * Math.Sin(0 * beta / 4), bP[1]+RO*Math.Cos(0 * beta / 4), lP[2],
			bP[0] + b / 2 + RO * Math.Sin(1 * beta / 4), bP[1]+RO*Math.Cos(1 * beta / 4), lP[2],
			bP[0] + b / 2 + RO * Math.Sin(2 * beta / 4), bP[1]+RO*Math.Cos(2 * beta / 4), lP[2],
			bP[0] + b / 2 + RO * Math.Sin(3 * beta / 4), bP[1]+RO*Math.Cos(3 * beta / 4), lP[2],
			bP[0] + b / 2 + RO * Math.Sin(4 * beta / 4), bP[1]+RO*Math.Cos(4 * beta / 4), lP[2],

			lP[0] + c, lP[1] - r, lP[2],
			lP[0] + c - r * (1 - f), lP[1] - r * (1 - f), lP[2],
			lP[0] + c - r, lP[1] , lP[2]
			};

            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(pP, "ansi31", hatchScale, 0);
            idObject.Add(id);
            // The upper half is hatched with the stepped boundary. pH is used only after
            // mirroring.
            id = bCAD.createHatch(pHP, "ansi31", hatchScale, 0);
            idObject.Add(id);
            pP = mirrorX(bP, pP);
            id = bCAD.createHatch(pP, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);
            pH = mirrorX(bP, pH);
            id = bCAD.createHatch(pH, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);
        }
        /// <summary>
        /// This has the same arc and ring layout as drawShBearingsFull, but without rounded
        /// corners, hatching or the RO step.
        /// </summary>
        private void drawShBearingsSimp(double[] bP, double d, double d1, double bD, double b, double c, double r)
        {
            idObject.Clear();
            setSolidLine();
            double l = Math.Sqrt(d1 * d1 + b * b) / 2;
            double a = Math.Asin(b / 2 / l);
            bP[0] += b / 2;
            id = bCAD.createArcA(bP, l, Const.M_Pi_2 - a, Const.M_Pi_2 + a);
            idObject.Add(id);
            bP[0] -= b / 2;
            double[] lP;
            double[] tP;
            lP = new double[3] { bP[0], bP[1] + d1 / 2, bP[2] };
            tP = new double[3] { bP[0], bP[1] + d / 2, bP[2] };
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[0] = tP[0] += b;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            lP[0] = bP[0]; tP[0] = bP[0] + b;
            tP[1] = lP[1] = bP[1] + d / 2;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            double Ol = bP[1] + Math.Sqrt(l * l - c * c / 4);
            lP[1] = Ol;
            tP[1] = bP[1] + bD / 2;
            lP[0] = tP[0] = bP[0] + (b - c) / 2;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[0] = lP[0] += c;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);
            tP[1] = lP[1] = bP[1] + bD / 2;
            // lP[0] returns to (b-c)/2, so the top line spans the full width c.
            lP[0] -= c;
            id = bCAD.createLine(lP, tP);
            idObject.Add(id);

            mirrorX(bP);
        }
    }
}
