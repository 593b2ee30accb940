/*
 * Runs interactive callout placement as a two-state editor. In Start it shows the callout form to
 * collect text lines and a top style; a left click then fixes the base point and creates a
 * temporary text object that follows the mouse. In Text it previews the leader and shelf on the
 * cursor, and a second click builds the final callout on the dimensions layer and deletes the
 * temporary text. The shelf goes on whichever side of the base point the cursor is on, unless
 * Shift is held. After each finished callout the form reopens, so callouts repeat until the form
 * is cancelled or the right button is pressed in Start.
 */
using System.Windows.Forms;
using dim;
using drarebex;
using drarebex.geom;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Dimensions;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD
{
    public class CalloutSetEditor : DimEditor
    {
        /// <summary>
        /// Start waits for the base point; Text waits for the text position while the temporary
        /// text object is being dragged.
        /// </summary>
        private enum CalloutEditorState
        {
            Start = 0,
            Text = 1
        };

        /// <summary>
        /// Side of the base point that the shelf and text go on; it is set on each mouse move in
        /// Text state and passed as an int to the creation calls.
        /// </summary>
        private EditorSide _colloutDirection = EditorSide.LEFT;
        /// <summary>
        /// Callout lines from the form; when null or empty, the editor stays in Start without
        /// prompting for a point.
        /// </summary>
        internal string[] _text;
        private CalloutEditorState _state;
        public double[] _basePoint = new double[3];
        public double[] _textPoint = new double[3];
        /// <summary>
        /// Width of the temporary text as returned by createCallOutText, padded by twice dim_w once
        /// the text exists; it is the shelf length in the preview and the offset used to place
        /// left-side text.
        /// </summary>
        private double _len;
        
        /// <summary>
        /// One-element array that createCallOutText fills with the temporary text's id, or with a
        /// negative value when no object was made.
        /// </summary>
        private int[] _objId;
        /// <summary>
        /// Current color, saved at construction and restored on exit.
        /// </summary>
        private int initColor;

        /// <summary>
        /// Because the constructor opens the form, the text is asked for before any point is
        /// picked; _state is Start here as the enum default.
        /// </summary>
        public CalloutSetEditor(bCADEditor apiEditor) : base(apiEditor)
        {
            OnExitToDo = OnExitBehaviour.SHOW_RESULT;
            setDimParam(new DimensionParam());
            initColor = bCAD.getColor();
            onState();
        }

        int topStyle = 1;
        /// <summary>
        /// Values outside 1..4 fall back to 1, so an out-of-range form value still yields a
        /// drawable style.
        /// </summary>
        int TopStyle {
            set
            {
                if (value > 4 || value < 1)
                    value = 1;
                topStyle = value;
            }
        }

        public override void onMouseMove(int nFlags, double[] world)
        {
            base.onMouseMove(nFlags, world);

            if (_state == CalloutEditorState.Text)
            {
                // Both points are moved into view coordinates, so left and right are judged on
                // screen x, not world x.
                double[] pickpoint = new double[3];
                TfView.tformVector(pickpoint, world);
                double[] point = new double[3];
                TfView.tformVector(point, _basePoint);

                // While Shift is held the previous side stays locked, so the shelf can stay on one
                // side while the cursor crosses the base point.
                if ((Editor.SHIFT_FLAG & nFlags) == 0)
                {
                    if (pickpoint[0] > point[0])
                    {
                        _colloutDirection = EditorSide.RIGHT;
                    }
                    else
                    {
                        _colloutDirection = EditorSide.LEFT;
                    }
                }

                if (_fantom != null)
                {
                    double[] textCoord = new double[3];

                    // For the left side the text must end at the cursor: a view x of 50 and _len
                    // of 12 puts the text start at 38. The shift is done in view space and mapped
                    // back with the true flag, while the right side uses the world point directly.
                    if (_colloutDirection == EditorSide.LEFT)
                    {
                        Vectmatr.Vcopy(textCoord, pickpoint);
                        textCoord[0] -= _len;
                        TfView.tformVector(textCoord, textCoord, true);
                    }
                    else
                        Vectmatr.Vcopy(textCoord, world);

                    // Moves the fantom to the new anchor and reapplies its transform so the
                    // temporary text follows.
                    _fantom.update(textCoord);
                    setEditTransf(_fantom);
                }
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);

            if (_state == CalloutEditorState.Start)
            {
                // Snapping runs before the copy so the base point lands on the snapped position.
                applyObjectSnap(nFlags, world);
                Vectmatr.Vcopy(_basePoint, world);

                bCAD.setTformByView();

                double[] point = new double[3];
                Vectmatr.Vcopy(point, world);

                _objId = new int[1];
                DimensionDraw obj = new DimensionDraw(_dimParam);
                obj.calcang(0);
                // Redraw is held off while the temporary text is created in temp mode; both paths
                // below turn it back on.
                bCAD.enableRedraw(false);

                bCAD.setTemp(true);
                _len = obj.createCallOutText(point, _text, 2, topStyle, _objId, true, (int)_colloutDirection);
                bCAD.setTemp(false);
                // A non-positive width means no text was produced; the editor stays in Start and
                // the form is not reopened.
                if (_len <= 0)
                {
                    bCAD.enableRedraw(true);
                    return;
                }
                // The frame size is copied for the base class's drawing routines.
                frame_w = obj.frame_w;
                frame_h = obj.frame_h;


                if (_objId[0] >= 0)
                {
                    // The fantom is registered at the anchor converted with the true flag,
                    // matching the coordinates it is updated with in onMouseMove.
                    TfView.tformVector(point, point, true);
                    bCAD.setFantom(point, _objId);
                    _fantom = new FantomMove(point);
                    setEditObjects(_objId);
                    setEditTransf(_fantom);
                }
                bCAD.enableRedraw(true);
                _len += 2*_dimParam.dim_w;
                // Storing the id in _obj lets DimEditor.onExit delete the temporary text if the
                // command ends before the second click.
                _obj = _objId[0];
                _state = CalloutEditorState.Text;
            }
            else
            {
                applyObjectSnap(nFlags, world);
                Vectmatr.Vcopy(_textPoint, world);

                double[] basePoint = new double[3];
                double[] textPoint = new double[3];


                bCAD.setTformByView();
                var tform = bCAD.getViewTform();
                tform.tformVector(basePoint, _basePoint);
                tform.tformVector(textPoint, _textPoint);
                // The text point takes the base point's depth, so the whole callout lies in one
                // plane of the view.
                textPoint[2] = basePoint[2];

                // The saver captures the context before the layer switch, and revert restores it
                // once the callout is built, so the user's active layer is unchanged.
                ContextSaver saver = new ContextSaver();

                bCAD.createLayer(Strings.IDS_DIMENSIONS);
                bCAD.setLayer(Strings.IDS_DIMENSIONS, true, true);
                DimensionDraw callOut = new DimensionDraw(_dimParam);
                // The temporary object's id is passed to createCallOut, and the object is deleted
                // only afterwards.
                callOut.createCallOut(basePoint, textPoint, _text, topStyle, true, _obj, -1, (int)_colloutDirection);

                saver.revert();

                bCAD.deleteObject(_obj);
                bCAD.fixState(0);
                setEditObjects(null);
                _fantom = null;
                // Resetting to Start and then calling onState reopens the form for the next
                // callout.
                _state = CalloutEditorState.Start;
            }
            onState();
        }

        /// <summary>
        /// Replaces DimEditor's settings dialog with the callout form; a cancelled form keeps the
        /// old text and style, and true is returned either way.
        /// </summary>
        public override bool Setup()
        {
            CalloutForm rList = new CalloutForm();
            DialogResult res = ctxt.ShowModalForm(rList);
            if (res == DialogResult.OK)
            {
                _text = rList.CalloutText;
                TopStyle = rList.TopStyle;
            }
            return true;
        }

        /// <summary>
        /// Shows the prompt for the current state; in Start it first asks for the text again, and
        /// cancelling ends the editor with USER_CANCELED.
        /// </summary>
        void onState()
        {
            if (_state == CalloutEditorState.Start)
            {
                CalloutForm rList = new CalloutForm();
                DialogResult res = ctxt.ShowModalForm(rList);
                if (res == DialogResult.OK)
                {
                    _text = rList.CalloutText;
                    TopStyle = rList.TopStyle;
                }
                else
                {
                    onExit(EditorResult.USER_CANCELED);
                    return;
                }
                if (_text == null || _text.Length == 0)
                    return;

                setStatusString(DimStrings.ID_BASE_POINT);
            }
            else if (_state == CalloutEditorState.Text)
            {
                setStatusString(DimStrings.ID_TEXT_COORD);
            }
        }

        /// <summary>
        /// In Start a right click ends the editor normally; in Text it discards the dragged
        /// temporary text and returns to Start, where onState asks for the text again.
        /// </summary>
        public override void onRButtonDw(int nFlags, double[] world)
        {
            if (_state == CalloutEditorState.Start)
            {
                onExit(EditorResult.NORMAL_EXIT);
                return;
            }
            if (_state == CalloutEditorState.Text)
            {
                setEditObjects(null);
                bCAD.deleteObjects(_objId);
                _state = CalloutEditorState.Start;
            }
            onState();
        }

        /// <summary>
        /// The state is reset and the color restored before the base call, which deletes the object
        /// held in _obj.
        /// </summary>
        public override void onExit(EditorResult res)
        {
            _state = CalloutEditorState.Start;
            bCAD.setColor(initColor);
            base.onExit(res);
        }

        /// <summary>
        /// In Text state the cursor gets a leader line to the base point, a shelf of the text width
        /// in pixels, and an arrowhead at the base point.
        /// </summary>
        public override void drawCursor(int x, int y)
        {
            if (_state == CalloutEditorState.Text)
                CursorSticking.Sticking(ref x, ref y, _basePoint);
            
            base.drawCursor(x, y);
            
            if (_state == CalloutEditorState.Text)
            {
                _screenScale = this.TfScreen.dir[0];
                this.drawLine(x, y, _basePoint);
                // Sizes are in drawing units scaled to pixels; the width is negated for the left
                // side, so the shelf extends toward smaller x.
                int w = (int) (_screenScale*(_len));
                int h = (int) (_screenScale*(_dimParam.dim_h));
                if (_colloutDirection == EditorSide.LEFT)
                    w *= -1;
            
                // Styles 1 and 2 preview a single shelf and style 4 draws none; style 3 with at
                // least two lines draws one shelf per line, joined by a vertical line.
                switch (topStyle)
                {
                    case 1:
                    case 2:
                        drawLine(x, y, x+w, y);
                        break;
                    case 3:
                        if (_text == null || _text.Length < 2)
                        {
                            drawLine(x, y, x+w, y);
                        }
                        else
                        {
                            // Three lines with h of 10 pixels give a vertical line from y to y-20
                            // and shelves at y, y-10 and y-20.
                            int count = _text.Length;
                            drawLine(x, y, x, y-(count - 1)*h);
                            for (int u = 0; u < count; u++)
                            {
                                drawLine(x, y-u*h, x + w, y - u * h);
                            }
                        }
                        break;
                }
                
                // Both points pass through the view and then the screen transform, so the
                // arrowhead is drawn in pixels at the base point with its wings toward the mouse
                // point.
                double []dim_f = new double[3];
                TfView.tformVector(dim_f, _movePoint);
                TfScreen.tformVector(dim_f, dim_f);

                double []dim_t = new double[3];
                TfView.tformVector(dim_t, _basePoint);
                TfScreen.tformVector(dim_t, dim_t);

                arr2grp(dim_t, dim_f, _dimParam.leader);
            }
        }
    }
}
