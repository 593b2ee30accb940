/*
 * A straight segment treated as a parametric curve on t from 0 to 1. The position is
 * start·(1−t)+end·t, so t = 0.5 gives the midpoint. The first derivative is the constant
 * end−start, the second is zero, and Draw emits the segment as a bCAD line at z = 0.
 */
using drarebex.geom;
using CyteRel.bCAD4;

namespace drarebex.geom.g2D {
public class ALine: PCurve {
	internal PVector start;
	internal PVector end;
	internal ALine (PLine line){
		// A null line leaves start and end null.
		if (line == null)
			return;
		start = line.start ();
		end = line.end ();
		closed = false;
		b_interval = 0.0;
		e_interval = 1.0;
	}

	public override void InitExternalCircle () {
	}
	public override void InitInternalCircle () {
	}
	public override double x_arg_prim0 (double t)
		{ return start.x * (1.0 - t) + end.x * t; }
	public override double y_arg_prim0 (double t)
		{ return start.y * (1.0 - t) + end.y * t; }
	public override double x_arg_prim1 (double t)
		{ return end.x - start.x; }
	public override double y_arg_prim1 (double t)
		{ return end.y - start.y; }
	public override double x_arg_prim2 (double t)
		{ return 0; }
	public override double y_arg_prim2 (double t)
		{ return 0; }
	public override void Draw (){
		double[] c1 = new double[3];
		double[] c2 = new double[3];
		
		c1[0] = start.x; c1[1] = start.y; c1[2] = 0.0;
		c2[0] = end.x; c2[1] = end.y; c2[2] = 0.0;
		bCAD.setColor (color);
		bCAD.createLine(c1, c2);
	}

}
}
