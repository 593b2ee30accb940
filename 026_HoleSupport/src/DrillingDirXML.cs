/*
 * Defines three drilling direction codes and a range check that accepts only 1 through 3.
 */
namespace HoleSupport
{
	public class DrillingDirXML
	{
		public const int EDGEDIR = 1;
		public const int FACETOBACKDIR = 2;
		public const int BACKTOFACEDIR = 3;

		public static bool valid(int val)
        {
			return ((val >= EDGEDIR) && !(val > BACKTOFACEDIR));
		}
	}
}
