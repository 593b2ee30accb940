/*
 * Rotates chosen drawing objects about an axis that the user picks with two points. RotateObject
 * is a small state machine: a SelObjs picker supplies the objects and the selected flag, then two
 * left clicks give the axis ends. onRotate then draws a temporary axis with an arrowhead, asks for
 * an angle through the modal RotationForm, and transforms the objects. The dialog accepts degrees
 * from -360 to 360 and exposes the value in its public angle field, which onRotate reads after OK.
 * The handlers share _state, objects and selected.
 */
using System;
using System.Text;
using CyteRel.bCAD4;
using drarebex.util.editor;
using System.Windows.Forms;
using drarebex.ui;
using CyteRel.Plugins.Standard.Utility3D;

namespace CyteRel.Plugins.Standard
{
    public class RotationForm : Form
    {
        /// <summary>
        /// Angle in degrees. It is written only in edtValue_leave, from the parsed text, and read
        /// by the caller after the dialog closes with OK.
        /// </summary>
        public double angle = 0;

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;

        [System.Reflection.Obfuscation(Exclude = true)]
        private TextBox edtValue;
        [System.Reflection.Obfuscation(Exclude = true)]
        private Button butOK;
        [System.Reflection.Obfuscation(Exclude = true)]
        private Button butCancel;

        // слежение за ошибками
        [System.Reflection.Obfuscation(Exclude = true)]
        private ErrorProvider errorProvider;

        private ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region
        /// <summary>
        /// butOK and butCancel carry DialogResult values, and AcceptButton and CancelButton bind
        /// Enter and Esc to them.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RotationForm));
            this.edtValue = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // edtValue
            // 
            this.edtValue.AcceptsReturn = true;
            this.edtValue.AccessibleDescription = null;
            this.edtValue.AccessibleName = null;
            resources.ApplyResources(this.edtValue, "edtValue");
            this.edtValue.BackgroundImage = null;
            this.errorProvider.SetError(this.edtValue, resources.GetString("edtValue.Error"));
            this.edtValue.Font = null;
            this.errorProvider.SetIconAlignment(this.edtValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtValue.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtValue, ((int)(resources.GetObject("edtValue.IconPadding"))));
            this.edtValue.Name = "edtValue";
            this.toolTip.SetToolTip(this.edtValue, resources.GetString("edtValue.ToolTip"));
            this.edtValue.TextChanged += new System.EventHandler(this.onTextChanged);
            this.edtValue.Leave += new System.EventHandler(this.edtValue_leave);
            // 
            // butOK
            // 
            this.butOK.AccessibleDescription = null;
            this.butOK.AccessibleName = null;
            resources.ApplyResources(this.butOK, "butOK");
            this.butOK.BackgroundImage = null;
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
            this.butOK.Font = null;
            this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
            this.butOK.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Check_32x32;
            this.butOK.Name = "butOK";
            this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
            this.butOK.Click += new System.EventHandler(this.butOK_click);
            // 
            // butCancel
            // 
            this.butCancel.AccessibleDescription = null;
            this.butCancel.AccessibleName = null;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.BackgroundImage = null;
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.butCancel, resources.GetString("butCancel.Error"));
            this.butCancel.Font = null;
            this.errorProvider.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
            this.butCancel.Image = global::CyteRel.Plugins.Standard.Properties.Resources.Log_Out_32x32;
            this.butCancel.Name = "butCancel";
            this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
            this.butCancel.Click += new System.EventHandler(this.butCancel_click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // RotationForm
            // 
            this.AcceptButton = this.butOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.butCancel;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.edtValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RotationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion Windows Form Designer generated code

        public RotationForm()
        {
            InitializeComponent();
            edtValue.SelectAll();
        }

        /// <summary>
        /// Reselecting the text on each activation lets typing replace the previous value.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            edtValue.SelectAll();
        }

        /// <summary>
        /// Validates one box and shows the result through errorProvider. Empty or unparsable text
        /// gets the enter-a-value message. Text outside the inclusive bounds gets a message
        /// followed by the bound, so "400" with max 360 yields ID_ENTER_MAX then 360. OK stays
        /// disabled while a message is set, and select moves focus back to the box only on error.
        /// Returns true when the text passes.
        /// </summary>
        private bool chkField(TextBox field, bool select, double min, double max)
        {
            butOK.Enabled = false;
            String errMessage = String.Empty;
            if (field.Text.Length == 0)
            {
                errMessage = _3d_Resource.ID_ENTER_VAL;
            }
            else
            {
                double val;
                try
                {
                    // double.Parse follows the current culture's number format.
                    val = double.Parse(field.Text);
                    if (val < min) errMessage = _3d_Resource.ID_EN_HIGH + min;
                    else if (val > max) errMessage = _3d_Resource.ID_ENTER_MAX + max;
                }
                catch (ArgumentOutOfRangeException)
                {
                    errMessage = _3d_Resource.ID_ENTER_VAL;
                }
                catch (FormatException)
                {
                    errMessage = _3d_Resource.ID_ENTER_VAL;
                }
                catch (Exception)
                {
                    errMessage = _3d_Resource.ID_ENTER_VAL;
                }
            }
            if ((errMessage.Length > 0) && select)
            {
                this.ActiveControl = field;
                field.SelectAll();
            }
            errorProvider.SetError(field, errMessage);
            butOK.Enabled = errMessage.Length == 0;
            return (errMessage.Length == 0);
        }

