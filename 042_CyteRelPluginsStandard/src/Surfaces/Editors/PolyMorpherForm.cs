/*
 * Extends the surface dialog with a wide-scaling checkbox. WideScaling reads the checkbox's
 * current state, and the flag is saved with the inherited settings when OK is pressed.
 */
using System.Windows.Forms;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;
using CyteRel.Plugins.Standard.Surfaces.Geometry;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    public partial class PolyMorpherForm :  SurfaceForm, ICoonsGenerationInfo
    {
        //-------------------------------------------------------------------------------
        public PolyMorpherForm()
        {
            // The base SurfaceForm constructor has already built the shared controls and selected
            // the first type. This call adds the checkbox and moves several inherited controls to
            // make room for it.
            InitializeComponent();
        }
        //-------------------------------------------------------------------------------
        internal PolyMorpherForm(PolyMorpherSettings ps) : this()
        {
            LoadSettings(ps);
            chkWideScaling.Checked = ps.WideScaling;
        }
        //-------------------------------------------------------------------------------
        #region ICoonsGenerationInfo Members

        public int PatchType { get; set; }
        public bool WideScaling { get { return chkWideScaling.Checked; } }
        //-------------------------------------------------------------------------------
        #endregion
        //-------------------------------------------------------------------------------
        protected override void UpdateSettings()
        {
            base.UpdateSettings();
            
            // The cast throws InvalidCastException unless the form was given PolyMorpherSettings.
            // OnOK never reaches this when no settings were loaded.
            PolyMorpherSettings settings = (PolyMorpherSettings)_settings;
            settings.WideScaling = chkWideScaling.Checked;
        }
    }
}
