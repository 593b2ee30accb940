using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CyteRel.WinApp;
using CyteRel.WinApp.Label;



using bCutter.Properties;
using bCutter.View;
using CyteRel.Works.Manufacturing;


using CyteRel;
using Guardant;

using System.Runtime;

namespace bCutter
{
    partial class bCutterForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnAppSettings;
        private ToolTip toolTip;
        private Button btnLabelsSettings;
        private Button btnInfo;
        private Button btnHelp;
        private ViewControl _viewControl;
        private CuttingControl _cutControl;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bCutterForm));
            this.btnAppSettings = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnInfo = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnLabelsSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnAppSettings
            // 
            this.btnAppSettings.AccessibleDescription = null;
            this.btnAppSettings.AccessibleName = null;
            resources.ApplyResources(this.btnAppSettings, "btnAppSettings");
            this.btnAppSettings.BackgroundImage = null;
            this.btnAppSettings.Font = null;
            this.btnAppSettings.Image = global::bCutter.Properties.Resources.Settings_x48;
            this.btnAppSettings.Name = "btnAppSettings";
            this.toolTip.SetToolTip(this.btnAppSettings, resources.GetString("btnAppSettings.ToolTip"));
            this.btnAppSettings.UseVisualStyleBackColor = true;
            this.btnAppSettings.Click += new System.EventHandler(this.OnSettings);
            // 
            // btnInfo
            // 
            this.btnInfo.AccessibleDescription = null;
            this.btnInfo.AccessibleName = null;
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.BackgroundImage = null;
            this.btnInfo.Image = global::bCutter.Properties.Resources.Information_x48;
            this.btnInfo.Name = "btnInfo";
            this.toolTip.SetToolTip(this.btnInfo, resources.GetString("btnInfo.ToolTip"));
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.OnAbout);
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleDescription = null;
            this.btnHelp.AccessibleName = null;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.BackgroundImage = null;
            this.btnHelp.Image = global::bCutter.Properties.Resources.Help_x48;
            this.btnHelp.Name = "btnHelp";
            this.toolTip.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip"));
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.OnHelp);
            // 
            // btnLabelsSettings
            // 
            this.btnLabelsSettings.AccessibleDescription = null;
            this.btnLabelsSettings.AccessibleName = null;
            resources.ApplyResources(this.btnLabelsSettings, "btnLabelsSettings");
            this.btnLabelsSettings.BackgroundImage = null;
            this.btnLabelsSettings.Font = null;
            this.btnLabelsSettings.Image = global::bCutter.Properties.Resources.Label_x48;
            this.btnLabelsSettings.Name = "btnLabelsSettings";
            this.toolTip.SetToolTip(this.btnLabelsSettings, resources.GetString("btnLabelsSettings.ToolTip"));
            this.btnLabelsSettings.UseVisualStyleBackColor = true;
            this.btnLabelsSettings.Click += new System.EventHandler(this.OnLabels);
            // 
            // bCutterForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnLabelsSettings);
            this.Controls.Add(this.btnAppSettings);
            this.DoubleBuffered = true;
            this.Name = "bCutterForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

        }

       


    }
}
