/*
 * Main form modes, numbered 0 to 5 in declaration order.
 */
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture
{
	public enum MainFormState
	{
		Common = 0,
		ViewBCAD_State = 1,
		InsertTableState,
		InsertBindingState,
		PanelHoleState,
		EditBoardState
	};
}
