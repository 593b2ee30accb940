/*
 * Provides a fixed-size dialog for editing four non-negative values, V, H, S and T, plus a
 * thickness that caps T. The constructor builds the controls, applies localized captions, zeroes
 * the values and calls setPrecision(3), which fills the text boxes. A caller then loads values
 * through setValues(v, h, s, t, thickness) and reads them back through the V, H, S, T and
 * Thickness properties. Each text box is parsed and checked in edt_leave, and butOK_click closes
 * the dialog only if the latest check passed. The thickness is not typed in: its button asks the
 * parent DoorControl for a value.
 */
using Color = System.Drawing.Color;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using drarebex.util;
using drarebex.ui;
using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture
{
	public class MirrorForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Current values; the text boxes only show them, and they change only through setValues or
		/// a valid edt_leave.
		/// </summary>
		private double v = 0;
		private double h = 0;
		private double s = 0;
		private double t = 0;
        private ErrorProvider errorProvider;
        private System.Windows.Forms.Button btnThickness;

		/// <summary>
		/// Decimal places passed to Round when displaying and storing values.
		/// </summary>
		private int precision = 1;
        /// <summary>
        /// Upper limit for T in edt_leave, shown as the thickness button's caption.
        /// </summary>
        private double _thickness = 5.0;

        private DoorControl _parent = null;

        #region Members
        /// <summary>
        /// Result of the most recent edt_leave check only, not of every box; butOK_click reads it.
        /// </summary>
        private bool allOK = true;
        private System.ComponentModel.IContainer components;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.PictureBox pictureBox1;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal bCAD_Controls.BreakLine breakLine1;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.TextBox edtV;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.Label label1;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.TextBox edtH;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.TextBox edtS;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.TextBox edtT;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.Label label2;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.Label label3;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.Label label4;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.Button butOK;
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.Button butCancel;
        #endregion
        [System.Reflection.Obfuscation(Exclude = true)] 
			internal System.Windows.Forms.Label label5;

		public MirrorForm(DoorControl parent)
		{
			// Controls must exist before setLanguage and setPrecision write into them.
			initForm();
			setLanguage();

			h = v = s = t = 0;
            _thickness = 5.0;

            _parent = parent;

			// Also fills every text box, since setPrecision ends in setValues.
			setPrecision(3);
		}
		protected override void Dispose( bool disposing )
		{
			// The base form is disposed before the component container is released.
			base.Dispose( disposing );
			//Clean up any resources being used.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
		}

		private void initForm()
		{
			InitializeComponent();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(this.GetType());
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.edtV = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.edtH = new System.Windows.Forms.TextBox();
			this.edtS = new System.Windows.Forms.TextBox();
			this.edtT = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnThickness = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::wardrobe_cupe.Properties.Resources.Mirror_P;
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 128);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Text = "pictureBox1";
			// 
			// breakLine1
			// 
			this.breakLine1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.breakLine1.Location = new System.Drawing.Point(8, 174);
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.Size = new System.Drawing.Size(176, 8);
			this.breakLine1.TabIndex = 2;
			this.breakLine1.TabStop = false;
			this.breakLine1.Text = "breakLine1";
			// 
			// edtV
			// 
			this.edtV.AcceptsReturn = true;
			this.edtV.Location = new System.Drawing.Point(120, 16);
			this.edtV.MaxLength = 0;
			this.edtV.Name = "edtV";
			this.edtV.Size = new System.Drawing.Size(64, 21);
			this.edtV.TabIndex = 5;
			this.edtV.Text = "edtV";
			this.edtV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtV.Leave += new System.EventHandler(this.edt_leave);
			this.edtV.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.label1.Location = new System.Drawing.Point(88, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(24, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "V=";
			// 
			// edtH
			// 
			this.edtH.AcceptsReturn = true;
			this.edtH.Location = new System.Drawing.Point(120, 48);
			this.edtH.MaxLength = 0;
			this.edtH.Name = "edtH";
			this.edtH.Size = new System.Drawing.Size(64, 21);
			this.edtH.TabIndex = 7;
			this.edtH.Text = "edtH";
			this.edtH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtH.Leave += new System.EventHandler(this.edt_leave);
			this.edtH.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtS
			// 
			this.edtS.AcceptsReturn = true;
			this.edtS.Location = new System.Drawing.Point(120, 80);
			this.edtS.MaxLength = 0;
			this.edtS.Name = "edtS";
			this.edtS.Size = new System.Drawing.Size(64, 21);
			this.edtS.TabIndex = 9;
			this.edtS.Text = "edtS";
			this.edtS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtS.Leave += new System.EventHandler(this.edt_leave);
			this.edtS.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtT
			// 
			this.edtT.AcceptsReturn = true;
			this.edtT.Location = new System.Drawing.Point(120, 112);
			this.edtT.MaxLength = 0;
			this.edtT.Name = "edtT";
			this.edtT.Size = new System.Drawing.Size(64, 21);
			this.edtT.TabIndex = 12;
			this.edtT.Text = "edtT";
			this.edtT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edtT.Leave += new System.EventHandler(this.edt_leave);
			this.edtT.Enter += new System.EventHandler(this.edit_enter);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.label2.Location = new System.Drawing.Point(88, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(24, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "H=";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.label3.Location = new System.Drawing.Point(88, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 20);
			this.label3.TabIndex = 8;
			this.label3.Text = "S=";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.label4.Location = new System.Drawing.Point(88, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 20);
			this.label4.TabIndex = 10;
			this.label4.Text = "T=";
			// 
			// butOK
			// 
			this.butOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOK.Location = new System.Drawing.Point(20, 186);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(75, 23);
			this.butOK.TabIndex = 0;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butCancel
			// 
			this.butCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCancel.Location = new System.Drawing.Point(100, 186);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(75, 23);
			this.butCancel.TabIndex = 1;
			this.butCancel.Text = "Отмена";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 152);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 13;
			this.label5.Text = "Толщина зеркала";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// btnThickness
			// 
			this.btnThickness.Location = new System.Drawing.Point(120, 146);
			this.btnThickness.Name = "btnThickness";
			this.btnThickness.Size = new System.Drawing.Size(64, 23);
			this.btnThickness.TabIndex = 14;
			this.btnThickness.UseVisualStyleBackColor = true;
			this.btnThickness.Click += new System.EventHandler(this.OnBtnThickness);
			// 
			// MirrorForm
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(192, 215);
			this.Controls.Add(this.btnThickness);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.edtT);
			this.Controls.Add(this.edtS);
			this.Controls.Add(this.edtH);
			this.Controls.Add(this.edtV);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MirrorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Параметры зеркала";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void setLanguage()
		{
			this.Text = foStrings.ID_MIRROR_CAP;
			label5.Text	= foStrings.ID_MIRROR_THICK;

			butOK.Text	= foStrings.ID_OK;
			butCancel.Text = foStrings.ID_CANCEL;
		}

		private void setValues()
		{
			edtV.Text	= Round.round(v, precision);
			edtH.Text	= Round.round(h, precision);
			edtS.Text	= Round.round(s, precision);
			edtT.Text	= Round.round(t, precision);
			btnThickness.Text	= Round.round(_thickness, precision);
		}
		/// <summary>
		/// Negative precision is ignored, so the earlier precision and displayed text stay
		/// unchanged.
		/// </summary>
		public virtual void setPrecision(int prec)
		{
			if(prec < 0)
				return;

			precision = prec;
			setValues();
		}
		public virtual void setValues(double v, double h, double s, double t, double thickness)
		{
			this.v	= v;
			this.h	= h;
			this.s	= s;
			this.t	= t;
            _thickness = thickness;
			setValues();
		}

        public double V {
			get { return v; }
		}
        public double H
		{
			get { return h; }
		}
        public double S
		{
			get { return s; }
		}
        public double T
		{
			get { return t; }
		}
        public double Thickness
        {
            get { return _thickness; }
        }

		/// <summary>
		/// Runs when any of the four boxes loses focus: it parses the text as an arithmetic
		/// expression, rounds it and stores it in the field that belongs to that box.
		/// </summary>
		private void edt_leave(object source, EventArgs e)
		{
			TextBox edit = source as TextBox;
			if(edit == null)
				return;

            allOK = true;
			string num = edit.Text;

			ArithmeticParser parser = new ArithmeticParser();
			double res = parser.Parse(num);

			// NaN from the parser means the text could not be evaluated.
			if(double.IsNaN(res) == false)
			{
				res = Round.roundDouble(res, this.precision);
                // A negative result is rejected, and neither the field nor the box text changes.
                if (res < 0) allOK = false;
				else if(edit == edtV)
					this.v = res;
				else if(edit == edtH)
					this.h = res;
				else if(edit == edtS)
					this.s = res;
				else if(edit == edtT) {
                    // T is clamped to the thickness; with thickness 5, entering 7 stores and shows
                    // 5.
                    if (res > _thickness) res = _thickness;
					this.t = res;
				}

				// On success the box shows the rounded value, so typing "2*1.5" is replaced by 3
				// in the current format.
				if(allOK)
					edit.Text = Round.round(res, this.precision);
			}
			else
			{
				allOK = false;
			}

			String msg = String.Empty;
			if(allOK == false)
			{
				// Focus stays on the bad box so the user must correct it; an empty message clears
				// the error icon on success.
				edit.SelectAll();
				edit.Focus();
                msg = CupeMessage.MSG_ENTER_HIGH + CupeMessage.MSG_OR_EQUAL + Round.round(0, precision);
			}

			errorProvider.SetError(edit, msg);
		}
		
		private void butOK_click(object source, System.EventArgs e)
		{
			// Moving focus here raises Leave on the box being edited, so edt_leave updates allOK
			// before it is read.
			butOK.Focus();

			if(allOK == false)
				return;
	
			DialogResult = DialogResult.OK;
		}

		private void edit_enter(object source, System.EventArgs e)
		{
			TextBox edit = source as TextBox;
			if(edit != null)
				edit.SelectAll();
		}

        private void OnBtnThickness(object sender, EventArgs e)
        {
			// The 10 is passed unchanged to the parent, and the returned value replaces the
			// thickness without re-clamping T.
			_thickness = _parent.OnMaterialButton(10);
            setValues();
        }

	}
}
