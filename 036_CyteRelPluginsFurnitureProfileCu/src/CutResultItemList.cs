/*
 * Collects the cut result items of one material, merging entries of nearly equal length. The total
 * length is scaled by a multiplier set at construction.
 */
using System;
using System.Collections.Generic;
using fo;

namespace CyteRel.Plugins.Furniture.ProfileCutting
{
	public class CutResultItemList
	{

		private FurObjectMat _mat;
		private int _count;
		private List<CutResultItem> _items;

		public CutResultItemList(FurObjectMat mat,int count)
		{
			_mat = mat;
			_count = count;
			_items = new List<CutResultItem>();
		}

		public FurObjectMat MatObject
		{
			get
			{
				return _mat;
			}
		}

		public int Count
		{
			get
			{
				return _count;
			}
		}

		public int ItemsCount
		{
			get
			{
				return _items.Count;
			}
		}

		public virtual double getAllItemsLen()
		{
			double len = 0;
			for (int i = 0; i < _items.Count; i++)
			{
				len += _items[i].AllItemsLen;
			}
			// Sums the items and multiplies by _count, so items totalling 5000 with _count 3 give
			// 15000.
			return len * _count;
		}

		private CutResultItem findEqualsItem(CutResultItem item)
		{
			for (int i = 0; i < _items.Count; i++)
			{
				CutResultItem cri = _items[i];
				// Lengths within 0.01 count as the same piece. 812.004 and 812.01 merge, and the
				// first stored entry keeps its length.
				if (Math.Abs(cri.Len - item.Len) < 0.01)
				{
					return cri;
				}
			}
			return null;
		}

		public virtual void addItem(CutResultItem item)
		{
			if (item == null)
			{
				return;
			}
			CutResultItem eqItem = findEqualsItem(item);
			if (eqItem == null)
			{
				_items.Add(item);
				return;
			}
			// A matching entry absorbs the new item's count, and the passed item itself is not
			// stored.
			eqItem.Count = eqItem.Count + item.Count;
		}

		public CutResultItem getItem(int idx)
		{
			if (idx < 0 || idx >= _items.Count)
			{
				// An out-of-range index gives null rather than throwing.
				return null;
			}
			return _items[idx];
		}


	}
}
