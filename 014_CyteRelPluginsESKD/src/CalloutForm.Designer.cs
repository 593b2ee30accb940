using System;
using System.Resources;
using System.Windows.Forms;

namespace CyteRel.Plugins.ESKD
{
    partial class CalloutForm 
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnDel1;
        private System.Windows.Forms.Button btnSlash1;
        private System.Windows.Forms.Button btnPlusMinus1;
        private System.Windows.Forms.Button btnDiameter1;
        private System.Windows.Forms.Button btnDegree1;
        private System.Windows.Forms.Button btnRougness1;
        private System.Windows.Forms.CheckBox chkNoTop;
        private System.Windows.Forms.CheckBox chkAllTop;
        private System.Windows.Forms.CheckBox chkAllUnd;
        private System.Windows.Forms.CheckBox chkNoUnd;
        private System.Windows.Forms.ToolTip toolTip;
        
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalloutForm));
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.edtData = new System.Windows.Forms.TextBox();
            this.butExit = new System.Windows.Forms.Button();
            this.butInsert = new System.Windows.Forms.Button();
            this.btnDel1 = new System.Windows.Forms.Button();
            this.btnSlash1 = new System.Windows.Forms.Button();
            this.btnPlusMinus1 = new System.Windows.Forms.Button();
            this.btnDiameter1 = new System.Windows.Forms.Button();
            this.btnDegree1 = new System.Windows.Forms.Button();
            this.btnRougness1 = new System.Windows.Forms.Button();
            this.chkNoTop = new System.Windows.Forms.CheckBox();
            this.chkAllTop = new System.Windows.Forms.CheckBox();
            this.chkAllUnd = new System.Windows.Forms.CheckBox();
            this.chkNoUnd = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AccessibleDescription = null;
            this.toolStripButton1.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.BackgroundImage = null;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AccessibleDescription = null;
            this.toolStripButton2.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.BackgroundImage = null;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Name = "toolStripButton2";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.AccessibleDescription = null;
            this.toolStripButton3.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.BackgroundImage = null;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.AccessibleDescription = null;
            this.toolStripButton4.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.BackgroundImage = null;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Name = "toolStripButton4";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AccessibleDescription = null;
            this.toolStripButton5.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.BackgroundImage = null;
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Name = "toolStripButton5";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.AccessibleDescription = null;
            this.toolStripButton6.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.BackgroundImage = null;
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Name = "toolStripButton6";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.AccessibleDescription = null;
            this.toolStripButton7.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
            this.toolStripButton7.BackgroundImage = null;
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Name = "toolStripButton7";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.AccessibleDescription = null;
            this.toolStripButton8.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton8, "toolStripButton8");
            this.toolStripButton8.BackgroundImage = null;
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Name = "toolStripButton8";
            // 
            // edtData
            // 
            this.edtData.AcceptsReturn = true;
            this.edtData.AccessibleDescription = null;
            this.edtData.AccessibleName = null;
            resources.ApplyResources(this.edtData, "edtData");
            this.edtData.BackgroundImage = null;
            this.edtData.Font = null;
            this.edtData.Name = "edtData";
            this.toolTip.SetToolTip(this.edtData, resources.GetString("edtData.ToolTip"));
            this.edtData.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // butExit
            // 
            this.butExit.AccessibleDescription = null;
            this.butExit.AccessibleName = null;
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.BackgroundImage = null;
            this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butExit.Font = null;
            this.butExit.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Log_Out_32x32;
            this.butExit.Name = "butExit";
            this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
            this.butExit.Click += new System.EventHandler(this.butExit_click);
            // 
            // butInsert
            // 
            this.butInsert.AccessibleDescription = null;
            this.butInsert.AccessibleName = null;
            resources.ApplyResources(this.butInsert, "butInsert");
            this.butInsert.BackgroundImage = null;
            this.butInsert.Font = null;
            this.butInsert.Image = global::CyteRel.Plugins.ESKD.Properties.Resources.Check_32x32;
            this.butInsert.Name = "butInsert";
            this.toolTip.SetToolTip(this.butInsert, resources.GetString("butInsert.ToolTip"));
            this.butInsert.Click += new System.EventHandler(this.butInsert_click);
            // 
            // btnDel1
            // 
            this.btnDel1.AccessibleDescription = null;
            this.btnDel1.AccessibleName = null;
            resources.ApplyResources(this.btnDel1, "btnDel1");
            this.btnDel1.BackgroundImage = null;
            this.btnDel1.Font = null;
            this.btnDel1.Name = "btnDel1";
            this.toolTip.SetToolTip(this.btnDel1, resources.GetString("btnDel1.ToolTip"));
            this.btnDel1.UseVisualStyleBackColor = true;
            this.btnDel1.Click += new System.EventHandler(this.OnClear);
            // 
            // btnSlash1
            // 
            this.btnSlash1.AccessibleDescription = null;
            this.btnSlash1.AccessibleName = null;
            resources.ApplyResources(this.btnSlash1, "btnSlash1");
            this.btnSlash1.BackgroundImage = null;
            this.btnSlash1.Font = null;
            this.btnSlash1.Name = "btnSlash1";
            this.toolTip.SetToolTip(this.btnSlash1, resources.GetString("btnSlash1.ToolTip"));
            this.btnSlash1.UseVisualStyleBackColor = true;
            this.btnSlash1.Click += new System.EventHandler(this.OnSlash);
            // 
            // btnPlusMinus1
            // 
            this.btnPlusMinus1.AccessibleDescription = null;
            this.btnPlusMinus1.AccessibleName = null;
            resources.ApplyResources(this.btnPlusMinus1, "btnPlusMinus1");
            this.btnPlusMinus1.BackgroundImage = null;
            this.btnPlusMinus1.Font = null;
            this.btnPlusMinus1.Name = "btnPlusMinus1";
            this.toolTip.SetToolTip(this.btnPlusMinus1, resources.GetString("btnPlusMinus1.ToolTip"));
            this.btnPlusMinus1.UseVisualStyleBackColor = true;
            this.btnPlusMinus1.Click += new System.EventHandler(this.OnPlusMinus);
            // 
            // btnDiameter1
            // 
            this.btnDiameter1.AccessibleDescription = null;
            this.btnDiameter1.AccessibleName = null;
            resources.ApplyResources(this.btnDiameter1, "btnDiameter1");
            this.btnDiameter1.BackgroundImage = null;
            this.btnDiameter1.Font = null;
            this.btnDiameter1.Name = "btnDiameter1";
            this.toolTip.SetToolTip(this.btnDiameter1, resources.GetString("btnDiameter1.ToolTip"));
            this.btnDiameter1.UseVisualStyleBackColor = true;
            this.btnDiameter1.Click += new System.EventHandler(this.OnDiameter);
            // 
            // btnDegree1
            // 
            this.btnDegree1.AccessibleDescription = null;
            this.btnDegree1.AccessibleName = null;
            resources.ApplyResources(this.btnDegree1, "btnDegree1");
            this.btnDegree1.BackgroundImage = null;
            this.btnDegree1.Font = null;
            this.btnDegree1.Name = "btnDegree1";
            this.toolTip.SetToolTip(this.btnDegree1, resources.GetString("btnDegree1.ToolTip"));
            this.btnDegree1.UseVisualStyleBackColor = true;
            this.btnDegree1.Click += new System.EventHandler(this.OnDegree);
            // 
            // btnRougness1
            // 
            this.btnRougness1.AccessibleDescription = null;
            this.btnRougness1.AccessibleName = null;
            resources.ApplyResources(this.btnRougness1, "btnRougness1");
            this.btnRougness1.BackgroundImage = null;
            this.btnRougness1.Font = null;
            this.btnRougness1.Name = "btnRougness1";
            this.toolTip.SetToolTip(this.btnRougness1, resources.GetString("btnRougness1.ToolTip"));
            this.btnRougness1.UseVisualStyleBackColor = true;
            this.btnRougness1.Click += new System.EventHandler(this.OnRougness);
            // 
            // chkNoTop
            // 
            this.chkNoTop.AccessibleDescription = null;
            this.chkNoTop.AccessibleName = null;
            resources.ApplyResources(this.chkNoTop, "chkNoTop");
            this.chkNoTop.BackgroundImage = null;
            this.chkNoTop.Font = null;
            this.chkNoTop.Name = "chkNoTop";
            this.toolTip.SetToolTip(this.chkNoTop, resources.GetString("chkNoTop.ToolTip"));
            this.chkNoTop.UseVisualStyleBackColor = true;
            this.chkNoTop.Click += new System.EventHandler(this.OnTopStyle);
            // 
            // chkAllTop
            // 
            this.chkAllTop.AccessibleDescription = null;
            this.chkAllTop.AccessibleName = null;
            resources.ApplyResources(this.chkAllTop, "chkAllTop");
            this.chkAllTop.BackgroundImage = null;
            this.chkAllTop.Font = null;
            this.chkAllTop.Name = "chkAllTop";
            this.toolTip.SetToolTip(this.chkAllTop, resources.GetString("chkAllTop.ToolTip"));
            this.chkAllTop.UseVisualStyleBackColor = true;
            this.chkAllTop.Click += new System.EventHandler(this.OnTopStyle);
            // 
            // chkAllUnd
            // 
            this.chkAllUnd.AccessibleDescription = null;
            this.chkAllUnd.AccessibleName = null;
            resources.ApplyResources(this.chkAllUnd, "chkAllUnd");
            this.chkAllUnd.BackgroundImage = null;
            this.chkAllUnd.Font = null;
            this.chkAllUnd.Name = "chkAllUnd";
            this.toolTip.SetToolTip(this.chkAllUnd, resources.GetString("chkAllUnd.ToolTip"));
            this.chkAllUnd.UseVisualStyleBackColor = true;
            this.chkAllUnd.Click += new System.EventHandler(this.OnTopStyle);
            // 
            // chkNoUnd
            // 
            this.chkNoUnd.AccessibleDescription = null;
            this.chkNoUnd.AccessibleName = null;
            resources.ApplyResources(this.chkNoUnd, "chkNoUnd");
            this.chkNoUnd.BackgroundImage = null;
            this.chkNoUnd.Font = null;
            this.chkNoUnd.Name = "chkNoUnd";
            this.toolTip.SetToolTip(this.chkNoUnd, resources.GetString("chkNoUnd.ToolTip"));
            this.chkNoUnd.UseVisualStyleBackColor = true;
            this.chkNoUnd.Click += new System.EventHandler(this.OnTopStyle);
            // 
            // CalloutForm
            // 
            this.AcceptButton = this.butInsert;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.butExit;
            this.Controls.Add(this.chkNoUnd);
            this.Controls.Add(this.chkAllUnd);
            this.Controls.Add(this.chkAllTop);
            this.Controls.Add(this.chkNoTop);
            this.Controls.Add(this.btnRougness1);
            this.Controls.Add(this.btnDegree1);
            this.Controls.Add(this.btnDiameter1);
            this.Controls.Add(this.btnPlusMinus1);
            this.Controls.Add(this.btnSlash1);
            this.Controls.Add(this.btnDel1);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butInsert);
            this.Controls.Add(this.edtData);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalloutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
