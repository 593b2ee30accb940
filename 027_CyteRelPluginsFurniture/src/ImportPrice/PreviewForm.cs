/*
 * Shows, in a resizable dialog, a details list view that the caller fills through the public
 * listViewData field. The first time the dialog is activated, each column is widened to its
 * longest text. OK closes the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.ImportPrice {
    public class PreviewForm : System.Windows.Forms.Form {
        public ListView listViewData;
        private ToolTip toolTip;
        private IContainer components;
        internal Button butOK;
        private bool _firstTimeActivate = true;

        public PreviewForm() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            
            if (disposing && (components != null)) {
                components.Dispose();
            }
        }

        /// <summary>
        /// len must not have more entries than the list has columns.
        /// </summary>
        private void setColumnHeaderWidth(ListView lw, int[] len) {
            for (int i = 0; i < len.Length; i++) {
                lw.Columns[i].Width = len[i];
            }
        }
        /// <summary>
        /// Each width is the widest measured text plus 12 pixels, taken over the header and every
        /// row; a 40-pixel header with a widest cell of 70 gives 82.
        /// </summary>
        private void setColumnWidth() {
            int count = listViewData.Columns.Count;
            int[] len = new int[count];

            Graphics g = listViewData.CreateGraphics();
            int j;
            for (j = 0; j < count; j++) {
                len[j] = SupportClass.GraphicsManager.GetTextSize(g, listViewData.Font, listViewData.Columns[j].Text).X + 12;
            }

            for (int i = 0; i < listViewData.Items.Count; i++) {
                ListViewItem lt = listViewData.Items[i];
                Point pt = SupportClass.GraphicsManager.GetTextSize(g, listViewData.Font, lt.Text);
                int tl = pt.X + 12;
                if (tl > len[0]) {
                    len[0] = tl;
                }
                // Subitem 0 is the item's own text, already measured above, so this loop starts at
                // 1; rows with fewer subitems are measured only as far as they go.
                for (j = 1; j < count && j < lt.SubItems.Count; j++) {
                    tl = SupportClass.GraphicsManager.GetTextSize(g, listViewData.Font, lt.SubItems[j].Text).X + 12;
                    if (tl > len[j]) {
                        len[j] = tl;
                    }
                }
            }
            g.Dispose();
            setColumnHeaderWidth(listViewData, len);
        }
        private void butOK_click(object source, System.EventArgs e) {
            DialogResult = DialogResult.OK;
        }
        protected override void OnActivated(EventArgs e) {
            base.OnActivated(e);
            // Activated fires each time the dialog regains focus; the flag keeps the widths from
            // being recomputed after the first time.
            if (_firstTimeActivate) {
                _firstTimeActivate = false;
                setColumnWidth();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
            listViewData = new ListView();
            butOK = new Button();
            toolTip = new ToolTip(components);
            SuspendLayout();
            // 
            // listViewData
            // 
            listViewData.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right;
            listViewData.AutoArrange = false;
            listViewData.GridLines = true;
            listViewData.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewData.Location = new Point(8, 8);
            listViewData.Name = "listViewData";
            listViewData.Size = new Size(440, 222);
            listViewData.TabIndex = 0;
            listViewData.Text = "listView1";
            listViewData.UseCompatibleStateImageBehavior = false;
            listViewData.View = View.Details;
            // 
            // butOK
            // 
            butOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            butOK.DialogResult = DialogResult.OK;
            butOK.Image = (Image)Properties.Resources.Check_32x32;
            butOK.Location = new Point(8, 236);
            butOK.Name = "butOK";
            butOK.Size = new Size(80, 40);
            butOK.TabIndex = 1;
            butOK.Text = "ОК";
            butOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip.SetToolTip(butOK, "ОК");
            butOK.Click += new EventHandler(butOK_click);
            // 
            // PreviewForm
            // 
            AcceptButton = butOK;
            AutoScaleBaseSize = new Size(5, 14);
            ClientSize = new Size(456, 288);
            Controls.Add(butOK);
            Controls.Add(listViewData);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));            
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(472, 326);
            Name = "PreviewForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Предварительный просмотр";
            ResumeLayout(false);
        }
    }
}
