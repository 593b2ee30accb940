/*
 * Describes one DXF VERTEX entity: a 3D point coded 10/20/30 and an optional bulge coded 42. After
 * the base entity data it writes a 2D-vertex subclass marker, then the point, then the bulge if
 * one has been set. setOwnerPolyLine stores the owning POLYLINE's handle under code 330.
 */
using drarebex.dxf.commondata;
using drarebex.dxf.util;

namespace drarebex.dxf.entities
{
    public class VERTEX : EntityItem
    {
        private static readonly Value100Gr SUBCLASS_2D = new Value100Gr(100, "AcDb2dVertex");

        private Point3D m_val;
        private Value40_59Gr m_bulge;

        public VERTEX() : base("VERTEX", "AcDbVertex")
        {
            m_val = new Point3D(0, 0, 0, 10);
            // With no bulge set, no code 42 is written; a vertex only gets a bulge after setBulge
            // is called.
            m_bulge = null;
        }

        public VERTEX(double x, double y, double z) : this()
        {
            setCoord(x, y, z);
        }

        public VERTEX(double x, double y, double z, double bulge) : this(x, y, z)
        {
            setBulge(bulge);
        }

        public virtual void setCoord(double x, double y, double z)
        {
            m_val.X = x;
            m_val.Y = y;
            m_val.Z = z;
        }

        /// <summary>
        /// An index of 0, 1 or 2 selects X, Y or Z. Any other index is silently ignored.
        /// </summary>
        public virtual void setCoord(int idx, double val)
        {
            if (idx == 2) m_val.Z = val;
            else if (idx == 1) m_val.Y = val;
            else if (idx == 0) m_val.X = val;
        }

        public virtual void setBulge(double val)
        {
            if (m_bulge == null)
            {
                // The bulge value object is created on the first call and updated in place on
                // later calls.
                m_bulge = new Value40_59Gr(42, val);
            }
            else
            {
                m_bulge.Value = val;
            }
        }

        protected internal virtual void setOwnerPolyLine(POLYLINE pl)
        {
            m_ownerID = new Value330_369Gr(330, pl.getHandle());
        }

        public override void write(SupportClass.DataStream stream)
        {
            base.write(stream);
            SUBCLASS_2D.write(stream);
            m_val.write(stream);
            if (m_bulge != null) m_bulge.write(stream);
        }
    }
}
