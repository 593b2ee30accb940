using System;
using System.Windows.Forms;
using bCutter.Properties;
using CyteRel.Works.Manufacturing;
using CyteRel.WinApp;
using CyteRel.PDM;

namespace bCutter.View
{
	partial class ViewControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private MapDrawingPanel ticketPane;
		private System.Windows.Forms.Button btnPrevMap;
		private System.Windows.Forms.Button btnNextMap;
        internal System.Windows.Forms.Button btnXml;
		private System.Windows.Forms.NumericUpDown udDisplayedMap;
        internal System.Windows.Forms.Button btnCut;
        bool _laser = false;
		private ToolTip toolTip;
        private TextBox edtTaskName;
        private Label lblTask;
        private static class XML {
            public const string documentId = "document-id";
            public const string Operation = "operation";
            public const string document = "document";
            public const string documentClass = "document-class";
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewControl));
            this.udDisplayedMap = new System.Windows.Forms.NumericUpDown();
            this.btnCut = new System.Windows.Forms.Button();
            this.btnXml = new System.Windows.Forms.Button();
            this.btnNextMap = new System.Windows.Forms.Button();
            this.btnPrevMap = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.edtTaskName = new System.Windows.Forms.TextBox();
            this.lblTask = new System.Windows.Forms.Label();
            this.ticketPane = new MapDrawingPanel(true);
            ((System.ComponentModel.ISupportInitialize)(this.udDisplayedMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketPane)).BeginInit();
            this.SuspendLayout();
            // 
            // udDisplayedMap
            // 
            this.udDisplayedMap.AccessibleDescription = null;
            this.udDisplayedMap.AccessibleName = null;
            resources.ApplyResources(this.udDisplayedMap, "udDisplayedMap");
            this.udDisplayedMap.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.udDisplayedMap.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udDisplayedMap.Name = "udDisplayedMap";
            this.toolTip.SetToolTip(this.udDisplayedMap, resources.GetString("udDisplayedMap.ToolTip"));
            this.udDisplayedMap.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udDisplayedMap.ValueChanged += new System.EventHandler(this.OnChangeDisplayedMap);
            // 
            // btnCut
            // 
            this.btnCut.AccessibleDescription = null;
            this.btnCut.AccessibleName = null;
            resources.ApplyResources(this.btnCut, "btnCut");
            this.btnCut.BackgroundImage = null;
            this.btnCut.Font = null;
            this.btnCut.Image = global::bCutter.Properties.Resources.Cut_x48;
            this.btnCut.Name = "btnCut";
            this.toolTip.SetToolTip(this.btnCut, resources.GetString("btnCut.ToolTip"));
            this.btnCut.UseVisualStyleBackColor = true;
            this.btnCut.Click += new System.EventHandler(this.OnCut);
            // 
            // btnXml
            // 
            this.btnXml.AccessibleDescription = null;
            this.btnXml.AccessibleName = null;
            resources.ApplyResources(this.btnXml, "btnXml");
            this.btnXml.BackgroundImage = null;
            this.btnXml.Font = null;
            this.btnXml.Image = global::bCutter.Properties.Resources.LoadConfirmed_32;
            this.btnXml.Name = "btnXml";
            this.toolTip.SetToolTip(this.btnXml, resources.GetString("btnXml.ToolTip"));
            this.btnXml.UseVisualStyleBackColor = true;
            this.btnXml.Click += new System.EventHandler(this.OnLoadXml);
            // 
            // btnNextMap
            // 
            this.btnNextMap.AccessibleDescription = null;
            this.btnNextMap.AccessibleName = null;
            resources.ApplyResources(this.btnNextMap, "btnNextMap");
            this.btnNextMap.BackColor = System.Drawing.Color.White;
            this.btnNextMap.BackgroundImage = null;
            this.btnNextMap.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNextMap.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnNextMap.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNextMap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNextMap.Font = null;
            this.btnNextMap.ForeColor = System.Drawing.Color.Transparent;
            this.btnNextMap.Image = global::bCutter.Properties.Resources.Next_x32;
            this.btnNextMap.Name = "btnNextMap";
            this.toolTip.SetToolTip(this.btnNextMap, resources.GetString("btnNextMap.ToolTip"));
            this.btnNextMap.UseVisualStyleBackColor = false;
            this.btnNextMap.Click += new System.EventHandler(this.OnNextMap);
            // 
            // btnPrevMap
            // 
            this.btnPrevMap.AccessibleDescription = null;
            this.btnPrevMap.AccessibleName = null;
            resources.ApplyResources(this.btnPrevMap, "btnPrevMap");
            this.btnPrevMap.BackColor = System.Drawing.Color.White;
            this.btnPrevMap.BackgroundImage = null;
            this.btnPrevMap.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPrevMap.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnPrevMap.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnPrevMap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnPrevMap.Font = null;
            this.btnPrevMap.ForeColor = System.Drawing.Color.Transparent;
            this.btnPrevMap.Image = global::bCutter.Properties.Resources.Prev_x32;
            this.btnPrevMap.Name = "btnPrevMap";
            this.toolTip.SetToolTip(this.btnPrevMap, resources.GetString("btnPrevMap.ToolTip"));
            this.btnPrevMap.UseVisualStyleBackColor = false;
            this.btnPrevMap.Click += new System.EventHandler(this.OnPrevMap);
            // 
            // edtTaskName
            // 
            this.edtTaskName.AccessibleDescription = null;
            this.edtTaskName.AccessibleName = null;
            resources.ApplyResources(this.edtTaskName, "edtTaskName");
            this.edtTaskName.BackColor = System.Drawing.SystemColors.Window;
            this.edtTaskName.BackgroundImage = null;
            this.edtTaskName.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.edtTaskName.Font = null;
            this.edtTaskName.Name = "edtTaskName";
            this.toolTip.SetToolTip(this.edtTaskName, resources.GetString("edtTaskName.ToolTip"));
            // 
            // lblTask
            // 
            this.lblTask.AccessibleDescription = null;
            this.lblTask.AccessibleName = null;
            resources.ApplyResources(this.lblTask, "lblTask");
            this.lblTask.Font = null;
            this.lblTask.Name = "lblTask";
            this.toolTip.SetToolTip(this.lblTask, resources.GetString("lblTask.ToolTip"));
            // 
            // ticketPane
            // 
            this.ticketPane.AccessibleDescription = null;
            this.ticketPane.AccessibleName = null;
            resources.ApplyResources(this.ticketPane, "ticketPane");
            this.ticketPane.BackColor = System.Drawing.SystemColors.Window;
            this.ticketPane.BackgroundImage = null;
            this.ticketPane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ticketPane.DisplayedDocument = null;
            this.ticketPane.Font = null;
            this.ticketPane.ImageLocation = null;
            this.ticketPane.Name = "ticketPane";
            this.ticketPane.TabStop = false;
            // 
            // ViewControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.edtTaskName);
            this.Controls.Add(this.lblTask);
            this.Controls.Add(this.btnCut);
            this.Controls.Add(this.udDisplayedMap);
            this.Controls.Add(this.btnXml);
            this.Controls.Add(this.btnNextMap);
            this.Controls.Add(this.btnPrevMap);
            this.Controls.Add(this.ticketPane);
            this.MinimumSize = new System.Drawing.Size(925, 709);
            this.Name = "ViewControl";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.udDisplayedMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ticketPane)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
