namespace drarebex.geom.g2D
{
	/// <summary>
	/// Flags in a contour item's type (ContItem.ContItemType) beside IContConst_Fields' CIRCLE and
	/// COMPLETE bits. PERM_OTD marks an arc that may stay an arc where the contour is followed
	/// piece by piece; without it the arc is taken as the polyline of its points.
	/// </summary>
	public class TouchType
	{
		public const int NONE = 0;
		public const int PERM_OTD = 4;
	}
}
