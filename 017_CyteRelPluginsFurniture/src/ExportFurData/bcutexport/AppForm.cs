/*
 * Exports board items from the editor into an XML file and can then start bcut.exe on that file.
 * init loads the bcut folder, output folder, object scope and launch flag from ExportDataSettings,
 * and looks up the bcut folder in the registry when that setting is empty. SaveSettings writes
 * these values back on closing and after an output folder is picked. The export handler asks for a
 * file name and builds a MaterialExport through an ObjectCreator, which it creates on first use.
 * It uses the checked radio button to choose which objects to export, saves the file, and starts
 * the executable only when saving returned no error text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using CyteRel.Plugins.Furniture;
using CyteRel.Plugins.Furniture.ExportData;
using CyteRel.Plugins.Furniture.ExportData.Properties;

using drarebex.sys;
using drarebex.ui;
using drarebex.xml;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport{

	/// <summary>
	/// Summary description for AppForm.
	/// </summary>
	public class AppForm : Form{
		#region constants
		/// <summary>
		/// Executable file name, joined to _bcut_dir both when checking that it exists and when
		/// launching it.
		/// </summary>
		private const string STR_BCUT_EXE="bcut.exe";
		/// <summary>
		/// Object scope codes stored in settings as bcut_export_type; init replaces any stored
		/// value outside 1..3 with ALL_OBJ.
		/// </summary>
		private const int ALL_OBJ=1;
		private const int VIS_OBJ=2;
		private const int SEL_OBJ=3;
		#endregion
		
		#region DLL functions
        [DllImport("bcadShell", EntryPoint = "Run_bCUT")]
		public static extern void Run_bCUT(string exePath, string params_);
		#endregion
		#region datas

		// Editor
		private bCADEditor m_ctxt;
		/// <summary>
		/// Null after init, created on the first export and reused by later exports from the same
		/// dialog.
		/// </summary>
		private ObjectCreator m_oc;

		/// <summary>
		/// Folder of the executable; the registry lookup leaves a trailing backslash, while the
		/// browse handler stores Path.GetDirectoryName output without one.
		/// </summary>
		private string _bcut_dir = string.Empty;
		/// <summary>
		/// Starting folder of the save dialog; the folder browser stores it with a trailing
		/// backslash appended.
		/// </summary>
		private string _files_dir = string.Empty;

		#region glue codes

		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.GroupBox grBoxPanelTypes;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.RadioButton rButAll;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.RadioButton rButVis;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.RadioButton rButSel;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.Label lblFilesDir;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.Label lbl_bCUT_dir;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.Button but_bCUT_dir;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.CheckBox chBoxRun_bCUT;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.Button butExport;
		[Obfuscation(Exclude=true)]
    		internal System.Windows.Forms.Button butExit;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblFilesDirCap;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butFilesDir;
        internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		#endregion

		#endregion

		#region constructor/destructor

		/// <summary>
		/// ctxt is kept so ObjectCreator can be built at export time; init must run after
		/// InitializeComponent because it writes into the controls created there.
		/// </summary>
		public AppForm(bCADEditor ctxt){
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.m_ctxt= ctxt;
			init();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
			if (disposing)
			{
				if( components != null ){
					components.Dispose();
				}
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// Scans subkey names under HKLM installer assemblies for one ending with the test string,
		/// turns '|' into '\' and cuts the test string off, so "C:|Apps|" followed by the test
		/// string yields "C:\Apps\". Returns empty when the key is missing, nothing matches, or the
		/// registry read throws (the error is traced).
		/// </summary>
		private string find_bCUT_Dir(){

			try{
				Microsoft.Win32.RegistryKey key=
				Microsoft.Win32.Registry.LocalMachine;
				key=key.OpenSubKey(@"SOFTWARE\Classes\Installer\Assemblies");
				if(key==null) return string.Empty;
				string testStr="Cutting.NET.dll";
				string[] names=key.GetSubKeyNames();
				for(int i=0;i<names.Length;i++){
					if(names[i].EndsWith(testStr)){
						string s=names[i].Replace('|','\\');
						return s.Substring(0,s.Length-testStr.Length);
					}
				}
                return string.Empty;
			}catch(Exception ex){
				drarebex.sys.baseDir.traceErrorMessage("find_bCUT_Dir::",ex);
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Checks the radio button for a scope code; any other code leaves the buttons unchanged.
		/// </summary>
		private void setObjectType(int type){
			switch(type){
				case ALL_OBJ:
					rButAll.Checked=true;
					break;
				case VIS_OBJ:
					rButVis.Checked=true;
					break;
				case SEL_OBJ:
					rButSel.Checked=true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Reverse of setObjectType; throws when no button is checked, and SaveSettings, which runs
		/// on closing, calls it.
		/// </summary>
		private int getObjectType(){
			if(rButAll.Checked){
				return ALL_OBJ;
			}else if(rButVis.Checked){
				return VIS_OBJ;
			}else if(rButSel.Checked){
				return SEL_OBJ;
			}else{
				throw new ApplicationException();
			}
		}

		/// <summary>
		/// Sets only Enabled of the launch checkbox from whether the executable path exists;
		/// Checked keeps its stored value, so the export handler tests both.
		/// </summary>
		private void chk_bCUT_dir(){

            if (File.Exists(Path.Combine(_bcut_dir, STR_BCUT_EXE)))
                this.chBoxRun_bCUT.Enabled = true;
            else
                this.chBoxRun_bCUT.Enabled = Directory.Exists(Path.Combine(_bcut_dir, STR_BCUT_EXE));
			
		}

		/// <summary>
		/// The registry fallback runs before the label is filled and before chk_bCUT_dir, so a
		/// detected folder is both shown and used to enable launching.
		/// </summary>
		private void init(){

			_bcut_dir=ExportDataSettings.Default.bcut_dir;
			_files_dir=ExportDataSettings.Default.tmp_file_dir;
            int export_type = ExportDataSettings.Default.bcut_export_type;
            chBoxRun_bCUT.Checked = ExportDataSettings.Default.send_to_bcut;

            if (_bcut_dir.Length == 0)
            {
                _bcut_dir = find_bCUT_Dir();
            }

            lbl_bCUT_dir.Text = _bcut_dir;
			lblFilesDir.Text = _files_dir;
			chk_bCUT_dir();

			// A stored value such as 0 or 4 becomes 1, so setObjectType checks rButAll and
			// getObjectType later has a checked button to read.
			if(export_type<1 || export_type>3){
				export_type=1;
			}
			
			setObjectType(export_type);
			
			m_oc=null;
		}

		/// <summary>
		/// Persists folders, scope and launch flag in one Save; getObjectType runs first, so an
		/// exception there prevents saving.
		/// </summary>
		private void SaveSettings(){
			ExportDataSettings.Default.bcut_dir=_bcut_dir;
			ExportDataSettings.Default.tmp_file_dir=_files_dir;
			ExportDataSettings.Default.bcut_export_type=getObjectType();
			ExportDataSettings.Default.send_to_bcut=chBoxRun_bCUT.Checked;
			ExportDataSettings.Default.Save();
		}
		#endregion
		
		/**************************************************************************
		*	event handlers   
		**************************************************************************/
		private void butExport_click(object source, EventArgs e){

            // Suggests the model name as file name inside the output folder; the dialog is shown
            // through CommonDialogMTA with this form as parent.
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.InitialDirectory = _files_dir;
            dlg.ValidateNames = true;
            dlg.FileName = bCAD.getModelName(false);
            dlg.Filter = Strings.ID_XML_FILTER;

            drarebex.ui.CommonDialogMTA dialog = new drarebex.ui.CommonDialogMTA();
			dialog.Parent = this;
			if(dialog.ShowDialog(dlg)!=DialogResult.OK){
					return;
			}
			this.Cursor=Cursors.WaitCursor;

			if(m_oc==null){
				m_oc=new ObjectCreator(this.m_ctxt);
			}

            // createBoarItems flags map the scope: (false,false) all objects, (true,false)
            // visible, (false,true) selected.
            MaterialExport xecutor;
			if(rButAll.Checked){
				xecutor=m_oc.createBoarItems(false, false);
			}else if(rButVis.Checked){
				xecutor=m_oc.createBoarItems(true, false);
			}else if(rButSel.Checked){
				xecutor=m_oc.createBoarItems(false, true);
			}else{
				throw new ApplicationException();
			}

			// When the creator reports a material outside the bank, the user may cancel before
			// anything is written; the wait cursor is reset on this path too.
			if(m_oc.NotBankMaterial){
				if(MessageBox.Show(this,
					Strings.ID_CHECK_ALL_MAT,
					this.Text,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question)==DialogResult.No){
					this.Cursor=Cursors.Arrow;
					return;
				}
			}

			// save catches its own errors and returns their text, empty when the file is written.
			string txtErr=xecutor.save(dlg.FileName);
			if(!string.IsNullOrEmpty(txtErr)){
				this.Cursor=Cursors.Arrow;
				MessageBox.Show(this, txtErr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Launches only if the executable was found (Enabled) and requested (Checked); the
			// file path is quoted after /x so a path with spaces stays one argument.
			if(chBoxRun_bCUT.Enabled && chBoxRun_bCUT.Checked){				
				string execPath = _bcut_dir + @"\" + STR_BCUT_EXE;
				string s="/x \"" + dlg.FileName + "\"";
				Process.Start(execPath,s);
			}
			this.Cursor=Cursors.Arrow;
			// Closing raises OnClosing, which saves the settings.
			this.Close();

		}

		private void butExit_click(object source, EventArgs e){
			this.Close();
		}

		private void but_bCUT_dir_click(object source, EventArgs e){

			OpenFileDialog dlg=new OpenFileDialog();
			dlg.InitialDirectory = _bcut_dir;
			dlg.ValidateNames=true;
			dlg.FileName=STR_BCUT_EXE;
			dlg.Filter =Strings.ID_BCUT_FILTER;

			drarebex.ui.CommonDialogMTA dialog = new drarebex.ui.CommonDialogMTA();
			dialog.Parent = this;
			if( dialog.ShowDialog(dlg)!= DialogResult.OK){
				return;
			}else{
                // Keeps only the folder of the chosen file; the label shows it with a trailing
                // backslash added.
                _bcut_dir = Path.GetDirectoryName(dlg.FileName);
				lbl_bCUT_dir.Text= _bcut_dir + @"\";
				chk_bCUT_dir();
			}
		}

		private void butFilesDir_click(object source, EventArgs e){

			System.Windows.Forms.FolderBrowserDialog dlg = new FolderBrowserDialog();

			dlg.ShowNewFolderButton=true;
			dlg.Description = Strings.ID_SELECT_FOLDER;
			dlg.SelectedPath=this._files_dir;

            drarebex.ui.CommonDialogMTA dialog = new drarebex.ui.CommonDialogMTA();
			dialog.Parent = this;
			if( dialog.ShowDialog(dlg) != DialogResult.OK){
				return;
			}else{
				// The new folder is saved at once rather than waiting for the dialog to close.
				_files_dir = dlg.SelectedPath + @"\";
				lblFilesDir.Text=_files_dir;
				SaveSettings();
			}
		}

        /// <summary>
        /// Runs on every close, including Exit and the close after a successful export.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            SaveSettings();

            base.OnClosing(e);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppForm));
            this.grBoxPanelTypes = new System.Windows.Forms.GroupBox();
            this.rButSel = new System.Windows.Forms.RadioButton();
            this.rButVis = new System.Windows.Forms.RadioButton();
            this.rButAll = new System.Windows.Forms.RadioButton();
            this.lblFilesDir = new System.Windows.Forms.Label();
            this.lbl_bCUT_dir = new System.Windows.Forms.Label();
            this.but_bCUT_dir = new System.Windows.Forms.Button();
            this.chBoxRun_bCUT = new System.Windows.Forms.CheckBox();
            this.butExport = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblFilesDirCap = new System.Windows.Forms.Label();
            this.butFilesDir = new System.Windows.Forms.Button();
            this.grBoxPanelTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // grBoxPanelTypes
            // 
            this.grBoxPanelTypes.AccessibleDescription = null;
            this.grBoxPanelTypes.AccessibleName = null;
            resources.ApplyResources(this.grBoxPanelTypes, "grBoxPanelTypes");
            this.grBoxPanelTypes.BackgroundImage = null;
            this.grBoxPanelTypes.Controls.Add(this.rButSel);
            this.grBoxPanelTypes.Controls.Add(this.rButVis);
            this.grBoxPanelTypes.Controls.Add(this.rButAll);
            this.grBoxPanelTypes.Font = null;
            this.grBoxPanelTypes.Name = "grBoxPanelTypes";
            this.grBoxPanelTypes.TabStop = false;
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
            // lblFilesDir
            // 
            this.lblFilesDir.AccessibleDescription = null;
            this.lblFilesDir.AccessibleName = null;
            resources.ApplyResources(this.lblFilesDir, "lblFilesDir");
            this.lblFilesDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFilesDir.Font = null;
            this.lblFilesDir.Name = "lblFilesDir";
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
            // chBoxRun_bCUT
            // 
            this.chBoxRun_bCUT.AccessibleDescription = null;
            this.chBoxRun_bCUT.AccessibleName = null;
            resources.ApplyResources(this.chBoxRun_bCUT, "chBoxRun_bCUT");
            this.chBoxRun_bCUT.BackgroundImage = null;
            this.chBoxRun_bCUT.Font = null;
            this.chBoxRun_bCUT.Name = "chBoxRun_bCUT";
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
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // lblFilesDirCap
            // 
            this.lblFilesDirCap.AccessibleDescription = null;
            this.lblFilesDirCap.AccessibleName = null;
            resources.ApplyResources(this.lblFilesDirCap, "lblFilesDirCap");
            this.lblFilesDirCap.Font = null;
            this.lblFilesDirCap.Name = "lblFilesDirCap";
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
            // AppForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFilesDirCap);
            this.Controls.Add(this.butFilesDir);
            this.Controls.Add(this.but_bCUT_dir);
            this.Controls.Add(this.lbl_bCUT_dir);
            this.Controls.Add(this.lblFilesDir);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butExport);
            this.Controls.Add(this.chBoxRun_bCUT);
            this.Controls.Add(this.grBoxPanelTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppForm";
            this.grBoxPanelTypes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

	}
}
