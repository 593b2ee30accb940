/*
 * Three comparers order cover, shelf and profile rule data by name. Each puts null entries before
 * any non-null one. Otherwise it compares Name ordinally, by character code and case-sensitive, so
 * "B" sorts before "a".
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
    public class CoverRulesComparer : IComparer<InsertCoverData>
    {
        /// <summary>
        /// Two nulls compare equal. A non-null entry with a null Name is ordered by
        /// string.CompareOrdinal, which puts null before any string.
        /// </summary>
        public virtual int Compare(InsertCoverData sp1, InsertCoverData sp2)
        {
            if (sp1 == null && sp2 == null)
            {
                return 0;
            }
            else if (sp1 == null && sp2 != null)
            {

                return -1;
            }
            else if (sp1 != null && sp2 == null)
            {
                return 1;
            }
            else
            {
                string str1 = sp1.Name;
                string str2 = sp2.Name;
                int ret = string.CompareOrdinal(str1, str2);
                return ret;
            }
        }
    }

    public class ShelfRulesComparer : IComparer <InsertShelfData >
    {
        /// <summary>
        /// Same ordering as CoverRulesComparer, applied to shelf data.
        /// </summary>
        public virtual int Compare(InsertShelfData sp1, InsertShelfData sp2)
        {
            if (sp1 == null && sp2 == null)
            {
                return 0;
            }
            else if (sp1 == null && sp2 != null)
            {

                return -1;
            }
            else if (sp1 != null && sp2 == null)
            {
                return 1;
            }
            else
            {
                string str1 = sp1.Name;
                string str2 = sp2.Name;
                int ret = string.CompareOrdinal(str1, str2);
                return ret;
            }
        }
    }

    public class ProfileRulesComparer : IComparer<InsertProfileData>
    {
        /// <summary>
        /// Same ordering again, applied to profile data.
        /// </summary>
        public virtual int Compare(InsertProfileData sp1, InsertProfileData sp2)
        {
            if (sp1 == null && sp2 == null)
            {
                return 0;
            }
            else if (sp1 == null && sp2 != null)
            {

                return -1;
            }
            else if (sp1 != null && sp2 == null)
            {
                return 1;
            }
            else
            {
                string str1 = sp1.Name;
                string str2 = sp2.Name;
                int ret = string.CompareOrdinal(str1, str2);
                return ret;
            }
        }
    }
}
