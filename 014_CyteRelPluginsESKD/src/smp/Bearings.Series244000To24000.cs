/*
 * Draws half-section views of double-row spherical and tapered roller bearings through the
 * bCAD4.bCAD drawing API. Each public draw…Bearings method picks a drawing routine from the view
 * code: 1 gives the detailed drawing, 2 and 3 hand off to shared routines from other bearing
 * series. Each detailed routine first works out ring and gap heights from d, bD and b. It then
 * draws the outlines of the upper half and calls mirrorX(bP). Finally it builds point arrays for
 * the hatch regions and hatches each one plus the copy returned by mirrorX(bP, …). The routines
 * share the idObject list and the id field, and add every entity they create to idObject.
 */
using System;
using drarebex.geom;

namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        #region Подшипники двухрядные радиальные сферические
        #region 244000 Подшипники двухрядные радиальные сферические
        /// <summary> Чертеж
        /// </summary>
        private void draw244000BearingsFull(double[] bP, double d,
            double bD, double b, double r)
        {
            // The list is emptied first, so afterwards it holds only the ids created by this call,
            // including those added by drawConturA and drawConeHole if they add any.
            idObject.Clear();
            setSolidLine();
            double c1 = (bD - d) / 2;
            double r0 = 0.71 * b;
            // Worked example with d=20, bD=52, b=18: c1=16, r0=12.78, sc=72·π/12.78/6.4≈2.77,
            // s1≈6.62 and x=2.61. If b is 0, r0 is 0 and sc becomes infinite or NaN instead of
            // throwing.
            double sc = (bD + d) * Math.PI / r0 / 6.4;    // зазор-смещение между кольцами
            // By construction c1 = 2·s1 + sc, so the section height splits into s1, then a band of
            // height sc, then s1 again.
            double s1 = (c1 - sc) / 2;
            double x = (b - r0) / 2;


            double[] bp = new double[3];
            bp[0] = bP[0];
            bp[1] = bP[1] + bD / 2;
            bp[2] = bP[2];
            // The outer contour starts at the top of the section (bP[1]+bD/2), with c1 and b as
            // its height and width and r passed for its corners.
            drawConturA(bp, c1, b, r, r, r, 0);

            //Внутр кольцо
            bp[0] = bP[0] + (b - r0) / 2;
            bp[1] = bP[1] + bD / 2 - s1;
            // The rectangle spans x to x+r0 across and bD/2−s1 down to bD/2−s1−sc, which equals
            // d/2+s1. It is therefore centred both ways in the section.
            id = bCAD4.bCAD.createRect(bp, r0, -sc);
            idObject.Add(id);

            //Наружнее кольцо
            bp[0] = bP[0];
            // Each slanted edge runs from a side face at height d/2+0.66·s1 to a bottom corner of
            // the centred rectangle at d/2+s1, first on the left side and then on the right.
            bp[1] = bP[1] + d / 2 + 0.66 * s1;
            double[] bp1 = new double[3];
            bp1[0] = bP[0] + (b - r0) / 2;
            bp1[1] = bP[1] + d / 2 + s1;
            bp1[2] = bP[2];
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            bp[0] += b;
            bp1[0] = bP[0] + b - (b - r0) / 2;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            // Mid-height of the section is (d+bD)/4 = d/2+c1/2. The two horizontal lines lie
            // 0.4·sc above it and reach from each side face in to the rectangle's edge at x or
            // b−x.
            bp[1] = bp1[1] = bP[1] + (d + bD) / 4 + 0.4 * sc;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            bp[0] -= b;
            bp1[0] = bP[0] + (b - r0) / 2;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);

            //Заполнение внутреннего кольца
            bp[0] = bP[0] + 0.3 * x;
            bp[1] = bP[1] + bD / 2 - c1 / 2 + 0.25 * sc;
            // These small rectangles span 0.3·x to x (and b−x to b−0.3·x via the negative width),
            // with height 0.5·sc centred on mid-height. bpCentre1 traces the same outline for
            // hatching.
            id = bCAD4.bCAD.createRect(bp, 0.7 * x, -0.5 * sc);
            idObject.Add(id);
            bp[0] += b - 0.6 * x;
            id = bCAD4.bCAD.createRect(bp, -0.7 * x, -0.5 * sc);
            idObject.Add(id);

            //Заполнение внешнего кольца
            bp[0] = bp1[0] = bP[0] + 0.3 * x;
            // Vertical lines at 0.3·x and b−0.3·x drop from 0.25·sc below mid-height to
            // d/2+0.766·s1.
            bp1[1] = bP[1] + d / 2 + 0.66 * s1 + 0.102 * s1;
            bp[1] = bP[1] + bD / 2 - c1 / 2 - 0.25 * sc;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            bp[0] = bp1[0] += (b - 0.6 * x);
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);


            // This is called after all upper-half outlines are in idObject and before the axis and
            // hatches are drawn.
            mirrorX(bP);


            //Ось
            bp[0] = bP[0] + b / 2; bp[1] = bP[1] + bD / 2;
            double bd = 2;
            // The cone-hole size bd is 2, or 3 when bD is over 30; bD of exactly 30 still gives 2.
            if (bD > 30.0)
                bd = 3;
            // The cone hole is centred at mid-width on the top face and goes s1 deep. The bph
            // outline below repeats this shape so it can be cut out of the hatch.
            drawConeHole(bp, bd, s1);


            bp[0] = bP[0]; bp[1] = bP[1] + bD / 2;

            // Rounded corners are approximated by three points: the two tangent points at distance
            // r and a middle point offset r·(1−cs) in both axes. That middle point lies on the 45°
            // diagonal of the corner.
            double cs = Const.cosM_Pi_4;


            // Outline of the upper region: from the left face at mid+0.4·sc, up around the rounded
            // top corners, down the right face, then in along the line at b−x. It rises to bD/2−s1
            // (the top of the centred rectangle) and returns at x.
            double[] bpC = new double[]{
								 bp[0],                bp[1] - c1 / 2 + 0.4 * sc,bp[2],
								 bp[0],                bp[1] - r,                bp[2],
								 bp[0] + r * (1 - cs),  bp[1] - r * (1 - cs),    bp[2],
								 bp[0] + r,            bp[1],                    bp[2],
								 bp[0] + b - r,        bp[1],                    bp[2],
								 bp[0] + b - r * (1 - cs), bp[1] - r * (1 - cs), bp[2],
								 bp[0] + b,            bp[1] - r,                bp[2],
								 bp[0] + b,            bp[1] - c1 / 2 + 0.4 * sc,bp[2],
								 bp[0] + b - x,        bp[1] - c1 / 2 + 0.4 * sc,bp[2],
								 bp[0] + b - x,          bp[1] - s1 ,            bp[2],
								 bp[0] + x,            bp[1] - s1 ,              bp[2],
								 bp[0] + x,            bp[1] - c1 / 2 + 0.4 * sc,bp[2]
			                   };

            // bph depends on bd and s1 computed above. Its top is ±bd wide, it narrows to ±bd/2 at
            // depth bd/2, and it ends at depth s1.
            double[] bph = new double[]{
                                    bp[0] + b / 2-bd, bp[1]          ,bp[2],
                                    bp[0] + b / 2-bd/2, bp[1]-bd/2     ,bp[2],
                                    bp[0] + b / 2-bd/2, bp[1] - s1   ,bp[2],
                                    bp[0] + b / 2+bd/2, bp[1] - s1   ,bp[2],
                                    bp[0] + b / 2+bd/2, bp[1]-bd/2   ,bp[2],
                                    bp[0] + b / 2+bd, bp[1]          ,bp[2]
                                  };


            //Центровые отверстия

            double[] bpCentre1 = new double[]{    //внутреннее кольцо
                         bp[0] + 0.3 * x,           bp[1] - c1 / 2 + 0.25 * sc,bp[2],
                         bp[0] + 0.3 * x,         bp[1] - c1 / 2 - 0.25 * sc,bp[2],
                         bp[0] + x,        bp[1] - c1 / 2 - 0.25 * sc,bp[2],
                         bp[0] + x,        bp[1] - c1 / 2 + 0.25 * sc,bp[2]
                                     };


            // bp is reused as scratch: from here its y is the bore line d/2, and bpC1 is built
            // from it.
            bp[1] = bP[1] + d / 2;
            // Lower region: from the rounded bottom corners up each face to 0.66·s1, then along
            // the slanted edges to the bottom of the centred rectangle at s1.
            double[] bpC1 = new double[]{
								 bp[0] + r,                  bp[1], bp[2],
								 bp[0] + r * (1 - cs),         bp[1] + r * (1 - cs), bp[2],
								 bp[0],                      bp[1] + r, bp[2],
								 bp[0],                      bp[1] + 0.66 * s1, bp[2],
								 bp[0] + x,               bp[1] + s1, bp[2],
								 bp[0] + b - x,           bp[1] + s1,  bp[2],
								 bp[0] + b,               bp[1] + 0.66 * s1,bp[2],
								 bp[0] + b,                  bp[1] + r ,bp[2],
								 bp[0] + b - r * (1 - cs),     bp[1] + r * (1 - cs),bp[2],
								 bp[0] + b - r,            bp[1],bp[2]
							   };

            //Хетч
            bCAD4.bCAD.setLineWidth(thinLineWidth);
            // The hatch is created at full hatchScale and angle 0. The cone-hole outline is then
            // attached to it with createHatchHole, so the hole's area is excluded from that hatch.
            id = bCAD4.bCAD.createHatch(bpC, "ansi31", hatchScale, 0);
            bCAD4.bCAD.createHatchHole(bph, id);
            idObject.Add(id);

            // Each copy returned by mirrorX(bP, …) replaces the array and is hatched with the
            // pattern turned to π/2.
            bpC = mirrorX(bP, bpC);
            id = bCAD4.bCAD.createHatch(bpC, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            id = bCAD4.bCAD.createHatch(bpC1, "ansi31", hatchScale, 0);
            idObject.Add(id);
            bpC1 = mirrorX(bP, bpC1);
            id = bCAD4.bCAD.createHatch(bpC1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            // The small rectangles use half the hatch scale for a finer pattern.
            id = bCAD4.bCAD.createHatch(bpCentre1, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            bpCentre1 = mirrorX(bP, bpCentre1);
            id = bCAD4.bCAD.createHatch(bpCentre1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);

            bp[0] = bP[0] + b / 2;
            // bp now sits at mid-width (bP[0]+b/2) with y at d/2. The chain mirrorX, mirrorY,
            // mirrorX yields four copies of bpCentre1, hatched alternately at 0 and π/2.
            bpCentre1 = mirrorY(bp, bpCentre1);
            id = bCAD4.bCAD.createHatch(bpCentre1, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            bpCentre1 = mirrorX(bP, bpCentre1);
            id = bCAD4.bCAD.createHatch(bpCentre1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);
        }
        /// <summary> Простой
        /// </summary>
        private void draw244000BearingsSimp(double[] bP, double d,
            double bD, double b, double r)
        {
            // The arguments pass through unchanged to the 74000 series routine.
            draw74000BearingsSimp(bP, d, bD, b, r);
        }
        /// <summary> Условный
        /// </summary>
        private void draw244000BearingsSymb(double[] bP, double d,
            double bD, double b, double r)
        {
            // The arguments pass through unchanged to the 1000 series routine.
            draw1000BearingsSymb(bP, d, bD, b, r);
        }
        #endregion
        #region 344000 Подшипники двухрядные радиальные сферические
        public virtual void draw344000Bearings(double[] bP, double d,
            double bD, double b, double r, int view)
        {
            // View 1 calls …Full, 2 calls …Simp and 3 calls …Symb. Any other value calls nothing.
            switch (view)
            {
                case 1:
                    {
                        draw344000BearingsFull(bP, d, bD, b, r);
                        break;
                    }

                case 2:
                    {
                        draw344000BearingsSimp(bP, d, bD, b, r);
                        break;
                    }

                case 3:
                    {
                        draw344000BearingsSymb(bP, d, bD, b, r);
                        break;
                    }

                default:
                    break;
            }
        }
        /// <summary> Чертеж
        /// </summary>
        private void draw344000BearingsFull(double[] bP, double d,
            double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double c1 = (bD - d) / 2;
            double r0 = 0.71 * b;
            // Same derived sizes as the 244000 routine, so the same worked numbers apply (d=20,
            // bD=52, b=18 gives sc≈2.77 and s1≈6.62).
            double sc = (bD + d) * Math.PI / r0 / 6.4;    // зазор-смещение между кольцами
            double s1 = (c1 - sc) / 2;
            double x = (b - r0) / 2;


            double[] bp = new double[3];
            bp[0] = bP[0];
            bp[1] = bP[1] + bD / 2;
            bp[2] = bP[2];
            drawConturA(bp, c1, b, r, r, r, 0);

            //Внутр кольцо
            bp[0] = bP[0] + (b - r0) / 2;
            bp[1] = bP[1] + bD / 2 - s1;
            id = bCAD4.bCAD.createRect(bp, r0, -sc);
            idObject.Add(id);

            //Наружнее кольцо
            bp[0] = bP[0];
            bp[1] = bP[1] + d / 2 + 0.66 * s1;
            double[] bp1 = new double[3];
            bp1[0] = bP[0] + (b - r0) / 2;
            bp1[1] = bP[1] + d / 2 + s1;
            bp1[2] = bP[2];
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            bp[0] += b;
            bp1[0] = bP[0] + b - (b - r0) / 2;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            // Unlike the 244000 routine, the horizontal lines start 0.3·x in from each face. bp
            // ends at 0.3·x after both subtractions, which leaves room for the lubrication-hole
            // outlines.
            bp[0] -= 0.3 * x;
            bp[1] = bp1[1] = bP[1] + (d + bD) / 4 + 0.4 * sc;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            bp[0] -= b - 0.6 * x;
            bp1[0] = bP[0] + (b - r0) / 2;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);

            //Заполнение внутреннего кольца
            bp[0] = bP[0] + 0.3 * x;
            bp[1] = bP[1] + bD / 2 - c1 / 2 + 0.25 * sc;
            id = bCAD4.bCAD.createRect(bp, 0.7 * x, -0.5 * sc);
            idObject.Add(id);
            bp[0] += b - 0.6 * x;
            id = bCAD4.bCAD.createRect(bp, -0.7 * x, -0.5 * sc);
            idObject.Add(id);

            //Заполнение внешнего кольца
            bp[0] = bp1[0] = bP[0] + 0.3 * x;
            bp1[1] = bP[1] + d / 2 + 0.66 * s1 + 0.102 * s1;
            bp[1] = bP[1] + bD / 2 - c1 / 2 - 0.25 * sc;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            bp[0] = bp1[0] += (b - 0.6 * x);
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);

            //Отверствия смазки 
            double[] bpp = new double[]{
                                     bP[0]         , bP[1] + d / 2 + c1 / 2, bP[2],
                                     bP[0] + 0.3 * x, bP[1] + d / 2 + c1 / 2, bP[2],
                                     bP[0] + 0.3 * x, bP[1] + d / 2 + c1 / 2 + 0.4 * sc + 0.3 * x, bP[2],
                                     bP[0]           , bP[1] + d / 2 + c1 / 2 + 0.4 * sc, bP[2]
                                   };
            id = bCAD4.bCAD.createPLine(bpp);
            idObject.Add(id);
            bp[0] = bP[0] + b / 2;
            // bp is (b/2, mid−0.25·sc) here. The returned right-side copy replaces bpp, so later
            // hatching starts from that copy.
            bpp = mirrorY(bp, bpp);
            id = bCAD4.bCAD.createPLine(bpp);
            idObject.Add(id);
            // Both lubrication polylines are created before this call, so they are already in
            // idObject when it runs.
            mirrorX(bP);


            //Ось
            bp[0] = bP[0] + b / 2; bp[1] = bP[1] + bD / 2;
            double bd = 2;
            if (bD > 30.0)
                bd = 3;
            drawConeHole(bp, bd, s1);


            bp[0] = bP[0]; bp[1] = bP[1] + bD / 2;

            double cs = Const.cosM_Pi_4;


            // Seventeen points in total: the 244000 outline plus a notch at each face that follows
            // the sloped tops of the lubrication holes. The last point repeats the first.
            double[] bpC = new double[]{
								 bp[0],                        bp[1] - c1 / 2 + 0.4*sc,        bp[2],
								 bp[0],                        bp[1] - r                   ,bp[2],
								 bp[0] + r * (1 - cs),         bp[1] - r * (1 - cs)        ,bp[2],
								 bp[0] + r,                    bp[1]                       ,bp[2],
								 bp[0] + b - r,                bp[1]                       ,bp[2],
								 bp[0] + b - r * (1 - cs),     bp[1] - r * (1 - cs)        ,bp[2],
								 bp[0] + b,                    bp[1] - r                   ,bp[2],
								 bp[0] + b,                    bp[1] - c1 / 2 + 0.4 * sc   ,bp[2],
								 bp[0] + b - 0.3 * x,          bp[1] - c1 / 2 + 0.4 * sc + 0.3 * x ,bp[2],
								 bp[0] + b - 0.3 * x,          bp[1] - c1 / 2 + 0.4 * sc   ,bp[2],
								 bp[0] + b - x,                bp[1] - c1 / 2 + 0.4 * sc   ,bp[2],
								 bp[0] + b - x,                bp[1] - s1                  ,bp[2],
								 bp[0] + x,                    bp[1] - s1                  ,bp[2],
								 bp[0] + x,                    bp[1] - c1 / 2  + 0.4 * sc  ,bp[2],
								 bp[0] + 0.3 * x,              bp[1] - c1 / 2 + 0.4 * sc   ,bp[2],
								 bp[0] + 0.3 * x,              bp[1] - c1 / 2 + 0.4 * sc + 0.3 * x ,bp[2],
								 bp[0],                        bp[1] - c1 / 2 + 0.4 * sc   ,bp[2],
					          };

            double[] bph = new double[]{
                                    bp[0] + b / 2-bd, bp[1]        ,bp[2],
                                    bp[0] + b / 2-bd/2, bp[1]-bd/2   ,bp[2],
                                    bp[0] + b / 2-bd/2, bp[1] - s1 ,bp[2],
                                    bp[0] + b / 2+bd/2, bp[1] - s1 ,bp[2],
                                    bp[0] + b / 2+bd/2, bp[1]-bd/2 ,bp[2],
                                    bp[0] + b / 2+bd, bp[1]        ,bp[2]
                                  };


            //Центровые отверстия

            double[] bpCentre1 = new double[]{    //внутреннее кольцо
                         bp[0] + 0.3 * x,           bp[1] - c1 / 2 + 0.25 * sc,bp[2],
                         bp[0] + 0.3 * x,         bp[1] - c1 / 2 - 0.25 * sc,bp[2],
                         bp[0] + x,        bp[1] - c1 / 2 - 0.25 * sc,bp[2],
                         bp[0] + x,        bp[1] - c1 / 2 + 0.25 * sc,bp[2]
                                     };
                
            
            bp[1] = bP[1] + d / 2;
            double[] bpC1 = new double[]{
								 bp[0] + r,                  bp[1], bp[2],
								 bp[0] + r * (1 - cs),         bp[1] + r * (1 - cs), bp[2],
								 bp[0],                      bp[1] + r, bp[2],
								 bp[0],                      bp[1] + 0.66 * s1, bp[2],
								 bp[0] + x,               bp[1] + s1, bp[2],
								 bp[0] + b - x,           bp[1] + s1,  bp[2],
								 bp[0] + b,               bp[1] + 0.66 * s1,bp[2],
								 bp[0] + b,                  bp[1] + r ,bp[2],
								 bp[0] + b - r * (1 - cs),     bp[1] + r * (1 - cs),bp[2],
								 bp[0] + b - r,            bp[1],bp[2]
							   };

            //Хетч
            bCAD4.bCAD.setLineWidth(thinLineWidth);
            id = bCAD4.bCAD.createHatch(bpC, "ansi31", hatchScale, 0);
            bCAD4.bCAD.createHatchHole(bph, id);
            idObject.Add(id);

            bpC = mirrorX(bP, bpC);
            id = bCAD4.bCAD.createHatch(bpC, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);


            id = bCAD4.bCAD.createHatch(bpC1, "ansi31", hatchScale, 0);
            idObject.Add(id);
            bpC1 = mirrorX(bP, bpC1);
            id = bCAD4.bCAD.createHatch(bpC1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);

            id = bCAD4.bCAD.createHatch(bpCentre1, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            bpCentre1 = mirrorX(bP, bpCentre1);
            id = bCAD4.bCAD.createHatch(bpCentre1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);

            bp[0] = bP[0] + b / 2;
            bpCentre1 = mirrorY(bp, bpCentre1);
            id = bCAD4.bCAD.createHatch(bpCentre1, "ansi31", hatchScale / 2, 0);
            idObject.Add(id);
            bpCentre1 = mirrorX(bP, bpCentre1);
            id = bCAD4.bCAD.createHatch(bpCentre1, "ansi31", hatchScale / 2, Math.PI / 2);
            idObject.Add(id);


            // Four lubrication-hole copies, starting from the right-side copy made at 293, are
            // hatched at a third of hatchScale. bp here is (b/2, d/2), set at 389.
            id = bCAD4.bCAD.createHatch(bpp, "ansi31", hatchScale / 3, 0);
            idObject.Add(id);
            bpp = mirrorX(bP, bpp);
            id = bCAD4.bCAD.createHatch(bpp, "ansi31", hatchScale / 3, Math.PI / 2);
            idObject.Add(id);
            bpp = mirrorY(bp, bpp);
            id = bCAD4.bCAD.createHatch(bpp, "ansi31", hatchScale / 3, 0);
            idObject.Add(id);
            bpp = mirrorX(bP, bpp);
            id = bCAD4.bCAD.createHatch(bpp, "ansi31", hatchScale / 3, Math.PI / 2);
            idObject.Add(id);
        }
        /// <summary> Простой
        /// </summary>
        private void draw344000BearingsSimp(double[] bP, double d,
            double bD, double b, double r)
        {
            draw74000BearingsSimp(bP, d, bD, b, r);
        }
        /// <summary> Условный
        /// </summary>
        private void draw344000BearingsSymb(double[] bP, double d,
            double bD, double b, double r)
        {
            draw1000BearingsSymb(bP, d, bD, b, r);
        }
        #endregion
        #endregion

        #region Подшипники двухрядные с коническими роликами
        #region 24000 Подшипники двухрядные с коническими роликами
        public virtual void draw24000Bearings(double[] bP, double d,
            double bD, double b, double r, int view)
        {
            switch (view)
            {
                case 1:
                    {
                        draw24000BearingsFull(bP, d, bD, b, r);
                        break;
                    }

                case 2:
                    {
                        draw24000BearingsSimp(bP, d, bD, b, r);
                        break;
                    }

                case 3:
                    {
                        draw24000BearingsSymb(bP, d, bD, b, r);
                        break;
                    }

                default:
                    break;
            }
        }
        /// <summary> Чертеж
        /// </summary>
        private void draw24000BearingsFull(double[] bP, double d,
            double bD, double b, double r)
        {
            idObject.Clear();
            setSolidLine();
            double c1 = (bD - d) / 2;
            double r0 = 0.71 * b;
            // Worked example with d=20, bD=52, b=18: the numerator is 12/12.78·π−16≈−13.05 and the
            // denominator is π/3/12.78−1≈−0.918, so sc≈14.21. When r0 equals π/3 (b≈1.475) the
            // denominator is zero and sc becomes infinite or NaN.
            double sc = ((d + bD) / 6 / r0 * Math.PI - (bD - d) / 2) / (Math.PI / 3 / r0 - 1); // зазор
            // Here c1 = s1 + sc, so the example gives s1≈1.79.
            double s1 = c1 - sc;    
            double x = (b - r0) / 2;

            // The outer contour comes from drawNeedleContur instead of drawConturA.
            drawNeedleContur(bP, bD, d, b, r);                //Вычерчивание внешнего контура

            //Внутр кольцо
            double[] bp = new double[3];
            bp[0] = bP[0] + x;
            bp[1] = bP[1] + d / 2;
            bp[2] = bP[2];
            // This rectangle runs from the bore line d/2 up to d/2+s1, which equals bD/2−sc,
            // between x and b−x.
            id = bCAD4.bCAD.createRect(bp, r0, s1);
            idObject.Add(id);

            //Наружнее кольцо
            double[] bp1 = new double[3];
            bp1[0] = bP[0];
            bp1[1] = bP[1] + d / 2 + s1 / 2;
            bp1[2] = bP[2];
            // Both face lines lie at d/2+s1/2: one from x to the left face, the other from b−x to
            // the right face.
            bp[1] = bp1[1];
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);
            bp1[0] += b;
            bp[0] = bP[0] + b - x;
            id = bCAD4.bCAD.createLine(bp, bp1);
            idObject.Add(id);


            mirrorX(bP);


            //Ось
            bp[0] = bP[0] + b / 2; bp[1] = bP[1] + bD / 2;
            double bd = 2;
            if (bD > 30.0)
                bd = 3;
            
            // The cone hole here goes sc deep, which reaches exactly to the top of the rectangle.
            drawConeHole(bp, bd, sc);                              


            bp[0] = bP[0]; bp[1] = bP[1] + bD / 2;

            double cs = Const.cosM_Pi_4;


            // Only the region above the s1/2 line is hatched. bD/2−sc−s1/2 equals d/2+s1/2, and
            // the inner edge follows the rectangle's top at bD/2−sc.
            double[] bpC = new double[]{
								 bp[0],                        bp[1] - sc - s1/2,bp[2],
								 bp[0],                        bp[1] - r                   ,bp[2],
								 bp[0] + r * (1 - cs),         bp[1] - r * (1 - cs)        ,bp[2],
								 bp[0] + r,                    bp[1]                       ,bp[2],
								 bp[0] + b - r,                bp[1]                       ,bp[2],
								 bp[0] + b - r * (1 - cs),     bp[1] - r * (1 - cs)        ,bp[2],
								 bp[0] + b,                    bp[1] - r                   ,bp[2],
								 bp[0] + b,                    bp[1]   - sc - s1/2         ,bp[2],
								 bp[0] + b - x,                bp[1] - sc - s1/2           ,bp[2],
								 bp[0] + b - x,                bp[1] - sc                  ,bp[2],
								 bp[0] + x,                    bp[1] - sc                  ,bp[2],
								 bp[0] + x,                    bp[1] - sc - s1/2           ,bp[2]
					          };

            double[] bph = new double[]{
                                    bp[0] + b / 2 - bd, bp[1] ,bp[2],
                                    bp[0] + b / 2 - bd / 2, bp[1] - bd/2 ,bp[2],
                                    bp[0] + b / 2 - bd / 2, bp[1] - sc ,bp[2],
                                    bp[0] + b / 2 + bd / 2, bp[1] - sc ,bp[2],
                                    bp[0] + b / 2 + bd / 2, bp[1] - bd/2,bp[2],
                                    bp[0] + b / 2 + bd, bp[1]         ,bp[2]
                                  };

            //Хетч

            bCAD4.bCAD.setLineWidth(thinLineWidth);

            // As in the spherical routines, the hole outline is cut from the first hatch, and the
            // mirrored copy gets angle π/2.
            id = bCAD4.bCAD.createHatch(bpC, "ansi31", hatchScale, 0);
            bCAD4.bCAD.createHatchHole(bph, id);
            idObject.Add(id);
            bpC = mirrorX(bP, bpC);
            id = bCAD4.bCAD.createHatch(bpC, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
        }
        /// <summary> Простой
        /// </summary>
        private void draw24000BearingsSimp(double[] bP, double d,
            double bD, double b, double r)
        {
            // The arguments pass through unchanged to the 74000 series routine.
            draw74000BearingsSimp(bP, d, bD, b, r);
        }
        /// <summary> Условный
        /// </summary>
        private void draw24000BearingsSymb(double[] bP, double d,
            double bD, double b, double r)
        {
            // The arguments pass through unchanged to the 1000 series routine.
            draw1000BearingsSymb(bP, d, bD, b, r);
        }
        #endregion
        #region 254000 Подшипники двухрядные с коническими роликами
        public virtual void draw254000Bearings(double[] bP, double d,
            double bD, double b, double r, int view)
        {
            // View 1 calls draw254000BearingsFull, 2 calls draw254000BearingsSimp and 3 calls
            // draw254000BearingsSymb. Any other value calls nothing.
            switch (view)
            {
                case 1:
                    {
                        draw254000BearingsFull(bP, d, bD, b, r);
                        break;
                    }

                case 2:
                    {
                        draw254000BearingsSimp(bP, d, bD, b, r);
                        break;
                    }

                case 3:
                    {
                        draw254000BearingsSymb(bP, d, bD, b, r);
                        break;
                    }

                default:
                    break;
            }
        }
        #endregion
        #endregion




    }
}
