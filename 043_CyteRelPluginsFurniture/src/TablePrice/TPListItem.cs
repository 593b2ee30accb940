/*
 * A ListView row that keeps a TPItem in Data; SearchInList reads the row's Tag instead of this
 * property.
 */
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.TablePrice
{
    public class TPListItem : ListViewItem
    {
        private TPItem m_data;

        public virtual TPItem Data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }
    }
}
