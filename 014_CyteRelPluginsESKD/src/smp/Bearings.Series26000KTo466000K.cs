/*
 * Draws bearing sections for several series into bCAD. Each public draw…Bearings method takes the
 * base point bP (x, y, z), bore d, outer diameter bD, width b, fillet r and a view code. It sends
 * 1 to a Full, 2 to a Simp and 3 to a Symb helper, and draws nothing for any other code. The
 * helpers here that create geometry themselves build the part above bP, add each new entity id to
 * the shared idObject list and end with mirrorX(bP). Double-row variants draw one row at half
 * width b/2 and add the second with mirrorY or copyY, and many series just forward to another
 * series' helper.
 */
using System;
using CyteRel.bCAD4;
using FormatINI;
# pragma warning disable

namespace CyteRel.Plugins.ESKD.smp 
{
	public partial class Bearings : DrawObject 
	{
		/// <summary>
		/// Builds the ring contour, one ball circle, four cut lines joining rings and ball, then
		/// the mirror call and four hatches. All sizes are fractions of the radial section height R
		/// = (bD - d)/2, so the drawing scales with the bearing.
		/// </summary>
		private void draw26000KBearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			// Empties the shared id list so it holds only the entities created below.
			idObject.Clear();
			setSolidLine();

			// point starts on the left face at the outer diameter, the corner from which
			// drawConturA lays out a section of height (bD - d)/2 and width b.
			double[] point  = { bP[0], bP[1] + bD/2, bP[2] },
				point1;

			//Кольцо
			drawConturA(point, (bD-d)/2, b, r, r, r, 0);

			// Example: bD = 100, d = 60 gives R = 20 and ball diameter D = 12.8; a is 0.15·b.
			double
				R = (bD - d)/2, D = 0.64*R, // Диаметр шарика
				a = 0.15 * b; // отступ

			// The ball centre sits 0.5·R above the bore, so a cut at H = 0.3·R from a ring face
			// lies 0.2·R from it. x is the half-chord of the ball circle there: with R = 20, x =
			// sqrt(40.96 - 16) ≈ 4.996, so horizontal cuts stop on the ball outline.
			double
				H = 0.3 * R, // высота среза
				Hh = H / 2,
				x = Math.Sqrt(D*D / 4 - 0.04 * R * R);  // Реальный х (по дуге)

			point[0] = bP[0] + b / 2;
			// 0.25·(bD + d) is the mean of the two radii, the middle of the ring section; 40 above
			// bP in the example.
			point[1] = bP[1] + 0.25 * (bD + d);

			
			id = bCAD.createCircleA(point, D / 2);
			idObject.Add(id);				
			
			point[0] = bP[0];
			// The slanted cut starts on the left face at bD/2 - Hh, half the cut height below the
			// outer diameter.
			point[1] = bP[1] + bD/2 - H + Hh;


			// The end point lies on the upper ball outline at horizontal offset -a from its
			// centre, since 0.0225·b² equals a². The root is real only while a ≤ D/2; otherwise
			// Math.Sqrt returns NaN.
			point1 = new double[] { bP[0] + b / 2 - 0.15 * b, bP[1] + bD / 2 - R / 2 +
				Math.Sqrt(D * D / 4 - 0.0225 * b * b), bP[2] };

			//Верхняя линия среза
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			//Верхняя линия среза наружного кольца
			point[0] = bP[0] + b;
			// Horizontal cut at H below the outer diameter, from the right face to the ball
			// crossing at b/2 + x.
			point1[0] = bP[0] + b / 2 + x;
			point[1] = point1[1] = bP[1] + bD / 2 - H;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			//Верхняя линия среза внутреннего кольца
			point[0] -= b;
			// point1 moves 2·x left to the other ball crossing, and the line drops to H above the
			// bore, again 0.2·R from the ball centre.
			point1[0] -= 2 * x;
			point[1] = point1[1] = bP[1] + d / 2 + H;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);
			
			//Вертикальная линия среза внутрнего кольца
			point[1] = bP[1] + d / 2 + H - Hh;
			point[0] = bP[0] + b;
			// End point on the lower ball outline at offset +a, point-symmetric to the first
			// slanted cut; the start is on the right face at d/2 + Hh.
			point1[1] = bP[1] + bD / 2 - R/2 -
				Math.Sqrt(D * D / 4 - 0.0225 * b * b);
			point1[0] = bP[0] + b / 2 + a;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			//Зеркальное копирование
			mirrorX( bP);

