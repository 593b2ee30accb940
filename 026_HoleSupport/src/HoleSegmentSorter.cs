using System;
using System.Collections;
using System.Reflection;
using Math=System.Math;

namespace HoleSupport {
	/// <summary>
	/// Summary description for HoleSegmentSorter.
	/// </summary>
	public class HoleSegmentSorter: IComparer {
		public const int SORT_BY_START_DIAM=0x0002;
		public const int SORT_BY_END_DIAM=0x0004;
		public const int SORT_BY_LEN=0x0008;
		public const int SORT_BY_START_POS=0x0040;
		public const int SORT_BY_INCREASE=0x0010; // growth
		public const int SORT_BY_DECREASE=0x0020; // decrease
		private int m_multiplier;
		private MethodInfo m_invokeMethod;

		public HoleSegmentSorter(int type) {
			createSortMethod(type);
		}

		/// <summary>
		/// Only the first matching criterion bit counts, in the order start diameter, end diameter,
		/// length, start position. With neither direction bit, the multiplier is 0 and every pair
		/// compares equal. The values are read through the properties StartDiam, EndDiam,
		/// SegmentLen and StartPos.
		/// </summary>
		private void createSortMethod(int type) {
			try {
				Type t=typeof(HoleSegment);
				if((type & SORT_BY_START_DIAM)>0) {
					m_invokeMethod=t.GetMethod("get_StartDiam", new Type[0]);
				} else if((type & SORT_BY_END_DIAM)>0) {
					m_invokeMethod=t.GetMethod("get_EndDiam", new Type[0]);
				} else if((type & SORT_BY_LEN)>0) {
					m_invokeMethod=t.GetMethod("get_SegmentLen", new Type[0]);
				} else if((type & SORT_BY_START_POS)>0) {
					m_invokeMethod=t.GetMethod("get_StartPos", new Type[0]);
				}
				if((type & SORT_BY_INCREASE)>0) {
					m_multiplier=1;
				} else if((type & SORT_BY_DECREASE)>0) {
					m_multiplier=-1;
				} else {
					m_multiplier=0;
				}
			} catch(Exception) {
			}
		}

		public virtual void sort(HoleSegment[] items) {
			if(items==null || items.Length<2) {
				return;
			}
			Array.Sort(items, this);
		}

		#region IComparer Members

		/// <summary>
		/// Nulls sort to the end. Values within distance tolerance count as equal. Any invoke
		/// failure, such as a null method, returns 0.
		/// </summary>
		public virtual int Compare(object x, object y) {
			if(x==null) {
				return 1;
			}
			if(y==null) {
				return -1;
			}
			try {
				double xVal=(double)m_invokeMethod.Invoke(x, null);
				double yVal=(double)m_invokeMethod.Invoke(y, null);
				if(drarebex.geom.Tolerances.CompareDistance(xVal, yVal)) {
					return 0;
				}
				if(xVal>yVal) {
					return m_multiplier;
				}
				return (-1)*m_multiplier;
			} catch(Exception) {
			}
			return 0;
		}

		#endregion
	}
}
