/*
 * Draws two bearing series, Sh and ShS, as two-dimensional entities through the bCAD API. The
 * public entry methods take a view code and dispatch on it: 1 is the full section, 2 the
 * simplified view and 3 the symbolic view. Any other code draws nothing. The ShS series reuses the
 * Sh drawing for views 2 and 3. Each drawing method clears the shared idObject list, then adds
 * every entity's id to it through the shared id field. All geometry is built above bP's y
 * coordinate (offsets +d/2, +d1/2, +bD/2), and mirrorX is then called with bP for the other half.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;
namespace CyteRel.Plugins.ESKD.smp
{
public partial class Bearings : DrawObject
{
	/// <summary>
	/// Symbolic Sh view: a closed stepped outline plus two diagonals across it. For example, with
	/// bP=(0,0,0), d=20, d1=30, bD=40, b=10 and c=4, the outline is
	/// (0,10),(0,15),(3,15),(3,20),(7,20),(7,15),(10,15),(10,10) and back to (0,10). The diagonals
	/// run (0,10)-(7,20) and (10,10)-(3,20).
	/// </summary>
	private void drawShBearingsSymb(double[] bP, double d, double d1, double bD, double b, double c, double r)
	{
		// Clearing first keeps idObject limited to entities created by this call, which the
		// mirrorX call at the end works from.
		idObject.Clear();
		setSolidLine();

		// Flat x,y,z triples; the last point repeats the first so the polyline closes on itself.
		double[] p = { bP[0], bP[1] + d / 2, bP[2],
		               bP[0], bP[1] + d1 / 2, bP[2],
		               bP[0] + ( b - c ) / 2, bP[1] + d1 / 2, bP[2],
		               bP[0] + ( b - c ) / 2, bP[1] + bD / 2, bP[2],
		               bP[0] + ( b - c ) / 2 + c, bP[1] + bD / 2, bP[2],
		               bP[0] + ( b - c ) / 2 + c, bP[1] + d1 / 2, bP[2],
		               bP[0] + b, bP[1] + d1 / 2, bP[2],
		               bP[0] + b, bP[1] + d / 2, bP[2],
		               bP[0], bP[1] + d / 2, bP[2] };
		id = bCAD.createPLine(p);
		idObject.Add(id);
		double[] ptStart = new double[3] { bP[0], bP[1] + d / 2, bP[2] };
		double[] ptEnd = new double[3] { bP[0] + ( b - c ) / 2 + c, bP[1] + bD / 2, bP[2] };
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		// ptEnd moves back by c to x=(b-c)/2 and ptStart forward by b, so the second diagonal is
		// the first reflected about the middle of width b.
		ptEnd[0] -= c;
		ptStart[0] += b;
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		mirrorX(bP);
	}

	/// <summary>
	/// Views 2 and 3 of ShS are drawn by drawShBearings, so those two views look the same for both
	/// series.
	/// </summary>
	public virtual void drawShSBearings(double[] bP, double d, double d1, double bD, double b, double c, double r, int view)
	{
		switch ( view )
		{
			case 1:
				drawShSBearingsFull(bP, d, d1, bD, b, c, r);
				break;

			case 2:
				drawShSBearingsSimp(bP, d, d1, bD, b, c, r);
				break;

			case 3:
				drawShSBearingsSymb(bP, d, d1, bD, b, c, r);
				break;
		}
	}

	/// <summary>
	/// Full ShS section: an outer ring whose top follows a big arc, a middle part of width c rising
	/// to bD/2, a section mark, and ansi31 hatches. The hatch outlines approximate the drawn arcs
	/// with sampled points.
	/// </summary>
	private void drawShSBearingsFull(double[] bP, double d, double d1, double bD, double b, double c, double r)
	{
		idObject.Clear();
		setSolidLine();

		// Corner rounding for outer big circle
		double r1 = 0.05 * b;

		// Radius of outer big circle end arcs
		double rArc = Math.Sqrt(d1 * d1 + b * b) / 2;

		// Angle between box center and end of outer big circle
		double alfa = Math.Asin(b / 2 / rArc);

		// Angle between rectangle center and end of inner big circle empty space
		double cornerX = Math.Sqrt(r1 * r1 * 0.96);
		// cornerX = r1·√0.96 ≈ 0.98·r1, which makes cos(gamma) = √(1−0.96) = 0.2 exactly. beta is
		// the angle at which the big arc is cut for the notch. rArc is the distance from
		// (bP[0]+b/2, bP[1]) to the corners (bP[0], bP[1]+d1/2): with b=10 and d1=20,
		// rArc=√500/2≈11.18 and alfa≈26.6°.
		double beta = Math.Asin(cornerX / rArc);

		//Drawing of outer big circle left and right endings first
		double gamma = Math.Asin(cornerX / r1);

		//Set 3 coordinates
		double[] p1 = new double[] { bP[0] + b / 2 - rArc * Math.Sin(beta), bP[1] + rArc * Math.Cos(beta), bP[2] };
		//Set middle coordinates
		double[] p2 = new double[] { bP[0] + b / 2, bP[1] + rArc * Math.Cos(beta) - 0.8 * r1, bP[2] };
		//Set last coordinates
		double[] p3 = new double[] { bP[0] + b / 2 + rArc * Math.Sin(beta), bP[1] + rArc * Math.Cos(beta), bP[2] };
		// A chord of half-width cornerX with a sagitta of 0.8·r1 lies on a circle of radius
		// (0.96·r1²+0.64·r1²)/(1.6·r1) = r1. So an arc of radius r1 around p4 meets the big arc's
		// gap ends, with its centre 0.2·r1 above the chord.
		double[] p4;
		p4 = getArcCenter(p1, p2, p3);
		// Only the returned y is kept; x is forced onto the middle of width b.
		p4[0] = bP[0] + b / 2;
		// Angles are measured around −π/2, so this is the lower part of the notch circle, ending
		// at ±cornerX, 0.2·r1 below its centre.
		id = bCAD.createArcA(p4, r1, -Math.PI / 2 - gamma, -Math.PI / 2 + gamma);
		idObject.Add(id);

		//Drawing of outer big circle part
		bP[0] += b / 2;
		// bP is the caller's array and is shifted in place so the arcs centre on the middle of
		// width b. It must be shifted back before any later coordinate is taken from bP.
		id = bCAD.createArcA(bP, rArc, Math.PI / 2 - alfa, Math.PI / 2 - beta);
		idObject.Add(id);
		id = bCAD.createArcA(bP, rArc, Math.PI / 2 + beta, Math.PI / 2 + alfa);
		idObject.Add(id);
		//Returns coordinate to original
		bP[0] -= b / 2;

		//Drawing of big circle rectangle
		double[] ptStart = new double[3] { bP[0], bP[1] + d1 / 2, bP[2] };
		double[] ptEnd = new double[3] { bP[0], bP[1] + d / 2, bP[2] };
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		// Chained assignment moves both ends to the right side, x = bP[0]+b.
		ptStart[0] = ptEnd[0] += b;
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		// The bottom edge at d/2 is split by a 2·cornerX gap for the inner notch and shortened by
		// r at each end for the fillets.
		ptStart[0] = bP[0] + r;
		ptEnd[0] = bP[0] + b / 2 - cornerX;
		ptEnd[1] = ptStart[1] = bP[1] + d / 2;
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		ptEnd[0] += 2 * cornerX;
		ptStart[0] += b - 2 * r;
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		// Both fillet centres sit r above d/2 and r in from each side; the arcs cover the
		// lower-left and lower-right quadrants.
		ptEnd[0] = ptStart[0];
		ptStart[0] -= b - 2 * r;
		ptStart[1] = ptEnd[1] += r;
		id = bCAD.createArcA(ptStart, r, Math.PI, 3 * Math.PI / 2);
		idObject.Add(id);
		id = bCAD.createArcA(ptEnd, r, 3 * Math.PI / 2, 0);
		idObject.Add(id);

		//Drawing of inner big circle last
		//Set start coordinates
		p1[0] = bP[0] + b / 2 - cornerX;
		//Set middle coordinates
		p2[0] = bP[0] + b / 2;
		//Set end coordinates
		p3[0] = bP[0] + b / 2 + cornerX;
		// The same sagitta trick as above gives a radius-r1 circle whose centre is 0.2·r1 below
		// d/2; the upper arc bulges into the ring.
		p3[1] = p1[1] = bP[1] + d / 2;
		p2[1] = p1[1] + 0.8 * r1;
		double[] p5 = getArcCenter(p1, p2, p3);
		p5[0] = bP[0] + b / 2;
		id = bCAD.createArcA(p5, r1, Math.PI / 2 - gamma, Math.PI / 2 + gamma);
		idObject.Add(id);

		//Drawing of big circle small one
		double arrowLength = bP[1] + Math.Sqrt(rArc * rArc - c * c / 4);
		ptStart[1] = arrowLength;
		ptEnd[1] = bP[1] + bD / 2 - r;
		ptStart[0] = ptEnd[0] = bP[0] + ( b - c ) / 2;
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		ptStart[0] = ptEnd[0] += c;
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		// The top edge runs between (b-c)/2+r and (b-c)/2+c−r, leaving room for the two top
		// fillets centred r below bD/2.
		ptStart[1] = ptEnd[1] = bP[1] + bD / 2;
		ptEnd[0] -= r;
		ptStart[0] -= c - r;
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		ptStart[1] = ptEnd[1] -= r;
		id = bCAD.createArcA(ptStart, r, Math.PI / 2, Math.PI);
		idObject.Add(id);
		id = bCAD.createArcA(ptEnd, r, 0, Math.PI / 2);
		idObject.Add(id);

		// Only entities created before this point are followed by the mirrorX(bP) call; the
		// section mark and hatches are drawn after it.
		mirrorX(bP);

		//Draw Sectional P

		double radiusArrow = 1.03 * rArc;
		double alfaArrow = Math.Asin(c / 2 / radiusArrow);
		double betaArrow = Math.Asin(c / 4 / radiusArrow);
		bP[0] += b / 2;
		id = bCAD.createArcA(bP, radiusArrow, Math.PI / 2 - alfaArrow, Math.PI / 2 + betaArrow);
		idObject.Add(id);
		bP[0] -= b / 2;
		// arrowY is the height of the section arc at x offset c/4, where the horizontal stroke
		// from −c/2 to −c/4 joins it.
		double arrowY = bP[1] + Math.Sqrt(radiusArrow * radiusArrow - c * c / 16);
		ptStart[1] = ptEnd[1] = arrowY;
		ptEnd[0] = bP[0] + b / 2 - 0.25 * c;
		ptStart[0] = ptEnd[0] - 0.25 * c;
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		ptStart[0] = ptEnd[0];
		// The vertical tick at −c/4 runs from the big arc's height to arrowY.
		ptStart[1] = bP[1] + rArc * Math.Cos(betaArrow);
		id = bCAD.createLine(ptStart, ptEnd);
		idObject.Add(id);
		ptStart[0] = bP[0] + b / 2;
		ptStart[1] = bP[1];
		// Lower counterpart of the big arc, centred at bP[1] and spanning the same ±alfa as the
		// upper arc.
		id = bCAD.createArcA(ptStart, rArc, -Math.PI / 2 - alfa, -Math.PI / 2 + alfa);
		idObject.Add(id);

		//Draw lines to build better hatches
		ptStart[1] = bP[1] + d / 2;
		// bSection1 outlines the ring section clockwise from the left fillet. It samples the big
		// arc at quarter steps of alfa and the notch arcs at third steps of gamma, skipping the
		// cut between them.
		ptStart[0] = bP[0];

		// cos π/4 equals sin π/4 ≈ 0.7071, so each fillet's 45° midpoint lies r·(1−0.7071) ≈
		// 0.293·r in from both edges.
		double sinPi4 = drarebex.geom.Const.cosM_Pi_4;
		//bSection1
		double[] bSection1 = new double[]
		                     {
			                     ptStart[0] + r, ptStart[1], ptStart[2],
			                     ptStart[0] + r * ( 1 - sinPi4 ),
			                     ptStart[1] + r * ( 1 - sinPi4 ),
			                     ptStart[2],
			                     ptStart[0], ptStart[1] + r,
			                     ptStart[2],
			                     ptStart[0],
			                     ptStart[1] + ( d1 - d ) / 2,
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     rArc * Math.Sin( 3 * alfa / 4 ),
			                     bP[1] + rArc * Math.Cos( 3 * alfa / 4 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     rArc * Math.Sin( 2 * alfa / 4 ),
			                     bP[1] + rArc * Math.Cos( 2 * alfa / 4 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     rArc * Math.Sin( 1 * alfa / 4 ),
			                     bP[1] + rArc * Math.Cos( 1 * alfa / 4 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     r1 * Math.Sin( 3 * gamma / 3 ),
			                     p4[1] - r1 * Math.Cos( 3 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     r1 * Math.Sin( 2 * gamma / 3 ),
			                     p4[1] - r1 * Math.Cos( 2 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     r1 * Math.Sin( 1 * gamma / 3 ),
			                     p4[1] - r1 * Math.Cos( 1 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     r1 * Math.Sin( 0 * gamma / 3 ),
			                     p4[1] - r1 * Math.Cos( 0 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     r1 * Math.Sin( 1 * gamma / 3 ),
			                     p4[1] - r1 * Math.Cos( 1 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     r1 * Math.Sin( 2 * gamma / 3 ),
			                     p4[1] - r1 * Math.Cos( 2 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     r1 * Math.Sin( 3 * gamma / 3 ),
			                     p4[1] - r1 * Math.Cos( 3 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     rArc * Math.Sin( 1 * alfa / 4 ),
			                     bP[1] + rArc * Math.Cos( 1 * alfa / 4 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     rArc * Math.Sin( 2 * alfa / 4 ),
			                     bP[1] + rArc * Math.Cos( 2 * alfa / 4 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     rArc * Math.Sin( 3 * alfa / 4 ),
			                     bP[1] + rArc * Math.Cos( 3 * alfa / 4 ),
			                     ptStart[2],
			                     ptStart[0] + b,
			                     ptStart[1] + ( d1 - d ) / 2,
			                     ptStart[2],
			                     ptStart[0] + b,
			                     ptStart[1] + r,
			                     ptStart[2],
			                     ptStart[0] + b - r * ( 1 - sinPi4 ),
			                     ptStart[1] + r * ( 1 - sinPi4 ),
			                     ptStart[2],
			                     ptStart[0] + b - r,
			                     ptStart[1],
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     r1 * Math.Sin( 3 * gamma / 3 ),
			                     p5[1] + r1 * Math.Cos( 3 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     r1 * Math.Sin( 2 * gamma / 3 ),
			                     p5[1] + r1 * Math.Cos( 2 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     r1 * Math.Sin( 1 * gamma / 3 ),
			                     p5[1] + r1 * Math.Cos( 1 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 +
			                     r1 * Math.Sin( 0 * gamma / 3 ),
			                     p5[1] + r1 * Math.Cos( 0 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     r1 * Math.Sin( 1 * gamma / 3 ),
			                     p5[1] + r1 * Math.Cos( 1 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     r1 * Math.Sin( 2 * gamma / 3 ),
			                     p5[1] + r1 * Math.Cos( 2 * gamma / 3 ),
			                     ptStart[2],
			                     ptStart[0] + b / 2 -
			                     r1 * Math.Sin( 3 * gamma / 3 ),
			                     p5[1] + r1 * Math.Cos( 3 * gamma / 3 ),
			                     ptStart[2]
		                     };

		//bSection2
		ptStart[1] = bP[1] + bD / 2;
		ptStart[0] = bP[0] + ( b - c ) / 2;
		// bSection2 covers only the part of the middle piece above the section arc. Its left side
		// ends at arrowY, then the outline follows the stroke to −c/4 and the radiusArrow samples
		// up to +c/2.
		double[] bSection2 = new double[]
		                     {
			                     ptStart[0] + r, ptStart[1],
			                     ptStart[2],
			                     ptStart[0] + r * ( 1 - sinPi4 ),
			                     ptStart[1] - r * ( 1 - sinPi4 ),
			                     ptStart[2],
			                     ptStart[0], ptStart[1] - r,
			                     ptStart[2],
			                     ptStart[0], arrowY,
			                     ptStart[2],
			                     bP[0] + b / 2 -
			                     radiusArrow * Math.Sin( 3 * betaArrow / 3 ),
			                     bP[1] + radiusArrow * Math.Cos( 3 * betaArrow / 3 ),
			                     ptStart[2],
			                     bP[0] + b / 2 -
			                     radiusArrow * Math.Sin( 2 * betaArrow / 3 ),
			                     bP[1] + radiusArrow * Math.Cos( 2 * betaArrow / 3 ),
			                     ptStart[2],
			                     bP[0] + b / 2 -
			                     radiusArrow * Math.Sin( 1 * betaArrow / 3 ),
			                     bP[1] + radiusArrow * Math.Cos( 1 * betaArrow / 3 ),
			                     ptStart[2],
			                     bP[0] + b / 2 -
			                     radiusArrow * Math.Sin( 0 * alfaArrow / 4 ),
			                     bP[1] + radiusArrow * Math.Cos( 0 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 +
			                     radiusArrow * Math.Sin( 1 * alfaArrow / 4 ),
			                     bP[1] + radiusArrow * Math.Cos( 1 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 +
			                     radiusArrow * Math.Sin( 2 * alfaArrow / 4 ),
			                     bP[1] + radiusArrow * Math.Cos( 2 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 +
			                     radiusArrow * Math.Sin( 3 * alfaArrow / 4 ),
			                     bP[1] + radiusArrow * Math.Cos( 3 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 +
			                     radiusArrow * Math.Sin( 4 * alfaArrow / 4 ),
			                     bP[1] + radiusArrow * Math.Cos( 4 * alfaArrow / 4 ),
			                     ptStart[2],
			                     ptStart[0] + c, ptStart[1] - r,
			                     ptStart[2],
			                     ptStart[0] + c - r * ( 1 - sinPi4 ),
			                     ptStart[1] - r * ( 1 - sinPi4 ),
			                     ptStart[2],
			                     ptStart[0] + c - r,
			                     ptStart[1],
			                     ptStart[2]
		                     };

		//bSection3
		double[] bSection3 = new double[]
		                     {
			                     ptStart[0] + r, ptStart[1],
			                     ptStart[2],
			                     ptStart[0] + r * ( 1 - sinPi4 ),
			                     ptStart[1] - r * ( 1 - sinPi4 ),
			                     ptStart[2],
			                     ptStart[0], ptStart[1] - r,
			                     ptStart[2],
			                     ptStart[0], arrowLength,
			                     ptStart[2],
			                     bP[0] + b / 2 -
			                     rArc * Math.Sin( 3 * alfaArrow / 4 ),
			                     bP[1] + rArc * Math.Cos( 3 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 -
			                     rArc * Math.Sin( 2 * alfaArrow / 4 ),
			                     bP[1] + rArc * Math.Cos( 2 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 -
			                     rArc * Math.Sin( 1 * alfaArrow / 4 ),
			                     bP[1] + rArc * Math.Cos( 1 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 -
			                     rArc * Math.Sin( 0 * alfaArrow / 4 ),
			                     bP[1] + rArc * Math.Cos( 0 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 +
			                     rArc * Math.Sin( 1 * alfaArrow / 4 ),
			                     bP[1] + rArc * Math.Cos( 1 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 +
			                     rArc * Math.Sin( 2 * alfaArrow / 4 ),
			                     bP[1] + rArc * Math.Cos( 2 * alfaArrow / 4 ),
			                     ptStart[2],
			                     bP[0] + b / 2 +
			                     rArc * Math.Sin( 3 * alfaArrow / 4 ),
			                     bP[1] + rArc * Math.Cos( 3 * alfaArrow / 4 ),
			                     ptStart[2],
			                     ptStart[0] + c, arrowLength,
			                     ptStart[2],
			                     ptStart[0] + c, ptStart[1] - r,
			                     ptStart[2],
			                     ptStart[0] + c - r * ( 1 - sinPi4 ),
			                     ptStart[1] - r * ( 1 - sinPi4 ),
			                     ptStart[2],
			                     ptStart[0] + c - r,
			                     ptStart[1],
			                     ptStart[2]
		                     };

		//Set all lines into the hatches
		CyteRel.bCAD4.bCAD.setLineWidth(thinLineWidth);
		// The thin line width set above stays in effect after this method returns.
		id = bCAD.createHatch(bSection1, "ansi31", hatchScale, 0);
		idObject.Add(id);
		id = bCAD.createHatch(bSection2, "ansi31", hatchScale, 0);
		idObject.Add(id);
		// bSection3, which reaches down to the big arc at arrowLength, is hatched only in mirrored
		// form. Mirrored outlines use a hatch rotation of π/2 instead of 0, so the pattern
		// direction differs between the two halves.
		bSection1 = mirrorX(bP, bSection1);
		id = bCAD.createHatch(bSection1, "ansi31", hatchScale, Math.PI / 2);
		idObject.Add(id);
		bSection3 = mirrorX(bP, bSection3);
		id = bCAD.createHatch(bSection3, "ansi31", hatchScale, Math.PI / 2);
		idObject.Add(id);
	}

	/// <summary>
	/// Delegates to the Sh series with view code 2.
	/// </summary>
	private void drawShSBearingsSimp(double[] bP, double d, double d1, double bD, double b, double c, double r)
	{
		drawShBearings(bP, d, d1, bD, b, c, r, 2);
	}

	/// <summary>
	/// Delegates to the Sh series with view code 3.
	/// </summary>
	private void drawShSBearingsSymb(double[] bP, double d, double d1, double bD, double b, double c, double r)
	{
		drawShBearings(bP, d, d1, bD, b, c, r, 3);
	}

	/// <summary>
	/// The ShS_K series uses the same view codes; any other value draws nothing.
	/// </summary>
	public virtual void drawShS_KBearings(double[] bP, double d, double d1, double bD, double b, double c, double r, int view)
	{
		switch ( view )
		{
			case 1:
				drawShS_KBearingsFull(bP, d, d1, bD, b, c, r);
				break;

			case 2:
				drawShS_KBearingsSimp(bP, d, d1, bD, b, c, r);
				break;

			case 3:
				drawShS_KBearingsSymb(bP, d, d1, bD, b, c, r);
				break;
		}
	}
}
}
