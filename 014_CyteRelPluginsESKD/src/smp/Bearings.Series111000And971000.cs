/*
 * Draws axial sections of the 111000 and 971000 bearing series through bCAD in full, simplified or
 * symbolic form, and adds the dispatcher for the 981000 series. Every routine clears idObject and
 * then adds the id of each entity it creates, so idObject ends up holding exactly one bearing. The
 * routines draw the half above the axis through bP with solid lines and call mirrorX(bP) for the
 * lower half. They then switch to thinLineWidth, build hatch outlines as flat x,y,z arrays and
 * hatch each outline twice: once as built, and once mirrored with mirrorX at a 0.5π hatch angle.
 * Symbolic views are handed to the 182000 and 900000 routines with view 3.
 */
using drarebex.geom;
using CyteRel.bCAD4;
using System;

namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        /// <summary>
        /// Full section of a 111000 bearing; bP is the base point on the axis, d and bD the bore
        /// and outside diameters, b the width, r the fillet radius. Two rows of balls of diameter H
        /// are centred at x = H/2 and x = b - H/2. With d=20, bD=52: h=16, H=8, H1=5.44.
        /// </summary>
        private void draw111000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double h = (bD - d) / 2;
            double H = 0.5 * h;
            double H1 = 0.34 * h;
            // Half-chord where a ball circle of radius H/2 is cut by the inner-ring shoulder line.
            // That line lies 0.16h below the ball centre, so 0.0256h² is (0.16h)²; for h=16 this
            // gives sqrt(16-6.55)≈3.07.
            double dl = Math.Sqrt(H * H / 4 - 0.0256 * h * h);
            double[] P = new double[] { bP[0], bP[1] + bD / 2, bP[2] };
            drawAngleContur(P, h, b, r);
            P[1] = bP[1] + d / 2 + h / 2;
            drawBalls(P, b, H);
            // tan(betta) = ((b-H)/2) / ((d+bD)/4), half the ball-centre spacing over the pitch
            // radius; (b-H)/0.5/(d+bD) is the same ratio.
            double betta = Math.Atan((b - H) / 0.5 / (d + bD));
            // R is the distance from the axis point (bP[0]+b/2, bP[1]) to a ball centre plus the
            // ball radius. The outer-ring raceway is therefore an arc about that point touching
            // both rows; for d=20, bD=52, b=18 it gives R≈22.7.
            double R = 0.25 * (d + bD) / Math.Cos(betta) + H / 2;
            // fi is chosen so the arc's chord is exactly b (R·sin fi = b/2), so the arc ends on
            // both faces.
            double fi = Math.Asin(b / 2 / R);
            P[0] = bP[0] + b / 2;
            P[1] = bP[1];
            id = bCAD.createArcA(P, R, 0.5 * Math.PI - fi, 0.5 * Math.PI + fi);
            idObject.Add(id);
            // Shoulder lines of the inner ring at height H1 run from each face to where they meet
            // the nearer ball circle.
            P[1] = bP[1] + d / 2 + H1;
            double[] P2 = new double[] { bP[0], P[1], bP[2] };
            P[0] = bP[0] + H / 2 - dl;
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P2[0] = bP[0] + b;
            P[0] = P2[0] - H / 2 + dl;
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P2[0] = bP[0] + H / 2 + dl;
            P[0] = bP[0] + b - H / 2 - dl;
            // The middle shoulder segment between the rows is drawn only when the two ball chords
            // do not overlap; otherwise the balls cover it.
            if (P2[0] < P[0])
            {
                id = bCAD.createLine(P, P2);
                idObject.Add(id);
            }
            // Mirroring happens before any hatch is created, so the hatches that follow are
            // mirrored separately through their point arrays.
            mirrorX(bP);
            P[0] = bP[0];
            P[1] = bP[1] + bD / 2;
            double cosMP4 = Const.cosM_Pi_4;
            // Outer-ring hatch outline: top edge, both fillets as three points each, down each
            // face to the raceway, and the raceway arc sampled at fi, 3fi/4, fi/2 and fi/4 on
            // either side of its top.
            double[] points = new double[]
            {
                P[0] + r, P[1], P[2],
                P[0] + r * (1 - cosMP4), P[1] - r * (1 - cosMP4), bP[2],
                P[0], P[1] - r, bP[2],
                P[0], bP[1] + R * Math.Cos(fi), bP[2],
                P[0] + b / 2 - R * Math.Sin(3 * fi / 4), bP[1] + R * Math.Cos(3 * fi / 4), bP[2],
                P[0] + b / 2 - R * Math.Sin(2 * fi / 4), bP[1] + R * Math.Cos(2 * fi / 4), bP[2],
                P[0] + b / 2 - R * Math.Sin(fi / 4), bP[1] + R * Math.Cos(fi / 4), bP[2],
                P[0] + b / 2, bP[1] + R, bP[2],
                P[0] + b / 2 + R * Math.Sin(fi / 4), bP[1] + R * Math.Cos(fi / 4), bP[2],
                P[0] + b / 2 + R * Math.Sin(2 * fi / 4), bP[1] + R * Math.Cos(2 * fi / 4), bP[2],
                P[0] + b / 2 + R * Math.Sin(3 * fi / 4), bP[1] + R * Math.Cos(3 * fi / 4), bP[2],
                P[0] + b, bP[1] + R * Math.Cos(fi), bP[2],
                P[0] + b, P[1] - r, bP[2],
                P[0] + b - r * (1 - cosMP4), P[1] - r * (1 - cosMP4), bP[2],
                P[0] + b - r, P[1], P[2],
            };
            P[1] = bP[1] + d / 2;
            // The bore edge rises 1 in 24 from the left face towards the right face, so the
            // right-hand points are raised by x·tan(slope).
            double slope = Math.Atan(1.0 / 24);
            double dx = r * Math.Sin(fi);
            double dy = r - r * Math.Cos(fi);
            // Inner-ring hatch outline. Points 0–8 are the shoulder, face, fillets and bore.
            // Points 9–15 are the right groove and 16–22 the left groove, each sampled 0.16h,
            // 0.19h, 0.22h and 0.25h below the ball centre; 0.0361 and 0.0484 are 0.19² and 0.22²,
            // and 0.25h is the ball bottom, where the square root is zero.
            double[] points2 = new double[]
            {
                P[0] + H / 2 - dl, P[1] + H1, P[2],
                P[0], P[1] + H1, P[2],
                P[0], P[1] + r, P[2],
                P[0] + r * (1 - cosMP4), P[1] + r * (1 - cosMP4), P[2],
                P[0] + r - dx, P[1] + dy, P[2],
                P[0] + b - r + dx, P[1] + (b - r + dx) * Math.Tan(slope), P[2],
                P[0] + b - r * (1 - cosMP4), P[1] + r * (1 - cosMP4) + (b - r) * Math.Tan(slope), P[2],
                P[0] + b, P[1] + r + (b - r) * Math.Tan(slope), P[2],
                P[0] + b, P[1] + H1, P[2],

                P[0] + b - H / 2 + dl, P[1] + H1, P[2],
                P[0] + b - H / 2 + Math.Sqrt(H * H / 4 - 0.0361 * h * h), P[1] + H1 - 0.03 * h, P[2],
                P[0] + b - H / 2 + Math.Sqrt(H * H / 4 - 0.0484 * h * h), P[1] + H1 - 0.06 * h, P[2],
                P[0] + b - H / 2, P[1] + H1 - 0.09 * h, P[2],
                P[0] + b - H / 2 - Math.Sqrt(H * H / 4 - 0.0484 * h * h), P[1] + H1 - 0.06 * h, P[2],
                P[0] + b - H / 2 - Math.Sqrt(H * H / 4 - 0.0361 * h * h), P[1] + H1 - 0.03 * h, P[2],
                P[0] + b - H / 2 - dl, P[1] + H1, P[2],

                P[0] + H / 2 + dl, P[1] + H1, P[2],
                P[0] + H / 2 + Math.Sqrt(H * H / 4 - 0.0361 * h * h), P[1] + H1 - 0.03 * h, P[2],
                P[0] + H / 2 + Math.Sqrt(H * H / 4 - 0.0484 * h * h), P[1] + H1 - 0.06 * h, P[2],
                P[0] + H / 2, P[1] + H1 - 0.09 * h, P[2],
                P[0] + H / 2 - Math.Sqrt(H * H / 4 - 0.0484 * h * h), P[1] + H1 - 0.06 * h, P[2],
                P[0] + H / 2 - Math.Sqrt(H * H / 4 - 0.0361 * h * h), P[1] + H1 - 0.03 * h, P[2],
                P[0] + H / 2 - dl, P[1] + H1, P[2],
            };
            // When 2H > b the two groove arcs cross. cos fi1 = ((b-H)/2)/(H/2), so d1 is the
            // height where the two ball circles intersect.
            if (H * 2 > b)
            {
                double fi1 = Math.Acos((b - H) / H);
                double d1 = P[1] + h / 2 - H / 2 * Math.Sin(fi1);
                // Pairs are compared as (13,18), (14,17), (15,16): a right-groove point on the
                // left falling left of its left-groove partner means the arcs overlap there. Both
                // points are then collapsed onto the crossing at x = bP[0]+b/2, height d1, which
                // keeps the outline from folding over itself.
                for (int i = 0; i < 3; i++)
                    if (points2[(13 + i) * 3] < points2[(18 - i) * 3])
                    {
                        points2[(13 + i) * 3] = points2[(18 - i) * 3] = bP[0] + b / 2;
                        points2[(13 + i) * 3 + 1] = points2[(18 - i) * 3 + 1] = d1;
                    }
            }
            bCAD.setLineWidth(thinLineWidth);
            // Hatches use thin lines set just above; the lower-half copies use the 0.5π angle.
            id = bCAD.createHatch(points, "ansi31", hatchScale);
            idObject.Add(id);
            id = bCAD.createHatch(points2, "ansi31", hatchScale);
            idObject.Add(id);
            points = mirrorX(bP, points);
            points2 = mirrorX(bP, points2);
            id = bCAD.createHatch(points, "ansi31", hatchScale, 0.5 * Math.PI);
            idObject.Add(id);
            id = bCAD.createHatch(points2, "ansi31", hatchScale, 0.5 * Math.PI);
            idObject.Add(id);
        }
        /// <summary>
        /// Simplified 111000 view: the outer contour, the spherical raceway arc and a ball block
        /// are drawn, and the lower half comes from mirrorX. The arc uses only 0.7 of the width for
        /// its chord. The balls are redrawn 0.3b high across the middle 0.7b, starting 0.15b from
        /// the left face.
        /// </summary>
        private void draw111000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double h = (bD - d) / 2;
            double H = 0.5 * h;
            double[] P = new double[] { bP[0], bP[1] + bD / 2, bP[2] };
            drawAngleConturSimp(P, h, b, r);
            double betta = Math.Atan((b - H) / 0.5 / (d + bD));
            double R = 0.25 * (d + bD) / Math.Cos(betta) + H / 2;
            double fi = Math.Asin(0.7 * b / 2 / R);
            P[0] = bP[0] + b / 2;
            P[1] = bP[1];
            id = bCAD.createArcA(P, R, 0.5 * Math.PI - fi, 0.5 * Math.PI + fi);
            idObject.Add(id);
            H = 0.3 * b;
            P[0] = bP[0] + 0.15 * b;
            P[1] = bP[1] + (d + h) / 2;
            drawBalls(P, 0.7 * b, H);
            mirrorX(bP);
        }
        /// <summary>
        /// The symbolic 111000 view reuses the 182000 symbolic drawing.
        /// </summary>
        private void draw111000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw182000Bearings(bP, d, bD, b, r, 3);
        }




        /// <summary>
        /// view selects full (1), simplified (2) or symbolic (3); any other value draws nothing and
        /// leaves idObject as it was.
        /// </summary>
        public virtual void draw971000Bearings(double[] bP, double d, double bD, double b, double b1, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw971000BearingsFull(bP, d, bD, b, b1, r);
                    break;
                case 2:
                    draw971000BearingsSimp(bP, d, bD, b, b1, r);
                    break;
                case 3:
                    draw971000BearingsSymb(bP, d, bD, b, b1, r);
                    break;
            }
        }

        /// <summary>
        /// Full section of a 971000 bearing. b1 is the narrower outer-ring width and b1b = (b-b1)/2
        /// is the inner-ring overhang on each side. Balls of diameter H=0.3h sit inside b1, kept
        /// 0.1b from its edges.
        /// </summary>
        private void draw971000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();
            double h = (bD - d) / 2;
            double H = 0.3 * h;
            double H1 = 0.4 * h;
            // The shoulder at H1 lies (h-2H1)/2 below the ball centre, so dl is the half-chord
            // there; for h=16 this gives H=4.8, H1=6.4 and dl=sqrt(5.76-2.56)≈1.79.
            double dl = Math.Sqrt((H * H) / 4 - (h - 2 * H1) * (h - 2 * H1) / 4);
            double b1b = (b - b1) / 2;
            double[] P = new double[] { bP[0] + r, bP[1] + d / 2, bP[2] };
            double[] P2 = new double[] { bP[0] + b - r, bP[1] + d / 2, bP[2] };
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            // Left inner-ring profile: the face up to 0.75·H1, a step out to the outer-ring edge
            // at b1b, then up to the outer-ring fillet start.
            double[] points = new double[]
            {
                bP[0],  bP[1] + d / 2 + r,bP[2],
                bP[0],  bP[1] + d / 2 + H1 * 0.75,bP[2],
                bP[0] + b1b,     bP[1] + d / 2 + H1 * 0.75,bP[2],
                bP[0] + b1b,     bP[1] + d / 2 + h - r,bP[2],
            };
            id = bCAD.createPLine(points);
            idObject.Add(id);
            P[0] = bP[0] + b / 2;
            P[1] = 0.25 * (bD + d);
            // The right-hand profile is the same polyline reflected about the vertical centre line
            // x = bP[0]+b/2.
            points = mirrorY(P, points);
            id = bCAD.createPLine(points);
            idObject.Add(id);
            P[0] = bP[0] + b1b + r;
            P2[1] = P[1] = bP[1] + bD / 2;
            P2[0] = bP[0] + b1b + b1 - r;
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            // Fillet arcs at the four ring corners. Angles run counter-clockwise in radians, so
            // 0..π/2 is the top-right corner and π..1.5π the bottom-left.
            P2[1] -= r;
            id = bCAD.createArcA(P2, r, 0, 0.5 * Math.PI);
            idObject.Add(id);
            P[1] -= r;
            id = bCAD.createArcA(P, r, 0.5 * Math.PI, Math.PI);
            idObject.Add(id);
            P2[1] = P[1] = bP[1] + d / 2 + r;
            P2[0] = bP[0] + b - r;
            P[0] = bP[0] + r;
            id = bCAD.createArcA(P2, r, 1.5 * Math.PI, 0);
            idObject.Add(id);
            id = bCAD.createArcA(P, r, Math.PI, 1.5 * Math.PI);
            idObject.Add(id);
            P2[0] = bP[0] + b1b;
            P2[1] = bP[1] + (bD - H1) / 2;
            P[0] = bP[0] + b / 2;
            P[1] = bP[1] + 0.25 * (bD + d);
            // Washer outline at the left outer-ring edge. Below, its points 3 (indices 9,10) and 5
            // (indices 15,16) are joined by a vertical and a horizontal line.
            double[] washer = getSaveWasherVert(P2, h - 1.25 * H1, 0.5 * H1, 0.08 * b);
            id = bCAD.createPLine(washer);
            idObject.Add(id);
            P[0] = P2[0] = washer[9];
            P[1] = washer[10];
            P2[1] = washer[16];
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P[1] = P2[1];
            P2[0] = washer[15];
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P[0] = bP[0] + b / 2;
            P[1] = bP[1] + 0.25 * (bD + d);
            washer = mirrorY(P, washer);
            id = bCAD.createPLine(washer);
            idObject.Add(id);
            P[0] = P2[0] = washer[9];
            P[1] = washer[10];
            P2[1] = washer[16];
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P[1] = P2[1];
            P2[0] = washer[15];
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            // The balls fill b1 less 0.1b at each side.
            P[0] = bP[0] + b1b + 0.1 * b;
            P[1] = bP[1] + 0.25 * (bD + d);
            drawBalls(P, b1 - 0.2 * b, H);
            // Shoulder lines start 0.08b inside the outer-ring edge and stop 0.02b further in, at
            // the ball chord.
            P[0] = bP[0] + b1b + 0.08 * b;
            P2[1] = P[1] = bP[1] + d / 2 + H1;
            P2[0] = P[0] + 0.02 * b + H / 2 - dl;
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P[0] = bP[0] + b - b1b - 0.08 * b;
            P2[0] = P[0] - 0.02 * b - H / 2 + dl;
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P[0] = bP[0] + b1b + 0.1 * b + H / 2 + dl;
            P2[0] = bP[0] + b - b1b - 0.1 * b - H / 2 - dl;
            if (P[0] < P2[0])
            {
                id = bCAD.createLine(P, P2);
                idObject.Add(id);
            }

            // The arc chord is b1-0.16b, so its ends land on x = b1b+0.08b and b-b1b-0.08b, the
            // same abscissae used in the outer-ring hatch outline.
            double betta = Math.Atan((b1 - 0.16 * b - H) / 0.5 / (d + bD));
            double R = 0.25 * (d + bD) / Math.Cos(betta) + H / 2;
            double fi = Math.Asin((b1 - 0.16 * b) / 2 / R);
            P[0] = bP[0] + b / 2;
            P[1] = bP[1];
            id = bCAD.createArcA(P, R, 0.5 * Math.PI - fi, 0.5 * Math.PI + fi);
            idObject.Add(id);
            // Short face lines from the bore to the start of the bore fillets on both faces.
            P[0] = P2[0] = bP[0];
            P[1] = bP[1] + d / 2;
            P2[1] = bP[1] + d / 2 + r;
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P[0] = P2[0] = P[0] + b;
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            mirrorX(bP);
            P[0] = bP[0];
            P[1] = bP[1] + d / 2;
            P2[0] = bP[0] + b / 2;
            double cosMP4 = Const.cosM_Pi_4;
            // The ball centre is db above the shoulder line. The groove is sampled at depths
            // db+dh, db+2dh and db+3dh below the centre, and the last depth equals H/2, the ball
            // bottom.
            double db = 0.5 * h - H1;
            double dh = (H / 2 - 0.5 * h + H1) / 3;
            // Inner-ring outline. Points 0–11 are the shoulders, steps, faces, fillets and bore.
            // Points 12–18 are the right groove, centred at b-b1b-0.1b-H/2, and 19–25 the left
            // groove, centred at b1b+0.1b+H/2.
            points = new double[]
            {
                P[0] + b1b + 0.08 * b,P[1] + H1,P[2],
                P[0]+ b1b + 0.08 * b,P[1] + H1 * 0.75,P[2],
                P[0],P[1] + H1 * 0.75,P[2],

                P[0]            ,     P[1] + r,P[2],
                P[0] + r*(1- cosMP4), P[1] + r * (1 - cosMP4),P[2],
                P[0]+r,        P[1],P[2],

                P[0]+b-r,        P[1],P[2],
                P[0]+b+r*(cosMP4-1), P[1] + r * (1 - cosMP4),P[2],
                P[0]+b,     P[1] + r,P[2],

                P[0]+b,          P[1] + H1 * 0.75,P[2],
                P[0]+b-b1b -0.08*b,  P[1] + H1 * 0.75,P[2],
                P[0]+b-b1b -0.08*b, P[1] + H1,P[2],

                P[0] + 0.9 * b-b1b-H/2+dl, P[1] + H1, P[2],
                P[0] + 0.9 * b-b1b-H/2+Math.Sqrt(H*H/4-(db+dh)*(db+dh)), P[1] + H1-dh, P[2],
                P[0] + 0.9 * b-b1b-H/2+Math.Sqrt(H*H/4-(db+2*dh)*(db+2*dh)), P[1] + H1-2*dh, P[2],
                P[0] + 0.9 * b-b1b-H/2, P[1] + H1-dh*3, P[2],
                P[0] + 0.9 * b-b1b-H/2-Math.Sqrt(H*H/4-(db+2*dh)*(db+2*dh)), P[1] + H1-2*dh, P[2],
                P[0] + 0.9 * b-b1b-H/2-Math.Sqrt(H*H/4-(db+dh)*(db+dh)), P[1] + H1-dh, P[2],
                P[0] + 0.9 * b-b1b-H/2-dl, P[1] + H1, P[2],

                P[0] + 0.1 * b+b1b +H/2+dl, P[1] + H1, P[2],
                P[0] + 0.1 * b+b1b +H/2+Math.Sqrt(H*H/4-(db+dh)*(db+dh)), P[1] + H1-dh, P[2],
                P[0] + 0.1 * b+b1b +H/2+Math.Sqrt(H*H/4-(db+2*dh)*(db+2*dh)), P[1] + H1-2*dh, P[2],
                P[0] + 0.1 * b+b1b +H/2, P[1] + H1-dh*3, P[2],
                P[0] + 0.1 * b+b1b +H/2-Math.Sqrt(H*H/4-(db+2*dh)*(db+2*dh)), P[1] + H1-2*dh, P[2],
                P[0] + 0.1 * b+b1b +H/2-Math.Sqrt(H*H/4-(db+dh)*(db+dh)), P[1] + H1-dh, P[2],
                P[0] + 0.1 * b+b1b +H/2-dl, P[1] + H1, P[2],
            };
            P[0] = bP[0]; P[1] = bP[1] + bD / 2;
            // washer now holds the copy mirrored to the right edge. Reflecting its x values across
            // P2[0] = bP[0]+b/2 gives the left washer corner, and its own points in reverse order
            // close the right side of the outer-ring outline.
            double[] points2 = new double[]
            {
                P[0] + b1b , P[1] - r, P[2],
                2 * P2[0] - washer[0], washer[1], washer[2],
                2 * P2[0] - washer[3], washer[4], washer[5],
                2 * P2[0] - washer[6], washer[7], washer[8],

                P[0] + b1b + 0.08 * b, bP[1] + R * Math.Cos(fi), bP[2],
                P[0] + b / 2 - R * Math.Sin(3 * fi / 4), bP[1] + R * Math.Cos(3 * fi / 4), bP[2],
                P[0] + b / 2 - R * Math.Sin(2 * fi / 4), bP[1] + R * Math.Cos(2 * fi / 4), bP[2],
                P[0] + b / 2 - R * Math.Sin(fi / 4), bP[1] + R * Math.Cos(fi / 4), bP[2],
                P[0] + b / 2, bP[1] + R, bP[2],
                P[0] + b / 2 + R * Math.Sin(fi / 4), bP[1] + R * Math.Cos(fi / 4), bP[2],
                P[0] + b / 2 + R * Math.Sin(2 * fi / 4), bP[1] + R * Math.Cos(2 * fi / 4), bP[2],
                P[0] + b / 2 + R * Math.Sin(3 * fi / 4), bP[1] + R * Math.Cos(3 * fi / 4), bP[2],
                P[0] + 0.92 * b - b1b, bP[1] + R * Math.Cos(fi), bP[2],

                washer[6], washer[7], washer[8],
                washer[3], washer[4], washer[5],
                washer[0], washer[1], washer[2],

                P[0] + b1b + b1, P[1] - r, P[2],
                P[0] + b1b + b1 +r*(cosMP4-1), P[1] - r * (1 - cosMP4), P[2],
                P[0] + b1b + b1 -r, P[1], P[2],

                P[0] + b1b + r, P[1], P[2],
                P[0] + b1b +r*(1- cosMP4), P[1] - r * (1 - cosMP4), P[2],
                P[0] + b1b , P[1] - r, P[2],
            };
            // Same overlap handling as in the 111000 view, with pairs (16,21), (17,20) and (18,19)
            // and the ball-centre spacing b1-0.2b-H.
            if (H * 2 > (b1 - 0.2 * b))
            {
                double fi1 = Math.Acos((b1 - 0.2 * b - H) / H);
                double d1 = bP[1] + d / 2 + h / 2 - H / 2 * Math.Sin(fi1);
                for (int i = 0; i < 3; i++)
                    if (points[(16 + i) * 3] < points[(21 - i) * 3])
                    {
                        points[(16 + i) * 3] = points[(21 - i) * 3] = bP[0] + b / 2;
                        points[(16 + i) * 3 + 1] = points[(21 - i) * 3 + 1] = d1;
                    }
            }
            bCAD.setLineWidth(thinLineWidth);
            //Внутреннее кольцо
            id = bCAD.createHatch(points, "ansi31", hatchScale);
            idObject.Add(id);
            points = mirrorX(bP, points);
            id = bCAD.createHatch(points, "ansi31", hatchScale, 0.5 * Math.PI);
            idObject.Add(id);
            // The four washer copies are hatched at half scale. The array is reflected at the
            // centre line, then across the axis, then back across the centre line, which gives the
            // upper-right, upper-left, lower-left and lower-right corners in turn.
            id = bCAD.createHatch(washer, "ansi31", hatchScale * 0.5);
            idObject.Add(id);
            washer = mirrorY(P2, washer);
            id = bCAD.createHatch(washer, "ansi31", hatchScale * 0.5);
            idObject.Add(id);
            washer = mirrorX(bP, washer);
            id = bCAD.createHatch(washer, "ansi31", hatchScale * 0.5, 0.5 * Math.PI);
            idObject.Add(id);
            washer = mirrorY(P2, washer);
            id = bCAD.createHatch(washer, "ansi31", hatchScale * 0.5, 0.5 * Math.PI);
            idObject.Add(id);
            //outer ring
            id = bCAD.createHatch(points2, "ansi31", hatchScale);
            idObject.Add(id);
            points2 = mirrorX(bP, points2);
            id = bCAD.createHatch(points2, "ansi31", hatchScale, 0.5 * Math.PI);
            idObject.Add(id);
        }
        /// <summary>
        /// Simplified 971000 view: an outline from drawConturBSimp and the raceway arc over 0.9 of
        /// the ball span. A ball block 0.2b high spans 0.6·b1 and starts 0.2·b1 inside the outer
        /// ring. Thin vertical lines at 0.08·b1 inside each outer-ring edge run from the bore to
        /// the outside diameter, and everything drawn here is then mirrored.
        /// </summary>
        private void draw971000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();
            double h = (bD - d) / 2;
            double H = 0.35 * h;
            double[] P = new double[] { bP[0], bP[1] + bD / 2, bP[2] };
            double b1b = (b - b1) / 2;
            drawConturBSimp(bP, d, bD, b, b1);
            double betta = Math.Atan((b1 - 0.2 * b - H) / 0.5 / (d + bD));
            double R = 0.25 * (d + bD) / Math.Cos(betta) + H / 2;
            double fi = Math.Asin(0.9 * (b1 - 0.2 * b) / 2 / R);
            P[0] = bP[0] + b / 2;
            P[1] = bP[1];
            id = bCAD.createArcA(P, R, 0.5 * Math.PI - fi, 0.5 * Math.PI + fi);
            idObject.Add(id);
            H = 0.2 * b;
            P[0] = bP[0] + b1b + 0.2 * b1;
            P[1] = bP[1] + (d + h) / 2;
            drawBalls(P, 0.6 * b1, H);
            P[0] = bP[0] + b1b + 0.08 * b1;
            P[1] = bP[1] + d / 2;
            double[] P2 = new double[] { bP[0] + b1b + 0.08 * b1, bP[1] + bD / 2, bP[2] };
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            P[0] = P2[0] = bP[0] + b - b1b - 0.08 * b1;
            id = bCAD.createLine(P, P2);
            idObject.Add(id);
            mirrorX(bP);
        }
        /// <summary>
        /// The symbolic 971000 view reuses the 900000 symbolic drawing, passing b1 through.
        /// </summary>
        private void draw971000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw900000Bearings(bP, d, bD, b, b1, r, 3);
        }






        /// <summary>
        /// Dispatches the 981000 series by view the same way; values other than 1, 2 or 3 draw
        /// nothing.
        /// </summary>
        public virtual void draw981000Bearings(double[] bP, double d, double bD, double b, double b1, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw981000BearingsFull(bP, d, bD, b, b1, r);
                    break;
                case 2:
                    draw981000BearingsSimp(bP, d, bD, b, b1, r);
                    break;
                case 3:
                    draw981000BearingsSymb(bP, d, bD, b, b1, r);
                    break;
            }
        }

    }
}
