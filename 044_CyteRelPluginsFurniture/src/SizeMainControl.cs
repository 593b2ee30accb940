/*
 * Provides an embeddable panel for editing a compartment's height, width and depth, its name and
 * code, a snap code chosen from eight radio buttons, and its materials through two modal dialogs.
 * setParam loads a WardroabeCupe into the working fields m_h, m_w and m_d and into the text boxes;
 * edits stay in those fields until getParam writes them back. Each dimension box is parsed and
 * checked when focus leaves it, and optional maxima from setMaxValue clamp both stored and typed
 * values. OnLeave withholds the base Leave handling while a dimension is invalid or the full
 * material form reports a problem.
 */
using CyteRel.bCAD4;
using drarebex.geom;
using fo.material;

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// ToolboxItem(true) lets the Windows Forms designer offer this control in its toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class SizeMainControl: System.Windows.Forms.UserControl, IFurControl
    {
        /// <summary>
        /// Number of decimals used whenever a dimension is written back into a text box.
        /// </summary>
        private int m_prec = 1;
        /// <summary>
        /// Object being edited; stays null until setParam(wCupe) is called, and getParam needs it
        /// set.
        /// </summary>
        private WardroabeCupe m_wCupe = null;
        /// <summary>
        /// Working copies of height, width and depth; the text boxes show these values rounded to
        /// m_prec.
        /// </summary>
        private double m_h, m_w, m_d;
        /// <summary>
        /// Upper limits per dimension; zero or a negative value means no limit is applied.
        /// </summary>
        private double h_max = 0.0, w_max = 0.0, d_max = 0.0;

        /// <summary>
        /// Shows the validation message beside a dimension box that holds a bad value.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both material dialogs are created once in init and reused by every button click.
        /// </summary>
        MatControlFull_Form matForm = null;
        MatControlQuick_Form matForm_q = null;


        /// <summary>
        /// Editor context handed to both material dialogs when they are constructed.
        /// </summary>
        private bCAD4.bCADEditor _ctxt = null;

        /// <summary>
        /// initForm must run first because setLanguage writes to controls it creates, and _ctxt
        /// must be stored before init passes it to the dialogs.
        /// </summary>
        public SizeMainControl(bCAD4.bCADEditor ctxt)
        {
            initForm();
            setLanguage();
            _ctxt = ctxt;
            init();
        }

        private void setLanguage()
        {
            label7.Text = CupeMessage.MSG_MM;
            label8.Text = CupeMessage.MSG_MM;
            label9.Text = CupeMessage.MSG_MM;
            label1.Text = foStrings.ID_H;
            label2.Text = foStrings.ID_W;
            label3.Text = foStrings.ID_D;
            label4.Text = foStrings.ID_SNAP_POINT;
            label5.Text = foStrings.ID_DESIGNATION;
            label6.Text = foStrings.ID_CODE_PART;
            groupBox1.Text = foStrings.ID_WARD_MAT;
            butMat1.Text = foStrings.ID_MAT_FULL;
            butMat2.Text = foStrings.ID_MAT_QUICK;
        }

        /// <summary>
        /// Always allows leaving and reports no message; validation is done in OnLeave instead.
        /// </summary>
        public virtual bool canLeave() { return true; }

        public virtual System.String getErrorMessage() { return System.String.Empty; }


        private void init()
        {
            // Pixels of exactly RGB 192,192,192 become transparent; the cast needs the designer
            // image to be a Bitmap.
            System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)picBoxSnap.Image;
            bmp.MakeTransparent(System.Drawing.Color.FromArgb(192, 192, 192));
            picBoxSnap.Image = bmp;

            matForm = new MatControlFull_Form(_ctxt);
            matForm_q = new MatControlQuick_Form(_ctxt);
        }

        /// <summary>
        /// Clamps values already stored, then calls setPrecision to redisplay them. For example,
        /// with m_h 2500 and h_m 2400, m_h becomes 2400 and edtH shows 2400 rounded to m_prec;
        /// passing 0 leaves that dimension unlimited.
        /// </summary>
        public virtual void setMaxValue(double h_m, double w_m, double d_m) 
        {
            h_max = h_m;
            w_max = w_m;
            d_max = d_m;

            if (h_max > 0) if (m_h > h_max) m_h = h_max;
            if (w_max > 0) if (m_w > w_max) m_w = w_max;
            if (d_max > 0) if (m_d > d_max) m_d = d_max;

            setPrecision(m_prec);
        }

        /// <summary>
        /// Returns 1 to 7 for the first checked of rButS1 to rButS7, and 8 otherwise, which covers
        /// rButS8 or no button checked; rButS1 starts checked.
        /// </summary>
        public virtual byte getSnap()
        {
            byte code = 8;

            if (rButS1.Checked == true) { code = 1; }
            else if(rButS2.Checked == true) { code = 2; }
            else if(rButS3.Checked == true) { code = 3; }
            else if(rButS4.Checked == true) { code = 4; }
            else if(rButS5.Checked == true) { code = 5; }
            else if(rButS6.Checked == true) { code = 6; }
            else if(rButS7.Checked == true) { code = 7; }

            return code;
        }

        public virtual void setMatTreeNode(fo.material.MatTreeNode matTree)
        {
            matForm.setMatTreeNode(matTree);
            matForm_q.setMatTreeNode(matTree);
        }

        /// <summary>
        /// Hands the same object to both dialogs before loading its values into this panel.
        /// </summary>
        public virtual void setParam(Furniture.WardroabeCupe wCupe)
        {
            m_wCupe = wCupe;
            matForm.setParam(m_wCupe);
            matForm_q.setParam(m_wCupe);

            setParam();
        }

        public virtual void setParam()
        {
            // A null object leaves the fields and boxes as they were.
            if(m_wCupe == null)  return;

            m_h = m_wCupe.cupeH;
            m_w = m_wCupe.cupeW;
            m_d = m_wCupe.cupeD;

            edtName.Text = m_wCupe.name;
            edtCode.Text = m_wCupe.code;

            setPrecision(m_prec);

            // Only the full dialog is refreshed here; the quick one is refreshed when its button
            // is clicked.
            matForm.setParam();
        }

        /// <summary>
        /// Copies the working values back without further checks; call setParam(wCupe) with a
        /// non-null object first.
        /// </summary>
        public virtual void getParam()
        {
            m_wCupe.cupeH = m_h;
            m_wCupe.cupeW = m_w;
            m_wCupe.cupeD = m_d;
            m_wCupe.name = edtName.Text;
            m_wCupe.code = edtCode.Text;
        }


        public virtual void setPrecision(int prec)
        {
            // Negative precision is ignored, so the previous m_prec and the box texts are kept.
            if (prec < 0)  return;

            m_prec = prec;

            edtH.Text = drarebex.util.Round.round(m_h, m_prec);
            edtW.Text = drarebex.util.Round.round(m_w, m_prec);
            edtD.Text = drarebex.util.Round.round(m_d, m_prec);
        }


        private void setModalFormLocation(System.Windows.Forms.Form form)
        {
            // Walks up the Parent chain to the outermost control, then centres the form on it. For
            // example, a 800x600 top control at screen 100,50 has its centre at 500,350, so a
            // 400x300 form is placed at 300,200.
            System.Windows.Forms.Control screen = this, parent = this;
            while ((parent = parent.Parent) != null) screen = parent;

            System.Drawing.Point pt = screen.PointToScreen(new System.Drawing.Point(screen.Width / 2, screen.Height / 2));
            pt.X -= form.Width / 2;
            pt.Y -= form.Height / 2;
            
            form.Location = pt;
        }

        /// <summary>
        /// Evaluates the box text; NaN, zero or a negative result sets the error message and
        /// returns false. A positive result is clamped to the matching maximum, stored in the
        /// matching field if it differs, and written back rounded, clearing the error. For example,
        /// 2600 typed in edtH with h_max 2400 stores and shows 2400.
        /// </summary>
        private bool edtDoubleLeave(object source)
        {
            System.Windows.Forms.TextBox edt = source as System.Windows.Forms.TextBox;
            if (edt == null)  return false;

            string strVal = edt.Text;
            drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
            double val = parser.Parse(strVal);

            if (double.IsNaN(val) == false && val > 0)
            {
                // When the value equals the stored one, nothing is clamped or stored, but the text
                // is still rewritten rounded.
                if (edt == edtH && m_h != val) 
                { 
                    if(h_max > 0 && val > h_max) val = h_max; 
                    m_h = val; 
                }

                else if (edt == edtW && m_w != val) 
                { 
                    if(w_max > 0 && val > w_max) val = w_max; 
                    m_w = val; 
                }

                else if (edt == edtD && m_d != val) 
                { 
                    if(d_max > 0 && val > d_max) val = d_max; 
                    m_d = val; 
                }

                edt.Text = drarebex.util.Round.round(val, m_prec); 
            }
            else
            {
                errorProvider.SetError(edt, CupeMessage.MSG_ENTER_HIGH + drarebex.util.Round.round(0.0, m_prec) + '.');
                return false;
            }

            errorProvider.SetError(edt, string.Empty);
            return true;
        }

        /// <summary>
        /// Leave handler of the three dimension boxes; the result is only used by OnLeave.
        /// </summary>
        private void edtDouble_leave(object source, System.EventArgs e)
        {
            edtDoubleLeave(source);
        }

        /// <summary>
        /// If the active dimension box fails, focus returns to this panel and base.OnLeave is
        /// skipped. Otherwise, if the full material dialog reports a problem, butMat2 is recoloured
        /// instead, also skipping base.OnLeave; edtName and edtCode hold free text and are not
        /// checked.
        /// </summary>
        protected override void OnLeave(System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.ActiveControl;
            bool bLeave = false;
            if (ctrl is System.Windows.Forms.TextBox)
            {
                System.Windows.Forms.TextBox edt = (System.Windows.Forms.TextBox)ctrl;
                if (edt != edtName && edt != edtCode && edtDoubleLeave(edt) == false)
                {
                    this.Focus();
                    bLeave = true;
                }
            }
            if(!bLeave && matForm.allOK() == false)
            {
                butMat2.BackColor = System.Drawing.Color.Magenta;
                butMat2.ForeColor = System.Drawing.Color.Orange;
                butMat2.Update();

            }
            else
                base.OnLeave(e);
        }

        private void butMat1_click(object source, System.EventArgs e)
        { 
            // Refreshes the dialog from the shared data before showing it modally.
            matForm.setParam();
            setModalFormLocation(matForm);
            matForm.ShowDialog();
        }

        private void butMat2_click(object source, System.EventArgs e)
        {
            matForm_q.setParam();
            setModalFormLocation(matForm_q);
            matForm_q.ShowDialog();
            // Reads back the quick dialog's values, then reloads the full dialog so both show the
            // same state.
            matForm_q.getParam();

            matForm.setParam();
        }

        /// <summary>
        /// Enter handler for all five text boxes, so typing replaces the whole value.
        /// </summary>
        private void edit_enter(object source, System.EventArgs e)
        {
            System.Windows.Forms.TextBox edt = source as System.Windows.Forms.TextBox;
            if (edt != null) edt.SelectAll();
        }

        #region Windows Form Designer generated code

        private void initForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            System.Resources.ResourceManager res=new System.Resources.ResourceManager(this.GetType());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SizeMainControl));
            this.edtH = new System.Windows.Forms.TextBox();
            this.edtW = new System.Windows.Forms.TextBox();
            this.edtD = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rButS6 = new System.Windows.Forms.RadioButton();
            this.rButS7 = new System.Windows.Forms.RadioButton();
            this.rButS2 = new System.Windows.Forms.RadioButton();
            this.rButS3 = new System.Windows.Forms.RadioButton();
            this.rButS5 = new System.Windows.Forms.RadioButton();
            this.rButS8 = new System.Windows.Forms.RadioButton();
            this.rButS4 = new System.Windows.Forms.RadioButton();
            this.rButS1 = new System.Windows.Forms.RadioButton();
            this.picBoxSnap = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butMat2 = new System.Windows.Forms.Button();
            this.butMat1 = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSnap)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // edtH
            // 
            this.edtH.AcceptsReturn = true;
            this.edtH.AccessibleDescription = null;
            this.edtH.AccessibleName = null;
            resources.ApplyResources(this.edtH, "edtH");
            this.edtH.BackgroundImage = null;
            this.errorProvider.SetError(this.edtH, resources.GetString("edtH.Error"));
            this.edtH.Font = null;
            this.errorProvider.SetIconAlignment(this.edtH, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtH.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtH, ((int)(resources.GetObject("edtH.IconPadding"))));
            this.edtH.Name = "edtH";
            this.edtH.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtH.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtW
            // 
            this.edtW.AcceptsReturn = true;
            this.edtW.AccessibleDescription = null;
            this.edtW.AccessibleName = null;
            resources.ApplyResources(this.edtW, "edtW");
            this.edtW.BackgroundImage = null;
            this.errorProvider.SetError(this.edtW, resources.GetString("edtW.Error"));
            this.edtW.Font = null;
            this.errorProvider.SetIconAlignment(this.edtW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtW.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtW, ((int)(resources.GetObject("edtW.IconPadding"))));
            this.edtW.Name = "edtW";
            this.edtW.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtW.Enter += new System.EventHandler(this.edit_enter);
            // 
            // edtD
            // 
            this.edtD.AcceptsReturn = true;
            this.edtD.AccessibleDescription = null;
            this.edtD.AccessibleName = null;
            resources.ApplyResources(this.edtD, "edtD");
            this.edtD.BackgroundImage = null;
            this.errorProvider.SetError(this.edtD, resources.GetString("edtD.Error"));
            this.edtD.Font = null;
            this.errorProvider.SetIconAlignment(this.edtD, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtD.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtD, ((int)(resources.GetObject("edtD.IconPadding"))));
            this.edtD.Name = "edtD";
            this.edtD.Leave += new System.EventHandler(this.edtDouble_leave);
            this.edtD.Enter += new System.EventHandler(this.edit_enter);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.rButS6);
            this.panel1.Controls.Add(this.rButS7);
            this.panel1.Controls.Add(this.rButS2);
            this.panel1.Controls.Add(this.rButS3);
            this.panel1.Controls.Add(this.rButS5);
            this.panel1.Controls.Add(this.rButS8);
            this.panel1.Controls.Add(this.rButS4);
            this.panel1.Controls.Add(this.rButS1);
            this.panel1.Controls.Add(this.picBoxSnap);
            this.errorProvider.SetError(this.panel1, resources.GetString("panel1.Error"));
            this.panel1.Font = null;
            this.errorProvider.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
            this.panel1.Name = "panel1";
            // 
            // rButS6
            // 
            this.rButS6.AccessibleDescription = null;
            this.rButS6.AccessibleName = null;
            resources.ApplyResources(this.rButS6, "rButS6");
            this.rButS6.BackgroundImage = null;
            this.errorProvider.SetError(this.rButS6, resources.GetString("rButS6.Error"));
            this.rButS6.Font = null;
            this.errorProvider.SetIconAlignment(this.rButS6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButS6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButS6, ((int)(resources.GetObject("rButS6.IconPadding"))));
            this.rButS6.Name = "rButS6";
            // 
            // rButS7
            // 
            this.rButS7.AccessibleDescription = null;
            this.rButS7.AccessibleName = null;
            resources.ApplyResources(this.rButS7, "rButS7");
            this.rButS7.BackgroundImage = null;
            this.errorProvider.SetError(this.rButS7, resources.GetString("rButS7.Error"));
            this.rButS7.Font = null;
            this.errorProvider.SetIconAlignment(this.rButS7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButS7.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButS7, ((int)(resources.GetObject("rButS7.IconPadding"))));
            this.rButS7.Name = "rButS7";
            // 
            // rButS2
            // 
            this.rButS2.AccessibleDescription = null;
            this.rButS2.AccessibleName = null;
            resources.ApplyResources(this.rButS2, "rButS2");
            this.rButS2.BackgroundImage = null;
            this.errorProvider.SetError(this.rButS2, resources.GetString("rButS2.Error"));
            this.rButS2.Font = null;
            this.errorProvider.SetIconAlignment(this.rButS2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButS2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButS2, ((int)(resources.GetObject("rButS2.IconPadding"))));
            this.rButS2.Name = "rButS2";
            // 
            // rButS3
            // 
            this.rButS3.AccessibleDescription = null;
            this.rButS3.AccessibleName = null;
            resources.ApplyResources(this.rButS3, "rButS3");
            this.rButS3.BackgroundImage = null;
            this.errorProvider.SetError(this.rButS3, resources.GetString("rButS3.Error"));
            this.rButS3.Font = null;
            this.errorProvider.SetIconAlignment(this.rButS3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButS3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButS3, ((int)(resources.GetObject("rButS3.IconPadding"))));
            this.rButS3.Name = "rButS3";
            // 
            // rButS5
            // 
            this.rButS5.AccessibleDescription = null;
            this.rButS5.AccessibleName = null;
            resources.ApplyResources(this.rButS5, "rButS5");
            this.rButS5.BackgroundImage = null;
            this.errorProvider.SetError(this.rButS5, resources.GetString("rButS5.Error"));
            this.rButS5.Font = null;
            this.errorProvider.SetIconAlignment(this.rButS5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButS5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButS5, ((int)(resources.GetObject("rButS5.IconPadding"))));
            this.rButS5.Name = "rButS5";
            // 
            // rButS8
            // 
            this.rButS8.AccessibleDescription = null;
            this.rButS8.AccessibleName = null;
            resources.ApplyResources(this.rButS8, "rButS8");
            this.rButS8.BackgroundImage = null;
            this.errorProvider.SetError(this.rButS8, resources.GetString("rButS8.Error"));
            this.rButS8.Font = null;
            this.errorProvider.SetIconAlignment(this.rButS8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButS8.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButS8, ((int)(resources.GetObject("rButS8.IconPadding"))));
            this.rButS8.Name = "rButS8";
            // 
            // rButS4
            // 
            this.rButS4.AccessibleDescription = null;
            this.rButS4.AccessibleName = null;
            resources.ApplyResources(this.rButS4, "rButS4");
            this.rButS4.BackgroundImage = null;
            this.errorProvider.SetError(this.rButS4, resources.GetString("rButS4.Error"));
            this.rButS4.Font = null;
            this.errorProvider.SetIconAlignment(this.rButS4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButS4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButS4, ((int)(resources.GetObject("rButS4.IconPadding"))));
            this.rButS4.Name = "rButS4";
            // 
            // rButS1
            // 
            this.rButS1.AccessibleDescription = null;
            this.rButS1.AccessibleName = null;
            resources.ApplyResources(this.rButS1, "rButS1");
            this.rButS1.BackgroundImage = null;
            this.rButS1.Checked = true;
            this.errorProvider.SetError(this.rButS1, resources.GetString("rButS1.Error"));
            this.rButS1.Font = null;
            this.errorProvider.SetIconAlignment(this.rButS1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rButS1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rButS1, ((int)(resources.GetObject("rButS1.IconPadding"))));
            this.rButS1.Name = "rButS1";
            this.rButS1.TabStop = true;
            // 
            // picBoxSnap
            // 
            this.picBoxSnap.AccessibleDescription = null;
            this.picBoxSnap.AccessibleName = null;
            resources.ApplyResources(this.picBoxSnap, "picBoxSnap");
            this.picBoxSnap.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxSnap.BackgroundImage = null;
            this.errorProvider.SetError(this.picBoxSnap, resources.GetString("picBoxSnap.Error"));
            this.picBoxSnap.Font = null;
            this.errorProvider.SetIconAlignment(this.picBoxSnap, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxSnap.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.picBoxSnap, ((int)(resources.GetObject("picBoxSnap.IconPadding"))));
            this.picBoxSnap.Image = global::wardrobe_cupe.Properties.Resources.Snap;
            this.picBoxSnap.ImageLocation = null;
            this.picBoxSnap.Name = "picBoxSnap";
            this.picBoxSnap.TabStop = false;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.Font = null;
            this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.Font = null;
            this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // edtName
            // 
            this.edtName.AcceptsReturn = true;
            this.edtName.AccessibleDescription = null;
            this.edtName.AccessibleName = null;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.BackgroundImage = null;
            this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
            this.edtName.Font = null;
            this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
            this.edtName.Name = "edtName";
            this.edtName.Enter += new System.EventHandler(this.edit_enter);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
            this.label5.Font = null;
            this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            // 
            // edtCode
            // 
            this.edtCode.AcceptsReturn = true;
            this.edtCode.AccessibleDescription = null;
            this.edtCode.AccessibleName = null;
            resources.ApplyResources(this.edtCode, "edtCode");
            this.edtCode.BackgroundImage = null;
            this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
            this.edtCode.Font = null;
            this.errorProvider.SetIconAlignment(this.edtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtCode, ((int)(resources.GetObject("edtCode.IconPadding"))));
            this.edtCode.Name = "edtCode";
            this.edtCode.Enter += new System.EventHandler(this.edit_enter);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.errorProvider.SetError(this.label6, resources.GetString("label6.Error"));
            this.label6.Font = null;
            this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.errorProvider.SetError(this.label7, resources.GetString("label7.Error"));
            this.label7.Font = null;
            this.errorProvider.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.errorProvider.SetError(this.label8, resources.GetString("label8.Error"));
            this.label8.Font = null;
            this.errorProvider.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.errorProvider.SetError(this.label9, resources.GetString("label9.Error"));
            this.label9.Font = null;
            this.errorProvider.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
            this.label9.Name = "label9";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.butMat2);
            this.groupBox1.Controls.Add(this.butMat1);
            this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // butMat2
            // 
            this.butMat2.AccessibleDescription = null;
            this.butMat2.AccessibleName = null;
            resources.ApplyResources(this.butMat2, "butMat2");
            this.butMat2.BackgroundImage = null;
            this.errorProvider.SetError(this.butMat2, resources.GetString("butMat2.Error"));
            this.butMat2.Font = null;
            this.errorProvider.SetIconAlignment(this.butMat2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMat2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butMat2, ((int)(resources.GetObject("butMat2.IconPadding"))));
            this.butMat2.Name = "butMat2";
            this.butMat2.Click += new System.EventHandler(this.butMat2_click);
            // 
            // butMat1
            // 
            this.butMat1.AccessibleDescription = null;
            this.butMat1.AccessibleName = null;
            resources.ApplyResources(this.butMat1, "butMat1");
            this.butMat1.BackgroundImage = null;
            this.errorProvider.SetError(this.butMat1, resources.GetString("butMat1.Error"));
            this.butMat1.Font = null;
            this.errorProvider.SetIconAlignment(this.butMat1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMat1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butMat1, ((int)(resources.GetObject("butMat1.IconPadding"))));
            this.butMat1.Name = "butMat1";
            this.butMat1.Click += new System.EventHandler(this.butMat1_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = null;
            this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
            this.pictureBox1.Font = null;
            this.errorProvider.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // SizeMainControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.edtCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.edtD);
            this.Controls.Add(this.edtW);
            this.Controls.Add(this.edtH);
            this.Controls.Add(this.pictureBox1);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "SizeMainControl";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSnap)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

		/// <summary>
		/// Child controls created in InitializeComponent; only edtH, edtW and edtD have the
		/// edtDouble_leave handler, while edtName and edtCode have only edit_enter.
		/// </summary>
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.PictureBox pictureBox1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtH;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtW;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtD;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Panel panel1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButS1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButS4;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButS8;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButS5;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButS3;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButS2;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButS7;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.RadioButton rButS6;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.PictureBox picBoxSnap;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label4;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label2;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label3;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtName;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label5;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.TextBox edtCode;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label6;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label7;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label8;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Label label9;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.GroupBox groupBox1;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butMat2;
		[global::System.Reflection.Obfuscation(Exclude=true)]
		internal System.Windows.Forms.Button butMat1;

        #endregion Component Designer generated code
    }
}
