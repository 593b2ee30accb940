/*
 * A property element that holds a double; the value is set either at construction along with a
 * comment, or later through setValue.
 */
namespace drarebex.cid3
{
    public class PropertyDouble : PropertyElement
    {
        public PropertyDouble(string tag) : base(tag)
        {
        }

        public PropertyDouble(string tag, double value, string comment) : base(tag, value, comment)
        {
        }

        public virtual void setValue(double value)
        {
            m_value = value;
        }
    }
}
