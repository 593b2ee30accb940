/*
 * Binary search over arrays sorted ascending, either ints or objects ordered by an IComparer,
 * returning a matching index or -1. The public static entry points create a throwaway instance and
 * search the whole array; an empty array gives end -1 and returns -1 at once.
 */
using System.Collections;

namespace fo.util {
	public class Finder {
        
		private Finder() {
		}

		private int findIndex(int[] arr, int val, int start, int end) 
		{
			while (start <= end) {
				// With duplicates, whichever matching index the halving reaches first is returned.
				int idx = (end+start) / 2;
				if (arr[idx] == val)
					return idx;
				if (arr[idx] > val) 
					end = idx - 1;
				else
					start = idx + 1;
			}
			return -1;
		}
		
		private int findIndex(object[] arr, object val, IComparer iCmp, int start, int end) {
			while (start <= end) {
				int idx = (end+start) / 2;
				// The array element is the first argument: positive means it is larger than val,
				// so the search moves left.
				int cmp_res = iCmp.Compare(arr [idx], val);
				if (cmp_res == 0) 
					return idx;
				if (cmp_res > 0)
					end = idx - 1;
				else 
					start = idx + 1;
			}
			return -1;
		}
		
		public static int findIndex(int[] arr, int val) {
			Finder f = new Finder();
			return f.findIndex(arr, val, 0, arr.Length-1);
		}
		
		public static int findIndex(object[] arr, object val, IComparer iCmp) {
			Finder f = new Finder();
			return f.findIndex(arr, val, iCmp, 0, arr.Length-1);
		}
	}
}
