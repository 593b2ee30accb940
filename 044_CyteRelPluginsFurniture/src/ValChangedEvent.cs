/*
 * Carries the column and row of a changed value.
 */
namespace CyteRel.Plugins.Furniture
{
	public class ValChangedEvent
	{
		public int _column;
		public int _row;
		public ValChangedEvent( int column, int row )
		{
			_column = column;
			_row = row;
		}
	}
}
