namespace CyteRel.Plugins.Standard
{
    partial class SpiralsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpiralsForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnFlatSpiral = new System.Windows.Forms.Button();
            this.btnFlatSpiralInRing = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.amountOfTurns = new System.Windows.Forms.TextBox();
            this.curveApproximation = new System.Windows.Forms.TextBox();
            this.btnTConeSpiral = new System.Windows.Forms.Button();
            this.btnConeSpiral = new System.Windows.Forms.Button();
            this.btnCylinderSpiral = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFlatSpiral
            // 
            this.btnFlatSpiral.AccessibleDescription = null;
            this.btnFlatSpiral.AccessibleName = null;
            resources.ApplyResources(this.btnFlatSpiral, "btnFlatSpiral");
            this.btnFlatSpiral.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnFlatSpiral, resources.GetString("btnFlatSpiral.Error"));
            this.btnFlatSpiral.FlatAppearance.BorderSize = 0;
            this.btnFlatSpiral.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnFlatSpiral.Font = null;
            this.errorProvider1.SetIconAlignment(this.btnFlatSpiral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFlatSpiral.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnFlatSpiral, ((int)(resources.GetObject("btnFlatSpiral.IconPadding"))));
            this.btnFlatSpiral.Image = global::CyteRel.Plugins.Standard.Properties.Resources.FlatSpiral;
            this.btnFlatSpiral.Name = "btnFlatSpiral";
            this.toolTip1.SetToolTip(this.btnFlatSpiral, resources.GetString("btnFlatSpiral.ToolTip"));
            this.btnFlatSpiral.UseVisualStyleBackColor = true;
            this.btnFlatSpiral.Click += new System.EventHandler(this.btnFlatSpiral_Click);
            // 
            // btnFlatSpiralInRing
            // 
            this.btnFlatSpiralInRing.AccessibleDescription = null;
            this.btnFlatSpiralInRing.AccessibleName = null;
            resources.ApplyResources(this.btnFlatSpiralInRing, "btnFlatSpiralInRing");
            this.btnFlatSpiralInRing.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnFlatSpiralInRing, resources.GetString("btnFlatSpiralInRing.Error"));
            this.btnFlatSpiralInRing.FlatAppearance.BorderSize = 0;
            this.btnFlatSpiralInRing.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnFlatSpiralInRing.Font = null;
            this.errorProvider1.SetIconAlignment(this.btnFlatSpiralInRing, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnFlatSpiralInRing.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnFlatSpiralInRing, ((int)(resources.GetObject("btnFlatSpiralInRing.IconPadding"))));
            this.btnFlatSpiralInRing.Image = global::CyteRel.Plugins.Standard.Properties.Resources.FlatSpiralInRing;
            this.btnFlatSpiralInRing.Name = "btnFlatSpiralInRing";
            this.toolTip1.SetToolTip(this.btnFlatSpiralInRing, resources.GetString("btnFlatSpiralInRing.ToolTip"));
            this.btnFlatSpiralInRing.UseVisualStyleBackColor = true;
            this.btnFlatSpiralInRing.Click += new System.EventHandler(this.btnFlatSpiralInRing_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.Font = null;
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // amountOfTurns
            // 
            this.amountOfTurns.AccessibleDescription = null;
            this.amountOfTurns.AccessibleName = null;
            resources.ApplyResources(this.amountOfTurns, "amountOfTurns");
            this.amountOfTurns.BackgroundImage = null;
            this.errorProvider1.SetError(this.amountOfTurns, resources.GetString("amountOfTurns.Error"));
            this.amountOfTurns.Font = null;
            this.errorProvider1.SetIconAlignment(this.amountOfTurns, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("amountOfTurns.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.amountOfTurns, ((int)(resources.GetObject("amountOfTurns.IconPadding"))));
            this.amountOfTurns.Name = "amountOfTurns";
            this.toolTip1.SetToolTip(this.amountOfTurns, resources.GetString("amountOfTurns.ToolTip"));
            this.amountOfTurns.TextChanged += new System.EventHandler(this.chkTurns);
            this.amountOfTurns.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onKey);
            // 
            // curveApproximation
            // 
            this.curveApproximation.AccessibleDescription = null;
            this.curveApproximation.AccessibleName = null;
            resources.ApplyResources(this.curveApproximation, "curveApproximation");
            this.curveApproximation.BackgroundImage = null;
            this.errorProvider1.SetError(this.curveApproximation, resources.GetString("curveApproximation.Error"));
            this.curveApproximation.Font = null;
            this.errorProvider1.SetIconAlignment(this.curveApproximation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("curveApproximation.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.curveApproximation, ((int)(resources.GetObject("curveApproximation.IconPadding"))));
            this.curveApproximation.Name = "curveApproximation";
            this.toolTip1.SetToolTip(this.curveApproximation, resources.GetString("curveApproximation.ToolTip"));
            this.curveApproximation.TextChanged += new System.EventHandler(this.chkSegm);
            // 
            // btnTConeSpiral
            // 
            this.btnTConeSpiral.AccessibleDescription = null;
            this.btnTConeSpiral.AccessibleName = null;
            resources.ApplyResources(this.btnTConeSpiral, "btnTConeSpiral");
            this.btnTConeSpiral.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnTConeSpiral, resources.GetString("btnTConeSpiral.Error"));
            this.btnTConeSpiral.FlatAppearance.BorderSize = 0;
            this.btnTConeSpiral.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnTConeSpiral.Font = null;
            this.errorProvider1.SetIconAlignment(this.btnTConeSpiral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTConeSpiral.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnTConeSpiral, ((int)(resources.GetObject("btnTConeSpiral.IconPadding"))));
            this.btnTConeSpiral.Image = global::CyteRel.Plugins.Standard.Properties.Resources.TConeSpiral;
            this.btnTConeSpiral.Name = "btnTConeSpiral";
            this.toolTip1.SetToolTip(this.btnTConeSpiral, resources.GetString("btnTConeSpiral.ToolTip"));
            this.btnTConeSpiral.UseVisualStyleBackColor = true;
            this.btnTConeSpiral.Click += new System.EventHandler(this.btnTConeSpiral_Click);
            // 
            // btnConeSpiral
            // 
            this.btnConeSpiral.AccessibleDescription = null;
            this.btnConeSpiral.AccessibleName = null;
            resources.ApplyResources(this.btnConeSpiral, "btnConeSpiral");
            this.btnConeSpiral.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnConeSpiral, resources.GetString("btnConeSpiral.Error"));
            this.btnConeSpiral.FlatAppearance.BorderSize = 0;
            this.btnConeSpiral.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnConeSpiral.Font = null;
            this.errorProvider1.SetIconAlignment(this.btnConeSpiral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnConeSpiral.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnConeSpiral, ((int)(resources.GetObject("btnConeSpiral.IconPadding"))));
            this.btnConeSpiral.Image = global::CyteRel.Plugins.Standard.Properties.Resources.ConeSpiral;
            this.btnConeSpiral.Name = "btnConeSpiral";
            this.toolTip1.SetToolTip(this.btnConeSpiral, resources.GetString("btnConeSpiral.ToolTip"));
            this.btnConeSpiral.UseVisualStyleBackColor = true;
            this.btnConeSpiral.Click += new System.EventHandler(this.btnConeSpiral_Click);
            // 
            // btnCylinderSpiral
            // 
            this.btnCylinderSpiral.AccessibleDescription = null;
            this.btnCylinderSpiral.AccessibleName = null;
            resources.ApplyResources(this.btnCylinderSpiral, "btnCylinderSpiral");
            this.btnCylinderSpiral.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnCylinderSpiral, resources.GetString("btnCylinderSpiral.Error"));
            this.btnCylinderSpiral.FlatAppearance.BorderSize = 0;
            this.btnCylinderSpiral.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.btnCylinderSpiral.Font = null;
            this.errorProvider1.SetIconAlignment(this.btnCylinderSpiral, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCylinderSpiral.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnCylinderSpiral, ((int)(resources.GetObject("btnCylinderSpiral.IconPadding"))));
            this.btnCylinderSpiral.Image = global::CyteRel.Plugins.Standard.Properties.Resources.CylSpiral;
            this.btnCylinderSpiral.Name = "btnCylinderSpiral";
            this.toolTip1.SetToolTip(this.btnCylinderSpiral, resources.GetString("btnCylinderSpiral.ToolTip"));
            this.btnCylinderSpiral.UseVisualStyleBackColor = true;
            this.btnCylinderSpiral.Click += new System.EventHandler(this.btnCylinderSpiral_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // SpiralsForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.curveApproximation);
            this.Controls.Add(this.amountOfTurns);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnTConeSpiral);
            this.Controls.Add(this.btnConeSpiral);
            this.Controls.Add(this.btnCylinderSpiral);
            this.Controls.Add(this.btnFlatSpiralInRing);
            this.Controls.Add(this.btnFlatSpiral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpiralsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnFlatSpiral;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnFlatSpiralInRing;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnCylinderSpiral;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnConeSpiral;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Button btnTConeSpiral;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.ToolTip toolTip1;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label label1;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.Label label2;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox amountOfTurns;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.TextBox curveApproximation;
        [System.Reflection.Obfuscation(Exclude = true)]
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
