/*
 * A dialog that lets the user export furniture data bank contents to an XML file. Clicking Export
 * asks for a file name, reads the bank data, and builds the materials and binding parts from their
 * two check boxes. It then saves them through a schema-backed project object. Only those two check
 * boxes change what is exported, and they also decide whether Export is enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using ppui = CyteRel.UILibrary;
using CyteRel.Plugins.Furniture.ExportFurData.objxml;


namespace CyteRel.Plugins.Furniture.ExportFurData
{
	public class ExportDataBankForm : Form
	{
		[Obfuscation(Exclude=true)]
		internal GroupBox grBoxDataType;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkVisualizationStyles;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkMateraialsSupplier;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkMonetaryUnits;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkBinding;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkBlocks;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkTextures;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkOperations;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkMaterials;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkWorkSets;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkContours;
		[Obfuscation(Exclude=true)]
		internal CheckBox chkEdges;
		[Obfuscation(Exclude=true)]
		internal Button butExport;
		[Obfuscation(Exclude=true)]
		internal Button butExit;

		private string m_appDir = string.Empty;
		internal Container components = new Container();
		
		/// <summary>
		/// The controls are built before the directory is stored, so every designer field exists
		/// once the constructor returns.
		/// </summary>
		public ExportDataBankForm(string dir)
		{
			InitializeComponent();			
			m_appDir = dir;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
			if (disposing && (components != null)) {
				components.Dispose();
			}
		}
		
		private void butExport_click(object source, EventArgs e) {

			string beginName=string.Empty; string beginExt=string.Empty;
			fo.FileSelector fdlg = new fo.FileSelector(beginName, beginExt, "Export", 4, false);
			beginName = fdlg.SelectFile();
			this.Activate();
			drarebex.ui.ProgressDlg dlgProgress = new drarebex.ui.ProgressDlg(CyteRel.Plugins.Furniture.ExportData.Properties.Strings.MSG_WAIT);
			dlgProgress.Show();

			// The name must end in ".xml", and the comparison is case-sensitive; for example
			// "bank" becomes "bank.xml" and "data.txt" becomes "data.txt.xml".
			if (Path.GetExtension(beginName) == null || !Path.GetExtension(beginName).Equals(".xml")) 
				beginName += ".xml";
			
			fo.util.MatBankData obj = new fo.util.MatBankData();
			// The bank data is read before either XML part is built, because both parts take trees
			// and bindings from this object.
			obj.readData();

			// An unchecked box passes null for its part to the project object.
			MaterialRootAccountingXML mtb = (this.chkMaterials.Checked)? MaterialRootAccountingXML.create(obj.materialTree): null;
			BindingRootAccountingXML bdnd = (this.chkBinding.Checked)? BindingRootAccountingXML.create(obj._binding, obj.aTree, obj.cTree) : null;
			// An empty or null error text from save means success.
			ProjectAccountingXML pa = new ProjectAccountingXML(drarebex.sys.baseDir.getTemplateAppletDir() + "ExportFurDataAcc.xsd", mtb, bdnd);
			string txtErr = pa.save(beginName);

			dlgProgress.Close();
			if (string.IsNullOrEmpty(txtErr)) {
				// On success the form closes through the same handler as the Exit button; on
				// failure it stays open and shows the error.
				butExit_click(butExport, e);
				return;
			}
			MessageBox.Show(this, txtErr, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		
		private void butExit_click(object source, EventArgs e) {
			Close();
		}
		
		/// <summary>
		/// Export stays disabled while neither materials nor binding is checked.
		/// </summary>
		private void chBoxMaterials_checkedChanged(object source, EventArgs e) {
			butExport.Enabled = (this.chkMaterials.Checked || this.chkBinding.Checked);
		}

		private void chBoxBnd_checkedChanged(object source, EventArgs e) {
			butExport.Enabled = (this.chkMaterials.Checked || this.chkBinding.Checked);
		}

		/// <summary>
		/// Both handled check boxes start checked, so Export is enabled when the form opens.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportDataBankForm));
			this.grBoxDataType = new GroupBox();
			this.chkEdges = new CheckBox();
			this.chkContours = new CheckBox();
			this.chkWorkSets = new CheckBox();
			this.chkOperations = new CheckBox();
			this.chkTextures = new CheckBox();
			this.chkBlocks = new CheckBox();
			this.chkMonetaryUnits = new CheckBox();
			this.chkMateraialsSupplier = new CheckBox();
			this.chkVisualizationStyles = new CheckBox();
			this.chkMaterials = new CheckBox();
			this.chkBinding = new CheckBox();
			this.butExport = new Button();
			this.butExit = new Button();
			this.grBoxDataType.SuspendLayout();
			this.SuspendLayout();
			// 
			// grBoxDataType
			// 
			this.grBoxDataType.AccessibleDescription = null;
			this.grBoxDataType.AccessibleName = null;
			resources.ApplyResources(this.grBoxDataType, "grBoxDataType");
			this.grBoxDataType.BackgroundImage = null;
			this.grBoxDataType.Controls.Add(this.chkEdges);
			this.grBoxDataType.Controls.Add(this.chkContours);
			this.grBoxDataType.Controls.Add(this.chkWorkSets);
			this.grBoxDataType.Controls.Add(this.chkOperations);
			this.grBoxDataType.Controls.Add(this.chkTextures);
			this.grBoxDataType.Controls.Add(this.chkBlocks);
			this.grBoxDataType.Controls.Add(this.chkMonetaryUnits);
			this.grBoxDataType.Controls.Add(this.chkMateraialsSupplier);
			this.grBoxDataType.Controls.Add(this.chkVisualizationStyles);
			this.grBoxDataType.Controls.Add(this.chkMaterials);
			this.grBoxDataType.Controls.Add(this.chkBinding);
			this.grBoxDataType.Font = null;
			this.grBoxDataType.Name = "grBoxDataType";
			this.grBoxDataType.TabStop = false;
			// 
			// chkEdges
			// 
			this.chkEdges.AccessibleDescription = null;
			this.chkEdges.AccessibleName = null;
			resources.ApplyResources(this.chkEdges, "chkEdges");
			this.chkEdges.BackgroundImage = null;
			this.chkEdges.Font = null;
			this.chkEdges.Name = "chkEdges";
			// 
			// chkContours
			// 
			this.chkContours.AccessibleDescription = null;
			this.chkContours.AccessibleName = null;
			resources.ApplyResources(this.chkContours, "chkContours");
			this.chkContours.BackgroundImage = null;
			this.chkContours.Font = null;
			this.chkContours.Name = "chkContours";
			// 
			// chkWorkSets
			// 
			this.chkWorkSets.AccessibleDescription = null;
			this.chkWorkSets.AccessibleName = null;
			resources.ApplyResources(this.chkWorkSets, "chkWorkSets");
			this.chkWorkSets.BackgroundImage = null;
			this.chkWorkSets.Font = null;
			this.chkWorkSets.Name = "chkWorkSets";
			// 
			// chkOperations
			// 
			this.chkOperations.AccessibleDescription = null;
			this.chkOperations.AccessibleName = null;
			resources.ApplyResources(this.chkOperations, "chkOperations");
			this.chkOperations.BackgroundImage = null;
			this.chkOperations.Checked = true;
			this.chkOperations.CheckState = CheckState.Checked;
			this.chkOperations.Font = null;
			this.chkOperations.Name = "chkOperations";
			// 
			// chkTextures
			// 
			this.chkTextures.AccessibleDescription = null;
			this.chkTextures.AccessibleName = null;
			resources.ApplyResources(this.chkTextures, "chkTextures");
			this.chkTextures.BackgroundImage = null;
			this.chkTextures.Checked = true;
			this.chkTextures.CheckState = CheckState.Checked;
			this.chkTextures.Font = null;
			this.chkTextures.Name = "chkTextures";
			// 
			// chkBlocks
			// 
			this.chkBlocks.AccessibleDescription = null;
			this.chkBlocks.AccessibleName = null;
			resources.ApplyResources(this.chkBlocks, "chkBlocks");
			this.chkBlocks.BackgroundImage = null;
			this.chkBlocks.Font = null;
			this.chkBlocks.Name = "chkBlocks";
			// 
			// chkMonetaryUnits
			// 
			this.chkMonetaryUnits.AccessibleDescription = null;
			this.chkMonetaryUnits.AccessibleName = null;
			resources.ApplyResources(this.chkMonetaryUnits, "chkMonetaryUnits");
			this.chkMonetaryUnits.BackgroundImage = null;
			this.chkMonetaryUnits.Checked = true;
			this.chkMonetaryUnits.CheckState = CheckState.Checked;
			this.chkMonetaryUnits.Font = null;
			this.chkMonetaryUnits.Name = "chkMonetaryUnits";
			// 
			// chkMateraialsSupplier
			// 
			this.chkMateraialsSupplier.AccessibleDescription = null;
			this.chkMateraialsSupplier.AccessibleName = null;
			resources.ApplyResources(this.chkMateraialsSupplier, "chkMateraialsSupplier");
			this.chkMateraialsSupplier.BackgroundImage = null;
			this.chkMateraialsSupplier.Checked = true;
			this.chkMateraialsSupplier.CheckState = CheckState.Checked;
			this.chkMateraialsSupplier.Font = null;
			this.chkMateraialsSupplier.Name = "chkMateraialsSupplier";
			// 
			// chkVisualizationStyles
			// 
			this.chkVisualizationStyles.AccessibleDescription = null;
			this.chkVisualizationStyles.AccessibleName = null;
			resources.ApplyResources(this.chkVisualizationStyles, "chkVisualizationStyles");
			this.chkVisualizationStyles.BackgroundImage = null;
			this.chkVisualizationStyles.Checked = true;
			this.chkVisualizationStyles.CheckState = CheckState.Checked;
			this.chkVisualizationStyles.Font = null;
			this.chkVisualizationStyles.Name = "chkVisualizationStyles";
			// 
			// chkMaterials
			// 
			this.chkMaterials.AccessibleDescription = null;
			this.chkMaterials.AccessibleName = null;
			resources.ApplyResources(this.chkMaterials, "chkMaterials");
			this.chkMaterials.BackgroundImage = null;
			this.chkMaterials.Checked = true;
			this.chkMaterials.CheckState = CheckState.Checked;
			this.chkMaterials.Font = null;
			this.chkMaterials.Name = "chkMaterials";
			this.chkMaterials.CheckedChanged += new EventHandler(this.chBoxMaterials_checkedChanged);
			// 
			// chkBinding
			// 
			this.chkBinding.AccessibleDescription = null;
			this.chkBinding.AccessibleName = null;
			resources.ApplyResources(this.chkBinding, "chkBinding");
			this.chkBinding.BackgroundImage = null;
			this.chkBinding.Checked = true;
			this.chkBinding.CheckState = CheckState.Checked;
			this.chkBinding.Font = null;
			this.chkBinding.Name = "chkBinding";
			this.chkBinding.CheckedChanged += new EventHandler(this.chBoxBnd_checkedChanged);
			// 
			// butExport
			// 
			this.butExport.AccessibleDescription = null;
			this.butExport.AccessibleName = null;
			resources.ApplyResources(this.butExport, "butExport");
			this.butExport.BackgroundImage = null;
			this.butExport.Font = null;
			this.butExport.Name = "butExport";
			this.butExport.Click += new EventHandler(this.butExport_click);
			// 
			// butExit
			// 
			this.butExit.AccessibleDescription = null;
			this.butExit.AccessibleName = null;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackgroundImage = null;
			this.butExit.Font = null;
			this.butExit.Name = "butExit";
			this.butExit.Click += new EventHandler(this.butExit_click);
			// 
			// ExportDataBankForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.butExport);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.grBoxDataType);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportDataBankForm";
			this.grBoxDataType.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
