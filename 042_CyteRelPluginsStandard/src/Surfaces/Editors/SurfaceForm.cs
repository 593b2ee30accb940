/*
 * Dialog that edits surface generation parameters: mesh dimension and edge visibility in two
 * directions, curve intersection tolerance and output type. When given settings, the constructor
 * copies them into the controls, and OK writes the controls back through the virtual
 * UpdateSettings and saves them. The IGenerationInfo members read the controls directly, so they
 * return whatever is entered at the moment they are queried.
 */
using System;
using System.Windows.Forms;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;
using CyteRel.Plugins.Standard.Surfaces.Geometry;


namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    public partial class SurfaceForm : Form, IGenerationInfo
    {
        /// <summary>
        /// Null when the form is built without settings; OK then closes the dialog without writing
        /// anything.
        /// </summary>
        protected ISurfaceSettings _settings;

        //-------------------------------------------------------------------------------
        public SurfaceForm()
        {
            InitializeComponent();
            cmbType.SelectedIndex = 0;
        }
        //-------------------------------------------------------------------------------
        internal SurfaceForm(ISurfaceSettings settings)
            : this()
        {
            LoadSettings(settings);
        }
        //-------------------------------------------------------------------------------
        protected void LoadSettings(ISurfaceSettings settings)
        {
            _settings = settings; 
            // NumericUpDown throws ArgumentOutOfRangeException outside its range, which is 2 to
            // 200 for dimensions and 1 to 20 for visibility.
            udGeneratingDim.Value = _settings.ObjectDimension;
            udGeneratingVis.Value = _settings.ObjectVisibility;

            udDirectingDim.Value = _settings.SliderDimension;
            udDirectingVis.Value = _settings.SliderVisibility;

            ToleranceEdit.Text = _settings.Tolerance.ToString();
            // Must be 0, 1 or 2, the indices of the three list entries.
            cmbType.SelectedIndex = _settings.ObjectType;
        }
        //-------------------------------------------------------------------------------
        #region IGenerationInfo Members

        public int Generate
        {
            // One-based: the first entry yields 1, the third yields 3.
            get { return (cmbType.SelectedIndex + 1);}
        }

        public int Directions
        {
            get { return 2; }
        }

        /// <summary>
        /// Direction 0 reads the generating pair of controls; any other value reads the directing
        /// pair.
        /// </summary>
        public GenerationInfo GetGenerationInfo(int direction)
        {
            return new GenerationInfo()
            {
                _dimention = direction == 0 ? (int)udGeneratingDim.Value : (int)udDirectingDim.Value,
                _visibility = direction == 0 ? (int)udGeneratingVis.Value : (int)udDirectingVis.Value,
                _length = 10,
            };
        }

        public double IntersectionTolerance
        {
            // Passing through float gives the same precision that UpdateSettings stores.
            get { return (float)ParseTolerance(); }
        }

        public double FuzzArea
        {
            get { return 5; }
        }
        #endregion
        //-------------------------------------------------------------------------------
        void OnOK(object sender, EventArgs e)
        {
            if (_settings == null)
                return;

            // Controls are copied before saving so that Save persists the edited values; overrides
            // append their own fields here.
            UpdateSettings();
            
            _settings.Save();
        }
        //-------------------------------------------------------------------------------
        protected virtual void UpdateSettings()
        {
            _settings.ObjectDimension      = (uint)udGeneratingDim.Value;
            _settings.ObjectVisibility     = (uint)udGeneratingVis.Value;

            _settings.SliderDimension      = (uint)udDirectingDim.Value;
            _settings.SliderVisibility     = (uint)udDirectingVis.Value;
            
            _settings.Tolerance            = (float)ParseTolerance();
            _settings.ObjectType           = (byte)cmbType.SelectedIndex;
        }
        //-------------------------------------------------------------------------------
        double ParseTolerance()
        {            
            double tolerance = drarebex.DigitalParser.ParseDouble(ToleranceEdit.Text);
            // A NaN or non-positive result falls back to 1, so "0" and "-2" both give 1 while
            // "0.5" stays 0.5.
            return ((double.IsNaN(tolerance) || (tolerance <= 0)) ? 1 : tolerance);            
        }
    }
}
