/*
 * Pairs a CutItem with an integer length and a piece count that can be set or increased. Instances
 * sort by length, longest first.
 */
using System;

namespace CyteRel.Plugins.Furniture.ProfileCutting
{
    public class ProfileDetail:IComparable 
    {
        private int     _len;
        private UInt32  _count;
        private CutItem _item;

        public ProfileDetail(CutItem item, int len, UInt32 count)
        {
            _len = len;
            _count = count;
            _item = item;
        }

        /// <summary>
        /// Get base Item
        /// </summary>
        public CutItem Item
        {
            get { return _item; }
        }

        public int Length
        {
            get { return _len;}
        }

        public UInt32 Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public void AddCount(UInt32 add)
        {
            _count += add;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            ProfileDetail profile = obj as ProfileDetail;
            if(profile == null)
            { return -1; }

            // Negating the ascending comparison puts longer lengths first; e.g. 900 against 600
            // gives 1, which becomes -1. A null or a different type also returns -1.
            int res1 = _len.CompareTo(profile.Length);
            return res1 * (-1);
        }

        #endregion
    }
}
