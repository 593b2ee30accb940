/*
 * Orders HoleSegment arrays by one numeric key read through reflection, with the key and direction
 * chosen by bit flags passed to the constructor; nulls go last, and values that
 * Tolerances.CompareDistance accepts compare equal.
 */
using System;
using System.Collections;
using System.Reflection;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class HoleSegmentSorter : IComparer
	{
		public const int SORT_BY_START_DIAM = 2;
		public const int SORT_BY_END_DIAM = 4;
		public const int SORT_BY_LEN = 8;
		public const int SORT_BY_START_POS = 64;
		
		public const int SORT_BY_INCREASE = 16;
		public const int SORT_BY_DECREASE = 32;

		private int m_multiplier;
		private MethodInfo m_invokeMethod;
		
		public HoleSegmentSorter(int type)
		{
			createSortMethod(type);
		}

		/// <summary>
		/// Only one key is used, checked in the order start diameter, end diameter, length, start
		/// position; with neither direction flag the multiplier is 0 and every non-null pair
		/// compares equal.
		/// </summary>
		private void createSortMethod(int type)
		{
			try
			{
				Type thisType = typeof(HoleSegment);

				if((type & SORT_BY_START_DIAM) > 0)
				{
					m_invokeMethod = thisType.GetMethod("getStartDiam", new  Type []{ });
				}
				else if((type & SORT_BY_END_DIAM) > 0)
				{
					m_invokeMethod = thisType.GetMethod("getEndDiam", new  Type []{ });
				}
				else if((type & SORT_BY_LEN) > 0)
				{
					m_invokeMethod = thisType.GetMethod("getSegmentLen", new  Type []{ });
				}
				else if((type & SORT_BY_START_POS) > 0)
				{
					m_invokeMethod = thisType.GetMethod("getStartPos", new  Type []{ });
				}

				if((type & SORT_BY_INCREASE) > 0)
				{
					m_multiplier = 1;
				}
				else if((type & SORT_BY_DECREASE) > 0)
				{
					m_multiplier = -1;
				}
				else
				{
					m_multiplier = 0;
				}
			}
			catch(Exception)
			{
			}
		}

		public virtual void sort(HoleSegment[] items)
		{
			if(items == null || items.Length < 2)
			{
				return;
			}

			Array.Sort(items, this);
		}

		public virtual int Compare(object x, object y)
		{
			if(x == null)
			{
				return 1;
			}
			
			if(y == null)
			{
				return -1;
			}
			
			try
			{
				// The getter must return a double for the unboxing cast; any exception from the
				// call or the cast makes the pair compare equal through the catch below.
				double xx = (double)m_invokeMethod.Invoke(x, null);
				double yy = (double)m_invokeMethod.Invoke(y, null);

				if(drarebex.geom.Tolerances.CompareDistance(xx, yy))
				{
					return 0;
				}
				if(xx > yy)
				{
					return m_multiplier;
				}
				else
				{
					return -1 * m_multiplier;
				}
			}
			catch(Exception)
			{
			}
			
			return 0;
		}
	}
}
