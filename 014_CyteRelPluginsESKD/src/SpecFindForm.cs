/*
 * Shows a dialog that lists found specification objects by number and highlights the chosen one in
 * the bCAD drawing. Choosing a list entry unmarks the entry marked before it and marks the new
 * entry's object IDs. Read closes the dialog with OK, Change with Retry and Cancel with Cancel.
 * Move hides the dialog while a move editor runs. After the dialog closes, the caller reads
 * getSelectedObjectIndex.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Specification;
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
namespace CyteRel.Plugins.ESKD
{

	public class SpecFindForm : System.Windows.Forms.Form
	{
		#region Components

		private System.ComponentModel.IContainer components;
		
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.ListBox listBoxText;
		
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butRead;
		
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butChange;

		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butCancel;

		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butMove;
		#endregion
		/// <summary>
		/// List entry i stands for the ID array objID[i].
		/// </summary>
		private int[][] objID;
		/// <summary>
		/// Index of the entry now marked in the drawing, or -1 when none is marked.
		/// </summary>
		private int rectID = -1;
		/// <summary>
		/// Stays -1 until an entry is selected, so activation can tell whether to pick a default
		/// entry.
		/// </summary>
		private int index = -1;
		private bCADEditor _ctxt;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecFindForm));
			this.listBoxText = new System.Windows.Forms.ListBox();
			this.butRead = new System.Windows.Forms.Button();
			this.butChange = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butMove = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxText
			// 
			this.listBoxText.AccessibleDescription = null;
			this.listBoxText.AccessibleName = null;
			resources.ApplyResources(this.listBoxText, "listBoxText");
			this.listBoxText.BackgroundImage = null;
			this.listBoxText.Font = null;
			this.listBoxText.Name = "listBoxText";
			this.listBoxText.SelectedIndexChanged += new System.EventHandler(this.listBoxText_selectedIndexChanged);
			// 
			// butRead
			// 
			this.butRead.AccessibleDescription = null;
			this.butRead.AccessibleName = null;
			resources.ApplyResources(this.butRead, "butRead");
			this.butRead.BackgroundImage = null;
			this.butRead.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butRead.Font = null;
			this.butRead.Name = "butRead";
			// 
			// butChange
			// 
			this.butChange.AccessibleDescription = null;
			this.butChange.AccessibleName = null;
			resources.ApplyResources(this.butChange, "butChange");
			this.butChange.BackgroundImage = null;
			this.butChange.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.butChange.Font = null;
			this.butChange.Name = "butChange";
			this.butChange.Click += new System.EventHandler(this.butChange_Click);
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Name = "butCancel";
			// 
			// butMove
			// 
			this.butMove.AccessibleDescription = null;
			this.butMove.AccessibleName = null;
			resources.ApplyResources(this.butMove, "butMove");
			this.butMove.BackgroundImage = null;
			this.butMove.Font = null;
			this.butMove.Image = Properties.Resources.Move;
			this.butMove.Name = "butMove";
			this.butMove.Click += new System.EventHandler(this.butMove_click);
			// 
			// SpecFindForm
			// 
			this.AcceptButton = this.butRead;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.butMove);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butChange);
			this.Controls.Add(this.butRead);
			this.Controls.Add(this.listBoxText);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpecFindForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.FindForm_activate);
			this.ResumeLayout(false);
		}

		#region Construct

		public SpecFindForm(bCADEditor ctxt, int[][] newID)
		{
			this.InitializeComponent();
			this._ctxt = ctxt;
			objID = newID;
			for (int i = 0; i < objID.Length; i++)
			{
				this.listBoxText.Items.Add(SpecificationResource.ID_SPEC_NUM + i);
			}
		}
		#endregion

		#region Interface
		public int getSelectedObjectIndex()
		{
			// With no ID arrays this returns -1; otherwise it returns the list selection, which is
			// also -1 when nothing is selected.
			if (objID == null)
			{
				return -1;
			}
			return listBoxText.SelectedIndex;
		}
		#endregion

		#region buttons press events 

		private void butMove_click(object sender, EventArgs e)
		{
			// The dialog stays hidden until runEditor returns, then it is shown again.
			Hide();
			MoveEditor move = new MoveEditor(_ctxt);
			move.runEditor(_ctxt);
			Show();
		}
		private void butChange_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Retry;
			Close();
		}
		#endregion buttons press events

		#region handlers

		private void listBoxText_selectedIndexChanged(object sender, System.EventArgs e)
		{
			if (objID == null)
			{
				return;
			}

			index = listBoxText.SelectedIndex;

			// Unmarking first keeps a single entry highlighted: going from entry 0 to entry 2
			// unmarks objID[0] and then marks objID[2].
			if (rectID != -1)
			{
				bCAD.objectUnMark(objID[rectID]);
			}

			rectID = index;

			bCAD.objectMark(objID[rectID]);
		}

		private void FindForm_activate(object sender, System.EventArgs e)
		{
			butRead.Focus();
			// The transform and line style are reset before the default selection below, which
			// marks its object through the selection handler.
			bCAD.setTformIdentity();

			bCAD.setColor(1);
			bCAD.setLinePattern("Solid");
			bCAD.setLineWidth(3);

			// Entry 0 is picked only on the first activation, so showing the dialog again after
			// Move keeps the user's choice.
			if ((index == -1) && (listBoxText.Items.Count > 0))
				listBoxText.SelectedIndex = 0;
		}
		#endregion
	}
}
