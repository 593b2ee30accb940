/*
 * Dialog that lets the user choose whether to process all, visible or selected objects, plus
 * optional toggles for disassembly, all-different items and drilling processing. init decides
 * which toggles are shown, loads the last choices from an ApplicationSettingsBase, then refreshes
 * each toggle's icon and tooltip. When the form closes, the choices are written back and saved.
 * Callers read the results through the properties after the dialog ends.
 */
using System;
using System.ComponentModel;

using drarebex.sys;
using System.Windows.Forms;
using System.Drawing;
using System.Configuration;
using System.Reflection;
using CyteRel.Plugins.Furniture;

namespace fo.ui
{
	/// <summary>
	/// Summary description for ImportModeForm.
	/// </summary>
	public class ImportModeForm : System.Windows.Forms.Form
	{
		#region константы
		/// <summary>
		/// Mode values stored as an int under AppObjectType; UNDEF_STAT remains until settings are
		/// read or a radio button changes.
		/// </summary>
		public const int UNDEF_STAT = -1;
		public const int ALL_OBJECTS = 1;
		public const int SEL_OBJECTS = 4;
		public const int VIS_OBJECTS = 2;

		/// <summary>
		/// Each name must exist in the settings object with the type readINI casts to (int for
		/// AppObjectType, bool for the rest), or the indexer or the cast throws.
		/// </summary>
		private const string REG_AppObjectType = "AppObjectType";
		private const string REG_Disassemble   = "Disassemble";
		private const string REG_AllDifferent  = "AllDifferent";
		private const string REG_UseProcessing = "UseProcessing";
		#endregion
		/// <summary>
		/// Where save parameters params
		/// </summary>
		ApplicationSettingsBase _saveBase = null;

		#region UI controls
		/// <summary>
		/// Required designer variable.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		private System.Windows.Forms.CheckBox chkAllDifferent;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButAll;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButVis;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButSel;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butOK;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal bCAD_Controls.BreakLine breakLine1;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butCancel;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxAssembly;
		private System.Windows.Forms.CheckBox chkDrilling;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;
		#endregion

		private int _mode = UNDEF_STAT;

		public ImportModeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		public virtual void init(string BOARDS_CAP, bool useAssebly, bool useDifferent, bool UseProcessing, System.Configuration.ApplicationSettingsBase sBase)
		{
			Text = BOARDS_CAP;
			chBoxAssembly.Visible = useAssebly;
			chBoxAssembly.Enabled = useAssebly;
			
			chkAllDifferent.Visible = useDifferent;
			chkAllDifferent.Enabled = useDifferent;
			
			chkDrilling.Visible = UseProcessing;
			chkDrilling.Enabled = UseProcessing;
			if( useAssebly ) ResumeLayout();
			// The flags above are set first because readINI and writeINI test the Visible or
			// Enabled state of the check boxes to decide which values to load and store.
			_saveBase = sBase;
			if( _saveBase != null )
			{
				readINI();
			}
			// Setting Checked to its current value raises no CheckedChanged, so the handlers are
			// called directly to match each icon and tooltip to the loaded state.
			OnDisasemmble(null, EventArgs.Empty);
			OnDrilling(null, EventArgs.Empty);
			OnAllDifferent(null, EventArgs.Empty);

		}
		public virtual void init(string BOARDS_CAP, bool useDifferent, bool UseProcessing, System.Configuration.ApplicationSettingsBase sBase)
		{
			// Overload without the disassembly toggle.
			init(BOARDS_CAP, false, useDifferent, UseProcessing, sBase);
		}
		public virtual void init(string BOARDS_CAP, bool useDifferent, System.Configuration.ApplicationSettingsBase sBase)
		{
			// Overload that hides both the disassembly and the drilling toggles.
			init(BOARDS_CAP, false, useDifferent, false, sBase);
		}

