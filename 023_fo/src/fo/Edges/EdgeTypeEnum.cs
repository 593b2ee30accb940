/*
 * Defines the two edge kind codes with a range check, and sorts edges by the ordinal order of
 * their ToString text.
 */
using System;

namespace fo.Edges
{
	/// <summary>
	/// The Edges types
	/// </summary>
	public class EdgeTypeEnum
	{
		/// <summary>
		/// Parametrical type
		/// </summary>
		public const int PARAMETRICAL = 1;
		
		/// <summary>
		/// Ccontural type
		/// </summary>
		public const int CONTOUR = 2;

        public static bool valid(int val)
        {
        	return val >= PARAMETRICAL && val <= CONTOUR;
        }
	}

	public class EdgeSorter : System.Collections.IComparer
	{
		EdgeSorter()
		{
		}
		
		public static void sort(IEdge[] edge)
		{
			EdgeSorter comparer = new EdgeSorter();
			System.Array.Sort(edge,comparer);
		}
		
		public virtual int Compare(object obj1, object obj2)
		{
			IEdge p1 = ((IEdge)obj1);
			IEdge p2 = ((IEdge)obj2);
			// Ordinal comparison ignores culture, so edges are ordered by character codes.
			return string.CompareOrdinal(p1.ToString(),p2.ToString());
		}
	}
}
