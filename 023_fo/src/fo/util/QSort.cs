namespace fo.util
{
    /// <summary>
    /// Sorts an array in place in ascending order; a null array is left as it is.
    /// </summary>
    public class QSort
    {
        public virtual void sort(int[] arr)
        {
            if (arr != null) System.Array.Sort(arr);
        }

        public virtual void sort(double[] arr)
        {
            if (arr != null) System.Array.Sort(arr);
        }
    }
}
