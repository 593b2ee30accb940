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
		/// No direction: BoundingBox gives no base points for these (024's report tables).
		/// </summary>
		none,
		Min
	}
}
