namespace bCutter
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    partial class AboutBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.PictureBox pictureBox1;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnClose;
        [System.Reflection.Obfuscation(Exclude = true)]
        public System.Windows.Forms.LinkLabel linkCyteRel;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label label1;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label label2;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label labelDemo;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label txtVersion;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.linkCyteRel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDemo = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::bCutter.Properties.Resources.cut;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.OnClose);
            // 
            // linkCyteRel
            // 
            resources.ApplyResources(this.linkCyteRel, "linkCyteRel");
            this.linkCyteRel.Name = "linkCyteRel";
            this.linkCyteRel.TabStop = true;
            this.linkCyteRel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCyteRel_LinkClicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelDemo
            // 
            resources.ApplyResources(this.labelDemo, "labelDemo");
            this.labelDemo.Name = "labelDemo";
            // 
            // txtVersion
            // 
            resources.ApplyResources(this.txtVersion, "txtVersion");
            this.txtVersion.Name = "txtVersion";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.labelDemo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkCyteRel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
