namespace bCutter.View
{
	partial class CuttingControl
	{
		private System.ComponentModel.IContainer components;
		private CyteRel.WinApp.CommandButton btnClose;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label labelRipFence;
		private System.Windows.Forms.Label labelCrosscutFence;
		private System.Windows.Forms.TextBox txtRipFence;
		private System.Windows.Forms.TextBox txtCrosscutFence;
		private CyteRel.WinApp.CommandButton btnFence;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private MapDrawingPanel CurrentTicketPane;
		private MapDrawingPanel OverTicketPane;
		private System.Windows.Forms.NumericUpDown numberOfLabels;
		private CyteRel.WinApp.CommandButton btnBack;
		private System.Windows.Forms.Label txtNumber;
		private CyteRel.WinApp.CommandButton btnNext;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CuttingControl));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.CurrentTicketPane = new MapDrawingPanel(false);
			this.numberOfLabels = new System.Windows.Forms.NumericUpDown();
			this.btnBack = new CyteRel.WinApp.CommandButton();
			this.txtNumber = new System.Windows.Forms.Label();
			this.btnNext = new CyteRel.WinApp.CommandButton();
			this.OverTicketPane = new MapDrawingPanel(true);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnFence = new CyteRel.WinApp.CommandButton();
			this.labelRipFence = new System.Windows.Forms.Label();
			this.labelCrosscutFence = new System.Windows.Forms.Label();
			this.txtRipFence = new System.Windows.Forms.TextBox();
			this.txtCrosscutFence = new System.Windows.Forms.TextBox();
			this.btnClose = new CyteRel.WinApp.CommandButton();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CurrentTicketPane)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numberOfLabels)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OverTicketPane)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.CurrentTicketPane);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.numberOfLabels);
			this.splitContainer1.Panel2.Controls.Add(this.btnBack);
			this.splitContainer1.Panel2.Controls.Add(this.txtNumber);
			this.splitContainer1.Panel2.Controls.Add(this.btnNext);
			this.splitContainer1.Panel2.Controls.Add(this.OverTicketPane);
			// 
			// CurrentTicketPane
			// 
			resources.ApplyResources(this.CurrentTicketPane, "CurrentTicketPane");
			this.CurrentTicketPane.BackColor = System.Drawing.SystemColors.Window;
			this.CurrentTicketPane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CurrentTicketPane.DisplayedDocument = null;
			this.CurrentTicketPane.Name = "CurrentTicketPane";
			this.CurrentTicketPane.TabStop = false;
			// 
			// numberOfLabels
			// 
			resources.ApplyResources(this.numberOfLabels, "numberOfLabels");
			this.numberOfLabels.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numberOfLabels.Name = "numberOfLabels";
			this.toolTip.SetToolTip(this.numberOfLabels, resources.GetString("numberOfLabels.ToolTip"));
			this.numberOfLabels.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// btnBack
			// 
			this.btnBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnBack, "btnBack");
			this.btnBack.Image = global::bCutter.Properties.Resources.back;
			this.btnBack.ImageMargin = new System.Drawing.Size(9, 9);
			this.btnBack.ImagePadding = new System.Drawing.Size(8, 3);
			this.btnBack.Name = "btnBack";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.OnBack);
			// 
			// txtNumber
			// 
			resources.ApplyResources(this.txtNumber, "txtNumber");
			this.txtNumber.Name = "txtNumber";
			// 
			// btnNext
			// 
			this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.Image = global::bCutter.Properties.Resources.cut;
			this.btnNext.ImageMargin = new System.Drawing.Size(9, 9);
			this.btnNext.ImagePadding = new System.Drawing.Size(8, 3);
			this.btnNext.Name = "btnNext";
			this.toolTip.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.OnNext);
			// 
			// OverTicketPane
			// 
			resources.ApplyResources(this.OverTicketPane, "OverTicketPane");
			this.OverTicketPane.BackColor = System.Drawing.SystemColors.Window;
			this.OverTicketPane.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.OverTicketPane.DisplayedDocument = null;
			this.OverTicketPane.Name = "OverTicketPane";
			this.OverTicketPane.TabStop = false;
			// 
			// btnFence
			// 
			this.btnFence.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnFence, "btnFence");
			this.btnFence.Image = global::bCutter.Properties.Resources.Fences_x48;
			this.btnFence.ImageMargin = new System.Drawing.Size(9, 9);
			this.btnFence.ImagePadding = new System.Drawing.Size(8, 3);
			this.btnFence.Name = "btnFence";
			this.toolTip.SetToolTip(this.btnFence, resources.GetString("btnFence.ToolTip"));
			this.btnFence.UseVisualStyleBackColor = true;
			this.btnFence.Click += new System.EventHandler(this.OnChangeFence);
			// 
			// labelRipFence
			// 
			resources.ApplyResources(this.labelRipFence, "labelRipFence");
			this.labelRipFence.Name = "labelRipFence";
			// 
			// labelCrosscutFence
			// 
			resources.ApplyResources(this.labelCrosscutFence, "labelCrosscutFence");
			this.labelCrosscutFence.Name = "labelCrosscutFence";
			// 
			// txtRipFence
			// 
			resources.ApplyResources(this.txtRipFence, "txtRipFence");
			this.txtRipFence.Name = "txtRipFence";
			// 
			// txtCrosscutFence
			// 
			resources.ApplyResources(this.txtCrosscutFence, "txtCrosscutFence");
			this.txtCrosscutFence.Name = "txtCrosscutFence";
			// 
			// btnClose
			// 
			this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Image = global::bCutter.Properties.Resources.Cancel_x48;
			this.btnClose.ImageMargin = new System.Drawing.Size(9, 9);
			this.btnClose.ImagePadding = new System.Drawing.Size(8, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.OnClose);
			// 
			// CuttingControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.btnFence);
			this.Controls.Add(this.txtCrosscutFence);
			this.Controls.Add(this.txtRipFence);
			this.Controls.Add(this.labelCrosscutFence);
			this.Controls.Add(this.labelRipFence);
			this.Controls.Add(this.btnClose);
			this.Name = "CuttingControl";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CurrentTicketPane)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numberOfLabels)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OverTicketPane)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