        /// <summary>
        /// Checks on each keystroke without moving focus, so the OK button tracks the text.
        /// </summary>
        private void onTextChanged(object sender, EventArgs e)
        {
            chkField(edtValue, false, -360, 360);
        }

        private void edtValue_leave(object sender, EventArgs e)
        {
            // Text that fails the check is replaced with "0" before it reaches the parser.
            if (!chkField(edtValue, true, -360, 360))
                edtValue.Text = "0";
            ArithmeticParser calc = new ArithmeticParser();
            angle = calc.Parse(edtValue.Text);
            // Writes the parsed number back, so the box shows the value that angle now holds.
            edtValue.Text = angle.ToString();
        }

        /// <summary>
        /// Runs the leave handler first, so angle is current even when OK is reached with Enter and
        /// the box never lost focus.
        /// </summary>
        private void butOK_click(object sender, EventArgs e)
        {
            edtValue_leave(sender, e);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void butCancel_click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    public class RotateObject : EditorGetPoint
    {
        /// <summary>
        /// Starts at AxeStart. SelectObjects is entered only when the picker restarts after a
        /// rotation.
        /// </summary>
        private RotateEditorState _state = RotateEditorState.AxeStart;
        private SelObjs _selObjEditor;
        // данные отрисовки линии
        private double[] axisBegin = new double[3];
        private double[] axisEnd = new double[3];

        /// <summary>
        /// objects holds the ids from the last pick, and selected copies SelObjs.Selected. When
        /// selected is true the command ends after one rotation; otherwise objects is cleared and a
        /// new pick starts.
        /// </summary>
        private int[] objects;
        private bool selected;

        private enum RotateEditorState
        {
            SelectObjects,
            AxeStart,
            AxeEnd,
            Done
        }

        public RotateObject(bCADEditor ctxt)
            : base(ctxt)
        {
            OnExitToDo = OnExitBehaviour.StopTools;
            ExitOnPointed = false;
            setOnKeyboardAction(Editor.onKeybValue);
            this._state = RotateEditorState.AxeStart;
            onState();
        }

        /// <summary>
        /// Starts a fresh SelObjs picker over all object kinds with frame selection. Its stop event
        /// hands the result to _selObjEditor_OnEditorStopped. onLButtonDw calls this again after a
        /// rotation when selected is false.
        /// </summary>
        public override void onInit()
        {
            this._selObjEditor = new SelObjs(this.ctxt, false);
            _selObjEditor.OnEditorStopped += _selObjEditor_OnEditorStopped;
            this._selObjEditor.DontAsk = false;
            this._selObjEditor.UseFrame = true;
            this._selObjEditor.ObjectsType = bCAD.pickAll;
            this._selObjEditor.runEditor(this.ctxt);
        }

        private void _selObjEditor_OnEditorStopped(Editor prev, int res)
        {
            // Unsubscribing first means each picker reports back only once.
            prev.OnEditorStopped -= this._selObjEditor_OnEditorStopped;

            // On cancel the stop is passed to the host and the whole tool stops, leaving objects
            // untouched.
            if (res == 1)
            {
                // Если прервали выбор объектов - прерываем команду
                ctxt.OnEditorStopped(prev, res);
                ctxt.StopTool();
                return;
            }
            // Copies the picker's result before the reference is dropped, then marks the objects
            // and asks for the axis start.
            this.objects = _selObjEditor.Objects;
            this.selected = _selObjEditor.Selected;
            this.ctxt.OnEditorStopped(prev, 0);
            this._selObjEditor = null;
            bCAD.objectMark(objects);
            
            this._state = RotateEditorState.AxeStart;
            onState();
        }

        /// <summary>
        /// Done has no prompt, because it is passed through within a single click.
        /// </summary>
        private void onState()
        {
            if (_state == RotateEditorState.SelectObjects)
            {
                setStatusString(_3d_Resource.ID_SEL_OBJ_R_E);
            }
            else if (_state == RotateEditorState.AxeStart)
            {
                setStatusString(_3d_Resource.ID_AXIS_START);
            }
            else if (_state == RotateEditorState.AxeEnd)
            {
                setStatusString(_3d_Resource.ID_AXIS_END);
            }
        }

        /// <summary>
        /// The right button steps back. In AxeEnd it discards the axis start. In SelectObjects it
        /// moves on if objects exist and exits if none do. In any other state it leaves the
        /// command.
        /// </summary>
        public override void onRButtonDw(int nFlags, double[] world)
        {
            if (_state == RotateEditorState.SelectObjects)
            {
                if (this.objects.Length > 0)
                    _state = RotateEditorState.AxeStart;
                else
                {
                    this.onExit();
                    return;
                }
            }
            else if (_state == RotateEditorState.AxeEnd)
            {
                _state = RotateEditorState.AxeStart;
            }
            else
            {
                this.onExit();
                return;
            }
            onState();
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);
            // The base handler runs before PointSnapped is read.
            if ((_state == RotateEditorState.AxeStart))
            {
                axisBegin = PointSnapped.ToTriplet();
                _state = RotateEditorState.AxeEnd;
            }
            else if (_state == RotateEditorState.AxeEnd && !PointSnapped.Equals(axisBegin))
            {
                axisEnd = PointSnapped.ToTriplet();
                _state = RotateEditorState.Done;
            }
            // After a rotation, preselected objects end the command; otherwise the picker restarts
            // for another set. A cancelled angle leaves the state at AxeEnd.
            if (_state == RotateEditorState.Done)
            {
                onRotate();
                if (_state != RotateEditorState.Done)
                    onState();
                else if (selected)
                {
                    bCAD.addToMarked(objects, false);
                    onExit();
                }
                else
                {
                    _state = RotateEditorState.SelectObjects;
                    this.onInit();
                }
            }
            // Refreshes the prompt after every click, including the SelectObjects prompt once the
            // picker restarts.
            onState();
        }
        
        public override void onChar(char nChar)
        {
            // Character 27 is Escape, which ends the command at any stage.
            if (nChar == 27)
            {
                onExit();
                return;
            }
            base.onChar(nChar);
        }

        /// <summary>
        /// Unmarks the current objects before the tool stops.
        /// </summary>
        private void onExit()
        {
            if (this.objects.Length > 0)
                bCAD.objectUnMark(objects);
            onExit(EditorResult.StopTool);
        }
        
        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            // While the second axis point is awaited, a rubber-band line follows the cursor from
            // axisBegin.
            if (_state == RotateEditorState.AxeEnd)
            {
                base.drawLine(x, y, axisBegin);
            }
        }

