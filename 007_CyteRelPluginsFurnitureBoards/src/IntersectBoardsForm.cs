/*
 * Dialog that collects options for intersecting boards: an object mode (SEL_OBJECTS or
 * VIS_OBJECTS), which board kinds and profiles to include, how to mark cross lines and items, and
 * a color number. The constructor loads every control from BoardsSettings.Default. OnImage then
 * swaps each checkbox picture and tooltip to match its state, and keeps OK enabled only while at
 * least one board kind or profile is chosen. The caller reads the choices through the read-only
 * properties after the dialog closes, and OnClosing writes the same values back to the settings
 * and saves them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using bCAD_Controls;

namespace CyteRel.Plugins.Furniture.Boards
{
	public class IntersectBoardsForm : Form
    {
		private IContainer components;
		internal RadioButton rButSel;
		internal RadioButton rButVis;
		internal Button butCancel;
		internal Button butOK;
		internal BreakLine breakLine1;
		private CheckBox chkSimpleBoard;
		private CheckBox chkFigureBoard;
		private CheckBox chkBentBoard;
		private ToolTip toolTip;
		private CheckBox chkMarkLines;
		private CheckBox chkProfile;
		private CheckBox chkMarkItems;
		private ColorNumberButton btnColor;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntersectBoardsForm));
			this.rButSel = new System.Windows.Forms.RadioButton();
			this.rButVis = new System.Windows.Forms.RadioButton();
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkMarkItems = new System.Windows.Forms.CheckBox();
			this.chkProfile = new System.Windows.Forms.CheckBox();
			this.chkMarkLines = new System.Windows.Forms.CheckBox();
			this.chkBentBoard = new System.Windows.Forms.CheckBox();
			this.chkFigureBoard = new System.Windows.Forms.CheckBox();
			this.chkSimpleBoard = new System.Windows.Forms.CheckBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.btnColor = new bCAD_Controls.ColorNumberButton();
			this.SuspendLayout();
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
			this.rButSel.CheckedChanged += new System.EventHandler(this.rButSel_checkedChanged);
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
			this.rButVis.CheckedChanged += new System.EventHandler(this.rButVis_checkedChanged);
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Image = Properties.Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Font = null;
			this.butOK.Image = Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			// 
			// chkMarkItems
			// 
			this.chkMarkItems.AccessibleDescription = null;
			this.chkMarkItems.AccessibleName = null;
			resources.ApplyResources(this.chkMarkItems, "chkMarkItems");
			this.chkMarkItems.BackgroundImage = null;
			this.chkMarkItems.Font = null;
			this.chkMarkItems.Image = Properties.Resources.SelectIntersectedItems;
			this.chkMarkItems.Name = "chkMarkItems";
			this.toolTip.SetToolTip(this.chkMarkItems, resources.GetString("chkMarkItems.ToolTip"));
			this.chkMarkItems.UseVisualStyleBackColor = true;
			this.chkMarkItems.CheckedChanged += new System.EventHandler(this.OnImage);
			// 
			// chkProfile
			// 
			this.chkProfile.AccessibleDescription = null;
			this.chkProfile.AccessibleName = null;
			resources.ApplyResources(this.chkProfile, "chkProfile");
			this.chkProfile.BackgroundImage = null;
			this.chkProfile.Font = null;
			this.chkProfile.Image = Properties.Resources.Profile_x32;
			this.chkProfile.Name = "chkProfile";
			this.toolTip.SetToolTip(this.chkProfile, resources.GetString("chkProfile.ToolTip"));
			this.chkProfile.UseVisualStyleBackColor = true;
			this.chkProfile.CheckedChanged += new System.EventHandler(this.OnImage);
			// 
			// chkMarkLines
			// 
			this.chkMarkLines.AccessibleDescription = null;
			this.chkMarkLines.AccessibleName = null;
			resources.ApplyResources(this.chkMarkLines, "chkMarkLines");
			this.chkMarkLines.BackgroundImage = null;
			this.chkMarkLines.Font = null;
			this.chkMarkLines.Image = Properties.Resources.SelectIntersectLine;
			this.chkMarkLines.Name = "chkMarkLines";
			this.chkMarkLines.ThreeState = true;
			this.toolTip.SetToolTip(this.chkMarkLines, resources.GetString("chkMarkLines.ToolTip"));
			this.chkMarkLines.UseVisualStyleBackColor = true;
			this.chkMarkLines.CheckStateChanged += new System.EventHandler(this.OnImage);
			// 
			// chkBentBoard
			// 
			this.chkBentBoard.AccessibleDescription = null;
			this.chkBentBoard.AccessibleName = null;
			resources.ApplyResources(this.chkBentBoard, "chkBentBoard");
			this.chkBentBoard.BackgroundImage = null;
			this.chkBentBoard.Font = null;
			this.chkBentBoard.Image = Properties.Resources.bentBoard_x32;
			this.chkBentBoard.Name = "chkBentBoard";
			this.toolTip.SetToolTip(this.chkBentBoard, resources.GetString("chkBentBoard.ToolTip"));
			this.chkBentBoard.UseVisualStyleBackColor = true;
			this.chkBentBoard.CheckedChanged += new System.EventHandler(this.OnImage);
			// 
			// chkFigureBoard
			// 
			this.chkFigureBoard.AccessibleDescription = null;
			this.chkFigureBoard.AccessibleName = null;
			resources.ApplyResources(this.chkFigureBoard, "chkFigureBoard");
			this.chkFigureBoard.BackgroundImage = null;
			this.chkFigureBoard.Font = null;
			this.chkFigureBoard.Image = Properties.Resources.figBoard_x32;
			this.chkFigureBoard.Name = "chkFigureBoard";
			this.toolTip.SetToolTip(this.chkFigureBoard, resources.GetString("chkFigureBoard.ToolTip"));
			this.chkFigureBoard.UseVisualStyleBackColor = true;
			this.chkFigureBoard.CheckedChanged += new System.EventHandler(this.OnImage);
			// 
			// chkSimpleBoard
			// 
			this.chkSimpleBoard.AccessibleDescription = null;
			this.chkSimpleBoard.AccessibleName = null;
			resources.ApplyResources(this.chkSimpleBoard, "chkSimpleBoard");
			this.chkSimpleBoard.BackgroundImage = null;
			this.chkSimpleBoard.Font = null;
			this.chkSimpleBoard.Image = Properties.Resources.simpleBoard_x32;
			this.chkSimpleBoard.Name = "chkSimpleBoard";
			this.toolTip.SetToolTip(this.chkSimpleBoard, resources.GetString("chkSimpleBoard.ToolTip"));
			this.chkSimpleBoard.UseVisualStyleBackColor = true;
			this.chkSimpleBoard.CheckedChanged += new System.EventHandler(this.OnImage);
			// 
			// breakLine1
			// 
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.breakLine1.Font = null;
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
			// 
			// btnColor
			// 
			this.btnColor.AccessibleDescription = null;
			this.btnColor.AccessibleName = null;
			resources.ApplyResources(this.btnColor, "btnColor");
			this.btnColor.BackgroundImage = null;
			this.btnColor.ColorNumber = 0;
			this.btnColor.Name = "btnColor";
			this.toolTip.SetToolTip(this.btnColor, resources.GetString("btnColor.ToolTip"));
			// 
			// IntersectBoardsForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.chkMarkItems);
			this.Controls.Add(this.chkProfile);
			this.Controls.Add(this.chkMarkLines);
			this.Controls.Add(this.chkBentBoard);
			this.Controls.Add(this.chkFigureBoard);
			this.Controls.Add(this.chkSimpleBoard);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.rButSel);
			this.Controls.Add(this.rButVis);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IntersectBoardsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);
		}

		/// <summary>
		/// _mode starts as VIS_OBJECTS, but the constructor replaces it with the saved mode; after
		/// that only the radio handlers change it.
		/// </summary>
		private int _mode = VIS_OBJECTS;
		public IntersectBoardsForm() {
			InitializeComponent();
			_mode = BoardsSettings.Default.IntersectBoardsMode;
			// Any saved value other than SEL_OBJECTS (4) checks rButVis.
			if (_mode == SEL_OBJECTS)
				rButSel.Checked = true;
			else
				rButVis.Checked = true;

			chkSimpleBoard.Checked = BoardsSettings.Default.IntersectSimple;
			chkFigureBoard.Checked = BoardsSettings.Default.IntersectFigured;
			chkBentBoard.Checked = BoardsSettings.Default.IntersectBent;
			btnColor.ColorNumber = BoardsSettings.Default.IntersectColor;
			// Profile starts unchecked on each opening, whatever was saved last time.
			chkProfile.Checked = false;
			// Setting Checked raises OnImage only when the value actually changes, and the
			// designer gives every box its "on" image, so these calls fix the picture for boxes
			// that stay unchecked.
			OnImage(chkSimpleBoard, EventArgs.Empty);
			OnImage(chkFigureBoard, EventArgs.Empty);
			OnImage(chkBentBoard, EventArgs.Empty);
			chkProfile.Image = chkProfile.Checked ? Properties.Resources.Profile_x32 : Properties.Resources.noProfile_x32;

			// Stored as the CheckState number: 1 becomes Checked, 0 becomes Unchecked, and
			// anything else becomes Indeterminate. This matches what SelectLines and OnClosing
			// write, where Indeterminate is 2.
			int linesState = BoardsSettings.Default.IntersectLinesState;
			if(linesState == 1) {
				chkMarkLines.CheckState = CheckState.Checked;
			}
			else if(linesState == 0) {
				chkMarkLines.CheckState = CheckState.Unchecked;
			}
			else {
				chkMarkLines.CheckState = CheckState.Indeterminate;
			}
			OnImage(chkMarkLines, EventArgs.Empty);
			chkMarkItems.Checked = BoardsSettings.Default.IntersecrMarkItems;
			chkMarkItems.Image = chkMarkItems.Checked ? Properties.Resources.SelectIntersectedItems : Properties.Resources.notSelectIntersectedItems;
			butOK.Enabled = chkSimpleBoard.Checked || chkFigureBoard.Checked || chkBentBoard.Checked || chkProfile.Checked;
		}

		public const int SEL_OBJECTS = 4;
		public const int VIS_OBJECTS = 2;
		public int Mode
		{
			get { return _mode; }
		}
		void rButVis_checkedChanged(object source, EventArgs e)
		{
			_mode = VIS_OBJECTS;
		}
		void rButSel_checkedChanged(object source, EventArgs e)
		{
			_mode = SEL_OBJECTS;
		}

		public bool UseSimple { get { return chkSimpleBoard.Checked; } }
		public bool UseFigure { get { return chkFigureBoard.Checked; } }
		public bool UseBent { get { return chkBentBoard.Checked; } }
		public bool UseProfile { get { return chkProfile.Checked; } }
		public bool SelectItems { get { return chkMarkItems.Checked; } }
		/// <summary>
		/// Returns the CheckState enum value: 0 Unchecked, 1 Checked, 2 Indeterminate.
		/// </summary>
		public int SelectLines { get { return (int)chkMarkLines.CheckState; } }
		public int CrossColor { get { return btnColor.ColorNumber; } }

		/// <summary>
		/// Shared handler for every checkbox, where the sender picks which image pair to show.
		/// chkMarkItems and chkMarkLines also get a tooltip from BoardStrings in place of the
		/// designer one, and senders that are not checkboxes are ignored.
		/// </summary>
		void OnImage(object sender, EventArgs e) {
			var chk = sender as CheckBox;
			if(chk == null) return;
			if(chk == chkSimpleBoard) {
				chk.Image = chk.Checked ? Properties.Resources.simpleBoard_x32 : Properties.Resources.noSimpleBoard_x32;
			}
			else if(chk == chkFigureBoard) {
				chk.Image = chk.Checked ? Properties.Resources.figBoard_x32 : Properties.Resources.noFigBoard_x32;
			}
			else if(chk == chkBentBoard) {
				chk.Image = chk.Checked ? Properties.Resources.bentBoard_x32 : Properties.Resources.noBentBoard_x32;
			}
			else if(chk == chkProfile) {
				chk.Image = chk.Checked ? Properties.Resources.Profile_x32 : Properties.Resources.noProfile_x32;
			}
			else if(chk == chkMarkItems) {
				chk.Image = chk.Checked ? Properties.Resources.SelectIntersectedItems : Properties.Resources.notSelectIntersectedItems;
				toolTip.SetToolTip(chk, chk.Checked ? BoardStrings.MarkCrossItems : BoardStrings.NotMarkCrossItems);
			}
			else if(chk == chkMarkLines) {
				if(chk.CheckState == CheckState.Checked) {
					chk.Image = Properties.Resources.SelectIntersectLine;
					toolTip.SetToolTip(chk, BoardStrings.MarkCrossLines);
				}
				else if(chk.CheckState == CheckState.Unchecked) {
					chk.Image = Properties.Resources.noSelectIntersectLine;
					toolTip.SetToolTip(chk, BoardStrings.NotMarkCrossLines);
				}
				else {
					chk.Image = Properties.Resources.noCreateIntersectLine;
					toolTip.SetToolTip(chk, BoardStrings.NotCreateCrossLines);
				}
			}
			// Example: with simple, figure and bent unchecked and profile checked, OK stays
			// enabled, and unchecking profile then disables it. The two mark options never count.
			butOK.Enabled = chkSimpleBoard.Checked || chkFigureBoard.Checked || chkBentBoard.Checked || chkProfile.Checked;
		}
		/// <summary>
		/// Runs for OK, Cancel and the close box alike, so the settings keep the last state shown
		/// even when the dialog is cancelled.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			BoardsSettings.Default.IntersectSimple = chkSimpleBoard.Checked;
			BoardsSettings.Default.IntersectFigured = chkFigureBoard.Checked;
			BoardsSettings.Default.IntersectBent = chkBentBoard.Checked;
			BoardsSettings.Default.IntersecrProfiles = chkProfile.Checked;
			BoardsSettings.Default.IntersecrMarkItems = chkMarkItems.Checked;
			BoardsSettings.Default.IntersectLinesState = (int)chkMarkLines.CheckState;
			BoardsSettings.Default.IntersectBoardsMode = _mode;
			BoardsSettings.Default.IntersectColor = btnColor.ColorNumber;
			// Saved before base.OnClosing, so a Closing handler that cancels the close still
			// leaves the values written.
			BoardsSettings.Default.Save();
			base.OnClosing(e);
		}
	}
}
