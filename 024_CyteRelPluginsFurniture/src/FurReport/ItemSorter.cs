/*
 * Sorts an array of report items in place by one main column, then breaks ties using the other
 * visible columns in the order the items supply. sort builds the tie-break list from the first
 * item's getSortOrder, has every item build its sort keys, and then calls Array.Sort with this
 * comparer. Direction applies to every column: SORT_BY_INCREASE keeps each comparison result, and
 * any other value reverses it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drarebex;

namespace CyteRel.Plugins.Furniture.FurReport
{
	public class ItemSorter : IComparer
	{
		public const int SORT_BY_NONE = 0;
		public const int SORT_BY_INCREASE = 1;
		public const int SORT_BY_DECREASE = 2;
		//
		private bool[] _visibleColumns;
		private ReportItem[] _items;
		private int[] _sortIndex;
		private int _sortColumn = -1;
		private int m_sortDir;
		public ItemSorter(ReportItem[] items, bool[] vis, int mainVisField)
		{
			_items = items;
			_visibleColumns = ItemsUtils.copyBooleanArray(vis);
			_sortColumn = mainVisField;
		}
		private void createSortIndexes(ParamFormData data)
		{
			int index = 0;
			// The tie-break order comes from the first item only.
			int[] sort = _items[0].getSortOrder(data);
			int len = Math.Min(_visibleColumns.Length, sort.Length);
			_sortIndex = new int[len];
			// Hidden columns are left out, and unused trailing slots keep the value 0.
			for (int i = 0; i < len; i++)
			{
				if (_visibleColumns[sort[i]])
				{
					_sortIndex[index++] = sort[i];
				}
			}
		}
		public virtual void sort(int dir, ParamFormData data)
		{
			if (_items == null || _items.Length == 0)
				return;
			createSortIndexes(data);
			m_sortDir = dir;
			for (int i = 0; i < _items.Length; i++)
			{
				_items[i].createSortItem(data);
			}
			Array.Sort(_items, this);
		}
		public virtual int Compare(object x, object y)
		{
			ReportItem item1 = (ReportItem)x;
			ReportItem item2 = (ReportItem)y;
			// If the main column lies beyond an item's keys, the items compare as equal and
			// Array.Sort decides their order.
			if (_sortColumn >= item1._sortItem.Length)
				return 0;
			fo.util.SortItem sortItem1, sortItem2;
			sortItem1 = item1._sortItem[_sortColumn];
			sortItem2 = item2._sortItem[_sortColumn];
			// A missing key sorts first whatever the direction; when both keys are missing, the
			// comparison ends as equal.
			if (sortItem1 == null && sortItem2 == null) return 0;
			if (sortItem1 == null) return -1;
			if (sortItem2 == null) return 1;
			int result = sortItem1.compareTo(sortItem2);
			if (result != 0)
			{
				if (m_sortDir == ItemSorter.SORT_BY_INCREASE) return result;
				// Any direction other than SORT_BY_INCREASE, including SORT_BY_NONE, reverses the
				// result.
				return -1 * result;
			}
			
			for (int i = 0; i < _sortIndex.Length; i++)
			{
				// The main column has already been compared, so it is skipped among the
				// tie-breakers.
				if (_sortIndex[i] == _sortColumn) continue;
				int column = _sortIndex[i];
				if (column >= _visibleColumns.Length ||
					column >= item1._sortItem.Length ||
					column >= item2._sortItem.Length)
				{
					continue;			//ignore columns that is out of array bounds
				}
				if (!_visibleColumns[column])			//only sort visible
					continue;
				sortItem1 = item1._sortItem[column];
				sortItem2 = item2._sortItem[column];
				if (sortItem1 == null && sortItem2 == null) return 0;
				if (sortItem1 == null) return -1;
				if (sortItem2 == null) return 1;
				result = sortItem1.compareTo(sortItem2);
				if (result != 0)
				{
					if (m_sortDir == ItemSorter.SORT_BY_INCREASE) return result;
					return -1 * result;
				}
			}
			return 0;
		}
	}
}
