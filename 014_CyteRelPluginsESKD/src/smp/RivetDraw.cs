/*
 * Draws rivet symbols into the bCAD drawing for four head shapes (button, countersunk, round-top
 * countersunk, flat) in one of four views. Each public draw method sets a solid line, clears
 * idObject, copies the base point and switches on the view constant. Private helpers build lines,
 * polylines, arcs and circles around that point, storing each new entity in the shared id field
 * and appending it to idObject, so after a call idObject holds that rivet's entities. Each head
 * helper has a Rot twin that mirrors it vertically; the Rot twin draws the closing head at bP[1] -
 * l1.
 */
using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using Controls;

namespace CyteRel.Plugins.ESKD.smp
{
	////////////заклепки/////////////

	public class RivetDraw : DrawObject
	{
		/// <summary>
		/// View selectors for the public methods; any other value clears idObject and draws
		/// nothing.
		/// </summary>
		public const int FRONT_FULL_VIEW = 1;
		public const int FRONT_HEAD_VIEW = 2;
		public const int TOP_VIEW= 3;
		public const int HEAD_VIEW = 4;
		public RivetDraw(double lineWidth, double thinLineWidth, int color)
			: base(lineWidth, thinLineWidth, color)
		{
		}
		
		/// <summary>
		/// Draws a horizontal segment of the given length centred on bP.
		/// </summary>
		private void drawLine(double[] bP, double length)
		{
			double[] a = {bP[0]-length/2, bP[1], bP[2]};
			double[] b = { bP[0]+length/2, bP[1], bP[2]};
			id = bCAD.createLine(a,b);
			idObject.Add(id);
		}
		/// <summary>
		/// Draws a polyline through four vertices: the two ends of the bW-wide base at bP[1] and
		/// the two ends of the tW-wide side at bP[1]+h. A negative h puts the tW side below the
		/// base.
		/// </summary>
		private void drawTrapezium(double[] bP, double tW, double bW, double h)
		{
			double h1 = tW/2;
			double h2 = bW/2;
			double[] vertices = {  bP[0]-h1,    bP[1]+h,    bP[2],
								   bP[0]-h2,    bP[1],      bP[2],
								   bP[0]+h2,    bP[1],      bP[2],
								   bP[0]+h1,    bP[1]+h,    bP[2]    };
			id = bCAD.createPLine(vertices);
			idObject.Add(id);
		}
		/// <summary>
		/// Draws an arc whose chord is the width-long segment centred on bP, bulging upward. r is
		/// raised to width/2 so Acos and Sqrt stay defined. Example: r=5, width=8 gives depth=3 and
		/// angle≈0.6435 rad; the centre sits 3 below bP, so the ends fall at bP[0]±4 on bP[1] and
		/// the crown 2 above it.
		/// </summary>
		private void drawArc(double[] bP, double r, double width)
		{
			if (width/2 > r) r = width/2;
			double angle = Math.Acos(width/2/r);
			double depth = Math.Sqrt(r*r-width*width/4);
			double[] c = {bP[0], bP[1]-depth, bP[2]};
			id = bCAD.createArcA(c, r, angle, Math.PI-angle);
			idObject.Add(id);
		}
		/// <summary>
		/// Mirror of drawArc: the centre sits depth above bP and the arc runs from π+angle to
		/// -angle, bulging downward.
		/// </summary>
		private void drawRotArc(double[] bP, double r, double width)
		{
			if (width/2 > r) r = width/2;
			double angle = Math.Acos(width/2/r);
			double depth = Math.Sqrt(r*r-width*width/4);
			double[] c = {bP[0], bP[1]+depth, bP[2]};
			id = bCAD.createArcA(c, r, Math.PI+angle, -angle);
			idObject.Add(id);
		}
		private void drawTop(double[] bP, double d)
		{
			id = bCAD.createCircleA(bP, d/2);
			idObject.Add(id);
		}
		/// <summary>
		/// Draws the two shank sides at x = bP[0]±d/2, from bP[1] down to bP[1]-l.
		/// </summary>
		private void drawStick(double[] bP, double d, double l)
		{
			double[] p1 = {bP[0]-d/2, bP[1], bP[2]};
			double[] p2 = {bP[0]-d/2, bP[1]-l, bP[2]};
			id = bCAD.createLine(p1,p2);
			idObject.Add(id);
			// Moves both endpoints right by d to draw the right side.
			p1[0] = p2[0] += d;
			id = bCAD.createLine(p1,p2);
			idObject.Add(id);
		}

