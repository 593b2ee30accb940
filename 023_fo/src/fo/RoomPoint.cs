/*
 * A point built from a coordinate triplet that also carries a RoomElement, which defaults to
 * Undefined and can be changed later.
 */
using drarebex.util;
using drarebex.geom;
using drarebex.geom.g3D;

namespace fo {
	public class RoomPoint: Point {
		public RoomElement Element {
			get {
				return m_element;
			}
			set {
				m_element = value;
			}
		}

		RoomElement m_element = RoomElement.Undefined;

		internal RoomPoint(double[] triplet,RoomElement element): base (triplet) {
			m_element = element;
		}
	}
}
