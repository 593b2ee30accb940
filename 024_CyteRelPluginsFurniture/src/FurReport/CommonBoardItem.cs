
/*
 * A board report item whose name string is simply its inherited Name.
 */
namespace CyteRel.Plugins.Furniture.FurReport
{
	public class CommonBoardItem : BoardItem
	{
		public CommonBoardItem(fo.BoardObject board) : base(board)
		{
		}
		public override string getNameString()
		{
			return Name;
		}
	}
}
