/*
 * Draws 2-D outlines of threaded rods, studs and set screws by creating lines, polylines, circles
 * and arcs through the static bCAD API, and appends each creation's result to idObject. The public
 * draw methods take a base point array bP (x, y, z), dimensions and a view code, and build on
 * private helpers: drawStick for a plain cylinder section, drawCarvingStick for a threaded section
 * with thin thread lines, and helpers for cross holes, points and sockets. The shape entry points
 * start by clearing idObject, either directly or through the method they build on, so one call
 * holds one shape. Several helpers shift bP[1] in place and restore it before returning, so the
 * caller's array is temporarily changed and must be writable. The hL flag, set by
 * setDrawHiddenLine, decides whether dashed hidden features are emitted.
 */
using System;
using CyteRel.bCAD4;
namespace CyteRel.Plugins.ESKD.smp
{
    public class Carving : DrawObject
    {
        /// <summary>
        /// Starts true; when false, drawGapF, drawCornerGap, drawHexagonGap and the dashed
        /// slot-depth line in the side views are not drawn.
        /// </summary>
        private bool hL = true;
        /// <summary>
        /// View codes tested by the switch dispatchers and by drawCarvingB/D; a switch dispatcher
        /// given any other value draws nothing and leaves idObject as it was.
        /// </summary>
        public const int FRONT_VIEW = 1;
        public const int SIDE_VIEW = 2;
        public const int TOP_VIEW = 3;
        public Carving()
        {
        }
    
        public Carving(double lineWidth, double thinLineWidth, int color) : base (lineWidth, thinLineWidth, color)
        {
        }
    
        public virtual void setDrawHiddenLine(bool drawHiddenLine)
        {
            this.hL = drawHiddenLine;
        }
    
        public void setScale(double scale)
        {
            this.lineScale = scale;
        }
    
        /// <summary>
        /// Sagitta of a chord of width w in a circle of radius r, computed as r - sqrt(r² - w²/4);
        /// for r = 5 and w = 8 this is 5 - 3 = 2. When the chord cannot fit (r &lt; w/2) it returns
        /// 0 rather than taking the root of a negative number.
        /// </summary>
        private double getArcHeight(double r, double w)
        {
    		double  height = 0;
    		if (r >= w/2)
    		{
    			height = r -  Math.Sqrt(r*r - w*w/4);
    		}
    		return height;
        }
    
        /// <summary>
        /// Polar angle of arcPoint around arcCenter in the range [0, 2π), found from the quadrant
        /// of sin and cos and acos(|cos|). The point must lie at distance radius, otherwise |cos|
        /// can exceed 1 and Acos yields NaN. Example: relative point (-3, 4) with radius 5 gives π
        /// - 0.927 = 2.214; (3, -4) gives 2π - 0.927 = 5.356.
        /// </summary>
        private double getArcAngle(double[] arcPoint, double[] arcCenter, double radius)
        {
    		double[] d = {arcPoint[0] - arcCenter[0], arcPoint[1] - arcCenter[1]};
    		double sinAngle = d[1] / radius;
    		double cosAngle = d[0] / radius;
    		double deflectionAngle = 0;
    		int signAngle = 1;
    		if ((sinAngle >= 0) && (cosAngle > 0))
    		{
    			deflectionAngle = 0;
    			signAngle = 1;
    		}
    		if ((sinAngle > 0) && (cosAngle <= 0))
    		{
    			deflectionAngle = System.Math.PI;
    			signAngle = -1;
    		}
    		if ((sinAngle <= 0) && (cosAngle < 0))
    		{
    			deflectionAngle = System.Math.PI;
    			signAngle = 1;
    		}
    		if ((sinAngle < 0) && (cosAngle >= 0))
    		{
    			deflectionAngle = 2 * System.Math.PI;
    			signAngle = -1;
    		}
    		// On the axes the branches still give exact values: (0, r) gives π/2, (-r, 0) gives π
    		// and (0, -r) gives 3π/2.
    		double angle = deflectionAngle + signAngle * System.Math.Acos(System.Math.Abs(cosAngle));
    		return angle;
        }
    
        /// <summary>
        /// Returns the y of the line through sP and eP at x = x1, but never below eP[1]; a vertical
        /// segment returns eP[1]. Example: sP = (0, 10), eP = (2, 6), x1 = 1 gives 10 -
        /// (-1)(4)/(-2) = 8.
        /// </summary>
        private double xPoint(double x1, double[] sP, double[] eP)
        {
    		double x = 0;
    		if (sP[0] == eP[0])
    		{
    			x = eP[1];
    		}
    		else
    		{
    			x = sP[1] - (sP[0] - x1) * (sP[1] - eP[1]) / (sP[0] - eP[0]);
    			if (x < eP[1])
    			{
    				x = eP[1];
    			}
    		}
    		return x;
        }
    
