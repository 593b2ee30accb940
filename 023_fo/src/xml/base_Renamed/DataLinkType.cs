/*
 * An XML element linking to another object by numeric id, by name, or by a label. Each setter
 * builds the child element, keeps it in link and adds it with addElement(link, 1).
 */
using drarebex.xml;
namespace xml.base_Renamed {
    public class DataLinkType : drarebex.xml.ComplexType {
        public static readonly string defTag = "DataLink";
        public drarebex.xml.ElementXML link;

        /// <summary>
        /// Parameterless constructor that adds no link element.
        /// </summary>
        internal DataLinkType() { }

        public DataLinkType(string tag, int id) {
            setTag(tag);
            setID(id);
        }

        public DataLinkType(string tag, string name) {
            setTag(tag);

            link = new SimpleType("objName", name);
            addElement(link, 1);
        }

        public DataLinkType(string tag, CommonLabelType lbl) {
            setTag(tag);
            setLabel(lbl);
        }


        /// <summary>
        /// Null gives id -1. A label with an object id of 0 or more is stored as that id. Otherwise
        /// a new label of the same kind is built from it, with a tag chosen by its type.
        /// </summary>
        public virtual void setLabel(ComplexType lbl) {
            if (lbl == null) {
                setID(-1);
                return;
            }
            int oid = lbl.getObjID();
            if (oid > -1) {
                setID(oid);
                return;
            }
            link = lbl;
            string ltag;
            if (link is CommonLabelType) {
                link = new CommonLabelType((CommonLabelType)link);
                ltag = "objLabel";
            } else if (link is FullName) {
                link = new FullName((FullName)link);
                ltag = "objFullName";
            } else {
                link = new ComplexType(link);
                ltag = "objName";
            }
            addElement(link, 1);
            // The tag is set after adding, overriding the tag the new element started with.
            link.setTag(ltag);
        }

        public virtual void setID(int id) {
            // Any negative id is stored as -1, e.g. -5 becomes -1.
            int id0 = id > -1 ? id : -1;
            link = new SimpleType("m_objID", id0);
            addElement(link, 1);
        }
    }
}
