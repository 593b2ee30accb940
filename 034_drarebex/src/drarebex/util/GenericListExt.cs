using System.Collections.Generic;

namespace drarebex.util
{
	public class GenericListExt
	{
		#region AddDoubles

		/// <summary>
		/// Adds the specified array encapsulated as double array.
		/// </summary>
		/// <param name="dest">The dest.</param>
		/// <param name="array">The array.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="count">The count.</param>
		public static void AddDoubles(List<double> dest, double[] array, int offset, int count)
		{
			// Copies count elements starting at array[offset]; throws if offset+count exceeds the
			// array length, after adding the elements before that point.
			int i = 0, start = offset;
			for(; i < count; i++) dest.Add(array[start++]);
		}

		#endregion
	}
}
