/*
 * Contour and OffsetObj implement IContour and IOffset with empty method bodies, so each call
 * returns without any effect.
 */
namespace OFFSETCONTLib
{
	public class Contour : IContour {
		public void AddVector(double x, double y) {
		}

	}

	public class OffsetObj : IOffset {
		public void AddContour(IContour pIContour) {
		}

		public void Calculate(double stopTime) {
		}

		public void Traverse(object pDispCallback, double t) {
		}

		public void Reset() {
		}
	}
}
