namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	/// <summary>
	/// BoardPlane specifies which plane of board we use
	/// </summary>
	public enum BoardPlane
	{
	    /// <summary>
	    /// The values start at 1, so 0 is not a valid plane.
	    /// </summary>
	    PLANE_BOTTOM  = 1,
		
	    PLANE_TOP     = 2,
	}
	

}
