namespace drarebex.geom.g2D
{
	/// <summary>
	/// Result codes of the segment tests: PGeoSnap.Intersection of two segments (the meeting point
	/// of parallel lines is not found; it lies on both segments or not), and PLine.IsPointOn /
	/// PLine.Distance for the foot of a point on a segment (before its start, on it, past its end).
	/// </summary>
	public enum Position
	{
		PARALLETS = 0,
		OUT_OF_CROSSED = 1,
		CROSSED = 2,
		AT_THE_BEGIN = 1,
		IN_THE_MIDLE = 2,
		AT_THE_END = 3
	}
}
