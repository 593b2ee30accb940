/*
 * A named colour whose name and three integer components are set only by the constructor, plus a
 * few predefined instances. Equality compares the name and all three components.
 */
using System;

namespace drarebex.sydevia
{
    public class ColorItem
    {
        private int m_r;
        private int m_g;
        private int m_b;
        private string m_name = string.Empty;

        /// <summary>
        /// Predefined colours built through the ordinary constructor, so each compares equal to a
        /// new ColorItem with the same name and components.
        /// </summary>
        public static ColorItem RAL_3002 = new ColorItem("RAL 3002", 176, 8, 0);
        public static ColorItem RAL_5005 = new ColorItem("RAL 5005", 40, 40, 104);
        public static ColorItem RAL_9022 = new ColorItem("RAL 9022", 143, 147, 146);
        public static ColorItem RAL_1018 = new ColorItem("RAL 1018", 248, 216, 72);
        public static ColorItem RAL_6029 = new ColorItem("RAL 6029", 0, 88, 48);

        public ColorItem(string name, int r, int g, int b)
        {
            // string.Copy throws on a null name, so m_name is never null and Equals can call
            // m_name.Equals without a check.
            m_name = string.Copy(name);
            m_r = r;
            m_g = g;
            m_b = b;
        }

        public virtual string Name
        {
            get
            {
                return m_name;
            }
        }

        public virtual int R
        {
            get
            {
                return m_r;
            }
        }

        public virtual int G
        {
            get
            {
                return m_g;
            }
        }

        public virtual int B
        {
            get
            {
                return m_b;
            }
        }

        public override bool Equals(Object obj)
        {
            // A null or non-ColorItem argument fails the as-cast and yields false. The name
            // comparison is ordinal and case-sensitive.
            ColorItem c = obj as ColorItem;
            if (c == null)
            {
                return false;
            }

            return (m_name.Equals(c.m_name))
                && (m_r == c.m_r)
                && (m_g == c.m_g)
                && (m_b == c.m_b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
