/*
 * Holds the indications of several contour items plus two offsets, and builds one text by joining
 * each item's indication with '+'. The three public getters differ only in the offset they pass
 * down: zero for the path itself, m_deltaInt for the inner variant and m_deltaExt for the outer
 * one.
 */
namespace ContBase
{
	/// <summary>
	///  ласс содержит введЄнные пользователем индикации
	///  и информацию об их индексах дл€
	///  пересчета на весь путь
	/// </summary>

	public class PathIndication
	{
		private ContItemInd[] m_indItems;
		private double m_deltaExt, m_deltaInt;

		protected internal PathIndication(ContItemInd[] indItems, 
                                          double deltaExt, double deltaInt)
		{
			m_indItems = indItems;
			m_deltaExt = deltaExt;
			m_deltaInt = deltaInt;
		}

        private string getIndStr(double offset, string radStr,
                                 int precission, char delim)
		{
			// With no item array the result is an empty string.
			if (m_indItems==null) { return ""; }
			string str = m_indItems[0].getIndication(offset,radStr,precission,delim);
			// Example: three items whose indications are a, b and c give "a+b+c", with no leading
			// or trailing '+'.
			for (int i=1; i<m_indItems.Length;i++)
				str += '+' + m_indItems[i].getIndication(offset,radStr,precission,delim);
			return str;
		}

        public virtual string getIndingcationByPath(string radStr,
                                                    int precission, char delim)
		{   
			return getIndStr(0, radStr, precission, delim);
		}

        public virtual string getIndingcationInt(string radStr,
                                                 int precission, char delim)
		{
			return getIndStr(m_deltaInt, radStr, precission, delim);
		}

        public virtual string getIndingcationExt(string radStr,
                                                 int precission, char delim)
		{
			return getIndStr(m_deltaExt, radStr, precission, delim);
		}
	}

}
