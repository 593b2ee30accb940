using System.Reflection;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources; 

namespace CyteRel.Plugins.Standard.ObjectExplode {
	public class ObjectExplodeDialog : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton chkUseAll;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton chkUseSelected;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton chkUseVisible;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button btnOK;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button btnCancel;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label LCA;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TrackBar tntTrack;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label ltnt;
		private System.Windows.Forms.ToolTip toolTip;
    [Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox cSaveOriginal;

		public ObjectExplodeDialog() {
			InitializeComponent();
			initItemsControl();
		}

		private void initItemsControl() {
      tntTrack.Value = Explode.Default.TrackValue;
      ltnt.Text = Convert.ToString(tntTrack.Value);
      cSaveOriginal.Checked = Explode.Default.SaveOriginal;
		  int type = Explode.Default.UseType;
			if(type == 1) {
				chkUseVisible.Checked = true;
			} else if(type == 2) {
				chkUseSelected.Checked = true;
			} else {
				chkUseAll.Checked = true;
			}
		}

		public virtual void  dispose() {
			base.Dispose();
			components.Dispose();
		}
		public virtual int getUseType() {
			int type = 0;
			if(chkUseAll.Checked)			 
				type = 0;
			if(chkUseVisible.Checked)       
				type = 1;
			if(chkUseSelected.Checked)     
				type = 2;
			return type;
		}

		public double TNT { get { return tntTrack.Value; } }

    #region Event reactions
		
		private void idCancel_click(object source, System.EventArgs e) {
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void idOK_click(object source, System.EventArgs e) {
		  DialogResult = DialogResult.OK;
      Explode.Default.TrackValue = tntTrack.Value;
      Explode.Default.SaveOriginal = cSaveOriginal.Checked;
      Explode.Default.UseType = getUseType();
      Explode.Default.Save();
		  Close();
		}

		private void onTntChange(object source, System.EventArgs e) {
			ltnt.Text = Convert.ToString(tntTrack.Value);
		}

    #endregion

    #region Properties

    public virtual bool SaveOriginal { get { return cSaveOriginal.Checked; } }

    #endregion

    #region Windows Form Designer generated code
		
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectExplodeDialog)); 
			this.chkUseAll = new System.Windows.Forms.RadioButton();
			this.chkUseSelected = new System.Windows.Forms.RadioButton();
			this.chkUseVisible = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.LCA = new System.Windows.Forms.Label();
			this.tntTrack = new System.Windows.Forms.TrackBar();
			this.ltnt = new System.Windows.Forms.Label();
			this.cSaveOriginal = new System.Windows.Forms.CheckBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tntTrack)).BeginInit();
			this.SuspendLayout();
			// 
			// chkUseAll
			// 
			this.chkUseAll.AccessibleDescription = null;
			this.chkUseAll.AccessibleName = null;
			resources.ApplyResources(this.chkUseAll, "chkUseAll");
			this.chkUseAll.BackgroundImage = null;
			this.chkUseAll.Checked = true;
			this.chkUseAll.Font = null;
			this.chkUseAll.Name = "chkUseAll";
			this.chkUseAll.TabStop = true;
			this.toolTip.SetToolTip(this.chkUseAll, resources.GetString("chkUseAll.ToolTip"));
			// 
			// chkUseSelected
			// 
			this.chkUseSelected.AccessibleDescription = null;
			this.chkUseSelected.AccessibleName = null;
			resources.ApplyResources(this.chkUseSelected, "chkUseSelected");
			this.chkUseSelected.BackgroundImage = null;
			this.chkUseSelected.Font = null;
			this.chkUseSelected.Name = "chkUseSelected";
			this.toolTip.SetToolTip(this.chkUseSelected, resources.GetString("chkUseSelected.ToolTip"));
			// 
			// chkUseVisible
			// 
			this.chkUseVisible.AccessibleDescription = null;
			this.chkUseVisible.AccessibleName = null;
			resources.ApplyResources(this.chkUseVisible, "chkUseVisible");
			this.chkUseVisible.BackgroundImage = null;
			this.chkUseVisible.Font = null;
			this.chkUseVisible.Name = "chkUseVisible";
			this.toolTip.SetToolTip(this.chkUseVisible, resources.GetString("chkUseVisible.ToolTip"));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.Font = null;
			this.btnOK.Image = CyteRel.Plugins.Standard.Properties.Resources.Check_32x32;
			this.btnOK.Name = "btnOK";
			this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.Click += new System.EventHandler(this.idOK_click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Image = CyteRel.Plugins.Standard.Properties.Resources.Log_Out_32x32;
			this.btnCancel.Name = "btnCancel";
			this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.Click += new System.EventHandler(this.idCancel_click);
			// 
			// LCA
			// 
			this.LCA.AccessibleDescription = null;
			this.LCA.AccessibleName = null;
			resources.ApplyResources(this.LCA, "LCA");
			this.LCA.Font = null;
			this.LCA.Name = "LCA";
			this.toolTip.SetToolTip(this.LCA, resources.GetString("LCA.ToolTip"));
			// 
			// tntTrack
			// 
			this.tntTrack.AccessibleDescription = null;
			this.tntTrack.AccessibleName = null;
			resources.ApplyResources(this.tntTrack, "tntTrack");
			this.tntTrack.BackgroundImage = null;
			this.tntTrack.Font = null;
			this.tntTrack.Maximum = 500;
			this.tntTrack.Name = "tntTrack";
			this.tntTrack.TickStyle = System.Windows.Forms.TickStyle.None;
			this.toolTip.SetToolTip(this.tntTrack, resources.GetString("tntTrack.ToolTip"));
			this.tntTrack.ValueChanged += new System.EventHandler(this.onTntChange);
			// 
			// ltnt
			// 
			this.ltnt.AccessibleDescription = null;
			this.ltnt.AccessibleName = null;
			resources.ApplyResources(this.ltnt, "ltnt");
			this.ltnt.Font = null;
			this.ltnt.Name = "ltnt";
			this.toolTip.SetToolTip(this.ltnt, resources.GetString("ltnt.ToolTip"));
			// 
			// cSaveOriginal
			// 
			this.cSaveOriginal.AccessibleDescription = null;
			this.cSaveOriginal.AccessibleName = null;
			resources.ApplyResources(this.cSaveOriginal, "cSaveOriginal");
			this.cSaveOriginal.BackgroundImage = null;
			this.cSaveOriginal.Font = null;
			this.cSaveOriginal.Name = "cSaveOriginal";
			this.toolTip.SetToolTip(this.cSaveOriginal, resources.GetString("cSaveOriginal.ToolTip"));
			// 
			// ObjectExplodeDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.cSaveOriginal);
			this.Controls.Add(this.ltnt);
			this.Controls.Add(this.tntTrack);
			this.Controls.Add(this.chkUseSelected);
			this.Controls.Add(this.chkUseVisible);
			this.Controls.Add(this.chkUseAll);
			this.Controls.Add(this.LCA);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ObjectExplodeDialog";
			this.ShowIcon = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.tntTrack)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion
	}//class
}//namespace
