/*
 * A dialog that lists the items of a LoadList in three columns (row number, name, quantity) and
 * can export the same rows to Excel. The constructor builds the controls, sets the column headers,
 * restores the saved short-names choice, then calls OnShortNames, which saves that choice and
 * refills the list. Each later toggle of the checkbox repeats the refill, showing either _name or
 * _full for each item. The export rebuilds its rows from the LoadList rather than reading the list
 * view, and puts a header row first.
 */
#pragma warning restore
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bCAD_Controls;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.Estimate
{
	public class LoadItemsForm : Form
	{
		private IContainer components;
		internal BreakLine breakLine1;
		private Button btnOK;
		internal ListView lV_Items;
		internal CheckBox chkShortNames;
		private ToolTip toolTip;
		internal Button butToExcel;
		private LoadList _list;
		protected  override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadItemsForm));
			this.breakLine1 = new BreakLine();
			this.lV_Items = new ListView();
			this.btnOK = new Button();
			this.chkShortNames = new CheckBox();
			this.toolTip = new ToolTip(this.components);
			this.butToExcel = new Button();
			base.SuspendLayout();
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			resources.ApplyResources(this.lV_Items, "lV_Items");
			this.lV_Items.AutoArrange = false;
			this.lV_Items.FullRowSelect = true;
			this.lV_Items.GridLines = true;
			this.lV_Items.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.lV_Items.HideSelection = false;
			this.lV_Items.Name = "lV_Items";
			this.lV_Items.UseCompatibleStateImageBehavior = false;
			this.lV_Items.View = View.Details;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Image = CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Check_x32;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += this.OnOK;
			resources.ApplyResources(this.chkShortNames, "chkShortNames");
			this.chkShortNames.Image = CyteRel.Plugins.Furniture.Estimate.Properties.Resources.layout_x32;
			this.chkShortNames.Name = "chkShortNames";
			this.chkShortNames.CheckedChanged += this.OnShortNames;
			resources.ApplyResources(this.butToExcel, "butToExcel");
			this.butToExcel.Image = CyteRel.Plugins.Furniture.Estimate.Properties.Resources.excel_32;
			this.butToExcel.Name = "butToExcel";
			this.toolTip.SetToolTip(this.butToExcel, resources.GetString("butToExcel.ToolTip"));
			this.butToExcel.Click += this.ToExcel;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.butToExcel);
			this.Controls.Add(this.chkShortNames);
			this.Controls.Add(this.lV_Items);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.breakLine1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadItemsForm";
			this.ShowIcon = false;
			base.ResumeLayout(false);
		}
		/// <summary>
		/// Gets the single value 1 from OnInit and is passed unchanged to ArrayToWorksheet.
		/// </summary>
		private List<int> excelList = new List<int>();
		public LoadItemsForm(LoadList loadList)
		{
			this.InitializeComponent();
			this._list = loadList;
			this.OnInit();
			// Setting Checked raises CheckedChanged only when the value changes, so the explicit
			// call below fills the list even when it does not; Items.Clear in OnShortNames keeps a
			// possible second fill from duplicating rows.
			this.chkShortNames.Checked = EstimateSettings.Default.ShortNames;
			this.OnShortNames(null, EventArgs.Empty);
		}
		private void OnInit()
		{
			const int maxIndex = 3;
			ColumnHeader[] colums = new ColumnHeader[maxIndex];
			for (int i = 0; i < maxIndex; i++)
			{
				colums[i] = new ColumnHeader();
			}
			colums[0].Text = foStrings.ID_NUMBER;
			colums[1].Text = foStrings.ID_DESIGNATION;
			colums[2].Text = foStrings.ID_SUMCOUNT;
			this.lV_Items.Columns.Clear();
			this.lV_Items.Columns.AddRange(colums);
			excelList.Add(1);
		}
		private void AddListItems()
		{
			this.lV_Items.BeginUpdate();
			const int maxIndex = 2;
			Graphics g = this.lV_Items.CreateGraphics();
			Font font = this.lV_Items.Font;
			// Starting widths fit each header text plus 12 pixels; the loop widens columns 1 and 2
			// whenever an item's text is wider.
			int w0 = SupportClass.GraphicsManager.GetTextSize(g, font, this.lV_Items.Columns[0].Text).X + 12;
			int w1 = SupportClass.GraphicsManager.GetTextSize(g, font, this.lV_Items.Columns[1].Text).X + 12;
			int w2 = SupportClass.GraphicsManager.GetTextSize(g, font, this.lV_Items.Columns[2].Text).X + 12;
			for (int i = 0; i < this._list._list.Count; i++)
			{
				LoadItem li = this._list._list[i];
				string[] list = new string[maxIndex];
				string number = (i + 1).ToString();
				list[0] = this.chkShortNames.Checked ? li._name : li._full;
				list[1] = li._qty.ToString();
				ListViewItem listItem = new ListViewItem(list);
				// Inserting the number at index 0 shifts name and quantity to sub-items 1 and 2,
				// so the third item shows as "3", name, quantity.
				listItem.SubItems.Insert(0, new ListViewItem.ListViewSubItem(listItem, number));
				int w0a = SupportClass.GraphicsManager.GetTextSize(g, font, listItem.SubItems[0].Text).X;
				int w1a = SupportClass.GraphicsManager.GetTextSize(g, font, listItem.SubItems[1].Text).X + 12;
				int w2a = SupportClass.GraphicsManager.GetTextSize(g, font, listItem.SubItems[2].Text).X + 12;
				if (w1a > w1)
					w1 = w1a;
				if (w2a > w2)
					w2 = w2a;
				this.lV_Items.Items.Add(listItem);
			}
			this.lV_Items.Columns[0].Width = w0;
			this.lV_Items.Columns[1].Width = w1;
			this.lV_Items.Columns[2].Width = w2;
			this.lV_Items.EndUpdate();
		}

		private void OnShortNames(object sender, EventArgs e)
		{
			this.chkShortNames.Image = this.chkShortNames.Checked ? CyteRel.Plugins.Furniture.Estimate.Properties.Resources.layout_x32 : CyteRel.Plugins.Furniture.Estimate.Properties.Resources.layout_content_x32;
			this.toolTip.SetToolTip(this.chkShortNames, this.chkShortNames.Checked ? Strings.FullNames : Strings.ShortNames);
			EstimateSettings.Default.ShortNames = this.chkShortNames.Checked;
			EstimateSettings.Default.Save();
			// Clearing first keeps a refill from appending a second copy of every row.
			this.lV_Items.Items.Clear();
			this.AddListItems();
		}
		private void OnOK(object sender, EventArgs e)
		{
			this.Close();
		}
		private void copyMatPart(string[] to, int pos)
		{
			LoadItem li = this._list._list[pos];
			to[0] = (pos + 1).ToString();
			to[1] = this.chkShortNames.Checked ? li._name : li._full;
			to[2] = li._qty.ToString();
		}
		private void copyExelPartition(string[][] res)
		{
			// Item i goes to row i + 1 because row 0 holds the header.
			for (int i = 0; i < this._list._list.Count; i++)
				this.copyMatPart(res[i + 1], i);
		}
		private void getExcelHeader(string[] data)
		{
			int writePlace = 0;
			data[writePlace++] = foStrings.ID_NUMBER;
			data[writePlace++] = foStrings.ID_DESIGNATION;
			data[writePlace++] = foStrings.ID_SUMCOUNT;
		}
		private void getExcelHeader(string[][] data)
		{
			this.getExcelHeader(data[0]);
		}
		private string[][] getExcelString()
		{
			// One extra row for the header: 4 items give 5 rows of 3 strings, with row 0 the
			// header and rows 1 to 4 numbered 1 to 4.
			int count = this._list._list.Count;
			if (count > 0)
				count++;
			string[][] res = new string[count][];
			for (int i = 0; i < count; i++)
				res[i] = new string[3];
			getExcelHeader(res);
			if (count > 0)
				this.copyExelPartition(res);
			return res;
		}
		private void ToExcel(object sender, EventArgs e)
		{
			_Office.Excel excel = null;
			try
			{
				excel = new _Office.Excel();
				// Excel stays hidden while the sheet is filled and is shown only after the rows
				// are written.
				excel.Visible = false;
				excel.NewDocument();
				excel.DecimalSeparator = drarebex.sys.reg.readExcelSeparatorChar();
				int line = 1;
				// An empty list view writes nothing, so the user gets an empty new document.
				if (this.lV_Items.Items.Count > 0)
				{
					excel.ArrayToWorksheet(line, this.getExcelString(), this.Text, this.excelList);
				}

				excel.Visible = true;
			}
			catch (Exception ex)
			{
				// On any failure the half-built workbook is closed before the error text is shown.
				if (excel != null)
				{
					excel.Close();
				}
				MessageBox.Show(this, ex.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Runs after success or failure, so the COM objects are released either way, even
				// when Excel was left open for the user.
				if (excel != null)
				{
					excel.ReleaseComObjects();
				}
			}
		}
	}
}
