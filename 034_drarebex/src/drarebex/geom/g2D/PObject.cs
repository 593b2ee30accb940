/*
 * Base for the 2D geometry types, holding an index set at construction and a drawing colour that
 * defaults to 1.
 */
using System;
using CyteRel.bCAD4;

namespace drarebex.geom.g2D {
public class PObject {
	private int index;
	internal static double ZERO_COMPUTER = 1.0E-15;
	protected internal int color = 1;
					
	internal PObject (int Index){
		index = Index;
	}
	public virtual void SetColor (int color) {
		this.color = color;
	}
}
}