			// The hatches are created after the mirror call, and their lower-half copies come from
			// the array overload of mirrorX instead.
			point[0] = bP[0];
			point[1] = bP[1] + d / 2;

			//Штриховка
			double
				Const = drarebex.geom.Const.cosM_Pi_4;

			// Closed boundary of the inner-ring part as x, y, z triples. It climbs the left face
			// from the bore, samples each fillet at its 45° point using cos(π/4), and runs up the
			// right face to the slanted cut. It then follows the lower ball arc at 0.28, 0.32,
			// 0.28 and 0.24·R below the centre (0.0784 = 0.28², 0.0576 = 0.24²), returning along
			// the cut at H. The first point is repeated to close the loop.
			double[] point2 =
			{ 
			   point[0], point[1] + H, point[2],
			   point[0], point[1] + r, point[2], 
			   point[0] + r*(1 - Const), point[1] + r*(1 - Const), point[2],
			   point[0] + r, point[1], point[2],
			   
			   point[0] + b - r, point[1], point[2], 
			   point[0] + b + r*(Const - 1), point[1] + r*(1-Const), point[2],
				point[0] + b, point[1] + r, point[2], 
				point[0] + b, point[1] + H - Hh, point[2],
				
			   bP[0] + b/2 + a, bP[1] + bD/2 - R/2 - 
					Math.Sqrt(D * D / 4 - 0.0225 * b*b), point[2], 
				point[0] + b / 2 + Math.Sqrt(D*D / 4 - 0.0784 * R*R), 
				point[1] + H - 0.08 * R, point[2],
				point[0] + b/2, point[1] + H - 0.12 * R, point[2], 
				point[0] + b / 2 - Math.Sqrt(D * D / 4 - 0.0784 * R * R), 
				point[1] + H - 0.08 * R, point[2], 
				point[0] + b / 2 - Math.Sqrt(D*D / 4 - 0.0576 * R*R), 
				point[1] + H - 0.04 * R, point[2],
				point[0] + b / 2 - x, 
				point[1] + H, point[2], 

				point[0], point[1] + H, point[2]
			};

			// point now sits on the outer diameter. point3 traces the outer-ring part downward
			// from there: the upper ball arc sampled the same way, the cut at H, the right face
			// and both fillets.
			point[1] = bP[1] + bD/2;

			double[] point3 =
			{ 
				point[0], point[1] - r, point[2],
				   point[0], point[1] - H + Hh, point[2],
				   point[0] + b/2 - a, bP[1] + bD/2 - R/2 + Math.Sqrt(D * D / 4 - 0.0225 * b*b), point[2],
				   point[0] + b/2 - Math.Sqrt(D*D / 4 - 0.0784 * R*R), 
				   point[1] - H + 0.08 * R, point[2],
				   point[0] + b/2, point[1] - H + 0.12 * R, point[2],
				   point[0] + b/2 + Math.Sqrt(D*D / 4 - 0.0784 * R*R), 
				   point[1] - H + 0.08 * R, point[2],
					point[0] + b / 2 + Math.Sqrt(D*D / 4 - 0.0576 * R*R), 
					point[1] - H + 0.04 * R, point[2],
					point[0] + b / 2 + x, point[1] - H, point[2], 
					point[0] + b, point[1] - H, point[2], 
					point[0] + b, point[1] - r, point[2],
					point[0] + b + r*(Const-1), point[1] - r*(1 - Const), point[2],
					point[0] + b - r, point[1], point[2],
					point[0] + r, point[1], point[2],
					point[0] + r*(1 - Const), point[1] - r*(1-Const), point[2], 
					point[0], point[1] - r, point[2]
			};

			//Штриховка
			bCAD.setLineWidth(thinLineWidth);
			// ansi31 at angle 0 for the upper inner ring and π/2 for the upper outer ring. Each
			// mirrored boundary takes the other angle, so in each half the two rings are hatched
			// in opposite directions, and the lower half is the mirror image of the upper.
			id = bCAD.createHatch(point2, "ansi31", hatchScale, 0);
			idObject.Add(id);
			
