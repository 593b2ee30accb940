/*
 * Dialog for changing the cross and length visibility factors of one mesh surface. The constructor
 * lays out the controls and loads the two factors saved in VTool.ini into the edit boxes. It then
 * attaches the chosen object as a RegularMesh and shows its dimensions in the status bar. Toolbar
 * buttons apply the edited factors to the mesh, undo, pick another surface or exit, and closing
 * the form writes the current edit values back to the settings file.
 */
using System.ComponentModel;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using System.Reflection;
using CyteRel.Plugins.Standard.Surfaces.Editors;
using System.Drawing;
using System.Windows.Forms;
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{
    public class VisibilityFrame : InterfaceFrame
    {
        internal int[] si = new int[3];
        /// <summary>
        /// -1 means no surface is chosen; GetSurfaceInfo then reports that instead of attaching.
        /// </summary>
        internal int c_object = -1;
        /// <summary>
        /// Default factors for the two settings keys in names: slot 0 is cross and slot 1 is
        /// length.
        /// </summary>
        internal double[] values = new double[] { 1, 1 };
        internal string[] names = new string[] { "CrossVis=", "LengthVis=" };
        /// <summary>
        /// Mesh the Apply button changes; null when no surface is chosen, and cleared by Exit.
        /// </summary>
        internal RegularMesh m;
        /// <summary>
        /// Status-bar text; every path through GetSurfaceInfo sets it, and OnPaint copies it on
        /// each repaint.
        /// </summary>
        internal System.Text.StringBuilder s_info; 

        [Obfuscation(Exclude = true)] internal System.ComponentModel.Container components = new System.ComponentModel.Container();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.Label LCross = new Label(), LLength = new Label();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.NumericUpDown CrossVisUD = new NumericUpDown(), LengthVisUD = new NumericUpDown();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.StatusBar Monitor = new StatusBar();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.ToolBar Tools = new ToolBar();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.ToolBarButton toolApply = new ToolBarButton();
        [Obfuscation(Exclude = true)] internal CyteRel.Plugins.Standard.Surfaces.FloatEdit CrossVisEdit = new FloatEdit(), LenVisEdit = new FloatEdit();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.ToolBarButton toolSelect = new ToolBarButton();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.ToolBarButton toolUndo = new ToolBarButton();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.ToolBarButton toolExit = new ToolBarButton();
        [Obfuscation(Exclude = true)] internal System.Windows.Forms.Label Lvcap = new Label();
        private bCAD _api;
        /// <summary>
        /// UpdateNames must follow initForm to replace its placeholder captions. sets must exist
        /// before ResetControls(true) loads it, and c_object must be set before GetSurfaceInfo
        /// attaches the mesh.
        /// </summary>
        public VisibilityFrame(CyteRel.bCAD4.bCADEditor api, int obj)
        {
            _api = api;
            initForm();
            sets = new InterfaceSettings("VTool.ini", names, values);
            UpdateNames();
            c_object = obj;
            // Both edits use a 0.01 step and integer cut and drive their up-down controls, whose
            // range is 1 to 10000.
            CrossVisEdit.setScale(.01);
            LenVisEdit.setScale(.01);
            CrossVisEdit.setIntCut();
            LenVisEdit.setIntCut();
            LenVisEdit.setUpDown(LengthVisUD);
            CrossVisEdit.setUpDown(CrossVisUD);
            CrossVisUD.Minimum = 1;
            LengthVisUD.Minimum = 1;
            CrossVisUD.Maximum = 10000;
            LengthVisUD.Maximum = 10000;
            ResetControls(true);

            GetSurfaceInfo();
        }
        private void UpdateNames()
        {
            this.LCross.Text = Messages.IDS_CAP_CROSSVISIBILITY;
            this.LLength.Text = Messages.IDS_CAP_LENGTHVISIBILITY;
            this.toolSelect.Text = Messages.IDS_CAP_TOOL_SELECTSURFACE;
        }
        /// <summary>
        /// Disposes the form, then the container holding its components.
        /// </summary>
        public virtual void dispose()
        {
            base.Dispose();
            this.components.Dispose();
        }
        /// <summary>
        /// For a mesh with length dimension 20 and cross dimension 8, the text is '&gt;' plus the
        /// current-surface caption, then the length caption and 20, then the cross caption and 8,
        /// with double spaces between the parts.
        /// </summary>
        private void GetSurfaceInfo()
        {
            if (c_object == -1)
            {
                s_info = new System.Text.StringBuilder(">" + Messages.IDS_CAP_NOSURFACE);
                m = null;
                return;
            }
            else 
            {
                m = HideTools.Attach(_api, c_object);
                if (m == null)
                {
                    s_info = new System.Text.StringBuilder(">" + Messages.IDS_INITIALIZATION_ERROR);
                }
                else
                {
                    s_info = new System.Text.StringBuilder(">" + Messages.IDS_CAP_CURRENTSURFACE);
                    s_info.Append("  ");
                    s_info.Append(Messages.IDS_CAP_LENGTH);
                    s_info.Append(" ");
                    s_info.Append(m.GetLengthDim());
                    s_info.Append("  ");
                    s_info.Append(Messages.IDS_CAP_CROSS);
                    s_info.Append(" ");
                    s_info.Append(m.GetCrossDim());
                }
            }
            Monitor.Text = s_info.ToString();
        }
        /// <summary>
        /// The cross value goes first and the length value second, each cast to int; nothing
        /// happens without an attached mesh.
        /// </summary>
        private void ApplyChange()
        {
            if (m != null)
            {
                m.ChangeVFactor((int)CrossVisEdit.getTextValue(), (int)LenVisEdit.getTextValue());
            }
        }
        private void Undo()
        {
            bCAD.fixState(1);
        }
        /// <summary>
        /// Saves the current edit values and closes; closing also raises Closed, whose handler sets
        /// result false and saves once more.
        /// </summary>
        private void Exit()
        {
            m = null;
            result = false;
            ResetControls(false);
            this.Close();
        }
        /// <summary>
        /// The dialog hides while the user picks in the drawing. A successful pick switches to the
        /// first picked object, refreshes the status text and marks all picked objects; an empty
        /// pick re-marks the previous object.
        /// </summary>
        internal virtual void ApplySelect()
        {
            this.Hide();
            bCAD.objectUnMarkAll();
            int [] objs = bCAD.pickObject(Messages.IDS_SELECT_OBJECT, true, bCAD.pickMesh, new double[3]);
            if (objs != null && objs.Length > 0)
            {
                c_object = objs[0];
                GetSurfaceInfo();
                bCAD.objectMark(objs);
            }
            else
                bCAD.objectMark(c_object);
            this.Show();
        }
        /// <summary>
        /// Buttons are told apart by reference, and each check is separate, so one click runs only
        /// the matching action.
        /// </summary>
        private void ApplyTool(System.Object source, ToolBarButtonClickEventArgs e)
        {
            if (object.ReferenceEquals(e.Button, this.toolApply))
            {
                ApplyChange();
            }
            if (object.ReferenceEquals(e.Button, this.toolExit))
            {
                Exit();
            }
            if (object.ReferenceEquals(e.Button, this.toolUndo))
            {
                Undo();
            }
            if (object.ReferenceEquals(e.Button, this.toolSelect))
            {
                ApplySelect();
            }
        }

        /// <summary>
        /// Every repaint copies s_info back onto the status bar, so GetSurfaceInfo must have run
        /// before the form is painted.
        /// </summary>
        private void OnPaint(System.Object source, PaintEventArgs e)
        {
            Monitor.Text = s_info.ToString();
        }
        /// <summary>
        /// Any close, whether through Exit or the window frame, leaves result false and saves the
        /// edit values.
        /// </summary>
        private void OnClosed(System.Object source, EventArgs e)
        {
            result = false;
            ResetControls(false);
        }
        /// <summary>
        /// Wires the Paint, Closed and toolbar click handlers and sets the control layout. The two
        /// label captions and the Select text set here are later replaced by UpdateNames.
        /// </summary>
        private void initForm()
        {
            this.Paint += new PaintEventHandler(OnPaint);
            this.Closed += new EventHandler(OnClosed);
            this.LCross.Location = new System.Drawing.Point(172, 28);
            this.LCross.Size = new System.Drawing.Size(new System.Drawing.Point(136, 16));
            this.LCross.TabIndex = 4;
            this.LCross.TabStop = false;
            this.LCross.Text = "Cross dimention ";
			this.LLength.Location = new System.Drawing.Point(172, 80);
            this.LLength.Size = new System.Drawing.Size(new System.Drawing.Point(136, 16));
            this.LLength.TabIndex = 6;
            this.LLength.TabStop = false;
            this.LLength.Text = "Length dimention";
			this.CrossVisUD.Location = new System.Drawing.Point(224, 48);
            this.CrossVisUD.Size = new System.Drawing.Size(new System.Drawing.Point(16, 20));
            this.CrossVisUD.TabIndex = 5;
            this.CrossVisUD.TabStop = false;
            this.CrossVisUD.Maximum = 10000;
			this.LengthVisUD.Location = new System.Drawing.Point(224, 100);
            this.LengthVisUD.Size = new System.Drawing.Size(new System.Drawing.Point(16, 20));
            this.LengthVisUD.TabIndex = 3;
            this.LengthVisUD.TabStop = false;
			this.Monitor.BackColor = System.Drawing.SystemColors.Control;
            this.Monitor.Location = new System.Drawing.Point(0, 127);
            this.Monitor.Size = new System.Drawing.Size(new System.Drawing.Point(433, 20));
            this.Monitor.TabIndex = 7;
            this.Monitor.Text = ">";
            this.toolApply.ImageIndex = 1;
            this.toolApply.Text = "Apply";
            this.CrossVisEdit.TabIndex = 1;
            this.CrossVisEdit.Text = "0";
            this.LenVisEdit.Location = new System.Drawing.Point(172, 100);
            this.LenVisEdit.TabIndex = 2;
            this.LenVisEdit.Text = "0";
            this.toolSelect.ImageIndex = 3;
            this.toolSelect.Text = "Select";
            this.toolUndo.ImageIndex = 2;
            this.toolUndo.Text = "Undo";
            this.toolExit.Text = "Exit";
            this.Tools.Dock = System.Windows.Forms.DockStyle.None;
            this.Tools.Location = new System.Drawing.Point(5, 4);
            this.Tools.Size = new System.Drawing.Size(new System.Drawing.Point(148, 116));
            this.Tools.TabIndex = 0;
            this.Tools.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.Tools.AutoSize = false;
            this.Tools.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Tools.Buttons.Clear();
            this.Tools.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] { this.toolApply, this.toolUndo, this.toolSelect, this.toolExit });
            this.Tools.ButtonSize = new System.Drawing.Size(new System.Drawing.Point(140, 25));
            this.Tools.Divider = false;
            this.Tools.DropDownArrows = true;
            this.Tools.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.Tools.ShowToolTips = true;
            this.Tools.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(ApplyTool);
            this.Lvcap.Location = new System.Drawing.Point(176, 8);
            this.Lvcap.Size = new System.Drawing.Size(new System.Drawing.Point(240, 16));
            this.Lvcap.TabIndex = 8;
            this.Lvcap.TabStop = false;
            this.Lvcap.Text = "";
		}
        /// <summary>
        /// false stores the cross edit value in slot 0 and the length value in slot 1 and writes
        /// the file. true loads the file and puts the saved integers back into the edits.
        /// </summary>
        internal virtual void ResetControls(bool kind)
        {
            if (!kind)
            {
                this.sets.ReInit((double)this.CrossVisEdit.getTextValue(), 0);
                this.sets.ReInit((double)this.LenVisEdit.getTextValue(), 1);
                this.sets.SaveSettings();
                return;
            }
            sets.LoadSettings();
            this.CrossVisEdit.setTextValue(sets.GetIntState(0));
            this.LenVisEdit.setTextValue(sets.GetIntState(1));
        }
    }
}
