namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary>
	/// What a drill hole is drawn as (HoleSegment.changeConeSeg; the bits of Hole.ChangeConeSeg
	/// after its bit 1, which keeps cone segments as they are).
	/// </summary>
	public class DrillHole
	{
		public enum PlotType
		{
			DRILL_CONE = 2,
			DRILL_CYL_START = 4,
			DRILL_CYL_MIDDLE = 8,
			DRILL_CYL_END = 16
		}
	}
}
