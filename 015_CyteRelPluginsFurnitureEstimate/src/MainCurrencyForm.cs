/*
 * Shows a list of currencies in a grid, lets the user pick the main currency, and lets them edit
 * each currency's rate against it. Each currency keeps its rate in `exchange`, which is the value
 * of one unit of the main currency measured in that currency. The grid shows the inverse of that
 * rate, and edits are converted back the same way. `setCurrencyList` fills the grid through `init`
 * and then `setActiveCurrency`. Clicking the first column makes a new main currency, and every
 * rate is rescaled so that the new main currency is 1.0. The form's size is read from
 * `EstimateSettings` when it is built and written back when it closes.
 */
using System;
using System.Windows.Forms;
using drarebex;
using drarebex.sys;
using drarebex.util;
using System.ComponentModel;
using System.Drawing;

namespace CyteRel.Plugins.Furniture.Estimate
{
	/// <summary>
	/// Form for choosing the main currency and editing exchange rates.
	/// </summary>
	public class MainCurrencyForm : Form
	{
		private System.ComponentModel.IContainer components=null;
		private bool truncZero;
		private fo.material.ListMat m_currencyList = null;
		/// <summary>
		/// Number of decimal places used when rounding every displayed rate and every entered rate.
		/// </summary>
		private int m_exchangePrec = 4;
		/// <summary>
		/// Grid row of the main currency; it is -1 until `init` finds one.
		/// </summary>
		private int m_mainIndex = -1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button		butOK;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal bCAD_Controls.BreakLine	breakLine1;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.DataGridView lVCurrency;
		/// <summary>
		/// The read-only style is used for the name and indication columns and for the main row's
		/// rate; the main variant adds bold; the read-write style is given back to the rate cell of
		/// a row that stops being main.
		/// </summary>
		private System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleRO;
		private System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleROMain;
		private System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleRW;
		/// <summary>
		/// Rate per row, in the same order as the currency list and the grid rows;
		/// `setActiveCurrency` normalises it so the main entry is 1.0.
		/// </summary>
		private double[] exchange;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridViewImageColumn ChMain;
		private System.Windows.Forms.DataGridViewTextBoxColumn VName;
		private System.Windows.Forms.DataGridViewTextBoxColumn Exch;
		private System.Windows.Forms.DataGridViewTextBoxColumn Indic;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Rate that was in effect before the current edit; `grid_CellEndEdit` restores it when
		/// input is rejected.
		/// </summary>
		private double m_old_value = 0;
		#region "All consturctors"
		public MainCurrencyForm() 
		{
			InitializeComponent();
			dataGridViewCellStyleRO = new DataGridViewCellStyle();
			dataGridViewCellStyleRO.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyleRO.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyleRO.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyleRO.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			VName.DefaultCellStyle = dataGridViewCellStyleRO;
			Indic.DefaultCellStyle = dataGridViewCellStyleRO;
			dataGridViewCellStyleROMain = new DataGridViewCellStyle(dataGridViewCellStyleRO);
			dataGridViewCellStyleROMain.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
			dataGridViewCellStyleRW = new DataGridViewCellStyle();
			// `m_currencyList` is still null here, so `init` returns at once; rows are added later
			// by `setCurrencyList`.
			init();
			label1.Text = foStrings.ID_CURRENCY_LIST;
			this.Text = foStrings.ID_EXCHANGE_CUR; 
			#region Get size from profile and set it here
			this.Height = EstimateSettings.Default.CurrencyFormH;
			this.Width = EstimateSettings.Default.CurrencyFormW;
			#endregion
			
		}
		#endregion

		#region "Overridden"

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		public virtual void setCurrencyList(fo.material.ListMat currencyList)
		{
			m_currencyList = currencyList; 
			// `init` sets `m_mainIndex`, and passing that same index as the old one clears and
			// restyles that row before it is marked main again.
			init();
			setActiveCurrency(m_mainIndex);
		}

