/*
 * Lets the user pick an Excel workbook, choose one of its worksheets, set the one-letter columns
 * holding name, code and price, and set the first data row. These settings go to ProgressForm,
 * either for a preview shown in PreviewForm or for the apply step. One Excel instance is created
 * on first use and kept until the form closes. Each newly attached file closes the workbook opened
 * before it. Control enabling runs through setExcelControlEnabled, setEditEnabled and
 * setApplyButEnabled, so Apply stays off until a workbook loads and at least one bank and one
 * match key are chosen. Column letters, flags and the first row are loaded from
 * ImportPriceSettings at start and saved back on each Apply.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using drarebex.sys;
using _Office;


namespace CyteRel.Plugins.Furniture.ImportPrice {

    /// <summary>
    /// Settings bundle handed to ProgressForm for both preview and apply. One instance is reused
    /// for the life of the form, so a field set by only one path keeps its last value. Preview
    /// alone sets lv; apply alone sets the update flags.
    /// </summary>
    public class HelperData {
        /// <summary>
        /// Target list view of a fresh PreviewForm, passed to ProgressForm.createPreview.
        /// </summary>
        internal ListView lv;
        /// <summary>
        /// The worksheet selected in the list box when the button was pressed.
        /// </summary>
        internal SheetObject obj;
        internal Worksheets sheets;
        /// <summary>
        /// At preview or apply time this is never below the selected sheet's StartRow, because both
        /// handlers re-run the selection handler first.
        /// </summary>
        internal int startIdx;
        /// <summary>
        /// Count of columns before the sheet's used range, taken from SheetObject.AddColumn.
        /// </summary>
        internal int addColumn;
        internal bool useCode;
        internal bool useName;
        /// <summary>
        /// Column letters for code, name and price; each is one upper-case character from a
        /// MaxLength-1 edit box.
        /// </summary>
        internal char code;
        internal char name;
        internal char price;
        internal Hashtable excelHashTbl;
        internal bool updateMaterial;
        internal bool updateBinding;
        /// <summary>
        /// Read once in init and written back only by the Save button.
        /// </summary>
        internal fo.util.MatBankData bankData;
    }

    public class ImportPriceForm : System.Windows.Forms.Form {
        private string m_fileName;
        /// <summary>
        /// Created on first need by createExcelInstance, reused for every attached file and closed
        /// in OnClosing.
        /// </summary>
        private Excel m_excel = null;
        private Worksheets m_sheets = null;
        /// <summary>
        /// The workbook currently open; it is closed before another one is opened.
        /// </summary>
        private Workbook m_wb = null;
        /// <summary>
        /// Column letters as last confirmed in the edit boxes; an edit box left empty gets its
        /// stored letter back.
        /// </summary>
        private char m_nameIdx;
        private char m_codeIdx;
        private char m_priceIdx;
        /// <summary>
        /// Only ever replaced by a positive value, either typed by the user or taken from a sheet's
        /// used range.
        /// </summary>
        private int _startRow;
        private int _addColumn;
        private Helper m_hlp;
        /// <summary>
        /// One instance is reused for every preview and apply.
        /// </summary>
        private HelperData m_data;
        private ToolTip toolTip;
        internal Button btnApply;
        internal Button butExit;
        internal GroupBox groupBox1;

        internal CheckBox chkMaterial;
        internal CheckBox chkBinding;

        internal GroupBox groupBox2;
        internal Label lblFileName;
        internal Button butSelFile;

        internal Label lblFileCap;
        internal Label lblWrkZone;
        internal ListBox listBoxZones;

        internal CheckBox chkName;
        internal Label lblPrice;
        internal CheckBox chkCode;
        internal Label lblFirstRow;
        internal TextBox edtFirstRow;
        internal Button butPreview;

        internal Label lblCol;
        internal TextBox edtName;
        internal TextBox edtCode;
        internal TextBox edtPrice;
        internal Label lblField;
        internal Button butSave;
        private IContainer components;

        /// <summary>
        /// Compared case-insensitively in validExtension.
        /// </summary>
        private string extExcelFiles = ".xls";
        private string extExcelXMLFiles = ".xlsx";
        
        public ImportPriceForm() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent because it reads and sets the designer-created
            // controls.
            init();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            
            if (disposing && (components != null)) {                
                components.Dispose();
            }
        }

        private void init() {
            // Disabled first so the sheet, column and preview controls stay off until a workbook
            // opens.
            setExcelControlEnabled(false);
            m_fileName = null;
            m_excel = null;
            m_sheets = null;
            m_wb = null;

            lblFileName.Text = string.Empty;

            m_nameIdx = ImportPriceSettings.Default.NameId;
            m_codeIdx = ImportPriceSettings.Default.CodeId;
            m_priceIdx = ImportPriceSettings.Default.PriceId;
            chkMaterial.Checked = ImportPriceSettings.Default.Material;
            chkBinding.Checked = ImportPriceSettings.Default.Binding;
            chkName.Checked = ImportPriceSettings.Default.Name;
            chkCode.Checked = ImportPriceSettings.Default.Code;
            _startRow = ImportPriceSettings.Default.FirstRow;
            // Copies the loaded letters and row into the edit boxes only after the fields above
            // are set.
            setInitialControlState();

            m_hlp = new Helper();
            m_data = new HelperData();
            // Bank data is loaded once here and written back only by butSave_click.
            fo.util.MatBankData tt = new fo.util.MatBankData();
            tt.readData();
            m_data.bankData = tt;
        }
        private bool validExtension(string fileName) {
            // Matching is case-insensitive: "PRICE.XLS" and "a.xlsx" pass, while "a.xlsm" or a
            // name with no extension fails.
            string ext = Path.GetExtension(fileName);
            bool valid = ext.ToUpper().Equals(extExcelFiles.ToUpper()) || ext.ToUpper().Equals(extExcelXMLFiles.ToUpper());
            return valid;
        }
        private void setInitialControlState() {
            edtName.Text = m_nameIdx.ToString();
            edtCode.Text = m_codeIdx.ToString();
            edtPrice.Text = m_priceIdx.ToString();
            edtFirstRow.Text = _startRow.ToString();
        }
        /// <summary>
        /// Turns on or off every control that needs an open workbook; Apply is re-evaluated last
        /// because it reads chkName.Enabled.
        /// </summary>
        private void setExcelControlEnabled(bool val) {
            lblWrkZone.Enabled = val;
            listBoxZones.Enabled = val;
            lblField.Enabled = val;
            lblCol.Enabled = val;
            
            chkName.Enabled = val;
            // Name and code boxes are enabled only when their checkbox is also ticked; price has
            // no checkbox, so it follows val alone.
            setEditEnabled(edtName, val, chkName);
            
            chkCode.Enabled = val;
            setEditEnabled(edtCode, val, chkCode);
            
            lblPrice.Enabled = val;
            setEditEnabled(edtPrice, val, null);

            lblFirstRow.Enabled = val;
            edtFirstRow.Enabled = val;

            butPreview.Enabled = val;

            setApplyButEnabled();
        }
        /// <summary>
        /// With val true and chBox unchecked the box is disabled and gets the Control background,
        /// so its grey look matches its state.
        /// </summary>
        private void setEditEnabled(TextBox edt, bool val, CheckBox chBox) {
            bool newVal = val;
            if (chBox != null) {
                newVal &= chBox.Checked;
            }
            edt.Enabled = newVal;
            edt.BackColor = newVal ? SystemColors.Window : SystemColors.Control;
        }
        /// <summary>
        /// On failure m_excel stays null, the workbook controls are disabled and the message is
        /// shown; prepareForImport then stops.
        /// </summary>
        private bool createExcelInstance() {
            bool ok = false;
            try {
                m_excel = new Excel();
                ok = true;
            } catch (Exception exc) {
                m_excel = null;
                setExcelControlEnabled(false);
                MessageBox.Show(this, "createExcelInstance " + exc.Message, Text);
            }
            return ok;

        }
        private void setApplyButEnabled() {
            // Apply needs at least one bank, at least one match key, and chkName enabled, which
            // holds only while workbook controls are on. With Material and Code ticked and a
            // workbook loaded it is enabled; the same ticks with no workbook leave it disabled.
            bool val = chkBinding.Checked || chkMaterial.Checked;
            val &= (chkName.Checked || chkCode.Checked) & chkName.Enabled;
            btnApply.Enabled = val;
        }
        private bool openDocument()
        {
            bool ok = false;
            try {
                // Closes the earlier workbook so only one is held open at a time.
                if (m_wb != null)
                {
                    m_wb.Close();
                }
                m_wb = m_excel.Workbooks.Open(m_fileName);
                ok = true;
            } catch (Exception exc) {
                // Cleared so a later call does not try to close a workbook that failed to open.
                m_wb = null;
			    MessageBox.Show(this, exc.Message, Text);
                setExcelControlEnabled(false);
            }
            return ok;
        }
        /// <summary>
        /// Opens m_fileName, lists each worksheet as a SheetObject and selects the first one.
        /// </summary>
        private void prepareForImport() {
            try {
                // Excel is created only when none exists yet; later files reuse it.
                if (m_excel == null && !createExcelInstance()) {
                    return;
                }
                if (!openDocument()) {
                    return;
                }

                listBoxZones.BeginUpdate();
                listBoxZones.Items.Clear();
                SheetObject wz;
                int num = 1;
                m_sheets = m_wb.Worksheets;
                int si = m_sheets.Count;
                // getWorksheet takes num = i + 1, so sheets are indexed from 1 here; a workbook
                // with 3 sheets is read at 1, 2 and 3.
                for (int i = 0; i < si; i++) {
                	num = i + 1;
                    Worksheet sheet = m_sheets.getWorksheet(num);
                    wz = new SheetObject(sheet);
                    listBoxZones.Items.Add(wz);
                }
                setExcelControlEnabled(true);
                listBoxZones.EndUpdate();
                // Setting SelectedIndex raises listBoxZones_SelectedIndexChanged, which updates
                // _startRow and _addColumn for the first sheet.
                if (listBoxZones.Items.Count > 0) {
                    listBoxZones.SelectedIndex = 0;
                }
            } catch (Exception exc) {
				baseDir.traceErrorMessage(exc);
				MessageBox.Show(this, "prepareForImport " + exc.Message, this.Text);
            }
        }

        /// <summary>
        /// Shared by the file selector and drag-and-drop.
        /// </summary>
        private void AttachFile(string fileName) {
            m_fileName = fileName;
            lblFileName.Text = m_fileName;
            prepareForImport();
        }

        private void butSelFile_click(object source, System.EventArgs e) {
            string sFilter = string.Empty;
            string sFileName = string.Empty;
            fo.FileSelector selector = new fo.FileSelector(sFileName, string.Empty, sFilter, 14, true);
            string fileName = selector.SelectFile();
            Activate();
            // A null or empty result means nothing was chosen, and the current workbook stays
            // attached.
            if (string.IsNullOrEmpty(fileName)) {
                return;
            }
            AttachFile(fileName);
        }

        /// <summary>
        /// Called by the list box, and directly with null arguments from preview and apply to
        /// re-sync with the selection. The start row is only raised: with _startRow 1 and a used
        /// range starting at row 3 it becomes 3, while _startRow 5 stays 5. _addColumn is always
        /// replaced.
        /// </summary>
        private void listBoxZones_SelectedIndexChanged(object source, System.EventArgs e) {
            SheetObject sheet = (SheetObject)listBoxZones.SelectedItem;
            if (sheet == null) {
                return;
            }
            if (_startRow < sheet.StartRow) {
                _startRow = sheet.StartRow;
                edtFirstRow.Text = _startRow.ToString();
            }
            _addColumn = sheet.AddColumn;
        }

        private void chBoxName_CheckedChanged(object source, System.EventArgs e) {
            setEditEnabled(edtName, true, chkName);
            setApplyButEnabled();
        }

        private void chBoxCode_CheckedChanged(object source, System.EventArgs e) {
            setEditEnabled(edtCode, true, chkCode);
            setApplyButEnabled();
        }

        /// <summary>
        /// Closes the Excel instance, if one was created, before the form closes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (m_excel != null) {
                m_excel.Close();
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Handles Leave for all three column boxes. Empty text restores the stored letter;
        /// otherwise the first character is stored, e.g. typing "c" shows and stores 'C' because
        /// the boxes upper-case input.
        /// </summary>
        private void edtChar_leave(object source, System.EventArgs e) {
            TextBox edt = (TextBox)source;
            string val = edt.Text.Trim();
            if (val.Length == 0) {
                if (edt == edtName) {
                    edtName.Text = m_nameIdx.ToString();
                } else if (edt == edtCode) {
                    edtCode.Text = m_codeIdx.ToString();
                } else if (edt == edtPrice) {
                    edtPrice.Text = m_priceIdx.ToString();
                }
            } else {
                if (edt == edtName) {
                    m_nameIdx = val[0];
                } else if (edt == edtCode) {
                    m_codeIdx = val[0];
                } else if (edt == edtPrice) {
                    m_priceIdx = val[0];
                }
            }
        }

        /// <summary>
        /// Only a positive integer replaces _startRow. Input such as "abc", "0" or "-2" keeps the
        /// old value, e.g. 5, and the box is rewritten with it.
        /// </summary>
        private void edtFirstRow_leave(object source, System.EventArgs e) {
            TextBox edt = (TextBox)source;
            try {
                int val = System.Convert.ToInt32(edt.Text);
                if (val > 0) {
                    _startRow = val;
                }
            } catch (Exception) {
                //ignore
            }
            edtFirstRow.Text = _startRow.ToString();
        }

        private void chBoxImpData_checkedChanged(object source, System.EventArgs e) {
            setApplyButEnabled();
        }

        /// <summary>
        /// Refreshes the selection, fills m_data, passes it to ProgressForm.createPreview and shows
        /// the progress dialog, then shows the preview dialog.
        /// </summary>
        private void butPreview_click(object source, System.EventArgs e) {
            PreviewForm prv = new PreviewForm();
            ProgressForm frm = new ProgressForm();
            listBoxZones_SelectedIndexChanged(null, System.EventArgs.Empty);
            m_data.lv = prv.listViewData;
            m_data.obj = (SheetObject)listBoxZones.SelectedItem;
            m_data.sheets = m_sheets;
            m_data.startIdx = _startRow;
            m_data.addColumn = _addColumn;
            m_data.useCode = chkCode.Checked;
            m_data.useName = chkName.Checked;
            m_data.code = m_codeIdx;
            m_data.name = m_nameIdx;
            m_data.price = m_priceIdx;
            frm.createPreview(m_hlp, m_data);
            frm.ShowDialog(this);

            prv.listViewData.AutoArrange = true;
            prv.ShowDialog(this);
        }

        /// <summary>
        /// Sends the same settings as preview plus the two bank flags.
        /// </summary>
        private void butApply_click(object source, System.EventArgs e) {
            ProgressForm frm = new ProgressForm();
            // Same refresh as in preview.
            listBoxZones_SelectedIndexChanged(null, System.EventArgs.Empty);
            m_data.obj = (SheetObject)listBoxZones.SelectedItem;
            m_data.sheets = m_sheets;
            m_data.startIdx = _startRow;
            m_data.addColumn = _addColumn;
            m_data.useCode = chkCode.Checked;
            m_data.useName = chkName.Checked;
            m_data.code = m_codeIdx;
            m_data.name = m_nameIdx;
            m_data.price = m_priceIdx;
            m_data.updateMaterial = chkMaterial.Checked;
            m_data.updateBinding = chkBinding.Checked;
            frm.updatePrice(m_hlp, m_data);

            // Settings are persisted only here, after updatePrice is called and before the
            // progress dialog shows; changes made without applying are not kept for the next
            // start.
            ImportPriceSettings.Default.NameId = m_nameIdx;
            ImportPriceSettings.Default.CodeId = m_codeIdx;
            ImportPriceSettings.Default.PriceId = m_priceIdx;
            ImportPriceSettings.Default.Material = chkMaterial.Checked;
            ImportPriceSettings.Default.Binding = chkBinding.Checked;
            ImportPriceSettings.Default.Name = chkName.Checked;
            ImportPriceSettings.Default.Code = chkCode.Checked;
            ImportPriceSettings.Default.FirstRow = _startRow;
            ImportPriceSettings.Default.Save();

            frm.ShowDialog(this);
        }

        private void butExit_click(object source, System.EventArgs e) {
            Close();
        }

        /// <summary>
        /// Writes back the bank data loaded in init.
        /// </summary>
        private void butSave_click(object source, System.EventArgs e) {
            m_data.bankData.writeData();
        }

        /// <summary>
        /// Only the first dropped path is attached; the existence and extension check is done in
        /// AppForm_Target_dragOver.
        /// </summary>
        private void AppForm_dragDrop(object source, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] dsdAry = (string[])e.Data.GetData(DataFormats.FileDrop);
                AttachFile(dsdAry[0]);
            }
        }

        /// <summary>
        /// Shows a copy cursor only when the first dropped path is an existing file with an
        /// accepted extension; anything else, including non-file data, gets None.
        /// </summary>
        private void AppForm_Target_dragOver(object source, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] dsdAry = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (File.Exists(dsdAry[0]) && validExtension(dsdAry[0])) {
                    e.Effect = DragDropEffects.Copy;
                } else {
                    e.Effect = DragDropEffects.None;
                }
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Builds and lays out the controls, loads the button images from resources and wires the
        /// click, checked-changed and leave handlers used above.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            groupBox1 = new GroupBox();
            chkBinding = new CheckBox();
            chkMaterial = new CheckBox();
            groupBox2 = new GroupBox();
            lblField = new Label();
            edtPrice = new TextBox();
            edtCode = new TextBox();
            edtName = new TextBox();
            lblCol = new Label();
            lblPrice = new Label();
            chkCode = new CheckBox();
            chkName = new CheckBox();
            edtFirstRow = new TextBox();
            lblFirstRow = new Label();
            listBoxZones = new ListBox();
            lblWrkZone = new Label();
            lblFileCap = new Label();
            butSelFile = new Button();
            lblFileName = new Label();
            toolTip = new ToolTip(components);
            butSave = new Button();
            butPreview = new Button();
            butExit = new Button();
            btnApply = new Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chkBinding);
            groupBox1.Controls.Add(chkMaterial);
            groupBox1.Location = new Point(8, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(336, 56);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Заносить в банк";
            // 
            // chkBinding
            // 
            chkBinding.Checked = true;
            chkBinding.CheckState = CheckState.Checked;
            chkBinding.Location = new Point(155, 24);
            chkBinding.Name = "chkBinding";
            chkBinding.Size = new Size(175, 26);
            chkBinding.TabIndex = 1;
            chkBinding.Text = "Крепёж и комплектующие";
            chkBinding.CheckedChanged += new EventHandler(chBoxImpData_checkedChanged);
            // 
            // chkMaterial
            // 
            chkMaterial.Checked = true;
            chkMaterial.CheckState = CheckState.Checked;
            chkMaterial.Location = new Point(16, 24);
            chkMaterial.Name = "chkMaterial";
            chkMaterial.Size = new Size(132, 23);
            chkMaterial.TabIndex = 0;
            chkMaterial.Text = "Банк материалов";
            chkMaterial.CheckedChanged += new EventHandler(chBoxImpData_checkedChanged);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(butPreview);
            groupBox2.Controls.Add(lblField);
            groupBox2.Controls.Add(edtPrice);
            groupBox2.Controls.Add(edtCode);
            groupBox2.Controls.Add(edtName);
            groupBox2.Controls.Add(lblCol);
            groupBox2.Controls.Add(lblPrice);
            groupBox2.Controls.Add(chkCode);
            groupBox2.Controls.Add(chkName);
            groupBox2.Controls.Add(edtFirstRow);
            groupBox2.Controls.Add(lblFirstRow);
            groupBox2.Controls.Add(listBoxZones);
            groupBox2.Controls.Add(lblWrkZone);
            groupBox2.Controls.Add(lblFileCap);
            groupBox2.Controls.Add(butSelFile);
            groupBox2.Controls.Add(lblFileName);
            groupBox2.Location = new Point(8, 72);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(336, 224);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Источник новых цен";
            // 
            // lblField
            // 
            lblField.Location = new Point(160, 88);
            lblField.Name = "lblField";
            lblField.Size = new Size(56, 16);
            lblField.TabIndex = 5;
            lblField.Text = "Поле";
            // 
            // edtPrice
            // 
            edtPrice.AcceptsReturn = true;
            edtPrice.CharacterCasing = CharacterCasing.Upper;
            edtPrice.Location = new Point(264, 160);
            edtPrice.MaxLength = 1;
            edtPrice.Name = "edtPrice";
            edtPrice.Size = new Size(56, 21);
            edtPrice.TabIndex = 12;
            edtPrice.Text = "EDIT1";
            edtPrice.Leave += new EventHandler(edtChar_leave);
            // 
            // edtCode
            // 
            edtCode.AcceptsReturn = true;
            edtCode.CharacterCasing = CharacterCasing.Upper;
            edtCode.Location = new Point(264, 136);
            edtCode.MaxLength = 1;
            edtCode.Name = "edtCode";
            edtCode.Size = new Size(56, 21);
            edtCode.TabIndex = 10;
            edtCode.Text = "EDIT1";
            edtCode.Leave += new EventHandler(edtChar_leave);
            // 
            // edtName
            // 
            edtName.AcceptsReturn = true;
            edtName.CharacterCasing = CharacterCasing.Upper;
            edtName.Location = new Point(264, 112);
            edtName.MaxLength = 1;
            edtName.Name = "edtName";
            edtName.Size = new Size(56, 21);
            edtName.TabIndex = 8;
            edtName.Text = "EDIT1";
            edtName.Leave += new EventHandler(edtChar_leave);
            // 
            // lblCol
            // 
            lblCol.Location = new Point(264, 88);
            lblCol.Name = "lblCol";
            lblCol.Size = new Size(56, 16);
            lblCol.TabIndex = 6;
            lblCol.Text = "Столбец";
            // 
            // lblPrice
            // 
            lblPrice.Location = new Point(176, 163);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new Size(48, 16);
            lblPrice.TabIndex = 11;
            lblPrice.Text = "Цена";
            // 
            // chkCode
            // 
            chkCode.Location = new Point(160, 136);
            chkCode.Name = "chkCode";
            chkCode.Size = new Size(82, 16);
            chkCode.TabIndex = 9;
            chkCode.Text = "Код";
            chkCode.CheckedChanged += new EventHandler(chBoxCode_CheckedChanged);
            // 
            // chkName
            // 
            chkName.Location = new Point(160, 112);
            chkName.Name = "chkName";
            chkName.Size = new Size(100, 16);
            chkName.TabIndex = 7;
            chkName.Text = "Название";
            chkName.CheckedChanged += new EventHandler(chBoxName_CheckedChanged);
            // 
            // edtFirstRow
            // 
            edtFirstRow.AcceptsReturn = true;
            edtFirstRow.Location = new Point(112, 192);
            edtFirstRow.Name = "edtFirstRow";
            edtFirstRow.Size = new Size(72, 21);
            edtFirstRow.TabIndex = 14;
            edtFirstRow.Text = "edtFirstRow";
            edtFirstRow.Leave += new EventHandler(edtFirstRow_leave);
            // 
            // lblFirstRow
            // 
            lblFirstRow.Location = new Point(8, 192);
            lblFirstRow.Name = "lblFirstRow";
            lblFirstRow.Size = new Size(104, 16);
            lblFirstRow.TabIndex = 13;
            lblFirstRow.Text = "Первая строка";
            // 
            // listBoxZones
            // 
            listBoxZones.Location = new Point(8, 104);
            listBoxZones.Name = "listBoxZones";
            listBoxZones.Size = new Size(144, 56);
            listBoxZones.TabIndex = 4;
            listBoxZones.SelectedIndexChanged += new EventHandler(listBoxZones_SelectedIndexChanged);
            // 
            // lblWrkZone
            // 
            lblWrkZone.Location = new Point(8, 88);
            lblWrkZone.Name = "lblWrkZone";
            lblWrkZone.Size = new Size(100, 16);
            lblWrkZone.TabIndex = 3;
            lblWrkZone.Text = "Лист Excel";
            // 
            // lblFileCap
            // 
            lblFileCap.Location = new Point(8, 21);
            lblFileCap.Name = "lblFileCap";
            lblFileCap.Size = new Size(40, 16);
            lblFileCap.TabIndex = 0;
            lblFileCap.Text = "Файл:";
            // 
            // butSelFile
            // 
            butSelFile.Image = (Image)Properties.Resources.excel_16;
            butSelFile.Location = new Point(240, 37);
            butSelFile.Name = "butSelFile";
            butSelFile.Size = new Size(88, 32);
            butSelFile.Text = "butSelFile";
            butSelFile.TextImageRelation = TextImageRelation.ImageBeforeText;
            butSelFile.TabIndex = 2;
            butSelFile.Click += new EventHandler(butSelFile_click);
            // 
            // lblFileName
            // 
            lblFileName.BorderStyle = BorderStyle.Fixed3D;
            lblFileName.Location = new Point(8, 37);
            lblFileName.Name = "lblFileName";
            lblFileName.Size = new Size(228, 32);
            lblFileName.TabIndex = 1;
            lblFileName.Text = "label1";
            // 
            // butSave
            // 
            butSave.Image = (Image)Properties.Resources.Save_32x32;
            butSave.Location = new Point(126, 304);
            butSave.Name = "butSave";
            butSave.Size = new Size(110, 40);
            butSave.Text = "Сохранить";
            butSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            butSave.TabIndex = 3;
            toolTip.SetToolTip(butSave, "Сохранить");
            butSave.Click += new EventHandler(butSave_click);
            // 
            // butPreview
            // 
            butPreview.Image = (Image)Properties.Resources.Zoom;
            butPreview.Location = new Point(192, 188);
            butPreview.Name = "butPreview";
            butPreview.Size = new Size(96, 28);
            butPreview.Text = "butPreview";
            butPreview.TextImageRelation = TextImageRelation.ImageBeforeText;
            butPreview.TabIndex = 15;
            butPreview.Click += new EventHandler(butPreview_click);
            // 
            // butExit
            // 
            butExit.Image = (Image)Properties.Resources.Log_Out_32x32;
            butExit.Location = new Point(244, 304);
            butExit.Name = "butExit";
            butExit.Size = new Size(100, 40);
            butExit.Text = "Выход";
            butExit.TextImageRelation = TextImageRelation.ImageBeforeText;
            butExit.TabIndex = 4;
            toolTip.SetToolTip(butExit, "Выход");
            butExit.Click += new EventHandler(butExit_click);
            // 
            // btnApply
            // 
            btnApply.Image = (Image)Properties.Resources.Check_32x32;
            btnApply.Location = new Point(8, 304);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(110, 40);
            btnApply.Text = "Применить";
            btnApply.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnApply.TabIndex = 2;
            toolTip.SetToolTip(btnApply, "Применить");
            btnApply.Click += new EventHandler(butApply_click);
            // 
            // ImportPriceForm
            // 
            AutoScaleBaseSize = new Size(5, 14);
            ClientSize = new Size(352, 360);
            Controls.Add(butSave);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(butExit);
            Controls.Add(btnApply);            
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));            
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportPriceForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Импорт цен";
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);

        }

    }
}
