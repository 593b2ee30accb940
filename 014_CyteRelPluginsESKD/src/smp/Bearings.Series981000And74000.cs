/*
 * Draws bearing primitives into the CAD document: the full, simplified and symbolic views of the
 * 981000 series, the three views of the 74000 series, and view dispatch for the 244000 series.
 * Each drawing method clears idObject and then appends the id returned by each bCAD create call it
 * makes, using the shared id field for the latest id. Geometry is built above the axis from the
 * insertion point bP, with x along the width b, y radial and bP[1] on the axis. mirrorX(bP) is
 * then called, and hatch boundaries are passed through mirrorX as arrays and hatched again. The
 * symbolic views delegate to drawers of other series.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.ESKD.smp {
    /// <summary>
    /// Создает Примитив Подшипники.
    /// </summary>
    public partial class Bearings : DrawObject {
        /// <summary>
        /// Рисует полный вид по 981000.
        /// </summary>
        /// <param name="bP">Координаты точки вставки подшипника.</param>
        /// <param name="d">Внутренний диаметр.</param>
        /// <param name="bD">Внешний диаметр.</param>
        /// <param name="b">Ширина подшипника.</param>
        /// <param name="b1">Ширина выступающей части подшипника или дистанционного кольца.</param>
        /// <param name="r">Радиус скругления.</param>
        private void draw981000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r) {
            // Starts the id list empty so the ids added below belong to this drawing; the solid
            // line style is set before the outline is drawn.
            idObject.Clear();
            setSolidLine();

            // a is the radial ring thickness, and rs, af and a1 all scale from it. For example,
            // d=20 and bD=40 give a=10, rs=5 and af=3.4.
            double a = (bD - d) / 2.0 /* Половина ширины кольца. */;
            double rs = 0.5 * a;  //радиус сепаратора
            double af = 0.34 * a; //высота веняр
            // (a-2af)/2 = 0.16a and rs/2 = 0.25a, so a1 = a·sqrt(0.0625-0.0256) ≈ 0.192a, which is
            // real for any a. It is the half-chord of the ball circle (centre at the mid radius)
            // at height d/2+af; a=10 gives a1≈1.92.
            double a1 = Math.Sqrt(rs * rs / 4.0 - (a - 2.0 * af) * (a - 2.0 * af) / 4.0); //смещение жобычки
            
            // b2 centres the b1-wide outer part inside the width b; b=16 and b1=12 give b2=2.
            double b2 = (b - b1) / 2.0;
            //горизонтальные контурные линии с радиусами скругления на концах
            double[] p1 = new double[] { bP[0] + r, bP[1] + d / 2.0, bP[2] }, p2 = new double[] { bP[0] + b - r, bP[1] + d / 2.0, bP[2] };
            // The bore line at y=d/2 stops r short of both faces to leave room for the corner
            // fillets.
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // The outer line at y=bD/2 spans only the b1 part, from b2+r to b2+b1-r.
            p1[0] = bP[0] + b2 + r; p1[1] = p2[1] = bP[1] + bD / 2.0;
            p2[0] = bP[0] + b2 + b1 - r;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            // The fillet centres sit r below the outer line ends. The right arc sweeps 0..π/2 and
            // the left π/2..π, so both meet the line tangentially.
            p2[1] -= r;
            id = bCAD.createArcA(p2, r, 0.0, Const.M_Pi_2);
            idObject.Add(id);
            p1[1] -= r;
            id = bCAD.createArcA(p1, r, Const.M_Pi_2, Const.M_Pi);
            idObject.Add(id);
            //право-лево
            p2[1] = p1[1] = bP[1] + d / 2.0 + r;
            p2[0] = bP[0] + b - r;
            p1[0] = bP[0] + r;
            // The bore-side fillets are centred r above the bore line and r inside each face,
            // sweeping the two lower quadrants.
            id = bCAD.createArcA(p2, r, Const.M_1p5Pi, 0.0);
            idObject.Add(id);
            id = bCAD.createArcA(p1, r, Const.M_Pi, Const.M_1p5Pi);
            idObject.Add(id);
            //была веняра правая
            p1[0] = bP[0]; p1[1] = p2[1] = bP[1] + d / 2.0 + 0.75 * af;
            // p1 and p2 lie on the faces at height d/2+0.75af, and cP is at x = centre-a1, height
            // d/2+af. pc comes from getArcCenter on these three points, and its x is then forced
            // onto the centreline so both upper arcs share one centre.
            p2[0] = bP[0] + b;
            double[] cP = new double[] { (bP[0] + b / 2.0 - a1), bP[1] + d / 2.0 + af, bP[2] }; //центр окружности веняры
            double[] pc = getArcCenter(p1, cP, p2); //центр дуг
            pc[0] = bP[0] + b / 2.0;
            // Rv is measured to cP, so the arcs end exactly where the ball cutout begins.
            double Rv = Math.Sqrt((pc[0] - cP[0]) * (pc[0] - cP[0]) + (pc[1] - cP[1]) * (pc[1] - cP[1])); //радиус верненей дуги
            // The angles are taken from the vertical: ang1 matches half-chord a1 and ang2 matches
            // the faces at b/2. The arcs span π/2+ang1..π/2+ang2 and its mirror, leaving ±ang1
            // open over the ball. Asin requires Rv ≥ b/2.
            double ang1 = Math.Asin(a1 / Rv);
            double ang2 = Math.Asin(b / 2.0 / Rv);
            id = bCAD.createArcA(pc, Rv, ang1 + Const.M_Pi_2, ang2 + Const.M_Pi_2);
            idObject.Add(id);
            id = bCAD.createArcA(pc, Rv, -ang2 + Const.M_Pi_2, -ang1 + Const.M_Pi_2);
            idObject.Add(id);

            //Сепаратор
            p1[0] = bP[0] + b2;
            // p1 is the separator start at x=b2, af/2 below the outer line. p2 is the ball centre
            // on the centreline at the mid radius (bD+d)/4, which is 15 for d=20 and bD=40.
            p1[1] = bP[1] + (bD - af) / 2.0;

            p2[0] = bP[0] + b / 2.0;
            p2[1] = bP[1] + (bD + d) / 4.0;

            double[] cE = getSaveWasherVert(p1, a - 1.25 * af, 0.5 * af, 0.08 * b);
            // cE is a flat x,y,z array. The y of vertex 6 (cE[19]) and vertex 5 (cE[16]) are
            // replaced by pc[1]+sqrt(Rv²-x²) at half-widths b1/2 and (b1-0.08b)/2, so the
            // separator end follows the upper Rv arc.
            cE[19] = Math.Sqrt(Rv * Rv - b1 * b1 / 4.0) + pc[1];
            cE[16] = Math.Sqrt(Rv * Rv - (b1 - 0.08 * b) * (b1 - 0.08 * b) / 4.0) + pc[1];

            id = bCAD.createPLine(cE);
            idObject.Add(id);

            // This vertical line runs from vertex 3 (cE[9], cE[10]) up to the Rv arc at half-width
            // (b1-0.16b)/2, the same chord used for the separator arc below.
            p1[0] = p2[0] = cE[9];
            p1[1] = cE[10];
            p2[1] = Math.Sqrt(Rv * Rv - (b1 - 0.16 * b) * (b1 - 0.16 * b) / 4.0) + pc[1];

            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            p1[0] = bP[0] + b / 2.0;
            p1[1] = bP[1] + (bD + d) / 4.0;

            // The separator is reflected about p1 on the centreline, and the copy with its own
            // vertical line is drawn. cE keeps this reflected copy for the vertex reads that
            // follow and for h2.
            cE = mirrorY(p1, cE);

            id = bCAD.createPLine(cE);
            idObject.Add(id);

            p1[0] = p2[0] = cE[9];
            p1[1] = cE[10];
            p2[1] = Math.Sqrt(Rv * Rv - (b1 - 0.16 * b) * (b1 - 0.16 * b) / 4.0) + pc[1];

            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            //Угол контура
            p1[0] = p2[0] = bP[0];
            // The face edges rise from the fillet end at d/2+r to 0.75af, where the upper arcs
            // meet the faces.
            p1[1] = bP[1] + d / 2.0 + r;
            p2[1] = bP[1] + d / 2.0 + 0.75 * af;

            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            // The compound assignment moves both points onto the right face in one step.
            p1[0] = p2[0] += b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            // The sides of the b1 part drop from the outer fillet end to vertex 7 of the current
            // cE (cE[21], cE[22]). The second side is the same line shifted left by b1.
            p1[0] = p2[0] = cE[21];
            p1[1] = bP[1] + bD / 2.0 - r;
            p2[1] = cE[22];
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            p1[0] = p2[0] -= b1;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            //кружочек сепаратора
            p1[0] = bP[0] + b / 2.0;
            p1[1] = bP[1] + (bD + d) / 4.0;
            // The ball circle has radius rs/2 at the mid radius; for a=10 its diameter of 5 is
            // half the ring thickness.
            id = bCAD.createCircleA(p1, rs / 2.0);
            idObject.Add(id);

            //Верхняя дуга сепаратора
            double p1R = 0.25 * (d + bD) + rs / 2.0;
            double dA = Math.Asin((b1 - 0.16 * b) / 2.0 / p1R); //полуразмах дуги

            p1[0] = bP[0] + b / 2.0; p1[1] = bP[1];
            id = bCAD.createArcA(p1, p1R, Const.M_Pi_2 - dA, Const.M_Pi_2 + dA);
            idObject.Add(id);

            //симметричная часть
            mirrorX(bP);

            //симметричное ушко
            p1[0] = bP[0]; p1[1] = bP[1] + d / 2.0;
            p2[0] = bP[0] + b / 2.0;

            // y1 is the drop from the ball centre to height d/2+af, and a0 is the angular span of
            // each upper arc. afi splits the remaining drop to the ball bottom into thirds,
            // because y1+3afi = rs/2. For a=10, afi=(2.5-5+3.4)/3=0.3.
            double a45 = Const.cosM_Pi_4;
            double y1 = 0.5 * a - af;
            double a0 = ang2 - ang1;

            double afi = (rs / 2.0 - 0.5 * a + af) / 3.0; //отступ внутренних спиц
            // h1 bounds the inner ring section: left face, bore fillets, right face, then three
            // points on the right Rv arc at quarter steps of a0. Since cos(π/2+θ) = -sin θ, these
            // points fall right of centre. Five points on the ball circle follow, from +a1 through
            // the bottom to -a1, then three on the left arc toward the left face.
            double[] h1 = new double[] {
                /*00*/p1[0], p1[1] + af*0.75, p1[2],
                /*01*/p1[0], p1[1] + r, p1[2],
                /*03*/p1[0] + r*(1.0 - a45), p1[1] + r*(1.0 - a45), p1[2],
                /*02*/p1[0] + r, p1[1], p1[2],

                /*04*/p1[0] + b - r, p1[1], p1[2],
                /*05*/p1[0] + b + r*(a45 - 1.0), p1[1] + r*(1.0 - a45), p1[2],
                /*06*/p1[0] + b, p1[1] + r, p1[2],
                /*08*/p1[0] + b, p1[1] + af*0.75, p1[2],

                //спицы
                /*11*/p1[0] + b / 2.0 - Rv * Math.Cos(Const.M_Pi_2 + ang2 - a0 / 4.0), pc[1] + Rv * Math.Sin(Const.M_Pi_2 + ang2 - a0 / 4.0), bP[2],
                /*14*/p1[0] + b / 2.0 - Rv * Math.Cos(Const.M_Pi_2 + ang2 - 2.0 * a0 / 4.0), pc[1] + Rv * Math.Sin(Const.M_Pi_2 + ang2 - 2.0 * a0 / 4.0), bP[2],
                /*17*/p1[0] + b / 2.0 - Rv * Math.Cos(Const.M_Pi_2 + ang2 - 3.0 * a0 / 4.0), pc[1] + Rv * Math.Sin(Const.M_Pi_2 + ang2 - 3.0 * a0 / 4.0), bP[2],

                /*20*/p1[0] + b / 2.0 + a1, p1[1] + af, p1[2],
                /*22*/p1[0] + b / 2.0 + Math.Sqrt(rs*rs/4.0 - (y1 + afi)*(y1 + afi)), p1[1] + af - afi, p1[2],
                /*23*/p1[0] + b / 2.0 + Math.Sqrt(rs*rs/4.0 - (y1 + 2.0 * afi)*(y1 + 2.0 * afi)), p1[1] + af - 2.0 * afi, p1[2],

                /*24*/p1[0] + b / 2.0, p1[1] + af - afi * 3.0, p1[2],

                /*25*/p1[0] + b / 2.0 - Math.Sqrt(rs*rs/4.0 - (y1 + 2.0 * afi)*(y1 + 2.0 * afi)), p1[1] + af - 2.0 * afi, p1[2],
                /*27*/p1[0] + b / 2.0 - Math.Sqrt(rs*rs/4.0 - (y1 + afi)*(y1 + afi)), p1[1] + af - afi, p1[2],
                /*29*/p1[0] + b / 2.0 - a1, p1[1] + af, p1[2],

                //спицы
                /*32*/p1[0] + b / 2.0 + Rv * Math.Cos(Const.M_Pi_2 + ang2 - 3.0 * a0 / 4.0), pc[1] + Rv * Math.Sin(Const.M_Pi_2 + ang2 - 3.0 * a0 / 4.0), bP[2],
                /*35*/p1[0] + b / 2.0 + Rv * Math.Cos(Const.M_Pi_2 + ang2 - 2.0 * a0 / 4.0), pc[1] + Rv * Math.Sin(Const.M_Pi_2 + ang2 - 2.0 * a0 / 4.0), bP[2],
                /*38*/p1[0] + b / 2.0 + Rv * Math.Cos(Const.M_Pi_2 + ang2 - a0 / 4.0), pc[1] + Rv * Math.Sin(Const.M_Pi_2 + ang2 - a0 / 4.0), bP[2],
            };

            // From here p1[1] is the outer line, which h2 uses for the outer ring section.
            p1[1] = bP[1] + bD / 2.0;

            // h2 starts at the left outer fillet and runs down the reflected separator vertices
            // (2·p2[0]-x mirrors across the ball centreline). It crosses the p1R arc sampled from
            // -dA to +dA in quarter steps and returns up the current cE vertices. Since p1R·sin dA
            // = (b1-0.16b)/2, the arc ends fall at b2+0.08b and b2+b1-0.08b.
            double[] h2 = new double[]{
                /*00*/p1[0] + b2, p1[1] - r, p1[2],
                /*01*/2.0*p2[0] - cE[0], cE[1], cE[2],
                /*02*/2.0*p2[0] - cE[3], cE[4], cE[5],
                /*03*/2.0*p2[0] - cE[6], cE[7], cE[8],
                                   /*arck*/
                /*04*/p1[0] + b2 + 0.08*b, bP[1] + p1R*Math.Cos(dA), bP[2],

                                       /*arcb*/
                /*07*/p1[0] + b / 2.0 - p1R*Math.Sin(3.0*dA/4.0), bP[1] + p1R*Math.Cos(3.0*dA/4.0), bP[2],

                                       /*arck*/
                /*05*/p1[0] + b / 2.0 - p1R*Math.Sin(2.0*dA/4.0), bP[1] + p1R*Math.Cos(2.0*dA/4.0), bP[2],

                                       /*arck*/
                /*06*/p1[0] + b / 2.0 - p1R*Math.Sin(dA/4.0), bP[1] + p1R*Math.Cos(dA/4.0), bP[2],

                                       /*arcb*/
                /*07*/p1[0] + b / 2.0, bP[1] + p1R, bP[2],

                                       /*arcb*/
                /*08*/p1[0] + b / 2.0 + p1R*Math.Sin(dA/4.0), bP[1] + p1R*Math.Cos(dA/4.0), bP[2],

                                       /*arck*/
                /*09*/p1[0] + b / 2.0 + p1R*Math.Sin(2.0*dA/4.0), bP[1] + p1R*Math.Cos(2.0*dA/4.0), bP[2],

                                       /*arck*/
                /*10*/p1[0] + b / 2.0 + p1R*Math.Sin(3.0*dA/4.0), bP[1] + p1R*Math.Cos(3.0*dA/4.0), bP[2],

                                       /*arcb*/
                /*11*/p1[0] + 0.92 * b - b2, bP[1] + p1R*Math.Cos(dA), bP[2],
                /*12*/cE[6], cE[7], cE[8],
                /*13*/cE[3], cE[4], cE[5],
                /*16*/cE[0], cE[1], cE[2],
                /*17*/p1[0] + b2 + b1, p1[1] - r, p1[2],
                /*18*/p1[0] + b2 + b1 + r*(a45 - 1.0), p1[1] - r*(1.0 - a45), p1[2],
                /*19*/p1[0] + b2 + b1 - r, p1[1], p1[2],
                /*20*/p1[0] + b2 + r, p1[1], p1[2],
                /*21*/p1[0] + b2 + r*(1.0 - a45), p1[1] - r*(1.0 - a45), p1[2],
                /*22*/p1[0] + b2, p1[1] - r, p1[2],
            };

            //штриховка
            bCAD.setLineWidth(thinLineWidth);
            // Hatches use thin lines. Each array passed through mirrorX is hatched with ansi31
            // turned by π/2.
            id = bCAD.createHatch(h1, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            h1 = mirrorX(bP, h1);
            id = bCAD.createHatch(h1, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);

            // The separator is hatched at half scale four times: as is, reflected about the ball
            // centre p2, then both passed through mirrorX. This covers the separator pieces on
            // both sides of the ball above and below the axis.
            id = bCAD.createHatch(cE, "ansi31", hatchScale / 2.0, 0.0);
            idObject.Add(id);
            cE = mirrorY(p2, cE);
            id = bCAD.createHatch(cE, "ansi31", hatchScale / 2.0, 0.0);
            idObject.Add(id);
            cE = mirrorX(bP, cE);
            id = bCAD.createHatch(cE, "ansi31", hatchScale / 2.0, Const.M_Pi_2);
            idObject.Add(id);
            cE = mirrorY(p2, cE);
            id = bCAD.createHatch(cE, "ansi31", hatchScale / 2.0, Const.M_Pi_2);
            idObject.Add(id);

            id = bCAD.createHatch(h2, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            h2 = mirrorX(bP, h2);
            id = bCAD.createHatch(h2, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);
        }

        /// <summary>
        /// Рисует упрощенный вид по 981000
        /// </summary>
        /// <param name="bP">Координаты точки вставки подшипника.</param>
        /// <param name="d">Внутренний диаметр.</param>
        /// <param name="bD">Внешний диаметр.</param>
        /// <param name="b">Ширина подшипника.</param>
        /// <param name="b1">Ширина выступающей части подшипника или дистанционного кольца.</param>
        /// <param name="r">Радиус скругления.</param>
        private void draw981000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r) {
            // Starts the id list empty for this drawing, with solid contour lines.
            idObject.Clear();
            setSolidLine();

            // a and this first rs serve only the separator arc; rs is reassigned for the ball
            // circle afterwards.
            double a = (bD - d) / 2.0; //Половина ширины кольца.
            double rs = 0.5 * a;  //радиус сепаратора
            double[] p1 = new double[] { bP[0], bP[1] + bD / 2.0, bP[2] };
            double b2 = (b - b1) / 2.0;

            // drawConturBSimp draws the ring outline from the insertion point and the four sizes.
            drawConturBSimp(bP, d, bD, b, b1);

            //Сепаратор
            double tg = Math.Atan((b1 - 0.2 * b - rs) / 0.5 / (d + bD));
            double Rv = 0.25 * (d + bD) / Math.Cos(tg) + rs / 2.0;
            double a0 = Math.Asin(0.9 * (b1 - 0.2 * b) / 2.0 / Rv); //полуразмах дуги

            // The arc centre is on the axis under the centreline.
            p1[0] = bP[0] + b / 2.0; p1[1] = bP[1];
            id = bCAD.createArcA(p1, Rv, Const.M_Pi_2 - a0, Const.M_Pi_2 + a0);
            idObject.Add(id);

            //кружочек сепаратора
            rs = 0.4 * b;
            p1[0] = bP[0] + b / 2.0;
            p1[1] = bP[1] + (d + a) / 2.0;
            id = bCAD.createCircleA(p1, rs / 2.0);
            idObject.Add(id);

            // Two thin verticals from bore to outer diameter, inset 0.08·b1 from each end of the
            // b1 part. With b2=2 and b1=12 they fall at x=2.96 and 13.04. The width switches to
            // thin only for these lines.
            double[] p2 = new double[] { bP[0] + b2 + 0.08 * b1, bP[1] + d / 2.0, bP[2] };

            double[] p3 = new double[] { bP[0] + b2 + 0.08 * b1, bP[1] + bD / 2.0, bP[2] };
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            p2[0] = p3[0] = bP[0] + b - b2 - 0.08 * b1;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);

            //симметричная часть
            mirrorX(bP);
        }

        /// <summary>
        /// Рисует упрощенный вид по 981000 полностью symbol.
        /// </summary>
        /// <param name="bP">Координаты точки вставки подшипника.</param>
        /// <param name="d">Внутренний диаметр.</param>
        /// <param name="bD">Внешний диаметр.</param>
        /// <param name="b">Ширина подшипника.</param>
        /// <param name="b1">Ширина выступающей части подшипника или дистанционного кольца.</param>
        /// <param name="r">Радиус скругления.</param>
        private void draw981000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r) {
            // The symbolic view reuses draw900000Bearings with view 3, passing every size through.
            draw900000Bearings(bP, d, bD, b, b1, r, 3);
        }

        /// <summary>
        /// Рисует подшипник по 74000.
        /// </summary>
        /// <param name="bP">Координаты точки вставки подшипника.</param>
        /// <param name="d">Внутренний диаметр.</param>
        /// <param name="bD">Внешний диаметр.</param>
        /// <param name="b">Ширина подшипника.</param>
        /// <param name="r">Радиус скругления.</param>
        /// <param name="view">Вид подшипника:
        /// @li 1 -- Полный;
        /// @li 2 -- Упрощенный;
        /// @li 3 -- Условный.</param>
        public virtual void draw74000Bearings(double[] bP, double d, double bD, double b, double r, int view) {
            // Only views 1, 2 and 3 draw anything. Any other value matches no case, so nothing is
            // drawn and idObject is not touched.
            switch (view) {
                case 1:
                    draw74000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw74000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw74000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }

        /// <summary>
        /// Рисует полный вид по 74000.
        /// </summary>
        /// <param name="bP">Координаты точки вставки подшипника.</param>
        /// <param name="d">Внутренний диаметр.</param>
        /// <param name="bD">Внешний диаметр.</param>
        /// <param name="b">Ширина подшипника.</param>
        /// <param name="r">Радиус скругления.</param>
        private void draw74000BearingsFull(double[] bP, double d, double bD, double b, double r) {
            // Starts the id list empty for this drawing, with solid contour lines.
            idObject.Clear();
            setSolidLine();

            // Example d=20, bD=40, b=16: a=10, c=11.36, h≈2.59, geomDent≈3.70, b2=2.32. h grows
            // with the mean diameter and shrinks as c widens; geomDent is the gap left on each
            // side of h within a.
            double a = (bD - d) / 2; //Половина ширины кольца.
            double c = 0.71 * b; //ширина
            double h = (bD + d) * Const.M_Pi / c / 6.4; //высота сепаратора
            double geomDent = (a - h) / 2;
            double b2 = (b - c) / 2;

            double[] cP = new double[] { bP[0], bP[1] + bD / 2, bP[2] };

            //Внешний контур - дорожка качения.
            drawConturA(cP, a, b, r, r, r, 0.0);

            //Сепаратор.
            cP[0] = bP[0] + (b - c) / 2.0;
            // The negative height makes the rectangle grow downward from geomDent below the outer
            // line. Its middle is bD/2-geomDent-h/2 = (bD+d)/4, the mid radius, and its bottom is
            // d/2+geomDent.
            cP[1] = bP[1] + bD / 2.0 - geomDent;
            id = bCAD.createRect(cP, c, -h);
            idObject.Add(id);

            //Полукольца - заполнения.
            cP[0] = bP[0];
            // Slanted fillers run from each face at d/2+0.66·geomDent to the separator bottom
            // corners at b2 and b-b2. Horizontal fillers then run at the mid radius from each face
            // to the separator sides. Adding and subtracting b moves cP between faces.
            cP[1] = bP[1] + d / 2.0 + 0.66 * geomDent;

            double[] p2 = new double[] { bP[0] + (b - c) / 2.0, bP[1] + d / 2.0 + geomDent, bP[2] };
            id = bCAD.createLine(cP, p2);
            idObject.Add(id);
            cP[0] += b; p2[0] = bP[0] + b - (b - c) / 2.0;
            id = bCAD.createLine(cP, p2);
            idObject.Add(id);
            cP[1] = p2[1] = bP[1] + (bD + d) / 4.0;
            id = bCAD.createLine(cP, p2);
            idObject.Add(id);
            cP[0] -= b; p2[0] = bP[0] + (b - c) / 2.0;
            id = bCAD.createLine(cP, p2);
            idObject.Add(id);

            mirrorX(bP);

            //шарики внутри кольца
            cP[0] = bP[0] + b / 2;
            cP[1] = bP[1] + bD / 2;
            double di = 2.0; //диаметр шарика
            // The ball hole sits on the outer line at the centreline. di is 2, or 3 only when bD
            // is strictly above 30; geomDent is passed to drawConeHole as the depth.
            if (bD > 30)
                di = 3;

            drawConeHole(cP, di, geomDent);

            cP[0] = bP[0];
            cP[1] = bP[1] + bD / 2.0;

            //верхняя половина
            double k45 = Const.cosM_Pi_4; //для дуг скруглений

            // p1 bounds the outer ring section. It starts on the left face at the mid radius, goes
            // round the fillets and along the outer line, down the right face, then in to b-b2,
            // down to the separator top, across to b2 and back up.
            double[] p1 = new double[] {
                /*00*/ cP[0], cP[1] - a / 2.0, cP[2],
                /*01*/ cP[0], cP[1] - r, cP[2],
                /*03*/ cP[0] + r * (1.0 - k45), cP[1] - r * (1.0 - k45), cP[2],
                /*02*/ cP[0] + r, cP[1], cP[2],
                /*04*/ cP[0] + b - r, cP[1], cP[2],
                /*05*/ cP[0] + b - r * (1.0 - k45), cP[1] - r * (1.0 - k45), cP[2],
                /*06*/ cP[0] + b, cP[1] - r, cP[2],
                /*08*/ cP[0] + b, cP[1] - a / 2.0, cP[2],
                /*10*/ cP[0] + b - b2, cP[1] - a / 2.0, cP[2], 
                /*11*/ cP[0] + b - b2, cP[1] - geomDent, cP[2],
                /*12*/ cP[0] + b2, cP[1] - geomDent, cP[2],
                /*13*/ cP[0] + b2, cP[1] - a / 2.0, cP[2]
            };

            // p3 follows the ball hole: from di left of centre on the outer line, down to
            // half-width di/2 at depth di/2, straight to geomDent, across and back up to di right.
            // It is attached as a hole to the hatch created just before it.
            double[] p3 = new double[] {
                /*00*/ cP[0] + b / 2.0 - di, cP[1], cP[2],
                /*01*/ cP[0] + b / 2.0 - di / 2.0, cP[1] - di / 2.0, cP[2],
                /*02*/ cP[0] + b / 2.0 - di / 2.0, cP[1] - geomDent, cP[2],
                /*03*/ cP[0] + b / 2.0 + di / 2.0, cP[1] - geomDent, cP[2],
                /*04*/ cP[0] + b / 2.0 + di / 2.0, cP[1] - di / 2.0, cP[2],
                /*05*/ cP[0] + b / 2.0 + di, cP[1], cP[2]
            };

            cP[1] = bP[1] + d / 2.0;

            // p4 bounds the inner ring section: bore from the left fillet up the face to
            // 0.66·geomDent, slanting to the separator bottom corners at geomDent, then down the
            // right face to its fillet.
            double[] p4 = new double[] {
                /*01*/ cP[0] + r, cP[1], cP[2],
                /*02*/ cP[0] + r * (1.0 - k45), cP[1] + r * (1.0 - k45), cP[2],
                /*04*/ cP[0], cP[1] + r, cP[2],
                /*06*/ cP[0], cP[1] + 0.66 * geomDent, cP[2],
                /*07*/ cP[0] + b2, cP[1] + geomDent, cP[2],
                /*08*/ cP[0] + b - b2, cP[1] + geomDent, cP[2],
                /*09*/ cP[0] + b, cP[1] + 0.66 * geomDent, cP[2],
                /*10*/ cP[0] + b, cP[1] + r, cP[2],
                /*11*/ cP[0] + b - r * (1.0 - k45), cP[1] + r * (1.0 - k45), cP[2],
                /*12*/ cP[0] + b - r, cP[1], cP[2]
            };

            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(p1, "ansi31", hatchScale, 0.0);
            bCAD.createHatchHole(p3, id);
            idObject.Add(id);

            // The arrays returned by mirrorX are hatched with the pattern turned by π/2.
            p1 = mirrorX(bP, p1);
            id = bCAD.createHatch(p1, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);

            id = bCAD.createHatch(p4, "ansi31", hatchScale, 0.0);
            idObject.Add(id);

            p4 = mirrorX(bP, p4);
            id = bCAD.createHatch(p4, "ansi31", hatchScale, Const.M_Pi_2);
            idObject.Add(id);
        }

        /// <summary>
        /// Рисует упрощенный вид по 74000.
        /// </summary>
        /// <param name="bP">Координаты точки вставки подшипника.</param>
        /// <param name="d">Внутренний диаметр.</param>
        /// <param name="bD">Внешний диаметр.</param>
        /// <param name="b">Ширина подшипника.</param>
        /// <param name="r">Радиус скругления.</param>
        private void draw74000BearingsSimp(double[] bP, double d, double bD, double b, double r) {
            // Starts the id list empty for this drawing, with solid contour lines.
            idObject.Clear();
            setSolidLine();

            double a = (bD - d) / 2.0; //Половина ширины кольца.
            // Here c is 0.6b. For d=20, bD=40, b=16: c=9.6, h≈3.07, geomDent≈3.47, b2=3.2.
            double c = 0.6 * b; //ширина
            double h = (bD + d) * Const.M_Pi / c / 6.4; //высота сепаратора
            double geomDent = (a - h) / 2.0;
            double b2 = (b - c) / 2;

            double[] bP1 = new double[] { bP[0], bP[1] + bD / 2.0, bP[2] };
            // The outline is drawn from the outer-left corner.
            drawConturASimp(bP1, a, b, r, r, 0.0);

            //Полукольца - заполнения.
            bP1[0] = bP[0] + b2;
            bP1[1] = bP[1] + bD / 2.0 - geomDent;
            double[] bP2 = new double[] { bP[0] + b - b2, bP1[1], bP1[2] };

            id = bCAD.createLine(bP1, bP2); //1
            idObject.Add(id);

            bP2[0] = (bP1[0] += 0.1 * c); bP1[1] -= 0.2 * h; bP2[1] -= h;
            id = bCAD.createLine(bP1, bP2); //2
            idObject.Add(id);

            bP2[0] = (bP1[0] += 0.8 * c); id = bCAD.createLine(bP1, bP2); //3
            idObject.Add(id);

            bP2[0] -= 0.8 * c; bP1[1] = (bP2[1] += 0.4 * h); id = bCAD.createLine(bP1, bP2); //4
            idObject.Add(id);

            //симметричный вид
            mirrorX(bP);
        }

        /// <summary>
        /// Рисует условную графику по 74000.
        /// </summary>
        /// <param name="bP">Координаты точки вставки подшипника.</param>
        /// <param name="d">Внутренний диаметр.</param>
        /// <param name="bD">Внешний диаметр.</param>
        /// <param name="b">Ширина подшипника.</param>
        /// <param name="r">Радиус скругления.</param>
        private void draw74000BearingsSymb(double[] bP, double d, double bD, double b, double r) {
            // The symbolic view reuses draw1000BearingsSymb with the same sizes.
            draw1000BearingsSymb(bP, d, bD, b, r);
        }

        /// <summary>
        /// Рисует подшипник по 244000.
        /// </summary>
        /// <param name="bP">Координаты точки вставки подшипника.</param>
        /// <param name="d">Внутренний диаметр.</param>
        /// <param name="bD">Внешний диаметр.</param>
        /// <param name="b">Ширина подшипника.</param>
        /// <param name="r">Радиус скругления.</param>
        /// <param name="view">Вид подшипника:
        /// @li 1 -- Полный;
        /// @li 2 -- Упрощенный;
        /// @li 3 -- Условный.</param>
        public virtual void draw244000Bearings(double[] bP, double d, double bD, double b, double r, int view) {
            // Only views 1, 2 and 3 are handled; any other value draws nothing.
            switch (view) {
                case 1:
                    draw244000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw244000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw244000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }

    }
}
