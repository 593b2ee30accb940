/*
 * Collects a linked chain of fo.CommentedObject nodes, followed through Next, into export wrappers
 * and writes them as one list element. Plain nodes become CommentedObjectXML and Surface nodes
 * become SurfaceXML.
 */
using System.Collections.Generic;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class CommentedObjectListXML : ElementListXML
    {
        public List<CommentedObjectXML> list = new List<CommentedObjectXML>();

        protected internal CommentedObjectListXML(fo.CommentedObject np)
        {
            m_xmlName = "OBJECT";
            fo.CommentedObject node = np;
            while (node != null)
            {
                if (node.SubClass == null)
                {
                    list.Add(new CommentedObjectXML(node));
                }
                else
                {
                    // Any node with a SubClass that is not a Surface throws LoggableException, so
                    // a single such node stops the whole list from being built.
                    if (node is fo.Surface)
                    {
                        list.Add(new SurfaceXML((fo.Surface)node));
                    }
                    else
                    {
                        throw new SupportClass.LoggableException("SubClass child item");
                    }
                }
                node = node.Next;
            }
        }

        public override void writeElement(string indent, SupportClass.DataStream stream)
        {
            // An empty list writes nothing, including one built from a null start node. The
            // element name falls back to OBJECT when ElementName is empty.
            if (list.Count > 0)
            {
                string name = (string.IsNullOrEmpty(ElementName)) ? m_xmlName : ElementName;
                writeBeginTag(indent, name, stream, true);
                writeBody(indent, stream);
                writeEndTag(indent, name, stream, true);
            }
        }

        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            string indObj = indent + INDENTSTR;
            foreach (CommentedObjectXML sItem in list)
            {
                sItem.writeElement(indObj, stream);
            }
        }
    }
}