        /// <summary>
        /// Draws a cylinder of diameter d1 from (x0, y0) downward over length l2, whose last z
        /// units taper to diameter d when d1 &gt; d. A zero length draws nothing, and a negative z
        /// is treated as 0. Example: d1 = 10, d = 8, l2 = 20, z = 1 gives a 19-unit rectangle, then
        /// a taper from x0 ± 5 to x0 ± 4 at y0 - 20.
        /// </summary>
        public virtual void drawStick(double x0, double y0, double d1, double d, double l2, double z)
        {
    		if (l2 != 0)
    		{
    			if (z < 0)
    			{
    				z = 0;
    			}
    			double l2New = l2 - z;
    		    double[] sP =  {-d1/2 + x0, y0, 0};
    		    // The negative height makes the rectangle extend below y0; each created entity is
    		    // then recorded in idObject.
    		    this.id = bCAD.createRect(sP, d1, -l2New);
    			this.idObject.Add(this.id);
    			if (d1 > d)
    			{
    				double[] points =  {-d1/2 + x0, -l2New + y0, 0, -d/2 + x0, -l2 + y0, 0, d/2 + x0, -l2 + y0, 0, d1/2 + x0, -l2New + y0, 0};
    				this.id = bCAD.createPLine(points);
    				this.idObject.Add(this.id);
    			}
    		}
        }
    
        /// <summary>
        /// Threaded section of length b: drawStick draws the outline chamfered from d to d2 over z.
        /// Two thin lines at x0 ± (d/2 - p) then run from y0 down to where they meet the chamfer
        /// edge from cP to dP. Example: d = 10, d2 = 8, b = 20, z = 1, p = 0.5 at the origin ends
        /// the left line at (-4.5, -19.5). Nothing is drawn if b or p is 0.
        /// </summary>
        private void drawCarvingStick(double x0, double y0, double d, double d2, double b, double z, double p)
        {
    		double[] sP, eP, cP, dP;
    		if ((b != 0) && (p != 0))
    		{
    			this.drawStick(x0, y0, d, d2, b, z);
    			sP = new double[3]{-d/2 + p + x0, y0, 0};
    			eP = new double[3]{-d/2 + p + x0, y0 - b, 0};
    			cP = new double[3]{-d/2 + x0, y0 - b + z, 0};
    			dP = new double[3]{-d2/2 + x0, y0 - b, 0};
    			eP[1] = xPoint(eP[0], cP, dP);
    			// Only the two inner thread lines use the thin width; the main width is set back
    			// once the second line exists.
    			bCAD.setLineWidth(this.thinLineWidth);
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    			// The mirrored line reuses eP[1], which is valid because the chamfer is symmetric
    			// about x0.
    			sP[0] = x0 + d/2 - p;
    			eP[0] = sP[0];
    			this.id = bCAD.createLine(sP, eP);
    			bCAD.setLineWidth(this.lineWidth);
    			this.idObject.Add(this.id);
    		}
        }
    
        /// <summary>
        /// Two dashed horizontal lines across the full width d at y0 - l1 ± d3/2, marking a band of
        /// height d3 centred l1 below the top. They are skipped when d or d3 is 0 or hL is false.
        /// </summary>
        private void drawGapF(double x0, double y0, double l1, double d, double d3)
        {
    		if ((d != 0) && (d3 != 0) && this.hL)
    		{
    			this.setDashedLine();
    			double[] sP = {-d/2 + x0, y0 - l1 + d3/2, 0};
    			double[] eP = {d/2 + x0, y0 - l1 + d3/2, 0};
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    			sP[1] = y0 - l1 - d3/2;
    			eP[1] = sP[1];
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    			this.setSolidLine();
    		}
        }
    
        /// <summary>
        /// Circle of radius d3/2 centred l1 below the top; unlike drawGapF it does not depend on
        /// hL.
        /// </summary>
        private void drawGapR(double x0, double y0, double l1, double d3)
        {
    		if (d3 != 0)
    		{
    			double[] cP = {x0, y0 - l1, 0};
    			double r = d3 / 2;
    			this.id = bCAD.createCircleA(cP, r);
    			this.idObject.Add(this.id);
    		}
        }
    
        /// <summary>
        /// Dashed inverted V: from x0 ∓ d3/2 at depth l up to an apex d3/2·tan(π/6) higher on the
        /// axis. For d3 = 6 the apex is 1.732 above the base. drawSlottedSetScrewC passes l = 0 to
        /// place it at bP itself.
        /// </summary>
        private void drawCornerGap(double x0, double y0, double l, double d3)
        {
    		if ((d3 != 0) && this.hL)
    		{
    			double[] sP = {x0 - d3/2, y0 - l, 0};
    			double[] eP = {x0, y0 - l + d3/2*System.Math.Tan(System.Math.PI / 6), 0};
    			this.setDashedLine();
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    			sP[0] = x0 + d3/2;
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    			this.setSolidLine();
    		}
        }
    
        /// <summary>
        /// From bP downward over length z: two vertical sides at ±dr/2, a bottom line shortened by
        /// r1 at each end, and two r1 arcs joining them.
        /// </summary>
        private void drawDogPoint(double[] bP, double dr, double z, double r1)
        {
    		double[] sP =  {bP[0] + dr/2, bP[1], bP[2]};
    		double[] eP =  {bP[0] + dr/2, bP[1] - z + r1, bP[2]};
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		// The chained assignment moves both points to the left side in one step.
    		sP[0] = eP[0] -= dr;
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		sP[0] += r1;
    		eP[0] = bP[0] + dr/2 - r1;
    		// Both points move to the bottom, between the ends of the two arcs.
    		sP[1] = eP[1] = bP[1] - z;
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		// Raising both points by r1 turns them into the arc centres: the left one at left + r1
    		// with angles π and -π/2, the right one at right - r1 with -π/2 and 0.
    		sP[1] = eP[1] += r1;
    		this.id = bCAD.createArcA(sP, r1, System.Math.PI, -System.Math.PI / 2);
    		this.idObject.Add(this.id);
    		this.id = bCAD.createArcA(eP, r1, -System.Math.PI / 2, 0);
    		this.idObject.Add(this.id);
        }
    