		#region INI
		private void readINI()
		{
			_mode = (int)_saveBase[REG_AppObjectType];
			// Any stored value other than 4 or 2, including 1 and -1, selects all objects.
			switch ( _mode )
			{
				case SEL_OBJECTS:
					rButSel.Checked = true;
					break;
				case VIS_OBJECTS:
					rButVis.Checked = true;
					break;
				default:
					rButAll.Checked = true;
					break;
			}

			chBoxAssembly.Checked = (bool)_saveBase[REG_Disassemble];
			if( chkAllDifferent.Visible )
				chkAllDifferent.Checked = (bool)_saveBase[REG_AllDifferent];
			if( chkDrilling.Enabled )
				chkDrilling.Checked = (bool)_saveBase[REG_UseProcessing];

			if( chkAllDifferent.Enabled )
				chkAllDifferent.Checked = (bool)_saveBase[REG_AllDifferent];
		}
		private void writeINI()
		{
			// Without a settings object nothing is stored.
			if( _saveBase == null ) return ;
			
			_mode = ALL_OBJECTS;
			// The mode is rebuilt from the radio buttons, not taken from _mode; selected wins over
			// visible, and all is the fallback.
			if ( SelectedBoard ) 
			{
				_mode = SEL_OBJECTS ;
			}
			else if ( VisibleBoard ) 
			{
				_mode = VIS_OBJECTS ;
			}		
			_saveBase[REG_AppObjectType] = _mode;
			
			_saveBase[REG_Disassemble] = chBoxAssembly.Checked;
			// Options that are hidden or disabled keep their previously stored value.
			if( chkAllDifferent.Visible )
				_saveBase[REG_AllDifferent] = chkAllDifferent.Checked;
			if( chkDrilling.Enabled )
				_saveBase[REG_UseProcessing] = chkDrilling.Checked;
			_saveBase.Save();
		}
		#endregion

		#region Properties
		public bool AllBoard 
		{
			get { return rButAll.Checked; }
		}
		public bool SelectedBoard
		{ 
			get { return rButSel.Checked; }
		}
		public bool VisibleBoard
		{ 
			get { return rButVis.Checked; }
		}
		public int Mode
		{
			get { return _mode; }
		}
		public bool AllDifferent
		{
			get { return chkAllDifferent.Checked; }
		}
		public bool DisassembleMode
		{
			get { return chBoxAssembly.Checked; }
		}
		public bool UseProcessing
		{
			get { return chkDrilling.Checked; }
		}
		#endregion

		/// <summary>
		/// OnClosing
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosing(CancelEventArgs e)
		{
			// Runs on every close, whether by OK, Cancel or the close box, so choices are saved
			// even when the dialog is cancelled.
			writeINI();
			base.OnClosing(e);
		}

		#region check boxes event callback
		private void rButAll_checkedChanged (Object source, EventArgs e)
		{
			// CheckedChanged fires on both check and uncheck, and this handler sets the mode
			// either way; writeINI recomputes the mode from the buttons.
			_mode = ALL_OBJECTS ;
		}
	
		private void rButVis_checkedChanged (Object source, EventArgs e)
		{
			_mode = VIS_OBJECTS ;
		}
 
		private void rButSel_checkedChanged (Object source, EventArgs e)
		{
			_mode = SEL_OBJECTS ;
		}

		private void OnDisasemmble(object sender, System.EventArgs e)
		{
			bool disasm = chBoxAssembly.Checked;
			
			// Icon and tooltip follow the check state: the ungroup icon while disassembling, the
			// group icon otherwise.
			chBoxAssembly.Image = disasm ? foIMG.Ungroup_x32 : foIMG.Group_x32;
			string hint = disasm ? foStrings.ID_DISASSEMBLY : foStrings.NOT_DISASSEMBLY;
			toolTip.SetToolTip(chBoxAssembly, hint);
		}

