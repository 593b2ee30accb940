/*
 * Reports a fitting (a binding) together with its count, and folds bindings of the same type into
 * one row. initFurnitureItem copies the name, path, code, comment and producer from the binding;
 * the two-argument overload also sets the count. addFurniture then adds counts from matching
 * bindings and records the ID of each binding's creator. The five-cell row is built at
 * ParamFormData positions and filtered by ItemsUtils.FUR_VISIBLE_COLUMNS, and the sort keys use
 * the same positions.
 */
using CyteRel;
using drarebex;

namespace CyteRel.Plugins.Furniture.FurReport
{
	public class FurnitureReportItem : BindingItem
	{
		//-----------------------------------------------------------
		public static FurnitureReportItem initFurnitureItem(fo.CommonBinding bnd, int count)
		{
			FurnitureReportItem item = FurnitureReportItem.initFurnitureItem(bnd);
			// The one-argument form leaves m_count as the base constructor sets it; this overload
			// replaces it with the given count.
			item.m_count = count;
			return item;
		}
		public static FurnitureReportItem initFurnitureItem(fo.CommonBinding bnd)
		{
			// A null binding produces no item.
			if (bnd == null) return null;
			FurnitureReportItem item = new FurnitureReportItem(bnd);
			item.m_name = fo.FurUtil.getString(bnd.Name);
			item.m_path = fo.FurUtil.getStrings(bnd._path);
			item.m_code = fo.FurUtil.getString(bnd.code);
			item.m_comment = fo.FurUtil.getString(bnd.comment);
			item._produser = fo.FurUtil.getString(bnd.produser);
			return item;
		}
		//--------------------------------------------------------------
		public FurnitureReportItem(fo.CommonBinding bnd)
			: base(bnd)
		{
		}
		//-------------------------------------------------------------
		private void createReportRow(ParamFormData data)
		{
			_reportRow = new string[5];
			_reportRow[data.furnitureNameIndex] = ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_BND_PATH);
			_reportRow[data.furnitureCodeIndex] = m_code;
			_reportRow[data.furnitureCountIndex] = "" + m_count;
			_reportRow[data.furnitureProduserIndex] = _produser;
			_reportRow[data.furnitureCommentIndex] = m_comment;
		}
		//--------------------------------------------------------------
		public bool addFurniture(fo.CommonBinding bnd, int count, ParamFormData data)
		{
			// A non-positive count, or a binding whose type differs, is refused with false, and
			// the count and IDs are left unchanged.
			if (count > 0 && m_bnd.equalsByType(bnd))
			{
				// The binding's creator must be a CommentedObject, or this cast throws.
				addObjectID(((fo.CommentedObject)bnd.creator).ObjID);
				m_count += count;
				// Keeps the count cell of an already built row up to date, e.g. an item with 3
				// that gets 2 more shows 5 without rebuilding the row.
				if (_reportRow != null)
				{
					_reportRow[data.furnitureCountIndex] = "" + m_count;
				}
				return true;
			}
			return false;
		}
		//----------------------
		public override string Name
		{
			get
			{
				return m_name;
			}
		}
		public override void setName(string name, ParamFormData data)
		{
			m_name = fo.FurUtil.getString(name);
			// Renames both the item and its binding, then rebuilds the row so the name cell
			// changes immediately.
			m_bnd.Name = fo.FurUtil.getString(name);
			createReportRow(data);
		}
		//-----------------------
		public override fo.CommonBinding getCommonBinding()
		{
			return m_bnd;
		}
		//----------------------
		public override string getNameString()
		{
			return ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_BND_PATH);
		}
		//----------------------
		public override string[] getReportString(ParamFormData data)
		{
			createReportRow(data);
			string[] bndItems = new string[ItemsUtils.FUR_VISIBLE_COLUMNS_COUNT];
			int col = 0;
			// The freshly built row is compacted to the visible furniture columns, keeping row
			// order.
			for (int i = 0; i < _reportRow.Length; i++)
			{
				if (ItemsUtils.FUR_VISIBLE_COLUMNS[i])
				{
					bndItems[col++] = _reportRow[i];
				}
			}
			return bndItems;
		}
		//-----------------------------
		//-----------------------------
		protected internal override void createSortItem(ParamFormData data)
		{
			createReportRow(data);
			// Count is sorted as an integer, and producer and comment are read from the fields,
			// not from the row cells.
			_sortItem = new fo.util.SortItem[5];
			_sortItem[data.furnitureNameIndex] = new fo.util.StringItem(_reportRow[data.furnitureNameIndex]);
			_sortItem[data.furnitureCodeIndex] = new fo.util.StringItem(_reportRow[data.furnitureCodeIndex]);
			_sortItem[data.furnitureCountIndex] = new fo.util.IntItem(m_count);
			_sortItem[data.furnitureProduserIndex] = new fo.util.StringItem(_produser);
			_sortItem[data.furnitureCommentIndex] = new fo.util.StringItem(m_comment);
		}

		//-----------------------------
		protected internal override int[] getSortOrder(ParamFormData data)
		{
			// Tie-break order used by ItemSorter: name, code, count, producer, comment, read from
			// the binding index fields.
			int[] result = { data.bindingNameIndex, data.bindingCodeIndex, data.bindingCountIndex, data.bindingProduserIndex, data.bindingCommentIndex };
			return result;
		}
		//-----------------------------
	}
}
