/*
 * Handles the buttons, context menus, keys and column clicks of the report window. Export buttons
 * ask for a file name, fix its extension and hand off to the save helpers for text, CSV, Access
 * and DBF; the HTML button writes its own page and sends it to the shell to print. Inline renaming
 * shares one edit box per list with the _name, _code and code_ch fields: the menu handlers record
 * the old value, edtName_textChanged checks new text against it, and form_keyDown applies or
 * cancels it. Handlers that change data re-sort the backing array with the column and direction
 * stored for that list before refilling the tab. Some handlers only set State, ObjSelected or
 * markedID and hide or close the form, leaving the work to the code that showed it.
 */
namespace CyteRel.Plugins.Furniture
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Text;
    using System.Windows.Forms;
    using System.Resources;
    using CyteRel.bCAD4;
    using CyteRel.Plugins.Furniture.FurReport;

public partial class FurReport_MainForm : Form
{
    /// <summary>
    /// Opens the binding selection dialog in add mode and preselects the binding of the first
    /// selected furniture row. On OK it adds the chosen binding, then re-sorts and refills the
    /// furniture tab. The row's display index is used directly as an index into _furniture. With no
    /// selection, no _furniture array, or an index at or past its length, nothing is preselected.
    /// </summary>
    private void addFurniture()
    {
        initAddBndForm();
        // The caption is assigned through the type rather than the dialog instance, so it must be
        // set before ShowDialog to take effect.
        FurBnd.SelectBindingForm.STR_CAPTION = foStrings.ID_ADD_C_PART;
        m_addBndForm.setBndMode(false, false, false, false, true);

        setChildFormLocation(m_addBndForm);

        // Установка выбранных фурнитур для выбора
        ListViewItem[] lvis = new ListViewItem[listViewFur.SelectedItems.Count];
        // lvis is a freshly created array and cannot be null, so only its length and _furniture
        // decide the branch below.
        listViewFur.SelectedItems.CopyTo(lvis, 0);
        if (lvis != null && lvis.Length > 0 && _furniture != null) {
            int iIndex = lvis[0].Index;
            if (iIndex < _furniture.Length) {
                m_addBndForm.setSelectedBnd(_furniture[iIndex].getCommonBinding());
            }
            else {
                m_addBndForm.setSelectedBnd(null);
            }
        }
        else {
            m_addBndForm.setSelectedBnd(null);
        }

        if (m_addBndForm.ShowDialog(this) == DialogResult.OK) {

            fo.CommonBinding cb = m_addBndForm.getSelectedBinding();
            // The quantity passed in is the usedCount carried by the chosen binding. The sort must
            // run before fillFurTab so the new entry appears in the current sort order.
            this.addFurniture(cb, cb.usedCount);

            sortListView(sortCol_listViewFur, sortDir_listViewFur, m_accessorie, createVisibleFurnitureArray());
            fillFurTab(false);
        }
    }

    /// <summary>
    /// Stores the index of the chosen saved parameter set in the user settings and saves them
    /// before closing. OnFormClosing also calls writeWindowSize when Close runs.
    /// </summary>
    private void butClose_click(object source, EventArgs e)
    {
        FurReportSettings.Default.SelectedSet = cmbSavedMain.SelectedIndex;
        FurReportSettings.Default.Save();

        writeWindowSize();
        this.Close();
    }

    /// <summary>
    /// Pushes the display options from saveParam into the static ItemsUtils fields before
    /// FillHeaders and fillTabs, so the rebuilt headers and tabs use the new values. It then
    /// reselects the tab that was active before, if there was one.
    /// </summary>
    private void updateData(TabPage curr)
    {
        ItemsUtils.SIZEPOS = this.saveParam.sizePos;
        ItemsUtils.SHOW_MAT_PATH = this.saveParam.showMatPath;
        ItemsUtils.SHOW_PROF_PATH = this.saveParam.showProfilePath;
        ItemsUtils.SHOW_BND_PATH = this.saveParam.showBindingPath;
        ItemsUtils.RADTYPE = this.saveParam.radType;

        FillHeaders();
        this.fillTabs();
        this.OnVisiblePages();
        // If curr is no longer among the tab pages, it is not selected and the selection stays
        // wherever the rebuild left it.
        if (curr != null && this.tabCtrl.Contains(curr)) {
            this.tabCtrl.SelectedTab = curr;
        }
        this.setListCtrlBackColor();
    }

    /// <summary>
    /// Shows the parameter dialog. On OK it saves the named set, refreshes the saved-set lists,
    /// adopts the dialog's parameters and mirrors the dialog's set selection into cmbSavedMain. On
    /// cancel it writes the current saveParam back into the dialog so the next opening does not
    /// show discarded edits.
    /// </summary>
    private void butParam_click(object source, EventArgs e)
    {
        setChildFormLocation(this.saveParamForm);
        // Outside salon mode, focus starts on the dialog's second control.
        if (!_salonMode)
            this.saveParamForm.ActiveControl = this.saveParamForm.Controls[1];
        
        TabPage tp = this.tabCtrl.SelectedTab;
           
		if (this.saveParamForm.ShowDialog(this) == DialogResult.OK) {
            this.saveParamForm.OnSaveNamed();
            updateSavedSets(false);
            this.saveParam = this.saveParamForm.getParam();
            int iNameIndex = this.saveParamForm.cmbSaved.SelectedIndex;
            this.cmbSavedMain.SelectedIndex = iNameIndex;
        }
        else {
            this.saveParamForm.setParam(this.saveParam);
        }
    }

