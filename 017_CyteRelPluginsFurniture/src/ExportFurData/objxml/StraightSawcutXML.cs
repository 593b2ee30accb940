using System;
using drarebex.util;
using fo;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    /// <summary>
    /// обертка fo.StraightSawcut дл€ образени€ св€би в XML на базе ifx 
    /// класс может автоматически мен€ть координаты базовой точки и векторы
    /// </summary>
    public class StraightSawcutXML : ElementXML
    {
        // порто€дковый номер св€би в контейнере
        public int index;
        // показывает к какой стороне листа относитс€ св€ба
        public int boardSide;
        // числовой код точки привзки св€би к краю листа
        public int snapPoint;
        // базова€ точка св€би
        public VertexXML basePoint;
        // направление св€би
        public VertexXML dir;
        // полна€ длина св€бы, входит в геометрию св€би
        public double len;
        // текстова€ строка с именем св€би дл€ вывода в протокол
        public string name = String.Empty;
        // код сложной формы св€би
        public EdgeGeomFormXML geomForm;

        /// <summary>
        /// The base point and direction are renamed to BASE and DIR so they write as those child
        /// elements.
        /// </summary>
        public StraightSawcutXML(StraightSawcut ss, int idx)
        {
            this.index = idx;
            this.name = ss.Name;
            this.boardSide = ss.BoardSide;
            this.snapPoint = ss.SnapPoint;
            this.basePoint = new VertexXML(ss.getBasePoint());
            basePoint.ElementName = "BASE";
            this.dir = new VertexXML(ss.getDirrection());
            dir.ElementName = "DIR";
            this.len = ss.SawcutLength;
            this.geomForm = new EdgeGeomFormXML(ss.GeomForm);
        }

        /// <summary>
        /// зеркально отражает базовую точку св€би по ширине листа
        /// </summary>
        public virtual void swapLeftRight(double width)
        {
            // The base point is mirrored when the direction has almost no X component or a nonzero
            // Y component, meaning the sawcut runs along Y. A cut that runs purely along X keeps
            // its X. For example, with width 600, X 512 becomes 88.
            if (Math.Abs(dir.X) < FurnitureObject.tolerance || Math.Abs(dir.Y) > FurnitureObject.tolerance)
            { // параллельно оси Y (направлено вверх или вниз)
                basePoint.X = width - basePoint.X;
            }
            return;
        }

        /* пример записи св€бы
        <STRAIGHTSAWCUT>
          <BOARDSIDE>2</BOARDSIDE>
          <SNAPPOINT>1</SNAPPOINT>
          <BASE>
            <X>512.000000000</X>
            <Y>0.000000000</Y>
          </BASE>
          <DIR>
            <X>0.000000000</X>
            <Y>1.000000000</Y>
          </DIR>
          <LEN>100.000000000</LEN>
          <GEOMFORM>2</GEOMFORM>
        </STRAIGHTSAWCUT>
        */
        public override void writeElement(string indent, DataStream stream)
        {
            // A name set in m_xmlName replaces the default tag name.
            string eltName = String.IsNullOrEmpty(m_xmlName) ? "STRAIGHTSAWCUT" : m_xmlName;
            writeBeginTag(indent, eltName, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, eltName, stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            string innerIndent = indent + INDENTSTR;
            writeElement(innerIndent, stream, "INDEX", index);
            writeElement(innerIndent, stream, "NAME", name);
            // The side and snap codes are written as the strings from the enum helpers, not as raw
            // numbers.
            writeElement(innerIndent, stream, "BOARDSIDE", BoardSideEnumXML.getTypeString(boardSide));
            writeElement(innerIndent, stream, "SNAPPOINT", SawcutSnapEnumXML.getTypeString(snapPoint));
            basePoint.writeElement(innerIndent, stream);
            dir.writeElement(innerIndent, stream);
            writeElement(innerIndent, stream, "LEN", len);
            geomForm.writeElement(innerIndent, stream);
        }
    }
}
