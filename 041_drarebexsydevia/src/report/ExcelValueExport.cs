/*
 * Writes single values into Excel worksheet cells, choosing the number format by value type. Text
 * gets the "@" text format, integers get "0", and doubles get two decimals joined by the separator
 * passed to the constructor.
 */
using System;
using CyteRel.bCAD4;
using _Office;

namespace drarebex.sydevia.report
{
	public class ExcelValueExport
	{
		private Worksheet m_worksheet;
		private Range m_range;
		private string EXCELSEP;

		public ExcelValueExport(Worksheet worksheet, Range range, string sep)
		{
			m_worksheet = worksheet;
			m_range = range;
			EXCELSEP = sep;
		}

		private void setExcelCellValue(int rowIdx, int colIdx, object val, string formatStr)
		{
			// Column index 0 maps to letter a, so row 5, column 2 addresses c5; only single-letter
			// column names can be formed this way.
			string str = (char)('a' + colIdx) + rowIdx.ToString();
			str.ToUpper();
			var mObject = new object();
			var mMissing = System.Reflection.Missing.Value;
			Range range = m_worksheet.get_Range(str);
			range.NumberFormat = formatStr;
			range.Value = val;
			str = (char)('a' + colIdx - 1) + rowIdx.ToString();
			str.ToUpper();
			range = m_worksheet.UsedRange;
		}
		public virtual void setExcelCellValue(int rowIdx, int colIdx, string text)
		{
			setExcelCellValue(rowIdx, colIdx, text, "@");
		}

		public virtual void setExcelCellValue(int rowIdx, int colIdx, int val)
		{
			setExcelCellValue(rowIdx, colIdx, val, "0");
		}

		public virtual void setExcelCellValue(int rowIdx, int colIdx, double val)
		{
			// With separator "," the format becomes "0,00".
			setExcelCellValue(rowIdx, colIdx, val, "0" + EXCELSEP + "00");
		}

	}
}
