/*
 * Shows a dialog of furniture export options and writes the chosen data to an XML file. The
 * constructor stores the editor context, the ask flag and the target path, unmarks all objects,
 * and calls init, which loads an ExportParam through fromRegistry under APP_NAME and copies its
 * values into the controls. Each control handler writes its value straight back into that one
 * ExportParam and recomputes which dependent controls are enabled. The Export button fills in the
 * remaining fields, runs ExportData and closes the form on success. OnClosing saves the parameters
 * again under the same key, whether or not an export happened.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData {
    using fo;
    using drarebex.sys;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using CyteRel.bCAD4;

    public class ExportFurDataForm : System.Windows.Forms.Form {
        /// Required designer variable.
        private System.ComponentModel.Container components;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxAssembly;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butExport;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Button butExit;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxObjTypes;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.RadioButton rButAll;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.RadioButton rButVis;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.RadioButton rButSel;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxDataType;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxMaterials;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxPanels;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxDrills;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxProfiles;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxBnd;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxStandart;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxArbitrary;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxCompanentry;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxCommObject;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtProjName;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblProjCode;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblProjName;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grBoxProj;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.TextBox edtProjCode;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox grpBoxSchemaLocation;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.RadioButton rbSchemaWithout;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.RadioButton rbSchemaLocal;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.RadioButton rbSchemaByApplicationLocation;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox chBoxPartsCSVWrite;                
        
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.GroupBox groupBoxAssembleExport;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox checkBoxAssembleExport;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.Label lblFileName;
        [Obfuscation(Exclude=true)]
        public System.Windows.Forms.ComboBox cboAssembleFileName;
        [Obfuscation(Exclude=true)]
        internal System.Windows.Forms.CheckBox checkBoxModifiedOnly;

        /// <summary>
        /// The same key is used to load parameters in init and to save them in OnClosing, so both
        /// must keep using this one constant.
        /// </summary>
        private const string APP_NAME = "ExportFurnitureData";

        private bCADEditor m_ctxt;
        /// <summary>
        /// The single mutable parameter set: handlers write into it, ExportData reads it, and
        /// OnClosing saves it.
        /// </summary>
        private ExportParam m_param;
        /// <summary>
        /// Used as a folder in the file selector. When no dialog is shown it is joined to the file
        /// name by plain concatenation, so it needs a trailing separator: "C:\out\" + "Proj.xml"
        /// works, while "C:\out" would give "C:\outProj.xml".
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// When true, Export asks for the target file through a FileSelector. When false, the file
        /// is written to _path without asking.
        /// </summary>
        private bool _ask = true;
        /// <summary>
        /// Set to the final .xml path before the export runs, so it holds that path even when the
        /// export returns a warning.
        /// </summary>
        public string _exportFileName = String.Empty;        
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUD;
        private System.Windows.Forms.ToolTip toolTip;

        public ExportFurDataForm(bCADEditor ctxt, string projName, string path, bool ask) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_ctxt = ctxt;
            _ask = ask;
            _path = path;

            bCAD.objectUnMarkAll();
            // Must follow InitializeComponent, because init writes into the controls that
            // InitializeComponent creates.
            init(projName);
            // The tolerance is kept in a separate settings store, not in m_param. The designer
            // sets the control's Maximum to 7, so a stored value above 7 makes this assignment
            // throw ArgumentOutOfRangeException.
            numericUD.Value = (decimal)CyteRel.Plugins.Furniture.ExportData.ExportDataSettings.Default.ExportTolerance;
        }

        /// Clean up any resources being used.
        protected override void Dispose( bool disposing ) {
            // Call base class
            base.Dispose(disposing);

            // Clean up 
            if( disposing )
                if (components != null) 
                    components.Dispose();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value really changes, so some
        /// handlers may not run here. The explicit handler calls below make the enabled states
        /// match the loaded values in every case.
        /// </summary>
        private void init(string projName) {
            m_param = ExportParam.fromRegistry(APP_NAME);
            // Project
            edtProjName.Text = projName;
            edtProjCode.Text = m_param.ProjectCode;

            // Data Type
            chBoxMaterials.Checked = m_param.ExportMaterials;
            chBoxPanels.Checked = m_param.ExportPanels;
            chBoxDrills.Checked = m_param.ExportPanelDrills;
            chBoxProfiles.Checked = m_param.ExportProfiles;
            chBoxBnd.Checked = m_param.ExportBinding;
            chBoxStandart.Checked = m_param.ExportStandartBinding;
            chBoxArbitrary.Checked = m_param.ExportArbitraryBinding;
            chBoxCompanentry.Checked = m_param.ExportComponentryBinding;
            chBoxCommObject.Checked = m_param.ExportCommentedObject;
            // Enables or disables the drills box to match panels, even when panels kept its
            // default checked state.
            chBoxPanels_checkedChanged(chBoxPanels, EventArgs.Empty);
            // Refreshes the enabled state of the three binding sub-options and of the
            // assemble-export checkbox.
            chBoxBnd_checkedChanged(chBoxBnd, EventArgs.Empty);

            // Export type
            chBoxAssembly.Checked = m_param.Disassembly;
            setObjectsType(m_param.ObjectType);

            // Code 1 selects local, 3 selects by application location, and any other value selects
            // without. These radio buttons update m_param only on Click, so a stored code such as
            // 2 shows "without" but stays 2 in m_param until the user clicks a button.
            int schemaLocation = m_param.SchemaLocation;
            if (schemaLocation == 1) {
                rbSchemaLocal.Checked = true;
            } else if (schemaLocation == 3) {
                rbSchemaByApplicationLocation.Checked = true;
            } else {
                rbSchemaWithout.Checked = true;
            }

            chBoxPartsCSVWrite.Checked = m_param.PartsCSVWrite;
            checkBoxAssembleExport.Checked = m_param.AssembleWrite;
            // Throws ApplicationException if the stored rule is not 1 to 3. A change of selection
            // also raises SelectedIndexChanged, which writes the rule back.
            setAssembleFileNameRuleIdx(cboAssembleFileName, m_param.AssembleFileNameRuleIdx);

            checkBoxAssembleExport.Checked = m_param.AssembleWrite;
            checkBoxModifiedOnly.Checked = m_param.AssembleWriteModifiedOnly;

            // Passes this as the source, so AssembleWrite is not overwritten and only the assemble
            // group's enabled state is refreshed.
            checkBoxAssembleExport_checkedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reverses setObjectsType, using codes 1 for all, 2 for visible and 4 for selected. It
        /// throws if no radio button is checked.
        /// </summary>
        private int getObjectsType() {
            if (rButAll.Checked == true)
                return 1;
            if (rButVis.Checked == true)
                return 2;
            if (rButSel.Checked == true)
                return 4;
            throw new ApplicationException("Unknown object type");
        }

        /// <summary>
        /// Any code other than 2 or 4, including an unknown one, falls back to the all-objects
        /// button.
        /// </summary>
        private void setObjectsType(int type) {
            if (type == 2) {
                rButVis.Checked = true;
            } else if (type == 4) {
                rButSel.Checked = true;
            } else {
                rButAll.Checked = true;
            }
        }

        private void chBoxMaterials_checkedChanged(Object source, EventArgs e) {
            m_param.ExportMaterials = chBoxMaterials.Checked;
        }

        private void chBoxPanels_checkedChanged(Object source, EventArgs e) {
            m_param.ExportPanels = chBoxPanels.Checked;
            // Unchecking panels only disables the drills box. Its checked state, and so
            // ExportPanelDrills, keeps its value.
            chBoxDrills.Enabled = chBoxPanels.Checked;
        }

        private void chBoxDrills_checkedChanged(Object source, EventArgs e) {
            m_param.ExportPanelDrills = chBoxDrills.Checked;
        }

        private void chBoxProfiles_checkedChanged(Object source, EventArgs e) {
            m_param.ExportProfiles = chBoxProfiles.Checked;
        }

        private void chBoxBnd_checkedChanged(Object source, EventArgs e) {
            m_param.ExportBinding = chBoxBnd.Checked;
            // Disabling the sub-options keeps their Checked values and their flags in m_param.
            chBoxStandart.Enabled = chBoxBnd.Checked;
            chBoxArbitrary.Enabled = chBoxBnd.Checked;
            chBoxCompanentry.Enabled = chBoxBnd.Checked;

            // The assemble export is offered only when not disassembling and when both binding and
            // componentry binding are on. For example, Disassembly=false, ExportBinding=true and
            // ExportComponentryBinding=false disables it.
            checkBoxAssembleExport.Enabled = !m_param.Disassembly && m_param.ExportBinding && m_param.ExportComponentryBinding;
            // Forwards chBoxBnd as the source, so AssembleWrite itself is left unchanged and only
            // the group's enabled state follows.
            checkBoxAssembleExport_checkedChanged(source, e);            
        }

        private void chBoxCommObject_CheckedChanged(object sender, EventArgs e)
        {
            m_param.ExportCommentedObject = chBoxCommObject.Checked;
        }

        private void chBoxStandart_checkedChanged(Object source, EventArgs e) {
            m_param.ExportStandartBinding = chBoxStandart.Checked;
        }

        private void chBoxArbitrary_checkedChanged(Object source, EventArgs e) {
            m_param.ExportArbitraryBinding = chBoxArbitrary.Checked;
        }

        private void chBoxCompanentry_checkedChanged(Object source, EventArgs e) {
            m_param.ExportComponentryBinding = chBoxCompanentry.Checked;
            // Same enable rule as in chBoxBnd_checkedChanged, recomputed after componentry binding
            // changes.
            checkBoxAssembleExport.Enabled = !m_param.Disassembly && m_param.ExportBinding && m_param.ExportComponentryBinding;
            checkBoxAssembleExport_checkedChanged(source, e);
        }

        private void chBoxAssembly_checkedChanged(Object source, EventArgs e) {
            // Writes Disassembly only when the event comes from chBoxAssembly itself. Any other
            // caller only triggers the enable refresh.
            if (source == chBoxAssembly) {
                m_param.Disassembly = chBoxAssembly.Checked;
            } 

            checkBoxAssembleExport.Enabled = !m_param.Disassembly && m_param.ExportBinding && m_param.ExportComponentryBinding;
            checkBoxAssembleExport_checkedChanged(source, e);
        }

        private void butExport_click(System.Object source, System.EventArgs e) { 
            string fileName = edtProjName.Text;
            fileName += ".xml";
            // The project name plus ".xml" is made filesystem-safe before it is used as the
            // default or final file name.
            fileName = drarebex.sys.FileNameRules.changeAllIllegalFileNameChars(fileName);

            string str;
            if (_ask == true) {
                FileSelector sel = new FileSelector(fileName, _path, "", FileSelector.xml_type, false);
                str = sel.SelectFile();
                // Returns focus to this form after the selector closes.
                this.Activate();
                // A cancelled or empty selection ends the export without changing m_param or the
                // settings.
                if (string.IsNullOrEmpty(str)) {
                    return;
                }
            } else {
                str = _path + fileName;
            }

            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            // Forces the .xml extension whatever the user typed, so "plan.txt" becomes "plan.xml".
            string file = System.IO.Path.ChangeExtension(str, "xml");
            _exportFileName = string.Copy(file);
            // Trimmed project values go into m_param, so OnClosing saves them too.
            m_param.ProjectName = edtProjName.Text.Trim();
            m_param.ProjectCode = edtProjCode.Text.Trim();
            m_param.ObjectType = getObjectsType();

            // The tolerance is truncated to int and saved right away, before the export runs.
            CyteRel.Plugins.Furniture.ExportData.ExportDataSettings.Default.ExportTolerance = (int)this.numericUD.Value;
            CyteRel.Plugins.Furniture.ExportData.ExportDataSettings.Default.Save();

            ExportData xmlWriter = new ExportData(m_ctxt, m_param);
            xmlWriter.FileName = file;
            // The schema file path is built from the template applet folder and handed to the
            // writer.
            xmlWriter.Schema = baseDir.getTemplateAppletDir() + "ExportFurData.xsd";
            string result = xmlWriter.export();
            this.Cursor = oldCursor;
            // A null or empty result means success and closes the form. Any other text is shown as
            // a warning, and the dialog stays open for another try.
            if (result == null || result.Length == 0) {
                butExit_click(butExport, e);
            } else {
                MessageBox.Show(this, result, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void butExit_click(System.Object source, System.EventArgs e) {
            this.Close();
        }

        private void edit_enter(System.Object source, System.EventArgs e) {
            ((TextBox) source).SelectAll();
        }

        /// <summary>
        /// Saves the parameters on every close, including Exit without export, so options the user
        /// changed are kept for the next session.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            m_param.toRegistry(APP_NAME);
            base.OnClosing(e);
        }

        /// <summary>
        /// Maps combo index 0, 1 and 2 to rule 1, 2 and 3. Index -1 (no selection) or any other
        /// index throws.
        /// </summary>
        static public int getAssembleFileNameRuleIdx(ComboBox cbo) {
            if (cbo.SelectedIndex == 0) {
                return 1;
            } else if (cbo.SelectedIndex == 1) {
                return 2;
            } else if (cbo.SelectedIndex == 2) {
                return 3;
            }
            throw new ApplicationException("Check cbo item qty");
        }

        /// <summary>
        /// Reverses getAssembleFileNameRuleIdx. A rule outside 1 to 3 throws instead of leaving the
        /// selection as it is.
        /// </summary>
        static public void setAssembleFileNameRuleIdx(ComboBox cbo, int rule) {
            if (rule == 1) {
                cbo.SelectedIndex = 0;
            } else if (rule == 2) {
                cbo.SelectedIndex = 1;
            } else if (rule == 3) {
                cbo.SelectedIndex = 2;
            } else {
                throw new ApplicationException("Check rule");
            }
        }

        /// <summary>
        /// Schema codes written by these three handlers are 0, 1 and 3, the same values init reads
        /// back.
        /// </summary>
        private void rbSchemaWithout_click(object source, System.EventArgs e) {
            m_param.SchemaLocation = 0;
        }

        private void rbSchemaLocal_click(object source, System.EventArgs e) {
            m_param.SchemaLocation = 1;
        }

        private void rbSchemaByApplicationLocation_click(object source, System.EventArgs e) {
            m_param.SchemaLocation = 3;
        }

        private void chBoxPartsCSVWrite_checkedChanged(object source, System.EventArgs e) {
            m_param.PartsCSVWrite = chBoxPartsCSVWrite.Checked;
        }

        private void cboFileName_selectedIndexChanged(object source, System.EventArgs e) {
            m_param.AssembleFileNameRuleIdx = getAssembleFileNameRuleIdx(cboAssembleFileName);
        }

        private void checkBoxAssembleExport_checkedChanged(Object source, EventArgs e) {
            // Stores AssembleWrite only for real clicks on this checkbox. Other handlers call this
            // method with a different source just to refresh the enabled state.
            if (source == checkBoxAssembleExport) {
                m_param.AssembleWrite = checkBoxAssembleExport.Checked;
            }

            // The enabled state comes from m_param's AssembleWriteState, so it reflects the
            // parameter values and not only this checkbox.
            bool state = m_param.AssembleWriteState;

            this.groupBoxAssembleExport.Enabled = state;
            this.lblFileName.Enabled = state;
            this.cboAssembleFileName.Enabled = state;
            this.checkBoxModifiedOnly.Enabled = state;
        }

        private void checkBoxModifiedOnly_checkedChanged(Object source, EventArgs e) {
            m_param.AssembleWriteModifiedOnly = this.checkBoxModifiedOnly.Checked;
        }

        #region Windows Form Designer generated code
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportFurDataForm));
            this.chBoxAssembly = new System.Windows.Forms.CheckBox();
            this.butExport = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.grBoxObjTypes = new System.Windows.Forms.GroupBox();
            this.rButSel = new System.Windows.Forms.RadioButton();
            this.rButVis = new System.Windows.Forms.RadioButton();
            this.rButAll = new System.Windows.Forms.RadioButton();
            this.grBoxDataType = new System.Windows.Forms.GroupBox();
            this.chBoxCommObject = new System.Windows.Forms.CheckBox();
            this.chBoxCompanentry = new System.Windows.Forms.CheckBox();
            this.chBoxArbitrary = new System.Windows.Forms.CheckBox();
            this.chBoxStandart = new System.Windows.Forms.CheckBox();
            this.chBoxBnd = new System.Windows.Forms.CheckBox();
            this.chBoxProfiles = new System.Windows.Forms.CheckBox();
            this.chBoxDrills = new System.Windows.Forms.CheckBox();
            this.chBoxPanels = new System.Windows.Forms.CheckBox();
            this.chBoxMaterials = new System.Windows.Forms.CheckBox();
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
            this.label1 = new System.Windows.Forms.Label();
            this.numericUD = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grBoxObjTypes.SuspendLayout();
            this.grBoxDataType.SuspendLayout();
            this.grBoxProj.SuspendLayout();
            this.grpBoxSchemaLocation.SuspendLayout();
            this.groupBoxAssembleExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUD)).BeginInit();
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
            this.toolTip.SetToolTip(this.chBoxAssembly, resources.GetString("chBoxAssembly.ToolTip"));
            this.chBoxAssembly.CheckedChanged += new System.EventHandler(this.chBoxAssembly_checkedChanged);
            // 
            // butExport
            // 
            this.butExport.AccessibleDescription = null;
            this.butExport.AccessibleName = null;
            resources.ApplyResources(this.butExport, "butExport");
            this.butExport.BackgroundImage = null;
            this.butExport.Font = null;
            this.butExport.Image = global::CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Export_x32;
            this.butExport.Name = "butExport";
            this.toolTip.SetToolTip(this.butExport, resources.GetString("butExport.ToolTip"));
            this.butExport.Click += new System.EventHandler(this.butExport_click);
            // 
            // butExit
            // 
            this.butExit.AccessibleDescription = null;
            this.butExit.AccessibleName = null;
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.BackgroundImage = null;
            this.butExit.Font = null;
            this.butExit.Image = global::CyteRel.Plugins.Furniture.ExportData.Properties.Resources.Log_Out_32x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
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
            this.toolTip.SetToolTip(this.grBoxObjTypes, resources.GetString("grBoxObjTypes.ToolTip"));
            // 
            // rButSel
            // 
            this.rButSel.AccessibleDescription = null;
            this.rButSel.AccessibleName = null;
            resources.ApplyResources(this.rButSel, "rButSel");
            this.rButSel.BackgroundImage = null;
            this.rButSel.Font = null;
            this.rButSel.Name = "rButSel";
            this.toolTip.SetToolTip(this.rButSel, resources.GetString("rButSel.ToolTip"));
            // 
            // rButVis
            // 
            this.rButVis.AccessibleDescription = null;
            this.rButVis.AccessibleName = null;
            resources.ApplyResources(this.rButVis, "rButVis");
            this.rButVis.BackgroundImage = null;
            this.rButVis.Font = null;
            this.rButVis.Name = "rButVis";
            this.toolTip.SetToolTip(this.rButVis, resources.GetString("rButVis.ToolTip"));
            // 
            // rButAll
            // 
            this.rButAll.AccessibleDescription = null;
            this.rButAll.AccessibleName = null;
            resources.ApplyResources(this.rButAll, "rButAll");
            this.rButAll.BackgroundImage = null;
            this.rButAll.Font = null;
            this.rButAll.Name = "rButAll";
            this.toolTip.SetToolTip(this.rButAll, resources.GetString("rButAll.ToolTip"));
            // 
            // grBoxDataType
            // 
            this.grBoxDataType.AccessibleDescription = null;
            this.grBoxDataType.AccessibleName = null;
            resources.ApplyResources(this.grBoxDataType, "grBoxDataType");
            this.grBoxDataType.BackgroundImage = null;
            this.grBoxDataType.Controls.Add(this.chBoxCommObject);
            this.grBoxDataType.Controls.Add(this.chBoxCompanentry);
            this.grBoxDataType.Controls.Add(this.chBoxArbitrary);
            this.grBoxDataType.Controls.Add(this.chBoxStandart);
            this.grBoxDataType.Controls.Add(this.chBoxBnd);
            this.grBoxDataType.Controls.Add(this.chBoxProfiles);
            this.grBoxDataType.Controls.Add(this.chBoxDrills);
            this.grBoxDataType.Controls.Add(this.chBoxPanels);
            this.grBoxDataType.Controls.Add(this.chBoxMaterials);
            this.grBoxDataType.Font = null;
            this.grBoxDataType.Name = "grBoxDataType";
            this.grBoxDataType.TabStop = false;
            this.toolTip.SetToolTip(this.grBoxDataType, resources.GetString("grBoxDataType.ToolTip"));
            // 
            // chBoxCommObject
            // 
            this.chBoxCommObject.AccessibleDescription = null;
            this.chBoxCommObject.AccessibleName = null;
            resources.ApplyResources(this.chBoxCommObject, "chBoxCommObject");
            this.chBoxCommObject.BackgroundImage = null;
            this.chBoxCommObject.Font = null;
            this.chBoxCommObject.Name = "chBoxCommObject";
            this.toolTip.SetToolTip(this.chBoxCommObject, resources.GetString("chBoxCommObject.ToolTip"));
            this.chBoxCommObject.UseVisualStyleBackColor = true;
            this.chBoxCommObject.CheckedChanged += new System.EventHandler(this.chBoxCommObject_CheckedChanged);
            // 
            // chBoxCompanentry
            // 
            this.chBoxCompanentry.AccessibleDescription = null;
            this.chBoxCompanentry.AccessibleName = null;
            resources.ApplyResources(this.chBoxCompanentry, "chBoxCompanentry");
            this.chBoxCompanentry.BackgroundImage = null;
            this.chBoxCompanentry.Font = null;
            this.chBoxCompanentry.Name = "chBoxCompanentry";
            this.toolTip.SetToolTip(this.chBoxCompanentry, resources.GetString("chBoxCompanentry.ToolTip"));
            this.chBoxCompanentry.CheckedChanged += new System.EventHandler(this.chBoxCompanentry_checkedChanged);
            // 
            // chBoxArbitrary
            // 
            this.chBoxArbitrary.AccessibleDescription = null;
            this.chBoxArbitrary.AccessibleName = null;
            resources.ApplyResources(this.chBoxArbitrary, "chBoxArbitrary");
            this.chBoxArbitrary.BackgroundImage = null;
            this.chBoxArbitrary.Font = null;
            this.chBoxArbitrary.Name = "chBoxArbitrary";
            this.toolTip.SetToolTip(this.chBoxArbitrary, resources.GetString("chBoxArbitrary.ToolTip"));
            this.chBoxArbitrary.CheckedChanged += new System.EventHandler(this.chBoxArbitrary_checkedChanged);
            // 
            // chBoxStandart
            // 
            this.chBoxStandart.AccessibleDescription = null;
            this.chBoxStandart.AccessibleName = null;
            resources.ApplyResources(this.chBoxStandart, "chBoxStandart");
            this.chBoxStandart.BackgroundImage = null;
            this.chBoxStandart.Font = null;
            this.chBoxStandart.Name = "chBoxStandart";
            this.toolTip.SetToolTip(this.chBoxStandart, resources.GetString("chBoxStandart.ToolTip"));
            this.chBoxStandart.CheckedChanged += new System.EventHandler(this.chBoxStandart_checkedChanged);
            // 
            // chBoxBnd
            // 
            this.chBoxBnd.AccessibleDescription = null;
            this.chBoxBnd.AccessibleName = null;
            resources.ApplyResources(this.chBoxBnd, "chBoxBnd");
            this.chBoxBnd.BackgroundImage = null;
            this.chBoxBnd.Font = null;
            this.chBoxBnd.Name = "chBoxBnd";
            this.toolTip.SetToolTip(this.chBoxBnd, resources.GetString("chBoxBnd.ToolTip"));
            this.chBoxBnd.CheckedChanged += new System.EventHandler(this.chBoxBnd_checkedChanged);
            // 
            // chBoxProfiles
            // 
            this.chBoxProfiles.AccessibleDescription = null;
            this.chBoxProfiles.AccessibleName = null;
            resources.ApplyResources(this.chBoxProfiles, "chBoxProfiles");
            this.chBoxProfiles.BackgroundImage = null;
            this.chBoxProfiles.Font = null;
            this.chBoxProfiles.Name = "chBoxProfiles";
            this.toolTip.SetToolTip(this.chBoxProfiles, resources.GetString("chBoxProfiles.ToolTip"));
            this.chBoxProfiles.CheckedChanged += new System.EventHandler(this.chBoxProfiles_checkedChanged);
            // 
            // chBoxDrills
            // 
            this.chBoxDrills.AccessibleDescription = null;
            this.chBoxDrills.AccessibleName = null;
            resources.ApplyResources(this.chBoxDrills, "chBoxDrills");
            this.chBoxDrills.BackgroundImage = null;
            this.chBoxDrills.Font = null;
            this.chBoxDrills.Name = "chBoxDrills";
            this.toolTip.SetToolTip(this.chBoxDrills, resources.GetString("chBoxDrills.ToolTip"));
            this.chBoxDrills.CheckedChanged += new System.EventHandler(this.chBoxDrills_checkedChanged);
            // 
            // chBoxPanels
            // 
            this.chBoxPanels.AccessibleDescription = null;
            this.chBoxPanels.AccessibleName = null;
            resources.ApplyResources(this.chBoxPanels, "chBoxPanels");
            this.chBoxPanels.BackgroundImage = null;
            this.chBoxPanels.Font = null;
            this.chBoxPanels.Name = "chBoxPanels";
            this.toolTip.SetToolTip(this.chBoxPanels, resources.GetString("chBoxPanels.ToolTip"));
            this.chBoxPanels.CheckedChanged += new System.EventHandler(this.chBoxPanels_checkedChanged);
            // 
            // chBoxMaterials
            // 
            this.chBoxMaterials.AccessibleDescription = null;
            this.chBoxMaterials.AccessibleName = null;
            resources.ApplyResources(this.chBoxMaterials, "chBoxMaterials");
            this.chBoxMaterials.BackgroundImage = null;
            this.chBoxMaterials.Font = null;
            this.chBoxMaterials.Name = "chBoxMaterials";
            this.toolTip.SetToolTip(this.chBoxMaterials, resources.GetString("chBoxMaterials.ToolTip"));
            this.chBoxMaterials.CheckedChanged += new System.EventHandler(this.chBoxMaterials_checkedChanged);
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
            this.toolTip.SetToolTip(this.edtProjName, resources.GetString("edtProjName.ToolTip"));
            this.edtProjName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // lblProjCode
            // 
            this.lblProjCode.AccessibleDescription = null;
            this.lblProjCode.AccessibleName = null;
            resources.ApplyResources(this.lblProjCode, "lblProjCode");
            this.lblProjCode.Font = null;
            this.lblProjCode.Name = "lblProjCode";
            this.toolTip.SetToolTip(this.lblProjCode, resources.GetString("lblProjCode.ToolTip"));
            // 
            // lblProjName
            // 
            this.lblProjName.AccessibleDescription = null;
            this.lblProjName.AccessibleName = null;
            resources.ApplyResources(this.lblProjName, "lblProjName");
            this.lblProjName.Font = null;
            this.lblProjName.Name = "lblProjName";
            this.toolTip.SetToolTip(this.lblProjName, resources.GetString("lblProjName.ToolTip"));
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
            this.toolTip.SetToolTip(this.grBoxProj, resources.GetString("grBoxProj.ToolTip"));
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
            this.toolTip.SetToolTip(this.edtProjCode, resources.GetString("edtProjCode.ToolTip"));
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
            this.toolTip.SetToolTip(this.grpBoxSchemaLocation, resources.GetString("grpBoxSchemaLocation.ToolTip"));
            // 
            // rbSchemaByApplicationLocation
            // 
            this.rbSchemaByApplicationLocation.AccessibleDescription = null;
            this.rbSchemaByApplicationLocation.AccessibleName = null;
            resources.ApplyResources(this.rbSchemaByApplicationLocation, "rbSchemaByApplicationLocation");
            this.rbSchemaByApplicationLocation.BackgroundImage = null;
            this.rbSchemaByApplicationLocation.Font = null;
            this.rbSchemaByApplicationLocation.Name = "rbSchemaByApplicationLocation";
            this.toolTip.SetToolTip(this.rbSchemaByApplicationLocation, resources.GetString("rbSchemaByApplicationLocation.ToolTip"));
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
            this.toolTip.SetToolTip(this.rbSchemaLocal, resources.GetString("rbSchemaLocal.ToolTip"));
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
            this.toolTip.SetToolTip(this.rbSchemaWithout, resources.GetString("rbSchemaWithout.ToolTip"));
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
            this.toolTip.SetToolTip(this.chBoxPartsCSVWrite, resources.GetString("chBoxPartsCSVWrite.ToolTip"));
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
            this.toolTip.SetToolTip(this.groupBoxAssembleExport, resources.GetString("groupBoxAssembleExport.ToolTip"));
            // 
            // checkBoxModifiedOnly
            // 
            this.checkBoxModifiedOnly.AccessibleDescription = null;
            this.checkBoxModifiedOnly.AccessibleName = null;
            resources.ApplyResources(this.checkBoxModifiedOnly, "checkBoxModifiedOnly");
            this.checkBoxModifiedOnly.BackgroundImage = null;
            this.checkBoxModifiedOnly.Font = null;
            this.checkBoxModifiedOnly.Name = "checkBoxModifiedOnly";
            this.toolTip.SetToolTip(this.checkBoxModifiedOnly, resources.GetString("checkBoxModifiedOnly.ToolTip"));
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
            this.toolTip.SetToolTip(this.cboAssembleFileName, resources.GetString("cboAssembleFileName.ToolTip"));
            this.cboAssembleFileName.SelectedIndexChanged += new System.EventHandler(this.cboFileName_selectedIndexChanged);
            // 
            // lblFileName
            // 
            this.lblFileName.AccessibleDescription = null;
            this.lblFileName.AccessibleName = null;
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Font = null;
            this.lblFileName.Name = "lblFileName";
            this.toolTip.SetToolTip(this.lblFileName, resources.GetString("lblFileName.ToolTip"));
            // 
            // checkBoxAssembleExport
            // 
            this.checkBoxAssembleExport.AccessibleDescription = null;
            this.checkBoxAssembleExport.AccessibleName = null;
            resources.ApplyResources(this.checkBoxAssembleExport, "checkBoxAssembleExport");
            this.checkBoxAssembleExport.BackgroundImage = null;
            this.checkBoxAssembleExport.Font = null;
            this.checkBoxAssembleExport.Name = "checkBoxAssembleExport";
            this.toolTip.SetToolTip(this.checkBoxAssembleExport, resources.GetString("checkBoxAssembleExport.ToolTip"));
            this.checkBoxAssembleExport.CheckedChanged += new System.EventHandler(this.checkBoxAssembleExport_checkedChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // numericUD
            // 
            this.numericUD.AccessibleDescription = null;
            this.numericUD.AccessibleName = null;
            resources.ApplyResources(this.numericUD, "numericUD");
            this.numericUD.Font = null;
            this.numericUD.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUD.Name = "numericUD";
            this.toolTip.SetToolTip(this.numericUD, resources.GetString("numericUD.ToolTip"));
            // 
            // ExportFurDataForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.numericUD);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxAssembleExport);
            this.Controls.Add(this.groupBoxAssembleExport);
            this.Controls.Add(this.chBoxPartsCSVWrite);
            this.Controls.Add(this.grpBoxSchemaLocation);
            this.Controls.Add(this.grBoxProj);
            this.Controls.Add(this.grBoxDataType);
            this.Controls.Add(this.grBoxObjTypes);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportFurDataForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.grBoxObjTypes.ResumeLayout(false);
            this.grBoxDataType.ResumeLayout(false);
            this.grBoxDataType.PerformLayout();
            this.grBoxProj.ResumeLayout(false);
            this.grBoxProj.PerformLayout();
            this.grpBoxSchemaLocation.ResumeLayout(false);
            this.groupBoxAssembleExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
