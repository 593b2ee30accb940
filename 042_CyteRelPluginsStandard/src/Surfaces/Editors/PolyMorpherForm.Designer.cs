namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    partial class PolyMorpherForm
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
            this.chkWideScaling = new System.Windows.Forms.CheckBox();
            this.grpTolerance.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTolerance
            // 
            this.grpTolerance.Size = new System.Drawing.Size(230, 60);
            // 
            // label4
            // 
            this.label4.Size = new System.Drawing.Size(19, 13);
            // 
            // ToleranceEdit
            // 
            this.ToleranceEdit.Size = new System.Drawing.Size(26, 21);
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(12, 109);
            this.cmbType.Size = new System.Drawing.Size(195, 21);
            // 
            // txtType
            // 
            this.txtType.Location = new System.Drawing.Point(18, 91);
            this.txtType.Size = new System.Drawing.Size(50, 13);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 163);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 163);
            // 
            // chkWideScaling
            // 
            this.chkWideScaling.AutoSize = true;
            this.chkWideScaling.Location = new System.Drawing.Point(12, 136);
            this.chkWideScaling.Name = "chkWideScaling";
            this.chkWideScaling.Size = new System.Drawing.Size(190, 17);
            this.chkWideScaling.TabIndex = 7;
            this.chkWideScaling.Text = "Всестороннее масштабирование";
            this.chkWideScaling.UseVisualStyleBackColor = true;
            // 
            // PolyMorpherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 198);
            this.Controls.Add(this.chkWideScaling);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "PolyMorpherForm";
            this.Text = "Поверхность по набору кривых";
            this.Controls.SetChildIndex(this.cmbType, 0);
            this.Controls.SetChildIndex(this.chkWideScaling, 0);
            this.Controls.SetChildIndex(this.txtType, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.grpTolerance, 0);
            this.grpTolerance.ResumeLayout(false);
            this.grpTolerance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkWideScaling;
    }
}