    private void butSaveText_click(object source, EventArgs e)
    {
        // Asks for a target file, makes sure it ends in .txt and writes the report with
        // saveTxtFile.
        fo.FileSelector fileSelector = new fo.FileSelector(
            this.m_projectName,
            String.Empty,
            foStrings.ID_TXT_SAVE,
            3,
            false);
        String fileName = fileSelector.SelectFile();
        this.Activate(); // Для восстановления активности окна после закрытия диалога выбора файла

        // A cancelled file dialog yields an empty name, which ends the handler without writing.
        if (String.IsNullOrEmpty(fileName)) {
            return;
        }
        // GetExtension returns an empty string for a name without an extension, so the Equals test
        // fails and .txt is appended. The comparison is ordinal and case-sensitive: "rep" becomes
        // "rep.txt", "rep.csv" becomes "rep.csv.txt", and "rep.TXT" becomes "rep.TXT.txt".
        if (Path.GetExtension(fileName) == null
            || !Path.GetExtension(fileName).Equals(".txt"))
        {
            fileName += ".txt";
        }
        this.saveTxtFile(fileName);

    }

    /// <summary>
    /// Follows the same flow as the text export, using .csv with the same case-sensitive extension
    /// check, and passes a comma as the field separator to saveCsvFile.
    /// </summary>
    private void butSaveCSV_click(object source, EventArgs e)
    {
        fo.FileSelector fileSelector = new fo.FileSelector(
                    this.m_projectName,
                    String.Empty,
                    foStrings.ID_CSV_SAVE,
                    8,
                    false);
        String fileName = fileSelector.SelectFile();
        this.Activate(); // Для восстановления активности окна после закрытия диалога выбора файла

        if (String.IsNullOrEmpty(fileName)) {
            return;
        }
        if (Path.GetExtension(fileName) == null
            || !Path.GetExtension(fileName).Equals(".csv"))
        {
            fileName += ".csv";
        }

        this.saveCsvFile(",", fileName);
    }

    /// <summary>
    /// Encodes the string with _encodingAnsi and writes the bytes. A null or empty string, or a
    /// stream that cannot be written, is skipped without any error.
    /// </summary>
    private void writeStringCharsAnsi(Stream stream, String str)
    {
        if (stream.CanWrite && !String.IsNullOrEmpty(str)) {
            byte[] buffer = _encodingAnsi.GetBytes(str);
            stream.Write(buffer, 0, buffer.Length);
        }
    }

    /// <summary>
    /// Writes an H1 heading with the caption, then a bordered table. The first row holds the column
    /// header texts, and each item follows as one row. Empty header texts are written as NBSP so
    /// those cells still have content.
    /// </summary>
    private void writeHTML(Stream stream, ListView lv, String caption)
    {
        int COL_COUNT = lv.Columns.Count;
        String str;
        String SubItem, str_sub;
        String HTML_START_TR = "\t<TR>\r\n";
        String HTML_END_TR = "\t</TR>\r\n";
        String HTML_START_TH = "\t\t<TH align=middle bgColor=white borderColor=black><P align=center><FONT size=2>";
        String HTML_START_TD = "\t\t<TD align=middle bgColor=white borderColor=black><P align=left><FONT size=2>";
        String HTML_END_TD = "</FONT></P></TD>\r\n";
        String HTML_END_TH = "</FONT></P></TH>\r\n";

        str = "<H1 align=center><FONT size=5>" + caption + "</FONT></H1>\r\n";
        this.writeStringCharsAnsi(stream, str);

        // Формируем таблицу
        str = "<TABLE align=center bgColor=white border=1 borderColor=black cellPadding=2 "
        + "cellSpacing=0 background=\"\" rules=all>\r\n";
        this.writeStringCharsAnsi(stream, str);
        this.writeStringCharsAnsi(stream, HTML_START_TR);
        for (int i = 0; i < COL_COUNT; i++) {
            SubItem = lv.Columns[i].Text;
            if (SubItem == null || SubItem.Length == 0) {
                SubItem = NBSP;
            }
            this.writeStringCharsAnsi(stream, HTML_START_TH);
            this.writeStringCharsAnsi(stream, SubItem);
            this.writeStringCharsAnsi(stream, HTML_END_TH);
        }
        this.writeStringCharsAnsi(stream, HTML_END_TR);
        // A row gets one cell per subitem, not per column. If a row has fewer than COL_COUNT - 1
        // subitems, its texts are replaced by COL_COUNT - 1 null entries, each written as NBSP.
        // For example, with COL_COUNT 5, a row with 3 subitems is written as 4 NBSP cells.
        for (int i = 0; i < lv.Items.Count; i++) {
            this.writeStringCharsAnsi(stream, HTML_START_TR);
            ListViewItem lvi = lv.Items[i];
            String[] subItems = new String[lvi.SubItems.Count];
            for (int j = 0; j < lvi.SubItems.Count; j++) {
                subItems[j] = lvi.SubItems[j].Text;
            }
            if (subItems == null || subItems.Length < COL_COUNT - 1) {
                subItems = new String[COL_COUNT - 1];
            }
            for (int j = 0; j < subItems.Length; j++) {
                str_sub = subItems[j];
                if (String.IsNullOrEmpty(str_sub)) {
                    str_sub = NBSP;
                }
                this.writeStringCharsAnsi(stream, HTML_START_TD);
                this.writeStringCharsAnsi(stream, str_sub);
                this.writeStringCharsAnsi(stream, HTML_END_TD);
            }
            this.writeStringCharsAnsi(stream, HTML_END_TR);
        }
        this.writeStringCharsAnsi(stream, "</TABLE>\r\n");
    }

