/*
 * Drives interactive placement of linear dimensions as a three-state click cycle. In Start a left
 * click stores the first point. In End a click stores the second point, computes the value,
 * optionally asks for it in a dialog and attaches a temporary text object to the pointer. In Text
 * a click fixes the text position, creates the dimension and returns to End for the next one.
 * Right clicks step back a state or, in Start, reopen the style form. drawCursor and onMouseMove
 * show the live preview and, unless Shift is held, can align the text with the previous text of
 * the same direction.
 */
using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using dim;
using drarebex.util;
using drarebex.sys;

namespace CyteRel.Plugins.ESKD
{
    public class LinearDimEditor : DimEditor
    {
        /// <summary>
        /// Counts handed to the style form and read back from it; each created dimension adds one
        /// undo step and clears the redo count.
        /// </summary>
        int _undoSteps = 0, _redoSteps = 0;
        /// <summary>
        /// Set at the end of the constructor; when true and Shift is up, text points are aligned
        /// with the last text position of the same direction.
        /// </summary>
        bool _corridor;

        LineEditorState _state;
        /// <summary>
        /// _start, _end and _text hold snapped points as captured; they go through
        /// TfView.tformVector before any world calculation.
        /// </summary>
        public double[] _start = new double[3];
        public double[] _end = new double[3];
        public double[] _text = new double[3];
        /// <summary>
        /// Filled by text2grp with the text group's base point, then converted and used as the
        /// origin of the fantom move.
        /// </summary>
        double[] _bp = new double[3];
        /// <summary>
        /// Handle of the temporary text group, -1 while none is attached to the pointer.
        /// </summary>
        int _obj_txt = -1;
        /// <summary>
        /// Last placed text points for vertical and horizontal dimensions; the alignment checks
        /// compare against them.
        /// </summary>
        double[] _textVert = new double[3];
        double[] _textHor = new double[3];
        /// <summary>
        /// Captures the context at creation; reverted whenever the tool is cancelled.
        /// </summary>
        drarebex.ContextSaver _saver;
        CyteRel.bCAD4.bCADEditor _apiEditor;
      
        DimensionDraw _dimDraw;
        ChainParam _chainParam = new ChainParam();
        string firstPoint = Dimensions.DimStrings.ID_FIRST_POINT;
        string secondPoint = Dimensions.DimStrings.ID_SECOND_POINT;
        string textPoint = Dimensions.DimStrings.ID_TEXT_COORD;

        /// <summary>
        /// Once false, the value dialog is skipped after the first dimension and the computed value
        /// is used; it is updated from the dialog's Query setting.
        /// </summary>
        bool _query = true;
        /// <summary>
        /// Forces the value dialog for the first dimension, and keeps onMouseMove from aligning
        /// until a second point has been taken once.
        /// </summary>
        bool _first = true;
		/// <summary>
		/// In a chain (ChainCount.One), the Z of the first dimension is kept in _firstZ and reused for every
		/// later dimension.
		/// </summary>
		bool _firstSize = true;
        double _firstZ;
		/// <summary>
		/// Alignment tolerance, twice the application's search area, compared with coordinate
		/// differences after TfView.
		/// </summary>
		double _searchArea;

        public dim.ChainParam ChainParam
        {
            get { return _chainParam; }
            set { _chainParam = value; }
        }

        public LinearDimEditor(CyteRel.bCAD4.bCADEditor apiEditor) :
            base(apiEditor)
        {
            _apiEditor = apiEditor;
            _saver = new drarebex.ContextSaver();          
            _state = LineEditorState.Start;
            _searchArea = bCAD.searchArea() * 2.0;
            _textVert[0] = _textVert[1] = _textVert[2] = 0.0;
            _textHor[0] = _textHor[1] = _textHor[1] = 0.0;

            // Shows the first-point prompt before the modal style form opens.
            onState();

            // Cancelling the style form reverts the saved context and stops the tool.
            bool ok = ShowForm();

			if (!ok)
			{
				_saver.revert();
				onExit(drarebex.util.editor.EditorResult.Canceled);
				((bCAD)_apiEditor).StopTool();
			}

            _corridor = isCorridor();
        }

