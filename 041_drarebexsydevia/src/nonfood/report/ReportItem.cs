/*
 * One report line: an object's catalogue alias plus its color or material, with code, name and
 * unit price looked up in a database table, and quantity and total kept in step. The alias and
 * SecObject constructors throw ArgumentException when the lookup fails. For a SecObject, a single
 * object's own material gives the color name. For a group, the materials of all leaf objects are
 * gathered recursively: if they share one type, the first leaf's name and type are used, otherwise
 * the item counts as wood with no color name. The same seven values feed both the ListView row and
 * the Excel row. Two items are equal when alias and color match, and the hash uses the alias
 * alone.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ADODB;
using drarebex.sydevia.nonfood.objtypes;
using drarebex.sydevia.report;
using drarebex.util;

namespace drarebex.sydevia.nonfood.report
{
	public class ReportItem : IReportItem
	{
		private string @alias;
		private string code;
		private string name;
		private string color;
		/// <summary>
		/// MaterialType code; -1 when no lookup has been made.
		/// </summary>
		private int matType;
		private int qty;
		/// <summary>
		/// NaN until a lookup succeeds.
		/// </summary>
		private double pricePerItem;
		private double priceTotal;

		/// <summary>
		/// Builds an empty item without touching the database, marked by -1 and NaN sentinels.
		/// </summary>
		public ReportItem()
		{
			@alias = null;
			code = null;
			name = null;
			color = null;
			matType = -1;
			qty = -1;
			pricePerItem = double.NaN;
			priceTotal = double.NaN;
		}

		public ReportItem(string tblName, string alias, string material, int matType)
		{
			if (!create(tblName, alias, material, matType)) {
				throw new System.ArgumentException();
			}
		}

		public ReportItem(string tblName, SecObject obj)
		{
			if (!create(tblName, obj)) {
				throw new System.ArgumentException();
			}
		}

		private bool create(string tblName, SecObject secObj)
		{
			string materialName;
			if (secObj is SingleObject) {
				SingleObject singleObj = (SingleObject) secObj;
				materialName = getMaterialName(singleObj.getMaterialType(),
				                               singleObj.getMaterial());
				return create(tblName, singleObj.getCode(), materialName, matType);
			}
			else {
				// Parallel lists filled leaf by leaf, so index 0 of both refers to the same first
				// leaf.
				ArrayList vecNames = ArrayList.Synchronized(new ArrayList(10));
				ArrayList vecTypes = ArrayList.Synchronized(new ArrayList(10));
				getMaterialTypes(secObj, vecNames, vecTypes);
				// A group with no leaves falls back to wood with no color name.
				if (vecTypes.Count == 0) {
					return create(tblName, secObj.getCode(), getMaterialName(MaterialType.MAT_WOOD, null), MaterialType.MAT_WOOD);
				}
				else {
					int firstType = (int) vecTypes[0];
					// Any mismatch means mixed materials: types [a, a, b] stop at i = 2 and give
					// wood, while [a, a] keep vecNames[0] and type a.
					for (int i = 1; i < vecTypes.Count; i++) {
						if (firstType != (int) vecTypes[i]) {
							return create(tblName, secObj.getCode(), getMaterialName(MaterialType.MAT_WOOD, null), MaterialType.MAT_WOOD);
						}
					}
					return create(tblName, secObj.getCode(), (string) vecNames[0], firstType);
				}
			}
		}
	
		private void getMaterialTypes(SecObject secObj, ArrayList vecNames, ArrayList vecTypes)
		{
			// Depth-first over groups; any non-group object is cast to SingleObject, so another
			// SecObject subtype would throw InvalidCastException.
			if (secObj is SecGroupObj) {
				SecGroupObj group = (SecGroupObj) secObj;
				System.Collections.Generic.List<SecObject> vecObj = group.ChildObjectsList;
				for (int i = 0; i < vecObj.Count; i++) {
					SecObject obj = (SecObject) vecObj[i];
					getMaterialTypes (obj, vecNames, vecTypes);
				}
			}
			else {
				SingleObject singleObj = (SingleObject) secObj;
                vecNames.Add(getMaterialName(singleObj.getMaterialType(),
				                             singleObj.getMaterial()));
				vecTypes.Add(singleObj.getMaterialType());
			}
		}

		/// <summary>
		/// Wood gives null, which getColorName later shows as "Не задан". Matte and clear glass get
		/// fixed names, and other types use the material's own name, or null when there is no
		/// material.
		/// </summary>
		string getMaterialName(int matType, Material mat)
		{
			if (matType == MaterialType.MAT_WOOD) {
				return null;
			}
			else if (matType == MaterialType.MAT_GLASS_MATT) {
				return "Стекло матовое";
			}
			else if (matType == MaterialType.MAT_GLASS_CLEAR) {
				return "Стекло прозрачное";
			}
			else if (mat != null) {
				return mat.name;
			}
			else {
				return null;
			}
		}
	
		private bool create(string tblName, string alias, string material, int matType)
		{
			// These three fields are set before the query, so they stay set even when the lookup
			// returns false.
			this.matType = matType;
			this.alias   = alias;
			this.color   = material;
			try {
				ADODB.ConnectionClass conn = AppSpecific.db.getConnection();
				object recordsAffected = 0;
				// Selects code, name and price from tblName for the given alias; single quotes in
				// the alias are doubled to keep the SQL literal intact, while tblName is inserted
				// as given.
				ADODB.RecordsetClass rs = (ADODB.RecordsetClass)conn.Execute(@"SELECT " + DBAccess.nfCode + @", "
			                                                                                  + DBAccess.nfName + @", " 
			                                                                                  + DBAccess.nfPrice + @" FROM "
				                                                                  + tblName + @" WHERE " + DBAccess.nfAlias + @" = '" 
				                                                                  + (alias == null ? null : alias.Replace("'", "''")) + @"'",
                                                                                     out recordsAffected, 
                                                                                     -1);
				// No matching row gives false; otherwise only the first row is read.
				if (rs.EOF) {
					return false;
				}
				if (rs.BOF) {
					rs.MoveNext ();
				}
				code = ((System.Object) rs.Fields[DBAccess.nfCode].Value).ToString();
				name = ((System.Object) rs.Fields[DBAccess.nfName].Value).ToString();
				// The price is parsed from its string form with the current culture; only
				// COMException is caught below, so other conversion errors propagate.
				pricePerItem = System.Convert.ToDouble(((System.Object) rs.Fields[DBAccess.nfPrice].Value).ToString());
				// A new item starts with quantity 1, so its total equals the unit price.
				qty = 1;
				priceTotal = pricePerItem;
				rs.Close();
			}
			catch(System.Runtime.InteropServices.COMException) {				
				return false;
			}
			return true;
		}
	
		private void calculateTotalPrice()
		{
			// For example, 12.5 per item times quantity 3 gives 37.5.
			priceTotal = ((double)pricePerItem) * qty;
		}
	
		private string getColorName()
		{
			if (color == null) {
				return "Не задан";
			}
			return color;
		}

		public virtual string Alias {
			get {
				return @alias;
			}
		}

		public virtual string Name {
			get {
				return name;
			}
		}

		public virtual double ItemPrice {
			get {
				return pricePerItem;
			}
		}

		public virtual double TotalPrice {
			get {
				return priceTotal;
			}
		}

		public virtual int Qty {
			get {
				return qty;
			}
			// Setting the quantity always recomputes the total.
			set {
				qty = value;
				calculateTotalPrice ();
			}
		}

		public virtual void  increaseQty(int val)
		{
			qty = qty + val;
			calculateTotalPrice();
		}
	
		public virtual void  decreaseQty(int val)
		{
			// No lower bound: decreasing quantity 1 by 3 gives -2 and a negative total.
			qty = qty - val;
			calculateTotalPrice();
		}
	
		public virtual bool isNameEqualsTo(System.String val)
		{
			// Throws NullReferenceException if name is null, as after the default constructor.
			return name.Equals(val);
		}
	
		public virtual bool isAliasEqualsTo(System.String val)
		{
			return @alias.Equals(val);
		}
	
		public  override bool Equals(System.Object obj)
		{
			// Quantity and prices are ignored; colors are compared through FurUtil.compareObjects.
			// Equal items share an alias, so the alias-only hash stays consistent with this.
			if (obj is ReportItem) {
				bool res = @alias.Equals(((ReportItem) obj).@alias);
				res = res && (fo.FurUtil.compareObjects(color, ((ReportItem) obj).color));
			
				return res;
			}
			return false;
		}

		public  override int GetHashCode()
		{
			return @alias.GetHashCode();
		}
	
		public virtual void fillListViewColumns(ListView lv)
		{
			ColumnHeader hdr0 = new ColumnHeader();
			ColumnHeader hdr1 = new ColumnHeader();
			ColumnHeader hdr2 = new ColumnHeader();
			ColumnHeader hdr3 = new ColumnHeader();
			ColumnHeader hdr4 = new ColumnHeader();
			ColumnHeader hdr5 = new ColumnHeader();
			ColumnHeader hdr6 = new ColumnHeader();
			hdr0.Text = @"№";
			hdr1.Text = @"Код";
			hdr2.Text = @"Наименование";
			hdr3.Text = @"Цвет";
			hdr4.Text = @"Кол.";
			hdr5.Text = @"Цена за ед.";
			hdr6.Text = @"Цена";
			lv.Columns.Clear();
			lv.Columns.AddRange(new ColumnHeader[]{hdr0, hdr1, hdr2, hdr3, hdr4, hdr5, hdr6});
		}
	
		public virtual ListViewItem getListItem(int idx)
		{
			// Six values are built, then the index is inserted at position 0 so the row lines up
			// with the seven headers; prices are rounded to 2 decimals with '.' as the separator.
			ListViewItem item = new ListViewItem(new []{code, name, getColorName(), "" + qty, Round.round(pricePerItem, 2, '.', false), Round.round(priceTotal, 2, '.', false)});
			item.SubItems.Insert(0, new ListViewItem.ListViewSubItem (item, System.Convert.ToString (idx)));
			return item;
		}
	
		public virtual void exportRowToExcel(ExcelValueExport exp, int row, int idx)
		{
			// Excel columns 1-7 follow the ListView order, but prices are written unrounded here.
			exp.setExcelCellValue(row, 1, idx);
			exp.setExcelCellValue(row, 2, code);
			exp.setExcelCellValue(row, 3, name);
			exp.setExcelCellValue(row, 4, getColorName());
			exp.setExcelCellValue(row, 5, qty);
			exp.setExcelCellValue(row, 6, pricePerItem);
			exp.setExcelCellValue(row, 7, priceTotal);
		}
	
		public virtual int QtyColumnIdx {
			get {
				// Position of qty among the six values getListItem builds, counted from 0 and
				// before the index column is inserted.
				return 3;
			}
		}

		public  virtual int getTotalPriceColumnIdx()
		{
			// Position of the total price among those same six values.
			return 5;
		}
	
		public virtual IAddItem getAddItemCtrl()
		{
			// Returns a new AddItemForm on each call.
			return new AddItemForm();
		}
	}
}
