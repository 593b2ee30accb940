/*
 * Draws axial cross-sections of several roller-bearing series for the Bearings drawing object,
 * with bP[0] as the left face, bP[1] as the shaft axis, d/2 as the bore radius and bD/2 as the
 * outer radius. Each public draw…Bearings method picks a view from an integer: 1 runs the …Full
 * method, 2 the …Simp method and 3 the …Symb method. Most simplified and symbolic views hand off
 * to draw2000BearingsSimp or draw2000BearingsSymb. Each full drawing follows the same steps. It
 * clears idObject and draws the half above the axis, adding every new entity id to idObject
 * through the shared field id. It then calls mirrorX(bP), switches to thinLineWidth, and adds
 * ansi31 hatches. Each hatch point array is mirrored with mirrorX(bP, array) and hatched again at
 * a different angle.
 */
using System;
using CyteRel.bCAD4;


namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        /// <summary>
        /// Full view of the 232000 series: one square roller of side b3 sits centred across the
        /// width b, at mid-height between bore and outer diameter.
        /// </summary>
        private void draw232000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            // Clearing first means idObject holds only the ids created by this call.
            idObject.Clear();
            setSolidLine();
            // Example: d=40, bD=80, b=18 gives b3=10, d5=4 (the equal gap each side of the
            // roller), fm=6.4, km=4 and a3=20 (the section height).
            Double b3 = 0.25 * (bD - d), b3e1 = b3, d5 = (b - b3e1) / 2.0, fm = 0.16 * (bD - d), km = 0.1 * (bD - d), a3 = (bD - d) / 2;
            double[] df = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            // The outline starts at the top-left corner (bP[0], bP[1]+bD/2), with height a3 and
            // radius r at the corners.
            drawConturA(df, (bD - d) / 2, b, r, r, r, 0);
            df[0] = bP[0] + d5;
            df[1] = bP[1] + 0.25 * (bD + d) + b3 / 2;
            // The roller is centred on the mid radius (bD+d)/4. In the example it spans y 25..35
            // above the axis and x 4..14 from the left face.
            id = bCAD.createRect(df, b3e1, -b3);
            idObject.Add(id);
            // dg1 starts at the outer ring's inner face, bD/2-fm (33.6 in the example). The next
            // two lines run from each face of the ring to the nearest roller side at that height.
            double[] dg1 = new double[3] { bP[0] + d5, bP[1] + bD / 2 - fm, bP[2] };
            df[1] = dg1[1];
            df[0] = bP[0];
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            dg1[0] += b3e1;
            df[0] += b;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            // On the right side, the inner ring rises only to km (24). This line slopes from the
            // right face up to the roller's lower edge at d/2+(a3-b3)/2 (25).
            df[1] = bP[1] + d / 2 + km;
            dg1[1] = bP[1] + d / 2 + (a3 - b3) / 2;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            // On the left side, the inner ring goes up to fm (26.4), from the face to the roller's
            // left edge.
            df[1] = dg1[1] = bP[1] + d / 2 + fm;
            dg1[0] -= b3e1;
            df[0] -= b;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            // A vertical line at x=d5 runs from the roller's lower edge down to the bore, where
            // the inner ring's two hatch regions meet.
            df[0] = dg1[0] = bP[0] + d5;
            df[1] = bP[1] + d / 2 + (a3 - b3) / 2;
            dg1[1] = bP[1] + d / 2;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            // The hatches built below are mirrored separately through the array overload of
            // mirrorX.
            mirrorX(bP);
            df[0] = bP[0];
            df[1] = bP[1] + bD / 2;
            // sr4 is cos(π/4), so r*(1-sr4) offsets a point to the 45° spot on a corner fillet of
            // radius r. With r=1 that offset is about 0.293, so one vertex stands in for each
            // rounded corner in the hatch boundaries.
            double sr4 = drarebex.geom.Const.cosM_Pi_4, b31 = b - d5;
            // hs1 has 12 vertices (x, y, z) around the outer ring. It goes from the left face at
            // bD/2-fm over both rounded corners to the right face. It then notches up to the
            // roller's top edge, bD/2-(a3-b3)/2 (35), between x=d5 and x=b-d5, so the roller is
            // left unhatched.
            double[] hs1 = new double[36] { df[0], df[1] - fm, df[2], df[0], df[1] - r, df[2], df[0] + r * (1 - sr4), df[1] - r * (1 - sr4), df[2], df[0] + r, df[1], df[2],
				df[0] + b - r, df[1], df[2], df[0] + b - r * (1 - sr4), df[1] - r * (1 - sr4), df[2], df[0] + b, df[1] - r, df[2],
				df[0] + b, df[1] - fm, df[2], df[0] + b - d5, df[1] - fm, df[2], df[0] + b - d5, df[1] - (a3 - b3) / 2, df[2],
				df[0] + d5, df[1] - (a3 - b3) / 2, df[2], df[0] + d5, df[1] - fm, df[2] };
            df[1] = bP[1] + d / 2;
            // The inner ring is split at x=d5. hs2 (7 vertices) runs from the roller's lower edge
            // through the km slope and the right corner. hs3 (6 vertices) covers the left part up
            // to the fm flange.
            double[] hs2 = new double[21] { df[0] + d5, df[1] + (a3 - b3) / 2, df[2], df[0] + b31, df[1] + (a3 - b3) / 2, df[2], df[0] + b, df[1] + km, df[2],
				df[0] + b, df[1] + r, df[2], df[0] + b - r * (1 - sr4), df[1] + r * (1 - sr4), df[2], df[0] + b - r, df[1], df[2],
				df[0] + d5, df[1], df[2] },
                hs3 = new double[18] { df[0] + d5, df[1], df[2], df[0] + r, df[1], df[2], df[0] + r * (1 - sr4), df[1] + r * (1 - sr4), df[2],
				df[0], df[1] + r, df[2], df[0], df[1] + fm, df[2], df[0] + d5, df[1] + fm, df[2] };
            // Hatches are drawn with the thin line width. The outline above was drawn after
            // setSolidLine.
            CyteRel.bCAD4.bCAD.setLineWidth(thinLineWidth);
            id = CyteRel.bCAD4.bCAD.createHatch(hs1, "ansi31", hatchScale, 0);
            idObject.Add(id);
            // The returned mirrored array replaces hs1. The lower copy is hatched at π/2 against 0
            // for the upper copy, so the two halves have different hatch directions.
            hs1 = mirrorX(bP, hs1);
            id = CyteRel.bCAD4.bCAD.createHatch(hs1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createHatch(hs2, "ansi31", hatchScale, 0);
            idObject.Add(id);
            hs2 = mirrorX(bP, hs2);
            id = CyteRel.bCAD4.bCAD.createHatch(hs2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            // hs3 uses π/2 on the upper half and 0 on its mirror, the reverse of hs1 and hs2.
            id = CyteRel.bCAD4.bCAD.createHatch(hs3, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            hs3 = mirrorX(bP, hs3);
            id = CyteRel.bCAD4.bCAD.createHatch(hs3, "ansi31", hatchScale, 0);
            idObject.Add(id);
        } // draw232000BearingsFull

        /// <summary>
        /// The simplified and symbolic 232000 views are drawn exactly like the 2000 series, with
        /// the same arguments.
        /// </summary>
        private void draw232000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            draw2000BearingsSimp(bP, d, bD, b, r);
        }
        private void draw232000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw2000BearingsSymb(bP, d, bD, b, r);
        } // draw232000BearingsSymb

        /// <summary>
        /// Any view other than 1, 2 or 3 matches no case, so nothing is drawn.
        /// </summary>
        public virtual void draw292000Bearings(double[] bP, double d, double bD, double b, double b1, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw292000BearingsFull(bP, d, bD, b, b1, r);
                    break;
                case 2:
                    draw292000BearingsSimp(bP, d, bD, b, b1, r);
                    break;
                case 3:
                    draw292000BearingsSymb(bP, d, bD, b, b1, r);
                    break;
            }
        } // draw292000Bearings()

        /// <summary>
        /// Full view of the 292000 series. The roller has side b-2*b1 and sits between two
        /// outer-ring flanges of width b1, resting on the bore line. The bore line itself is not
        /// drawn here.
        /// </summary>
        private void draw292000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();
            // Example: d=40, bD=80, b=30, b1=5 gives b11=20 and fh=kh=2.8. In general bD/2-fh+kh
            // equals d/2+b11, so the roller's top is b11 above the bore.
            double b11 = b - 2 * b1, b11e1 = b11, bt = b1, fh = (bD - d) / 2 - b11 * 0.86, kh = 0.14 * b11;
            double[] bs1 = new double[3] { bP[0] + r, bP[1] + bD / 2, bP[2] }, bs2 = new double[3] { bP[0] + b - r, bP[1] + bD / 2, bP[2] };
            // The top edge stops r short of each face to leave room for the corner arcs.
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs1[0] = bs2[0] = bP[0];
            bs1[1] = bP[1] + d / 2;
            bs2[1] = bP[1] + bD / 2 - r;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            // The chained assignment first moves bs2 to the right face, then copies that x into
            // bs1.
            bs1[0] = bs2[0] += b;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            // Arc centres are (b-r, bD/2-r) for the right quarter, 0..π/2, and (r, bD/2-r) for the
            // left quarter, π/2..π.
            bs2[0] -= r;
            id = bCAD.createArcA(bs2, r, 0.0, Math.PI / 2);
            idObject.Add(id);
            bs2[0] -= b - 2 * r;
            id = bCAD.createArcA(bs2, r, Math.PI / 2, Math.PI);
            idObject.Add(id);
            bs1[0] = bP[0];
            bs2[0] = bP[0] + bt;
            // These short lines mark the flange underside at bD/2-fh, from each face inward by bt.
            bs1[1] = bs2[1] = bP[1] + bD / 2 - fh;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs1[0] = bP[0] + b;
            bs2[0] = bP[0] + b - bt;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs2[1] += kh;
            // bs2 is now (b-bt, d/2+b11). A width of -b11 and a height of -b11 place the roller
            // over x b1..b-b1 and y d/2..d/2+b11.
            id = bCAD.createRect(bs2, -b11e1, -b11);
            idObject.Add(id);
            bs1[0] = bP[0];
            bs1[1] = bP[1] + d / 2 + b11 / 2;
            // df1 is a closed five-point polyline, with the first point repeated. It spans x
            // bt/2..bt and ±b11/4 around d/2+b11/2. In the example that is x 2.5..5 and y 25..35.
            double[] df1 = new double[15] { bs1[0] + bt / 2, bs1[1] - b11 / 4, bs1[2], bs1[0] + bt / 2, bs1[1] + b11 / 4,
				bs1[2], bs1[0] + bt, bs1[1] + b11 / 4, bs1[2], bs1[0] + bt, bs1[1] - b11 / 4, bs1[2], bs1[0] + bt / 2, bs1[1] - b11 / 4, bs1[2] };
            id = bCAD.createPLine(df1);
            idObject.Add(id);
            // bs1 with x = b/2 acts as the mirror point. df1 now holds the right-hand copy.
            bs1[0] = bP[0] + b / 2;
            df1 = mirrorY(bs1, df1);
            id = bCAD.createPLine(df1);
            idObject.Add(id);
            // Vertical lines run from the first vertex of the right-hand copy, and from x=bt/2,
            // down to the bore.
            bs1[0] = bs2[0] = df1[0];
            bs2[1] = bP[1] + d / 2;
            bs1[1] = df1[1];
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs1[0] = bs2[0] = bP[0] + 0.5 * bt;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            mirrorX(bP);
            bs1[0] = bP[0];
            bs1[1] = bP[1] + bD / 2;
            double sr4;
            sr4 = drarebex.geom.Const.cosM_Pi_4;
            // ks follows the outer ring: both rounded corners, the flanges at bD/2-fh, and the
            // roller's top at bD/2-fh+kh between x=bt and x=b-bt.
            double[] ks = new double[36] { bs1[0], bs1[1] - fh, bs1[2], bs1[0], bs1[1] - r, bs1[2], bs1[0] + r * (1 - sr4),
				bs1[1] - r * (1 - sr4), bs1[2], bs1[0] + r, bs1[1], bs1[2], bs1[0] + b - r, bs1[1], bs1[2], bs1[0] + b - r * (1 - sr4),
				bs1[1] - r * (1 - sr4), bs1[2], bs1[0] + b, bs1[1] - r, bs1[2], bs1[0] + b, bs1[1] - fh, bs1[2], bs1[0] + b - bt,
				bs1[1] - fh, bs1[2], bs1[0] + b - bt, bs1[1] - fh + kh, bs1[2], bs1[0] + bt, bs1[1] - fh + kh, bs1[2], bs1[0] + bt, bs1[1] - fh, bs1[2] };
            CyteRel.bCAD4.bCAD.setLineWidth(thinLineWidth);
            id = CyteRel.bCAD4.bCAD.createHatch(ks, "ansi31", hatchScale, 0);
            idObject.Add(id);
            ks = mirrorX(bP, ks);
            id = CyteRel.bCAD4.bCAD.createHatch(ks, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            // bs1[0] was reset to bP[0] above, so it is set back to b/2 before being used again as
            // the mirror point.
            bs1[0] = bP[0] + b / 2;

            // df1 still holds the right-hand copy. Alternating mirrorY and mirrorX visits all four
            // small rectangles, each hatched at half scale: 0 above the axis and π/2 below.
            id = CyteRel.bCAD4.bCAD.createHatch(df1, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            df1 = mirrorY(bs1, df1);
            id = CyteRel.bCAD4.bCAD.createHatch(df1, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            df1 = mirrorX(bP, df1);
            id = CyteRel.bCAD4.bCAD.createHatch(df1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
            df1 = mirrorY(bs1, df1);
            id = CyteRel.bCAD4.bCAD.createHatch(df1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
        } // draw292000BearingsFull
        private void draw292000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw2000BearingsSimp(bP, d, bD, b, r);
        }
        private void draw292000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw2000BearingsSymb(bP, d, bD, b, r);
        } // draw292000BearingsSymb

        /// <summary>
        /// Any view other than 1, 2 or 3 draws nothing.
        /// </summary>
        public virtual void draw502000Bearings(double[] bP, double d, double bD, double b, double b1, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw502000BearingsFull(bP, d, bD, b, b1, r);
                    break;
                case 2:
                    draw502000BearingsSimp(bP, d, bD, b, b1, r);
                    break;
                case 3:
                    draw502000BearingsSymb(bP, d, bD, b, b1, r);
                    break;
            }
        } // draw502000Bearings()

        /// <summary>
        /// The 502000 full view is the 292000 layout turned over. The bore line and the lower
        /// corner arcs are drawn, the flanges sit at d/2+fh, and the roller reaches up to bD/2.
        /// </summary>
        private void draw502000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();
            double b11 = b - 2 * b1, b11e1 = b11, bt = b1, fh = (bD - d) / 2 - b11 * 0.86, kh = 0.14 * b11;
            // The bore line stops r short of each face, where the arcs begin.
            double[] bs1 = new double[3] { bP[0] + r, bP[1] + d / 2, bP[2] }, bs2 = new double[3] { bP[0] + b - r, bP[1] + d / 2, bP[2] };
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs1[0] = bs2[0] = bP[0];
            bs1[1] = bP[1] + d / 2 + r;
            bs2[1] = bP[1] + d / 2 + fh;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs1[0] = bs2[0] += b;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs2[1] = bP[1] + d / 2 + r;
            bs2[0] -= r;
            // The right fillet is centred at (b-r, d/2+r) and spans 3π/2..0. The left one below
            // spans π..3π/2.
            id = bCAD.createArcA(bs2, r, 3 * Math.PI / 2, 0.0);
            idObject.Add(id);
            bs2[0] -= b - 2 * r;
            id = bCAD.createArcA(bs2, r, Math.PI, 3 * Math.PI / 2);
            idObject.Add(id);
            bs1[0] = bP[0];
            bs2[0] = bP[0] + bt;
            bs1[1] = bs2[1] = bP[1] + d / 2 + fh;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs1[0] = bP[0] + b;
            bs2[0] = bP[0] + b - bt;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs2[1] -= kh;
            // bs2[1] is d/2+fh-kh, which equals bD/2-b11, so the roller of height +b11 ends on the
            // outer diameter. With d=40, bD=80, b11=20 it spans y 20..40.
            id = bCAD.createRect(bs2, -b11e1, +b11);
            idObject.Add(id);
            bs1[0] = bP[0];
            bs1[1] = bP[1] + bD / 2 - b11 / 2;
            // The small rectangles are centred on bD/2-b11/2 instead of d/2+b11/2.
            double[] df1 = new double[15] { bs1[0] + bt / 2, bs1[1] - b11 / 4, bs1[2], bs1[0] + bt / 2, bs1[1] + b11 / 4,
				bs1[2], bs1[0] + bt, bs1[1] + b11 / 4, bs1[2], bs1[0] + bt, bs1[1] - b11 / 4, bs1[2], bs1[0] + bt / 2, bs1[1] - b11 / 4, bs1[2] };
            id = bCAD.createPLine(df1);
            idObject.Add(id);
            bs1[0] = bP[0] + b / 2;
            df1 = mirrorY(bs1, df1);
            id = bCAD.createPLine(df1);
            idObject.Add(id);
            bs1[0] = bs2[0] = df1[0];
            // The vertical lines drop from the small rectangles to the flange top at d/2+fh.
            bs2[1] = bP[1] + d / 2 + fh;
            bs1[1] = df1[1];
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            bs1[0] = bs2[0] = bP[0] + 0.5 * bt;
            id = bCAD.createLine(bs1, bs2);
            idObject.Add(id);
            mirrorX(bP);
            bs1[0] = bP[0];
            bs1[1] = bP[1] + d / 2;
            double sr4;
            sr4 = drarebex.geom.Const.cosM_Pi_4;
            // ks outlines the inner ring: both lower fillets, the flanges at d/2+fh, and the
            // roller's lower edge at d/2+fh-kh between the flanges.
            double[] ks = new double[36] { bs1[0], bs1[1] + fh, bs1[2], bs1[0], bs1[1] + r, bs1[2], bs1[0] + r * (1 - sr4),
				bs1[1] + r * (1 - sr4), bs1[2], bs1[0] + r, bs1[1], bs1[2], bs1[0] + b - r, bs1[1], bs1[2], bs1[0] + b - r * (1 - sr4),
				bs1[1] + r * (1 - sr4), bs1[2], bs1[0] + b, bs1[1] + r, bs1[2], bs1[0] + b, bs1[1] + fh, bs1[2], bs1[0] + b - bt,
				bs1[1] + fh, bs1[2], bs1[0] + b - bt, bs1[1] + fh - kh, bs1[2], bs1[0] + bt, bs1[1] + fh - kh, bs1[2], bs1[0] + bt, bs1[1] + fh, bs1[2] };
            CyteRel.bCAD4.bCAD.setLineWidth(thinLineWidth);
            id = CyteRel.bCAD4.bCAD.createHatch(ks, "ansi31", hatchScale, 0);
            idObject.Add(id);
            ks = mirrorX(bP, ks);
            id = CyteRel.bCAD4.bCAD.createHatch(ks, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            // bs1[0] is restored to b/2 for the mirrorY calls that follow.
            bs1[0] = bP[0] + b / 2;

            id = CyteRel.bCAD4.bCAD.createHatch(df1, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            df1 = mirrorY(bs1, df1);
            id = CyteRel.bCAD4.bCAD.createHatch(df1, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            df1 = mirrorX(bP, df1);
            id = CyteRel.bCAD4.bCAD.createHatch(df1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
            df1 = mirrorY(bs1, df1);
            id = CyteRel.bCAD4.bCAD.createHatch(df1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
        } // draw502000BearingsFull
        private void draw502000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw2000BearingsSimp(bP, d, bD, b, r);
        }
        private void draw502000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r)
        {
            draw2000BearingsSymb(bP, d, bD, b, r);
        } // draw502000BearingsSymb

        /// <summary>
        /// Any view other than 1, 2 or 3 draws nothing.
        /// </summary>
        public virtual void draw282000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {
            switch (view)
            {
                case 1:
                    draw282000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw282000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw282000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        } // draw282000Bearings()

        /// <summary>
        /// Full view of the 282000 series: two square rollers side by side across the width.
        /// </summary>
        private void draw282000BearingsFull(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            // d5 = (b-2*b3)/3 splits the width left over by the two rollers into three equal gaps.
            // Example: d=40, bD=80, b=36, r=1 gives b3=10, d5≈5.33, fm=6.4, hm=0.5.
            double b3 = 0.25 * (bD - d), b3e1 = b3, d5 = (b - 2 * b3e1) / 3, fm = 0.16 * (bD - d), hm = r / 2;
            double[] df = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            drawConturA(df, (bD - d) / 2, b, r, r, r, 0);
            df[0] = bP[0] + d5;
            df[1] = bP[1] + 0.25 * (bD + d) + b3 / 2;
            id = bCAD.createRect(df, b3e1, -b3);
            idObject.Add(id);
            // The second roller starts one roller and one gap further right. In the example it
            // spans x≈20.67..30.67.
            df[0] += b3 + d5;
            id = bCAD.createRect(df, b3e1, -b3);
            idObject.Add(id);
            double[] dg1 = new double[3] { bP[0] + b3e1 + d5, bP[1] + 0.25 * (bD + d) + b3 / 2, bP[2] };
            // A horizontal line at the rollers' top edge (35 in the example) is drawn in three
            // pieces: between the rollers, then from each outer roller edge to r from the face.
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            df[0] = bP[0] + d5;
            dg1[0] = bP[0] + r;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            df[0] = bP[0] + b - d5;
            dg1[0] = bP[0] + b - r;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            df[0] = bP[0] + b - r;
            dg1[0] += r;
            // The end pieces slope from (b-r, roller top) up to the face at roller top + hm
            // (35.5), then again on the left.
            dg1[1] = bP[1] + bD / 2 - fm + 0.14 * b3 + hm;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            dg1[0] -= b;
            df[0] = bP[0] + r;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            // The inner ring's top face at d/2+fm (26.4) is broken wherever a roller crosses it.
            df[1] = dg1[1] = bP[1] + d / 2 + fm;
            df[0] = bP[0];
            dg1[0] = bP[0] + d5;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            df[0] = dg1[0] + b3e1;
            dg1[0] = bP[0] + 2 * d5 + b3e1;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            df[0] = dg1[0] + b3e1;
            dg1[0] = bP[0] + b;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            df[0] = dg1[0] -= r;
            // bD/2-fm+0.14*b3 equals the rollers' top edge, (bD+d)/4+b3/2. So these vertical lines
            // at x=b-r and x=r run from the inner ring up to that edge.
            dg1[1] = bP[1] + bD / 2 - fm + 0.14 * b3;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            df[0] = dg1[0] = bP[0] + r;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            mirrorX(bP);
            df[0] = bP[0];
            df[1] = bP[1] + d / 2;
            double sr4;
            sr4 = drarebex.geom.Const.cosM_Pi_4;
            // ks has 16 vertices around the inner ring. It follows both lower fillets and dips
            // down to the rollers' lower edge (25) under each roller, so the roller parts below
            // d/2+fm stay unhatched.
            double[] ks = new double[48] { df[0], df[1] + fm, df[2], df[0], df[1] + r, df[2], df[0] + r * (1 - sr4), df[1] + r * (1 - sr4),
				df[2], df[0] + r, df[1], df[2], df[0] + b - r, df[1], df[2], df[0] + b - r * (1 - sr4), df[1] + r * (1 - sr4), df[2], df[0] + b,
				df[1] + r, df[2], df[0] + b, df[1] + fm, df[2], df[0] + b - d5, df[1] + fm, df[2], df[0] + b - d5, bP[1] + 0.25 * (bD + d) - b3 / 2,
				df[2], df[0] + b - d5 - b3e1, bP[1] + 0.25 * (bD + d) - b3 / 2, df[2], df[0] + b - d5 - b3e1, df[1] + fm, df[2], df[0] + d5 + b3e1,
				df[1] + fm, df[2], df[0] + d5 + b3e1, bP[1] + 0.25 * (bD + d) - b3 / 2, df[2], df[0] + d5, bP[1] + 0.25 * (bD + d) - b3 / 2, df[2],
				df[0] + d5, df[1] + fm, df[2] };
            df[1] = bP[1] + bD / 2;
            // ks1 has 11 vertices around the outer ring, from the upper fillets down to the sloped
            // ends and along the rollers' top edge.
            double[] ks1 = new double[33] { df[0] + r, df[1], df[2], df[0] + r * (1 - sr4), df[1] - r * (1 - sr4), df[2], df[0], df[1] - r,
				df[2], df[0], df[1] - fm + 0.14 * b3 + hm, df[2], df[0] + r, bP[1] + 0.25 * (bD + d) + b3 / 2, df[2], df[0] + d5, bP[1] + 0.25 * (bD + d) + b3 / 2,
				df[2], df[0] + b - r, bP[1] + 0.25 * (bD + d) + b3 / 2, df[2], df[0] + b, df[1] - fm + 0.14 * b3 + hm, df[2], df[0] + b, df[1] - r,
				df[2], df[0] + b - r * (1 - sr4), df[1] - r * (1 - sr4), df[2], df[0] + b - r, df[1], df[2] };
            CyteRel.bCAD4.bCAD.setLineWidth(thinLineWidth);
            id = CyteRel.bCAD4.bCAD.createHatch(ks, "ansi31", hatchScale, 0);
            idObject.Add(id);
            ks = mirrorX(bP, ks);
            id = CyteRel.bCAD4.bCAD.createHatch(ks, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = CyteRel.bCAD4.bCAD.createHatch(ks1, "ansi31", hatchScale, 0);
            idObject.Add(id);
            ks1 = mirrorX(bP, ks1);
            id = CyteRel.bCAD4.bCAD.createHatch(ks1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
        } // draw282000BearingsFull
        /// <summary>
        /// The simplified 282000 view is drawn here rather than delegated. It has an outline
        /// without corner rounding, a centred rectangle with a centre line and a wider bar above
        /// it, then the mirror.
        /// </summary>
        private void draw282000BearingsSimp(double[] bP, double d, double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double[] df = new double[3] { bP[0], bP[1] + bD / 2, bP[2] }, dg1 = new double[3];
            // Example: a section height dh=20 gives a rectangle of height eh=6 and half-width
            // fm=10.
            double dh = (bD - d) / 2, eh = 0.3 * dh, fm = 0.5 * dh;
            drawConturASimp(df, dh, b, 0, 0, 0);
            df[0] = bP[0] + b / 2 - fm;
            // The rectangle's top is 0.6*eh above the section mid-height, and it extends eh
            // downward (33.6 to 27.6 with d=40).
            df[1] = bP[1] + d / 2 + dh / 2 + 0.6 * eh;
            id = bCAD.createRect(df, 2 * fm, -eh);
            idObject.Add(id);
            df[0] = dg1[0] = bP[0] + b / 2;
            df[1] = bP[1] + d / 2 + dh / 2 + 0.6 * eh;
            dg1[1] = df[1] - eh;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            // The chained assignment raises both ends by 0.1*dh (to 35.6). The bar is 1.2 times as
            // wide as the rectangle, 24 in the example.
            dg1[1] = df[1] += 0.1 * dh;
            df[0] = bP[0] + b / 2 - fm * 1.2;
            dg1[0] = bP[0] + b / 2 + fm * 1.2;
            id = bCAD.createLine(df, dg1);
            idObject.Add(id);
            mirrorX(bP);
        } // draw282000BearingsSimp
        private void draw282000BearingsSymb(double[] bP, double d, double bD, double b, double r)
        {
            draw2000BearingsSymb(bP, d, bD, b, r);
        } // draw282000BearingsSymb

        /// <summary>
        /// Any view other than 1, 2 or 3 draws nothing.
        /// </summary>
        public virtual void draw182000Bearings(double[] bP, double d, double bD, double b, double r, int view)
        {

            switch (view)
            {
                case 1:
                    draw182000BearingsFull(bP, d, bD, b, r);
                    break;
                case 2:
                    draw182000BearingsSimp(bP, d, bD, b, r);
                    break;
                case 3:
                    draw182000BearingsSymb(bP, d, bD, b, r);
                    break;
            }
        }// draw182000Bearings()
    }// class Bearings
}//namespace CyteRel.Plugins.ESKD.smp
