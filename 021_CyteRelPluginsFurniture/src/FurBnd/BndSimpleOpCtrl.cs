/*
 * A WinForms user control for attaching operations from a shared list to each binding and editing
 * each attached operation's norm value. Choosing an entry in the binding list box makes it the
 * current binding and rebuilds the list view from its operations. The add and delete buttons
 * change the current binding's operations, adjust each operation's usedCount and set the edited
 * flag. Norm values are typed into an outside text box handed in through setEdtNorm, which must be
 * called before any double-click or Return in the list view. That box is laid over the selected
 * row and commits its value when it loses focus.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System;
using fo;
using material = fo.material;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	[ToolboxItem(true)]
    public class BndSimpleOpCtrl : UserControl
	{
		public BndSimpleOpCtrl() {
			InitializeComponent();
		}

		protected internal virtual bool isEdited() {
			return m_isEdited;
		}

		
		/// <summary>
		/// Selecting the first entry lets the selection handler load that binding's operations, and
		/// the edited flag is then cleared.
		/// </summary>
		public virtual void setCommonBinding(material.ListMat bnd) {
			m_bndList = bnd;
			setListBoxData(listBoxBnd, m_bndList);
			setOpButEn();
			m_isEdited = false;
		}

		/// <summary>
		/// Unlike setCommonBinding, this keeps the edited flag as it is.
		/// </summary>
		public virtual void updateCommonBinding() {
			setListBoxData(listBoxBnd, m_bndList);
			setOpButEn();
		}

		public virtual void setOperations(material.ListMat operations) {
			m_operationList = operations;
			setListBoxData(listBoxOp, m_operationList);
			setOpButEn();
		}

		public virtual void setEdtNorm(TextBox edt) {
			m_edtNorm = edt;
			m_edtNorm.Leave += edtNorm_leave;
			m_edtNorm.Enter += edit_enter;
		}

		/// <summary>
		/// Out-of-range values are ignored, so setting 3 when there are three items changes
		/// nothing.
		/// </summary>
		public virtual int SelectedBndIndex {
			get {
				return listBoxBnd.SelectedIndex;
			}
			set {
				if (value >= 0 && value < listBoxBnd.Items.Count)
					listBoxBnd.SelectedIndex = value;
			}
		}

		public virtual void hideEdtNorm() {
			leaveEdtNorm();
		}

		/// <summary>
		/// A value is committed only while a row is being edited, that is while m_selIdxOp is not
		/// -1.
		/// </summary>
		public virtual void leaveEdtNorm() {
			if (m_selIdxOp != -1) {
				string text = m_edtNorm.Text;
				drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
                double value = parser.Parse(text);
				// Text that does not parse, or that gives zero, a negative number or anything
				// below 0.00001, leaves the old norm in place.
				if (!double.IsNaN(value) && value > 0.0 && value >= 0.00001) {
					// The rounded text is parsed back so that the stored value matches exactly
					// what the row shows.
					text = drarebex.util.Round.round(value, 5);
					value = drarebex.DigitalParser.ParseDouble(text);
					m_selBnd.getOperation(m_selIdxOp).normValue = value;
					lVBndOp.Items[m_selIdxOp].SubItems[1].Text = text;
					m_isEdited = true;
				}
				// The index is reset so that a second Leave event cannot write to the row again.
				m_selIdxOp = -1;
			}
			m_edtNorm.Hide();
			lVBndOp.Focus();
		}

		private void setOpButEn() {
			// Adding needs both a current binding and an operation to pick.
			butSetOp.Enabled = (listBoxBnd.Items.Count > 0 && listBoxOp.Items.Count > 0);
		}

		private void setListBoxData(ListBox lBox, material.ListMat dataList) {
			lBox.BeginUpdate();
			lBox.Items.Clear();
			for (int i = 0; i < dataList.ItemsCount; i++) {
				material.ListObject l = dataList.getItem(i);
				lBox.Items.Add((l.ToString()));
			}
			if (lBox.Items.Count > 0)
				lBox.SelectedIndex = 0;
			lBox.EndUpdate();
		}

		/// <summary>
		/// Returns the index of the selected row, or -1 when no row is selected.
		/// </summary>
		int showNormEdit(ListView lv, int column) {
			ListViewItem selecItem;
			// SelectedItems[0] throws when nothing is selected, and that case becomes -1.
			try {
				selecItem = lv.SelectedItems[0];
			}
			catch (Exception) {
				return -1;
			}
			
			int itn = selecItem.Index;
			lv.EnsureVisible(itn);
			// The editor's Location is set in the parent form's client coordinates, so the list
			// view's origin is converted into them.
			Point p = ParentForm.PointToClient(PointToScreen(lv.Location));
			int dx = p.X + 2;
			int dy = p.Y + 1;
			int colWidth = 0;
			Rectangle rCell = lv.GetItemRect(itn, ItemBoundsPortion.Label);
			Rectangle rLv = lv.DisplayRectangle;
			colWidth = lv.Columns[column].Width;
			// The editor starts at the right edge of the first column only while that edge lies
			// inside the visible area.
			if (rCell.X + rCell.Width > 0 && rCell.X + rCell.Width < rLv.Width)
				dx += rCell.X + rCell.Width;

			dy += rCell.Y - (m_edtNorm.Height - rCell.Height) / 2;
			// The width is cut to fit the visible area. If the first column is scrolled partly off
			// the left, the width shrinks by the hidden amount.
			if (dx + colWidth > rLv.Width || rCell.X + rCell.Width + lv.Columns[1].Width < 0) {
				colWidth = rLv.Width - dx + lv.Left;
			} else if (rCell.X + rCell.Width < 0)
				colWidth += rCell.X + rCell.Width;

			string name = selecItem.SubItems[column].Text;
			m_edtNorm.Width = colWidth;
			m_edtNorm.Location = new Point(dx, dy);
			m_edtNorm.Text = name;
			m_edtNorm.SelectAll();
			m_edtNorm.Visible = true;
			m_edtNorm.Focus();
			return itn;
		}

		/// <summary>
		/// The first selected row's text is matched against the binding's operation names, and only
		/// a match changes the list box selection.
		/// </summary>
		private void setSelectedOperation() {
			if (lVBndOp.SelectedItems.Count == 0)
				return;
			ListViewItem[] mi = new ListViewItem[lVBndOp.SelectedItems.Count];
			lVBndOp.SelectedItems.CopyTo(mi, 0);
			for (int i = 0; i < m_selBnd.OperationCount; i++)
				if (string.CompareOrdinal(m_selBnd.getOperation(i).operation.ToString(), mi[0].Text) == 0) {
					listBoxOp.SelectedItem = mi[0].Text;
					return;
				}
		}

		private void setMaterialOp() {
			lVBndOp.BeginUpdate();
			lVBndOp.Items.Clear();
			// Rows are rebuilt, so any pending edit index would point at the wrong row.
			m_selIdxOp = -1;
			if (m_selBnd == null || m_selBnd.OperationCount == 0) {
				lVBndOp.EndUpdate();
				return;
			}
			ListViewItem lvi;
			for (int i = 0; i < m_selBnd.OperationCount; i++) {
				material.AccOperationProp accOp = m_selBnd.getOperation(i);
				if (accOp != null && accOp.operation != null) {
					lvi = new ListViewItem(
					new string[] { drarebex.util.Round.round(accOp.normValue, 5),
									  material.MeasureUnits.getMeasureUnitsText(accOp.operation.measure) });
					// Putting the name first makes it the item text that selection and deletion
					// compare against, which moves the norm into column 1.
					lvi.SubItems.Insert(0, new ListViewItem.ListViewSubItem(lvi, ((material.ListObject)accOp.operation).Name));
					lVBndOp.Items.Add(lvi);
				}
			}
			lVBndOp.EndUpdate();
		}

		private void edtNorm_leave(Object source, EventArgs e) {
			leaveEdtNorm();
		}

		private void edit_enter(Object source, EventArgs e) {
			((TextBox)source).SelectAll();
		}

		private void listBoxBnd_selectedIndexChanged(Object source, EventArgs e) {
			int i = listBoxBnd.SelectedIndex;
			bool isSel = (i != -1);
			// When the selection is cleared, the previous binding stays current.
			if (isSel)
				m_selBnd = (CommonBinding)m_bndList.getItem(i);
			setOpButEn();
			setMaterialOp();
		}

		private void listBoxOp_selectedIndexChanged(Object source, EventArgs e) {
			setOpButEn();
		}

		private void lVBndOp_click(Object source, EventArgs e) {
			setSelectedOperation();
		}

		private void lVBndOp_doubleClick(Object source, EventArgs e) {
			m_selIdxOp = showNormEdit(lVBndOp, 1);
		}

		private void lVBndOp_itemDrag(Object source, ItemDragEventArgs e) {
			setSelectedOperation();
		}

		private void lVBndOp_keyUp(Object source, KeyEventArgs e) {
			setSelectedOperation();
		}

		private void lVBndOp_mouseDown(Object source, MouseEventArgs e) {
			setSelectedOperation();
		}

		private void butSetOp_click(Object source, EventArgs e) {
			// The operation is matched by reference, so it is attached at most once, and usedCount
			// counts each attachment.
			material.OperationProp operation = (material.OperationProp)m_operationList.getItem(listBoxOp.SelectedIndex);
			for (int i = 0; i < m_selBnd.OperationCount; i++)
				if ((object)m_selBnd.getOperation(i).operation == (object)operation)
					return;
			m_selBnd.addOperation(new material.AccOperationProp(operation));
			((material.ListObject)operation).usedCount++;
			setMaterialOp();
			m_isEdited = true;
		}

		private void butDelMat_click(Object source, EventArgs e) {
			ListViewItem[] mi = new ListViewItem[lVBndOp.SelectedItems.Count];
			lVBndOp.SelectedItems.CopyTo(mi, 0);
			if (mi == null || mi.Length == 0)
				return;
			// Each selected row removes the first operation with the same name. The break is
			// needed because removeOperation shifts the indices after j.
			for (int i = 0; i < mi.Length; i++) {
				for (int j = 0; j < m_selBnd.OperationCount; j++) {
					if (string.CompareOrdinal(((material.ListObject)m_selBnd.getOperation(j).operation).Name, mi[i].Text) == 0) {
						((material.ListObject)m_selBnd.getOperation(j).operation).usedCount--;
						m_selBnd.removeOperation(j);
						break;
					}
				}
			}
			setMaterialOp();
			m_isEdited = true;
		}

		private void lVBndOp_keyDown(Object source, KeyEventArgs e) {
			// Return opens the norm editor just as a double-click does.
			if (e.KeyData == Keys.Return)
				lVBndOp_doubleClick(lVBndOp, e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BndSimpleOpCtrl));
			this.splitContainer1 = new SplitContainer();
			this.listBoxBnd = new ListBox();
			this.listBoxOp = new ListBox();
			this.butSetOp = new Button();
			this.lVBndOp = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.butDelMat = new Button();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.listBoxBnd);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.listBoxOp);
			this.splitContainer1.Panel2.Controls.Add(this.butSetOp);
			// 
			// listBoxBnd
			// 
			resources.ApplyResources(this.listBoxBnd, "listBoxBnd");
			this.listBoxBnd.Name = "listBoxBnd";
			this.listBoxBnd.SelectedIndexChanged += listBoxBnd_selectedIndexChanged;
			// 
			// listBoxOp
			// 
			resources.ApplyResources(this.listBoxOp, "listBoxOp");
			this.listBoxOp.Name = "listBoxOp";
			this.listBoxOp.SelectedIndexChanged += listBoxOp_selectedIndexChanged;
			// 
			// butSetOp
			// 
			resources.ApplyResources(this.butSetOp, "butSetOp");
			this.butSetOp.Name = "butSetOp";
			this.butSetOp.Click += butSetOp_click;
			// 
			// lVBndOp
			// 
			resources.ApplyResources(this.lVBndOp, "lVBndOp");
			this.lVBndOp.AutoArrange = false;
			this.lVBndOp.Columns.AddRange(new ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3});
			this.lVBndOp.FullRowSelect = true;
			this.lVBndOp.GridLines = true;
			this.lVBndOp.HideSelection = false;
			this.lVBndOp.Name = "lVBndOp";
			this.lVBndOp.UseCompatibleStateImageBehavior = false;
			this.lVBndOp.View = View.Details;
			this.lVBndOp.DoubleClick += lVBndOp_doubleClick;
			this.lVBndOp.MouseDown += lVBndOp_mouseDown;
			this.lVBndOp.KeyUp += lVBndOp_keyUp;
			this.lVBndOp.KeyDown += lVBndOp_keyDown;
			this.lVBndOp.ItemDrag += lVBndOp_itemDrag;
			this.lVBndOp.Click += lVBndOp_click;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// butDelMat
			// 
			resources.ApplyResources(this.butDelMat, "butDelMat");
			this.butDelMat.Image = (global::CyteRel.Plugins.Furniture.FurBinding.Properties.Resources.Delete);
			this.butDelMat.Name = "butDelMat";
			this.butDelMat.Click += butDelMat_click;
			// 
			// BndSimpleOpCtrl
			// 
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.butDelMat);
			this.Controls.Add(this.lVBndOp);
			resources.ApplyResources(this, "$this");
			this.Name = "BndSimpleOpCtrl";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		[System.Reflection.Obfuscation(Exclude = true)]
		internal ListView lVBndOp;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button butDelMat;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader3;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader2;
		[System.Reflection.Obfuscation(Exclude = true)]
		internal ColumnHeader columnHeader1;
		/// <summary>
		/// The binding whose operations the list view shows.
		/// </summary>
		private CommonBinding m_selBnd;

		private material.ListMat m_bndList;
		private material.ListMat m_operationList;
		/// <summary>
		/// The list view row whose norm is being edited, or -1 when none is.
		/// </summary>
		private int m_selIdxOp = -1;
		private TextBox m_edtNorm;
		private SplitContainer splitContainer1;
		internal ListBox listBoxBnd;
		internal ListBox listBoxOp;
		internal Button butSetOp;
		/// <summary>
		/// Set by each change, and cleared only by setCommonBinding.
		/// </summary>
		private bool m_isEdited = false;
		private System.ComponentModel.IContainer components;
	}
}
