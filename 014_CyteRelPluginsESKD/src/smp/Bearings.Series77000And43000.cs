/*
 * Draws bearing cross-sections into the bCAD drawing for the 77000 and 43000 series, and adds
 * dispatchers for the 43000 and 9000 series that choose a drawing by view code. Each drawing
 * routine clears idObject, switches to solid lines, and creates entities through bCAD, adding
 * every returned id to idObject. Geometry works from the base point bP and the diameters d and bD,
 * which are measured as radii from the axis at bP[1]. Points are flat x,y,z arrays. Hatch outlines
 * are built once, then copied with the array-returning mirrorX/mirrorY overloads so that every
 * quadrant gets its own hatch.
 */
namespace CyteRel.Plugins.ESKD.smp
{
	using System;
	
	using CyteRel.bCAD4;
	using drarebex.geom;
	
	public partial class Bearings : DrawObject
	{
		/// <summary>
		/// Builds the detailed section of a 77000 bearing. p0 is the oil-catcher profile from
		/// getRolVert, and p1 is its mirror about x = bP[0] + a. The later lines, rings and hatch
		/// boundaries are derived from the straight lines through p0/p1 vertices, so p0 and p1 must
		/// stay unchanged after they are created. t is the full width, since parts are mirrored
		/// about bP[0] + t/2.
		/// </summary>
		private void draw77000BearingsFull(double[] bP, double d, double bD, double t, double n, double a, double b, double d0, double r)
		{
			idObject.Clear();
			setSolidLine();
				
			double alpha = Math.PI/15;
			// D1 is the radial wall height between the d/2 and bD/2 radii.
			double D1 = (bD-d)/2;
			double h1 = 0.15*t;
			double h2 = 0.42*D1;
			double alpha1 = alpha/2;
			double alpha2 = (alpha + alpha1) / 2;
			double[] dP1 = new double[]{bP[0],bP[1]+(d+D1)/2,bP[2]};
			double[] dP2 = new double[]{bP[0],bP[1]+bD/2,bP[2]};
			double[] p0, straightParams;
			double x;
			// перехватчик слива масла
			p0 = getRolVert(dP1, h2, h1, alpha1, alpha2);
			// getStraightLineParam returns {k, c} for y = k*x + c, as its use below shows. The
			// inversions x = (y - c)/k need a non-horizontal segment.
			straightParams = getStraightLineParam(p0[ 0], p0[ 1], p0[ 9], p0[10]);
			dP1[ 1] = p0[10]+0.2*h2;
			dP1[ 0] = (dP1[1]-straightParams[1])/straightParams[0];
			// x is the horizontal shift that places the point where line p0[0..1]–p0[9..10]
			// reaches height p0[10] + 0.2*h2 at bP[0] + a - b/2. For example, if that point lies
			// at x = 12 and the target is 20, every x coordinate in p0 moves by 8.
			x = bP[0] + a - b/2 - dP1[0];
			// The loop touches only every third element, which is x, of each vertex triple.
			for (int i = 0; i < (p0.Length)/3; i++)
			{
				p0[i*3]+= x;
			}
			id = bCAD.createPLine(p0);
			idObject.Add(id);
			
			dP1[ 0] = bP[0] + a;
			// p1 is the oil catcher reflected about the vertical line through bP[0] + a, giving
			// the right-hand copy that the later lines read from.
			double[] p1 = mirrorY(dP1,p0);
			id = bCAD.createPLine(p1);
			idObject.Add(id);
			
			dP1[0] = bP[0] + a;
			dP1[1] = bP[1] + bD/2;
			// This six-vertex step profile runs across width b. It drops from the bD/2 edge to the
			// same height p0[10] + 0.2*h2 that was used for the shift above, with d0-wide flanks
			// on either side.
			double[] pB = new double[18]{dP1[ 0] - d0/2,dP1[ 1],dP1[ 2],
										dP1[ 0] - b/2, dP1[1],dP1[ 2],
										dP1[ 0] - b/2, p0[10] + .2 * h2, dP1[ 2],
										dP1[ 0] + b/2, p0[10] + .2 * h2, dP1[ 2],
										dP1[ 0] + b/2, dP1[1], dP1[ 2],
										dP1[ 0] + d0/2, dP1[1], dP1[ 2]};
			id = bCAD.createPLine(pB);
			idObject.Add(id);

			// Средняя часть перехватчика
			straightParams = getStraightLineParam(p0[ 0], p0[ 1], p0[3], p0[ 4]);
			// The line through p0 vertices 0 and 1 is extended from x = bP[0] + a - b/2 back to
			// the left face x = bP[0].
			dP1[ 0] = bP[0] + a - b/2;
			dP1[ 1] = straightParams[0]*dP1[ 0]+straightParams[1];
			dP2[ 0] = bP[0];
			dP2[ 1] = dP2[0]*straightParams[0] + straightParams[1];
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			straightParams = getStraightLineParam(p1[ 0], p1[ 1], p1[3], p1[ 4]);
			// dP1 moves b to the right, onto the right copy's line, which is then extended to
			// bP[0] + t/2 - n/4.
			dP1[ 0] = dP1[ 0] + b;
			dP1[ 1] = straightParams[0]*dP1[ 0]+straightParams[1];
			dP2[ 0] = bP[0] + t/2 - n/4;
			dP2[ 1] = dP2[0]*straightParams[0] + straightParams[1];
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			dP1[ 1] = dP2[ 1];
			dP1[ 0] = dP2[ 0] + n/4;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			// The chained assignment puts dP1 back on dP2's x after the n/4 step, so the next line
			// drops vertically from that point to height p1[7].
			dP2[ 0] = dP1[ 0] -= n/4;
			dP2[ 1] = p1[7];
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			// Кольцо уплотнения
			straightParams = getStraightLineParam(p0[ 3], p0[ 4], p0[ 6], p0[ 7]);
			dP1[ 0] = bP[0];
			// Both ends are set to 0.15*h2 above p0 vertex 2. The x of the right end is where the
			// line through p0 vertices 1 and 2 crosses that height.
			dP1[1] = dP2[ 1] = p0[7] + 0.15*h2;
			dP2[ 0] = (dP2[1] - straightParams[1]) / straightParams[0];
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			dP1[ 0] = bP[0] + t/2 - n/2;
			straightParams = getStraightLineParam(p1[ 3], p1[ 4], p1[ 6], p1[ 7]);
			dP2[ 0] = (dP2[1] - straightParams[1]) / straightParams[0];
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			dP2[ 0] = dP1[ 0];
			dP1[ 1] = bP[1] + d/2;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			dP1[ 0] = bP[0] + t/2;
			dP1[ 1] = bP[1] + d/2 + .05*D1;
			double[] pU = new double[12]{	dP1[ 0],p0[ 7],dP1[ 2],
											dP1[ 0] - n/2,p0[ 7],dP1[ 2],
											dP1[ 0] - n/2, dP1[ 1], dP1[ 2],
											dP1[ 0],dP1[ 1], dP1[ 2]};
			id = bCAD.createPLine(pU);
			idObject.Add(id);
			
			dP1[ 0] = bP[0] + a - b/2;
			dP2[ 0] = bP[0] + a - d0/2;
			// These lines are a fifth of D1 below the outer edge and run between the b and d0
			// flanks around bP[0] + a.
			dP1[ 1] = dP2[ 1] = bP[1] + bD/2 - D1/5;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			dP1[ 0] += b;
			dP2[ 0] += d0;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			dP1[ 0] = dP2[ 0] = bP[0] + a - d0/2;
			dP1[ 1] += D1/5;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			dP1[ 0] = dP2[ 0] += d0;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			// Лабиринт
			dP1[ 0] = bP[0] + a;
			// d0*√(0.75) = d0*√3/2. An arc of radius d0 from angle 4π/3 to -π/3 therefore has its
			// ends at x = bP[0] + a ± d0/2, exactly on the bD/2 edge. For d0 = 10, the centre is
			// 8.66 above the edge.
			dP1[ 1] = bP[1] + Math.Sqrt(d0*d0*0.75) + bD/2;
			
			double dalpha = Math.PI/3;
			id = bCAD.createArcA(dP1,d0,Math.PI + dalpha,-dalpha);
			idObject.Add(id);
			
			dP1[ 1] -= D1/5;
			id = bCAD.createArcA(dP1,d0,Math.PI + dalpha,-dalpha);
			idObject.Add(id);

			dP1[ 0] = bP[0] + t/2;
			dP2[ 0] = bP[0] + a + b/2 + r;
			dP1[ 1] = dP2[ 1] = bP[1] + bD/2;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			// The edge lines stop r short of each corner, and the arcs of radius r below fill
			// those gaps.
			dP1[ 0] = bP[0] + r;
			dP2[ 0] = bP[0] + a - b/2 - r;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			dP1[ 0] = dP2[ 0] = bP[0];
			dP1[ 1] = bP[1] + bD/2 - r;
			dP2[ 1] = bP[1] + d/2;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			dP1[ 1] = dP2[ 1] = bP[1] + d/2;
			dP1[ 0] = bP[0] + r;
			dP2[ 0] = bP[0] + t/2 - n/2 - r;
			id = bCAD.createLine(dP1,dP2);
			idObject.Add(id);
			
			
			dP1[ 0] = bP[0] + a + b/2 + r;
			dP1[ 1] = bP[1] + bD/2 - r;
			id = bCAD.createArcA(dP1,r,Math.PI/2,Math.PI);
			idObject.Add(id);
			dP1[ 0] = bP[0] + a - b/2 - r;
			id = bCAD.createArcA(dP1,r,0,Math.PI/2);
			idObject.Add(id);
			
			dP1[ 0] = bP[0] + r;
			id = bCAD.createArcA(dP1,r,Math.PI/2,Math.PI);
			idObject.Add(id);
			dP1[ 1] = bP[1] + d/2 + r;
			id = bCAD.createArcA(dP1,r,Math.PI,Math.PI*1.5);
			idObject.Add(id);
			dP1[ 0] = bP[0] + t/2 - n/2 - r;
			id = bCAD.createArcA(dP1,r,Math.PI*1.5,0);
			idObject.Add(id);
			
			// Зеркальный перехватчик
			dP1[ 0] = bP[0] + t/2;
			// The single-point mirror calls come after all outline entities and before any hatch.
			// Hatch regions are copied separately below through the array-returning overloads.
			mirrorY(dP1);
			mirrorX(bP);
			dP1[ 0] = bP[0];
			dP1[1] = bP[1] + bD/2;
			straightParams = getStraightLineParam(p0[3],p0[ 4],p0[0],p0[ 1]);
			double coeff = Const.cosM_Pi_4;
			// This is a closed hatch boundary between the outer edge and the line through p0
			// vertices 1 and 0. The r*(1 - coeff) vertices place one point partway round each
			// rounded corner of radius r.
			double[] perehvatchik = new double[]{	
				dP1[ 0] + r,
				dP1[ 1],
				dP1[ 2],
				dP1[ 0] + r*(1-coeff),
				dP1[ 1] - r*(1-coeff),
				dP1[ 2],
				dP1[ 0],
				dP1[ 1] - r,
				dP1[ 2],
				dP1[ 0],
				dP1[ 0]*straightParams[0] + straightParams[1],
				dP1[ 2],
				
				dP1[ 0] + a - b/2,
				(dP1[ 0] + a - b/2)*straightParams[0] + straightParams[1],
				dP1[ 2],
				dP1[ 0] + a - b/2,
				dP1[ 1] - r,
				dP1[ 2],
				dP1[ 0] + a - b/2 - r*(1-coeff),
				dP1[ 1] - r*(1-coeff),
				dP1[ 2],
				dP1[ 0] + a - b/2 - r,
				dP1[ 1],
				dP1[ 2]};
			
			dP1[ 0] = bP[0] + t/2;
			straightParams = getStraightLineParam(p1[3],p1[4],p1[0],p1[1]);
			// dx = t/2 - (a + b/2), so this boundary runs from bP[0] + a + b/2 to the mirrored
			// position bP[0] + t - a - b/2. Because it is built symmetric about t/2, it is later
			// mirrored only about the axis.
			double dx = t/2 - (a + b/2);
			double[] perehvatchikX = new double[]
				{
					dP1[ 0] -dx + r,
					dP1[ 1],
					dP1[ 2],
					dP1[ 0] -dx + r*(1-coeff),
					dP1[ 1] - r*(1-coeff),
					dP1[ 2],
					dP1[ 0] -dx,
					dP1[ 1] - r,
					dP1[ 2],
					dP1[ 0] -dx,
					(dP1[ 0] -dx)*straightParams[0] + straightParams[1],
					dP1[ 2],
					
					dP1[ 0] - n/4,
					(dP1[ 0] - n/4)*straightParams[0] + straightParams[1],
					dP1[ 2],
					
					dP1[ 0] + n/4,
					(dP1[ 0] - n/4)*straightParams[0] + straightParams[1],
					dP1[ 2],
					
					dP1[ 0] + dx,
					(dP1[ 0] - dx)*straightParams[0] + straightParams[1],
					dP1[ 2],
					dP1[ 0] + dx,
					dP1[ 1] - r,
					dP1[ 2],
					dP1[ 0] + dx - r*(1-coeff),
					dP1[ 1] - r*(1-coeff),
					dP1[ 2],
					dP1[ 0] + dx -r,
					dP1[ 1],
					dP1[ 2]
				};
			
			straightParams = getStraightLineParam(p0[6],p0[7],p0[9],p0[10]);
			double[] straightParams1 = getStraightLineParam(p0[6],p0[7],p0[3],p0[4]);
			double[] straightParams2 = getStraightLineParam(p0[9],p0[10],p0[0],p0[1]);
			
			straightParams = getStraightLineParam(p1[6],p1[7],p1[9],p1[10]);
			double[] straightParams3 = getStraightLineParam(p1[9],p1[10],p1[0],p1[1]);
			double[] straightParams101 = getStraightLineParam(p1[6],p1[7],p1[3],p1[4]);
			
			
			dP1[ 0] = bP[0];
			dP1[ 1] = bP[1] + d/2;
			// This is the ring boundary. It reuses the 0.15*h2 and 0.2*h2 offsets from the
			// outlines, so its edges meet those lines.
			double[] kolco = new double[]{	dP1[ 0],
											p0[7] + 0.15*h2,dP1[ 2],
											(p0[7] + 0.15*h2 - straightParams1[1]) / straightParams1[0],
											p0[7] + 0.15*h2,dP1[ 2],
											
											p0[6],p0[7],dP1[ 2],
											p0[9],p0[10],dP1[ 2],
											
											(p0[10]+0.2*h2 - straightParams2[1]) / straightParams2[0],
											p0[10]+0.2*h2,dP1[ 2],
											
											(p1[10]+0.2*h2 - straightParams3[1]) / straightParams3[0],
											p1[10]+0.2*h2,dP1[ 2],
											
											p1[9],p1[10],dP1[ 2],
											p1[6],p1[7],dP1[ 2],
											
											
											(p1[7]+0.15*h2 - straightParams101[1]) / straightParams101[0],
											p1[7]+0.15*h2,dP1[ 2],
											
											dP1[ 0] + t/2 - n/2,
											p0[7] + 0.15*h2,dP1[ 2],
											
											
											dP1[ 0] + t/2 - n/2,
											dP1[1] + r,dP1[ 2],
											
											dP1[ 0] + t/2 - n/2 - r*(1-coeff),
											dP1[ 1]+r*(1-coeff),dP1[ 2],
											
											dP1[ 0] + t/2 - n/2 - r,
											dP1[ 1],dP1[ 2],
											
											dP1[ 0] + r,
											dP1[ 1], dP1[ 2],
											
											dP1[ 0] + r*(1-coeff),
											dP1[ 1]+r*(1-coeff),dP1[ 2],
											
											
											dP1[ 0],
											dP1[ 1]+r,dP1[ 2]
				};
			
			dP1[ 0] = bP[0] + t/2;
			// This region spans ±n/2 around bP[0] + t/2, so like perehvatchikX it needs only the
			// axis mirror.
			double[] ushi = new double[]{	
				dP1[ 0] - n/2,
				dP1[ 1] + .05*D1,
				dP1[ 2],
				dP1[ 0] - n/2,
				p1[7],dP1[ 2],
				dP1[ 0] + n/2,
				p1[7],dP1[ 2],
				dP1[ 0] + n/2,
				dP1[ 1] + .05*D1,dP1[ 2]
			};
			
			
			dP1[ 0] = bP[0] + a;
			dP1[ 1] = bP[1] + bD/2;
			double[] ukrL = new double[]{	
				dP1[ 0] - b/2,
				dP1[ 1],
				dP1[ 2],
				dP1[ 0] - b/2,
				dP1[ 1] - .2*D1,dP1[ 2],
				dP1[ 0] - d0/2,
				dP1[ 1] - .2*D1,dP1[ 2],
				dP1[ 0] - d0/2,
				dP1[ 1],dP1[ 2]
				};
			double[] ukrR = new double[]{	
				dP1[ 0] + b/2,
				dP1[ 1],
				dP1[ 2],
				dP1[ 0] + b/2,
				dP1[ 1] - .2*D1,dP1[ 2],
				dP1[ 0] + d0/2,
				dP1[ 1] - .2*D1,dP1[ 2],
				dP1[ 0] + d0/2,
				dP1[ 1],dP1[ 2]
				};
			
			// The hatches use the thin line width, while the outlines above were drawn with the
			// solid line set at the start.
			bCAD.setLineWidth(thinLineWidth);
			// Each region is hatched four times: as built, mirrored about x = bP[0] + t/2,
			// mirrored about the axis, and mirrored about both. The angle alternates between 0 and
			// π/2 so that neighbouring copies differ.
			id = bCAD.createHatch(perehvatchik,"ansi31",hatchScale,Math.PI/2);
			idObject.Add(id);
			dP1[ 0] = bP[0] + t/2;
			perehvatchik = mirrorY(dP1,perehvatchik);
			id = bCAD.createHatch(perehvatchik,"ansi31",hatchScale,0);
			idObject.Add(id);
			perehvatchik = mirrorX(bP,perehvatchik);
			id = bCAD.createHatch(perehvatchik,"ansi31",hatchScale,Math.PI/2);
			idObject.Add(id);
			perehvatchik = mirrorY(dP1,perehvatchik);
			id = bCAD.createHatch(perehvatchik,"ansi31",hatchScale,0);
			idObject.Add(id);
			
			id = bCAD.createHatch(perehvatchikX,"ansi31",hatchScale,Math.PI/2);
			idObject.Add(id);
			perehvatchikX = mirrorX(bP,perehvatchikX);
			id = bCAD.createHatch(perehvatchikX,"ansi31",hatchScale,0);
			idObject.Add(id);
			
			id = bCAD.createHatch(kolco,"ansi31",hatchScale,Math.PI/2);
			idObject.Add(id);
			dP1[ 0] = bP[0] + t/2;
			kolco = mirrorY(dP1,kolco);
			id = bCAD.createHatch(kolco,"ansi31",hatchScale,0);
			idObject.Add(id);
			kolco = mirrorX(bP,kolco);
			id = bCAD.createHatch(kolco,"ansi31",hatchScale,Math.PI/2);
			idObject.Add(id);
			kolco = mirrorY(dP1,kolco);
			id = bCAD.createHatch(kolco,"ansi31",hatchScale,0);
			idObject.Add(id);
			
			// The small ushi and ukr regions use half the hatch scale.
			id = bCAD.createHatch(ushi,"ansi31",hatchScale/2,0);
			idObject.Add(id);
			ushi = mirrorX(bP,ushi);
			id = bCAD.createHatch(ushi,"ansi31",hatchScale/2,Math.PI/2);
			idObject.Add(id);
			
			id = bCAD.createHatch(ukrL,"ansi31",hatchScale/2,0);
			idObject.Add(id);
			dP1[ 0] = bP[0] + t/2;
			ukrL = mirrorY(dP1,ukrL);
			id = bCAD.createHatch(ukrL,"ansi31",hatchScale/2,Math.PI/2);
			idObject.Add(id);
			ukrL = mirrorX(bP,ukrL);
			id = bCAD.createHatch(ukrL,"ansi31",hatchScale/2,0);
			idObject.Add(id);
			ukrL = mirrorY(dP1,ukrL);
			id = bCAD.createHatch(ukrL,"ansi31",hatchScale/2,Math.PI/2);
			idObject.Add(id);
			
			id = bCAD.createHatch(ukrR,"ansi31",hatchScale/2,Math.PI/2);
			idObject.Add(id);
			dP1[ 0] = bP[0] + t/2;
			ukrR = mirrorY(dP1,ukrR);
			id = bCAD.createHatch(ukrR,"ansi31",hatchScale/2,0);
			idObject.Add(id);
			ukrR = mirrorX(bP,ukrR);
			id = bCAD.createHatch(ukrR,"ansi31",hatchScale/2,Math.PI/2);
			idObject.Add(id);
			ukrR = mirrorY(dP1,ukrR);
			id = bCAD.createHatch(ukrR,"ansi31",hatchScale/2,0);
			idObject.Add(id);
		}
		
