/*
 * Keeps an ascending list of curve parameters in which values closer than Geometry._epsilon to an
 * existing entry are treated as duplicates and dropped. Values enter one at a time or are merged
 * from another list, and they are read back by index or from either end. Empty lists and bad
 * indexes give NaN instead of throwing.
 */
using System;
using System.Collections.Generic;

namespace bCADLib.Geometry
{
    public class ParametersList
    {
        /// <summary>
        /// Stays sorted ascending, with no two entries within Geometry._epsilon of each other.
        /// </summary>
        private List<double> _list;

        public ParametersList()
        {
            _list = new List<double>();
        }

        public ParametersList(double par)
        {
            _list = new List<double>();
            _list.Add(par);
        }

        public bool IsEmpty { get { return _list.Count == 0; } }

        public int ItemsCount { get { return _list.Count; } }

        public virtual double GetFirst()
        {
            if (_list.Count == 0) return double.NaN;
            return _list[0];
        }

        public virtual double GetLast()
        {
            if (_list.Count == 0) return double.NaN;
            return _list[_list.Count - 1];
        }

        /// <summary>
        /// Walks up to the first entry larger than par and inserts before it, or appends. For
        /// example, adding 2 to [1,3] stops at index 1 and gives [1,2,3], while adding 3.0000001 is
        /// dropped as a near-duplicate of 3.
        /// </summary>
        public virtual void Add(double par)
        {
            int i;
            for (i = 0; i < _list.Count; i++)
            {
                if (Math.Abs(par - _list[i]) < Geometry._epsilon)
                    return;
                if (par < _list[i])
                    break;
            }
            _list.Insert(i, par);
        }

        public double Item(int index)
        {
            if (index < 0 || index >= _list.Count)
                return double.NaN;
            return _list[index];
        }

        public virtual void Add(ParametersList list)
        {
            if (list == null || list.IsEmpty)
                return;
            int cnt = list.ItemsCount;
            for (int i = 0; i < cnt; i++)
            {
                double par = list.Item(i);
                if (par == double.NaN)
                    return;
                Add(par);

            }
        }

        /// <summary>
        /// Removes only the first entry exactly equal to par; a value that is merely within epsilon
        /// is not matched.
        /// </summary>
        public virtual void Remove(double par)
        {
            int index = _list.IndexOf(par);
            if (index >= 0)
                _list.RemoveAt(index);
        }
    }
}
