/*
 * Shows a fixed-size dialog that lists the boards held in a BoardStorage, with a name column and a
 * code column, and closes with a Yes or No result. The constructor builds the controls and then
 * fills the list. setLabelsText sets the prompt text, or switches the dialog to a single-button
 * form when no bottom text is given.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;


namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	public class BoardListForm : Form
	{
		private IContainer components;
		[Obfuscation(Exclude = true)]
		internal ListView lvBoards;
		[Obfuscation(Exclude = true)]
		internal ColumnHeader chName;
		[Obfuscation(Exclude = true)]
		internal ColumnHeader chCode;
		[Obfuscation(Exclude = true)]
		internal Label lblUpper;
		[Obfuscation(Exclude = true)]
		internal Label lblBottom;
		[Obfuscation(Exclude = true)]
		internal bCAD_Controls.BreakLine breakLine;
		[Obfuscation(Exclude = true)]
		internal Button butYes;
		private ToolTip toolTip;
		[Obfuscation(Exclude = true)]
		internal Button butNo;
		
		public BoardListForm(BoardStorage bs)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();


			// Set Controls language 
			setLanguage();

			// Initialize Board list
			fillBoardList(bs);
		}
		
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

			}
			base.Dispose(disposing);
		}
		
		//set form controls language
		private void setLanguage()
		{
		}
		
		//fill  board list
		void fillBoardList(BoardStorage bs)
		{
			// clear items
			lvBoards.Items.Clear();		
			
			// add all boards
			for (int i = 0; i < bs.Count; i++)
			{
				Board b = bs.getBoardAt(i);
				// The item is created with the code as its text. The name is then inserted at
				// sub-item index 0, so the name becomes the item text in the first column and the
				// code moves to the second column. The ascending sort therefore orders the rows by
				// name.
				ListViewItem lvi = new ListViewItem( new string[] { b.BoardCode });
				lvi.SubItems.Insert(0,new ListViewItem.ListViewSubItem(lvi, b.BoardName));
		        lvBoards.Items.Add (lvi);
			}
		}
		
		// set labels text
		public virtual void setLabelsText(string upperLbl, string bottomLbl)
		{
			lblUpper.Text = upperLbl;
			
			
			// With no bottom text, the bottom label and the No button are hidden. The Yes button's
			// tooltip then reads as a plain OK.
			if (bottomLbl == null)
			{
				lblBottom.Visible = false;
				butNo.Visible = false;
				toolTip.SetToolTip(butYes, foStrings.ID_OK);
			}
			else
				lblBottom.Text =  bottomLbl;
				

		}

		
		
		void butYes_click(object source, EventArgs e)
		{
		}
		void butNo_click(object source, EventArgs e)
		{
		}

		/// <summary>
		/// Each button's DialogResult closes the modal dialog by itself. AcceptButton and
		/// CancelButton map Enter to Yes and Escape to No.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BoardListForm));
			this.lvBoards = new ListView();
			this.chName = new ColumnHeader();
			this.chCode = new ColumnHeader();
			this.lblUpper = new Label();
			this.lblBottom = new Label();
			this.butYes = new Button();
			this.butNo = new Button();
			this.breakLine = new bCAD_Controls.BreakLine();
			this.toolTip = new ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lvBoards
			// 
			resources.ApplyResources(this.lvBoards, "lvBoards");
			this.lvBoards.AutoArrange = false;
			this.lvBoards.Columns.AddRange(new ColumnHeader[] {
				this.chName,
				this.chCode});
			this.lvBoards.FullRowSelect = true;
			this.lvBoards.GridLines = true;
			this.lvBoards.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lvBoards.MultiSelect = false;
			this.lvBoards.Name = "lvBoards";
			this.lvBoards.Sorting = SortOrder.Ascending;
			this.lvBoards.UseCompatibleStateImageBehavior = false;
			this.lvBoards.View = View.Details;
			// 
			// chName
			// 
			resources.ApplyResources(this.chName, "chName");
			// 
			// chCode
			// 
			resources.ApplyResources(this.chCode, "chCode");
			// 
			// lblUpper
			// 
			resources.ApplyResources(this.lblUpper, "lblUpper");
			this.lblUpper.Name = "lblUpper";
			// 
			// lblBottom
			// 
			resources.ApplyResources(this.lblBottom, "lblBottom");
			this.lblBottom.Name = "lblBottom";
			// 
			// butYes
			// 
			resources.ApplyResources(this.butYes, "butYes");
			this.butYes.DialogResult = DialogResult.Yes;
			this.butYes.Image = ((Image)(EdgePlacerResource.Check_32x32));
			this.butYes.Name = "butYes";
			this.toolTip.SetToolTip(this.butYes, resources.GetString("butYes.ToolTip"));
			this.butYes.Click += new EventHandler(this.butYes_click);
			// 
			// butNo
			// 
			resources.ApplyResources(this.butNo, "butNo");
			this.butNo.DialogResult = DialogResult.No;
			this.butNo.Image = ((Image)(EdgePlacerResource.Log_Out_32x32));
			this.butNo.Name = "butNo";
			this.toolTip.SetToolTip(this.butNo, resources.GetString("butNo.ToolTip"));
			this.butNo.Click += new EventHandler(this.butNo_click);
			// 
			// breakLine
			// 
			resources.ApplyResources(this.breakLine, "breakLine");
			this.breakLine.Name = "breakLine";
			this.breakLine.TabStop = false;
			// 
			// BoardListForm
			// 
			this.AcceptButton = this.butYes;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.butNo;
			this.Controls.Add(this.butNo);
			this.Controls.Add(this.butYes);
			this.Controls.Add(this.lblBottom);
			this.Controls.Add(this.lblUpper);
			this.Controls.Add(this.lvBoards);
			this.Controls.Add(this.breakLine);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BoardListForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

	}
}
