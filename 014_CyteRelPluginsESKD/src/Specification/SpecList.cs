using System.Collections.Generic;
using System.ComponentModel;

namespace CyteRel.Plugins.ESKD.Specification {
    /// <summary>
    /// Binding list of items, with the parts tracked separately in a private list; an item is
    /// removed only when its parent part belongs to this list.
    /// </summary>
    public class SpecList : BindingList<SpecListItem> {
        private List<SpecListPart> m_partsList;

        public SpecList() {
            m_partsList = new List<SpecListPart>(8);
        }

        public void Add(SpecListPart part) {
            // A part already present is skipped, so it is never linked to this list twice.
            if (m_partsList.Contains(part))
                return;
            m_partsList.Add(part);
            part.linkToSpecList(this);
        }

        public void Add(SpecListPart[] partArray) {
            for (int i = 0; i < partArray.Length; ++i) {
                // Inactive parts are skipped and never linked.
                if (partArray[i].Active)
                    Add(partArray[i]);
            }
        }

        /// <summary>
        /// Remove specification item from document
        /// </summary>
        /// <param name="itm">Item to remove</param>
        /// <returns>True if item removed successfully. Otherwise, false.</returns>
        public bool RemoveItem(SpecListItem itm) {
            bool res = false;
            // Items whose parent part is null or not held here are left alone and false is
            // returned.
            if (itm.ParentPatition != null && m_partsList.Contains(itm.ParentPatition)) {
                itm.ParentPatition.RemoveItem(itm);
                res = base.Remove(itm);
            }
            return res;
        }

        /// <summary>
        /// Remove specification part from document
        /// </summary>
        /// <param name="part">Part to remove</param>
        /// <returns>True if part removed successfully. Otherwise, false.</returns>
        public bool RemovePart(SpecListPart part) {
            bool res = false;
            if (m_partsList.Contains(part)) {
                // The part is unlinked before it leaves the parts list.
                part.removeFromSpecList();
                res = m_partsList.Remove(part);
            }
            return res;
        }
    }
}