    /// <summary>
    /// Creates the page at _htmlname with a header and one table per report tab, written through
    /// fo.util.Export.exportToHTML. A tab is included only when its saveParam flag is set and its
    /// list is not empty. In salon mode only furniture and then bindings can appear. Otherwise the
    /// order is panels, materials, planes, edges, bindings, furniture, profiles and profile
    /// materials. The finished file is then started with the Print verb.
    /// </summary>
    private void butHTML_click(object source, EventArgs e)
    {
        global::SupportClass.File stream = global::SupportClass.File.Create(_htmlname);
        try {
            try {
                stream.writeStringCharsAnsi("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\">\r\n");
                stream.writeStringCharsAnsi("<HTML><HEAD>\r\n");
                stream.writeStringCharsAnsi("<META HTTP-EQUIV=\"Content-Type\"" +
                    "CONTENT=\"text/html; CHARSET=Windows-1251\">");
                stream.writeStringCharsAnsi(
                    "<META NAME=\"GENERATOR\" Content=\"bCAD Furniture Report, www.vendor.example\">\r\n");
                stream.writeStringCharsAnsi("<TITLE>" + this.Text + ": " + this.m_modelName + "</TITLE>\r\n");
                stream.writeStringCharsAnsi("</HEAD><BODY>\r\n");

                if (saveParam.saveKorp && listViewDet.Items.Count != 0 && !_salonMode) {
                    fo.util.Export.exportToHTML(stream, listViewDet, tabPageDet.Text);
                }
                if (saveParam.saveMaterial && listViewMat.Items.Count != 0 && !_salonMode) {
                    fo.util.Export.exportToHTML(stream, listViewMat, tabPageMat.Text);
                }
                if (saveParam.savePlane && this.listViewPlane.Items.Count != 0 && !_salonMode) {
                    fo.util.Export.exportToHTML(stream, this.listViewPlane, this.tabPagePlane.Text);
                }
                if (saveParam.saveEdge && listViewEdge.Items.Count != 0 && !_salonMode) {
                    fo.util.Export.exportToHTML(stream, listViewEdge, tabPageEdge.Text);
                }

                if (_salonMode) {
                    if (saveParam.saveFurniture && listViewFur.Items.Count != 0) {
                        fo.util.Export.exportToHTML(stream, listViewFur, tabPageFur.Text);
                    }
                    if (saveParam.saveBinding && listViewKrep.Items.Count != 0) {
                        fo.util.Export.exportToHTML(stream, listViewKrep, tabPageKrep.Text);
                    }
                }
                else {
                    if (saveParam.saveBinding && listViewKrep.Items.Count != 0) {
                        fo.util.Export.exportToHTML(stream, listViewKrep, tabPageKrep.Text);
                    }
                    if (saveParam.saveFurniture && listViewFur.Items.Count != 0) {
                        fo.util.Export.exportToHTML(stream, listViewFur, tabPageFur.Text);
                    }
                }
                if (saveParam.saveProfile && listViewProf.Items.Count != 0 && !_salonMode) {
                    fo.util.Export.exportToHTML(stream, listViewProf, tabPageProf.Text);
                }
                if (saveParam.saveProfileMat && listViewProfMat.Items.Count != 0 && !_salonMode) {
                    fo.util.Export.exportToHTML(stream, listViewProfMat, tabPageProfMat.Text);
                }
                stream.writeStringCharsAnsi("</BODY></HTML>");
                stream.Flush();
                stream.Close();
                // The file is flushed and closed before the process starts, so the program that
                // prints it reads the complete page.
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.Verb = "Print";
                process.StartInfo.FileName = _htmlname;
                process.Start();
            }
            catch (Exception ex) {
                // This catch also receives exceptions thrown while writing the page, not only from
                // starting the print, and it always tries to open the file afterwards.
                bCAD.traceMessage(ex.Message);
                //если не срабатывает printto для html, то открываем браузер с печатью пользователя
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.Verb = "Open";
                p.StartInfo.FileName = _htmlname;
                p.Start();
            }
        }
        finally {
            // The finally block closes the file on every path, including when writing throws
            // before the first Close.
            if (stream != null) {
                stream.Close();
            }
            stream = null;
        }
    }

