/*
 * Shape-generation dialog built on SurfaceForm that also serves as the IShapeGenerationInfo
 * source. The internal constructor runs the layout setup first, then LoadSettings fills the
 * controls from the given ShapeSettings.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;
using CyteRel.Plugins.Standard.Surfaces.Geometry;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    public class ShapeForm : SurfaceForm, IShapeGenerationInfo
    {
        private IContainer components;
        public ShapeForm()
        {
            InitializeComponent();
        }
        internal ShapeForm(ShapeSettings ps) : this()
        {
            LoadSettings(ps);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Repositions and resizes controls inherited from SurfaceForm and sets the form's size,
        /// font and caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpTolerance.SuspendLayout();
            this.SuspendLayout();
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.ToleranceEdit.Size = new System.Drawing.Size(26, 21);
            this.cmbType.Location = new System.Drawing.Point(12, 107);
            this.cmbType.Size = new System.Drawing.Size(195, 21);
            this.txtType.Location = new System.Drawing.Point(12, 91);
            this.txtType.Size = new System.Drawing.Size(50, 13);
            this.btnCancel.Location = new System.Drawing.Point(335, 159);
            this.btnOK.Location = new System.Drawing.Point(254, 159);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 194);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ShapeForm";
            this.Text = "Поверхность по сечениям и пути";
            this.grpTolerance.ResumeLayout(false);
            this.grpTolerance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
