/*
 * Draws cross-section views of 880000- and 80000-series bearings into the bCAD drawing, and
 * chooses the view for those and for the 900000 series. Each public draw method picks the full
 * (1), simplified (2) or symbolic (3) drawing from its view argument and draws nothing for any
 * other value. The full views build the upper half first: ring contours, a ball circle, horizontal
 * lines beside the ball, washer polylines from getSaveWasherVert and hatched ring sections. Most
 * of those point arrays, stored as flat x,y,z triples, are then mirrored across the horizontal
 * line through bP to draw the lower half. Each created entity id is added to the shared idObject
 * list, and hatches are drawn with thinLineWidth before lineWidth is restored.
 */
using System;
using CyteRel.bCAD4;
#region using
using drarebex.geom;
using CyteRel.Plugins.ESKD;
#endregion
namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        /// <summary>
        /// Draws the full 880000 section from base point bP, bore d, diameters bD and bD1, widths b
        /// and b1 and corner radius r. It clears idObject, draws the support contour, builds the
        /// upper ball, lines, washers and hatched rings, then reflects them below bP. Local arrays
        /// alias one another (bP1 = bP6, bP2 = bP8, bP3 = bP9), so writing through one name changes
        /// the others.
        /// </summary>
        private void draw880000BearingsFull(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();
            drawSuportContur(bP, d, bD, bD1, b, b1, r);
            // D is the radial depth between the bore and the outer diameter, and D1 is the extra
            // depth out to bD1. The ball diameter D2 = 0.64D and S = 0.30D scale with it; for
            // example d = 20 and bD = 40 give D = 10, D2 = 6.4 and S = 3.
            double D = (bD - d) / 2;
            double D1 = (bD1 - bD) / 2;
            double D2 = 0.64 * D;
            double S = 0.30 * D;
            double[] bP1, bP2, bP3, bP4, bP5, bP7;
            // The ball centre lies midway between radii d/2 and bD/2, because 0.25(bD + d) = d/2 +
            // D/2.
            double[] bP6 = { bP[0] + b / 2, bP[1] + 0.25 * (bD + d), bP[2] };
            bP1 = bP6;
            id = bCAD.createCircleA(bP1, D2 / 2);
            idObject.Add(id);
            // This is the half-chord of the ball at 0.2D above or below its centre: sqrt((0.32D)²
            // − (0.2D)²) ≈ 0.25D. With D = 10, y ≈ 2.5, so the side lines end on the ball outline.
            double y = Math.Sqrt(D2 * D2 / 4 - 0.04 * D * D);
            // The height d/2 + 0.3D is 0.2D below the ball centre, matching the offset used for y,
            // so this line runs from x = 0.12b to the ball's left edge.
            double[] bP8 = { bP[0] + 0.12 * b, bP[1] + d / 2 + S, bP[2] };
            bP2 = bP8;
            double[] bP9 = { bP[0] + b / 2 - y, bP[1] + d / 2 + S, bP[2] };
            bP3 = bP9;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);
            // The chained assignment lifts both ends by 0.4D, to 0.2D above the ball centre.
            bP2[1] = bP3[1] += 0.4 * D;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);
            // 0.12b + 0.76b = 0.88b, which places the right-hand lines as the mirror of the left
            // ones about x = b/2.
            bP2[0] += b * 0.76;
            bP3[0] += 2 * y;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);
            bP2[1] = bP3[1] -= 0.4 * D;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);
            // bP1 still aliases bP6, but the ball circle is already drawn, so reusing the array no
            // longer affects it.
            bP1[0] = bP[0];
            // The washer is anchored on the left face, S/2 below the outer radius bD/2.
            bP1[1] = bP[1] + (bD - S) / 2;
            bP4 = getSaveWasherVert(bP1, D - 1.25 * S, 0.5 * S, 0.12 * b);
            id = bCAD.createPLine(bP4);
            idObject.Add(id);
            // Hatches use the thin width, and lineWidth is restored straight afterwards for the
            // outlines that follow.
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(bP4, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            // Indices 9/10 and 15/16 are the x,y of points 3 and 5 of the washer polyline. A
            // vertical line runs from point 3 to point 5's height, then a horizontal line runs to
            // point 5.
            bP1[0] = bP2[0] = bP4[9];
            bP1[1] = bP4[10];
            bP2[1] = bP4[16];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1] = bP2[1];
            bP2[0] = bP4[15];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            // The anchor moves back to the ball centre so that mirrorY reflects the washer to the
            // right side of the ball.
            bP1[0] = bP[0] + b / 2;
            bP1[1] = bP[1] + 0.25 * ( bD + d );
            bP4 = mirrorY(bP1,bP4);
            id = bCAD.createPLine(bP4);
            idObject.Add(id);
            bP1[0] = bP2[0] = bP4[9];
            bP1[1] = bP4[10];
            bP2[1] = bP4[16];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1] = bP2[1];
            bP2[0] = bP4[15];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            // bP2[0] = bP[0] + b/2 is the axis for the 2·bP2[0] − x terms in bP10, which turn the
            // right washer's x values back to the left side.
            bP2[0] = bP[0] + b / 2;
            bP1[0] = bP[0];
            bP1[1] = bP[1] + bD / 2;
            // C = cos 45°, so points such as b + r(C − 1) lie on the radius-r corner arc at 45°; r
            // = 1 puts them about 0.293 in from each edge.
            double C = drarebex.geom.Const.cosM_Pi_4;
            // This is the closed outer-ring outline. It starts D1 above bD/2, runs down the
            // reflected first three washer points and along the line bD/2 − S, rises over the
            // ball, returns along the right washer, rounds the corner and crosses out to b1. The
            // ball points sit 0.24D and 0.28D from its centre (0.0576 = 0.24², 0.0784 = 0.28²),
            // and 0.12D reaches its top at 0.32D.
            double[] bP10 = {bP1[0],bP1[1] + D1,bP1[2],
                             2 * bP2[0] - bP4[0], bP4[1], bP4[2],
                             2 * bP2[0] - bP4[3], bP4[4], bP4[5],
                             2 * bP2[0] - bP4[6], bP4[7], bP4[8],
                             bP1[0] + 0.12 * b, bP1[1] - S, bP1[2],
                             bP1[0] + b / 2 - y, bP1[1] - S, bP1[2],
                             bP1[0] + b / 2 - Math.Sqrt(D2 * D2 / 4 - 0.0576 * D * D), bP1[1] - S + 0.04 * D, bP1[2],
                             bP1[0] + b / 2 - Math.Sqrt(D2 * D2 / 4 - 0.0784 * D * D), bP1[1] - S + 0.08 * D, bP1[2],
                             bP1[0] + b / 2, bP1[1] - S + 0.12 * D, bP1[2],                                             
                             bP1[0] + b / 2 + Math.Sqrt(D2 * D2 / 4 - 0.0784 * D * D), bP1[1] - S + 0.08 * D, bP1[2],
                             bP1[0] + b / 2 + Math.Sqrt(D2 * D2 / 4 - 0.0576 * D * D), bP1[1] - S + 0.04 * D, bP1[2],
                             bP1[0] + b / 2 + y, bP1[1] - S, bP1[2],
                             bP1[0] + 0.88 * b, bP1[1] - S, bP1[2],
                             bP4[6],bP4[7],bP4[8],
                             bP4[3],bP4[4],bP4[5],        
                             bP4[0],bP4[1],bP4[2],
                             bP1[0] + b, bP1[1] - r, bP1[2],
                             bP1[0] + b + r * (C - 1), bP1[1] - r * (1 - C), bP1[2],
                             bP1[0] + b - r, bP1[1] , bP1[2],
                             bP1[0] + b1, bP1[1] , bP1[2],
                             bP1[0] + b1, bP1[1] + D1, bP1[2],
                             bP1[0] , bP1[1] + D1, bP1[2]
            };
            bP5 = bP10;
            // The outer ring is hatched at full scale and angle 0, and the right washer at half
            // scale.
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(bP5, "ansi31", hatchScale, 0);
            idObject.Add(id);
            id = bCAD.createHatch(bP4, "ansi31", hatchScale /2, 0);
            idObject.Add(id);
            // The anchor moves to the bore radius d/2 for the inner ring outline.
            bP1[1] = bP[1] + d / 2;
            // This is the inner-ring outline. It steps to 0.75S beside the washers, rounds both
            // lower corners with the 45° point and dips under the ball through the same circle
            // points as bP10, mirrored downward.
            double[] bP11 = {bP1[0] + b * 0.12, bP1[1] + S,bP1[2],
                             bP1[0] + b * 0.12, bP1[1] + S*0.75,bP1[2],
                             bP1[0], bP1[1] + S*0.75,bP1[2],
                             bP1[0], bP1[1] + r,bP1[2],
                             bP1[0] + r * (1 - C), bP1[1] + r * (1 - C),bP1[2],
                             bP1[0] + r, bP1[1], bP1[2],
                             bP1[0] + b - r, bP1[1], bP1[2],
                             bP1[0] + b + r * (C - 1), bP1[1] + r * (1 - C), bP1[2],
                             bP1[0] + b, bP1[1] + r, bP1[2],
                             bP1[0] + b, bP1[1] + S *0.75, bP1[2],
                             bP1[0] + 0.88 * b, bP1[1] + S*0.75, bP1[2],
                             bP1[0] + 0.88 * b, bP1[1] + S, bP1[2],
                             bP1[0] + b / 2 + y, bP1[1] + S, bP1[2],
                             bP1[0] + b / 2 + Math.Sqrt(D2 * D2 / 4 - 0.0576 * D * D), bP1[1] + S - 0.04 * D, bP1[2],
                             bP1[0] + b / 2 + Math.Sqrt(D2 * D2 / 4 - 0.0784 * D * D), bP1[1] + S - 0.08 * D,bP1[2],
                             bP1[0] + b / 2, bP1[1] + S - 0.12 * D, bP1[2],
                             bP1[0] + b / 2 - Math.Sqrt(D2 * D2 / 4 - 0.0784 * D * D), bP1[1] + S - 0.08 * D, bP1[2],
                             bP1[0] + b / 2 - Math.Sqrt(D2 * D2 / 4 - 0.0576 * D * D), bP1[1] + S - 0.04 * D, bP1[2],
                             bP1[0] + b / 2 - y, bP1[1] + S, bP1[2],
                             bP1[0] + 0.12 * b, bP1[1] + S, bP1[2]
            };
            bP6 = bP11;
            // Angle π/2 turns the ansi31 diagonals the other way, so the inner ring reads apart
            // from the outer one.
            id = bCAD.createHatch(bP6, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            // bP1 becomes the lower ball centre, below bP.
            bP1[0] = bP[0] + b / 2;
            bP1[1] = bP[1] - 0.25 * (bD + d);
           
            // mirrorX about bP moves the right washer below the axis. Its hatch uses π/2 where the
            // upper one used 0, so the ansi31 lines run as a mirror image.
            bP4 = mirrorX(bP,bP4);
            id = bCAD.createPLine(bP4);
            idObject.Add(id);
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(bP4, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            id = bCAD.createCircleA(bP1, D2 / 2);
            idObject.Add(id);
            // bP3 is reused as scratch here, since the upper lines drawn with it are finished.
            bP3[0] = bP2[0] = bP4[9];
            bP3[1] = bP4[10];
            bP2[1] = bP4[16];
            id = bCAD.createLine(bP3, bP2);
            idObject.Add(id);
            bP3[1] = bP2[1];
            bP2[0] = bP4[15];
            id = bCAD.createLine(bP3, bP2);
            idObject.Add(id);
            // Reflecting about the lower ball centre's vertical gives the lower-left washer.
            bP4 = mirrorY(bP1,bP4);
            id = bCAD.createPLine(bP4);
            idObject.Add(id);
            bP1[0] = bP2[0] = bP4[9];
            bP1[1] = bP4[10];
            bP2[1] = bP4[16];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1] = bP2[1];
            bP2[0] = bP4[15];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            // These lower lines sit at −(d/2 + S) and 0.4D further down, mirroring the upper ones.
            bP2[0] = bP[0] + 0.12 * b;
            bP3[0] = bP[0] + b / 2 - y;
            bP2[1] = bP3[1] = bP[1] - d / 2 - S;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);
            bP2[1] = bP3[1] -= 0.4 * D;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);
            bP2[0] = bP[0] + 0.88 * b;
            bP3[0] += 2 * y;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);
            bP2[1] = bP3[1] += 0.4 * D;
            id = bCAD.createLine(bP2, bP3);
            idObject.Add(id);
            // The ring outlines are mirrored below bP and their hatch angles are swapped against
            // the upper half: outer π/2, inner 0.
            bP5 = mirrorX(bP,bP5);
            bP6 = mirrorX(bP,bP6);
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(bP5, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = bCAD.createHatch(bP4, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
            id = bCAD.createHatch(bP6, "ansi31", hatchScale, 0);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
        }
 
        /// <summary>
        /// Draws the simplified 880000 view as the 860000 simplified drawing plus thin vertical
        /// lines at x = 0.88b, spanning d/2 to bD/2 above bP and the same span below it.
        /// </summary>
        private void draw880000BearingsSimp(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            draw860000BearingsSimp(bP, d, bD, bD1, b, b1, r);
            double[] bP1,bP2;
            double[] bP3 = {bP[0] + 0.88 * b, bP[1] + d/2, bP[2] };
            bP1 = bP3;
            double[] bP4 = {bP[0] + 0.88 * b, bP[1] + bD/2,  bP[2] };
            bP2 = bP4;
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createLine(bP2, bP1);
            idObject.Add(id);
            // bP1 aliases bP3, so subtracting d moves it from +d/2 to −d/2, while mirrorX takes
            // the outer end to its reflected height.
            bP1[1] -= d;
            bP2 = mirrorX(bP, bP2);
           id = bCAD.createLine(bP2, bP1);
           idObject.Add(id);
        }

        /// <summary>
        /// The symbolic 880000 view is drawn by the 840000 symbolic routine.
        /// </summary>
        private void draw880000BearingsSymb(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            draw840000BearingsSymb(bP,d,bD,bD1,b,b1,r);
        }

        /// <summary>
        /// View 1 draws the full section, 2 the simplified one and 3 the symbolic one, and any
        /// other value draws nothing.
        /// </summary>
        public virtual void draw80000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw80000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw80000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw80000BearingsSymb(bP, d, bD, b, r);
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Draws the full 80000 section. drawConturA outlines above bP and drawConturB below it,
        /// with a ball between them. Washers and hatched inner and outer ring sections are built on
        /// the upper side, then reflected below bP with mirrorX.
        /// </summary>
        private void draw80000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double[] bP1,bP2,bP3,bP4,bP5;
            double[] bP6 = {bP[0], bP[1] + bD / 2, bP[2]};
            bP1 = bP6;
            drawConturA(bP1, (bD - d) / 2, b, r, r, r, 0);
            double D = (bD - d) / 2;
            // The ball is smaller than in the 880000 view: D1 = 0.54D (radius 0.27D), so y =
            // sqrt(0.0729 − 0.04)·D ≈ 0.18D.
            double D1 = 0.54 * D;
            double S = 0.30 * D;
            bP1[0] = bP[0] + b / 2;
            bP1[1] = bP[1] + 0.25 * (bD + d);
            id = bCAD.createCircleA(bP1, D1 / 2);
            idObject.Add(id);
            double y = Math.Sqrt(D1 * D1 / 4 - 0.04 * D * D);
            // The side lines are drawn lower-left, lower-right, upper-right and upper-left,
            // changing only the coordinates that move each time.
            bP1[0] = bP[0] + 0.12 * b;
            bP1[1] = bP[1] + d / 2 + S;
            double[] bP7 ={bP[0] + b / 2 - y, bP1[1], bP[2] };
            bP2 = bP7;
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP2[0] += 2 *y;
            bP1[0] += b * 0.76;
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1] = bP2[1] += 0.4 * D;
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP2[0] -= 2 * y;
            bP1[0] = bP[0] + 0.12 * b;
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[0] = bP[0];
            bP1[1] = bP[1]+ (bD - S) / 2;
            bP3 = getSaveWasherVert(bP1, D - 1.25 * S, 0.5 * S, 0.12 * b);
            bCAD.setLineWidth(thinLineWidth);
            // Here the left washer is hatched before its outline is drawn, at angle π/2.
            id = bCAD.createHatch(bP3, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            id = bCAD.createPLine(bP3);
            idObject.Add(id);
            bP1[0] = bP2[0] = bP3[9];
            bP1[1] = bP3[10];
            bP2[1] = bP3[16];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1]= bP2[1];
            bP2[0] = bP3[15];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            // bP2 (alias bP7) carries the axis x = b/2 used to reflect the right washer.
            bP2[0] = bP[0] + b / 2;
            bP3 = mirrorY(bP2,bP3);
            id = bCAD.createPLine(bP3);
            idObject.Add(id);
            bP1[0] = bP2[0] = bP3[9];
            bP1[1] = bP3[10];
            bP2[1] = bP3[16];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1] = bP2[1];
            bP2[0] = bP3[15];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[0] = bP[0];
            bP1[1] = bP[1] + d/2;
            // This inner-ring outline matches bP11 in the 880000 view but wraps the smaller ball.
            // Offsets 0.2233D and 0.2466D from the ball centre square to about 0.0498 and 0.0608,
            // and 0.07D reaches its top at 0.27D.
            double C = drarebex.geom.Const.cosM_Pi_4;
            double[] bP8 = {
                           bP1[0] + 0.12 * b, bP1[1] + S,bP1[2],
                           bP1[0] + 0.12 * b, bP1[1] + S * 0.75,bP1[2],
                           bP1[0], bP1[1] + S * 0.75,bP1[2],
                           bP1[0], bP1[1] + r,bP1[2],
                           bP1[0] + r*(1 - C), bP1[1] + r*(1 - C),bP1[2],
                           bP1[0] + r, bP1[1], bP1[2],
                           bP1[0] + b - r, bP1[1], bP1[2],
                           bP1[0] + b + r * (C - 1), bP1[1] + r*(1 - C), bP1[2],
                           bP1[0] + b, bP1[1] + r, bP1[2],
                           bP1[0] + b, bP1[1] + S * 0.75, bP1[2],
                           bP1[0] + 0.88 * b, bP1[1] + S * 0.75, bP1[2],
                           bP1[0] + 0.88 * b, bP1[1] + S, bP1[2],
                           bP1[0] + b / 2 + y, bP1[1] + S, bP1[2],
                           bP1[0] + b / 2 + Math.Sqrt(D1 * D1 / 4 - 0.0498 * D * D), bP1[1] + S - 0.0233 * D, bP1[2],
                           bP1[0] + b / 2 + Math.Sqrt(D1 * D1 / 4 - 0.0608 * D * D), bP1[1] + S - 0.0466 * D,bP1[2],
                           bP1[0] + b / 2 , bP1[1] + S - 0.070 * D, bP1[2],
                           bP1[0] + b / 2 - Math.Sqrt(D1 * D1 / 4 - 0.0608 * D * D), bP1[1] + S - 0.0466 * D, bP1[2],
                           bP1[0] + b / 2 - Math.Sqrt(D1 * D1 / 4 - 0.0498 * D * D), bP1[1] + S - 0.0233 * D,bP1[2],
                           bP1[0] + b / 2 - y, bP1[1] + S, bP1[2],
                           bP1[0] + 0.12 * b, bP1[1] + S, bP1[2]
            };
            bP4 = bP8;
            bCAD.setLineWidth(thinLineWidth);
            id =bCAD.createHatch(bP4, "ansi31", hatchScale, 0);
            idObject.Add(id);
            id = bCAD.createHatch(bP3, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
            // This outer-ring outline starts on the left edge r below bD/2. It follows the
            // reflected left washer, the groove over the ball and the right washer, then rounds
            // both top corners.
            bP1[1] = bP[1] + bD / 2;
            bP2[0] = bP[0] + b / 2;
            double[] bP9 = {
                           bP1[0], bP1[1] - r, bP1[2],
                           2 * bP2[0] - bP3[0], bP3[1], bP3[2],
                           2 * bP2[0] - bP3[3], bP3[4], bP3[5],
                           2 * bP2[0] - bP3[6], bP3[7], bP3[8],                        
                           bP1[0] + 0.12 * b, bP1[1] - S, bP1[2],
                           bP1[0] + b / 2 - y, bP1[1] - S, bP1[2],
                           bP1[0] + b / 2 - Math.Sqrt(D1 * D1 / 4 - 0.0498 * D * D), bP1[1] - S + 0.0233 * D, bP1[2],
                           bP1[0] + b / 2 - Math.Sqrt(D1 * D1 / 4 - 0.0608 * D * D), bP1[1] - S + 0.0466 * D, bP1[2],
                           bP1[0] + b / 2, bP1[1] - S + 0.07 * D, bP1[2], 
                           bP1[0] + b / 2 + Math.Sqrt(D1 * D1 / 4 - 0.0608 * D * D), bP1[1] - S + 0.0466 * D, bP1[2],
                           bP1[0] + b / 2 + Math.Sqrt(D1 * D1 / 4 - 0.0498 * D * D), bP1[1] - S + 0.0233 * D, bP1[2],
                           bP1[0] + b / 2 + y, bP1[1] - S, bP1[2],
                           bP1[0] + 0.88 * b, bP1[1] - S, bP1[2],
                           bP1[0] + 0.88 * b, bP1[1] - S * 0.75, bP1[2],
                           bP3[6], bP3[7], bP3[8],
                           bP3[3], bP3[4], bP3[5],        
                           bP3[0], bP3[1], bP3[2],
                           bP1[0] + b, bP1[1] - r, bP1[2],
                           bP1[0] + b + r*(C - 1), bP1[1] - r*(1 - C), bP1[2],
                           bP1[0] + b - r, bP1[1], bP1[2],
                           bP1[0] + r, bP1[1] , bP1[2],
                           bP1[0] + r * (1 - C), bP1[1] - r * (1 - C), bP1[2],
                           bP1[0], bP1[1] - r, bP1[2]
            };
            bP5 = bP9;
            id = bCAD.createHatch(bP5, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            // The lower half starts with drawConturB at −bD/2.
            bP1[0] = bP[0];
            bP1[1] = bP[1] - bD / 2;
            drawConturB(bP1, (bD - d) / 2, b, r, r, r, 0);
            bP1[0] = bP[0] + b / 2;
            bP1[1] = bP[1] - 0.25 * (bD + d);
            id = bCAD.createCircleA(bP1, D1 / 2);
            idObject.Add(id);
            // The lower side lines are drawn at −(d/2 + S) and 0.4D below that, in the same order
            // as the upper ones.
            bP1[0] = bP[0] + 0.12 * b;
            bP1[1] = bP[1] - (d / 2 + S);
            bP2[0] = bP[0] + b / 2 - y;
            bP2[1]= bP1[1] ;
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP2[0] += 2 * y;
            bP1[0] += b * 0.76;
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1] = bP2[1] -= 0.4 * D;
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP2[0] -= 2 * y;
            bP1[0] = bP[0] + 0.12 * b;
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            // The right washer is reflected below bP. Its hatch angles are swapped against the
            // upper half: inner π/2, outer 0, washer 0.
            bP3 = mirrorX(bP,bP3);
            id = bCAD.createPLine(bP3);
            idObject.Add(id);
            bP1[0] = bP2[0] = bP3[9];
            bP1[1] = bP3[10];
            bP2[1] = bP3[16];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1] = bP2[1];
            bP2[0] = bP3[15];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP4 = mirrorX(bP,bP4);
            bP5 = mirrorX(bP,bP5);
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(bP4, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = bCAD.createHatch(bP3, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            id = bCAD.createHatch(bP5, "ansi31", hatchScale, 0);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            // The lower washer is reflected about x = b/2 to give the lower-left one.
            bP1[0] = bP[0] + b / 2;
            bP3 = mirrorY(bP1,bP3);
            id = bCAD.createPLine(bP3);
            idObject.Add(id);
            bP1[0] = bP2[0] = bP3[9];
            bP1[1] = bP3[10];
            bP2[1] = bP3[16];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bP1[1] = bP2[1];
            bP2[0] = bP3[15];
            id = bCAD.createLine(bP1, bP2);
            idObject.Add(id);
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(bP3, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
        }
        
        /// <summary>
        /// Draws the simplified 80000 view as the 60000 simplified drawing plus thin vertical lines
        /// at x = 0.12b from d/2 to bD/2, repeated below bP.
        /// </summary>
        private void draw80000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            draw60000BearingsSimp(bP, d, bD, b, r);
            double[] bP1,bP2;
            double[] bP3 ={bP[0] + 0.12 * b, bP[1] + d/2, bP[2] };
            bP1 = bP3;
            double [] bP4 = {bP[0] + 0.12 * b, bP[1] + bD/2, bP[2] };
            bP2 = bP4;
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createLine(bP2,bP1);
            idObject.Add(id);
            bP1[1] -= d;
            bP2 = mirrorX(bP,bP2);
            id = bCAD.createLine(bP2,bP1);
            idObject.Add(id);
        }

        /// <summary>
        /// The symbolic 80000 view reuses the 60000 symbolic drawing.
        /// </summary>
        private void draw80000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw60000BearingsSymb(bP,d,bD,b,r);
        }

        /// <summary>
        /// This is the same view selector for the 900000 series, which also passes the width b1.
        /// </summary>
        public virtual void draw900000Bearings(double[] bP, double d, double bD, double b, double b1, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw900000BearingsFull(bP, d, bD, b, b1, r);
                    break;
                case 2:
                    draw900000BearingsSimp(bP, d, bD, b, b1, r);
                    break;
                case 3:
                    draw900000BearingsSymb(bP,d,bD,b,b1,r);
                    break;
                default: break;
            }
        }

    }
}
