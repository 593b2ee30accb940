/*
 * Builds two-dimensional bCAD drawings of two bearing series, one for each view style: full with
 * hatching, simplified, or symbolic. Each drawing routine first clears the shared idObject list.
 * It then sets the line style and draws the half of the bearing on one side of the axis, in
 * absolute coordinates derived from the base point bP. Here x runs along the width and y is the
 * distance from the axis at bP[1]. Next it calls mirrorX with the base point. Last, it switches to
 * thinLineWidth and adds ansi31 hatches at hatchScale, building each hatch contour as a flat x,y,z
 * array and mirroring it with the array overload of mirrorX. The symbolic routines delegate to
 * other members of the class.
 */
using bCADClassLibrary = CyteRel.bCAD4.bCAD;
using System;
using CyteRel.bCAD4;
using System.Windows.Forms;
using drarebex.geom;
namespace CyteRel.Plugins.ESKD.smp
{
    public partial class Bearings : DrawObject
    {
        #region 380000 подшипники
        /// <summary>
        /// Every size is scaled from phRol = (h - h1)/1.32, so only the groove width, diameters and
        /// fillet radius are absolute. For example, h = 20 and h1 = 6.8 give phRol = 10, hardRol =
        /// 3.4, roller circle diameter lRol = 5 and chord half-height intRol ≈ 1.921.
        /// </summary>
        private void draw38000BearingsFull(double[] bP, double d, double d2, double bD, double h, double h1, double r)
        {
            //bP - базовая точка
            //d - внутренний диаметр
            //d2 - внутренний диаметр по выточке сталкивания
            //bD - внешний диаметр
            //h - ширина кольца
            //h1 - ширина выточке сталкивания
            //----
            //r - R скругления
            idObject.Clear();

            // Outlines use the solid style; the line width is switched to thinLineWidth only after
            // mirroring, just before the hatches.
            setSolidLine();

            double phRol = (h - h1) / 1.32;//половина толщины ролика
            // This is the whole radial height of the section, not just a shoulder. For example, d
            // = 40 and bD = 80 give 20, so the rollers sit at radius d/2 + hdBrod/2 = 30.
            double hdBrod = (bD - d) / 2;//высота заплечика
            // The shoulder face lies at 0.34·phRol from the ring edge, and the roller centre lies
            // at 0.5·phRol, so the face cuts the roller circle 0.16·phRol from its centre.
            double hardRol = 0.34 * phRol;//толщина заплечика
            double glDiam = d + 0.2;//глухой диаметр
            double lRol = 0.5 * phRol;//длина ролика
            double intRol = Math.Sqrt(lRol * lRol / 4 - 0.16 * 0.16 * phRol * phRol);//внутенняя хорда ролика

            //начинаем с левой боковой проекции
            //ролики
            double[] pntRol1 = new double[3] { bP[0] + phRol / 2, bP[1] + d / 2 + hdBrod / 2, bP[2] };
            // The first roller circle sits at phRol/2 from the left edge, at mid-height of the
            // section.
            id = bCADClassLibrary.createCircleA(pntRol1, lRol / 2);
            idObject.Add(id);
            // The second roller sits phRol/2 in from the right edge at the same height. pntRol1 is
            // reused because createCircleA is given the position at the moment of the call.
            pntRol1[0] = bP[0] + h - phRol / 2;
            id = bCADClassLibrary.createCircleA(pntRol1, lRol / 2);
            idObject.Add(id);

            // боковые стороны заплечиков
            double[] pRight = new double[3] { bP[0] + h - hardRol, pntRol1[1] = bP[1] + bD / 2, bP[2] };
            // pLeft is the same array as pntRol1, not a copy; every later write through pLeft
            // changes pntRol1 too, which is not read again after the rollers.
            double[] pLeft = pntRol1;
            pLeft[0] = bP[0] + h - r;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            // The chained assignment lowers both ends by hdBrod to bD/2 - hdBrod = d/2 (40 - 20 =
            // 20 in the example), giving the bore-side edge of the right ring.
            pLeft[1] = pRight[1] -= hdBrod;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            pRight[0] = pLeft[0] = bP[0] + h;
            pLeft[1] = bP[1] + bD / 2 - r;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            //нижние стороны заплечиков
            pRight[0] = pLeft[0] = bP[0] + h - hardRol;
            pRight[1] = bP[1] + d / 2;
            // The face line runs from the bore up to where it meets the roller circle. In the
            // example it ends at 20 + 10 - 1.921 = 28.079.
            pLeft[1] = pRight[1] + hdBrod / 2 - intRol;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            pRight[1] = bP[1] + bD / 2;
            // This is the matching segment from the outer radius down to the upper chord end (40 -
            // 10 + 1.921 = 31.921), leaving the gap the roller occupies.
            pLeft[1] = pRight[1] - hdBrod / 2 + intRol;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            //дуги заплечиков
            pRight[0] = pLeft[0] = bP[0] + h - r;
            pRight[1] = bP[1] + bD / 2 - r;
            pLeft[1] = bP[1] + d / 2 + r;
            id = bCADClassLibrary.createArcA(pRight, r, 0, Math.PI / 2);
            idObject.Add(id);
            id = bCADClassLibrary.createArcA(pLeft, r, 3 * Math.PI / 2, (0));
            idObject.Add(id);
            //-----------
            //левый заплечик
            //верхняя сторона
            pLeft[0] = pRight[0] = bP[0];
            pRight[1] = bP[1] + d / 2;
            pLeft[1] = bP[1] + bD / 2 - r;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            // The compound assignment moves both ends to the left shoulder face at x = hardRol,
            // mirroring the right shoulder.
            pLeft[0] = pRight[0] += hardRol;
            pLeft[1] = bP[1] + d / 2 + hdBrod / 2 - intRol;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            //нижняя сторона
            pRight[1] = bP[1] + bD / 2;
            pLeft[1] = bP[1] + bD / 2 - hdBrod / 2 + intRol;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            //боковая сторона
            pLeft[1] = pRight[1];
            pRight[0] = bP[0] + r;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            //глухое кольцо
            pRight[1] = pLeft[1] = bP[1] + glDiam / 2;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            pRight[0] = pLeft[0] = bP[0] + r;
            pRight[1] = bP[1] + bD / 2 - r;
            pLeft[1] = bP[1] + glDiam / 2 + r;
            // The lower-left fillet is centred at glDiam/2 + r, so it joins the raised bore edge
            // instead of d/2.
            id = bCADClassLibrary.createArcA(pRight, r, Math.PI / 2, Math.PI);
            idObject.Add(id);
            id = bCADClassLibrary.createArcA(pLeft, r, Math.PI, (3 * Math.PI / 2));
            idObject.Add(id);
            //выточка
            pRight[0] = pLeft[0] = bP[0] + (h - h1) / 2;
            pLeft[1] = bP[1] + bD / 2 - r;
            pRight[1] = bP[1] + d / 2 + hdBrod / 2 + intRol;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            pRight[0] = pLeft[0] = pLeft[0] + h1;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            // The point moves from the upper chord end to the lower one, 2·intRol further down,
            // before the line continues to the fillet at d2/2 + r.
            pRight[1] -= 2 * intRol;
            pLeft[1] = bP[1] + d2 / 2 + r;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            pRight[0] = pLeft[0] = pLeft[0] - h1;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            pLeft[1] = pRight[1] = bP[1] + d2 / 2;
            pLeft[0] = bP[0] + (h - h1) / 2 + r;
            pRight[0] = bP[0] + (h + h1) / 2 - r;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            pLeft[1] = pRight[1] = bP[1] + bD / 2;
            id = bCADClassLibrary.createLine(pLeft, pRight);
            idObject.Add(id);
            // Both points drop to bD/2 - r while keeping the x values set for the bottom edge,
            // which become the centres of the two outer fillets.
            pRight[1] = pLeft[1] -= r;
            id = bCADClassLibrary.createArcA(pRight, r, (0), Math.PI / 2);
            idObject.Add(id);
            id = bCADClassLibrary.createArcA(pLeft, r, Math.PI / 2, Math.PI);
            idObject.Add(id);
            pLeft[1] = pRight[1] = bP[1] + d2 / 2 + r;
            id = bCADClassLibrary.createArcA(pLeft, r, Math.PI, 3 * Math.PI / 2);
            idObject.Add(id);
            id = bCADClassLibrary.createArcA(pRight, r, 3 * Math.PI / 2, (0));
            idObject.Add(id);

            //зеркалим левую проекцию
            mirrorX(bP);
            //чтение массива точек правой проекции
            pRight[0] = bP[0] + h - hardRol;
            pRight[1] = bP[1] + bD / 2;
            // Each rounded corner of a hatch contour is approximated by three vertices: the two
            // tangent points and one point offset r·(1 - rPlusDeltraR) inward along both axes.
            double rPlusDeltraR = Const.cosM_Pi_4;
            // The 15 vertices outline the right ring section with the roller bulge. Vertices 2 to
            // 6 lie 0.20, 0.23 and 0.25·phRol from the roller centre, and their heights come from
            // sqrt((lRol/2)² - offset²), with 0.04 = 0.2² and 0.0529 = 0.23². The 0.09 offset
            // reaches the radius 0.25, so that vertex sits at the centre height.
            double[] data0 = new double[15 * 3]
            {
                pRight[0],pRight[1],pRight[2],
                pRight[0],pRight[1] - hdBrod/2 + intRol,pRight[2],
                pRight[0] + 0.04 * phRol,pRight[1] - hdBrod / 2 + Math.Sqrt(lRol*lRol/4- 0.04*phRol*phRol),pRight[2],
                pRight[0] + 0.07 * phRol,pRight[1] - hdBrod / 2 + Math.Sqrt(lRol*lRol/4- 0.0529*phRol*phRol),pRight[2],
                pRight[0] + 0.09 * phRol,pRight[1] - hdBrod / 2,pRight[2],
                pRight[0] + 0.07 * phRol,pRight[1] - hdBrod / 2 - Math.Sqrt(lRol*lRol/4- 0.0529*phRol*phRol),pRight[2],
                pRight[0] + 0.04 * phRol,pRight[1] - hdBrod / 2 - Math.Sqrt(lRol*lRol/4- 0.04*phRol*phRol),pRight[2],
                pRight[0],pRight[1] - hdBrod / 2 - intRol, pRight[2],
                pRight[0],pRight[1] - hdBrod, pRight[2],
                pRight[0] + hardRol - r , pRight[1] - hdBrod , pRight[2],

                pRight[0] + hardRol - r * (1 - rPlusDeltraR), pRight[1] - hdBrod + r*(1 - rPlusDeltraR), pRight[2],
                pRight[0] + hardRol , pRight[1] - hdBrod + r, pRight[2],
                pRight[0] + hardRol , pRight[1] - r, pRight[2],
                pRight[0] + hardRol - r * (1-rPlusDeltraR), pRight[1] - r * (1 - rPlusDeltraR), pRight[2],
                pRight[0] + hardRol - r,pRight[1], pRight[2],
            };
            double[] data1;
            pRight[0] = bP[0] + h / 2;
            // The right contour is reflected about the mid-width line x = bP[0] + h/2 to get the
            // left ring's contour.
            data1 = mirrorY(pRight, data0);
            // Vertices 8 to 11 are those on or next to the bore. Raising them by 0.1 places them
            // on glDiam/2 and on the fillet centred at glDiam/2 + r, matching the lines drawn for
            // the left ring.
            for (int i = 8; i < 12; i++) data1[3 * i + 1] += 0.1;
            //чтение масива точек средней проекции
            //и сечения внешнего и внутреннего кольца
            pRight[0] = bP[0] + h / 2;
            pRight[1] = bP[1] + bD / 2;
            double phW3 = h1 / 2;
            // lW3 is the depth from the outer radius down to d2/2, the bottom of the middle part.
            double lW3 = (bD - d2) / 2;
            // The 26 vertices run down the left side, bulging around the first roller, across the
            // bottom at d2/2 with fillets, up the right side around the second roller, and back
            // along the top with fillets.
            double[] data2 = new double[26 * 3]
            {
                pRight[0] - phW3 + r,pRight[1],pRight[2],
                pRight[0] - phW3 + r * (1 - rPlusDeltraR),pRight[1] - r * (1 - rPlusDeltraR),pRight[2],
                pRight[0] - phW3 ,pRight[1] - r,pRight[2],
                pRight[0] - phW3 ,pRight[1] - hdBrod/2 + intRol,pRight[2],
                pRight[0] - phW3 + 0.04 * phRol,pRight[1] - hdBrod/2 + Math.Sqrt(lRol*lRol/4- 0.04*phRol*phRol),pRight[2],
                pRight[0] - phW3 + 0.07 * phRol,pRight[1] - hdBrod/2 + Math.Sqrt(lRol*lRol/4- 0.0529*phRol*phRol),pRight[2],
                pRight[0] - phW3 + 0.09 * phRol,pRight[1] - hdBrod/2,pRight[2],
                pRight[0] - phW3 + 0.07 * phRol,pRight[1] - hdBrod/2 - Math.Sqrt(lRol*lRol/4- 0.0529*phRol*phRol),pRight[2],
                pRight[0] - phW3 + 0.04 * phRol,pRight[1] - hdBrod/2 - Math.Sqrt(lRol*lRol/4- 0.04*phRol*phRol),pRight[2],
                pRight[0] - phW3 ,pRight[1] - hdBrod/2 - intRol,pRight[2],
                pRight[0] - phW3, pRight[1] - lW3 + r, pRight[2],

                pRight[0] - phW3 + r * (1 - rPlusDeltraR),pRight[1] - lW3 + r * (1 - rPlusDeltraR),pRight[2],
                pRight[0] - phW3 + r ,pRight[1] - lW3,pRight[2],

                pRight[0] + phW3 - r,pRight[1] - lW3,pRight[2],
                pRight[0] + phW3 - r * (1 - rPlusDeltraR),pRight[1] - lW3 + r * (1 - rPlusDeltraR),pRight[2],
                pRight[0] + phW3 ,pRight[1] - lW3 + r,pRight[2],
                pRight[0] + phW3 ,pRight[1] - hdBrod/2 - intRol,pRight[2],
                pRight[0] + phW3 - 0.04 * phRol,pRight[1] - hdBrod/2 - Math.Sqrt(lRol*lRol/4- 0.04*phRol*phRol),pRight[2],
                pRight[0] + phW3 - 0.07 * phRol,pRight[1] - hdBrod/2 - Math.Sqrt(lRol*lRol/4- 0.04*phRol*phRol),pRight[2],
                pRight[0] + phW3 - 0.09 * phRol,pRight[1] - hdBrod/2,pRight[2],
                pRight[0] + phW3 - 0.07 * phRol,pRight[1] - hdBrod/2 + Math.Sqrt(lRol*lRol/4- 0.0529*phRol*phRol),pRight[2],
                pRight[0] + phW3 - 0.04 * phRol,pRight[1] - hdBrod/2 + Math.Sqrt(lRol*lRol/4- 0.04*phRol*phRol),pRight[2],
                pRight[0] + phW3 ,pRight[1] - hdBrod/2 + intRol,pRight[2],
                pRight[0] + phW3 ,pRight[1] - r,pRight[2],
                pRight[0] + phW3 - r * (1 - rPlusDeltraR),pRight[1] - r  *(1 - rPlusDeltraR),pRight[2],
                pRight[0] + phW3 - r,pRight[1],pRight[2]
            };
            double[] data3;
            // Hatches are drawn in the thin width, while outlines keep the solid style set
            // earlier.
            bCADClassLibrary.setLineWidth(thinLineWidth);
            //штриховка правой проекции
            id = bCADClassLibrary.createHatch(data0, "ansi31", hatchScale, 0);
            idObject.Add(id);
            // data0 is overwritten with its mirrored copy because the unmirrored array is already
            // hatched and is not needed again.
            data0 = mirrorX(bP, data0);
            id = bCADClassLibrary.createHatch(data0, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = bCADClassLibrary.createHatch(data1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            data1 = mirrorX(bP, data1);
            id = bCADClassLibrary.createHatch(data1, "ansi31", hatchScale, 0);
            idObject.Add(id);

            id = bCADClassLibrary.createHatch(data2, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            // data3 receives the mirrored middle contour while data2 keeps the original.
            data3 = mirrorX(bP, data2);
            id = bCADClassLibrary.createHatch(data3, "ansi31", hatchScale, 0);
            idObject.Add(id);
        }

        /// <summary>
        /// This draws the same bearing without fillets or hatching: an outer contour, three short
        /// radial strokes and two small roller circles, all scaled from phRol.
        /// </summary>
        private void draw38000BearingsSimp(double[] bP, double d, double d2, double bD, double h, double h1, double r)
        {
            //bP - базовая точка
            //d - внутренний диаметр
            //d2 - внутренний диаметр по выточке сталкивания
            //bD - внешний диаметр
            //h - ширина кольца
            //h1 - ширина выточке сталкивания
            //----
            //r - R скругления
            idObject.Clear();

            setSolidLine();

            double phRol = (h - h1) / 1.32;//половина толщины ролика
            double hdBrod = (bD - d) / 2;//высота заплечика
            // Here hardRol is 0.4·phRol and is used as the roller circle diameter, not as a
            // shoulder thickness.
            double hardRol = 0.4 * phRol;//толщина заплечика

            //левая боковая проекция
            double[] p1;
            double[] p2 = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            // drawConturASimp receives the corner at the outer radius and left edge, the section
            // height hdBrod and the width h.
            drawConturASimp(p2, hdBrod, h, 0, 0, 0);
            // The initializer also writes the same values into p2, so both separate arrays start
            // at x = 0.3·phRol, 0.25·phRol above the radial middle.
            p1 = new double[3] { p2[0] = bP[0] + 0.3 * phRol, p2[1] = bP[1] + (d + hdBrod) / 2 + 0.25 * phRol, p2[2] = bP[2] };
            // Each stroke is 0.5·phRol long and centred on the radial middle. With d = 40, bD = 80
            // and phRol = 10 it runs from 27.5 to 32.5.
            p2[1] = bP[1] + (d + hdBrod) / 2 - 0.25 * phRol;
            id = bCADClassLibrary.createLine(p2, p1);
            idObject.Add(id);
            // The strokes are placed at 0.3·phRol, at mid-width and at h - 0.3·phRol, with both
            // ends moved together each time.
            p1[0] = p2[0] = bP[0] + h / 2;
            id = bCADClassLibrary.createLine(p2, p1);
            idObject.Add(id);
            p1[0] = p2[0] = bP[0] + h - 0.3 * phRol;
            id = bCADClassLibrary.createLine(p2, p1);
            idObject.Add(id);

            //роликии
            p2[0] = bP[0] + phRol / 2;
            p2[1] = bP[1] + d / 2 + hdBrod / 2;
            // The circle radius is hardRol/2 = 0.2·phRol, centred like the roller circles of the
            // full view.
            id = bCADClassLibrary.createCircleA(p2, hardRol / 2);
            idObject.Add(id);
            p2[0] = bP[0] + h - phRol / 2;
            id = bCADClassLibrary.createCircleA(p2, hardRol / 2);
            idObject.Add(id);

            //зеркалим
            mirrorX(bP);

        }
        private void draw38000BearingsSymb(double[] bP, double d, double d2, double bD, double h, double h1, double r)
        {
            // The symbolic view is delegated, passing the ring width h as the width.
            draw1000BearingsSymb(bP, d, bD, h, r);
        }
        #endregion
        #region 7000 подшипники
        /// <summary>
        /// Отрисовка конического нерегулируемого и регулируемого однорядного подшипника
        /// </summary>
        /// <param name="bP">Базовая точка подшипника</param>
        /// <param name="d">Внутренний диаметр</param>
        /// <param name="bD">Внешний диаметр</param>
        /// <param name="b">Ширина внутреннего кольца</param>
        /// <param name="c">Ширина роликового венца</param>
        /// <param name="t">Габаритная ширина подшипника = b+e</param>
        /// <param name="r">Координата заточки фаски внутреннего кольца (в проекции сверху)</param>
        /// <param name="r1">Координата заточки фаски наружного кольца (в проекции сверху)</param>
        /// <param name="an">угол изображения в ступице в градусах</param>
        /// <param name="view">Вариант изображения: 1 - полное, 2 - упрощенное, 3 - условно</param>
        public virtual void draw7000Bearings(double[] bP, double d, double bD, double b, double c, double t, double r, double r1, double an, int view)
        {
            // Only 1, 2 and 3 match a case. Any other value draws nothing and leaves idObject as
            // it was, because clearing happens inside the chosen routine.
            switch (view)
            {
                case 1: draw7000BearingsFull(bP, d, bD, b, c, t, r, r1, an);
                    break;
                case 2: draw7000BearingsSimp(bP, d, bD, b, c, t, r, r1, an);
                    break;

                case 3: draw7000BearingsSymb(bP, d, bD, b, c, t, r, r1, an);
                    break;
            }
        }
        /// <summary>
        /// This draws the roller as a polyline, derives three straight lines from its vertices, and
        /// uses those lines to bound the outer and inner ring outlines. Then it mirrors the
        /// outlines and hatches both ring sections.
        /// </summary>
        private void draw7000BearingsFull(double[] bP, double d, double bD, double b, double c, double t, double r, double r1, double an)
        {
            //bP - базовая точка
            //d - внутренний диаметр
            //bD - внешний диаметр
            //b - ширина внутреннего кольца
            //c - ширина роликового венца
            //t - габаритная ширина подшипника
            //r - координата заточки фаски
            //r1 - координата заточки фаски наружного кольца
            //----
            //an - угол наклона отверстия
            idObject.Clear();
            setSolidLine();
            // zubR is the radial section height. For example, d = 40 and bD = 80 give 20, and hRol
            // = 0.42·20 = 8.4.
            double zubR = (bD - d) / 2;
            // Because the inner ring of width b ends at the overall width t, it starts at x = t -
            // b.
            double glNarK = t - b;
            double h = 0.8 * c;
            double hRol = 0.42 * zubR;
            double an1 = an / 2;
            // For example, an = 16 gives an1 = 8 and anAvr = 12; both are passed on to getRolVert.
            double anAvr = (an + an1) / 2;
            double[] pos = new double[3] { bP[0], bP[1] + (d + zubR) / 2, bP[2] };
            double[] pos1 = new double[3] { bP[0], bP[1], bP[2] };
            // The result is a flat x,y,z vertex array. This code reads vertices 0 to 3 (up to
            // index 10) and shifts all x values.
            double[] data0 = getRolVert(pos, hRol, h, an1, anAvr);
            // The shift centres the span between vertices 0 and 1 inside [bP[0], bP[0] + c]. For
            // example, c = 20 and a span of 16 put vertex 1 at bP[0] + 2 and vertex 0 at bP[0] +
            // 18.
            double dX = (c - (data0[0] - data0[3])) / 2 + bP[0] - data0[3];
            // Only every third entry (the x value) is shifted, so the roller keeps its heights.
            for (int i = 0; i < data0.Length / 3; i++)
            {
                data0[3 * i] += dX;
            }
            id = bCADClassLibrary.createPLine(data0);
            idObject.Add(id);
            // Judged by how the results are used, each array holds k and m of y = k·x + m through
            // two roller vertices: 0–1, 2–1 and 0–3. Solving for x later divides by k, so these
            // edges must not be horizontal.
            double[] pLineRightUpDown = getStraightLineParam(data0[0], data0[1], data0[3], data0[4]);//проявка с кольцом
            double[] pLineRightDownDown = getStraightLineParam(data0[6], data0[7], data0[3], data0[4]);//проявка с кольцом
            double[] pLineLeftDownDown = getStraightLineParam(data0[0], data0[1], data0[9], data0[10]);//проявка с кольцом
            pos[0] = bP[0];
            // The 0–1 roller edge is extended across the outer ring width [bP[0], bP[0] + c]; the
            // outer ring contour data0W1 uses the same edge.
            pos[1] = pLineRightUpDown[0] * bP[0] + pLineRightUpDown[1];
            pos1[0] = bP[0] + c;
            pos1[1] = pos1[0] * pLineRightUpDown[0] + pLineRightUpDown[1];
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            //нижний край
            pos[1] = bP[1] + d / 2;
            pos1[0] = pos[0];
            pos1[1] = bP[1] + bD / 2 - r;
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            //боковая сторона бурта
            pos[1] = pos1[1];
            pos1[0] = pos[0] = bP[0] + c;
            // This side normally ends 0.2·hRol past vertex 3's height. If that point falls below
            // the 0–3 line at x = bP[0] + c, it is moved onto that line instead.
            pos1[1] = data0[10] + 0.2 * hRol;
            if (pos1[1] < pos1[0] * pLineLeftDownDown[0] + pLineLeftDownDown[1])
            {
                pos1[1] = pos1[0] * pLineLeftDownDown[0] + pLineLeftDownDown[1];
            }
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            //нижняя сторона бурта
            pos[1] = pos1[1] = bP[1] + bD / 2;
            pos[0] = bP[0] + r;
            pos1[0] = bP[0] + c - r;
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            // Both points drop by r to become the fillet centres for the two outer corners.
            pos[1] = pos1[1] -= r;
            id = bCADClassLibrary.createArcA(pos, r, Math.PI / 2, Math.PI);
            idObject.Add(id);
            id = bCADClassLibrary.createArcA(pos1, r, 0, Math.PI / 2);
            idObject.Add(id);
            //глухое кольцо
            pos1[1] = pos[1] = data0[7] + 0.15 * hRol;
            // x is found by inverting y = k·x + m on the 2–1 line, so the edge starts exactly on
            // the extension of that roller edge.
            pos[0] = (pos[1] - pLineRightDownDown[1]) / pLineRightDownDown[0];
            pos1[0] = bP[0] + glNarK;
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            pos1[1] = pos[1] = data0[10] + 0.2 * hRol;
            // This is the same inversion on the 0–3 line; it matches the height chosen for the
            // side at bP[0] + c when no clamping occurred.
            pos[0] = (pos[1] - pLineLeftDownDown[1]) / pLineLeftDownDown[0];
            pos1[0] = bP[0] + t - r1;
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            //боковая сторона
            pos1[0] = pos[0] = bP[0] + t;
            pos1[1] -= r1;
            pos[1] = bP[1] + d / 2;
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            //вверхняя сторона
            pos1[0] = bP[0] + glNarK + r;
            pos[0] = bP[0] + t - r;
            pos1[1] = pos[1] = bP[1] + d / 2;
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            //боковая сторона
            pos[1] = data0[7] + 0.15 * hRol;
            pos1[1] = bP[1] + d / 2;
            pos[0] = pos1[0] = bP[0] + glNarK;
            id = bCADClassLibrary.createLine(pos, pos1);
            idObject.Add(id);
            //дуги
            pos[0] += r;
            pos[1] = bP[1] + d / 2 + r;
            id = bCADClassLibrary.createArcA(pos, r, Math.PI, 3 * Math.PI / 2);
            idObject.Add(id);
            // Because glNarK + b = t, the centre moves from glNarK + r to t - r. For example, t =
            // 25, b = 20 and r = 1 move it from 6 to 24.
            pos[0] += b - 2 * r;
            id = bCADClassLibrary.createArcA(pos, r, 3 * Math.PI / 2, (0));
            idObject.Add(id);

            // The r1 fillet sits at the top of the side at x = t, under the edge drawn at
            // data0[10] + 0.2·hRol.
            pos[1] = data0[10] + 0.2 * hRol - r1;
            pos[0] = bP[0] + t - r1;
            id = bCADClassLibrary.createArcA(pos, r1, (0), Math.PI / 2);
            idObject.Add(id);

            //зеркалим
            mirrorX(bP);
            pos[0] = bP[0];
            pos[1] = bP[1] + bD / 2;
            double pg4d4 = Const.cosM_Pi_4;
            // The outer ring section starts at the outer radius with fillets at both ends, and its
            // lower edge follows the 0–1 roller line, with the same heights as the line drawn
            // earlier.
            double[] data0W1 = new double[8 * 3]//контур нижней проекции 1/2
            {
                pos[0]+r,pos[1],pos[2],
                pos[0]+r*(1-pg4d4),pos[1]-r*(1-pg4d4),pos[2],
                pos[0],pos[1]-r,pos[2],
                pos[0],pLineRightUpDown[0] * bP[0] + pLineRightUpDown[1],pos[2],
                pos[0] + c,pLineRightUpDown[0] * (bP[0] + c) + pLineRightUpDown[1],pos[2],
                pos[0]+c,pos[1]-r,pos[2],
                pos[0]+c-r*(1-pg4d4),pos[1]-r*(1-pg4d4),pos[2],
                pos[0]+c-r,pos[1],pos[2]
            };
            // From here pos[1] is the bore radius, used as the bore-side edge of the inner ring
            // contour.
            pos[1] = bP[1] + d / 2;

            // The 14 vertices follow the inner ring outlines drawn above: roller vertices 3 and 2,
            // the two edge heights found on the roller lines, the side at glNarK, the bore with r
            // fillets, and the side at t with its r1 fillet.
            double[] data1 = new double[14 * 3]//контур сечения  1/2
            {
                data0[9],data0[10],pos[2],
                data0[6],data0[7],pos[2],
                (data0[7] + 0.15 * hRol - pLineRightDownDown[1]) / pLineRightDownDown[0],data0[7] + 0.15 * hRol,pos[2],
                pos[0]+glNarK,data0[7] + 0.15 * hRol ,pos[2],
                pos[0]+glNarK,pos[1]+r,pos[2],
                pos[0]+glNarK+r*(1-pg4d4),pos[1]+r*(1-pg4d4),pos[2],
                pos[0]+glNarK+r,pos[1],pos[2],
                pos[0]+t-r,pos[1],pos[2],
                pos[0]+t-r*(1-pg4d4),pos[1]+r*(1-pg4d4),pos[2],
                pos[0]+t,pos[1]+r,pos[2],
                pos[0]+t,data0[10] + 0.2 * hRol - r1,pos[2],
                pos[0]+t-r1*(1-pg4d4),data0[10] + 0.2 * hRol - r1*(1-pg4d4),pos[2],
                pos[0]+t-r1,data0[10] + 0.2 * hRol ,pos[2],
                (data0[10] + 0.2 * hRol - pLineLeftDownDown[1]) / pLineLeftDownDown[0],data0[10] + 0.2 * hRol,pos[2]
            };


            // Mirrored copies again take the other hatch angle, so each ring's hatching is
            // reflected along with its outline.
            bCADClassLibrary.setLineWidth(thinLineWidth);
            id = bCADClassLibrary.createHatch(data0W1, "ansi31", hatchScale, 0);
            idObject.Add(id);
            id = bCADClassLibrary.createHatch(data1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            data0W1 = mirrorX(bP, data0W1);
            data1 = mirrorX(bP, data1);
            id = bCADClassLibrary.createHatch(data0W1, "ansi31", hatchScale, Math.PI / 2);
            idObject.Add(id);
            id = bCADClassLibrary.createHatch(data1, "ansi31", hatchScale, 0);
            idObject.Add(id);
        }

        /// <summary>
        /// This draws the section as a plain rectangle with a rotated box for the roller and two
        /// rotated lines for the roller rows, then calls mirrorX.
        /// </summary>
        private void draw7000BearingsSimp(double[] bP, double d, double bD, double b, double c, double t, double r, double r1, double an)
        {
            idObject.Clear();
            setSolidLine();
            double zubR = (bD - d) / 2;
            double h = 0.7 * c;
            double hRol = 0.35 * zubR;
            double[] pos = new double[3] { bP[0], bP[1] + bD / 2, bP[2] };
            // The width is the overall width t, and the height is passed as -zubR from the corner
            // at the outer radius, so the rectangle spans the section toward the axis.
            id = bCADClassLibrary.createRect(pos, t, -zubR);
            idObject.Add(id);
            pos[0] = bP[0] + t / 2;
            // pos becomes the centre of the section: mid-width and radial middle.
            pos[1] = bP[1] + (d + zubR) / 2;
            //основное кольцо
            double[] data0 = new double[15] { pos[0] + h / 2, pos[1] + hRol / 2, pos[2],
            pos[0] - h / 2, pos[1] + hRol / 2, pos[2],pos[0] - h / 2, pos[1] - hRol / 2, pos[2],pos[0] + h / 2, pos[1] - hRol / 2, pos[2],pos[0] + h / 2, pos[1] + hRol / 2, pos[2]};
            // Rotating around pos with the same an as the two lines below keeps the whole roller
            // figure turning as one.
            data0 = rotate(pos, data0, an);
            id = bCADClassLibrary.createPLine(data0);
            idObject.Add(id);
            h *= 1.2;
            hRol *= 1.4;
            //внешний контур венца
            double[] data1 = new double[6] { pos[0] - h / 2, pos[1] + hRol / 2, pos[2], pos[0] + h / 2, pos[1] + hRol / 2, pos[2] };
            double[] data2 = new double[6] { pos[0] - h / 2, pos[1] - hRol / 2, pos[2], pos[0] + h / 2, pos[1] - hRol / 2, pos[2] };
            data1 = rotate(pos, data1, an);
            id = bCADClassLibrary.createPLine(data1);
            idObject.Add(id);
            data2 = rotate(pos, data2, an);
            id = bCADClassLibrary.createPLine(data2);
            idObject.Add(id);
            mirrorX(bP);
        }
        /// <summary>
        /// Отрисовка конического нерегулируемого и регулируемого однорядного подшипника (условное изображение)
        /// </summary>
        /// <param name="bP">Базовая точка подшипника</param>
        /// <param name="d">Внутренний диаметр</param>
        /// <param name="bD">Внешний диаметр</param>
        /// <param name="b">Ширина внутреннего кольца</param>
        /// <param name="c">Ширина роликового венца</param>
        /// <param name="t">Габаритная ширина подшипника = b+e</param>
        /// <param name="r">Координата заточки фаски внутреннего кольца (в проекции сверху)</param>
        /// <param name="r1">Координата заточки фаски наружного кольца (в проекции сверху)</param>
        /// <param name="an">угол изображения в ступице в градусах</param>
        private void draw7000BearingsSymb(double[] bP, double d, double bD, double b, double c, double t, double r, double r1, double an)
        {
            // The symbolic view is delegated, passing the overall width t as the width and 3 as
            // the last argument.
            draw1000Bearings(bP, d, bD, t, r, 3);
        }
        /// <summary>
        /// This dispatches on view in the same way as draw7000Bearings, passing every parameter
        /// through in order. Any value other than 1, 2 or 3 draws nothing.
        /// </summary>
        public virtual void draw67000Bearings(double[] bP, double d, double bD, double bD1, double b, double c, double t, double a, double r, double r1, double an, int view)
        {
            switch (view)
            {
                case 1: draw67000BearingsFull(bP, d, bD, bD1, b, c, t, a, r, r1, an);
                    break;
                case 2: draw67000BearingsSimp(bP, d, bD, bD1, b, c, t, a, r, r1, an);
                    break;
                case 3: draw67000BearingsSymb(bP, d, bD, bD1, b, c, t, a, r, r1, an);
                    break;
            }
        }
        #endregion
    }
}
