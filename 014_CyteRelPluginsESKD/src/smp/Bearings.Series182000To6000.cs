/*
 * Draws the cross-section of a bearing in one of three levels of detail (full, simplified,
 * symbolic) for the 182000, 162000 and 6000 series, as part of the Bearings drawing object. The
 * public methods take a view code (1 full, 2 simplified, 3 symbolic) and pass the same base point
 * and sizes to a private builder; any other code draws nothing. Each builder clears idObject, sets
 * the solid line and draws the upper half relative to bP, with x along the width b and y measured
 * from bP[1] using d and bD as diameters. Every created entity id goes into idObject, then
 * mirrorX(bP) is called. Full views also build hatch polygons as flat x,y,z triples, hatch each
 * one, pass it through mirrorX(bP, array) and hatch the result at an angle π/2 apart.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        /// <summary> Построение полного изображения подшипника 182000 </summary>
        private void draw182000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            // Starts a fresh id list, so ids from an earlier draw call on this object are dropped
            // and only this drawing's entities are collected.
            idObject.Clear();
            setSolidLine();
            // shariy_1 is half the ring thickness (bD - d)/2 and serves as the roller side. rrr
            // splits what is left of the width into three equal gaps, so gap+roller+gap+roller+gap
            // fills b. Example: d=20, bD=40, b=14 gives shariy=5, rrr=(14-10)/3≈1.333 and t=3.2.
            // Since t = 0.64·shariy, the later heights land on roller edges.
            double shariy_1 = 0.25 * (bD - d);
            double shariy = shariy_1;
            double rrr = (b - 2 * shariy) / 3;
            double t = 0.16 * (bD - d);
            double R = r / 2;
            double[] A, B;
            double alf, cR, sR, c1;
            double[] hatch, hatch1;
            #region Контур подшипника
            // A starts at the top-left corner of the outer diameter, and the contour helper gets
            // the ring thickness (bD-d)/2 as its height.
            A = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawAngleContur(A, (bD - d) / 2, b, r);
            #endregion
            #region Сферы подшипника
            // Each roller is a square with its top-left corner at the mid-radius 0.25·(bD+d) plus
            // half a side, drawn with a negative height so it is centred on the mid-radius. For
            // the example, the mid-radius is 15 and the square runs from y=17.5 down to 12.5 above
            // bP[1].
            A[0] = bP[0] + rrr;
            A[1] = bP[1] + 0.25 * (bD + d) + shariy_1 / 2;
            id = bCAD.createRect(A, shariy, -shariy_1);
            idObject.Add(id);
            // Shifts right by one side plus one gap, to x = 2·rrr + shariy, for the second roller.
            A[0] += shariy_1 + rrr;
            id = bCAD.createRect(A, shariy, -shariy_1);
            idObject.Add(id);
            // Joins the top-right corner of the first roller to the top-left corner of the second
            // (A still holds it), at the roller-top height.
            B = new double[3] { bP[0] + shariy + rrr, bP[1] + 0.25 * (bD + d) + shariy_1 / 2, bP[2] };
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Continues the roller-top line outward toward x = r on the left and x = b - r on the
            // right, stopping short of the rounded corners.
            A[0] = bP[0] + rrr;
            B[0] = bP[0] + r;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = bP[0] + b - rrr;
            B[0] = bP[0] + b - r;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Slanted line from (b - r, roller top) down to the right edge. The target height bD/2
            // - t + 0.14·shariy equals the roller top (example: 20 - 3.2 + 0.7 = 17.5), so the end
            // lies R = r/2 above it.
            A[0] = bP[0] + b - r;
            B[0] += r;
            B[1] = bP[1] + bD / 2 - t + 0.14 * shariy_1 + R;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Subtracting b moves B to the left edge, giving the mirror-image slant from x = r.
            B[0] -= b;
            A[0] = bP[0] + r;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Line at height d/2 + t, drawn in three pieces that skip each roller's width. d/2 + t
            // lies 0.14·shariy above the roller bottom (example: 13.2 against 12.5).
            A[1] = B[1] = bP[1] + d / 2 + t;
            A[0] = bP[0];
            B[0] = bP[0] + rrr;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = B[0] + shariy;
            B[0] = bP[0] + 2 * rrr + shariy;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = B[0] + shariy;
            B[0] = bP[0] + b;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Vertical lines at x = b - r and x = r, from the d/2 + t line up to the roller-top
            // height.
            A[0] = B[0] -= r;
            B[1] = bP[1] + bD / 2 - t + 0.14 * shariy;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = B[0] = bP[0] + r;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            #endregion
            // Called once the outline ids are in idObject and before any hatch is created.
            mirrorX(bP);
            #region Штриховка подшипника
            A[0] = bP[0];
            A[1] = bP[1] + d / 2;
            // tan(alf) = 1/24, so the bottom edge of the inner polygon rises by (b - r)/24 across
            // the width (about 0.54 for b=14, r=1). sR and cR are the x and y offsets where the
            // corner arc of radius r meets that slope.
            alf = Math.Atan(1 / 24.0);
            sR = r * Math.Sin(alf);
            cR = r - r * Math.Cos(alf);
            // c1 sets the middle point of each rounded corner at r·(1 - c1) from both edges.
            c1 = Const.cosM_Pi_4;
            // Polygon of 16 points (48 values) for the inner-ring section between the bore d/2 and
            // height t. Under each roller the outline dips from t down to the roller bottom, so
            // the roller squares are left out of the hatch.
            hatch = new double[48] {	
				A[0], A[1] + t, A[2],
				A[0], A[1]+r, A[2],
				A[0] + r*(1-c1), A[1] + r*(1-c1), A[2], 
				A[0] + r-sR, A[1] + cR, A[2], 
				A[0] + b - r + sR, A[1] + (b - r + sR)*Math.Tan(alf), A[2], 
				A[0] + b - r*(1-c1), A[1] + r*(1-c1) +(b - r)*Math.Tan(alf), A[2],
				A[0] + b, A[1] + r +(b - r)*Math.Tan(alf), A[2],
				A[0] + b, A[1] + t, A[2],
				A[0]+b-rrr, A[1] + t, A[2],
				A[0]+b-rrr, bP[1] + 0.25 * (bD + d) - shariy_1/2, A[2],
				A[0]+b-rrr-shariy, bP[1] + 0.25*(bD + d) - shariy_1/2, A[2],
				A[0]+b-rrr-shariy, A[1] + t, A[2],
				A[0]+rrr+shariy, A[1] + t, A[2],
				A[0]+rrr+shariy, bP[1] + 0.25*(bD + d) - shariy_1/2, A[2],
				A[0]+rrr, bP[1] + 0.25*(bD + d) - shariy_1/2, A[2],
				A[0]+rrr, A[1] + t, A[2],
			};
            // The outer-ring polygon is built from the outer diameter downward. It has 11 points
            // (33 values), running from the rounded corners to the slanted ends and the roller-top
            // line.
            A[1] = bP[1] + bD / 2;
            hatch1 = new double[33] {
				A[0] + r, A[1], A[2],
				A[0] + r*(1-c1), A[1]-r*(1-c1), A[2],
				A[0], A[1] - r, A[2],
				A[0], A[1] - t + 0.14*shariy + R, A[2],
				A[0] + r, bP[1] + 0.25*(bD + d) + shariy_1/2, A[2],
				A[0] + rrr, bP[1] + 0.25*(bD + d) + shariy_1/2, A[2],
				A[0]+b-r, bP[1] + 0.25*(bD + d) + shariy_1/2, A[2],
				A[0]+b, A[1] - t + 0.14*shariy + R, A[2],
				A[0]+b, A[1] - r, A[2],
				A[0]+b-r*(1-c1), A[1]-r*(1-c1), A[2],
				A[0]+b-r, A[1], A[2],
			};
            // Set only after the outline, so the solid contour keeps its width and only the
            // hatches use thinLineWidth.
            bCAD.setLineWidth(thinLineWidth);
            // The inner polygon is hatched at 0 and its mirrored copy at π/2, so the two halves
            // get hatching in different directions. The outer polygon follows the same pattern.
            id = bCAD.createHatch(hatch, "ansi31", hatchScale, 0);
            idObject.Add(id);
            hatch = mirrorX(bP, hatch);
            id = bCAD.createHatch(hatch, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = bCAD.createHatch(hatch1, "ansi31", hatchScale, 0);
            idObject.Add(id);
            hatch1 = mirrorX(bP, hatch1);
            id = bCAD.createHatch(hatch1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            #endregion
        }

        /// <summary> Построение упрощенного изображения подшипника 182000 </summary>
        private void draw182000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            // Simplified view: the plain ring contour plus a small roller symbol centred on the
            // width, drawn in the upper half and then passed to mirrorX.
            idObject.Clear();
            setSolidLine();
            double[] A, B;
            double t, a, R;
            A = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawAngleConturSimp(A, (bD - d) / 2, b, r);
            B = new double[3];
            // t is the ring thickness, a = 0.3t the symbol height and R = 0.5t half its width.
            // Example: t=10 gives a 10×3 rectangle whose top is 1.8 above the mid-radius and whose
            // bottom is 1.2 below it.
            t = (bD - d) / 2;
            a = 0.3 * t;
            R = 0.5 * t;
            A[0] = bP[0] + b / 2 - R;
            A[1] = bP[1] + d / 2 + t / 2 + a * 0.6;
            id = bCAD.createRect(A, 2 * R, -a);
            idObject.Add(id);
            // Vertical line through the centre of the rectangle, over its full height a.
            A[0] = B[0] = bP[0] + b / 2;
            A[1] = bP[1] + d / 2 + t / 2 + a * 0.6;
            B[1] = A[1] - a;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            B[1] = A[1] += 0.1 * t;
            A[0] = bP[0] + b / 2 - R * 1.2;
            B[0] = bP[0] + b / 2 + R * 1.2;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            mirrorX(bP);
        }

        /// <summary> Построение условного изображения подшипника 182000 </summary>
        private void draw182000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            // Symbolic view: the plain contour crossed by two diagonals.
            idObject.Clear();
            setSolidLine();
            double alf;
            double[] A, B;
            A = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawAngleConturSimp(A, (bD - d) / 2, b, r);
            // The first diagonal runs from the top-left corner (bD/2) to the right edge at d/2 +
            // b/24, i.e. the bore line raised by slope 1:24.
            B = new double[3] { bP[0] + b, bP[1] + d / 2 + b * Math.Tan(alf = Math.Atan(1 / 24.0)), bP[2] };
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // The second diagonal runs from (bP[0], d/2) to the top-right corner (bD/2),
            // completing the cross.
            B[1] = A[1];
            A[1] = bP[1] + d / 2;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            mirrorX(bP);
        }

        /// <summary> Построение изображения подшипника 162000 </summary>
        public virtual void draw162000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            // View codes other than 1–3 fall through, leaving idObject untouched.
            switch (view)
            {
                case 1: draw162000BearingsFull(bP, d, bD, b, r); break;
                case 2: draw162000BearingsSimp(bP, d, bD, b, r); break;
                case 3: draw162000BearingsSymb(bP, d, bD, b, r); break;
            }
        }

        /// <summary> Построение полного изображения подшипника 162000 </summary>
        private void draw162000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            // Same sizes and rollers as the 182000 full view, but the roles flip. The cage line
            // runs at the roller bottom, the slanted ends go down toward the inner ring, and the
            // broken line at bD/2 - t lies near the outer ring.
            idObject.Clear();
            setSolidLine();
            double shariy_1 = 0.25 * (bD - d);
            double shariy = shariy_1;
            double rrr = (b - 2 * shariy) / 3;
            double t = 0.16 * (bD - d);
            double R = r / 2;
            double[] A, B;
            double alf, cR, sR, c1;
            double[] hatch, hatch1;
            #region Контур подшипника
            A = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawAngleContur(A, (bD - d) / 2, b, r);
            #endregion
            #region Сферы подшипника
            A[0] = bP[0] + rrr;
            A[1] = bP[1] + 0.25 * (bD + d) + shariy_1 / 2;
            id = bCAD.createRect(A, shariy, -shariy_1);
            idObject.Add(id);
            A[0] += shariy_1 + rrr;
            id = bCAD.createRect(A, shariy, -shariy_1);
            idObject.Add(id);
            // B takes the roller-bottom height (mid-radius - shariy/2), and A is moved onto it, so
            // the connecting line joins the two rollers' bottoms.
            B = new double[3] { bP[0] + shariy + rrr, bP[1] + 0.25 * (bD + d) - shariy_1 / 2, bP[2] };
            A[1] = B[1];
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = bP[0] + rrr;
            B[0] = bP[0] + r;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = bP[0] + b - rrr;
            B[0] = bP[0] + b - r;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = bP[0] + b - r;
            B[0] += r;
            // The end height is d/2 + t - 0.14·shariy, which equals the roller bottom (example: 10
            // + 3.2 - 0.7 = 12.5), lowered by R.
            B[1] = bP[1] + d / 2 + t - 0.14 * shariy_1 - R;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            B[0] -= b;
            A[0] = bP[0] + r;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Line at bD/2 - t, split around both rollers as in the 182000 view. It lies
            // 0.14·shariy below the roller top (16.8 against 17.5).
            A[1] = B[1] = bP[1] + bD / 2 - t;
            A[0] = bP[0];
            B[0] = bP[0] + rrr;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = B[0] + shariy;
            B[0] = bP[0] + 2 * rrr + shariy;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] = B[0] + shariy;
            B[0] = bP[0] + b;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Unlike the 182000 view, no vertical lines at x = r and x = b - r are drawn before
            // mirrorX is called.
            mirrorX(bP);
            #endregion
            #region Штриховка подшипника
            A[0] = bP[0];
            A[1] = bP[1] + d / 2;
            alf = Math.Atan(1 / 24.0);
            sR = r * Math.Sin(alf);
            cR = r - r * Math.Cos(alf);
            c1 = Const.cosM_Pi_4;
            // The inner-ring polygon of 10 points has no notches. Its top follows the slanted
            // lines, down to t - 0.14·shariy - R at the edges.
            hatch = new double[30] {	
				A[0], A[1] + t - 0.14 * shariy_1 - R, A[2],
				A[0], A[1]+r, A[2],
				A[0] + r*(1-c1), A[1] + r*(1-c1), A[2], 
				A[0] + r-sR, A[1] + cR, A[2], 
				A[0] + b - r + sR, A[1] + (b - r + sR)*Math.Tan(alf), A[2], 
				A[0] + b - r*(1-c1), A[1] + r*(1-c1) +(b - r)*Math.Tan(alf), A[2],
				A[0] + b, A[1] + r +(b - r)*Math.Tan(alf), A[2],
				A[0] + b, A[1] + t - 0.14 * shariy_1 - R, A[2],
				A[0]+b-r, A[1] + t - 0.14 * shariy_1, A[2],
				A[0]+r, A[1] + t - 0.14 * shariy_1, A[2],
			};
            A[1] = bP[1] + bD / 2;
            // The outer-ring polygon of 17 points rises by 0.14·shariy at each roller position.
            // That height equals the roller top, so the rollers stay unhatched.
            hatch1 = new double[51] {
				A[0] + r, A[1], A[2],
				A[0] + r*(1-c1), A[1]-r*(1-c1), A[2],
				A[0], A[1] - r, A[2],
				A[0], A[1] - t, A[2],
				A[0] + rrr, A[1] - t, A[2],
				A[0] + rrr, A[1] - t + 0.14*shariy_1, A[2],
				A[0] + rrr+shariy, A[1] - t + 0.14*shariy_1, A[2],
				A[0] + rrr+shariy, A[1] - t, A[2],
				A[0] + 2*rrr+shariy, A[1] - t, A[2],
				A[0] + 2*rrr+shariy, A[1] - t + 0.14*shariy_1, A[2],
				A[0]+ 2*rrr+2*shariy, A[1] - t + 0.14*shariy_1, A[2],
				A[0]+ 2*rrr+2*shariy, A[1] - t, A[2],
				A[0]+b-rrr, A[1] - t, A[2],
				A[0]+b, A[1] - t, A[2],
				A[0]+b, A[1] - r, A[2],
				A[0]+b-r*(1-c1), A[1]-r*(1-c1), A[2],
				A[0]+b-r, A[1], A[2],
			};
            bCAD.setLineWidth(thinLineWidth);
            // Here the inner polygon is hatched at π/2 first and its mirror at 0, the reverse of
            // the 182000 view; the outer polygon keeps 0 then π/2.
            id = bCAD.createHatch(hatch, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            hatch = mirrorX(bP, hatch);
            id = bCAD.createHatch(hatch, "ansi31", hatchScale, 0);
            idObject.Add(id);
            id = bCAD.createHatch(hatch1, "ansi31", hatchScale, 0);
            idObject.Add(id);
            hatch1 = mirrorX(bP, hatch1);
            id = bCAD.createHatch(hatch1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            #endregion
        }
        
        /// <summary>
        /// The simplified and symbolic 162000 views are drawn exactly as for 182000.
        /// </summary>
        private void draw162000BearingsSimp(double[] bP, double d, double bD, double b, double r) { draw182000BearingsSimp(bP, d, bD, b, r); }

        private void draw162000BearingsSymb(double[] bP, double d, double bD, double b, double r) { draw182000BearingsSymb(bP, d, bD, b, r); }

        /// <summary> Построение изображения подшипника 6000 </summary>
        public virtual void draw6000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            // Same view codes as the other dispatchers; an unmatched code draws nothing.
            switch (view)
            {
                case 1: draw6000BearingsFull(bP, d, bD, b, r); break;
                case 2: draw6000BearingsSimp(bP, d, bD, b, r); break;
                case 3: draw6000BearingsSymb(bP, d, bD, b, r); break;
            }
        }

        /// <summary> Построение полного изображения подшипника 6000 </summary>
        private void draw6000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double[] A;
            double DRR, Drr, ddR, sqrt, rrr, R;
            double[] hatch, hatch1;
            double sR_4;
            #region Контур подшипника
            A = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawConturA(A, (bD - d) / 2, b, r, r, r, 0);
            #endregion
            // DRR is the ring thickness, ddR = 0.64·DRR the ball diameter, Drr = 0.3·DRR the ring
            // height and R = Drr/2. sqrt is the half-chord where the line d/2 + Drr, 0.2·DRR below
            // the ball centre, cuts the ball. Example: DRR=10 gives radius 3.2, distance 2 and
            // sqrt ≈ 2.50.
            DRR = (bD - d) / 2;
            ddR = 0.64 * DRR;
            Drr = 0.3 * DRR;
            R = Drr / 2;
            sqrt = Math.Sqrt(ddR * ddR / 4 - 0.04 * DRR * DRR);
            A[0] = bP[0] + b / 2;
            A[1] = bP[1] + 0.25 * (bD + d);
            id = bCAD.createCircleA(A, ddR / 2);
            idObject.Add(id);
            // The inner-ring line at d/2 + Drr is drawn as a left and a right segment that stop at
            // the two ends of that chord.
            A[0] = bP[0];
            A[1] = bP[1] + d / 2 + Drr;
            var B = new double[3] { bP[0] + b / 2 - sqrt, bP[1] + d / 2 + Drr, bP[2] };
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[0] += b;
            B[0] += 2 * sqrt;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Only the left segment of the outer-ring line at bD/2 - Drr is drawn. The right side
            // gets the stepped outline below.
            A[0] -= b;
            B[0] -= 2 * sqrt;
            A[1] = B[1] = bP[1] + bD / 2 - Drr;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Height on the ball circle at a horizontal offset of 0.15·b from its centre;
            // Math.Sqrt yields NaN unless ddR/2 ≥ 0.15·b. From x = b/2 + 0.6·ddR, a line runs left
            // to that point on the ball.
            A[1] = B[1] = bP[1] + d / 2 + DRR / 2 + Math.Sqrt(ddR * ddR / 4 - 0.0225 * b * b);
            B[0] = bP[0] + b / 2 + 0.15 * b;
            A[0] = bP[0] + b / 2 + ddR / 2 + 0.1 * ddR;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Vertical line from that step up to bD/2 - Drr + R, then a horizontal line from there
            // to the right edge.
            B[0] = A[0];
            B[1] = bP[1] + bD / 2 - Drr + R;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            A[1] = B[1];
            A[0] = bP[0] + b;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Vertical line at x = b/2 + 0.6·ddR, from the inner-ring line up to the step height.
            A[1] = bP[1] + d / 2 + Drr;
            B[1] = bP[1] + d / 2 + DRR / 2 + Math.Sqrt(ddR * ddR / 4 - 0.0225 * b * b);
            B[0] = A[0] = bP[0] + b / 2 + ddR / 2 + 0.1 * ddR;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            mirrorX(bP);
            #region  Штриховка подшипника
            A[0] = bP[0];
            A[1] = bP[1] + d / 2;
            sR_4 = Const.cosM_Pi_4;
            // The inner-ring polygon traces the ball's lower edge through circle points 0.2, 0.24,
            // 0.28 and 0.32·DRR below the centre. 0.0576 and 0.0784 are 0.24² and 0.28², and
            // 0.32·DRR is the radius, so the middle point is the ball's bottom. The last point
            // repeats the first.
            hatch = new double[48] {	
				A[0], A[1] + Drr, A[2],
				A[0], A[1]+r, A[2],
				A[0] + r*(1-sR_4), A[1] + r*(1-sR_4), A[2], 
				A[0] + r, A[1], A[2], 
				A[0] + b - r, A[1], A[2], 
				A[0] + b + r*(sR_4 - 1), A[1] + r*(1-sR_4), A[2], 
				A[0] + b, A[1]+r, A[2], 
				A[0] + b, A[1]+Drr, A[2], 
				A[0]+b/2 + sqrt, A[1]+Drr, A[2], 
				A[0]+b/2 + Math.Sqrt(ddR*ddR/4-0.0576*DRR*DRR), A[1] + Drr - 0.04*DRR, A[2], 
				A[0]+b/2 + Math.Sqrt(ddR*ddR/4-0.0784*DRR*DRR), A[1]+Drr - 0.08*DRR, A[2], 
				A[0]+b/2, A[1] + Drr - 0.12*DRR, A[2], 
				A[0] + b/2 - Math.Sqrt(ddR*ddR/4-0.0784*DRR*DRR), A[1] + Drr - 0.08*DRR, A[2], 
				A[0]+b/2 - Math.Sqrt(ddR*ddR/4-0.0576*DRR*DRR), A[1] + Drr - 0.04*DRR, A[2], 
				A[0]+b/2 - sqrt, A[1]+Drr, A[2], 
				A[0], A[1]+Drr, A[2], 
			};
            A[1] = bP[1] + bD / 2;
            // The outer-ring polygon follows the ball's upper edge to the right-hand point at
            // 0.08·DRR, then cuts across to the two step points drawn at 355–367. It returns
            // around the rounded corners to its start.
            hatch1 = new double[51] {
				A[0], A[1] - r, A[2],
				A[0], A[1]-Drr, A[2],
				A[0] + b/2 - sqrt, A[1]-Drr, A[2], 
				A[0] + b/2 - Math.Sqrt(ddR*ddR/4-0.0576*DRR*DRR), A[1]-Drr + 0.04*DRR, A[2], 
				A[0] + b/2 - Math.Sqrt(ddR*ddR/4-0.0784*DRR*DRR), A[1]-Drr + 0.08*DRR, A[2], 
				A[0] + b/2, A[1]-Drr + 0.12*DRR, A[2], 
				A[0] + b/2 + Math.Sqrt(ddR*ddR/4-0.0784*DRR*DRR), A[1]-Drr + 0.08*DRR, A[2], 
				bP[0] + b/2 + 0.15*b, bP[1] + d / 2 + DRR / 2 + Math.Sqrt(ddR * ddR / 4 - 0.0225 * b * b), A[2],
				bP[0] + b/2 + ddR/2 + 0.1*ddR, bP[1] + d / 2 + DRR / 2 + Math.Sqrt(ddR * ddR / 4 - 0.0225 * b * b), A[2],
				A[0] + b/2 + ddR/2 + 0.1*ddR, A[1]-Drr + R, A[2], 
				A[0]+b, A[1]-Drr + R, A[2], 
				A[0]+b, A[1]-r, A[2], 
				A[0]+b + r*(sR_4 - 1), A[1]-r*(1-sR_4), A[2], 
				A[0]+b-r, A[1], A[2], 
				A[0]+r, A[1], A[2], 
				A[0]+r*(1-sR_4), A[1]-r*(1-sR_4), A[2], 
				A[0], A[1]-r, A[2], 
			};
            bCAD.setLineWidth(thinLineWidth);
            // Inner polygon at 0 with its mirror at π/2; outer polygon at π/2 with its mirror at
            // 0.
            id = bCAD.createHatch(hatch, "ansi31", hatchScale, 0);
            idObject.Add(id);
            hatch = mirrorX(bP, hatch);
            id = bCAD.createHatch(hatch, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = bCAD.createHatch(hatch1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            hatch1 = mirrorX(bP, hatch1);
            id = bCAD.createHatch(hatch1, "ansi31", hatchScale, 0);
            idObject.Add(id);
            #endregion
        }

        /// <summary> Построение упрощенного изображения подшипника 6000 </summary>
        private void draw6000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double[] A, B;
            double DRR, ddR;
            #region Контур подшипника
            A = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            // The contour is drawn with zero corner sizes, so it has no roundings.
            drawConturASimp(A, (bD - d) / 2, b, 0, 0, 0);
            #endregion
            DRR = (bD - d) / 2;
            ddR = 0.5 * DRR;
            A[0] = bP[0] + b / 2;
            A[1] = bP[1] + d / 2 + DRR / 2;
            id = bCAD.createCircleA(A, ddR / 2);
            idObject.Add(id);
            B = new double[3] { bP[0] + b / 2 + ddR * 0.6, bP[1] + d / 2 + DRR / 2 + ddR / 2, bP[2] };
            A[1] = B[1];
            A[0] = bP[0] + b / 2 - ddR * 0.6;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            // Vertical line at the left end of the top line, running down a full ddR to the level
            // of the ball's bottom.
            B[0] = A[0];
            A[1] -= ddR;
            id = bCAD.createLine(A, B);
            idObject.Add(id);
            mirrorX(bP);
        }

        /// <summary> Построение условного изображения подшипника 6000 </summary>
        private void draw6000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            // The symbolic 6000 view is produced by draw0000BearingsSymb with the same arguments.
            draw0000BearingsSymb(bP, d, bD, b, r);
        }

        /// <summary> Построение изображения подшипника 36000 </summary>
        public virtual void draw36000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            // Dispatches the 36000 series with the same view codes; an unmatched code draws
            // nothing.
            switch (view)
            {
                case 1: draw36000BearingsFull(bP, d, bD, b, r); break;
                case 2: draw36000BearingsSimp(bP, d, bD, b, r); break;
                case 3: draw36000BearingsSymb(bP, d, bD, b, r); break;
            }
        }
    }
}
