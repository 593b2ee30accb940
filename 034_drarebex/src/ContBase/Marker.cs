/*
 * Keeps its own three-coordinate copy of a point next to a contour-item list. Markers compare
 * equal when their points match within 1e-3, and drawing creates a bCAD point.
 */
using CyteRel.bCAD4;

namespace ContBase {
	public class Marker : System.IEquatable<Marker> {
		private double[] _point;
		protected internal ContItemsList _contItems;

		public Marker(double[] point) {
			// Only the first three coordinates are copied, so the point must have at least three.
			_point = new double[] { point[0], point[1], point[2] };
			_contItems = new ContItemsList();
		}

		public virtual double[] getPoint() {
			return _point;
		}

		public bool Equals(Marker obj) {
			return ContUtil.compareVert(obj._point, _point, 1e-3);
		}

		public virtual int draw() {
			return bCAD.createPoint(_point, true);
		}
	}
}
