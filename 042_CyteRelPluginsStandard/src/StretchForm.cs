/*
 * Shows a dialog that reads the material of the first object in the given list and enables the
 * bump and pigment checkboxes only for the maps that material has. On Apply it hands the chosen
 * maps, axis and by-view flag, with the whole object list, to TextureUtils.setTexture. The
 * constructor only stores the list. API must be assigned before the form is shown, because loading
 * attaches the material through it, and the list must hold at least one entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;
using CyteRel.Plugins.Standard.TextureStretch;

namespace CyteRel.Plugins.Standard
{
	public class StretchForm : Form
	{
		/// <summary>
		/// Objects the chosen mapping is applied to; only the first one is read for its material.
		/// </summary>
		private List<int> _objects;
		private MATERIAL _material;

		private string SELECTOBJECT = TextureStrings.ID_SELECTOBJECT;
		private string ERROR = TextureStrings.ID_ERROR;
		private string ERRORMESSAGE_NO_IMAGE = TextureStrings.ID_NO_IMAGE;
		private string ERRORMESSAGE_NO_TYPE = TextureStrings.ID_NO_TYPE;
		/// <summary>
		/// Stays -1 until getMaterialData runs on load; Apply does nothing while it is -1.
		/// </summary>
		private int _object = -1;
		private bCADEditor _apiEditor;

		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox groupBox1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButZ;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblApplyTo;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButY;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButX;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxAxis;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxBump;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxTexture;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxByView;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butApply;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butExit;
		[Obfuscation(Exclude = true)]
		private GroupBox groupBox2;

		internal bCADEditor API
		{
			get { return _apiEditor; }
			set { _apiEditor = value; }
		}

		public StretchForm(List<int> objects)
		{
			InitializeComponent();
			_objects = objects;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			init();
		}

		private void init()
		{
			getMaterialData(_objects[0]);
		}

		private void getMaterialData(int objectRenamed)
		{
			_object = objectRenamed;

			_material = MATERIAL.attach((bCAD)API, _object);

			bool bumpOK = _material.Bump != null;
			bool picOK = _material.Pigm != null;

			if (bumpOK)
			{
				// A map in UV-coordinate mode is switched to planar on the attached material as
				// soon as the dialog loads.
				if (_material.Bump.Mmode == PIGM.TMM_UVCOORD)
				{
					_material.Bump.Mmode = PIGM.TMM_PLANAR;
				}
				chBoxBump.Enabled = true;
				chBoxBump.Checked = true;
			}
			else
			{
				chBoxBump.Checked = false;
				chBoxBump.Enabled = false;
			}

			if (picOK)
			{
				if (_material.Pigm.Mmode == PIGM.TMM_UVCOORD)
				{
					_material.Pigm.Mmode = PIGM.TMM_PLANAR;
				}
				chBoxTexture.Enabled = true;
				chBoxTexture.Checked = true;
			}
			else
			{
				chBoxTexture.Checked = false;
				chBoxTexture.Enabled = false;
			}

			// Setting Checked above has already fired chBoxType_checkedChanged; this line then
			// leaves Apply enabled exactly when the material has a bump or a pigment map. For
			// example, bump only gives true and neither gives false.
			butApply.Enabled = chBoxBump.Checked || chBoxTexture.Checked ? (bumpOK ? true : picOK ? true : false) : false;

			if (!(bumpOK || picOK))
			{
				MessageBox.Show(this, ERRORMESSAGE_NO_IMAGE, ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
		}

		private void chBoxType_checkedChanged(object sender, EventArgs e)
		{
			butApply.Enabled = (chBoxBump.Checked || chBoxTexture.Checked);
		}

		private void butApply_click(object sender, EventArgs e)
		{
			if (_object == -1)
			{
				return;
			}

			int axis;

			// X maps to 2, Y to 4, and anything else, including the default-checked Z, to 1.
			if (rButX.Checked)
			{
				axis = 2;
			}
			else if (rButY.Checked)
			{
				axis = 4;
			}
			else
			{
				axis = 1;
			}

			TextureUtils.setTexture(API, _material, chBoxByView.Checked, axis, chBoxTexture.Checked, chBoxBump.Checked, _objects);

			// Setting DialogResult before Close lets a ShowDialog caller see OK; the Exit button
			// reports Cancel instead.
			DialogResult = DialogResult.OK;

			Close();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StretchForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chBoxTexture = new System.Windows.Forms.CheckBox();
			this.chBoxBump = new System.Windows.Forms.CheckBox();
			this.rButZ = new System.Windows.Forms.RadioButton();
			this.rButY = new System.Windows.Forms.RadioButton();
			this.rButX = new System.Windows.Forms.RadioButton();
			this.picBoxAxis = new System.Windows.Forms.PictureBox();
			this.chBoxByView = new System.Windows.Forms.CheckBox();
			this.lblApplyTo = new System.Windows.Forms.Label();
			this.butApply = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxAxis)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.rButZ);
			this.groupBox1.Controls.Add(this.rButY);
			this.groupBox1.Controls.Add(this.rButX);
			this.groupBox1.Controls.Add(this.picBoxAxis);
			this.groupBox1.Controls.Add(this.chBoxByView);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.chBoxTexture);
			this.groupBox2.Controls.Add(this.chBoxBump);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// chBoxTexture
			// 
			this.chBoxTexture.AccessibleDescription = null;
			this.chBoxTexture.AccessibleName = null;
			resources.ApplyResources(this.chBoxTexture, "chBoxTexture");
			this.chBoxTexture.BackgroundImage = null;
			this.chBoxTexture.Font = null;
			this.chBoxTexture.Name = "chBoxTexture";
			this.toolTip.SetToolTip(this.chBoxTexture, resources.GetString("chBoxTexture.ToolTip"));
			this.chBoxTexture.CheckedChanged += new System.EventHandler(this.chBoxType_checkedChanged);
			// 
			// chBoxBump
			// 
			this.chBoxBump.AccessibleDescription = null;
			this.chBoxBump.AccessibleName = null;
			resources.ApplyResources(this.chBoxBump, "chBoxBump");
			this.chBoxBump.BackgroundImage = null;
			this.chBoxBump.Font = null;
			this.chBoxBump.Name = "chBoxBump";
			this.toolTip.SetToolTip(this.chBoxBump, resources.GetString("chBoxBump.ToolTip"));
			this.chBoxBump.CheckedChanged += new System.EventHandler(this.chBoxType_checkedChanged);
			// 
			// rButZ
			// 
			this.rButZ.AccessibleDescription = null;
			this.rButZ.AccessibleName = null;
			resources.ApplyResources(this.rButZ, "rButZ");
			this.rButZ.BackgroundImage = null;
			this.rButZ.Checked = true;
			this.rButZ.Font = null;
			this.rButZ.Name = "rButZ";
			this.rButZ.TabStop = true;
			this.toolTip.SetToolTip(this.rButZ, resources.GetString("rButZ.ToolTip"));
			// 
			// rButY
			// 
			this.rButY.AccessibleDescription = null;
			this.rButY.AccessibleName = null;
			resources.ApplyResources(this.rButY, "rButY");
			this.rButY.BackgroundImage = null;
			this.rButY.Font = null;
			this.rButY.Name = "rButY";
			this.toolTip.SetToolTip(this.rButY, resources.GetString("rButY.ToolTip"));
			// 
			// rButX
			// 
			this.rButX.AccessibleDescription = null;
			this.rButX.AccessibleName = null;
			resources.ApplyResources(this.rButX, "rButX");
			this.rButX.BackgroundImage = null;
			this.rButX.Font = null;
			this.rButX.Name = "rButX";
			this.toolTip.SetToolTip(this.rButX, resources.GetString("rButX.ToolTip"));
			// 
			// picBoxAxis
			// 
			this.picBoxAxis.AccessibleDescription = null;
			this.picBoxAxis.AccessibleName = null;
			resources.ApplyResources(this.picBoxAxis, "picBoxAxis");
			this.picBoxAxis.BackColor = System.Drawing.SystemColors.Control;
			this.picBoxAxis.BackgroundImage = null;
			this.picBoxAxis.ErrorImage = null;
			this.picBoxAxis.Font = null;
			this.picBoxAxis.Image = Resources.TextureAxis;
			this.picBoxAxis.ImageLocation = null;
			this.picBoxAxis.InitialImage = null;
			this.picBoxAxis.Name = "picBoxAxis";
			this.picBoxAxis.TabStop = false;
			this.toolTip.SetToolTip(this.picBoxAxis, resources.GetString("picBoxAxis.ToolTip"));
			// 
			// chBoxByView
			// 
			this.chBoxByView.AccessibleDescription = null;
			this.chBoxByView.AccessibleName = null;
			resources.ApplyResources(this.chBoxByView, "chBoxByView");
			this.chBoxByView.BackgroundImage = null;
			this.chBoxByView.Font = null;
			this.chBoxByView.Name = "chBoxByView";
			this.toolTip.SetToolTip(this.chBoxByView, resources.GetString("chBoxByView.ToolTip"));
			// 
			// lblApplyTo
			// 
			this.lblApplyTo.AccessibleDescription = null;
			this.lblApplyTo.AccessibleName = null;
			resources.ApplyResources(this.lblApplyTo, "lblApplyTo");
			this.lblApplyTo.Font = null;
			this.lblApplyTo.Name = "lblApplyTo";
			this.toolTip.SetToolTip(this.lblApplyTo, resources.GetString("lblApplyTo.ToolTip"));
			// 
			// butApply
			// 
			this.butApply.AccessibleDescription = null;
			this.butApply.AccessibleName = null;
			resources.ApplyResources(this.butApply, "butApply");
			this.butApply.BackgroundImage = null;
			this.butApply.Font = null;
			this.butApply.Image = Resources.Check_32x32;
			this.butApply.Name = "butApply";
			this.toolTip.SetToolTip(this.butApply, resources.GetString("butApply.ToolTip"));
			this.butApply.Click += new System.EventHandler(this.butApply_click);
			// 
			// butExit
			// 
			this.butExit.AccessibleDescription = null;
			this.butExit.AccessibleName = null;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackgroundImage = null;
			this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butExit.Font = null;
			this.butExit.Image = Resources.Log_Out_32x32;
			this.butExit.Name = "butExit";
			this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
			// 
			// StretchForm
			// 
			this.AcceptButton = this.butApply;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.butExit;
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.lblApplyTo);
			this.Controls.Add(this.butApply);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StretchForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBoxAxis)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private ToolTip toolTip;
	}
}