		#endregion

		#region "Utility"
		private void init()
		{
			// An empty or missing list leaves the grid unchanged and `exchange` unallocated.
			if( m_currencyList == null || m_currencyList.ItemsCount == 0 )
				return;
			fo.material.CurrencyProp main = fo.material.MaterialUtil.getMainCurrency(
														m_currencyList);
			// If no item is flagged main, the first item is flagged so that some currency is
			// always the reference.
			if( main == null )
			{
				main = (fo.material.CurrencyProp)(m_currencyList.getItem(0));
				main.main = true;
			}
			main.exchange = 1.0;
			int mainIndex=-1;

			int n = m_currencyList.ItemsCount;
			this.exchange = new double[n];
			for( int i = 0; i < n; ++i )
			{
				fo.material.ListObject item = m_currencyList.getItem(i);				
				// A null item ends the loop early, so the grid can have fewer than `n` rows.
				if( item == null )
					break;
				DataGridViewRow row = new DataGridViewRow();
				row.Cells.Add(new DataGridViewImageCell());
				row.Cells.Add(new DataGridViewTextBoxCell());
				row.Cells.Add(new DataGridViewTextBoxCell());
				row.Cells.Add(new DataGridViewTextBoxCell());
                this.lVCurrency.Rows.Add(row);				
                fo.material.CurrencyProp curr = (fo.material.CurrencyProp)item;
				if( curr.main )
				{
					lVCurrency.Rows[i].Cells["chMain"].Value = foIMG._checked;
					mainIndex = i;
				}
				else lVCurrency.Rows[i].Cells["chMain"].Value = foIMG.empty;
                lVCurrency.Rows[i].Cells["chMain"].ToolTipText = foStrings.TT_CURRENT_CURRENCY_SET;
				lVCurrency.Rows[i].Cells["VName"].Value = item.Name;				
				this.exchange[i] = curr.exchange;
			}
			// The value is 0 when no row was flagged main.
			m_mainIndex = mainIndex < 0 ? 0 : mainIndex;
		}

		private string ExchToCursStr(double exch)
		{
			string ret;
			// Shows the inverse of the stored rate; for example, a rate of 0.4 is displayed as 2.5
			// after rounding to `m_exchangePrec` places.
			double c = 1.0/exch;
			ret = Round.round(c, m_exchangePrec, Round.delimeter(), truncZero);
			return ret;
		}

