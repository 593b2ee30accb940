/*
 * Yes/No dialog that lists the Item of each ProfileDetail passed to setBadItems. butYes is the
 * accept button and returns DialogResult.Yes; butNo is the cancel button and returns
 * DialogResult.No.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.ProfileCutting {
	public class BadItemForm : Form {
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button butNo;
		internal System.Windows.Forms.Button butYes;
		internal System.Windows.Forms.ListBox lbItems;
		internal System.Windows.Forms.Label lblCapMsg;
		private System.Windows.Forms.ToolTip toolTip;
		internal System.Windows.Forms.Label lblCont;

		public BadItemForm() {
			this.initForm();
		}

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if(disposing && components != null) components.Dispose();
		}

		/// <summary>
		/// Clears earlier entries first, so an empty list leaves the box empty.
		/// BeginUpdate/EndUpdate stop the box redrawing for each added item.
		/// </summary>
		public void setBadItems(List<ProfileDetail> items) {
			lbItems.BeginUpdate();
			lbItems.Items.Clear();
			for(int i = 0; i < items.Count; i ++) {
				ProfileDetail detail = items[i];
				lbItems.Items.Add( detail.Item );
			}
			lbItems.EndUpdate();
		}

		private void initForm() {
			InitializeComponent();
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BadItemForm));
			this.butNo = new System.Windows.Forms.Button();
			this.lbItems = new System.Windows.Forms.ListBox();
			this.lblCapMsg = new System.Windows.Forms.Label();
			this.lblCont = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butYes = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// butNo
			// 
			this.butNo.AccessibleDescription = null;
			this.butNo.AccessibleName = null;
			resources.ApplyResources(this.butNo, "butNo");
			this.butNo.BackgroundImage = null;
			this.butNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.butNo.Font = null;
			this.butNo.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.Cancel_x32;
			this.butNo.Name = "butNo";
			this.toolTip.SetToolTip(this.butNo, resources.GetString("butNo.ToolTip"));
			// 
			// lbItems
			// 
			this.lbItems.AccessibleDescription = null;
			this.lbItems.AccessibleName = null;
			resources.ApplyResources(this.lbItems, "lbItems");
			this.lbItems.BackgroundImage = null;
			this.lbItems.Font = null;
			this.lbItems.Name = "lbItems";
			this.toolTip.SetToolTip(this.lbItems, resources.GetString("lbItems.ToolTip"));
			// 
			// lblCapMsg
			// 
			this.lblCapMsg.AccessibleDescription = null;
			this.lblCapMsg.AccessibleName = null;
			resources.ApplyResources(this.lblCapMsg, "lblCapMsg");
			this.lblCapMsg.Font = null;
			this.lblCapMsg.Name = "lblCapMsg";
			this.toolTip.SetToolTip(this.lblCapMsg, resources.GetString("lblCapMsg.ToolTip"));
			// 
			// lblCont
			// 
			this.lblCont.AccessibleDescription = null;
			this.lblCont.AccessibleName = null;
			resources.ApplyResources(this.lblCont, "lblCont");
			this.lblCont.Font = null;
			this.lblCont.Name = "lblCont";
			this.toolTip.SetToolTip(this.lblCont, resources.GetString("lblCont.ToolTip"));
			// 
			// butYes
			// 
			this.butYes.AccessibleDescription = null;
			this.butYes.AccessibleName = null;
			resources.ApplyResources(this.butYes, "butYes");
			this.butYes.BackgroundImage = null;
			this.butYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.butYes.Font = null;
			this.butYes.Image = global::CyteRel.Plugins.Furniture.ProfileCutting.Properties.Resources.Check_32x32;
			this.butYes.Name = "butYes";
			this.toolTip.SetToolTip(this.butYes, resources.GetString("butYes.ToolTip"));
			// 
			// BadItemForm
			// 
			this.AcceptButton = this.butYes;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butNo;
			this.Controls.Add(this.lblCont);
			this.Controls.Add(this.lblCapMsg);
			this.Controls.Add(this.butYes);
			this.Controls.Add(this.butNo);
			this.Controls.Add(this.lbItems);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BadItemForm";
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);
		}
	}
}
