/*
 * Draws bearing sections in bCAD in three styles chosen by a view code: 1 full, 2 simplified and 3
 * symbolic. Each public draw…Bearings method switches on the view and calls a private routine. The
 * 0000 and 60000 variants reuse the 50000 and 150000 routines with w1 = w2 = r and h1 = 0. Every
 * routine first clears idObject and then appends the id of each entity it creates. Full routines
 * build the upper half above bP and the lower half below it explicitly. Simplified and symbolic
 * routines draw the upper half and then call mirrorX(bP).
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.smp {

    /// <summary>
    /// Графическое представление подшипников
    /// </summary>
    public partial class Bearings : DrawObject {

        // Подшипники полные 50000
        private void draw50000BearingsFull (double[] bP, double d, double bD, double b, double w1,
            double w2, double h1, double r) {
            // Clearing first means idObject ends up holding only the ids of this bearing, so the
            // whole drawing can be handled as one group.
            idObject.Clear ();
            setSolidLine ();
            double[] p1;
            // The upper section starts at the outer edge, bP[1] + bD/2. drawConturA receives the
            // ring height (bD − d)/2 as the section depth.
            p1 = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawConturA (p1, (bD - d) / 2, b, r, w1, w2, h1);
            // c is the radial section height. The circle drawn below has radius c1/2, and c2 is
            // the height of the inner ring band. Example: d = 20 and bD = 47 give c = 13.5, c1 =
            // 7.29 and c2 = 4.05.
            double c = (bD - d) / 2;
            double c1 = 0.54 * c;
            double c2 = 0.3 * c;
            p1[0] = bP[0] + b / 2;
            // The ball centre 0.25(bD + d) lies midway between d/2 and bD/2. In the example it
            // sits 16.75 above bP.
            p1[1] = bP[1] + 0.25 * (bD + d);
            id = bCAD.createCircleA (p1, c1 / 2);
            idObject.Add (id);
            // h is half the chord where the line at d/2 + c2 cuts the ball circle. That line lies
            // 0.2c from the centre, so h = sqrt((c1/2)² − (0.2c)²). Example: sqrt(13.286 − 7.29) ≈
            // 2.449. Because c1 = 0.54c, the radicand is 0.0329c², which stays positive for any c.
            double h = Math.Sqrt (c1 * c1 / 4 - 0.04 * c * c);
            p1[0] = bP[0];
            p1[1] = bP[1] + d / 2 + c2;
            // The inner raceway line is split into two segments, from the left edge to b/2 − h and
            // from b/2 + h to b. This leaves a gap of 2h where the ball crosses the line.
            double[] p2 = new double[3] { p1[0] + b / 2 - h, p1[1], bP[2] };
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p2[0] += 2 * h;
            p1[0] += b;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            // The chained assignment moves both points up 0.4c to the outer raceway line. That
            // line lies 0.2c above the ball centre, symmetric to the inner one, so the same h
            // gives the gap. The points are then reused in reverse order.
            p1[1] = p2[1] += 0.4 * c;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p2[0] -= 2 * h;
            p1[0] -= b;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p1[0] = bP[0];
            p1[1] = bP[1] + d / 2;
            // k1 puts the midpoint of each fillet of radius r at 45°, which gives r(1 − k1)
            // offsets on both axes.
            double k1 = Const.cosM_Pi_4;

            // This is the closed outline of the upper inner ring: left edge, filleted bore
            // corners, right edge, then points on the ball circle below the raceway, ending on the
            // start vertex. For example 0.2233² ≈ 0.0498 and 0.2466² ≈ 0.0608, so each of these
            // points lies c1/2 from the ball centre. The array length must equal the vertex count
            // times 3.
            double[] hp = new double[16 * 3] {
                p1[0],p1[1]+c2,p1[2],
                p1[0],p1[1]+r,p1[2],
                p1[0]+r*(1-k1),p1[1]+r*(1-k1),p1[2],
                p1[0]+r,p1[1],p1[2],
                p1[0]+b-r,p1[1],p1[2],
                p1[0]+b+r*(k1-1),p1[1]+r*(1-k1),p1[2],
                p1[0]+b,p1[1]+r,p1[2],
                p1[0]+b,p1[1]+c2,p1[2],
                p1[0]+b/2+h,p1[1]+c2,p1[2],
                p1[0]+b/2+Math.Sqrt(c1*c1/4-0.0498*c*c),p1[1]+c2-0.0233*c,p1[2],
                p1[0]+b/2+Math.Sqrt(c1*c1/4-0.0608*c*c),p1[1]+c2-0.0466*c,p1[2],
                p1[0]+b/2,p1[1]+c2-0.07*c,p1[2],
                p1[0]+b/2-Math.Sqrt(c1*c1/4-0.0608*c*c),p1[1]+c2-0.0466*c,p1[2],
                p1[0]+b/2-Math.Sqrt(c1*c1/4-0.0498*c*c),p1[1]+c2-0.0233*c,p1[2],
                p1[0]+b/2-h,p1[1]+c2,p1[2],
                p1[0],p1[1]+c2,p1[2]
            };
            // Hatches are drawn with the thin width. lineWidth is restored before any further
            // outlines are drawn.
            bCAD.setLineWidth (thinLineWidth);
            // The inner and outer rings are hatched at 0 and π/2, so adjacent rings get different
            // hatch directions.
            id = bCAD.createHatch (hp, "ansi31", hatchScale, 0);
            idObject.Add (id);

            p1[1] = bP[1] + bD / 2;
            // This is the outer ring outline, running over the ball's upper arc, round the right
            // fillet and back along the outer edge. Between w2 and w1 the outline drops by h1.
            // With w1 = w2 = r and h1 = 0, as the 0000 wrapper passes, these four points coincide
            // with (r, 0) and the step vanishes.
            double[] hp1 = new double[20 * 3] {
                p1[0],p1[1]-r,p1[2],                        
                p1[0],p1[1]-c2,p1[2],                        
                p1[0]+b/2-h,p1[1]-c2,p1[2],                 
                p1[0]+b/2-Math.Sqrt(c1*c1/4-0.0498*c*c),p1[1]-c2+0.0233*c,p1[2],
                p1[0]+b/2-Math.Sqrt(c1*c1/4-0.0608*c*c),p1[1]-c2+0.0466*c,p1[2],
                p1[0]+b/2,p1[1]-c2+0.07*c,p1[2],            
                p1[0]+b/2+Math.Sqrt(c1*c1/4-0.0608*c*c),p1[1]-c2+0.0466*c,p1[2],     
                p1[0]+b/2+Math.Sqrt(c1*c1/4-0.0498*c*c),p1[1]-c2+0.0233*c,p1[2], 
                p1[0]+b/2+h,p1[1]-c2,p1[2],                 
                p1[0]+b,p1[1]-c2,p1[2],                       
                p1[0]+b,p1[1]-r,p1[2],                        
                p1[0]+b+r*(k1-1),p1[1]-r*(1-k1),p1[2],      
                p1[0]+b-r,p1[1],p1[2],                         
                p1[0]+w2,p1[1],p1[2],                       
                p1[0]+w2,p1[1]-h1,p1[2],                    
                p1[0]+w1,p1[1]-h1,p1[2],                    
                p1[0]+w1,p1[1],p1[2],                       
                p1[0]+r,p1[1],p1[2],                         
                p1[0]+r*(1-k1),p1[1]-r*(1-k1),p1[2],        
                p1[0],p1[1]-r,p1[2]                       
            };
            id = bCAD.createHatch (hp1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add (id);
            bCAD.setLineWidth (lineWidth);
            p1[0] = bP[0];
            // The lower half repeats the upper construction with y negated. drawConturB is placed
            // at −bD/2, the ball at −0.25(bD + d), and the raceway lines at −(d/2 + c2) and 0.4c
            // further down.
            p1[1] = bP[1] - bD / 2;
            drawConturB (p1, (bD - d) / 2, b, r, w1, w2, h1);
            p1[0] = bP[0] + b / 2;
            p1[1] = bP[1] - 0.25 * (bD + d);
            id = bCAD.createCircleA (p1, c1 / 2);
            idObject.Add (id);

            p1[0] = bP[0];
            p1[1] = bP[1] - (d / 2 + c2);
            // p2 still holds coordinates from the upper half, so both of them are reset here.
            p2[0] = p1[0] + b / 2 - h;
            p2[1] = p1[1];
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p2[0] += 2 * h;
            p1[0] += b;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p1[1] = p2[1] -= 0.4 * c;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p2[0] -= 2 * h;
            p1[0] -= b;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);

            // The lower hatches reuse the upper outlines passed through mirrorX with bP, with the
            // hatch angles swapped relative to the upper half.
            hp = mirrorX (bP, hp);
            hp1 = mirrorX (bP, hp1);
            bCAD.setLineWidth (thinLineWidth);
            id = bCAD.createHatch (hp, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add (id);
            id = bCAD.createHatch (hp1, "ansi31", hatchScale, 0);
            idObject.Add (id);

            bCAD.setLineWidth (lineWidth);
        }
        // Подшипники упрощенные 50000
        private void draw50000BearingsSimp (double[] bP, double d, double bD, double b, double w1,
            double w2, double h1, double r) {
            idObject.Clear ();
            setSolidLine ();
            double[] p1;
            p1 = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            // Here c1 = 0.5c and c2 = 0.2c. The ball centre sits c2 + c1/2 below the outer edge,
            // so the top of the circle is at bD/2 − c2. Example: c = 13.5 puts the centre 6.075
            // below bD/2.
            double c = (bD - d) / 2;
            double c1 = 0.5 * c;
            double c2 = 0.2 * c;
            drawConturASimp (p1, c, b, w1, w2, h1);
            p1[0] = bP[0] + b / 2;
            p1[1] = bP[1] + bD / 2 - c2 - c1 / 2;
            id = bCAD.createCircleA (p1, c1 / 2);
            idObject.Add (id);

            // This line has length 1.5c1, is centred at b/2 on y = bD/2 − c2, and so touches the
            // top of the ball circle.
            double[] p2 = new double[3] { bP[0] + b / 2 - 0.75 * c1, bP[1] + bD / 2 - c2, bP[2] };
            p1[1] = p2[1];
            p1[0] = p2[0] + 3 * c1 / 2;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            // Only the upper half is drawn explicitly. mirrorX(bP) is called after all of its ids
            // are in idObject.
            mirrorX (bP);
        }
        // Подшипники условные 50000
        private void draw50000BearingsSymb (double[] bP, double d, double bD, double b, double w1,
            double w2, double h1, double r) {
            idObject.Clear ();
            setSolidLine ();
            double[] p1;
            p1 = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            double c = (bD - d) / 2;
            drawConturASimp (p1, c, b, w1, w2, h1);
            p1[0] = bP[0];
            p1[1] = bP[1] + bD / 2;
            // Since bD/2 − c = d/2, the first line is the diagonal from (0, bD/2) to (b, d/2).
            // Moving p1 down by c and p2 up by c turns the second line into the opposite diagonal,
            // so the two lines cross over the section.
            double[] p2 = new double[3] { bP[0] + b, bP[1] + d / 2, bP[2] };
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p1[1] -= c;
            p2[1] += c;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            mirrorX (bP);
        }

        // Отобразить подшипник 0000
        public virtual void draw0000Bearings (double[] bP, double d, double bD, double b, double r, int view) {
            // Any view other than 1, 2 or 3 draws nothing and leaves idObject unchanged.
            switch (view) {
                case 1:
                    draw0000BearingsFull (bP, d, bD, b, r);
                    break;
                case 2:
                    draw0000BearingsSimp (bP, d, bD, b, r);
                    break;
                case 3:
                    draw0000BearingsSymb (bP, d, bD, b, r);
                    break;
                default:
                    break;
            }
        }
        // Подшипники Полный 0000
        private void draw0000BearingsFull (double[] bP, double d, double bD, double b, double r) {
            // Passing w1 = w2 = r and h1 = 0 collapses the outer ring step of the 50000 outline.
            draw50000BearingsFull (bP, d, bD, b, r, r, 0, r);
        }
        // Подшипники упрощенные 0000
        private void draw0000BearingsSimp (double[] bP, double d, double bD, double b, double r) {
            draw50000BearingsSimp (bP, d, bD, b, r, r, 0, r);
        }
        // Подшипники условные 0000
        private void draw0000BearingsSymb (double[] bP, double d, double bD, double b, double r) {
            draw50000BearingsSymb (bP, d, bD, b, r, r, 0, r);
        }

        // Отобразить подшипник 150000
        public virtual void draw150000Bearings (double[] bP, double d, double bD, double b, double w1,
            double w2, double h1, double r, int view) {
            switch (view) {
                case 1:
                    draw150000BearingsFull (bP, d, bD, b, w1, w2, h1, r);
                    break;
                case 2:
                    draw150000BearingsSimp (bP, d, bD, b, w1, w2, h1, r);
                    break;
                case 3:
                    draw150000BearingsSymb (bP, d, bD, b, w1, w2, h1, r);
                    break;
                default:
                    break;
            }
        }
        // Подшипники полные 150000
        private void draw150000BearingsFull (double[] bP, double d, double bD, double b, double w1,
            double w2, double h1, double r) {
            // The construction follows draw50000BearingsFull, except that the right raceway
            // segments end at 0.88b and a washer outline fills the space from there to b.
            idObject.Clear ();
            setSolidLine ();
            double[] p1;
            p1 = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawConturA (p1, (bD - d) / 2, b, r, w1, w2, h1);
            double c = (bD - d) / 2;
            double c1 = 0.54 * c;
            double c2 = 0.3 * c;
            p1[0] = bP[0] + b / 2;
            p1[1] = bP[1] + 0.25 * (bD + d);
            id = bCAD.createCircleA (p1, c1 / 2);
            idObject.Add (id);
            double h = Math.Sqrt (c1 * c1 / 4 - 0.04 * c * c);
            p1[0] = bP[0];
            p1[1] = bP[1] + d / 2 + c2;
            double[] p2 = new double[3] { p1[0] + b / 2 - h, p1[1], bP[2] };
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p2[0] += 2 * h;
            // The right segment runs only from b/2 + h to 0.88b. The line after it is drawn from
            // bP[0] to b/2 − h.
            p1[0] += b * 0.88;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p1[1] = p2[1] += 0.4 * c;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p2[0] -= 2 * h;
            p1[0] = bP[0];
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);

            p1[0] = bP[0];
            p1[1] = bP[1] + (bD - c2) / 2;
            p2[0] = bP[0] + b / 2;
            // getSaveWasherVert is called at x = bP[0], y = bP[1] + (bD − c2)/2, and its vertices
            // are passed to mirrorY about p2, whose x is b/2. Later code reads VP1 at fixed
            // indices: vertex 3 at 9–11, vertex 5 at 15–17, and vertices 0–2 inside hp1. Any
            // change to the vertex order that call returns breaks those reads.
            double[] VP1 = mirrorY (p2, getSaveWasherVert (p1, c - 1.25 * c2, 0.5 * c2, 0.12 * b));
            id = bCAD.createPLine (VP1);
            idObject.Add (id);
            // A vertical line is drawn at vertex 3's x, from its y down to vertex 5's y. A
            // horizontal line then runs at that y to vertex 5's x.
            p1[0] = p2[0] = VP1[9];
            p1[1] = VP1[10];
            p2[1] = VP1[16];
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p1[1] = p2[1];
            p2[0] = VP1[15];
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);

            p1[0] = bP[0];
            p1[1] = bP[1] + d / 2;
            double k1 = Const.cosM_Pi_4;

            // This matches the 50000 inner ring outline, plus a notch: from b back to 0.88b at
            // height 3c2/4, then up to the raceway at c2.
            double[] hp = new double[18 * 3] {
                p1[0],p1[1]+c2,p1[2],
                p1[0],p1[1]+r,p1[2],
                p1[0]+r*(1-k1),p1[1]+r*(1-k1),p1[2],
                p1[0]+r,p1[1],p1[2],
                p1[0]+b-r,p1[1],p1[2],
                p1[0]+b+r*(k1-1),p1[1]+r*(1-k1),p1[2],
                p1[0]+b,p1[1]+r,p1[2],
                p1[0]+b,p1[1]+c2*3/4,p1[2],
                p1[0]+b*0.88,p1[1]+c2*3/4,p1[2],
                p1[0]+b*0.88,p1[1]+c2,p1[2],
                p1[0]+b/2+h,p1[1]+c2,p1[2],
                p1[0]+b/2+Math.Sqrt(c1*c1/4-0.0498*c*c),p1[1]+c2-0.0233*c,p1[2],
                p1[0]+b/2+Math.Sqrt(c1*c1/4-0.0608*c*c),p1[1]+c2-0.0466*c,p1[2],
                p1[0]+b/2,p1[1]+c2-0.07*c,p1[2],
                p1[0]+b/2-Math.Sqrt(c1*c1/4-0.0608*c*c),p1[1]+c2-0.0466*c,p1[2],
                p1[0]+b/2-Math.Sqrt(c1*c1/4-0.0498*c*c),p1[1]+c2-0.0233*c,p1[2],
                p1[0]+b/2-h,p1[1]+c2,p1[2],
                p1[0],p1[1]+c2,p1[2]
            };
            bCAD.setLineWidth (thinLineWidth);
            id = bCAD.createHatch (hp, "ansi31", hatchScale, 0);
            idObject.Add (id);
            // The washer is hatched at half the scale and at the angle opposite the inner ring.
            id = bCAD.createHatch (VP1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add (id);

            p1[1] = bP[1] + bD / 2;
            // At 0.88b the raceway rises by c2/4, and the outline then follows washer vertices 2,
            // 1 and 0 in reverse. This way the ring hatch meets the washer outline.
            double[] hp1 = new double[24 * 3] {
                p1[0],p1[1]-r,p1[2],                        
                p1[0],p1[1]-c2,p1[2],                        
                p1[0]+b/2-h,p1[1]-c2,p1[2],                 
                p1[0]+b/2-Math.Sqrt(c1*c1/4-0.0498*c*c),p1[1]-c2+0.0233*c,p1[2],
                p1[0]+b/2-Math.Sqrt(c1*c1/4-0.0608*c*c),p1[1]-c2+0.0466*c,p1[2],
                p1[0]+b/2,p1[1]-c2+0.07*c,p1[2],            
                p1[0]+b/2+Math.Sqrt(c1*c1/4-0.0608*c*c),p1[1]-c2+0.0466*c,p1[2],     
                p1[0]+b/2+Math.Sqrt(c1*c1/4-0.0498*c*c),p1[1]-c2+0.0233*c,p1[2], 
                p1[0]+b/2+h,p1[1]-c2,p1[2],                 
                p1[0]+b*0.88,p1[1]-c2,p1[2],                       
                p1[0]+b*0.88,p1[1]-c2*3/4,p1[2],                        
                VP1[6],VP1[7],VP1[8],                        
                VP1[3],VP1[4],VP1[5],                        
                VP1[0],VP1[1],VP1[2],                        
                p1[0]+b,p1[1]-r,p1[2],                        
                p1[0]+b+r*(k1-1),p1[1]-r*(1-k1),p1[2],      
                p1[0]+b-r,p1[1],p1[2],                         
                p1[0]+w2,p1[1],p1[2],                       
                p1[0]+w2,p1[1]-h1,p1[2],                    
                p1[0]+w1,p1[1]-h1,p1[2],                    
                p1[0]+w1,p1[1],p1[2],                       
                p1[0]+r,p1[1],p1[2],                         
                p1[0]+r*(1-k1),p1[1]-r*(1-k1),p1[2],        
                p1[0],p1[1]-r,p1[2]                       
            };
            id = bCAD.createHatch (hp1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add (id);
            bCAD.setLineWidth (lineWidth);
            p1[0] = bP[0];
            p1[1] = bP[1] - bD / 2;
            drawConturB (p1, (bD - d) / 2, b, r, w1, w2, h1);
            p1[0] = bP[0] + b / 2;
            p1[1] = bP[1] - 0.25 * (bD + d);
            id = bCAD.createCircleA (p1, c1 / 2);
            idObject.Add (id);

            p1[0] = bP[0];
            p1[1] = bP[1] - (d / 2 + c2);
            p2[0] = p1[0] + b / 2 - h;
            p2[1] = p1[1];
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p2[0] += 2 * h;
            p1[0] += b * 0.88;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p1[1] = p2[1] -= 0.4 * c;
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p2[0] -= 2 * h;
            p1[0] = bP[0];
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);

            // VP1 is replaced by its mirrorX result, and the same indexed lines are drawn from it
            // for the lower washer.
            VP1 = mirrorX (bP, VP1);
            id = bCAD.createPLine (VP1);
            idObject.Add (id);
            p1[0] = p2[0] = VP1[9];
            p1[1] = VP1[10];
            p2[1] = VP1[16];
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);
            p1[1] = p2[1];
            p2[0] = VP1[15];
            id = bCAD.createLine (p1, p2);
            idObject.Add (id);

            hp = mirrorX (bP, hp);
            hp1 = mirrorX (bP, hp1);
            // As in the upper half, but with the hatch angles swapped for the inner ring, the
            // washer and the outer ring.
            bCAD.setLineWidth (thinLineWidth);
            id = bCAD.createHatch (hp, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add (id);
            id = bCAD.createHatch (VP1, "ansi31", hatchScale / 2, 0);
            idObject.Add (id);
            id = bCAD.createHatch (hp1, "ansi31", hatchScale, 0);
            idObject.Add (id);
            bCAD.setLineWidth (lineWidth);
        }
        // Подшипники упрощенные 150000
        private void draw150000BearingsSimp (double[] bP, double d, double bD, double b, double w1,
            double w2, double h1, double r) {
            // draw50000BearingsSimp clears idObject, so the extra lines must be added after it
            // returns or they would be dropped.
            draw50000BearingsSimp (bP, d, bD, b, w1, w2, h1, r);
            double[] vp1, vp2;
            // Thin vertical lines are drawn at x = 0.88b between bD/2 and d/2. Subtracting bD and
            // d moves the ends to −bD/2 and −d/2. For d = 20 and bD = 47, that takes 23.5 to −23.5
            // and 10 to −10.
            vp1 = new double[3] { bP[0] + b * 0.88, bP[1] + bD / 2, bP[2] };
            vp2 = new double[3] { bP[0] + b * 0.88, bP[1] + d / 2, bP[2] };
            bCAD.setLineWidth (thinLineWidth);
            id = bCAD.createLine (vp1, vp2);
            idObject.Add (id);
            vp1[1] -= bD;
            vp2[1] -= d;
            id = bCAD.createLine (vp1, vp2);
            idObject.Add (id);
            bCAD.setLineWidth (lineWidth);
        }
        // Подшипники условные 150000
        private void draw150000BearingsSymb (double[] bP, double d, double bD, double b, double w1,
            double w2, double h1, double r) {
            // The symbolic 150000 drawing is the same as the 50000 one.
            draw50000BearingsSymb (bP, d, bD, b, w1, w2, h1, r);
        }

        // Отобразить подшипник 60000
        public virtual void draw60000Bearings (double[] bP, double d, double bD, double b, double r, int view) {
            switch (view) {
                case 1:
                    draw60000BearingsFull (bP, d, bD, b, r);
                    break;
                case 2:
                    draw60000BearingsSimp (bP, d, bD, b, r);
                    break;
                case 3:
                    draw60000BearingsSymb (bP, d, bD, b, r);
                    break;
                default:
                    break;
            }
        }
        // Подшипники Полный 60000
        private void draw60000BearingsFull (double[] bP, double d, double bD, double b, double r) {
            // The 60000 drawing uses the 150000 routine with w1 = w2 = r and h1 = 0, so its outer
            // ring has no step.
            draw150000BearingsFull (bP, d, bD, b, r, r, 0, r);
        }
        // Подшипники упрощенные 60000
        private void draw60000BearingsSimp (double[] bP, double d, double bD, double b, double r) {
            draw150000BearingsSimp (bP, d, bD, b, r, r, 0, r);
        }
        // Подшипники условные 60000
        private void draw60000BearingsSymb (double[] bP, double d, double bD, double b, double r) {
            draw150000BearingsSymb (bP, d, bD, b, r, r, 0, r);
        }

        // Отобразить подшипник 840000
        public virtual void draw840000Bearings (double[] bP, double d, double bD, double bD1, double b,
            double b1, double r, int view) {
            // Same dispatch as the other types: view 1 full, 2 simplified, 3 symbolic, with bD1
            // and b1 also passed on.
            switch (view) {
                case 1:
                    draw840000BearingsFull (bP, d, bD, bD1, b, b1, r);
                    break;
                case 2:
                    draw840000BearingsSimp (bP, d, bD, bD1, b, b1, r);
                    break;
                case 3:
                    draw840000BearingsSymb (bP, d, bD, bD1, b, b1, r);
                    break;
                default:
                    break;
            }
        }
    }
}
