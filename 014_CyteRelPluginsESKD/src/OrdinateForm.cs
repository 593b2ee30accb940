/*
 * Dialog for editing an ordinate sign's value and caption. The constructor loads the value text
 * from the given sign and the label checkbox state from saved settings. OK copies both text fields
 * back to the sign, stores the sign's colours, line widths and font height as defaults, saves the
 * label choice, and closes with OK. The options button can swap in a different sign object, so
 * callers should read SignDim after the dialog closes rather than keep the reference they passed
 * in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using CyteRel.Plugins.ESKD.Dimensions;
using DimSettings = CyteRel.Plugins.ESKD.Dimensions.DimSettings;
using dim;
using CyteRel.Plugins.ESKD.Roughness;

namespace CyteRel.Plugins.ESKD
{
	public class OrdinateForm : System.Windows.Forms.Form
	{
		private OrdinateSignDim _signDim;
		private System.ComponentModel.IContainer components;
		[System.Reflection.Obfuscation(Exclude=true)]internal System.Windows.Forms.TextBox edtCaption;
		[System.Reflection.Obfuscation(Exclude=true)]internal System.Windows.Forms.TextBox edtValue;
		[System.Reflection.Obfuscation(Exclude=true)]internal System.Windows.Forms.Label lblCaption;
		[System.Reflection.Obfuscation(Exclude=true)]internal System.Windows.Forms.Label lblValue;
		[System.Reflection.Obfuscation(Exclude=true)]internal System.Windows.Forms.Button butOK;
		[System.Reflection.Obfuscation(Exclude=true)]internal System.Windows.Forms.Button butCancel;
		[System.Reflection.Obfuscation(Exclude=true)]internal System.Windows.Forms.Button butOption;
		[System.Reflection.Obfuscation(Exclude=true)]
		private System.Windows.Forms.ToolTip toolTip;
		private CheckBox chkLabel;

		public OrdinateForm(OrdinateSignDim signDim)
		{
			InitializeComponent();
			_signDim = signDim;
			edtValue.Text = _signDim.val;
			chkLabel.Checked = DimSettings.Default.OrdinateComment;
			// Called directly because the checkbox starts unchecked with the checked image; if the
			// saved setting is false, setting Checked raises no CheckedChanged, and the image and
			// tooltip would stay wrong.
			OnLabel(null, EventArgs.Empty);
		}

		/// <summary>
		/// Runs only from the OK handler, so Cancel leaves both the stored defaults and the saved
		/// settings unchanged.
		/// </summary>
		void writeINI()
		{
			DimensionConst.TextColor 		= _signDim.textColor;
			DimensionConst.LineColor 		= _signDim.lineColor;	
			DimensionConst.LineWidth 		= _signDim.lineWidth;
			DimensionConst.TextLineWidth 	= _signDim.textLineWidth;
			DimensionConst.FontH 			= _signDim.fontH;
			DimSettings.Default.OrdinateComment = chkLabel.Checked;
			DimSettings.Default.Save();
		}

		void butSet_click(object sender, EventArgs e)
		{
			_signDim.val = edtValue.Text;
			_signDim.cap = edtCaption.Text;
			writeINI();
			DialogResult = DialogResult.OK;
			Close();
		}

		void butOption_click(object sender, EventArgs e)
		{
			OrdinateOptionsForm dlg = new OrdinateOptionsForm();
			dlg.Owner = this;
			dlg.setParam(_signDim);
			dlg.Query = chkLabel.Checked;
			if (dlg.ShowDialog() == DialogResult.OK) {
				// Replaces the edited sign with the one the options dialog returns; SignDim then
				// exposes this new object.
				_signDim = dlg.getParam();
				chkLabel.Checked = dlg.Query;
				OnLabel(null, EventArgs.Empty);
			} else {
				dlg.setParam(_signDim);
				dlg.Query = chkLabel.Checked;
			}
		}
		/// <summary>
		/// Геометрические данные обозначения.
		/// </summary>
		public OrdinateSignDim SignDim {
			get { return _signDim; }
		}

		void OnLabel(object sender, EventArgs e)
		{
            chkLabel.Image = chkLabel.Checked ? Properties.Resources.Label_x32 : Properties.Resources.NoLabel_x32;
			toolTip.SetToolTip(chkLabel, chkLabel.Checked ? Properties.Strings.ShowLabelDialog : Properties.Strings.NotShowLabelDialog );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdinateForm));
			this.edtCaption = new System.Windows.Forms.TextBox();
			this.edtValue = new System.Windows.Forms.TextBox();
			this.lblCaption = new System.Windows.Forms.Label();
			this.lblValue = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butOption = new System.Windows.Forms.Button();
			this.chkLabel = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// edtCaption
			// 
			this.edtCaption.AcceptsReturn = true;
			resources.ApplyResources(this.edtCaption, "edtCaption");
			this.edtCaption.Name = "edtCaption";
			this.toolTip.SetToolTip(this.edtCaption, resources.GetString("edtCaption.ToolTip"));
			// 
			// edtValue
			// 
			this.edtValue.AcceptsReturn = true;
			resources.ApplyResources(this.edtValue, "edtValue");
			this.edtValue.Name = "edtValue";
			this.toolTip.SetToolTip(this.edtValue, resources.GetString("edtValue.ToolTip"));
			// 
			// lblCaption
			// 
			resources.ApplyResources(this.lblCaption, "lblCaption");
			this.lblCaption.Name = "lblCaption";
			// 
			// lblValue
			// 
			resources.ApplyResources(this.lblValue, "lblValue");
			this.lblValue.Name = "lblValue";
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Image = Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butSet_click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			// 
			// butOption
			// 
			resources.ApplyResources(this.butOption, "butOption");
            this.butOption.Image = Properties.Resources.Settings_x32;
			this.butOption.Name = "butOption";
			this.toolTip.SetToolTip(this.butOption, resources.GetString("butOption.ToolTip"));
			this.butOption.Click += new System.EventHandler(this.butOption_click);
			// 
			// chkLabel
			// 
			resources.ApplyResources(this.chkLabel, "chkLabel");
            this.chkLabel.Image = Properties.Resources.Label_x32;
			this.chkLabel.Name = "chkLabel";
			this.chkLabel.UseVisualStyleBackColor = true;
			this.chkLabel.CheckedChanged += new System.EventHandler(this.OnLabel);
			// 
			// OrdinateForm
			// 
			this.AcceptButton = this.butOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.chkLabel);
			this.Controls.Add(this.edtCaption);
			this.Controls.Add(this.edtValue);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.butOption);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OrdinateForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
