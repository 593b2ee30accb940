/*
 * Exports the report tabs to database files, lets the user edit boards and profiles, sorts the
 * report tables, and adds bindings and accessories. Each tab's data lives in a ReportItem array
 * such as m_board or m_profile: export turns each item into SortItem rows through getSortItems
 * with a column-visibility array. Sorting reorders those arrays through ItemSorter, and the
 * matching fill*Tab call then rebuilds the list view from the array. Each list view's sort column
 * and direction are kept in sortCol_/sortDir_ fields; direction is 1 or 2, and 0 appears only as
 * the header image of an unsorted column. Every edit changes the array first, then sorts and
 * refills, so rows stay in array order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


using drarebex.util;
using drarebex.ui;
using drarebex.sys;

using fo;
using fo.material;
using fo.util;

using CyteRel.Plugins.Furniture.FurBnd;
using CyteRel.Plugins.Furniture.FurReport;
using CyteRel.Plugins.Furniture.Prof;

namespace CyteRel.Plugins.Furniture
{
	public partial class FurReport_MainForm : Form
	{
		/*
		General info.
		To sort ListView there is used ItemSorter's class object to sort from ReportItem[] array and then to fill ListView again.
		*/

		private	string[] getBindingColumnsName ()
		{
			// Slots are placed by the save parameters' indexes, not in written order, so the names
			// line up with the item columns. The fixed length of 5 means every binding index must
			// fall in 0..4, or the assignment throws IndexOutOfRangeException.
			string [] res = new string [5];

			res [saveParam.bindingNameIndex] = "TITLE";
			res [saveParam.bindingCodeIndex] = "CODE";
			res [saveParam.bindingCountIndex] = "COUNT";
			res [saveParam.bindingProduserIndex] = "PRODUSER";
			res [saveParam.bindingCommentIndex] = "COMMENT";

			return res;
		}

		private	string[] getProfileColumnsName ()
		{
			// Same layout rule as the binding names: all fifteen profile indexes must be distinct
			// and within 0..14.
			string [] res = new string [15];

			res [saveParam.profNameIndex] = "NAME";
			res [saveParam.profCodeIndex] = "CODE";
			res [saveParam.profSectionIndex] = "SECTION";
			res [saveParam.profPathIndex] = "PATH";
			res [saveParam.profLenIndex] = "LENGTH";
			res [saveParam.profCountIndex] = "COUNT";
			res [saveParam.profTypeIndex] = "TYPE";
			res [saveParam.profTemplateIndex] = "TEMPLATE";
			res [saveParam.profAngIndexA] = "ANG1";
			res [saveParam.profAngIndexB] = "ANG2";
			res [saveParam.profAssortmentIndex] = "PROFT";
			res [saveParam.profMaterialIndex] = "MATERIAL";
			res [saveParam.profMatCoverIndex] = "MATCOVER";
			res [saveParam.profWeightIndex] = "WEIGHT";
			res [saveParam.profCommentIndex] = "COMMENT";

			return res;
		}

		private	string[] getProfileMatColumnsName ()
		{
			// Six material-of-profile indexes must fit 0..5; a slot no index reaches stays null.
			string [] res = new string [6];

			res [saveParam.profileMatNameIndex] = "MAT";
			res [saveParam.profileMatCodeIndex] = "CODE";
			res [saveParam.profileMatLenIndex] = "LENGTH";
			res [saveParam.profileMatProduserIndex] = "PRODUSER";
			res [saveParam.profileMatCommentIndex] = "COMM";
			res [saveParam.profileMatWeightIndex] = "WEIGHT";

			return res;
		}

		/// <summary>
		/// Builds one row per report item, in the array's current (sorted) order, with each item
		/// choosing its own visible values through vis and saveParam. An empty items array gives an
		/// empty outer array.
		/// </summary>
		private	SortItem[][] getDataToDB (ReportItem [] items, bool [] vis)
		{
			SortItem [][] res = new SortItem [items.Length][];

			for (int i=0; i<items.Length; i++) {
				res [i] = items[i].getSortItems (vis, saveParam);
			}

			return res;
		}

		private	void showErrorMessage (string msg)
		{
			// The box is owned by this form and uses the form's title as its caption.
			MessageBox.Show (this, msg , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Writes the enabled, non-empty tabs as tables into one database created by the exporter
		/// that init(1) returns. Every step runs only while err is still null, so the first error
		/// skips all later tables and closeDBase. Any exception is turned into its message and
		/// handled the same way.
		/// </summary>
		private	void saveAccessFile (string fileName)
		{
			ProgressDlg frm = new ProgressDlg (foStrings.ID_WAIT);
			frm.Show ();

			string err = null;
			try {
				DBaseExport export = DBaseExport.init (1);
				if (export == null) {
					// When init returns null, the method exits without a message. The progress
					// window shown above is closed before this return.
					frm.Close ();
					return;
				}

				err = export.createDBase (fileName);

				if (err==null && saveParam.saveKorp && listViewDet.Items.Count!=0 && !_salonMode) {
					// The table name comes from the tab caption passed through adjustStringToDB,
					// and the column names come from the list view headers, so the table matches
					// what the user sees.
					err = export.addDBaseTable (adjustStringToDB(tabPageDet.Text), getListViewColumnName(listViewDet), getDataToDB(m_board, createVisibleKorpArray()));
				}
				if (err==null && saveParam.saveMaterial && listViewMat.Items.Count!=0) {
					err = export.addDBaseTable (adjustStringToDB(tabPageMat.Text), getListViewColumnName(listViewMat), getDataToDB(m_coreMat, createVisibleMaterialArray()));
				}
				if (err==null && saveParam.savePlane && listViewPlane.Items.Count!=0 && !_salonMode) {
					err = export.addDBaseTable (adjustStringToDB(tabPagePlane.Text), getListViewColumnName(listViewPlane), getDataToDB(m_planeMat, createVisiblePlaneArray()));
				}
				if (err==null && saveParam.saveEdge && listViewEdge.Items.Count!=0 && !_salonMode) {
					err = export.addDBaseTable (adjustStringToDB(tabPageEdge.Text), getListViewColumnName(listViewEdge), getDataToDB(m_edgeMat, createVisibleEdgeArray()));
				}

				// In salon mode only the material, furniture and binding tables can be written,
				// and furniture is written before binding; otherwise binding comes first.
				if (_salonMode)
				{
					if (err==null && saveParam.saveFurniture && listViewFur.Items.Count!=0) {
						err = export.addDBaseTable (adjustStringToDB(tabPageFur.Text), getListViewColumnName(listViewFur), getDataToDB(_furniture, m_accessorie, createVisibleFurnitureArray()));
					}
					if (err==null && saveParam.saveBinding && listViewKrep.Items.Count!=0) {
						err = export.addDBaseTable (adjustStringToDB(tabPageKrep.Text), getListViewColumnName(listViewKrep), getDataToDB(m_bnd, createVisibleBindingArray()));
					}
				} 
				else
				{
					if (err==null && saveParam.saveBinding && listViewKrep.Items.Count!=0) {
						err = export.addDBaseTable (adjustStringToDB(tabPageKrep.Text), getListViewColumnName(listViewKrep), getDataToDB(m_bnd, createVisibleBindingArray()));
					}
					if (err==null && saveParam.saveFurniture && listViewFur.Items.Count!=0) {
						err = export.addDBaseTable (adjustStringToDB(tabPageFur.Text), getListViewColumnName(listViewFur), getDataToDB(_furniture, m_accessorie, createVisibleFurnitureArray()));
					}
				}
				
				if (err==null && saveParam.saveProfile && listViewProf.Items.Count!=0 && !_salonMode) {
					err = export.addDBaseTable (adjustStringToDB(tabPageProf.Text), getListViewColumnName(listViewProf), getDataToDB(m_profile, createVisibleProfileArray()));
				}
				if (err==null && saveParam.saveProfileMat && listViewProfMat.Items.Count!=0 && !_salonMode) {
					err = export.addDBaseTable (adjustStringToDB(tabPageProfMat.Text), getListViewColumnName(listViewProfMat), getDataToDB(m_profileMat, createVisibleProfileMatArray()));
				}

				if (err==null) {
					export.closeDBase ();
				}
			} catch (Exception e) {
				err = e.Message;
			}

			// The progress window is closed before any error box appears, so the two windows are
			// never shown together.
			frm.Close ();
			if (err != null) {
				showErrorMessage (err);
			}
		}

		/// <summary>
		/// Same table sequence and salon rules as saveAccessFile, but it uses the exporter from
		/// init(2), fixed table names and the fixed column-name arrays instead of tab and header
		/// captions. No progress window is shown, and a null exporter returns silently.
		/// </summary>
		private	void saveDBF_Dir (string fileName)
		{
			string err = null;
			try {
				DBaseExport export = DBaseExport.init (2);
				if (export == null) {
					return;
				}

				err = export.createDBase (fileName);

				if (err==null && saveParam.saveKorp && listViewDet.Items.Count!=0 && !_salonMode) {
					// The same visibility array narrows both the header names and each row's
					// values, so the two stay the same width.
					err = export.addDBaseTable ("boards", ItemsUtils.getVisibleStrings (getBoardColumnsName(), createVisibleKorpArray()), getDataToDB(m_board, createVisibleKorpArray()));
				}
				if (err==null && saveParam.saveMaterial && listViewMat.Items.Count!=0) {
					err = export.addDBaseTable ("core", ItemsUtils.getVisibleStrings (getMaterialColumnsName(), createVisibleMaterialArray()), getDataToDB(m_coreMat, createVisibleMaterialArray()));
				}
				if (err==null && saveParam.savePlane && listViewPlane.Items.Count!=0 && !_salonMode) {
					err = export.addDBaseTable ("plane", ItemsUtils.getVisibleStrings (getPlaneColumnsName(), createVisiblePlaneArray()), getDataToDB(m_planeMat, createVisiblePlaneArray()));
				}
				if (err==null && saveParam.saveEdge && listViewEdge.Items.Count!=0 && !_salonMode) {
					err = export.addDBaseTable ("edge",  ItemsUtils.getVisibleStrings (getEdgeColumnsName(), createVisibleEdgeArray()), getDataToDB(m_edgeMat, createVisibleEdgeArray()));
				}

				if (_salonMode)
				{
					if (err==null && saveParam.saveFurniture && listViewFur.Items.Count!=0) {
						err = export.addDBaseTable ("fur", ItemsUtils.getVisibleStrings (getAccColumnsName(), createVisibleFurnitureArray()), getDataToDB(_furniture, m_accessorie, createVisibleFurnitureArray()));
					}
					if (err==null && saveParam.saveBinding && listViewKrep.Items.Count!=0) {
						err = export.addDBaseTable ("binding", ItemsUtils.getVisibleStrings (getBindingColumnsName(), createVisibleBindingArray()), getDataToDB(m_bnd, createVisibleBindingArray()));
					}
				} 
				else
				{
					if (err==null && saveParam.saveBinding && listViewKrep.Items.Count!=0) {
						err = export.addDBaseTable ("binding", ItemsUtils.getVisibleStrings (getBindingColumnsName(), createVisibleBindingArray()), getDataToDB(m_bnd, createVisibleBindingArray()));
					}
					if (err==null && saveParam.saveFurniture && listViewFur.Items.Count!=0) {
						err = export.addDBaseTable ("fur", ItemsUtils.getVisibleStrings (getAccColumnsName(), createVisibleFurnitureArray()), getDataToDB(_furniture, m_accessorie, createVisibleFurnitureArray()));
					}
				}
				if (err==null && saveParam.saveProfile && listViewProf.Items.Count!=0 && !_salonMode) {
					err = export.addDBaseTable ("prof", ItemsUtils.getVisibleStrings (getProfileColumnsName(), createVisibleProfileArray()), getDataToDB(m_profile, createVisibleProfileArray()));
				}
				if (err==null && saveParam.saveProfileMat && listViewProfMat.Items.Count!=0 && !_salonMode) {
					err = export.addDBaseTable ("profmat", ItemsUtils.getVisibleStrings (getProfileMatColumnsName(), createVisibleProfileMatArray()), getDataToDB(m_profileMat, createVisibleProfileMatArray()));
				}
				if (err==null) {
					export.closeDBase ();
				}
			} catch (Exception e) {
				err = e.Message;
			}

			if (err != null) {
				showErrorMessage (err);
			}
		}


/************************************************************************
* Editing boards.
************************************************************************/

		// Get the first selected board item.
		private	BoardItem boardItem {
			// Throws if nothing is selected, and gives null when the row's Tag is not a BoardItem.
			get {
				ListViewItem li = listViewDet.SelectedItems [0];
				return (li.Tag as BoardItem);
			}
		}

		private	void boardsHole ()
		{
			// The state is set before Close, so it is already in place when the form closes.
			m_state = MainFormState.PanelHoleState;
			Close ();
		}

		private	void editBoards ()
		{
			// Editing needs exactly one selected row; a multi-selection is ignored.
			if (listViewDet.SelectedItems==null || listViewDet.SelectedItems.Count!=1) {
				return;
			}
			ListViewItem li = listViewDet.SelectedItems [0];
			BoardItem bItem = li.Tag as BoardItem;
			if (bItem == null) {
				return;
			}

			List<int> orgIdList = bItem.ObjectsID;
			List<bool> isSelect = new List<bool> ();
			if (orgIdList != null) {
				int[] gg = bCAD4.bCAD.getSelectedObjects ();
				if (gg != null && gg.Length>0) {
					List<int> selectedId = new List<int> (gg);
					for (int i=0; i<orgIdList.Count; i++) {
						bool flag = selectedId.Contains (orgIdList [i]);
						isSelect.Add (flag);
					}
				}
			}

			// Board editing does not happen in this form: it closes with OK and EditBoardState.
			// AfterEditBoards is the step that rebuilds the tables afterwards.
			DialogResult = DialogResult.OK;
			State = MainFormState.EditBoardState;
			Close ();
		}

		public void AfterEditBoards ()
		{
			// Regenerates the board items, then sorts them before refilling, so the four
			// board-related list views come back sorted. The sort keeps the user's chosen column
			// but forces direction 1.
			ObjectCreator cr = getBoardObjectCreator (_processing);
			cr.createObjects (getObjectCreatorVisType(), true);
			createBoardObjects (cr);
			sortBoardBeforeAdd (false);
			fillDetTab (false);
			fillMatTab (false);
			fillPlaneTab (false);
			fillEdgeTab (false);
		}


/************************************************************************
* Editing profiles.
************************************************************************/

		private	void editProfiles ()
		{
			// Exactly one selected profile row is required.
			if (listViewProf.SelectedItems.Count==0 || listViewProf.SelectedItems.Count>1) {
				return;
			}
			ListViewItem li = listViewProf.SelectedItems [0];
			ProfileItem pItem = li.Tag as ProfileItem;
			if (pItem == null) {
				return;
			}

			// isSelect[i] becomes true when orgIdList[i] is among the objects currently selected
			// in the drawing. It stays empty when the profile has no IDs or nothing is selected.
			List<int> orgIdList = pItem.ObjectsID;
			List<bool> isSelect = new List<bool> ();
			if (orgIdList != null) {
				int[] gg = bCAD4.bCAD.getSelectedObjects ();
				if (gg != null && gg.Length>0) {
					List<int> selectedId = new List<int> (gg);
					for (int i=0; i<orgIdList.Count; i++) {
						bool flag = selectedId.Contains (orgIdList [i]);
						isSelect.Add (flag);
					}
				}
			}

			bool isEdited = false;
			// The edit dialog is created once in Edit mode and reused. If it can't be created, the
			// method returns before Hide, so the report form stays visible.
			if (profForm == null) {
				profForm = InsertProfile.initInsertProfile (_ctxt, InsertProfileDialogMode.Edit);
			}
			if (profForm == null) {
				return;
			}

			fo.Profile pInfo = pItem.Item;
			profForm.setEditProfile (pInfo, orgIdList);

			// Hide report form. Because we don't have a modal window. But we need it.
			Hide ();
			// The undo and redo counters go into the dialog and are read back, so steps taken
			// inside the dialog add to this form's totals.
			profForm.UndoSteps = _undoSteps;
			profForm.RedoSteps = _redoSteps;
			profForm.ShowDialog (this);
			_undoSteps = profForm.UndoSteps;
			_redoSteps = profForm.RedoSteps;

			isEdited = profForm.IsEdited;
			// A successful edit counts as one more undo step and clears redo.
			if (isEdited) {
				_undoSteps ++;
				_redoSteps = 0;
				// Walks backwards so RemoveAt doesn't shift entries not yet checked. It drops only
				// IDs known to be unselected, and IDs beyond isSelect's length are kept. Example:
				// IDs [10,11,12] with only 11 selected give isSelect [F,T,F]; index 2 and then
				// index 0 are removed, leaving [11]. With nothing selected isSelect is empty and
				// every ID is kept.
				for (int i=orgIdList.Count-1; i>=0; i--) {
					if (i<isSelect.Count && !isSelect [i]) {
						orgIdList.RemoveAt (i);
					}
				}
				if (orgIdList.Count>0) {
					bCAD4.bCAD.addToMarked (orgIdList, m_splitGrp);
				}

				// Rebuilds the profile items and re-sorts them with the stored column and
				// direction before both profile tabs are refilled.
				ObjectCreator cr = getProfileObjectCreator ();
				cr.createObjects (getObjectCreatorVisType(), true);
				createProfileObjects (cr);
				sortProfileBeforeAdd (false);
				fillProfTab (false);
				fillProfMatTab (false);
			}

			// Reached whether or not the profile was edited, so the hidden form always comes back.
			Show ();
		}


/************************************************************************
* Sorting.
************************************************************************/

		private	void setColumnImage (ListView lv, int sortType, int column)
		{
			int imageIndex;
			// Type 0 maps to image 0 and type 1 to image 1; any other value, including direction
			// 2, maps to image 2.
			if (sortType == 0) {
				imageIndex = 0;
			} else if (sortType == 1) {
				imageIndex = 1;
			} else {
				imageIndex = 2;
			}

			// A column index past the header count is ignored instead of throwing.
			if (lv.Columns.Count > column) {
				lv.Columns [column].ImageIndex = imageIndex;
			}
		}

		// Auxiliary fuc. To find how many columns are selected without real column number in ListView! Because there may be curtain invisible columns.
		private	int SkipedColumns (bool[] vis, int selectCol)
		{
			// Counts the hidden entries in vis up to the selectCol-th visible one. Example: vis
			// [T,F,T,T] with selectCol 2: index 0 gives visible 1, index 1 gives skipped 1, index
			// 2 gives visible 2 and stops, so the result is 1. If selectCol is more than the
			// visible count, every hidden entry is counted.
			int visCount = 0;
			int skipCount = 0;

			for (int i=0; i<vis.Length; i++) {
				if (vis[i]) {
					visCount ++;
				} else {
					skipCount ++;
				}
				if (visCount == selectCol) {
					break;
				}
			}
			return skipCount;
		}

		private	void sortListView (ListView lv, int curCol, int selectColumn, ref int curDir, ReportItem[] item, bool[] vis)
		{
			// Every header is first reset to image 0, so only the sorted column keeps a direction
			// image.
			for (int i=0; i<lv.Columns.Count; i++) {
				setColumnImage (lv, 0, i);
			}

			// If the selected column is not the same as earlier we have to sort it upwards.
			if (curCol != selectColumn) {
				// Forcing 0 on a new column makes the toggle below start it at 1. On the same
				// column the direction flips 1 to 2 or 2 to 1. curDir is passed by ref, so the
				// caller's stored direction changes, but the caller must store selectColumn
				// itself.
				curDir = 0;
			}

			// If the selected column is the same as earlier we have to use the opposite direction.
			if (curDir == 1) {
				curDir = 2;
			} else {
				curDir = 1;
			}
			
			setColumnImage (lv, curDir, selectColumn);

			sortListView (selectColumn, curDir, item, vis);
		}

		private void sortListView (int selectColumn, int curDir, ReportItem[] item, bool[] vis)
		{
			// Turns a 1-based visible column number into a 0-based index over all columns.
			// Example: vis [T,F,T,T] with selectColumn 2 gives 2 + 1 - 1 = 2, which is the
			// position of the second visible entry.
			int sortCol = selectColumn + SkipedColumns (vis, selectColumn) - 1;
			ItemSorter sorter = new ItemSorter (item, vis, sortCol);
			// Only the array is reordered here; the list view shows the new order only after its
			// fill*Tab call.
			sorter.sort (curDir, saveParam);
		}

		private void sortBoardBeforeAdd (bool resetColumn)
		{
			// Each of the four board-related arrays is sorted with direction 1, and a null array
			// is skipped. The column returns to 1 only when resetColumn is true, and the header
			// image is updated to match.
			if (m_board != null) {
				sortDir_listViewDet = 1;
				if (resetColumn) {
					sortCol_listViewDet = 1;
					}
				sortListView (sortCol_listViewDet, sortDir_listViewDet, m_board, createVisibleKorpArray());
				setColumnImage (listViewDet, sortDir_listViewDet, sortCol_listViewDet);
			}
			
			if (m_coreMat != null) {
				sortDir_listViewMat = 1;
				if (resetColumn) {
					sortCol_listViewMat = 1;
				}
				setColumnImage (listViewMat, sortDir_listViewMat, sortCol_listViewMat);
				// Passes a literal 1 for the direction, which equals sortDir_listViewMat just set
				// above.
				sortListView (sortCol_listViewMat, 1, m_coreMat, createVisibleMaterialArray());
			}

			if (m_planeMat != null) {
				sortDir_listViewPlane = 1;
				if (resetColumn) {
					sortCol_listViewPlane = 1;
					}
				sortListView (sortCol_listViewPlane, sortDir_listViewPlane, m_planeMat, createVisiblePlaneArray());
				setColumnImage (listViewPlane, sortDir_listViewPlane, sortCol_listViewPlane);
			}
			
			if (m_edgeMat != null) {
				sortDir_listViewEdge = 1;
				if (resetColumn) {
					sortCol_listViewEdge = 1;
					}
				setColumnImage (listViewEdge, sortDir_listViewEdge, sortCol_listViewEdge);
				sortListView (sortCol_listViewEdge, sortDir_listViewEdge, m_edgeMat, createVisibleEdgeArray());
			}
		}

		private void sortProfileBeforeAdd (bool resetColumn)
		{
			// Unlike the board case, direction is reset only together with the column. Header
			// images are not touched here, so setStartProfileColumnImage or a later click sets
			// them.
			if (m_profile != null) {
				if (resetColumn) {
					sortCol_listViewProf = 1;
					sortDir_listViewProf = 1;
				}
				sortListView (sortCol_listViewProf, sortDir_listViewProf, m_profile, createVisibleProfileArray());
			}
			if (m_profileMat != null) {
				if (resetColumn) {
					sortCol_listViewProfMat = 1;
					sortDir_listViewProfMat = 1;
				}
				sortListView (sortCol_listViewProfMat, sortDir_listViewProfMat, m_profileMat, createVisibleProfileMatArray());
			}
		}

		private void sortBeforeAdd ()
		{
			// Resets the sorting of every table before data is added. Bindings and accessories are
			// sorted by column 1 and direction 1 directly, without touching their stored sort
			// fields or headers.
			sortBoardBeforeAdd (true);
			
			sortProfileBeforeAdd (true);
			
			if (m_bnd != null) {
				sortListView (1, 1, m_bnd, createVisibleBindingArray());
			}
			if (m_accessorie != null) {
				sortListView (1, 1, m_accessorie, createVisibleFurnitureArray());
			}
		}

		private	void setStartBoardColumnImage ()
		{
			// Only resets the stored state and header images to column 1, direction 1; nothing is
			// sorted here.
			sortDir_listViewDet = 1;
			sortCol_listViewDet = 1;
			setColumnImage (listViewDet, sortDir_listViewDet, sortCol_listViewDet);
			sortDir_listViewMat = 1;
			sortCol_listViewMat = 1;
			setColumnImage (listViewMat, sortDir_listViewMat, sortCol_listViewMat);
			sortDir_listViewPlane = 1;
			sortCol_listViewPlane = 1;
			setColumnImage (listViewPlane, sortDir_listViewPlane, sortCol_listViewPlane);
			sortDir_listViewEdge = 1;
			sortCol_listViewEdge = 1;
			setColumnImage (listViewEdge, sortDir_listViewEdge, sortCol_listViewEdge);
		}
		private	void setStartProfileColumnImage ()
		{
			sortDir_listViewProf = 1;
			sortCol_listViewProf = 1;
			setColumnImage (listViewProf, sortDir_listViewProf, sortCol_listViewProf);
	
			sortDir_listViewProfMat = 1;
			sortCol_listViewProfMat = 1;
			setColumnImage (listViewProfMat, sortDir_listViewProfMat, sortCol_listViewProfMat);
		}

		private void setStartColumnImage ()
		{
			setStartBoardColumnImage ();
			setStartProfileColumnImage ();
		
			sortDir_listViewKrep = 1;
			sortCol_listViewKrep = 1;
			setColumnImage (listViewKrep, sortDir_listViewKrep, sortCol_listViewKrep);

			sortDir_listViewFur = 1;
			sortCol_listViewFur = 1;
			setColumnImage (listViewFur, sortDir_listViewFur, sortCol_listViewFur);
		}

		private	void setListCtrlBackColor ()
		{
			// Each list view's text color follows the same save flag the export methods check.
			// Tables with the flag off are drawn in SystemColors.Control instead of WindowText.
			Color TextColor = SystemColors.WindowText;
			Color GrayTextColor = SystemColors.Control;
			
			listViewDet.ForeColor = (saveParam.saveKorp ? TextColor : GrayTextColor);
			listViewMat.ForeColor = (saveParam.saveMaterial ? TextColor : GrayTextColor);
			listViewPlane.ForeColor = (saveParam.savePlane ? TextColor : GrayTextColor);
			listViewKrep.ForeColor = (saveParam.saveBinding ? TextColor : GrayTextColor);
			listViewFur.ForeColor = (saveParam.saveFurniture ? TextColor : GrayTextColor);
			listViewEdge.ForeColor = (saveParam.saveEdge ? TextColor : GrayTextColor);
			listViewProf.ForeColor = (saveParam.saveProfile ? TextColor : GrayTextColor);
			listViewProfMat.ForeColor = (saveParam.saveProfileMat ? TextColor : GrayTextColor);
		}


/************************************************************************
* Edit box.
************************************************************************/

		private string showEdit (ListView lv, int column, TextBox edt, string str)
		{
			// With no selection it returns an empty string and leaves the box hidden. column is
			// 1-based, hence column-1 for SubItems. A null str takes the cell's current text.
			if (lv.SelectedItems == null || lv.SelectedItems.Count < 1) {
				return string.Empty;
			}
			ListViewItem li = lv.SelectedItems [0];
			lv.EnsureVisible (li.Index);
			if (str == null) {
				str = li.SubItems [column-1].Text;
			}
			// The box is placed over the cell's bounds shifted by the list view's margin, and
			// widened by the left margin. It is shown red and focused, and the method returns the
			// text put into it.
			Rectangle pRect = li.SubItems [column-1].Bounds;
			int x = pRect.X;
			x += li.ListView.Margin.Left;
			pRect = li.SubItems [column-1].Bounds;
			int y = pRect.Y;
			y += li.ListView.Margin.Top;
			edt.Width = li.SubItems [column-1].Bounds.Width + li.ListView.Margin.Left;
			edt.Location = new Point (x, y);
			edt.Text = str;
			edt.BackColor = Color.Red;
			edt.Visible = true;
			edt.Focus ();

			return str;
		}


/************************************************************************
* Edit name and code.
************************************************************************/

		private	void setChildFormLocation (Form form)
		{
			Rectangle desktopRect = SystemInformation.WorkingArea;

			int x, y;

			// Centers the child over this form, then pulls it back only at the right and bottom
			// edges. Example: working width 1920, child width 400, computed x 1700: since 1700 +
			// 400 > 1920, x becomes 1520.
			x = Location.X + (this.Width - form.Width) / 2;
			y = Location.Y + (this.Height - form.Height) / 2;
			if ((desktopRect.Width < (x + (int)form.Width))) {
				x = desktopRect.Width - ((int)form.Width);
			}
			if ((desktopRect.Height < (y + (int)form.Height))) {
				y = desktopRect.Height - ((int)form.Height);
			}
			form.Location = new Point (x, y);
		}

		private	void setDetCodeName (ParamFormData data)
		{
			// Exactly one selected row is required.
			if (listViewDet.SelectedItems.Count==0 || listViewDet.SelectedItems.Count>1) {
				return;
			}
			string newTest = edtName.Text;

			ListViewItem li = listViewDet.SelectedItems [0];
			// code_ch picks whether the typed text replaces the code or the name.
			// m_board[li.Index] relies on the list rows being in the same order as the array,
			// which fill*Tab keeps.
			if (code_ch) {
				li.SubItems [data.korpCodeIndex].Text = newTest;
				m_board [li.Index].setCode (newTest, data);
			} else {
				li.SubItems [data.korpNameIndex].Text = newTest;
				m_board [li.Index].setName (newTest, data);
			}
			
			// Re-sorts with the stored column and direction, without toggling, because the changed
			// value may move the row; the refill then shows the new order.
			sortListView (sortCol_listViewDet, sortDir_listViewDet, m_board, createVisibleKorpArray());

			fillDetTab (false);
		}

		private	void setProfCodeName (ParamFormData data)
		{
			if (listViewProf.SelectedItems.Count==0 || listViewProf.SelectedItems.Count>1) {
				return;
			}
			string newTest = edtNameP.Text;

			ListViewItem li = listViewProf.SelectedItems [0];
			// Same flow as board editing, applied to the profile's code or name column.
			if (code_ch) {
				li.SubItems [data.profCodeIndex].Text = newTest;
				m_profile [li.Index].setCode (newTest, data);
			} else {
				li.SubItems [data.profNameIndex].Text = newTest;
				m_profile [li.Index].setName (newTest, data);
			}
			
			sortListView (sortCol_listViewProf, sortDir_listViewProf, m_profile, createVisibleProfileArray());

			fillProfTab (false);
		}

		private	void setKrepName ()
		{
			if (listViewKrep.SelectedItems.Count==0 || listViewKrep.SelectedItems.Count>1) {
				return;
			}
			string newTest = edtBndName.Text;

			ListViewItem li = listViewKrep.SelectedItems [0];
			// The name is written to the first cell, whatever saveParam's binding name index is.
			li.SubItems [0].Text = newTest;
			m_bnd [li.Index].setName (newTest, saveParam);
			
			sortListView (sortCol_listViewKrep, sortDir_listViewKrep, m_bnd, createVisibleBindingArray());

			fillBindingTab (false);
		}

		private	void setFurName ()
		{
			if (listViewFur.SelectedItems.Count==0 || listViewFur.SelectedItems.Count>1) {
				return;
			}
			string newTest = edtFurName.Text;

			ListViewItem li = listViewFur.SelectedItems [0];
			ReportItem item = li.Tag as ReportItem;
			// A furniture row may hold a binding or an accessory; any non-binding Tag is handled
			// as an AccessorieItem.
			if (item is BindingItem) {
				(item as BindingItem).setName (newTest, saveParam);
			} else {
				(item as AccessorieItem).setName (newTest, saveParam);
			}

			bool[] vis = createVisibleFurnitureArray ();

			// The furniture tab is built from three arrays, so all three are re-sorted with the
			// same visibility array before the refill.
			sortListView (sortCol_listViewFur, sortDir_listViewFur, _furniture, vis);
			sortListView (sortCol_listViewFur, sortDir_listViewFur, _modFurniture, vis);
			sortListView (sortCol_listViewFur, sortDir_listViewFur, m_accessorie, vis);

			fillFurTab (false);
		}


/************************************************************************
* Add binding.
************************************************************************/

		private void initAddBndForm ()
		{
			// The dialog is built and configured only once; later calls reuse it with the same
			// binding trees and paths.
			if (m_addBndForm == null) {
				m_addBndForm = new SelectBindingForm (APP_NAME, _ctxt);
				m_addBndForm.setGetCount (true);
				m_addBndForm.setBinding (m_binding, m_aTree, m_cTree);
				m_addBndForm.setHtmlPathes (CONSTIMGDIR+@"BndPreview.htm", CONSTIMGDIR+@"NoBnd.bmp");
				m_addBndForm.setImagePathes (baseDir.getDataBankDir()+@"block\", CONSTIMGDIR);
			}
		}

		private	void addBinding ()
		{
			initAddBndForm ();
			// The static caption is set on every call, before the dialog is shown.
			SelectBindingForm.STR_CAPTION = foStrings.ID_ADD_BND;
			m_addBndForm.setBndMode (/*checkboxLibraryMode*/ false, /*withID*/ true, /*withCTree*/ true, /*size buttons*/true, /*drag*/false);
			setChildFormLocation (m_addBndForm);
			// The selected rows are copied so the first one's binding can be preselected; with no
			// selection null is passed. The array itself is never null.
			ListViewItem[] array = new ListViewItem [listViewKrep.SelectedItems.Count];
			listViewKrep.SelectedItems.CopyTo (array, 0);
			if (array != null && array.Length > 0) {
				int index = array [0].Index;
				m_addBndForm.setSelectedBnd (m_bnd [index].getCommonBinding ());
			} else {
				m_addBndForm.setSelectedBnd (null);
			}
			// On OK the chosen binding is added with the count picked in the dialog, then the
			// binding table is re-sorted and refilled.
			if (m_addBndForm.ShowDialog (this) == DialogResult.OK) {
				CommonBinding cBnd = m_addBndForm.getSelectedBinding ();
				addBinding (cBnd as CommonBinding, cBnd.usedCount);
				sortListView (sortCol_listViewKrep, sortDir_listViewKrep, m_bnd, createVisibleBindingArray());
				fillBindingTab (false);
			}
		}
			
		private	void addFurnitureAnother ()
		{
			// The dialog is created once, and prepareForShow runs before every showing.
			if (m_addFurForm == null) {
				m_addFurForm = new FurReportAddAcc ();
			}
			setChildFormLocation (m_addFurForm);
			m_addFurForm.prepareForShow ();
			if (m_addFurForm.ShowDialog (this) == DialogResult.OK) {
				// The accessory's name and count are added, then the furniture tab is re-sorted by
				// its stored column and refilled.
				AccessorieItem item = m_addFurForm.getAccessorie ();
				addAccessorie (item.Name, item.AccessorieCount);
				sortListView (sortCol_listViewFur, sortDir_listViewFur, m_accessorie, createVisibleFurnitureArray());
				fillFurTab (false);
			}
		}
	}
}
