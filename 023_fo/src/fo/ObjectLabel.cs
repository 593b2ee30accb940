/*
 * Holds the name, code, comment and layer strings of a labelled object. Equality compares all
 * four, while the hash comes from the name alone, so labels that compare equal hash alike.
 */
namespace fo
{
    public class ObjectLabel
    {
        internal string _name = string.Empty;
        internal string _code = string.Empty;
        internal string m_comment = string.Empty;
        internal string _layer = string.Empty;

        public ObjectLabel() { }


        public ObjectLabel(string name)
            : this()
        {
            _name = FurUtil.getString(name);
        }

        /// <summary>
        /// The layer is not copied, so the copy keeps an empty layer.
        /// </summary>
        public ObjectLabel(ObjectLabel obj)
        {
            _name = FurUtil.getString(obj._name);
            _code = FurUtil.getString(obj._code);
            m_comment = FurUtil.getString(obj.m_comment);
        }

        public string Name { get { return _name; } set { _name = value; } }
        public virtual string Code { get { return _code; } set { _code = value; } }
        public virtual string Comment { get { return m_comment; } set { m_comment = value; } }
        public virtual string Layer { get { return _layer; } set { _layer = value; } }

        public override bool Equals(object obj)
        {
            ObjectLabel o = obj as ObjectLabel;
            // Name and code use string equality, the comment goes through the virtual Comment
            // property, and the layer goes through FurUtil.compareObjects.
            return o != null && _name == o.Name && _code == o.Code && Comment == o.Comment && FurUtil.compareObjects(_layer, o.Layer);
        }

        public override int GetHashCode()
        {
            return _name == null ? 0 : _name.GetHashCode();
        }
    }
}
