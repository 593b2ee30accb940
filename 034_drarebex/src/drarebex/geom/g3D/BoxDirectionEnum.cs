namespace drarebex.geom.g3D
{
	public enum BoxDirectionEnum
	{
		/// <summary>
		/// The members pair up as opposites, so each even value and the next odd one run along the
		/// same axis.
		/// </summary>
		BackToFront,
		FrontToBack,
		BottomToTop,
		TopToBottom,
		LeftToRight,
		RightToLeft,
		/// <summary>
		/// none: no direction (BoundingBox gives an empty set); Min: along the shortest side of the box
		/// (024's report tables).
		/// </summary>
		none,
		Min
	}
}