        /// <summary>
        /// Dashed socket outline hanging below bP: a polyline from ±df/2 at the top down the flats
        /// at ±L/2 to depth t, closing in a point at t + L/2. Cross lines at depths t and (df -
        /// L)/2 follow, and two verticals at ±L/4 between them. With L = 2s·tan(π/6), s = 6 gives
        /// 6.928.
        /// </summary>
        private void drawHexagonGap(double[] bP, double df, double t, double s)
        {
    		if (this.hL)
    		{
    			double L = 2 * s * System.Math.Tan(Math.PI / 6);
    			this.setDashedLine();
    			double[] points =  {bP[0] - df/2, bP[1], bP[2], bP[0] - L/2, bP[1] - (df - L)/2, bP[2], bP[0] - L/2, bP[1] - t, bP[2], bP[0], bP[1] - t - L/2, bP[2], bP[0] + L/2, bP[1] - t, bP[2], bP[0] + L/2, bP[1] - (df - L)/2, bP[2], bP[0] + df/2, bP[1], bP[2]};
    			this.id = bCAD.createPLine(points);
    			this.idObject.Add(this.id);
    			double[] sP =  {bP[0] - L/2, bP[1] - t, bP[2]};
    			double[] eP =  {bP[0] + L/2, bP[1] - t, bP[2]};
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    			// Moves the line up from depth t to depth (df - L)/2, where the flats begin.
    			sP[1] += t - (df - L)/2;
    			eP[1] = sP[1];
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    			sP[0] = eP[0] = bP[0] - L/4;
    			eP[1] = bP[1] - t;
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    			sP[0] = eP[0] += L/2;
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    		}
    		// Runs even when hL is false, so callers continue with a solid style either way.
    		this.setSolidLine();
        }
    
        /// <summary>
        /// Plain shank from y0 down to l - b, then the threaded part of length b below it; y0 + b -
        /// l is that junction. For l = 50, b = 20 the thread starts 30 below y0.
        /// </summary>
        public virtual void drawCarvingA(double[] bP, double d, double d2, double l, double b, double z, double p, int view)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		double x0 = bP[0];
    		double y0 = bP[1];
    		this.drawStick(x0, y0, d, d, l - b, 0);
    		this.drawCarvingStick(x0, y0 + b - l, d, d2, b, z, p);
        }
    
        /// <summary>
        /// drawCarvingA clears idObject first, so the front-view band or the circle is appended to
        /// the same shape.
        /// </summary>
        public virtual void drawCarvingB(double[] bP, double d, double d2, double l, double b, double z, double p, double l1, double d3, int view)
        {
    		double x0 = bP[0];
    		double y0 = bP[1];
    		this.drawCarvingA(bP, d, d2, l, b, z, p, view);
    		if (view == FRONT_VIEW)
    		{
    			this.drawGapF(x0, y0, l1, d, d3);
    		}
    		else
    		{
    			this.drawGapR(x0, y0, l1, d3);
    		}
        }
    
