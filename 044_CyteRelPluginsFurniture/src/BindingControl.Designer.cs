using System.Reflection;

namespace CyteRel.Plugins.Furniture
{
    partial class BindingControl
    {
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.TreeView tvBinding;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label lblCurChoice;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.CheckBox chBoxBackup;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.GroupBox grBoxBackup;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label2;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.NumericUpDown upDownBnd;
        [Obfuscation(Exclude = true)]
        internal DataGridValueDouble gridBnd;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label3;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Panel panel1;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButBndLeft;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButBndCentre;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label4;
        internal DataGridValueDouble gridDowel;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Label label5;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.NumericUpDown upDownDowel;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButDowelLeft;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rButDowelCenter;
        [Obfuscation(Exclude = true)]
        internal System.Windows.Forms.ComboBox cboDowel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BindingControl));
            this.tvBinding = new System.Windows.Forms.TreeView();
            this.lblCurChoice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chBoxBackup = new System.Windows.Forms.CheckBox();
            this.grBoxBackup = new System.Windows.Forms.GroupBox();
            this.rButDowelCenter = new System.Windows.Forms.RadioButton();
            this.rButDowelLeft = new System.Windows.Forms.RadioButton();
            this.cboDowel = new System.Windows.Forms.ComboBox();
            this.upDownDowel = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.gridDowel = new CyteRel.Plugins.Furniture.DataGridValueDouble();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.upDownBnd = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rButBndCentre = new System.Windows.Forms.RadioButton();
            this.rButBndLeft = new System.Windows.Forms.RadioButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridBnd = new CyteRel.Plugins.Furniture.DataGridValueDouble();
            this.grBoxBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownDowel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownBnd)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvBinding
            // 
            this.tvBinding.AccessibleDescription = null;
            this.tvBinding.AccessibleName = null;
            resources.ApplyResources(this.tvBinding, "tvBinding");
            this.tvBinding.BackgroundImage = null;
            this.tvBinding.Font = null;
            this.tvBinding.HideSelection = false;
            this.tvBinding.Name = "tvBinding";
            this.tvBinding.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBinding_afterSelect);
            // 
            // lblCurChoice
            // 
            this.lblCurChoice.AccessibleDescription = null;
            this.lblCurChoice.AccessibleName = null;
            resources.ApplyResources(this.lblCurChoice, "lblCurChoice");
            this.lblCurChoice.BackColor = System.Drawing.SystemColors.Control;
            this.lblCurChoice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurChoice.Font = null;
            this.lblCurChoice.Name = "lblCurChoice";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // chBoxBackup
            // 
            this.chBoxBackup.AccessibleDescription = null;
            this.chBoxBackup.AccessibleName = null;
            resources.ApplyResources(this.chBoxBackup, "chBoxBackup");
            this.chBoxBackup.BackgroundImage = null;
            this.chBoxBackup.Checked = true;
            this.chBoxBackup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxBackup.Font = null;
            this.chBoxBackup.Name = "chBoxBackup";
            this.chBoxBackup.CheckedChanged += new System.EventHandler(this.chBoxBackup_checkedChanged);
            // 
            // grBoxBackup
            // 
            this.grBoxBackup.AccessibleDescription = null;
            this.grBoxBackup.AccessibleName = null;
            resources.ApplyResources(this.grBoxBackup, "grBoxBackup");
            this.grBoxBackup.BackgroundImage = null;
            this.grBoxBackup.Controls.Add(this.rButDowelCenter);
            this.grBoxBackup.Controls.Add(this.rButDowelLeft);
            this.grBoxBackup.Controls.Add(this.chBoxBackup);
            this.grBoxBackup.Controls.Add(this.cboDowel);
            this.grBoxBackup.Controls.Add(this.upDownDowel);
            this.grBoxBackup.Controls.Add(this.label5);
            this.grBoxBackup.Controls.Add(this.gridDowel);
            this.grBoxBackup.Controls.Add(this.label4);
            this.grBoxBackup.Font = null;
            this.grBoxBackup.Name = "grBoxBackup";
            this.grBoxBackup.TabStop = false;
            // 
            // rButDowelCenter
            // 
            this.rButDowelCenter.AccessibleDescription = null;
            this.rButDowelCenter.AccessibleName = null;
            resources.ApplyResources(this.rButDowelCenter, "rButDowelCenter");
            this.rButDowelCenter.BackgroundImage = null;
            this.rButDowelCenter.Font = null;
            this.rButDowelCenter.Image = global::wardrobe_cupe.Properties.Resources.Binding_pos1;
            this.rButDowelCenter.Name = "rButDowelCenter";
            this.rButDowelCenter.CheckedChanged += new System.EventHandler(this.rButDowel_checkedChanged);
            // 
            // rButDowelLeft
            // 
            this.rButDowelLeft.AccessibleDescription = null;
            this.rButDowelLeft.AccessibleName = null;
            resources.ApplyResources(this.rButDowelLeft, "rButDowelLeft");
            this.rButDowelLeft.BackgroundImage = null;
            this.rButDowelLeft.Checked = true;
            this.rButDowelLeft.Font = null;
            this.rButDowelLeft.Image = global::wardrobe_cupe.Properties.Resources.Binding_pos0;
            this.rButDowelLeft.Name = "rButDowelLeft";
            this.rButDowelLeft.TabStop = true;
            this.rButDowelLeft.CheckedChanged += new System.EventHandler(this.rButDowel_checkedChanged);
            // 
            // cboDowel
            // 
            this.cboDowel.AccessibleDescription = null;
            this.cboDowel.AccessibleName = null;
            resources.ApplyResources(this.cboDowel, "cboDowel");
            this.cboDowel.BackgroundImage = null;
            this.cboDowel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDowel.Font = null;
            this.cboDowel.Name = "cboDowel";
            // 
            // upDownDowel
            // 
            this.upDownDowel.AccessibleDescription = null;
            this.upDownDowel.AccessibleName = null;
            resources.ApplyResources(this.upDownDowel, "upDownDowel");
            this.upDownDowel.Font = null;
            this.upDownDowel.InterceptArrowKeys = false;
            this.upDownDowel.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownDowel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownDowel.Name = "upDownDowel";
            this.upDownDowel.TabStop = false;
            this.upDownDowel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownDowel.ValueChanged += new System.EventHandler(this.upDownDowel_valueChanged);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // gridDowel
            // 
            this.gridDowel.AccessibleDescription = null;
            this.gridDowel.AccessibleName = null;
            resources.ApplyResources(this.gridDowel, "gridDowel");
            this.gridDowel.BackgroundImage = null;
            this.gridDowel.Name = "gridDowel";
            this.gridDowel.NumberSign = "#";
            this.gridDowel.RowsViewCount = 0;
            this.gridDowel.ValueHeader = "ValueDouble";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // upDownBnd
            // 
            this.upDownBnd.AccessibleDescription = null;
            this.upDownBnd.AccessibleName = null;
            resources.ApplyResources(this.upDownBnd, "upDownBnd");
            this.upDownBnd.Font = null;
            this.upDownBnd.InterceptArrowKeys = false;
            this.upDownBnd.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.upDownBnd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownBnd.Name = "upDownBnd";
            this.upDownBnd.TabStop = false;
            this.upDownBnd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownBnd.ValueChanged += new System.EventHandler(this.upDownBnd_valueChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.rButBndCentre);
            this.panel1.Controls.Add(this.rButBndLeft);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // rButBndCentre
            // 
            this.rButBndCentre.AccessibleDescription = null;
            this.rButBndCentre.AccessibleName = null;
            resources.ApplyResources(this.rButBndCentre, "rButBndCentre");
            this.rButBndCentre.BackgroundImage = null;
            this.rButBndCentre.Font = null;
            this.rButBndCentre.Image = global::wardrobe_cupe.Properties.Resources.Binding_pos1;
            this.rButBndCentre.Name = "rButBndCentre";
            this.rButBndCentre.CheckedChanged += new System.EventHandler(this.rButBnd_checkedChanged);
            // 
            // rButBndLeft
            // 
            this.rButBndLeft.AccessibleDescription = null;
            this.rButBndLeft.AccessibleName = null;
            resources.ApplyResources(this.rButBndLeft, "rButBndLeft");
            this.rButBndLeft.BackgroundImage = null;
            this.rButBndLeft.Checked = true;
            this.rButBndLeft.Font = null;
            this.rButBndLeft.Image = global::wardrobe_cupe.Properties.Resources.Binding_pos0;
            this.rButBndLeft.Name = "rButBndLeft";
            this.rButBndLeft.TabStop = true;
            this.rButBndLeft.CheckedChanged += new System.EventHandler(this.rButBnd_checkedChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gridBnd
            // 
            this.gridBnd.AccessibleDescription = null;
            this.gridBnd.AccessibleName = null;
            resources.ApplyResources(this.gridBnd, "gridBnd");
            this.gridBnd.BackgroundImage = null;
            this.gridBnd.Name = "gridBnd";
            this.gridBnd.NumberSign = "#";
            this.gridBnd.RowsViewCount = 0;
            this.gridBnd.ValueHeader = "ValueDouble";
            // 
            // BindingControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblCurChoice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grBoxBackup);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gridBnd);
            this.Controls.Add(this.upDownBnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tvBinding);
            this.Name = "BindingControl";
            this.grBoxBackup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.upDownDowel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownBnd)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
