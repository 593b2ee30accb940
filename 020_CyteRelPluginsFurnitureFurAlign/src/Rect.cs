/*
 * Holds an axis-aligned 2D rectangle built from two corners given in any order; the containment
 * test reads only x and y.
 */
using System;

namespace CyteRel.Plugins.Furniture.FurAlign {
	public class Rect{
		public double[] ld = new double[2];
		public double[] rt = new double[2];
		public Rect(double[] point1, double[] point2) {
			ld[0] = Math.Min(point1[0], point2[0]);
			ld[1] = Math.Min(point1[1], point2[1]);
			rt[0] = Math.Max(point1[0], point2[0]);
			rt[1] = Math.Max(point1[1], point2[1]);
		}

		/// <summary>
		/// Points lying on an edge count as inside.
		/// </summary>
		public virtual Boolean isInside(double[] point) {
			return ((ld[0] <= point[0]) && (ld[1] <= point[1]) && (rt[0] >= point[0]) && (rt[1] >= point[1]));
		}
	}
}