    /// <summary>
    /// Sets which context-menu items are enabled for the panel or profile list. By default it uses
    /// the profile list and the profile name and code flags. When the panel tab is selected, it
    /// switches to the panel list and panel flags. Binding insertion is offered only for a single
    /// selected row whose BoardItem wraps an fo.SmpBoard or fo.FigBoard.
    /// </summary>
    private void cMenu_popup(object source, EventArgs e)
    {
        // name option
        bool bName = this.saveParam.profName;
        bool bCode = this.saveParam.profCode;
        ListView lv = this.listViewProf;

        // marked enable
        bool bMarkEnable = false;

        if (this.tabCtrl.SelectedTab == this.tabPageDet) {
            lv = this.listViewDet;
            bName = this.saveParam.korpName;
            bCode = this.saveParam.korpCode;

            if (this.listViewDet.SelectedItems != null
                && this.listViewDet.SelectedItems.Count == 1)
            {
                ListViewItem li = this.listViewDet.SelectedItems[0];
                BoardItem c = li.Tag as BoardItem;
                if (c != null && (c.Item is fo.SmpBoard || c.Item is fo.FigBoard)) {
                    bMarkEnable = true;
                }
            }
        }
        // For example, with 3 rows selected, bl is true: name, code, edit, binding and hole are
        // disabled while show, select and deselect stay enabled. With 0 rows selected, every item
        // is disabled. Salon mode additionally disables edit, binding and hole.
        int n = lv.SelectedItems.Count;
        bool bl = n > 1;
        if (bl) {
            bMarkEnable = false;
        }

        if (n > 0) {
            mnuName.Enabled = bName && !bl;
            mnuCode.Enabled = bCode && !bl;

            mnuShow.Enabled = true;
            mnuSelect.Enabled = true;
            mnuDeselect.Enabled = true;
            mnuEditPanel.Enabled = !bl && !_salonMode;
            mnuPanelBinding.Enabled = bMarkEnable && !_salonMode;
            mnuPanelHole.Enabled = !bl && !_salonMode;
        }
        else {
            mnuName.Enabled = false;
            mnuCode.Enabled = false;

            mnuShow.Enabled = false;
            mnuSelect.Enabled = false;
            mnuDeselect.Enabled = false;
            mnuEditPanel.Enabled = false;
            mnuPanelBinding.Enabled = false;
            mnuPanelHole.Enabled = false;
        }
    }

    /// <summary>
    /// Enables the show, mark and unmark items on every popup, whatever tab or selection is
    /// current.
    /// </summary>
    private void markMenu_Popup(object sender, EventArgs e)
    {
        // Выставить, какие пункты доступны
        TabPage tab = tabCtrl.SelectedTab;
        TabPage tpEd = tabPageEdge;

        this.menuItemShow.Enabled = true;
        this.menuItemMark.Enabled = true;
        this.menuItemUnMark.Enabled = true;
    }

    /// <summary>
    /// With an edit box focused, Escape moves focus back to the current tab's list and clears
    /// code_ch without applying the text. Escape anywhere else closes the form. Return in an edit
    /// box applies the text for the current tab unless the box is red, then moves focus back to the
    /// list in either case.
    /// </summary>
    private void form_keyDown(object source, KeyEventArgs e)
    {
        TabPage page = this.tabCtrl.SelectedTab;
        if (e.KeyData == Keys.Escape) {
            if (this.ActiveControl is TextBox) {
                e.Handled = true;
                if (page == this.tabPageDet) {
                    this.listViewDet.Focus();
                }
                else if (page == this.tabPageProf) {
                    this.listViewProf.Focus();
                }
                else if (page == this.tabPageKrep) {
                    this.listViewKrep.Focus();
                }
                else if (page == this.tabPageFur) {
                    this.tabPageFur.Focus();
                }
                // Resetting code_ch makes the next validation compare against _name unless a code
                // edit sets it again.
                this.code_ch = false;
                return;
            }
            this.Close();
            return;
        }

        if (e.KeyData == Keys.Return && this.ActiveControl is TextBox) {
            TextBox tb = (TextBox)this.ActiveControl;
            // Red is set by edtName_textChanged for empty text or text equal to the value before
            // editing. Such text is not applied, and the key is left unhandled.
            if (tb.BackColor != Color.Red) {
                if (page == this.tabPageDet) {
                    this.setDetCodeName(this.saveParam);
                }
                else if (page == this.tabPageProf) {
                    this.setProfCodeName(this.saveParam);
                }
                else if (page == this.tabPageKrep) {
                    this.setKrepName();
                }
                else if (page == this.tabPageFur) {
                    this.setFurName();
                }
                this.code_ch = false;
                e.Handled = true;
            }

            // установка фокуса после редактирования поля
            if (page == this.tabPageDet) {
                this.listViewDet.Focus();
            }
            else if (page == this.tabPageProf) {
                this.listViewProf.Focus();
            }
            else if (page == this.tabPageKrep) {
                this.listViewKrep.Focus();
            }
            else if (page == this.tabPageFur) {
                this.tabPageFur.Focus();
            }
        }
    }

    /// <summary>
    /// Colours the edit box red when its text is empty or equals the value being edited: _code
    /// during a code edit, otherwise _name. The comparison is ordinal. For example, with _name
    /// "Shelf", typing "Shelf" turns the box red, while "shelf" or "Shelf2" leaves it in the normal
    /// window colour.
    /// </summary>
    private void edtName_textChanged(object source, EventArgs e)
    {
        TextBox tb = source as TextBox;
        if (tb == null) {
            return;
        }

        String strOld = this.code_ch ? this._code : this._name;
        if (String.CompareOrdinal(tb.Text, strOld) == 0 || tb.Text.Length == 0) {
            tb.BackColor = Color.Red;
        }
        else {
            tb.BackColor = SystemColors.Window;
        }
    }

