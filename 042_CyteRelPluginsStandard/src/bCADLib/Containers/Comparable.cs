using System;

namespace bCADLib.Containers
{
	/// <summary>
	/// Ordering of the objects kept in an AVLTree: negative, zero or positive as this object is
	/// less than, equal to or greater than the given one.
	/// </summary>
	public interface Comparable
	{
		int Compare(Object obj);
	}

	/// <summary> Sorting helpers. </summary>
	public class ArraySorter
	{
		/// <summary> Sorts the array in place in ascending order. </summary>
		public static void SortDoubles(double[] array)
		{
			Array.Sort(array);
		}
	}
}
