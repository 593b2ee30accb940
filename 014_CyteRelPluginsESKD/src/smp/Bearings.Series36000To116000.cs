using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.ESKD.smp {
	/// <summary>Класс объектов "Подшипники"</summary>
	public partial class Bearings : DrawObject {

		/// <summary>Изображение подшипника 36000</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw36000BearingsFull (double[] bP, double d, double bD, double b, double r) { //3
			// Every full view starts by emptying idObject, so the ids collected below belong to
			// this one bearing only. The simplified and symbolic views do not clear it here.
			idObject.Clear();
			setSolidLine();
			double[] p = { bP[0], bP[1] + bD / 2, bP[2] };
			// The outer ring contour is drawn from the top of the outer diameter. Its ring depth
			// is (bD - d) / 2 and all three fillets use r; the ball, race and hatch geometry below
			// is layered onto this contour.
			drawConturA(p, (bD - d) / 2, b, r, r, r, 0);
			// The ball geometry is scaled from h = bD - d. With d = 20 and bD = 47: h = 27, R =
			// 8.64, S = 4.05, l = 2.025, and the ball is drawn with radius R / 2 = 4.32.
			double h = bD - d;
			double R = 0.64 * h / 2;
			double S = 0.3 * h / 2;
			double l = S / 2;
			// A1 is the half chord of the ball circle (radius R / 2) at a distance 0.1 * h from
			// its centre. With h = 27 this is sqrt(18.66 - 7.29), about 3.37. The square root
			// needs R * R / 4 >= 0.04 * h * h / 4, which holds because 0.64 * 0.64 / 4 > 0.04.
			double A1 = Math.Sqrt(R * R / 4 - 0.04 * h * h / 4);
			p[0] = bP[0] + b / 2;
			// The ball centre sits at mid-width and halfway between the two ring diameters: (bD +
			// d) / 4 above the base point.
			p[1] = bP[1] + 0.25 * (bD + d);
			id = bCAD.createCircleA(p, R / 2);
			idObject.Add(id);
			p[0] = bP[0];
			p[1] = bP[1] + d / 2 + S;
			// Race lines run at height S from each ring edge and stop at the ball circle, at b / 2
			// ± A1, leaving a gap where the ball is.
			double[] p1 = { bP[0] + b / 2 - A1, bP[1] + d / 2 + S, bP[2] };
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p[0] + b;
			p1[0] = p1[0] + 2 * A1;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p[0] - b;
			p1[0] = p1[0] - 2 * A1;
			p[1] = p1[1] = bP[1] + bD / 2 - S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			// This slanted line runs from the right edge of the outer race, offset by l, to a
			// point on the ball circle at x = b / 2 + 0.15 * b. The square root needs R / 2 >=
			// 0.15 * b, that is h >= about 0.94 * b, or the result is NaN.
			p[1] = bP[1] + bD / 2 - S + l;
			p[0] = bP[0] + b;
			p1[1] = bP[1] + d / 2 + h / 4 + Math.Sqrt(R * R / 4 - 0.0225 * b * b);
			p1[0] = bP[0] + b / 2 + 0.15 * b;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			// The lines drawn so far are mirrored about the base point's X axis to produce the
			// second half of the section. Hatch outlines are built after this and mirrored
			// separately.
			mirrorX(bP);
			p[0] = bP[0];
			p[1] = bP[1] + d / 2;
			// cos(pi/4) puts one polyline vertex at the middle of each 45-degree arc of fillet
			// radius r, so the hatch boundary roughly follows the rounded ring corners.
			double cos = Const.cosM_Pi_4;
			// v1 is the closed hatch boundary of the inner ring section, stored as x,y,z triples.
			// It runs from the race line around the filleted ring corners, then along the ball arc
			// from b / 2 + A1 to b / 2 - A1 using points at 0.04, 0.08 and 0.12 * h / 2 below the
			// race line. Its last point repeats the first.
			double[] v1 = new double[] {
				p[0],
				p[1] + S,
				p[2],
				p[0],
				p[1]+r,
				p[2],
				p[0]+r*(1-cos),
				p[1]+r*(1-cos),
				p[2],
				p[0]+r,
				p[1],
				p[2],
				p[0]+b-r,
				p[1],
				p[2],
				p[0]+b+r*(cos-1),
				p[1]+r*(1-cos),
				p[2],
				p[0]+b,
				p[1]+r,
				p[2],
				p[0]+b,
				p[1]+S,
				p[2],
				p[0]+b/2+ A1,
				p[1]+S,
				p[2],
				p[0]+b/2+ Math.Sqrt(R*R/4 - 0.0576 * h*h/4),
				p[1]+S-0.04*h/2,
				p[2],
				p[0]+b/2+ Math.Sqrt(R*R/4 - 0.0784 * h*h/4),
				p[1]+S-0.08*h/2,
				p[2],
				p[0]+b/2,
				p[1]+S-0.12*h/2,
				p[2],
				p[0]+b/2- Math.Sqrt(R*R/4 - 0.0784 * h*h/4),
				p[1]+S-0.08*h/2,
				p[2],
				p[0]+b/2- Math.Sqrt(R*R/4 - 0.0576 * h*h/4),
				p[1]+S-0.04*h/2,
				p[2],
				p[0]+b/2- A1,
				p[1]+S,
				p[2],
				p[0],
				p[1]+S,
				p[2]
			};
			double[] v = v1;
			p[1] = bP[1] + bD / 2;
			// v2 is the outer ring hatch boundary, closed by its first and last points. Its right
			// side follows the slanted line from the point on the ball at 0.15 * b up to the race
			// edge at offset l, so this ring's outline differs from the inner one.
			double[] v2 = new double[] {
				p[0],
				p[1]-r,
				p[2],

				p[0],
				p[1]-S,
				p[2],

				p[0]+b/2-A1,
				p[1]-S,
				p[2],

				p[0]+b/2- Math.Sqrt(R*R/4 - 0.0576 * h*h/4),
				p[1]-S+0.04*h/2,
				p[2],
				p[0]+b/2- Math.Sqrt(R*R/4 - 0.0784 * h*h/4),
				p[1]-S+0.08*h/2,
				p[2],
				p[0]+b/2,
				p[1]-S+0.12*h/2,
				p[2],
				p[0]+b/2+ Math.Sqrt(R*R/4 - 0.0784 * h*h/4),
				p[1]-S+0.08*h/2,
				p[2],
				bP[0]+b/2+ 0.15 * b,
				bP[1]+d/2+h/4+ Math.Sqrt(R*R/4 - 0.0225 * b*b),
				p[2],
				p[0]+b,
				p[1]-S+l,
				p[2],
				p[0]+b,
				p[1]-r,
				p[2],
				p[0]+b+r*(cos-1),
				p[1]-r*(1-cos),
				p[2],
				p[0]+b-r,
				p[1],
				p[2],
				p[0]+r,
				p[1],
				p[2],
				p[0]+r*(1-cos),
				p[1]-r*(1-cos),
				p[2],
				p[0],
				p[1]-r,
				p[2],

			};
			double[] v3 = v2;
			bCAD.setLineWidth(thinLineWidth);
			// Hatch angles alternate between 0 and halfM_Pi so that adjacent ring sections and
			// their mirrored copies are hatched in opposite directions, as a section drawing
			// requires.
			id = bCAD.createHatch(v, "ansi31", hatchScale, 0);
			idObject.Add(id);
			// mirrorX returns the reflected outline and its result is reassigned here. The hatch
			// at angle 0 has already been created from the unmirrored v, so the order of these
			// steps matters.
			v = mirrorX(bP, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			id = bCAD.createHatch(v3, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			// v3 still points at v2's array. Mirroring after the halfM_Pi hatch gives the fourth
			// ring quarter with the opposite hatch angle.
			v3 = mirrorX(bP, v3);
			id = bCAD.createHatch(v3, "ansi31", hatchScale, 0);
			idObject.Add(id);

		}

		/// <summary>Отображение подшипника 36000 упрощенное</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw36000BearingsSimp (double[] bP, double d, double bD, double b, double r) { //3.1
			// подшипники сер.6000, 66000
			draw6000BearingsSimp(bP, d, bD, b, r);
		}

		/// <summary>Отображение подшипника 36000 условное</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw36000BearingsSymb (double[] bP, double d, double bD, double b, double r) { //3.2
			// The symbolic view of this series reuses the 0000 symbol unchanged; d, bD, b and r
			// are passed straight through.
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		/// <summary>Отображение подшипника 46000</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw46000Bearings (double[] bP, double d, double bD, double b, double r, int view) { //3
			// view is 1 for the full section, 2 for the simplified view and 3 for the symbol. Any
			// other value draws nothing and leaves idObject as it was.
			switch(view) {
			case 1:
				draw36000BearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw36000BearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw36000BearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}

		/// <summary>Отображение подшипника 66000</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw66000Bearings (double[] bP, double d, double bD, double b, double r, int view) { 
			// Series 66000 shares all three views with 36000.
			switch(view) {
			case 1:
				draw36000BearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw36000BearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw36000BearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}

		/// <summary>Отображение подшипника 36000К</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw36000KBearings (double[] bP, double d, double bD, double b, double r, int view) { //3
			switch(view) {
			case 1:
				draw36000KBearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw36000KBearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw36000KBearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}

		/// <summary>Подрисовка подшипника 36000К (изображение)</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw36000KBearingsFull (double[] bP, double d, double bD, double b, double r) { //3
			// This 36000K variant mirrors the 36000 drawing vertically. The race lines and the
			// slanted contact line belong to the inner ring (d side), offset by -l from the race,
			// instead of the outer ring.
			idObject.Clear();
			setSolidLine();
			double[] p = { bP[0], bP[1] + bD / 2, bP[2] };
			drawConturA(p, (bD - d) / 2, b, r, r, r, 0);
			double h = bD - d;
			double R = 0.64 * h / 2;
			double S = 0.3 * h / 2;
			double l = S / 2;
			double A1 = Math.Sqrt(R * R / 4 - 0.04 * h * h / 4);
			p[0] = bP[0] + b / 2;
			p[1] = bP[1] + 0.25 * (bD + d);
			id = bCAD.createCircleA(p, R / 2);
			idObject.Add(id);
			p[0] = bP[0];
			p[1] = bP[1] + bD / 2 - S;
			double[] p1 = { bP[0] + b / 2 - A1, bP[1] + bD / 2 - S, bP[2] };
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p[0] + b;
			p1[0] = p1[0] + 2 * A1;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p[0] - b;
			p1[0] = p1[0] - 2 * A1;
			p[1] = p1[1] = bP[1] + d / 2 + S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[1] = bP[1] + d / 2 + S - l;
			p[0] = bP[0] + b;
			// The ball-contact point is now taken below the ball centre, so it needs the same h >=
			// about 0.94 * b condition as the 36000 full view.
			p1[1] = bP[1] + bD / 2 - h / 4 - Math.Sqrt(R * R / 4 - 0.0225 * b * b);
			p1[0] = bP[0] + b / 2 + 0.15 * b;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			mirrorX(bP);
			p[0] = bP[0];
			p[1] = bP[1] + d / 2;
			double cos = Const.cosM_Pi_4;
			// Here the inner ring boundary contains the slanted contact edge, point by point. The
			// outer ring boundary v2 below runs along the full ball arc symmetrically, from b / 2
			// - A1 to b / 2 + A1.
			double[] v1 = new double[] {
				p[0],
				p[1] + S,
				p[2],
				p[0],
				p[1]+r,
				p[2],
				p[0]+r*(1-cos),
				p[1]+r*(1-cos),
				p[2],
				p[0]+r,
				p[1],
				p[2],
				p[0]+b-r,
				p[1],
				p[2],
				p[0]+b+r*(cos-1),
				p[1]+r*(1-cos),
				p[2],
				p[0]+b,
				p[1]+r,
				p[2],
				p[0]+b,
				p[1]+S-l,
				p[2],

				bP[0]+b/2+ 0.15 * b,
				bP[1]+bD/2-h/4- Math.Sqrt(R*R/4 - 0.0225 * b*b),
				p[2],

				p[0]+b/2+ Math.Sqrt(R*R/4 - 0.0784 * h*h/4),
				p[1]+S-0.08*h/2,
				p[2],
				p[0]+b/2,
				p[1]+S-0.12*h/2,
				p[2],
				p[0]+b/2- Math.Sqrt(R*R/4 - 0.0784 * h*h/4),
				p[1]+S-0.08*h/2,
				p[2],
				p[0]+b/2- Math.Sqrt(R*R/4 - 0.0576 * h*h/4),
				p[1]+S-0.04*h/2,
				p[2],
				p[0]+b/2- A1,
				p[1]+S,
				p[2],
				p[0],
				p[1]+S,
				p[2]
			};
			double[] v = v1;
			p[1] = bP[1] + bD / 2;
			double[] v2 = new double[] {
				p[0],
				p[1] - r,
				p[2],
				p[0],
				p[1]-S,
				p[2],
				p[0]+b/2-A1,
				p[1]-S,
				p[2],
				p[0]+b/2 -Math.Sqrt(R*R/4 - 0.0576 * h*h/4), 
				p[1]-S+0.04*h/2,
				p[2],
				p[0]+b/2- Math.Sqrt(R*R/4 - 0.0784 * h*h/4),
				p[1]-S+0.08*h/2,
				p[2],
				p[0]+b/2,
				p[1]-S+0.12*h/2,
				p[2],
				p[0]+b/2  + Math.Sqrt(R*R/4 - 0.0784 * h*h/4), 
				p[1]-S+0.08*h/2  , 
				p[2],
				p[0]+b/2 + Math.Sqrt(R*R/4 - 0.0576 * h*h/4), 
				p[1]-S+0.04*h/2  ,
				p[2],
				p[0]+b/2+A1,
				p[1]-S,
				p[2],
				p[0]+b,
				p[1]-S,
				p[2],
				p[0]+b,
				p[1]-r,
				p[2],
				p[0]+b + r * (cos - 1), 
				p[1]-r*(1-cos), 
				p[2],
				p[0]+b-r,
				p[1],
				p[2],
				p[0]+r,
				p[1],
				p[2],
				p[0]+r*(1-cos),
				p[1]-r*(1-cos),
				p[2],
				p[0],
				p[1]-r,
				p[2]
			};
			double[] v3 = v2;
			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createHatch(v, "ansi31", hatchScale, 0);
			idObject.Add(id);
			v = mirrorX(bP, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			id = bCAD.createHatch(v3, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			v3 = mirrorX(bP, v3);
			id = bCAD.createHatch(v3, "ansi31", hatchScale, 0);
			idObject.Add(id);
		}

		/// <summary>Отображение подшипника 36000К упрощенное</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw36000KBearingsSimp (double[] bP, double d, double bD, double b, double r) { //3.1
			// подшипники сер.6000, 66000
			draw6000BearingsSimp(bP, d, bD, b, r);
		}

		/// <summary>Отображение подшипника 36000К условное</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw36000KBearingsSymb (double[] bP, double d, double bD, double b, double r) { //3.2
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		/// <summary>Отображение подшипника 46000К</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw46000KBearings (double[] bP, double d, double bD, double b, double r, int view) { 
			// Series 46000K and 66000K draw exactly like 36000K.
			switch(view) {
			case 1:
				draw36000KBearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw36000KBearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw36000KBearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}

		/// <summary>Отображение подшипника 66000К</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw66000KBearings (double[] bP, double d, double bD, double b, double r, int view) { 
			switch(view) {
			case 1:
				draw36000KBearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw36000KBearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw36000KBearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}

		/// <summary>Отображение подшипника 176000</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw176000Bearings (double[] bP, double d, double bD, double b, double r, int view) { 
			switch(view) {
			case 1:
				draw176000BearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw176000BearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw176000BearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}

		/// <summary>Отображение подшипника 176000 изображение</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw176000BearingsFull (double[] bP, double d, double bD, double b, double r) { //3
			idObject.Clear();
			setSolidLine();
			double[] p = { bP[0], bP[1] + bD / 2, bP[2] };
			drawConturA(p, (bD - d) / 2, b, r, r, r, 0);
			double h = bD - d;
			double R = 0.64 * h / 2;
			// In the 176000 and 116000 series, S is 0.35 * h / 2 and l is 0.3 * S. With h = 27: S
			// = 4.725 and l = 1.4175.
			double S = 0.35 * h / 2;
			double l = 0.3 * S;
			// Asin needs R / 2 <= h / 4 - l, i.e. 0.16 * h <= 0.25 * h - 0.0525 * h. This holds
			// for any positive h, since 0.16 <= 0.1975.
			double A1 = Math.Asin(R / 2 / (h / 4 - l));
			// A1 becomes the complement angle, so (S - l) / tan(A1) gives the horizontal half run
			// of each slanted groove side. This run is reused for every V-shaped contact line and
			// hatch vertex below.
			A1 = Const.M_Pi_2 - A1;
			p[0] = bP[0] + b / 2;
			p[1] = bP[1] + 0.25 * (bD + d);
			id = bCAD.createCircleA(p, R / 2);
			idObject.Add(id);
			p[0] = bP[0] + b / 2;
			p[1] = bP[1] + bD / 2 - l;
			double[] p1 = { bP[0] + b / 2 - (S - l) / Math.Tan(A1), bP[1] + bD / 2 - S, bP[2] };
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			// mirrorY reflects p1 about the vertical line through p, giving the other side of the
			// V-shaped groove with the same run.
			p1 = mirrorY(p, p1);
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[1] = bP[1] + d / 2 + l;
			p1[1] = bP[1] + d / 2 + S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p1 = mirrorY(p, p1);
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p1[0];
			p[1] = bP[1] + bD / 2 - S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p1[0] = bP[0] + b / 2 + (S - l) / Math.Tan(A1);
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = bP[0] + b;
			p1[1] = p[1];
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[1] = p1[1] = bP[1] + d / 2 + S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);

			p[0] = bP[0];
			p1[0] = bP[0] + b / 2 - (S - l) / Math.Tan(A1);
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[1] = p1[1] = bP[1] + bD / 2 - S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p1[0] = bP[0] + b / 2;
			p[1] = bP[1] + d / 2;
			p1[1] = bP[1] + d / 2 + l;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			// The grooves for both rings are drawn above, then everything is mirrored to the other
			// half of the section.
			mirrorX(bP);
			p[0] = bP[0];
			p[1] = bP[1] + bD / 2;
			double cos = Const.cosM_Pi_4;
			// v1 is a 12-vertex outline: the outer ring from mid-width to the left fillet, then
			// down to the V groove, then across to the right fillet. It is left open at b / 2; the
			// hatch routine is assumed to close it.
			double[] v1 = new double[] {
				p[0]+b/2,
				p[1],
				p[2],
				p[0]+r,
				p[1],
				p[2],
				p[0]+r*(1-cos),
				p[1]-r*(1-cos),
				p[2],
				p[0],
				p[1]-r,
				p[2],

				p[0],
				p[1]-S,
				p[2],

				bP[0]+b/2-(S-l)/Math.Tan(A1),
				p[1]-S,
				p[2],

				bP[0]+b/2,
				p[1]-l,
				p[2],

				bP[0]+b/2+(S-l)/Math.Tan(A1),
				p[1]-S,
				p[2],
				bP[0]+b,
				p[1]-S,
				p[2],

				bP[0]+b,
				p[1]-r,
				p[2],

				p[0]+b+r*(cos-1),
				p[1]-r*(1-cos),
				p[2],

				p[0]+b-r,
				p[1],
				p[2],
			};
			double[] v = v1;
			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createHatch(v, "ansi31", hatchScale, 0);
			idObject.Add(id);
			v = mirrorX(bP, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			// From vertex index 7 onward, every point is collapsed onto vertex 0. This turns the
			// outline into the left half only, which is reused for the inner ring by mirroring it
			// about the ring's mid-height.
			for(int i=7;i<v.Length/3;i++) {
				v[3*i] = v[0];
				v[3*i+1] = v[1];
			}
			// The centre for the inner-ring reflection is placed below the base point, at -(d / 2
			// + h / 4). Reflecting the already-mirrored half about this point lands it on the
			// inner ring of the lower half. The base point's mirror then brings it back up.
			p[1] = bP[1] - d / 2 -h/4;
			p[0] = bP[0] + b / 2;
			v = mirrorX(p, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, 0);
			idObject.Add(id);
			v = mirrorX(bP, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			// mirrorY about mid-width supplies the right half of each inner ring, so four hatches
			// in total cover both rings above and below the axis. Their angles alternate.
			v = mirrorY(p, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			v = mirrorX(bP, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, 0);
			idObject.Add(id);
		}

		/// <summary>Отображение подшипника 176000 упрощенное</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw176000BearingsSimp (double[] bP, double d, double bD, double b, double r) { //3.1
			// The 176000 simplified view draws the 6000 simplified outline plus two short vertical
			// marks of length S = h / 4, at x = b / 2 + 0.6 * S. One mark is centred on the ring
			// mid-height above the axis, and the other is its counterpart below it.
			draw6000BearingsSimp(bP, d, bD, b, r);
			double h = bD - d;
			double S = 0.5 * h / 2;
			double[] p, p1;
			p = new double[] { bP[0] + b / 2 + S * 0.6, bP[1] + d / 2 + h / 4 + S / 2, bP[2] };
			p1 = new double[] { p[0], p[1] - S, p[2] };
			id = bCAD.createLine(p1, p);
			idObject.Add(id);
			// The negative y matches the mirrored, lower copy of the bearing. This relies on the
			// base point's y being the axis of the drawing.
			p[1] = bP[1] - d / 2 - h / 4 - S / 2;
			p1[1] = p[1] + S;
			id = bCAD.createLine(p1, p);
			idObject.Add(id);
		}

		/// <summary>Отображение подшипника 176000 условное</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw176000BearingsSymb (double[] bP, double d, double bD, double b, double r) { //3.2
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		/// <summary>Отображение подшипника 126000</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw126000Bearings (double[] bP, double d, double bD, double b, double r, int view) { 
			switch(view) {
			case 1:
				draw176000BearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw176000BearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw176000BearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}

		/// <summary>Отображение подшипника 116000</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw116000Bearings (double[] bP, double d, double bD, double b, double r, int view) { 
			switch(view) {
			case 1:
				draw116000BearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw116000BearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw116000BearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}

		/// <summary>Отображение подшипника 116000 (изображение)</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw116000BearingsFull (double[] bP, double d, double bD, double b, double r) { //3
			idObject.Clear();
			setSolidLine();
			double[] p = { bP[0], bP[1] + bD / 2, bP[2] };
			// The 116000 full view repeats the 176000 construction. The difference is that the
			// single tick at b / 2 and the hatch outline start from the outer diameter side, so
			// the V groove opens from the other ring.
			drawConturA(p, (bD - d) / 2, b, r, r, r, 0);
			double h = bD - d;
			double R = 0.64 * h / 2;
			double S = 0.35 * h / 2;
			double l = 0.3 * S;
			double A1 = Math.Asin(R / 2 / (h / 4 - l));
			A1 = Const.M_Pi_2 - A1;
			p[0] = bP[0] + b / 2;
			p[1] = bP[1] + 0.25 * (bD + d);
			id = bCAD.createCircleA(p, R / 2);
			idObject.Add(id);
			p[0] = bP[0] + b / 2;
			p[1] = bP[1] + bD / 2 - l;
			double[] p1 = { bP[0] + b / 2 - (S - l) / Math.Tan(A1), bP[1] + bD / 2 - S, bP[2] };
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p1 = mirrorY(p, p1);
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[1] = bP[1] + d / 2 + l;
			p1[1] = bP[1] + d / 2 + S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p1 = mirrorY(p, p1);
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p1[0];
			p[1] = bP[1] + bD / 2 - S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p1[0] = bP[0] + b / 2 + (S - l) / Math.Tan(A1);
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = bP[0] + b;
			p1[1] = p[1];
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[1] = p1[1] = bP[1] + d / 2 + S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);

			p[0] = bP[0];
			p1[0] = bP[0] + b / 2 - (S - l) / Math.Tan(A1);
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[1] = p1[1] = bP[1] + bD / 2 - S;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			p[0] = p1[0] = bP[0] + b / 2;
			p[1] = bP[1] + bD / 2;
			p1[1] = bP[1] + bD / 2 - l;
			id = bCAD.createLine(p, p1);
			idObject.Add(id);
			mirrorX(bP);
			p[0] = bP[0];
			p[1] = bP[1] + d / 2;
			double cos = Const.cosM_Pi_4;
			// This outline is the 176000 hatch boundary reflected onto the inner ring side: y
			// offsets are +r, +S and +l from d / 2 instead of negative from bD / 2.
			double[] v1 = new double[] {
				p[0]+b/2,
				p[1],
				p[2],
				p[0]+r,
				p[1],
				p[2],
				p[0]+r*(1-cos),
				p[1]+r*(1-cos),
				p[2],
				p[0],
				p[1]+r,
				p[2],

				p[0],
				p[1]+S,
				p[2],

				bP[0]+b/2-(S-l)/Math.Tan(A1),
				p[1]+S,
				p[2],

				bP[0]+b/2,
				p[1]+l,
				p[2],

				bP[0]+b/2+(S-l)/Math.Tan(A1),
				p[1]+S,
				p[2],
				bP[0]+b,
				p[1]+S,
				p[2],

				bP[0]+b,
				p[1]+r,
				p[2],

				p[0]+b+r*(cos-1),
				p[1]+r*(1-cos),
				p[2],

				p[0]+b-r,
				p[1],
				p[2],
			};
			double[] v = v1;
			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createHatch(v, "ansi31", hatchScale, 0);
			idObject.Add(id);
			v = mirrorX(bP, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			for(int i=7;i<v.Length/3;i++) {
				v[3*i] = v[0];
				v[3*i+1] = v[1];
			}
			p[1] = bP[1] - d / 2 -h/4;
			p[0] = bP[0] + b / 2;
			v = mirrorX(p, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, 0);
			idObject.Add(id);
			v = mirrorX(bP, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			v = mirrorY(p, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, Const.M_Pi_2);
			idObject.Add(id);
			v = mirrorX(bP, v);
			id = bCAD.createHatch(v, "ansi31", hatchScale, 0);
			idObject.Add(id);
		}

		/// <summary>Отображение подшипника 116000 (упрощенное)</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw116000BearingsSimp (double[] bP, double d, double bD, double b, double r) { //3.1
			// This goes through the public dispatcher with view = 2, so a subclass that overrides
			// draw176000Bearings also changes the 116000 simplified view.
			draw176000Bearings(bP, d, bD, b, r, 2);
		}

		/// <summary>Отображение подшипника 116000 (условное)</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		private void draw116000BearingsSymb (double[] bP, double d, double bD, double b, double r) { //3.2
			// As above: with view = 3, an override of draw176000Bearings also affects the 116000
			// symbol.
			draw176000Bearings(bP, d, bD, b, r, 3);
		}

		/// <summary>Отображение подшипника 26000К</summary>
		/// <param name="bP">базовая точка (базовая точка: левый нижний угол габаритного прямоугольника)</param>
		/// <param name="d">диаметр внутреннего кольца</param>
		/// <param name="bD">диаметр внешнего кольца</param>
		/// <param name="b">ширина подшипника</param>
		/// <param name="r">радиус закругления колец</param>
		/// <param name="view">варианты отображения подшипника</param>
		public virtual void draw26000KBearings (double[] bP, double d, double bD, double b, double r, int view) { 
			// 26000K uses its own Full, Simp and Symb routines. The same view codes apply, and
			// unknown values are ignored.
			switch(view) {
			case 1:
				draw26000KBearingsFull(bP, d, bD, b, r);
				break;
			case 2:
				draw26000KBearingsSimp(bP, d, bD, b, r);
				break;
			case 3:
				draw26000KBearingsSymb(bP, d, bD, b, r);
				break;
			default:
				break;
			}
		}
	}
}