    /// <summary>
    /// Hides whichever control lost focus. When attached to an edit box, moving focus back to a
    /// list after Escape or Return ends the inline edit.
    /// </summary>
    private void edtName_leave(object source, EventArgs e)
    {
        ((Control)source).Hide();
    }

    /// <summary>
    /// On the panel tab, updateBoards is called on every entry of m_board; on any other tab,
    /// updateProfiles is called on every entry of m_profile. ditherParam only selects between these
    /// branches. After either branch, bCAD.fixState(0) runs and a success message is shown, even
    /// when the chosen array is null.
    /// </summary>
    private void mnuSend_click(object source, EventArgs e)
    {
        int ditherParam = this.tabCtrl.SelectedTab == tabPageDet ? 0 : 2;
        if (ditherParam == 0) {
            if (this.m_board != null) {
                for (int i = 0; i < this.m_board.Length; i++) {
                    this.m_board[i].updateBoards();
                }
            }
        }
        else {
            if (this.m_profile != null) {
                for (int i = 0; i < this.m_profile.Length; i++) {
                    this.m_profile[i].updateProfiles();
                }
            }
        }
    bCAD.fixState(0);
        MessageBox.Show(this,
            foStrings.ID_OP_SUC,
            foStrings.ID_RENAMING);
    }

    /// <summary>
    /// setDataToExcel runs only if testExcelData returns true.
    /// </summary>
    private void butExcel_click(object source, EventArgs e)
    {
        if (!this.testExcelData()) {
            return;
        }
        this.setDataToExcel();
    }

    /// <summary>
    /// Asks for a file, appends .mdb unless the name already ends exactly in ".mdb", and writes it
    /// with saveAccessFile.
    /// </summary>
    private void butAccess_click(object source, EventArgs e)
    {
        fo.FileSelector fileSelector = new fo.FileSelector(
                this.m_projectName,
                String.Empty,
                foStrings.ID_MDB_SAVE,
                10,
                false);
        String fileName = fileSelector.SelectFile();
        this.Activate(); // Для восстановления активности окна после закрытия диалога выбора файла

        if (String.IsNullOrEmpty(fileName)) {
            return;
        }

        if (Path.GetExtension(fileName) == null
            || !Path.GetExtension(fileName).Equals(".mdb"))
        {
            fileName += ".mdb";
        }

        this.saveAccessFile(fileName);
    }

    /// <summary>
    /// Asks for a file but passes a directory to saveDBF_Dir. Any extension is cut off and a
    /// backslash appended. For example, "C:\out\rep.dbf" becomes "C:\out\rep\", and "C:\out\rep"
    /// becomes "C:\out\rep\".
    /// </summary>
    private void butDBF_click(object source, EventArgs e)
    {
        fo.FileSelector fileSelector = new fo.FileSelector(
                    this.m_projectName,
                    String.Empty,
                    foStrings.ID_DBF_SAVE,
                    11,
                    false);
        String fileName = fileSelector.SelectFile();
        this.Activate(); // Для восстановления активности окна после закрытия диалога выбора файла

        if (String.IsNullOrEmpty(fileName)) {
            return;
        }

        String ext = Path.GetExtension(fileName);
        if (ext != null) {
            fileName = fileName.Substring(0, fileName.Length - ext.Length);
        }

        fileName += "\\";

        this.saveDBF_Dir(fileName);

    }

