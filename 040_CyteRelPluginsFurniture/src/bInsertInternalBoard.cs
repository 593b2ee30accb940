/*
 * A plugin command that subclasses the front-board insert command. It sets its own header,
 * tooltip, icons and INI file, a Deeping arrange line and its own main form.
 */
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture {
	[PluginAttribute("Furniture.bInsertInternalBoard")]
	public class bInsertInternalBoard : bInsertFrontBoard{		

		public bInsertInternalBoard () {
			Header = ArrangeObjects.ArrangeObjectsStr.ID_HDR_INTERNAL;
			Tooltip = ArrangeObjects.ArrangeObjectsStr.ID_TT_INTERNAL;
			INIFileName = "InsertInternalBoard.ini";			
			Img16 = ArrangeObjectsImg.bInsertInternalBoardx16;
			Img32 = ArrangeObjectsImg.bInsertInternalBoardx32;
			ArrangeLineOrientation = CyteRel.Plugins.Furniture.ArrangeObjects.Orientation.Deeping;
		}
		
		protected override void InitSpecific() {
			// The cast requires ArrangeData to hold an InsertCoverData, and any other type throws
			// InvalidCastException.
			_mainForm = new ArrangeObjects.InsertInternalBoardForm((ArrangeObjects.InsertCoverData)ArrangeData, this);					
			_tool = 2;			
		}
		
	}
	
}
