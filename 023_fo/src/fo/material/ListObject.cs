using System;
using drarebex.xml;
using xml.base_Renamed;

namespace fo.material
{
    /// <summary>
    /// A named entry of the material bank lists (producer, currency, texture, material, operation,
    /// binding): the name, how many objects use it and the sums an estimate adds up for it.
    /// </summary>
    public class ListObject : IComparable
    {
        public static string defTag = "ListObject";

        public string _name;
        public int usedCount;
        public double countSum;
        public double priceSum;

        /// <summary>
        /// The tree node holding this entry, when it stands in a material tree.
        /// </summary>
        public MatTreeNode node;

        /// <summary>
        /// The element built by toXML, kept once built.
        /// </summary>
        protected ElementXML xml;

        public ListObject() : this(string.Empty)
        {
        }

        public ListObject(string name)
        {
            _name = name;
        }

        public ListObject(ListObject other) : this(string.Empty)
        {
            copyFrom(other);
        }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual void copyFrom(ListObject other)
        {
            if (other == null) return;
            _name = other._name != null ? String.Copy(other._name) : null;
        }

        public virtual ListObject Copy()
        {
            return new ListObject(this);
        }

        /// <summary>
        /// The path of folders above this entry in its tree, or null when it stands in none.
        /// </summary>
        public virtual string[] getPath()
        {
            return node != null ? node.getFullPath() : null;
        }

        public virtual DataLinkType getLinkXML()
        {
            return getLinkXML(DataLinkType.defTag);
        }

        public virtual DataLinkType getLinkXML(string tag)
        {
            return new DataLinkType(tag, Name);
        }

        public virtual ElementXML toXML()
        {
            return toXML(defTag);
        }

        public virtual ElementXML toXML(string tag)
        {
            if (xml == null)
                xml = new SimpleType(tag, Name);
            return xml;
        }

        public virtual int CompareTo(object obj)
        {
            ListObject o = obj as ListObject;
            if (o == null) return 1;
            return string.CompareOrdinal(Name, o.Name);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
