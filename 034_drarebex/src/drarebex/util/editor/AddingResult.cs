/*
 * Error is -1 and OK is 0, followed by ContinueFirstPoint (1) and Completed (2).
 */
namespace drarebex.util.editor
{
	public enum AddingResult
	{
		Error = -1,
		OK = 0,
		ContinueFirstPoint = 1,
		Completed = 2
	}
}
