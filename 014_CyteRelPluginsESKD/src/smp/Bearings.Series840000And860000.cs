/*
 * Draws bearing sections of the 840000 and 860000 series, and dispatches the 880000 series, into
 * bCAD in one of three views: full, simplified or symbolic. Each view clears idObject, draws the
 * support contour, then creates bCAD entities and appends every returned id to idObject. All sizes
 * come from the ring thickness D = (bD - d) / 2 and the flange height D1 = (bD1 - bD) / 2. The
 * part above the axis is built first. The part below is made by mirroring through bP. Hatches are
 * drawn at thinLineWidth, and the width is then set back to lineWidth.
 */
using System;

using CyteRel;
using drarebex;
namespace CyteRel.Plugins.ESKD.smp
{
    using bCAD = CyteRel.bCAD4.bCAD;

    public partial class Bearings : DrawObject
    {
        #region 840000
        /// <summary>
        /// Full section: one ball between the two rings above the axis, then the same below it. The
        /// shoulder polyline pl goes through a chain of mirror calls, each working on the previous
        /// result, so reordering the steps changes which shoulder is drawn next.
        /// </summary>
        private void draw840000BearingsFull(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            // Ids from an earlier drawing are dropped before new ones are collected.
            idObject.Clear();
            setSolidLine();
            //нарисуем контур
            drawSuportContur(bP, d, bD, bD1, b, b1, r);
            // Example: d = 20, bD = 40, bD1 = 50 give D = 10 and D1 = 5.
            double D = (bD - d) / 2.0;//ширину кольца
            double D1 = (bD1 - bD) / 2.0;//ширину обода

            //Внутреннее кольцо: начало
            double D31 = 0.64 * D;
            // The inner raceway sits at d/2 + 0.3D, while the ball centre is D/2 above the bore,
            // so the raceway is 0.2D below the centre. With D = 10 the ball is 6.4 across and k31
            // is 3.
            double k31 = 0.30 * D;
            double[] O;
            O = new double[3];
            O[0] = bP[0] + b / 2.0;
            // The ball centre is midway between bore and outer diameter: (bD + d) / 4 = d/2 + D/2,
            // which is 15 for d = 20 and bD = 40.
            O[1] = bP[1] + 0.25 * (bD + d);
            O[2] = bP[2];
            id = bCAD.createCircleA(O, D31 / 2.0);
            idObject.Add(id);
            // dd is half the chord the raceway cuts from the ball at 0.2D from its centre: sqrt(R²
            // - 0.04D²). For D = 10 that is sqrt(10.24 - 4) ≈ 2.50. The root stays real because
            // the radius is 0.32D > 0.2D.
            double dd = System.Math.Sqrt((D31 * D31) / 4.0 - 0.04 * D * D);
            // Three points: the start of the rounded edge on the left face, the end of that edge
            // of radius r, and the point where the shoulder meets the ball.
            double[] pl = { bP[0], bP[1] + d / 2.0 + k31 - r, bP[2], bP[0] + r, bP[1] + d / 2.0 + k31, bP[2], bP[0] + b / 2.0 - dd, bP[1] + d / 2.0 + k31, bP[2] };
            // pv and pv1 keep chamfer-end points, so edge lines can join the two rings' shoulders.
            double[] pv = { pl[3], pl[4], pl[5] };
            double[] pv1 = { pl[6], pl[7], pl[8] };
            id = bCAD.createPLine(pl);
            idObject.Add(id);
            // Mirrored about the ball centre, the shoulder becomes the opposite ring's. The hatch
            // below places that raceway at bD/2 - k31.
            pl = this.mirrorX(O, pl);
            pv1[2] = pl[5];
            pv1[0] = pl[3];
            pv1[1] = pl[4];
            // Left edge line at x = bP[0] + r, from the inner shoulder up to the outer one.
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            id = bCAD.createPLine(pl);
            idObject.Add(id);
            // The mirror about the ball centre gives the right-hand side. Only x of pv is updated;
            // its y still belongs to the inner ring, so the next edge line spans both rings.
            pl = this.mirrorY(O, pl);
            pv[0] = pl[3];
            id = bCAD.createPLine(pl);
            idObject.Add(id);
            // Back on the inner ring, right side; pv1 takes its x while keeping the outer ring's
            // y.
            pl = this.mirrorX(O, pl);

            pv1[0] = pl[3];
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            id = bCAD.createPLine(pl);
            idObject.Add(id);

            O[0] = bP[0];
            O[1] = bP[1] + bD / 2.0;
            // One point is placed at 45° on each rounded corner: for the centre (b - r, -r) it is
            // (b - r + r·cos45, -r + r·cos45).
            double cos_pi_4 = drarebex.geom.Const.cosM_Pi_4;
            // Outer ring and flange boundary, relative to O at bD/2. The groove points lie on the
            // ball circle. At 0.04D above the raceway they are 0.24D from the centre, giving
            // half-width sqrt(R² - 0.0576D²). At 0.08D the distance is 0.28D, giving 0.0784D². The
            // point at 0.12D is the ball top, 0.32D from the centre, where the chord is zero.
            double[] hPl = {
                           O[0],O[1] + D1, O[2], O[0],O[1]- k31 + r, O[2],O[0] + r,O[1]- k31, O[2],
                           O[0] + b / 2.0 - dd,O[1]- k31, O[2],
                           O[0] + b / 2.0 -   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0576*D*D),O[1]- k31 + 0.04*D, O[2],
                           O[0] + b / 2.0 -   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0784*D*D), O[1]- k31 + 0.08*D, O[2],
                           O[0] + b / 2.0,O[1]- k31 + 0.12*D, O[2],
                           O[0] + b / 2.0 +   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0784*D*D),O[1]- k31 + 0.08*D, O[2],
                           O[0] + b / 2.0 +   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0576*D*D),O[1]- k31 + 0.04*D, O[2],
                           O[0] + b / 2.0 + dd, O[1]-k31, O[2],
                           O[0] + b - r,O[1]- k31, O[2],
                           O[0] + b,O[1]- k31 + r, O[2],
                           O[0] + b,O[1]- r, O[2],
                           O[0] + b +r*(cos_pi_4-1.0),O[1]- r*(1.0 -cos_pi_4), O[2],
                           O[0] + b - r, O[1] , O[2],
                           O[0] + b1, O[1], O[2],
                           O[0] + b1, O[1]+ D1, O[2],
                           O[0] , O[1]+ D1, O[2],
                           };
            bCAD.setLineWidth(thinLineWidth);
            // Angle 0 here and π/2 for the inner ring, so the two rings are hatched in different
            // directions.
            id = bCAD.createHatch(hPl, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            O[1] = bP[1] + d / 2.0;
            // Inner ring boundary, relative to the bore line: rounded bottom corners, edges of
            // radius r at the top, and a groove reaching the ball bottom at k31 - 0.12D = 0.18D
            // above the bore.
            double[] hPl1 = {
                           O[0] + r,O[1]+ k31, O[2], O[0],O[1]+ k31 - r, O[2],
                           O[0],O[1]+ r, O[2],
                           O[0] + r*(1.0-cos_pi_4),O[1]+ r*(1.0 -cos_pi_4), O[2],
                           O[0] + r ,O[1] , O[2],
                           O[0] + b - r, O[1] , O[2],
                           O[0] + b+r*(cos_pi_4-1.0), O[1]+ r*(1.0-cos_pi_4), O[2],
                           O[0] + b, O[1] + r, O[2],
                           O[0] + b, O[1] + k31 - r, O[2],
                           O[0] + b - r, O[1] + k31, O[2],
                           O[0] + b / 2.0 + dd, O[1] + k31, O[2],
                           O[0] + b / 2.0 +   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0576*D*D),O[1]+ k31 - 0.04*D, O[2],
                           O[0] + b / 2.0 +   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0784*D*D),O[1]+ k31 - 0.08*D, O[2],
                           O[0] + b / 2.0,O[1]+ k31 - 0.12*D, O[2],
                           O[0] + b / 2.0 -   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0784*D*D),O[1]+ k31 - 0.08*D, O[2],
                           O[0] + b / 2.0 -   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0576*D*D),O[1]+ k31 - 0.04*D, O[2],
                           O[0] + b / 2.0 - dd, O[1] + k31, O[2],
                           O[0] + r, O[1] + k31, O[2],
                            };
            id = bCAD.createHatch(hPl1, "ansi31", hatchScale, Math.PI / 2.0);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            //Внутреннее кольцо: конец
            //Наружное кольцо: начало
            O[0] = bP[0] + b / 2.0;
            // Centre of the lower ball, the same distance below bP as the upper one is above.
            O[1] = bP[1] - 0.25 * (bD + d);

            id = bCAD.createCircleA(O, D31 / 2.0);
            idObject.Add(id);
            // pl still holds the inner ring's right shoulder. Reflected through bP it moves below
            // the axis, and the upper-half sequence is repeated from there.
            pl = this.mirrorX(bP, pl);
            // Both points start equal, so the next mirror only changes pv1.
            pv1[0] = pv[0] = pl[3];
            pv1[1] = pv[1] = pl[4];
            pv1[2] = pv[2] = pl[5];
            id = bCAD.createPLine(pl);
            idObject.Add(id);
            pl = this.mirrorX(O, pl);
            pv1[0] = pl[3];
            pv1[1] = pl[4];
            pv1[2] = pl[5];
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            id = bCAD.createPLine(pl);
            idObject.Add(id);
            pl = this.mirrorY(O, pl);
            pv[0] = pl[3];
            id = bCAD.createPLine(pl);
            idObject.Add(id);
            pl = this.mirrorX(O, pl);
            pv1[0] = pl[3];
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            id = bCAD.createPLine(pl);
            idObject.Add(id);

            // Both hatch boundaries are reflected through bP, and their angles are swapped
            // relative to the upper half.
            hPl = this.mirrorX(bP, hPl);
            hPl1 = this.mirrorX(bP, hPl1);
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(hPl, "ansi31", hatchScale, Math.PI / 2.0);
            idObject.Add(id);
            id = bCAD.createHatch(hPl1, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            //Наружное кольцо: конец
        }

        private void draw840000BearingsSimp(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();
            //нарисуем контур
            drawSuportConturSimp(bP, d, bD, bD1, b, b1);
            double D = (bD - d) / 2.0;//ширину кольца
            double k31 = 0.5 * D;
            double D3 = 0.2 * D;
            double[] O, pv1;
            O = new double[3];
            O[0] = bP[0] + b / 2.0;
            O[1] = bP[1] + bD / 2.0 - D3 - k31 / 2.0;
            O[2] = bP[2];
            id = bCAD.createCircleA(O, k31 / 2.0);
            idObject.Add(id);
            pv1 = new double[3];
            pv1[0] = bP[0] + b / 2.0 - 0.75 * k31;
            pv1[1] = bP[1] + bD / 2.0 - D3;
            pv1[2] = bP[2];
            O[1] = pv1[1];
            // The line spans 1.5·k31 centred on b/2, starting 0.75·k31 to its left.
            O[0] = pv1[0] + 1.5 * k31;
            id = bCAD.createLine(O, pv1);
            idObject.Add(id);
            pv1 = this.mirrorX(bP);
        }
        /// <summary>
        /// Symbolic view: the contour and two crossing diagonals.
        /// </summary>
        private void draw840000BearingsSymb(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();
            //нарисуем контур
            drawSuportConturSimp(bP, d, bD, bD1, b, b1);
            double D = (bD - d) / 2.0;
            double D1 = (bD1 - bD) / 2.0;
            double D2 = (bD1 - d) / 2.0;
            double[] P1, P2;
            double kk;
            P1 = new double[3];
            P1[0] = bP[0];
            P1[1] = bP[1] + d / 2.0;
            P1[2] = bP[2];
            P2 = new double[3];
            P2[0] = bP[0] + b;
            P2[1] = bP[1] + bD / 2.0;
            P2[2] = bP[2];
            // kk is the slope of the diagonal from (0, bD1/2) to (b, d/2), falling D2 over width
            // b.
            kk = D2 / b;
            id = bCAD.createLine(P1, P2);
            idObject.Add(id);
            P1[0] = bP[0];
            P1[1] = bP[1] + bD1 / 2.0;
            // The test asks whether the diagonal is still above bD/2 at the flange end x = b1. If
            // so, it is drawn as two pieces with a gap beyond the flange. Example: d = 20, bD =
            // 40, bD1 = 50, b = 15, b1 = 3 give kk = 1 and 3 < 5, so the pieces are (0,25)-(3,22)
            // and (5,20)-(15,10).
            if (b1 * kk < D1)
            {
                P2[0] = bP[0] + b1;
                P2[1] = bP[1] + bD1 / 2.0 - b1 * kk;
                id = bCAD.createLine(P1, P2);
                idObject.Add(id);
                P2[0] = bP[0] + b;
                P2[1] = bP[1] + d / 2.0;
                // Since D2 = D + D1, b - D/kk equals D1/kk, the x where the diagonal drops to
                // bD/2.
                P1[0] = bP[0] + b - D / kk;
                P1[1] = bP[1] + bD / 2.0;
                id = bCAD.createLine(P1, P2);
                idObject.Add(id);
            }
            else
            {
                // The flange reaches past that drop, so the diagonal is drawn whole.
                P2[0] = bP[0] + b;
                P2[1] = bP[1] + d / 2.0;
                id = bCAD.createLine(P1, P2);
                idObject.Add(id);
            }
            P1 = this.mirrorX(bP);
        }
        #endregion
        #region 860000
        /// <summary>
        /// Picks the view; any view value other than FULL, SIMP or SYMB draws nothing.
        /// </summary>
        public virtual void draw860000Bearings(double[] bP, double d, double bD, double bD1, double b, double b1, double r, int view)
        {
            int case_switch = view;
            switch (case_switch)
            {
                case DrawObject.FULL:
                    draw860000BearingsFull(bP, d, bD, bD1, b, b1, r);
                    break;
                case DrawObject.SIMP:
                    draw860000BearingsSimp(bP, d, bD, bD1, b, b1, r);
                    break;
                case DrawObject.SYMB:
                    draw860000BearingsSymb(bP, d, bD, bD1, b, b1, r);
                    break;
            }
        }
        /// <summary>
        /// Like the 840000 full view, but the left side carries a ring from getSaveWasherVert
        /// instead of the left chamfer edge, and the inner ring has a step under it.
        /// </summary>
        private void draw860000BearingsFull(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            idObject.Clear();
            setSolidLine();
            //нарисуем контур
            drawSuportContur(bP, d, bD, bD1, b, b1, r);

            double D = (bD - d) / 2.0;//ширину кольца
            double D1 = (bD1 - bD) / 2.0;//ширину обода
            //Внутреннее кольцо: начало
            double D31 = 0.64 * D;
            double k31 = 0.30 * D;
            double[] O;
            O = new double[3];
            O[0] = bP[0] + b / 2.0;
            O[1] = bP[1] + 0.25 * (bD + d);
            O[2] = bP[2];
            id = bCAD.createCircleA(O, D31 / 2.0);
            idObject.Add(id);
            double dd = System.Math.Sqrt((D31 * D31) / 4.0 - 0.04 * D * D);
            double[] pl = { bP[0], bP[1] + d / 2.0 + k31 - r, bP[2], bP[0] + r, bP[1] + d / 2.0 + k31, bP[2], bP[0] + b / 2.0 - dd, bP[1] + d / 2.0 + k31, bP[2] };
            // Only the right-hand shoulders are built from pl here; the left side is drawn
            // separately around the ring.
            pl = this.mirrorY(O, pl);
            double[] pv = { pl[3], pl[4], pl[5] };
            double[] pv1 = { pl[6], pl[7], pl[8] };
            id = bCAD.createPLine(pl);
            idObject.Add(id);
            pl = this.mirrorX(O, pl);
            pv1[2] = pl[5];
            pv1[0] = pl[3];
            pv1[1] = pl[4];
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            id = bCAD.createPLine(pl);
            idObject.Add(id);
            //включение предохранительного кольца: начало
            O[0] = bP[0];
            // The ring polyline is anchored at bD/2 - k31/2. pPl is reused for edge lines, for the
            // outer ring hatch and for its own hatch.
            O[1] = bP[1] + (bD - k31 ) / 2.0;

            double[] pPl = getSaveWasherVert(O, D - 1.25*k31, 0.5 * k31, 0.12 * b);
            id = bCAD.createPLine(pPl);
            idObject.Add(id);

            // Edge lines from pPl's fourth point (indices 9, 10) and sixth point (15, 16): first a
            // vertical line to the sixth point's height, then a horizontal line to its x.
            O[0] = pv[0] = pPl[9];
            O[1] = pPl[10];
            pv[1] = pPl[16];
            id = bCAD.createLine(O, pv);
            idObject.Add(id);
            O[1] = pv[1];
            pv[0] = pPl[15];
            id = bCAD.createLine(O, pv);
            idObject.Add(id);

            // Left shoulders start at 0.12b and end at the ball chord. The first is at d/2 + k31.
            // Adding 0.4D gives d/2 + 0.7D = bD/2 - 0.3D, the outer raceway: 23 and 27 for d = 20,
            // D = 10.
            pv[0] = bP[0] + 0.12 * b;
            pv1[0] = bP[0] + b / 2.0 - dd;
            pv[1] = pv1[1] = bP[1] + d / 2.0 + k31;
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            pv[1] = pv1[1] += 0.4 * D;
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            //включение предохранительного кольца: конец

            O[0] = bP[0];
            O[1] = bP[1] + bD / 2.0;
            double cos_pi_4 = drarebex.geom.Const.cosM_Pi_4;
            // The outer ring boundary starts at the flange top-left and takes pPl's first three
            // points. The shoulder then starts at 0.12b instead of the chamfer.
            double[] hPl = {
                           O[0],O[1] + D1, O[2], pPl[0],pPl[1],pPl[2],pPl[3],pPl[4],pPl[5],
                           pPl[6],pPl[7],pPl[8],
                           O[0] + 0.12 * b,O[1]- k31, O[2],
                           O[0] + b / 2.0 - dd,O[1]- k31, O[2],
                           O[0] + b / 2.0 -   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0576*D*D),O[1]- k31 + 0.04*D, O[2],
                           O[0] + b / 2.0 -   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0784*D*D), O[1]- k31 + 0.08*D, O[2],
                           O[0] + b / 2.0,O[1]- k31 + 0.12*D, O[2],
                           O[0] + b / 2.0 +   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0784*D*D),O[1]- k31 + 0.08*D, O[2],
                           O[0] + b / 2.0 +   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0576*D*D),O[1]- k31 + 0.04*D, O[2],
                           O[0] + b / 2.0 + dd, O[1]-k31, O[2],
                           O[0] + b - r,O[1]- k31, O[2],
                           O[0] + b,O[1]- k31 + r, O[2],
                           O[0] + b,O[1]- r, O[2],
                           O[0] + b +r*(cos_pi_4-1.0),O[1]- r*(1.0 -cos_pi_4), O[2],
                           O[0] + b - r, O[1] , O[2],
                           O[0] + b1, O[1], O[2],
                           O[0] + b1, O[1]+ D1, O[2],
                           O[0] , O[1]+ D1, O[2],
                           };
            bCAD.setLineWidth(thinLineWidth);

            id = bCAD.createHatch(hPl, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            // The ring gets its own hatch at half scale.
            id = bCAD.createHatch(pPl, "ansi31", hatchScale / 2, 0.0);
            idObject.Add(id);
            O[1] = bP[1] + d / 2.0;
            // The inner ring boundary starts with a step at its top-left corner, 0.12b wide and
            // down to 0.75·k31.
            double[] hPl1 = {
                           O[0] + b*0.12,O[1]+ k31, O[2],
                           O[0]+ b*0.12,O[1]+ k31 * 0.75, O[2],O[0] , O[1]+ k31*0.75, O[2],
                           O[0] ,O[1]+ r, O[2],
                           O[0] + r*(1.0-cos_pi_4),O[1]+ r*(1.0 -cos_pi_4), O[2],
                           O[0] + r , O[1] , O[2],

                           O[0] + b - r, O[1] , O[2],
                           O[0] + b + r*(cos_pi_4 - 1.0), O[1]+ r*(1.0 - cos_pi_4), O[2],
                           O[0] + b, O[1] + r, O[2],
                           O[0] + b, O[1] + k31 - r, O[2],
                           O[0] + b - r, O[1] + k31, O[2],
                           O[0] + b / 2.0 + dd, O[1] + k31, O[2],
                           O[0] + b / 2.0 +   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0576*D*D),O[1]+ k31 - 0.04*D, O[2],
                           O[0] + b / 2.0 +   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0784*D*D),O[1]+ k31 - 0.08*D, O[2],
                           O[0] + b / 2.0,O[1]+ k31 - 0.12*D, O[2],
                           O[0] + b / 2.0 -   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0784*D*D),O[1]+ k31 - 0.08*D, O[2],
                           O[0] + b / 2.0 -   System.Math.Sqrt((D31 * D31) / 4.0 - 0.0576*D*D),O[1]+ k31 - 0.04*D, O[2],
                           O[0] + b / 2.0 - dd, O[1] + k31, O[2],
                           O[0] + b*0.12, O[1] + k31, O[2]
                            };
            id = bCAD.createHatch(hPl1, "ansi31", hatchScale, Math.PI / 2.0);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            //Внутреннее кольцо: конец
            //Наружное кольцо: начало
            O[0] = bP[0] + b / 2.0;
            O[1] = bP[1] - 0.25 * (bD + d);

            // Lower half: the ring polyline is reflected through bP and drawn again.
            pPl = this.mirrorX(bP, pPl);
            id = bCAD.createPLine(pPl);
            idObject.Add(id);

            id = bCAD.createCircleA(O, D31 / 2.0);
            idObject.Add(id);

            // pl holds the outer ring's right shoulder. Reflected through bP it becomes the lower
            // outer shoulder, and the mirror about the lower ball centre then gives the lower
            // inner one.
            pl = this.mirrorX(bP, pl);
            pv[0] = pl[3];
            pv[1] = pl[4];
            pv[2] = pl[5];
            id = bCAD.createPLine(pl);
            idObject.Add(id);

            pl = this.mirrorX(O, pl);
            pv1[0] = pl[3];
            pv1[1] = pl[4];
            pv1[2] = pl[5];
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            id = bCAD.createPLine(pl);
            idObject.Add(id);

            //включение предохранительного кольца: начало
            O[0] = pv[0] = pPl[9];
            O[1] = pPl[10];
            pv[1] = pPl[16];
            id = bCAD.createLine(O, pv);
            idObject.Add(id);
            O[1] = pv[1];
            pv[0] = pPl[15];
            id = bCAD.createLine(O, pv);
            idObject.Add(id);

            pv[0] = bP[0] + 0.12 * b;
            pv1[0] = bP[0] + b / 2.0 - dd;
            // The signs are negated below the axis; subtracting 0.4D reaches the lower outer
            // raceway.
            pv[1] = pv1[1] = bP[1] - d / 2.0 - k31;
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            pv[1] = pv1[1] -= 0.4 * D;
            id = bCAD.createLine(pv, pv1);
            idObject.Add(id);
            //включение предохранительного кольца: конец

            hPl = this.mirrorX(bP, hPl);
            hPl1 = this.mirrorX(bP, hPl1);
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createHatch(hPl, "ansi31", hatchScale, Math.PI / 2.0);
            idObject.Add(id);
            // The lower ring hatch uses π/2, where the upper one uses 0.
            id = bCAD.createHatch(pPl, "ansi31", hatchScale / 2.0, Math.PI/2.0);
            idObject.Add(id);
            id = bCAD.createHatch(hPl1, "ansi31", hatchScale, 0.0);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            //Наружное кольцо: конец
        }

        /// <summary>
        /// Simplified 860000: the 840000 simplified view plus a thin line at x = 0.12b across the
        /// section, drawn above and below the axis.
        /// </summary>
        private void draw860000BearingsSimp(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            draw840000BearingsSimp(bP, d, bD, bD1, b, b1, r);
            double[] pv, pv1;
            pv = new double[3];
            pv[0] = bP[0] + 0.12 * b;
            pv[1] = bP[1] + d / 2.0;
            pv[2] = bP[2];
            pv1 = new double[3];
            pv1[0] = bP[0] + 0.12 * b;
            pv1[1] = bP[1] + bD1 / 2.0;
            pv1[2] = bP[2];
            // If the flange is narrower than 0.12b, the line stops at bD/2 instead of bD1/2.
            if (b1 < 0.12 * b) pv1[1] = bP[1] + bD / 2.0;
            bCAD.setLineWidth(thinLineWidth);
            id = bCAD.createLine(pv1, pv);
            idObject.Add(id);
            // Subtracting d moves pv from d/2 to -d/2, and pv1 is reflected through bP for the
            // lower line.
            pv[1] -= d;
            pv1 = this.mirrorX(bP, pv1);
            id = bCAD.createLine(pv1, pv);
            idObject.Add(id);
        }
        /// <summary>
        /// Same symbol as the 840000 series.
        /// </summary>
        private void draw860000BearingsSymb(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
        {
            draw840000BearingsSymb(bP, d, bD, bD1, b, b1, r);
        }
        #endregion
        #region 880000
        /// <summary>
        /// Picks the view for the 880000 series the same way; other view values draw nothing.
        /// </summary>
        public virtual void draw880000Bearings(double[] bP, double d, double bD, double bD1, double b, double b1, double r, int view)
        {
            int case_switch = view;
            switch (case_switch)
            {
                case DrawObject.FULL:
                    draw880000BearingsFull(bP, d, bD, bD1, b, b1, r);
                    break;
                case DrawObject.SIMP:
                    draw880000BearingsSimp(bP, d, bD, bD1, b, b1, r);
                    break;
                case DrawObject.SYMB:
                    draw880000BearingsSymb(bP, d, bD, bD1, b, b1, r);
                    break;
            }
        }
        #endregion
    }
    }
