/*
 * Dialog for picking one report item and a quantity. setItemTable fills a sorted list from a
 * table, and getSelectedReportItem returns a copy of the chosen entry with the typed quantity.
 * Keys typed in the list build a prefix in a hidden filter box that moves the selection. OK and
 * Cancel close that box first, before they close the dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ADODB;

namespace drarebex.sydevia.report {
	public class AddItemForm : Form, IAddItem {

		private const String ERR_VALUE = "Пожалуйста, введите число больше 0";

		/// <summary>
		/// True only while edtFilter_textChanged moves the selection, so
		/// listBoxItems_selectedIndexChanged can tell that change from one the user made.
		/// </summary>
		private bool _changeByEdt;
		internal System.Windows.Forms.ListBox listBoxItems;
		internal System.Windows.Forms.TextBox edtQty;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label label2;
		internal bCAD_Controls.BreakLine breakLine1;
		internal System.Windows.Forms.Button butOK;
		internal System.Windows.Forms.Button butCancel;
		internal System.Windows.Forms.TextBox edtFilter;
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		public AddItemForm() {
			initForm();
			_changeByEdt = false;
		}

		public virtual Form getAddItemForm() {
			return this;
		}

		public virtual void setItemTable(String tbl) {
			RecordsetClass rs = AppSpecific.db.getTableRecordsetForRead(tbl);
			if (rs.BOF && !rs.EOF)
				rs.MoveNext();
			while (!rs.EOF) {
				// Only rows with AddToReport true are listed; Price is parsed from its string form
				// using the current culture.
				if ((bool)rs.Fields["AddToReport"].Value) {
					String a = rs.Fields["BlockAlias"].Value.ToString();
					String n = rs.Fields["ObjectName"].Value.ToString();
					double p = Convert.ToDouble(rs.Fields["Price"].Value.ToString());
					listBoxItems.Items.Add(new ReportItem(a, n, p));
				}
				rs.MoveNext();
			}
			rs.Close();
			// The list is sorted, so index 0 is the first entry in sort order; the quantity starts
			// at 1.
			if (listBoxItems.Items.Count > 0)
				listBoxItems.SelectedIndex = 0;
			edtQty.Text = "" + 1;
		}

		public virtual IReportItem getSelectedReportItem() {
			ReportItem selectedItem = (ReportItem)listBoxItems.SelectedItem;
			// Needs a selection and a quantity that int.Parse accepts; a new item is returned, so
			// the listed entry's Qty is never set.
			ReportItem res = new ReportItem(selectedItem.Alias, selectedItem.Name, selectedItem.ItemPrice);
			res.Qty = int.Parse(edtQty.Text);
			return res;
		}

		protected override void Dispose( bool disposing ) {
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private bool validateEdtQty() {
			// Accepts only an integer above 0. Text such as "0" or "abc" shows the warning and
			// selects the text for retyping.
			try {
				if (int.Parse(edtQty.Text) > 0)
					return true;
			} catch (Exception) {
			}
			MessageBox.Show(this, ERR_VALUE, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			edtQty.SelectAll();
			ActiveControl = edtQty;
			return false;
		}

		private void butOK_click(object source, EventArgs e) {
			Control aCtl = ActiveControl;
			// AcceptButton routes Enter here: with focus on the quantity it validates first, and
			// with the filter open Enter only closes the filter.
			if (aCtl == edtQty) {
				if (!validateEdtQty())
					return;
			} else if (edtFilter.Visible) {
				edtFilter.Hide();
				return;
			}
			DialogResult = DialogResult.OK;
		}

		private void butCancel_click(object source, EventArgs e) {
			if (edtFilter.Visible) {
				edtFilter.Hide();
				// The button's own DialogResult was applied before this handler, so keep the form open.
				DialogResult = DialogResult.None;
				return;
			}
			DialogResult = DialogResult.Cancel;
		}

		private void edtQty_enter(object source, EventArgs e) {
			edtQty.SelectAll();
		}

		private void edtQty_leave(object source, EventArgs e) {
			validateEdtQty();
		}

		private void edtFilter_textChanged(object source, EventArgs e) {
			String str = edtFilter.Text;
			if (str.Length == 0)
				return;
			// FindString picks the first entry starting with the text; empty text or no match
			// leaves the selection unchanged.
			int l = listBoxItems.FindString(str);
			if (l == -1)
				return;
			_changeByEdt = true;
			listBoxItems.SelectedIndex = l;
			_changeByEdt = false;
		}

		private void listBoxItems_leave(object source, EventArgs e) {
			edtFilter.Hide();
		}

		private void listBoxItems_selectedIndexChanged(object source, EventArgs e) {
			if (_changeByEdt || !edtFilter.Visible)
				return;
			edtFilter.Hide();
		}

		private void AddItemForm_keyPress(object source, KeyPressEventArgs e) {
			Control aCtl = ActiveControl;
			if (aCtl == listBoxItems) {
				if (edtFilter.Visible) {
					if (e.KeyChar == (char)8) {
						String str = edtFilter.Text;
						int l = str.Length;
						// Backspace drops the last character, so "ab" becomes "a" and then "",
						// with the box still open.
						if (l < 2)
							edtFilter.Text = "";
						else
							edtFilter.Text = str.Substring(0, l - 1);
					} else
						edtFilter.Text += e.KeyChar;
				} else {
					// Backspace with the filter closed does nothing; any other key starts a
					// one-character filter.
					if (e.KeyChar == (char)8) {
						return;
					}
					edtFilter.Text = "" + e.KeyChar;
					edtFilter.Show();
				}
				// Leaves the caret at the end of the filter text with nothing selected; Handled
				// keeps the list box from acting on the key.
				int l1 = edtFilter.Text.Length;
				edtFilter.SelectionLength = edtFilter.SelectionLength + edtFilter.SelectionStart - l1 >= 0 ? edtFilter.SelectionLength + edtFilter.SelectionStart - l1 : 0;
				edtFilter.SelectionStart = l1;
				edtFilter.SelectionLength = l1 - edtFilter.SelectionStart;
				e.Handled = true;
			}
		}

		private void initForm() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.listBoxItems = new System.Windows.Forms.ListBox();
			this.edtQty = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.edtFilter = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			// listBoxItems
			//
			this.listBoxItems.IntegralHeight = false;
			this.listBoxItems.Location = new System.Drawing.Point(8, 8);
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.Size = new System.Drawing.Size(320, 272);
			this.listBoxItems.Sorted = true;
			this.listBoxItems.TabIndex = 0;
			this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
			this.listBoxItems.Leave += new System.EventHandler(this.listBoxItems_leave);
			//
			// edtQty
			//
			this.edtQty.AcceptsReturn = true;
			this.edtQty.Location = new System.Drawing.Point(232, 288);
			this.edtQty.MaxLength = 0;
			this.edtQty.Name = "edtQty";
			this.edtQty.Size = new System.Drawing.Size(48, 21);
			this.edtQty.TabIndex = 2;
			this.edtQty.Leave += new System.EventHandler(this.edtQty_leave);
			this.edtQty.Enter += new System.EventHandler(this.edtQty_enter);
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(160, 291);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "Количество";
			//
			// label2
			//
			this.label2.Location = new System.Drawing.Point(288, 291);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "штук";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			// breakLine1
			//
			this.breakLine1.Location = new System.Drawing.Point(8, 312);
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.Size = new System.Drawing.Size(320, 8);
			this.breakLine1.TabIndex = 4;
			this.breakLine1.TabStop = false;
			this.breakLine1.Text = "breakLine1";
			//
			// butOK
			//
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOK.Location = new System.Drawing.Point(24, 328);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(75, 23);
			this.butOK.TabIndex = 5;
			this.butOK.Text = "ОК";
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			//
			// butCancel
			//
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCancel.Location = new System.Drawing.Point(104, 328);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(75, 23);
			this.butCancel.TabIndex = 6;
			this.butCancel.Text = "Отмена";
			this.butCancel.Click += new System.EventHandler(this.butCancel_click);
			//
			// edtFilter
			//
			this.edtFilter.AcceptsReturn = true;
			this.edtFilter.Location = new System.Drawing.Point(8, 286);
			this.edtFilter.MaxLength = 0;
			this.edtFilter.Name = "edtFilter";
			this.edtFilter.Size = new System.Drawing.Size(144, 21);
			this.edtFilter.TabIndex = 7;
			this.edtFilter.Text = "edit1";
			this.edtFilter.Visible = false;
			this.edtFilter.TextChanged += new System.EventHandler(this.edtFilter_textChanged);
			//
			// AddItemForm
			//
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(336, 360);
			this.Controls.Add(this.edtFilter);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edtQty);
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

	}
}
