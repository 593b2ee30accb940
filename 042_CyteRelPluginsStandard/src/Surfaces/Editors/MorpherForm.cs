/*
 * Surface options dialog that adds one checkbox to the inherited SurfaceForm and keeps it in step
 * with MorpherSettings. The settings constructor loads the base fields first and then the
 * checkbox. UpdateSettings writes them back in the same order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CyteRel.Plugins.Standard.Surfaces.Geometry;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    public class MorpherForm : SurfaceForm, ICoonsGenerationInfo, IGenerationInfo
    {
        #region constructors

        public MorpherForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chaining to the parameterless constructor builds the controls before LoadSettings and
        /// the checkbox assignment touch them.
        /// </summary>
        internal MorpherForm(UI.MorpherSettings ps)
            : this()
        {
            LoadSettings(ps);
            chkWideScaling.Checked = ps.WideScaling;
        }
        #endregion

        #region properties

        public bool WideScaling { get { return chkWideScaling.Checked; } }
        #endregion

        /////////////////////////////////////////////////////////////////////////////////
        // Methods                                                                     //
        /////////////////////////////////////////////////////////////////////////////////

        #region methods

        protected override void UpdateSettings()
        {
            base.UpdateSettings();
            // The cast requires _settings to be a MorpherSettings; any other type throws
            // InvalidCastException.
            UI.MorpherSettings ms = (UI.MorpherSettings)_settings;
            ms.WideScaling = chkWideScaling.Checked;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Resizes and moves controls inherited from the base form, places the new checkbox below
        /// cmbType, and brings each control to the front in turn with SetChildIndex.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkWideScaling = new System.Windows.Forms.CheckBox();
            this.grpTolerance.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Size = new System.Drawing.Size(19, 13);
            // 
            // ToleranceEdit
            // 
            this.ToleranceEdit.Size = new System.Drawing.Size(26, 21);
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(12, 117);
            this.cmbType.Size = new System.Drawing.Size(195, 21);
            // 
            // txtType
            // 
            this.txtType.Size = new System.Drawing.Size(50, 13);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(335, 180);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(254, 180);
            // 
            // chkWideScaling
            // 
            this.chkWideScaling.AutoSize = true;
            this.chkWideScaling.Location = new System.Drawing.Point(12, 144);
            this.chkWideScaling.Name = "chkWideScaling";
            this.chkWideScaling.Size = new System.Drawing.Size(190, 17);
            this.chkWideScaling.TabIndex = 7;
            this.chkWideScaling.Text = "Всестороннее масштабирование";
            this.chkWideScaling.UseVisualStyleBackColor = true;
            // 
            // MorpherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 215);
            this.Controls.Add(this.chkWideScaling);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "MorpherForm";
            this.Controls.SetChildIndex(this.chkWideScaling, 0);
            this.Controls.SetChildIndex(this.txtType, 0);
            this.Controls.SetChildIndex(this.cmbType, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.grpTolerance, 0);
            this.grpTolerance.ResumeLayout(false);
            this.grpTolerance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        [Obfuscation(Exclude = true)]
        private System.Windows.Forms.CheckBox chkWideScaling;
        #endregion

    }
}
