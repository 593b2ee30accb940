/*
******************************************************************
   Файл 'INSERT.cs'
   Класс 'INSERT'
   Класс "Вставка(Usage block)".
******************************************************************
*/

namespace drarebex.dxf.entities {

    using drarebex.dxf.util;
    using drarebex.dxf.commondata;
    using static SupportClass;

    using System;

    /** Класс "INSERT". Вставка(Usage block).*/
    public class INSERT : EntityItem {
        //handle="100", Subclass Marker (AcDbEntity)
        //handle="8", Layer name
        //Graphic data :

        /// <summary> Имя блока</summary>
        private Value0_9Gr m_name;

        //Entity data:
        /// <summary>Insertion poin</summary>
        private Point3D m_insPoint;

        /// <summary>X scale factor</summary>
        private Value40_59Gr m_scaleX;

        /// <summary>Y scale factor</summary>
        private Value40_59Gr m_scaleY;

        /// <summary>Z scale factor</summary>
        private Value40_59Gr m_scaleZ;

        /// <summary>Rotation angle</summary>
        private Value40_59Gr m_rotAng;

        /// <summary>Column count</summary>
        private Value60_79Gr m_colQty;

        /// <summary>Row count</summary>
        private Value60_79Gr m_rowQty;

        /// <summary>Column spacing</summary>
        private Value40_59Gr m_colSpace;

        /// <summary>Row spacing</summary>
        private Value40_59Gr m_rowSpace;

        /** Конструктор "Вставка(Usage block)".
            @param blockName - Имя блока*/
        public INSERT(System.String blockName)
            : base("INSERT", "AcDbBlockReference") {

            // The block name is written with group code 2.
            m_name = new Value0_9Gr(2, blockName);
            // Defaults give a single unrotated copy at the origin: unit scale, one column and one
            // row, zero spacing.
            m_insPoint = new Point3D(0, 0, 0, 10);
            m_scaleX = new Value40_59Gr(41, 1);
            m_scaleY = new Value40_59Gr(42, 1);
            m_scaleZ = new Value40_59Gr(43, 1);
            m_rotAng = new Value40_59Gr(50, 0);
            m_colQty = new Value60_79Gr(70, 1);
            m_rowQty = new Value60_79Gr(71, 1);
            m_colSpace = new Value40_59Gr(44, 0);
            m_rowSpace = new Value40_59Gr(45, 0);
        }

        /** Получить имя блока*/
        public virtual String getName() {
            return m_name.getValue();
        }

        /// <summary>
        /// Sets insertion point.</summary>
        public virtual void setInsertPoint(double x, double y, double z) {
            m_insPoint.X = x;
            m_insPoint.Y = y;
            m_insPoint.Z = z;
        }

        /// <summary>
        /// Sets scale factor</summary>
        public virtual void setScaleFactor(double sx, double sy, double sz) {
            m_scaleX.Value = sx;
            m_scaleY.Value = sy;
            m_scaleZ.Value = sz;
        }

        /// <summary>
        /// Sets rotation angle</summary>
        public virtual void setRotationAngle(double ang) {
            m_rotAng.Value = ang;
        }

        /** Пишет в поток значения Insert.*/
        public override void write(DataStream stream) {
            // Entity order: the base header first, then the name, point, scales, rotation, array
            // counts and spacing, then the extrusion direction.
            base.write(stream);// запись текущего слоя и типа линий

            m_name.write(stream);
            m_insPoint.write(stream);
            m_scaleX.write(stream);
            m_scaleY.write(stream);
            m_scaleZ.write(stream);
            m_rotAng.write(stream);
            m_colQty.write(stream);
            m_rowQty.write(stream);
            m_colSpace.write(stream);
            m_rowSpace.write(stream);
            m_extrusionDirX.write(stream);
            m_extrusionDirY.write(stream);
            m_extrusionDirZ.write(stream);
        }
    }
}// package drarebex.dxf.entities;
