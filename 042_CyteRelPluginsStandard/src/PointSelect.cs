/*
 * Measures a 3D angle from three clicked points: the vertex first, then one point on each arm,
 * after which Angle3DForm is shown modally with the vertex as its middle argument. The private
 * PointEditorState drives the handlers. Left clicks, or typed coordinates routed through
 * onKeyboard, store the snapped point and advance the state, and right clicks step it back.
 * onToolTip and drawCursor read the state to choose the status prompt and the rubber-band lines.
 * Confirming the form starts a new measurement, and cancelling it exits the editor.
 */
using System;
using System.Windows.Forms;
using drarebex.geom.g3D;
using drarebex.util.editor;
using CyteRel.UILibrary;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard
{
    /// <summary>
    /// sets helpful 3d points
    /// </summary>
    public class PointSelect : EditorGetPoint
    {
        /// <summary>
        /// Point0, the default value, is the starting state, since the constructor never sets
        /// _state.
        /// </summary>
        private enum PointEditorState
        {
            Point0,
            Point1,
            Point2
        }
        #region Data
        private PointEditorState _state;
        private double[] point0 = new double[3];
        private double[] point1 = new double[3];
        private double[] point2 = new double[3];
        #endregion

        public PointSelect(bCADEditor ctxt)
            : base(ctxt)
        {
            this.OnExitToDo = OnExitBehaviour.Cancel;
            // With ExitOnPointed false the editor stays active after a pick, which the three-click
            // sequence needs. onToolTip runs here so the Point0 prompt shows at once.
            this.ExitOnPointed = false;
            onToolTip();
        }
        /// <summary>
        /// Returns false when the snapped point Equals a point already stored in this round, so the
        /// same spot is not taken twice. In Point0 nothing is stored yet, so any point passes.
        /// </summary>
        private bool checkPoints()
        {
            if (_state == PointEditorState.Point0)
            {
                return true;
            }
            if(_state == PointEditorState.Point1){
                bool res = !this.PointSnapped.Equals(point0);
                return res;
            }
            bool res1 = !(this.PointSnapped.Equals(point0) || this.PointSnapped.Equals(point1));
            return res1;
        }
        void onToolTip()
        {
            if (_state == PointEditorState.Point0)
            {
                setStatusString(CyteRel.Plugins.Standard.Utility3D._3d_Resource.ID_VERTEX);
            }
            else if (_state == PointEditorState.Point1)
            {
                setStatusString(CyteRel.Plugins.Standard.Utility3D._3d_Resource.ID_END_F_LINE);
            }
            else if (_state == PointEditorState.Point2)
            {
                setStatusString(CyteRel.Plugins.Standard.Utility3D._3d_Resource.ID_END_S_LINE);
            }
        }
        public override void onInit()
        {
            this.setOnKeyboardAction(CyteRel.bCAD4.Editor.onKeybVertex);
        }
        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);
            if (!checkPoints())
            {
                return;
            }
            if (_state == PointEditorState.Point0)
            {
                this.point0 = this.PointSnapped.ToTriplet();
                _state = PointEditorState.Point1;
            }
            else if (_state == PointEditorState.Point1)
            {
                this.point1 = this.PointSnapped.ToTriplet();
                _state = PointEditorState.Point2;
            }
            else if (_state == PointEditorState.Point2)
            {
                this.point2 = this.PointSnapped.ToTriplet();
                Angle3DForm angle3dForm = new Angle3DForm(point1, point0, point2);
                DialogResult res = ((bCAD)this.ctxt).ShowModalForm(angle3dForm);
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    // Going back to Point0 keeps the editor running for another angle, and the
                    // next clicks overwrite the stored points.
                    _state = PointEditorState.Point0;
                }
                else
                {
                    this.onExit(drarebex.util.editor.EditorResult.Cancel);
                    return;
                }
            }
            this.onToolTip();
        }
        public override void onRButtonDw(int nFlags, double[] world)
        {
            // A right click at the first step leaves the editor. Later it only discards the last
            // step, so the previous point is picked again.
            if (_state == PointEditorState.Point0)
            {
                this.onExit(drarebex.util.editor.EditorResult.Cancel);
                return;
            }
            if (_state == PointEditorState.Point1)
            {
                _state = PointEditorState.Point0;
            }
            else if(_state == PointEditorState.Point2)
            {
                _state = PointEditorState.Point1;
            }
            onToolTip();
        }

        public override void onKeyboard(double[] world, int validNubers)
        {
            onLButtonDw(bCAD.KEYBOARD_FLAG, world);
        }
        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            // Once the vertex is set, a line from the cursor to it follows the mouse. In Point2
            // the fixed first arm is drawn as well.
            if (_state != PointEditorState.Point0)
            {
                this.drawLine(PointSnapped.ToTriplet(), point0);
                if (_state == PointEditorState.Point2)
                {
                    this.drawLine(point1, point0);
                }
            }
        }
        
    }
}
