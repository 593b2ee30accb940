/*
 * A fixed-size dialog that edits seven text fields of a DataFormatINI record. Its OK and Cancel
 * buttons are bound to Enter and Esc through AcceptButton and CancelButton. setInscriptionField
 * copies a record into the text boxes and getInscriptionField builds a new record from them. A
 * caller therefore fills the form, shows it, and reads the result back after OK. Layout and
 * captions come from the form's resources.
 */
using System.ComponentModel;
using System.Windows.Forms;
using FormatINI;
using System.Reflection;

namespace CyteRel.Plugins.ESKD {
	public class SpecInscriptionForm : System.Windows.Forms.Form {
		[Obfuscation(Exclude=true)] internal Button butOK;
		[Obfuscation(Exclude=true)] internal Button butCancel;
		[Obfuscation(Exclude=true)] internal Label label1;
		[Obfuscation(Exclude=true)] internal Label label2;
		[Obfuscation(Exclude=true)] internal Label label3;
		[Obfuscation(Exclude=true)] internal Label label4;
		[Obfuscation(Exclude=true)] internal TextBox edtDevelop;
		[Obfuscation(Exclude=true)] internal TextBox edtCheck;
		[Obfuscation(Exclude=true)] internal TextBox edtNControl;
		[Obfuscation(Exclude=true)] internal TextBox edtConfirm;
		[Obfuscation(Exclude=true)] internal Label label5;
		[Obfuscation(Exclude=true)] internal Label label6;
		[Obfuscation(Exclude=true)] internal Label label7;
		[Obfuscation(Exclude=true)] internal TextBox edtDocument;
		[Obfuscation(Exclude=true)] internal TextBox edtFactory;
		[Obfuscation(Exclude=true)] internal TextBox edtProduct;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		/// <summary>
		/// InitializeComponent must run first because it creates the text boxes. Passing null then
		/// shows the values of a freshly constructed DataFormatINI.
		/// </summary>
		public SpecInscriptionForm(){
			InitializeComponent();
			setInscriptionField(null);
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			base.Dispose( disposing );
			if( disposing ) {
				if(components != null) {
                    components.Dispose();
				}
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SpecInscriptionForm));
			this.butOK = new Button();
			this.butCancel = new Button();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.edtDevelop = new TextBox();
			this.edtCheck = new TextBox();
			this.edtNControl = new TextBox();
			this.edtConfirm = new TextBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.edtDocument = new TextBox();
			this.edtFactory = new TextBox();
			this.edtProduct = new TextBox();
			this.SuspendLayout();
			// butOK
			this.butOK.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.Name = "butOK";
			// butCancel
			this.butCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Name = "butCancel";
			// label1
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// label2
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// label3
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// label4
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// edtDevelop
			this.edtDevelop.AcceptsReturn = true;
			resources.ApplyResources(this.edtDevelop, "edtDevelop");
			this.edtDevelop.Name = "edtDevelop";
			// edtCheck
			this.edtCheck.AcceptsReturn = true;
			resources.ApplyResources(this.edtCheck, "edtCheck");
			this.edtCheck.Name = "edtCheck";
			// edtNControl
			this.edtNControl.AcceptsReturn = true;
			resources.ApplyResources(this.edtNControl, "edtNControl");
			this.edtNControl.Name = "edtNControl";
			// edtConfirm
			this.edtConfirm.AcceptsReturn = true;
			resources.ApplyResources(this.edtConfirm, "edtConfirm");
			this.edtConfirm.Name = "edtConfirm";
			// label5
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// label6
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// label7
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// edtDocument
			this.edtDocument.AcceptsReturn = true;
			resources.ApplyResources(this.edtDocument, "edtDocument");
			this.edtDocument.Name = "edtDocument";
			// edtFactory
			this.edtFactory.AcceptsReturn = true;
			resources.ApplyResources(this.edtFactory, "edtFactory");
			this.edtFactory.Name = "edtFactory";
			// edtProduct
			this.edtProduct.AcceptsReturn = true;
			resources.ApplyResources(this.edtProduct, "edtProduct");
			this.edtProduct.Name = "edtProduct";
			// SpecInscriptionForm
			this.AcceptButton = this.butOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.edtProduct);
			this.Controls.Add(this.edtFactory);
			this.Controls.Add(this.edtDocument);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.edtConfirm);
			this.Controls.Add(this.edtNControl);
			this.Controls.Add(this.edtCheck);
			this.Controls.Add(this.edtDevelop);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpecInscriptionForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Builds a new object on each call, so later edits in the form don't change a record that
		/// was already returned.
		/// </summary>
		public virtual DataFormatINI getInscriptionField() {
			DataFormatINI ret = new DataFormatINI();
			ret.develop = edtDevelop.Text;
			ret.check = edtCheck.Text;
			ret.nControl = edtNControl.Text;
			ret.confirme = edtConfirm.Text;
			ret.document = edtDocument.Text;
			ret.factory = edtFactory.Text;
			ret.product = edtProduct.Text;

			return ret;
		}

		/// <summary>
		/// A null argument is replaced by a new default record before any field is read.
		/// </summary>
		public virtual void setInscriptionField(DataFormatINI data) {
			if(data == null)
				data = new DataFormatINI();

			edtDevelop.Text = data.develop;
			edtCheck.Text = data.check;
			edtNControl.Text = data.nControl;
			edtConfirm.Text = data.confirme;
			edtDocument.Text = data.document;
			edtFactory.Text = data.factory;
			edtProduct.Text = data.product;
		}
	}

}
