/*
 * Formats a three-coordinate property as text: offset, tag and "=", then X, Y and Z, each after
 * its own tag and separated by commas.
 */
namespace drarebex.cid3
{
    public class Property3P : Property3D
    {
        public Property3P(string tag, string tagX, string tagY, string tagZ) : base(tag, tagX, tagY, tagZ)
        {
        }

        protected internal override string valueToString()
        {
            string s = offs + m_tag + "=" + m_tagX + m_X + "," + m_tagY + m_Y + "," + m_tagZ + m_Z;
            return s;
        }
    }
}
