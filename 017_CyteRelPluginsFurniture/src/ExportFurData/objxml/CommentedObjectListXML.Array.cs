/*
 * Holds a counted array of commented objects and writes it as an OBJECTLIST element, or under a
 * custom element name, containing a QTY child followed by each object's own element.
 */
using System;

using drarebex.util;
using static SupportClass;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class CommentedObjectListXML : ElementXML
    {
        public int qty = 0;
        public CommentedObjectXML[] listObject = null;

        public CommentedObjectListXML()
        {
            qty = 0;
            listObject = null;
        }

        /// <summary>
        /// The references are copied into a new array, so later changes to the caller's array do
        /// not change this list; a null array leaves qty 0 and the list null.
        /// </summary>
        public CommentedObjectListXML(CommentedObjectXML[] b) : this()
        {
            if (b != null)
            {
                qty = b.Length;
                listObject = new CommentedObjectXML[qty];
                
                for (int i = 0; i < qty; i++)
                    listObject[i] = b[i];
            }
        }

        public CommentedObjectListXML(System.Collections.Generic.List<CommentedObjectXML> list):this(list == null ? null : list.ToArray()) { }

        public override void writeElement(string indent, DataStream stream)
        {
            String tag = (String.IsNullOrEmpty(m_xmlName)) ? "OBJECTLIST" : m_xmlName;
            writeBeginTag(indent,tag, stream, true);
            writeBody(indent, stream);
            writeEndTag(indent,tag, stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            String indentElemXML = indent + INDENTSTR;

            base.writeElement(indentElemXML, stream, "QTY", qty);
            // qty drives the loop, so an empty list writes only QTY with the value 0.
            for (int i = 0; i < qty; i++)
            {
                listObject[i].writeElement(indentElemXML, stream);
            }
        }
    }
}
