/*
 * Draws bearing cross-sections for the 12000, 32000, 42000 and 52000 series through the bCAD API.
 * It also holds the dispatcher for the 62000 series. Each public drawNNNNNBearings method takes a
 * base point, bore d, outer diameter bD, width b (plus b1 for 52000 and 62000), corner radius r
 * and a view code, and picks the full, simplified or symbolic drawing. The full drawings work out
 * ring and roller proportions from the section height bD - d. They draw one half of the section,
 * call mirrorX(bP), then build hatch polygons and hatch each one and its mirrored copy. Every
 * created entity id goes into the shared idObject list, which each drawing method clears first.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.ESKD.smp {
    /// <summary>
    /// Class for drawning bearings.
    /// </summary>
    public partial class Bearings : DrawObject {

        /// <summary>
        /// 12000 bearings drawning
        /// </summary>
        /// <param name="bP">bearing orginbase point</param>
        /// <param name="d">d</param>
        /// <param name="bD">bD</param>
        /// <param name="b">b</param>
        /// <param name="r">r</param>
        private void draw12000BearingsFull(double[] bP, double d, double bD, double b, double r) {
            // Clearing first means idObject ends up holding only the ids of entities created by
            // this call.
            idObject.Clear();
            setSolidLine();
            // All proportions scale with the radial section size bD - d. For example, d = 20, bD =
            // 52 and b = 15 give b1 = c1 = 8, x = 3.5, h = 5.12, h1 = 3.2 and h2 = 16.
            double b1 = 0.25 * (bD - d);
            double c1 = b1;
            double x = (b - c1) / 2;
            double h = 0.16 * (bD - d);
            double h1 = 0.10 * (bD - d);
            double h2 = (bD - d) / 2;
            double[] P1, P2; 
            double cosPi4;
            double[] hatchP1, hatchP2;

            //point defining
 
            P1 = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            
            // The contour starts at the corner on the outer diameter (bP[0], bP[1] + bD/2), with
            // section height (bD - d)/2 and width b. r is passed for each of the three rounding
            // arguments.
            drawConturA(P1, (bD - d) / 2, b, r, r, r);
            //dynamic shape
            P1[0] = bP[0] + x;
            // The roller rectangle is c1 wide and b1 high, drawn downward from this top edge.
            // 0.25*(bD + d) is the radial midpoint of the section, so the roller is centred
            // radially. It is centred axially by the offset x = (b - c1)/2. With the example
            // numbers the top is at 18 + 4 = 22 above bP and the bottom at 14.
            P1[1] = bP[1] + 0.25 * (bD + d) + b1 / 2;

            id = bCAD.createRect(P1, c1, -b1);
            idObject.Add(id);

            // This is the inner boundary of the outer ring at depth h below the outer diameter. It
            // runs from the left face to the roller's left edge.
            P2 = new double[3] { bP[0] + x, bP[1] + bD / 2 - h, bP[2] };

            P1[1] = P2[1];
            P1[0] = bP[0];

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            // x + c1 equals b - x, so P2 now sits on the roller's right edge and P1 on the right
            // face.
            P2[0] += c1;
            P1[0] += b;
            P1[1] = bP[1] + bD / 2 - h1;
            // On the right side, the outer ring boundary is a slanted line. It runs from depth h1
            // at the face to the roller's top edge, because (h2 - b1)/2 is exactly the gap between
            // the outer diameter and the roller top (4 in the example).
            P2[1] = bP[1] + bD / 2 - (h2 - b1) / 2;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            // The inner ring boundary is a straight line at height h above the bore on both sides
            // of the roller. This right-hand segment and the next left-hand one share this y.
            P1[1] = P2[1] = bP[1] + d / 2 + h;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            P2[0] -= c1;
            P1[0] -= b;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            //upper half bearing
            //mirror
            mirrorX(bP);

            // The hatch polygons are built after mirrorX(bP), so they are not part of that mirror.
            // They are mirrored separately below with the array overload.
            P1[0] = bP[0];
            P1[1] = bP[1] + d / 2;

            cosPi4 = Const.cosM_Pi_4;

            // Inner ring section as flat x, y, z triples, traced around the ring. Each rounded
            // corner of radius r is approximated by one point at 45 degrees, offset r -
            // r*cos(pi/4) from both edges. The notch between x and b - x follows the roller's
            // bottom edge.
            hatchP1 = new double[]{
                P1[0], P1[1] + h, P1[2],
                P1[0], P1[1] + r, P1[2],
                P1[0] + r - r * cosPi4, P1[1] + r - r * cosPi4, P1[2],
                P1[0] + r, P1[1], P1[2],
                P1[0] + b - r, P1[1], P1[2],
                P1[0] + b - r + r * cosPi4, P1[1] + r - r * cosPi4, P1[2],
                P1[0] + b, P1[1] + r, P1[2],
                P1[0] + b, P1[1] + h, P1[2],
                P1[0] + b - x, P1[1] + h, P1[2],
                P1[0] + b - x, P1[1] + (h2 - b1) / 2, P1[2],
                P1[0] + x, P1[1] + (h2 - b1) / 2, P1[2],
                P1[0] + x, P1[1] + h, P1[2]
            };


            P1[1] = bP[1] + bD / 2;

            // Outer ring section, starting at the top-left rounding. Its right side drops only to
            // h1 and joins the roller top with the same slant as the line drawn above.
            hatchP2 = new double[] {
                P1[0] + r, P1[1], P1[2],
                P1[0] + r - r * cosPi4, P1[1] - r + r * cosPi4, P1[2],
                P1[0], P1[1] - r, P1[2],
                P1[0], P1[1] - h, P1[2],
                P1[0] + x, P1[1] - h, P1[2],
                P1[0] + x, P1[1] - (h2 - b1) / 2, P1[2],
                P1[0] + b - x, P1[1] - (h2 - b1) / 2, P1[2],
                P1[0] + b, P1[1] - h1, P1[2],
                P1[0] + b, P1[1] - r, P1[2],
                P1[0] + b - r + r * cosPi4, P1[1] - r + r * cosPi4, P1[2],
                P1[0] + b - r, P1[1], P1[2]
            };

            //draw hatch
            //hole bearing
            bCAD.setLineWidth(thinLineWidth);
            // The width switches to thin only after the outline and its mirror are drawn, so the
            // hatches are thin while the contour keeps the solid setting.
            id = bCAD.createHatch(hatchP1, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP1 = mirrorX(bP, hatchP1);
            // The mirrored copy of each hatch is drawn with an extra angle argument of pi/2,
            // unlike the unmirrored one.
            id = bCAD.createHatch(hatchP1, "ansi31", hatchScale, Math.PI/2);
            idObject.Add(id);
            //upper half bearing
            id = bCAD.createHatch(hatchP2, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP2 = mirrorX(bP, hatchP2);
            id = bCAD.createHatch(hatchP2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            
        }

        
        /// <summary>
        /// 12000 Bearings simple
        /// </summary>
        /// <param name="bP">bearing orginbase point</param>
        /// <param name="d">d</param>
        /// <param name="bD">bD</param>
        /// <param name="b">b</param>
        /// <param name="r">r</param>
        private void draw12000BearingsSimp(double[] bP, double d, double bD, double b, double r) {
            // The simplified 12000 view reuses the 2000-series simplified drawing with the same
            // arguments.
            draw2000BearingsSimp(bP, d, bD, b, r);
        }

        /// <summary>
        /// The symbolic 12000 view reuses the 0000-series symbolic drawing with the same arguments.
        /// </summary>
        private void draw12000BearingsSymb(double[] bP, double d, double bD, double b, double r) {
            draw0000BearingsSymb(bP, d, bD, b, r);
        }

        /// <summary>
        /// 32000 bearings drawning
        /// </summary>
        /// <param name="bP">bearing orginbase point</param>
        /// <param name="d">d</param>
        /// <param name="bD">bD</param>
        /// <param name="b">b</param>
        /// <param name="r">r</param>
        /// <param name="view">view</param>
        public virtual void draw32000Bearings(double[] bP, double d, double bD, double b, double r, int view) {
            // View codes: 1 gives the full section, 2 the simplified view and 3 the symbolic view.
            // Any other value draws nothing and leaves idObject untouched.
            switch (view) {
                case (1):
                    draw32000BearingsFull(bP, d, bD, b, r);
                    break;
                case (2):
                    draw32000BearingsSimp(bP, d, bD, b, r);
                    break;
                case (3):
                    draw32000BearingsSymb(bP, d, bD, b, r);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The proportions and roller rectangle match the 12000 drawing. Here the outer ring is
        /// straight at depth h on both sides, and the inner ring slopes on both sides.
        /// </summary>
        private void draw32000BearingsFull(double[] bP, double d, double bD, double b, double r) {
            idObject.Clear();
            setSolidLine();
            double b1 = 0.25 * (bD - d);
            double c1 = b1;
            double x = (b - c1) / 2;
            double h = 0.16 * (bD - d);
            double h1 = 0.10 * (bD - d);
            double h2 = (bD - d) / 2;
            double[] P1, P2;
            double cosPi4;
            double[] hatchP1, hatchP2;

            //point defining

            P1 = new double[3] { bP[0], bP[1] + bD/2, bP[2] };

            drawConturA(P1, (bD - d) / 2, b, r, r, r);
            //dynamic shape
            P1[0] = bP[0] + x;
            P1[1] = bP[1] + 0.25 * (bD + d) + b1 / 2;

            id = bCAD.createRect(P1, c1, -b1);
            idObject.Add(id);

            P2 = new double[3] { bP[0] + x, bP[1] + bD / 2 - h, bP[2] };

            P1[1] = P2[1];
            P1[0] = bP[0];

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);
            
            // Both outer ring segments lie at depth h, so this right-hand line reuses P2's y
            // unchanged.
            P2[0] += c1;
            P1[0] += b;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            // The inner ring rises from h1 at the face to the roller's bottom edge at (h2 - b1)/2
            // above the bore. This slant is drawn on the right here and mirrored on the left by
            // the next line.
            P1[1] = bP[1] + d / 2 + h1;
            P2[1] = bP[1] + d / 2 + (h2 - b1) / 2;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            P2[0] -= c1;
            P1[0] -= b;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            //upper half bearing
            //mirror
            mirrorX(bP);

            P1[0] = bP[0];
            P1[1] = bP[1] + bD / 2;

            cosPi4 = Const.cosM_Pi_4;

            // In this drawing hatchP1 is the outer ring: a flat rectangle-like band from the outer
            // diameter down to depth h, with the roller's top edge notched in. The 45-degree
            // points stand in for the r roundings.
            hatchP1 = new double[]{
                P1[0],P1[1] - h, P1[2],
                P1[0],P1[1] - r, P1[2],               
                P1[0] + r - r * cosPi4,P1[1] - r + r * cosPi4, P1[2],
                P1[0] + r, P1[1], P1[2],
                P1[0] + b - r, P1[1], P1[2],
                P1[0] + b - r + r * cosPi4, P1[1] - r + r * cosPi4, P1[2],
                P1[0] + b, P1[1] - r,P1[2],
                P1[0] + b, P1[1] - h,P1[2],
                P1[0] + b - x, P1[1] - h, P1[2],
                P1[0] + b - x, P1[1] - (h2 - b1) / 2, P1[2],
                P1[0] + x, P1[1] - (h2 - b1) / 2, P1[2],
                P1[0] + x, P1[1] - h, P1[2]
            };

            P1[1] = bP[1] + d / 2;

            // This is the inner ring polygon. Both sides slope from h1 at the faces to the roller
            // bottom, matching the two slanted lines above.
            hatchP2 = new double[] {
                P1[0] + r, P1[1], P1[2],
                P1[0] + r - r * cosPi4, P1[1] + r - r * cosPi4, P1[2],
                P1[0], P1[1] + r, P1[2],
                P1[0], P1[1] + h1, P1[2],
                P1[0] + x, P1[1] + (h2 - b1) / 2, P1[2],
                P1[0] + b - x, P1[1] + (h2 - b1) / 2, P1[2],
                P1[0] + b, P1[1] + h1, P1[2],
                P1[0] + b, P1[1] + r, P1[2],
                P1[0] + b - r + r * cosPi4, P1[1] + r - r * cosPi4, P1[2],
                P1[0] + b - r, P1[1], P1[2]
            };

            //draw hatch
            //hole bearing
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(hatchP1, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP1 = mirrorX(bP, hatchP1);
            id = bCAD.createHatch(hatchP1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            //upper half bearing
            id = bCAD.createHatch(hatchP2, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP2 = mirrorX(bP, hatchP2);
            id = bCAD.createHatch(hatchP2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

        }

        private void draw32000BearingsSimp(double[] bP, double d, double bD, double b, double r) {
            draw2000BearingsSimp(bP, d, bD, b, r);
        }

        private void draw32000BearingsSymb(double[] bP, double d, double bD, double b, double r) {
            draw0000BearingsSymb(bP, d, bD, b, r);
        }


        /// <summary>
        /// 42000 bearings drawning
        /// </summary>
        /// <param name="bP">bearing orginbase point</param>
        /// <param name="d">d</param>
        /// <param name="bD">bD</param>
        /// <param name="b">b</param>
        /// <param name="r">r</param>
        /// <param name="view">view</param>
        public virtual void draw42000Bearings(double[] bP, double d, double bD, double b, double r, int view) {
            switch (view) {
                case (1):
                    draw42000BearingsFull(bP, d, bD, b, r);
                    break;
                case (2):
                    draw42000BearingsSimp(bP, d, bD, b, r);
                    break;
                case (3):
                    draw42000BearingsSymb(bP, d, bD, b, r);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The outer ring matches the 32000 drawing. The inner ring combines both forms: a straight
        /// shoulder at height h on the left and a slant from h1 on the right.
        /// </summary>
        private void draw42000BearingsFull(double[] bP, double d, double bD, double b, double r) {
            idObject.Clear();
            setSolidLine();
            double b1 = 0.25 * (bD - d);
            double c1 = b1;
            double x = (b - c1) / 2;
            double h = 0.16 * (bD - d);
            double h1 = 0.10 * (bD - d);
            double h2 = (bD - d) / 2;
            double[] P1, P2;
            double cosPi4;
            double[] hatchP1, hatchP2;

            //point defining

            P1 = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };

            drawConturA(P1, (bD - d) / 2, b, r, r, r);
            //dynamic shape
            P1[0] = bP[0] + x;
            P1[1] = bP[1] + 0.25 * (bD + d) + b1 / 2;

            id = bCAD.createRect(P1, c1, -b1);
            idObject.Add(id);

            P2 = new double[3] { bP[0] + x, bP[1] + bD / 2 - h, bP[2] };

            P1[1] = P2[1];
            P1[0] = bP[0];

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            P2[0] += c1;
            P1[0] += b;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            // This is the right-hand slant of the inner ring, from h1 at the face to the roller's
            // bottom edge.
            P1[1] = bP[1] + d / 2 + h1;
            P2[1] = bP[1] + d / 2 + (h2 - b1) / 2;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            // P1 and P2 are moved onto the shoulder height h before being shifted left by b and
            // c1. This gives the straight left segment from the face to the roller.
            P1[1] = P2[1] = bP[1] + d / 2 + h;

            P2[0] -= c1;
            P1[0] -= b;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            //upper half bearing
            //mirror
            mirrorX(bP);

            P1[0] = bP[0];
            P1[1] = bP[1] + bD / 2;

            cosPi4 = Const.cosM_Pi_4;

            hatchP1 = new double[]{
                P1[0],P1[1] - h, P1[2],
                P1[0],P1[1] - r, P1[2],               
                P1[0] + r - r * cosPi4,P1[1] - r + r * cosPi4, P1[2],
                P1[0] + r, P1[1], P1[2],
                P1[0] + b - r, P1[1], P1[2],
                P1[0] + b - r + r * cosPi4, P1[1] - r + r * cosPi4, P1[2],
                P1[0] + b, P1[1] - r,P1[2],
                P1[0] + b, P1[1] - h,P1[2],
                P1[0] + b - x, P1[1] - h, P1[2],
                P1[0] + b - x, P1[1] - (h2 - b1) / 2, P1[2],
                P1[0] + x, P1[1] - (h2 - b1) / 2, P1[2],
                P1[0] + x, P1[1] - h, P1[2]
            };

            P1[1] = bP[1] + d / 2;

            // The inner ring polygon follows the mixed profile: a flat shoulder at h from the left
            // face to x, the roller notch, then a slope down to h1 at the right face.
            hatchP2 = new double[] {
                P1[0] + r, P1[1], P1[2],
                P1[0] + r - r * cosPi4, P1[1] + r - r * cosPi4, P1[2],
                P1[0], P1[1] + r, P1[2],
                P1[0], P1[1] + h, P1[2],
                P1[0] + x, P1[1] + h, P1[2],
                P1[0] + x, P1[1] + (h2 - b1) / 2, P1[2],
                P1[0] + b - x, P1[1] + (h2 - b1) / 2, P1[2],
                P1[0] + b, P1[1] + h1, P1[2],
                P1[0] + b, P1[1] + r, P1[2],
                P1[0] + b - r + r * cosPi4, P1[1] + r - r * cosPi4, P1[2],
                P1[0] + b - r, P1[1], P1[2]
            };

            //draw hatch
            //hole bearing
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(hatchP1, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP1 = mirrorX(bP, hatchP1);
            id = bCAD.createHatch(hatchP1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            //upper half bearing
            id = bCAD.createHatch(hatchP2, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP2 = mirrorX(bP, hatchP2);
            id = bCAD.createHatch(hatchP2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            
        }

        private void draw42000BearingsSimp(double[] bP, double d, double bD, double b, double r) {
            draw2000BearingsSimp(bP, d, bD, b, r);
        }

        private void draw42000BearingsSymb(double[] bP, double d, double bD, double b, double r) {
            draw0000BearingsSymb(bP, d, bD, b, r);
        }

        
        /// <summary>
        /// 52000 bearings drawning
        /// </summary>
        /// <param name="bP">bearing orginbase point</param>
        /// <param name="d">d</param>
        /// <param name="bD">bD</param>
        /// <param name="b">b</param>
        /// <param name="b1">b1</param>
        /// <param name="r">r</param>
        /// <param name="view">view</param>
        public virtual void draw52000Bearings(double[] bP, double d, double bD, 
            double b, double b1, double r, int view) {
            // Unlike the 12000 to 42000 dispatchers, this one also passes b1 to every view.
            switch (view) {
                case (1):
                    draw52000BearingsFull(bP, d, bD, b, b1, r);
                    break;
                case (2):
                    draw52000BearingsSimp(bP, d, bD, b, b1, r);
                    break;
                case (3):
                    draw52000BearingsSymb(bP, d, bD, b, b1, r);
                    break;
                default:
                    break;
            }    
        }

        /// <summary>
        /// The ring section follows the 32000 form with sloped inner sides. A further part of width
        /// b1 and height h is added beyond the right face b, and it is hatched as a third polygon.
        /// </summary>
        private void draw52000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r) {
            idObject.Clear();
            setSolidLine();
            // The roller height is named b2 because b1 is the width parameter here. Its value
            // 0.25*(bD - d) is the same as b1 in the other series.
            double b2 = 0.25 * (bD - d);
            double c1 = b2;
            double x = (b - c1) / 2;
            double h = 0.16 * (bD - d);
            double h1 = 0.10 * (bD - d);
            double h2 = (bD - d) / 2;
            double[] P1, P2;
            double cosPi4;
            double[] hatchP1, hatchP2, hatchP3;

            //point defining

            P1 = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };

            // The contour routine also takes b1 and h, so it can outline the extra part beyond b.
            drawRolConturA(P1, (bD - d) / 2, b, b1, h, r);
            //dynamic shape
            P1[0] = bP[0] + x;
            P1[1] = bP[1] + 0.25 * (bD + d) + b2 / 2;

            id = bCAD.createRect(P1, c1, -b2);
            idObject.Add(id);

            P2 = new double[3] { bP[0] + x, bP[1] + bD / 2 - h, bP[2] };

            P1[1] = P2[1];
            P1[0] = bP[0];

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            P2[0] += c1;
            P1[0] += b;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            P1[1] = bP[1] + d / 2 + h1;
            P2[1] = bP[1] + d / 2 + (h2 - b2) / 2;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            P2[0] -= c1;
            P1[0] -= b;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            //roll
            P1[0] = bP[0] + b - x;
            // This line closes the top of the extra part at height h from the roller's right edge
            // to the face b. The vertical that follows separates it from the inner ring between h1
            // and r.
            P2[0] = bP[0] + b;
            P1[1] = P2[1] = bP[1] + d / 2 + h;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            P1[0] = P2[0] = bP[0] + b;
            P1[1] = bP[1] + d / 2 + h1;
            P2[1] = bP[1] + d / 2 + r;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            //upper half bearing
            //mirror
            mirrorX(bP);

            P1[0] = bP[0];
            P1[1] = bP[1] + bD / 2;

            cosPi4 = Const.cosM_Pi_4;

            hatchP1 = new double[]{
                P1[0],P1[1] - h, P1[2],
                P1[0],P1[1] - r, P1[2],               
                P1[0] + r - r * cosPi4,P1[1] - r + r * cosPi4, P1[2],
                P1[0] + r, P1[1], P1[2],
                P1[0] + b - r, P1[1], P1[2],
                P1[0] + b - r + r * cosPi4, P1[1] - r + r * cosPi4, P1[2],
                P1[0] + b, P1[1] - r,P1[2],
                P1[0] + b, P1[1] - h,P1[2],
                P1[0] + b - x, P1[1] - h, P1[2],
                P1[0] + b - x, P1[1] - (h2 - b2) / 2, P1[2],
                P1[0] + x, P1[1] - (h2 - b2) / 2, P1[2],
                P1[0] + x, P1[1] - h, P1[2]
            };

            P1[1] = bP[1] + d / 2;

            hatchP2 = new double[] {
                P1[0] + r, P1[1], P1[2],
                P1[0] + r - r * cosPi4, P1[1] + r - r * cosPi4, P1[2],
                P1[0], P1[1] + r, P1[2],
                P1[0], P1[1] + h1, P1[2],
                P1[0] + x, P1[1] + (h2 - b2) / 2, P1[2],               
                P1[0] + b - x, P1[1] + (h2 - b2) / 2, P1[2],
                P1[0] + b, P1[1] + h1, P1[2],
                P1[0] + b, P1[1] + r, P1[2],
                P1[0] + b - r + r * cosPi4, P1[1] + r - r * cosPi4, P1[2],
                P1[0] + b - r, P1[1], P1[2]
            };

            // The extra part's polygon: from the roller's right edge at height h, down the inner
            // ring slant to the bore at b, out to b + b1, up to h. The top outer corner is
            // approximated by one 45-degree point.
            hatchP3 = new double[] {
                P1[0] + b - x, P1[1] + h, P1[2],
                P1[0] + b - x, P1[1] + (h2 - b2) / 2, P1[2],
                P1[0] + b, P1[1] + h1, P1[2],
                P1[0] + b, P1[1], P1[2],
                P1[0] + b + b1 - r, P1[1], P1[2],
                P1[0] + b + b1, P1[1] + r, P1[2],
                P1[0] + b + b1, P1[1] + h - r, P1[2],
                P1[0] + b + b1 - r + r * cosPi4, P1[1] + h - r + r * cosPi4, P1[2],
                P1[0] + b + b1 - r, P1[1] + h, P1[2]
            };

            //draw hatch
            //hole bearing
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(hatchP1, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP1 = mirrorX(bP, hatchP1);
            id = bCAD.createHatch(hatchP1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            //upper half bearing
            id = bCAD.createHatch(hatchP2, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP2 = mirrorX(bP, hatchP2);
            id = bCAD.createHatch(hatchP2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            // The third hatch is mirrored and angled the same way as the two ring hatches.
            id = bCAD.createHatch(hatchP3, "ansi31", hatchScale);
            idObject.Add(id);
            hatchP3 = mirrorX(bP, hatchP3);
            id = bCAD.createHatch(hatchP3, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
        }

        /// <summary>
        /// Draws the simplified 52000 view: a stepped outline covering both the width b and the
        /// extra b1, a small rectangle and a line above it. The upper half is then mirrored.
        /// </summary>
        private void draw52000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r) {
            idObject.Clear();
            setSolidLine();
            double[] P0, P1, P2;

            double c1, x, h1, h;

            // Here c1 is the full section height, x the rectangle height and h1 its width. With d
            // = 20 and bD = 52: c1 = 16, x = 4.8, h1 = 8, h = 5.12.
            c1 = (bD - d) / 2;
            x = 0.30 * c1;
            h1 = 0.50 * c1;
            h = 0.16 * (bD - d);

            // The rectangle is centred on b/2 and its top is at d/2 + c1/2 + 0.6x. With the
            // example values it spans 20.88 down to 16.08 above bP, which leaves it 0.6x above and
            // 0.4x below the section midpoint.
            P0 = new double[] { bP[0] + b / 2 - h1 / 2, bP[1] + d / 2 + c1 / 2 + x * 0.60 , bP[2] };

            // This is a closed outline (the first point is repeated at the end): full height over
            // width b, then a step down to height h across the extra width b1.
            P1 = new double[] {
                bP[0], bP[1] + bD / 2, bP[2], 
                bP[0], bP[1] + d / 2, bP[2],
                bP[0] + b + b1, bP[1] + d / 2, bP[2],
                bP[0] + b + b1, bP[1] + d / 2 + h, bP[2],
                bP[0] + b, bP[1] + d / 2 + h, bP[2], 
                bP[0] + b, bP[1] + bD / 2, bP[2], 
                bP[0], bP[1] + bD / 2, bP[2]
            };

            id = bCAD.createPLine(P1);
            idObject.Add(id);

            id = bCAD.createRect(P0, h1, -x);
            idObject.Add(id);

            // A horizontal line sits 0.1*c1 above the rectangle's top and spans 1.2*h1, so it
            // overhangs the rectangle by 0.1*h1 on each side. With the example values it is at
            // 22.48, from b/2 - 4.8 to b/2 + 4.8.
            P0[1] += 0.1 * c1;
            P0[0] = bP[0] + b / 2 - h1 * 0.6;
            P2 = new double[] { bP[0] + b / 2 + h1 * 0.6, P0[1], bP[2] };

            id = bCAD.createLine(P0, P2);
            idObject.Add(id);

            // The simplified view is mirrored like the full one but has no hatches, so the line
            // width is never switched to thin.
            mirrorX(bP);
        }

        /// <summary>
        /// Draws the symbolic 52000 view: the same stepped outline as the simplified view, crossed
        /// by two diagonals, then mirrored.
        /// </summary>
        private void draw52000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r) {
            idObject.Clear();
            setSolidLine();

            double[] P1, P2;
            double[] pL;
            double c1, h;

            P1 = new double[] { bP[0], bP[1] + bD / 2, bP[2] };

            c1 = (bD - d) / 2;
            h = 0.16 * (bD - d);

            pL = new double[] {
                bP[0], bP[1] + bD / 2, bP[2], 
                bP[0], bP[1] + d / 2, bP[2],
                bP[0] + b + b1, bP[1] + d / 2, bP[2],
                bP[0] + b + b1, bP[1] + d / 2 + h, bP[2],
                bP[0] + b, bP[1] + d / 2 + h, bP[2], 
                bP[0] + b, bP[1] + bD / 2, bP[2], 
                bP[0], bP[1] + bD / 2, bP[2]
            };

            id = bCAD.createPLine(pL);
            idObject.Add(id);

            // The first diagonal runs from the top-left corner (0, bD/2) to the bottom-right
            // corner of the extra part (b + b1, d/2).
            P2 = new double[] { bP[0] + b + b1, bP[1] + d / 2, bP[2] };

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            // The second diagonal runs from the bottom-left corner (0, d/2) to the top of the face
            // b (P2 is shifted back by b1), so it crosses the first inside the main section.
            P1[1] = bP[1] + d / 2;
            P2[0] -= b1;
            P2[1] = bP[1] + bD / 2;

            id = bCAD.createLine(P1, P2);
            idObject.Add(id);

            mirrorX(bP);

        }

        /// <summary>
        /// 62000 bearings drawning
        /// </summary>
        /// <param name="bP">bearing orginbase point</param>
        /// <param name="d">d</param>
        /// <param name="bD">bD</param>
        /// <param name="b">b</param>
        /// <param name="b1">b1</param>
        /// <param name="r">r</param>
        /// <param name="view">view</param>
        public virtual void draw62000Bearings(double[] bP, double d, double bD,
            double b, double b1, double r, int view) {
            // This dispatcher uses the same view codes as the others: 1 full, 2 simplified, 3
            // symbolic. Any other value draws nothing.
            switch (view) {
                case (1):
                    draw62000BearingsFull(bP, d, bD, b, b1, r);
                    break;
                case (2):
                    draw62000BearingsSimp(bP, d, bD, b, b1, r);
                    break;
                case (3):
                    draw62000BearingsSymb(bP, d, bD, b, b1, r);
                    break;
                default:
                    break;
            }
        }

    }
}