        /// <summary>
        /// Three stacked sections: a top of diameter d1 tapering to d over length l2, a thread of
        /// length l - l2 - l3 chamfered to d2, and a plain d2 end of length l3. With d1 = 12, d =
        /// 10, l2 = 15, l = 60, l3 = 10 the bounds are -15, -50 and -60.
        /// </summary>
        public virtual void drawCarvingC(double[] bP, double d, double d1, double d2, double l, double l2, double l3, double p, int view)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		double x0 = bP[0];
    		double y0 = bP[1];
    		this.drawStick(x0, y0, d1, d, l2, (d1 - d) / 2);
    		this.drawCarvingStick(x0, y0 - l2, d, d2, l - l2 - l3, (d - d2) / 2, p);
    		this.drawStick(x0, y0 - l + l3, d2, d2, l3, 0);
        }
    
        public virtual void drawCarvingD(double[] bP, double d, double d1, double d2, double l, double l2, double l3, double p, double l1, double d3, int view)
        {
    		double x0 = bP[0];
    		double y0 = bP[1];
    		this.drawCarvingC(bP, d, d1, d2, l, l2, l3, p, view);
    		if (view == FRONT_VIEW)
    		{
    			this.drawGapF(x0, y0, l1, d, d3);
    		}
    		else
    		{
    			this.drawGapR(x0, y0, l1, d3);
    		}
        }
    
        /// <summary>
        /// Like drawCarvingB but with the circle gap regardless of view.
        /// </summary>
        public virtual void drawCarvingE(double[] bP, double d, double d2, double l, double b, double z, double p, double l1, double d3, int view)
        {
    		double x0 = bP[0];
    		double y0 = bP[1];
    		this.drawCarvingA(bP, d, d2, l, b, z, p, view);
    		this.drawGapR(x0, y0, l1, d3);
        }
    
        /// <summary>
        /// Thread over the full length l from the top, with the inverted V placed at its bottom
        /// end.
        /// </summary>
        public virtual void drawCarvingF(double[] bP, double d, double d2, double l, double z, double p, double d3, int view)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		double x0 = bP[0];
    		double y0 = bP[1];
    		this.drawCarvingStick(x0, y0, d, d2, l, z, p);
    		this.drawCornerGap(x0, y0, l, d3);
        }
    
        /// <summary>
        /// p = d / tan(π/9) / 2; for d = 10 this is about 13.74. The lower part of length b is
        /// drawn with target diameter 0, so it tapers to a point on the axis over p. A thin
        /// polyline of width d2 follows the same shape inside it.
        /// </summary>
        public virtual void drawCarvingG(double[] bP, double d, double d2, double l, double b, int view)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		double x0 = bP[0];
    		double y0 = bP[1];
    		double p = d/Math.Tan(Math.PI/9)/2;
    		this.drawStick(x0, y0, d, d, l - b, 0);
    		y0 -= (l - b);
    		this.drawStick(x0, y0, d, 0, b, p);
    		bCAD.setLineWidth(this.thinLineWidth);
    		double[] points =  {x0 - d2/2, y0 - 0, 0, x0 - d2/2, y0 - b + p, 0, x0, y0 - b, 0, x0 + d2/2, y0 - b + p, 0, x0 + d2/2, y0 - 0, 0};
    		this.id = bCAD.createPLine(points);
    		bCAD.setLineWidth(this.lineWidth);
    		this.idObject.Add(this.id);
        }
    
        /// <summary>
        /// Passing l - z as both length and thread length makes the shank length 0, which drawStick
        /// skips, so only the thread of length l - z is drawn, chamfered from d to dr. The dog
        /// point of length z is drawn below it, and bP[1] is restored afterwards.
        /// </summary>
        public virtual void drawDogPointCarving(double[] bP, double d, double l, double dr, double z, double p, double r1, int view)
        {
    		this.drawCarvingA(bP, d, dr, l - z, l - z, (d - dr)/2, p, FRONT_VIEW);
    		bP[1] -= (l - z);
    		this.drawDogPoint(bP, dr, z, r1);
    		bP[1] += (l - z);
        }
    
        /// <summary>
        /// Thread of length l - z2 chamfered to d2, then a tip polyline that is straight at d2 and
        /// bevels in to d3 at the bottom. The horizontal line marks where the bevel starts, (d2 -
        /// d3)/2 above the end; for d2 = 6 and d3 = 4 that is 1.
        /// </summary>
        public virtual void drawStepPointConeCarving(double[] bP, double d, double l, double d2, double d3, double z2, double p, int view)
        {
    
    		this.drawCarvingA(bP, d, d2, l - z2, l - z2, (d - d2)/2, p, FRONT_VIEW);
    		bP[1] -= (l - z2);
    		double[] points =  {bP[0] - d2/2, bP[1], bP[2], bP[0] - d2/2, bP[1] - z2 + (d2 - d3)/2, bP[2], bP[0] - d3/2, bP[1] - z2, bP[2], bP[0] + d3/2, bP[1] - z2, bP[2], bP[0] + d2/2, bP[1] - z2 + (d2 - d3)/2, bP[2], bP[0] + d2/2, bP[1], bP[2]};
    		this.id = bCAD.createPLine(points);
    		this.idObject.Add(this.id);
    		bP[1] += (l - z2);
    		double[] sP =  {bP[0] - d2/2, bP[1] - l + (d2 - d3)/2, bP[2]};
    		double[] eP =  {bP[0] + d2/2, bP[1] - l + (d2 - d3)/2, bP[2]};
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
        }
    
        /// <summary>
        /// The tip is a spherical cap of radius r2 cut at chord d1, so the cylinder stops st short
        /// of the end. For r2 = 5 and d1 = 8, st = 2, the centre sits 5 above the end, and the
        /// chord ends give angles π + 0.644 = 3.785 and 2π - 0.644 = 5.640.
        /// </summary>
        public virtual void drawStepPointSphereCarving(double[] bP, double d, double l, double d1, double l3, double r2, double p, int view)
        {
    		this.drawCarvingA(bP, d, d1, l - l3, l - l3, (d - d1)/2, p, FRONT_VIEW);
    		double st = getArcHeight(r2, d1);
    		bP[1] -= (l - l3);
    		this.drawStick(bP[0], bP[1], d1, d1, l3 - st, 0);
    		bP[1] += (l - l3);
    		double[] iP =  {bP[0], bP[1] - l + r2, bP[2]};
    		double[] sP =  {bP[0] - d1/2, bP[1] - l + st, bP[2]};
    		double angle1 = getArcAngle(sP, iP, r2);
    		sP[0] += d1;
    		double angle2 = getArcAngle(sP, iP, r2);
    		this.id = bCAD.createArcA(iP, r2, angle1, angle2);
    		this.idObject.Add(this.id);
        }
    
        public virtual void drawSlottedSetScrewA(double[] bP, double d, double l, double d2, double p, double n, double t, int view)
        {
            switch (view)
            {
    
				case FRONT_VIEW:
                    this.drawSlottedSetScrewA(bP, d, l, d2, p, n, t);
                    break;
                case SIDE_VIEW:
                    this.drawSlottedSetScrewASide(bP, d, l, d2, p, n, t);
                    break;
                case TOP_VIEW:
                    this.drawSlottedSetScrewATop(bP, d, l, d2, p, n, t);
                    break;
            }
        }
    
        /// <summary>
        /// Front outline drawn upward from bP, the reverse of the carving methods, as a closed
        /// polyline ending at its first point. It starts at the bottom chamfer from d2 to d, goes
        /// up to l - p, chamfers by p at the top and includes a slot of width n and depth t. The
        /// side and socket variants pass n = t = 0, which collapses the slot.
        /// </summary>
        private void drawSlottedSetScrewA(double[] bP, double d, double l, double d2, double p, double n, double t)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		double[] points =  {bP[0] - d2/2, bP[1], bP[2], bP[0] - d/2, bP[1] + (d - d2)/2, bP[2], bP[0] - d/2, bP[1] + l - p, bP[2], bP[0] - d/2 + p, bP[1] + l, bP[2], bP[0] - n/2, bP[1] + l, bP[2], bP[0] - n/2, bP[1] + l - t, bP[2], bP[0] + n/2, bP[1] + l - t, bP[2], bP[0] + n/2, bP[1] + l, bP[2], bP[0] + d/2 - p, bP[1] + l, bP[2], bP[0] + d/2, bP[1] + l - p, bP[2], bP[0] + d/2, bP[1] + (d - d2)/2, bP[2], bP[0] + d2/2, bP[1], bP[2], bP[0] - d2/2, bP[1], bP[2]};
    		this.id = bCAD.createPLine(points);
    		this.idObject.Add(this.id);
    		double[] sP =  {bP[0] - d2/2, bP[1], bP[2]};
    		double[] eP =  {bP[0] - d/2, bP[1] + (d - d2)/2, bP[2]};
    		// The arguments are swapped so the clamp floor is the bottom point. For d = 10, d2 =
    		// 6, p = 1 the segment runs from (-5, 2) to (-3, 0), and x = -4 gives a start height
    		// of 1.
    		double y = xPoint(bP[0] - d/2 + p, eP, sP);
    		sP[0] = eP[0] = bP[0] - d/2 + p;
    		sP[1] = y;
    		eP[1] = bP[1] + l;
    		bCAD.setLineWidth(this.thinLineWidth);
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		// Shifts both ends by d - 2p, from the left thread line to its mirror.
    		sP[0] = eP[0] += d - 2 * p;
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		this.setSolidLine();
    		sP[1] = eP[1] = bP[1] + (d - d2)/2;
    		sP[0] = bP[0] - d/2;
    		eP[0] = bP[0] + d/2;
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		// Lines at the height where the top chamfer starts, from each outer edge to the slot
    		// edge; sP[0] += d and eP[0] += n mirror the left line to the right.
    		sP[1] = eP[1] = bP[1] + l - p;
    		eP[0] = bP[0] - n/2;
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		sP[0] += d;
    		eP[0] += n;
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
        }
    
        public virtual void drawSlottedSetScrewB(double[] bP, double d, double l, double dr, double p, double n, double t, double z, double r1, int view)
        {
            switch (view)
            {
				case FRONT_VIEW:
                    this.drawSlottedSetScrewB(bP, d, l, dr, p, n, t, z, r1);
                    break;
                case SIDE_VIEW:
                    this.drawSlottedSetScrewBSide(bP, d, l, dr, p, n, t, z, r1);
                    break;
                case TOP_VIEW:
                    this.drawSlottedSetScrewBTop(bP, d, l, dr, p, n, t, z, r1);
                    break;
            }
        }
    
        /// <summary>
        /// Raises the base by z and draws the A outline with length l - z and bottom diameter dr,
        /// then draws the dog point from there back down to the original base. The total length
        /// stays l.
        /// </summary>
        private void drawSlottedSetScrewB(double[] bP, double d, double l, double dr, double p, double n, double t, double z, double r1)
        {
    		bP[1] += z;
    		this.drawSlottedSetScrewA(bP, d, l - z, dr, p, n, t);
    		this.drawDogPoint(bP, dr, z, r1);
    		bP[1] -= z;
        }
    
        public virtual void drawSlottedSetScrewC(double[] bP, double d, double l, double dz, double p, double n, double t, int view)
        {
            switch (view)
            {
				case FRONT_VIEW:
                    this.drawSlottedSetScrewC(bP, d, l, dz, p, n, t);
                    break;
                case SIDE_VIEW:
                    this.drawSlottedSetScrewCSide(bP, d, l, dz, p, n, t);
                    break;
                case TOP_VIEW:
                    this.drawSlottedSetScrewCTop(bP, d, l, dz, p, n, t);
                    break;
            }
        }
    
        private void drawSlottedSetScrewC(double[] bP, double d, double l, double dz, double p, double n, double t)
        {
    		this.drawSlottedSetScrewA(bP, d, l, dz, p, n, t);
    		this.drawCornerGap(bP[0], bP[1], 0, dz);
        }
    
        /// <summary>
        /// Top view: circle d/2, plus two slot edges at ±n/2 cut off where they meet that circle.
        /// Then come two arcs of the inner circle d - 2p between the slot edges, and a thin arc.
        /// Both square roots require n ≤ d - 2p. Example: d = 10, n = 2, p = 1 gives the angles
        /// 0.253 and 2.889, then 3.394 and 6.031 for the opposite pair.
        /// </summary>
        private void drawSlottedSetScrewATop(double[] bP, double d, double l, double d2, double p, double n, double t)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		this.id = bCAD.createCircleA(bP, d/2);
    		this.idObject.Add(this.id);
    		double x = System.Math.Sqrt(d*d/4 - n*n/4);
    		double[] sP =  {bP[0] - x, bP[1] + n/2, bP[2]};
    		double[] eP =  {bP[0] + x, bP[1] + n/2, bP[2]};
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		sP[1] = eP[1] -= n;
    		this.id = bCAD.createLine(sP, eP);
    		this.idObject.Add(this.id);
    		x = System.Math.Sqrt((d - 2 * p)*(d - 2 * p)/4 - n*n/4);
    		double R = d - 2 * p;
    		double[] cP =  {bP[0] + x, bP[1] + n/2, bP[2]};
    		double startAngle =  getArcAngle(cP, bP, R/2);
    		cP[0] -= 2 * x;
    		double endAngle =  getArcAngle(cP, bP, R/2);
    		this.id = bCAD.createArcA(bP, R/2, startAngle, endAngle);
    		this.idObject.Add(this.id);
    		startAngle += System.Math.PI;
    		endAngle += System.Math.PI;
    		this.id = bCAD.createArcA(bP, R/2, startAngle, endAngle);
    		this.idObject.Add(this.id);
    		startAngle = System.Math.PI / 2;
    		endAngle = System.Math.PI / 4;
    		bCAD.setLineWidth(this.thinLineWidth);
    		this.id = bCAD.createArcA(bP, (d - p)/2, startAngle, endAngle);
    		this.idObject.Add(this.id);
        }
    
        private void drawSlottedSetScrewBTop(double[] bP, double d, double l, double dr, double p, double n, double t, double z, double r1)
        {
    		this.drawSlottedSetScrewATop(bP, d, l - z, dr, p, n, t);
        }
    
        private void drawSlottedSetScrewCTop(double[] bP, double d, double l, double dz, double p, double n, double t)
        {
    		this.drawSlottedSetScrewATop(bP, d, l, dz, p, n, t);
        }
    
        /// <summary>
        /// Front outline without the slot, then, if hL is true, one dashed line across the full
        /// width at the slot depth l - t.
        /// </summary>
        private void drawSlottedSetScrewASide(double[] bP, double d, double l, double d2, double p, double n, double t)
        {
    		this.drawSlottedSetScrewA(bP, d, l, d2, p, 0, 0);
    		if (this.hL)
    		{
    			double[] sP = {bP[0] - d/2, bP[1] + l - t, bP[2]};
    			double[] eP = {bP[0] + d/2, bP[1] + l - t, bP[2]};
    			bCAD.setLinePattern("Dashed");
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    		}
        }
    
        private void drawSlottedSetScrewBSide(double[] bP, double d, double l, double dr, double p, double n, double t, double z, double r1)
        {
    		this.drawSlottedSetScrewB(bP, d, l, dr, p, 0, 0, z, r1);
    		if (this.hL)
    		{
    			double[] sP = {bP[0] - d/2, bP[1] + l - t, bP[2]};
    			double[] eP = {bP[0] + d/2, bP[1] + l - t, bP[2]};
    			bCAD.setLinePattern("Dashed");
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    		}
        }
    
        private void drawSlottedSetScrewCSide(double[] bP, double d, double l, double dz, double p, double n, double t)
        {
    		this.drawSlottedSetScrewC(bP, d, l, dz, p, 0, 0);
    		if (this.hL)
    		{
    			double[] sP = {bP[0] - d/2, bP[1] + l - t, bP[2]};
    			double[] eP = {bP[0] + d/2, bP[1] + l - t, bP[2]};
    			bCAD.setLinePattern("Dashed");
    			this.id = bCAD.createLine(sP, eP);
    			this.idObject.Add(this.id);
    		}
        }
    
        /// <summary>
        /// Front and side views use the same drawing.
        /// </summary>
        public virtual void drawHexagonalSocketSetScrewA(double[] bP, double d, double l, double d2, double p, double df, double t, double s, int view)
        {
            switch (view)
            {
				case FRONT_VIEW:
                    this.drawHexagonalSocketSetScrewA(bP, d, l, d2, p, df, t, s);
                    break;
                case SIDE_VIEW:
                    this.drawHexagonalSocketSetScrewA(bP, d, l, d2, p, df, t, s);
                    break;
                case TOP_VIEW:
                    this.drawHexagonalSocketSetScrewATop(bP, d, l, d2, p, df, t, s);
                    break;
            }
        }
    
        /// <summary>
        /// Slotless outline, then the dashed socket hanging down from the top face at bP[1] + l;
        /// bP[1] is restored afterwards.
        /// </summary>
        private void drawHexagonalSocketSetScrewA(double[] bP, double d, double l, double d2, double p, double df, double t, double s)
        {
    		this.drawSlottedSetScrewA(bP, d, l, d2, p, 0, 0);
    		bP[1] += l;
    		this.drawHexagonGap(bP, df, t, s);
    		bP[1] -= l;
        }
    
        public virtual void drawHexagonalSocketSetScrewB(double[] bP, double d, double l, double dr, double p, double df, double t, double s, double z, double r1, int view)
        {
            switch (view)
            {
				case FRONT_VIEW:
                    this.drawHexagonalSocketSetScrewB(bP, d, l, dr, p, df, t, s, z, r1);
                    break;
                case SIDE_VIEW:
                    this.drawHexagonalSocketSetScrewB(bP, d, l, dr, p, df, t, s, z, r1);
                    break;
                case TOP_VIEW:
                    this.drawHexagonalSocketSetScrewBTop(bP, d, l, dr, p, df, t, s, z, r1);
                    break;
            }
        }
    
        private void drawHexagonalSocketSetScrewB(double[] bP, double d, double l, double dr, double p, double df, double t, double s, double z, double r1)
        {
    		this.drawSlottedSetScrewB(bP, d, l, dr, p, 0, 0, z, r1);
    		bP[1] += l;
    		this.drawHexagonGap(bP, df, t, s);
    		bP[1] -= l;
        }
    
        /// <summary>
        /// Concentric circles d/2, df/2 and (d - 2p)/2, plus createRegularP called with L =
        /// s·tan(π/6) (3.464 for s = 6) and 6, then a thin arc at (d - p)/2.
        /// </summary>
        private void drawHexagonalSocketSetScrewATop(double[] bP, double d, double l, double d2, double p, double df, double t, double s)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		this.id = bCAD.createCircleA(bP, d/2);
    		this.idObject.Add(this.id);
    		this.id = bCAD.createCircleA(bP, df/2);
    		this.idObject.Add(this.id);
    		double L = s * System.Math.Tan(System.Math.PI / 6);
    		this.id = bCAD.createRegularP(bP, L, 0, 6);
    		this.idObject.Add(this.id);
    		this.id = bCAD.createCircleA(bP, (d - 2 * p)/2);
    		this.idObject.Add(this.id);
    		double startAngle = System.Math.PI / 2;
    		double endAngle = System.Math.PI / 4;
    		bCAD.setLineWidth(this.thinLineWidth);
    		this.id = bCAD.createArcA(bP, (d - p)/2, startAngle, endAngle);
    		this.idObject.Add(this.id);
        }
    
        private void drawHexagonalSocketSetScrewBTop(double[] bP, double d, double l, double dr, double p, double df, double t, double s, double z, double r1)
        {
    		this.drawHexagonalSocketSetScrewATop(bP, d, l, dr, p, df, t, s);
        }
    
        /// <summary>
        /// Only front and side views exist here; TOP_VIEW draws nothing.
        /// </summary>
        public virtual void drawCarvingH(double[] bP, double d, double l, double p, double b, double h, double d2, double w, double v, int view)
        {
            switch (view)
            {
				case FRONT_VIEW:
                    this.drawCarvingH(bP, d, l, p, b, h, d2, w, v);
                    break;
                case SIDE_VIEW:
                    this.drawCarvingHSide(bP, d, l, p, b, h, d2, w, v);
                    break;
            }
        }
    
        /// <summary>
        /// Thread of length b at the bottom, chamfered by p. h = 0 means the body above it is a
        /// single length l - b. With d = 10, v = 6, w = 2: w1 = 5 - 4 = 1, w2 = 3.464 and w3 =
        /// 1.732. The body's left edge starts w3 below the top so the notch polyline (w2 deep)
        /// meets it. Requires v ≤ d.
        /// </summary>
        private void drawCarvingH(double[] bP, double d, double l, double p, double b, double h, double d2, double w, double v)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		bP[1] -= (l - b);
    		this.drawCarvingStick(bP[0], bP[1], d, d - 2 * p, b, p, p);
    		bP[1] += (l - b);
    		if (h == 0)
    		{
    			h = l - b;
    		}
    		double w1 = d/2 - 0.5 * System.Math.Sqrt(d*d - v*v);
    		double w2 = w/System.Math.Tan(System.Math.PI / 6);
    		double w3 = (w - w1)/System.Math.Tan(System.Math.PI / 6);
    		double[] points =  {bP[0] - d/2, bP[1] - w3, bP[2], bP[0] - d/2, bP[1] - h, bP[2], bP[0] + d/2, bP[1] - h, bP[2], bP[0] + d/2, bP[1], bP[2]};
    		this.id = bCAD.createPLine(points);
    		this.idObject.Add(this.id);
    		double[] eP =  {bP[0] - d/2 - w + w1, bP[1], bP[2], bP[0] - d/2 + w1, bP[1] - w2, bP[2], bP[0] - d/2 + w1, bP[1], bP[2]};
    		this.id = bCAD.createPLine(eP);
    		this.idObject.Add(this.id);
    		bP[1] -= h;
    		// Plain d2 section below the body, of length l - h - b; it is empty when h = l - b.
    		this.drawStick(bP[0], bP[1], d2, d2, l - h - b, 0);
    		bP[1] += h;
        }
    
        private void drawCarvingHSide(double[] bP, double d, double l, double p, double b, double h, double d2, double w, double v)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		bP[1] -= (l - b);
    		this.drawCarvingStick(bP[0], bP[1], d, d - 2 * p, b, p, p);
    		bP[1] += (l - b);
    		if (h == 0)
    		{
    			h = l - b;
    		}
    		double w1 = d/2 - 0.5 * System.Math.Sqrt(d*d - v*v);
    		double w2 = w/System.Math.Tan(System.Math.PI / 6);
    		// When l equals b the piece is only thread, so no body or lower section is drawn.
    		if (l != b)
    		{
    			double[] points =  {bP[0] - d/2, bP[1], bP[2], bP[0] - d/2, bP[1] - h, bP[2], bP[0] + d/2, bP[1] - h, bP[2], bP[0] + d/2, bP[1], bP[2]};
    			this.id = bCAD.createPLine(points);
    			this.idObject.Add(this.id);
    			bP[1] -= h;
    			this.drawStick(bP[0], bP[1], d2, d2, l - h - b, 0);
    			bP[1] += h;
    		}
    		// Two vertical lines at ±v/2 going w2 deep, closed by an arc of radius v/2 centred at
    		// that depth with angles 0 and π.
    		double[] nP =  {bP[0] - v/2, bP[1], bP[2]};
    		double[] bbP =  {bP[0] - v/2, bP[1] - w2, bP[2]};
    		this.id = bCAD.createLine(nP, bbP);
    		this.idObject.Add(this.id);
    		nP[0] = bbP[0] += v;
    		this.id = bCAD.createLine(nP, bbP);
    		this.idObject.Add(this.id);
    		bbP[0] = bP[0];
    		this.id = bCAD.createArcA(bbP, v/2, 0, System.Math.PI);
    		this.idObject.Add(this.id);
        }
    
        public virtual void drawCarvingI(double[] bP, double d, double l, double p, double b, double w, int view)
        {
            switch (view)
            {
				case FRONT_VIEW:
                    this.drawCarvingI(bP, d, l, p, b, w);
                    break;
                case SIDE_VIEW:
                    this.drawCarvingISide(bP, d, l, p, b, w);
                    break;
            }
        }
    
        /// <summary>
        /// Body outline open at the top left, starting w below the top; the thread of length b is
        /// drawn underneath. a·cos(arfa) equals a²/(d/2 + w); for d = 10, w = 2 it is 24/7, so rmin
        /// = 1.429. The notch then runs from (-7, 0) to (-5, -2) and back up to (-3.571, 0).
        /// </summary>
        private void drawCarvingI(double[] bP, double d, double l, double p, double b, double w)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		double[] points =  {bP[0] - d/2, bP[1] - w, bP[2], bP[0] - d/2, bP[1] - l + b, bP[2], bP[0] + d/2, bP[1] - l + b, bP[2], bP[0] + d/2, bP[1], bP[2]};
    		this.id = bCAD.createPLine(points);
    		this.idObject.Add(this.id);
    		bP[1] -= (l - b);
    		this.drawCarvingStick(bP[0], bP[1], d, d - 2 * p, b, p, p);
    		bP[1] += (l - b);
    		double a = System.Math.Sqrt(System.Math.Pow(d/2 + w, 2) - d*d/4);
    		double arfa = System.Math.Asin(d/2/(w + d/2));
    		double rmin = a*System.Math.Cos(arfa) - w;
    		double[] pointsArc =  {bP[0] - d/2 - w, bP[1], bP[2], bP[0] - d/2, bP[1] - w, bP[2], bP[0] - d/2 + rmin, bP[1], bP[2]};
    		this.id = bCAD.createPLine(pointsArc);
    		this.idObject.Add(this.id);
        }
    
        /// <summary>
        /// Same body closed at the top, with a symmetric V of half-width rmin = a·sin(arfa) =
        /// a·(d/2)/(d/2 + w). For d = 10, w = 2 this is 3.499. A vertical axis line runs from bP
        /// down to the V's bottom.
        /// </summary>
        private void drawCarvingISide(double[] bP, double d, double l, double p, double b, double w)
        {
    		this.idObject.Clear();
    		this.setSolidLine();
    		double[] points =  {bP[0] - d/2, bP[1], bP[2], bP[0] - d/2, bP[1] - l + b, bP[2], bP[0] + d/2, bP[1] - l + b, bP[2], bP[0] + d/2, bP[1], bP[2]};
    		this.id = bCAD.createPLine(points);
    		this.idObject.Add(this.id);
    		bP[1] -= (l - b);
    		this.drawCarvingStick(bP[0], bP[1], d, d - 2 * p, b, p, p);
    		bP[1] += (l - b);
    		double a = System.Math.Sqrt(System.Math.Pow(d/2 + w, 2) - d*d/4);
    		double arfa = System.Math.Asin(d/2/(w + d/2));
    		double rmin = a*System.Math.Sin(arfa);
    		double[] pointsArc =  {bP[0] - rmin, bP[1], bP[2], bP[0], bP[1] - w, bP[2], bP[0] + rmin, bP[1], bP[2]};
    		this.id = bCAD.createPLine(pointsArc);
    		this.idObject.Add(this.id);
    		double[] nP =  {bP[0], bP[1] - w, bP[2]};
    		this.id = bCAD.createLine(bP, nP);
    		this.idObject.Add(this.id);
        }
    }
    
}
