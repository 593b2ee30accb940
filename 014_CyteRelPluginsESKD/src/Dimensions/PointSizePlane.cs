/*
 * A 3D point that also records which size plane it belongs to.
 */
using drarebex.geom.g3D;

namespace CyteRel.Plugins.ESKD.Dimensions
{
	public class PointSizePlane : Point
	{
        private SizePlaneEnum m_planeType;
        public SizePlaneEnum PlaneType
        {
            get { return m_planeType; }
            set { this.m_planeType = value; }
        }

        public PointSizePlane()
        {
            // Without a known plane, new points start as UNKNOWN.
            this.m_planeType = SizePlaneEnum.UNKNOWN;
        }

        /// <summary>
        /// Takes the coordinates from the given point and pairs them with the given plane.
        /// </summary>
        public PointSizePlane(Point point, SizePlaneEnum planeType): base(point)
        {
            this.m_planeType = planeType;
        }
	}
}
