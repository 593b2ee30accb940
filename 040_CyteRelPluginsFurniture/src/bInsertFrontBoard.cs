/*
 * Two plugin commands that insert a front board into a box through the bArrangeObjectsTemplate
 * flow. The base class supplies Box, BoxTform, ArrangeData and _mainForm. This class provides the
 * cover data, the dialog and the insertion step. The derived command changes only its text, images
 * and ArrangeLineOrientation (0 instead of 1).
 */
using CyteRel.bCAD4;
using pf = drarebex.ui;
using CyteRel.Plugins.Furniture.ArrangeObjects;
using drarebex;

namespace CyteRel.Plugins.Furniture
{
    [PluginAttribute("Furniture.bInsertFrontBoard")]
    public class bInsertFrontBoard : bArrangeObjectsTemplate
	{
        public bInsertFrontBoard()
		{
			Header = ArrangeObjectsStr.ID_HDR_FACADE_HORIZONTAL;
			Tooltip = ArrangeObjectsStr.ID_TT_FACADE_HORIZONTAL;
			SmallDistanceMSG = ArrangeObjectsStr.ID_ERR_SECTION_HEIGTH_SMALL;
			INIFileName = "InsertFrontBoardForm.ini";
			Img16 = ArrangeObjectsImg.bInsertFrontBoardx16;
			Img32 = ArrangeObjectsImg.bInsertFrontBoardx32;
            ArrangeLineOrientation = 1;
		}

        /// <summary>
        /// Returns InsertCoverData because InitSpecific and ArrangeObjectsProc cast ArrangeData to
        /// that type.
        /// </summary>
        protected override InsertShelfData InitInsertData()
        {
            InsertShelfData data = new InsertCoverData();
            return data;
        }

        protected override void InitSpecific()
        {
            // The form receives the shared data object and the orientation set in the constructor.
            _mainForm = new InsertFrontBoardForm((InsertCoverData)ArrangeData, this, ArrangeLineOrientation);
        }                

        /// <summary>
        /// If the form does not implement IGetArrangedBoard, nothing is inserted and
        /// ErrorLevel.undefined is returned. Otherwise the board from the form is inserted by
        /// BlockBoard.insFront, which fills ArrangedObjects and supplies the result.
        /// </summary>
        protected override ErrorLevel ArrangeObjectsProc(ref BlockBoard[] ArrangedObjects)
        {
            ErrorLevel ret_val = ErrorLevel.undefined;

            IGetArrangedBoard ins_form = _mainForm as IGetArrangedBoard;
            if (ins_form != null)
            {                
                // Taken before the layer switch so that revert restores the context that was
                // active before insertion.
                ContextSaver revert = new ContextSaver();                

                //3d pan
                bCAD.createLayer(foStrings.IDS_3D_PAN);
                bCAD.setLayer(foStrings.IDS_3D_PAN, true, true);
                                    
                BlockBoard board_block = new BlockBoard(ins_form.getBoard());
                ret_val = BlockBoard.insFront(ref ArrangedObjects, Box, board_block, (InsertCoverData)ArrangeData, BoxTform);

                revert.revert();
            }
            return ret_val;
        }
    }

	/// <summary>
	/// Reuses all of the insertion logic above; only the constructor values differ.
	/// </summary>
	[PluginAttribute("Furniture.bInsertFrontBoardHorizontalDirection")]	
    public class bInsertFrontBoardHorizontalDirection : bInsertFrontBoard
	{
        public bInsertFrontBoardHorizontalDirection()
		{
			Header = ArrangeObjectsStr.ID_HDR_FACADE_VERTICAL;
			Tooltip = ArrangeObjectsStr.ID_TT_FACADE_VERTICAL;
			SmallDistanceMSG = ArrangeObjectsStr.ID_ERR_SECTION_WIDTH_SMALL;
			INIFileName = "InsertFrontBoardForm.ini";
			Img16 = ArrangeObjectsImg.bInsertFacadeVerticalx16;
			Img32 = ArrangeObjectsImg.bInsertFacadeVerticalx32;
			ArrangeLineOrientation = 0;
		}
	}
}
