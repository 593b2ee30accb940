/*
 * Modal dialog that loads one row per material, each first paired with itself, and lets the
 * embedded grid edit the replacements. On Apply it copies into _finalList only the pairs whose
 * original no longer equals its replacement, then closes with OK. Exit closes with Cancel. Call
 * SetMaterialList before showing the dialog, so the grid has both its rows and the material tree.
 * The window size is restored from settings at construction, raised to at least the designer size,
 * and saved whenever the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using fo.material;


namespace CyteRel.Plugins.Furniture.Operation
{
    /// <summary>
    /// Dialog for replacing materials.
    /// </summary>
    public class ChangeMaterialForm : Form
    {
        private ToolTip toolTip;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)] 
        internal Button butApply;
        [System.Reflection.Obfuscation(Exclude = true)] 
        internal Button butExit;
        internal IOB_SelMaterial selMaterialGrid; 
        private GroupBox grpMaterial;
        private Int32 WND_H_MIN;
        private Int32 WND_W_MIN;
        public ChangeMaterialList _finalList;

        private System.ComponentModel.IContainer components;

        public ChangeMaterialForm()
        {
            InitializeComponent();
            // Read after InitializeComponent and before readINI, so the designer size becomes the
            // lower bound for the restored size.
            WND_W_MIN = this.Width;
            WND_H_MIN = this.Height;
            readINI();
        }

        public void SetMaterialList(List<AccMaterialProp> materialList, TreeNode allMaterials)
        {
            this.selMaterialGrid.SetMaterialList(materialList, allMaterials);

            // Every material starts mapped to itself, so rows the user never touches are dropped
            // on Apply.
            ChangeMaterialList ch = new ChangeMaterialList();
            for (int i = 0; i < materialList.Count; i++)
            {
                AccMaterialProp fom = materialList[i];
                ChangeMaterial cm2 = new ChangeMaterial(fom, fom);
                ch.addItem(cm2);
            }
            setList(ch);
        }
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

		#region initialization

		private void writeINI()
		{
            OperationSettings.Default.ChangeMaterialHeight = this.Height;
            OperationSettings.Default.ChangeMaterialWidth = this.Width;
            OperationSettings.Default.Save();
		}

        /// <summary>
        /// Each dimension is clamped separately. For example, a saved height of 100 with a designer
        /// height of 300 gives 300, while a larger saved width is kept as is.
        /// </summary>
        private void readINI()
		{
            Int32 height = OperationSettings.Default.ChangeMaterialHeight;
            if (height < WND_H_MIN)
            {//user should not set to less than minimum size
                height = WND_H_MIN;
            }
            Int32 width = OperationSettings.Default.ChangeMaterialWidth;
            if (width < WND_W_MIN)
            {
                width = WND_W_MIN;
            }
            this.Height = height;
            this.Width = width;
		}
		#endregion initialization

        public void setList(ChangeMaterialList list)
        {
            // A null or empty list leaves the grid's current rows in place.
            if (list == null || list.Count == 0)
            {
                return;
            }
            this.selMaterialGrid.setList(list);
        }

		/// <summary>
		/// Result
		/// </summary>
		private void butApply_click(Object source, EventArgs e)
		{
			_finalList = new ChangeMaterialList();
			// These are the same ChangeMaterial objects the grid edited in place, so the user's
			// choices are read straight from them.
			List<ChangeMaterial> items = selMaterialGrid.List();
			for (int i = 0; i < items.Count; i++)
			{
				ChangeMaterial chMat = items[i];
                // Unchanged pairs are skipped, so if nothing was edited _finalList ends up empty
                // but not null.
                if (!chMat._oldMat.Equals(chMat._newMat))
				{
					_finalList.addItem(chMat);
				}
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void butExit_click(Object source, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Runs for Apply, Exit and the window's own close box, so the size is saved in every case.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			writeINI();
			base.OnClosing(e);
		}

		#region windows ui
		private void InitializeComponent() 
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeMaterialForm));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butExit = new System.Windows.Forms.Button();
            this.butApply = new System.Windows.Forms.Button();
            this.selMaterialGrid = new CyteRel.Plugins.Furniture.Operation.IOB_SelMaterial();
            this.grpMaterial = new System.Windows.Forms.GroupBox();
            this.grpMaterial.SuspendLayout();
            this.SuspendLayout();
            // 
            // butExit
            // 
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.Image = global::CyteRel.Plugins.Furniture.Operation.Properties.Resources.Log_Out_32x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // butApply
            // 
            resources.ApplyResources(this.butApply, "butApply");
            this.butApply.Image = global::CyteRel.Plugins.Furniture.Operation.Properties.Resources.Check_32x32;
            this.butApply.Name = "butApply";
            this.toolTip.SetToolTip(this.butApply, resources.GetString("butApply.ToolTip"));
            this.butApply.Click += new System.EventHandler(this.butApply_click);
            // 
            // selMaterialGrid
            // 
            resources.ApplyResources(this.selMaterialGrid, "selMaterialGrid");
            this.selMaterialGrid.BackColor = System.Drawing.SystemColors.Control;
            this.selMaterialGrid.MinimumSize = new System.Drawing.Size(550, 178);
            this.selMaterialGrid.Name = "selMaterialGrid";
            // 
            // grpMaterial
            // 
            resources.ApplyResources(this.grpMaterial, "grpMaterial");
            this.grpMaterial.Controls.Add(this.selMaterialGrid);
            this.grpMaterial.MinimumSize = new System.Drawing.Size(559, 193);
            this.grpMaterial.Name = "grpMaterial";
            this.grpMaterial.TabStop = false;
            // 
            // ChangeMaterialForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.grpMaterial);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butApply);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeMaterialForm";
            this.grpMaterial.ResumeLayout(false);
            this.grpMaterial.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion windows ui

		#region resize
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e); //key
			// Runs after base.OnResize, so the group box already has its new size when it is
			// passed to the grid.
			selMaterialGrid.updateSize(grpMaterial.Size);
		}
		#endregion resize
	}
}
