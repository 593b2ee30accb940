/*
 * Turns edge material applied to boards into report rows, so that uses of the same material and
 * width are folded into one item. A caller creates an item with init, then passes further edges to
 * addEdgeMaterial, which adds their length and collects the board object IDs. The stored length is
 * the input times 0.001. When the report is shown or sorted, createReportRow fills a seven-cell
 * row at positions given by ParamFormData. getReportString then keeps only the cells marked
 * visible in ItemsUtils.EDGE_MAT_VISIBLE_COLUMNS.
 */
using System;
using System.Collections.Generic;
using drarebex;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.FurReport
{
	public class EdgeMatItem : ReportItem
	{
		private string m_name = string.Empty;
		private string[] m_path;
		private string m_code = string.Empty;
		private double m_width;
		private double m_thickness;
		private double m_len;
		private fo.Material m_material;
		private string m_comment = string.Empty;

		//-------------------------------------------------
		public static EdgeMatItem init(BoardItem boardItem, fo.Material edgeMat, double len, double width)
		{
			// Only a material whose _type is 2 becomes an edge item; a null material or any other
			// type returns null, so callers must check the result.
			if (edgeMat == null || edgeMat._type != 2) return null;
			EdgeMatItem item = new EdgeMatItem(boardItem, edgeMat, len, width);
			item.m_name = fo.FurUtil.getString(edgeMat.m_name);
			item.m_path = fo.FurUtil.getStrings(edgeMat.m_path);
			// Without material properties, code and comment are set to empty strings rather than
			// null, so those report cells are never null.
			if (edgeMat.m_matProp != null)
			{
				item.m_code = fo.FurUtil.getString(edgeMat.m_matProp.code);
				item.m_comment = fo.FurUtil.getString(edgeMat.m_matProp.comments);
			}
			else
			{
				item.m_code = string.Empty;
				item.m_comment = string.Empty;
			}
			item.m_thickness = edgeMat.m_thickness;
			return item;
		}
		//-------------------------------------------------
		private EdgeMatItem(BoardItem boardItem, fo.Material edgeMat, double len, double width)
		{
			_reportRow = null;
			m_material = edgeMat;
			// Length is stored at 0.001 of the input, e.g. 2400 becomes 2.4; the merge overloads
			// use the same scale.
			m_len = len * 0.001;
			m_width = width;
			List<int> ids = boardItem.ObjectsID;
			//	добавляем индексы объекта детали, к которому относится эта кромка
			for (int i = 0; i < ids.Count; i++)
			{
				// Skips IDs already present, so each board object is listed once.
				if (!_objectID.Contains(ids[i]))
					_objectID.Add(ids[i]);
			}
		}
		//-------------------------------------------------
		private void createReportRow(ParamFormData data)
		{
			// The producer falls back to an empty string when the material, its properties or its
			// producer is missing.
			string produser = (m_material == null || m_material.m_matProp == null || m_material.m_matProp.producer == null)
				? string.Empty : m_material.m_matProp.producer.Name;
			char deli = drarebex.util.Round.delimeter();
			// Each ParamFormData edge index must lie between 0 and 6, or the assignment below
			// throws.
			_reportRow = new string[7];
			_reportRow[data.edgeNameIndex] = ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_MAT_PATH);
			_reportRow[data.edgeCodeIndex] = m_code;
			_reportRow[data.edgeWidthIndex] = drarebex.util.Round.round(m_width, 2, deli, true);
			// Length is rounded to 5 decimals, width to 2 and thickness to 1, all using the
			// separator from Round.delimeter.
			_reportRow[data.edgeLengthIndex] = drarebex.util.Round.round(m_len, 5, deli, true);
			_reportRow[data.edgeThicknessIndex] = drarebex.util.Round.round(m_thickness, 1, deli, true);
			_reportRow[data.edgeProduserIndex] = produser;
			_reportRow[data.edgeCommentIndex] = m_comment;
		}
		//-------------------------------------------------
		public virtual bool addEdgeMaterial(EdgeMatItem mat)
		{
			// Multiplies by 1000 because the overload below scales the length by 0.001 again; e.g.
			// a stored 2.4 is passed as 2400 and adds 2.4.
			return addEdgeMaterial(mat, mat.m_material, mat.m_len * 1000, mat.m_width);
		}
		//-------------------------------------------------
		public virtual bool addEdgeMaterial(EdgeMatItem item, fo.Material edgeMat, double len, double width)
		{
			// Merges only when the materials are equal and the widths match within
			// FurnitureObject.tolerance; otherwise it returns false and changes nothing, so the
			// caller can keep a separate item.
			if (m_material.Equals(edgeMat) && fo.FurUtil.isEquals(m_width, width, fo.FurnitureObject.tolerance))
			{
				m_len += len * 0.001;
				List<int> ids = item.ObjectsID;
				for (int i = 0; i < ids.Count; i++)
				{
					if (!_objectID.Contains(ids[i]))
						_objectID.Add(ids[i]);
				}
				return true;
			}
			return false;
		}
		//-------------------
		public override string getNameString()
		{
			return ItemsUtils.getMaterialFullName(m_name, m_path, ItemsUtils.SHOW_MAT_PATH);
		}
		//-------------------
		public override string[] getReportString(ParamFormData saveParam)
		{
			createReportRow(saveParam);
			// The row is rebuilt on every call, then compacted so that cell i is kept only where
			// EDGE_MAT_VISIBLE_COLUMNS[i] is true, in row order.
			string[] items = new string[ItemsUtils.EDGE_MAT_VISIBLE_COLUMNS_COUNT];
			int col = 0;
			for (int i = 0; i < _reportRow.Length; i++)
			{
				if (ItemsUtils.EDGE_MAT_VISIBLE_COLUMNS[i])
				{
					items[col++] = _reportRow[i];
				}
			}
			return items;
		}


		//-----------------------------
		protected internal override void createSortItem(ParamFormData data)
		{
			createReportRow(data);
			// Sort keys use the same positions as the row; width, length and thickness wrap the
			// raw doubles rather than the formatted text, so they compare as numbers.
			_sortItem = new fo.util.SortItem[7];
			_sortItem[data.edgeNameIndex] = new fo.util.StringItem(_reportRow[data.edgeNameIndex]);
			_sortItem[data.edgeCodeIndex] = new fo.util.StringItem(_reportRow[data.edgeCodeIndex]);
			_sortItem[data.edgeWidthIndex] = new fo.util.DoubleItem(m_width, 2);
			_sortItem[data.edgeLengthIndex] = new fo.util.DoubleItem(m_len, 5);
			_sortItem[data.edgeThicknessIndex] = new fo.util.DoubleItem(m_thickness, 1);
			_sortItem[data.edgeProduserIndex] = new fo.util.StringItem(_reportRow[data.edgeProduserIndex]);
			_sortItem[data.edgeCommentIndex] = new fo.util.StringItem(_reportRow[data.edgeCommentIndex]);
		}
		//-----------------------------
		protected internal override int[] getSortOrder(ParamFormData data)
		{
			// Tie-break order used by ItemSorter: name, code, width, length, thickness, producer,
			// comment.
			int[] result = { data.edgeNameIndex, data.edgeCodeIndex, data.edgeWidthIndex, data.edgeLengthIndex, 
				data.edgeThicknessIndex, data.edgeProduserIndex, data.edgeCommentIndex };
			return result;
		}
		public override List<int> ObjectsID
		{
			get
			{
				return _objectID;
			}
		}
	}
}
