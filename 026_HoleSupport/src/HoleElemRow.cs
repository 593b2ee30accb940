/*
 * Keeps the elements of one row as a doubly linked list of RowItems, ordered by ascending x of
 * their base points, and links rows above and below each other. Lookup by x relies on that order
 * to stop early, and mirroring reverses the links so the order still holds.
 */
using System;

namespace HoleSupport {
	/// <summary>
	/// Summary description for HoleElemRow.
	/// </summary>
	public class HoleElemRow {
		private RowItem m_first=null;
		private RowItem m_last=null;
		private HoleElemRow m_up;
		private HoleElemRow m_down;

		public HoleElemRow() {
			m_first=null;
			m_last=null;
			m_up=null;
			m_down=null;
		}

		public HoleElemRow DownRow {
			get {
				return m_down;
			}
		}

		public HoleElemRow UpRow {
			get {
				return m_up;
			}
		}

		public virtual void addElem(IHoleElem elem) {
			RowItem r=new RowItem(elem);
			if(m_first==null) {
				m_first=r;
				m_last=r;
				return;
			}
			double[] b=r.Base;
			// The new item goes before the first item with a strictly larger x, so items with an
			// equal x keep their insertion order.
			RowItem t=this.getFirstRightItem(b[0]);
			if(t==null) {
				r.tie(m_last, null);
				m_last=r;
			} else {
				if(t.Prev==null) {
					m_first=r;
				}
				r.tie(t.Prev, t);
			}
		}

		public virtual void tie(HoleElemRow up, HoleElemRow down) {
			m_up=up;
			m_down=down;
			if(m_up!=null) {
				m_up.m_down=this;
			}
			if(m_down!=null) {
				m_down.m_up=this;
			}
		}

		/// <summary>
		/// Joins the neighbours to each other but leaves this row's own up and down links set.
		/// </summary>
		public virtual void untie() {
			if(m_up!=null) {
				m_up.m_down=m_down;
			}
			if(m_down!=null) {
				m_down.m_up=m_up;
			}
		}

		public virtual IHoleElem getElem(double x) {
			RowItem r=getRowItem(x);
			if(r==null) {
				return null;
			}
			return r.HoleElem;
		}

		/// <summary>
		/// Both values are rounded to DimensionPrec and match within 0.001. The scan stops once an
		/// item lies beyond x.
		/// </summary>
		public virtual RowItem getRowItem(double x) {
			double roundedX=drarebex.util.Round.roundDouble(x, dim.DimensionConst.DimensionPrec);
			for(RowItem r=m_first; r!=null; r=r.Next) {
				double roundedBase=drarebex.util.Round.roundDouble(r.Base[0], dim.DimensionConst.DimensionPrec);
				if(Math.Abs(roundedX-roundedBase)<0.001) {
					return r;
				}
				if(r.Base[0]>x) {
					break;
				}
			}
			return null;
		}

		public virtual int getHoleElemCount() {
			int ret=0;
			for(RowItem r=m_first; r!=null; r=r.Next) {
				++ret;
			}
			return ret;
		}

		public RowItem First {
			get {
				return m_first;
			}
		}

		public RowItem Last {
			get {
				return m_last;
			}
		}

		public virtual void setRowY(double val) {
			for(RowItem r=m_first; r!=null; r=r.Next) {
				r.setBaseCoord(val, 1);
			}
		}

		public virtual void mirrorX(double val) {
			int cnt=this.getHoleElemCount();
			if(cnt==0) {
				return;
			}
			RowItem curItem=this.m_last;
			// Walking from the last item makes the reflected x values ascend, and the null entries
			// at both ends of the array let each item be relinked to its new neighbours. For
			// example, val 100 turns x 10 and 30 into 90 and 70, stored in the order 70, 90.
			RowItem[] arr=new RowItem[cnt+2];
			arr[0]=null;
			for(int i=0; i<cnt; ++i) {
				curItem.setBaseCoord(val-curItem.Base[0], 0);
				arr[i+1]=curItem;
				curItem=curItem.Prev;
			}
			arr[arr.Length-1]=null;
			for(int i=0; i<cnt; ++i) {
				arr[i+1].tie(arr[i], arr[i+2]);
			}
			m_first=arr[1];
			m_last=arr[arr.Length-2];
		}

		private RowItem getFirstRightItem(double x) {
			for(RowItem r=m_first; r!=null; r=r.Next) {
				if(r.Base[0]>x) {
					return r;
				}
			}
			return null;
		}
	}
}
