namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// SortType specifies the way of sorting collections sorting
	/// </summary>
	public enum SortType
	{
	    /// <summary>
	    /// The values start at 1, so 0 is not a valid sort key.
	    /// </summary>
	    SORT_BY_LEN = 1,
		
	    SORT_BY_DIAM = 2,
		
	    SORT_BY_Z   = 3,
	}
	

}