			// point2 is reassigned to the mirrorX result, so the upper boundary has to be hatched
			// before this line.
			point2 = mirrorX( bP, point2);
			id = bCAD.createHatch(point2, "ansi31", hatchScale, Math.PI/2);
			idObject.Add(id);

			id = bCAD.createHatch(point3, "ansi31", hatchScale, Math.PI/2);
			idObject.Add(id);

			point3	= mirrorX( bP, point3);
			id = bCAD.createHatch(point3, "ansi31", hatchScale, 0);
			idObject.Add(id);
		}

		/// <summary>
		/// Simplified view reuses the 176000 series drawing with view code 2.
		/// </summary>
		private void draw26000KBearingsSimp(double[] bP, double d, double bD, double b, double r)
		{
			draw176000Bearings(bP, d, bD, b, r, 2);
		}

		/// <summary>
		/// Symbolic view goes through draw0000Bearings with view code 3.
		/// </summary>
		private void draw26000KBearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000Bearings(bP, d, bD, b, r, 3);
		}

		#region 36000 GOST 8338-75 8339-75 8328-75 8329-75 (2300, 2600)

		public virtual void draw236000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			// View 1 is full, 2 simplified, 3 symbolic; any other value returns without drawing.
			switch (view)
			{
				case 1: draw236000BearingsFull(bP, d, bD, b, r); return;   
				case 2: draw236000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw236000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		private void draw236000BearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			// The single row is placed from the centre line bP[0] + b/2 at width b/2, and mirrorY
			// about that point fills the other half. Example: bP[0] = 0, b = 40 draws the row at x
			// 20..40 and its mirror at 0..20.
			double[] point = {bP[0] + b/2, bP[1], bP[2] };
			draw36000BearingsFull(point, d, bD, b/2, r);
			mirrorY(point);
		}

		private void draw236000BearingsSimp(double[] bP, double d, double bD, double b, double r)
		{
			idObject.Clear();
			setSolidLine();

			double[] point = { bP[0], bP[1] + bD/2, bP[2] },
				point1;

			//Контур
			drawConturASimp(point, (bD - d) / 2, b, 0, 0, 0);
			// Both rows share one contour of full width b; no fillets are passed.
			double
				R = (bD - d) / 2,
				Dr = 0.5 * R,
				a = 0.5 * b;

			// Two circles of diameter Dr = 0.5·R are centred at quarter and three-quarter width (a
			// = b/2), at mid-height of the section. Example: R = 20, b = 40 gives radius 5 at x 10
			// and 30, y = d/2 + 10.
			point[0] = bP[0] + a/2;
			point[1] = bP[1] + d/2 + R/2;
			id = CyteRel.bCAD4.bCAD.createCircleA(point, Dr / 2);
			idObject.Add(id);
			point[0] += a;
			id = CyteRel.bCAD4.bCAD.createCircleA(point, Dr / 2);
			idObject.Add(id);
			
			// point moves to the circle tops, 0.6·Dr right of the right centre, so one line spans
			// both balls and runs 0.1·Dr past each. In the example it goes from x 4 to 36 at y =
			// d/2 + 15.
			point[0] += 0.6 * Dr;
			point[1] += Dr / 2;
			point1 = new double[] { bP[0] + a /2  - 0.6 * Dr, point[1], bP[2] };

			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			// Vertical line at the middle, x = b/2, from the top tangent down by Dr (d/2 + 15 to
			// d/2 + 5 in the example).
			point[0] = point1[0] = bP[0] + a;
			point1[1] -= Dr;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			//Зеркальное копирование
			mirrorX(bP);
		}

		private void draw236000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		public virtual void draw246000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			// Same dispatch and helpers as draw236000Bearings.
			switch (view)
			{
				case 1: draw236000BearingsFull(bP, d, bD, b, r); return;
				case 2: draw236000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw236000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		public virtual void draw266000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			// Same dispatch and helpers as draw236000Bearings.
			switch (view)
			{
				case 1: draw236000BearingsFull(bP, d, bD, b, r); return;
				case 2: draw236000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw236000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}


		#endregion

		#region 36000 GOST 8338-75 8339-75 8328-75 8329-75 (3300, 3600)

		public virtual void draw336000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw336000BearingsFull(bP, d, bD, b, r); return;
				case 2: draw336000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw336000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		private void draw336000BearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			// Unlike draw236000BearingsFull, the row is drawn at bP itself and the mirror about
			// bP[0] + b/2 supplies the right half. Which half is drawn directly and which is
			// mirrored is therefore swapped.
			double[] point = {bP[0] + b/2, bP[1], bP[2] };
			draw36000BearingsFull(bP, d, bD, b/2, r);
			mirrorY(point);
		}

		private void draw336000BearingsSimp(double[] bP, double d, double bD, double b, double r)
		{
			idObject.Clear();
			setSolidLine();

			double[] point = { bP[0], bP[1] + bD/2, bP[2] },
				point1;

			//Контур
			drawConturASimp(point, (bD - d) / 2, b, 0, 0, 0);
			double
				R = (bD - d) / 2,
				Dr = 0.5 * R,
				a = 0.5 * b;

			point[0] = bP[0] + a/2;
			point[1] = bP[1] + d/2 + R/2;
			id = CyteRel.bCAD4.bCAD.createCircleA(point, Dr / 2);
			idObject.Add(id);

			point[0] += a;
			id = CyteRel.bCAD4.bCAD.createCircleA(point, Dr / 2);
			idObject.Add(id);

			// Each ball gets its own top line of length 1.2·Dr: first the right one (3b/4 ±
			// 0.6·Dr), then the left (b/4 ± 0.6·Dr). In the example these span 24..36 and 4..16.
			point[0] += 0.6 * Dr;
			point[1] += Dr / 2;
			point1 = new double[] { bP[0] + 3*a/2  - 0.6 * Dr, point[1], bP[2] };

			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			point1[0] = bP[0] + a / 2 - 0.6*Dr;
			point[0] = bP[0] + a / 2 + 0.6 * Dr;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			// Ticks of height Dr hang from the outer ends of the two lines: x 4 here, and x 36 in
			// the next step for the example.
			point[0] = point1[0];
			point1[1] -= Dr;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			point[0] = point1[0] = bP[0] + 3*a / 2 + 0.6 * Dr;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			//Зеркальное копирование
			mirrorX(bP);
		}

		private void draw336000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		public virtual void draw346000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			// Same dispatch and helpers as draw336000Bearings.
			switch (view)
			{
				case 1: draw336000BearingsFull(bP, d, bD, b, r); return;
				case 2: draw336000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw336000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		public virtual void draw366000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			// Same dispatch and helpers as draw336000Bearings.
			switch (view)
			{
				case 1: draw336000BearingsFull(bP, d, bD, b, r); return;
				case 2: draw336000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw336000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}


		#endregion

		#region 036000 GOST 8338-75 8339-75 8328-75 8329-75 (4300, 4600)

		public virtual void draw436000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw436000BearingsFull(bP, d, bD, b, r); return;
				case 2: draw436000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw436000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		private void draw436000BearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			// The row is drawn at bP, and the second row comes from copyY(bP, point), whose points
			// are b/2 apart in x, instead of a mirror call.
			double[] point = {bP[0] + b/2, bP[1], bP[2] };
			draw36000BearingsFull(bP, d, bD, b/2, r);
			copyY(bP, point);
		}

		private void draw436000BearingsSimp(double[] bP, double d, double bD, double b, double r)
		{
			idObject.Clear();
			setSolidLine();

			double[] point = { bP[0], bP[1] + bD/2, bP[2] },
				point1;

			//Контур
			drawConturASimp(point, (bD - d) / 2, b, 0, 0, 0);
			double
				R = (bD - d) / 2,
				Dr = 0.5 * R,
				a = 0.5 * b;

			point[0] = bP[0] + a/2;
			point[1] = bP[1] + d/2 + R/2;
			id = CyteRel.bCAD4.bCAD.createCircleA(point, Dr / 2);
			idObject.Add(id);

			point[0] += a;
			id = CyteRel.bCAD4.bCAD.createCircleA(point, Dr / 2);
			idObject.Add(id);

			point[0] += 0.6 * Dr;
			point[1] += Dr / 2;
			point1 = new double[] { bP[0] + 3*a/2  - 0.6 * Dr, point[1], bP[2] };

			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			point1[0] = bP[0] + a / 2 - 0.6*Dr;
			point[0] = bP[0] + a / 2 + 0.6 * Dr;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			point[0] = point1[0];
			point1[1] -= Dr;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			// This tick is the only difference from the 336000 version. It sits at the left end of
			// the right ball's line, 3b/4 - 0.6·Dr (x 24 in the example, beside the tick at 4).
			point[0] = point1[0] = bP[0] + 3*a / 2 - 0.6*Dr;
			id = bCAD.createLine(point, point1);
			idObject.Add(id);

			//Зеркальное копирование
			mirrorX(bP);
		}

		private void draw436000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		public virtual void draw446000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			// Same dispatch and helpers as draw436000Bearings.
			switch (view)
			{
				case 1: draw436000BearingsFull(bP, d, bD, b, r); return;
				case 2: draw436000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw436000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		//466000 466100
		public virtual void draw466000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				// Covers 466000 and 466100 with the draw436000Bearings helpers.
				case 1: draw436000BearingsFull(bP, d, bD, b, r); return;
				case 2: draw436000BearingsSimp(bP, d, bD, b, r); return;
				case 3: draw436000BearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}


		#endregion

		#region 36000 Open GOST 8338-75 8339-75 8328-75 8329-75 11.08.001-73

		public virtual void draw236000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw236000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw236000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw236000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		private void draw236000KBearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			// Drawn at bP and mirrored about bP[0] + b/2, which is the draw336000BearingsFull
			// placement; the simplified view below likewise uses the 336000 helper.
			double[] point = {bP[0] + b/2, bP[1], bP[2] };         
			draw36000KBearingsFull(bP, d, bD, b/2, r);
			mirrorY(point);
		}        
		
		private void draw236000KBearingsSimp(double[] bP, double d, double bD, double b, double r)
		{
			draw336000BearingsSimp(bP, d, bD, b, r);
		}

		private void draw236000KBearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		public virtual void draw246000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw236000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw236000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw236000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		public virtual void draw266000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw236000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw236000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw236000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}


		#endregion

		#region 36000 Open GOST 8338-75 8339-75 8328-75 8329-75 11.08.001-73

		public virtual void draw336000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw336000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw336000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw336000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		private void draw336000KBearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			// Drawn at the centre point and mirrored there, which is the draw236000BearingsFull
			// placement; the simplified view below matches it with the 236000 helper.
			double[] point = {bP[0] + b/2, bP[1], bP[2] };
			draw36000KBearingsFull(point, d, bD, b/2, r);
			mirrorY(point);
		}

		private void draw336000KBearingsSimp(double[] bP, double d, double bD, double b, double r)
		{
			draw236000BearingsSimp(bP, d, bD, b, r);
		}

		private void draw336000KBearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		public virtual void draw346000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw336000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw336000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw336000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		public virtual void draw366000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw336000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw336000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw336000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}


		#endregion

		#region 36000 Open GOST 8338-75 8339-75 8328-75 8329-75 11.08.001-73

		public virtual void draw436000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw436000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw436000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw436000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		private void draw436000KBearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			// Same copyY placement as draw436000BearingsFull, built on the K single-row drawing.
			double[] point = {bP[0] + b/2, bP[1], bP[2] };
			draw36000KBearingsFull(bP, d, bD, b/2, r);
			copyY(bP, point);
		}

		private void draw436000KBearingsSimp(double[] bP, double d, double bD, double b, double r)
		{
			// Reuses the 436000 simplified drawing unchanged.
			draw436000BearingsSimp(bP, d, bD, b, r);
		}

		private void draw436000KBearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		public virtual void draw446000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw436000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw436000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw436000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}

		public virtual void draw466000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw436000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw436000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw436000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}
		
		
		#endregion

		#region 56000K посадочный 5338-76

		public virtual void draw56000KBearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			// View codes map to the 56000K Full, Simp and Symb helpers; any other code draws
			// nothing.
			switch (view)
			{
				case 1: draw56000KBearingsFull(bP, d, bD, b, r); return;
				case 2: draw56000KBearingsSimp(bP, d, bD, b, r); return;
				case 3: draw56000KBearingsSymb(bP, d, bD, b, r); return;
				default: return;
			}
		}
		#endregion
	}
}
