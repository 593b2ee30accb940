using System;
using CyteRel.Works.Core.Measures;

namespace bCutter.DongleSupport
{
	public class Formatter
	{
		#region Constructor(s)

		public Formatter() {}

		#endregion Constructor(s)
		//--------------------------------------------------------------------
		private string _strLength = string.Empty;
		private string _strWidth  = string.Empty;

		/// <summary>
		/// Each formatter owns its own licence instance, created with the object.
		/// </summary>
		private Licence _pLicence = new Licence();

		//--------------------------------------------------------------------
		/// <summary>
		/// Формируется строка для вывода в ограниченном формате.
		/// По значениям из блоков данных формируются строки отображения длины и ширины заготовки
		/// </summary>
		public virtual void GetLength(MeasuredValue l, MeasuredValue w, ref string ls, ref string ws)
		{
			// The results are stored in fields first, so the instance keeps the last formatted
			// pair and is not safe to share across threads.
			_strLength = _pLicence.FormatDimention(l);
			_strWidth  = _pLicence.FormatDimention(w);
			GetLength(ref ls, ref ws);
		} // GetLength()

		// -------------------------------------------------------------------
		private void GetLength(ref string sl, ref string sw)
		{
			// Trimming strips any padding the licence formatter adds, so callers get bare text for
			// short display cells.
			sl = _strLength.Trim();
			sw = _strWidth.Trim();
		}// GetLength()
	} // class Formatter
}