		private void drawButtonHead(double[] bP, double d, double r)
		{
			drawArc(bP, r, d);
			drawLine(bP, d);
		}
		private void drawRotButtonHead(double[] bP, double d, double r)
		{
			drawRotArc(bP, r, d);
			drawLine(bP, d);
		}
		/// <summary>
		/// Head occupying bP[1]-h to bP[1]. hp is the cone height that widens d to d1 at the given
		/// included angle. Example: d=4, d1=8, angle=90 gives hp=2. hp is capped at h; any
		/// remainder h-hp is drawn as a straight d1-wide band. The top edge line is drawn at bP[1].
		/// </summary>
		private void drawCountersunkHead(double[] bP, double d, double d1, double h, double angle)
		{
			angle = drarebex.geom.Vectmatr.DegToRad(angle);
			double hp = (d1-d) / 2 / Math.Tan(angle/2);
			double[] p = {bP[0], bP[1]-h, bP[2]};
			if (hp > h) hp = h;
			drawTrapezium(p, d1, d, hp);
			p[1] += hp;
			if (hp != h)
				drawTrapezium(p, d1, d1, h - hp);
			p[1] = bP[1];
			drawLine(p, d1);
		}
		private void drawRotCountersunkHead(double[] bP, double d, double d1, double h, double angle)
		{
			angle = drarebex.geom.Vectmatr.DegToRad(angle);
			double hp = (d1-d) / 2 / Math.Tan(angle/2);
			double[] p = {bP[0], bP[1]+h, bP[2]};
			if (hp > h) hp = h;
			drawTrapezium(p, d1, d, -hp);
			p[1] -= hp;
			if (hp != h)
				drawTrapezium(p, d1, d1, -h + hp);
			p[1] = bP[1];
			drawLine(p, d1);
		}
		/// <summary>
		/// h1 is passed through but not used by this method; the head's top is an arc of radius r
		/// over the d1 chord at bP.
		/// </summary>
		private void drawRoundTopCountersunkHead(double[] bP, double d, double d1, double h, double h1, double r, double angle)
		{
			drawCountersunkHead(bP, d, d1, h, angle);
			drawArc(bP, r, d1);
		}
		private void drawRotRoundTopCountersunkHead(double[] bP, double d, double d1, double h, double h1, double r, double angle)
		{
			drawRotCountersunkHead(bP, d, d1, h, angle);
			drawRotArc(bP, r, d1);
		}

		/// <summary>
		/// Flat head with 15° sides and rounded top corners of radius r. h1 is the height of the
		/// sloped part, where each corner arc starts; l1 is the inset of its top edge. At 15° each
		/// arc meets a trapezium corner at bP[1]+h1, and at 90° it reaches the top at bP[1]+h. The
		/// top line joins the two arc tops.
		/// </summary>
		private void drawFlatHead(double[] bP, double d, double h, double r)
		{
			double hp = r*Math.Sin(drarebex.geom.Vectmatr.DegToRad(15)); //высота дуги
			double h1 = h - r + hp;
			double l1 = h1 * Math.Tan(drarebex.geom.Vectmatr.DegToRad(15));
			double dp = d - 2*l1;
			drawTrapezium(bP, dp, d, h1);
			double x = r * Math.Cos(drarebex.geom.Vectmatr.DegToRad(15));
			double[] p = {bP[0]+d/2-x-l1, bP[1]+h-r, bP[2]};
			id = bCAD.createArcA(p, r, drarebex.geom.Vectmatr.DegToRad(15), Math.PI/2);
			idObject.Add(id);
			p[0] = bP[0]-d/2+x+l1;
			id = bCAD.createArcA(p, r, Math.PI/2, Math.PI-drarebex.geom.Vectmatr.DegToRad(15));
			idObject.Add(id);
			p[0] = bP[0];
			p[1] = bP[1]+h;
			drawLine(p, d-2*l1-2*x);
		}

		/// <summary>
		/// Mirror of drawFlatHead below bP, with arcs from 270° to -15° and from 195° to 270°.
		/// </summary>
		private void drawRotFlatHead(double[] bP, double d, double h, double r)
		{
			double hp = r*Math.Sin(drarebex.geom.Vectmatr.DegToRad(15)); //высота дуги
			double h1 = h - r + hp;
			double l1 = h1 * Math.Tan(drarebex.geom.Vectmatr.DegToRad(15));
			double dp = d - 2*l1;
			drawTrapezium(bP, dp, d, -h1);
			double x = r * Math.Cos(drarebex.geom.Vectmatr.DegToRad(15));
			double[] p = {bP[0]+d/2-x-l1, bP[1]-h+r, bP[2]};
			id = bCAD.createArcA(p, r, drarebex.geom.Vectmatr.DegToRad(270), -drarebex.geom.Vectmatr.DegToRad(15));
			idObject.Add(id);
			p[0] = bP[0]-d/2+x+l1;
			id = bCAD.createArcA(p, r, drarebex.geom.Vectmatr.DegToRad(195), drarebex.geom.Vectmatr.DegToRad(270));
			idObject.Add(id);
			p[0] = bP[0];
			p[1] = bP[1]-h;
			drawLine(p, d-2*l1-2*x);
		}