		/// <summary>
		/// Expects `m_mainIndex` to hold the new main row already; `oldIndex` is only used to
		/// unflag and restyle the previous one.
		/// </summary>
		private void setActiveCurrency(int oldIndex)
		{
			if( oldIndex >= 0 )
			{
				fo.material.CurrencyProp oldMain = (fo.material.CurrencyProp)(
							m_currencyList.getItem(oldIndex));
				oldMain.main = false;
			}
			fo.material.CurrencyProp curr = (fo.material.CurrencyProp)(
						m_currencyList.getItem(m_mainIndex));
			curr.main = true;
			// This is the new main currency's current rate, taken before the loop overwrites it.
			// Dividing every rate by it rescales the whole set: for example, [1.0, 0.5] with row 1
			// chosen becomes [2.0, 1.0], displayed as 0.5 and 1.
			double exchOld = exchange[m_mainIndex];
			string indic = curr.indication;
			foreach( DataGridViewRow lv_item in this.lVCurrency.Rows )
			{
				if( lv_item != null )
				{
					lv_item.Cells["chMain"].Value = foIMG.empty;
					exchange[lv_item.Index] /= exchOld;
					((fo.material.CurrencyProp)(m_currencyList.getItem(lv_item.Index))).exchange = 
							exchange[lv_item.Index];
					string s = ExchToCursStr(exchange[lv_item.Index]);
					lv_item.Cells["Exch"].Value = s;
					// Every row's indication column shows the main currency's indication.
					lv_item.Cells["Indic"].Value = indic;
				}
			}
			// The old row is reset before the new main row is styled, so when both indices are the
			// same the main styling wins.
			if( oldIndex >= 0 )
			{
				this.lVCurrency.Rows[oldIndex].Selected = false;
				this.lVCurrency.Rows[oldIndex].Cells["chMain"].Value = foIMG.empty;
                this.lVCurrency.Rows[oldIndex].Cells["chMain"].ToolTipText = foStrings.TT_CURRENT_CURRENCY_SET;
				lVCurrency.Rows[oldIndex].Cells["Exch"].ReadOnly = false;
				lVCurrency.Rows[oldIndex].Cells["Exch"].Style = dataGridViewCellStyleRW;
				lVCurrency.Rows[oldIndex].Cells["VName"].Style = dataGridViewCellStyleRO;
				lVCurrency.Rows[oldIndex].Cells["VName"].ToolTipText = null;
			}
			// Sets the rate to exactly 1.0 so rounding errors from the division cannot remain.
			exchange[m_mainIndex] = 1.0;
			lVCurrency.Rows[m_mainIndex].Cells["chMain"].Value = foIMG._checked;
            lVCurrency.Rows[m_mainIndex].Cells["chMain"].ToolTipText = foStrings.TT_CURRENT_CURRENCY;
			lVCurrency.Rows[m_mainIndex].Selected = true;
			lVCurrency.Rows[m_mainIndex].Cells["Exch"].Value = ExchToCursStr(exchange[m_mainIndex]);
			lVCurrency.Rows[m_mainIndex].Cells["Exch"].ReadOnly = true;
			lVCurrency.Rows[m_mainIndex].Cells["Exch"].Style = dataGridViewCellStyleRO;
			lVCurrency.Rows[m_mainIndex].Cells["VName"].Style = dataGridViewCellStyleROMain;
			lVCurrency.Rows[m_mainIndex].Cells["VName"].ToolTipText = foStrings.TT_CURRENT_CURRENCY;

			this.lVCurrency.Update();
		}
		#endregion

