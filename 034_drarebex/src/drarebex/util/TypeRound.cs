/*
 * Three rounding modes numbered 1 to 3, so the default value 0 matches none of them.
 */
namespace drarebex.util
{
	public enum TypeRound
	{
		RoundMin = 1,
		RoundMax = 2,
		RoundNearest = 3,
	}
}
