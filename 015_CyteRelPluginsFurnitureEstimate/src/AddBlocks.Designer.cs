using System.Drawing;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.Estimate.Properties;

namespace CyteRel.Plugins.Furniture.Estimate
{
	public class AddBlocks : Form
	{
		/// <summary>
		///  Designer variable.
		///  Used to store required designer information.
		/// </summary>
        private System.ComponentModel.IContainer components;
		
        internal bCAD_Controls.BreakLine breakLine1;
        internal System.Windows.Forms.Button butOK;
        internal System.Windows.Forms.Button butCancel;
        internal System.Windows.Forms.Label lblPiece;
        internal System.Windows.Forms.TextBox edtCount;
        internal System.Windows.Forms.Label lblQty;
        private Label blockName;
        private ToolTip toolTip;
        
        private int _count = EstimateSettings.Default.AddBlockCount;

        private bool m_allOK = true;

        public AddBlocks(string blockComment)
        {
            this.InitializeComponent();
            edtCount.Text = _count+"";
            blockNameEdt.Text = blockComment;
        }
		
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		///  This method is required for Windows Forms designer support.
		///  Do not change the method contents inside the source code editor. The Forms designer might
		///  not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddBlocks));
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.lblPiece = new System.Windows.Forms.Label();
            this.edtCount = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.blockName = new System.Windows.Forms.Label();
            this.blockNameEdt = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // breakLine1
            // 
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            // 
            // butOK
            // 
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Check_x32;
            this.butOK.Name = "butOK";
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.Click += new System.EventHandler(this.OnOK);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // lblPiece
            // 
            resources.ApplyResources(this.lblPiece, "lblPiece");
            this.lblPiece.Name = "lblPiece";
            // 
            // edtCount
            // 
            this.edtCount.AcceptsReturn = true;
            resources.ApplyResources(this.edtCount, "edtCount");
            this.edtCount.Name = "edtCount";
            this.edtCount.Leave += new System.EventHandler(this.edtCount_leave);
            this.edtCount.Enter += new System.EventHandler(this.edtCount_enter);
            // 
            // lblQty
            // 
            resources.ApplyResources(this.lblQty, "lblQty");
            this.lblQty.Name = "lblQty";
            // 
            // blockName
            // 
            resources.ApplyResources(this.blockName, "blockName");
            this.blockName.Name = "blockName";
            // 
            // blockNameEdt
            // 
            resources.ApplyResources(this.blockNameEdt, "blockNameEdt");
            this.blockNameEdt.Name = "blockNameEdt";
            this.blockNameEdt.ReadOnly = true;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // AddBlocks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.blockNameEdt);
            this.Controls.Add(this.blockName);
            this.Controls.Add(this.lblPiece);
            this.Controls.Add(this.edtCount);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddBlocks";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
		
        void OnOK (object sender, System.EventArgs e)
        {
            if (m_allOK)
            {
                EstimateSettings.Default.AddBlockCount = _count;
                EstimateSettings.Default.Save();
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }			
				
        void OnCancel (object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
        private void edtCount_enter (object source, System.EventArgs e)
        {
            this.edtCount.SelectAll ();
        }
        private void getCountFromEdt ()
        {
            string str = this.edtCount.Text;
            m_allOK = false;
            if (fo.FurUtil.convert (str, true))
            {
                int cnt = System.Convert.ToInt32 (str);
                if (cnt > 0)
                {
                    this._count = cnt;
                    this.edtCount.Text = this._count+"";
                    m_allOK = true;
                }
            }
        }
        private void edtCount_leave (object source, System.EventArgs e)
        {
            this.getCountFromEdt ();
            var err = string.Empty;
            if (!m_allOK)
            {
                this.ActiveControl = this.edtCount;
                this.edtCount.SelectAll ();
                err = foStrings.ID_VAL_HIGHER + '0';
            }
            errorProvider.SetError (this.edtCount, err);
            this.butOK.Enabled = string.IsNullOrEmpty(err);
        }
        public int Count {
            get { return _count; }
        }

        private System.Windows.Forms.TextBox blockNameEdt;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