        /// <summary>
        /// First builds a preview: a solid axis line in colour 1 and width 1, plus two arrowhead
        /// strokes at axisEnd. Each stroke is arrLen (10) long and turned angleShift (20 degrees)
        /// to one side of the angle Util3D.getAbsoluteAngle gives for the axis ends mapped through
        /// the view transform. The previous colour and width are restored on both exits.
        /// </summary>
        private void onRotate()
        {
            double[] out1 = new double[3];
            double[] out2 = new double[3];
            bCAD.setTformIdentity();
            int oldColor = bCAD.setColor(1);
            double oldWidth = bCAD.setLineWidth(1);
            bCAD.setLinePattern("Solid");
            int[] tempObjects0 = new int[3];
            double angleShift = 20 * Math.PI / 180;
            double arrLen = 10;
            double angle = 0;
            tempObjects0[0] = bCAD.createLine(axisBegin, axisEnd); //digram line

            bCAD.setTformByView();
            Tform viewTform = bCAD.getViewTform();
            viewTform.tformVector(out1, axisBegin, false);
            viewTform.tformVector(out2, axisEnd, false);
            angle = Util3D.getAbsoluteAngle(out2[0], out2[1], out1[0], out1[1]);

            out1[0] = out2[0] - arrLen * Math.Cos(angle + angleShift);
            out1[1] = out2[1] - arrLen * Math.Sin(angle + angleShift); //first line of arrow
            tempObjects0[1] = bCAD.createLine(out1, out2);

            out1[0] = out2[0] - arrLen * Math.Cos(angle - angleShift);
            out1[1] = out2[1] - arrLen * Math.Sin(angle - angleShift); //second line of arrow
            tempObjects0[2] = bCAD.createLine(out1, out2);

            RotationForm angleRem = new RotationForm();
            DialogResult res = ctxt.ShowModalForm(angleRem);
            // Unmarking comes before the result is checked, so it applies after both OK and
            // Cancel.
            bCAD.objectUnMark(objects);
            // Cancel removes the preview but keeps axisBegin, so the next click picks a new end
            // point.
            if (res != DialogResult.OK)
            {
                fetch(tempObjects0);
                bCAD.setColor(oldColor);
                bCAD.setLineWidth(oldWidth);
                _state = RotateEditorState.AxeEnd;
                return;
            }

            // Converts degrees to radians, so 90 becomes about 1.5708. The view transform is reset
            // and reused as the rotation about the line through axisBegin and axisEnd.
            angle = angleRem.angle * Math.PI / 180;
            //rotation about two points
            viewTform.identity();
            viewTform.rotate(axisBegin, axisEnd, angle);

            bCAD.transform(objects, false, viewTform);
            fetch(tempObjects0);
            bCAD.setColor(oldColor);
            bCAD.setLineWidth(oldWidth);
            bCAD.fixState(0);
            // When selected is false the ids are dropped, since onLButtonDw then starts a new
            // pick.
            if (!selected)
                objects = null;
        }

        /// <summary>
        /// Deletes the given temporary objects, then calls bCAD.fetchEditor.
        /// </summary>
        private void fetch(int[] obj)
        {
            for (int i = 0; i < obj.Length; i++)
                bCAD.deleteObject(obj[i]);
            bCAD.fetchEditor();
        }
    }
}
