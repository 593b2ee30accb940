/*
 * A dialog that lets the user choose how linear dimensions are laid out: chained from one base or
 * continuous, and horizontal or vertical. The constructor loads the last choices from DimSettings,
 * and OK writes them back and saves them. Callers read the choice as dim enums through
 * LinearDirection and OneBase. The undo and redo buttons forward to an Editor built on the stored
 * bCADEditor. They also move steps between two counters, which the caller seeds through UndoSteps
 * and RedoSteps.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Dimensions;

namespace CyteRel.Plugins.ESKD
{
	public class LinearDimStyle : System.Windows.Forms.Form
	{
		#region Private fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox groupBox2;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButCont;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButOneBase;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox groupBox3;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButHoriz;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.RadioButton rButVert;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butOK;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butCancel;
		[System.Reflection.Obfuscation(Exclude = true)]
		private ToolTip toolTip;
		private Button btnRedo;
		private Button btnUndo;

		/// <summary>
		/// These counters hold the undo and redo steps available; each button is enabled only while
		/// its counter is above zero.
		/// </summary>
		private int _undoSteps;
		private int _redoSteps;

		private bCADEditor _ctxt;
		#endregion

		#region Clean up

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinearDimStyle));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rButCont = new System.Windows.Forms.RadioButton();
			this.rButOneBase = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rButHoriz = new System.Windows.Forms.RadioButton();
			this.rButVert = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.rButCont);
			this.groupBox2.Controls.Add(this.rButOneBase);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// rButCont
			// 
			this.rButCont.AccessibleDescription = null;
			this.rButCont.AccessibleName = null;
			resources.ApplyResources(this.rButCont, "rButCont");
			this.rButCont.BackgroundImage = null;
			this.rButCont.Font = null;
			this.rButCont.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Cont;
			this.rButCont.Name = "rButCont";
			this.toolTip.SetToolTip(this.rButCont, resources.GetString("rButCont.ToolTip"));
			// 
			// rButOneBase
			// 
			this.rButOneBase.AccessibleDescription = null;
			this.rButOneBase.AccessibleName = null;
			resources.ApplyResources(this.rButOneBase, "rButOneBase");
			this.rButOneBase.BackgroundImage = null;
			this.rButOneBase.Checked = true;
			this.rButOneBase.Font = null;
			this.rButOneBase.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.OneBase;
			this.rButOneBase.Name = "rButOneBase";
			this.rButOneBase.TabStop = true;
			this.toolTip.SetToolTip(this.rButOneBase, resources.GetString("rButOneBase.ToolTip"));
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.rButHoriz);
			this.groupBox3.Controls.Add(this.rButVert);
			this.groupBox3.Font = null;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// rButHoriz
			// 
			this.rButHoriz.AccessibleDescription = null;
			this.rButHoriz.AccessibleName = null;
			resources.ApplyResources(this.rButHoriz, "rButHoriz");
			this.rButHoriz.BackgroundImage = null;
			this.rButHoriz.Checked = true;
			this.rButHoriz.Font = null;
			this.rButHoriz.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.HORIZ_DIM;
			this.rButHoriz.Name = "rButHoriz";
			this.rButHoriz.TabStop = true;
			this.toolTip.SetToolTip(this.rButHoriz, resources.GetString("rButHoriz.ToolTip"));
			// 
			// rButVert
			// 
			this.rButVert.AccessibleDescription = null;
			this.rButVert.AccessibleName = null;
			resources.ApplyResources(this.rButVert, "rButVert");
			this.rButVert.BackgroundImage = null;
			this.rButVert.Font = null;
			this.rButVert.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.VERT_DIM;
			this.rButVert.Name = "rButVert";
			this.toolTip.SetToolTip(this.rButVert, resources.GetString("rButVert.ToolTip"));
			// 
			// btnRedo
			// 
			this.btnRedo.AccessibleDescription = null;
			this.btnRedo.AccessibleName = null;
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.BackgroundImage = null;
			this.btnRedo.Font = null;
			this.btnRedo.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Redo_x32;
			this.btnRedo.Name = "btnRedo";
			this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
			this.btnRedo.UseVisualStyleBackColor = true;
			this.btnRedo.Click += new System.EventHandler(this.OnRedo);
			// 
			// btnUndo
			// 
			this.btnUndo.AccessibleDescription = null;
			this.btnUndo.AccessibleName = null;
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.BackgroundImage = null;
			this.btnUndo.Font = null;
			this.btnUndo.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Undo_x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.OnUndo);
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.Font = null;
			this.butOK.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// LinearDimStyle
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinearDimStyle";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public LinearDimStyle(bCADEditor ctxt)
		{
			InitializeComponent();

			// Each radio pair is set from one saved flag, so exactly one button per group starts
			// checked, whatever the designer defaults were.
			rButOneBase.Checked = DimSettings.Default.LinearDimOneBase;
			rButCont.Checked = !DimSettings.Default.LinearDimOneBase;
			rButHoriz.Checked = DimSettings.Default.LinearDimHorizontal;
			rButVert.Checked = !DimSettings.Default.LinearDimHorizontal;
			_ctxt = ctxt;
		}

		#region Public

		public dim.LineOrientation LinearDirection
		{
			get
			{
				// Any state other than horizontal being checked, including neither being checked,
				// reads as vertical.
				if (rButHoriz.Checked)
					return dim.LineOrientation.Horizontal;
				else
					return dim.LineOrientation.Vertical;
			}
		}

		public dim.ChainCount OneBase
		{
			get
			{
				if (rButOneBase.Checked)
					return dim.ChainCount.OneBase;
				else
					return dim.ChainCount.Continuous;
			}
		}

		#endregion

		private void butOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			// Settings are saved only on OK, so Cancel leaves the stored layout as it was for the
			// next dialog.
			DimSettings.Default.LinearDimOneBase = rButOneBase.Checked;
			DimSettings.Default.LinearDimHorizontal = rButHoriz.Checked;
			DimSettings.Default.Save();
			Close();
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#region Properties

		public int UndoSteps
		{
			get { return _undoSteps; }
			set
			{
				_undoSteps = value;
				// Setting a count refreshes the button at once; for example, setting UndoSteps to
				// 0 disables undo.
				btnUndo.Enabled = _undoSteps > 0;
			}
		}

		public int RedoSteps
		{
			get { return _redoSteps; }
			set
			{
				_redoSteps = value;
				btnRedo.Enabled = _redoSteps > 0;
			}
		}

		#endregion

		#region Eventhandlers

		private void OnUndo(object sender, EventArgs e)
		{
			Editor ed = new Editor(_ctxt);
			ed.onPluginUndo();

			// One undo moves a step from the undo count to the redo count: with 2 and 0, a click
			// gives 1 and 1, which enables redo.
			_undoSteps--;
			btnUndo.Enabled = _undoSteps > 0;

			_redoSteps++;
			btnRedo.Enabled = _redoSteps > 0;
		}

		private void OnRedo(object sender, EventArgs e)
		{
			Editor ed = new Editor(_ctxt);
			ed.onPluginRedo();

			// This mirrors OnUndo: a step moves from the redo count back to the undo count.
			_redoSteps--;
			btnRedo.Enabled = _redoSteps > 0;

			_undoSteps++;
			btnUndo.Enabled = _undoSteps > 0;
		}
		#endregion
	}
}
