/*
 * Holds one cut length together with how many pieces of that length there are, and derives their
 * combined length.
 */
namespace CyteRel.Plugins.Furniture.ProfileCutting
{
    public class CutResultItem
    {
        private double m_len;
        private int m_count;
        public CutResultItem(double len, int count)
        {
            m_len = len;
            m_count = count;
        }
        public double Len
        {
            get { return m_len; }
            set { m_len = value; }
        }
        public double AllItemsLen
        {
            // Recomputed on every read, so changing Len or Count changes it; e.g. Len 600 and
            // Count 3 give 1800.
            get { return m_len*m_count; }
        }
        public int Count
        {
            get { return m_count; }
            set { m_count = value; }
        }
    }
}