		public virtual void drawButtonRivet(double[] bP, double d, double d1, double r, double l1, int view)
		{
			setSolidLine();
			idObject.Clear();
			// Works on a copy, so the caller's bP array is not changed.
			double[] p = {bP[0],bP[1],bP[2]};
			switch (view)
			{
				case FRONT_FULL_VIEW: //полный вид спереди
					drawButtonHead(p,d1,r);
					drawStick(p,d,l1);
					p[1] -= l1;
					drawRotButtonHead(p,d1,r);
					p[1] += l1;
					break;
				case FRONT_HEAD_VIEW:
					drawButtonHead(p,d1,r);
					p[1] -= l1;
					drawRotButtonHead(p,d1,r);
					p[1] += l1;
					break;
				case TOP_VIEW://вид сверху
					drawTop(p,d1);
					break;
				case HEAD_VIEW://вид головки справа
					drawButtonHead(p,d1,r);
					break;
			}
		}
		public virtual void drawCountersunkRivet(double[] bP, double d, double d1, double h, double angle, double l1, int view)
		{
			setSolidLine();
			idObject.Clear();
			double[] p = {bP[0],bP[1],bP[2]};
			switch (view)
			{
				case FRONT_FULL_VIEW: //полный вид спереди
					drawCountersunkHead(p,d,d1,h,angle);
					// The shank starts under the head and is shortened by both head heights, so it
					// ends at bP[1]-l1+h. That is the top of the mirrored head drawn at bP[1]-l1.
					p[1] -= h;
					drawStick(p,d,l1-2*h);
					p[1] = bP[1] - l1;
					drawRotCountersunkHead(p,d,d1,h,angle);
					break;
				case FRONT_HEAD_VIEW:
					break;
				case TOP_VIEW://вид сверху
					drawTop(p,d1);
					break;
				case HEAD_VIEW://вид головки справа
					drawCountersunkHead(p,d,d1,h,angle);
					break;
			}
		}
		public virtual void drawRoundTopCountersunkRivet(double[] bP, double d, double d1, double h, double h1, double r, double angle, double l1, int view)
		{
			setSolidLine();
			idObject.Clear();
			double[] p = {bP[0],bP[1],bP[2]};
			switch (view)
			{
				case FRONT_FULL_VIEW: //полный вид спереди
					drawRoundTopCountersunkHead(p,d,d1,h,h1,r,angle);
					p[1] -= h;
					drawStick(p,d,l1-2*h);
					p[1] = bP[1] - l1;
					drawRotRoundTopCountersunkHead(p,d,d1,h,h1,r,angle);
					break;
				case FRONT_HEAD_VIEW:
					drawButtonHead(p,d1,r);
					p[1] -= l1;
					drawRotButtonHead(p,d1,r);
					break;
				case TOP_VIEW://вид сверху
					drawTop(p,d1);
					break;
				case HEAD_VIEW://вид головки справа
					drawRoundTopCountersunkHead(p,d,d1,h,h1,r,angle);
					break;
			}
		}
		public virtual void drawFlatRivet(double[] bP, double d, double d1, double h, double r, double l1, int view)
		{
			setSolidLine();
			idObject.Clear();
			double[] p = {bP[0],bP[1],bP[2]};
			switch (view)
			{
				case FRONT_FULL_VIEW: //полный вид спереди
					drawFlatHead(p,d1,h,r);
					drawStick(p,d,l1);
					p[1] = bP[1]-l1;
					drawRotFlatHead(p,d1,h,r);
					break;
				case FRONT_HEAD_VIEW:
					drawFlatHead(p,d1,h,r);
					p[1] -= l1;
					drawRotFlatHead(p,d1,h,r);
					break;
				case TOP_VIEW://вид сверху
					drawTop(p,d1);
					break;
				case HEAD_VIEW://вид головки справа
					drawFlatHead(p,d1,h,r);
					break;
			}
		}
	}
}
