/*
 * Draws bearing cross-sections into bCAD for two bearing series, and dispatches a third series.
 * Each series has three drawing methods, chosen by a view code of 1, 2 or 3. Every drawing method
 * except draw980000BearingsSimp and draw980000BearingsSymb starts by clearing idObject, and each
 * id returned by bCAD is appended to it. The Full methods mutate the shared p1 and p2 arrays step
 * by step, so the order of the lines matters. The half above bP is drawn first and mirrorX(bP) is
 * called on it. Hatch boundaries are then built as flat x,y,z arrays and copied with the array
 * form of mirrorX and mirrorY.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.ESKD.smp
{
	public partial class Bearings : DrawObject
	{
		/// <summary>
		/// bP is the left end of the axis (x,y,z). d and bD are the bore and outside diameters, b
		/// is the full width, b1 is the width of the narrower outer ring and r is the fillet
		/// radius.
		/// </summary>
		private void draw900000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r)
		{
			idObject.Clear();
			setSolidLine();

			// d1 is the radial height of the section, cp is the ball diameter and e is the ring
			// thickness. The ball centre sits 0.5*d1 above the bore and the ring edge sits at
			// 0.3*d1, so f is the half chord at a gap of 0.2*d1. Example with d1=10: cp=6.4, e=3,
			// f=sqrt(10.24-4)≈2.50.
			double c, d1 = (bD - d) / 2.0, cp = 0.64*d1, e = 0.3*d1, f = Math.Sqrt(cp*cp/4 - 4*0.01*d1*d1);
			double[] p1, p2;
			double k;

			//верхний выступ	
			id = bCAD.createLine(p1=new double[]{bP[0]+r, bP[1]+d/2.0+e, bP[2]}, p2=new double[]{bP[0]+b/2.0-f, bP[1]+d/2.0+e, bP[2]}); idObject.Add(id);
			// p1 and p2 are mutated in place, so each line reuses the previous coordinates. This
			// second segment starts 2f to the right, which leaves a gap where the ball crosses the
			// edge.
			p1[0]+=b-2*r; p2[0]+=2*f; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0]=bP[0]+r; p2[0]=bP[0]+b-r; p1[1]=p2[1]-=e; id = bCAD.createLine(p1, p2); idObject.Add(id);
			// This is the left side between the two fillets, from d/2+r to d/2+e-r.
			p2[0]=p1[0]=bP[0]; p2[1]+=e-r; p1[1]+=r; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0]=p2[0]+=b; id = bCAD.createLine(p1, p2); idObject.Add(id);
			// The corner arcs run clockwise round the ring: top-right (0..π/2), bottom-right,
			// bottom-left, then top-left. Each centre moves by e-2r or b-2r from the previous one.
			p1[0]=bP[0]+b-r; p1[1]=bP[1]+d/2.0+e-r; id = bCAD.createArcA(p1, r, 0, Math.PI/2.0); idObject.Add(id);
			p1[1]-=e-2*r; id = bCAD.createArcA(p1, r, 3.0*Math.PI/2.0, 0); idObject.Add(id);
			p1[0]-=b-2*r; id = bCAD.createArcA(p1, r, Math.PI, 3.0*Math.PI/2.0); idObject.Add(id);	
			p1[1]+=e-2*r; id = bCAD.createArcA(p1, r, Math.PI/2.0, Math.PI); idObject.Add(id);
			
			//круг после выступа
			p1[0]=bP[0]+b/2.0; p1[1]=bP[1]+0.25*(bD+d); id = bCAD.createCircleA(p1, cp/2.0); idObject.Add(id);			
			//верхняя часть тела 
			k = (b-b1)/2.0; p1[0]=bP[0]+k+r; p1[1]=p2[1]=bP[1]+bD/2.0; p2[0]=bP[0]+k+b1-r;
			// The outer ring is offset by k=(b-b1)/2 so that it is centred in b. Its inner edge at
			// bD/2-e is split by the same 2f chord.
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p2[1]=p1[1]-=e; p2[0]=bP[0]+b/2.0-f; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0]+=b1-2*r; p2[0]+=2*f; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p2[0]=p1[0]+=r; p2[1]+=r; p1[1]+=e-r; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p2[0]=p1[0]-=b1; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0]=bP[0]+k+b1-r; p1[1]=bP[1]+bD/2.0-r; id = bCAD.createArcA(p1, r, 0, Math.PI/2.0); idObject.Add(id);
			p1[1]-=e-2*r; id = bCAD.createArcA(p1, r, 3.0*Math.PI/2.0, 0); idObject.Add(id);
			p1[0]-=b1-2*r; id = bCAD.createArcA(p1, r, Math.PI, 3.0*Math.PI/2.0); idObject.Add(id);	
			p1[1]+=e-2*r; id = bCAD.createArcA(p1, r, Math.PI/2.0, Math.PI); idObject.Add(id);
			//нижняя часть тела
			p1[0]=p2[0]=bP[0]+k; p1[1]=bP[1]+bD/2.0-e+r; p2[1]=bP[1]+d/2.0+e; id = bCAD.createLine(p1, p2); idObject.Add(id);
			// The line above and the three below are vertical lines between the rings, at x=k,
			// k+b1, k+b1-r and k+r.
			p1[0]=p2[0]+=b1; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0]=p2[0]-=r; p1[1]-=r; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0]=p2[0]-=(b1-2*r); id = bCAD.createLine(p1, p2); idObject.Add(id);
			
			// These are short lines from d/2 to d/2+r at both ends of the bore.
			p1[0]=p2[0]=bP[0]; p1[1]=bP[1]+d/2.0;  p2[1]=bP[1]+d/2.0+r; id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0]=p2[0]+=b; id = bCAD.createLine(p1, p2); idObject.Add(id);
			// This runs once the upper-half outlines are in idObject, and before the two sphere
			// lines, which are added after it.
			mirrorX(bP);

			//выделение сферы
			p1[0]=bP[0]+b/2; p1[1]=bP[1]+(d+d1-cp)/2.0;
			// Both lines start at mid-width. The first runs from the ball bottom to x=b, ending
			// 0.2r lower. The second runs from the ball top to the outer ring's right edge, ending
			// 0.2r higher.
			p2[0]=bP[0]+b; p2[1]=p1[1]-0.2*r;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[1]+=cp; p2[0]=bP[0]+b1+k; p2[1]=p1[1]+0.2*r;
			id = bCAD.createLine(p1, p2); idObject.Add(id);

			//штриховка сечения
			p1[0]=bP[0]; p1[1]=bP[1]-d/2.0;
			c = Const.cosM_Pi_4;
			// This is the lower inner-ring boundary, 19 vertices (57 doubles) starting at (bP0,
			// bP1-d/2). Each fillet is approximated by one 45° point using c. The ball gap uses
			// points at 0.24d1, 0.28d1 and 0.32d1 from the ball centre. Vertex 9 lies 0.32d1=cp/2
			// from that centre, which is the ball's extreme point on x=b/2.
			double[] np = {p1[0]+r, p1[1], p1[2],							p1[0]+r*(1-c), p1[1]-r*(1-c), p1[2],							p1[0], p1[1]-r, p1[2]			
								,p1[0], p1[1]-e+r, p1[2],					p1[0]+r*(1-c), p1[1]-e+r*(1-c), p1[2],						p1[0]+r, p1[1]-e, p1[2]					
								,p1[0]+b/2.0-f, p1[1]-e, p1[2],				p1[0]+b/2.0-Math.Sqrt(cp*cp/4 - 0.0576*d1*d1), p1[1]-e+0.04*d1,p1[2],		
								 p1[0]+b/2.0-Math.Sqrt(cp*cp/4-0.0784*d1*d1), p1[1]-e+0.08*d1, p1[2],p1[0]+b/2.0, p1[1]-e+0.12*d1, p1[2],					p1[0]+b/2.0+Math.Sqrt(cp*cp/4 - 0.0784*d1*d1), p1[1]-e+0.08*d1, p1[2],		
								p1[0]+b/2.0+Math.Sqrt(cp*cp/4-0.0576*d1*d1), p1[1]-e+0.04*d1,p1[2],p1[0]+b/2.0+f, p1[1]-e, p1[2],						p1[0]+b-r, p1[1]-e, p1[2],				
								p1[0]+b-r*(1-c), p1[1]-e+r*(1-c), p1[2],p1[0]+b, p1[1]-e+r, p1[2],									p1[0]+b, p1[1]-r, p1[2]					
								,p1[0]+b-r*(1-c), p1[1]-r*(1-c), p1[2],					p1[0]+b-r, p1[1], p1[2]																	
								};
			// The hatches are created after switching to thinLineWidth.
			bCAD.setLineWidth(thinLineWidth);																										
			id = bCAD.createHatch(np, "ansi31", hatchScale, 0); idObject.Add(id);

			// The reference height is the lower ball centre, -(d+d1)/2, and it is used to derive
			// the outer ring's region.
			p1[1]=bP[1]-(d+d1)/2.0;
			double[] points = mirrorX(p1, np);
			// Vertices 0–5 are the left end and vertices 13–18 the right end. Moving them inward
			// by k narrows the region from b to b1.
			for (int i = 0; i < 6; i++) points[i*3]+= k;
			for (int i = 13; i < 19; i++) points[i*3]-= k;
			id = bCAD.createHatch(points, "ansi31", hatchScale, 0); idObject.Add(id);

			points = mirrorX(bP, points);
			// Vertices 10–15 (indices 30–47) collapse onto (bP0+(b+b1)/2, ball top+0.2r), which is
			// the end of the second sphere line, so this hatch edge follows that line.
			points[30] = points[33] = points[36] = points[39] = points[42] = points[45] = bP[0] + (b + b1)/2.0;
			points[31] = points[34] = points[37] = points[40] = points[43] = points[46] = bP[1] + 0.25*(bD + d) + cp/2.0 + 0.2*r;
			id = bCAD.createHatch(points, "ansi31", hatchScale, Math.PI/2.0); idObject.Add(id);
			p1[0] = bP[0] + b/2.0; p1[1] = bP[1] + 0.25*(bD + d);
			// The reference is the upper ball centre. The opposite k shifts restore the full width
			// b for the upper inner ring.
			points = mirrorX(p1, points);
			for (int i = 0; i < 6; i++) points[i*3] -= k;
			for (int i = 13; i < 19; i++) points[i*3] += k;
			id = bCAD.createHatch(points, "ansi31", hatchScale, Math.PI/2.0); idObject.Add(id);

		}

		/// <summary>
		/// This draws the outline through drawConturBSimp, adds a ball circle with a tangent line
		/// above it, and then calls mirrorX.
		/// </summary>
		private void draw900000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r)
		{
			idObject.Clear();
			setSolidLine();
			// Example with f=10: p=5 and e=2. The circle centre is at bD/2-4.5 with radius 2.5, so
			// its top touches the line at bD/2-2, which runs from b/2-3.5 to b/2+3.5.
			double f = (bD - d)/2.0, p = 0.5 * f, e = 0.2*f;
			double[] p1, p2;

			drawConturBSimp(bP, d, bD, b, b1);
			p1 = new[] { bP[0]+b/2,   bP[1]+bD/2.0-e-p/2.0, bP[2]};
			id = bCAD.createCircleA(p1, p/2);			idObject.Add(id);
			p2 = new[] { bP[0]+b/2.0-0.7*p,   bP[1]+bD/2.0-e, bP[2]};
			p1[1] = p2[1]; p1[0] = p2[0] + 1.4*p; id = bCAD.createLine(p1, p2);	idObject.Add(id);
			mirrorX(bP);
		}

		private void draw900000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r)
		{
			idObject.Clear();
			setSolidLine();

			double e = (b - b1)/2.0;
			double[] p1, p2;

			drawConturBSimp(bP, d, bD, b, b1);
			// These are two crossing diagonals from the bore corners to the outer ring's edges at
			// x=b-e and x=e. Example with b=20 and b1=16: e=2, so they end at x=18 and x=2.
			p1 = new[] { bP[0],   bP[1]+d/2.0, bP[2]}; 	p2 = new[] { bP[0]+b-e,   bP[1]+bD/2.0, bP[2]};
			id = bCAD.createLine(p1, p2);			idObject.Add(id);
			p1[0]+=b; p2[0]-=b-2*e; id = bCAD.createLine(p1, p2); idObject.Add(id);
			mirrorX(bP);
		}
		/// <summary>
		/// Any view code other than 1, 2 or 3 draws nothing and leaves idObject as it was.
		/// </summary>
		public virtual void draw980000Bearings(double[] bP, double d, double bD, double b, double b1, double r, int view)
		{
			switch (view)
			{
				case 1: draw980000BearingsFull(bP, d, bD, b, b1, r); break;
				case 2: draw980000BearingsSimp(bP, d, bD, b, b1, r); break;
				case 3: draw980000BearingsSymb(bP, d, bD, b, b1, r); break;
				default: break;
			}
		}

		private void draw980000BearingsFull(double[] bP, double d, double bD, double b, double b1, double r)
		{
			idObject.Clear();
			setSolidLine();

			// cp is the ball diameter and e is the ring thickness. f is the half chord at the ring
			// edge, which lies (d1-2e)/2 from the ball centre. Example with d1=10: cp=4.6, e=3.5,
			// f=sqrt(5.29-2.25)≈1.74.
			double c, c1, d1 = (bD - d) / 2.0, cp = 0.46 * d1, e = 0.35 * d1, f = Math.Sqrt(cp * cp / 4 - (d1 - 2 * e) * (d1 - 2 * e) / 4);
			double h = (b - b1)/2.0;
			double[] p1, p2, pNP, pNT;

			p1 = new[] { bP[0] + r, bP[1] + d / 2.0, bP[2] };
			p2 = new[] { bP[0] + b - r, bP[1] + d / 2.0, bP[2] };
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1 = new[] { bP[0], bP[1] + d / 2.0 + r, bP[2] };
			p2 = new[] { bP[0], bP[1] + d / 2.0 + e * 0.75, bP[2] };
			// This stepped outline runs up the left side to 0.75e, across by h, then up to bD/2-r.
			pNP = new[] { p1[0], p1[1], p1[2], p2[0], p2[1], p2[2],
							p2[0]+h, p2[1], p2[2],
							p2[0]+h, bP[1]+d/2.0+d1-r, p2[2]};
			id = bCAD.createPLine(pNP); idObject.Add(id);
			p1[0] = bP[0] + b / 2.0;
			p1[1] = 0.25 * (bD + d);
			// This is the right-side copy, using the width centre bP0+b/2 as the reference.
			pNP = mirrorY(p1, pNP);
			id = bCAD.createPLine(pNP); idObject.Add(id);

			p1[0] = p2[0] = bP[0] + h + r; p1[1] = p2[1] = bP[1] + bD / 2.0; p2[0] = bP[0] + h + b1 - r;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p2[1] -= r; id = bCAD.createArcA(p2, r, 0, Math.PI / 2.0); idObject.Add(id);
			p1[1] -= r; id = bCAD.createArcA(p1, r, +Math.PI / 2.0, Math.PI); idObject.Add(id);
			p1[1] = p2[1] = bP[1] + d / 2.0 + r;
			p2[0] = bP[0] + b - r;
			p1[0] = bP[0] + r;
			id = bCAD.createArcA(p2, r, 3.0 * Math.PI / 2.0, 0); idObject.Add(id);
			id= bCAD.createArcA(p1, r, Math.PI, 3.0 * Math.PI / 2.0); idObject.Add(id);

			p2[0] = bP[0]+h;
			p2[1] = bP[1]+(bD-e)/2.0;
			p1[0] = bP[0] + b / 2.0;
			p1[1] = bP[1] + 0.25*(bD + d);
			// Only vertices 3 (np[9],np[10]) and 5 (np[15],np[16]) of the returned outline are
			// used below. From vertex 3, one line runs to vertex 5's height and another runs
			// across to vertex 5's x.
			double[] np = getSaveWasherVert(p2, d1 - 1.25 * e, 0.5 * e, 0.08 * b);
			id = bCAD.createPLine(np); idObject.Add(id);
			p1[0] = p2[0] = np[9]; p1[1] = np[10]; p2[1] = np[16];
			id = bCAD.createLine(p1, p2);  idObject.Add(id);
			p1[1] = p2[1]; p2[0] = np[15];
			id = bCAD.createLine(p1, p2);  idObject.Add(id);

			p1[0] = bP[0] + b / 2.0;
			p1[1] = bP[1] + 0.25 * (bD + d);
			np = mirrorY(p1, np);
			id = bCAD.createPLine(np); idObject.Add(id);
			p1[0] = p2[0] = np[9]; p1[1] = np[10]; p2[1] = np[16];
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[1] = p2[1]; p2[0] = np[15];
			id = bCAD.createLine(p1, p2); idObject.Add(id);

			p1[0] = bP[0] + b / 2.0; p1[1] = bP[1] + 0.25 * (bD + d);
			id = bCAD.createCircleA(p1, cp / 2.0); idObject.Add(id);

			// The ring edges at d/2+e and bD/2-e start 0.08b inside the step and stop at the ball
			// chord.
			p1[0] = bP[0] + h + 0.08 * b; p1[1] = p2[1] = bP[1] + d / 2.0 + e;
			p2[0] = bP[0] + b / 2.0 - f;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p2[0] += 2 * f;
			p1[0] = bP[0] + b - h - 0.08 * b;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0] = bP[0] + h + 0.08 * b; p1[1] = p2[1] = bP[1] + bD / 2.0 - e;
			p2[0] = bP[0] + b / 2.0 - f; 
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p2[0] += 2 * f;
			p1[0] = bP[0] + b - h - 0.08 * b;
			id = bCAD.createLine(p1, p2); idObject.Add(id);

			p1[0] = p2[0] = bP[0];
			p1[1] = bP[1] + d / 2.0; p2[1] = bP[1] + d / 2.0 + r;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0] = p2[0] += b;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			// This is called once the upper-half outlines are in idObject and before the hatch
			// regions are built.
			mirrorX(bP);

			p1 = new[] { bP[0], bP[1] + d / 2.0, bP[2] };
			p2[0] = bP[0] + b / 2.0;
			c = drarebex.geom.Const.cosM_Pi_4;
			c1 = 0.5 * d1 - e;
			// c1 is the gap from the ball centre to a ring edge, and c2 splits the rest of the
			// ball radius into three steps. Example with d1=10: c1=1.5 and c2≈0.267, so the half
			// chords are ≈1.47 and ≈1.08, and the third step reaches x=b/2.
			double c2 = (cp / 2.0 - 0.5 * d1 + e) / 3.0;

			pNP = new[] {  p1[0]+h+0.08*b, p1[1]+e, p1[2],	p1[0]+h+0.08*b, p1[1]+e*0.75, p1[2],
										p1[0], p1[1]+e*0.75, p1[2],		p1[0], p1[1]+r, p1[2],
										p1[0]+r*(1-c), p1[1]+r*(1-c), p1[2],
										p1[0]+r, p1[1], p1[2],									p1[0]+b-r, p1[1], p1[2],
										p1[0]+b+r*(c-1), p1[1]+r*(1-c), p1[2],
										p1[0]+b, p1[1]+r, p1[2],								p1[0]+b, p1[1]+e*0.75, p1[2],
										p1[0]+b-h-0.08*b, p1[1]+e*0.75, p1[2],		p1[0]+b-h-0.08*b, p1[1]+e, p1[2],
										p1[0]+b/2.0+f, p1[1]+e, p1[2],							p1[0]+b/2.0+Math.Sqrt(cp*cp/4 - (c1+c2)*(c1+c2)), p1[1]+e-c2, p1[2],
										p1[0]+b/2.0+Math.Sqrt(cp*cp/4 - (c1+2*c2)*(c1+2*c2)), p1[1]+e-2*c2, p1[2],
										p1[0]+b/2.0, p1[1]+e-3*c2, p1[2],				p1[0]+b/2.0-Math.Sqrt(cp*cp/4 - (c1+2*c2)*(c1+2*c2)), p1[1]+e-2*c2, p1[2],
										p1[0]+b/2.0-Math.Sqrt(cp*cp/4 - (c1+c2)*(c1+c2)), p1[1]+e-c2, p1[2],
										p1[0]+b/2.0-f, p1[1]+e, p1[2]							};

			p1[0] = bP[0] + h; p1[1] = bP[1] + bD / 2.0;
			// p2[0] is still bP0+b/2, and np is still the right-side copy from mirrorY.
			// 2*p2[0]-np[i] therefore puts its first three vertices back on the left, while
			// np[0..8] closes the right end.
			pNT = new[] {p1[0], p1[1]-r, p1[2],	2*p2[0]-np[0], np[1], np[2],	2*p2[0]-np[3], np[4], np[5],	2*p2[0]-np[6], np[7], np[8],
										p1[0]+0.08*b, p1[1]-e, p1[2],p1[0]+b1/2.0-f, p1[1]-e, p1[2],	p1[0]+b1/2.0-Math.Sqrt(cp*cp/4 - (c1+c2)*(c1+c2)), p1[1]-e+c2, p1[2],
										p1[0]+b1/2.0-Math.Sqrt(cp*cp/4 - (c1+2*c2)*(c1+2*c2)), p1[1]-e+2*c2, p1[2],
										p1[0]+b1/2.0, p1[1]-e+3*c2, p1[2],																			p1[0]+b1/2.0+Math.Sqrt(cp*cp/4 - (c1+2*c2)*(c1+2*c2)), p1[1]-e+2*c2, p1[2],
										p1[0]+b1/2.0+Math.Sqrt(cp*cp/4 - (c1+c2)*(c1+c2)), p1[1]-e+c2, p1[2],		p1[0]+b1/2.0+f, p1[1]-e, p1[2],
										p1[0]+b1-0.08*b, p1[1]-e, p1[2],												p1[0]+b1-0.08*b, p1[1]-0.75*e, p1[2],
										np[6], np[7], np[8],																				np[3], np[4], np[5],
										np[0], np[1], np[2],
										p1[0]+b1, p1[1]-r, p1[2],														p1[0]+b1+r*(c-1), p1[1]-r*(1-c), p1[2],
										p1[0]+b1-r, p1[1], p1[2],														p1[0]+r, p1[1], p1[2],
										p1[0]+r*(1-c), p1[1]-r*(1-c), p1[2],									p1[0], p1[1]-r, p1[2]};
			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createHatch(pNP, "ansi31", hatchScale, 0); idObject.Add(id);
			pNP = mirrorX(bP, pNP);
			id = bCAD.createHatch(pNP , "ansi31", hatchScale, Math.PI/2.0); idObject.Add(id);

			// The four copies of np are hatched at half scale.
			id = bCAD.createHatch(np, "ansi31", hatchScale/2.0, 0); idObject.Add(id);
			np = mirrorY(p2, np);
			id = bCAD.createHatch(np, "ansi31", hatchScale/2.0, 0); idObject.Add(id);
			
			np = mirrorX(bP, np);
			id = bCAD.createHatch(np, "ansi31", hatchScale/2.0, Math.PI/2.0); idObject.Add(id);
			np = mirrorY(p2, np);
			id = bCAD.createHatch(np, "ansi31", hatchScale/2.0, Math.PI/2.0); idObject.Add(id);

			id = bCAD.createHatch(pNT, "ansi31", hatchScale, 0); idObject.Add(id);
			pNT = mirrorX(bP, pNT);
			id = bCAD.createHatch(pNT, "ansi31", hatchScale, Math.PI/2.0); idObject.Add(id);
		}
		/// <summary>
		/// This reuses the draw900000BearingsSimp drawing, including its Clear, and then appends
		/// four thin vertical lines inset 0.08*b1 from the outer ring ends. The lines below the
		/// axis are drawn directly, because no mirrorX follows.
		/// </summary>
		private void draw980000BearingsSimp(double[] bP, double d, double bD, double b, double b1, double r)
		{
			draw900000BearingsSimp(bP, d, bD, b, b1, r);
			double a = (b - b1) / 2.0;
			double[] p1, p2;

			p1 = new[] {bP[0]+a+0.08*b1, bP[1]+d/2.0, bP[2]};
			p2 = new[] {bP[0]+a+0.08*b1, bP[1]+bD/2.0, bP[2]};
			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0] = p2[0] = bP[0] + b - a - 0.08 * b1;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[1] = bP[1] - d/2.0;
			p2[1] = bP[1] - bD/2.0;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
			p1[0] = p2[0] = bP[0] + 0.08*b1+a;
			id = bCAD.createLine(p1, p2); idObject.Add(id);
		}

		private void draw980000BearingsSymb(double[] bP, double d, double bD, double b, double b1, double r)
		{
			draw900000BearingsSymb(bP, d, bD, b, b1, r);
		}

		/// <summary>
		/// The ten dimensions are passed unchanged to the method chosen by view, using the same
		/// codes as draw980000Bearings.
		/// </summary>
		public virtual void draw640000Bearings(double[] bP, double d, double bD, double bD1, double bD2, double d1, double b, double b1, double b2, double r, int view)
		{
			switch (view)
			{
				case 1: draw640000BearingsFull(bP, d, bD, bD1, bD2, d1, b, b1, b2, r); break;
				case 2: draw640000BearingsSimp(bP, d, bD, bD1, bD2, d1, b, b1, b2, r); break;
				case 3: draw640000BearingsSymb(bP, d, bD, bD1, bD2, d1, b, b1, b2, r); break;
				default: break;
			}
		}
	}
}
