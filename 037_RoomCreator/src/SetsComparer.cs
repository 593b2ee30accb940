/*
 * Orders RoomSet objects by room name for sorting, placing null sets before non-null ones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RoomCreator
{
    #region RoomSet Class
    public class SetsComparer : System.Collections.Generic.IComparer<RoomSet>
    {
      
        #region IComparer<RoomSet> Members
        public virtual int Compare(RoomSet sp1, RoomSet sp2)
        {
            // Two nulls are equal and a lone null sorts first, so the RoomName reads below only
            // run when both sets exist.
            if (sp1 == null && sp2 == null) return 0;
            else if (sp1 == null && sp2 != null) return -1;
            else if (sp1 != null && sp2 == null) return 1;
            string name1 = sp1.RoomName;
            string name2 = sp2.RoomName;

            // Ordinal comparison uses raw character codes with no culture rules, so "Zeta" sorts
            // before "alpha".
            int res = String.CompareOrdinal(name1, name2);
            return res;
        }
        #endregion
    }
    #endregion
}
