/*
 * Shows a modal dialog that moves CAD objects so that a chosen point of their bounding box
 * (minimum, centre or maximum) meets the matching point of a target set's bounding box. The caller
 * passes ids through SetTarget and SetObjects. Apply_click then runs the steps in order:
 * ResetControls copies the control state into Settings.Default, the target anchor is computed into
 * tar_disp, and Align asks GetOffset for a shift and applies it through bCAD.transform.
 * Settings.Default is the shared state, and ResetControls writes it before any later step reads
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using drarebex.geom.g3D;
using drarebex.ui;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;
using CyteRel.UILibrary;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Align {
    /// <summary>
    /// User interface to align objects
    /// for bcad 4.0
    /// </summary>
    internal class AlignFrame : Form {
        #region Static Fields

        /// <summary>
        /// Anchor codes stored in Settings.Default.selPos and tarPos: 1 picks the bounding box
        /// maximum, 0 its centre and -1 its minimum. A stored value outside these matches no switch
        /// case, so that anchor stays at the zero vector and the designer's default radio button
        /// stays checked on load.
        /// </summary>
        private const int _maxSelect = 1,
                          _midSelect = 0,
                          _minSelect = -1,
                          _maxTarget = 1,
                          _midTarget = 0,
                          _minTarget = -1;

        #endregion

        #region Fields

        /// <summary>
        /// Target anchor point filled by Apply_click and added to every offset by GetOffset, so it
        /// must be set before Align runs.
        /// </summary>
        internal CVector tar_disp = new CVector();
        /// <summary>
        /// Upper corner of the target bound, written through its Source array by
        /// bCAD.getObjectsBound.
        /// </summary>
        internal CVector target_high = new CVector();
        /// <summary>
        /// Lower corner of the target bound, filled the same way.
        /// </summary>
        internal CVector target_low = new CVector();
        /// <summary>
        /// Offset distance after unit scaling: the entered value times offsetScales at the chosen
        /// unit index.
        /// </summary>
        internal double gap = 0.0;
        /// <summary>
        /// Ids to move; SetObjects appends to this list, so repeated calls accumulate and
        /// duplicates are kept.
        /// </summary>
        private List<int> object_ids;
        internal int[] target_ids = null;
        /// <summary>
        /// Set true only once Apply_click has moved the objects; Cancel_click sets it false.
        /// </summary>
        internal bool result = false;
        internal bool registered = false;
        /// <summary>
        /// Transform applied to each offset: the view transform when user coordinates are chosen,
        /// identity otherwise; Align reassigns it on every run.
        /// </summary>
        internal CyteRel.bCAD4.Tform u_coord = new CyteRel.bCAD4.Tform();
        internal double[] values = {1d, 0, 0, 0, 0, 0, 1d, 0, 0};
        #endregion

        #region Constructors

        /// <summary>
        /// ResetControls(true) writes into controls that initForm creates, so initForm must run
        /// first.
        /// </summary>
        public AlignFrame() {
            initForm();
            ResetControls(true);
            object_ids = new List<int>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Keeps a private copy, so later changes to the caller's array don't affect the bound
        /// computed on Apply.
        /// </summary>
        public virtual void SetTarget(int[] t) {
            target_ids = new int[t.Length];
            t.CopyTo(target_ids, 0);
        }

        /// <summary>
        /// An empty array adds nothing.
        /// </summary>
        public virtual void SetObjects(int[] t) {
            if(t.Length > 0) {
                object_ids.AddRange(t);
            }
        }

        /// <summary>
        /// Saves the settings, computes the target anchor, moves the objects, then calls
        /// bCAD.fixState(0) and closes with OK.
        /// </summary>
        private void Apply_click(object source, EventArgs e) {
            // Returns here when the offset text fails to parse; nothing is moved.
            if(!ResetControls(false)) {
                return;
            }

            // The fourth argument is the negation of worlCoord, so it is true when user
            // coordinates are chosen.
            bCAD.getObjectsBound(target_ids,
                target_low.Source,
                target_high.Source,
                !Settings.Default.worlCoord,
                byGeometry);
            // Cleared first because tar_disp is a field and the cases below add into it.
            tar_disp.SetZero();

            switch(Settings.Default.tarPos) {
                case _maxTarget:
                    tar_disp.Add(target_high);
                    break;
                case _minTarget:
                    tar_disp.Add(target_low);
                    break;
                // Centre is (low + high) * 0.5; for low (0,0,0) and high (10,4,2) this gives
                // (5,2,1).
                case _midTarget:
                    tar_disp.Add(target_low);
                    tar_disp.Add(target_high);
                    tar_disp.Mult(0.5);
                    break;
            }

            u_coord.identity();
            Align();
            bCAD.fixState(0);
            result = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Picks the coordinate frame, then moves each object on its own or all objects as one
        /// block.
        /// </summary>
        private void Align() {
            List<int> l = new List<int>();
            Tform tf = new Tform();

            if(!Settings.Default.worlCoord) {
                u_coord = bCAD.getViewTform();
            } else {
                u_coord.identity();
            }

            // With UnGroup off, the whole list is added once and i is set to its count, so the
            // body runs once and the objects share one shift from their combined bound.
            for(int i = 0; i < object_ids.Count; i++) {
                if(Settings.Default.UnGroup) {
                    l.Clear();
                    l.Add(object_ids[i]);
                } else {
                    l.AddRange(object_ids);
                    i = l.Count;
                }

                CVector tr = GetOffset(l);
                tf.shift(tr.Value(0), tr.Value(1), tr.Value(2));
                bCAD.transform(l, false, tf);
            }
        }

        /// <summary>
        /// Builds the shift as target anchor minus the object anchor. It zeroes the disabled axes,
        /// adds the gap along that direction and passes the result through u_coord.
        /// </summary>
        private CVector GetOffset(List<int> obj) {
            CVector obj_disp = new CVector();
            CVector obj_high = new CVector();
            CVector obj_low = new CVector();

            bCAD.getObjectsBound(obj,
                obj_low.Source,
                obj_high.Source,
                !Settings.Default.worlCoord,
                byGeometry);

            // obj_disp starts at zero, so each case leaves the negated object anchor.
            switch(Settings.Default.selPos) {
                case _maxSelect:
                    obj_disp.Subtract(obj_high);
                    break;
                case _midSelect:
                    obj_disp.Subtract(obj_low);
                    obj_disp.Subtract(obj_high);
                    obj_disp.Mult(0.5);
                    break;
                case _minSelect:
                    obj_disp.Subtract(obj_low);
                    break;
            }

            // With target anchor (5,2,1) and the minimum (20,0,0) chosen, the sum is (-15,2,1).
            obj_disp.Add(tar_disp);

            // Each disabled axis is zeroed so objects keep their position along it; with only X
            // enabled, (-15,2,1) becomes (-15,0,0).
            if(!Settings.Default.xAlign) {
                obj_disp.ReInit(0, 0);
            }

            if(!Settings.Default.yAlign) {
                obj_disp.ReInit(1, 0);
            }

            if(!Settings.Default.zAlign) {
                obj_disp.ReInit(2, 0);
            }

            // A copy is normalized, passed through Reper and scaled by gap before being added, so
            // the original displacement is not normalized in place.
            CVector disp2 = new CVector(obj_disp);
            disp2.Normalize();
            disp2.Reper();
            disp2.Mult(gap);
            obj_disp.Add(disp2);
            // Source and destination are the same array, so the vector is transformed in place;
            // with world coordinates u_coord is identity.
            u_coord.tformVector(obj_disp.Source, obj_disp.Source, true);
            return obj_disp;
        }

        #endregion

        #region Designer generated

        #region Fields

        /// <summary>
        /// Factor per unit index, read through coord_scale.SelectedIndex and
        /// Settings.Default.Units; its five entries line up with the five combo items. Entering 2
        /// with index 3 gives gap 2 * 25.4 = 50.8.
        /// </summary>
        internal double[] offsetScales = { 1d, 10d, 1000d, 25.4d, 304.8d };

        #endregion

        /// <summary>
        /// Passed unchanged to every bCAD.getObjectsBound call.
        /// </summary>
        public bool byGeometry = true;

        private IContainer components = null;
        private ErrorProvider errorProvider;

        private ComboBox coord_scale;

        [Obfuscation(Exclude = true)]
        private ToolTip toolTip;

        [Obfuscation(Exclude = true)]
        internal GroupBox GBAlignpos;

        [Obfuscation(Exclude = true)]
        internal GroupBox GBCoord;

        [Obfuscation(Exclude = true)]
        internal GroupBox GBSelected;

        [Obfuscation(Exclude = true)]
        internal GroupBox GBTarget;

        [Obfuscation(Exclude = true)]
        internal Button Apply;

        [Obfuscation(Exclude = true)]
        internal Button Cancel;

        [Obfuscation(Exclude = true)]
        internal CheckBox Align_by_X;

        [Obfuscation(Exclude = true)]
        internal CheckBox Align_by_Y;

        [Obfuscation(Exclude = true)]
        internal CheckBox Align_by_Z;

        [Obfuscation(Exclude = true)]
        internal RadioButton Target_max;

        [Obfuscation(Exclude = true)]
        internal RadioButton Sel_min;
        [Obfuscation(Exclude = true)]
        internal RadioButton Sel_cen;

        [Obfuscation(Exclude = true)]
        internal RadioButton Sel_max;

        [Obfuscation(Exclude = true)]
        internal RadioButton Target_cen;

        [Obfuscation(Exclude = true)]
        internal RadioButton Target_min;

        [Obfuscation(Exclude = true)]
        internal RadioButton UserCoord;

        [Obfuscation(Exclude = true)]
        internal RadioButton WorldCoord;

        [Obfuscation(Exclude = true)]
        internal CheckBox Align_group;

        [Obfuscation(Exclude = true)]
        internal Label LOffset;

        [Obfuscation(Exclude = true)]
        internal TextBox offset_counter;

        private void initForm() {
            InitializeComponent();
        }

        /// <summary>
        /// With init true, copies Settings.Default into the controls; otherwise copies the controls
        /// back, parses the offset and saves. Returns false only on a FormatException.
        /// </summary>
        private bool ResetControls(bool init) {
            if(init) {
                switch(Settings.Default.selPos) {
                    case _minSelect:
                        Sel_min.Checked = true;
                        break;
                    case _midSelect:
                        Sel_cen.Checked = true;
                        break;
                    case _maxSelect:
                        Sel_max.Checked = true;
                        break;
                }

                switch(Settings.Default.tarPos) {
                    case _minTarget:
                        Target_min.Checked = true;
                        break;
                    case _midTarget:
                        Target_cen.Checked = true;
                        break;
                    case _maxTarget:
                        Target_max.Checked = true;
                        break;
                }

                Align_by_X.Checked = Settings.Default.xAlign;
                Align_by_Y.Checked = Settings.Default.yAlign;
                Align_by_Z.Checked = Settings.Default.zAlign;
                // When worlCoord is true, UserCoord is unchecked and WorldCoord keeps its designer
                // default of checked; when false, checking UserCoord clears WorldCoord since both
                // share a group box.
                UserCoord.Checked = !Settings.Default.worlCoord;
                Align_group.Checked = Settings.Default.UnGroup;
                // Settings.Default.Gap holds the unscaled value, so the text box shows it before
                // conversion.
                gap = Settings.Default.Gap;
                string tmp = Convert.ToString(gap);
                offset_counter.Text = tmp;
                int units = Settings.Default.Units;
                coord_scale.SelectedIndex = units;
                gap = gap * offsetScales[units];
            } else {
                // Radio buttons in each group are exclusive, so at most one of each three checks
                // assigns.
                if(Sel_min.Checked) {
                    Settings.Default.selPos = _minSelect;
                }

                if(Sel_cen.Checked) {
                    Settings.Default.selPos = _midSelect;
                }

                if(Sel_max.Checked) {
                    Settings.Default.selPos = _maxSelect;
                }

                if(Target_min.Checked) {
                    Settings.Default.tarPos = _minTarget;
                }

                if(Target_max.Checked) {
                    Settings.Default.tarPos = _maxTarget;
                }

                if(Target_cen.Checked) {
                    Settings.Default.tarPos = _midTarget;
                }

                Settings.Default.worlCoord = WorldCoord.Checked;
                Settings.Default.xAlign = Align_by_X.Checked;
                Settings.Default.yAlign = Align_by_Y.Checked;
                Settings.Default.zAlign = Align_by_Z.Checked;
                Settings.Default.UnGroup = Align_group.Checked;

                // A FormatException shows an error and returns before Save, though the values
                // already assigned above stay on Settings.Default in memory.
                try {
                    string tmp = offset_counter.Text;
                    ArithmeticParser p = new ArithmeticParser();
                    gap = p.Parse(tmp);
                } catch(FormatException) {
                    MessageBox.Show(Messages.IDS_MATH_ERROR, "Error", MessageBoxButtons.OK);
                    return false;
                }

                int coord_id = coord_scale.SelectedIndex;
                // No selection counts as index 0, whose factor is 1.
                if(coord_id == -1) {
                    coord_id = 0;
                }

                Settings.Default.Units = coord_id;
                // The unscaled value is stored so the next load shows what was typed; gap then
                // becomes the scaled value GetOffset uses.
                Settings.Default.Gap = gap;
                gap = gap * offsetScales[coord_id];
                Settings.Default.Save();
            }

            return true;
        }

        /// <summary>
        /// Marks the dialog as not applied; the Cancel button's own DialogResult is Cancel.
        /// </summary>
        private void Cancel_click(object source, EventArgs e) {
            result = false;
            Close();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyteRel.Plugins.Standard.Align.AlignFrame));
            this.GBAlignpos = new System.Windows.Forms.GroupBox();
            this.coord_scale = new System.Windows.Forms.ComboBox();
            this.offset_counter = new System.Windows.Forms.TextBox();
            this.Align_group = new System.Windows.Forms.CheckBox();
            this.LOffset = new System.Windows.Forms.Label();
            this.Align_by_Z = new System.Windows.Forms.CheckBox();
            this.Align_by_Y = new System.Windows.Forms.CheckBox();
            this.Align_by_X = new System.Windows.Forms.CheckBox();
            this.GBTarget = new System.Windows.Forms.GroupBox();
            this.Target_min = new System.Windows.Forms.RadioButton();
            this.Target_cen = new System.Windows.Forms.RadioButton();
            this.Target_max = new System.Windows.Forms.RadioButton();
            this.GBSelected = new System.Windows.Forms.GroupBox();
            this.Sel_min = new System.Windows.Forms.RadioButton();
            this.Sel_cen = new System.Windows.Forms.RadioButton();
            this.Sel_max = new System.Windows.Forms.RadioButton();
            this.GBCoord = new System.Windows.Forms.GroupBox();
            this.WorldCoord = new System.Windows.Forms.RadioButton();
            this.UserCoord = new System.Windows.Forms.RadioButton();
            this.Apply = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.GBAlignpos.SuspendLayout();
            this.GBTarget.SuspendLayout();
            this.GBSelected.SuspendLayout();
            this.GBCoord.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // GBAlignpos
            // 
            this.GBAlignpos.AccessibleDescription = null;
            this.GBAlignpos.AccessibleName = null;
            resources.ApplyResources(this.GBAlignpos, "GBAlignpos");
            this.GBAlignpos.BackgroundImage = null;
            this.GBAlignpos.Controls.Add(this.coord_scale);
            this.GBAlignpos.Controls.Add(this.offset_counter);
            this.GBAlignpos.Controls.Add(this.Align_group);
            this.GBAlignpos.Controls.Add(this.LOffset);
            this.GBAlignpos.Controls.Add(this.Align_by_Z);
            this.GBAlignpos.Controls.Add(this.Align_by_Y);
            this.GBAlignpos.Controls.Add(this.Align_by_X);
            this.errorProvider.SetError(this.GBAlignpos, resources.GetString("GBAlignpos.Error"));
            this.GBAlignpos.Font = null;
            this.errorProvider.SetIconAlignment(this.GBAlignpos, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("GBAlignpos.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.GBAlignpos, ((int)(resources.GetObject("GBAlignpos.IconPadding"))));
            this.GBAlignpos.Name = "GBAlignpos";
            this.GBAlignpos.TabStop = false;
            this.toolTip.SetToolTip(this.GBAlignpos, resources.GetString("GBAlignpos.ToolTip"));
            // 
            // coord_scale
            // 
            this.coord_scale.AccessibleDescription = null;
            this.coord_scale.AccessibleName = null;
            resources.ApplyResources(this.coord_scale, "coord_scale");
            this.coord_scale.BackgroundImage = null;
            this.errorProvider.SetError(this.coord_scale, resources.GetString("coord_scale.Error"));
            this.coord_scale.Font = null;
            this.coord_scale.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.coord_scale, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("coord_scale.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.coord_scale, ((int)(resources.GetObject("coord_scale.IconPadding"))));
            this.coord_scale.Items.AddRange(new object[] {
            resources.GetString("coord_scale.Items"),
            resources.GetString("coord_scale.Items1"),
            resources.GetString("coord_scale.Items2"),
            resources.GetString("coord_scale.Items3"),
            resources.GetString("coord_scale.Items4")});
            this.coord_scale.Name = "coord_scale";
            this.toolTip.SetToolTip(this.coord_scale, resources.GetString("coord_scale.ToolTip"));
            // 
            // offset_counter
            // 
            this.offset_counter.AccessibleDescription = null;
            this.offset_counter.AccessibleName = null;
            resources.ApplyResources(this.offset_counter, "offset_counter");
            this.offset_counter.BackgroundImage = null;
            this.errorProvider.SetError(this.offset_counter, resources.GetString("offset_counter.Error"));
            this.offset_counter.Font = null;
            this.errorProvider.SetIconAlignment(this.offset_counter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("offset_counter.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.offset_counter, ((int)(resources.GetObject("offset_counter.IconPadding"))));
            this.offset_counter.Name = "offset_counter";
            this.toolTip.SetToolTip(this.offset_counter, resources.GetString("offset_counter.ToolTip"));
            // 
            // Align_group
            // 
            this.Align_group.AccessibleDescription = null;
            this.Align_group.AccessibleName = null;
            resources.ApplyResources(this.Align_group, "Align_group");
            this.Align_group.BackgroundImage = null;
            this.Align_group.Checked = true;
            this.Align_group.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.Align_group, resources.GetString("Align_group.Error"));
            this.Align_group.Font = null;
            this.errorProvider.SetIconAlignment(this.Align_group, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Align_group.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Align_group, ((int)(resources.GetObject("Align_group.IconPadding"))));
            this.Align_group.Name = "Align_group";
            this.toolTip.SetToolTip(this.Align_group, resources.GetString("Align_group.ToolTip"));
            // 
            // LOffset
            // 
            this.LOffset.AccessibleDescription = null;
            this.LOffset.AccessibleName = null;
            resources.ApplyResources(this.LOffset, "LOffset");
            this.errorProvider.SetError(this.LOffset, resources.GetString("LOffset.Error"));
            this.LOffset.Font = null;
            this.errorProvider.SetIconAlignment(this.LOffset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LOffset.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.LOffset, ((int)(resources.GetObject("LOffset.IconPadding"))));
            this.LOffset.Name = "LOffset";
            this.toolTip.SetToolTip(this.LOffset, resources.GetString("LOffset.ToolTip"));
            // 
            // Align_by_Z
            // 
            this.Align_by_Z.AccessibleDescription = null;
            this.Align_by_Z.AccessibleName = null;
            resources.ApplyResources(this.Align_by_Z, "Align_by_Z");
            this.Align_by_Z.BackgroundImage = null;
            this.errorProvider.SetError(this.Align_by_Z, resources.GetString("Align_by_Z.Error"));
            this.Align_by_Z.Font = null;
            this.errorProvider.SetIconAlignment(this.Align_by_Z, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Align_by_Z.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Align_by_Z, ((int)(resources.GetObject("Align_by_Z.IconPadding"))));
            this.Align_by_Z.Name = "Align_by_Z";
            this.toolTip.SetToolTip(this.Align_by_Z, resources.GetString("Align_by_Z.ToolTip"));
            // 
            // Align_by_Y
            // 
            this.Align_by_Y.AccessibleDescription = null;
            this.Align_by_Y.AccessibleName = null;
            resources.ApplyResources(this.Align_by_Y, "Align_by_Y");
            this.Align_by_Y.BackgroundImage = null;
            this.errorProvider.SetError(this.Align_by_Y, resources.GetString("Align_by_Y.Error"));
            this.Align_by_Y.Font = null;
            this.errorProvider.SetIconAlignment(this.Align_by_Y, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Align_by_Y.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Align_by_Y, ((int)(resources.GetObject("Align_by_Y.IconPadding"))));
            this.Align_by_Y.Name = "Align_by_Y";
            this.toolTip.SetToolTip(this.Align_by_Y, resources.GetString("Align_by_Y.ToolTip"));
            // 
            // Align_by_X
            // 
            this.Align_by_X.AccessibleDescription = null;
            this.Align_by_X.AccessibleName = null;
            resources.ApplyResources(this.Align_by_X, "Align_by_X");
            this.Align_by_X.BackgroundImage = null;
            this.Align_by_X.Checked = true;
            this.Align_by_X.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider.SetError(this.Align_by_X, resources.GetString("Align_by_X.Error"));
            this.Align_by_X.Font = null;
            this.errorProvider.SetIconAlignment(this.Align_by_X, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Align_by_X.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Align_by_X, ((int)(resources.GetObject("Align_by_X.IconPadding"))));
            this.Align_by_X.Name = "Align_by_X";
            this.toolTip.SetToolTip(this.Align_by_X, resources.GetString("Align_by_X.ToolTip"));
            // 
            // GBTarget
            // 
            this.GBTarget.AccessibleDescription = null;
            this.GBTarget.AccessibleName = null;
            resources.ApplyResources(this.GBTarget, "GBTarget");
            this.GBTarget.BackgroundImage = null;
            this.GBTarget.Controls.Add(this.Target_min);
            this.GBTarget.Controls.Add(this.Target_cen);
            this.GBTarget.Controls.Add(this.Target_max);
            this.errorProvider.SetError(this.GBTarget, resources.GetString("GBTarget.Error"));
            this.GBTarget.Font = null;
            this.errorProvider.SetIconAlignment(this.GBTarget, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("GBTarget.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.GBTarget, ((int)(resources.GetObject("GBTarget.IconPadding"))));
            this.GBTarget.Name = "GBTarget";
            this.GBTarget.TabStop = false;
            this.toolTip.SetToolTip(this.GBTarget, resources.GetString("GBTarget.ToolTip"));
            // 
            // Target_min
            // 
            this.Target_min.AccessibleDescription = null;
            this.Target_min.AccessibleName = null;
            resources.ApplyResources(this.Target_min, "Target_min");
            this.Target_min.BackgroundImage = null;
            this.errorProvider.SetError(this.Target_min, resources.GetString("Target_min.Error"));
            this.Target_min.Font = null;
            this.errorProvider.SetIconAlignment(this.Target_min, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Target_min.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Target_min, ((int)(resources.GetObject("Target_min.IconPadding"))));
            this.Target_min.Name = "Target_min";
            this.toolTip.SetToolTip(this.Target_min, resources.GetString("Target_min.ToolTip"));
            // 
            // Target_cen
            // 
            this.Target_cen.AccessibleDescription = null;
            this.Target_cen.AccessibleName = null;
            resources.ApplyResources(this.Target_cen, "Target_cen");
            this.Target_cen.BackgroundImage = null;
            this.Target_cen.Checked = true;
            this.errorProvider.SetError(this.Target_cen, resources.GetString("Target_cen.Error"));
            this.Target_cen.Font = null;
            this.errorProvider.SetIconAlignment(this.Target_cen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Target_cen.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Target_cen, ((int)(resources.GetObject("Target_cen.IconPadding"))));
            this.Target_cen.Name = "Target_cen";
            this.Target_cen.TabStop = true;
            this.toolTip.SetToolTip(this.Target_cen, resources.GetString("Target_cen.ToolTip"));
            // 
            // Target_max
            // 
            this.Target_max.AccessibleDescription = null;
            this.Target_max.AccessibleName = null;
            resources.ApplyResources(this.Target_max, "Target_max");
            this.Target_max.BackgroundImage = null;
            this.errorProvider.SetError(this.Target_max, resources.GetString("Target_max.Error"));
            this.Target_max.Font = null;
            this.errorProvider.SetIconAlignment(this.Target_max, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Target_max.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Target_max, ((int)(resources.GetObject("Target_max.IconPadding"))));
            this.Target_max.Name = "Target_max";
            this.toolTip.SetToolTip(this.Target_max, resources.GetString("Target_max.ToolTip"));
            // 
            // GBSelected
            // 
            this.GBSelected.AccessibleDescription = null;
            this.GBSelected.AccessibleName = null;
            resources.ApplyResources(this.GBSelected, "GBSelected");
            this.GBSelected.BackgroundImage = null;
            this.GBSelected.Controls.Add(this.Sel_min);
            this.GBSelected.Controls.Add(this.Sel_cen);
            this.GBSelected.Controls.Add(this.Sel_max);
            this.errorProvider.SetError(this.GBSelected, resources.GetString("GBSelected.Error"));
            this.GBSelected.Font = null;
            this.errorProvider.SetIconAlignment(this.GBSelected, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("GBSelected.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.GBSelected, ((int)(resources.GetObject("GBSelected.IconPadding"))));
            this.GBSelected.Name = "GBSelected";
            this.GBSelected.TabStop = false;
            this.toolTip.SetToolTip(this.GBSelected, resources.GetString("GBSelected.ToolTip"));
            // 
            // Sel_min
            // 
            this.Sel_min.AccessibleDescription = null;
            this.Sel_min.AccessibleName = null;
            resources.ApplyResources(this.Sel_min, "Sel_min");
            this.Sel_min.BackgroundImage = null;
            this.errorProvider.SetError(this.Sel_min, resources.GetString("Sel_min.Error"));
            this.Sel_min.Font = null;
            this.errorProvider.SetIconAlignment(this.Sel_min, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Sel_min.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Sel_min, ((int)(resources.GetObject("Sel_min.IconPadding"))));
            this.Sel_min.Name = "Sel_min";
            this.toolTip.SetToolTip(this.Sel_min, resources.GetString("Sel_min.ToolTip"));
            // 
            // Sel_cen
            // 
            this.Sel_cen.AccessibleDescription = null;
            this.Sel_cen.AccessibleName = null;
            resources.ApplyResources(this.Sel_cen, "Sel_cen");
            this.Sel_cen.BackgroundImage = null;
            this.Sel_cen.Checked = true;
            this.errorProvider.SetError(this.Sel_cen, resources.GetString("Sel_cen.Error"));
            this.Sel_cen.Font = null;
            this.errorProvider.SetIconAlignment(this.Sel_cen, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Sel_cen.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Sel_cen, ((int)(resources.GetObject("Sel_cen.IconPadding"))));
            this.Sel_cen.Name = "Sel_cen";
            this.Sel_cen.TabStop = true;
            this.toolTip.SetToolTip(this.Sel_cen, resources.GetString("Sel_cen.ToolTip"));
            // 
            // Sel_max
            // 
            this.Sel_max.AccessibleDescription = null;
            this.Sel_max.AccessibleName = null;
            resources.ApplyResources(this.Sel_max, "Sel_max");
            this.Sel_max.BackgroundImage = null;
            this.errorProvider.SetError(this.Sel_max, resources.GetString("Sel_max.Error"));
            this.Sel_max.Font = null;
            this.errorProvider.SetIconAlignment(this.Sel_max, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Sel_max.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Sel_max, ((int)(resources.GetObject("Sel_max.IconPadding"))));
            this.Sel_max.Name = "Sel_max";
            this.toolTip.SetToolTip(this.Sel_max, resources.GetString("Sel_max.ToolTip"));
            // 
            // GBCoord
            // 
            this.GBCoord.AccessibleDescription = null;
            this.GBCoord.AccessibleName = null;
            resources.ApplyResources(this.GBCoord, "GBCoord");
            this.GBCoord.BackgroundImage = null;
            this.GBCoord.Controls.Add(this.WorldCoord);
            this.GBCoord.Controls.Add(this.UserCoord);
            this.errorProvider.SetError(this.GBCoord, resources.GetString("GBCoord.Error"));
            this.GBCoord.Font = null;
            this.errorProvider.SetIconAlignment(this.GBCoord, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("GBCoord.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.GBCoord, ((int)(resources.GetObject("GBCoord.IconPadding"))));
            this.GBCoord.Name = "GBCoord";
            this.GBCoord.TabStop = false;
            this.toolTip.SetToolTip(this.GBCoord, resources.GetString("GBCoord.ToolTip"));
            // 
            // WorldCoord
            // 
            this.WorldCoord.AccessibleDescription = null;
            this.WorldCoord.AccessibleName = null;
            resources.ApplyResources(this.WorldCoord, "WorldCoord");
            this.WorldCoord.BackgroundImage = null;
            this.WorldCoord.Checked = true;
            this.errorProvider.SetError(this.WorldCoord, resources.GetString("WorldCoord.Error"));
            this.WorldCoord.Font = null;
            this.errorProvider.SetIconAlignment(this.WorldCoord, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("WorldCoord.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.WorldCoord, ((int)(resources.GetObject("WorldCoord.IconPadding"))));
            this.WorldCoord.Name = "WorldCoord";
            this.WorldCoord.TabStop = true;
            this.toolTip.SetToolTip(this.WorldCoord, resources.GetString("WorldCoord.ToolTip"));
            // 
            // UserCoord
            // 
            this.UserCoord.AccessibleDescription = null;
            this.UserCoord.AccessibleName = null;
            resources.ApplyResources(this.UserCoord, "UserCoord");
            this.UserCoord.BackgroundImage = null;
            this.errorProvider.SetError(this.UserCoord, resources.GetString("UserCoord.Error"));
            this.UserCoord.Font = null;
            this.errorProvider.SetIconAlignment(this.UserCoord, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("UserCoord.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.UserCoord, ((int)(resources.GetObject("UserCoord.IconPadding"))));
            this.UserCoord.Name = "UserCoord";
            this.toolTip.SetToolTip(this.UserCoord, resources.GetString("UserCoord.ToolTip"));
            // 
            // Apply
            // 
            this.Apply.AccessibleDescription = null;
            this.Apply.AccessibleName = null;
            resources.ApplyResources(this.Apply, "Apply");
            this.Apply.BackgroundImage = null;
            this.Apply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.Apply, resources.GetString("Apply.Error"));
            this.Apply.Font = null;
            this.errorProvider.SetIconAlignment(this.Apply, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Apply.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Apply, ((int)(resources.GetObject("Apply.IconPadding"))));
            this.Apply.Name = "Apply";
            this.toolTip.SetToolTip(this.Apply, resources.GetString("Apply.ToolTip"));
            this.Apply.Click += new System.EventHandler(this.Apply_click);
            // 
            // Cancel
            // 
            this.Cancel.AccessibleDescription = null;
            this.Cancel.AccessibleName = null;
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.BackgroundImage = null;
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.Cancel, resources.GetString("Cancel.Error"));
            this.Cancel.Font = null;
            this.errorProvider.SetIconAlignment(this.Cancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Cancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.Cancel, ((int)(resources.GetObject("Cancel.IconPadding"))));
            this.Cancel.Name = "Cancel";
            this.toolTip.SetToolTip(this.Cancel, resources.GetString("Cancel.ToolTip"));
            this.Cancel.Click += new System.EventHandler(this.Cancel_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // AlignFrame
            // 
            this.AcceptButton = this.Apply;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Apply);
            this.Controls.Add(this.GBCoord);
            this.Controls.Add(this.GBAlignpos);
            this.Controls.Add(this.GBSelected);
            this.Controls.Add(this.GBTarget);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlignFrame";
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.GBAlignpos.ResumeLayout(false);
            this.GBAlignpos.PerformLayout();
            this.GBTarget.ResumeLayout(false);
            this.GBSelected.ResumeLayout(false);
            this.GBCoord.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