		private void OnDrilling(object sender, System.EventArgs e)
		{
			bool disasm = chkDrilling.Checked;
			
			// Same pattern for drilling: the drilling icon and hint while checked, the no-drilling
			// ones otherwise.
			chkDrilling.Image = disasm ? foIMG.Drilling_x32 : foIMG.NoDrilling_x32;
			string hint = disasm ? foStrings.USE_DRILLING : foStrings.NOT_USE_DRILLING;
			toolTip.SetToolTip(chkDrilling, hint);
		}
		private void OnAllDifferent(object sender, System.EventArgs e)
		{
			bool disasm = chkAllDifferent.Checked;
			
			chkAllDifferent.Image = disasm ? foIMG.AlllItemsUnique : foIMG.UnitEqualItems;
			string hint = disasm ? foStrings.ALL_DIFFERENT : foStrings.UNIT_ITEMS;
			toolTip.SetToolTip(chkAllDifferent, hint);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportModeForm));
			this.rButAll = new System.Windows.Forms.RadioButton();
			this.rButVis = new System.Windows.Forms.RadioButton();
			this.rButSel = new System.Windows.Forms.RadioButton();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.chBoxAssembly = new System.Windows.Forms.CheckBox();
			this.chkAllDifferent = new System.Windows.Forms.CheckBox();
			this.chkDrilling = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.SuspendLayout();
			// 
			// rButAll
			// 
			resources.ApplyResources(this.rButAll, "rButAll");
			this.rButAll.Checked = true;
			this.rButAll.Name = "rButAll";
			this.rButAll.TabStop = true;
			this.toolTip.SetToolTip(this.rButAll, resources.GetString("rButAll.ToolTip"));
			this.rButAll.CheckedChanged += new System.EventHandler(this.rButAll_checkedChanged);
			// 
			// rButVis
			// 
			resources.ApplyResources(this.rButVis, "rButVis");
			this.rButVis.Name = "rButVis";
			this.toolTip.SetToolTip(this.rButVis, resources.GetString("rButVis.ToolTip"));
			this.rButVis.CheckedChanged += new System.EventHandler(this.rButVis_checkedChanged);
			// 
			// rButSel
			// 
			resources.ApplyResources(this.rButSel, "rButSel");
			this.rButSel.Name = "rButSel";
			this.toolTip.SetToolTip(this.rButSel, resources.GetString("rButSel.ToolTip"));
			this.rButSel.CheckedChanged += new System.EventHandler(this.rButSel_checkedChanged);
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Image = global::CyteRel.Plugins.Furniture.foIMG.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Image = global::CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			// 
			// chBoxAssembly
			// 
			resources.ApplyResources(this.chBoxAssembly, "chBoxAssembly");
			this.chBoxAssembly.Image = global::CyteRel.Plugins.Furniture.foIMG.Group_x32;
			this.chBoxAssembly.Name = "chBoxAssembly";
			this.toolTip.SetToolTip(this.chBoxAssembly, resources.GetString("chBoxAssembly.ToolTip"));
			this.chBoxAssembly.CheckedChanged += new System.EventHandler(this.OnDisasemmble);
			// 
			// chkAllDifferent
			// 
			resources.ApplyResources(this.chkAllDifferent, "chkAllDifferent");
			this.chkAllDifferent.Image = global::CyteRel.Plugins.Furniture.foIMG.UnitEqualItems;
			this.chkAllDifferent.Name = "chkAllDifferent";
			this.toolTip.SetToolTip(this.chkAllDifferent, resources.GetString("chkAllDifferent.ToolTip"));
			this.chkAllDifferent.UseVisualStyleBackColor = true;
			this.chkAllDifferent.CheckedChanged += new System.EventHandler(this.OnAllDifferent);
			// 
			// chkDrilling
			// 
			resources.ApplyResources(this.chkDrilling, "chkDrilling");
			this.chkDrilling.Image = global::CyteRel.Plugins.Furniture.foIMG.Drilling_x32;
			this.chkDrilling.Name = "chkDrilling";
			this.toolTip.SetToolTip(this.chkDrilling, resources.GetString("chkDrilling.ToolTip"));
			this.chkDrilling.UseVisualStyleBackColor = true;
			this.chkDrilling.CheckedChanged += new System.EventHandler(this.OnDrilling);
			// 
			// breakLine1
			// 
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			// 
			// ImportModeForm
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.chkDrilling);
			this.Controls.Add(this.chkAllDifferent);
			this.Controls.Add(this.chBoxAssembly);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.rButSel);
			this.Controls.Add(this.rButVis);
			this.Controls.Add(this.rButAll);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportModeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
