/*
 * Sorts TPItem arrays or groups by a chosen column and breaks ties with the remaining columns in
 * index order. Each sort call first computes that column order with TPItem.getSortIndexes. Compare
 * then builds both items' sort items and returns the first nonzero column comparison, multiplied
 * by 1 or -1 for the order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.TablePrice
{
	public	class TPItemSorter : IComparer
	{
		public TPItemSorter( TPSortColumn mainColumn, SortOrder sortOrder)
		{
			_mainColumn = mainColumn;
			// Any order other than Ascending, including None, sorts descending. The sign flips the
			// whole result, tie-breaking columns included.
			if( sortOrder == SortOrder.Ascending) m_mul = 1;
			else m_mul = -1;
			_idxOrder = null;
		}
		private TPSortColumn _mainColumn;
		/// <summary>
		/// -1 или 1
		/// </summary>
		private int m_mul;
		/// <summary>
		/// ћассив индексов в пор€дке главного столбца 
		/// </summary>
		private int[]	_idxOrder;

		//**********************************************************
		public virtual void sort( TPItem[] data)
		{	if( data == null || data.Length <2) return;
			_idxOrder = TPItem.getSortIndexes( _mainColumn);
			System.Array.Sort( data, this);
		}
		public virtual void sort( TPItemGroup data)
		{	if( data == null || data.Count <2) return;
			_idxOrder = TPItem.getSortIndexes( _mainColumn);
			data.Sort( Compare);
		}
		public virtual int Compare( object obj1, object obj2)
		{	TPItem t1 = obj1 as TPItem;
			TPItem t2 = obj2 as TPItem;
			if( t1 == null || t2 == null) throw new ArgumentException();
			int iRes = 0;
			fo.util.SortItem[] si1 = t1.getSortItem();
			fo.util.SortItem[] si2 = t2.getSortItem();
			// Relies on _idxOrder having been set by sort. Sort items are rebuilt on every
			// comparison.
			for( int i = 0; i < _idxOrder.Length; i ++)
			{	iRes = si1[_idxOrder[i]].compareTo( si2[_idxOrder[i]]);
				if( iRes != 0) break;
			}
			return (iRes*m_mul);
		}//end Compare
	}//end TPItemSorter

}
