/*
 * Draws bearing cross-sections into the CAD document for three bearing series, at three levels of
 * detail chosen by the view argument (1 full, 2 simplified, 3 symbolic). The full variants draw
 * the upper half first: the ring contour with a solid line, then the rolling element and the
 * spring or separator lines. They then call mirrorX(bP), switch to the thin line width and hatch
 * each region both as built and as the copy returned by mirrorX. Every created entity id is
 * appended to idObject, which the full variants clear first. The simplified variants build on one
 * another (180000 on 160000 on 0000), and every symbolic variant delegates to
 * draw0000BearingsSymb.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;
using System.Windows.Forms;
using CyteRel;

namespace CyteRel.Plugins.ESKD.smp
{
	public partial class Bearings : DrawObject
	{     
		#region Functions

		/// <summary>
		/// Full view of a single-spring bearing. The ball sits in the middle of the ring section,
		/// and one spring is drawn near the left face (x from bP[0] to 0.12*b). All positions are
		/// offsets from bP along x (width) and y (radius).
		/// </summary>
		private void draw160000BearingsFull(double[] bP, double d, double bD, double b, double r)
		//create bearings with this property:
		//	bP - position; d - input diameter; bD - external diameter; b - outer width; r - radius
		{
			// Clearing first means idObject ends up holding only this drawing's entities, not
			// those of an earlier call.
			idObject.Clear();
			// p is the outer-left corner of the upper ring section: bP[1] plus the outer radius
			// bD/2.
			double[] p = {bP[0], bP[1] + bD / 2, bP[2]};

			setSolidLine();
			
			// Outer outline of the section: its height is the ring height (bD - d)/2 and its width
			// is b, with r passed for each of the three radius arguments.
			drawConturA(p, (bD - d) / 2, b, r, r, r, 0);


			// L is the ring height, h1 the ball diameter and h2 the race thickness. x is the
			// half-width where a horizontal line h2 in from a race edge cuts the ball circle. That
			// line is 0.5L - 0.3L = 0.2L from the centre and the radius is 0.27L, so x =
			// sqrt(0.0729 - 0.04)·L ≈ 0.181L; for L = 20, x ≈ 3.63.
			double L = (bD - d) / 2, h1 = 0.54 * L, h2 = 0.3 * L,
				x = Math.Sqrt(h1 * h1 / 4 - 0.04 * L * L);

			double[] pp = {p[0], p[1], p[2]};
			// p1 starts at the right crossing of the ball circle with the inner race line y = d/2
			// + h2.
			double[] p1 = {bP[0] + b / 2 + x, bP[1] + d / 2 + h2, bP[2] };
			pp[0] = bP[0] + b / 2;
			pp[1] = bP[1] + 0.25 * (bD + d);
			// The ball centre is at mid-width, and its y is the mean of d/2 and bD/2, the middle
			// of the ring section.
			id = bCAD.createCircleA(pp, h1 / 2);
			idObject.Add(id);

			//organic for compression spring
			pp[0] = p[0] + b;
			pp[1] = p1[1];
			// Runs from the right face along the inner race line to the ball's right crossing.
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			// Both ends move to the outer race line bD/2 - h2, so this segment joins the right
			// face to the ball on the upper side.
			pp[1] = p1[1] = bP[1] + bD / 2 - h2; //|---
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			// Shifting by 2x jumps to the ball's left crossing. The left race lines stop at
			// 0.12*b, where the spring area begins.
			p1[0] = p1[0] - 2 * x; //--|__
			pp[0] = bP[0] + 0.12 * b;
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			pp[1] = p1[1] = bP[1] + d / 2 + h2;
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			pp[0] = bP[0]; pp[1] = bP[1] + (bD - h2) / 2;
			// The spring outline starts at the left face, h2/2 below the outer edge. It has height
			// L - 1.25*h2, a pitch-like 0.5*h2 and width 0.12*b. The result is a flat x,y,z array,
			// and later steps index into it.
			double[] p11 = getCompressionVert(pp, L - 1.25 * h2, 0.5 * h2, 0.12 * b);

			id = bCAD.createPLine(p11);
			idObject.Add(id);
			
			// Short line from the left face on the outer race line to 0.06*b, half the spring
			// width.
			pp[0] = bP[0];
			pp[1] = p1[1] = bP[1] + bD / 2 - h2;
			
			p1[0] = bP[0] + 0.06 * b;
			
			id = bCAD.createLine(pp, p1); idObject.Add(id);

			// Coordinates 9–10 and 15–16 are the fourth and sixth spring vertices. A vertical line
			// and then a horizontal line join them through the corner (p11[9], p11[16]).
			pp[0] = p1[0] = p11[9];
			pp[1] = p11[10];
			
			p1[1] = p11[16];

			id = bCAD.createLine(pp, p1); idObject.Add(id);

			pp[0] = p11[15];
			pp[1] = p11[16];

			id = bCAD.createLine(pp, p1); idObject.Add(id);

			// Called once the outline lines are done and before the hatch boundaries are built,
			// which use only bP and the size values.
			mirrorX(bP);
			
			//organic for compression spring(again for mirrored part)
			pp[0] = bP[0];
			pp[1] = bP[1] + d / 2;
			//--------------------------
			double cosP_4 = Const.cosM_Pi_4;
			// Boundary of the inner race section. It starts and ends at (0.12*b, h2), notches
			// around the spring foot, and chamfers both corners at the 45° point of the radius r.
			// It then runs back over the ball's lower arc. The four sqrt terms are points of that
			// arc at 0.2233L and 0.2466L from the centre, and 0.07L below the race line is the
			// bottom of the ball (0.2L + 0.07L = 0.27L).
			double[] p3 = {pp[0] + 0.12 * b, pp[1] + h2, pp[2],
							   pp[0] + 0.12 * b, pp[1] + 0.75 * h2, pp[2],
							   pp[0], pp[1] + 0.75 * h2, pp[2],
							   pp[0], pp[1] + r, pp[2],
							   pp[0] + r * (1-cosP_4), pp[1] + r * (1 - cosP_4), pp[2],
							   pp[0] + r, pp[1], pp[2],
							   pp[0] + b - r, pp[1], pp[2],
							   pp[0] + b + r * (cosP_4 - 1), pp[1] + r * (1 - cosP_4), pp[2],
							   pp[0] + b, pp[1] + r, pp[2],
							   pp[0] + b, pp[1] + h2, pp[2],
							   pp[0] + b / 2 + x, pp[1] + h2, pp[2],
							   pp[0] + b / 2 + Math.Sqrt(h1 * h1 / 4 - 0.0498 * L * L), 
							   pp[1] + h2 - 0.0233 * L, pp[2],
							   pp[0] + b / 2 + Math.Sqrt(h1 * h1 / 4 - 0.0608 * L * L), 
							   pp[1] + h2 - 0.0466 * L, pp[2],
							   pp[0] + b / 2, pp[1] + h2 - 0.07 * L, pp[2],
							   pp[0] + b / 2 - Math.Sqrt(h1 * h1 / 4 - 0.0608 * L * L), 
							   pp[1] + h2 - 0.0466 * L, pp[2],
							   pp[0] + b / 2 - Math.Sqrt(h1 * h1 / 4 - 0.0498 * L * L), 
							   pp[1] + h2 - 0.0233 * L, pp[2],
							   pp[0] + b / 2 - x, pp[1] + h2, pp[2],
							   pp[0] + 0.12 * b, pp[1] + h2, pp[2]};
			//--------------------------
			pp[1] = bP[1] + bD / 2;
			p1[0] = bP[0] + b / 2;
			// Boundary of the outer race section. It reuses the first four spring vertices
			// p11[0..11] as its left side. The ball arc is taken mirrored about the ball centre,
			// above it.
			double[] p4={pp[0], pp[1] - r, pp[2],
							pp[0], pp[1] - h2, pp[2],
							p11[0], p11[1], p11[2],
							p11[3], p11[4], p11[5],
							p11[6], p11[7], p11[8],
							p11[9], p11[10], p11[11],
							pp[0] + b / 2 - x, pp[1] - h2, pp[2],
							pp[0] + b / 2 - Math.Sqrt(h1 * h1 / 4 - 0.0498 * L * L), 
							pp[1] - h2 + 0.0233 * L, pp[2],
							pp[0] + b / 2 - Math.Sqrt(h1 * h1 / 4 - 0.0608 * L * L), 
							pp[1] - h2 + 0.0466 * L, pp[2],
							pp[0] + b / 2, pp[1] - h2 + 0.07 * L, pp[2],
							pp[0] + b / 2 + Math.Sqrt(h1 * h1 / 4 - 0.0608 * L * L), 
							pp[1] - h2 + 0.0466 * L, pp[2],
							pp[0] + b / 2 + Math.Sqrt(h1 * h1 / 4 - 0.0498 * L * L), 
							pp[1] - h2 + 0.0233 * L, pp[2],
							pp[0] + b / 2 + x, pp[1] - h2, pp[2],
							pp[0] + b, pp[1] - h2, pp[2],
							pp[0] + b, pp[1] - r, pp[2],
							pp[0] + b + r * (cosP_4 - 1), pp[1] - r * (1 - cosP_4), pp[2],
							pp[0] + b - r, pp[1], pp[2],
							pp[0] + r, pp[1], pp[2],
							pp[0] + r * (1 - cosP_4), pp[1] - r * (1 - cosP_4), pp[2],
							pp[0], pp[1] - r, pp[2]};

			// Hatches are drawn with the thin line width, so this switch has to come after all
			// outline lines.
			bCAD.setLineWidth(thinLineWidth);
			//---- making of hatching
			id = bCAD.createHatch(p3, "ansi31", hatchScale, 0); idObject.Add(id);
			p3 = mirrorX(bP, p3);
			id = bCAD.createHatch(p3, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
			//--
			id = bCAD.createHatch(p4, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
			p4 = mirrorX(bP, p4);
			id = bCAD.createHatch(p4, "ansi31", hatchScale, 0); idObject.Add(id);
			
			// The spring region is hatched with a second pattern at half scale so that it differs
			// from the race hatching.
			id = bCAD.createHatch(p11, "ansi37", hatchScale/2, 0); idObject.Add(id);
			p11 = mirrorX(bP, p11);

			id = bCAD.createHatch(p11, "ansi37", hatchScale/2, Math.PI / 2); 
			idObject.Add(id);
		}


		/// <summary>
		/// Adds the spring to the plain simplified bearing. It is one thin three-point polyline, a
		/// step down from 0.12*b at the left face, plus its mirrored copy.
		/// </summary>
		private void draw160000BearingsSimp(double[] bP, double d, double bD, double b, double r)
		//create bearings with this property:
		//bP - position; d - input diameter; bD - external diameter; b - outer width; r - radius
		{
			// This call supplies the base outline. This method does not clear idObject itself.
			draw0000BearingsSimp(bP, d, bD, b, r);
			
			// A sixth of the diameter difference, a third of the ring height: for bD - d = 60, the
			// step sits 10 below the outer edge.
			double L = (bD - d) / 6;
			double[] pp = {bP[0], bP[1] + bD / 2 - L, bP[2],
						   bP[0] + 0.12 * b, bP[1] + bD / 2 - L, bP[2],
						   bP[0] + 0.12 * b, bP[1] + d / 2, bP[2]};
			double[] p1 = {bP[0] + b / 2, bP[1], bP[2]};
			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createPLine(pp);
			idObject.Add(id);
			
			// p1 is at mid-width with bP's y, and it is the reference for the mirrored copy.
			pp = mirrorX(p1, pp);
			
			id = bCAD.createPLine(pp);
			idObject.Add(id);
		
		}
		

		/// <summary>
		/// The symbolic view does not show the spring and is the same as the base bearing's.
		/// </summary>
		private void draw160000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		//create bearings with this property:
		//bP - position; d - input diameter; bD - external diameter; b - outer width; r - radius
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}

		/// <summary>
		/// Dispatches on view. A value other than 1, 2 or 3 draws nothing and leaves idObject
		/// untouched.
		/// </summary>
		public virtual void draw180000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1:
					draw180000BearingsFull(bP, d, bD, b, r);
					break;
				case 2:
					draw180000BearingsSimp(bP, d, bD, b, r);
					break;
				case 3:
					draw180000BearingsSymb(bP, d, bD, b, r);
					break;
			}
		}

		/// <summary>
		/// Same as the single-spring full view, but with a second spring at the right face. The
		/// right inner-race line therefore stops at 0.88*b instead of b, and p3/p4 carry notches at
		/// both ends.
		/// </summary>
		private void draw180000BearingsFull(double[] bP, double d, double bD, double b, double r)
		//create bearings with this property:
		//	bP - position; d - input diameter; bD - external diameter; b - outer width; r - radius
		{
			idObject.Clear();
			double[] p = {bP[0], bP[1] + bD / 2, bP[2]};

			setSolidLine();
			
			drawConturA(p, (bD - d) / 2, b, r, r, r, 0);

			double L = (bD - d) / 2, h1 = 0.54 * L, h2 = 0.3 * L,
				x = Math.Sqrt(h1 * h1 / 4 - 0.04 * L * L);

			double[] pp = {p[0], p[1], p[2]};
			double[] p1 = {bP[0] + b / 2 + x, bP[1] + d / 2 + h2, bP[2] };
			pp[0] = bP[0] + b / 2;
			pp[1] = bP[1] + 0.25 * (bD + d);
			id = bCAD.createCircleA(pp, h1 / 2);
			idObject.Add(id);

			//organic for compression spring
			pp[0] = bP[0] + b - 0.12 * b;
			pp[1] = p1[1];
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			pp[1] = p1[1] = bP[1] + bD / 2 - h2; //|---
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			p1[0] = p1[0] - 2 * x; //--|__
			pp[0] = bP[0] + 0.12 * b;
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			pp[1] = p1[1] = bP[1] + d / 2 + h2;
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			
			pp[0] = bP[0]; pp[1] = bP[1] + (bD - h2) / 2;
			double[] p11 = getCompressionVert(pp, L - 1.25 * h2, 0.5 * h2, 0.12 * b);

			id = bCAD.createPLine(p11);
			idObject.Add(id);
			
			pp[0] = bP[0];
			pp[1] = p1[1] = bP[1] + bD / 2 - h2;
			
			p1[0] = bP[0] + 0.06 * b;
			
			id = bCAD.createLine(pp, p1); idObject.Add(id);

			pp[0] = p1[0] = p11[9];
			pp[1] = p11[10];
			
			p1[1] = p11[16];

			id = bCAD.createLine(pp, p1); idObject.Add(id);

			pp[0] = p11[15];
			pp[1] = p11[16];

			id = bCAD.createLine(pp, p1); idObject.Add(id);

			pp[0] = bP[0] + b / 2;
			
			// Reflecting about x = bP[0] + b/2 turns the left spring into the right one. From here
			// on p11 holds the right spring.
			p11 = mirrorY(pp, p11);//for the next spring
			
			// Right-face counterpart of the short line at the left face: it ends at 0.94*b, half
			// the spring width in from b.
			pp[0] = bP[0] + b; //for lines along
			//x direction through springs(or p1=bP[0]+0.12*b)
			
			
			pp[1] = p1[1] = bP[1] + bD / 2 - h2;
			p1[0] =  bP[0] + b - 0.06 * b;
			
			id = bCAD.createLine(pp, p1); idObject.Add(id);
			
			id = bCAD.createPLine(p11);
			idObject.Add(id);
			
			pp[0] = bP[0];
			pp[1] = p1[1] = bP[1] + bD / 2 - h2;
			
			p1[0] =  bP[0] + 0.06 * b;
			
			id = bCAD.createLine(pp, p1); idObject.Add(id);

			pp[0] = p1[0] = p11[9];
			pp[1] = p11[10];
			
			p1[1] = p11[16];

			id = bCAD.createLine(pp, p1); idObject.Add(id);

			pp[0] = p11[15];
			pp[1] = p11[16];

			id = bCAD.createLine(pp, p1); idObject.Add(id);

			// Called after all the lines of both springs and before the hatch boundaries are
			// built.
			mirrorX(bP); //for mirrored part for p0 in organic for compression spring
			
			//organic for compression spring(again for mirrored part)
			pp[0] = bP[0];
			pp[1] = bP[1] + d / 2;
			//--------------------------
			double cosP_4 = Const.cosM_Pi_4;
			// Inner race boundary with a spring notch at each end, at 0.12*b and 0.88*b, each
			// 0.75*h2 deep.
			double[] p3 = {
							  pp[0] + 0.12 * b, pp[1] + h2, pp[2],
							   pp[0] + 0.12 * b, pp[1] + 0.75 * h2, pp[2],
							   pp[0], pp[1] + 0.75 * h2, pp[2],
							   pp[0], pp[1] + r, pp[2],
							   pp[0] + r * (1-cosP_4), pp[1] + r * (1 - cosP_4), pp[2],
							   pp[0] + r, pp[1], pp[2],
							   pp[0] + b - r, pp[1], pp[2],
							   pp[0] + b + r * (cosP_4 - 1), pp[1] + r * (1 - cosP_4), pp[2],
							   pp[0] + b, pp[1] + r, pp[2],
							   pp[0] + b, pp[1] + 0.75 * h2, pp[2],
							   pp[0] + b * 0.88, pp[1] + 0.75 * h2, pp[2],
							   pp[0] + b * 0.88, pp[1] + h2, pp[2],
							   
							   pp[0] + b / 2 + x, pp[1] + h2, pp[2],
							   pp[0] + b / 2 + Math.Sqrt(h1 * h1 / 4 - 0.0498 * L * L), 
							   pp[1] + h2 - 0.0233 * L, pp[2],
							   pp[0] + b / 2 + Math.Sqrt(h1 * h1 / 4 - 0.0608 * L * L), 
							   pp[1] + h2 - 0.0466 * L, pp[2],
							   pp[0] + b / 2, pp[1] + h2 - 0.07 * L, pp[2],
							   pp[0] + b / 2 - Math.Sqrt(h1 * h1 / 4 - 0.0608 * L * L), 
							   pp[1] + h2 - 0.0466 * L, pp[2],
							   pp[0] + b / 2 - Math.Sqrt(h1 * h1 / 4 - 0.0498 * L * L), 
							   pp[1] + h2 - 0.0233 * L, pp[2],
							   pp[0] + b / 2 - x, pp[1] + h2, pp[2],
							   pp[0] + 0.12 * b, pp[1] + h2, pp[2]};
			//--------------------------
			p1[0] = bP[0] + b / 2;
			pp[1] = bP[1] + bD / 2;
			// p1[0] is now bP[0] + b/2, so 2*p1[0] - x reflects the right spring's x back to the
			// left spring for the left side. The right side then lists p11's first four vertices
			// in reverse order.
			double[] p4={
						   pp[0], pp[1] - r, pp[2],
						   pp[0], pp[1] - h2, pp[2],
						   2 * p1[0] - p11[0], p11[1], p11[2],
							2 * p1[0] - p11[3], p11[4], p11[5],
							2 * p1[0] - p11[6], p11[7], p11[8],
							2 * p1[0] - p11[9], p11[10], p11[11],
							pp[0] + b / 2 - x, pp[1] - h2, pp[2],
							pp[0] + b / 2 - Math.Sqrt(h1 * h1 / 4 - 0.0498 * L * L), 
							pp[1] - h2 + 0.0233 * L, pp[2],
							pp[0] + b / 2 - Math.Sqrt(h1 * h1 / 4 - 0.0608 * L * L), 
							pp[1] - h2 + 0.0466 * L, pp[2],
							pp[0] + b / 2, pp[1] - h2 + 0.07 * L, pp[2],
							pp[0] + b / 2 + Math.Sqrt(h1 * h1 / 4 - 0.0608 * L * L), 
							pp[1] - h2 + 0.0466 * L, pp[2],
							pp[0] + b / 2 + Math.Sqrt(h1 * h1 / 4 - 0.0498 * L * L), 
							pp[1] - h2 + 0.0233 * L, pp[2],
							pp[0] + b / 2 + x, pp[1] - h2, pp[2],
							p11[9], p11[10],p11[11],
							p11[6], p11[7], p11[8],
							p11[3], p11[4], p11[5],
							p11[0], p11[1], p11[2],
							pp[0] + b, pp[1] - h2, pp[2],
							pp[0] + b, pp[1] - r, pp[2],
							pp[0] + b + r * (cosP_4 - 1), pp[1] - r * (1 - cosP_4), pp[2],
							pp[0] + b - r, pp[1], pp[2],
							pp[0] + r, pp[1], pp[2],
							pp[0] + r * (1 - cosP_4), pp[1] - r * (1 - cosP_4), pp[2],
							pp[0], pp[1] - r, pp[2]};
			pp[0] = bP[0] + b / 2;
			
			bCAD.setLineWidth(thinLineWidth);
			//---- making of hatching
			id = bCAD.createHatch(p3, "ansi31", hatchScale, 0); idObject.Add(id);
			p3 = mirrorX(bP, p3);
			id = bCAD.createHatch(p3, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
			//--
			id = bCAD.createHatch(p4, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
			p4 = mirrorX(bP, p4);
			id = bCAD.createHatch(p4, "ansi31", hatchScale, 0); idObject.Add(id);

			// p11 is the right spring at this point. The mirrorY and mirrorX calls that follow
			// produce the left spring and the two mirrored copies, and each one is hatched.
			id = bCAD.createHatch(p11, "ansi37", hatchScale/2, 0); idObject.Add(id);
			p11 = mirrorY(pp, p11);

			id = bCAD.createHatch(p11, "ansi37", hatchScale/2, Math.PI / 2); idObject.Add(id);

			p11 = mirrorX(bP, p11);
			id = bCAD.createHatch(p11, "ansi37", hatchScale/2, Math.PI / 2); 
			idObject.Add(id);

			p11 = mirrorY(pp, p11);
			id = bCAD.createHatch(p11, "ansi37", hatchScale/2, Math.PI / 2); 
			idObject.Add(id);
		}


		/// <summary>
		/// Layers a right-face spring step at 0.88*b onto the single-spring simplified view, so
		/// both faces show one.
		/// </summary>
		private void draw180000BearingsSimp(double[] bP, double d, double bD, double b, double r)
		//create bearings with this property:
		//bP - position; d - input diameter; bD - external diameter; b - outer width; r - radius
		{
			// This call brings in the base outline and the left spring. Only the right-side
			// polyline and its mirrored copy are added here.
			draw160000BearingsSimp(bP, d, bD, b, r);
			
			double L = (bD - d) / 6;
			// Mirror image of the left step in the single-spring method: same L = (bD - d)/6
			// depth, with x running from b to 0.88*b.
			double[] pp = {bP[0] + b, bP[1] + bD / 2 - L, bP[2],
						   bP[0] + b * 0.88, bP[1] + bD / 2 - L, bP[2],
						   bP[0] + b * 0.88, bP[1] + d / 2, bP[2]};
			double[] p1 = {bP[0] + b / 2, bP[1], bP[2]};
			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createPLine(pp);
			idObject.Add(id);
			
			pp = mirrorX(p1, pp);
			
			id = bCAD.createPLine(pp);
			idObject.Add(id);
		
		}
		

		/// <summary>
		/// Symbolic view matching the base bearing, as for the single-spring series.
		/// </summary>
		private void draw180000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		//create bearings with this property:
		//bP - position; d - input diameter; bD - external diameter; b - outer width; r - radius
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}
		
		/// <summary>
		/// Same dispatch as above. An unrecognised view draws nothing.
		/// </summary>
		public virtual void draw2000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1:
					draw2000BearingsFull(bP, d, bD, b, r);
					break;
				case 2:
					draw2000BearingsSimp(bP, d, bD, b, r);
					break;
				case 3:
					draw2000BearingsSymb(bP, d, bD, b, r);
					break;
			}
		}

		/// <summary>
		/// Full view of a bearing with a rectangular rolling element. The element is centred in the
		/// section and is joined to both faces by straight lines.
		/// </summary>
		private void draw2000BearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			idObject.Clear();

			setSolidLine();
			
			// With ring height H = (bD - d)/2, the element is an s by s square with s = H/2. c
			// centres it in width, G is 0.32H and Gg is 0.2H. For bD - d = 40: s = 10, G = 6.4, Gg
			// = 4, so the square spans d/2+5 to d/2+15.
			double s = 0.25 * (bD - d), h = s,
				c = (b - h) / 2,
				G = 0.16 * (bD - d),
				Gg = 0.1 * (bD - d);
			
			double[] p = {bP[0], bP[1] + bD / 2, bP[2]};
			
			drawConturA(p, (bD - d) / 2, b, r, r, r, 0);
			
			// Top-left corner of the element: section middle plus s/2, with height passed as -s.
			p[0] = bP[0] + c; p[1] = bP[1] + 0.25 * (bD + d) + s / 2;

			id = bCAD.createRect(p, h, -s); idObject.Add(id);
			// Sloped line from the element's top corner to the left face, Gg below the outer edge:
			// from d/2+15 up to d/2+16 in the example.
			double[] p1={bP[0], bP[1] + bD / 2 - Gg, bP[2]};
			
			id = bCAD.createLine(p, p1); idObject.Add(id);
			
			p[0] += h; p1[0] += b;
			
			id = bCAD.createLine(p, p1); idObject.Add(id);
			
			// The lower lines sit at d/2 + G (6.4 in the example). That is above the element's
			// bottom at d/2+5, so they end at its sides.
			p[1] = p1[1] = bP[1] + d / 2 + G;
			
			id = bCAD.createLine(p, p1); idObject.Add(id);

			p[0] -= h; p1[0] -= b;
			
			id = bCAD.createLine(p, p1); idObject.Add(id);
				
			// Called before the hatch boundaries, which use only bP and the size values.
			mirrorX(bP);

			p[0] = bP[0];
			p[1] = bP[1] + d / 2;
			
			double cosP_4 = Const.cosM_Pi_4;
			// Inner race boundary: from height G at the left face, round the chamfered corners to
			// the right face, then down around the element's bottom edge between c and b - c.
			double[] p2 = {
							  p[0], p[1] + G, p[2],
							   p[0], p[1] + r, p[2],
							   p[0] + r * (1-cosP_4), p[1] + r * (1 - cosP_4), p[2],
							   p[0] + r, p[1], p[2],
							   p[0] + b - r, p[1], p[2],
							   p[0] + b - r * (1-cosP_4), p[1] + r * (1 - cosP_4), p[2],
							   p[0] + b, p[1] + r, p[2],
							   p[0] + b, p[1] + G, p[2],
							   p[0] + b - c, p[1] + G, p[2],
							   p[0] + b - c, bP[1] + 0.25 * (bD + d) - s/2, p[2],
							   p[0] + c, bP[1] + 0.25 * (bD + d) - s/2, p[2],
							   p[0] + c, p[1] + G, p[2]};
			
			p[1] = bP[1] + bD / 2;			
			// Outer race boundary: from the left face down to Gg, along the element's top corners,
			// up at the right face, with both corner chamfers.
			double[] p3={
							p[0] + r, p[1], p[2],
							p[0] + r * (1-cosP_4), p[1] - r * (1 - cosP_4), p[2],
							p[0], p[1] - r, p[2],
							p[0], p[1] - Gg, p[2],
							p[0] + c, bP[1] + 0.25 * (bD + d) + s/2, p[2],
							p[0] + b - c, bP[1] + 0.25 * (bD + d) + s/2, p[2],
							p[0] + b, p[1] - Gg, p[2],
							p[0] + b, p[1] - r, p[2],
							p[0] + b - r * (1-cosP_4), p[1] - r * (1 - cosP_4), p[2],
							p[0] + b - r, p[1], p[2]};
				
			// Both race regions and their mirrored copies are hatched. Each mirrored copy is at
			// π/2 against 0 for the original.
			bCAD.setLineWidth(thinLineWidth);
			//---- making of Full hatching
			id = bCAD.createHatch(p2, "ansi31", hatchScale, 0); idObject.Add(id);
			p2 = mirrorX(bP, p2);
			id = bCAD.createHatch(p2, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);
			//--
			id = bCAD.createHatch(p3, "ansi31", hatchScale, 0); idObject.Add(id);
			p3 = mirrorX(bP, p3);
			id = bCAD.createHatch(p3, "ansi31", hatchScale, Math.PI / 2); idObject.Add(id);

		}

		/// <summary>
		/// Simplified view: a plain contour with a small rectangle and a thin bar above it at
		/// mid-width, and no hatching.
		/// </summary>
		private void draw2000BearingsSimp(double[] bP, double d, double bD, double b, double r)
		//create bearings with this property:
		//bP - position; d - input diameter; bD - external diameter; b - outer width; r - radius
		{
			idObject.Clear();


			setSolidLine();
			
			double[] p = {bP[0], bP[1] + bD / 2, bP[2]};

			// K is the ring height. e and l are the rectangle's height and width as fractions of
			// K: for K = 20, e = 6 and l = 10.
			double	K = (bD - d) / 2, 
				e = 0.3 * K,
				l = 0.5 * K;
			
			drawConturASimp(p, K, b, 0, 0, 0);
			
			// The corner is placed at d/2 + K/2 + 0.6e, so the rectangle sits a little off the
			// section middle (with K = 20, between d/2+7.6 and d/2+13.6).
			p[0] = bP[0] + b / 2 - l/2;
			p[1] = bP[1] + d / 2 + K / 2 + e * 0.6;

			id = bCAD.createRect(p, l, -e); idObject.Add(id);
			
			// The bar is 0.1*K beyond the rectangle edge and 1.2 times its width (0.6*l each side
			// of centre).
			p[1] += 0.1 * K;
			p[0] = bP[0] + b / 2 - l * 0.6;
			double[] p1 = {bP[0] + b / 2 + l * 0.6, p[1], bP[2]};
			
			id = bCAD.createLine(p, p1); idObject.Add(id);

			// Like the full views, the simplified view ends with mirrorX(bP) after drawing the
			// upper section.
			mirrorX(bP);
		}
		
		/// <summary>
		/// Symbolic view shared with the other series.
		/// </summary>
		private void draw2000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		//create bearings with this property:
		//bP - position; d - input diameter; bD - external diameter; b - outer width; r - radius
		{
			draw0000BearingsSymb(bP, d, bD, b, r);
		}
		#endregion
		
		/// <summary>
		/// Same view dispatch for the 12000 series, with the full, simplified and symbolic variants
		/// selected by 1, 2 and 3.
		/// </summary>
		public virtual void draw12000Bearings(double[] bP, double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1:
					draw12000BearingsFull(bP, d, bD, b, r);
					break;
				case 2:
					draw12000BearingsSimp(bP, d, bD, b, r);
					break;
				case 3:
					draw12000BearingsSymb(bP, d, bD, b, r);
					break;
			}
		}
	}
}
