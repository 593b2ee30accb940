/*
 * Internal states numbered 0, 1 and 2, each defined as the previous member plus one.
 */
namespace drarebex.util.editor
{
	enum InsertObjectsStates
	{
		SinglObject = 0,
		FirstPoint = InsertObjectsStates.SinglObject + 1,
		NextPoint = InsertObjectsStates.FirstPoint + 1
	}
}
