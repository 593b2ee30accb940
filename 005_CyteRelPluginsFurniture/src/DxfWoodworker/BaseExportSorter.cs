using System;
using System.Collections;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// Orders export variants by the name the list shows (setting name, else the machine type), using
	/// ordinal comparison as BaseBoardSorter does. Written from its caller (ParamForm's sort button);
	/// the class was not in the tree.
	/// </summary>
	public class BaseExportSorter : IComparer
	{
		private BaseExportSorter()
		{
		}

		public static void sort(BaseExport[] items)
		{
			Array.Sort(items, new BaseExportSorter());
		}

		public virtual int Compare(Object x, Object y)
		{
			return String.CompareOrdinal(x.ToString(), y.ToString());
		}
	}
}