		/// <summary>
		/// Draws the simplified 77000 view. It places two tilted rectangles at ±alpha (12°) around
		/// the point (t/4, mean radius), with pairs of longer tilted bars h1*1.2 by h2*1.4
		/// bracketing them. It then draws the outer rectangle t by D1 and mirrors the result.
		/// </summary>
		private void draw77000BearingsSimp(double[] bP, double d, double bD, double t, double n, double a, double b, double d0, double r)
		{
			idObject.Clear();
			setSolidLine();
			
			double alpha = Math.PI/15;
			double D1 = (bD-d)/2;
			double h1 = 0.17*t;
			double h2 = 0.35*D1;
			
			double[] o1,p0,p1,c1,c1R,c0,c0L,c0R;
			double x, y;
			
			// Внутренний_слой_контура_подшипника
			o1 = new double[3]{	bP[0],bP[1]+bD/2,bP[2]};
			o1[0] = bP[0] + t/4;
			o1[1] = bP[1] + (d+D1)/2;
			// This is a closed rectangle h1 by h2, with five vertices because the first is
			// repeated at the end. c1 is it rotated by -alpha and c1R by +alpha.
			p0 = new double[15]{o1[0]+h1/2,o1[1]+h2/2,o1[2],
								o1[0]-h1/2,o1[1]+h2/2,o1[2],
								o1[0]-h1/2,o1[1]-h2/2,o1[2],
								o1[0]+h1/2,o1[1]-h2/2,o1[2],
								o1[0]+h1/2,o1[1]+h2/2,o1[2]};
			c1 = p0;
			c1R = rotate(o1,c1,alpha);
			c1 = rotate(o1,c1,-alpha);
			
			h1 = h1*1.2;
			h2 = h2*1.4;
			p0 = new double[6]{o1[0]-h1/2,o1[1]+h2/2,o1[2],
							   o1[0]+h1/2,o1[1]+h2/2,o1[2]};
			p1 = new double[6]{o1[0]-h1/2,o1[1]-h2/2,o1[2],
							   o1[0]+h1/2,o1[1]-h2/2,o1[2]};
			
			c0 = rotate(o1,p0,alpha);
			c0L = rotate(o1,p0,-alpha);
			c0R = rotate(o1,p1,alpha);
			p1 = rotate(o1,p1,-alpha);
			// Смещение по x
			x = bP[0]+t/4 - p1[0];
			// x puts the first vertex of the -alpha bottom bar at bP[0] + t/4. y then moves the
			// second vertex of the -alpha top bar to bP[0] + t/2. The -alpha pieces shift by x + y
			// and the +alpha pieces by y - x.
			y = bP[0] + t/2 - c0L[3] - x;
			for (int i = 0; i < (c1.Length)/3; i++)
			{
				c1[i*3] += x+y;
				c1R[i*3] -= x -y;
			}
			// c0, c0L, p1 and c0R all hold two vertices, so c0.Length gives the correct count for
			// all four arrays.
			for (int i = 0; i < (c0.Length)/3; i++)
			{
				c0L[i*3] += x+y;
				c0[i*3] -= x -y;
				p1[i*3] += x+y;
				c0R[i*3] -= x -y;
			}
			id = bCAD.createPLine(c1);
			idObject.Add(id);
			id = bCAD.createPLine(c1R);
			idObject.Add(id);
			id = bCAD.createPLine(c0L);
			idObject.Add(id);
			id = bCAD.createPLine(p1);
			idObject.Add(id);
			id = bCAD.createPLine(c0);
			idObject.Add(id);
			id = bCAD.createPLine(c0R);
			idObject.Add(id);
			o1[0] = bP[0] + t/2;
			mirrorY(o1);
			o1[0] = bP[0];
			o1[1] = bP[1]+bD/2;
			// The negative height draws the rectangle downward from the bD/2 edge to the d/2 edge.
			id = bCAD.createRect(o1,t,-D1);
			idObject.Add(id);
			mirrorX(bP);
		}
		
