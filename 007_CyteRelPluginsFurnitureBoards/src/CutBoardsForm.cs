/*
 * A modal dialog that lets the user pick one of two board-cutting modes, held as 0 or 1. The
 * constructor loads the last saved mode from the plugin settings and checks the matching radio
 * button. The radio handlers keep the current choice in _mode, and closing the form writes it back
 * to the settings and saves them. Callers read the result through Mode.
 */
using System;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.Boards.Properties;

namespace CyteRel.Plugins.Furniture.Boards
{
	/// <summary>
	/// The breaking lines mode form
	///</summary>
	public class CutBoardsForm : System.Windows.Forms.Form
	{
		#region Constants

		const int SINGLE = 0;
		const int TWO = 1;

		#endregion

		#region Private Data Members

		private int _mode = 0;
		
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.RadioButton rbtTwo;
		internal System.Windows.Forms.RadioButton rbtSingle;
		internal System.Windows.Forms.Button butCancel;
		internal System.Windows.Forms.Button butOK;
		private System.Windows.Forms.ToolTip toolTip;
		internal bCAD_Controls.BreakLine breakLine1;

		#endregion

		#region Constructor and Destructor
		public CutBoardsForm()
		{
			InitializeComponent();
            _mode = BoardsSettings.Default.CutBoardsMode;

            // Any stored value other than SINGLE checks the two-board button. Setting Checked
            // raises that button's CheckedChanged handler, so _mode is set to 0 or 1 here.
            if (_mode == SINGLE)
            {
                rbtSingle.Checked = true;
            }
            else
            {
                rbtTwo.Checked = true;
            }
		}
		#endregion

		#region Properties

        public int Mode
        {
            get { return _mode; }
        }

		#endregion

		#region Form Event handlers

		private void OnModeSingle(object source, System.EventArgs e)
		{
			_mode = SINGLE;
		}

		private void OnModeTwo(object source, System.EventArgs e)
		{
			_mode = TWO;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// save the selected mode
            BoardsSettings.Default.CutBoardsMode = _mode;
            // Saving persists the choice, so the next dialog opens with the same mode.
            BoardsSettings.Default.Save();

			base.OnClosing (e);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds the tooltip created in InitializeComponent.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutBoardsForm));
			this.rbtTwo = new System.Windows.Forms.RadioButton();
			this.rbtSingle = new System.Windows.Forms.RadioButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.SuspendLayout();
			// 
			// rbtTwo
			// 
			this.rbtTwo.AccessibleDescription = null;
			this.rbtTwo.AccessibleName = null;
			resources.ApplyResources(this.rbtTwo, "rbtTwo");
			this.rbtTwo.BackgroundImage = null;
			this.rbtTwo.Font = null;
			this.rbtTwo.Image = Resources.cutBoards;
			this.rbtTwo.Name = "rbtTwo";
			this.toolTip.SetToolTip(this.rbtTwo, resources.GetString("rbtTwo.ToolTip"));
			this.rbtTwo.CheckedChanged += new System.EventHandler(this.OnModeTwo);
			// 
			// rbtSingle
			// 
			this.rbtSingle.AccessibleDescription = null;
			this.rbtSingle.AccessibleName = null;
			resources.ApplyResources(this.rbtSingle, "rbtSingle");
			this.rbtSingle.BackgroundImage = null;
			this.rbtSingle.Font = null;
			this.rbtSingle.Image = Resources.CutSingle;
			this.rbtSingle.Name = "rbtSingle";
			this.toolTip.SetToolTip(this.rbtSingle, resources.GetString("rbtSingle.ToolTip"));
			this.rbtSingle.CheckedChanged += new System.EventHandler(this.OnModeSingle);
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Font = null;
			this.butOK.Image = Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Image = Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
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
			// CutBoardsForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.rbtTwo);
			this.Controls.Add(this.rbtSingle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CutBoardsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion
	}
}
