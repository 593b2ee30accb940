/*
 * Sorts boards in place with Array.Sort, ordering by BoardName and, for equal names, by BoardCode,
 * both compared ordinally (case-sensitive, culture-free).
 */
using System;
using System.Collections;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	public class BaseBoardSorter : IComparer
	{
		
		private BaseBoardSorter()
		{
		}
		
		public static void  sort(BaseBoard[] boards)
		{
			BaseBoardSorter sorter = new BaseBoardSorter();
            Array.Sort(boards, sorter);
		}
		
		public virtual int Compare(Object x, Object y)
		{
			BaseBoard f = (BaseBoard) x;
			BaseBoard s = (BaseBoard) y;
			int res = String.CompareOrdinal(f.BoardName, s.BoardName);
			if (res == 0)
			{
                return String.CompareOrdinal(f.BoardCode, s.BoardCode);
			}
			return res;
		}
	}
}
