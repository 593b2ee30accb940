/*
 * Modal dialog in which the user picks one operation from a supplied list and enters a positive
 * quantity for it, shown with two decimals. setOperations fills the list box and selects the first
 * entry, and that entry's comments appear in the read-only box. Leaving the quantity box parses
 * the text as an arithmetic expression. When the value is valid and positive it is stored in
 * _count and m_allOK is set, and the OK handler checks this flag before closing with
 * DialogResult.OK. The caller then reads the choice through getOperation.
 */
#region USING

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using drarebex.util;
using drarebex.ui;
using fo.material;

#endregion

namespace CyteRel.Plugins.Furniture.Estimate
{
    public class EstimateAddWork : System.Windows.Forms.Form
    {
        #region Constructor Block

        public EstimateAddWork()
        {
            InitializeComponent();

            // Shows the default quantity so the text and _count agree before any editing.
            edtCount.Text = Round.round(_count,2);
        }

        #endregion

        #region Methods Block

        public virtual void setOperations( ListMat opList )
        {
            m_op = opList;
            // With no operations nothing can be selected, so OK is disabled and the selection step
            // below is skipped.
            if ( m_op.ItemsCount == 0 ) {
                butOK.Enabled = false;
                return;
            }
            
            for( int i=0; i<m_op.ItemsCount; i++ ) {
                listBoxOp.Items.Add( m_op.getItem( i ) );
            }

            listBoxOp.SelectedIndex = 0;
            // Called directly so the comment box shows the first operation's comments right after
            // filling.
            this.listBoxOp_selectedIndexChanged( listBoxOp, EventArgs.Empty );
        }

        /// <summary>
        /// Vse dannye by Ukazannoi operacii
        /// </summary>
        public virtual OperationProp getOperation()
        {
            OperationProp op = (OperationProp) listBoxOp.SelectedItem;
            // Adds the quantity to the selected operation's countSum, so each call adds it again;
            // with countSum 5 and _count 10 the returned op holds 15.
            op.countSum += _count;
            
            return op;
        }

        #region EventHandlers Block

        //==========================================================================
        void edtCount_leave( object source, EventArgs e )
        {
            string param = edtCount.Text;

            // Cleared first so that any failed step below leaves the dialog unable to close with
            // OK.
            m_allOK = false;
            ArithmeticParser parser = new ArithmeticParser();
            double dv = parser.Parse( param );
            if ( ! Double.IsNaN( dv ) ) {
                if ( dv > 0 ) {
                    dv = Round.roundDouble( dv, 2 );
                    // Checked again after rounding, since a small positive value can round to
                    // zero.
                    if ( dv > 0 ) {
                        _count = dv;
                        edtCount.Text = Round.round( dv, 2 );
                        m_allOK = true;
                    }
                }
            }

            if ( ! m_allOK ) {
                this.ActiveControl = edtCount;
                edtCount.SelectAll ();
                MessageBox.Show( this, EstimateForm.ENTER_BIGER + "0.00"
                                 , EstimateForm.ERROR
                                 , MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }

        //==========================================================================
        void butOK_click( object source, EventArgs e )
        {
            // Moving focus to OK makes the quantity box lose focus and run its validation first,
            // so m_allOK matches the current text; this also covers Enter, because OK is the
            // form's AcceptButton.
            butOK.Focus();
            if ( m_allOK )
                this.DialogResult = DialogResult.OK;
            else
                return;
        }

        void listBoxOp_selectedIndexChanged( object source, EventArgs e )
        {
            OperationProp op = (OperationProp) listBoxOp.SelectedItem;
            edtComment.Text = op.comments;
        }

        //==========================================================================
        void edit_enter( object source, EventArgs e )
        {
            // Selecting all text on entry lets typing replace the old value.
            TextBox box = (TextBox) source;
            box.SelectAll();
        }

        #endregion

        #endregion

        #region FIELDS Block

        /// <summary>
        /// Default quantity used when the box is never edited; m_allOK starts true for the same
        /// case.
        /// </summary>
        private double _count = 10.0;

        //--------------------------------------------------------------------------
        ListMat m_op;
        //--------------------------------------------------------------------------
        bool    m_allOK = true;
        //--------------------------------------------------------------------------
        private System.Windows.Forms.ToolTip toolTip;
        //--------------------------------------------------------------------------

        #endregion

        #region UI_COMPONENTS_BLOCK

        /// <summary>
        /// Required designer variable.
        /// </summary>
        [Obfuscation(Exclude = true)]
        private System.ComponentModel.IContainer components;

        [Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label2;
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.Label label1;
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtCount;
        [Obfuscation(Exclude = true)] internal bCAD_Controls.BreakLine breakLine1;
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butOK;
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.Button butCancel;
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.ListBox listBoxOp;
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.TextBox edtComment;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstimateAddWork));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtCount = new System.Windows.Forms.TextBox();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.butOK = new System.Windows.Forms.Button();
            this.listBoxOp = new System.Windows.Forms.ListBox();
            this.edtComment = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // edtCount
            // 
            this.edtCount.AcceptsReturn = true;
            this.edtCount.AccessibleDescription = null;
            this.edtCount.AccessibleName = null;
            resources.ApplyResources(this.edtCount, "edtCount");
            this.edtCount.BackgroundImage = null;
            this.edtCount.Font = null;
            this.edtCount.Name = "edtCount";
            this.toolTip.SetToolTip(this.edtCount, resources.GetString("edtCount.ToolTip"));
            this.edtCount.Leave += new System.EventHandler(this.edtCount_leave);
            this.edtCount.Enter += new System.EventHandler(this.edit_enter);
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
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.Font = null;
            this.butOK.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Check_x32;
            this.butOK.Name = "butOK";
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.Click += new System.EventHandler(this.butOK_click);
            // 
            // listBoxOp
            // 
            this.listBoxOp.AccessibleDescription = null;
            this.listBoxOp.AccessibleName = null;
            resources.ApplyResources(this.listBoxOp, "listBoxOp");
            this.listBoxOp.BackgroundImage = null;
            this.listBoxOp.Font = null;
            this.listBoxOp.Name = "listBoxOp";
            this.toolTip.SetToolTip(this.listBoxOp, resources.GetString("listBoxOp.ToolTip"));
            this.listBoxOp.SelectedIndexChanged += new System.EventHandler(this.listBoxOp_selectedIndexChanged);
            // 
            // edtComment
            // 
            this.edtComment.AcceptsReturn = true;
            this.edtComment.AccessibleDescription = null;
            this.edtComment.AccessibleName = null;
            resources.ApplyResources(this.edtComment, "edtComment");
            this.edtComment.BackColor = System.Drawing.SystemColors.Control;
            this.edtComment.BackgroundImage = null;
            this.edtComment.Font = null;
            this.edtComment.Name = "edtComment";
            this.edtComment.ReadOnly = true;
            this.edtComment.TabStop = false;
            this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Font = null;
            this.butCancel.Image = global::CyteRel.Plugins.Furniture.Estimate.Properties.Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            // 
            // EstimateAddWork
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.edtComment);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxOp);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.edtCount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EstimateAddWork";
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
