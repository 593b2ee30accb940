/*
 * Reads a material bank, collects its items and writes them out as textures, manufacturers,
 * appearances, physical, sheet and shape materials. The constructor leaves Start usable with the
 * bCAD4 option selected. Editing the wane box validates it into _wane and enables or disables
 * Start. OnStart reads the data for the chosen option, gathers it with CollectItems, then runs the
 * writers in a fixed order. Ready becomes usable only after every writer succeeds, and it closes
 * the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using drarebex;
using CyteRel.Works;
using galveRa;
using System.Drawing;
using MaterialConvertor.Properties;

namespace MaterialConvertor
{
    public class ConvertorForm : Form
    {
        /// <summary>
        /// Owns the tool tip and error provider, so Dispose releases them together with the form.
        /// </summary>
        private IContainer components;
        private Button btnReady;
        private Label lblConvert;
        private Button btnStart;
        private GroupBox grpBcut;
        private Label lblBcutProducer;
        private Label lblBcutMaterials;
        private RadioButton rbt_bCAD3;
        private RadioButton rbt_bCAD4;
        private ToolTip toolTip;
        private CheckBox chkFullName;
        private Label label1;
        private TextBox edtWane;
        private Label label2;
        private ErrorProvider errorProvider;
        private MaterialReader reader;
        /// <summary>
        /// Last valid wane value typed into edtWane, passed to the sheet material writer. An
        /// invalid entry leaves it unchanged but disables Start.
        /// </summary>
        private int _wane;

        //============================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        //============================================================
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConvertorForm));
            this.btnReady = new Button();
            this.lblConvert = new Label();
            this.btnStart = new Button();
            this.grpBcut = new GroupBox();
            this.lblBcutMaterials = new Label();
            this.lblBcutProducer = new Label();
            this.rbt_bCAD3 = new RadioButton();
            this.rbt_bCAD4 = new RadioButton();
            this.toolTip = new ToolTip(this.components);
            this.chkFullName = new CheckBox();
            this.label1 = new Label();
            this.edtWane = new TextBox();
            this.label2 = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            this.grpBcut.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            // 
            // btnReady
            // 
            resources.ApplyResources(this.btnReady, "btnReady");
            this.btnReady.DialogResult = DialogResult.Cancel;
            this.btnReady.Name = "btnReady";
            this.btnReady.UseVisualStyleBackColor = true;
            this.btnReady.Click += new EventHandler(this.OnOk);
            // 
            // lblConvert
            // 
            resources.ApplyResources(this.lblConvert, "lblConvert");
            this.lblConvert.Name = "lblConvert";
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.OnStart);
            // 
            // grpBcut
            // 
            resources.ApplyResources(this.grpBcut, "grpBcut");
            this.grpBcut.Controls.Add(this.lblBcutMaterials);
            this.grpBcut.Controls.Add(this.lblBcutProducer);
            this.grpBcut.Name = "grpBcut";
            this.grpBcut.TabStop = false;
            // 
            // lblBcutMaterials
            // 
            resources.ApplyResources(this.lblBcutMaterials, "lblBcutMaterials");
            this.lblBcutMaterials.Name = "lblBcutMaterials";
            // 
            // lblBcutProducer
            // 
            resources.ApplyResources(this.lblBcutProducer, "lblBcutProducer");
            this.lblBcutProducer.Name = "lblBcutProducer";
            // 
            // rbt_bCAD3
            // 
            resources.ApplyResources(this.rbt_bCAD3, "rbt_bCAD3");
            this.rbt_bCAD3.Image = Resources.bCAD_x64;
            this.rbt_bCAD3.Name = "rbt_bCAD3";
            this.rbt_bCAD3.TabStop = true;
            this.toolTip.SetToolTip(this.rbt_bCAD3, resources.GetString("rbt_bCAD3.ToolTip"));
            this.rbt_bCAD3.UseVisualStyleBackColor = true;
            // 
            // rbt_bCAD4
            // 
            resources.ApplyResources(this.rbt_bCAD4, "rbt_bCAD4");
            this.rbt_bCAD4.Image = Resources.bCAD4_x64;
            this.rbt_bCAD4.Name = "rbt_bCAD4";
            this.rbt_bCAD4.TabStop = true;
            this.toolTip.SetToolTip(this.rbt_bCAD4, resources.GetString("rbt_bCAD4.ToolTip"));
            this.rbt_bCAD4.UseVisualStyleBackColor = true;
            // 
            // chkFullName
            // 
            resources.ApplyResources(this.chkFullName, "chkFullName");
            this.chkFullName.Name = "chkFullName";
            this.toolTip.SetToolTip(this.chkFullName, resources.GetString("chkFullName.ToolTip"));
            this.chkFullName.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edtWane
            // 
            resources.ApplyResources(this.edtWane, "edtWane");
            this.edtWane.Name = "edtWane";
            this.toolTip.SetToolTip(this.edtWane, resources.GetString("edtWane.ToolTip"));
            this.edtWane.TextChanged += new EventHandler(this.edt_leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ConvertorForm
            // 
            this.AcceptButton = this.btnReady;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnReady;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtWane);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkFullName);
            this.Controls.Add(this.rbt_bCAD4);
            this.Controls.Add(this.rbt_bCAD3);
            this.Controls.Add(this.grpBcut);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblConvert);
            this.Controls.Add(this.btnReady);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConvertorForm";
            this.grpBcut.ResumeLayout(false);
            this.grpBcut.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        //============================================================
        public ConvertorForm()
        {
            InitializeComponent();
            // Ready, the output group and the convert label stay disabled until a conversion has
            // run.
            btnReady.Enabled = false;
            grpBcut.Enabled = false;
            lblConvert.Enabled = false;
            rbt_bCAD3.Checked = false;
            rbt_bCAD4.Checked = true;
        }
        //============================================================
        void OnOk(object sender, EventArgs e)
        {  
            // btnReady has DialogResult Cancel, so setting OK here in its Click handler makes the
            // dialog end with OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        //============================================================
        public static bool canConvert(string data)
        {
            // Accepts only text that DigitalParser parses to a value above zero: "5" passes, while
            // "0" or "abc" fail.
            double n= 0;
            try
            {
                n = DigitalParser.ParseInt(data);
            }
            catch (FormatException )
            { return false; }

            if (n <= 0)
                return false;

            return true;
        }
        //============================================================
        void edt_leave(object sender, EventArgs e)
        {
            TextBox input = sender as TextBox;
            if (input == null)
                return;
            string str = input.Text;

            bool is_ok = false;
            int n_value = 0;

            if(canConvert(str))
            {
                n_value = Convert.ToInt32(str);
                if (n_value >= 0)
                {
                    is_ok = true;
                    _wane = n_value;
                }
            }

            string error = string.Empty;
            if(!is_ok)
            {
                // Invalid input is selected and refocused so the user can retype it, and the error
                // provider shows the message beside the box.
                input.SelectAll();
                input.Focus();
                error = Strings.ID_ENTER_HIGHOR_EQ;
            }
            else
            {
                // Writes back the parsed number, so "007" becomes "7".
                input.Text = n_value.ToString();
            }

            this.btnStart.Enabled = is_ok;
            this.errorProvider.SetError(input, error);
        }
        //============================================================
        void OnStart(object sender, EventArgs e)
        {
            Cursor cursor_save = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            btnStart.Enabled = false;
            reader = new MaterialReader();

            if(reader == null)
                return;

            // The flag passed is whether the bCAD3 option is selected.
            TreeNodeObj[] nodes = reader.tryReadData(this.rbt_bCAD3.Checked);

            // A null result means the bank could not be read, so Start is re-enabled for another
            // try.
            if(nodes == null)
            {
                MessageBox.Show(Strings.IDS_MATERIAL_BANK, Strings.IDS_ERROR,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnStart.Enabled = true;
                this.Cursor = cursor_save;
                return;
            }

            lblConvert.Enabled = true;
            // Red marks a running stage and green a finished one.
            lblConvert.ForeColor = Color.Red;
            CollectItems current = new CollectItems();
            current.CollectAll(reader, nodes, chkFullName.Checked);

            lblConvert.ForeColor = Color.Green;
            grpBcut.Enabled = true;
            grpBcut.ForeColor = Color.Red;
            
            try
            {
                try
                { 
                   // Writers run with MemoryOnlyUpdate on, and the finally block turns it off and
                   // restores the cursor even if a writer throws.
                   Program.Context.MemoryOnlyUpdate = true;
                   WriteTextures.Write(current.textures);
                   WriteManufacturers.Write(current.producers);
                   WriteAppiarance.Write(current);
                   WritePhysicalMaterials.Write(current);
                   // Sheet materials are the only output that takes the wane value.
                   WriteSheetlMaterials.Write(current, _wane);
                   WriteShapeMaterials.Write(current);
                   grpBcut.ForeColor = Color.Green;
                   btnReady.Enabled = true;
                }
                catch(Exception exc)
                { 
                    // After a failure Ready and Start both stay disabled and the group keeps its
                    // red colour.
                    MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK);
                }
            }
            finally
            {
                Program.Context.MemoryOnlyUpdate = false;
                this.Cursor = cursor_save;
            }
        }
    }
}
