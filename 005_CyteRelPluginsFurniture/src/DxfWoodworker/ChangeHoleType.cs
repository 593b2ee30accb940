namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// ChangeHoleType specifies which parameter of hole is greater, than it specification value
	/// </summary>
	public enum ChangeHoleType
	{
	    /// <summary>
	    /// The values start at 1 and name which hole diameter is being changed.
	    /// </summary>
	    CHANGE_EXT_DIAM = 1,
		
	    CHANGE_MID_DIAM = 2,
		
	    CHANGE_INT_DIAM = 3,
		
		CHANGE_SHAPEDDRILL = 4,
	}
	

}