		/// <summary>
		/// The symbolic view ignores n, a, b and d0 and hands the drawing to draw1000Bearings with
		/// view code 3.
		/// </summary>
		private void draw77000BearingsSymb(double[] bP, double d, double bD, double t, double n, double a, double b, double d0, double r)
		{
			draw1000Bearings(bP, d, bD, t, r, 3);
		}
		
		/// <summary>
		/// The view code selects full (1), simplified (2) or symbolic (3) drawing. Any other value
		/// draws nothing and leaves idObject as it was.
		/// </summary>
		public virtual void draw43000Bearings(double[] bP,double d, double bD, double b, double r, int view)
		{
			switch (view)
			{
				case 1: draw43000BearingsFull(bP,d,bD,b,r); break;
				case 2: draw43000BearingsSimp(bP,d,bD,b,r); break;
				case 3: draw43000BearingsSymb(bP,d,bD,b,r); break;  
			}
		}
		
		/// <summary>
		/// Draws the detailed 43000 section. The outer and inner arcs are found through three
		/// points, then redrawn with centres forced onto x = bP[0] + b/2. The hatch boundary pCW is
		/// copied into four positions by mirroring.
		/// </summary>
		private void draw43000BearingsFull(double[] bP, double d, double bD, double b, double r)
		{
			idObject.Clear();
			setSolidLine();
				
			double D1 = (bD-d)/2;
			double b1 = 0.3*D1;
			double b2 = 0.25*D1;
			double[] p1 = new double[3]{	bP[0] + .1*b,
				bP[1] + bD/2 - b1,
				bP[2]};
			double[] p2 = new double[3]{	bP[0] + b - .1*b,
				bP[1] + bD/2 - b1,
				bP[2]};
			double[] p3 = new double[3]{	bP[0] + b/2,
				bP[1] + bD/2 - b2,
				bP[2]};
			
			double[] R1, R2;
			double alpha;
			double[] pp;
			
			// alpha holds the radius of the arc through p1, p3 and p2, measured from the
			// re-centred R1.
			R1 = getArcCenter(p1, p3, p2);
			R1[0] = bP[0] + b/2;
			alpha = p3[1]-R1[1];
			pp = new double[3]{	bP[0],
				bP[1] + bD/2 - b1,
				bP[2]};
			id = bCAD.createLine(pp,p1);
			idObject.Add(id);
			pp[0] += b;
			id = bCAD.createLine(pp,p2);
			idObject.Add(id);
			
			pp[0] = bP[0] + .1*b;
			pp[1] = bP[1] + d/2 + D1/2;
			id = bCAD.createLine(pp,p1);
			idObject.Add(id);
			pp[0] += b - .2*b;
			id = bCAD.createLine(pp,p2);
			idObject.Add(id);
			
			p1[0] = bP[0] + .15*b;
			p1[1] = bP[1] + d/2 + D1/2 + .15*D1;
			p2[1] = bP[1] + d/2 + D1/2 + .15*D1;
			p2[0] = bP[0] + b - .15*b;
			R2 = getArcCenter(p1, p3, p2);
			R2[0] = bP[0] + b/2;
			double R = p3[1]-R2[1];
			// beta is chosen so that the chord ends lie at b/2 ± 0.35b, that is at 0.15b and
			// 0.85b, matching p1 and p2. If 0.35*b/R exceeds 1, Asin returns NaN.
			double beta = Math.Asin(0.35*b/R);
			double alpha1 = Math.PI/2 - beta;
			double alpha2 = Math.PI/2 + beta;
			id = bCAD.createArcA(R2,R,alpha1,alpha2);
			idObject.Add(id);
			
			// For this arc the ends lie at b/2 ± 0.4b, that is at 0.1b and 0.9b, where p1 and p2
			// sat before being moved. beta keeps this value in pCW below.
			beta = Math.Asin(0.4*b/alpha);
			alpha1 = Math.PI/2 - beta;
			alpha2 = Math.PI/2 + beta;
			id = bCAD.createArcA(R1,alpha,alpha1,alpha2);
			idObject.Add(id);
			
			
			
			pp[0] = bP[0] + .15*b;
			pp[1] = bP[1] + d/2 + D1/2;
			id = bCAD.createLine(pp,p1);
			idObject.Add(id);
			pp[0] += .7*b;
			id = bCAD.createLine(pp,p2);
			idObject.Add(id);
			
			pp[1] = bP[1] + d/2 + D1/2;
			mirrorX(pp);
			pp[1] = bP[1] + bD/2;
			pp[0] = bP[0];
			drawConturA(pp,D1,b,r,r,r,0);
			mirrorX(bP);
			p1[0] = bP[0];
			p1[1] = bP[1] + bD/2;
			double coeff = Const.cosM_Pi_4;
			// The boundary has 15 vertices, or 45 numbers. The arc is approximated by vertices at
			// ±beta/3, ±2beta/3 and its top, and the r*(1 - coeff) vertices round the two outer
			// corners.
			double[] pCW = new double[]{	
				p1[0] + .1*b,
				p1[1]-b1,
				p1[2],
				
				p1[0],
				p1[1] - b1,
				p1[2],
				
				p1[0],
				p1[1] - r,
				p1[2],
				
				p1[0] + r*(1-coeff),
				p1[1] - r*(1-coeff),
				p1[ 2],
				
				p1[0] + r,
				p1[1],
				p1[2],
				
				p1[0] + b - r,
				p1[1],
				p1[2],
				
				p1[0] + b - r*(1-coeff),
				p1[1] - r*(1-coeff),
				p1[2],
				
				p1[0] + b,
				p1[1] - r,
				p1[2],
				
				p1[0] + b,
				p1[1]-b1,
				p1[2],
				
				p1[0] + b - .1*b,
				p1[1]-b1,
				p1[2],
				
				p1[0] + b/2 + alpha*Math.Sin(2*beta/3),
				R1[1] + alpha*Math.Cos(2*beta/3),
				p1[2],
				
				p1[0] + b/2 + alpha*Math.Sin(beta/3),
				R1[1] + alpha*Math.Cos(beta/3),
				p1[ 2],
				
				p1[0] + b/2,
				R1[1]+alpha,
				p1[2],
				
				p1[0] + b/2 - alpha*Math.Sin(beta/3),
				R1[1] + alpha*Math.Cos(beta/3),
				p1[2],
				
				p1[0] + b/2 - alpha*Math.Sin(2*beta/3),
				R1[1] + alpha*Math.Cos(2*beta/3),
				p1[2]
			}; //45

			bCAD.setLineWidth(thinLineWidth);
			id = bCAD.createHatch(pCW,"ansi31",hatchScale,0);
			idObject.Add(id);
			
			pCW = mirrorX(bP,pCW);
			id = bCAD.createHatch(pCW,"ansi31",hatchScale,Math.PI/2);
			idObject.Add(id);
			
			// pp now lies at the mid-height of the lower ring. Mirroring the copy that was already
			// flipped to the lower ring about pp produces the lower inner-ring copy, and mirroring
			// that about bP gives the upper inner-ring copy.
			pp[1] = bP[1] - bD/2 + D1/2;
			pCW = mirrorX(pp,pCW);
			id = bCAD.createHatch(pCW,"ansi31",hatchScale,Math.PI/2);
			idObject.Add(id);
			
			pCW = mirrorX(bP,pCW);
			id = bCAD.createHatch(pCW,"ansi31",hatchScale,0);
			idObject.Add(id);
		}
		