    /// <summary>
    /// Runs on every close, including butClose, mnuPanelBinding and Escape, so the window size is
    /// saved whichever way the form closes.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        this.writeWindowSize();
        base.OnFormClosing(e);
    }

    /// <summary>
    /// Edits the selected panels on the panel tab and profiles on any other tab, then re-sorts and
    /// refills that tab. The context menu calling this handler is set up for the panel or profile
    /// list.
    /// </summary>
    private void mnuEditPanel_click(object source, EventArgs e)
    {
        if (this.tabCtrl.SelectedTab == this.tabPageDet) {
            editBoards();
            sortListView(sortCol_listViewDet, sortDir_listViewDet, m_board, createVisibleKorpArray());
            fillDetTab(false);
        }
        else {
            editProfiles();
            sortListView(sortCol_listViewProf, sortDir_listViewProf, m_profile, createVisibleProfileArray());
            fillProfTab(false);
        }
    }

    /// <summary>
    /// Runs boardsHole only on the panel tab with exactly one panel selected; otherwise it does
    /// nothing.
    /// </summary>
    private void mnuPanelHole_click(object source, EventArgs e)
    {
        if (this.tabCtrl.SelectedTab != this.tabPageDet) {
            return;
        }

        if (this.listViewDet.SelectedItems == null || this.listViewDet.SelectedItems.Count != 1) {
            return;
        }
        this.boardsHole();
    }

    /// <summary>
    /// Rebuilds the binding objects through a fresh object creator, using the current visibility
    /// type, then refills both the furniture and binding tabs, since both show data built here.
    /// </summary>
    public void UpdateBinding()
    {
        fo.util.ObjectCreator oc = getBindingObjectCreator();
        oc.createObjects(getObjectCreatorVisType(), true);
        createBindingObjects(oc);
        fillFurTab(false);
        fillBindingTab(false);
    }

    /// <summary>
    /// Does not insert a binding itself. It sets DialogResult to OK and State to
    /// InsertBindingState, then closes, so the caller can start the insertion from that state.
    /// </summary>
    private void mnuPanelBinding_click(object source, EventArgs e)
    {
        if (this.tabCtrl.SelectedTab != this.tabPageDet) {
            return;
        }

        this.DialogResult = DialogResult.OK;
        this.State = MainFormState.InsertBindingState;
        this.Close();
    }

    /// <summary>
    /// Each tab page's Tag holds its list view; tabs without one are ignored. The object IDs of
    /// every selected report item are gathered into ObjSelected. The form is hidden rather than
    /// closed, with the view state set, so the caller can show those objects and then bring the
    /// form back. If no IDs are found, nothing happens.
    /// </summary>
    private void mnuShow_click(object source, EventArgs e)
    {
        TabPage tp = this.tabCtrl.SelectedTab;
        ListView lv = tp.Tag as ListView;
        if (lv == null) {
            return;
        }
        List<int> objId_lst = new List<int>();
        for (int i = 0; i < lv.SelectedItems.Count; i++) {
            ListViewItem lvi = lv.SelectedItems[i];
            ReportItem ri = lvi.Tag as ReportItem;
            if (ri != null) {
                objId_lst.AddRange(ri._objectID);
            }
        }
        if (objId_lst.Count > 0) {
            this.ObjSelected = objId_lst;
            m_state = MainFormState.ViewBCAD_State;
            this.Hide();
        }
    }

    /// <summary>
    /// Adds the object IDs of the selected rows on the current tab to markedID, skipping IDs
    /// already present. The list keeps its contents between calls; only mnuDeselect_click clears
    /// it. For example, markedID {4} with a selection carrying IDs {4, 7, 7} becomes {4, 7}.
    /// </summary>
    private void collectMarkedID()
    {
        TabPage tp = this.tabCtrl.SelectedTab;
        ListView lv = tp.Tag as ListView;
        if (lv == null) {
            return;
        }

        if (markedID == null) {
            markedID = new List<int>();
        }

        for (int i = 0; i < lv.SelectedItems.Count; i++) {
            List<int> objId_lst = new List<int>();
            if (lv != null) {
                ListViewItem lvi = lv.SelectedItems[i];
                ReportItem ri = lvi.Tag as ReportItem;
                if (ri != null) {
                    objId_lst.AddRange(ri._objectID);
                }
            }
            if (objId_lst.Count > 0) {
                for (int j = 0; j < objId_lst.Count; j++) {
                    if (!markedID.Contains(objId_lst[j])) {
                        markedID.Add(objId_lst[j]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reading this property adds the current selection to markedID before returning the list
    /// itself, not a copy.
    /// </summary>
    public List<int> MarkedID
    {
        get {
            this.collectMarkedID();
            return markedID;
        }
    }

    /// <summary>
    /// Marks every ID gathered so far, including IDs collected from earlier selections that were
    /// not deselected.
    /// </summary>
    private void mnuSelect_click(object source, EventArgs e)
    {
        this.collectMarkedID();
        bCAD.addToMarked(this.markedID, true);
    }

    /// <summary>
    /// After removing the marks, the list is emptied so the next collection starts fresh.
    /// </summary>
    private void mnuDeselect_click(object source, EventArgs e)
    {
        this.collectMarkedID();
        bCAD.remFromMarked(this.markedID, true);
        this.markedID.Clear();

    }

    /// <summary>
    /// Clicks on column 0 are ignored. The stored previous column and the clicked column are both
    /// passed to sortListView, and the stored column is updated only after the call. The direction
    /// field is passed by ref so the sort can change it. The same pattern is used for every list
    /// below.
    /// </summary>
    private void listViewDet_columnClick(object source, ColumnClickEventArgs e)
    {
        if (e.Column == 0) {
            return;
        }
        this.sortListView(this.listViewDet,
            this.sortCol_listViewDet,
            e.Column,
            ref this.sortDir_listViewDet,
            this.m_board, createVisibleKorpArray());
        this.sortCol_listViewDet = e.Column;
        this.fillDetTab(false);
    }

    private void listViewMat_columnClick(object source, ColumnClickEventArgs e)
    {
        if (e.Column == 0) {
            return;
        }
        this.sortListView(this.listViewMat,
            this.sortCol_listViewMat,
            e.Column,
            ref this.sortDir_listViewMat,
            this.m_coreMat, createVisibleMaterialArray());
        this.sortCol_listViewMat = e.Column;
        this.fillMatTab(false);
    }

    private void listViewPlane_columnClick(object source, ColumnClickEventArgs e)
    {
        if (e.Column == 0) {
            return;
        }
        this.sortListView(
            this.listViewPlane,
            this.sortCol_listViewPlane,
            e.Column,
            ref this.sortDir_listViewPlane,
            this.m_planeMat, createVisiblePlaneArray());
        this.sortCol_listViewPlane = e.Column;
        this.fillPlaneTab(false);
    }

    private void listViewEdge_columnClick(object source, ColumnClickEventArgs e)
    {
        if (e.Column == 0) {
            return;
        }
        this.sortListView(this.listViewEdge,
            this.sortCol_listViewEdge,
            e.Column,
            ref this.sortDir_listViewEdge,
            this.m_edgeMat, createVisibleEdgeArray());
        this.sortCol_listViewEdge = e.Column;
        this.fillEdgeTab(false);
    }

    private void listViewKrep_columnClick(object source, ColumnClickEventArgs e)
    {
        if (e.Column == 0) {
            return;
        }
        this.sortListView(this.listViewKrep,
            this.sortCol_listViewKrep,
            e.Column,
            ref this.sortDir_listViewKrep,
            this.m_bnd, createVisibleBindingArray());
        this.sortCol_listViewKrep = e.Column;
        this.fillBindingTab(false);
    }

    private void listViewFur_columnClick(object source, ColumnClickEventArgs e)
    {
        if (e.Column == 0) {
            return;
        }
        // The same visibility array is used for both sorts so the accessory and furniture arrays
        // are ordered by the same column.
        bool[] vis = createVisibleFurnitureArray();
        // The accessory sort receives a copy of the direction, so any change it makes is
        // discarded. Only the _furniture sort updates sortDir_listViewFur, and both sorts start
        // from the same direction value.
        int sortedIndex = sortDir_listViewFur;
        this.sortListView(this.listViewFur,
            this.sortCol_listViewFur,
            e.Column,
            ref sortedIndex,
            this.m_accessorie, vis);

        this.sortListView(this.listViewFur,
            this.sortCol_listViewFur,
            e.Column,
            ref this.sortDir_listViewFur,
            this._furniture, vis);
        this.sortCol_listViewFur = e.Column;
        this.fillFurTab(false);
    }

    private void listViewProf_columnClick(object source, ColumnClickEventArgs e)
    {
        if (e.Column == 0) {
            return;
        }
        this.sortListView(this.listViewProf,
            this.sortCol_listViewProf,
            e.Column,
            ref this.sortDir_listViewProf,
            this.m_profile, createVisibleProfileArray());
        this.sortCol_listViewProf = e.Column;
        this.fillProfTab(false);
    }

    private void listViewProfMat_columnClick(object source, ColumnClickEventArgs e)
    {
        if (e.Column == 0) {
            return;
        }
        this.sortListView(this.listViewProfMat,
            this.sortCol_listViewProfMat,
            e.Column,
            ref this.sortDir_listViewProfMat,
            this.m_profileMat, createVisibleProfileMatArray());
        this.sortCol_listViewProfMat = e.Column;
        this.fillProfMatTab(false);
    }

    /// <summary>
    /// Finds the display column of the code field. col starts at 1 and is increased for each
    /// visible field up to and including execIndex. For example, with vis {T, F, T, T} and
    /// execIndex 2: i=0 gives col 2, i=1 leaves it at 2, and i=2 gives col 3 and stops. If showEdit
    /// returns non-null, the box text is recorded as _code and code_ch is set, so
    /// edtName_textChanged compares against the code.
    /// </summary>
    private void mnuCode_click(object source, EventArgs e)
    {
        bool det = (this.tabCtrl.SelectedTab == this.tabPageDet);
        ListView lv = det ? this.listViewDet : this.listViewProf;
        TextBox tb = det ? this.edtName : this.edtNameP;
        bool[] vis = det ? createVisibleKorpArray() : createVisibleProfileArray();
        int execIndex = det ? saveParam.korpCodeIndex : saveParam.profCodeIndex;
        int col = 1;
        for (int i = 0; i < vis.Length; i++) {
            if (vis[i]) {
                col++;
            }
            if (i == execIndex) {
                break;
            }
        }
        if (showEdit(lv, col, tb, null) != null) {
            this._code = tb.Text;
            this.code_ch = true;
        }
    }

    /// <summary>
    /// Uses the same column calculation as mnuCode_click but with the name field index. It records
    /// the text as _name and clears code_ch, so validation compares against the name.
    /// </summary>
    private void mnuName_click(object source, EventArgs e)
    {
        bool det = (this.tabCtrl.SelectedTab == this.tabPageDet);
        ListView lv = det ? this.listViewDet : this.listViewProf;
        TextBox tb = det ? this.edtName : this.edtNameP;
        bool[] vis = det ? createVisibleKorpArray() : createVisibleProfileArray();
        int execIndex = det ? saveParam.korpNameIndex : saveParam.profNameIndex;
        int col = 1;
        for (int i = 0; i < vis.Length; i++) {
            if (vis[i]) {
                col++;
            }
            if (i == execIndex) {
                break;
            }
        }
        if (showEdit(lv, col, tb, null) != null) {
            this._name = tb.Text;
            this.code_ch = false;
        }
    }

    /// <summary>
    /// Renames in the binding or furniture list. col starts at 0 and showEdit receives col + 1,
    /// which gives the same column offset as mnuCode_click. The box is seeded with the name of the
    /// first selected item, or an empty string when nothing is selected.
    /// </summary>
    private void mnuRename_click(object source, EventArgs e)
    {
        bool bnd = (this.tabCtrl.SelectedTab == this.tabPageKrep);
        ListView lv = bnd ? this.listViewKrep : this.listViewFur;
        TextBox tb = bnd ? this.edtBndName : this.edtFurName;
        bool[] vis = bnd ? createVisibleBindingArray() : createVisibleFurnitureArray();
        int execIndex = bnd ? saveParam.bindingNameIndex : saveParam.furnitureNameIndex;
        int col = 0;
        int i;
        for (i = 0; i < vis.Length; i++) {
            if (vis[i]) {
                col++;
            }
            if (i == execIndex) {
                break;
            }
        }
        String name = String.Empty;
        List<ReportItem> items = getListSelectetItems(lv);
        if (items.Count > 0) {
            name = items[0].Name;
        }

        if (showEdit(lv, col + 1, tb, name) != null) {
            this._name = tb.Text;
            this.code_ch = false;
        }
    }

    /// <summary>
    /// Shows the add item that matches the tab. Delete, rename and count need the first selected
    /// row to have text, and rename and count also need a single selection. Show, select and
    /// deselect additionally need the first item to have at least one object ID, with the first ID
    /// not negative.
    /// </summary>
    private void addMenu_popup(object source, EventArgs e)
    {
        bool bnd = (this.tabCtrl.SelectedTab == this.tabPageKrep);
        ListView lv = bnd ? this.listViewKrep : this.listViewFur;
        bool remOp = false;
        int n = lv.SelectedItems.Count;
        if (n > 0) {
            remOp = !String.IsNullOrEmpty(lv.SelectedItems[0].Text);
        }
        bool bl = n > 1;
        mnuAdd.Visible = bnd;
        mnuAddFur.Visible = !bnd;
        mnuAdd.Enabled = true;

        mnuFurFromBank.Enabled = true;
        mnuDelete.Enabled = remOp;
        mnuRename.Enabled = remOp && !bl;
        mnuCount.Enabled = remOp && !bl;

        List<ReportItem> items = getListSelectetItems(lv);
        if (items.Count > 0) {
            List<int> list_Id = items[0].ObjectsID;
            if (list_Id == null || list_Id.Count == 0 || list_Id[0] < 0) {
                remOp = false;
            }
        }
        mnuShowFur.Enabled = remOp;
        mnuSelectFur.Enabled = remOp;
        mnuDeselectFur.Enabled = remOp;
    }

    /// <summary>
    /// The binding tab adds a binding; any other tab goes to addFurnitureAnother. Adding from the
    /// bank is handled separately by mnuFurFromBank_click.
    /// </summary>
    private void mnuAdd_click(object source, EventArgs e)
    {
        if (this.tabCtrl.SelectedTab == this.tabPageKrep) {
            this.addBinding();
            return;
        }
        this.addFurnitureAnother();
    }

    private void mnuFurFromBank_click(object source, EventArgs e)
    {
        this.addFurniture();
    }

    /// <summary>
    /// Edits the count of the first selected binding or furniture item in a reusable value dialog
    /// that is created on first use. Which count is shown depends on the array the item came from,
    /// found by comparing list_ptr by reference. Bindings, furniture and modified furniture use
    /// BindingCount, and accessories use AccessorieCount.
    /// </summary>
    private void mnuCount_click(object source, EventArgs e)
    {
        if (m_valForm == null) {
            m_valForm = new fo.ui.ValueForm();
        }
        this.setChildFormLocation(m_valForm);

        bool bnd = (tabCtrl.SelectedTab == tabPageKrep);
        ListView lv = bnd ? listViewKrep : listViewFur;
        List<ReportItem> items = getListSelectetItems(lv);
        if (items.Count == 0) {
            return;
        }
        ReportItem ritem = items[0];
        BindingItem bi = ritem as BindingItem;
        AccessorieItem ai = ritem as AccessorieItem;
        if (ritem.list_ptr == this.m_bnd || ritem.list_ptr == this._furniture
            || ritem.list_ptr == this._modFurniture)
        {
            m_valForm.setValue(bi.BindingCount, PIECE);
        }
        else if (ritem.list_ptr == this.m_accessorie) {
            m_valForm.setValue(ai.AccessorieCount, PIECE);
        }

        if (m_valForm.ShowDialog(this) == DialogResult.OK) {
            // The cast to int drops any fraction, so 2.7 becomes 2 and 0.4 becomes 0. A result of
            // 0 is handled as a delete through mnuDelete_click instead of setting the count.
            int value = (int)m_valForm.Value;
            if (value == 0) {
                this.mnuDelete_click(source, e);
                return;
            }
            // A binding count change re-sorts m_bnd and refills only the binding tab, then
            // returns. Furniture and accessory changes fall through, re-sort the item's own array
            // and refill the furniture tab.
            if (ritem.list_ptr == m_bnd) {
                bi.setBindingCount(value, saveParam);
                this.sortListView(sortCol_listViewKrep, sortDir_listViewKrep, m_bnd, createVisibleBindingArray());
                fillBindingTab(false);
                return;
            }
            if (ritem.list_ptr == _furniture || ritem.list_ptr == _modFurniture) {
                bi.setBindingCount(value, saveParam);
            }
            else if (ritem.list_ptr == m_accessorie) {
                ai.setAccessorieCount(value, saveParam);
            }
            sortListView(sortCol_listViewFur, sortDir_listViewFur, ritem.list_ptr, createVisibleFurnitureArray());
            fillFurTab(false);
        }
    }
}
}
