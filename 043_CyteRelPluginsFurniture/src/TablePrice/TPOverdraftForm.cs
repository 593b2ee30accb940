/*
 * Modal dialog that reads an overdraft factor as an arithmetic expression and reparses it on each
 * edit. Overdraft returns the last value of at least 1 that was accepted. Invalid input disables
 * OK and shows a message next to the text box.
 */
using System;
using System.Windows.Forms;
using drarebex.ui;
using CyteRel.Plugins.Furniture.Properties;
namespace CyteRel.Plugins.Furniture.TablePrice
{
	public class TPOverdraftForm : Form
	{
		private System.ComponentModel.IContainer components;
		private bCAD_Controls.BreakLine breakLine1;
		private Button butOK;
		private ToolTip toolTip;
		private ErrorProvider errorProvider;
		private TextBox edtOverdraft;
		internal Button butCancel;
		/// <summary>
		/// Starts at 1 so Overdraft is valid before any edit; rejected input leaves the last
		/// accepted value unchanged.
		/// </summary>
		private double _overdraft = 1;
		public TPOverdraftForm()
		{
			initForm();
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
		}
		public double Overdraft
		{
			get { 
				return _overdraft; 
			}
		}
		void OnTextChanged(object sender, EventArgs e)
		{
			string errText = string.Empty;
			string expression = edtOverdraft.Text;
			ArithmeticParser parser = new ArithmeticParser();
			double result = parser.Parse(expression);
			// For example, "1+0.5" gives 1.5 and is accepted, while "0.5" or a NaN result keeps
			// the old value.
			if(!double.IsNaN(result) && result >= 1){
				_overdraft = result;
			}else{
				errText = Strings.ID_ENTER_HIGH + " 1";
			}
			// An empty error string enables OK and clears the error mark.
			butOK.Enabled = String.IsNullOrEmpty(errText);
			errorProvider.SetError(edtOverdraft, errText);
		}
		
		void initForm()
		{
			InitializeComponent();
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TPOverdraftForm));
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.toolTip = new ToolTip(this.components);
			this.butOK = new Button();
			this.butCancel = new Button();
			this.edtOverdraft = new TextBox();
			this.errorProvider = new ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// breakLine1
			// 
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
			this.breakLine1.Font = null;
			this.errorProvider.SetIconAlignment(this.breakLine1, ((ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.DialogResult = DialogResult.OK;
			this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.butOK.Font = null;
			this.errorProvider.SetIconAlignment(this.butOK, ((ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
			this.butOK.Image = Resources.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = DialogResult.Cancel;
			this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
			this.butCancel.Font = null;
			this.errorProvider.SetIconAlignment(this.butCancel, ((ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
			this.butCancel.Image = Resources.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			// 
			// edtOverdraft
			// 
			this.edtOverdraft.AccessibleDescription = null;
			this.edtOverdraft.AccessibleName = null;
			resources.ApplyResources(this.edtOverdraft, "edtOverdraft");
			this.edtOverdraft.BackgroundImage = null;
			this.errorProvider.SetError(this.edtOverdraft, resources.GetString("edtOverdraft.Error"));
			this.edtOverdraft.Font = null;
			this.errorProvider.SetIconAlignment(this.edtOverdraft, ((ErrorIconAlignment)(resources.GetObject("edtOverdraft.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtOverdraft, ((int)(resources.GetObject("edtOverdraft.IconPadding"))));
			this.edtOverdraft.Name = "edtOverdraft";
			this.toolTip.SetToolTip(this.edtOverdraft, resources.GetString("edtOverdraft.ToolTip"));
			this.edtOverdraft.TextChanged += new EventHandler(this.OnTextChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// TPOverdraftForm
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.edtOverdraft);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.breakLine1);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TPOverdraftForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
