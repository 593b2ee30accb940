/*
 * Shows a project's parts as one tab per group. Each tab belongs to a nested Report kept in
 * m_reports, which holds the group's items, a list view and a hidden quantity editor. Tabs and
 * m_reports are appended together, so the selected tab index picks the Report. Editing a quantity,
 * adding or deleting an item updates the items and their rows, then that report's total row and
 * the grand total label. The Excel export writes every tab that has items to its own sheet, using
 * the decimal and thousands separators the two toggle buttons store through reg. The window size
 * is saved on closing and restored on load.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using bCAD_Controls;

using CyteRel.bCAD4;

using drarebex.sys;
using drarebex.util;

using SydeVia.Properties;

using _Office;

namespace drarebex.sydevia.report
{
	/// <summary>
	/// Форма отчета.
	/// </summary>
	public class ReportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The report tabs, by the tool type codes of AppSpecific that name them.
		/// </summary>
		public enum Tabs
		{
			Shelving = AppSpecific.SHELVING,
			SimpleShelving = AppSpecific.PARIETAL,
			InsularShelving = AppSpecific.INSULAR,
			DeepShelving = AppSpecific.DEEP,
			SnakeShelving = AppSpecific.SNAKE,
			CashDesk = AppSpecific.CASHDESK,
			Refrigerator = AppSpecific.REFRIGERATOR,
			NbObjects = AppSpecific.USERBND
		}


        /// <summary>
        /// Limits OnActivated's empty-form setup and demo notice to the first activation.
        /// </summary>
        private bool __firstRun = true;

        private const string CONFIRM_DEL = @"Вы действительно хотите удалить выбранную деталь?";
		private static int WND_W_MIN;	// начальные значения
		private static int WND_H_MIN;
		private static string EXCELSEP;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.CheckBox chkExcelSeparator;
		private System.Windows.Forms.CheckBox chkExcelDelimeter;

		/// <summary>
		/// Holds one Report per tab page, in the same order as tabCtrl's pages, so tab index and
		/// list index must stay aligned.
		/// </summary>
		private System.Collections.ArrayList m_reports;

		private System.ComponentModel.IContainer components;
		internal BreakLine breakLine1;
		internal System.Windows.Forms.Button btnExcel;
		internal System.Windows.Forms.Button butExit;
		internal System.Windows.Forms.TabControl tabCtrl;
		internal System.Windows.Forms.ListView listView1;
		internal System.Windows.Forms.Button butAdd;
		internal System.Windows.Forms.Button butDelete;
		internal System.Windows.Forms.Label lblPrice;

		/// <summary>
		/// initForm must run first because the toggles it creates are set next. Setting Checked
		/// fires CheckedChanged only when the value changes: a stored '.' leaves the box unchecked
		/// with no event. The handlers are therefore called directly so the image always matches
		/// and the value is written back.
		/// </summary>
		public ReportForm() : base()
		{
			initForm();
			m_reports = new System.Collections.ArrayList();
			char deci = reg.readExcelSeparatorChar();
			chkExcelDelimeter.Checked = deci == ',';
			OnExcelDelimeter(null, EventArgs.Empty);
            string thou = reg.readExcelThousandsSeparator();
			// Any non-empty stored thousands separator counts as on, and the direct call then
			// stores a single space; a stored "," comes back as " ".
			chkExcelSeparator.Checked = thou.Length > 0;
			OnThousandsSeparator(null, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources_ = new System.ComponentModel.ComponentResourceManager(typeof(drarebex.sydevia.report.ReportForm));
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.listView1 = new System.Windows.Forms.ListView();
			this.lblPrice = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkExcelSeparator = new System.Windows.Forms.CheckBox();
			this.chkExcelDelimeter = new System.Windows.Forms.CheckBox();
			this.butExit = new System.Windows.Forms.Button();
			this.btnExcel = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.SuspendLayout();
			// 
			// tabCtrl
			// 
			this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabCtrl.ItemSize = new System.Drawing.Size(0, 18);
			this.tabCtrl.Location = new System.Drawing.Point(8, 8);
			this.tabCtrl.MinimumSize = new System.Drawing.Size(480, 284);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.Size = new System.Drawing.Size(480, 284);
			this.tabCtrl.TabIndex = 7;
			this.tabCtrl.Text = "tabControl1";
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			// 
			// listView1
			// 
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.AutoArrange = false;
			this.listView1.Location = new System.Drawing.Point(176, 88);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(121, 97);
			this.listView1.TabIndex = 0;
			this.listView1.Text = "listView1";
			this.listView1.UseCompatibleStateImageBehavior = false;
			// 
			// lblPrice
			// 
			this.lblPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPrice.Location = new System.Drawing.Point(296, 338);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(192, 16);
			this.lblPrice.TabIndex = 8;
			this.lblPrice.Text = "label1";
			this.lblPrice.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// chkExcelSeparator
			// 
			this.chkExcelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkExcelSeparator.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkExcelSeparator.Image = Resources.ThousandsSeparator;
			this.chkExcelSeparator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkExcelSeparator.Location = new System.Drawing.Point(180, 333);
			this.chkExcelSeparator.Name = "chkExcelSeparator";
			this.chkExcelSeparator.Size = new System.Drawing.Size(40, 40);
			this.chkExcelSeparator.TabIndex = 11;
			this.toolTip.SetToolTip(this.chkExcelSeparator, "Разделитель тысяч в Excel");
			this.chkExcelSeparator.UseVisualStyleBackColor = true;
			this.chkExcelSeparator.CheckedChanged += new System.EventHandler(this.OnThousandsSeparator);
			// 
			// chkExcelDelimeter
			// 
			this.chkExcelDelimeter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkExcelDelimeter.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkExcelDelimeter.Image = ((System.Drawing.Image)(Resources.DelimeterDot));
			this.chkExcelDelimeter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkExcelDelimeter.Location = new System.Drawing.Point(136, 333);
			this.chkExcelDelimeter.Name = "chkExcelDelimeter";
			this.chkExcelDelimeter.Size = new System.Drawing.Size(40, 40);
			this.chkExcelDelimeter.TabIndex = 10;
			this.toolTip.SetToolTip(this.chkExcelDelimeter, "Десятичный разделитель Excel");
			this.chkExcelDelimeter.UseVisualStyleBackColor = true;
			this.chkExcelDelimeter.CheckedChanged += new System.EventHandler(this.OnExcelDelimeter);
			// 
			// butExit
			// 
			this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butExit.Image = ((System.Drawing.Image)(Resources.LogOut_x32));
			this.butExit.Location = new System.Drawing.Point(12, 333);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(40, 40);
			this.butExit.TabIndex = 5;
			this.toolTip.SetToolTip(this.butExit, "Выход");
			this.butExit.Click += new System.EventHandler(this.butExit_click);
			// 
			// btnExcel
			// 
			this.btnExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnExcel.Image = ((System.Drawing.Image)(Resources.excel_32));
			this.btnExcel.Location = new System.Drawing.Point(89, 333);
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.Size = new System.Drawing.Size(40, 40);
			this.btnExcel.TabIndex = 4;
			this.toolTip.SetToolTip(this.btnExcel, "Передать в Excel");
			this.btnExcel.Click += new System.EventHandler(this.butExcel_click);
			// 
			// butDelete
			// 
			this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butDelete.Image = ((System.Drawing.Image)(Resources.Delete_r_g));
			this.butDelete.Location = new System.Drawing.Point(464, 300);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(23, 23);
			this.butDelete.TabIndex = 2;
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
			// 
			// butAdd
			// 
			this.butAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butAdd.Image = ((System.Drawing.Image)(Resources.Next));
			this.butAdd.Location = new System.Drawing.Point(432, 300);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(23, 23);
			this.butAdd.TabIndex = 1;
			this.butAdd.Click += new System.EventHandler(this.butAdd_click);
			// 
			// breakLine1
			// 
			this.breakLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.breakLine1.Location = new System.Drawing.Point(8, 324);
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.Size = new System.Drawing.Size(480, 8);
			this.breakLine1.TabIndex = 3;
			this.breakLine1.TabStop = false;
			this.breakLine1.Text = "breakLine1";
			// 
			// ReportForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(494, 385);
			this.Controls.Add(this.chkExcelSeparator);
			this.Controls.Add(this.chkExcelDelimeter);
			this.Controls.Add(this.lblPrice);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.butDelete);
			this.Controls.Add(this.butAdd);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.btnExcel);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.listView1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources_.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(510, 423);
			this.Name = "ReportForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Список деталей проекта";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_keyDown);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Looks up the tab name for the application type and passes it on.
		/// </summary>
		public virtual void setReportItems(int appType, string tbl, IReportItem[] items, IReportItem ri)
		{
			setReportItems(AppSpecific.getApplicationName(appType), tbl, items, ri);
		}

		/// <summary>
		/// Null or empty item arrays create no tab. If every call is empty, m_reports stays empty
		/// and OnActivated disables the buttons. ri is the pattern that defines the columns and the
		/// add dialog; a null tbl disables Add for that tab.
		/// </summary>
		public virtual void setReportItems(string tabName, string tbl, IReportItem[] items, IReportItem ri)
		{
			if( items != null && items.Length > 0 )
			{
				// The Report is added to m_reports before its tab page is added to tabCtrl, which
				// keeps both indices equal.
				Report rep = new Report(this, tabName, tbl, items, ri);
				m_reports.Add(rep);
				rep.fillListView();
				TabPage tab = new System.Windows.Forms.TabPage(tabName);
				tabCtrl.Controls.Add(tab);
				tab.Controls.Add(rep.edt);
				tab.Controls.Add(rep.lv);
				rep.lv.Width = tab.Width;
				// Refreshes the Add and Delete buttons for whichever tab is selected; adding later
				// tabs does not change the selection.
				tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
				calculateTotalPrice();
			}
		}

		/// <summary>
		/// Adds up the cached price of each report, so the reports must have recalculated their own
		/// totals beforehand.
		/// </summary>
		private void calculateTotalPrice()
		{
			double price = 0;
			System.Collections.IEnumerator it = m_reports.GetEnumerator();
			while( it.MoveNext() )
			{
				price += ((Report)it.Current).price;
			}
			lblPrice.Text = "Итого по проекту: " + Round.round(price, 2, '.', false);
		}

		private Report getSelectedReportItem()
		{
			// Uses the tab index directly as an index into m_reports.
			int idx = tabCtrl.SelectedIndex;
			return (Report)m_reports[idx];
		}

		/// <summary>
		/// Runs on Enter when the editor text passed edt_textChanged. It takes the single selected
		/// row and stores the parsed quantity in the item at the same index. It copies the item's
		/// regenerated cell texts into that row, then refreshes the report total, its total row and
		/// the grand total.
		/// </summary>
		private void setElementsNewQty()
		{
			Report rep = getSelectedReportItem();
			ListViewItem[] selected = new ListViewItem[rep.lv.SelectedItems.Count];
			rep.lv.SelectedItems.CopyTo(selected, 0);
			ListViewItem lvi = selected[0];
			rep.items[lvi.Index].Qty = Convert.ToInt32(rep.edt.Text.Trim());
			ListViewItem hlp = rep.items[lvi.Index].getListItem(0);
			for( int i = 0; i < hlp.SubItems.Count; i++ )
			{
				lvi.SubItems[i].Text = hlp.SubItems[i].Text;
			}
			rep.calculateTotalPrice();
			rep.updateTotalPriceItem();
			calculateTotalPrice();
		}

		/// <summary>
		/// Scans the whole array and returns the first item whose name and alias both match, or -1.
		/// </summary>
		private int findIndex(IReportItem[] arr, IReportItem val, int start, int end)
		{
			for( int i = 0; i < arr.Length; i++ )
			{
				if( arr[i].isNameEqualsTo(val.Name) && arr[i].isAliasEqualsTo(val.Alias) )
				{
					return i;
				}
			}
			return (-1);
		}

		/// <summary>
		/// A matching item has its quantity increased in place: an existing Qty 3 plus an added 2
		/// gives 5, and only the quantity and total price cells change. Otherwise the item is
		/// appended, the array is re-sorted and the list is refilled.
		/// </summary>
		private void addNewReportItem(IReportItem item)
		{
			Report rep = getSelectedReportItem();
			int idx = rep.items == null ? (-1) : findIndex(rep.items, item, 0, rep.items.Length - 1);
			if( idx >= 0 )
			{
				rep.items[idx].Qty = rep.items[idx].Qty + item.Qty;
				ListViewItem lvi = rep.lv.Items[idx];
				lvi.SubItems[rep.m_pattern.QtyColumnIdx].Text = rep.items[idx].Qty.ToString();
				lvi.SubItems[rep.m_pattern.getTotalPriceColumnIdx()].Text = Round.round(rep.items[idx].TotalPrice, 2, '.', false);
				rep.calculateTotalPrice();
				rep.updateTotalPriceItem();
			} 
			else
			{
				IReportItem[] tmp;
				int idx_ = (-1);
				if( rep.items == null )
				{
					idx_ = 0;
					tmp = new IReportItem[1];
					tmp[0] = item;
				} 
				else
				{		
					ListViewItem[] selected = new ListViewItem[rep.lv.SelectedItems.Count];
					rep.lv.SelectedItems.CopyTo(selected, 0);
					// The selected row index is taken before fillListView clears the rows. After
					// sorting, that same position is selected again, which is not necessarily the
					// new item.
					idx_ = selected.Length > 0 ? selected[0].Index : 0;
					tmp = new IReportItem[rep.items.Length + 1];
					for( int i = 0; i < rep.items.Length; i++ )
					{
						tmp[i] = rep.items[i];
					}
					tmp[rep.items.Length] = item;
				}
				ReportItemSorter.sort(tmp);
				rep.items = tmp;
				rep.fillListView();
				rep.lv.Items[idx_].Selected = true;				
			}
			calculateTotalPrice();
		}

		/// <summary>
		/// Copies every item except idx into an array one shorter, so later items shift down. With
		/// five items, deleting index 2 moves items 3 and 4 to 2 and 3. The matching row is
		/// removed, so rows still match item indices, with the total row last.
		/// </summary>
		private void deleteItem(int idx)
		{
			Report rep = getSelectedReportItem();
			IReportItem[] tmp = new IReportItem[rep.items.Length - 1];
			for( int i = 0; i < idx; i++ )
			{
				tmp[i] = rep.items[i];
			}
			for( int i = idx + 1; i < rep.items.Length; i++ )
			{
				tmp[i - 1] = rep.items[i];
			}
			rep.items = tmp;
			rep.lv.Items.RemoveAt(idx);
			// When the last item is gone, no row is selected and only the total row remains.
			if( tmp.Length > 0 )
			{
				if( rep.lv.Items.Count == idx )
				{
					idx--;
				}
				rep.lv.Items[idx].Selected = true;
			}
			rep.calculateTotalPrice();
			rep.updateTotalPriceItem();
			calculateTotalPrice();
		}

		#region Event handlers
		/// <summary>
		/// Excel stays hidden while the sheets are filled and is shown only after every report is
		/// written. An error closes it and shows the exception. In both cases the cursor is
		/// restored and the COM objects are released.
		/// </summary>
		private void butExcel_click(Object source, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			Excel mExcel = null;
			bool isDemo = bCAD.isDemo();
			try 
			{
				mExcel = new Excel();
				if( isDemo )
				{
					Excel.DEMOSTR = "Демо";
				}
				mExcel.Visible = false;
				mExcel.NewDocument();
                mExcel.DecimalSeparator = reg.readExcelSeparatorChar();
				int n = mExcel.SheetsCount;
				// Guarantees at least three sheets; a new workbook with one sheet gets two more.
				if( n < 3 )
				{
					mExcel.AddSheets(3 - n);
				}
				int idx_ = 1;
				for( int i = 0; i < m_reports.Count; i++ )
				{
					Report rep = (Report)m_reports[i];
					// Reports without items are skipped without using a sheet number, so the
					// written sheets stay consecutive from 1.
					if( rep.items != null )
					{
						if( isDemo )
						{
							Excel.demoStrIdx = rep.items[0].QtyColumnIdx + 1;
						}
						mExcel.ArrayToWorksheet(idx_++, rep.lv, rep.tabName);
					}
				}
				mExcel.Visible = true;
			} 
			catch (Exception ex) 
			{
				if( mExcel != null )
				{
					mExcel.Close();
				}
				MessageBox.Show(this, ex.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			} 
			finally
			{
				this.Cursor = Cursors.Default;
				if( mExcel != null )
				{
					mExcel.ReleaseComObjects();
				}
			}
		}

		private void butExit_click(Object source, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Builds the add dialog from the selected report's pattern and table. The item is added
		/// only on OK, and the buttons are then refreshed because Delete depends on the item count.
		/// </summary>
		private void butAdd_click(Object source, System.EventArgs e)
		{
			Report rep = getSelectedReportItem();
			IAddItem addItem = rep.m_pattern.getAddItemCtrl();
			addItem.setItemTable(rep.tbl);
			if( addItem.getAddItemForm().ShowDialog(this) == DialogResult.OK )
			{
				IReportItem ri = addItem.getSelectedReportItem();
				addNewReportItem(ri);
				tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
			}
		}
	
		private void butDelete_click(Object source, System.EventArgs e)
		{
			Report rep = getSelectedReportItem();
			ListViewItem[] selected = new ListViewItem[rep.lv.SelectedItems.Count];
			rep.lv.SelectedItems.CopyTo(selected, 0);
			// An index of at least items.Length means the total row is selected, and that row
			// cannot be deleted.
			if( selected[0].Index >= rep.items.Length )
			{
				return;
			}
			if( MessageBox.Show(this, CONFIRM_DEL, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
			{
				ListViewItem[] selected_ = new ListViewItem[rep.lv.SelectedItems.Count];
				rep.lv.SelectedItems.CopyTo(selected_, 0);
				deleteItem(selected_[0].Index);
				tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
			}
		}

		/// <summary>
		/// KeyPreview lets the form see these keys before the focused control. In the editor,
		/// Escape moves focus to the list, so edt_leave hides the editor without saving. Elsewhere
		/// Escape closes the form. In the editor, Enter saves only text that is not marked red,
		/// then returns focus to the list either way. Enter on a list opens the editor as a double
		/// click does.
		/// </summary>
		private void form_keyDown(Object source, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyData == Keys.Escape )
			{
				if( this.ActiveControl is TextBox )
				{
					Report rep = getSelectedReportItem();
					e.Handled = true;
					rep.lv.Focus();
				} 
				else
				{
					butExit_click(source, e);
				}
			} 
			else if( e.KeyData == Keys.Enter )
			{
				if( this.ActiveControl is TextBox )
				{
					Report rep = getSelectedReportItem();
					TextBox txt = (TextBox)this.ActiveControl;
					if( txt.BackColor != Color.Red )
					{
						setElementsNewQty();
						e.Handled = true;
					}
					rep.lv.Focus();
				} 
				else if( this.ActiveControl is ListView )
				{
					Report rep = getSelectedReportItem();
					rep.lv_doubleClick(source, e);
				}
			}
		}
		#endregion // events


		/// <summary>
		/// Add needs an item table; Delete needs at least one item.
		/// </summary>
		private void tabCtrl_selectedIndexChanged(Object source, System.EventArgs e)
		{				
			Report rep = getSelectedReportItem();
			butAdd.Enabled = rep.tbl != null;
			butDelete.Enabled = rep.items != null && rep.items.Length != 0;
		}


        #region Data members of sub class Report
		/// <summary>
		/// Holds one tab's data. The list view has one row per item, in the same order, plus a
		/// final total row. fillListView, updateTotalPriceItem and the Delete guard all rely on
		/// that layout.
		/// </summary>
		private class Report
		{	
			internal IReportItem m_pattern;
			internal string tabName;
			internal string tbl;
			internal IReportItem[] items;
			internal ListView lv;   // список
			internal TextBox edt;	// ctrl для редактирования значений
			internal double price;  // общая сумма
		
			/// <summary>
			/// Creates the controls before the pattern adds its columns to the new list view.
			/// </summary>
			public Report(ReportForm enclosingInstance, string tabName, string tbl, IReportItem[] items, IReportItem ri)
			{
				InitBlock(enclosingInstance);
				this.tabName = tabName;
				this.tbl = tbl;
				this.items = items;
				price = 0;
				createControls();
				m_pattern = ri;
				m_pattern.fillListViewColumns(lv);
			}
			private void InitBlock(ReportForm enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public ReportForm Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
            private ReportForm enclosingInstance;

			private void createControls()
			{
				lv = new ListView();
				lv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
				lv.Location = new System.Drawing.Point(4, 4);
				lv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lv.MultiSelect = false;
				lv.FullRowSelect = true;
				lv.GridLines = true;
				lv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable; 
				lv.HideSelection = false;
				lv.View = System.Windows.Forms.View.Details;
				lv.DoubleClick += new EventHandler(lv_doubleClick);
				edt = new TextBox(); 
				edt.Location = new System.Drawing.Point(144, 72);
				edt.Size = new System.Drawing.Size(new System.Drawing.Point(100, 20));
				edt.Visible = false;
				edt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				edt.Leave += new EventHandler(edt_leave);
				edt.TextChanged += new EventHandler(edt_textChanged);
			}

			/// <summary>
			/// Places the editor over the given column of the selected row. x is the sum of the
			/// earlier column widths plus the row label's X, which goes negative when scrolled.
			/// Widths of 40 and 120 before the column and rect.X of -30 give x = 4+160-30 = 134.
			/// The width is clipped at the visible edges. Nothing is shown when no row is selected,
			/// the total row is selected, or no width remains.
			/// </summary>
			private void showEdit(int column, TextBox edt) 
			{
				ListViewItem lvi;
				try {
					ListViewItem[] selected = new ListViewItem[lv.SelectedItems.Count];
					lv.SelectedItems.CopyTo(selected, 0);
					lvi = selected[0];
				}
				catch (Exception) 
				{
					return;
				}
				int idx = lvi.Index;
				if( idx >= items.Length ) 
				{
					return;
				}
				lv.EnsureVisible(idx);
				int width_column = 0;
				for (int i = 0; i < column; i++) 
				{
					width_column += lv.Columns[i].Width;
				}
				Point pt = lv.Location;
				Rectangle rect = lv.GetItemRect(idx, System.Windows.Forms.ItemBoundsPortion.Label);
				Rectangle rectHeader = lv.DisplayRectangle;
				int itemWidth = lv.Columns[column].Width;
				int x = pt.X + width_column + rect.X;
				int y = pt.Y + 1;
				// Centres the editor on the row: an editor 20 high on a row 16 high sits 2 pixels
				// above the row's top.
				y += (rect.Y - ((edt.Height - rect.Height) / 2));
				if( x < 0 ) 
				{
					itemWidth = itemWidth + x;
					x = pt.X + 2;
				} 
				else if( (x + itemWidth) > (rectHeader.X + rectHeader.Width) ) 
				{
					itemWidth = rectHeader.X + rectHeader.Width - x;
				}
				if( itemWidth < 0 ) 
				{
					return;
				}
				edt.Width = itemWidth;
				edt.Location = new Point(x, y);
				edt.Text = lvi.SubItems[column].Text;
				edt.TextAlign = HorizontalAlignment.Right;
				edt.BackColor = SystemColors.Window;
				edt.Visible = true;
				edt.Focus();
			}
	
			/// <summary>
			/// Leaves price unchanged when items is null.
			/// </summary>
			public virtual void calculateTotalPrice()
			{
				if( items == null )
				{
					return;
				}
				price = 0;
				for( int i = 0; i < items.Length; i++ )
				{
					price += items[i].TotalPrice;
				}
			}
	
			/// <summary>
			/// Pads with empty cells so "Итого:" lands in the second-to-last column and the sum in
			/// the last. With six columns there are four empty cells, then the label and the price.
			/// </summary>
			private void addTotalPriceItem()
			{
				ListViewItem lv_ = new ListViewItem("");
				for( int i = 0; i < lv.Columns.Count - 3; i++ )
				{
					lv_.SubItems.Add("");
				}		
				lv_.SubItems.Add("Итого:");
				lv_.SubItems.Add(Round.round(price, 2, '.', false));
				lv.Items.Add(lv_);
			}

			public virtual void updateTotalPriceItem()
			{
				// The total row always sits at index items.Length, right after the item rows.
				ListViewItem lv_ = lv.Items[items.Length];
				lv_.SubItems[lv.Columns.Count - 1].Text = Round.round(price, 2, '.', false);
			}
	
			/// <summary>
			/// Recomputes the price first so the new total row is correct. Rows are numbered from 1
			/// through getListItem, and columns 2 to 4 are right-aligned when present. Row 0 always
			/// exists because the total row is added even after the items.
			/// </summary>
			public virtual void fillListView()
			{
				if( items == null )
				{
					return;
				}
				calculateTotalPrice();
				lv.BeginUpdate();
				lv.Items.Clear();
				for( int i = 0; i < items.Length; i++ )
				{
					lv.Items.Add(items[i].getListItem(i+1));
				}
				addTotalPriceItem();
				if (lv.Columns.Count > 2) {
					lv.Columns[2].TextAlign = HorizontalAlignment.Right;
				}
				if (lv.Columns.Count > 3) {
					lv.Columns[3].TextAlign = HorizontalAlignment.Right;
				}
				if (lv.Columns.Count > 4) {
					lv.Columns[4].TextAlign = HorizontalAlignment.Right;
				}
				setListViewColumnWidth();
				lv.Items[0].Selected = true;
				lv.EndUpdate();
			}

			/// <summary>
			/// Each column gets the widest of its header and cell texts, plus 12 pixels of padding.
			/// </summary>
			private void setListViewColumnWidth()
			{
				Graphics g = lv.CreateGraphics();
				Font font = SupportClass.GraphicsManager.manager.GetFont(g);
				int[] width = new int[lv.Columns.Count];
				for( int i = 0; i < lv.Columns.Count; i++ )
				{
					width[i] = SupportClass.GraphicsManager.GetTextSize(g, font, lv.Columns[i].Text).X + 12;
				}
				for( int i = 0; i < lv.Items.Count; i++ ) 
				{
					ListViewItem lvi = lv.Items[i];
					for( int j = 0; j < lv.Columns.Count; j++ ) 
					{
						String text = lvi.SubItems[j].Text;
						if( text != null )
						{
							width[j] = Math.Max(SupportClass.GraphicsManager.GetTextSize(g, font, text).X + 12, width[j]);
						}
					}
				}
				for( int i = 0; i < width.Length; i++ )
				{
					lv.Columns[i].Width = width[i];
				}
			}

			#region Event handlers
			/// <summary>
			/// Hides the editor whenever it loses focus, which is how both Escape and Enter close
			/// it.
			/// </summary>
			public virtual void edt_leave(Object source, System.EventArgs e)
			{
				TextBox edt = (TextBox)source;
				edt.Hide();
			}

			/// <summary>
			/// Marks the text red when it is empty, not an integer, or zero; the form's Enter
			/// handler saves only if the colour is not red. "-3" passes, while "abc" makes
			/// Convert.ToInt32 throw and turns red.
			/// </summary>
			public virtual void edt_textChanged(Object source, System.EventArgs e)
			{
				String text = edt.Text.Trim();
				if( text.Length == 0 )
				{
					edt.BackColor = Color.Red;
				} 
				else
				{
					try
					{
						int qty = Convert.ToInt32(text);
						if( qty == 0 )
						{
							edt.BackColor = Color.Red;
						}
						else
						{
							edt.BackColor = SystemColors.Window;
						}
					} 
					catch (Exception) {
						edt.BackColor = Color.Red;
					}
				}
			}

			/// <summary>
			/// Opens the editor over the column after the first item's QtyColumnIdx. A
			/// NullReferenceException is ignored, which leaves the editor hidden.
			/// </summary>
			public virtual void lv_doubleClick(Object source, System.EventArgs e)
			{
				if( items == null || items.Length == 0 )
				{
					return;
				}
				try
				{
					showEdit(items[0].QtyColumnIdx + 1, edt);
				} 
				catch (NullReferenceException) { }
			}
			#endregion // event handlers
        }
        #endregion 

        /// <summary>
        /// Stores the choice as soon as the box is toggled, as a comma when checked and a dot
        /// otherwise; butExcel reads it back.
        /// </summary>
        private void OnExcelDelimeter(object sender, EventArgs e)
		{
			bool decp = chkExcelDelimeter.Checked;
			chkExcelDelimeter.Image = decp ? Resources.DelimeterComma : Resources.DelimeterDot;
			char deci = decp ? ',' : '.';
            reg.writeExcelSeparatorChar(deci);
		}

		/// <summary>
		/// Stores a single space when checked and an empty string otherwise.
		/// </summary>
		private void OnThousandsSeparator(object sender, EventArgs e)
		{
			bool thou = chkExcelSeparator.Checked;
			chkExcelSeparator.Image = thou ? Resources.ThousandsSeparator : Resources.ThousandsSeparatorNo;
			string sep = string.Empty;
			if( thou )
			{
				sep += " ";
			}
            reg.writeExcelThousandsSeparator(sep);
		}

		/// <summary>
		/// Keeps the current size in the settings and saves them, so OnLoad restores it next time.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			WND_W_MIN = Width;
			WND_H_MIN = Height;
			SydeVia.Settings.Default.ReportFormWidth = Width;
			SydeVia.Settings.Default.ReportFormHeigh = Height;
			SydeVia.Settings.Default.Save();
		}

		#region [against] resources & google
		/// <summary>
		/// Runs the designer setup, then centres the image and text on the Add and Delete buttons.
		/// </summary>
		private void initForm()
        {
			this.InitializeComponent();
			ResourceManager resources_ = new System.Resources.ResourceManager(this.GetType());
			butAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			butDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
		}

		/// <summary>
		/// The saved size is set after the load has scaled the form to its font (AutoScaleBaseSize), so the size
		/// saved on closing comes back as it was instead of being scaled again at every run.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Width = SydeVia.Settings.Default.ReportFormWidth;
			Height = SydeVia.Settings.Default.ReportFormHeigh;
		}

        /// <summary>
        /// If setReportItems never added a tab, everything is disabled and the designer's
        /// placeholder price text is cleared. In demo mode the notice is shown once, on the first
        /// activation.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (this.__firstRun)
            {
                this.__firstRun = false;
                if (this.m_reports.Count == 0)
                {
                    butAdd.Enabled = false;
                    butDelete.Enabled = false;
                    this.btnExcel.Enabled = false;
                    this.lblPrice.Text = "";
                }
                if (ReportItemCreator.DEMO)
                {
                    MessageBox.Show(this, "Приложение работает в демонстрационном режиме, количество элементов не соответсвует действительности", "bCAD", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
		#endregion
	}
}
