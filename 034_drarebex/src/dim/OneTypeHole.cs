/*
 * Draws hole symbols in bCAD: an outline, two centre axes and hatched quarters picked by four
 * flags. They come back as separate ids or as one group. A single type code selects both the
 * symbol size, which shrinks by 0.8 for each step of 14, and the quarters to fill. Edge holes add
 * an outward arrow. Drawing leaves bCAD's line pattern and width changed.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom;

namespace dim {
	public class OneTypeHole {
		private readonly double m_solid;
		private readonly double m_axes;
		private const double SCALEFACTOR = 0.8;
		public const int TYPE_CIRCLE = 1;
		public const int TYPE_ROMB = 2;
		public const int TYPE_SQUARE = 4;
		/// <summary>
		/// Radius multipliers for square corner hatches, used from index 1: axis point, diagonal
		/// corner at r·√2, then axis point.
		/// </summary>
		private static readonly double[] MUL_SQUARE_R = { 1, 1, Math.Sqrt(2), 1 };

		public OneTypeHole(double solidLW, double axesLW) {
			m_solid = solidLW;
			m_axes = axesLW;
		}

		/// <summary>
		/// The loop skips slots 0..2, which vectCopy handles with bp, then adds count-1 arc points
		/// from startAng. Circles use 11 points at 10° steps, covering 90°. Rhombi use 3 points at
		/// 90°, which gives a triangle.
		/// </summary>
		private void createCornerHatch(double[] bp, double startAng, double step, double r, int count, List<int> objects) {
			double[] points = new double[count * 3];
			double angle = startAng;
			for (int i = 3; i < points.Length; angle += step) {
				points[i++] = bp[0] + r * Math.Cos(angle);
				points[i++] = bp[1] + r * Math.Sin(angle);
				points[i++] = bp[2];
			}
			Vectmatr.vectCopy(points, bp);
			int id = bCAD.createHatch(points, string.Empty);
			objects.Add(id);
		}

		/// <summary>
		/// Points at 0°, 45° and 90° from startAng, with radii r, r√2 and r, so the middle point
		/// reaches the square's corner.
		/// </summary>
		private void createSquareCornerHatch(double[] bp, double startAng, double r, List<int> objects) {
			double[] points = new double[12];
			double angle = startAng;
			double step = Math.PI / 4.0;
			for (int i = 3, j = 1; i < points.Length; angle += step, j++) {
				points[i++] = bp[0] + MUL_SQUARE_R[j] * r * Math.Cos(angle);
				points[i++] = bp[1] + MUL_SQUARE_R[j] * r * Math.Sin(angle);
				points[i++] = bp[2];
			}
			Vectmatr.vectCopy(points, bp);
			int id = bCAD.createHatch(points, string.Empty);
			objects.Add(id);
		}

		/// <summary>
		/// Type 1 gives a circle, 2 a closed rhombus with its first vertex repeated, and any other
		/// value a 2r square.
		/// </summary>
		private void createExtContour(double[] bp, double r, int type, List<int> objects) {
			bCAD.setLineWidth(m_solid);
			int id;
			if (type == TYPE_CIRCLE) {
				id = bCAD.createCircleA(bp, r);
			} else if (type == TYPE_ROMB) {
				double[] points = new[] { 
					bp[0], bp[1] + r, bp[2], 
					bp[0] - r, bp[1], bp[2], 
					bp[0], bp[1] - r, bp[2], 
					bp[0] + r, bp[1], bp[2], 
					bp[0], bp[1] + r, bp[2]
				};
				id = bCAD.createPLine(points);
			} else {
				double[] ll = { bp[0] - r, bp[1] - r, bp[2] };
				id = bCAD.createRect(ll, r * 2, r * 2);
			}
			objects.Add(id);
		}

		/// <summary>
		/// Both axis lines reach 1.2·r past the centre each way; p1 and p2 are reused for the
		/// vertical line.
		/// </summary>
		private void createAxes(double[] bp, double r, List<int> objects) {
			bCAD.setLineWidth(m_axes);
			double ar = 1.2 * r;
			double[] p1, p2;
			p1 = new[] { bp[0] - ar, bp[1], bp[2] };
			p2 = new[] { bp[0] + ar, bp[1], bp[2] };
			int id = bCAD.createLine(p1, p2);
			objects.Add(id);
			p1[0] = p2[0] = bp[0];
			p1[1] = bp[1] - ar;
			p2[1] = bp[1] + ar;
			id = bCAD.createLine(p1, p2);
			objects.Add(id);
		}

		/// <summary>
		/// Each flag fills the quarter that starts at its angle: rt at 0, lt at π/2, lb at π, rb at
		/// -π/2.
		/// </summary>
		private void createHoleHatchQuarters(double[] bp, double r, bool lb, bool rb, bool rt, bool lt, int type,
				List<int> objects) {
			int n = 11;
			double step = Math.PI / 18.0;
			if (type == TYPE_ROMB) {
				n = 3;
				step = Math.PI / 2.0;
			}
			if (type == TYPE_SQUARE) {
				if (lt) {
					createSquareCornerHatch(bp, Math.PI / 2.0, r, objects);
				}
				if (rt) {
					createSquareCornerHatch(bp, 0.0, r, objects);
				}
				if (lb) {
					createSquareCornerHatch(bp, Math.PI, r, objects);
				}
				if (rb) {
					createSquareCornerHatch(bp, -Math.PI / 2.0, r, objects);
				}
			} else {
				if (lt) {
					createCornerHatch(bp, Math.PI / 2.0, step, r, n, objects);
				}
				if (rt) {
					createCornerHatch(bp, 0.0, step, r, n, objects);
				}
				if (lb) {
					createCornerHatch(bp, Math.PI, step, r, n, objects);
				}
				if (rb) {
					createCornerHatch(bp, -Math.PI / 2.0, step, r, n, objects);
				}
			}
		}

		/// <summary>
		/// The outline is drawn with the solid width, then the axes switch to the axes width, which
		/// bCAD keeps for everything after.
		/// </summary>
		public int[] drawHole(double[] bp, double d, bool lb, bool rb, bool rt, bool lt, int type,
				bool group) {
			bCAD.setLinePattern("Solid");
			List<int> objects = new List<int>();
			double r = d / 2.0;

			createExtContour(bp, r, type, objects);
			createAxes(bp, r, objects);
			createHoleHatchQuarters(bp, r, lb, rb, rt, lt, type, objects);

			int[] ids = null;
			if (group) {
				ids = new int[1];
				ids[0] = bCAD.makeGroup(objects);
			} else {
				ids = objects.ToArray();
			}
			return ids;
		}

		/// <summary>
		/// 14 is the number of fill patterns per size step. Type 30 gives num 2 and a diameter of
		/// 0.64·startDiam.
		/// </summary>
		private double getSignDiameter(double startDiam, double scaleFactor, int type) {
			int num = type / (4 * 3 + 2);
			if (num == 0) {
				return startDiam;
			}
			return startDiam * Math.Pow(scaleFactor, (double) num);
		}

		/// <summary>
		/// For non-negative types, type%14+1 lies in 1..14, so bits 0..3 (lb, rb, rt, lt) are never
		/// all set or all clear. Type 13 gives 14 and fills rb, rt and lt.
		/// </summary>
		private bool[] getFillCorner(int type) {
			int num = type % 14 + 1;
			bool[] ret = new[] { (num & (1 << 0)) > 0, (num & (1 << 1)) > 0, (num & (1 << 2)) > 0, (num & (1 << 3)) > 0 };
			return ret;
		}

		/// <summary>
		/// A line runs from the hole edge (diam/2 along dirVect) out to arrowLen. The arrowhead's
		/// tip is at that far end, with barbs arrowLen/3 back toward bp and arrowLen/6 to either
		/// side.
		/// </summary>
		private int[] createEdgeHoleArrow(double[] bp, double[] dirVect, double diam, double arrowLen) {
			int[] ret = new int[2];
			double[] dir = new double[3];
			double[] tan = new double[3];
			double[] point1 = new double[3];
			double[] point2 = new double[3];
			double[] point3 = new double[3];

			Vectmatr.Vcopy(dir, dirVect);
			Vectmatr.vectNormal(dir, dir);
			Vectmatr.vectMulconst(point2, dir, diam / 2.0);
			Vectmatr.vectMulconst(point1, dir, arrowLen);
			Vectmatr.Vadd(point1, bp);
			Vectmatr.Vadd(point2, bp);
			ret[0] = bCAD.createLine(point1, point2);

			Vectmatr.vectMulconst(dir, dir, -1);
			tan[0] = -dir[1];
			tan[1] = dir[0];
			tan[2] = dir[2];

			Vectmatr.vectMulconst(dir, dir, arrowLen / 3.0);
			Vectmatr.vectMulconst(tan, tan, arrowLen / 6.0);
			Vectmatr.Vadd(point2, dir, tan);
			Vectmatr.Vsub(point3, dir, tan);
			Vectmatr.Vadd(point2, point1);
			Vectmatr.Vadd(point3, point1);
			double[] ps = new[] { point2[0], point2[1], point2[2], point1[0], point1[1], point1[2], point3[0], point3[1], point3[2] };
			ret[1] = bCAD.createPLine(ps);
			return ret;
		}

		/// <summary>
		/// The symbol is always drawn as a circle (viewType 1); the 1.5·startDiam arrow starts at
		/// the scaled edge and is grouped with it.
		/// </summary>
		public virtual int drawEdgeHole(double[] bp, double[] dirVect, double startDiam, int type) {
			double diam = getSignDiameter(startDiam, SCALEFACTOR, type);
			int id;
			int[] arrow;
			id = drawPlaneHole(bp, startDiam, type, 1);
			arrow = createEdgeHoleArrow(bp, dirVect, diam, startDiam * 1.5);
			return bCAD.makeGroup(id, arrow);
		}

		public virtual int drawPlaneHole(double[] bp, double startDiam, int type, int viewType) {
			double diam = getSignDiameter(startDiam, SCALEFACTOR, type);
			bool[] fill = getFillCorner(type);
			int[] ids = drawHole(bp, diam, fill[0], fill[1], fill[2], fill[3], viewType, true);
			return ids[0];
		}

		/// <summary>
		/// Example: startDiam 10 and type 14 give 8; as an edge hole, 8+5=13.
		/// </summary>
		public virtual double getSignHSize(double startDiam, int type, bool edgeHole) {
			double diam = getSignDiameter(startDiam, SCALEFACTOR, type);
			if (edgeHole) {
				diam += startDiam * .5; // Ещё полудиаметра на выступание
			}
			return diam;
		}
	}
}
