/*
 * A small dialog with two image check boxes, one for ignoring groups and one for asking, whose
 * states callers read through IgnoreGroups and Ask. The constructor builds the controls and loads
 * both states from the saved settings picked by the tool code. It then runs both change handlers
 * once, so each box's image and tooltip match its loaded state. After that, every toggle reruns
 * the matching handler. The single button closes the dialog with a Cancel result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.ArrangeObjects {
	public class CheckGroups : System.Windows.Forms.Form {
					
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkIgnoreGroups;
		private System.Windows.Forms.CheckBox chkAsk;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ToolTip toolTip;
		
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckGroups));
			this.chkIgnoreGroups = new System.Windows.Forms.CheckBox();
			this.chkAsk = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// chkIgnoreGroups
			// 
			this.chkIgnoreGroups.AccessibleDescription = null;
			this.chkIgnoreGroups.AccessibleName = null;
			resources.ApplyResources(this.chkIgnoreGroups, "chkIgnoreGroups");
			this.chkIgnoreGroups.BackgroundImage = null;
			this.chkIgnoreGroups.Font = null;
			this.chkIgnoreGroups.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Ungroup_x32;
			this.chkIgnoreGroups.Name = "chkIgnoreGroups";
			this.toolTip.SetToolTip(this.chkIgnoreGroups, resources.GetString("chkIgnoreGroups.ToolTip"));
			this.chkIgnoreGroups.UseVisualStyleBackColor = true;
			this.chkIgnoreGroups.CheckedChanged += new System.EventHandler(this.OnGroup);
			// 
			// chkAsk
			// 
			this.chkAsk.AccessibleDescription = null;
			this.chkAsk.AccessibleName = null;
			resources.ApplyResources(this.chkAsk, "chkAsk");
			this.chkAsk.BackgroundImage = null;
			this.chkAsk.Font = null;
			this.chkAsk.Image = global::CyteRel.Plugins.Furniture.ArrangeObjectsImg.Ask_x32;
			this.chkAsk.Name = "chkAsk";
			this.toolTip.SetToolTip(this.chkAsk, resources.GetString("chkAsk.ToolTip"));
			this.chkAsk.UseVisualStyleBackColor = true;
			this.chkAsk.CheckedChanged += new System.EventHandler(this.OnAsk);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// CheckGroups
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnOK;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkAsk);
			this.Controls.Add(this.chkIgnoreGroups);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckGroups";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Tool 1 reads the shelf settings, tool 3 reads the profile settings, and any other value
		/// reads the FronBoard settings.
		/// </summary>
		public CheckGroups(int tool) {
			this.InitializeComponent();	
            if (tool == 1) {
				chkIgnoreGroups.Checked = ArrangeObjectsSettings.Default.IgnoreShelfGroups;
				chkAsk.Checked = ArrangeObjectsSettings.Default.ShelfAsk;
            }
            else if (tool == 3) {
				chkIgnoreGroups.Checked = ArrangeObjectsSettings.Default.IgnoreProfileGroups;
				chkAsk.Checked = ArrangeObjectsSettings.Default.ProfileAsk;
            }
            else {
				chkIgnoreGroups.Checked = ArrangeObjectsSettings.Default.IgnoreFronBoardGroups;
				chkAsk.Checked = ArrangeObjectsSettings.Default.FronBoardAsk;
            }
            // The handlers are attached before the boxes are set, but CheckedChanged fires only
            // when a value changes. A saved false would leave the resource image and tooltip in
            // place without these explicit calls.
            OnGroup(null, EventArgs.Empty);
			OnAsk(null, EventArgs.Empty);
		}

		public bool IgnoreGroups {
			get {
				return chkIgnoreGroups.Checked;
			}
		}
		
		public bool Ask {
			get {
				return chkAsk.Checked;
			}
		}

		void OnGroup(object sender, EventArgs e) {
			// A checked box shows Ungroup_x32 with SelectInsideGroup, and an unchecked box shows
			// Group_x32 with SelectGroup.
			chkIgnoreGroups.Image = chkIgnoreGroups.Checked ? ArrangeObjectsImg.Ungroup_x32 : ArrangeObjectsImg.Group_x32;
			string toolTipString = chkIgnoreGroups.Checked ? ArrangeObjectsStr.SelectInsideGroup : ArrangeObjectsStr.SelectGroup;
			toolTip.SetToolTip(chkIgnoreGroups, toolTipString);
			}
		
        void OnAsk(object sender, EventArgs e) {
			chkAsk.Image = chkAsk.Checked ? ArrangeObjectsImg.Ask_x32 : ArrangeObjectsImg.DontAsk_x32;
			string toolTipString = chkAsk.Checked ? ArrangeObjectsStr.Ask : ArrangeObjectsStr.DontAsk;
			toolTip.SetToolTip(chkAsk, toolTipString);
			}
}
}