		/// <summary>
		/// Draws the simplified 43000 view: the outline, an arc centred on the axis, and a small
		/// rectangle at mid-ring. These are then mirrored about the axis.
		/// </summary>
		private void draw43000BearingsSimp(double[] bP, double d, double bD, double b, double r)
		{
			idObject.Clear();
			setSolidLine();

			double D1 = (bD-d)/2;
			double b1 = 0.5*D1;
			
			double[] pp = new double[3]{	bP[0],bP[1]+bD/2,bP[2]};
			drawConturASimp(pp,D1,b,r,r,0);
			
			// As an example, with d = 20, bD = 60 and b = 20, b1 = 10 and beta = atan(20/80) ≈
			// 0.245. That gives Ry ≈ 20/0.970 + 5 ≈ 25.6, and dAlpha = asin(7/25.6) ≈ 0.277.
			double beta = Math.Atan((b - b1)/0.5/(d + bD));
			double Ry = 0.25*(d + bD)/Math.Cos(beta) + b1/2;
			
			double dAlpha = Math.Asin (0.7*b/2 /Ry);
			
			pp[0] = bP[0] + b/2;
			pp[1] = bP[1];
			id = bCAD.createArcA(pp,Ry,Math.PI/2-dAlpha,Math.PI/2+dAlpha);
			idObject.Add(id);
			
			// The rectangle spans x from 0.2b to 0.8b and has height 0.3b, centred on the mean
			// radius (d + D1)/2.
			b1 = 0.3*b;
			pp[0] = bP[0] + .2*b;
			pp[1] = bP[1] + (d + D1)/2 + b1/2;
			id = bCAD.createRect(pp,b1*2,-b1);
			idObject.Add(id);
			
			mirrorX(bP);
		}
		
		/// <summary>
		/// The symbolic view hands the drawing to draw0000Bearings with view code 3.
		/// </summary>
		private void draw43000BearingsSymb(double[] bP, double d, double bD, double b, double r)
		{
			draw0000Bearings(bP, d, bD, b, r,3);
		}
		
		/// <summary>
		/// This follows the same view-code dispatch as draw43000Bearings. Codes other than 1–3 draw
		/// nothing.
		/// </summary>
		public virtual void draw9000Bearings(double[] bP, double d, double d1, double bD, double bD1, double h, double r, int view)
		{
			switch (view)
			{
				case 1: draw9000BearingsFull(bP,d,d1,bD,bD1,h,r); break;
				case 2: draw9000BearingsSimp(bP,d,d1,bD,bD1,h,r); break;
				case 3: draw9000BearingsSymb(bP,d,d1,bD,bD1,h,r); break;
			}
		}
	}
}
