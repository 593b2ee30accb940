using System;
using System.Collections.Generic;

using CyteRel.Plugins.Furniture.ExportFurData.objxml;
using drarebex.util;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport
{
    //Материал
    public class Material : ElementXML
    {
        private fo.Material mat;
        private String name = String.Empty;
        private bool _isotropic;
        private double thickness, length, width;
        private bool _cover;
        // схема кромления с ссылками
        private EdgeSchema _schema;
        //рабочие заготовки
        private List<ExportBoard> _list;

        /// <summary>
        /// Sheet length and width are taken from the material properties _a and _b. The material
        /// counts as isotropic when texture is disabled, which means grain is ignored.
        /// </summary>
        public Material(fo.Material mat, bool cover)
        {
            name = fo.material.MaterialUtil.getMaterialFullName(mat, String.Empty);
            thickness = mat.m_thickness;
            length = mat.m_matProp._a;
            width = mat.m_matProp._b;
            _isotropic = !mat.m_matProp.texture_enabled;
            this.mat = mat;

            _cover = cover;

            _list = new List<ExportBoard>();
        }

        public bool IsCover
        {
            get { return _cover; }
        }

        public virtual void addBoard(ExportBoard board, bool edges)
        {
            // Only a board already held in the list bumps its count, and that board stays as it is
            // without being rewrapped. Any other board is wrapped once with this material's
            // isotropy flag.
            if (_list.Contains(board))
            {
                board.increaseAmount(1);
                return;
            }
            // создаем новую заготовку
            ExportBoard expBoard = new ExportBoard(board, edges, _isotropic);
            _list.Add(expBoard);
        }

        public virtual bool isFurnitureMaterialEquals(fo.Material m)
        {
            return mat.Equals(m);
        }

        // поиск экспортного материала для кромки в списке
        // по совпадению с фурнитурным материалом
        private ExportEdge findExportEdge(List<ExportEdge> edgeList, fo.Material mat)
        {
            for(int i=0; i<edgeList.Count; i++)
            {
                ExportEdge item = edgeList[i];
                // если фурнитурный материал тот же, то найден в списке
                if(item.isMaterialObjectsEquals(mat))
                    return item;
            }
            // не найден
            return null;
        }
        // добавляем экспортную кромку в список
        // без фурнитурного материала - пустая кромка
        private ExportEdge addExportEdgeToList(List<ExportEdge> edgeList, fo.Material mat, char[] name)
        {
            // Each new edge entry takes the current letter and then advances the shared name[0]
            // counter, so callers must pass the same array for the whole schema. With 'A' as the
            // start, the first three entries are named A, B and C.
            ExportEdge eedge = new ExportEdge(mat, (name[0]++).ToString(), "0");
            edgeList.Add(eedge);
            return eedge;
        }
        // добавляем имя экспортного материал для кромки в заготовку
        private void addEdgeStrToBoard(List<ExportEdge> edgeList, ExportBoard expBoard, fo.Material mat, char[] name)
        {
            // ищу такой материал в списке
            // если не найден - создаем новый в списке
            ExportEdge eedge = findExportEdge(edgeList, mat);
            if(eedge==null)
            {
                eedge = addExportEdgeToList(edgeList, mat, name);
            }
            // вставляем имя экспортного материала
            expBoard.addEdgeStr(eedge.Name);
        }

        //собственно, создает список, формирует схему и ставит ссылки
        public virtual bool createEdgeData()
        {
            // имена кромок
            char[] name = { 'A' };
            //если изотропный материал был назначен
            bool isotrope = false;

            // список кромок
            List<ExportEdge> edgeList = new List<ExportEdge>();
            
            // для каждой заготовки
            // не для накладного материала
            if(!_cover)
            {
                // Edges are collected in the fixed order bottom, top, left, right for every board.
                // Each board's edge strings are appended in that same order, so reordering these
                // calls changes what each position means.
                for (int i = 0; i < _list.Count; i++)
                {
                    ExportBoard expBoard = _list[i];

                    // материал нижний
                    fo.Material mat;
                    mat = expBoard.getBottomEdgeMaterial(ref isotrope);
                    addEdgeStrToBoard(edgeList, expBoard, mat, name);

                    // материал верхний
                    mat = expBoard.getTopEdgeMaterial(ref isotrope);
                    addEdgeStrToBoard(edgeList, expBoard, mat, name);

                    // материал левый
                    mat = expBoard.getLeftEdgeMaterial(ref isotrope);
                    addEdgeStrToBoard(edgeList, expBoard, mat, name);

                    // материал правый
                    mat = expBoard.getRightEdgeMaterial(ref isotrope);
                    addEdgeStrToBoard(edgeList, expBoard, mat, name);
                }
            }

            // добиваем "пустыми" кромками до 4х
            int initLen = edgeList.Count;
            // The schema always holds at least four entries. Slots with no material are named by
            // the same counter, so two found edge materials give A, B and then C, D for the empty
            // ones.
            for (int i = initLen; i < 4;i++ )
            {
                ExportEdge eedge = addExportEdgeToList(edgeList, null, name);
            }

            // isotrope is set through ref by the edge getters and reports whether any edge fell
            // back to an isotropic assignment. A cover material skips the loop, so it always gets
            // four empty edges and returns false.
            _schema = new EdgeSchema("Homag", edgeList);

            return isotrope;
        }

        // виртуальные методы записи самих себя
        public override void writeElement(string indent, DataStream stream)
        {
            string tagname = "material";
            writeBeginTag(indent, tagname, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, tagname, stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            // Child elements are written one indent level deeper than the material tag.
            string ind = indent + INDENTSTR;
            // имя материала
            writeElement(ind, stream, "name", name);
            writeElement(ind, stream, "isotropic", _isotropic);
            // толщина
            writeElement(ind, stream, "thickness", this.thickness, 1);
            // длина
            writeElement(ind, stream, "length", this.length, 1);
            // ширина
            writeElement(ind, stream, "width", width, 1);
            //кромки
            _schema.writeElement(ind, stream);
            // список заготовок
            for (int i = 0; i < _list.Count; i++)
            {
                ExportBoard item = _list[i];
                item.writeElement(ind, stream);
            }
        }
    }
}
