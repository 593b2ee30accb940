/*
 * A two-number SHIFT property whose values are labelled Ang= and LinOff=.
 */
namespace drarebex.cid3
{
	using static SupportClass;
	public class PropertyShift : Property2D
	{
		public static string tagX = "Ang=";
		public static string tagY = "LinOff=";

		public PropertyShift() : base("SHIFT", tagX, tagY)
		{
		}
	}
}
