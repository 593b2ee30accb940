namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    partial class SurfaceForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ToleranceEdit = new System.Windows.Forms.TextBox();
            this.LTolerance = new System.Windows.Forms.Label();
            this.txtGenerating = new System.Windows.Forms.Label();
            this.LODim = new System.Windows.Forms.Label();
            this.grpMesh = new System.Windows.Forms.GroupBox();
            this.udDirectingDim = new System.Windows.Forms.NumericUpDown();
            this.udGeneratingDim = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.udDirectingVis = new System.Windows.Forms.NumericUpDown();
            this.udGeneratingVis = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtType = new System.Windows.Forms.Label();
            this.grpTolerance = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpMesh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDirectingDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udGeneratingDim)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDirectingVis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udGeneratingVis)).BeginInit();
            this.grpTolerance.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToleranceEdit
            // 
            this.ToleranceEdit.AcceptsReturn = true;
            this.ToleranceEdit.Location = new System.Drawing.Point(136, 20);
            this.ToleranceEdit.MaxLength = 0;
            this.ToleranceEdit.Name = "ToleranceEdit";
            this.ToleranceEdit.Size = new System.Drawing.Size(26, 21);
            this.ToleranceEdit.TabIndex = 1;
            this.ToleranceEdit.Text = "1";
            // 
            // LTolerance
            // 
            this.LTolerance.Location = new System.Drawing.Point(6, 23);
            this.LTolerance.Name = "LTolerance";
            this.LTolerance.Size = new System.Drawing.Size(124, 16);
            this.LTolerance.TabIndex = 0;
            this.LTolerance.Text = "Точность определения";
            // 
            // txtGenerating
            // 
            this.txtGenerating.AutoSize = true;
            this.txtGenerating.Location = new System.Drawing.Point(6, 45);
            this.txtGenerating.Margin = new System.Windows.Forms.Padding(3);
            this.txtGenerating.Name = "txtGenerating";
            this.txtGenerating.Size = new System.Drawing.Size(119, 13);
            this.txtGenerating.TabIndex = 2;
            this.txtGenerating.Text = "Вдоль направляющих";
            // 
            // LODim
            // 
            this.LODim.AutoSize = true;
            this.LODim.Location = new System.Drawing.Point(6, 19);
            this.LODim.Margin = new System.Windows.Forms.Padding(3);
            this.LODim.Name = "LODim";
            this.LODim.Size = new System.Drawing.Size(82, 13);
            this.LODim.TabIndex = 0;
            this.LODim.Text = "Вдоль сечения";
            // 
            // grpMesh
            // 
            this.grpMesh.Controls.Add(this.udDirectingDim);
            this.grpMesh.Controls.Add(this.udGeneratingDim);
            this.grpMesh.Controls.Add(this.LODim);
            this.grpMesh.Controls.Add(this.txtGenerating);
            this.grpMesh.Location = new System.Drawing.Point(12, 12);
            this.grpMesh.Name = "grpMesh";
            this.grpMesh.Size = new System.Drawing.Size(195, 76);
            this.grpMesh.TabIndex = 0;
            this.grpMesh.TabStop = false;
            this.grpMesh.Text = "Размерность поверхности";
            // 
            // udDirectingDim
            // 
            this.udDirectingDim.Location = new System.Drawing.Point(129, 43);
            this.udDirectingDim.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.udDirectingDim.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udDirectingDim.Name = "udDirectingDim";
            this.udDirectingDim.Size = new System.Drawing.Size(51, 21);
            this.udDirectingDim.TabIndex = 3;
            this.udDirectingDim.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // udGeneratingDim
            // 
            this.udGeneratingDim.Location = new System.Drawing.Point(129, 17);
            this.udGeneratingDim.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.udGeneratingDim.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.udGeneratingDim.Name = "udGeneratingDim";
            this.udGeneratingDim.Size = new System.Drawing.Size(51, 21);
            this.udGeneratingDim.TabIndex = 1;
            this.udGeneratingDim.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.udDirectingVis);
            this.groupBox1.Controls.Add(this.udGeneratingVis);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(214, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(195, 76);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Видимость рёбер поверхности";
            // 
            // udDirectingVis
            // 
            this.udDirectingVis.Location = new System.Drawing.Point(133, 43);
            this.udDirectingVis.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.udDirectingVis.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udDirectingVis.Name = "udDirectingVis";
            this.udDirectingVis.Size = new System.Drawing.Size(38, 21);
            this.udDirectingVis.TabIndex = 3;
            this.udDirectingVis.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // udGeneratingVis
            // 
            this.udGeneratingVis.Location = new System.Drawing.Point(133, 17);
            this.udGeneratingVis.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.udGeneratingVis.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udGeneratingVis.Name = "udGeneratingVis";
            this.udGeneratingVis.Size = new System.Drawing.Size(38, 21);
            this.udGeneratingVis.TabIndex = 1;
            this.udGeneratingVis.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Вдоль сечения";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 45);
            this.label2.Margin = new System.Windows.Forms.Padding(3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Вдоль направляющих";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(335, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(254, 158);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // cmbType
            // 
            this.cmbType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Поверхность",
            "Контура вдоль образующей",
            "Контура вдоль напрвляющей"});
            this.cmbType.Location = new System.Drawing.Point(15, 114);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(192, 21);
            this.cmbType.TabIndex = 3;
            // 
            // txtType
            // 
            this.txtType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtType.AutoSize = true;
            this.txtType.Location = new System.Drawing.Point(12, 94);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(50, 13);
            this.txtType.TabIndex = 2;
            this.txtType.Text = "Создать";
            // 
            // grpTolerance
            // 
            this.grpTolerance.Controls.Add(this.label4);
            this.grpTolerance.Controls.Add(this.LTolerance);
            this.grpTolerance.Controls.Add(this.ToleranceEdit);
            this.grpTolerance.Location = new System.Drawing.Point(214, 94);
            this.grpTolerance.Name = "grpTolerance";
            this.grpTolerance.Size = new System.Drawing.Size(195, 52);
            this.grpTolerance.TabIndex = 4;
            this.grpTolerance.TabStop = false;
            this.grpTolerance.Text = "Пересечения кривых";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(166, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "мм";
            // 
            // SurfaceForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 193);
            this.Controls.Add(this.grpTolerance);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpMesh);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "SurfaceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Поверхность";
            this.grpMesh.ResumeLayout(false);
            this.grpMesh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDirectingDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udGeneratingDim)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDirectingVis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udGeneratingVis)).EndInit();
            this.grpTolerance.ResumeLayout(false);
            this.grpTolerance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label txtGenerating;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label LODim;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.GroupBox grpMesh;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.NumericUpDown udGeneratingDim;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.NumericUpDown udDirectingDim;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.GroupBox groupBox1;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.NumericUpDown udDirectingVis;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.NumericUpDown udGeneratingVis;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label1;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label2;
        [System.Reflection.Obfuscation(Exclude = true)]
        protected System.Windows.Forms.GroupBox grpTolerance;
        [System.Reflection.Obfuscation(Exclude = true)]
        protected System.Windows.Forms.Label label4;
        [System.Reflection.Obfuscation(Exclude = true)]
        protected System.Windows.Forms.TextBox ToleranceEdit;
        [System.Reflection.Obfuscation(Exclude = true)]
        protected System.Windows.Forms.Label LTolerance;
        [System.Reflection.Obfuscation(Exclude = true)]
        protected System.Windows.Forms.ComboBox cmbType;
        [System.Reflection.Obfuscation(Exclude = true)]
        protected System.Windows.Forms.Label txtType;
        [System.Reflection.Obfuscation(Exclude = true)]
        protected System.Windows.Forms.Button btnCancel;
        [System.Reflection.Obfuscation(Exclude = true)]
        protected System.Windows.Forms.Button btnOK;
    }
}
