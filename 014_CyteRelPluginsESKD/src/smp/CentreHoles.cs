/*
 * Draws centre holes of several forms into bCAD, each as a front section or a top view. Every
 * public drawForm method dispatches on the view code to a private front or top routine; each
 * routine, directly or through the A/C routine, sets the solid pen, clears the inherited idObject
 * list and appends the id of every entity it creates, so getID afterwards lists only the last hole
 * drawn. In the front view the hole's axis runs along x, bP is the centre of its mouth on the face
 * and the hole goes toward smaller x; top views are circles about bP. alfa arguments are included
 * angles in degrees.
 */
using System;

namespace CyteRel.Plugins.ESKD.smp
    {
    public class CentreHoles : DrawObject
        {
        /// <summary>
        /// View codes for the public methods; any other value draws nothing and leaves idObject as
        /// the previous call left it.
        /// </summary>
        public const int FRONT_VIEW = 1;
        public const int TOP_VIEW = 2;

        /// <summary>
        /// The thin line width is passed as 0; the base constructor calls setSolidLine, so colour
        /// and width reach bCAD at construction.
        /// </summary>
        public CentreHoles(double width, int color)
            : base(width, 0, color)
            {
            }
        public virtual void drawFormAC(double[] bP, double d, double l, double l1, double alfa, int view)
            {
            switch (view)
                {
                case FRONT_VIEW:
                    drawFormAC(bP, d, l, l1, alfa);
                    break;
                case TOP_VIEW:
                    drawFormACTop(bP, d, l, l1, alfa);
                    break;
                }
            }
        /// <summary>
        /// Front section of form A/C: a bore of diameter d ending in a 90 degree point whose tip
        /// lies l + l1 before bP, and a cone of axial length l1 and included angle alfa opening
        /// onto the face.
        /// </summary>
        private void drawFormAC(double[] bP, double d, double l, double l1, double alfa)
            {
            setSolidLine();
            idObject.Clear();
            alfa = alfa * Math.PI / 180;

            // Radial growth of the cone over its length l1: with alfa 60 and l1 2, l2 = 2·tan 30°
            // ≈ 1.155, so for d 4 the mouth radius is 3.155.
            double l2 = l1 * Math.Tan(alfa / 2);
            // Closed outline, upper half first: tip, point end, cone start, face top, face bottom,
            // then back along the lower side to the tip.
            double[] bA = { bP[0] - l - l1, bP[1], bP[2],
                            bP[0] - l - l1 + d / 2, bP[1] + d / 2, bP[2],
                            bP[0] - l1, bP[1] + d / 2, bP[2],
                            bP[0], bP[1] + d / 2 + l2, bP[2],
                            bP[0], bP[1] - d / 2 - l2, bP[2],
                            bP[0] - l1, bP[1] - d / 2, bP[2],
                            bP[0] - l - l1 + d / 2, bP[1] - d / 2, bP[2],
                            bP[0] - l - l1, bP[1], bP[2]};
            double[] bA1 = { bP[0] - l - l1 + d / 2, bP[1] + d / 2, bP[2] };
            double[] bB1 = { bP[0] - l - l1 + d / 2, bP[1] - d / 2, bP[2] };
            id = bCAD4.bCAD.createPLine(bA);
            idObject.Add(id);
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            // Only x changes, so the second line also spans ±d/2, here at the bore-to-cone
            // junction; the first crossed the bore where the point ends.
            bA1[0] = bB1[0] = bP[0] - l1;
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            }
        /// <summary>
        /// Top view of the same hole: the bore circle and the mouth circle of radius d/2 + l2.
        /// </summary>
        private void drawFormACTop(double[] bP, double d, double l, double l1, double alfa)
            {
            setSolidLine();
            idObject.Clear();
            alfa = alfa * Math.PI / 180;
            double l2 = l1 * Math.Tan(alfa / 2);
            id = bCAD4.bCAD.createCircleA(bP, d / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(bP, d / 2 + l2);
            idObject.Add(id);
            }
        public virtual void drawFormBE(double[] bP, double d, double d2, double l, double l1, double alfa, int view)
            {
            switch (view)
                {
                case FRONT_VIEW:
                    drawFormBE(bP, d, d2, l, l1, alfa);
                    break;
                case TOP_VIEW:
                    drawFormBETop(bP, d, d2, l, l1, alfa);
                    break;
                }
            }
        /// <summary>
        /// Form B/E: as form A/C, but the cone of included angle alfa runs only from x = −l1 to x =
        /// −l2, and a second cone with a 60 degree half angle (alfa1) takes the outline to diameter
        /// d2 on the face.
        /// </summary>
        private void drawFormBE(double[] bP, double d, double d2, double l, double l1, double alfa)
            {
            setSolidLine();
            idObject.Clear();
            alfa = alfa * Math.PI / 180 / 2;
            double alfa1 = Math.PI / 3;

            // l2 is where the two cones meet, solved from d/2 + (l1 − l2)·tan alfa = d2/2 − l2·tan
            // alfa1; l3 is the first cone's rise there. With alfa 60, l1 3, d 4, d2 10: l2 =
            // (1.732 − 3)/(0.577 − 1.732) ≈ 1.098 and l3 ≈ 1.098, so the junction radius is 3.098.
            // An alfa of 120 makes the denominator zero.
            double l2 = (l1 * Math.Tan(alfa) + d / 2 - d2 / 2) / (Math.Tan(alfa) - Math.Tan(alfa1));
            double l3 = (l1 - l2) * Math.Tan(alfa);
            double[] bA = { bP[0] - l - l1, bP[1], bP[2],
                            bP[0] - l - l1 + d / 2, bP[1] + d / 2, bP[2],
                            bP[0] - l1, bP[1] + d / 2, bP[2],
                            bP[0] - l2, bP[1] + d / 2 + l3, bP[2],
                            bP[0], bP[1] + d2 / 2, bP[2],
                            bP[0], bP[1] - d2 / 2, bP[2],
                            bP[0] - l2, bP[1] - d / 2 - l3, bP[2],
                            bP[0] - l1, bP[1] - d / 2, bP[2],
                            bP[0] - l - l1 + d / 2, bP[1] - d / 2, bP[2],
                            bP[0] - l - l1, bP[1], bP[2]};
            double[] bA1 = { bP[0] - l - l1 + d / 2, bP[1] + d / 2, bP[2] };
            double[] bB1 = { bP[0] - l - l1 + d / 2, bP[1] - d / 2, bP[2] };
            id = bCAD4.bCAD.createPLine(bA);
            idObject.Add(id);
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            bA1[0] = bB1[0] = bP[0] - l1;
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            // Third line crosses the hole at the junction of the two cones, spanning ±(d/2 + l3).
            bA1[0] = bB1[0] = bP[0] - l2;
            bA1[1] = bP[1] + d / 2 + l3;
            bB1[1] = bP[1] - d / 2 - l3;
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            }
        private void drawFormBETop(double[] bP, double d, double d2, double l, double l1, double alfa)
            {
            setSolidLine();
            idObject.Clear();
            alfa = alfa * Math.PI / 180 / 2;
            double alfa1 = Math.PI / 3;
            // Repeats the front-view calculation only to obtain l3 for the junction circle.
            double l2 = (l1 * Math.Tan(alfa) + d / 2 - d2 / 2) / (Math.Tan(alfa) - Math.Tan(alfa1));
            double l3 = (l1 - l2) * Math.Tan(alfa);
            id = bCAD4.bCAD.createCircleA(bP, d / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(bP, d / 2 + l3);
            idObject.Add(id);

            id = bCAD4.bCAD.createCircleA(bP, d2 / 2);
            idObject.Add(id);
            }
        public virtual void drawFormT(double[] bP, double d, double d3, double l, double l2, double l3, double alfa, int view)
            {
            switch (view)
                {
                case FRONT_VIEW:
                    drawFormT(bP, d, d3, l, l2, l3, alfa);
                    break;
                case TOP_VIEW:
                    drawFormTTop(bP, d, d3, l, l2, l3, alfa);
                    break;
                }
            }
        /// <summary>
        /// Form T: the A/C hole set l3 deeper with its cone shortened to l2 − l3, behind a
        /// cylindrical recess of diameter d3 and depth l3 at the face.
        /// </summary>
        private void drawFormT(double[] bP, double d, double d3, double l, double l2, double l3, double alfa)
            {
            // bP is the caller's array, so it is shifted for the A/C call and restored before bA
            // is built from it; the A/C routine clears idObject, which is why the recess is added
            // after it.
            bP[0] -= l3;
            drawFormAC(bP, d, l, l2 - l3, alfa);
            bP[0] += l3;
            // Closed rectangle of the recess, from x = −l3 to the face.
            double[] bA = { bP[0] - l3, bP[1] + d3 / 2, bP[2], bP[0], bP[1] + d3 / 2, bP[2], bP[0], bP[1] - d3 / 2, bP[2], bP[0] - l3, bP[1] - d3 / 2, bP[2],bP[0] - l3, bP[1] + d3 / 2, bP[2]};
            id = bCAD4.bCAD.createPLine(bA);
            idObject.Add(id);
            }
        private void drawFormTTop(double[] bP, double d, double d3, double l, double l2, double l3, double alfa)
            {
            // The top view needs no shift: it takes the cone length l2 − l3 and adds the recess
            // circle.
            drawFormACTop(bP, d, l, l2 - l3, alfa);
            id = bCAD4.bCAD.createCircleA(bP, d3 / 2);
            idObject.Add(id);
            }
        public virtual void drawFormR(double[] bP, double d, double d1, double l, double r, int view)
            {
            switch (view)
                {
                case FRONT_VIEW:
                    drawFormR(bP, d, d1, l, r);
                    break;
                case TOP_VIEW:
                    drawFormRTop(bP, d, d1, l, r);
                    break;
                }
            }
        /// <summary>
        /// Form R: a bore of diameter d with a 90 degree point at x = −l, flaring to diameter d1 on
        /// the face along arcs of radius r tangent to the bore.
        /// </summary>
        private void drawFormR(double[] bP, double d, double d1, double l, double r)
            {
            setSolidLine();
            idObject.Clear();
            // Angle the arc turns between its tangent point and the face; (d1 − d)/2 must lie in
            // 0..2r for Acos. With d 2, d1 4, r 5 the ratio is 0.8, alfa ≈ 36.87° and c = 3, so
            // the arcs start 3 before the face.
            double alfa = Math.Acos((r - (d1 - d) / 2) / r);
            double c = r * Math.Sin(alfa);
            // Centre r above the upper bore line, so the arc from −90° touches the bore at x = −c
            // and, after turning alfa, ends on the face at radius d1/2.
            double[] bA = { bP[0] - c, bP[1] + d / 2 + r, bP[2] };
            id = bCAD4.bCAD.createArcA(bA, r, -Math.PI / 2, alfa - Math.PI / 2);
            idObject.Add(id);
            // The centre moves to r below the lower bore line and the angles are mirrored for the
            // lower arc.
            bA[1] -= (2 * r + d);
            id = bCAD4.bCAD.createArcA(bA, r, Math.PI / 2 - alfa, Math.PI / 2);
            idObject.Add(id);
            // Open outline from one arc start through the point to the other; the arcs close it.
            double[] bA1 = { bP[0] - c, bP[1]+d/2, bP[2],
            bP[0] - l+d/2, bP[1] + d / 2, bP[2],
            bP[0] - l, bP[1] , bP[2],
            bP[0] - l+d/2, bP[1] - d / 2, bP[2],
            bP[0] - c, bP[1] - d / 2, bP[2]};
            id = bCAD4.bCAD.createPLine(bA1);
            idObject.Add(id);
            // Face line across ±d1/2, then a line across the bore where the point begins.
            double[] bA2 = { bP[0], bP[1] + d1 / 2, bP[2] };
            double[] bB1 = { bP[0], bP[1] - d1 / 2, bP[2] };
            id = bCAD4.bCAD.createLine(bA2, bB1);
            idObject.Add(id);
            bA2[0] = bB1[0] = bP[0] - l+d/2;
            bA2[1] = bP[1] + d / 2;
            bB1[1] = bP[1] - d / 2;
            id = bCAD4.bCAD.createLine(bA2, bB1);
            idObject.Add(id);
            }
        private void drawFormRTop(double[] bP, double d, double d1, double l, double r)
            {
            setSolidLine();
            idObject.Clear();
            id = bCAD4.bCAD.createCircleA(bP, d / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(bP, d1 / 2);
            idObject.Add(id);
            }
        public virtual void drawFormF(double[] bP, double d, double d1, double l, double l1, double bL, double p, double alfa, double a, int view)
            {
            switch (view)
                {
                case FRONT_VIEW:
                    drawFormF(bP, d, d1, l, l1, bL, p, alfa, a);
                    break;
                case TOP_VIEW:
                    drawFormFTop(bP, d, d1, l, l1, bL, p, alfa, a);
                    break;
                }
            }
        /// <summary>
        /// Form F: a bore of diameter d1 with a mouth cone as in form A/C, continued past x = −l by
        /// a narrower part of radius d/2 − p ending in a drill point, with a thin line at radius
        /// d/2.
        /// </summary>
        private void drawFormF(double[] bP, double d, double d1, double l, double l1, double bL, double p, double alfa, double a)
            {
            setSolidLine();
            idObject.Clear();
            alfa = alfa * Math.PI / 180;

            double l2 = l1 * Math.Tan(alfa / 2);
            double[] bA = { bP[0] - l, bP[1] + d1 / 2, bP[2],
            bP[0] - l1, bP[1] + d1/2, bP[2],
            bP[0], bP[1] + d1 / 2 + l2, bP[2],
            bP[0], bP[1] - d1 / 2 - l2, bP[2],
            bP[0] - l1, bP[1] - d1 / 2, bP[2],
            bP[0] - l, bP[1] - d1 / 2, bP[2],
            bP[0] - l, bP[1] + d1 / 2, bP[2]};
            double[] bA1 = { bP[0] - l, bP[1] + d1 / 2, bP[2] };
            double[] bB1 = { bP[0] - l, bP[1] - d1 / 2, bP[2] };
            id = bCAD4.bCAD.createPLine(bA);
            idObject.Add(id);
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            bA1[0] = bB1[0] = bP[0] - l1;
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            // 45 degree step from radius d1/2 down to d/2 − p: with d1 10, d 8, p 1.25, h = 2.25
            // and the radius also drops by 2.25.
            double h = d1 / 2 - d / 2 + p;

            // Tip of the point: its flanks run (d/2 − p)·tan 30° axially over radius d/2 − p, so
            // they meet at 120 degrees.
            double l3 = bL + (d / 2 - p) * Math.Tan(30 * Math.PI / 180);

            {
                // Closed outline of the narrower part: step, line at radius d/2 − p to x = −bL −
                // a, point tip, then the mirrored lower side.
                double[] bA2 = { bP[0] - l, bP[1] + d1 / 2, bP[2],
                                bP[0] - l - h, bP[1] + d / 2-p, bP[2],
                                bP[0] - bL-a, bP[1] + d / 2 - p, bP[2],
                                bP[0] - l3-a, bP[1] , bP[2],
                                    bP[0] - bL-a, bP[1] - d / 2 + p, bP[2],
                                    bP[0] - l - h, bP[1] - d / 2 + p, bP[2],
                                    bP[0] - l, bP[1] - d1 / 2, bP[2]};
                id = bCAD4.bCAD.createPLine(bA2);
                idObject.Add(id);
                bA1[0] = bB1[0] = bP[0] - l - h;
                bA1[1] = bP[1] + d / 2 - p;
                bB1[1] = bP[1] - d / 2 + p;
                id = bCAD4.bCAD.createLine(bA1, bB1);
                idObject.Add(id);
                bA1[0] = bB1[0] = bP[0] - bL - a;
                id = bCAD4.bCAD.createLine(bA1, bB1);
                idObject.Add(id);

                // Thin open U at radius d/2, from where the 45 degree step crosses that radius (x
                // = −l − (d1 − d)/2) to x = −bL.
                var bA3 = new double[] { bP[0] - l - d1 / 2 + d / 2, bP[1] + d / 2, bP[2],
                        bP[0] - bL , bP[1] + d / 2, bP[2],
                        bP[0] - bL , bP[1] - d / 2, bP[2],
                        bP[0] - l - d1 / 2 + d / 2, bP[1] - d / 2, bP[2]};
                // The half width stays set in bCAD after return; every drawing routine here
                // restores the width through setSolidLine before drawing.
                bCAD4.bCAD.setLineWidth(lineWidth / 2);
                id = bCAD4.bCAD.createPLine(bA3);
                idObject.Add(id);
                }
        }
        private void drawFormFTop(double[] bP, double d, double d1, double l, double l1, double bL, double p, double alfa, double a)
            {
            setSolidLine();
            idObject.Clear();
            alfa = alfa * Math.PI / 180;
            double l2 = l1 * Math.Tan(alfa / 2.0);
            id = bCAD4.bCAD.createCircleA(bP, d1 / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(bP, d1 / 2 + l2);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(bP, d / 2 - p);
            idObject.Add(id);

            bCAD4.bCAD.setLineWidth(lineWidth / 2);
            // Thin arc at radius d/2 from 90° to 45°; with the counterclockwise sweep the corner
            // arcs in DrawObject rely on, it leaves a 45 degree gap.
            id = bCAD4.bCAD.createArcA(bP, d / 2, Math.PI / 2, 45 * Math.PI / 180);
            idObject.Add(id);
            }
        public virtual void drawFormHP(double[] bP, double d, double d1, double d3, double l, double l1, double bL, double p, double alfa, double a, int view)
            {
            switch (view)
                {
                case FRONT_VIEW:
                    drawFormHP(bP, d, d1, d3, l, l1, bL, p, alfa, a);
                    break;
                case TOP_VIEW:
                    drawFormHPTop(bP, d, d1, d3, l, l1, bL, p, alfa, a);
                    break;
                }
            }
        /// <summary>
        /// Form H/P: the double cone of form B/E (bore d1, face diameter d3) in a bore running to x
        /// = −l, then the same narrower part and thin radius d/2 line as form F; here l3 is the
        /// cone rise and l4 the point length.
        /// </summary>
        private void drawFormHP(double[] bP, double d, double d1, double d3, double l, double l1, double bL, double p, double alfa, double a)
            {
            setSolidLine();
            idObject.Clear();
            alfa = alfa * Math.PI / 180 / 2;
            double alfa1 = Math.PI / 3;

            double l2 = (l1 * Math.Tan(alfa) + d1 / 2 - d3 / 2) / (Math.Tan(alfa) - Math.Tan(alfa1));
            double l3 = (l1 - l2) * Math.Tan(alfa);
            double[] bA = { bP[0] - l, bP[1] + d1 / 2, bP[2], 
                            bP[0] - l1, bP[1] + d1/2, bP[2],
                            bP[0] - l2, bP[1] + d1 / 2 + l3, bP[2],
                            bP[0], bP[1] + d3 / 2, bP[2],
                            bP[0], bP[1] - d3 / 2, bP[2],
                            bP[0] - l2, bP[1] - d1 / 2 - l3, bP[2],
                            bP[0] - l1, bP[1] - d1 / 2, bP[2],
                            bP[0] - l, bP[1] - d1 / 2, bP[2],
                            bP[0] - l, bP[1] + d1 / 2, bP[2]};
            double[] bA1 = { bP[0] - l1, bP[1] + d1 / 2, bP[2] };
            double[] bB1 = { bP[0] - l1, bP[1] - d1 / 2, bP[2] };
            id = bCAD4.bCAD.createPLine(bA);
            idObject.Add(id);
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            bA1[0] = bB1[0] = bP[0] - l2;
            bA1[1] = bP[1] + d1 / 2 + l3;
            bB1[1] = bP[1] - d1 / 2 - l3;
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            double h = d1 / 2 - d / 2 + p;

            double l4 = bL + (d / 2 - p) * Math.Tan(30 * Math.PI / 180);

            {
            double[] bA2 = { bP[0] - l, bP[1] + d1 / 2, bP[2],
                            bP[0] - l - h, bP[1] + d / 2 - p, bP[2],
                            bP[0] - bL - a, bP[1] + d / 2 - p, bP[2],
                            bP[0] - l4 - a, bP[1], bP[2],
                            bP[0] - bL - a, bP[1] - d / 2 + p, bP[2],
                            bP[0] - l - h, bP[1] - d / 2 + p, bP[2],
                            bP[0] - l, bP[1] - d1 / 2, bP[2]};
            id = bCAD4.bCAD.createPLine(bA2);
            idObject.Add(id);
            bA1[0] = bB1[0] = bP[0] - l - h;
            bA1[1] = bP[1] + d / 2 - p;
            bB1[1] = bP[1] - d / 2 + p;
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            bA1[0] = bB1[0] = bP[0] - bL - a;
            id = bCAD4.bCAD.createLine(bA1, bB1);
            idObject.Add(id);
            var bA3 = new double[] { bP[0] - l - d1 / 2 + d / 2, bP[1] + d / 2, bP[2],
                        bP[0] - bL , bP[1] + d / 2, bP[2],
                        bP[0] - bL , bP[1] - d / 2, bP[2],
                        bP[0] - l - d1 / 2 + d / 2, bP[1] - d / 2, bP[2]};
            bCAD4.bCAD.setLineWidth(lineWidth / 2);
            id = bCAD4.bCAD.createPLine(bA3);
            idObject.Add(id);
            }
        }
        private void drawFormHPTop(double[] bP, double d, double d1, double d3, double l, double l1, double bL, double p, double alfa, double a)
            {
            setSolidLine();
            idObject.Clear();
            alfa = alfa * Math.PI / 180 / 2;
            double alfa1 = Math.PI / 3;

            // Repeated from the front view to get l3 for the circle at the cone junction.
            double l2 = (l1 * Math.Tan(alfa) + d1 / 2 - d3 / 2) / (Math.Tan(alfa) - Math.Tan(alfa1));
            double l3 = (l1 - l2) * Math.Tan(alfa);
            id = bCAD4.bCAD.createCircleA(bP, d1 / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(bP, d1 / 2 + l3);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(bP, d3 / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(bP, d / 2 - p);
            idObject.Add(id);
            bCAD4.bCAD.setLineWidth(lineWidth / 2);
            id = bCAD4.bCAD.createArcA(bP, d / 2, Math.PI / 2, 45 * Math.PI / 180);
            idObject.Add(id);

            }
        }
    }
