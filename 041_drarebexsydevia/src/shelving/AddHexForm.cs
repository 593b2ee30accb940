/*
 * A fixed-size dialog asking whether a new section goes at the start or the end; OK and Cancel
 * close it through their DialogResult values, and the caller then reads the choice with
 * getAddStartSection.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace drarebex.sydevia.shelving
{
	public class AddHexForm : System.Windows.Forms.Form
	{
		// Required designer variable.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Both radio buttons sit directly on the form, so checking one unchecks the other.
		/// </summary>
		internal System.Windows.Forms.RadioButton rButBeg;
		internal System.Windows.Forms.RadioButton rButEnd;
		internal bCAD_Controls.BreakLine breakLine1;
		internal System.Windows.Forms.Button butOK;
		private System.Windows.Forms.ToolTip toolTip;
		internal System.Windows.Forms.Button butCancel;

		public AddHexForm()
		{
			initForm();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// True unless the end option was picked, since the start button is checked by default;
		/// closing with Cancel does not change the value.
		/// </summary>
		public virtual bool getAddStartSection() {
			return this.rButBeg.Checked;
		}

		private void initForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.rButBeg = new System.Windows.Forms.RadioButton();
            this.rButEnd = new System.Windows.Forms.RadioButton();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // rButBeg
            // 
            this.rButBeg.Checked = true;
            this.rButBeg.Location = new System.Drawing.Point(8, 8);
            this.rButBeg.Name = "rButBeg";
            this.rButBeg.Size = new System.Drawing.Size(168, 23);
            this.rButBeg.TabIndex = 0;
            this.rButBeg.TabStop = true;
            this.rButBeg.Text = "Добавить в начало стелажа";
            // 
            // rButEnd
            // 
            this.rButEnd.Location = new System.Drawing.Point(8, 32);
            this.rButEnd.Name = "rButEnd";
            this.rButEnd.Size = new System.Drawing.Size(168, 23);
            this.rButEnd.TabIndex = 1;
            this.rButEnd.Text = "Добавить в конец стелажа";
            // 
            // breakLine1
            // 
            this.breakLine1.Location = new System.Drawing.Point(8, 56);
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.Size = new System.Drawing.Size(155, 8);
            this.breakLine1.TabIndex = 2;
            this.breakLine1.TabStop = false;
            this.breakLine1.Text = "breakLine1";
            // 
            // butOK
            // 
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Image = global::SydeVia.Properties.Resources.Check_x32;
            this.butOK.Location = new System.Drawing.Point(8, 63);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(40, 40);
            this.butOK.TabIndex = 3;
            this.toolTip.SetToolTip(this.butOK, "ОК");
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::SydeVia.Properties.Resources.LogOut_x32;
            this.butCancel.Location = new System.Drawing.Point(120, 63);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(40, 40);
            this.butCancel.TabIndex = 4;
            this.toolTip.SetToolTip(this.butCancel, "Отмена");
            // 
            // AddHexForm
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(172, 109);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.rButEnd);
            this.Controls.Add(this.rButBeg);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddHexForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Добавить секцию";
            this.ResumeLayout(false);

        }

		#endregion
	}
}
