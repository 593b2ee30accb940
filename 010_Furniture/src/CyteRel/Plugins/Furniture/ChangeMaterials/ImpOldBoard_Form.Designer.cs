using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace CyteRel.Plugins.Furniture.ChangeMaterials {
	public partial class ImpOldBoard_Form : Form {
		
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();
		private System.Windows.Forms.GroupBox grpMaterial;
		internal CyteRel.Plugins.Furniture.ChangeMaterials.IOB_SelMat selMatGrid;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butApply;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butExit;
		[System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.CheckBox chBoxGeom;
		
		
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImpOldBoard_Form));
			this.butApply = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.chBoxGeom = new System.Windows.Forms.CheckBox();
			this.grpMaterial = new System.Windows.Forms.GroupBox();
			this.selMatGrid = new CyteRel.Plugins.Furniture.ChangeMaterials.IOB_SelMat();
			this.grpMaterial.SuspendLayout();
			this.SuspendLayout();
			// 
			// butApply
			// 
			this.butApply.AccessibleDescription = null;
			this.butApply.AccessibleName = null;
			resources.ApplyResources(this.butApply, "butApply");
			this.butApply.BackgroundImage = null;
			this.butApply.Font = null;
			this.butApply.Name = "butApply";
			this.butApply.Click += new System.EventHandler(this.butApply_click);
			// 
			// butExit
			// 
			this.butExit.AccessibleDescription = null;
			this.butExit.AccessibleName = null;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackgroundImage = null;
			this.butExit.Font = null;
			this.butExit.Name = "butExit";
			this.butExit.Click += new System.EventHandler(this.butExit_click);
			// 
			// chBoxGeom
			// 
			this.chBoxGeom.AccessibleDescription = null;
			this.chBoxGeom.AccessibleName = null;
			resources.ApplyResources(this.chBoxGeom, "chBoxGeom");
			this.chBoxGeom.BackgroundImage = null;
			this.chBoxGeom.Font = null;
			this.chBoxGeom.Name = "chBoxGeom";
			// 
			// grpMaterial
			// 
			this.grpMaterial.AccessibleDescription = null;
			this.grpMaterial.AccessibleName = null;
			resources.ApplyResources(this.grpMaterial, "grpMaterial");
			this.grpMaterial.BackgroundImage = null;
			this.grpMaterial.Controls.Add(this.selMatGrid);
			this.grpMaterial.Font = null;
			this.grpMaterial.MinimumSize = new System.Drawing.Size(559, 193);
			this.grpMaterial.Name = "grpMaterial";
			this.grpMaterial.TabStop = false;
			// 
			// selMatGrid
			// 
			this.selMatGrid.AccessibleDescription = null;
			this.selMatGrid.AccessibleName = null;
			resources.ApplyResources(this.selMatGrid, "selMatGrid");
			this.selMatGrid.BackColor = System.Drawing.SystemColors.Control;
			this.selMatGrid.BackgroundImage = null;
			this.selMatGrid.MinimumSize = new System.Drawing.Size(550, 178);
			this.selMatGrid.Name = "selMatGrid";
			// 
			// ImpOldBoard_Form
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = null;
			this.Controls.Add(this.grpMaterial);
			this.Controls.Add(this.chBoxGeom);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butApply);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImpOldBoard_Form";
			this.ShowIcon = false;
			this.grpMaterial.ResumeLayout(false);
			this.grpMaterial.PerformLayout();
			this.ResumeLayout(false);
		}
	}
	
}
