/*
 * Shows a modal dialog where the user picks a row from a database table, a material and a positive
 * quantity, and hands them back as a report item. setItemTable must be called first: it fills the
 * sorted list with rows flagged AddToReport and keeps the table name. Each change of list
 * selection refills the material combo box, loading a material type's choices once and caching
 * them. Typing while the list has focus fills a hidden type-ahead box that jumps to the first
 * matching name, and OK or Cancel first close that box before closing the dialog. After an OK
 * result, getSelectedReportItem builds the item from the current controls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ADODB;
using bCAD_Controls;
using drarebex.sydevia.nonfood.objtypes;

namespace drarebex.sydevia.nonfood.report
{
	/// <summary>
	/// Summary description for AddItemForm.
	/// </summary>
	public class AddItemForm : Form, drarebex.sydevia.report.IAddItem
	{
		/// <summary>
		/// Warning text validateEdtQty shows when the quantity is not a positive integer.
		/// </summary>
		private const string ERR_VALUE = "Пожалуйста, введите число больше 0";
		
		/// <summary>
		/// One list row; ToString returns name so the sorted list box displays, orders and
		/// prefix-matches rows by name.
		/// </summary>
		private class AddItem
		{
			private AddItemForm enclosingInstance;

			internal string alias;
			internal string name;
			internal int matType;

			public AddItem(AddItemForm enclosingInstance)
			{
                InitBlock(enclosingInstance);
            }

            private void InitBlock(AddItemForm enclosingInstance)
			{
					this.enclosingInstance = enclosingInstance;
			}

			public AddItemForm Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}

            public override string ToString()
            {
                return name;
            }            
		} // end of class AddItemForm.AddItem
		
		internal ListBox listBoxItems;
		internal System.Windows.Forms.TextBox edtQty;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label label2;
		internal bCAD_Controls.BreakLine breakLine1;
		internal Button butOK;
		internal Button butCancel;
		internal System.Windows.Forms.TextBox edtFilter;
		
		internal Label label3;
		internal ComboBox cboMat;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		/// <summary>
		/// Cache of material choices keyed by material type, filled on first use by
		/// setMaterialCboItems.
		/// </summary>
		private Hashtable m_MatTbl;

		private string _tbl;
		/// <summary>
		/// True only while edtFilter_textChanged moves the selection, so the selection handler
		/// leaves the filter box visible.
		/// </summary>
		private bool _changeByEdt;

		public AddItemForm()
		{
			initForm();
			m_MatTbl = new Hashtable();
			_changeByEdt = false;
		}

		public virtual Form getAddItemForm()
		{
			return this;
		}

		public virtual void setItemTable(string tbl)
		{
			try
			{
				object recsAffected = 0;
				// Wraps the name in brackets and doubles any "]", so a name such as a]b becomes
				// [a]]b]; null gives [].
				string table = "[" + (tbl == null ? "" : tbl.Replace("]", "]]")) + "]";
				Recordset rs1 = (Recordset) AppSpecific.db.getConnection().Execute(
					"SELECT Alias, Name, MatType FROM " + table + " WHERE AddToReport = TRUE", out recsAffected, -1);
                
				// Steps forward if the cursor sits before the first record; an empty result then
				// reaches EOF and adds nothing.
				if(rs1.BOF)
				{
					rs1.MoveNext();
				}
                
				while(!rs1.EOF)
				{
					AddItem ai = new AddItem(this);
					ai.alias = rs1.Fields[DBAccess.nfAlias].Value.ToString();
					ai.name = rs1.Fields[DBAccess.nfName].Value.ToString();
					// MatType is read as text and parsed, so it must hold an integer string.
					ai.matType = Convert.ToInt32(rs1.Fields[DBAccess.nfMatType].Value.ToString());
					
					listBoxItems.Items.Add(ai);
					rs1.MoveNext();
				}
                
				rs1.Close();
			}
			catch(System.Runtime.InteropServices.COMException)
			{
            }
            
			if(listBoxItems.Items.Count > 0)
			{
				listBoxItems.SelectedIndex = 0;
			}

			_tbl = tbl;
			// Default quantity is 1.
			edtQty.Text = "" + 1;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private bool validateEdtQty()
		{
			try
			{
				int val = System.Int32.Parse(edtQty.Text);
				if(val <= 0)
				{
					// Sends zero or negative input to the same warning path as non-numeric or
					// overflowing text.
					throw new FormatException();
				}
				return true;
			}
			catch(System.Exception)
			{
				MessageBox.Show(this,
					ERR_VALUE,
					this.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				edtQty.SelectAll();
				// Puts focus back on the quantity box so the user can retype it.
				this.ActiveControl = edtQty;
			}
			
			return false;
		}

		private void setMaterialCboItems(AddItem item)
		{
			cboMat.BeginUpdate();
			cboMat.Items.Clear();
			
			int matType = item.matType;
			if(matType != MaterialType.MAT_UNKNOWN)
			{
				ArrayList al;

				// Queries the database only the first time a type is seen; later selections reuse
				// the cached list.
				if(m_MatTbl.ContainsKey(matType)==false)
				{
					al = new ArrayList();
					al.AddRange(AppSpecific.db.getMaterialGui("NFMat", matType));
					SupportClass.AddToHashTable(m_MatTbl, matType, al);
				}

				al = (ArrayList)m_MatTbl[matType];
					
				cboMat.Items.Clear();
				cboMat.Items.AddRange(al.ToArray());
				cboMat.SelectedIndex = 0;
			}

			// Unknown material leaves the combo box empty and disabled, which
			// getSelectedReportItem reads as no material.
			cboMat.Enabled = (matType != MaterialType.MAT_UNKNOWN);

			cboMat.EndUpdate();
		}
		
		public virtual drarebex.sydevia.report.IReportItem getSelectedReportItem()
		{
			try
			{
				AddItem ai = (AddItem)listBoxItems.SelectedItem;
				// A disabled combo box yields a null material.
				string material = (cboMat.Enabled==true ? cboMat.SelectedItem.ToString() : null);

				ReportItem ri = new ReportItem(_tbl, ai.alias, material, ai.matType);
				ri.Qty = System.Int32.Parse(edtQty.Text);
				return ri;
			}
			catch(System.ArgumentException)
			{
				return null;
			}
		}
		
		private void butOK_click(object source, System.EventArgs e)
		{
			Control c = this.ActiveControl;
			// Enter in the quantity box validates before closing; with invalid text the dialog
			// stays open.
			if(c==edtQty)
			{
				if(!validateEdtQty())
				{
					return;
				}
			}
			else if(edtFilter.Visible)
			{
				edtFilter.Hide();
				return;
			}
			
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		
		private void butCancel_click(object source, System.EventArgs e)
		{
			if(edtFilter.Visible)
			{
				edtFilter.Hide();
				// butCancel carries a Cancel DialogResult from the designer, so resetting to None
				// keeps the dialog open while only the filter box closes.
				DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
				
		private void edtQty_enter(object source, System.EventArgs e)
		{
			edtQty.SelectAll();
		}
		
		private void edtQty_leave(object source, System.EventArgs e)
		{
			validateEdtQty();
		}
		
		private void edtFilter_textChanged(object source, System.EventArgs e)
		{			
			string text = edtFilter.Text;
			if(text.Length == 0)
			{
				return;
			}
			
			// Finds the first item whose name starts with the typed text; no match leaves the
			// selection unchanged.
			int idx = listBoxItems.FindString(text);
			if(idx == -1)
			{
				return;
			}
			
			// Set around the selection change so listBoxItems_selectedIndexChanged does not hide
			// the box being typed in.
			_changeByEdt = true;
			listBoxItems.SelectedIndex = idx;
			_changeByEdt = false;
		}
		
		private void listBoxItems_leave(object source, System.EventArgs e)
		{
			edtFilter.Hide();
		}
		
		private void listBoxItems_selectedIndexChanged(object source, System.EventArgs e)
		{
			AddItem ai = (AddItem)listBoxItems.SelectedItem;
			setMaterialCboItems(ai);
			// A selection changed by mouse or arrow keys closes the type-ahead box; one made by
			// the filter keeps it.
			if(_changeByEdt || !edtFilter.Visible)
			{
				return;
			}
			
			edtFilter.Hide();
		}
		
		private void AddItemForm_keyPress(object source, System.Windows.Forms.KeyPressEventArgs e)
		{
			Control c = this.ActiveControl;
			// Reaches here before the list box because KeyPreview is on, so typed characters feed
			// the filter instead of the list's own search.
			if(c == listBoxItems)
			{
				if(edtFilter.Visible)
				{
					// Character 8 is Backspace; it trims the last character, and a one-character
					// text becomes empty.
					if(e.KeyChar == (char)8)
					{
						// delete last char
						//
						string text = edtFilter.Text;
						int length = text.Length;
						edtFilter.Text = (length < 2 ? "" : text.Substring(0, length-1));
					}
					else
					{
						// append char
						//
						edtFilter.Text += e.KeyChar;
					}
				}
				else
				{
					// Backspace with the box hidden does nothing and is not marked handled.
					if(e.KeyChar == (char)8)
					{
						return;
					}
					
					edtFilter.Text = "" + e.KeyChar;
					edtFilter.BringToFront();
					edtFilter.Show();
				}
				
				int textLength = edtFilter.Text.Length;
				// Leaves the caret at the end with no selection; for text "abc" with start 0,
				// length becomes 0, start 3, then length 3 - 3 = 0.
				edtFilter.SelectionLength = (edtFilter.SelectionLength + edtFilter.SelectionStart - textLength >= 0 ?
					edtFilter.SelectionLength + edtFilter.SelectionStart - textLength : 0);
				edtFilter.SelectionStart = textLength;
				edtFilter.SelectionLength = textLength - edtFilter.SelectionStart;

				// Stops the list box from also handling the key.
				e.Handled = true;
			}
		}
		
		// user methods
		private void initForm()
		{
			InitializeComponent();
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// KeyPreview routes keys to AddItemForm_keyPress, and AcceptButton and CancelButton bind
		/// Enter and Escape to the OK and Cancel handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBoxItems = new System.Windows.Forms.ListBox();
			this.edtQty = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.edtFilter = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboMat = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// listBoxItems
			// 
			this.listBoxItems.IntegralHeight = false;
			this.listBoxItems.Location = new System.Drawing.Point(8, 8);
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.Size = new System.Drawing.Size(320, 272);
			this.listBoxItems.Sorted = true;
			this.listBoxItems.TabIndex = 2;
			this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
			this.listBoxItems.Leave += new System.EventHandler(this.listBoxItems_leave);
			// 
			// edtQty
			// 
			this.edtQty.AcceptsReturn = true;
			this.edtQty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.edtQty.Location = new System.Drawing.Point(184, 316);
			this.edtQty.MaxLength = 0;
			this.edtQty.Name = "edtQty";
			this.edtQty.Size = new System.Drawing.Size(104, 21);
			this.edtQty.TabIndex = 7;
			this.edtQty.Leave += new System.EventHandler(this.edtQty_leave);
			this.edtQty.Enter += new System.EventHandler(this.edtQty_enter);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.label1.Location = new System.Drawing.Point(111, 319);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "Количество";
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.label2.Location = new System.Drawing.Point(296, 319);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 16);
			this.label2.TabIndex = 8;
			this.label2.Text = "штук";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// breakLine1
			// 
			this.breakLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.breakLine1.Location = new System.Drawing.Point(8, 340);
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.Size = new System.Drawing.Size(320, 8);
			this.breakLine1.TabIndex = 9;
			this.breakLine1.TabStop = false;
			this.breakLine1.Text = "breakLine1";
			// 
			// butOK
			// 
			this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOK.Location = new System.Drawing.Point(24, 356);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(75, 23);
			this.butOK.TabIndex = 0;
			this.butOK.Text = "ОК";
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butCancel
			// 
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCancel.Location = new System.Drawing.Point(104, 356);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(75, 23);
			this.butCancel.TabIndex = 1;
			this.butCancel.Text = "Отмена";
			this.butCancel.Click += new System.EventHandler(this.butCancel_click);
			// 
			// edtFilter
			// 
			this.edtFilter.AcceptsReturn = true;
			this.edtFilter.Location = new System.Drawing.Point(8, 296);
			this.edtFilter.MaxLength = 0;
			this.edtFilter.Name = "edtFilter";
			this.edtFilter.Size = new System.Drawing.Size(97, 21);
			this.edtFilter.TabIndex = 3;
			this.edtFilter.Text = "edit1";
			this.edtFilter.Visible = false;
			this.edtFilter.TextChanged += new System.EventHandler(this.edtFilter_textChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(111, 288);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Материал";
			// 
			// cboMat
			// 
			this.cboMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMat.Location = new System.Drawing.Point(184, 288);
			this.cboMat.Name = "cboMat";
			this.cboMat.Size = new System.Drawing.Size(144, 21);
			this.cboMat.TabIndex = 5;
			// 
			// AddItemForm
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(336, 388);
			this.Controls.Add(this.cboMat);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edtQty);
			this.Controls.Add(this.edtFilter);
			this.Controls.Add(this.listBoxItems);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddItemForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Добавить элемент";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddItemForm_keyPress);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
