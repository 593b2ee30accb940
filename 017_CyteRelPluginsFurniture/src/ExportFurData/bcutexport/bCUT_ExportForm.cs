/*
 * Dialog that exports panel materials from the current bCAD model to an XML file and can then
 * launch bcut.exe on it. The constructor builds the controls, then init loads the saved settings,
 * falls back to a registry search for the bcut directory, and enables the launch checkbox only
 * when bcut.exe exists there. On Export, an ObjectCreator collects board items for all, visible or
 * selected objects. The result is either handed to ExportFurDataForm or saved directly, optionally
 * after a file prompt. Settings are written back on closing and whenever the files folder changes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Properties = CyteRel.Plugins.Furniture.ExportData.Properties;
using bcp = CyteRel.Plugins.Furniture.ExportFurData.bcutexport;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport
{
    public class bCUT_ExportForm : Form
    {
        /// <summary>
        /// File name joined to the bcut directory, both for the existence check and for the
        /// launched process.
        /// </summary>
        private const string STR_BCUT_EXE = "bcut.exe";

        /// <summary>
        /// Codes for the three object scopes, stored in settings as bcut_export_type and mapped to
        /// the three radio buttons; init treats any value outside 1..3 as ALL_OBJ.
        /// </summary>
        private const int ALL_OBJ = 1;
        private const int VIS_OBJ = 2;
        private const int SEL_OBJ = 3;

        [System.Runtime.InteropServices.DllImport("bcadShell", EntryPoint = "Run_bCUT")]
        public static extern void Run_bCUT(string exePath, string param);

        /// <summary>
        /// Editor context passed to ObjectCreator and ExportFurDataForm, and used to show the
        /// latter modally.
        /// </summary>
        private CyteRel.bCAD4.bCADEditor m_ctxt;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal GroupBox grBoxPanelTypes;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal RadioButton rButAll;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal RadioButton rButVis;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal RadioButton rButSel;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal Label lblFilesDir;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal Label lbl_bCUT_dir;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal Button but_bCUT_dir;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal CheckBox chkRun_bCUT;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal Button butExport;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal Button butExit;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal Label label1;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal Label lblFilesDirCap;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal Button butFilesDir;
        private ToolTip toolTip;
        private CheckBox chkAsk;
        private GroupBox groupBox1;
        private RadioButton rbtProsessing;
        private RadioButton rbtSimple;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Folder holding bcut.exe; it may lack a trailing separator, so the launch path joins it
        /// with an explicit backslash.
        /// </summary>
        private string _bcut_dir = string.Empty;
        /// <summary>
        /// Output folder; the direct-save file name is built by plain concatenation, so it is
        /// expected to end with a separator, which butFilesDir_click appends.
        /// </summary>
        private string _files_dir = string.Empty;
        /// <summary>
        /// Reset to null by init and recreated on every Export click; its NotBankMaterial flag is
        /// read after createBoarItems.
        /// </summary>
        private bcp.ObjectCreator _creator;

        public bCUT_ExportForm(bCAD4.bCADEditor ctxt)
        {
            // Controls must exist before init writes settings into them.
            InitializeComponent();
            m_ctxt = (CyteRel.bCAD4.bCADEditor)ctxt;
            init();
        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
        }

        /// <summary>
        /// Searches installer assembly registrations under HKLM for a subkey ending in
        /// Cutting.NET.dll and derives the directory from it. Subkey names use '|' where a path
        /// uses '\', so a name such as 'C:|bCUT|Cutting.NET.dll' becomes 'C:\bCUT\'. Returns null
        /// if the parent key is absent, and an empty string if nothing matches or an exception is
        /// traced.
        /// </summary>
        private string find_bCUT_Dir()
        {
            try
            {
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
                rk = rk.OpenSubKey(@"SOFTWARE\Classes\Installer\Assemblies");
                if (rk == null)
                    return null;

                const string sDll = "Cutting.NET.dll";

                // look for [sDll] string
                string[] arr = rk.GetSubKeyNames();
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i].EndsWith(sDll))
                    {
                        string str = arr[i].Replace('|','\\'); // заменить '|' на '\'
                        // Removes exactly the DLL name and keeps the trailing backslash.
                        return str.Substring(0, str.Length - sDll.Length);  // удалить последние [sDll] символов
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                drarebex.sys.baseDir.traceErrorMessage("find_bCUT_Dir::", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// A value outside the three codes leaves every radio button unchanged.
        /// </summary>
        private void setObjectType(int type)
        {
            switch (type)
            {
                case ALL_OBJ:   // все объекты
                    rButAll.Checked = true;
                    break;
                case VIS_OBJ:   // видимые
                    rButVis.Checked = true;
                    break;
                case SEL_OBJ:   // выделенные
                    rButSel.Checked = true;
                    break;
            }
        }

        private int getObjectType()
        {
            if (rButAll.Checked)
                return ALL_OBJ;
            if (rButVis.Checked)
                return VIS_OBJ;
            if (rButSel.Checked)
                return SEL_OBJ;
            // Reached only when no scope button is checked; the exception propagates to
            // SaveSettings.
            throw new ApplicationException();
        }

        /// <summary>
        /// Sets both buttons explicitly, so exactly one mode is checked regardless of the designer
        /// defaults.
        /// </summary>
        private void setObjectProsessing(bool simple)
        {
            rbtSimple.Checked = simple;
            rbtProsessing.Checked = !simple;
        }

        /// <summary>
        /// True for the mode that routes export through ExportFurDataForm; SaveSettings stores its
        /// negation as bcut_export_simple.
        /// </summary>
        private bool UseObjectProsessing
        {
            get
            {
                return rbtProsessing.Checked;
            }
        }

        /// <summary>
        /// The checked state is kept, but butExport_click launches bcut only when the checkbox is
        /// both Enabled and Checked.
        /// </summary>
        private void chk_bCUT_dir()
        {
            if (string.IsNullOrEmpty(_bcut_dir))
            {
                chkRun_bCUT.Enabled = false;
                return;
            }
            chkRun_bCUT.Enabled = File.Exists(Path.Combine(_bcut_dir, STR_BCUT_EXE));
        }

        private void init()
        {
            CyteRel.Plugins.Furniture.ExportData.ExportDataSettings props = CyteRel.Plugins.Furniture.ExportData.ExportDataSettings.Default;
            _bcut_dir = props.bcut_dir;
            _files_dir = props.tmp_file_dir;
            int objType = props.bcut_export_type;
            bool simple = props.bcut_export_simple;
            chkRun_bCUT.Checked = props.send_to_bcut;
            chkAsk.Checked = props.AskForSaveFile;

            // The registry search runs only when no directory was saved.
            if (_bcut_dir.Length == 0) // найти каталог bcut
                _bcut_dir = find_bCUT_Dir();

            lbl_bCUT_dir.Text = _bcut_dir;
            lblFilesDir.Text = _files_dir;

            chk_bCUT_dir();

            // Clamps a stored value that is out of range before it reaches setObjectType, which
            // would otherwise check no button.
            if (objType < ALL_OBJ || objType > SEL_OBJ)
                objType = ALL_OBJ; // все объекты

            setObjectType(objType);
            setObjectProsessing(simple);

            _creator = null;

        }

        /// <summary>
        /// Writes the current form state to the shared settings and persists it; called on close
        /// and after a files folder change.
        /// </summary>
        private void SaveSettings()
        {
            CyteRel.Plugins.Furniture.ExportData.ExportDataSettings props = CyteRel.Plugins.Furniture.ExportData.ExportDataSettings.Default;

            props.bcut_dir = _bcut_dir;
            props.tmp_file_dir = _files_dir;
            props.bcut_export_type = getObjectType();
            props.bcut_export_simple = !UseObjectProsessing;
            props.send_to_bcut = chkRun_bCUT.Checked;
            props.AskForSaveFile = chkAsk.Checked;
            props.Save();
        }

        /// <summary>
        /// Returns true when the file can be written without prompting: asking is off and the
        /// folder exists. An existing file of that name is deleted first. False sends the caller to
        /// the file selector.
        /// </summary>
        private bool checkFolder(string fileName)
        {
            if (chkAsk.Checked)
                return false;
            if (!Directory.Exists(_files_dir))
                return false;
            if (File.Exists(fileName))
                File.Delete(fileName);
            return true;
        }

        /// <summary>
        /// Collects board items, stops with an error when no materials are found, and asks for
        /// confirmation when NotBankMaterial is set. Then either the processing dialog produces the
        /// file or the materials are saved directly, and finally bcut.exe may be launched on the
        /// file. The form closes at the end, except when a direct save reports an error.
        /// </summary>
        private void butExport_click(object source, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            _creator = new bcp.ObjectCreator(m_ctxt);
            // Both flags false selects all objects; they come from the visible and selected scope
            // buttons.
            bcp.MaterialExport ms = _creator.createBoarItems(rButVis.Checked, rButSel.Checked);

            if (ms.MaterialsCount == 0)
                MessageBox.Show(this, CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_EMPTY_MAT, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                bool result = true;
                if (_creator.NotBankMaterial)
                    result = MessageBox.Show(this, CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_CHECK_ALL_MAT, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (result)
                {
                    // The default name is the output folder plus the model name, e.g. 'D:\out\'
                    // and 'kitchen' give 'D:\out\kitchen.xml'.
                    string fileName = _files_dir + bCAD4.bCAD.getModelName(false) + ".xml";
                    if (UseObjectProsessing)
                    {
                        ExportFurDataForm form = new ExportFurDataForm(m_ctxt, bCAD4.bCAD.getModelName(false), _files_dir, chkAsk.Checked);
                        m_ctxt.ShowModalForm(form);
                        // The processing form reports the file it wrote, and that name replaces
                        // the default for the bcut launch.
                        fileName = form._exportFileName;
                    }
                    else
                    {
                        if (!checkFolder(fileName))
                        {
                            // Prompts for a bcut-type file, starting from the default name and the
                            // output folder.
                            fo.FileSelector fileSel = new fo.FileSelector(fileName,_files_dir, string.Empty, fo.FileSelector.bcut_type, false);

                            string file = fileSel.SelectFile();
                            //так как фокус теряется то потребуется его вернуть на главную форму,
                            //вернет ее фокус если это диалог, иначе попытается вернуть соседей
                            this.Activate();
                            // A cancelled selection closes the whole dialog without saving.
                            if (string.IsNullOrEmpty(file))
                            {
                                butExit_click(null, EventArgs.Empty);
                                return;
                            }
                            fileName = file;
                        }
                        // A non-empty return value is treated as an error message.
                        string txtErr = ms.save(fileName);
                        if (!string.IsNullOrEmpty(txtErr))
                        {
                            Cursor = Cursors.Arrow;
                            MessageBox.Show(this, txtErr, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returning here keeps the form open, so the user can change settings
                            // and retry.
                            return;
                        }
                    }

                    // call bcut.exe
                    if (chkRun_bCUT.Enabled && chkRun_bCUT.Checked)
                    {
                        string app = _bcut_dir + @"\" + STR_BCUT_EXE;
                        // Quoting keeps a path with spaces as one argument after the /x switch.
                        string param = "/x \"" + fileName + "\"";
                        System.Diagnostics.Process.Start(app, param);
                    }
                }
            }
            this.Cursor = Cursors.Arrow;
            Close();
        }

        private void butExit_click(object source, EventArgs e)
        {
            Close();
        }

        private void but_bCUT_dir_click(object source, EventArgs e)
        {
            string fileName = string.Empty;
            string initPath = _bcut_dir;
            // Selector opens at the current bcut directory, looking for bcut.exe.
            fo.FileSelector fileSel = new fo.FileSelector(fileName, initPath, STR_BCUT_EXE, drarebex.sys.AppInfo.AppId.bCUTExe, true);

            fileName = fileSel.SelectFile();
            this.Activate();
            if (string.IsNullOrEmpty(fileName))
                return;

            // Only the folder of the chosen file is kept; the label gets a trailing backslash but
            // the field does not.
            _bcut_dir = Path.GetDirectoryName(fileName);
            lbl_bCUT_dir.Text = _bcut_dir + '\\';
            chk_bCUT_dir();
        }

        private void butFilesDir_click(object source, EventArgs e)
        {
            fo.FolderSelector folderSel = new fo.FolderSelector(_files_dir, CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ID_SELECT_FOLDER);
            string folder = folderSel.SelectFolder();
            if (string.IsNullOrEmpty(folder))
                return;

            // A trailing separator is added because output names are formed by concatenation.
            _files_dir = folder + '\\';
            lblFilesDir.Text = _files_dir;
            // Saved at once, not only on close.
            SaveSettings();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Saving before the base call persists settings even when a Closing handler cancels
            // the close.
            SaveSettings();
            base.OnClosing(e);
        }

        /// <summary>
        /// Swaps the checkbox image to show whether a file prompt will be used.
        /// </summary>
        private void OnCheckedAskChanged(object sender, EventArgs e)
        {
            if (chkAsk.Checked)
                chkAsk.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.askChecked;
            else
                chkAsk.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.ask;

        }

        /// <summary>
        /// Builds the controls and layout from resources. Only the buttons and chkAsk get event
        /// handlers; the radio buttons and chkRun_bCUT are read when needed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bCUT_ExportForm));
            this.grBoxPanelTypes = new GroupBox();
            this.rButSel = new RadioButton();
            this.rButVis = new RadioButton();
            this.rButAll = new RadioButton();
            this.lblFilesDir = new Label();
            this.lbl_bCUT_dir = new Label();
            this.but_bCUT_dir = new Button();
            this.chkRun_bCUT = new CheckBox();
            this.butExport = new Button();
            this.butExit = new Button();
            this.label1 = new Label();
            this.lblFilesDirCap = new Label();
            this.butFilesDir = new Button();
            this.chkAsk = new CheckBox();
            this.toolTip = new ToolTip(this.components);
            this.groupBox1 = new GroupBox();
            this.rbtProsessing = new RadioButton();
            this.rbtSimple = new RadioButton();
            this.grBoxPanelTypes.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grBoxPanelTypes
            // 
            this.grBoxPanelTypes.Controls.Add(this.rButSel);
            this.grBoxPanelTypes.Controls.Add(this.rButVis);
            this.grBoxPanelTypes.Controls.Add(this.rButAll);
            resources.ApplyResources(this.grBoxPanelTypes, "grBoxPanelTypes");
            this.grBoxPanelTypes.Name = "grBoxPanelTypes";
            this.grBoxPanelTypes.TabStop = false;
            // 
            // rButSel
            // 
            resources.ApplyResources(this.rButSel, "rButSel");
            this.rButSel.Name = "rButSel";
            // 
            // rButVis
            // 
            resources.ApplyResources(this.rButVis, "rButVis");
            this.rButVis.Name = "rButVis";
            // 
            // rButAll
            // 
            resources.ApplyResources(this.rButAll, "rButAll");
            this.rButAll.Name = "rButAll";
            // 
            // lblFilesDir
            // 
            this.lblFilesDir.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblFilesDir, "lblFilesDir");
            this.lblFilesDir.Name = "lblFilesDir";
            // 
            // lbl_bCUT_dir
            // 
            this.lbl_bCUT_dir.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.lbl_bCUT_dir, "lbl_bCUT_dir");
            this.lbl_bCUT_dir.Name = "lbl_bCUT_dir";
            // 
            // but_bCUT_dir
            // 
            resources.ApplyResources(this.but_bCUT_dir, "but_bCUT_dir");
            this.but_bCUT_dir.Name = "but_bCUT_dir";
            this.toolTip.SetToolTip(this.but_bCUT_dir, resources.GetString("but_bCUT_dir.ToolTip"));
            this.but_bCUT_dir.Click += new EventHandler(this.but_bCUT_dir_click);
            // 
            // chkRun_bCUT
            // 
            resources.ApplyResources(this.chkRun_bCUT, "chkRun_bCUT");
            this.chkRun_bCUT.Name = "chkRun_bCUT";
            // 
            // butExport
            // 
            resources.ApplyResources(this.butExport, "butExport");
            this.butExport.Name = "butExport";
            this.butExport.Click += new EventHandler(this.butExport_click);
            // 
            // butExit
            // 
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.Name = "butExit";
            this.butExit.Click += new EventHandler(this.butExit_click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblFilesDirCap
            // 
            resources.ApplyResources(this.lblFilesDirCap, "lblFilesDirCap");
            this.lblFilesDirCap.Name = "lblFilesDirCap";
            // 
            // butFilesDir
            // 
            resources.ApplyResources(this.butFilesDir, "butFilesDir");
            this.butFilesDir.Name = "butFilesDir";
            this.toolTip.SetToolTip(this.butFilesDir, resources.GetString("butFilesDir.ToolTip"));
            this.butFilesDir.Click += new EventHandler(this.butFilesDir_click);
            // 
            // chkAsk
            // 
            resources.ApplyResources(this.chkAsk, "chkAsk");
            this.chkAsk.Image = CyteRel.Plugins.Furniture.ExportData.Properties.Resources.ask;
            this.chkAsk.Name = "chkAsk";
            this.toolTip.SetToolTip(this.chkAsk, resources.GetString("chkAsk.ToolTip"));
            this.chkAsk.UseVisualStyleBackColor = true;
            this.chkAsk.CheckedChanged += new EventHandler(this.OnCheckedAskChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtProsessing);
            this.groupBox1.Controls.Add(this.rbtSimple);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbtProsessing
            // 
            resources.ApplyResources(this.rbtProsessing, "rbtProsessing");
            this.rbtProsessing.Name = "rbtProsessing";
            this.rbtProsessing.TabStop = true;
            this.rbtProsessing.UseVisualStyleBackColor = true;
            // 
            // rbtSimple
            // 
            resources.ApplyResources(this.rbtSimple, "rbtSimple");
            this.rbtSimple.Name = "rbtSimple";
            this.rbtSimple.TabStop = true;
            this.rbtSimple.UseVisualStyleBackColor = true;
            // 
            // bCUT_ExportForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkAsk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFilesDirCap);
            this.Controls.Add(this.butFilesDir);
            this.Controls.Add(this.but_bCUT_dir);
            this.Controls.Add(this.lbl_bCUT_dir);
            this.Controls.Add(this.lblFilesDir);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butExport);
            this.Controls.Add(this.chkRun_bCUT);
            this.Controls.Add(this.grBoxPanelTypes);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "bCUT_ExportForm";
            this.grBoxPanelTypes.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
