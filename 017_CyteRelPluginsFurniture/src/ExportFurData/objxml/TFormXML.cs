/*
 * Holds two geometry elements. TformXML writes a transform as TFORM, holding its direct and
 * inverse matrices renamed DIR and INV. ContourXML writes a contour as CONTOUR with NAME, the
 * outer path as ITEMSEXT and each hole path as ITEMSINT, each built as a ContItemListXML; it can
 * also wrap a single path with no name and no holes. Both use their default tag unless an element
 * name has been set.
 */
using System;

using static SupportClass;

using CyteRel.bCAD4;

using fo;
using fo.Edges;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    // <!ELEMENT TFORM (DIR, INV)>
    public class TformXML : ElementXML
    {
        public TformMatrXML dir;
        public TformMatrXML inv;

        public TformXML(Tform tf)
        {
            // Both matrices use TformMatrXML, so the element names set here are what tell the two
            // apart in the output.
            dir = new TformMatrXML(tf.dir); dir.ElementName = "DIR";
            inv = new TformMatrXML(tf.inv); inv.ElementName = "INV";
        }
        public override void writeElement(string indent, DataStream stream)
        {
            string tagName = (m_xmlName == null || m_xmlName.Length == 0) ? "TFORM" : m_xmlName;
            writeBeginTag(indent, tagName, stream, true);
            this.writeBody(indent, stream);
            writeEndTag(indent, tagName, stream, true);
        }
        public override void writeBody(string indent, DataStream stream)
        {
            String inIndent = indent + INDENTSTR;
            dir.writeElement(inIndent, stream);
            inv.writeElement(inIndent, stream);
        }

    }

    //<!ELEMENT CONTOUR (NAME?, ITEMSEXT, ITEMSINT*)>
    public class ContourXML : ElementXML
    {
        public string name = string.Empty;
        public ContItemListXML itemsExt;
        public ContItemListXML[] itemsInt;

        public ContourXML(ContBase.Contour cont)
        {
            name = FurUtil.getString(cont.Name);
            itemsExt = new ContItemListXML(cont.MainContour);
            itemsExt.ElementName = "ITEMSEXT";
            ContBase.ContPath[] holes = cont.HoleContours;
            // A null or empty hole list leaves itemsInt null, so writeBody writes no ITEMSINT
            // elements.
            if (holes == null || holes.Length == 0) {
                itemsInt = null;
            } else {
                itemsInt = new ContItemListXML[holes.Length];
                for (int i = 0; i < itemsInt.Length; i++) {
                    itemsInt[i] = new ContItemListXML(holes[i]);
                    itemsInt[i].ElementName = "ITEMSINT";
                }
            }
        }
        public ContourXML(ContBase.ContPath path)
        {
            // A bare path has no name; writeBody still passes NAME to the base writer, with null
            // as its value.
            name = null;
            itemsExt = new ContItemListXML(path);
            itemsExt.ElementName = "ITEMSEXT";
            itemsInt = null;
        }

        public override void writeElement(string indent, DataStream stream)
        {
            string elemName = (m_xmlName == null || m_xmlName.Length == 0) ? "CONTOUR" : m_xmlName;
            writeBeginTag(indent, elemName, stream, true);
            this.writeBody(indent, stream);
            writeEndTag(indent, elemName, stream, true);
        }
        public override void writeBody(string indent, DataStream stream)
        {
            String inIndent = indent + INDENTSTR;
            writeElement(inIndent, stream, "NAME", name);
            itemsExt.writeElement(inIndent, stream);
            if (itemsInt != null) {
                for (int i = 0; i < itemsInt.Length; i++) {
                    itemsInt[i].writeElement(inIndent, stream);
                }
            }
        }
    }
}
