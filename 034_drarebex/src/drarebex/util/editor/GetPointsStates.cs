/*
 * Two states numbered 1 and 2, so the default value 0 matches neither.
 */
namespace drarebex.util.editor
{
	public enum GetPointsStates
	{
		FirstPoint = 1,
		NextPoint = 2
	}
}