        /// <summary>
        /// Undo and redo counts are copied back even when the form is cancelled; direction and
        /// chain type change only on OK, which is also the only case that returns true.
        /// </summary>
        private bool ShowForm()
        {
            LinearDimStyle form = new LinearDimStyle(_apiEditor);
            form.UndoSteps = _undoSteps;
            form.RedoSteps = _redoSteps;
            DialogResult dr = ((bCAD)_apiEditor).ShowModalForm(form);
            _undoSteps = form.UndoSteps;
            _redoSteps = form.RedoSteps;
            bool result = false;
            if (dr == DialogResult.OK)
            {
                // The direction is stored in both _dir and the chain parameters; the text angle in
                // onLButtonDw reads the chain copy.
                _dir = _chainParam.line = form.LinearDirection;
                _chainParam.countType = form.OneBase;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// onLButtonDw uses _dimDraw, so onInit must have run before the first click.
        /// </summary>
        public override void onInit()
        {
            base.onInit();
            _dimDraw = new dim.DimensionDraw(_dimParam);
        }

        public override void onMouseMove(int nFlags, double[] world)
        {
            base.onMouseMove(nFlags, world);
            // Moves the temporary text with the snapped pointer while one is attached.
            if (null != _fantom)
            {
                _fantom.update(PointSnapped.Triplet);
                setEditTransf(_fantom);
            }
            // With corridor mode on and Shift up, a pointer coordinate within _searchArea of the
            // previous text's line is replaced by that line's coordinate. Example with an identity
            // view transform and _searchArea 10: previous horizontal text at Y 100 and pointer at
            // Y 103 give a difference of 3, so world[1] becomes 100.
            if (_state == LineEditorState.Text && !_first)
            {
                bool pressedShift = win32.getKbdShiftPressed();
                if (!pressedShift && _corridor)
                {
                    double[] wld = new double[3];
                    double[] scr = new double[3];
                    TfView.tformVector(wld, world);
                    if (_dir == LineOrientation.Horizontal)
                    {
                        TfView.tformVector(scr, _textHor);
                        double diff = Math.Abs(wld[1] - scr[1]);
                        if (diff < _searchArea)
                        {
                            world[1] = _textHor[1];
                            return;
                        }
                    }
                    else
                    {
                        TfView.tformVector(scr, _textVert);
                        double diff = Math.Abs(wld[0] - scr[0]);
                        if (diff < _searchArea) world[0] = _textVert[0];
                    }
                }
            }
        }
        public override void onMouseWheel(int nFlags, short zDelta, double[] world)
        {
            // With neither Shift nor Control held, the base move handling is repeated at
            // _movePoint instead of the wheel position.
            bool noPressed = ((nFlags & bCAD4.Editor.SHIFT_FLAG) == 0 && (nFlags & bCAD4.Editor.CONTROL_FLAG) == 0);
            if (noPressed)
            {
                base.onMouseMove(nFlags, _movePoint);
            }
            else
            {
                base.onMouseMove(nFlags, world);
            }
        }

        private void onState()
        {
            if (_state == LineEditorState.Start)
            {
                setStatusString(firstPoint);
            }
            else if (_state == LineEditorState.End)
            {
                setStatusString(secondPoint);
            }
            else
            {
                setStatusString(textPoint);
            }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            base.onLButtonDw(nFlags, world);

            // Dimension settings are re-read from the application on every click, so changes made
            // between clicks take effect.
            _dimDraw.DimParam.readBCADParam();

            if (_state == LineEditorState.Start)
            {
                Vectmatr.vectCopy(_start, PointSnapped.Triplet);
                _state = LineEditorState.End;
            }
            else if (_state == LineEditorState.End)
            {
                Vectmatr.vectCopy(_end, PointSnapped.Triplet);
                double[] wld_beg = new double[3];
                double[] wld_end = new double[3];
                TfView.tformVector(wld_beg, _start);
                TfView.tformVector(wld_end, _end);
                // The end point takes the start's Z, so both points lie at one Z before the value
                // is computed.
                wld_end[2] = wld_beg[2];

                // With inscale on, the drawing scale is passed into the value calculation.
                if (_dimParam.inscale)
                {
                    _dimParam.mainDim = dim.DimensionDraw.getDimText(wld_beg, wld_end, _dimParam.dimPrec, Direction, _dimParam.Scale);
                }
                else
                {
                    _dimParam.mainDim = dim.DimensionDraw.getDimText(wld_beg, wld_end, _dimParam.dimPrec, Direction);
                }

                // The value dialog appears for the first dimension and afterwards only while
                // _query stays true; cancelling it ends the whole tool, not just this dimension.
                if (_query || _first)
                {
                    _first = false;
                    DimValueForm form = new DimValueForm(_dimParam.mainDim);                    
                    DialogResult dr = ((bCAD)_apiEditor).ShowModalForm(form);
                    if (dr == DialogResult.OK)
                    {
                        _query = form.Query;
                        _dimParam.mainDim = form.MainDim;
                        _dimDraw.MainDim = form.MainDim;
                        _dimParam.tolDw = form.DwDim;
                        _dimParam.tolUp = form.UpDim;
                    }
                    else
                    {
                        _saver.revert();
                        onExit(drarebex.util.editor.EditorResult.Canceled);
                        ((bCAD)_apiEditor).StopTool();
                        return;
                    }
                }

                // Text angle is 0 for horizontal and π/2 (90°) for vertical dimensions.
                double direct = (_chainParam.line == LineOrientation.Horizontal) ? 0.0 : Math.PI / 2.0;
                _dimDraw.calcang(direct);
                // The text group is built as temporary geometry, and setTemp is switched back off
                // right after.
                bCAD.setTemp(true);
                _obj_txt = _dimDraw.text2grp(_bp, _dimParam.dframe);
                bCAD.setTemp(false);
                frame_w = _dimDraw.frame_w;
                frame_h = _dimDraw.frame_h;

                // Only a valid handle gets a fantom move, which makes the text follow the pointer
                // until the next click.
                if (_obj_txt >= 0)
                {
                    TfView.tformVector(_bp, _bp, true);
                    _fantom = new drarebex.util.editor.FantomMove(_bp);
                    this.setEditObject(_obj_txt);
                    this.setEditTransf(_fantom);
                }
                // The state changes to Text even when no text group was created.
                _state = LineEditorState.Text;
            }
            else
            {
                Vectmatr.vectCopy(_text, PointSnapped.Triplet);
                bool pressedShift = win32.getKbdShiftPressed();

                // Same alignment as in the preview, applied to the stored text point through
                // toCorridor.
                if (!pressedShift && _corridor)
                {
                    if (_dir == LineOrientation.Horizontal)
                    {
                        toCorridor(_text, _textHor);
                    }
                    else
                    {
                        toCorridor(_text, _textVert);
                    }
                }

                double[] wld_beg = new double[3];
                TfView.tformVector(wld_beg, _start);
                double[] wld_end = new double[3];
                TfView.tformVector(wld_end, _end);
                double[] wld_txt = new double[3];
                TfView.tformVector(wld_txt, _text);

                // Remembers this text point so the next dimension of the same direction can align
                // with it.
                if (_dir == LineOrientation.Horizontal)
                {
                    Vectmatr.vectCopy(_textHor, _text);
                }
                else
                {
                    Vectmatr.vectCopy(_textVert, _text);
                }             

                // In a chain every dimension uses the Z of the first one, so the run stays
                // in one plane. Otherwise each dimension uses the Z of its own first point.
                if(_chainParam.countType == ChainCount.One)
				{
					if(_firstSize)
					{
						wld_end[2] = wld_txt[2] = wld_beg[2];
                        _firstSize = false;
                        _firstZ = wld_beg[2];
                    }
					else
					{
						wld_end[2] = wld_txt[2] = wld_beg[2] = _firstZ;
					}                       
				}
				else
				{
					wld_end[2] = wld_txt[2] = wld_beg[2];
				}
				bCAD.setTformByView();
                // The current context is saved, and the dimensions layer is created and made
                // current for newDim. The saved context is then restored.
                drarebex.ContextSaver saver = new drarebex.ContextSaver();
                string dim_lay = CyteRel.Plugins.ESKD.Properties.Strings.IDS_DIMENSIONS;
                bCAD.createLayer(dim_lay);
                bCAD.setLayer(dim_lay, true, true);
                _dimDraw.newDim(wld_beg, wld_end, wld_txt, Direction);
                saver.revert();

                bCAD.clearTempBuf();
                bCAD.fixState(0);
                // A new dimension adds an undo step and clears any redo steps.
                _undoSteps++;
                _redoSteps = 0;

                // In a chain the next dimension starts at this end. Otherwise _start is
                // kept, giving a common base.
                if (_chainParam.countType == ChainCount.One)
                {
                    Vectmatr.vectCopy(_start, _end);
                }

                // The state goes back to End, not Start, so the next click gives the second point
                // of the next dimension, measured from the kept base or the previous end.
                _state = LineEditorState.End;
                _obj_txt = -1;
                // Detaches the placed text from the pointer.
                this.setEditObjects(null);
            }
        }

        /// <summary>
        /// In Start the style form reopens, and cancelling it ends the tool with no prompt change.
        /// In End and Text the state steps back one and the prompt is refreshed.
        /// </summary>
        public override void onRButtonDw(int nFlags, double[] world)
        {
            if (_state == LineEditorState.Start)
            {
                bool ok = ShowForm();

                if (!ok)
                {
                    _saver.revert();
                    onExit(drarebex.util.editor.EditorResult.Canceled);
                    ((bCAD)_apiEditor).StopTool();
                }
                return;
            }
            else if (_state == LineEditorState.End)
            {
                _state = LineEditorState.Start;
            }
            else
            {
                _state = LineEditorState.End;
            }
            onState();
        }

        /// <summary>
        /// Draws nothing beyond the base cursor in Start. The start point is taken to screen and
        /// rounded by adding 0.5 and truncating, so 12.6 becomes 13.
        /// </summary>
        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            if (_state == LineEditorState.Start)
            {
                return;
            }
            double[] wld_beg = new double[3];
            double[] scr_beg = new double[3];
            double[] wld_end = new double[3];
            double[] scr_end = new double[3];
            double[] wld_txt = new double[3];
            TfView.tformVector(wld_beg, _start);
            TfScreen.tformVector(scr_beg, wld_beg);
            int beg_x = (int)(scr_beg[0] + 0.5);
            int beg_y = (int)(scr_beg[1] + 0.5);
            if (_state == LineEditorState.End)
            {
                // In End a rubber line runs from the start along the chosen direction to the
                // cursor's x or y.
                if (_dir == LineOrientation.Horizontal)
                {
                    drawLine(beg_x, beg_y, x, beg_y);
                }
                else
                {
                    drawLine(beg_x, beg_y, beg_x, y);
                }
            }
            else
            {
                TfView.tformVector(wld_end, _end);
                TfScreen.tformVector(scr_end, wld_end);
                bool pressedShift = win32.getKbdShiftPressed();
                double[] old = new double[3];
                // wld_txt starts as the raw snapped point so the aligned coordinate can be
                // replaced before conversion; old is the converted point, used only for the
                // distance check.
                Vectmatr.vectCopy(wld_txt, PointSnapped.Triplet);
                TfView.tformVector(old, PointSnapped.Triplet);
                if (!pressedShift)
                {                    
                    double[] scr = new double[3];
                    if (_dir == LineOrientation.Horizontal)
                    {
                        TfView.tformVector(scr, _textHor);
                        double diff = Math.Abs(old[1] - scr[1]);
                        if (diff < _searchArea)
                        {
                            wld_txt[1] = _textHor[1];
                        }
                        TfView.tformVector(wld_txt, wld_txt);
                    }
                    else
                    {
                        TfView.tformVector(scr, _textVert);
                        double diff = Math.Abs(old[0] - scr[0]);
                        if (diff < _searchArea)
                        {
                            wld_txt[0] = _textVert[0];
                        }
                        TfView.tformVector(wld_txt, wld_txt);
                    }
                }
                else
                {
                    // With Shift held, the snapped point is converted unchanged.
                    TfView.tformVector(wld_txt, PointSnapped.Triplet);
                }
                double[] scr_txt = new double[3];
                TfScreen.tformVector(scr_txt, wld_txt);
                // The preview is drawn from the screen coordinates of the start, end and text
                // points.
                new_dim(scr_beg, scr_end, scr_txt, _dir);
                if (null != _fantom)
                {
                    _fantom.update(PointSnapped.Triplet);
                    setEditTransf(_fantom);
                }
            }
        }

        /// <summary>
        /// Click states in cycle order; right clicks move back through them.
        /// </summary>
        enum LineEditorState
        {
            Start = 0,
            End = 1,
            Text = 2
        };
    }
}
