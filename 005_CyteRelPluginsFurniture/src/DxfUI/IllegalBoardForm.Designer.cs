namespace CyteRel.Plugins.Furniture.DxfUI
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using bCAD_Controls;
	using CyteRel.Plugins.Furniture.DxfWoodworker;
	
	public class IllegalBoardForm : System.Windows.Forms.Form
	{
		
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();
		#region Windows Form Designer generated code
		
		internal bCAD_Controls.BreakLine breakLine1;
		internal System.Windows.Forms.Button butYes;
		internal System.Windows.Forms.Button butNo;
		internal ListView lVBoards;
		internal System.Windows.Forms.ColumnHeader columnHeader1;
		internal System.Windows.Forms.ColumnHeader columnHeader2;
		internal Label label1;
		
		public IllegalBoardForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.initForm();
			this.setLanguage();
		}
		
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
		}
		
		private void setLanguage()
		{
		}
		
		public virtual void setBoards(IllegalExportBoard[] boards)
		{
			this.lVBoards.BeginUpdate();
			this.lVBoards.Items.Clear();
			for (int i=0;i<boards.Length;i++) {
				ListViewItem item = new ListViewItem(boards[i].BoardName);
				item.SubItems.Add(boards[i].getReason());
				this.lVBoards.Items.Add(item);
			}
			this.lVBoards.EndUpdate();
		}

		#endregion
		#region Private  Methodes
		private void initForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.breakLine1 = new BreakLine();
			this.butYes = new System.Windows.Forms.Button();
			this.butNo = new System.Windows.Forms.Button();
			this.lVBoards = new ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.label1 = new Label();
			this.SuspendLayout();
			// 
			// breakLine1
			// 
			this.breakLine1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.breakLine1.Location = new System.Drawing.Point(4, 221);
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.Size = new System.Drawing.Size(624, 8);
			this.breakLine1.TabIndex = 2;
			this.breakLine1.TabStop = false;
			this.breakLine1.Text = "breakLine1";
			// 
			// butYes
			// 
			this.butYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.butYes.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butYes.Location = new System.Drawing.Point(24, 233);
			this.butYes.Name = "butYes";
			this.butYes.Size = new System.Drawing.Size(75, 23);
			this.butYes.TabIndex = 0;
			this.butYes.Text = "Да";
			// 
			// butNo
			// 
			this.butNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.butNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butNo.Location = new System.Drawing.Point(104, 233);
			this.butNo.Name = "butNo";
			this.butNo.Size = new System.Drawing.Size(75, 23);
			this.butNo.TabIndex = 1;
			this.butNo.Text = "Нет";
			// 
			// lVBoards
			// 
			this.lVBoards.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lVBoards.AutoArrange = false;
			this.lVBoards.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
						this.columnHeader1,
						this.columnHeader2});
			this.lVBoards.FullRowSelect = true;
			this.lVBoards.GridLines = true;
			this.lVBoards.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lVBoards.Location = new System.Drawing.Point(4, 25);
			this.lVBoards.MultiSelect = false;
			this.lVBoards.Name = "lVBoards";
			this.lVBoards.Size = new System.Drawing.Size(624, 192);
			this.lVBoards.TabIndex = 4;
			this.lVBoards.Text = "listView1";
			this.lVBoards.UseCompatibleStateImageBehavior = false;
			this.lVBoards.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Панель";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Причина";
			this.columnHeader2.Width = 450;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(616, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Эти панели немогут быть экспортированы. Продолжить без них?";
			// 
			// IllegalBoardForm
			// 
			this.AcceptButton = this.butYes;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.butNo;
			this.ClientSize = new System.Drawing.Size(632, 263);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lVBoards);
			this.Controls.Add(this.butNo);
			this.Controls.Add(this.butYes);
			this.Controls.Add(this.breakLine1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IllegalBoardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Некорректные панели";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
