/*
 * Dialog that exports drawing data through ExportData to an XML file and then starts an external
 * program with that file as its argument. The constructor loads export and execute settings from
 * two registry subkeys under the given key and copies them into the controls. Event handlers write
 * each control change straight back into m_param or m_exec_param, so those objects always hold the
 * current choices. Export copies the project fields, runs ExportData against the chosen file and
 * the template schema, and on success builds a quoted argument string and calls
 * ExecuteParam.Execute before closing. Both settings objects are written back to the registry
 * whenever the form closes, whether or not an export ran.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using CyteRel.bCAD4;
using drarebex.ui;
using Properties = CyteRel.Plugins.Furniture.ExportData.Properties;

namespace CyteRel.Plugins.Furniture.ExportFurData
{
    /// <summary>
    /// Summary description for ExportAndExecuteForm.
    /// </summary>
    public class ExportAndExecuteForm : Form
    {
        private const string APP_PARAM_EXPORT = "ExportParameters";
        private const string APP_PARAM_EXECUTE = "ExecuteParameters";
        /// <summary>
        /// Joined directly after appDir, so appDir is expected without a trailing backslash; for
        /// example "C:\App" gives "C:\App\template\ExportFurData.xsd".
        /// </summary>
        private const string TEMPLATE_DIRECTORY_NAME = "\\template\\";
        private const string TEMPLATE_FILE_NAME = "ExportFurData.xsd";
        /// <summary>
        /// Only an initial value; the constructor always replaces it with the caller's key before
        /// init builds the subkey paths from it.
        /// </summary>
        private string m_AppRegKey = "ExportFurnitureData";
        private string m_templateFileName;
        private string m_AppRegExportKey;
        private string m_AppRegExecuteKey;
        private bCADEditor m_ctxt;
        /// <summary>
        /// Export settings loaded in init, changed by the control handlers, passed to ExportData
        /// and saved again in OnClosing.
        /// </summary>
        private ExportParam m_param;
        /// <summary>
        /// Settings for the program started after export; its parameters string is rebuilt on every
        /// successful export.
        /// </summary>
        private ExecuteParam m_exec_param;

        #region ItemsDesctiption
        [System.Reflection.Obfuscation(Exclude=true)] internal CheckBox chBoxAssembly;
        [System.Reflection.Obfuscation(Exclude=true)] internal Button butExport;
        [System.Reflection.Obfuscation(Exclude=true)] internal Button butExit;
        [System.Reflection.Obfuscation(Exclude=true)] internal GroupBox grBoxObjTypes;
        [System.Reflection.Obfuscation(Exclude=true)] internal RadioButton rButAll;
        [System.Reflection.Obfuscation(Exclude=true)] internal RadioButton rButVis;
        [System.Reflection.Obfuscation(Exclude=true)] internal RadioButton rButSel;
        [System.Reflection.Obfuscation(Exclude=true)] internal OpenFileDialog openFileDialog; 
        [System.Reflection.Obfuscation(Exclude=true)] internal Label label1;
        [System.Reflection.Obfuscation(Exclude=true)] internal Label lbl_bCUT_dir;
        [System.Reflection.Obfuscation(Exclude=true)] internal Label lblFilesDirCap;
        [System.Reflection.Obfuscation(Exclude=true)] internal Label lblFilesDir;
        [System.Reflection.Obfuscation(Exclude=true)] internal Button but_bCUT_dir;
        [System.Reflection.Obfuscation(Exclude=true)] internal Button butFilesDir;
        [System.Reflection.Obfuscation(Exclude=true)] internal SaveFileDialog saveFileDialog;
        [System.Reflection.Obfuscation(Exclude=true)] internal TextBox edtProjName;
        [System.Reflection.Obfuscation(Exclude=true)] internal Label lblProjCode;
        [System.Reflection.Obfuscation(Exclude=true)] internal Label lblProjName;
        [System.Reflection.Obfuscation(Exclude=true)] internal GroupBox grBoxProj;
        [System.Reflection.Obfuscation(Exclude=true)] internal TextBox edtProjCode;
        [System.Reflection.Obfuscation(Exclude=true)] internal GroupBox grpBoxSchemaLocation;
        [System.Reflection.Obfuscation(Exclude=true)] internal RadioButton rbSchemaWithout;
        [System.Reflection.Obfuscation(Exclude=true)] internal RadioButton rbSchemaLocal;
        [System.Reflection.Obfuscation(Exclude=true)] internal RadioButton rbSchemaByApplicationLocation;
        [System.Reflection.Obfuscation(Exclude=true)] internal CheckBox chBoxPartsCSVWrite;
        [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.GroupBox groupBoxAssembleExport;
        [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.CheckBox checkBoxAssembleExport;
        [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblFileName;
        [System.Reflection.Obfuscation(Exclude=true)] public System.Windows.Forms.ComboBox cboAssembleFileName;
        [System.Reflection.Obfuscation(Exclude=true)] internal System.Windows.Forms.CheckBox checkBoxModifiedOnly;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        internal System.ComponentModel.Container components = new System.ComponentModel.Container();
        #endregion

        public ExportAndExecuteForm(bCADEditor ctxt, string AppRegKey, string projName, string appDir)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_ctxt = ctxt;
            m_AppRegKey = AppRegKey;

            // Clears object marking in the editor before any settings are loaded or shown.
            bCAD.objectUnMarkAll();

            m_templateFileName = appDir + TEMPLATE_DIRECTORY_NAME + TEMPLATE_FILE_NAME;
			// Must run after InitializeComponent and after m_AppRegKey is set, because it builds
			// the registry subkeys from that key and fills the created controls.
			init(projName);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose(disposing);
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
        }
		void init(string projName)
		{
            m_AppRegExportKey = m_AppRegKey + "\\" + APP_PARAM_EXPORT;
            m_AppRegExecuteKey = m_AppRegKey + "\\" + APP_PARAM_EXECUTE;
            m_param = ExportParam.fromRegistry(m_AppRegExportKey);
            m_exec_param = ExecuteParam.fromRegistry(m_AppRegExecuteKey);
            // When no display name is stored, the file name part of appFileName is used, so
            // "C:\Tools\app.exe" yields "app.exe".
            if (m_exec_param.appName == null || m_exec_param.appName.Length < 1)
            {
                m_exec_param.appName = Path.GetFileName(m_exec_param.appFileName);
            }
            lbl_bCUT_dir.Text = m_exec_param.appDirectory + "\\";
            lblFilesDir.Text = m_exec_param.directory + "\\";
            
            // ----------      AssembleFileName
            cboAssembleFileName.BeginUpdate();
            // The three items replace the designer's items, and their order must match the
            // index-to-rule mapping in get/setAssembleFileNameRuleIdx (index 0, 1, 2 is rule 1, 2,
            // 3).
            cboAssembleFileName.Items.Clear();
            cboAssembleFileName.Items.Add(CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_Str_Designation);
            cboAssembleFileName.Items.Add(CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_Str_Part_Code);
            cboAssembleFileName.Items.Add(CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_Str_DesignationPlusCode);
            cboAssembleFileName.EndUpdate();

            // ----------      BOTTOM INFO
            label1.Text = m_exec_param.appName;
            
            Text = CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_TITLE + " " + m_exec_param.appName;
            
            // ----------      PROJECT NAME
            edtProjName.Text = projName;

            // ----------      PROJECT CODE
            edtProjCode.Text = m_param.ProjectCode;
            
            // ----------      DESASSEMBLY
            chBoxAssembly.Checked = m_param.Disassembly;
            
			// ----------      TYPE OF OBJECT
            setObjectsType(m_param.ObjectType);

            // ----------      ASSEMBLY SCHEMAS        
            int schemaLoc = m_param.SchemaLocation;
            // The stored value 1 selects the local option, 3 the application-location option, and
            // any other value, including 0, selects the without-schema option. The click handlers
            // below write back the same codes.
            if (schemaLoc == 1)
                rbSchemaLocal.Checked = true;
            else if (schemaLoc == 3)
                rbSchemaByApplicationLocation.Checked = true;
            else
                rbSchemaWithout.Checked = true;

			
			chBoxPartsCSVWrite.Checked = m_param.PartsCSVWrite;
			checkBoxAssembleExport.Checked = m_param.AssembleWrite;
			// Throws if the stored rule is not 1, 2 or 3. Setting SelectedIndex raises
			// SelectedIndexChanged, whose handler writes the same rule back into m_param.
			setAssembleFileNameRuleIdx(cboAssembleFileName, m_param.AssembleFileNameRuleIdx);

			checkBoxAssembleExport.Checked = m_param.AssembleWrite;
			checkBoxModifiedOnly.Checked = m_param.AssembleWriteModifiedOnly;
			
			// Called with the form as source, so AssembleWrite is not overwritten. Only the
			// enabled state of the assemble-export controls is refreshed from the loaded settings.
			checkBoxAssembleExport_checkedChanged(this, EventArgs.Empty);
		}

        /// <summary>
        /// Maps the checked radio button to the stored codes 1 (all), 2 (visible) and 4 (selected).
        /// It throws if none is checked; setObjectsType in init always checks one.
        /// </summary>
        int getObjectsType()
        {
            if (rButAll.Checked)
                return 1;
            else if (rButVis.Checked)
                return 2;
            else if (rButSel.Checked)
                return 4;
            else
                throw new ApplicationException("Unknown object type");
        }

        void setObjectsType(int type)
        {
            // Any code other than 2 or 4, including an unknown one, falls back to the all-objects
            // button.
            if (type == 2)
                rButVis.Checked = true;
            else if (type == 4)
                rButSel.Checked = true;
            else
                rButAll.Checked = true;
        }
		void chBoxAssembly_checkedChanged(Object source, EventArgs e)
		{
			// Disassembly is only written when the call comes from this checkbox itself. The
			// enabled state of the assemble-export checkbox is still recomputed for any source.
			if (source == chBoxAssembly) 
				m_param.Disassembly = chBoxAssembly.Checked;
            // Assemble export can only be switched on when disassembly is off and both binding
            // flags in m_param are set.
            checkBoxAssembleExport.Enabled = (!m_param.Disassembly && m_param.ExportBinding && m_param.ExportComponentryBinding);
			// Forwarding the same source leaves AssembleWrite unchanged but re-enables or disables
			// the assemble-export group to match.
			checkBoxAssembleExport_checkedChanged(source, e);
		}

		void butExport_click(Object source, EventArgs e)
		{
			string fileName = edtProjName.Text;
			fileName += ".xml";
            // The suggested name is the project name plus ".xml", with characters not allowed in
            // file names replaced before it is offered in the save dialog.
            fileName = drarebex.sys.FileNameRules.changeAllIllegalFileNameChars(fileName);
			saveFileDialog.FileName = fileName;
			
            if ((saveFileDialog.ShowDialog() == DialogResult.OK))
            {
                ProgressDlg wait = new ProgressDlg(CyteRel.Plugins.Furniture.ExportData.Properties.Strings.MSG_WAIT);
                wait.Show();

                fileName = saveFileDialog.FileName;
                // The comparison is case-sensitive and Path.GetExtension returns an empty string
                // when there is no extension. So "Kitchen" becomes "Kitchen.xml", and
                // "Kitchen.XML" becomes "Kitchen.XML.xml".
                if ((Path.GetExtension(fileName) == null) || (!Path.GetExtension(fileName).Equals(".xml")))
                    fileName += ".xml";
                
                // The current text box values are copied into m_param before export so ExportData
                // sees them and OnClosing saves them.
                m_param.ProjectName = edtProjName.Text.Trim();
                m_param.ProjectCode = edtProjCode.Text.Trim();
                m_param.ObjectType = getObjectsType();

                ExportData exportData = new ExportData(m_ctxt, m_param);
                exportData.FileName = fileName;
                exportData.Schema = m_templateFileName;

                // A null or empty message means success. Any other text is shown to the user, and
                // the form stays open for another attempt.
                String errMsg = exportData.export();
                wait.Close();
                if (errMsg == null || errMsg.Length == 0)
                {
                    // The file name is quoted so paths with spaces reach the started program as
                    // one argument.
                    m_exec_param.parameters = "\"" + fileName + "\"";
                    if (m_param.AssembleWriteState == true)
                    {
                        // The companion folder is the output path without its extension, for
                        // example "D:\out\Kitchen.xml" gives "D:\out\Kitchen". It is passed as a
                        // second quoted argument only when it holds at least one .xml file.
                        string rootDir = string.Copy(fileName);
                        string ext = Path.GetExtension(rootDir);
                        if (ext != null)
                            rootDir = rootDir.Substring(0, rootDir.Length - ext.Length);
                        if (File.Exists(rootDir) || Directory.Exists(rootDir))
                        {
                            string[] files = Directory.GetFiles(rootDir, "*.xml");
                            if ((files != null) && (files.Length > 0))
                                m_exec_param.parameters += " \"" + rootDir + "\"";
                        }
                    }
                    ExecuteParam.Execute(m_exec_param);
                    // Closing goes through OnClosing, so settings are saved after a successful
                    // export as well.
                    butExit_click(butExport, e);
                }
                else
                {
                    MessageBox.Show(this, errMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

		void butExit_click(Object source, EventArgs e) 
		{
			Close();
		}
		/// <summary>
		/// Shared by both project text boxes so their whole text is selected when focus enters
		/// them.
		/// </summary>
		void edit_enter(Object source, EventArgs e) 
		{
			((TextBox)source).SelectAll();
		}
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e) 
		{
			// Runs on every close, including the Exit button and the window close box, so handler
			// changes persist even without an export.
			m_param.toRegistry(m_AppRegExportKey);
            m_exec_param.saveToRegistry(m_AppRegExecuteKey);
			base.OnClosing(e);
		}

        public static int getAssembleFileNameRuleIdx(ComboBox cbo)
        {
            // Converts the combo box position 0, 1, 2 into rule 1, 2, 3. It throws for any other
            // index, including -1 when nothing is selected.
            if (cbo.SelectedIndex == 0)
                return 1;
            else if (cbo.SelectedIndex == 1)
                return 2;
            else if (cbo.SelectedIndex == 2)
                return 3;
            else
                throw new ApplicationException("Check cbo item qty");
        }
        
        /// <summary>
        /// This is the inverse of getAssembleFileNameRuleIdx and throws for a rule outside 1 to 3.
        /// </summary>
        public static void setAssembleFileNameRuleIdx(ComboBox cbo, int rule)
        {
            if (rule == 1)
                cbo.SelectedIndex = 0;
            else if (rule == 2)
                cbo.SelectedIndex = 1;
            else if (rule == 3)
                cbo.SelectedIndex = 2;
            else
                throw new ApplicationException("Check rule");
        }

		void rbSchemaWithout_click(Object source, EventArgs e) 
		{
            // These codes must match those read in init: 0 without schema, 1 local, 3 by
            // application location.
            m_param.SchemaLocation = 0;
		}
		void rbSchemaLocal_click(Object source, EventArgs e) 
		{
            m_param.SchemaLocation = 1;
		}
		void rbSchemaByApplicationLocation_click(Object source, EventArgs e) 
		{
            m_param.SchemaLocation = 3;
		}

		void chBoxPartsCSVWrite_checkedChanged(Object source, EventArgs e) 
		{
			m_param.PartsCSVWrite = chBoxPartsCSVWrite.Checked;
		}

		void cboFileName_selectedIndexChanged(Object source, EventArgs e) 
		{
			// Stores the rule for the newly selected item. It runs for both user changes and
			// SelectedIndex assignments in code.
			m_param.AssembleFileNameRuleIdx = getAssembleFileNameRuleIdx(cboAssembleFileName);		
		}
        void checkBoxAssembleExport_checkedChanged(Object source, EventArgs e)
		{
			if (source == checkBoxAssembleExport)
				m_param.AssembleWrite = checkBoxAssembleExport.Checked;

            // Enabling uses m_param.AssembleWriteState rather than the checkbox value directly.
            // The same property decides in butExport_click whether the companion folder is passed.
            bool cbState = m_param.AssembleWriteState;
            groupBoxAssembleExport.Enabled	= cbState;
            lblFileName.Enabled				= cbState;
            cboAssembleFileName.Enabled		= cbState;

            checkBoxModifiedOnly.Enabled	= cbState;
        }

        void checkBoxModifiedOnly_checkedChanged(Object source, EventArgs e)
        {
            m_param.AssembleWriteModifiedOnly = checkBoxModifiedOnly.Checked;
        }
		
		void but_bCUT_dir_click(Object source, EventArgs e)
		{
			// openFileDialog is shared with butFilesDir_click, so each handler resets
			// InitialDirectory, ValidateNames, FileName and Filter before showing it.
			openFileDialog.InitialDirectory = m_exec_param.appDirectory;
			openFileDialog.ValidateNames = true;
			openFileDialog.FileName = m_exec_param.appFileName;

            // The filter pattern is the configured executable's file name itself, so only files
            // with that exact name are listed.
            string filter1 = CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_EXE_APP + "|" + Path.GetFileName(m_exec_param.appFileName);
			openFileDialog.Filter = (filter1);
			CommonDialogMTA dlg = new CommonDialogMTA();
			dlg.Parent = this;
			// The dialog is shown through CommonDialogMTA with the open dialog as its argument,
			// and the chosen path is read from openFileDialog; only the directory of the chosen
			// executable is kept.
			if (dlg.ShowDialog(openFileDialog) == DialogResult.OK)
			{
				m_exec_param.appDirectory = Path.GetDirectoryName(openFileDialog.FileName);
				lbl_bCUT_dir.Text = m_exec_param.appDirectory + "\\";
			}
		}
		void butFilesDir_click(Object source, EventArgs e)
		{
			// Name validation is turned off and a placeholder file name is preset so the user can
			// confirm inside a folder. Only the directory part of the returned path is kept.
			openFileDialog.ValidateNames = false;
			openFileDialog.InitialDirectory = m_exec_param.directory;
            openFileDialog.FileName = CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_SELECT_FOLDER;
			openFileDialog.Filter = CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_PROJECT_FOLDER;
			
			CommonDialogMTA dlg = new CommonDialogMTA();
			dlg.Parent				= this;
			if (dlg.ShowDialog(openFileDialog) == DialogResult.OK)
			{
				m_exec_param.directory	= Path.GetDirectoryName(openFileDialog.FileName);
				lblFilesDir.Text		= m_exec_param.directory + "\\";
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportAndExecuteForm));
            this.chBoxAssembly = new System.Windows.Forms.CheckBox();
            this.butExport = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.grBoxObjTypes = new System.Windows.Forms.GroupBox();
            this.rButSel = new System.Windows.Forms.RadioButton();
            this.rButVis = new System.Windows.Forms.RadioButton();
            this.rButAll = new System.Windows.Forms.RadioButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_bCUT_dir = new System.Windows.Forms.Label();
            this.lblFilesDirCap = new System.Windows.Forms.Label();
            this.lblFilesDir = new System.Windows.Forms.Label();
            this.but_bCUT_dir = new System.Windows.Forms.Button();
            this.butFilesDir = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.edtProjName = new System.Windows.Forms.TextBox();
            this.lblProjCode = new System.Windows.Forms.Label();
            this.lblProjName = new System.Windows.Forms.Label();
            this.grBoxProj = new System.Windows.Forms.GroupBox();
            this.edtProjCode = new System.Windows.Forms.TextBox();
            this.grpBoxSchemaLocation = new System.Windows.Forms.GroupBox();
            this.rbSchemaByApplicationLocation = new System.Windows.Forms.RadioButton();
            this.rbSchemaLocal = new System.Windows.Forms.RadioButton();
            this.rbSchemaWithout = new System.Windows.Forms.RadioButton();
            this.chBoxPartsCSVWrite = new System.Windows.Forms.CheckBox();
            this.groupBoxAssembleExport = new System.Windows.Forms.GroupBox();
            this.checkBoxModifiedOnly = new System.Windows.Forms.CheckBox();
            this.cboAssembleFileName = new System.Windows.Forms.ComboBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.checkBoxAssembleExport = new System.Windows.Forms.CheckBox();
            this.grBoxObjTypes.SuspendLayout();
            this.grBoxProj.SuspendLayout();
            this.grpBoxSchemaLocation.SuspendLayout();
            this.groupBoxAssembleExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // chBoxAssembly
            // 
            this.chBoxAssembly.AccessibleDescription = null;
            this.chBoxAssembly.AccessibleName = null;
            resources.ApplyResources(this.chBoxAssembly, "chBoxAssembly");
            this.chBoxAssembly.BackgroundImage = null;
            this.chBoxAssembly.Font = null;
            this.chBoxAssembly.Name = "chBoxAssembly";
            this.chBoxAssembly.CheckedChanged += new System.EventHandler(this.chBoxAssembly_checkedChanged);
            // 
            // butExport
            // 
            this.butExport.AccessibleDescription = null;
            this.butExport.AccessibleName = null;
            resources.ApplyResources(this.butExport, "butExport");
            this.butExport.BackgroundImage = null;
            this.butExport.Font = null;
            this.butExport.Name = "butExport";
            this.butExport.Click += new System.EventHandler(this.butExport_click);
            // 
            // butExit
            // 
            this.butExit.AccessibleDescription = null;
            this.butExit.AccessibleName = null;
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.BackgroundImage = null;
            this.butExit.Font = null;
            this.butExit.Name = "butExit";
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // grBoxObjTypes
            // 
            this.grBoxObjTypes.AccessibleDescription = null;
            this.grBoxObjTypes.AccessibleName = null;
            resources.ApplyResources(this.grBoxObjTypes, "grBoxObjTypes");
            this.grBoxObjTypes.BackgroundImage = null;
            this.grBoxObjTypes.Controls.Add(this.chBoxAssembly);
            this.grBoxObjTypes.Controls.Add(this.rButSel);
            this.grBoxObjTypes.Controls.Add(this.rButVis);
            this.grBoxObjTypes.Controls.Add(this.rButAll);
            this.grBoxObjTypes.Font = null;
            this.grBoxObjTypes.Name = "grBoxObjTypes";
            this.grBoxObjTypes.TabStop = false;
            // 
            // rButSel
            // 
            this.rButSel.AccessibleDescription = null;
            this.rButSel.AccessibleName = null;
            resources.ApplyResources(this.rButSel, "rButSel");
            this.rButSel.BackgroundImage = null;
            this.rButSel.Font = null;
            this.rButSel.Name = "rButSel";
            // 
            // rButVis
            // 
            this.rButVis.AccessibleDescription = null;
            this.rButVis.AccessibleName = null;
            resources.ApplyResources(this.rButVis, "rButVis");
            this.rButVis.BackgroundImage = null;
            this.rButVis.Font = null;
            this.rButVis.Name = "rButVis";
            // 
            // rButAll
            // 
            this.rButAll.AccessibleDescription = null;
            this.rButAll.AccessibleName = null;
            resources.ApplyResources(this.rButAll, "rButAll");
            this.rButAll.BackgroundImage = null;
            this.rButAll.Font = null;
            this.rButAll.Name = "rButAll";
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // lbl_bCUT_dir
            // 
            this.lbl_bCUT_dir.AccessibleDescription = null;
            this.lbl_bCUT_dir.AccessibleName = null;
            resources.ApplyResources(this.lbl_bCUT_dir, "lbl_bCUT_dir");
            this.lbl_bCUT_dir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_bCUT_dir.Font = null;
            this.lbl_bCUT_dir.Name = "lbl_bCUT_dir";
            // 
            // lblFilesDirCap
            // 
            this.lblFilesDirCap.AccessibleDescription = null;
            this.lblFilesDirCap.AccessibleName = null;
            resources.ApplyResources(this.lblFilesDirCap, "lblFilesDirCap");
            this.lblFilesDirCap.Font = null;
            this.lblFilesDirCap.Name = "lblFilesDirCap";
            // 
            // lblFilesDir
            // 
            this.lblFilesDir.AccessibleDescription = null;
            this.lblFilesDir.AccessibleName = null;
            resources.ApplyResources(this.lblFilesDir, "lblFilesDir");
            this.lblFilesDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilesDir.Font = null;
            this.lblFilesDir.Name = "lblFilesDir";
            // 
            // but_bCUT_dir
            // 
            this.but_bCUT_dir.AccessibleDescription = null;
            this.but_bCUT_dir.AccessibleName = null;
            resources.ApplyResources(this.but_bCUT_dir, "but_bCUT_dir");
            this.but_bCUT_dir.BackgroundImage = null;
            this.but_bCUT_dir.Font = null;
            this.but_bCUT_dir.Name = "but_bCUT_dir";
            this.but_bCUT_dir.Click += new System.EventHandler(this.but_bCUT_dir_click);
            // 
            // butFilesDir
            // 
            this.butFilesDir.AccessibleDescription = null;
            this.butFilesDir.AccessibleName = null;
            resources.ApplyResources(this.butFilesDir, "butFilesDir");
            this.butFilesDir.BackgroundImage = null;
            this.butFilesDir.Font = null;
            this.butFilesDir.Name = "butFilesDir";
            this.butFilesDir.Click += new System.EventHandler(this.butFilesDir_click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // edtProjName
            // 
            this.edtProjName.AcceptsReturn = true;
            this.edtProjName.AccessibleDescription = null;
            this.edtProjName.AccessibleName = null;
            resources.ApplyResources(this.edtProjName, "edtProjName");
            this.edtProjName.BackgroundImage = null;
            this.edtProjName.Font = null;
            this.edtProjName.Name = "edtProjName";
            this.edtProjName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblProjCode
            // 
            this.lblProjCode.AccessibleDescription = null;
            this.lblProjCode.AccessibleName = null;
            resources.ApplyResources(this.lblProjCode, "lblProjCode");
            this.lblProjCode.Font = null;
            this.lblProjCode.Name = "lblProjCode";
            // 
            // lblProjName
            // 
            this.lblProjName.AccessibleDescription = null;
            this.lblProjName.AccessibleName = null;
            resources.ApplyResources(this.lblProjName, "lblProjName");
            this.lblProjName.Font = null;
            this.lblProjName.Name = "lblProjName";
            // 
            // grBoxProj
            // 
            this.grBoxProj.AccessibleDescription = null;
            this.grBoxProj.AccessibleName = null;
            resources.ApplyResources(this.grBoxProj, "grBoxProj");
            this.grBoxProj.BackgroundImage = null;
            this.grBoxProj.Controls.Add(this.edtProjCode);
            this.grBoxProj.Controls.Add(this.edtProjName);
            this.grBoxProj.Controls.Add(this.lblProjCode);
            this.grBoxProj.Controls.Add(this.lblProjName);
            this.grBoxProj.Font = null;
            this.grBoxProj.Name = "grBoxProj";
            this.grBoxProj.TabStop = false;
            // 
            // edtProjCode
            // 
            this.edtProjCode.AcceptsReturn = true;
            this.edtProjCode.AccessibleDescription = null;
            this.edtProjCode.AccessibleName = null;
            resources.ApplyResources(this.edtProjCode, "edtProjCode");
            this.edtProjCode.BackgroundImage = null;
            this.edtProjCode.Font = null;
            this.edtProjCode.Name = "edtProjCode";
            this.edtProjCode.Enter += new System.EventHandler(this.edit_enter);
            // 
            // grpBoxSchemaLocation
            // 
            this.grpBoxSchemaLocation.AccessibleDescription = null;
            this.grpBoxSchemaLocation.AccessibleName = null;
            resources.ApplyResources(this.grpBoxSchemaLocation, "grpBoxSchemaLocation");
            this.grpBoxSchemaLocation.BackgroundImage = null;
            this.grpBoxSchemaLocation.Controls.Add(this.rbSchemaByApplicationLocation);
            this.grpBoxSchemaLocation.Controls.Add(this.rbSchemaLocal);
            this.grpBoxSchemaLocation.Controls.Add(this.rbSchemaWithout);
            this.grpBoxSchemaLocation.Font = null;
            this.grpBoxSchemaLocation.Name = "grpBoxSchemaLocation";
            this.grpBoxSchemaLocation.TabStop = false;
            // 
            // rbSchemaByApplicationLocation
            // 
            this.rbSchemaByApplicationLocation.AccessibleDescription = null;
            this.rbSchemaByApplicationLocation.AccessibleName = null;
            resources.ApplyResources(this.rbSchemaByApplicationLocation, "rbSchemaByApplicationLocation");
            this.rbSchemaByApplicationLocation.BackgroundImage = null;
            this.rbSchemaByApplicationLocation.Font = null;
            this.rbSchemaByApplicationLocation.Name = "rbSchemaByApplicationLocation";
            this.rbSchemaByApplicationLocation.Click += new System.EventHandler(this.rbSchemaByApplicationLocation_click);
            // 
            // rbSchemaLocal
            // 
            this.rbSchemaLocal.AccessibleDescription = null;
            this.rbSchemaLocal.AccessibleName = null;
            resources.ApplyResources(this.rbSchemaLocal, "rbSchemaLocal");
            this.rbSchemaLocal.BackgroundImage = null;
            this.rbSchemaLocal.Font = null;
            this.rbSchemaLocal.Name = "rbSchemaLocal";
            this.rbSchemaLocal.Click += new System.EventHandler(this.rbSchemaLocal_click);
            // 
            // rbSchemaWithout
            // 
            this.rbSchemaWithout.AccessibleDescription = null;
            this.rbSchemaWithout.AccessibleName = null;
            resources.ApplyResources(this.rbSchemaWithout, "rbSchemaWithout");
            this.rbSchemaWithout.BackgroundImage = null;
            this.rbSchemaWithout.Font = null;
            this.rbSchemaWithout.Name = "rbSchemaWithout";
            this.rbSchemaWithout.Click += new System.EventHandler(this.rbSchemaWithout_click);
            // 
            // chBoxPartsCSVWrite
            // 
            this.chBoxPartsCSVWrite.AccessibleDescription = null;
            this.chBoxPartsCSVWrite.AccessibleName = null;
            resources.ApplyResources(this.chBoxPartsCSVWrite, "chBoxPartsCSVWrite");
            this.chBoxPartsCSVWrite.BackgroundImage = null;
            this.chBoxPartsCSVWrite.Font = null;
            this.chBoxPartsCSVWrite.Name = "chBoxPartsCSVWrite";
            this.chBoxPartsCSVWrite.CheckedChanged += new System.EventHandler(this.chBoxPartsCSVWrite_checkedChanged);
            // 
            // groupBoxAssembleExport
            // 
            this.groupBoxAssembleExport.AccessibleDescription = null;
            this.groupBoxAssembleExport.AccessibleName = null;
            resources.ApplyResources(this.groupBoxAssembleExport, "groupBoxAssembleExport");
            this.groupBoxAssembleExport.BackgroundImage = null;
            this.groupBoxAssembleExport.Controls.Add(this.checkBoxModifiedOnly);
            this.groupBoxAssembleExport.Controls.Add(this.cboAssembleFileName);
            this.groupBoxAssembleExport.Controls.Add(this.lblFileName);
            this.groupBoxAssembleExport.Font = null;
            this.groupBoxAssembleExport.Name = "groupBoxAssembleExport";
            this.groupBoxAssembleExport.TabStop = false;
            // 
            // checkBoxModifiedOnly
            // 
            this.checkBoxModifiedOnly.AccessibleDescription = null;
            this.checkBoxModifiedOnly.AccessibleName = null;
            resources.ApplyResources(this.checkBoxModifiedOnly, "checkBoxModifiedOnly");
            this.checkBoxModifiedOnly.BackgroundImage = null;
            this.checkBoxModifiedOnly.Font = null;
            this.checkBoxModifiedOnly.Name = "checkBoxModifiedOnly";
            this.checkBoxModifiedOnly.CheckedChanged += new System.EventHandler(this.checkBoxModifiedOnly_checkedChanged);
            // 
            // cboAssembleFileName
            // 
            this.cboAssembleFileName.AccessibleDescription = null;
            this.cboAssembleFileName.AccessibleName = null;
            resources.ApplyResources(this.cboAssembleFileName, "cboAssembleFileName");
            this.cboAssembleFileName.BackgroundImage = null;
            this.cboAssembleFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAssembleFileName.Font = null;
            this.cboAssembleFileName.Items.AddRange(new object[] {
            resources.GetString("cboAssembleFileName.Items"),
            resources.GetString("cboAssembleFileName.Items1"),
            resources.GetString("cboAssembleFileName.Items2")});
            this.cboAssembleFileName.Name = "cboAssembleFileName";
            this.cboAssembleFileName.SelectedIndexChanged += new System.EventHandler(this.cboFileName_selectedIndexChanged);
            // 
            // lblFileName
            // 
            this.lblFileName.AccessibleDescription = null;
            this.lblFileName.AccessibleName = null;
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Font = null;
            this.lblFileName.Name = "lblFileName";
            // 
            // checkBoxAssembleExport
            // 
            this.checkBoxAssembleExport.AccessibleDescription = null;
            this.checkBoxAssembleExport.AccessibleName = null;
            resources.ApplyResources(this.checkBoxAssembleExport, "checkBoxAssembleExport");
            this.checkBoxAssembleExport.BackgroundImage = null;
            this.checkBoxAssembleExport.Font = null;
            this.checkBoxAssembleExport.Name = "checkBoxAssembleExport";
            this.checkBoxAssembleExport.CheckedChanged += new System.EventHandler(this.checkBoxAssembleExport_checkedChanged);
            // 
            // ExportAndExecuteForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.butFilesDir);
            this.Controls.Add(this.but_bCUT_dir);
            this.Controls.Add(this.lblFilesDir);
            this.Controls.Add(this.lblFilesDirCap);
            this.Controls.Add(this.lbl_bCUT_dir);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxAssembleExport);
            this.Controls.Add(this.groupBoxAssembleExport);
            this.Controls.Add(this.chBoxPartsCSVWrite);
            this.Controls.Add(this.grpBoxSchemaLocation);
            this.Controls.Add(this.grBoxProj);
            this.Controls.Add(this.grBoxObjTypes);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportAndExecuteForm";
            this.grBoxObjTypes.ResumeLayout(false);
            this.grBoxProj.ResumeLayout(false);
            this.grBoxProj.PerformLayout();
            this.grpBoxSchemaLocation.ResumeLayout(false);
            this.groupBoxAssembleExport.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
