/*
 * Formats a two-coordinate property as text: offset, tag and "=", then each coordinate after its
 * own tag, separated by a comma.
 */
namespace drarebex.cid3
{
    public class Property2P : Property2D
    {
        public Property2P(string tag, string tagX, string tagY) : base(tag, tagX, tagY)
        {
        }

        protected internal override string valueToString()
        {
            string s = offs + m_tag + "="
                + m_tagX + m_X + "," + m_tagY + m_Y;
            return s;
        }
    }
}
