/*
 * Draws three needle-bearing series (254000, 354000 and 940) as bCAD entities for a bearing at
 * base point bP, with inner diameter d, outer diameter bD, width b and corner radius r. Each
 * public draw*Bearings method switches on view: 1 gives the full drawing, 2 the simplified one and
 * 3 the symbolic one. A full method clears idObject and derives the ring and needle proportions
 * from d, bD and b. It then draws the outline on one side of bP, calls mirrorX(bP), adds a cone
 * hole in the outer ring, and finishes with thin-line hatches whose mirrored copies are built
 * point by point; each id it assigns is added to idObject. The simplified and symbolic views reuse
 * the 74000 and 1000 series routines.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;


namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings: DrawObject
    {
        //254000 Подшипники игольчатые однорядные
        private void draw254000BearingsFull(double[] bP, double d, double bD,  double b, double r)
        {

            // The shared idObject list is emptied first, so after the call it holds only the ids
            // added by this drawing.
            idObject.Clear();
            setSolidLine();

            // delta1 is the whole radial gap between the d and bD circles, which is later split
            // into delta and deltar with delta + deltar == delta1.
            double delta1 = (bD - d) / 2;
            double D1 = 0.71 * b;
            // Outer-ring thickness. Example: d=20, bD=30, b=10 gives D1=7.1 and delta ≈ (3.687 −
            // 5)/(0.1475 − 1) ≈ 1.54.
            double delta = ((d + bD) / 6 / D1 * Math.PI - (bD - d) / 2) / (Math.PI / 3 / D1 - 1);
            // Needle height. With the numbers above, deltar ≈ 5 − 1.54 = 3.46, so bD/2 − delta
            // equals d/2 + deltar and the needle top meets the ring bore.
            double deltar = delta1 - delta;
            // Gap at each end between the needle of length D1 and the bearing face. With b=10 it
            // is (10 − 7.1)/2 = 1.45.
            double dist = (b - D1) / 2;

            // The outer diameter is passed before the inner one in this call.
            drawNeedleContur(bP, bD, d, b, r);

            // Needle rectangle D1 long and deltar high, starting dist in from the face and resting
            // on the d/2 line.
            double[] bP2 = new double[3] { bP[0] + dist, bP[1] + d / 2, bP[2] };
            id = bCAD.createRect(bP2, D1, deltar);
            idObject.Add(id);

            // Two short lines at height d/2 + 0.9·deltar, from each face to the needle ends. This
            // is the same level where the ring hatch below turns inward.
            double[] bP3 = new double[3] { bP[0], bP[1] + d / 2 + 0.9 * deltar, bP[2] };
            bP2[1] = bP3[1];
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            // Moves to the right face and to the right needle end at b − dist.
            bP3[0] += b;
            bP2[0] = bP[0] + b - dist;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            // Small end piece 0.7·dist wide and 0.5·deltar high, from x = 0.3·dist to dist and
            // centred on the needle's mid-height bP[1] + bD/2 − delta − deltar/2. pnts4 repeats
            // this rectangle for hatching.
            bP2[0] = bP[0] + dist * 0.3;
            bP2[1] = bP[1] + bD / 2 - delta - deltar / 2 + 0.25 * deltar;
            id = bCAD.createRect(bP2, 0.7 * dist, -0.5 * deltar);
            idObject.Add(id);

            // 0.3·dist + b − 0.6·dist = b − 0.3·dist; the negative width makes the right piece
            // extend leftward to b − dist, mirroring the left one.
            bP2[0] += b - 0.6 * dist;
            id = bCAD.createRect(bP2, -0.7 * dist, -0.5 * deltar);
            idObject.Add(id);


            // Vertical lines at x = 0.3·dist and b − 0.3·dist, from the lower edge of the end
            // pieces down to the d/2 line.
            bP2[0] = bP3[0] = bP[0] + dist * 0.3;
            bP3[1] = bP[1] + d / 2;
            bP2[1] = bP[1] + bD / 2 - delta - deltar / 2 - 0.25 * deltar;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP2[0] = bP3[0] += b - 0.6 * dist;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            // Mirrors the geometry drawn so far relative to bP; the cone hole drawn next is not
            // mirrored.
            mirrorX(bP);

            bP2[0] = bP[0] + b / 2;
            bP2[1] = bP[1] + bD / 2;
            // The cone hole size is 2, or 3 when bD is strictly above 30; bD = 30 still gives 2.
            double d1 = 2;
            if (bD > 30) d1 = 3;
            drawConeHole(bP2, d1, delta);


            bP2[0] = bP[0];
            bP2[1] = bP[1] + bD / 2;
            // Each rounded outer corner is approximated by two segments through the arc's 45°
            // point, offset r·(1 − cos45) from the corner. With r=1 the offset is about 0.293.
            double cos45 = Const.cosM_Pi_4;
            // Outer-ring section: down the left face to d/2 + 0.9·deltar, along the top with both
            // corners, down the right face, in to b − dist, up to the ring bore bP[1] + bD/2 −
            // delta, across to dist, and back down.
            double[] pnts2 = new double[3 * 12] {bP2[0], bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0], bP2[1] - r, bP2[2],
                bP2[0] + r * (1 - cos45), bP2[1] - r * (1 - cos45), bP2[2],
                bP2[0] + r, bP2[1], bP2[2],
                bP2[0] + b - r, bP2[1], bP2[2],
                bP2[0] + b - r * (1 - cos45), bP2[1] - r * (1 - cos45), bP2[2],
                bP2[0] + b, bP2[1] - r, bP2[2],
                bP2[0] + b, bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0] + b - dist, bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0] + b - dist, bP2[1] - delta, bP2[2],
                bP2[0] + dist, bP2[1] - delta, bP2[2],
                bP2[0] + dist, bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2] };
            // Outline of the cone hole in the ring: 2·d1 wide at the outer surface, narrowing to
            // d1 at depth d1/2, then straight down to depth delta. With d1=2 it spans b/2 ± 2,
            // then b/2 ± 1.
            double[] pnts3 = new double[3 * 6] { bP2[0] + b / 2 - d1, bP2[1], bP2[2],
                bP2[0] + b / 2 - d1 / 2, bP2[1] - d1 / 2, bP2[2],
                bP2[0] + b / 2 - d1 / 2, bP2[1] - delta, bP2[2],
                bP2[0] + b / 2 + d1 / 2, bP2[1] - delta, bP2[2],
                bP2[0] + b / 2 + d1 / 2, bP2[1] - d1 / 2, bP2[2],
                bP2[0] + b / 2 + d1, bP2[1], bP2[2]};
            // The left end-piece rectangle drawn earlier, repeated as a closed point list so it
            // can be hatched and mirrored.
            double[] pnts4 = new double[4 * 3] { bP2[0] + dist * 0.3, bP2[1] - delta - deltar / 2 + 0.25 * deltar, bP2[2],
                bP2[0] + dist * 0.3, bP2[1] - delta - deltar / 2 - 0.25 * deltar, bP2[2],
                bP2[0] + dist, bP2[1] - delta - deltar / 2 - 0.25 * deltar, bP2[2],
                bP2[0] + dist, bP2[1] - delta - deltar / 2 + 0.25 * deltar, bP2[2]};

            
            // The hatches are drawn with thin lines after all contour lines.
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(pnts2, "ansi31", hatchScale, 0);
            // The hole is cut only from this first ring hatch, because the cone hole exists only
            // on the unmirrored side.
            bCAD.createHatchHole(pnts3, id);
            idObject.Add(id);

            // The mirrored ring section is hatched at π/2 so the two sides differ.
            pnts2 = mirrorX(bP, pnts2);
            id = bCAD.createHatch(pnts2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);


            // End pieces use half the hatch scale.
            id = bCAD.createHatch(pnts4, "ansi31", hatchScale / 2, 0); ;
            idObject.Add(id);

            pnts4 = mirrorX(bP, pnts4);
            id = bCAD.createHatch(pnts4, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);


            // bP2[0] becomes the bearing's mid-width, the axis that mirrorY reflects the left end
            // piece about to get the right one.
            bP2[0] = bP[0] + b / 2;
            pnts4 = mirrorY(bP2, pnts4);

            id = bCAD.createHatch(pnts4, "ansi31", hatchScale / 2, 0); ;
            idObject.Add(id);

            // The four end-piece hatches alternate angles 0, π/2, 0, π/2, so each mirrorX copy is
            // hatched at π/2.
            pnts4 = mirrorX(bP, pnts4);
            id = bCAD.createHatch(pnts4, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);

        }

        //254000 Подшипники игольчатые однорядные
        private void draw254000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            // The simplified view reuses the 74000 series drawing with the same arguments.
            draw74000BearingsSimp(bP, d, bD, b, r);
        }

        //254000 Подшипники игольчатые однорядные
        private void draw254000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            // The symbolic view reuses the 1000 series drawing.
            draw1000BearingsSymb(bP, d, bD, b, r);
        }





        public virtual void draw354000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            // A view value other than 1, 2 or 3 draws nothing, and idObject is left as it was.
            switch (view)
            {
                case 1: //основное	
                    draw354000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2: //упрощенное
                    draw354000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3: //условное
                    draw354000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }

        //354000 Подшипники игольчатые однорядные
        private void draw354000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {

            // The proportions and first steps match the 254000 drawing; the differences are at the
            // needle ends and in the ring outline.
            idObject.Clear();
            setSolidLine();

            double delta1 = (bD - d) / 2;
            double D1 = 0.71 * b;
            double delta = ((d + bD) / 6 / D1 * Math.PI - (bD - d) / 2) / (Math.PI / 3 / D1 - 1);
            double deltar = delta1 - delta;
            double dist = (b - D1) / 2;

            drawNeedleContur(bP, bD, d, b, r);

            double[] bP2 = new double[3] { bP[0] + dist, bP[1] + d / 2, bP[2] };
            id = bCAD.createRect(bP2, D1, deltar);
            idObject.Add(id);

            // Unlike the 254000 version, the lines at 0.9·deltar run only from 0.3·dist to dist
            // and from b − dist to b − 0.3·dist. The faces are closed by pnts1 instead.
            double[] bP3 = new double[3] { bP[0] + dist * 0.3, bP[1] + d / 2 + 0.9 * deltar, bP[2] };
            bP2[1] = bP3[1];
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP3[0] += b - 0.6 * dist;
            bP2[0] = bP[0] + b - dist;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);


            bP2[0] = bP[0] + dist * 0.3;
            bP2[1] = bP[1] + bD / 2 - delta - deltar / 2 + 0.25 * deltar;
            id = bCAD.createRect(bP2, 0.7 * dist, -0.5 * deltar);
            idObject.Add(id);

            bP2[0] += b - 0.6 * dist;
            id = bCAD.createRect(bP2, -0.7 * dist, -0.5 * deltar);
            idObject.Add(id);


            bP2[0] = bP3[0] = bP[0] + dist * 0.3;
            bP3[1] = bP[1] + d / 2;
            bP2[1] = bP[1] + bD / 2 - delta - deltar / 2 - 0.25 * deltar;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP2[0] = bP3[0] += b - 0.6 * dist;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            // End piece at the left face: from (0, d/2 + deltar/2) across to 0.3·dist, up to
            // 0.3·dist above the 0.9·deltar level, then sloping back to the face at that level.
            double[] pnts1 = { bP[0], bP[1] + d / 2 + deltar / 2, bP[2],
                              bP[0] + dist * 0.3, bP[1] + d / 2 + deltar / 2, bP[2],
                              bP[0] + dist * 0.3, bP[1] + d / 2 + 0.9 * deltar + dist*0.3 , bP[2],
                              bP[0], bP[1] + d / 2 + 0.9 * deltar, bP[2]};
            id = bCAD.createPLine(pnts1);
            idObject.Add(id);

            bP2[0] = bP[0] + b / 2;
            // Reflects the end piece about the mid-width x = bP[0] + b/2 to get the right-face
            // copy.
            pnts1 = mirrorY(bP2, pnts1);
            id = bCAD.createPLine(pnts1);
            idObject.Add(id);

            mirrorX(bP);

            bP2[0] = bP[0] + b / 2;
            bP2[1] = bP[1] + bD / 2;
            double d1 = 2;
            if (bD > 30) d1 = 3;
            drawConeHole(bP2, d1, delta);


            bP2[0] = bP[0];
            bP2[1] = bP[1] + bD / 2;
            double cos45 = Const.cosM_Pi_4;
            // Like the 254000 ring outline, but at each face it rises 0.3·dist at x = 0.3·dist and
            // b − 0.3·dist. That shares the sloped edge of pnts1, so the ring and end-piece
            // hatches meet. The last point repeats the first.
            double[] pnts2 = new double[3 * 17] {bP2[0], bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0], bP2[1] - r, bP2[2],
                bP2[0] + r * (1 - cos45), bP2[1] - r * (1 - cos45), bP2[2],
                bP2[0] + r, bP2[1], bP2[2],
                bP2[0] + b - r, bP2[1], bP2[2],
                bP2[0] + b - r * (1 - cos45), bP2[1] - r * (1 - cos45), bP2[2],
                bP2[0] + b, bP2[1] - r, bP2[2],
                bP2[0] + b, bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0] + b - 0.3 * dist, bP2[1] - delta - deltar / 2 + 0.4 * deltar + 0.3*dist, bP2[2],
                bP2[0] + b - 0.3 * dist, bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0] + b - dist, bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0] + b - dist, bP2[1] - delta, bP2[2],
                bP2[0] + dist, bP2[1] - delta, bP2[2],
                bP2[0] + dist, bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0] + 0.3 * dist, bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2],
                bP2[0] + 0.3 * dist, bP2[1] - delta - deltar / 2 + 0.4 * deltar + 0.3*dist, bP2[2],
                bP2[0], bP2[1] - delta - deltar / 2 + 0.4 * deltar, bP2[2]};
            double[] pnts3 = new double[3 * 6] { bP2[0] + b / 2 - d1, bP2[1], bP2[2],
                bP2[0] + b / 2 - d1 / 2, bP2[1] - d1 / 2, bP2[2],
                bP2[0] + b / 2 - d1 / 2, bP2[1] - delta, bP2[2],
                bP2[0] + b / 2 + d1 / 2, bP2[1] - delta, bP2[2],
                bP2[0] + b / 2 + d1 / 2, bP2[1] - d1 / 2, bP2[2],
                bP2[0] + b / 2 + d1, bP2[1], bP2[2]};
            double[] pnts4 = new double[4 * 3] { bP2[0] + dist * 0.3, bP2[1] - delta - deltar / 2 + 0.25 * deltar, bP2[2],
                bP2[0] + dist * 0.3, bP2[1] - delta - deltar / 2 - 0.25 * deltar, bP2[2],
                bP2[0] + dist, bP2[1] - delta - deltar / 2 - 0.25 * deltar, bP2[2],
                bP2[0] + dist, bP2[1] - delta - deltar / 2 + 0.25 * deltar, bP2[2]};
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(pnts2, "ansi31", hatchScale, 0);
            bCAD.createHatchHole(pnts3, id);
            idObject.Add(id);

            pnts2 = mirrorX(bP, pnts2);
            id = bCAD.createHatch(pnts2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);


            id = bCAD.createHatch(pnts4, "ansi31", hatchScale / 2, 0); ;
            idObject.Add(id);

            pnts4 = mirrorX(bP, pnts4);
            id = bCAD.createHatch(pnts4, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);


            bP2[0] = bP[0] + b / 2;
            pnts4 = mirrorY(bP2, pnts4);

            id = bCAD.createHatch(pnts4, "ansi31", hatchScale / 2, 0); ;
            idObject.Add(id);

            pnts4 = mirrorX(bP, pnts4);
            id = bCAD.createHatch(pnts4, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);


            // The face end pieces use a third of the hatch scale and get four copies with the same
            // 0, π/2, 0, π/2 angle pattern.
            id = bCAD.createHatch(pnts1, "ansi31", hatchScale / 3, 0);
            idObject.Add(id);

            pnts1 = mirrorX(bP, pnts1);
            id = bCAD.createHatch(pnts1, "ansi31", hatchScale / 3, Math.PI / 2);
            idObject.Add(id);

            // bP2 still holds the mid-width x set before the previous mirrorY, so this gives the
            // right-face copies.
            pnts1 = mirrorY(bP2, pnts1);
            id = bCAD.createHatch(pnts1, "ansi31", hatchScale / 3, 0);
            idObject.Add(id);

            pnts1 = mirrorX(bP, pnts1);
            id = bCAD.createHatch(pnts1, "ansi31", hatchScale / 3, Math.PI / 2);
            idObject.Add(id);

        }

        //354000 Подшипники игольчатые однорядные
        private void draw354000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            draw74000BearingsSimp(bP, d, bD, b, r);
        }

        //354000 Подшипники игольчатые однорядные
        private void draw354000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw1000BearingsSymb(bP, d, bD, b, r);
        }




        public virtual void draw940Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            // As with the other series, an unmatched view value falls through without drawing.
            switch (view)
            {
                case 1: //основное	
                    draw940BearingsFull(bP, d, bD, b, r);
                    break;
                case 2: //упрощенное
                    draw940BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3: //условное
                    draw940BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }

        //940 Подшипники игольчатые с замкнутым наружным кольцом
        private void draw940BearingsFull(double[] bP, double d, double bD, double b, double r)
        {

            idObject.Clear();
            setSolidLine();

            double delta1 = (bD - d) / 2;
            double D1 = 0.71 * b;
            double delta = ((d + bD) / 6 / D1 * Math.PI - (bD - d) / 2) / (Math.PI / 3 / D1 - 1);
            double deltar = delta1 - delta;
            double dist = (b - D1) / 2;

            drawNeedleContur(bP, bD, d, b, r);

            double[] bP2 = new double[3] { bP[0] + dist, bP[1] + d / 2, bP[2] };
            id = bCAD.createRect(bP2, D1, deltar);
            idObject.Add(id);


            // The ring bottom sits 0.2·deltar above the d/2 line at each face, and the horizontal
            // lines run from the face to 0.75·dist.
            double[] bP3 = new double[3] {bP[0], bP[1] + d / 2 + deltar*0.2, bP[2]};
            bP2[0] -= dist*0.25;
            bP2[1] = bP3[1];
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP3[0] += b;
            bP2[0] = bP[0] + b - dist * 0.75;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            // Short segments on the needle top d/2 + deltar, between the needle ends and the
            // points 0.5·dist from each face.
            bP2[1] = bP3[1] += 0.8*deltar;
            bP3[0] -= dist;
            bP2[0] = bP[0] + b - dist * 0.5;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP3[0] -= b-2*dist;
            bP2[0] = bP[0] + dist * 0.5;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            // Vertical line at x = 0.5·dist from the needle top down to mid-height d/2 +
            // 0.5·deltar; the next one is the same at b − 0.5·dist.
            bP3[0] = bP2[0];
            bP3[1] -= 0.5*deltar;

            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP3[0] = bP2[0] += (b - dist);
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            // Diagonals from the needle's top and bottom corners at b − dist meet at (b −
            // 0.5·dist, mid-height). The left end gets the same cross at 0.5·dist after the shifts
            // by b − dist and b − 2·dist.
            bP2[0] -= dist/2;

            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP2[1] -= deltar;

            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP3[0] -= (b - dist);
            bP2[0] -= (b - 2*dist);
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);

            bP2[1] += deltar;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);


            mirrorX(bP);

            bP2[0] = bP[0] + b / 2;
            bP2[1] = bP[1] + bD / 2;
            double d1 = 2;
            if (bD > 30) d1 = 3;
            drawConeHole(bP2, d1, delta);

            bP2[0] = bP[0];
            bP2[1] = bP[1] + bD / 2;
            double cos45 = Const.cosM_Pi_4;
            // bP2[1] − delta1 equals bP[1] + d/2, so the ring wraps around the needle ends down to
            // 0.2·deltar above the bore. It slopes from 0.75·dist up to 0.5·dist at mid-height and
            // runs along the needle top between the two 0.5·dist points.
            double[] pnts2 = new double[3 * 14] {bP2[0], bP2[1] - delta1 + deltar*0.2 , bP2[2],
                bP2[0], bP2[1] - r, bP2[2],
                bP2[0] + r * (1 - cos45), bP2[1] - r * (1 - cos45), bP2[2],
                bP2[0] + r, bP2[1], bP2[2],
                bP2[0] + b - r, bP2[1], bP2[2],
                bP2[0] + b - r * (1 - cos45), bP2[1] - r * (1 - cos45), bP2[2],
                bP2[0] + b, bP2[1] - r, bP2[2],
                bP2[0] + b, bP2[1] - delta1 + deltar*0.2 , bP2[2],
                bP2[0] + b - dist*0.75, bP2[1] - delta1 + deltar*0.2 , bP2[2],
                bP2[0] + b - dist*0.5, bP2[1] - delta1 + deltar*0.5, bP2[2],
                bP2[0] + b - dist*0.5, bP2[1] - delta1 + deltar , bP2[2],
                bP2[0] + dist*0.5, bP2[1] - delta1 + deltar , bP2[2],
                bP2[0] + dist*0.5, bP2[1] - delta1 + deltar*0.5, bP2[2],
                bP2[0] + dist * 0.75, bP2[1] - delta1 + deltar*0.2 , bP2[2] };
            double[] pnts3 = new double[3 * 6] { bP2[0] + b / 2 - d1, bP2[1], bP2[2],
                bP2[0] + b / 2 - d1 / 2, bP2[1] - d1 / 2, bP2[2],
                bP2[0] + b / 2 - d1 / 2, bP2[1] - delta, bP2[2],
                bP2[0] + b / 2 + d1 / 2, bP2[1] - delta, bP2[2],
                bP2[0] + b / 2 + d1 / 2, bP2[1] - d1 / 2, bP2[2],
                bP2[0] + b / 2 + d1, bP2[1], bP2[2]};

            bCAD.setLineWidth(thinLineWidth);
            // Only the ring is hatched for this series; the needle ends are outlined but not
            // hatched.
            id = bCAD.createHatch(pnts2, "ansi31", hatchScale, 0);
            bCAD.createHatchHole(pnts3, id);
            idObject.Add(id);

            pnts2 = mirrorX(bP, pnts2);
            id = bCAD.createHatch(pnts2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

        }

        //940 Подшипники игольчатые с замкнутым наружным кольцом
        private void draw940BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            // Simplified and symbolic views delegate to the 74000 and 1000 routines, like the
            // other two series.
            draw74000BearingsSimp(bP, d, bD, b, r);
        }

        //940 Подшипники игольчатые с замкнутым наружным кольцом
        private void draw940BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw1000BearingsSymb(bP, d, bD, b, r);
        }








        /// <summary>
        /// Same three-way view dispatch for the 3000 series; any other view value draws nothing.
        /// </summary>
        public virtual void draw3000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            switch (view)
            {
                case 1: //основное	
                    draw3000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2: //упрощенное
                    draw3000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3: //условное
                    draw3000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }

    }

}
