/*
 * Draws planar sectional views of several bearing series, each series having a public entry that
 * picks a full, simplified or symbolic rendering by view code 1, 2 or 3. Each renderer clears
 * idObject, draws the upper half above the axis through base point bP in the solid line style,
 * adds every created entity id to idObject, then calls mirrorX(bP). The full renderers then switch
 * to the thin line width and add ansi31 hatches for each ring section and for its mirrorX copy.
 * Symbolic views are delegated to draw methods defined elsewhere in the class.
 */
using System;
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.smp
{
	public partial class Bearings : DrawObject
	{
		/// <summary>
		/// Draws an outer ring whose inside is an arc of radius s centred on the axis at mid-width,
		/// two barrel elements of width c tilted by -l and +l about that same centre, and an inner
		/// ring closed against the elements' lower ends. For d=40, bD=90, b=23: h=25, c=8.28,
		/// e=12.5, f=8.5, s=41, i≈0.284, k≈0.101, l≈0.267-0.101≈0.166, m≈0.209, n≈12.08. The Asin
		/// calls need b/2 and 0.47*b to be at most s, or the angles become NaN.
		/// </summary>
		private void draw3000BearingsFull(double[] bP, double d, double bD, double b, double r) {
			idObject.Clear();
			setSolidLine();
			
			double h = (bD-d)/2;
			double c = 0.36*b;
			double e = 0.25*(bD-d);
			double f = 0.17*(bD-d);
			double s = d/2+f+e;
			double i = Math.Asin((b/2)/s);
			double k = Math.Asin((c/2)/s);
			double l = Math.Asin(0.47*b/s) - k;
			double m = s*(1.0-Math.Cos(k));
			// m is the rise of a radius-s arc over half-chord c/2, so n=e-2*m makes an element's
			// side run exactly from its lower arc up to the outer raceway arc, both of radius s.
			double n = e-2*m;
			double[] pR1 = { bP[0], bP[1]+bD/2, bP[2] };
			double[] pC1 = { bP[0]+b/2, bP[1], bP[2] };
			// p2 starts as the lower right corner of an untilted element, c/2 right of mid-width
			// at height d/2+f+m.
			double[] p2 = { bP[0]+b/2+c/2, bP[1]+d/2+f+m, bP[2] };
			double[] pmt;
			
			// Outlines the outer ring from its top-left corner pR1 with height h, width b and
			// radius r; pR1 is then reused as a work point.
			drawConturA(pR1, h, b, r, r, r, 0.0);

			// pR1 becomes the top of the same side edge, n above p2.
			pR1[0] = p2[0];
			pR1[1] = p2[1]+n;
			
			// Rotating by -l tilts the first element; the later rotation by 2*l lands at +l,
			// giving the oppositely tilted element from the same corners.
			p2 = rotate( pC1, p2, -l );
			pR1 = rotate( pC1, pR1, -l );
			
			// pmt joins the tilted corner horizontally to the right face at bP.x+b.
			pmt = new double[3];
			pmt[0] = bP[0]+b; 
			pmt[1] = p2[1];
			
			id = bCAD.createLine(pR1, p2);
			idObject.Add(id);
			id = bCAD.createLine(pmt, p2);
			idObject.Add(id);
			
			p2 = rotate( pC1, p2, 2*l);
			pR1 = rotate( pC1, pR1, 2*l);
			id = bCAD.createLine(pR1, p2);
			idObject.Add(id);
			
			// The same steps for the left side edges, c/2 left of mid-width, first at -l and then
			// at +l.
			p2[0] = pR1[0] = bP[0]+b/2-c/2;
			p2[1] = bP[1]+d/2+f+m;
			pR1[1] = p2[1]+n;
			
			p2 = rotate( pC1, p2, -l );
			pR1 = rotate( pC1, pR1, -l );
			id = bCAD.createLine(pR1, p2);
			idObject.Add(id);
			
			p2 = rotate( pC1, p2, 2*l);
			pR1 = rotate( pC1, pR1, 2*l);
			
			pmt[0] = bP[0];
			pmt[1] = p2[1];
			
			id = bCAD.createLine(pmt, p2);
			idObject.Add(id);
			id = bCAD.createLine(pR1, p2);
			idObject.Add(id);
			
			// The outer raceway spans angles pi/2±i about the axis point pC1; since s*sin(i)=b/2,
			// its ends fall on the two faces.
			id = bCAD.createArcA(pC1, s, Const.M_Pi/2-i, Const.M_Pi/2+i);
			idObject.Add(id);
			
			// Each element's lower end is an arc of radius s curving the other way, centred on pC1
			// mirrored in X and Y through the tilted element midpoint at radius d/2+f+e/2,
			// spanning 3*pi/2-l±k.
			pmt[0] = bP[0]+b/2;
			pmt[1] = bP[1]+d/2+f+e/2;
			pmt = rotate( pC1, pmt, -l );
			pC1 = mirrorX( pmt, pC1 );
			pC1 = mirrorY( pmt, pC1 );
			id = bCAD.createArcA(pC1, s, 3*Const.M_Pi/2-k-l, 3*Const.M_Pi/2-l+k);
			idObject.Add(id);
			
			pmt[0] = bP[0]+b/2;
			
			// With pmt back at mid-width, mirroring the centre in Y moves it to the +l element.
			pC1 = mirrorY( pmt, pC1 );
			id = bCAD.createArcA(pC1, s, 3*Const.M_Pi/2-k+l, 3*Const.M_Pi/2+l+k);
			idObject.Add(id);
			
			// A line between the two elements at height d/2+f+0.15*e, its left end rotated by -l
			// and its right end by +l; these ends stay in pmt and p2 and become contour2 points 12
			// and 13, so those variables must not change before that.
			pC1[0] = bP[0]+b/2;
			pC1[1] = bP[1];
			
			p2[0] = pC1[0]+c/2;
			pmt[0] = pC1[0] - c/2;
			
			pmt[1] = p2[1] = bP[1]+d/2+f+0.15*e;
			
			p2 = rotate( pC1, p2, l );
			pmt = rotate( pC1, pmt, -l );
			
			id = bCAD.createLine( pmt, p2 );
			idObject.Add(id);
			
			// Called once the upper half is outlined; the hatch contours are mirrored separately
			// through mirrorX(bP, contour).
			mirrorX(bP);
			
			pR1[0]= bP[0];
			pR1[1] = bP[1]+bD/2;
			
			double cosM_Pi_4 = Const.cosM_Pi_4;

			// Fifteen x,y,z points around the outer ring section: top edge, a 45-degree sample on
			// each corner radius, both faces down to the raceway, and the raceway arc sampled at
			// 0, ±i/4, ±i/2, ±3i/4 with its ends at ±i.
			double[] contour1 = {
				// внешняя граница
						pR1[0]+r, pR1[1], pR1[2],
						pR1[0]+r*(1.0-cosM_Pi_4), pR1[1]-r*(1.0-cosM_Pi_4), bP[2],
						pR1[0], pR1[1]-r, bP[2],
						pR1[0], bP[1]+s*Math.Cos(i), bP[2],
						pR1[0]+b/2-s*Math.Sin(3*i/4), bP[1]+s*Math.Cos(3*i/4), bP[2],
						pR1[0]+b/2-s*Math.Sin(2*i/4), bP[1]+s*Math.Cos(2*i/4), bP[2],
						pR1[0]+b/2-s*Math.Sin(i/4), bP[1]+s*Math.Cos(i/4), bP[2],
						pR1[0]+b/2, bP[1]+s, bP[2],
						pR1[0]+b/2+s*Math.Sin(i/4), bP[1]+s*Math.Cos(i/4), bP[2],
						pR1[0]+b/2+s*Math.Sin(2*i/4), bP[1]+s*Math.Cos(2*i/4), bP[2],
						pR1[0]+b/2+s*Math.Sin(3*i/4), bP[1]+s*Math.Cos(3*i/4), bP[2],
						pR1[0]+b, bP[1]+s*Math.Cos(i), bP[2],
						pR1[0]+b, pR1[1]-r, bP[2],
						pR1[0]+b-r*(1.0-cosM_Pi_4), pR1[1]-r*(1.0-cosM_Pi_4), bP[2],
						pR1[0]+b-r, pR1[1], pR1[2]
						};
			// Moves pR1 down to the bore at d/2 for the inner ring contour.
			pR1[1] = bP[1]+d/2;

			// внутренняя граница
			double[] contour2 = new double[60];
			// Twenty x,y,z points with only x and y set: 0-5 bore and fillets, 6 right face at the
			// -l element's corner height, 7 that corner, 8-10 its lower arc, 11 its other corner,
			// 12-13 the line between elements, 14 the +l element's corner, 15-18 its lower arc, 19
			// the left face.
			contour2[0] = pR1[0];
			contour2[1] = pR1[1]+r;
			contour2[3] = pR1[0]+r*(1.0-cosM_Pi_4);
			contour2[4] = pR1[1]+r*(1.0-cosM_Pi_4);
			contour2[6] = pR1[0]+r;
			contour2[7] = pR1[1];
			contour2[9] = pR1[0]+b-r;
			contour2[10] = pR1[1];
			contour2[12] = pR1[0]+b-r*(1.0-cosM_Pi_4);
			contour2[13] = pR1[1]+r*(1.0-cosM_Pi_4);
			contour2[15] = pR1[0]+b;
			contour2[16] = pR1[1]+r;
			contour2[36] = pmt[0];
			contour2[37] = pmt[1];
			contour2[39] = p2[0];
			contour2[40] = p2[1];
			
			// Recomputes the -l element's lower corners for points 6, 7 and 11.
			p2[0] = pC1[0]+c/2;
			pmt[0] = pC1[0]-c/2;
			pmt[1] = p2[1] = bP[1]+d/2+f+m;
			p2 = rotate( pC1, p2, -l );
			pmt = rotate( pC1, pmt, -l );
			contour2[18] = pR1[0]+b;
			contour2[19] = p2[1];
			contour2[21] = p2[0];
			contour2[22] = p2[1];
			contour2[33] = pmt[0];
			contour2[34] = pmt[1];
			
			// Rotating by 2*l gives the +l element's corners; point 19 takes the left face at that
			// corner's height.
			p2 = rotate( pC1, p2, 2*l );
			pmt = rotate( pC1, pmt, 2*l );
			contour2[42] = p2[0];
			contour2[43] = p2[1];
			contour2[54] = pmt[0];
			contour2[55] = pmt[1];
			contour2[57] = pR1[0];
			contour2[58] = pmt[1];
			
			pC1[0] = bP[0]+b/2;
			pC1[1] = bP[1];
			pmt[0] = bP[0]+b/2;
			pmt[1] = bP[1]+d/2+f+e/2;
			pmt = rotate( pC1, pmt, -l );
			pC1 = mirrorX( pmt, pC1 );
			pC1 = mirrorY( pmt, pC1 );
			// j=8..10 sample the -l arc at offsets +k/2, 0 and -k/2 from its middle, running from
			// corner point 7 toward corner point 11.
			for (int j = 8; j < 11; j++)
			{
				contour2[3*j] = pC1[0]+s*Math.Cos(3*Const.M_Pi/2-l+k-k/2*(j-7));
				contour2[3*j+1] = pC1[1]+s*Math.Sin(3*Const.M_Pi/2-l+k-k/2*(j-7));
			}
			
			pmt[0] = bP[0]+b/2;
			pC1 = mirrorY( pmt, pC1 );
			// j=15..18 sample the +l arc at +k/2, 0, -k/2 and -k; the last is the arc's own end,
			// so it replaces the corner written as point 18 above.
			for (int j = 15; j < 19; j++)
			{
				contour2[3*j] = pC1[0]+s*Math.Cos(3*Const.M_Pi/2+l+k-k/2*(j-14));
				contour2[3*j+1] = pC1[1]+s*Math.Sin(3*Const.M_Pi/2+l+k-k/2*(j-14));
			}
			
				// Hatch angle pi/2 on each mirrorX copy turns the 45-degree ansi31 lines into the
				// mirror image of the upper half's.
				bCAD.setLineWidth(thinLineWidth);
				id = bCAD.createHatch(contour1, "ansi31", hatchScale, 0.0);
				idObject.Add(id);
				
				id = bCAD.createHatch(mirrorX(bP, contour1), "ansi31", hatchScale, Const.M_Pi/2);
				idObject.Add(id);
				
				id = bCAD.createHatch(contour2,  "ansi31",hatchScale, 0.0);
				idObject.Add(id);
				
				id = bCAD.createHatch(mirrorX(bP, contour2), "ansi31", hatchScale, Const.M_Pi/2);
				idObject.Add(id);
		}
		
		/// <summary>
		/// Outlines the section with drawConturASimp, adds an arc of radius s about the axis point
		/// at mid-width that spans 70% of b, and places two squares side by side.
		/// </summary>
		private void draw3000BearingsSimp(double[] bP, double d, double bD, double b, double r) 
		{
			idObject.Clear();
			setSolidLine();

			double h = (bD-d)/2;
			double c = h*0.5;

			double[] pC1 = { bP[0], bP[1]+bD/2, bP[2] };

			drawConturASimp(pC1, h, b, r, r, 0.0 );
			
			double Angle, s, i;
			
			// Angle = atan(2*(b-c)/(d+bD)), and s is the mid radius (d+bD)/4 divided by cos(Angle)
			// plus c/2. For d=40, bD=90, b=23: c=12.5, Angle≈0.160, s≈32.92+6.25≈39.17,
			// i=asin(8.05/39.17)≈0.207.
			Angle = Math.Atan((b-c)/0.5/(d+bD));
			s = 0.25*(d+bD)/Math.Cos(Angle)+c/2;
			i = Math.Asin( 0.7*b/2/s );
			pC1[0] = bP[0]+b/2;
			pC1[1] = bP[1];
			id = bCAD.createArcA( pC1, s, Const.M_Pi/2-i, Const.M_Pi/2+i);
			idObject.Add(id);
			
			// квадратики
			c = 0.3*b;
			// Squares of side 0.3*b start at 0.2*b, so the pair covers 0.2*b to 0.8*b (4.6 to 18.4
			// for b=23); their corner sits c/2 above the mid radius (d+h)/2 and the height is
			// passed as -c.
			pC1[0] = bP[0] + 0.2*b;
			pC1[1] = bP[1] + (d+h)/2 + c/2;
			id = bCAD.createRect(pC1, c, -c);
			idObject.Add(id);
			pC1[0] = pC1[0]+c;
			id = bCAD.createRect(pC1,c,-c);
			idObject.Add(id);
			mirrorX(bP);
		}
		
		/// <summary>
		/// Passes view code 3 to draw0000Bearings.
		/// </summary>
		private void draw3000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000Bearings(bP, d, bD, b, r, 3);
		}
		/// <summary>
		/// View 1 is full, 2 simplified, 3 symbolic; any other value draws nothing and leaves
		/// idObject unchanged.
		/// </summary>
		public virtual void draw113000Bearings(double[] bP, double d, double bD, double b, double r, int view) 
		{
			switch(view)
			{
				case 1: draw113000BearingsFull(bP, d, bD, b, r);break;
				case 2: draw113000BearingsSimp(bP, d, bD, b, r);break;
				case 3: draw113000BearingsSymb(bP, d, bD, b, r);break;
			}
		}

		/// <summary>
		/// Follows the series 3000 full view step for step, except that the outline comes from
		/// drawAngleContur and the inner ring's bore edge rises with slope 1/24 across the width.
		/// </summary>
		private void draw113000BearingsFull(double[] bP, double d, double bD, double b, double r) {
			idObject.Clear();
			setSolidLine();
			
			double h = (bD-d)/2;
			double c = 0.36*b;
			double e = 0.25*(bD-d);
			double f = 0.17*(bD-d);
			double s = d/2+f+e;
			double i = Math.Asin((b/2)/s);
			double k = Math.Asin((c/2)/s);
			double l = Math.Asin(0.47*b/s) - k;
			double m = s*(1.0-Math.Cos(k));
			double n = e-2*m;
			double[] pR1 = { bP[0], bP[1]+bD/2, bP[2] };
			double[] pC1 = { bP[0]+b/2, bP[1], bP[2] };
			double[] p2 = { bP[0]+b/2+c/2, bP[1]+d/2+f+m, bP[2] };
			
			double[] pmt;
			double alpha,rho, beta;
			
			drawAngleContur( pR1, h, b, r);
			
			pR1[0] = p2[0];
			pR1[1] = p2[1]+n;
			
			p2 = rotate( pC1, p2, -l );
			pR1 = rotate( pC1, pR1, -l );
			
			pmt = new double[3];
			pmt[0] = bP[0]+b; 
			pmt[1] = p2[1];
			
			id = bCAD.createLine(pR1, p2);
			idObject.Add(id);
			id = bCAD.createLine(pmt, p2);
			idObject.Add(id);
			
			p2 = rotate( pC1, p2, 2*l);
			pR1 = rotate( pC1, pR1, 2*l);
			id = bCAD.createLine(pR1, p2);
			idObject.Add(id);
			
			p2[0] = pR1[0] = bP[0]+b/2-c/2;
			p2[1] = bP[1]+d/2+f+m;
			pR1[1] = p2[1]+n;
			
			p2 = rotate( pC1, p2, -l );
			pR1 = rotate( pC1, pR1, -l );
			id = bCAD.createLine(pR1, p2);
			idObject.Add(id);
			
			p2 = rotate( pC1, p2, 2*l);
			pR1 = rotate( pC1, pR1, 2*l);
			
			pmt[0] = bP[0];
			pmt[1] = p2[1];
			
			id = bCAD.createLine(pmt, p2);
			idObject.Add(id);
			id = bCAD.createLine(pR1, p2);
			idObject.Add(id);
			
			id = bCAD.createArcA(pC1, s, Const.M_Pi/2-i, Const.M_Pi/2+i);
			idObject.Add(id);
			
			pmt[0] = bP[0]+b/2;
			pmt[1] = bP[1]+d/2+f+e/2;
			pmt = rotate( pC1, pmt, -l );
			pC1 = mirrorX( pmt, pC1 );
			pC1 = mirrorY( pmt, pC1 );
			id = bCAD.createArcA(pC1, s, 3*Const.M_Pi/2-k-l, 3*Const.M_Pi/2-l+k);
			idObject.Add(id);
			
			pmt[0] = bP[0]+b/2;
			
			pC1 = mirrorY( pmt, pC1 );
			id = bCAD.createArcA(pC1, s, 3*Const.M_Pi/2-k+l, 3*Const.M_Pi/2+l+k);
			idObject.Add(id);
			
			pC1[0] = bP[0]+b/2;
			pC1[1] = bP[1];
			
			p2[0] = pC1[0]+c/2;
			pmt[0] = pC1[0] - c/2;
			
			pmt[1] = p2[1] = bP[1]+d/2+f+0.15*e;
			
			p2 = rotate( pC1, p2, l );
			pmt = rotate( pC1, pmt, -l );
			
			id = bCAD.createLine( pmt, p2 );
			idObject.Add(id);
			
			mirrorX(bP);
			double cosM_Pi_4 = Const.cosM_Pi_4;
			
			pR1[0]= bP[0];
			pR1[1] = bP[1]+bD/2;

			
			double[] contour1 = {
				// внешняя граница
						pR1[0]+r, pR1[1], pR1[2],
						pR1[0]+r*(1.0-cosM_Pi_4), pR1[1]-r*(1.0-cosM_Pi_4), bP[2],
						pR1[0], pR1[1]-r, bP[2],
						pR1[0], bP[1]+s*Math.Cos(i), bP[2],
						pR1[0]+b/2-s*Math.Sin(3*i/4), bP[1]+s*Math.Cos(3*i/4), bP[2],
						pR1[0]+b/2-s*Math.Sin(2*i/4), bP[1]+s*Math.Cos(2*i/4), bP[2],
						pR1[0]+b/2-s*Math.Sin(i/4), bP[1]+s*Math.Cos(i/4), bP[2],
						pR1[0]+b/2, bP[1]+s, bP[2],
						pR1[0]+b/2+s*Math.Sin(i/4), bP[1]+s*Math.Cos(i/4), bP[2],
						pR1[0]+b/2+s*Math.Sin(2*i/4), bP[1]+s*Math.Cos(2*i/4), bP[2],
						pR1[0]+b/2+s*Math.Sin(3*i/4), bP[1]+s*Math.Cos(3*i/4), bP[2],
						pR1[0]+b, bP[1]+s*Math.Cos(i), bP[2],
						pR1[0]+b, pR1[1]-r, bP[2],
						pR1[0]+b-r*(1.0-cosM_Pi_4), pR1[1]-r*(1.0-cosM_Pi_4), bP[2],
						pR1[0]+b-r, pR1[1], pR1[2]
						};
			pR1[1] = bP[1]+d/2;


			double[] contour2 = new double[60];
			// alpha is the bore slope angle; rho=r*sin(alpha) and beta=r*(1-cos(alpha)) shift the
			// fillet end points to suit that slope.
			alpha = Math.Atan(1.0/24);
			rho = r*Math.Sin(alpha);
			beta = r-r*Math.Cos(alpha);
			
			contour2[0] = pR1[0];														//X точка T
			contour2[1] = pR1[1]+r;														//Y точка T
				
			contour2[3] = pR1[0]+r*(1.0-cosM_Pi_4);										//X точка 1
			contour2[4] = pR1[1]+r*(1.0-cosM_Pi_4);										//Y точка 1
		
			contour2[6] = pR1[0]+r-rho;													//X точка 2
			contour2[7] = pR1[1]+beta;													//Y точка 2
		
			contour2[9] = pR1[0]+(b-r)+rho;												//X точка 3
			// Point 3's height is its x offset times tan(alpha), which puts it on a line through
			// the bore's left end; points 4 and 5 rise by (b-r)*tan(alpha), e.g. 21.5/24≈0.896 for
			// b=23, r=1.5.
			contour2[10] = pR1[1]+(b-r+rho)*Math.Tan(alpha);							//Y точка 3
		
			contour2[12] = pR1[0]+(b-r*(1-cosM_Pi_4));									//X точка 4
			contour2[13] = pR1[1]+r*(1.0-cosM_Pi_4)+(b-r)*Math.Tan(alpha);				//Y точка 4
		
			contour2[15] = pR1[0]+b;													//X точка 5
			contour2[16] = pR1[1]+r+(b-r)*Math.Tan(alpha);								//Y точка 5
			
			contour2[36] = pmt[0];
			contour2[37] = pmt[1];
			contour2[39] = p2[0];
			contour2[40] = p2[1];
			
			p2[0] = pC1[0]+c/2;
			pmt[0] = pC1[0]-c/2;
			pmt[1] = p2[1] = bP[1]+d/2+f+m;
			p2 = rotate( pC1, p2, -l );
			pmt = rotate( pC1, pmt, -l );
			contour2[18] = pR1[0]+b;
			contour2[19] = p2[1];
			contour2[21] = p2[0];
			contour2[22] = p2[1];
			contour2[33] = pmt[0];
			contour2[34] = pmt[1];
			
			p2 = rotate( pC1, p2, 2*l );
			pmt = rotate( pC1, pmt, 2*l );
			contour2[42] = p2[0];
			contour2[43] = p2[1];
			contour2[54] = pmt[0];
			contour2[55] = pmt[1];
			contour2[57] = pR1[0];
			contour2[58] = pmt[1];
			
			pC1[0] = bP[0]+b/2;
			pC1[1] = bP[1];
			pmt[0] = bP[0]+b/2;
			pmt[1] = bP[1]+d/2+f+e/2;
			pmt = rotate( pC1, pmt, -l );
			pC1 = mirrorX( pmt, pC1 );
			pC1 = mirrorY( pmt, pC1 );
			for (int j = 8; j < 11; j++)
			{
				contour2[3*j] = pC1[0]+s*Math.Cos(3*Const.M_Pi/2-l+k-k/2*(j-7));
				contour2[3*j+1] = pC1[1]+s*Math.Sin(3*Const.M_Pi/2-l+k-k/2*(j-7));
			}
			
			pmt[0] = bP[0]+b/2;
			pC1 = mirrorY( pmt, pC1 );
			for (int j = 15; j < 19; j++)
			{
				contour2[3*j] = pC1[0]+s*Math.Cos(3*Const.M_Pi/2+l+k-k/2*(j-14));
				contour2[3*j+1] = pC1[1]+s*Math.Sin(3*Const.M_Pi/2+l+k-k/2*(j-14));
			}
			
				bCAD.setLineWidth(thinLineWidth);
				id = bCAD.createHatch(contour1, "ansi31", hatchScale, 0.0);
				idObject.Add(id);
				
				id = bCAD.createHatch(mirrorX(bP, contour1), "ansi31", hatchScale, Const.M_Pi/2);
				idObject.Add(id);
				
				id = bCAD.createHatch(contour2,  "ansi31",hatchScale, 0.0);
				idObject.Add(id);
				
				id = bCAD.createHatch(mirrorX(bP, contour2), "ansi31", hatchScale, Const.M_Pi/2);
				idObject.Add(id);
		}
		
		/// <summary>
		/// Matches the series 3000 simplified view except that the outline comes from
		/// drawAngleConturSimp.
		/// </summary>
		private void draw113000BearingsSimp(double[] bP, double d, double bD, double b, double r) 
		{
			idObject.Clear();
			setSolidLine();

			double h = (bD-d)/2;
			double c = h*0.5;

			double[] pC1 = { bP[0], bP[1]+bD/2, bP[2] };

			drawAngleConturSimp(pC1, h, b, r );
			
			double Angle, s, i;
			
			Angle = Math.Atan((b-c)/0.5/(d+bD));
			s = 0.25*(d+bD)/Math.Cos(Angle)+c/2;
			i = Math.Asin( 0.7*b/2/s );
			pC1[0] = bP[0]+b/2;
			pC1[1] = bP[1];
			id = bCAD.createArcA( pC1, s, Const.M_Pi/2-i, Const.M_Pi/2+i);
			idObject.Add(id);
			
			// квадратики
			c = 0.3*b;
			pC1[0] = bP[0] + 0.2*b;
			pC1[1] = bP[1] + (d+h)/2 + c/2;
			id = bCAD.createRect(pC1, c, -c);
			idObject.Add(id);
			pC1[0] = pC1[0]+c;
			id = bCAD.createRect(pC1,c,-c);
			idObject.Add(id);
			mirrorX(bP);
		}
		
		/// <summary>
		/// Passes view code 3 to draw182000Bearings.
		/// </summary>
		private void draw113000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw182000Bearings(bP, d, bD, b, r, 3);
		}
		/// <summary>
		/// Here h is the axial width; each renderer derives the radial height as (bD-d)/2.
		/// </summary>
		public virtual void draw8000Bearings(double[] bP, double d, double bD, double h, double r, int view) 
		{
			switch(view)
			{
				case 1: draw8000BearingsFull(bP, d, bD, h, r);break;
				case 2: draw8000BearingsSimp(bP, d, bD, h, r);break;
				case 3: draw8000BearingsSymb(bP, d, bD, h, r);break;
			}
		}
		
		/// <summary>
		/// Draws two washers of width p=0.34*h at the faces and a ball of diameter s=0.5*h at the
		/// middle of the section. The left washer's bore uses c=d+0.2, so its bottom sits at
		/// c/2=d/2+0.1, not d/2.
		/// </summary>
		private void draw8000BearingsFull(double[] bP, double d, double bD, double h, double r) {
			idObject.Clear();
			setSolidLine();
			double b = (bD-d)/2;
			double p = 0.34*h;
			double c = d+0.2;
			double s = 0.5*h;
			// z is the ball circle's half-chord at 0.16*h from its centre, because h/2-p=0.16*h
			// and 0.0256=0.16². That is where the washers' inner edges at p and h-p meet the ball;
			// for h=20, s=10 and z=sqrt(25-10.24)≈3.84.
			double z = Math.Sqrt(s*s/4 - 0.0256*h*h);
			double[] pC1 = { bP[0]+h/2, bP[1]+d/2+b/2, bP[2] };				// расчетные координаты центра окружности диаметром s
			
			id = bCAD.createCircleA(pC1, s/2);
			idObject.Add(id);
			
			// The initializer also sets pC1[1] to bD/2, so the first line is the right washer's
			// top edge from h-r to h-p.
			double[] pR1 = { bP[0]+h-p, pC1[1] = bP[1]+bD/2, bP[2] };
			
			// левая центральная
			pC1[0] = bP[0]+h-r;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			// нижняя левая
			pC1[1] = pR1[1] = pR1[1] - b;
			// Both ends move down by b to d/2 for the bottom edge.
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			// правая нижняя /
			pR1[0] = pC1[0] = bP[0]+h;
			pC1[1] = bP[1]+bD/2-r;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			// левая нижняя (\) до заливки
			pR1[0] = pC1[0] = bP[0]+h-p;
			pR1[1] = bP[1]+d/2;
			pC1[1] = pR1[1]+b/2-z;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			// правая нижняя до заливки
			pR1[1] = bP[1]+bD/2;
			pC1[1] = pR1[1]-b/2+z;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			// нижняя грань после заливки
			pR1[0] = pC1[0] = bP[0]+h-r;
			pR1[1] = bP[1]+bD/2-r;
			pC1[1] = bP[1]+d/2+r;
			// Radius-r fillets on the right washer's top-right and bottom-right corners.
			id = bCAD.createArcA(pR1, r, 0.0, Const.M_Pi/2);
			idObject.Add(id);
			
			id = bCAD.createArcA(pC1, r, 3*Const.M_Pi/2, 0.0);
			idObject.Add(id);
			
			// левый рисок
			pC1[0] = pR1[0] = bP[0];
			// Left washer: outer face at x=0, inner edge at p split around the ball, top edge,
			// then bottom edge and lower fillet at c/2.
			pR1[1] = bP[1]+d/2;
			pC1[1] = bP[1]+bD/2-r;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			pR1[0] = pC1[0] = bP[0]+p;
			pC1[1] = bP[1]+d/2+b/2-z;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			pR1[1] = bP[1]+bD/2;
			pC1[1] = bP[1]+bD/2-b/2+z;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			pC1[1] = pR1[1];
			pR1[0] = bP[0]+r;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			pC1[1] = pR1[1] = bP[1]+c/2;
			id = bCAD.createLine(pC1, pR1);
			idObject.Add(id);
			
			pC1[0] = pR1[0] = bP[0]+r;
			pC1[1] = bP[1]+bD/2-r;
			pR1[1] = bP[1]+c/2+r;
			id = bCAD.createArcA(pC1, r, Const.M_Pi/2, Const.M_Pi);
			idObject.Add(id);
			
			id = bCAD.createArcA(pR1, r, Const.M_Pi, 3*Const.M_Pi/2);
			idObject.Add(id);
			
			// Called once all outlines are drawn; the hatches follow.
			mirrorX(bP);
			
			// заливка
			pC1[0] = bP[0]+h-p;
			pC1[1] = bP[1]+bD/2;
			double cosM_Pi_4 = Const.cosM_Pi_4;
			
			// Fifteen points for the right washer from its top-left corner: down the inner edge,
			// into the ball pocket at 0.04h, 0.07h and 0.09h past the edge (0.20h, 0.23h and
			// 0.25h=s/2 from the ball centre, hence 0.04 and 0.0529 under the roots), then the
			// bottom edge, fillets and right face.
			double[] contour1 = new double[45];
			contour1[ 0] = pC1[0];
			contour1[ 1] = pC1[1];
			contour1[ 2] = pC1[2];
			
			contour1[ 3] = pC1[0];
			contour1[ 4] = pC1[1]-b/2+z;
			contour1[ 5] = pC1[2];
			
			contour1[ 6] = pC1[0] + 0.04*h;
			contour1[ 7] = pC1[1]-b/2+Math.Sqrt(s*s/4-0.04*h*h);
			contour1[ 8] = pC1[2];
			
			contour1[ 9] = pC1[0] + 0.07*h;
			contour1[10] = pC1[1]-b/2+Math.Sqrt(s*s/4-0.0529*h*h);
			contour1[11] = pC1[2];
			
			contour1[12] = pC1[0] + 0.09*h;
			contour1[13] = pC1[1]-b/2;
			contour1[14] = pC1[2];
			
			contour1[15] = pC1[0] + 0.07*h;
			contour1[16] = pC1[1]-b/2-Math.Sqrt(s*s/4-0.0529*h*h);
			contour1[17] = pC1[2];
			
			contour1[18] = pC1[0] + 0.04*h;
			contour1[19] = pC1[1]-b/2-Math.Sqrt(s*s/4-0.04*h*h);
			contour1[20] = pC1[2];
			
			contour1[21] = pC1[0];
			contour1[22] = pC1[1]-b/2-z;
			contour1[23] = pC1[2];
			
			contour1[24] = pC1[0];
			contour1[25] = pC1[1]-b;
			contour1[26] = pC1[2];
			
			contour1[27] = pC1[0]+p-r;
			contour1[28] = pC1[1]-b;
			contour1[29] = pC1[2];
			
			contour1[30] = pC1[0]+p-r*(1.0-cosM_Pi_4);
			contour1[31] = pC1[1]-b+r*(1.0-cosM_Pi_4);
			contour1[32] = pC1[2];
			
			contour1[33] = pC1[0]+p;
			contour1[34] = pC1[1]-b+r;
			contour1[35] = pC1[2];
			
			contour1[36] = pC1[0]+p;
			contour1[37] = pC1[1]-r;
			contour1[38] = pC1[2];
			
			contour1[39] = pC1[0]+p-r*(1.0-cosM_Pi_4);
			contour1[40] = pC1[1]-r*(1.0-cosM_Pi_4);
			contour1[41] = pC1[2];
			
			contour1[42] = pC1[0]+p-r;
			contour1[43] = pC1[1];
			contour1[44] = pC1[2];
			
			double[] contour2 = new double[45];
			// contour2[0] only carries the mirror line's x before mirrorY replaces the array with
			// the left washer, reflected about x=h/2.
			contour2[0] = bP[0]+h/2;
			
			contour2 = mirrorY(new double[3]{contour2[0], bP[1]+bD/2, bP[2]}, contour1);
			// Points 8-11 form the bottom edge and its fillet; raising them by 0.1 puts the left
			// washer's bottom at c/2, matching its outline.
			for(int i = 8; i < 12; i++)
			{
				contour2[3*i+1] = contour2[3*i+1]+0.1;
			}
			
			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createHatch(contour1, "ansi31", hatchScale, 0.0);
			idObject.Add(id);
			
			id = bCAD.createHatch(mirrorX(bP, contour1), "ansi31", hatchScale, Const.M_Pi/2);
			idObject.Add(id);
			
			id = bCAD.createHatch(contour2, "ansi31", hatchScale, 0.0);
			idObject.Add(id);
			
			id = bCAD.createHatch(mirrorX(bP, contour2), "ansi31", hatchScale, Const.M_Pi/2);
			idObject.Add(id);
		}
		
		/// <summary>
		/// Outlines height b by width h with zero radii, then adds vertical lines at 0.3*h and
		/// 0.7*h spanning ±0.25*h about the mid radius and a circle of diameter q=0.4*h. Since
		/// 0.5*h±0.2*h equals those x positions, the lines touch the circle; for h=20, lines at 6
		/// and 14 and radius 4 at 10.
		/// </summary>
		private void draw8000BearingsSimp(double[] bP, double d, double bD, double h, double r) {
			idObject.Clear();
			setSolidLine();
			
			
			double b = (bD-d)/2;
			double q = 0.4*h;
			
			double[] p1 = { bP[0], bP[1]+bD/2, bP[2] };
			drawConturASimp(p1, b, h, 0.0, 0.0, 0.0);
			
			double[] p2 = { p1[0]+0.3*h, bP[1]+(d+b)/2+0.25*h, bP[2] };
			p1[0] = p2[0];
			p1[1] = bP[1]+(d+b)/2-0.25*h;
			
			id = bCAD.createLine(p1, p2);
			idObject.Add(id);
			
			// The second line keeps the same span, shifted right by q.
			p1[0] = p2[0] = p1[0] + q;
			
			id = bCAD.createLine(p1, p2);
			idObject.Add(id);
			
			p1[0] = bP[0]+h/2;
			p1[1] = bP[1]+d/2+b/2;
			
			id = bCAD.createCircleA(p1, q/2);
			idObject.Add(id);
			
			mirrorX(bP);
		}
		
		/// <summary>
		/// Delegates to draw1000BearingsSymb.
		/// </summary>
		private void draw8000BearingsSymb(double[] bP, double d, double bD, double h, double r)
		{
			draw1000BearingsSymb(bP, d, bD, h, r);
		}
		/// <summary>
		/// Uses the same view-code dispatch, forwarding d2 and h1 unchanged.
		/// </summary>
		public virtual void draw38000Bearings(double[] bP, double d, double d2, double bD, double h, double h1,double r, int view) 
		{
			switch(view)
			{
				case 1: draw38000BearingsFull(bP, d, d2, bD, h, h1, r);break;
				case 2: draw38000BearingsSimp(bP, d, d2, bD, h, h1, r);break;
				case 3: draw38000BearingsSymb(bP, d, d2, bD, h, h1, r);break;
			}
		}
	}
}
