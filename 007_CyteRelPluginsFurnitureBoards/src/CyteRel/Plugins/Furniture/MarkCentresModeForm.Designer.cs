using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Text;

namespace CyteRel.Plugins.Furniture
{
    public partial class MarkCentresModeForm : Form
    {
        public const int UNDEF_STAT = -1;
        public const int ALL_OBJECTS = 1;
        public const int SEL_OBJECTS = 4;
        public const int VIS_OBJECTS = 2;

        private System.Windows.Forms.ToolTip toolTip;
        int _mode = UNDEF_STAT;
        int SimpleState = 0;
        int FigureState = 0;

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkCentresModeForm));
            this.rbtAll = new System.Windows.Forms.RadioButton();
            this.rbtVis = new System.Windows.Forms.RadioButton();
            this.rbtSel = new System.Windows.Forms.RadioButton();
            this.butOK = new System.Windows.Forms.Button();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.butCancel = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnSimple = new System.Windows.Forms.Button();
            this.btnFigure = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbtAll
            // 
            this.rbtAll.AccessibleDescription = null;
            this.rbtAll.AccessibleName = null;
            resources.ApplyResources(this.rbtAll, "rbtAll");
            this.rbtAll.BackgroundImage = null;
            this.rbtAll.Checked = true;
            this.rbtAll.Font = null;
            this.rbtAll.Name = "rbtAll";
            this.rbtAll.TabStop = true;
            this.toolTip.SetToolTip(this.rbtAll, resources.GetString("rbtAll.ToolTip"));
            this.rbtAll.CheckedChanged += new System.EventHandler(rButAll_checkedChanged);
            // 
            // rbtVis
            // 
            this.rbtVis.AccessibleDescription = null;
            this.rbtVis.AccessibleName = null;
            resources.ApplyResources(this.rbtVis, "rbtVis");
            this.rbtVis.BackgroundImage = null;
            this.rbtVis.Font = null;
            this.rbtVis.Name = "rbtVis";
            this.toolTip.SetToolTip(this.rbtVis, resources.GetString("rbtVis.ToolTip"));
            this.rbtVis.CheckedChanged += new System.EventHandler(rButVis_checkedChanged);
            // 
            // rbtSel
            // 
            this.rbtSel.AccessibleDescription = null;
            this.rbtSel.AccessibleName = null;
            resources.ApplyResources(this.rbtSel, "rbtSel");
            this.rbtSel.BackgroundImage = null;
            this.rbtSel.Font = null;
            this.rbtSel.Name = "rbtSel";
            this.toolTip.SetToolTip(this.rbtSel, resources.GetString("rbtSel.ToolTip"));
            this.rbtSel.CheckedChanged += new System.EventHandler(rButSel_checkedChanged);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Font = null;
            this.butOK.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Check_32x32;
            this.butOK.Name = "butOK";
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            // 
            // breakLine1
            // 
            this.breakLine1.AccessibleDescription = null;
            this.breakLine1.AccessibleName = null;
            resources.ApplyResources(this.breakLine1, "breakLine1");
            this.breakLine1.BackgroundImage = null;
            this.breakLine1.Font = null;
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = null;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // btnSimple
            // 
            this.btnSimple.AccessibleDescription = null;
            this.btnSimple.AccessibleName = null;
            resources.ApplyResources(this.btnSimple, "btnSimple");
            this.btnSimple.BackgroundImage = null;
            this.btnSimple.Font = null;
            this.btnSimple.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.MarkCenterSimple;
            this.btnSimple.Name = "btnSimple";
            this.toolTip.SetToolTip(this.btnSimple, resources.GetString("btnSimple.ToolTip"));
            this.btnSimple.UseVisualStyleBackColor = true;
            this.btnSimple.Click += new System.EventHandler(this.PanelClick);
            // 
            // btnFigure
            // 
            this.btnFigure.AccessibleDescription = null;
            this.btnFigure.AccessibleName = null;
            resources.ApplyResources(this.btnFigure, "btnFigure");
            this.btnFigure.BackgroundImage = null;
            this.btnFigure.Font = null;
            this.btnFigure.Image = global::CyteRel.Plugins.Furniture.Boards.Properties.Resources.MarkCenterFigure_x32;
            this.btnFigure.Name = "btnFigure";
            this.toolTip.SetToolTip(this.btnFigure, resources.GetString("btnFigure.ToolTip"));
            this.btnFigure.UseVisualStyleBackColor = true;
            this.btnFigure.Click += new System.EventHandler(this.PanelClick);
            // 
            // MarkCentresModeForm
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.btnFigure);
            this.Controls.Add(this.btnSimple);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.rbtSel);
            this.Controls.Add(this.rbtVis);
            this.Controls.Add(this.rbtAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarkCentresModeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);

        }
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rbtAll;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rbtVis;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.RadioButton rbtSel;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butOK;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal bCAD_Controls.BreakLine breakLine1;
        [System.Reflection.Obfuscation(Exclude = true)]
        internal System.Windows.Forms.Button butCancel;
        [System.Reflection.Obfuscation(Exclude = true)]
        System.Windows.Forms.Button btnSimple;
        [System.Reflection.Obfuscation(Exclude = true)]
        System.Windows.Forms.Button btnFigure;
    }
}
