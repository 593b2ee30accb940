/*
 * Orders DataParamSet values by _header with ordinal comparison. A null set sorts before any
 * non-null set, and two nulls are equal.
 */
using System.Collections.Generic;


namespace CyteRel.Plugins.Furniture
{
	//--------------------------------------------------------------------------
	public class RulesComparer : IComparer<DataParamSet>
	{
		public RulesComparer()
		{
		}

		public virtual int Compare(DataParamSet sp1, DataParamSet sp2)
		{
			if(sp1 == null && sp2 == null)
			   return 0;

			if(sp1 == null && sp2 != null)
			   return -1;

			if(sp1 != null && sp2 == null)
			   return 1;


			string strOne = sp1._header;
		   string strTwo = sp2._header;

		   // Compares character codes, so "B" sorts before "a", and a null header sorts first.
		   int cmp = string.CompareOrdinal(strOne, strTwo);
		   return cmp;
		}
	}//end RulesComparer
}//end CyteRel.Plugins.Furniture
