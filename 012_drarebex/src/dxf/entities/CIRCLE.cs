/*
******************************************************************
   Файл 'CIRCLE.cs'
   Класс 'CIRCLE'
   Тип 'Круг'   
******************************************************************
*/

namespace drarebex.dxf.entities {
    using drarebex.dxf.commondata;
    using drarebex.dxf.util;
    using static SupportClass;

    /** Класс "CIRCLE". Круг*/
    public class CIRCLE : EntityItem {
        //...............   Graphic data   .................
        //Subclass Marker (AcDbEntity)
        //Layer name
        //....................................................
        //...............   Entity data     .................
        //Subclass Marker (AcDbCircle)
        private Point3D m_c;// Center point(in WCS; in OCS if extrusion direction and elevation are present)
        private Value40_59Gr m_rad;// Radius
        public CIRCLE()
            : base("CIRCLE", "AcDbCircle") {
            m_c = new Point3D(0, 0, 0, 10);
            // The default radius is 10.
            m_rad = new Value40_59Gr(40, 10);
        }

        public CIRCLE(double xC, double yC, double zC, double rad)
            : this() {
            setCenter(xC, yC, zC);
            Radius = rad;
        }

        /** Устанавливает центр*/
        public virtual void setCenter(double x, double y, double z) {
            m_c.X = x;
            m_c.Y = y;
            m_c.Z = z;
        }

        /** Радиус*/
        public virtual double Radius {

            set {
                m_rad.Value = value;
            }
        }

        //Слой записывается - производится переопределение метода родительского класса....
        /** Пишет в поток*/
        public override void write(DataStream stream) {
            base.write(stream);// пишем layer и Line type
            // Thickness is written only when set, and before the center.
            if (m_thickness != null) {
                m_thickness.write(stream); // поле толщины
            }
            m_c.write(stream);
            m_rad.write(stream);
            m_extrusionDirX.write(stream);
            m_extrusionDirY.write(stream);
            m_extrusionDirZ.write(stream);
        }
    }
}// package drarebex.dxf.entities;
