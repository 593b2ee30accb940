using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Specification;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// The specification table of SpecMainForm: the eight sections (SpecListPart, in PartitionType
	/// order) shown as rows of one SpecList. A click into a cell puts the form's editors over it
	/// (the text box edtCell, the format list cboFormatCell for the format column), whose text goes
	/// straight into the row. Written from the callers of SpecMainForm.
	/// </summary>
	public class SpecDataGridControl : UserControl
	{
		/// <summary>
		/// Raised when a cell editor is shown or hidden (special characters can be typed then).
		/// </summary>
		public event CellEditEventHandler CellEditEvent;
		/// <summary>
		/// Raised when copying or pasting becomes possible or not.
		/// </summary>
		public event SpecBufferEventHandler SpecBufferEvent;

		internal DataGridView gridData;
		/// <summary>
		/// The file the table was last read from or written to; empty for a new one.
		/// </summary>
		public string fileName = string.Empty;

		private SpecListPart[] parts;
		private SpecList list;
		private List<SpecListItem> buffer = new List<SpecListItem>();
		private SpecListItem editItem;
		private int editColumn = -1;
		private bool filling;
		private string numberSign = "#";

		private static readonly string EXT = "spc";

		public SpecDataGridControl()
		{
			gridData = new DataGridView();
			gridData.Name = "gridData";
			gridData.Dock = DockStyle.Fill;
			gridData.ReadOnly = true;
			gridData.AllowUserToAddRows = false;
			gridData.AllowUserToDeleteRows = false;
			gridData.AllowUserToResizeRows = false;
			gridData.RowHeadersVisible = false;
			gridData.SelectionMode = DataGridViewSelectionMode.CellSelect;
			string[] names = { "Number", "Format", "Zone", "Position", "Code", "Name", "Qtty", "Comment" };
			string[] headers = { numberSign, SpecColumnName.FORMATCOLUMN, SpecColumnName.ZONECOLUMN, SpecColumnName.POSITIONCOLUMN,
				SpecColumnName.DESIGNATIONCOLUMN, SpecColumnName.NAMECOLUMN, SpecColumnName.QUANTITYCOLUMN,
				SpecColumnName.COMMENTCOLUMN1 + SpecColumnName.COMMENTCOLUMN2 };
			int[] widths = { 30, 50, 40, 40, 150, 150, 40, 80 };
			for (int i = 0; i < names.Length; i++)
			{
				int c = gridData.Columns.Add(names[i], headers[i]);
				gridData.Columns[c].Width = widths[i];
				gridData.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			gridData.CellClick += new DataGridViewCellEventHandler(gridData_CellClick);
			gridData.Scroll += delegate { hideEditor(); };
			gridData.SelectionChanged += delegate { raiseBufferEvent(); };
			Controls.Add(gridData);
			newDocument();
		}

		/// <summary>
		/// Header of the numbering column.
		/// </summary>
		public string NumberSign
		{
			get { return numberSign; }
			set { numberSign = value; gridData.Columns[0].HeaderText = value; }
		}

		/// <summary>
		/// The rows of the table, sections in order.
		/// </summary>
		public SpecList DataList
		{
			get { return list; }
		}

		/// <summary>
		/// The eight sections in PartitionType order, shown or not.
		/// </summary>
		public SpecListPart[] getPartition()
		{
			return parts;
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			// The form's cell editors lie over the grid and are shown only while a cell is edited.
			if (e.Control == gridData) return;
			e.Control.Visible = false;
			e.Control.BringToFront();
			if (e.Control is TextBox)
				e.Control.TextChanged += delegate { if (e.Control.Visible) setEditValue(e.Control.Text); };
			else if (e.Control is ComboBox)
				((ComboBox)e.Control).SelectedIndexChanged += delegate { if (e.Control.Visible) setEditValue(e.Control.Text); };
			e.Control.Leave += delegate { hideEditor(); };
		}

		#region document

		private void newDocument()
		{
			PartitionName names = new PartitionName();
			parts = new SpecListPart[names._list.Count];
			for (int i = 0; i < parts.Length; i++)
				parts[i] = new SpecListPart(names._list[i]);
			relink(new bool[parts.Length]);
			fileName = string.Empty;
		}

		/// <summary>
		/// Builds the row list anew from the sections whose flag is set, in section order.
		/// </summary>
		private void relink(bool[] show)
		{
			hideEditor();
			for (int i = 0; i < parts.Length; i++)
				parts[i].removeFromSpecList();
			list = new SpecList();
			for (int i = 0; i < parts.Length; i++)
				if (show[i])
					list.Add(parts[i]);
			list.ListChanged += delegate { fillGrid(); };
			fillGrid();
		}

		/// <summary>
		/// The sections whose header row is in the table.
		/// </summary>
		private bool[] shownParts()
		{
			bool[] show = new bool[parts.Length];
			foreach (SpecListItem item in list)
				if (item.Type == SpecListItemType.PartitionHeader)
					show[Array.IndexOf(parts, item.ParentPatition)] = true;
			return show;
		}

		private void fillGrid()
		{
			if (filling) return;
			filling = true;
			gridData.Rows.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				SpecListItem item = list[i];
				object[] row = new object[8];
				row[0] = (i + 1).ToString();
				for (int c = 0; c < 7; c++)
					row[c + 1] = item.column[c];
				int r = gridData.Rows.Add(row);
				if (item.Type == SpecListItemType.PartitionHeader)
					gridData.Rows[r].DefaultCellStyle.Font = new Font(gridData.Font, FontStyle.Bold | FontStyle.Underline);
			}
			filling = false;
			raiseBufferEvent();
		}

		/// <summary>
		/// A new, empty table.
		/// </summary>
		public bool reInit()
		{
			newDocument();
			return true;
		}

		/// <summary>
		/// Shows the section of the given number (PartitionType), in its place among the shown
		/// ones, and moves to its header.
		/// </summary>
		public void connectPartition(int number)
		{
			if (number < 0 || number >= parts.Length) return;
			bool[] show = shownParts();
			if (!show[number])
			{
				show[number] = true;
				relink(show);
			}
			selectRow(list.IndexOf(headerOf(parts[number])));
		}

		private SpecListItem headerOf(SpecListPart part)
		{
			foreach (SpecListItem item in list)
				if (item.ParentPatition == part && item.Type == SpecListItemType.PartitionHeader)
					return item;
			return null;
		}

		private void selectRow(int row)
		{
			if (row < 0 || row >= gridData.Rows.Count) return;
			gridData.CurrentCell = gridData.Rows[row].Cells[5];
		}

		#endregion

		#region files

		/// <summary>
		/// Asks for a file and reads the table from it; false when cancelled or not read.
		/// </summary>
		public bool readSpecification()
		{
			string file = bCAD.selectFile(SpecificationResource.ID_LOAD_DOC, SpecificationResource.ID_SPEC_FILTER, EXT, 0, false, "");
			if (string.IsNullOrEmpty(file)) return false;
			PartitionName names = new PartitionName();
			SpecListPart[] read = new SpecListPart[parts.Length];
			for (int i = 0; i < read.Length; i++)
				read[i] = new SpecListPart(names._list[i]);
			if (!ReadWriteSpec.readSpecification(read, file))
			{
				MessageBox.Show(this, SpecificationResource.ID_READ_ERROR, SpecificationResource.ID_SPEC_MASTER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			hideEditor();
			for (int i = 0; i < parts.Length; i++)
				parts[i].removeFromSpecList();
			parts = read;
			// The file keeps no shown flags the reader gives back: the sections with rows are shown.
			bool[] show = new bool[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				show[i] = parts[i].Count > 0;
			relink(show);
			fileName = file;
			return true;
		}

		/// <summary>
		/// Reads the table from the data of a drawn specification.
		/// </summary>
		public bool readSpecification(byte[] data)
		{
			PartitionName names = new PartitionName();
			SpecListPart[] read = new SpecListPart[parts.Length];
			SpecList readList = new SpecList();
			for (int i = 0; i < read.Length; i++)
			{
				read[i] = new SpecListPart(names._list[i]);
				readList.Add(read[i]);
			}
			if (!ReadWriteSpec.readSpecification(read, data))
				return false;
			for (int i = 0; i < parts.Length; i++)
				parts[i].removeFromSpecList();
			parts = read;
			list = readList;
			relink(shownParts());
			return true;
		}

		public bool writeSpecification()
		{
			if (string.IsNullOrEmpty(fileName))
				return writeSpecificationAs();
			return write(fileName);
		}

		public bool writeSpecificationAs()
		{
			string file = bCAD.selectFile(SpecificationResource.ID_SAVE_DOC, SpecificationResource.ID_SPEC_FILTER, EXT, 0, true, "");
			if (string.IsNullOrEmpty(file)) return false;
			return write(file);
		}

		private bool write(string file)
		{
			if (!ReadWriteSpec.writeSpecification(parts, file))
			{
				MessageBox.Show(this, SpecificationResource.ID_SAVE_ERROR, SpecificationResource.ID_SPEC_MASTER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			fileName = file;
			return true;
		}

		#endregion

		#region rows

		/// <summary>
		/// The section of the current row and the index in it where a new row goes (after the
		/// current row); null when the table shows no section.
		/// </summary>
		private SpecListPart currentPlace(out int index)
		{
			index = 0;
			if (list.Count == 0) return null;
			int row = gridData.CurrentCell == null ? list.Count - 1 : gridData.CurrentCell.RowIndex;
			SpecListItem item = list[row];
			SpecListPart part = item.ParentPatition;
			if (item.Type == SpecListItemType.Item)
				index = part.Items.IndexOf(item) + 1;
			else if (item.Type == SpecListItemType.EmptyEnd)
				index = part.Count;
			return part;
		}

		/// <summary>
		/// Inserts an empty row after the current one, in its section.
		/// </summary>
		public void insertRow()
		{
			int index;
			SpecListPart part = currentPlace(out index);
			if (part == null)
			{
				MessageBox.Show(this, SpecificationResource.ID_INS_STR_ERROR, SpecificationResource.ID_SPEC_MASTER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			SpecListItem item = new SpecListItem(part, SpecListItemType.Item);
			part.insertItem(index, item);
			selectRow(list.IndexOf(item));
		}

		/// <summary>
		/// The item rows among the selected cells, in table order.
		/// </summary>
		private List<SpecListItem> selectedItems()
		{
			List<SpecListItem> sel = new List<SpecListItem>();
			for (int i = 0; i < list.Count; i++)
				if (list[i].Type == SpecListItemType.Item && rowSelected(i))
					sel.Add(list[i]);
			return sel;
		}

		private bool rowSelected(int row)
		{
			if (row >= gridData.Rows.Count) return false;
			foreach (DataGridViewCell cell in gridData.Rows[row].Cells)
				if (cell.Selected)
					return true;
			return false;
		}

		public void copyItem()
		{
			List<SpecListItem> sel = selectedItems();
			if (sel.Count == 0) return;
			buffer.Clear();
			foreach (SpecListItem item in sel)
				buffer.Add(copyOf(item, null));
			raiseBufferEvent();
		}

		public void cutItem()
		{
			copyItem();
			foreach (SpecListItem item in selectedItems())
				list.RemoveItem(item);
		}

		/// <summary>
		/// Inserts copies of the copied rows after the current row, in its section.
		/// </summary>
		public void pasteItem()
		{
			int index;
			SpecListPart part = currentPlace(out index);
			if (part == null || buffer.Count == 0) return;
			List<SpecListItem> items = new List<SpecListItem>();
			foreach (SpecListItem item in buffer)
				items.Add(copyOf(item, part));
			part.insertItemRange(index, items);
		}

		private static SpecListItem copyOf(SpecListItem item, SpecListPart part)
		{
			SpecListItem copy = new SpecListItem(part, SpecListItemType.Item);
			for (int c = 0; c < 7; c++)
				copy.column[c] = item.column[c];
			return copy;
		}

		/// <summary>
		/// Deletes the selected rows; a selected section header takes its section out of the table
		/// (asked first).
		/// </summary>
		public void delete()
		{
			hideEditor();
			List<SpecListPart> drop = new List<SpecListPart>();
			for (int i = 0; i < list.Count; i++)
				if (list[i].Type == SpecListItemType.PartitionHeader && rowSelected(i))
					drop.Add(list[i].ParentPatition);
			foreach (SpecListItem item in selectedItems())
				list.RemoveItem(item);
			if (drop.Count == 0) return;
			if (MessageBox.Show(this, SpecificationResource.ID_DEL_L_CONFIRM, SpecificationResource.ID_SPEC_MASTER, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			bool[] show = shownParts();
			foreach (SpecListPart part in drop)
			{
				part.Clear();
				show[Array.IndexOf(parts, part)] = false;
			}
			relink(show);
		}

		public void removeEmptyRows()
		{
			hideEditor();
			foreach (SpecListPart part in parts)
				part.RemoveEmpty();
		}

		/// <summary>
		/// Sorts the rows of each section by name, then designation.
		/// </summary>
		public void sortAllItems()
		{
			hideEditor();
			foreach (SpecListPart part in parts)
			{
				if (part.Count < 2) continue;
				List<SpecListItem> items = new List<SpecListItem>(part.Items);
				items.Sort((a, b) => a.Compare(a, b));
				part.Clear();
				part.addItemRange(items);
			}
		}

		/// <summary>
		/// Numbers the rows of the shown sections one after another; the documentation has no
		/// positions.
		/// </summary>
		public void setPositionAuto()
		{
			hideEditor();
			int pos = 1;
			for (int i = 0; i < parts.Length; i++)
			{
				if (i == PartitionType.DOCUMENTATION)
					parts[i].clearPositions();
				else if (parts[i].Active)
					parts[i].countPositions(ref pos);
			}
			fillGrid();
		}

		/// <summary>
		/// Clears the columns a section does not fill: positions of the documentation, formats of
		/// standard parts, other parts and materials.
		/// </summary>
		public void formatPartitions()
		{
			hideEditor();
			parts[PartitionType.DOCUMENTATION].clearPositions();
			foreach (int i in new int[] { PartitionType.STANDARDPART, PartitionType.OTHERSPART, PartitionType.MATERIAL })
				foreach (SpecListItem item in parts[i].Items)
					item.Format = string.Empty;
			fillGrid();
		}

		/// <summary>
		/// Adds a row after the current one for each kind of object selected in the drawing (name
		/// and, for furniture panels, designation), with their count; groups are looked into when
		/// asked.
		/// </summary>
		public void setItemsFromDrawing(bCADEditor ctxt, bool analyseGroup, bool fur)
		{
			int index;
			SpecListPart part = currentPlace(out index);
			if (part == null)
			{
				MessageBox.Show(this, SpecificationResource.ID_INS_STR_ERROR, SpecificationResource.ID_SPEC_MASTER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int[] ids = bCAD.getSelectedObjects();
			if (ids == null) return;
			List<int> objs = new List<int>();
			foreach (int id in ids)
				collect(ctxt, id, analyseGroup, fur, objs);
			List<SpecListItem> items = new List<SpecListItem>();
			foreach (int id in objs)
			{
				string name = bCAD.getObjectName(id), code = string.Empty;
				if (fur)
				{
					fo.BoardObject board = fo.SelectBoard.fromBCAD(ctxt, id);
					if (board != null)
					{
						name = board.Name;
						code = board.Code;
					}
				}
				SpecListItem same = items.Find(x => x.Name == name && x.Code == code);
				if (same != null)
				{
					same.Qtty = (int.Parse(same.Qtty) + 1).ToString();
					continue;
				}
				SpecListItem item = new SpecListItem(part, SpecListItemType.Item);
				item.Name = name;
				item.Code = code;
				item.Qtty = "1";
				items.Add(item);
			}
			part.insertItemRange(index, items);
		}

		private static void collect(bCADEditor ctxt, int id, bool analyseGroup, bool fur, List<int> objs)
		{
			int[] members = analyseGroup ? bCAD.groupObjects(id) : null;
			// A furniture panel is one row, whatever it is made of.
			if (members == null || (fur && fo.SelectBoard.fromBCAD(ctxt, id) != null))
			{
				objs.Add(id);
				return;
			}
			foreach (int m in members)
				collect(ctxt, m, analyseGroup, fur, objs);
		}

		#endregion

		#region cell editing

		private void gridData_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			hideEditor();
			if (e.RowIndex < 0 || e.RowIndex >= list.Count || e.ColumnIndex < 1) return;
			SpecListItem item = list[e.RowIndex];
			int column = e.ColumnIndex - 1;
			// Item rows are edited in every column, a section header in its name only.
			if (item.Type != SpecListItemType.Item && !(item.Type == SpecListItemType.PartitionHeader && column == 4))
				return;
			Control editor = null;
			foreach (Control c in Controls)
				if (c != gridData && (column == 0 ? c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList : c is TextBox))
					editor = c;
			if (editor == null) return;
			Rectangle r = gridData.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
			editor.Bounds = new Rectangle(gridData.Left + r.Left, gridData.Top + r.Top, r.Width, editor is ComboBox ? editor.Height : r.Height);
			editItem = null;
			if (editor is ComboBox)
				((ComboBox)editor).SelectedIndex = ((ComboBox)editor).Items.IndexOf(item.column[column]);
			else
				editor.Text = item.column[column];
			editItem = item;
			editColumn = column;
			editor.Visible = true;
			editor.Focus();
			if (CellEditEvent != null) CellEditEvent(this, new CellEditEvent(true));
		}

		private void setEditValue(string value)
		{
			if (editItem == null) return;
			editItem.column[editColumn] = value;
			if (editItem.Type == SpecListItemType.PartitionHeader)
				editItem.ParentPatition.Header = value;
			int row = list.IndexOf(editItem);
			if (row >= 0 && row < gridData.Rows.Count)
				gridData.Rows[row].Cells[editColumn + 1].Value = value;
		}

		private void hideEditor()
		{
			bool was = editItem != null;
			editItem = null;
			editColumn = -1;
			foreach (Control c in Controls)
				if (c != gridData) c.Visible = false;
			if (was && CellEditEvent != null) CellEditEvent(this, new CellEditEvent(false));
		}

		/// <summary>
		/// Types the text into the cell being edited (special characters of the toolbar).
		/// </summary>
		public void addString(string s)
		{
			foreach (Control c in Controls)
				if (c is TextBox && c.Visible)
				{
					((TextBox)c).SelectedText = s;
					c.Focus();
				}
		}

		private void raiseBufferEvent()
		{
			if (!filling && SpecBufferEvent != null)
				SpecBufferEvent(this, new SpecBufferEvent(selectedItems().Count > 0, buffer.Count > 0));
		}

		#endregion
	}
}
