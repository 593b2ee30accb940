/*
 * Shows a three-column grid that pairs each old operation with its replacement and a delete
 * button, and lets the user change each pairing in place. setList fills the grid from a
 * ChangeOperationList and keeps that list. A click in column 1 opens a SelectOperationForm built
 * from the operations stored by SetOperationList and writes the choice back into the matching
 * ChangeOperation. A click in column 2 sets that entry's replacement to null. List hands the
 * edited entries back, and updateSize fixes the control's size through OnResize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bCAD_Controls.GridView;
using fo.material;
using CyteRel.Plugins.Furniture.Operation.Properties;

namespace CyteRel.Plugins.Furniture.Operation
{
	[ToolboxItem(true)]
	public class IOB_SelOperation : UserControl
	{
		/// <summary>
		/// Back color for a new-operation cell whose replacement was cleared, which is RecolorGrid
		/// called with a null operation.
		/// </summary>
		private static readonly Color COLOR_NO_DATA = Color.FromArgb(255, 128, 128);
		/// <summary>
		/// Back color for a new-operation cell whose chosen operation is not isEqual to the old
		/// one.
		/// </summary>
		private static readonly Color COLOR_DIFF_T = Color.FromArgb(255, 192, 128);

		/// <summary>
		/// Shared by setList, the click handler and OnColumnWidth; grid row i is matched to entry i
		/// of its List.
		/// </summary>
		public ChangeOperationList _chOperation;
		public List<AccOperationProp> _operationList;
		public ListMat _allOperationList;
		private DataGridViewTextBoxColumn OldOperation;
		private DataGridViewTextBoxColumn NewOperation;
		private DataGridViewIconButtonColumn DelOperation;
		private IContainer components;
		private Size _size = new Size(0, 0);

		[System.Reflection.Obfuscation(Exclude = true)]
		internal DataGridView IOB_Grid;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		public IOB_SelOperation()
		{
			this.InitializeComponent();
			this.IOB_Grid.DefaultCellStyle.ForeColor = SystemColors.ControlText;
			this.IOB_Grid.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
			this.setLanguage();
		}

		private void setLanguage()
		{
			this.IOB_Grid.Columns["OldOperation"].HeaderText = Strings.OldOperation;
			this.IOB_Grid.Columns["NewOperation"].HeaderText = Strings.NewOperation;
			this.IOB_Grid.Columns["DelOperation"].HeaderText = string.Empty;
		}

		public void SetOperationList(List<AccOperationProp> operationList, ListMat allOperations)
		{
			this._operationList = operationList;
			this._allOperationList = allOperations;
		}

		internal virtual void setList(ChangeOperationList changeList)
		{
			// Null or empty input leaves both the grid rows and the previously stored change list
			// as they were.
			if (changeList == null || changeList.Count == 0)
			{
				return;
			}
			this._chOperation = changeList;
			this.IOB_Grid.Rows.Clear();
			int num = 0;
			List<ChangeOperation> list = changeList.List;
			for (int i = 0; i < list.Count; i++)
			{
				ChangeOperation changeOperation = list[i];
				int index = this.IOB_Grid.Rows.Add();
				// The row Tag holds the entry's current new operation and is updated together with
				// it on every edit.
				this.IOB_Grid.Rows[index].Tag = changeOperation._newOp;
				this.IOB_Grid.Rows[index].Cells[2].Value = string.Empty;
				this.IOB_Grid.Rows[index].Cells[2].ToolTipText = Strings.DelOperation;
				Color controlLight = SystemColors.Window;
				DataGridViewTextBoxCell dataGridViewTextBoxCell = new DataGridViewTextBoxCell();
				dataGridViewTextBoxCell.Value = changeOperation._oldOp.Name;
				// num tracks the same row as index, because the grid was cleared and exactly one
				// row is added per entry.
				this.IOB_Grid.Rows[num].Cells[0] = dataGridViewTextBoxCell;
				DataGridViewButtonCell dataGridViewButtonCell = new DataGridViewButtonCell();
				// A null new operation is shown as Strings.Deleted.
				dataGridViewButtonCell.Value = changeOperation._newOp != null ? changeOperation._newOp.Name : Strings.Deleted;
				dataGridViewButtonCell.FlatStyle = FlatStyle.Popup;
				// The selection color equals the back color, so selecting a row does not change
				// how the button cell looks.
				dataGridViewButtonCell.Style.BackColor = (dataGridViewButtonCell.Style.SelectionBackColor = controlLight);
				dataGridViewButtonCell.Style.SelectionForeColor = dataGridViewButtonCell.Style.ForeColor;
				dataGridViewButtonCell.ToolTipText = Strings.SelectNewOperation;
				this.IOB_Grid.Rows[num].Cells[1] = dataGridViewButtonCell;
				num++;
			}
		}

		public List<ChangeOperation> List()
		{
			// Returns the stored change list's _list, or a fresh empty list when setList has never
			// stored one.
			return this._chOperation == null ? new List<ChangeOperation>() : this._chOperation._list;
		}

		private void setModalFormLocation(Form form)
		{
			// Centers the form over this control. For example, a 300x100 form over a control whose
			// center is at screen point (800,500) is placed at (650,450).
			Point point = this.PointToScreen(new Point(this.Width / 2, this.Height / 2));
			point.X -= form.Width / 2;
			point.Y -= form.Height / 2;
			form.Location = point;
		}

		public virtual void updateSize(Size size)
		{
			// Shrinks the requested size by 9 in width and 15 in height, so 500x300 becomes
			// 491x285, and then applies it through OnResize.
			this._size = new Size(size.Width - 9, size.Height - 15);
			this.OnResize(EventArgs.Empty);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The control keeps its normal layout size until updateSize stores a positive width.
			// After that, every resize snaps back to _size.
			if (this._size.Width > 0)
			{
				Size = this._size;
			}
		}

		private void OnColumnWidth(object sender, DataGridViewColumnEventArgs e)
		{
			// Resizing OldOperation refreshes column 0 in every row, and resizing any other column
			// refreshes column 1.
			bool flag = e.Column == this.OldOperation;
			for (int i = 0; i < this.IOB_Grid.Rows.Count; i++)
			{
				DataGridViewRow dataGridViewRow = this.IOB_Grid.Rows[i];
				DataGridViewCellCollection cells = dataGridViewRow.Cells;
				DataGridViewCell dataGridViewCell = flag ? cells[0] : cells[1];
				int index = dataGridViewRow.Index;
				List<ChangeOperation> list = this._chOperation.List;
				// Rows beyond the end of the change list are skipped.
				if (index < list.Count)
				{
					OperationProp newOp = list[index]._newOp;
					OperationProp oldOp = list[index]._oldOp;
					string value = flag ? oldOp.Name : (newOp != null ? newOp.Name : Strings.Deleted);
					dataGridViewCell.Value = value;
				}
			}
		}

		private void RecolorGrid(OperationProp fom, OperationProp oldOperation, int row)
		{
			Color controlLight = SystemColors.Window;
			if (fom == null)
			{
				controlLight = IOB_SelOperation.COLOR_NO_DATA;
			}
			else if (!oldOperation.isEqual(fom))
			{
				controlLight = IOB_SelOperation.COLOR_DIFF_T;
			}
			this.IOB_Grid[1, row].Style.BackColor = (this.IOB_Grid[1, row].Style.SelectionBackColor = controlLight);
		}

		private void IOB_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on headers report negative indexes and are ignored.
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}
			int rowIndex = e.RowIndex;
			List<ChangeOperation> list = this._chOperation.List;
			// Column 2 is the delete button. It clears the replacement, which RecolorGrid marks
			// with COLOR_NO_DATA.
			if (e.ColumnIndex == 2)
			{
				OperationProp operationProp = null;
				list[rowIndex]._newOp = operationProp;
				this.IOB_Grid.Rows[rowIndex].Tag = operationProp;
				OperationProp oldOp = list[rowIndex]._oldOp;
				this.RecolorGrid(operationProp, oldOp, rowIndex);
				string value = Strings.Deleted;
				this.IOB_Grid[1, rowIndex].Value = value;
				return;
			}
			if (e.ColumnIndex == 1)
			{
				SelectOperationForm selectOperationForm = new SelectOperationForm(this._allOperationList);
				// The dialog opens with the current replacement preselected when there is one.
				if (list[rowIndex]._newOp != null)
				{
					selectOperationForm.SelectedOperation = list[rowIndex]._newOp;
				}
				this.setModalFormLocation(selectOperationForm);
				// On cancel the entry and the cell stay unchanged. The dialog is disposed in both
				// cases.
				if (selectOperationForm.ShowDialog(this) == DialogResult.OK)
				{
					OperationProp selectedOperation = selectOperationForm.SelectedOperation;
					list[rowIndex]._newOp = selectedOperation;
					this.IOB_Grid.Rows[rowIndex].Tag = selectedOperation;
					OperationProp oldOp2 = list[rowIndex]._oldOp;
					this.RecolorGrid(selectedOperation, oldOp2, rowIndex);
					// An OK with no selection leaves the cell empty rather than showing
					// Strings.Deleted.
					string value2 = string.Empty;
					if (selectedOperation != null)
					{
						value2 = selectedOperation.Name;
					}
					this.IOB_Grid[1, rowIndex].Value = value2;
				}
				selectOperationForm.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(IOB_SelOperation));
			this.IOB_Grid = new DataGridView();
			this.OldOperation = new DataGridViewTextBoxColumn();
			this.NewOperation = new DataGridViewTextBoxColumn();
			this.DelOperation = new DataGridViewIconButtonColumn();
			((ISupportInitialize)this.IOB_Grid).BeginInit();
			this.SuspendLayout();
			// 
			// IOB_Grid
			// 
			this.IOB_Grid.AccessibleDescription = null;
			this.IOB_Grid.AccessibleName = null;
			this.IOB_Grid.AllowUserToAddRows = false;
			this.IOB_Grid.AllowUserToDeleteRows = false;
			resources.ApplyResources(this.IOB_Grid, "IOB_Grid");
			this.IOB_Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			this.IOB_Grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.IOB_Grid.BackgroundImage = null;
			this.IOB_Grid.CausesValidation = false;
			this.IOB_Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.IOB_Grid.Columns.AddRange(new DataGridViewColumn[] {
				this.OldOperation,
				this.NewOperation,
				this.DelOperation});
			this.IOB_Grid.Font = null;
			this.IOB_Grid.MultiSelect = false;
			this.IOB_Grid.Name = "IOB_Grid";
			this.IOB_Grid.ReadOnly = true;
			this.IOB_Grid.RowHeadersVisible = false;
			this.IOB_Grid.CellClick += new DataGridViewCellEventHandler(this.IOB_Grid_CellClick);
			this.IOB_Grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.OnColumnWidth);
			// 
			// OldOperation
			// 
			this.OldOperation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.OldOperation.DividerWidth = 4;
			this.OldOperation.FillWeight = 95F;
			resources.ApplyResources(this.OldOperation, "OldOperation");
			this.OldOperation.Name = "OldOperation";
			this.OldOperation.ReadOnly = true;
			this.OldOperation.Resizable = DataGridViewTriState.True;
			this.OldOperation.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// NewOperation
			// 
			this.NewOperation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.NewOperation.DividerWidth = 4;
			this.NewOperation.FillWeight = 95F;
			resources.ApplyResources(this.NewOperation, "NewOperation");
			this.NewOperation.Name = "NewOperation";
			this.NewOperation.ReadOnly = true;
			this.NewOperation.Resizable = DataGridViewTriState.True;
			this.NewOperation.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// DelOperation
			// 
			this.DelOperation.ButtonIcon = global::CyteRel.Plugins.Furniture.Operation.Properties.Resources.Delete_x16;
			this.DelOperation.FillWeight = 10F;
			resources.ApplyResources(this.DelOperation, "DelOperation");
			this.DelOperation.Icon = global::CyteRel.Plugins.Furniture.Operation.Properties.Resources.Delete_x16;
			this.DelOperation.Name = "DelOperation";
			this.DelOperation.ReadOnly = true;
			this.DelOperation.Resizable = DataGridViewTriState.False;
			// 
			// IOB_SelOperation
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = SystemColors.Control;
			this.BackgroundImage = null;
			this.Controls.Add(this.IOB_Grid);
			this.Name = "IOB_SelOperation";
			((ISupportInitialize)this.IOB_Grid).EndInit();
			this.ResumeLayout(false);
		}
	}
}
