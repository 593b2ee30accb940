/*
 * Lets the user pick a format from a list whose entries map by position to ids in objID; picking
 * an entry passes that id to sel.selectObject, and closing the form calls sel.deselectObject. The
 * caller fills listBoxFormat and calls setIDVector before showing the form, then reads
 * DialogResult: OK for butRead, Retry for butChange, Yes for butNew, and Cancel for Escape,
 * btnClose or the frame.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using CyteRel.Plugins;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
#endregion

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// Диалоговое окно поиска формата.
	/// </summary>
	public class FindFormatForm : System.Windows.Forms.Form
	{
		#region Fields
		Select sel;
		public FindFormatForm()
		{
			InitializeComponent();
			sel = new Select();
			this.DialogResult = DialogResult.Cancel;//если закроют крестом в рамке
		}
		#endregion

        #region Items
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ListBox listBoxFormat;
        #endregion
        #region Buttons
		[Obfuscation(Exclude=true)]
		System.Windows.Forms.Button butRead;
		[Obfuscation(Exclude=true)]
		System.Windows.Forms.Button butChange;
		[Obfuscation(Exclude=true)]
		System.Windows.Forms.Button butNew;
		[Obfuscation(Exclude=true)]
		System.Windows.Forms.Button btnClose;
		#endregion

		private List<int> objID = new List<int>();
		/// <summary>
		/// Id of the last selected entry; stays -1 until the user selects one.
		/// </summary>
		private int obj = -1;

		#region Public methods
		public virtual void setIDVector(List<int> vecID)
		{
			// Keeps the caller's list itself rather than a copy, so it must hold one id per list
			// item, in the same order as the items.
			this.objID = vecID;
		}
		#endregion

		#region Private methods
        private void listBoxFormat_selectedIndexChanged(object sender, System.EventArgs e) 
        {
			// The list index is used directly as the position in objID, e.g. selecting the third
			// item (index 2) selects objID[2].
			obj = objID[listBoxFormat.SelectedIndex];
			sel.selectObject(obj); 
		}
		void FindFormat_Form_closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			sel.deselectObject();
		}
		void OnBtnNew(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Yes;
			Close();
		}
		void app_keyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				this.Close();
				return;
			}
			if (e.KeyData == Keys.F1)
			{
				// F1 only shows help; the form stays open.
				Help.ShowHelp(this, "Support\\Format.chm");
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// sel is disposed whether or not disposing is true.
			sel.dispose();
			base.Dispose(disposing);
		}
		#endregion

        #region Управление ЖЦ формы
        private System.ComponentModel.IContainer components;

		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindFormatForm));
			this.listBoxFormat = new System.Windows.Forms.ListBox();
			this.butRead = new System.Windows.Forms.Button();
			this.butChange = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxFormat
			// 
			resources.ApplyResources(this.listBoxFormat, "listBoxFormat");
			this.listBoxFormat.Name = "listBoxFormat";
			this.listBoxFormat.SelectedIndexChanged += new System.EventHandler(this.listBoxFormat_selectedIndexChanged);
			this.listBoxFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.app_keyDown);
			// 
			// butRead
			// 
			resources.ApplyResources(this.butRead, "butRead");
			this.butRead.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butRead.Name = "butRead";
			// 
			// butChange
			// 
			resources.ApplyResources(this.butChange, "butChange");
			this.butChange.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.butChange.Name = "butChange";
			// 
			// butNew
			// 
			resources.ApplyResources(this.butNew, "butNew");
			this.butNew.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.butNew.Name = "butNew";
			this.butNew.Click += new System.EventHandler(this.OnBtnNew);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.OnClose);
			// 
			// FindFormatForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.butNew);
			this.Controls.Add(this.butChange);
			this.Controls.Add(this.butRead);
			this.Controls.Add(this.listBoxFormat);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindFormatForm";
			this.ShowInTaskbar = false;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FindFormat_Form_closing);
			this.ResumeLayout(false);

		}

		#endregion

		private void OnClose(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
