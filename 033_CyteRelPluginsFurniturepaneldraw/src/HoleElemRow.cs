/*
 * Keeps a row of hole elements as a doubly linked list of RowItem sorted by ascending Base[0] (x),
 * and links whole rows to the rows above and below. addElem keeps the sort order, getRowItem
 * relies on it to stop scanning early, and mirrorX reflects x and rebuilds the links so the list
 * is still ascending.
 */
using System;

using drarebex.util;

namespace CyteRel.Plugins.Furniture.paneldrawing {
	public class HoleElemRow {
		private RowItem m_first;
		private RowItem m_last;
		private HoleElemRow m_up;
		private HoleElemRow m_down;
		
		public HoleElemRow() {
			m_first = null;
			m_last = null;
			m_up = null;
			m_down = null;
		}
		
		public HoleElemRow DownRow {
			get
			{
				return m_down;
			}
		}

		public HoleElemRow UpRow {
			get
			{
				return m_up;
			}
		}
		
		/// <summary>
		/// Inserts before the first item whose x is strictly greater, so an element whose x equals
		/// existing items goes after them; with no greater item it is appended at the tail.
		/// </summary>
		public virtual void addElem(IHoleElem elem) {
			RowItem item = new RowItem(elem);
            
			if(m_first == null) {
				m_first = item;
				m_last = item;
				return;
			}

			double[] pos = item.Base;
		    RowItem rightItem = getFirstRightItem(pos[0]);
		    
		    if(rightItem == null)
		    {
		    	item.tie(m_last, null);
		    	m_last = item;
		    	return;
		    }
		    
		    if(rightItem.Prev == null) { m_first = item; }
		    item.tie(rightItem.Prev, rightItem);
		}
		
		public virtual void tie(HoleElemRow up, HoleElemRow down) {
			m_up = up;
			m_down = down;
			
			if(m_up != null) { m_up.m_down = this; }
			if(m_down != null) { m_down.m_up = this; }
		}
		
		/// <summary>
		/// Joins the two neighbours to each other; this row's own m_up and m_down are left as they
		/// were.
		/// </summary>
		public virtual void untie() {
			if(m_up != null) { m_up.m_down = m_down; }
			if(m_down != null) { m_down.m_up = m_up; }
		}
		
		public virtual IHoleElem getElem(double x) {
			RowItem rowItem = getRowItem(x);
			if(rowItem == null) { return null; }
			return rowItem.HoleElem;
		}

		/// <summary>
		/// Both coordinates are rounded to DimensionPrec and match within 0.001; since the list is
		/// ascending, the scan stops with null once an item's unrounded x passes x.
		/// </summary>
		public virtual RowItem getRowItem(double x) {
			RowItem item = m_first;
			double coord = Round.roundDouble(x, dim.DimensionConst.DimensionPrec);
			while(item != null) {
				double itemCoord = Round.roundDouble(item.Base[0], dim.DimensionConst.DimensionPrec);
				if(Math.Abs(coord - itemCoord) < 0.001) { return item; }
				else if(item.Base[0] > x) { break; }
				item = item.Next;
			}
			return null;
		}

		public virtual int getHoleElemCount() {
			int result = 0;
			RowItem item = m_first;
			while(item != null) {
				result++;
				item = item.Next;
			}
			return result;
		}

		public RowItem First {
			get
			{ return m_first; }
		}
		
		public RowItem Last {
			get
			{ return m_last; }
		}

		public virtual void setRowY(double val) {
			RowItem item = m_first;
			while(item != null) {
				item.setBaseCoord(val, 1);
				item = item.Next;
			}
		}

		/// <summary>
		/// Each x becomes val - x, e.g. val 100 turns 10,30 into 90,70; walking from the tail
		/// collects them as 70,90, ascending again, and the null slots at both ends of the array
		/// give the new head and tail null neighbours.
		/// </summary>
		public virtual void mirrorX(double val) {
			int cnt = getHoleElemCount();
			if(cnt == 0) { return; }
			RowItem item = m_last;
			RowItem[] itemArray = new RowItem[cnt + 2];
			itemArray[0] = null;
			for(int i = 0; i < cnt; i++) {
				item.setBaseCoord(val - item.Base[0], 0);
				itemArray[i + 1] = item;
				item = item.Prev;
			}
			itemArray[itemArray.Length - 1] = null;
			for(int i = 0; i < cnt; i++) {
				itemArray[i + 1].tie(itemArray[i], itemArray[i + 2]);
			}
			m_first = itemArray[1];
			m_last = itemArray[itemArray.Length - 2];
		}

		private RowItem getFirstRightItem(double x) {
			RowItem item = m_first;
			while(item != null)
			{
				if(item.Base[0] > x) 
				{ 
					return item; 
				}
				item = item.Next;
			}
			return null;
		}
	}
}
