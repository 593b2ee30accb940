/*
 * Handles the specification window's lists, table export and filter toggles. Selecting rows in a
 * list view gathers the object IDs of their report items and marks those objects in bCAD, after
 * unmarking all. Deleting removes the selected items from the array that holds them, then re-sorts
 * and refills the tab. Accepting copies the active list view into the string table exposed by
 * InsertTable, then closes the form. Each filter checkbox writes its state into _filter, swaps its
 * icon and tooltip, and rebuilds the board list unless _init is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using drarebex;
using CyteRel.Plugins.Furniture.FurReport;
using CyteRel.bCAD4;
using PanelDrawing;
using CyteRel.Plugins.Furniture.Properties;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Главное окно спецификаций
	/// </summary>
	public partial class FurReport_MainForm : Form
	{
        #region supporting stollen methods

        /// <summary>
        /// Deletes the selected items of the active tab one at a time and asks for confirmation
        /// before each one. Items on the binding tab are removed from m_bnd. Items on the furniture
        /// tab are removed from whichever of three arrays their list_ptr refers to.
        /// </summary>
        private void mnuDelete_click(Object source, EventArgs e)
        {
            // The selected tab decides both the list view that is read and the arrays that are
            // searched.
            bool bBindingTab = tabCtrl.SelectedTab == this.tabPageKrep;

            ListView lvActive = bBindingTab ? this.listViewKrep : this.listViewFur;

            // The selection is copied into a new list first, so the loop keeps working on the
            // items that were chosen when the command started, even while the tabs are refilled.
            List<ReportItem> selItems = getListSelectetItems(lvActive);
            for (int i = 0; i < selItems.Count; i++)
            {
                ReportItem modifyItem = selItems[i];

                string itemName = modifyItem.Name;

                if (MessageBox.Show(this, (CONFIRMATION_DEL + itemName), Text,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    // This returns rather than continues, so answering No cancels the remaining
                    // items. Items already deleted stay deleted.
                    return;
                }

                if (bBindingTab)
                {
                    m_bnd = this.withoutElementAt(m_bnd, modifyItem);
                }
                else // furnitureTab
                {
                    // The owning array is found by reference comparison. If list_ptr matches none
                    // of the three arrays, no array changes, but the view is still sorted and
                    // refilled.
                    ReportItem[] modifyArray = modifyItem.list_ptr;
                    if (modifyArray == this._furniture)
                    {
                        _furniture = this.withoutElementAt(_furniture, modifyItem);
                    }
                    else if (modifyArray == this._modFurniture)
                    {
                        _modFurniture = this.withoutElementAt(_modFurniture, modifyItem);
                    }
                    else if (modifyArray == this.m_accessorie)
                    {
                        m_accessorie = this.withoutElementAt(m_accessorie, modifyItem);
                    }
                    this.sortListView(sortCol_listViewFur, sortDir_listViewFur, modifyArray, createVisibleFurnitureArray());
                }

                if (bBindingTab)
                {
                    // After a removal, the bindings are re-sorted with the saved column and
                    // direction, and the tab is filled again.
                    this.sortListView(this.sortCol_listViewKrep, this.sortDir_listViewKrep, m_bnd, createVisibleBindingArray());
                    this.fillBindingTab(false);
                }
                else
                {
                    this.fillFurTab(false);
                }
            }
        }
        #endregion

        #region props
        /// <summary>
        /// Holds the table built by OnInsertTable. Row 0 holds the column headers and each later
        /// row holds one list item.
        /// </summary>
        public string[][] InsertTable
        {
            get { return tableStrings; }
            set { tableStrings = value; }
        }
        #endregion

        #region handlers


        /// <summary>
        /// Selects all of the box's text when it gets focus.
        /// </summary>
        private void edit_enter(Object source, EventArgs e)
        {
            // выделить текст в текстовом поле (как-то в двойной клик не получается)
            ((TextBox)source).SelectAll();
        }


        #region listViews
        // слушаем клавиатуру 
        private void listViewKey(Object source, KeyEventArgs e)
        {

            // Only plain Up or Down passes this check, because KeyData includes modifier keys.
            // With those keys, object marking is redone just as for a mouse selection.
            if ((e.KeyData == Keys.Up) ||
                (e.KeyData == Keys.Down))
            {
                listView_enter(source, e);
            }
        }

        /// <summary>
        /// Returns the ReportItem tags of the selected rows in selection order. Rows whose Tag is
        /// not a ReportItem are skipped, and the result is an empty list when nothing is selected.
        /// </summary>
        private List<ReportItem> getListSelectetItems(ListView lv)
        {
            List<ReportItem> result = new List<ReportItem>();
            for (int i = 0; i < lv.SelectedItems.Count; i++)
            {
                ListViewItem lvi = (ListViewItem)lv.SelectedItems[i];
                ReportItem itm = lvi.Tag as ReportItem;
                if (itm != null)
                {
                    result.Add(itm);
                }
            }

            return result;
        }

        /// <summary>
        /// Changing tabs clears every mark in the drawing.
        /// </summary>
        private void OnClearAll(object sender, TabControlCancelEventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
        }

        // слушаем мышь и клавиатуру
        private void listView_enter(Object sender, EventArgs eArg)
        {
            ListView lv = sender as ListView;
            if (lv == null)
            {
                return;
            }

            // All marks are cleared first, so that only the current selection stays highlighted.
            // markedID is replaced by a new list on every call.
            CyteRel.bCAD4.bCAD.objectUnMarkAll();

            this.markedID = new List<int>();

            List<ReportItem> selItems = getListSelectetItems(lv);
            for (int i = 0; i < selItems.Count; i++)
            {
                ReportItem itm = selItems[i];
                // Items without ObjectsID add nothing. If none of the selected items has IDs,
                // objectMark receives an empty list.
                if (itm.ObjectsID != null)
                {
                    markedID.AddRange(itm.ObjectsID);
                }
            }

            CyteRel.bCAD4.bCAD.objectMark(markedID);
        }

        #endregion listViews

        #region tables

        //принять
        private void OnInsertTable(Object sender, EventArgs e)
        {
            TabPage tp = tabCtrl.SelectedTab;
            // Each tab page's Tag is read as the list view it shows, and that list view is the one
            // exported.
            ListView lv = tp.Tag as ListView;

            // The table gets one extra slot at index 0 for the header row.
            this.tableStrings = new string[lv.Items.Count + 1][];


            // When numberInTables is off, the first column is left out. For example, with 5
            // columns the headers come from columns 1 to 4 and each row from subitems 1 to 4. When
            // it is on, all 5 columns are used.
            int columnShift = 1;
            if (saveParam.numberInTables)
            {
                columnShift = 0;
            }
            string[] headers = new string[lv.Columns.Count - columnShift];
            for (int i = 0; i < lv.Columns.Count - columnShift; i++)
            {
                ColumnHeader col = lv.Columns[i + columnShift];
                headers[i] = col.Text;
            }
            this.tableStrings[0] = headers;

            for (int rowInd = 0; rowInd < lv.Items.Count; rowInd++)
            {
                ListViewItem lvi = lv.Items[rowInd];
                // Each row's length comes from that row's own subitem count, so it can differ from
                // the header count.
                string[] cells = new string[lvi.SubItems.Count - columnShift];

                for (int cellInd = 0; cellInd < lvi.SubItems.Count - columnShift; cellInd++)
                {
                    ListViewItem.ListViewSubItem item = lvi.SubItems[cellInd + columnShift];
                    cells[cellInd] = this.clearText(item.Text);
                }

                this.tableStrings[rowInd + 1] = cells;
            }

            //close
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // The state is recorded along with DialogResult.OK, so the form's InsertTableState can
            // be checked after it closes.
            m_state = MainFormState.InsertTableState;
            this.Close();
        }

        /// <summary>
        /// Returns a copy of the text with ё and Ё replaced by е and Е. Null or empty input gives
        /// an empty string.
        /// </summary>
        string clearText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            string result = string.Copy(text);

            result = result.Replace('ё', 'е');
            result = result.Replace('Ё', 'Е');

            return result;
        }
        #endregion

        #region chkbox
        /// <summary>
        /// When checked, the stored Excel separator character is a comma. When unchecked, it is a
        /// dot. The icon is changed to match.
        /// </summary>
        private void OnExcelDelimeter(object sender, EventArgs e)
        {
            bool isComma = this.chkExcelDelimeter.Checked;
            this.chkExcelDelimeter.Image = isComma ? Resources.DelimeterComma : Resources.DelimeterDot;

            char ch = isComma ? ',' : '.';
            drarebex.sys.reg.writeExcelSeparatorChar(ch);

        }

        private void OnThousandsSeparator(object sender, EventArgs e)
        {
            bool separateThousands = this.chkExcelSeparator.Checked;
            this.chkExcelSeparator.Image = separateThousands ? Resources.ThousandsSeparator : Resources.ThousandsSeparatorNo;

            // The thousands separator is a single space when the box is checked and an empty
            // string otherwise.
            string lvSep = string.Empty;
            if (separateThousands)
            {
                lvSep += " ";
            }

            drarebex.sys.reg.writeExcelThousandsSeparator(lvSep);
        }

        /// <summary>
        /// The board filter handlers all follow the same steps: clear marks, copy the checkbox
        /// state into _filter, set the icon and tooltip, then rebuild the board list.
        /// </summary>
        private void OnSimpleBoard(Object sender, EventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            _filter._useSimpleBoards = chkSimpleBoard.Checked;

            if (chkSimpleBoard.Checked)
            {
                this.chkSimpleBoard.Image = Resources.board_x32;
                this.toolTip.SetToolTip(this.chkSimpleBoard, Strings.TT_UseSimpleBoards);
            }
            else
            {
                this.chkSimpleBoard.Image = Resources.NoSimpBoard_x32;
                this.toolTip.SetToolTip(this.chkSimpleBoard, Strings.TT_NotUseSimpleBoards);
            }

            // While _init is set, only the flag and the look of the checkbox change.
            // setBoardDataToList is not called.
            if (!this._init)
            {
                this.setBoardDataToList();
            }
        }

        /// <summary>
        /// Toggles whether figured boards pass the filter.
        /// </summary>
        private void OnFigBoard(Object sender, EventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            _filter._useFigureBoards = chkFigBoard.Checked;

            if (chkFigBoard.Checked)
            {
                this.chkFigBoard.Image = Resources.fig_board_x32;
                this.toolTip.SetToolTip(this.chkFigBoard, Strings.TT_UseFigBoards);
            }
            else
            {
                this.chkFigBoard.Image = Resources.NoFigBoard_x32;
                this.toolTip.SetToolTip(this.chkFigBoard, Strings.TT_NotUseFigBoards);
            }

            if (!this._init)
            {
                this.setBoardDataToList();
            }
        }

        /// <summary>
        /// Toggles whether bent boards pass the filter.
        /// </summary>
        private void OnBentBoard(Object sender, EventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            _filter._useBentBoards = chkBentBoard.Checked;

            if (chkBentBoard.Checked)
            {
                this.chkBentBoard.Image = Resources.bend_board_x32;
                this.toolTip.SetToolTip(this.chkBentBoard, Strings.TT_UseBentBoards);
            }
            else
            {
                this.chkBentBoard.Image = Resources.NoBendBoard_x32;
                this.toolTip.SetToolTip(this.chkBentBoard, Strings.TT_NotUseBentBoards);
            }

            if (!this._init)
            {
                this.setBoardDataToList();
            }
        }

        private void OnDrilling(Object sender, EventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            // All three states are stored as the CheckState number: 0 for Unchecked, 1 for Checked
            // and 2 for Indeterminate. The Indeterminate state reuses the plain board icon.
            _filter._drillingState = (int)chkDrilling.CheckState;
            if (chkDrilling.CheckState == CheckState.Checked)
            {
                this.chkDrilling.Image = Resources.boardDrilling;
                this.toolTip.SetToolTip(this.chkDrilling, Strings.TT_CheckDrilling);
            }
            else if (chkDrilling.CheckState == CheckState.Indeterminate)
            {
                this.chkDrilling.Image = Resources.board_x32;
                this.toolTip.SetToolTip(this.chkDrilling, Strings.TT_CheckNoDrilling);
            }
            else
            {
                this.chkDrilling.Image = Resources.NoBoardDrilling;
                this.toolTip.SetToolTip(this.chkDrilling, Strings.TT_NotCheckDrilling);
            }

            if (!this._init)
            {
                this.setBoardDataToList();
            }
        }

        /// <summary>
        /// Toggles the milling condition of the board filter.
        /// </summary>
        private void OnMilling(Object sender, EventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            _filter._useMilling = chkMilling.Checked;

            if (chkMilling.Checked)
            {
                this.chkMilling.Image = Resources.boardMilling;
                this.toolTip.SetToolTip(this.chkMilling, Strings.TT_CheckMilling);

            }
            else
            {
                this.chkMilling.Image = Resources.NoBoardMilling;
                this.toolTip.SetToolTip(this.chkMilling, Strings.TT_NotCheckMilling);
            }

            if (!this._init)
            {
                this.setBoardDataToList();
            }
        }

        /// <summary>
        /// Toggles the saw-cut condition of the board filter.
        /// </summary>
        private void OnSawCut(Object sender, EventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            _filter._useSawCut = chkSawCut.Checked;

            if (chkSawCut.Checked)
            {
                this.chkSawCut.Image = Resources.boardSawCut;
                this.toolTip.SetToolTip(this.chkSawCut, Strings.TT_CheckSawcut);

            }
            else
            {
                this.chkSawCut.Image = Resources.NoBoardSawCut;
                this.toolTip.SetToolTip(this.chkSawCut, Strings.TT_NotCheckSawcut);
            }

            if (!this._init)
            {
                this.setBoardDataToList();
            }
        }

        /// <summary>
        /// Toggles the holes condition of the board filter.
        /// </summary>
        private void OnHoles(Object sender, EventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            _filter._useHoles = chkHoles.Checked;

            if (chkHoles.Checked)
            {
                this.chkHoles.Image = Resources.boardHole;
                this.toolTip.SetToolTip(this.chkHoles, Strings.TT_CheckHoles);

            }
            else
            {
                this.chkHoles.Image = Resources.NoBoardHole;
                this.toolTip.SetToolTip(this.chkHoles, Strings.TT_NotCheckHoles);
            }

            if (!this._init)
            {
                this.setBoardDataToList();
            }
        }

        /// <summary>
        /// Toggles the processed-edges condition of the board filter.
        /// </summary>
        private void OnEdges(Object sender, EventArgs e)
        {
            CyteRel.bCAD4.bCAD.objectUnMarkAll();
            _filter._useEdges = chkProcessedEdges.Checked;

            if (chkProcessedEdges.Checked)
            {
                this.chkProcessedEdges.Image = Resources.ProcessedEdges;
                this.toolTip.SetToolTip(this.chkProcessedEdges, Strings.TT_CheckEdges);

            }
            else
            {
                this.chkProcessedEdges.Image = Resources.NoProcessedEdges;
                this.toolTip.SetToolTip(this.chkProcessedEdges, Strings.TT_NotCheckEdges);
            }

            if (!this._init)
            {
                this.setBoardDataToList();
            }
        }

        private void OnIndexChanged(Object sender, EventArgs e)
        {
            // The filter checkboxes are enabled only while the details tab is selected and
            // _salonMode is off.
            bool enableCheckBoxes = (this.tabCtrl.SelectedTab == this.tabPageDet) && !this._salonMode;

            this.chkDrilling.Enabled = enableCheckBoxes;
            this.chkMilling.Enabled = enableCheckBoxes;
            this.chkSawCut.Enabled = enableCheckBoxes;
            this.chkHoles.Enabled = enableCheckBoxes;
            this.chkSimpleBoard.Enabled = enableCheckBoxes;
            this.chkFigBoard.Enabled = enableCheckBoxes;
            this.chkBentBoard.Enabled = enableCheckBoxes;
            this.chkProcessedEdges.Enabled = enableCheckBoxes;
        }

        #endregion

        #endregion handlers

    }


}
