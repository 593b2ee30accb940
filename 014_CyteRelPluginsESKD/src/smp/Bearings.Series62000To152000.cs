/*
 * Draws cross-sections of several ball-bearing series with the bCAD drawing engine. Each public
 * method reads its view argument: 1 gives a full sectional view, 2 a simplified view and 3 a
 * symbolic view, and any other value draws nothing. For the 62000, 92000, 102000 and 152000
 * series, the simplified and symbolic views are handed to the 52000 or 2000 drawers. A full view
 * clears idObject and draws the upper half's rings and a square ball outline from bP. It then
 * calls mirrorX(bP), builds closed point lists for the ring sections, and hatches each list
 * together with its mirrorX image. Every created entity id is appended to the shared idObject
 * list. All points are flat x, y, z triples.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        /// <summary>
        /// Draw ball bearings 62000
        /// </summary>
        /// <param name="bP">Base point</param>
        /// <param name="d">Inner diameter</param>
        /// <param name="bD">Outer diameter</param>
        /// <param name="b">Width</param>
        private void draw62000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r)
        {
            // Clearing first means idObject holds only this bearing's entities when the method
            // returns. The contour is created under setSolidLine, and the width changes to
            // thinLineWidth only just before hatching.
            idObject.Clear();
            setSolidLine();

            #region Create contur main

            // Every size scales with the radial section bD − d. Example with d = 20, bD = 52 and b
            // = 15: c = c1 = 8 is the ball square's side, a1 = 3.5 centres the ball across the
            // width, a2 = 5.12, a3 = 3.2, and b0 = 16 is the ring section height.
            double c = 0.25 * (bD - d);
            double c1 = c;
            double a1 = (b - c1) / 2;

            double a2 = 0.16 * (bD - d);
            double a3 = 0.10 * (bD - d);
            double b0 = (bD - d) / 2;

            double[] p1 = new double[3];
            p1[0] = bP[0];
            p1[1] = bP[1] + bD / 2;
            p1[2] = bP[2];
            // The outer contour starts at the top-left corner (bP[0], bP[1] + bD/2). It receives
            // the section height b0, the width b, the extra width b1, a2 and the corner radius r.
            drawRolConturA(p1, (bD - d) / 2, b, b1, a2, r);

            p1[0] = bP[0] + a1;
            p1[1] = bP[1] + 0.25 * (bD + d) + c / 2;
            id = bCAD.createRect(p1, c1, -c);
            idObject.Add(id);

            #endregion

            #region Create contur inner

            double[] p2 = new double[3];
            // p2 starts at the ball's left edge, a2 below the outer diameter. p1 is reused as the
            // other end, so each following segment is set by editing only the coordinates that
            // change.
            p2[0] = bP[0] + a1;
            p2[1] = bP[1] + bD / 2 - a2;
            p2[2] = bP[2];

            p1[1] = p2[1];
            p1[0] = bP[0];
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // Moving p2 by c1 puts it at b − a1, the ball's right edge, so this segment matches
            // the previous one on the right side.
            p2[0] += c1;
            p1[0] += b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // This is a slanted segment from the right face, a3 above the bore, to the ball's
            // right edge at the ball bottom. In the example (b0 − c)/2 = 4, so it runs from y 13.2
            // to y 14.
            p1[1] = bP[1] + d / 2 + a3;
            p2[1] = bP[1] + d / 2 + (b0 - c) / 2;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // Both ends drop to d/2 + a2, and p2 and p1 return to a1 and bP[0], which gives the
            // left inner-ring edge.
            p1[1] = p2[1] = bP[1] + d / 2 + a2;
            p2[0] -= c1;
            p1[0] -= b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            p1[0] = bP[0] + b - a1;
            p2[0] = bP[0] + b;
            p1[1] = p2[1] = bP[1] + d / 2 + a2;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // This is a vertical on the right face, running from a3 to r above the bore.
            p1[0] = p2[0] = bP[0] + b;
            p1[1] = bP[1] + d / 2 + a3;
            p2[1] = bP[1] + d / 2 + r;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            #endregion

            // This call comes once the upper half's outline ids are in idObject and before any
            // hatch exists. The hatches are mirrored separately below through the array overload
            // of mirrorX.
            mirrorX(bP);

            #region Create hatch

            p1[0] = bP[0]; p1[1] = bP[1] + bD / 2;
            // m appears only as r·(1 − m), an inset from a corner. It places a vertex between the
            // two ends of each rounded corner of radius r, so the hatch boundary cuts across the
            // rounding.
            double m = drarebex.geom.Const.cosM_Pi_4;

            // p11 outlines the outer ring. It runs from a2 below the top on the left face, round
            // both top corners and down the right face to a2. It then goes in to the ball edge, up
            // to the ball top, across and back down. In the example that notch lies 4 below the
            // top, while a2 is 5.12.
            double[] p11 = {
                p1[0], p1[1] - a2, p1[2],

                p1[0], p1[1] - r, p1[2],

                p1[0] + r * (1 - m), p1[1] - r * (1 - m), p1[2],

                p1[0] + r, p1[1], p1[2],

                p1[0] + b - r, p1[1], p1[2],

                p1[0] + b - r * (1 - m), p1[1] - r * (1 - m), p1[2],
				
                p1[0] + b, p1[1] - r, p1[2],
								
                p1[0] + b, p1[1] - a2, p1[2],

                p1[0] + b - a1, p1[1] - a2, p1[2],

                p1[0] + b - a1, p1[1] - (b0 - c) / 2, p1[2],
						
                p1[0] + a1, p1[1] - (b0 - c) / 2, p1[2],
								
                p1[0] + a1, p1[1] - a2, p1[2]
            };

            // The base moves to the bore line, so the inner-ring lists use upward offsets.
            p1[1] = bP[1] + d / 2;

            // p22 covers the inner ring from its rounded bottom corners up to a2 on the left and
            // over the ball bottom. It then goes down the slant to a3 on the right face, following
            // the lines drawn above.
            double[] p22 = {
                p1[0] + r, p1[1], p1[2],

                p1[0] + r * (1 - m), p1[1] + r * (1 - m), p1[2],
		
                p1[0], p1[1] + r, p1[2],

                p1[0], p1[1] + a2, p1[2],

                p1[0] + a1, p1[1] + a2, p1[2],

                p1[0] + a1, p1[1] + (b0 - c) / 2, p1[2],

                p1[0] + b - a1, p1[1] + (b0 - c) / 2, p1[2],

                p1[0] + b, p1[1] + a3, p1[2],

                p1[0] + b, p1[1] + r, p1[2],

                p1[0] + b - r * (1 - m), p1[1] + r * (1 - m), p1[2],

                p1[0] + b - r, p1[1], p1[2],
			};

            // p33 lies right of b − a1 and extends along the bore out to b + b1. It rises to
            // height a2, with r roundings at x = b + b1, so it covers the extra width b1.
            double[] p33 = {
                p1[0] + b - a1, p1[1] + a2, p1[2], 

                p1[0] + b - a1, p1[1] + (b0 - c) / 2, p1[2], 
                
                p1[0] + b, p1[1] + a3, p1[2], 
                
                p1[0] + b, p1[1], p1[2], 
                
                p1[0] + b + b1 - r, p1[1], p1[2],          
               
                p1[0] + b + b1, p1[1] + r, p1[2],
               
                p1[0] + b + b1, p1[1] + a2 - r, p1[2],

                p1[0] + b + b1 - r * (1 - m), p1[1] + a2 - r * (1 - m), p1[2],	
                
                p1[0] + b + b1 - r, p1[1] + a2, p1[2]
            };

            // Each boundary is hatched as it is. The list returned by mirrorX(bP, …) then replaces
            // the variable and is hatched with an extra angle argument of Math.PI/2.
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(p11, "ansi31", hatchScale);
            idObject.Add(id);
            p11 = mirrorX(bP, p11);
            id = bCAD.createHatch(p11, "ansi31", hatchScale,Math.PI/2);
            idObject.Add(id);

            id = bCAD.createHatch(p22, "ansi31", hatchScale);
            idObject.Add(id);
            p22 = mirrorX(bP, p22);
            id = bCAD.createHatch(p22, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            id = bCAD.createHatch(p33, "ansi31", hatchScale);
            idObject.Add(id);
            p33 = mirrorX(bP, p33);
            id = bCAD.createHatch(p33, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            
            #endregion
        }

        /// <summary>
        /// The simplified and symbolic 62000 views are drawn by the 52000 drawers with the same
        /// arguments, b1 included.
        /// </summary>
        private void draw62000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw52000BearingsSimp(bP, d, bD, b, b1, r);
        }

        private void draw62000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw52000BearingsSymb(bP, d, bD, b, b1, r);
        }

        /// <summary>
        /// Draw ball bearings 92000
        /// </summary>
        /// <param name="bP">Base poimt</param>
        /// <param name="d">Inner diameter</param>
        /// <param name="bD">Outer diameter</param>
        /// <param name="b">Width</param>
        public virtual void draw92000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            // Views other than 1, 2 or 3 match no case, so nothing is drawn and idObject is left
            // as it was.
            switch (view)
            {
                case 1:
                    draw92000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw92000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw92000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }

        /// <summary>
        /// Sizes and the ball square match the 62000 full view, but there is no b1. drawConturA
        /// gets r for three arguments and 0 for the last, and the inner ring is split by a vertical
        /// line at b − a1.
        /// </summary>
        private void draw92000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();

            #region Create contur main

            double c = 0.25 * (bD - d);
            double c1 = c;
            double a1 = (b - c1) / 2;

            double a2 = 0.16 * (bD - d);
            double b0 = (bD - d) / 2;

            double[] p1 = new double[3];
            p1[0] = bP[0];
            p1[1] = bP[1] + bD / 2;
            p1[2] = bP[2];
            drawConturA(p1, (bD - d) / 2, b, r, r, r, 0);

            p1[0] = bP[0] + a1;
            p1[1] = bP[1] + 0.25 * (bD + d) + c / 2;
            id = bCAD.createRect(p1, c1, -c);
            idObject.Add(id);

            #endregion

            #region Create contur inner

            double[] p2 = new double[3];
            p2[0] = bP[0] + a1;
            p2[1] = bP[1] + bD / 2 - a2;
            p2[2] = bP[2];

            p1[1] = p2[1];
            p1[0] = bP[0];
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            p2[0] += c1;
            p1[0] += b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // This is the right inner-ring edge at d/2 + a2, from the right face to the ball's
            // right edge. The next statement keeps that height and shifts both ends to draw the
            // left edge, from bP[0] to a1.
            p1[1] = p2[1] = bP[1] + d / 2 + a2;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            p1[1] = p2[1] = bP[1] + d / 2 + a2;
            p2[0] -= c1;
            p1[0] -= b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // A vertical seam at x = b − a1 runs from the bore to d/2 + a2. It divides the inner
            // ring into the two regions hatched as p22 and p33.
            p1[1] = bP[1] + d / 2; p2[1] = bP[1] + d / 2 + a2;
            p1[0] = p2[0] = bP[0] + b - a1;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            #endregion

            mirrorX(bP);

            #region Create hatch

            p1[0] = bP[0]; p1[1] = bP[1] + bD / 2;
            // p11 is the same outer-ring boundary as in the 62000 view, notched up to the ball
            // top.
            double m = drarebex.geom.Const.cosM_Pi_4;


            //Hatch element
            double[] p11 = {
                p1[0], p1[1] - a2, p1[2],


                p1[0], p1[1] - r, p1[2],


                p1[0] + r * (1 - m), p1[1] - r * (1 - m), p1[2],


                p1[0] + r, p1[1], p1[2],

                p1[0] + b - r, p1[1], p1[2],


                p1[0] + b - r * (1 - m), p1[1] - r * (1 - m), p1[2],
				
                p1[0] + b, p1[1] - r, p1[2],
								
                p1[0] + b, p1[1] - a2, p1[2],


                p1[0] + b - a1, p1[1] - a2, p1[2],


                p1[0] + b - a1, p1[1] - (b0 - c) / 2, p1[2],
				
                p1[0] + a1, p1[1] - (b0 - c) / 2, p1[2],
				
                p1[0] + a1, p1[1] - a2, p1[2]
            };

            // p22 runs from the bottom-left rounding up to a2, over the ball bottom, and down to
            // the seam at b − a1 on the bore. p33 runs from the seam over the bottom-right
            // rounding and up the right face to a2.
            p1[1] = bP[1] + d / 2;
            //Hatch element
            double[] p22 = {
                p1[0] + r, p1[1], p1[2],


                p1[0] + r * (1 - m), p1[1] + r * (1 - m), p1[2],

				
                p1[0], p1[1] + r, p1[2],


                p1[0], p1[1] + a2, p1[2],


                p1[0] + a1, p1[1] + a2, p1[2],


                p1[0] + a1, p1[1] + (b0 - c) / 2, p1[2],
				
                p1[0] + b - a1, p1[1] + (b0 - c) / 2, p1[2],


                p1[0] + b - a1, p1[1], p1[2]
			};

            //Hatch element
            double[] p33 = {
                p1[0] + b - a1, p1[1] + a2, p1[2], 

                p1[0] + b - a1, p1[1], p1[2], 
                
                p1[0] + b - r, p1[1], p1[2], 
                
                p1[0] + b - r * (1 - m), p1[1] + r * (1 - m), p1[2],
				
                p1[0] + b, p1[1] + r, p1[2], 
                
                p1[0] + b, p1[1] + a2, p1[2]
            };

            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(p11, "ansi31", hatchScale);
            idObject.Add(id);
            p11 = mirrorX(bP, p11);
            id = bCAD.createHatch(p11, "ansi31", hatchScale, Math.PI/2);
            idObject.Add(id);

            id = bCAD.createHatch(p22, "ansi31", hatchScale);
            idObject.Add(id);
            p22 = mirrorX(bP, p22);
            id = bCAD.createHatch(p22, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            id = bCAD.createHatch(p33, "ansi31", hatchScale);
            idObject.Add(id);
            p33 = mirrorX(bP, p33);
            id = bCAD.createHatch(p33, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            #endregion
        }

        private void draw92000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            // The simplified and symbolic 92000 views are drawn by the 2000 drawers, which take no
            // b1.
            draw2000BearingsSimp(bP, d, bD, b, r);
        }

        private void draw92000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw2000BearingsSymb(bP, d, bD, b, r);
        }

        /// <summary>
        /// Draw ball bearings 102000
        /// </summary>
        /// <param name="bP">Base poimt</param>
        /// <param name="d">Inner diameter</param>
        /// <param name="bD">Outer diameter</param>
        /// <param name="b">Width</param>
        public virtual void draw102000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw102000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw102000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw102000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }

        /// <summary>
        /// The outer contour and ball square are as in 92000. What differs is a pair of narrow
        /// strips, 0.1·c wide, on each side of the ball. The outer ring's lower edge also sits at
        /// the ball top, not a2 below the outer diameter.
        /// </summary>
        private void draw102000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();

            #region Create contur main

            double c = 0.25 * (bD - d);
            double c1 = c;
            double a1 = (b - c1) / 2;

            double a2 = 0.16 * (bD - d);
            double b0 = (bD - d) / 2;

            double[] p1 = new double[3];
            p1[0] = bP[0];
            p1[1] = bP[1] + bD / 2;
            p1[2] = bP[2];
            drawConturA(p1, (bD - d) / 2, b, r, r, r, 0);

            p1[0] = bP[0] + a1;
            p1[1] = bP[1] + 0.25 * (bD + d) + c / 2;
            id = bCAD.createRect(p1, c1, -c);
            idObject.Add(id);

            #endregion

            #region Create contur inner

            double[] p2 = new double[3];
            p2[0] = bP[0];
            p2[1] = bP[1] + 0.25 * (bD + d) + c / 2;
            p2[2] = bP[2];

            // Pulling p1 back by 0.1·c1 ends the left segment at the outer side of the left strip,
            // x = a1 − 0.1·c, which is 2.7 in the example.
            p1[0] -= 0.1 * c1;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // Since a1 + c = b − a1, adding 1.2·c1 lands p1 at b − a1 + 0.1·c, outside the right
            // strip. In the example that is 11.5 + 0.8 = 12.3.
            p1[0] += c1 * 1.2;
            p2[0] += b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            p1[1] = p2[1] = bP[1] + d / 2 + a2;
            // At the inner-ring height p1 moves to b − a1, the ball's right edge, so this segment
            // runs from there to the right face. The next edits give the left segment, from a1 to
            // bP[0].
            p1[0] -= 0.1 * c1;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            p1[0] -= c1;
            p2[0] -= b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            double[] p3 = new double[12];
            // p3 is a strip of four vertices, 0.1·c wide, just left of the ball. It runs from the
            // inner-ring top d/2 + a2 up to 0.1·c above the ball top. Example: x 2.7 to 3.5, y
            // 15.12 to 22.8.
            p3 = new double[] { 
                bP[0] + a1 - 0.1 * c, bP[1] + d / 2 + a2, bP[2],
                bP[0] + a1 - 0.1 * c, bP[1] + bD / 2 - (b0 - c) / 2 + 0.1 * c, bP[2],
                bP[0] + a1, bP[1] + bD / 2 - (b0 - c) / 2 + 0.1 * c, bP[2],
                bP[0] + a1, bP[1] + d / 2 + a2, bP[2]
            };

            id = bCAD.createPLine(p3);
            idObject.Add(id);

            // p1[0] = b/2 is the axis for mirrorY. The mirrored list, the matching strip right of
            // the ball, replaces p3.
            p1[0] = bP[0] + b / 2;
            p3 = mirrorY(p1, p3);
            id = bCAD.createPLine(p3);
            idObject.Add(id);

            //Horizontal line on shelf
            p3[1] = p3[10] += c / 2 - a2 + (b0 - c) / 2;
            // The statement above raises the y of p3's first and fourth vertices (indices 1 and
            // 10) by c/2 − a2 + (b0 − c)/2. Starting from d/2 + a2, this gives (bD + d)/4, the
            // pitch line, which is 18 in the example. A line is drawn across the right strip at
            // that height. Shifting p1 by 1.2·c1 and p2 by c1 then repeats the line across the
            // left strip.
            p1[0] = p3[0]; p2[0] = p3[9];
            p1[1] = p2[1] = p3[10];
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            p1[0] -= 1.2 * c1;
            p2[0] -= c1;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            #endregion

            mirrorX(bP);

            #region Create hatch

            // Here p11 is the inner ring, built up from the bore. It has rounded bottom corners,
            // rises to a2 at both faces, and goes in to the ball edges and up to the ball bottom,
            // 0.25·(bD + d) − c/2.
            p1[0] = bP[0]; p1[1] = bP[1] + d / 2;
            double m = drarebex.geom.Const.cosM_Pi_4;

            //Hatch element
            double[] p11 = {
                p1[0], p1[1] + a2, p1[2], 

                p1[0], p1[1] + r, p1[2],


                p1[0] + r * (1 - m), p1[1] + r * (1 - m), p1[2], 
                
                p1[0] + r, p1[1], p1[2],

                p1[0] + b - r, p1[1], p1[2], 
                
                p1[0] + b - r * (1 - m), p1[1] + r * (1 - m), p1[2],

				
                p1[0] + b, p1[1] + r, p1[2], 
                
                p1[0] + b, p1[1] + a2, p1[2], 
                
                p1[0] + b - a1, p1[1] + a2, p1[2],
								
                p1[0] + b - a1, bP[1] + 0.25 * (bD + d) - c / 2, p1[2],
				
                p1[0] + a1, bP[1] + 0.25 * (bD + d) - c / 2, p1[2],
				
                p1[0] + a1, p1[1] + a2, p1[2] 
            };

            // p22 is the outer ring, hanging from the outer diameter down to the ball top. It has
            // small steps of height 0.1·c where the strips reach into it on both sides of the
            // ball.
            p1[1] = bP[1] + bD / 2;
            //Hatch element
            double[] p22 = {
                p1[0] + r, p1[1], p1[2], 

                p1[0] + r * (1 - m), p1[1] - r * (1 - m), p1[2],

				
                p1[0], p1[1] - r, p1[2], 
                
                p1[0], p1[1] - (b0 - c) / 2, p1[2], 
                
                p1[0] + a1 - 0.1 * c1, p1[1] - (b0 - c) / 2, p1[2], 

                p1[0] + a1 - 0.1 * c1, p1[1] - (b0 - c) / 2 + 0.1 * c, p1[2], 

                p1[0] + a1, p1[1] - (b0 - c) / 2 + 0.1 * c, p1[2], 

                p1[0] + a1, p1[1] - (b0 - c) / 2, p1[2],

                p1[0] + b - a1, p1[1] - (b0 - c) / 2, p1[2],

                p1[0] + b - a1, p1[1] - (b0 - c) / 2 + 0.1 * c, p1[2],

                p1[0] + b - a1 + 0.1 * c1, p1[1] - (b0 - c) / 2 + 0.1 * c, p1[2],

                p1[0] + b - a1 + 0.1 * c1, p1[1] - (b0 - c) / 2, p1[2], 
                
                p1[0] + b, p1[1] - (b0 - c) / 2, p1[2], 
                
                p1[0] + b, p1[1] - r, p1[2], 
                
                p1[0] + b - r * (1 - m), p1[1] - r * (1 - m), p1[2],

				
                p1[0] + b - r, p1[1], p1[2] 
			};

            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(p11, "ansi31", hatchScale);
            idObject.Add(id);
            p11 = mirrorX(bP, p11);
            id = bCAD.createHatch(p11, "ansi31", hatchScale, Math.PI/2);
            idObject.Add(id);

            id = bCAD.createHatch(p22, "ansi31", hatchScale);
            idObject.Add(id);
            p22 = mirrorX(bP, p22);
            id = bCAD.createHatch(p22, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            // p3 still holds the right strip with its lower vertices raised to the pitch line.
            // Only the part from the pitch line to 0.1·c above the ball top is hatched, at half of
            // hatchScale. Alternating mirrorY about b/2 and mirrorX about bP yields the left
            // strip, then its lower-half image, then the lower right strip.
            p1[0] = bP[0] + b / 2;
            id = bCAD.createHatch(p3, "ansi31", hatchScale / 2);
            idObject.Add(id);

            p3 = mirrorY(p1, p3);
            id = bCAD.createHatch(p3, "ansi31", hatchScale / 2);
            idObject.Add(id);

            p3 = mirrorX(bP, p3);
            id = bCAD.createHatch(p3, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);

            p3 = mirrorY(p1, p3);
            id = bCAD.createHatch(p3, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);

            #endregion
        }

        private void draw102000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            draw2000BearingsSimp(bP, d, bD, b, r);
        }

        private void draw102000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw2000BearingsSymb(bP, d, bD, b, r);
        }

        /// <summary>
        /// Draw ball bearings 152000
        /// </summary>
        /// <param name="bP">Base point</param>
        /// <param name="d">Inner diameter</param>
        /// <param name="bD">Outer diameter</param>
        /// <param name="b">Width</param>
        public virtual void draw152000Bearings(double[] bP, double d, double bD, double b, double b1, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw152000BearingsFull(bP, d, bD, b, b1, r);
                    break;
                case 2:
                    draw152000BearingsSimp(bP, d, bD, b, b1, r);
                    break;
                case 3:
                    draw152000BearingsSymb(bP, d, bD, b, b1, r);
                    break;
            }
        }

        /// <summary>
        /// This is like the 62000 full view, with drawRolConturA and b1. The difference is that the
        /// inner ring's top sits at the ball bottom across the width, with no slant or a3 step.
        /// </summary>
        private void draw152000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();

            #region Create contur main

            double c = 0.25 * (bD - d);
            double c1 = c;
            double a1 = (b - c1) / 2;

            double a2 = 0.16 * (bD - d);
            double b0 = (bD - d) / 2;

            double[] p1 = new double[3];
            p1[0] = bP[0];
            p1[1] = bP[1] + bD / 2;
            p1[2] = bP[2];
            drawRolConturA(p1, (bD - d) / 2, b, b1, a2, r);

            p1[0] = bP[0] + a1;
            p1[1] = bP[1] + 0.25 * (bD + d) + c / 2;
            id = bCAD.createRect(p1, c1, -c);
            idObject.Add(id);

            #endregion

            #region Create contur inner

            double[] p2 = new double[3];
            p2[0] = bP[0] + a1;
            p2[1] = bP[1] + bD / 2 - a2;
            p2[2] = bP[2];

            p1[1] = p2[1];
            p1[0] = bP[0];
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            p2[0] += c1;
            p1[0] += b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            // The inner-ring top is at the ball bottom, d/2 + (b0 − c)/2, which is 14 in the
            // example. It is drawn from the right face to b − a1 and then from bP[0] to a1.
            p1[1] = p2[1] = bP[1] + d / 2 + (b0 - c) / 2;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            p2[0] -= c1;
            p1[0] -= b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);


            // This is a right-face segment between a2 and r above the bore.
            p1[1] = bP[1] + d / 2 + a2; p2[1] = bP[1] + d / 2 + r;
            p1[0] = p2[0] = bP[0] + b;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);

            #endregion

            mirrorX(bP);

            #region Create hatch

            p1[0] = bP[0]; p1[1] = bP[1] + bD / 2;
            double m = drarebex.geom.Const.cosM_Pi_4;

            //Hatch element
            double[] p11 = {
                p1[0], p1[1] - a2, p1[2], 

                p1[0], p1[1] - r, p1[2],


                p1[0] + r * (1 - m), p1[1] - r * (1 - m), p1[2], 
                
                p1[0] + r, p1[1], p1[2],

                p1[0] + b - r, p1[1], p1[2], 
                
                p1[0] + b - r * (1 - m), p1[1] - r * (1 - m), p1[2],
				
                p1[0] + b, p1[1] - r, p1[2],
								
                p1[0] + b, p1[1] - a2, p1[2], 
                
                p1[0] + b - a1, p1[1] - a2, p1[2],
								
                p1[0] + b - a1, p1[1] - (b0 - c) / 2, p1[2],
				
                p1[0] + a1, p1[1] - (b0 - c) / 2, p1[2],
				
                p1[0] + a1, p1[1] - a2, p1[2] 
            };

            // p22 spans the full width b at the ball-bottom height. p33 covers the extra width
            // from x = b to b + b1, up to height a2, with r roundings at b + b1.
            p1[1] = bP[1] + d / 2;
            //Hatch element
            double[] p22 = {
                p1[0] + r, p1[1], p1[2], 

                p1[0] + r * (1 - m), p1[1] + r * (1 - m), p1[2],

				
                p1[0], p1[1] + r, p1[2], 
                
                p1[0], p1[1] + (b0 - c) / 2, p1[2], 
                
                p1[0] + a1, p1[1] + (b0 - c) / 2, p1[2],
				
                p1[0] + b - a1, p1[1] + (b0 - c) / 2, p1[2],

				
                p1[0] + b, p1[1] + (b0 - c) / 2, p1[2], 
                
                p1[0] + b, p1[1] + r, p1[2],

				
                p1[0] + b - r * (1 - m), p1[1] + r * (1 - m), p1[2],
				
                p1[0] + b - r, p1[1], p1[2] 
			};

            //Hatch element
            double[] p33 = {
                p1[0] + b, p1[1] + a2, p1[2], 
				
                p1[0] + b, p1[1] + (b0 - c) / 2 , p1[2], 
				
                p1[0] + b, p1[1] + (b0 - c) / 2 , p1[2], 
				
                p1[0] + b, p1[1], p1[2], 
				
                p1[0] + b + b1 - r, p1[1], p1[2],
				
                p1[0] + b + b1, p1[1] + r, p1[2],
				
                p1[0] + b + b1, p1[1] + a2 - r, p1[2],

				
                p1[0] + b + b1 - r * (1 - m), p1[1] + a2 - r * (1 - m), p1[2],
				
                p1[0] + b + b1 - r, p1[1] + a2, p1[2] 
			};

            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(p11, "ansi31", hatchScale);
            idObject.Add(id);
            p11 = mirrorX(bP, p11);
            id = bCAD.createHatch(p11, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            id = bCAD.createHatch(p22, "ansi31", hatchScale);
            idObject.Add(id);
            p22 = mirrorX(bP, p22);
            id = bCAD.createHatch(p22, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            id = bCAD.createHatch(p33, "ansi31", hatchScale);
            idObject.Add(id);
            p33 = mirrorX(bP, p33);
            id = bCAD.createHatch(p33, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            #endregion
        }

        /// <summary>
        /// The simplified and symbolic 152000 views are drawn by the 52000 drawers, b1 included.
        /// </summary>
        private void draw152000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw52000BearingsSimp(bP, d, bD, b, b1, r);
        }

        private void draw152000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw52000BearingsSymb(bP, d, bD, b, b1, r);
        }

        /// <summary>
        /// Draw ball bearings 232000
        /// </summary>
        /// <param name="bP">Base poimt</param>
        /// <param name="d">Inner diameter</param>
        /// <param name="bD">Outer diameter</param>
        /// <param name="b">Width</param>
        public virtual void draw232000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            // This only dispatches. The 232000 drawers take d, bD, b and r with no b1, and any
            // view outside 1 to 3 draws nothing.
            switch (view)
            {
                case 1:
                    draw232000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw232000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw232000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }
    }
}
