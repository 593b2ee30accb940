/*
******************************************************************
   Файл 'POLYLINE.cs'
   Класс 'POLYLINE'
   
   4.1. MName = 'PLINE' MSubclass =  'AcDb2dPolyline' Type = 'МПОЛИЛИНИЯ'
******************************************************************
*/

namespace drarebex.dxf.entities {

    using System;
    using System.Collections;
    using drarebex.dxf.commondata;
    using static SupportClass;
    using drarebex.dxf.util;
    using drarebex.dxf.tables;

    /** Класс "POLYLINE". Полилиния. */
    public class POLYLINE : EntityItem {
        //...............   Graphic data   ................. 
        //Subclass Marker (AcDbEntity)
        //Layer name
        //....................................................
        //...............   Entity data     .................
        //Subclass Marker (AcDb2dPolyline)
        private System.Collections.ArrayList m_body;// содержит VERTEX
        /// <summary>
        /// Only Z is meaningful; the polyline's elevation is written as a point with code 10.
        /// </summary>
        private Point3D m_elevation; // Z value
        private SEQEND m_seqend;
        //Vertex list (vertices are represented as ENTITIES in their own right)
        //SEQEND
        public POLYLINE()
            : base("POLYLINE", "AcDb2dPolyline") {
            m_elevation = new Point3D(0, 0, 0, 10);
            // By default there is no thickness, so write skips it.
            m_thickness = null;
            m_body = new System.Collections.ArrayList();
            m_seqend = new SEQEND();
            // The SEQEND terminator belongs to this polyline and closes its vertex list.
            m_seqend.setOwner(this);
        }

        public POLYLINE(VERTEX[] body)
            : this() {
            if (body != null) {
                for (int i = 0; i < body.Length; i++) {
                    addVertex(body[i]);
                }
            }
        }

        /** Добавляет вершину полилинии*/
        public virtual void addVertex(VERTEX v) {

            // The vertex is given this polyline as its owner; a null vertex throws here.
            v.setOwnerPolyLine(this);
            m_body.Add(v);
        }

        /** Получить список вершин*/
        public virtual System.Collections.IEnumerator getVertexEnumerator() {
            System.Collections.IEnumerator iter = m_body.GetEnumerator();
            iter.Reset();
            return iter;
        }

        /** Свойство "Z-elevation point"*/
        public virtual double Elevation {
            get {
                return m_elevation.Z;
            }
            set {//Z-elevation point
                m_elevation.Z = value;
            }
        }

        /** Устанавливает слой*/
        public override void setLayer(Layer layer) {
            // Layer, line type and color are passed on to every vertex and to SEQEND, so the whole
            // sequence stays consistent. Vertices added later do not get values set earlier.
            base.setLayer(layer);
            //Должны установить всем вершинам и seqend's
            System.Collections.IEnumerator iter = getVertexEnumerator();
            while (iter.MoveNext()) {
                ((VERTEX)iter.Current).setLayer(layer);
            }
            m_seqend.setLayer(layer);
        }

        /** Устанавливает тип линии*/
        public override void setLineType(LType ltype) {
            base.setLineType(ltype);
            //Должны установить всем вершинам и seqend's
            System.Collections.IEnumerator iter = getVertexEnumerator();
            while (iter.MoveNext()) {
                ((VERTEX)iter.Current).setLineType(ltype);
            }
            m_seqend.setLineType(ltype);
        }

        /** Устанавливает цвет*/
        public override void setColor(short color) {
            base.setColor(color);
            //Должны установить всем вершинам и seqend's
            System.Collections.IEnumerator iter = getVertexEnumerator();
            while (iter.MoveNext()) {
                ((VERTEX)iter.Current).setColor(color);
            }
            m_seqend.setColor(color);
        }

        /** Пишет в поток*/
        public override void write(DataStream stream) {
            // Order: header, elevation, optional thickness, extrusion, then the vertices, with
            // SEQEND last.
            base.write(stream);// пишем layer и Line type
            m_elevation.write(stream); // Z-elevation point
            if (m_thickness != null) {
                m_thickness.write(stream); // поле толщины
            }
            m_extrusionDirX.write(stream);
            m_extrusionDirY.write(stream);
            m_extrusionDirZ.write(stream);
            //Пишем каждый объект
            System.Collections.IEnumerator iter = getVertexEnumerator();
            while (iter.MoveNext()) {
                ((VERTEX)iter.Current).write(stream);
            }
            m_seqend.write(stream);
        }

        //========================================================
        // класс SEQEND
        private class SEQEND : EntityItem {
            //Имя слоя = текущий-слой, Название Типа с учетом регистра = thick
            public SEQEND()
                : base("SEQEND", null) {
            }
        }
    }
}// package drarebex.dxf.entities;