		/// <summary>
		/// Selects the whole text of the sending TextBox, so typing replaces it.
		/// </summary>
		private void edit_enter( object source, EventArgs e )
		{
			( source as TextBox ).SelectAll();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainCurrencyForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.butOK = new System.Windows.Forms.Button();
			this.lVCurrency = new System.Windows.Forms.DataGridView();
			this.ChMain = new System.Windows.Forms.DataGridViewImageColumn();
			this.VName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Exch = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Indic = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.lVCurrency)).BeginInit();
			this.SuspendLayout();
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Check_x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			// 
			// lVCurrency
			// 
			this.lVCurrency.AllowUserToAddRows = false;
			this.lVCurrency.AllowUserToDeleteRows = false;
			this.lVCurrency.AllowUserToResizeRows = false;
			resources.ApplyResources(this.lVCurrency, "lVCurrency");
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlDark;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.lVCurrency.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.lVCurrency.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.lVCurrency.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChMain,
            this.VName,
            this.Exch,
            this.Indic});
			this.lVCurrency.MultiSelect = false;
			this.lVCurrency.Name = "lVCurrency";
			this.lVCurrency.RowHeadersVisible = false;
			this.lVCurrency.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.lVCurrency.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_CellBeginEdit);
			this.lVCurrency.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
			this.lVCurrency.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lVCurrency_CellClick);
			// 
			// ChMain
			// 
			this.ChMain.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.ChMain.Frozen = true;
			resources.ApplyResources(this.ChMain, "ChMain");
			this.ChMain.Name = "ChMain";
			this.ChMain.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// VName
			// 
			this.VName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.VName, "VName");
			this.VName.Name = "VName";
			this.VName.ReadOnly = true;
			this.VName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Exch
			// 
			resources.ApplyResources(this.Exch, "Exch");
			this.Exch.Name = "Exch";
			this.Exch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// Indic
			// 
			this.Indic.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.Indic, "Indic");
			this.Indic.Name = "Indic";
			this.Indic.ReadOnly = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// breakLine1
			// 
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			// 
			// MainCurrencyForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lVCurrency);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butOK);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainCurrencyForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			((System.ComponentModel.ISupportInitialize)(this.lVCurrency)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Header clicks (row -1) and clicks on the row that is already main do nothing.
		/// </summary>
		private void lVCurrency_CellClick( object sender, DataGridViewCellEventArgs e )
		{
			int row = e.RowIndex;
			if( row < 0 )
				return;
			int column = e.ColumnIndex;
			if( column == this.lVCurrency.Columns["chMain"].Index )
			{
				if( row != m_mainIndex )
				{
					if( m_mainIndex >= 0 )
						lVCurrency.Rows[m_mainIndex].Cells[column].Value = null;
					int old = m_mainIndex;
					m_mainIndex = row;
					// `m_mainIndex` must be updated before this call, because `setActiveCurrency`
					// reads the new main from it.
					setActiveCurrency(old);
				}
			}
		}

		/// <summary>
		/// The user types the displayed (inverse) value. It is rounded first, and it is accepted
		/// only if the rounded value is still above zero; for example, "2.5" stores a rate of 0.4.
		/// An input that rounds to zero, a negative input, or input that cannot be parsed restores
		/// the previous value and reports an error.
		/// </summary>
		private void grid_CellEndEdit( object sender, DataGridViewCellEventArgs e )
		{
			DataGridView grid = sender as DataGridView;
			if( grid.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewTextBoxCell )
			{
				string str = Convert.ToString(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
				try
				{
					double d = DigitalParser.ParseDouble(str);
					if( d > 0.0 && DigitalParser.ParseDouble(Round.round(d, m_exchangePrec, Round.delimeter(), truncZero)) > 0.0 )
					{
						double e1;
						string res = Round.round(d, m_exchangePrec, Round.delimeter(), truncZero);
						d = DigitalParser.ParseDouble(res);
						e1 = 1 / d;
						lVCurrency.Rows[e.RowIndex].Cells["Exch"].Value = res;
						fo.material.CurrencyProp curr = (fo.material.CurrencyProp)( m_currencyList.getItem(e.RowIndex));
						curr.exchange = e1;
						exchange[e.RowIndex] = e1;
					}
					else
					{
						lVCurrency.Rows[e.RowIndex].Cells["Exch"].Value = ExchToCursStr(m_old_value);
						drarebex.sys.baseDir.traceErrorMessage(foStrings.ID_ERROR + "::" + foStrings.ID_ENT_HIGH_EQ + " |" + str + "|");
					}
				}
				catch
				{
					lVCurrency.Rows[e.RowIndex].Cells["Exch"].Value = ExchToCursStr(m_old_value);
					drarebex.sys.baseDir.traceErrorMessage(foStrings.ID_ERROR + "::" + foStrings.ID_ENT_HIGH_EQ + " |" + str + "|");
				}
			}
		}

		/// <summary>
		/// Saves the cell's value converted back to a rate, so that `ExchToCursStr` can show it
		/// again if the edit is rejected; text that cannot be parsed saves 0.
		/// </summary>
		private void grid_CellBeginEdit( object sender, DataGridViewCellCancelEventArgs e )
		{
			DataGridView grid = sender as DataGridView;
			if( grid.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewTextBoxCell )
			{
				try
				{
					m_old_value = 1.0 / DigitalParser.ParseDouble(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
				}
				catch
				{
					m_old_value = 0;
				}
			}

		}



		/// <summary>
		/// Saves the current size so the next form created opens with it.
		/// </summary>
		private void OnClosing( object sender, FormClosingEventArgs e )
		{
			#region write form size to the profile file
            EstimateSettings.Default.CurrencyFormH = this.Height;
            EstimateSettings.Default.CurrencyFormW = this.Width;
			#endregion
		}
	}
}
