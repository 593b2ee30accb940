/*
 * User control showing three columns: the original material name, a button cell with the
 * replacement name, and a delete icon. setList binds each row to the ChangeMaterial at the same
 * index, and clicks change those objects in place. The owning form then reads the result through
 * List(). SetMaterialList must supply the material tree before a replacement is chosen, because
 * the selection dialog is built from _allMaterials. The parent drives this control's size through
 * updateSize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace CyteRel.Plugins.Furniture.Operation
{
	/// <summary>
	/// Grid of old materials and their selected replacements.
	/// </summary>
	[ToolboxItem(true)]
	public class IOB_SelMaterial : UserControl
	{
		#region static
		/// <summary>
		/// Color when the value was null
		/// </summary>
		private static readonly Color COLOR_NO_DATA = Color.FromArgb(255, 128, 128);

		/// <summary>
		/// Color when the value was different
		/// </summary>
		private static readonly Color COLOR_DIFF_T = Color.FromArgb(255, 192, 128);
		#endregion static

		#region members


		public ChangeMaterialList _chMaterial;
		public List<fo.material.AccMaterialProp> _materialList;
		#endregion members

		#region MEMBERS
		private DataGridViewTextBoxColumn OldMaterial;
		private DataGridViewTextBoxColumn NewMaterial;
		private bCAD_Controls.GridView.DataGridViewIconButtonColumn DelMaterial;
		[System.Reflection.Obfuscation(Exclude = true)] 
		internal DataGridView IOB_Grid; 
		private IContainer components;
		#endregion MEMBERS

		#region DISPOSE
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion DISPOSE

		#region constructor
        /// <summary>
        /// Keeps width 0 until updateSize is called, so OnResize leaves the size alone before then.
        /// </summary>
        private Size _size = new Size(0, 0);
        /// <summary>
        /// Contructor
        /// </summary>
        public IOB_SelMaterial() {
            InitializeComponent();
            IOB_Grid.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            IOB_Grid.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            setLanguage();
          
          
        }
        /// <summary>
        /// The column names used here are those set in InitializeComponent.
        /// </summary>
        private void setLanguage()
        {
            IOB_Grid.Columns["OldMaterial"].HeaderText = Properties.Strings.OldMaterial;
            IOB_Grid.Columns["NewMaterial"].HeaderText = Properties.Strings.NewMaterial;
            IOB_Grid.Columns["DelMaterial"].HeaderText = string.Empty;
        }

		#endregion constructor

		#region EVENTS

        /// <summary>
        /// Only stores the references and builds no rows; setList does that.
        /// </summary>
        public void SetMaterialList(List<fo.material.AccMaterialProp> materialList, TreeNode allMaterials)
        {
            _materialList = materialList;
            _allMaterials = allMaterials;
        }
        /// <summary>
        /// On null or empty input, both the grid and _chMaterial are left unchanged. Otherwise the
        /// grid is emptied first, so row equals the index returned by Rows.Add.
        /// </summary>
        internal virtual void setList(ChangeMaterialList changeList)
        {
            if (changeList == null || changeList.Count == 0)
            {
                return;
            }
            // Keeps the caller's list object, so clicks later edit the caller's ChangeMaterial
            // entries.
            _chMaterial = changeList;
            IOB_Grid.Rows.Clear();
            int row = 0;
            List<ChangeMaterial> ml = changeList.List;
            for (int i = 0; i < ml.Count; i++)
            {
                int index = IOB_Grid.Rows.Add();
                ChangeMaterial chmat = ml[i];

                // Tag mirrors _newMat and is kept in step whenever a click changes the
                // replacement.
                IOB_Grid.Rows[index].Tag = chmat._newMat;
                    
                IOB_Grid.Rows[index].Cells[2].Value = string.Empty;
                IOB_Grid.Rows[index].Cells[2].ToolTipText = Properties.Strings.DelMaterial;

                Color c = SystemColors.Window;

                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();

                fo.material.AccMaterialProp fom = (fo.material.AccMaterialProp)chmat._oldMat;
                cell.Value = ((fo.material.ListObject)fom.material).Name;
                IOB_Grid.Rows[row].Cells[0] = cell;

                DataGridViewButtonCell button = new DataGridViewButtonCell();
                // The name is read through casts, so every _newMat must be non-null when the list
                // is loaded.
                button.Value = ((fo.material.ListObject)((fo.material.AccMaterialProp)chmat._newMat).material).Name;
                button.FlatStyle = FlatStyle.Popup;
                // Normal and selected backgrounds are both set to the window color, so selecting a
                // row doesn't change the cell's look until RecolorGrid sets a color.
                button.Style.BackColor = button.Style.SelectionBackColor = c;
                button.Style.SelectionForeColor = button.Style.ForeColor;
                button.ToolTipText = Properties.Strings.SelectNewMaterial;
                IOB_Grid.Rows[row].Cells[1] = button;
                row++;
            }
        }

        public List<ChangeMaterial> List()
        {
            // Gives an empty, unshared list before setList has run.
            return _chMaterial == null ? new List<ChangeMaterial>() : _chMaterial._list;
        }


		private void setModalFormLocation(Form form)
		{
			// Centers the dialog over this control in screen coordinates. For example, a 600x200
			// control at screen (100,100) gives center (400,200), so a 300x100 form is placed at
			// (250,150).
			Point center = this.PointToScreen(new Point((this.Width / 2), (this.Height / 2)));
			center.X -= (form.Width/2);
			center.Y -= (form.Height/2);
			form.Location = center;
		}

        public virtual void updateSize(Size size)
        {
            // Removes a margin of 9 by 15. The group box minimum of 559x193 gives 550x178, which
            // is this control's minimum size.
            _size = new Size(size.Width - 9, size.Height - 15);
            // Called directly, so the new size is applied at once.
            this.OnResize(EventArgs.Empty);
        }
		#endregion EVENTS

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e); //key
            if (_size.Width > 0)
            {
                Size = _size;
            }
		}

		/// <summary>
		/// Rewrites the names in the resized column from the ChangeMaterial list, matching rows by
		/// index. A cleared replacement shows the Deleted text. Any column other than OldMaterial,
		/// including the delete column, writes into column 1.
		/// </summary>
		private void OnColumnWidth(object sender, DataGridViewColumnEventArgs e) 
		{  
			bool isOld = (e.Column == OldMaterial);
			for (int i = 0; i < IOB_Grid.Rows.Count; i++)
			{
				DataGridViewRow row = IOB_Grid.Rows[i];
				DataGridViewCellCollection cells = row.Cells; 
				DataGridViewCell cell = isOld ? cells[0] : cells[1];
				int x = row.Index;
				// Rows exist only after setList has set _chMaterial, and this bound keeps the list
				// lookup in range.
				if (x < _chMaterial.List.Count)
				{
					ChangeMaterial ch = _chMaterial.List[x];
					fo.material.AccMaterialProp newmat = ch._newMat;
					fo.material.AccMaterialProp oldmat = ch._oldMat;

					string name = isOld ? ((fo.material.ListObject)oldmat.material).Name : (newmat != null ? ((fo.material.ListObject)newmat.material).Name : Properties.Strings.Deleted);
                    cell.Value = name;
				}
			}
		}


		/// <summary>
		/// A null replacement turns column 1 red (COLOR_NO_DATA). A replacement that differs from
		/// the original turns it orange (COLOR_DIFF_T). Otherwise the cell keeps the window color.
		/// </summary>
		private void RecolorGrid(fo.material.AccMaterialProp fom, fo.material.AccMaterialProp oldMaterial, int row)
		{
			Color c = SystemColors.Window;
			if (fom == null)
			{
				c = COLOR_NO_DATA;
			}
			else if (!oldMaterial.Equals(fom))
			{
				c = COLOR_DIFF_T;
			}
			IOB_Grid[1, row].Style.BackColor = IOB_Grid[1, row].Style.SelectionBackColor = c;
        
        }

        private void IOB_Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            int rowIndex = e.RowIndex;
            List<ChangeMaterial> items = _chMaterial.List;
            if (e.ColumnIndex == 2)
            {//delete
                // Deleting sets the replacement to null, which colors the row COLOR_NO_DATA and
                // shows the Deleted text.
                fo.material.AccMaterialProp fom = null;
                items[rowIndex]._newMat = fom;

                IOB_Grid.Rows[rowIndex].Tag = fom;

                fo.material.AccMaterialProp oldMaterial = items[rowIndex]._oldMat;
                RecolorGrid(fom, oldMaterial, rowIndex);
                string s = Properties.Strings.Deleted;

                IOB_Grid[1, rowIndex].Value =s;
            }
            else if (e.ColumnIndex == 1)
            {
                SelectMaterialForm form = new SelectMaterialForm(_allMaterials);
                // Preselects the current replacement in the dialog, if there is one.
                if (items[rowIndex]._newMat != null)
                {
                    form.SelectedMaterial = items[rowIndex]._newMat;
                }
                
                setModalFormLocation(form);
                DialogResult dr = form.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    // If the dialog returns no material, the row turns red and the name is left
                    // empty.
                    fo.material.AccMaterialProp fom = form.SelectedMaterial;
                    items[rowIndex]._newMat = fom;

                    IOB_Grid.Rows[rowIndex].Tag = fom;

                    fo.material.AccMaterialProp oldMaterial = items[rowIndex]._oldMat;
                    RecolorGrid(fom, oldMaterial, rowIndex);

                    string name = string.Empty;
                    if (fom != null)
                    {
                        name = ((fo.material.ListObject)fom.material).Name;
                    }
                    IOB_Grid[1, rowIndex].Value = name;
                }
                // A dialog shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here.
                form.Dispose();
            }
        }
        /// <summary>
        /// Set by SetMaterialList and handed to each SelectMaterialForm.
        /// </summary>
        public TreeNode _allMaterials;

		#region IOB_Grid

		/// <summary>
		/// Users cannot add rows, so the row count matches the list. The column order fixes indices
		/// 0, 1 and 2, which CellClick and setList rely on.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOB_SelMaterial));
            this.IOB_Grid = new System.Windows.Forms.DataGridView();
            this.OldMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewMaterial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DelMaterial = new bCAD_Controls.GridView.DataGridViewIconButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.IOB_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // IOB_Grid
            // 
            this.IOB_Grid.AccessibleDescription = null;
            this.IOB_Grid.AccessibleName = null;
            this.IOB_Grid.AllowUserToAddRows = false;
            this.IOB_Grid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.IOB_Grid, "IOB_Grid");
            this.IOB_Grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.IOB_Grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.IOB_Grid.BackgroundImage = null;
            this.IOB_Grid.CausesValidation = false;
            this.IOB_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.IOB_Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OldMaterial,
            this.NewMaterial,
            this.DelMaterial});
            this.IOB_Grid.Font = null;
            this.IOB_Grid.MultiSelect = false;
            this.IOB_Grid.Name = "IOB_Grid";
            this.IOB_Grid.ReadOnly = true;
            this.IOB_Grid.RowHeadersVisible = false;
            this.IOB_Grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.IOB_Grid_CellClick);
            this.IOB_Grid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.OnColumnWidth);
            // 
            // OldMaterial
            // 
            this.OldMaterial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OldMaterial.DividerWidth = 4;
            this.OldMaterial.FillWeight = 95;
            resources.ApplyResources(this.OldMaterial, "OldMaterial");
            this.OldMaterial.Name = "OldMaterial";
            this.OldMaterial.ReadOnly = true;
            this.OldMaterial.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OldMaterial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NewMaterial
            // 
            this.NewMaterial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NewMaterial.DividerWidth = 4;
            this.NewMaterial.FillWeight = 95;
            resources.ApplyResources(this.NewMaterial, "NewMaterial");
            this.NewMaterial.Name = "NewMaterial";
            this.NewMaterial.ReadOnly = true;
            this.NewMaterial.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NewMaterial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DelMaterial
            // 
            this.DelMaterial.ButtonIcon = global::CyteRel.Plugins.Furniture.Operation.Properties.Resources.Delete_x16;
            this.DelMaterial.FillWeight = 10F;
            resources.ApplyResources(this.DelMaterial, "DelMaterial");
            this.DelMaterial.Icon = global::CyteRel.Plugins.Furniture.Operation.Properties.Resources.Delete_x16;
            this.DelMaterial.Name = "DelMaterial";
            this.DelMaterial.ReadOnly = true;
            this.DelMaterial.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // IOB_SelMaterial
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.IOB_Grid);
            this.Name = "IOB_SelMaterial";
            ((System.ComponentModel.ISupportInitialize)(this.IOB_Grid)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion IOB_Grid
	}
}
