namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary>Sheet sizes, as FormatData.format numbers them.</summary>
	public enum PageSize
	{
		PS_A5 = 1,
		PS_A4 = 2,
		PS_A3 = 3,
		PS_A2 = 4,
		PS_A1 = 5,
		PS_A0 = 6
	}

	/// <summary>The face hole depths are measured from (PanelDrUtils.getZCoord).</summary>
	public enum BasePlane
	{
		BP_BACK = 1,
		BP_FRONT = 2
	}
}
