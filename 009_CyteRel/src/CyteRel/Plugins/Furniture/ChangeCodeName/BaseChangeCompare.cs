using System;
using System.Collections;
using System.Reflection;

namespace CyteRel.Plugins.Furniture.ChangeCodeName
{
	/// <summary>
	/// Orders rename entries by calling their name and code getters through reflection; new name is
	/// always a key, and old name and codes are added per the selected buttons.
	/// </summary>
	public class BaseChangeCompare : IComparer, ChangeCodeNameConst
	{
		private MethodInfo[] m_method;
		private MethodInfo[] m_invokeList;   // set of methods to call
		private bool         m_sortName;
		private bool 		 m_sortCode;
		private int 		 m_sortDir;

		public BaseChangeCompare()
		{
			m_invokeList = null;
			getAllSortMethods();
		}

		// set the buttons status
		public virtual void setCompareData(bool sortName, bool sortCode)
		{
			m_sortName = sortName;
			m_sortCode = sortCode;
		}

		// set main sort field
		public virtual void setMainField(int field)
		{
			// list of methods to call for compare
			int methodCount = ((m_sortName ? 1 : 0) + (m_sortCode ? 2 : 0)) + 1;
			if (methodCount == 0)
			{
				m_invokeList = null;
				return;
			}

			// set indexes
			int[] methodIndex = getMethodIndexes(methodCount);

			// fill invoke list
			fillInvokeList(field, methodIndex);
		}

		// set sort direction
		public virtual void setSortDir(int sortDirection)
		{
			m_sortDir = sortDirection;
		}

		// set index to getMethod array
		private int[] getMethodIndexes(int count)
		{
			int nIdx = 0;
			int[] methodIndex = new int[count];
			// New name is always the first default key, so the invoke list is never empty once
			// built.
			methodIndex[nIdx++] = 0;			// methods[0] = getNewName
			if (m_sortName)
			{
				methodIndex[nIdx++] = 1;		// methods[1] = getOldName
			}
			if (m_sortCode)
			{
				methodIndex[nIdx++] = 2;		// methods[2] = getNewCode
				methodIndex[nIdx++] = 3;		// methods[3] = getOldCode
			}
			return methodIndex;
		}

		// fill the list of methods to be called
		private void fillInvokeList(int field, int[] methodIndex)
		{
			int nIdx   = 0;
			// Where the code entries sit in methodIndex. With names on the layout is [0,1,2,3], so
			// new code is at 2. With names off it is [0,2,3], so new code is at 1 and old code at
			// 2.
			int offset = m_sortName ? 2 : 1;		// method idx to call in case of sort by code
			m_invokeList = new MethodInfo[methodIndex.Length];
			switch(field)
			{
				case 2:                             // sort by new name first
					if (m_sortName)
					{
						m_invokeList[nIdx++] = m_method[0];	// add getNewName() to list
						methodIndex[0] = -1;
					}
					break;

				case 1:                             // sort by old name first
					if (m_sortName)
					{
						m_invokeList[nIdx++] = m_method[1];	// add getOldName() to list
						methodIndex[1]       = -1;			// flag method to skip
					}
					break;

				case 4:                             // sort by new code first
					if (m_sortCode)
					{
						m_invokeList[nIdx++] = m_method[2];	// add getNewCode() to list
						methodIndex[offset]  = -1;			// flag method to skip
					}
					break;

				case 3:                             // sort by old code first
					if (m_sortCode)
					{
						m_invokeList[nIdx++] = m_method[3];	// add getOldCode() to list
						methodIndex[offset+1] = -1;			// flag method to skip
					}
					break;
			}
			// fill list of methods in order
			for(int i = 0; i < methodIndex.Length; i++)
			{
				// Entries set to -1 were already placed at the front as the main field, so they
				// are not added twice.
				if (methodIndex[i] >= 0)
				{
					m_invokeList[nIdx++] = m_method[methodIndex[i]];
				}
			}		
		}

		// get all sort fields methods
		private void getAllSortMethods()
		{
			try
			{
				Type type = Type.GetType("ccn.BaseChange");
				m_method = new MethodInfo[4];
				m_method[0] = type.GetMethod("getNewName",  new Type[] {});
				m_method[1] = type.GetMethod("getOldName",  new Type[] {});
				m_method[2] = type.GetMethod("getNewCode",  new Type[] {});
				m_method[3] = type.GetMethod("getOldCode",  new Type[] {});
			}
			catch(Exception)
			{
			}
		}

		// compare 2 objects by their names and codes
		public virtual int Compare(object obj1, object obj2)
		{
			// Until setMainField has run, every pair compares equal.
			if (m_invokeList == null)
			{
				return 0;
			}

			// Compare names, if names are equal return corresponding sort value, else compare codes
			int sort = 0;
			try
			{
				for(int i = 0; i < m_invokeList.Length; i++)
				{
					// Each getter must return a string; any other return type makes the cast
					// throw.
					string str1 = (string) m_invokeList[i].Invoke(obj1, null);
					string str2 = (string) m_invokeList[i].Invoke(obj2, null);
                    // Ordinal compare is culture-independent; a null value sorts before any
                    // string.
                    sort = String.CompareOrdinal(str1, str2);
					if (sort != 0)
					{
						break;
					}					
				}				
			}
			catch(Exception)
			{
                // Any reflection or cast failure makes the pair compare equal instead of aborting
                // the sort.
                sort = 0;				
			}

			// Only 128 means ascending; every other value reverses the order.
			if (m_sortDir == 128)		// ascending
			{
				return sort;
			}
			else
			{
				return -1 * sort;
			}
		}
	}
}
