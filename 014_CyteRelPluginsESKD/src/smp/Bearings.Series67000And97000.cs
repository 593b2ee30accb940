/*
 * Draws three views of bearing sections into bCAD for two series and dispatches a third series by
 * view number: 1 full, 2 simplified, 3 symbolic. Points are flat x,y,z triples. bP[0] is the left
 * face of the section and bP[1] the axis, so every radius is added to bP[1] and only the half
 * above the axis is built. Each routine clears idObject, sets the solid line and stores each
 * entity id it creates in idObject, then calls mirrorX(bP). The full views then build closed hatch
 * boundaries and hatch each boundary and its mirrored copies with thinLineWidth.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;
namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        /// <summary>
        /// Размеры в обозначении: d, bD, b, c, t, r, r1, an
        /// </summary>
        private void draw67000BearingsFull(double[] bP, double d, double bD, double bD1, double b, double c, double t, double a, double r, double r1, double an)
        {
            // Clearing first means idObject ends up holding only the ids created by this call, in
            // creation order.
            idObject.Clear();
            setSolidLine();
            // tr is the radial wall between bore and outer diameter, and tr1 is the x offset of
            // the inner ring's left face (t − b). cr and cr1 size the roller passed to getRolVert.
            // Example: d = 40, bD = 80, c = 20 gives tr = 20, cr = 16, cr1 = 8.4.
            double tr = (bD - d) / 2, tr1 = t - b,
                cr = 0.8 * c,
                cr1 = 0.42 * tr;
            // an2 lies midway between an1 and an, so it equals 0.75·an; an = 0.2 gives an1 = 0.1
            // and an2 = 0.15.
            double an1 = an / 2, an2 = (an + an1) / 2;
            id = 0;
            // dd starts at the mid-radius of the section. dd and dd1 are reused as line endpoints
            // below, and each block rewrites only some coordinates, so the order of the
            // assignments matters.
            double[] dd = {bP[0], bP[1] + d / 2 + tr / 2, bP[2]},
                dd1 = { bP[0], bP[1], bP[2] };
            // The roller outline comes back as x,y,z triples; the code below reads only its first
            // four vertices (indices 0 to 10).
            double[] pl = getRolVert(dd, cr1, cr, an1, an2);
            // Shifts the roller so the span from vertex 1 to vertex 0 is centred in [bP[0], bP[0]
            // + c]. With w = pl[0] − pl[3], vertex 1 lands at bP[0] + (c − w)/2 and vertex 0 at
            // bP[0] + (c + w)/2.
            double corrX = (c - (pl[0] - pl[3])) / 2 + bP[0] - pl[3];
            for (int i = 0; i < pl.Length / 3; i++)
            {
                pl[i * 3] += corrX;
            }

            //creating rolling
            id = CyteRel.bCAD4.bCAD.createPLine(pl);
            idObject.Add(id);

            // Each result is used as slope [0] and intercept [1]: y = k·x + m is evaluated
            // forward, and x = (y − m)/k is used to find where a height meets the line.
            double[] lineL1 = getStraightLineParam(pl[0], pl[1], pl[3], pl[4]),
                lineL2 = getStraightLineParam(pl[6], pl[7], pl[3], pl[4]),
                lineL3 = getStraightLineParam(pl[0], pl[1], pl[9], pl[10]);

            // The outer ring's raceway runs along lineL1 across the full width c.
            dd[0] = bP[0]; dd[1] = lineL1[0] * bP[0] + lineL1[1];
            dd1[0] = bP[0] + c;
            dd1[1] = dd1[0] * lineL1[0] + lineL1[1];
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // Left face of the outer ring, from the raceway up to where the corner fillet of
            // radius r begins.
            dd[1] = lineL1[0] * bP[0] + lineL1[1]; dd1[0] = dd[0];
            dd1[1] = bP[1] + bD / 2 - r;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // Right face, from bD1/2 down to 0.2·cr1 above roller vertex 3. If that end would sit
            // below lineL3 at this x, it is raised onto lineL3.
            dd[1] = bP[1] + bD1 / 2; dd1[0] = dd[0] = bP[0] + c;
            dd1[1] = pl[10] + 0.2 * cr1;
            if (dd1[1] < dd1[0] * lineL3[0] + lineL3[1])
            {
                dd1[1] = dd1[0] * lineL3[0] + lineL3[1];
            }
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // Outer cylinder from the fillet to c − a; the next two lines step up to bD1/2 and run
            // across the width a to the right face.
            dd[1] = dd1[1] = bP[1] + bD / 2;
            dd[0] = bP[0] + r; dd1[0] = bP[0] + c - a;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd[0] = dd1[0]; dd[1] = bP[1] + bD1 / 2;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd1[1] = dd[1]; dd1[0] = bP[0] + c;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd[1] = bP[1] + bD / 2 - r; dd[0] = bP[0] + r;
            // The centre (bP[0] + r, bD/2 − r) with angles π/2 to π joins the outer line at x =
            // bP[0] + r to the left face at y = bD/2 − r.
            id = CyteRel.bCAD4.bCAD.createArcA(dd, r, Math.PI / 2, Math.PI);
            idObject.Add(id);

            // Inner ring shoulder at 0.15·cr1 above roller vertex 2. It starts where lineL2
            // reaches that height and runs to the ring's left face at tr1.
            dd1[1] = dd[1] = pl[7] + 0.15 * cr1; // y
            dd[0] = (dd[1] - lineL2[1]) / lineL2[0];    // x
            dd1[0] = bP[0] + tr1;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // Second shoulder, 0.2·cr1 above roller vertex 3. It runs from lineL3 to t − r1, where
            // the r1 fillet starts.
            dd1[1] = dd[1] = pl[10] + 0.2 * cr1;
            dd[0] = (dd[1] - lineL3[1]) / lineL3[0];
            dd1[0] = bP[0] + t - r1;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // dd1 still holds the shoulder height from the previous line, so subtracting r1 ends
            // the right face at the fillet.
            dd1[0] = dd[0] = bP[0] + t;
            dd1[1] -= r1;
            dd[1] = bP[1] + d / 2;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // Bore line between the two bore fillets of radius r.
            dd1[0] = bP[0] + tr1 + r;
            dd[0] = bP[0] + t - r;
            dd1[1] = dd[1] = bP[1] + d / 2;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd[1] = pl[7] + 0.15 * cr1;
            dd1[1] = bP[1] + d / 2;
            dd1[0] = dd[0] = bP[0] + tr1;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // The second fillet centre moves by b − 2r to x = tr1 + b − r. Since tr1 + b = t, that
            // is t − r, where the bore line ends.
            dd[0] += r;
            dd[1] = bP[1] + d / 2 + r;
            id = CyteRel.bCAD4.bCAD.createArcA(dd, r, Math.PI, Math.PI * 1.5);
            idObject.Add(id);

            dd[0] += b - 2 * r;
            id = CyteRel.bCAD4.bCAD.createArcA(dd, r, Math.PI * 1.5, 0);
            idObject.Add(id);

            dd[1] = pl[10] + 0.2 * cr1 - r1;
            dd[0] = bP[0] + t - r1;
            id = CyteRel.bCAD4.bCAD.createArcA(dd, r1, 0, Math.PI / 2);
            idObject.Add(id);

            // The hatches are created after this call and get their mirrored copies from the
            // two-argument mirrorX instead.
            mirrorX(bP);           

            // Outer ring boundary in outline order. The fillet is replaced by one point offset
            // from its centre by r·cosPi_4 on both axes, which makes the boundary a polygon.
            dd[0] = bP[0]; dd[1] = bP[1] + bD / 2; //pointing circle center
            double cosPi_4 = Const.cosM_Pi_4;
            double[] points = { dd[0] + r, dd[1], dd[2], // 0
                                dd[0] + r * (1- cosPi_4),dd[1] - r * (1 - cosPi_4), dd[2],      //1
                                                        dd[0], dd[1] - r, dd[2], // 2
                                dd[0], lineL1[0]*bP[0] + lineL1[1], dd[2],      //3
                                                        dd[0] + c, lineL1[0]*(bP[0] + c) + lineL1[1], dd[2],      // 4
                                dd[0] + c, bP[1] + bD1 / 2, dd[2],      // 5
                                                        dd[0] + c - a, bP[1] + bD1 / 2, dd[2],   //6
                                            dd[0] + c - a, dd[1], dd[2]      // 7

                                };

            // Inner ring boundary: from roller vertex 3 to vertex 2, along the lower shoulder,
            // down the left face, round both bore fillets, up the right face, round the r1 fillet
            // and back along the upper shoulder to lineL3.
            dd[1] = bP[1] + d / 2; // pointing circle center second
            double[] points1 = {    pl[9], pl[10], dd[2],   // 0
                                    pl[6], pl[7], dd[2],    //1
                                                (pl[7] + 0.15 * cr1 - lineL2[1])/ lineL2[0], pl[7] + 0.15 * cr1, dd[2],    //2
                                            dd[0] + tr1, pl[7] + 0.15 * cr1, dd[2],     //3
                                                    dd[0] + tr1, dd[1] + r, dd[2],      //4
                                    dd[0] + tr1 + r * (1 - cosPi_4),dd[1] + r * (1- cosPi_4), dd[2],     //5
                                                        dd[0] + tr1 + r, dd[1], dd[2],  //6
                                    dd[0] + t - r, dd[1], dd[2],        // 7
                                                    dd[0] + t - r * (1 - cosPi_4), dd[1] + r * (1 - cosPi_4), dd[2],        //8
                                    dd[0] + t, dd[1] + r, dd[2],        // 9
                                                    dd[0] + t, pl[10] + 0.2 * cr1 - r1, dd[2],  //10
                                    dd[0] + t - r1 * (1 - cosPi_4), pl[10] + 0.2 * cr1 - r1 * (1 - cosPi_4), dd[2], // 11
                                                            dd[0] + t - r1, pl[10] + 0.2 * cr1, dd[2],  // 12
                                    (pl[10] + 0.2 * cr1 - lineL3[1])/ lineL3[0], pl[10] + 0.2 * cr1, dd[2]
                                };
            // Only the hatches are created with the thin width; the outline above was drawn with
            // the solid line.
            CyteRel.bCAD4.bCAD.setLineWidth(thinLineWidth);

            // In each half the outer and inner rings get different angles (0 and π/2), and the
            // mirrored copies swap them.
            id = CyteRel.bCAD4.bCAD.createHatch(points, "ansi31", hatchScale, 0); idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createHatch(points1, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);

            points = mirrorX(bP, points);
            points1 = mirrorX(bP, points1);

            id = CyteRel.bCAD4.bCAD.createHatch(points, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createHatch(points1, "ansi31", hatchScale, 0); idObject.Add(id);
        }
        private void draw67000BearingsSimp(double[] bP, double d, double bD, double bD1, double b, double c, double t, double a, double r, double r1, double an)
        {
            idObject.Clear();
            setSolidLine();
            // Same wall thickness tr as the full view, but with a smaller roller box: 0.7·c by
            // 0.35·tr.
            double tr = (bD - d) / 2,
                cr = 0.7 * c,
                cr1 = 0.35 * tr;
            double[] dd = { bP[0], bP[1] + bD1 / 2, bP[2] };

            // dd[1] − tt equals d/2 and adding tr gives bD/2. Example: d = 40, bD = 80, bD1 = 90
            // gives tt = 25, 45 − 25 = 20 and 20 + 20 = 40.
            double tt = (bD1 - d) / 2;

            // Closed outline: from bD/2 down the left face to the bore, across to t, up to bD1/2,
            // back to c − a, down to bD/2 and back to the start.
            double[] pl = { dd[0], dd[1] - tt + tr, dd[2], // 0
                            dd[0], dd[1] - tt, dd[2],   //1
                                // 2
                            dd[0] + t, dd[1] - tt, dd[2],   // 3
                            dd[0] + t, dd[1], dd[2],    // 4
                                // 5
                            dd[0] + c - a, dd[1], dd[2],    // 6
                                            // 7
                            dd[0] + c - a, dd[1] - tt + tr, dd[2], // 8
                            dd[0], dd[1] - tt + tr, dd[2] };      // 9
                

            id = CyteRel.bCAD4.bCAD.createPLine(pl);
            idObject.Add(id);

            // Box centre at mid-width t/2 and mid-radius d/2 + tr/2.
            dd[0] = bP[0] + t / 2; dd[1] = bP[1] + (d + tr) / 2;
            // Five vertices with the last repeating the first, so the box polyline is closed.
            double[] pl1 = { dd[0] + cr / 2, dd[1] + cr1 / 2, dd[2], // x y z
                dd[0] - cr / 2, dd[1] + cr1 / 2, dd[2], // x y z
                dd[0] - cr / 2, dd[1] - cr1 / 2, dd[2], // x y z
                dd[0] + cr / 2, dd[1] - cr1 / 2, dd[2], // x y z
                dd[0] + cr / 2, dd[1] + cr1 / 2, dd[2] };   // x y z

            // rotate is given dd as the centre, so the box turns by an about its own middle.
            pl1 = rotate(dd, pl1, an);
            id = CyteRel.bCAD4.bCAD.createPLine(pl1);
            idObject.Add(id);

            // The enlarged sizes put the two lines below beyond the box's long sides and make them
            // longer than the box.
            cr *= 1.2; cr1 *= 1.4;

            double[] pl2 = { dd[0] - cr / 2, dd[1] + cr1 / 2, dd[2], // x y z
                dd[0] + cr / 2, dd[1] + cr1 / 2, dd[2], // x y z
                             };
            double[] pl3 = { dd[0] - cr / 2, dd[1] - cr1 / 2, dd[2], // x y z
            dd[0] + cr / 2, dd[1] - cr1 / 2, dd[2] };

            // The lines get the same rotation about the same centre as the box, so they stay
            // parallel to its long sides.
            pl2 = rotate(dd, pl2, an);
            id = CyteRel.bCAD4.bCAD.createPLine(pl2);
            idObject.Add(id);

            pl3 = rotate(dd, pl3, an);
            id = CyteRel.bCAD4.bCAD.createPLine(pl3);
            idObject.Add(id);

            mirrorX(bP);
        }
        private void draw67000BearingsSymb(double[] bP, double d, double bD, double bD1, double b, double c, double t, double a, double r, double r1, double an)
        {
            idObject.Clear();
            setSolidLine();
            // tr and tt play the same roles as in the simplified view, so the outline below is the
            // same closed step shape.
            double tr = (bD - d) / 2;
            double[] dd = { bP[0], bP[1] + bD1 / 2, bP[2] };

            double tt = (bD1 - d) / 2;

            double[] pl = { dd[0], dd[1] - tt + tr, dd[2], // 0
                            dd[0], dd[1] - tt, dd[2],   //1
                                // 2
                            dd[0] + t, dd[1] - tt, dd[2],   // 3
                            dd[0] + t, dd[1], dd[2],    // 4
                                // 5
                            dd[0] + c - a, dd[1], dd[2],    // 6
                                            // 7
                            dd[0] + c - a, dd[1] - tt + tr, dd[2], // 8
                            dd[0], dd[1] - tt + tr, dd[2] };      // 9

            id = CyteRel.bCAD4.bCAD.createPLine(pl);
            idObject.Add(id);

            // The two lines form a cross: first from (t, bD1/2) to (0, d/2). Then pl1 is lifted by
            // tr to bD/2 and dd lowered by tt to d/2, so the second runs from (t, d/2) to (0,
            // bD/2).
            double[] pl1 = { bP[0], bP[1] + d / 2, bP[2] };
            dd[0] = bP[0] + t;
            dd[1] = bP[1] + bD1 / 2;
            id = CyteRel.bCAD4.bCAD.createLine(dd, pl1);
            idObject.Add(id);
            pl1[1] += tr; dd[1] -= tt;
            id = CyteRel.bCAD4.bCAD.createLine(dd, pl1);
            idObject.Add(id);


            mirrorX(bP);
        }
        public virtual void draw97000Bearings(double[] bP, double d, double bD, double b, double c, double t, double r, double r1, int view)
        {
            // A view other than 1, 2 or 3 draws nothing and leaves idObject as it was. Each view
            // is given the fixed angle π/12.
            switch (view)
            {
                case 1:
                    draw97000BearingsFull(bP, d, bD, b, c, t, r, r1, Math.PI / 12);
                    break;
                case 2:
                    draw97000BearingsSimp(bP, d, bD, b, c, t, r, r1, Math.PI / 12);
                    break;
                case 3:
                    draw97000BearingsSymb(bP, d, bD, b, c, t, r, r1, Math.PI / 12);
                    break;
            }
        }

        private void draw97000BearingsFull(double[] bP, double d, double bD, double b, double c, double t, double r, double r1, double an)
        {
            idObject.Clear();
            setSolidLine();
            // dHole depends only on bD through getDHole.
            double dHole = getDHole(bD);
            double cr = (c);
            // cr keeps the given c, while c is cut to c/2 − dHole and used both for the roller
            // window and as the ring's half-extent. Example: c = 40, dHole = 5 gives c = 15 and
            // cr1 = 12.
            c = c / 2 - dHole;
            
            double tr = (bD - d) / 2, tr1 = t - b,
                cr1 = 0.8 * c,
                cr2 = 0.42 * tr;
            double an1 = an / 2, an2 = (an + an1) / 2;
            // Writes into the caller's bP array so the roller window starts 0.75·dHole right of
            // mid-width. The undo after the roller is created must come before any other use of
            // bP[0].
            bP[0] += t / 2 + 0.75 * dHole;
            double[] dd = { bP[0], bP[1] + d / 2 + tr / 2, bP[2] },
                dd1 = { bP[0], bP[1], bP[2] };
            double[] pl = getRolVert(dd, cr2, cr1, an1, an2);
            // Same centring as in the 67000 full view, within the reduced width c starting at the
            // shifted bP[0].
            double corrX = (c - (pl[0] - pl[3])) / 2 + bP[0] - pl[3];
            for (int i = 0; i < pl.Length / 3; i++)
            {
                pl[i * 3] += corrX;
            }


            //creating rolling
            id = CyteRel.bCAD4.bCAD.createPLine(pl);
            idObject.Add(id);
            bP[0] -= t / 2 + 0.75 * dHole;
            // The roller points are already absolute, so restoring bP[0] does not move these
            // lines.
            double[] lineL1 = getStraightLineParam(pl[0], pl[1], pl[3], pl[4]),
                lineL2 = getStraightLineParam(pl[6], pl[7], pl[3], pl[4]),
                lineL3 = getStraightLineParam(pl[0], pl[1], pl[9], pl[10]);


            // Inner ring lines follow the 67000 full view, with cr2 as the roller's radial size.
            dd1[1] = dd[1] = pl[7] + 0.15 * cr2; // y
            dd[0] = (dd[1] - lineL2[1]) / lineL2[0];    // x
            dd1[0] = bP[0] + tr1;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd1[1] = dd[1] = pl[10] + 0.2 * cr2;
            dd[0] = (dd[1] - lineL3[1]) / lineL3[0];
            dd1[0] = bP[0] + t - r1;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd1[0] = dd[0] = bP[0] + t;
            dd1[1] -= r1;
            dd[1] = bP[1] + d / 2;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd1[0] = bP[0] + tr1 + r;
            dd[0] = bP[0] + t - r;
            dd1[1] = dd[1] = bP[1] + d / 2;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd[1] = pl[7] + 0.15 * cr2;
            dd1[1] = bP[1] + d / 2;
            dd1[0] = dd[0] = bP[0] + tr1;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd[0] += r;
            dd[1] = bP[1] + d / 2 + r;
            id = CyteRel.bCAD4.bCAD.createArcA(dd, r, Math.PI, Math.PI * 1.5);
            idObject.Add(id);

            dd[0] += b - 2 * r;
            id = CyteRel.bCAD4.bCAD.createArcA(dd, r, Math.PI * 1.5, 0);
            idObject.Add(id);

            dd[1] = pl[10] + 0.2 * cr2 - r1;
            dd[0] = bP[0] + t - r1;
            id = CyteRel.bCAD4.bCAD.createArcA(dd, r1, 0, Math.PI / 2);
            idObject.Add(id);

            // Right edge of the outer ring at t/2 + c/2, from the fillet start down to 0.2·cr2
            // above roller vertex 3. It is raised onto lineL3 if it would end below it.
            dd[1] = bP[1] + bD / 2 - r;
            dd1[0] = dd[0] = bP[0] + t / 2 + c / 2; dd1[1] = pl[10] + 0.2 * cr2;
            if (dd1[1] < dd1[0] * lineL3[0] + lineL3[1])
            {
                dd1[1] = dd1[0] * lineL3[0] + lineL3[1];
            }
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // Raceway along lineL1 from 0.7·dHole to c/2 right of mid-width.
            dd[0] = bP[0] + t / 2 + 0.7 * dHole;
            dd[1] = lineL1[0] * dd[0] + lineL1[1];

            dd1[0] = bP[0] + t / 2 + c / 2;
            dd1[1] = dd1[0] * lineL1[0] + lineL1[1];
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // Runs back from 0.7·dHole to dHole/2 at raceway height, then straight up to bD/2,
            // then along the outer cylinder to the fillet at c/2 − r.
            dd1[1] = dd[1];
            dd1[0] = bP[0] + t / 2 + dHole / 2;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd[0] = dd1[0]; dd1[1] = bP[1] + bD / 2;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            dd[1] = dd1[1];
            dd1[0] = bP[0] + t / 2 + c / 2 - r;
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // Vertical at 0.7·dHole from the raceway down to the height of roller vertex 2.
            dd[0] = dd1[0] = bP[0] + t / 2 + 0.7 * dHole;
            dd[1] = lineL1[0] * dd[0] + lineL1[1];
            dd1[1] = pl[7];
            id = CyteRel.bCAD4.bCAD.createLine(dd, dd1);
            idObject.Add(id);

            // The centre sits dHole·√0.75 above bD/2 with radius dHole. At angle −π/3 the arc
            // meets (t/2 + dHole/2, bD/2), the top of the vertical line. At 1.5π it reaches bD/2 −
            // 0.134·dHole under mid-width. Example: dHole = 4 puts the centre 3.46 up and the
            // lowest point 0.54 below bD/2.
            dd[0] = bP[0] + t / 2; dd[1] = bP[1] + Math.Sqrt(dHole * dHole * 0.75) + bD / 2;
            double angl = Math.PI * 2 / 6;
            id = CyteRel.bCAD4.bCAD.createArcA(dd, dHole, Math.PI * 1.5, -angl);
            idObject.Add(id);

            // Same arc, lifted above the raceway height at 0.7·dHole, so it ends at the inner end
            // of the short horizontal line at dHole/2.
            dd[1] = lineL1[0] * (bP[0] + t / 2 + 0.7 * dHole) + lineL1[1] + Math.Sqrt(dHole * dHole * 0.75);
            id = CyteRel.bCAD4.bCAD.createArcA(dd, dHole, Math.PI * 1.5, -angl);
            idObject.Add(id);

            dd[1] = bP[1] + bD / 2 - r;
            dd[0] = bP[0] + t / 2 + c / 2 - r;
            // Corner fillet joining the outer cylinder and the right edge at t/2 + c/2.
            id = CyteRel.bCAD4.bCAD.createArcA(dd, r, 0, Math.PI / 2);
            idObject.Add(id);

            dd[1] = bP[1] + d / 2;
            dd[0] = bP[0] + t / 2;
            // tr123 = t/2 − b, so t/2 + tr123 = t − b = tr1, the inner ring's left face. Example:
            // t = 30, b = 12 gives tr123 = 3 and a face at 18. The piece ends in a straight bevel
            // to (tr1 − r), not an arc.
            double tr123 = (t - 2 * b) / 2;
            double[] pl123 = { dd[0], pl[7], dd[2],  //0
                dd[0] + tr123, pl[7], dd[2],  //1
                dd[0] + tr123, dd[1] + r, dd[2], // 2
                dd[0] + tr123 - r, dd[1], dd[2], // 3
                dd[0], dd[1], dd[2] };   // 4
            id = CyteRel.bCAD4.bCAD.createPLine(pl123);
            idObject.Add(id);

            // dd[0] is set to mid-width t/2 before mirrorY(dd), the same centre the hatch copies
            // use below; mirrorX(bP) follows.
            dd[0] = bP[0] + t / 2;
            mirrorY(dd);
            mirrorX(bP);
            dd[0] = bP[0] + t / 2; dd[1] = bP[1] + bD / 2; //pointing circle center
            double cosPi_4 = Const.cosM_Pi_4;
            // Outer ring boundary right of the hole: from dHole/2 along bD/2, round the fillet,
            // down the right edge, back along lineL1 to 0.7·dHole, then to 0.5·dHole at that
            // height. A straight closing edge stands in for the arc.
            double[] points = { dd[0] + dHole / 2, dd[1], dd[2],    //0
                                            dd[0] + c / 2 - r, dd[1], dd[2],    //1
                                dd[0] + c / 2 - r * (1 - cosPi_4),dd[1] - r * (1 - cosPi_4), dd[2],     //2
                                                (dd[0] + c / 2), dd[1] - r, dd[2],  // 3
                                                (dd[0] + c / 2), lineL1[0]*(dd[0] + c / 2) + lineL1[1], dd[2],      // 4
                                                (dd[0] + 0.7 * dHole), lineL1[0]*(dd[0] + 0.7 * dHole) + lineL1[1], dd[2],      // 5
                                                (dd[0] + 0.5 * dHole), lineL1[0]*(dd[0] + 0.7 * dHole) + lineL1[1], dd[2],      //6
                            };

            dd[1] = bP[1] + d / 2; // pointing circle center second
            dd[0] = bP[0];
            // Same inner ring boundary as in the 67000 full view, traced from bP[0] with cr2.
            double[] points1 = {    pl[9], pl[10], dd[2],   // 0
                                    pl[6], pl[7], dd[2],    //1
                                                (pl[7] + 0.15 * cr2 - lineL2[1])/ lineL2[0], pl[7] + 0.15 * cr2, dd[2],    //2
                                            dd[0] + tr1, pl[7] + 0.15 * cr2, dd[2],     //3
                                                    dd[0] + tr1, dd[1] + r, dd[2],      //4
                                    dd[0] + tr1 + r * (1 - cosPi_4),dd[1] + r * (1 - cosPi_4), dd[2],     //5
                                                        dd[0] + tr1 + r, dd[1], dd[2],  //6
                                    dd[0] + t - r, dd[1], dd[2],        // 7
                                                    dd[0] + t - r * (1 - cosPi_4), dd[1] + r * (1 - cosPi_4), dd[2],        //8
                                    dd[0] + t, dd[1] + r, dd[2],        // 9
                                                    dd[0] + t, pl[10] + 0.2 * cr2 - r1, dd[2],  //10
                                    dd[0] + t - r1 * (1 - cosPi_4), pl[10] + 0.2 * cr2 - r1 * (1 - cosPi_4), dd[2], // 11
                                                            dd[0] + t - r1, pl[10] + 0.2 * cr2, dd[2],  // 12
                                    (pl[10] + 0.2 * cr2 - lineL3[1])/ lineL3[0], pl[10] + 0.2 * cr2, dd[2]
                                };
            dd[0] = bP[0] + t / 2; dd[1] = bP[1] + d / 2; //pointing circle center

            double tr1234 = (t - 2 * b) / 2;
            // Spacer boundary, symmetric about t/2, with an r bevel on each side; tr1234 equals
            // tr123.
            double[] points2 = {dd[0] + tr1234, pl[7], dd[2],
                dd[0]+ tr1234, dd[1]+ r, dd[2],
                dd[0] + tr1234 - r, dd[1], dd[2],
                dd[0] - tr1234 + r, dd[1], dd[2],
                dd[0] - tr1234, dd[1] + r, dd[2],
                dd[0] - tr1234, pl[7], dd[2]
                };

            CyteRel.bCAD4.bCAD.setLineWidth(thinLineWidth);

            // Every upper copy is hatched at π/2.
            id = CyteRel.bCAD4.bCAD.createHatch(points, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createHatch(points1, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createHatch(points2, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);


            // After the X mirror, the ring copies switch to 0 while the spacer keeps π/2.
            points = mirrorX(bP, points);
            points1 = mirrorX(bP, points1);
            points2 = mirrorX(bP, points2);

            id = CyteRel.bCAD4.bCAD.createHatch(points, "ansi31", hatchScale, 0); idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createHatch(points1, "ansi31", hatchScale, 0); idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createHatch(points2, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
            //mirrorY
            dd[0] = bP[0] + t / 2;
            // points and points1 each get two more copies, mirrorY about t/2 and then mirrorX
            // again, with the angle alternating π/2 and 0. points2 is already symmetric about t/2,
            // so it gets no Y copy. That makes ten hatches in all.
            points1 = mirrorY(dd, points1);
            id = CyteRel.bCAD4.bCAD.createHatch(points1, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);

            points1 = mirrorX(bP, points1);
            id = CyteRel.bCAD4.bCAD.createHatch(points1, "ansi31", hatchScale, 0); idObject.Add(id);

            points = mirrorY(dd, points);
            id = CyteRel.bCAD4.bCAD.createHatch(points, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);

            points = mirrorX(bP, points);
            id = CyteRel.bCAD4.bCAD.createHatch(points, "ansi31", hatchScale, 0); idObject.Add(id);
            c = cr;
            
        }
       
        private void draw97000BearingsSimp(double[] bP, double d, double bD, double b, double c, double t, double r, double r1, double an)
        {
            idObject.Clear();
            setSolidLine();
            // Roller box of 0.32·c by 0.35·tr, narrower than in the 67000 simplified view.
            double tr = (bD - d) / 2,
                cr1 = 0.32 * c,
                cr2 = 0.35 * tr;
            
            double[] dd = { bP[0], bP[1] + bD / 2, bP[2] };

            // Width t and a negative height −tr give a ring band running from bD/2 toward the bore
            // at d/2.
            id = CyteRel.bCAD4.bCAD.createRect(dd, t, -tr);
            idObject.Add(id);


            dd[0] = bP[0] + t / 2; dd[1] = bP[1] + (d + tr) / 2;
            double[] pl1 = { dd[0] + cr1 / 2, dd[1] + cr2 / 2, dd[2], // x y z
                dd[0] - cr1 / 2, dd[1] + cr2 / 2, dd[2], // x y z
                dd[0] - cr1 / 2, dd[1] - cr2 / 2, dd[2], // x y z
                dd[0] + cr1 / 2, dd[1] - cr2 / 2, dd[2], // x y z
                dd[0] + cr1 / 2, dd[1] + cr2 / 2, dd[2] };   // x y z

            // pl2 must be rotated by −an from the unrotated pl1 before pl1 is overwritten by its
            // +an rotation; swapping the two lines would compound the angles.
            double[] pl2 = rotate(dd, pl1, -an);
            pl1 = rotate(dd, pl1, an);

            cr1 *= 1.2; cr2 *= 1.4;

            double[] pl2lower = { dd[0] - cr1 / 2, dd[1] + cr2 / 2, dd[2], // x y z
                dd[0] + cr1 / 2, dd[1] + cr2 / 2, dd[2], // x y z
                             };
            double[] pl3lower = { dd[0] - cr1 / 2, dd[1] - cr2 / 2, dd[2], // x y z
            dd[0] + cr1 / 2, dd[1] - cr2 / 2, dd[2] };

            // The same order rule applies to each line pair: the −an copy is taken first, then the
            // source is replaced by its +an rotation.
            double[] pl3lowerLeft = rotate(dd, pl2lower, -an);
            pl2lower = rotate(dd, pl2lower, an);

            double[] pl2_right = rotate(dd, pl3lower, -an);
            pl3lower = rotate(dd, pl3lower, an);

            // The box and lines are symmetric about x = dd[0], so each −an group is the mirror
            // image of its +an group about t/2. Shifting one by +corr and the other by −corr keeps
            // that symmetry and puts pl2lower's first point exactly on t/2.
            double corr = bP[0] + t / 2 - pl2lower[0];
            for (int i = 0; i < pl1.Length / 3; i++)
            {
                pl1[i * 3] += corr;
                pl2[i * 3] -= corr;
            }

            // A separate loop is needed because the line arrays hold two points while the boxes
            // hold five.
            for (int i = 0; i < pl2lower.Length / 3; i++)
            {
                pl2lower[i * 3] += corr;
                pl2_right[i * 3] -= corr;
                pl3lower[i * 3] += corr;
                pl3lowerLeft[i * 3] -= corr;
            }

            id = CyteRel.bCAD4.bCAD.createPLine(pl1);
            idObject.Add(id);

            id = CyteRel.bCAD4.bCAD.createPLine(pl2);
            idObject.Add(id);

            id = CyteRel.bCAD4.bCAD.createPLine(pl2lower);
            idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createPLine(pl3lower);
            idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createPLine(pl3lowerLeft);
            idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createPLine(pl2_right);
            idObject.Add(id);


            mirrorX(bP);
        }
        private void draw97000BearingsSymb(double[] bP, double d, double bD, double b, double c, double t, double r, double r1, double an)
        {
            // The symbolic view reuses draw1000Bearings with d, bD, t and r only; b, c, r1 and an
            // play no part.
            draw1000Bearings(bP, d, bD, t, r, 3);
        }

       
        public virtual void draw77000Bearings(double[] bP, double d, double bD, double t, double n, double a, double b, double d0, double r, int view)
        {
            // Same view numbering as the other series; any other view value creates nothing.
            switch (view)
            {
                case 1:
                    draw77000BearingsFull(bP, d, bD, t, n, a, b, d0, r);
                    break;
                case 2:
                    draw77000BearingsSimp(bP, d, bD, t, n, a, b, d0, r);
                    break;
                case 3:
                    draw77000BearingsSymb(bP, d, bD, t, n, a, b, d0, r);
                    break;
            }
        }
    }
}
