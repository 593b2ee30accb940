/*
 * Shows profile cutting results in a details ListView and exports them. setCutResult fills lVData
 * from a list of ResultScraps: for each material it writes one block per non-empty Scrap (a
 * numbered first row, then one row per further layout), followed by a bold totals row, and then
 * widens the columns to fit. The Print, Access and Excel buttons read those same rows back out of
 * lVData, so the order of rows and cells shapes every export. Two check boxes read and write the
 * Excel decimal and thousands separators through drarebex.sys.reg.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using CyteRel.Plugins.Furniture.ProfileCutting.Properties;

namespace CyteRel.Plugins.Furniture.ProfileCutting {
	public class CutResultForm : Form {
		/// <summary>
		/// Decimals for item lengths; the totals row uses PRECISION+4.
		/// </summary>
		private const int PRECISION = 1;
		private System.Windows.Forms.ToolTip toolTip;
		internal System.Windows.Forms.ListView lVData;
		internal System.Windows.Forms.Button butOK;
		internal System.Windows.Forms.Button butPrint;
		internal System.Windows.Forms.Button butAccess;
		internal System.Windows.Forms.Button butExcel;
		/// <summary>
		/// Decimal character passed to every Round.round call.
		/// </summary>
		private char delim = drarebex.util.Round.delimeter();
		/// <summary>
		/// Passed unchanged to ArrayToWorksheet in butExcel_click; the constructor adds the single
		/// value 1.
		/// </summary>
		private List<int> columnList = new List<int>();
		private static String STR_APP = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_PROFILE_CUTTING;
		private static String STR_NUM = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_NUM;
		private static String STR_MAT = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_MAT;
		private static String STR_NAME = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_NAME;
		private static String STR_ITEM_LEN = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_ITEM_LEN;
		private static String STR_ITEM_QTY = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_ITEM_QTY;
		private static String STR_ITEM_WHIP = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_ITEM_WHIP;
		private static String STR_TOTAL_LEN = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_TOTAL_LEN;
		private static String STR_TOTAL = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_TOTAL;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkExcelSeparator;
		private System.Windows.Forms.CheckBox chkExcelDelimeter;

		/// <summary>
		/// Loads the stored Excel settings into the two check boxes, then calls each handler
		/// directly so the icon matches and the setting is written back in normalized form. A
		/// stored ';' leaves the comma box unchecked and writes '.', and any non-empty thousands
		/// string is rewritten as a single space.
		/// </summary>
		public CutResultForm() {
			initForm();
			initListView();
			butAccess.Enabled = false;
			columnList.Add(1);
			char separator = drarebex.sys.reg.readExcelSeparatorChar();
			chkExcelDelimeter.Checked = separator == ',';
			this.OnExcelDelimeter(null, EventArgs.Empty);
	
			String thousands = drarebex.sys.reg.readExcelThousandsSeparator();
			chkExcelSeparator.Checked = thousands.Length > 0;
			this.OnThousandsSeparator(null, EventArgs.Empty);
			
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if(disposing && components != null) components.Dispose();
		}

		/// <summary>
		/// This column order (STR_NUM through STR_TOTAL_LEN) is the index order every row builder
		/// and getColumnName rely on.
		/// </summary>
		private void initListView() {
			lVData.Columns.Add(CutResultForm.STR_NUM, 30, HorizontalAlignment.Right);
			lVData.Columns.Add(CutResultForm.STR_MAT, 50, HorizontalAlignment.Center);
			lVData.Columns.Add(CutResultForm.STR_NAME, 50, HorizontalAlignment.Center);
			lVData.Columns.Add(CutResultForm.STR_ITEM_LEN, 50, HorizontalAlignment.Right);
			lVData.Columns.Add(CutResultForm.STR_ITEM_QTY, 50, HorizontalAlignment.Right);
			lVData.Columns.Add(CutResultForm.STR_ITEM_WHIP, 50, HorizontalAlignment.Right);
			lVData.Columns.Add(CutResultForm.STR_TOTAL_LEN, 50, HorizontalAlignment.Right);
		}

		/// <summary>
		/// Starting width of each column: its header text measured in the form font, plus 10
		/// pixels.
		/// </summary>
		private int[] getColumnHeaderWidth() {
			Graphics g = lVData.CreateGraphics();
			int n = lVData.Columns.Count;
			int[] outp = new int[n];
        
			for(int i = 0; i < n; i++) {
				outp[i] = (int)g.MeasureString(lVData.Columns[i].Text, this.Font).Width + 10;
			}
			g.Dispose();
			return(outp);
		}

		private String[] getStrings(ListViewItem item) {
			String[] m = new String[item.SubItems.Count];
			for(int i = 0; i < m.Length; i++) {
				m[i] = item.SubItems[i].Text;
			}
			return(m);
		}

		/// <summary>
		/// Widens width[j] in place to the widest non-empty cell of column j, measured in the row's
		/// own font plus 12 pixels. Example: a header width of 40 with cells measuring 55 and 70
		/// gives 82.
		/// </summary>
		private void updateColumWidth(int[] width) {
			Graphics g = lVData.CreateGraphics();
			for(int i = 0; i < lVData.Items.Count; i++) {
				ListViewItem lvi = lVData.Items[i];
				String[] m = this.getStrings(lvi);

				for(int j = 0; j < width.Length && j < m.Length; j++) {
					String s = m[j];
					if(!String.IsNullOrEmpty(s)) {
						int width1 = (int)g.MeasureString(s, lvi.Font).Width + 12;
						width[j] = Math.Max(width[j], width1);
					}
				}
			}
			g.Dispose();
		}

		private int[] getColumnWidth() {
			int[] outp = getColumnHeaderWidth();
			updateColumWidth(outp);
			return(outp);
		}

		/// <summary>
		/// Only widens: a column that is already wider than the measured value keeps its width.
		/// </summary>
		private void setColumnWidth() {
			int[] width = getColumnWidth();
			for(int i = 0; i < width.Length; i++) {
				if(lVData.Columns[i].Width < width[i]) lVData.Columns[i].Width = width[i];
			}
		}

		/// <summary>
		/// Row for each layout after the first in a scrap. Clearing SubItems also removes the text
		/// cell, so val[0] becomes the item text; only six cells are made for seven columns.
		/// </summary>
		private void addCutResultItem(Layout item) {
			ListViewItem lvitem = new ListViewItem("");

			// The cast comes before the division, so a Length of 12345 gives 1234.5 rather than
			// 1234.
			double length = (double) item.Detail.Length / 10L;

			string[] val = new string[6]{
				"",
				item.Detail.Item.ToString(),
				drarebex.util.Round.round(length,PRECISION,delim,false),
				"" + item.DetailsCount,
				"",
				""
			};
			lvitem.SubItems.Clear();
			lvitem.SubItems.AddRange(val);
			lvitem.Tag = item;
			lVData.Items.Add(lvitem);
		}

		/// <summary>
		/// Numbered first row of a scrap block. The first layout becomes the row's Tag, and the
		/// detail Item ID of every layout in the scrap, including its own, is appended to that
		/// layout's IDs list.
		/// </summary>
		private void addCutResultFirstItem(fo.FurObjectMat material, Scrap scrap, int idx, int scrapCount) 
		{
			if(scrap.EmptyLayout) return;

			var cont = scrap.Layouts;
			var drawable = cont[0];

			// Sums AllItemsLen over all layouts and then divides by 10 and by 1000 for the last
			// cell at 4 decimals; a sum of 25000 becomes 2.5 before formatting.
			double _L = 0;
			for(int i = 0; i < cont.Count; i++) {
				var item = cont[i];
				drawable.IDs.Add(item.Detail.Item.ID);

				_L += item.AllItemsLen;
			}

			_L /= 10.0;

			// idx is the scrap's position in the material list, so a skipped empty scrap still
			// uses up a number.
			ListViewItem lvitem = new ListViewItem("" + (idx+1));
			var length = (double) drawable.Detail.Length / 10.0;

			string[] val = new string[] {
				material.ToString(),
				drawable.Detail.Item.ToString(),
				drarebex.util.Round.round(length,PRECISION,delim,false),
				"" + drawable.DetailsCount,
				"" + scrapCount,
				drarebex.util.Round.round(_L/1000.0,4,delim,false)
			};

			// The text cell is kept here, so the six values fill columns 1 to 6 and all seven
			// columns get a value.
			lvitem.SubItems.AddRange(val);
			lvitem.Tag = drawable;
			lVData.Items.Add(lvitem);
		}

		private void addMaterialContainer(ResultScraps cont, int idx) 
		{
			if(idx > 0) lVData.Items.Add("");

			var list = cont.List;
			for(int i = 0; i < list.Count; i ++) {
				var item = list[i];
				addCutResultItemList(cont.Material, item, i);
			}
		}

		private void addCutResultItemList(fo.FurObjectMat material, Scrap scrap, int idx) 
		{
			// Empty scraps produce no rows. The blank separator depends only on idx > 0, so if the
			// first scrap is empty the second block still starts with a blank row.
			if(scrap.EmptyLayout) return;

			if(idx > 0) lVData.Items.Add("");
			
			addCutResultFirstItem(material, scrap, idx, scrap.Count);

			var cont = scrap.Layouts;
			// Starts at 1 because addCutResultFirstItem already wrote layout 0.
			for(int i = 1; i < cont.Count; i++) {
				var item = cont[i];
				addCutResultItem(item);
			}
		}

		/// <summary>
		/// Totals for one material: count sums Scrap.Count, and len sums AllItemsLen/10 over every
		/// layout and is then divided by 1000. Because SubItems is cleared, STR_TOTAL goes in the
		/// number column, and count and len go in the fifth and sixth cells.
		/// </summary>
		private void addCutResultLastRow(ResultScraps cont) 
		{
			int count = 0;
			double len = 0;

			var list = cont.List;
			for(int i = 0; i < list.Count; i ++) {
				var scrap = list[i];
				count += scrap.Count;

				var layouts = scrap.Layouts;
				for(int l = 0; l < layouts.Count; l ++) {
					var item = layouts[l];
					len += item.AllItemsLen/10.0;
				}
			}

			len /= 1000.0;
			
			ListViewItem lvitem = new ListViewItem("");

			string[] val = new string[] {
				CutResultForm.STR_TOTAL,
				"", 
				"",
				"",
				"" + count,
				drarebex.util.Round.round(len,PRECISION+4,delim,false)
			};

			lvitem.SubItems.Clear();
			lvitem.SubItems.AddRange(val);
			lVData.Items.Add("");

			lvitem.Font = new System.Drawing.Font(lvitem.Font, System.Drawing.FontStyle.Bold);
			lVData.Items.Add(lvitem);
		}

		private void OnSelect(object sender, EventArgs e) {
		}

		/// <summary>
		/// Rebuilds the list from scratch. A null argument leaves the list empty and skips the
		/// column-width pass.
		/// </summary>
		public void setCutResult(System.Collections.Generic.List<ResultScraps> cont) {
			lVData.BeginUpdate();
			lVData.Items.Clear();
			if(cont != null) {
				for(int i= 0;i < cont.Count;i++) {
					addMaterialContainer(cont[i], i);
					addCutResultLastRow(cont[i]);
				}

				setColumnWidth();
			}
			lVData.EndUpdate();
		}

		/// <summary>
		/// Prepares column names for the database table: dots become spaces and the ends are
		/// trimmed, so "Qty." becomes "Qty".
		/// </summary>
		private string adjustStringToDB(string str) {
			var ret = str.Replace('.',' ').Trim();
			return(ret);
		}
	
		private String[] getColumnName() {
			String[] outp = new String[] {
				adjustStringToDB(CutResultForm.STR_NUM),
				adjustStringToDB(CutResultForm.STR_MAT),
				adjustStringToDB(CutResultForm.STR_NAME),
				adjustStringToDB(CutResultForm.STR_ITEM_LEN),
				adjustStringToDB(CutResultForm.STR_ITEM_QTY),
				adjustStringToDB(CutResultForm.STR_ITEM_WHIP),
				adjustStringToDB(CutResultForm.STR_TOTAL_LEN)
		   };

			return(outp);
		}

		/// <summary>
		/// Copies the list view into a rows-by-columns grid, with cell 0 taken from the item text.
		/// Separator and short rows have fewer subitems than columns; the resulting
		/// ArgumentOutOfRangeException is caught as ArgumentException and the cell becomes empty.
		/// </summary>
		private static fo.util.StringItem[][] getListViewData(ListView lv) {
			fo.util.StringItem[][] listview = new fo.util.StringItem[lv.Items.Count][];
			for(int i = 0; i < lv.Items.Count; i++) {
				listview[i] = new fo.util.StringItem[lv.Columns.Count]; 
            
				ListViewItem lvitem = lv.Items[i];
				listview[i][0] = new fo.util.StringItem(lvitem.Text);
            
				for(int j = 1; j < listview[i].Length; j++) {
					try {
						listview[i][j] = new fo.util.StringItem(lvitem.SubItems[j].Text);
					} catch(ArgumentException) {
						listview[i][j] = new fo.util.StringItem("");
					}
				}
			}
			return(listview);
		}

		/// <summary>
		/// A null result from each DBase call means success. The table is written only if the
		/// create succeeded and rows exist, and the database is closed only if no error came back.
		/// Error text or exception messages go to a message box; a null from init returns without
		/// any message.
		/// </summary>
		private void saveAccessFile(String fileName) {
			String error = String.Empty;
			try {
				var dbase = fo.util.DBaseExport.init(1);
				if(dbase == null) return;

				error = dbase.createDBase(fileName);
				if(error == null && lVData.Items.Count > 0)
					error = dbase.addDBaseTable("RESULT", this.getColumnName(), getListViewData(lVData));
				
				if(error == null) dbase.closeDBase();
			} 
			catch(Exception err) {
				error = err.Message;
			}

			if(error != null) {
				MessageBox.Show(this, error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	
		private void butOK_click(object source, EventArgs e) {
			CyteRel.bCAD4.bCAD.objectUnMarkAll();
			this.Close();
		}

		/// <summary>
		/// Writes the list as HTML to a fixed file in the temp directory and starts it with the
		/// Print verb. If any step throws, the message is traced and the same file is started with
		/// the Open verb instead.
		/// </summary>
		private void butPrint_click(object source, EventArgs e) {
			String tempName = drarebex.sys.baseDir.getTmpDir() + "ProfileCutting.html";
			SupportClass.File file = null;
			try {
				file = SupportClass.File.Create(tempName);
				file.writeStringCharsAnsi("<HTML><HEAD>\r\n");
				file.writeStringCharsAnsi("<style type=\"text/css\">");
				file.writeStringCharsAnsi("<!--");
				file.writeStringCharsAnsi("TABLE, TD, TR, TH { border : 1px dashed #CCCCCC; }");
				file.writeStringCharsAnsi("-->");
				file.writeStringCharsAnsi("</style>");
				file.writeStringCharsAnsi("<META NAME=\"GENERATOR\" Content=\"Furniture Report\">\r\n");
				file.writeStringCharsAnsi("<META HTTP-EQUIV=\"Content-Type\"CONTENT=\"text/html; CHARSET=Windows-1251\">");
				file.writeStringCharsAnsi("<TITLE>" + this.Text + ": " + CyteRel.bCAD4.bCAD.getModelName(false) + "</TITLE>\r\n");
				file.writeStringCharsAnsi("</HEAD><BODY>\r\n");
			
				fo.util.Export.exportToHTML(file, this.lVData, CutResultForm.STR_APP);
			
				file.writeStringCharsAnsi("</BODY></HTML>");
				file.Flush();
				file.Close();
				// Set to null so the finally block does not close the file a second time.
				file = null;
				
				// --- print
				System.Diagnostics.Process printJob = new System.Diagnostics.Process();
				printJob.StartInfo.Verb = "Print";
				printJob.StartInfo.FileName = tempName;
				printJob.Start();
			} catch(Exception ex){
				CyteRel.bCAD4.bCAD.traceMessage(ex.Message);
				// --- print directly is impossible
				//	--- try print later
				System.Diagnostics.Process printJob = new System.Diagnostics.Process();
				printJob.StartInfo.Verb = "Open";
				printJob.StartInfo.FileName = tempName;
				printJob.Start();
			} finally{
				if(file != null) file.Close();
			}
		}

		/// <summary>
		/// The extension check is case-sensitive: both "report" and "report.MDB" get ".mdb"
		/// appended, the second becoming "report.MDB.mdb".
		/// </summary>
		private void butAccess_click(object source, EventArgs e) {
			SaveFileDialog dFile;
			dFile = dFile = new SaveFileDialog();

			dFile.FileName = CyteRel.bCAD4.bCAD.getModelName(false);
			dFile.Title = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_MDB_SAVE;
			dFile.Filter = CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings.ID_MDB_DOK;
			dFile.DefaultExt = "mdb";
			if(dFile.ShowDialog() == DialogResult.OK) {
				string fileName = dFile.FileName;
				if(System.IO.Path.GetExtension(fileName) == null || 
					!System.IO.Path.GetExtension(fileName).Equals(".mdb"))
				{
					fileName += ".mdb";
				}
				saveAccessFile(fileName);
			}
		}

		/// <summary>
		/// Excel stays hidden while the sheet is filled and becomes visible only on success. On
		/// failure Excel is closed and the full exception text is shown; COM objects are released
		/// in every case.
		/// </summary>
		private void butExcel_click(object source, EventArgs e) {
			_Office.Excel ex = null;
			try {
				//--- drarebex - хранит в реестре центральные делитель для Excel
				ex = new _Office.Excel();
				ex.Visible = false;
				ex.NewDocument();
				// Reads the separator again from drarebex.sys.reg, so the current state of the
				// comma box applies.
				ex.DecimalSeparator = drarebex.sys.reg.readExcelSeparatorChar();

				int count = ex.SheetsCount;
				if(count < 1) ex.AddSheets(1);
				int idx = 1;
				if(this.lVData.Items.Count > 0)
					ex.ArrayToWorksheet(idx++, this.lVData, this.Text, this.columnList);
				ex.Visible = true;
			} catch(Exception err) {
				if(ex != null) ex.Close();

				MessageBox.Show(this, err.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			} finally {
				if(ex != null) ex.ReleaseComObjects();
			}
		}

		/// <summary>
		/// On each toggle, updates the icon and stores ',' when checked or '.' when unchecked.
		/// </summary>
		private void OnExcelDelimeter(object sender, EventArgs e)
		{
			bool commaActivated = chkExcelDelimeter.Checked;
			this.chkExcelDelimeter.Image = commaActivated 
				? global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.DelimeterComma 
				: global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.DelimeterDot;
	
			char separator = commaActivated ? ',' : '.';
			drarebex.sys.reg.writeExcelSeparatorChar(separator);
		}

		/// <summary>
		/// Stores a single space when checked and an empty string when unchecked.
		/// </summary>
		private void OnThousandsSeparator(object sender, EventArgs e)
		{
			bool separatorActivated = chkExcelSeparator.Checked;
			this.chkExcelSeparator.Image = separatorActivated 
				? global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.ThousandsSeparator
				: global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.ThousandsSeparatorNo;

			String thousands = String.Empty;
			if(separatorActivated) {
				thousands += " ";
			}
			drarebex.sys.reg.writeExcelThousandsSeparator(thousands);
		}

		private void initForm() {
			this.InitializeComponent();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(this.GetType());
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CutResultForm));
			this.lVData = new System.Windows.Forms.ListView();
			this.butOK = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butExcel = new System.Windows.Forms.Button();
			this.butAccess = new System.Windows.Forms.Button();
			this.butPrint = new System.Windows.Forms.Button();
			this.chkExcelSeparator = new System.Windows.Forms.CheckBox();
			this.chkExcelDelimeter = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// lVData
			// 
			resources.ApplyResources(this.lVData, "lVData");
			this.lVData.AutoArrange = false;
			this.lVData.FullRowSelect = true;
			this.lVData.GridLines = true;
			this.lVData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lVData.Name = "lVData";
			this.lVData.UseCompatibleStateImageBehavior = false;
			this.lVData.View = System.Windows.Forms.View.Details;
			this.lVData.SelectedIndexChanged += new System.EventHandler(this.OnSelect);
			// 
			// butOK
			// 
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butExcel
			// 
			resources.ApplyResources(this.butExcel, "butExcel");
			this.butExcel.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.excel_32;
			this.butExcel.Name = "butExcel";
			this.toolTip.SetToolTip(this.butExcel, resources.GetString("butExcel.ToolTip"));
			this.butExcel.Click += new System.EventHandler(this.butExcel_click);
			// 
			// butAccess
			// 
			resources.ApplyResources(this.butAccess, "butAccess");
			this.butAccess.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.Access_x32;
			this.butAccess.Name = "butAccess";
			this.toolTip.SetToolTip(this.butAccess, resources.GetString("butAccess.ToolTip"));
			this.butAccess.Click += new System.EventHandler(this.butAccess_click);
			// 
			// butPrint
			// 
			resources.ApplyResources(this.butPrint, "butPrint");
			this.butPrint.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.Print_32x32;
			this.butPrint.Name = "butPrint";
			this.toolTip.SetToolTip(this.butPrint, resources.GetString("butPrint.ToolTip"));
			this.butPrint.Click += new System.EventHandler(this.butPrint_click);
			// 
			// chkExcelSeparator
			// 
			resources.ApplyResources(this.chkExcelSeparator, "chkExcelSeparator");
			this.chkExcelSeparator.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.ThousandsSeparator;
			this.chkExcelSeparator.Name = "chkExcelSeparator";
			this.toolTip.SetToolTip(this.chkExcelSeparator, resources.GetString("chkExcelSeparator.ToolTip"));
			this.chkExcelSeparator.UseVisualStyleBackColor = true;
			this.chkExcelSeparator.CheckedChanged += new System.EventHandler(this.OnThousandsSeparator);
			// 
			// chkExcelDelimeter
			// 
			resources.ApplyResources(this.chkExcelDelimeter, "chkExcelDelimeter");
			this.chkExcelDelimeter.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.DelimeterDot;
			this.chkExcelDelimeter.Name = "chkExcelDelimeter";
			this.toolTip.SetToolTip(this.chkExcelDelimeter, resources.GetString("chkExcelDelimeter.ToolTip"));
			this.chkExcelDelimeter.UseVisualStyleBackColor = true;
			this.chkExcelDelimeter.CheckedChanged += new System.EventHandler(this.OnExcelDelimeter);
			// 
			// CutResultForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.chkExcelSeparator);
			this.Controls.Add(this.chkExcelDelimeter);
			this.Controls.Add(this.butExcel);
			this.Controls.Add(this.butAccess);
			this.Controls.Add(this.butPrint);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.lVData);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CutResultForm";
			this.ResumeLayout(false);
		}
	}
}
