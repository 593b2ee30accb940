/*
 * Runs an interactive tool that places a callout label listing properties of one picked object.
 * Control loops through three stages: a modal settings form (OnShowForm), an object selector
 * (RunSelector, then OnSelectorStopped), and a placement editor (RunCalloutEditor, then
 * CalloutEditorStopped). After each callout is drawn, the loop goes back to the selector.
 * getCalloutStrings picks a property builder by object type and rebuilds `_dim` each time. The
 * board builder also fills shared fields (edge styles, text widths and `_signString`), which the
 * drawing step reads later, so a builder must run before the callout for that object is drawn.
 * Cancelling in the editors returns to the form or ends the tool, and StopTool restores the saved
 * context and colour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CyteRel.bCAD4;
using drarebex;
using drarebex.util.editor;
using drarebex.util;
using sys = drarebex.sys;

namespace CyteRel.Plugins.Furniture.FurCallout
{
    /// <summary>
    /// Размерная выноска
    /// </summary>
    [PluginAttribute("Furniture.FurCallout")]
    public class bFurCallout : bCADEditor
    {

		#region Данные

            /// <summary>
            /// The form stays alive across the selector and editor loop, because the builders read
            /// the chosen property indices and size option from it for every object. It is set to
            /// null when the tool closes it.
            /// </summary>
            FurCallout_Form _furCalloutForm = null;
            CalloutSetEditorEx _calloutEditor = null;
            /// <summary>
            /// Edge symbols for the four sides of the last board, set by getBoardString from
            /// edgeSymbol and passed to DimensionDraw when the callout is drawn.
            /// </summary>
            string topStyle  = string.Empty;
            string bottomStyle  = string.Empty;
            string leftStyle  = string.Empty;
            string rightStyle  = string.Empty;


            int initColor;
            /// <summary>
            /// Object type guids the selector is limited to when the InGroups setting is on; the
            /// Pro build adds profiles to the list.
            /// </summary>
            Guid[] PartsGuids;

            /// <summary>
            /// Saved drawing context, reverted in StopTool.
            /// </summary>
            ContextSaver _saver;        //  сохранение контекста
            /// <summary>
            /// Copies of the form's undo and redo counters, kept here so they carry over each time
            /// the modal form is shown again.
            /// </summary>
            int _undoSteps = 0, _redoSteps = 0;
            /// <summary>
            /// Index in the callout string list of the blank line that gets the board edge symbols.
            /// It stays -1 when no such line was added.
            /// </summary>
            int _signString = -1;

            /// <summary>
            /// Board read for the current callout, replaced on every getBoardString call.
            /// </summary>
            fo.BoardObject _board;      //  размерная доска
            /// <summary>
            /// Text widths in drawing units of the length part, of the width part and of the prefix
            /// up to the width part (for example "600x"). DimensionDraw uses them to place the edge
            /// symbols under the size numbers.
            /// </summary>
            double _lenSize;
            double _widthSize;
            double _widthPos;

            /// <summary>
            /// Dimension settings, recreated for each picked object. They give the precision for
            /// the builders and the text height for width measurement, and they are passed to
            /// DimensionDraw.
            /// </summary>
            dim.DimensionParam _dim;

            /// <summary>
            /// Current selector instance; OnSelectorStopped reads its Objects after it finishes.
            /// </summary>
            SelObjs _selector;
             
        #endregion
        /// <summary>
        /// сведения об инструменте для интерфейса
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(Int32 langID, Int32 usedTools)
        {
            // Language and UI culture are set before the resource strings below are read.
            // CallOutStrings passes a null culture by default, so ResourceManager falls back to
            // the current UI culture. Because this method is an iterator, all of this runs only
            // when the caller enumerates the result.
            bCAD.LanguageID = langID;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
            // Yields a single ribbon entry with only the 32-pixel icon; the small image is null.
            yield return new ToolUIEnrty(bcadVers.Salon,
                CallOutStrings.IDS_RIBBON_DIMENSIONS,
                CallOutStrings.IDS_DIMENSIONS_ESKD,
                CallOutStrings.IDS_CAPTION,
                CallOutStrings.IDS_CAPTION_FUR,
                (Bitmap)null, foIMG.FurCallout_x32);
        }

		#region OnEditorStarted
        /// <summary>
        /// выполняется при запуске
        /// </summary>
        protected override void OnEditorStarted()
        {
            // Colour is saved here so that StopAll and StopTool can restore it.
            _saver = new ContextSaver();
            initColor = bCAD.getColor();
            
            // The form is reused if it still exists from an earlier start; StopTool and StopAll
            // set it to null after closing it.
            if (_furCalloutForm == null)
            {
                _furCalloutForm = new FurCallout_Form(this);
            }

            _undoSteps = 0;
            _redoSteps = 0;

            // Only the Pro build lets the selector pick profiles, by including ProfilesGuid.
            if (bCAD.isPro())
            PartsGuids = new Guid[]
                {
                    sys.StdGuids.SimpleBoardGuid,
                    sys.StdGuids.FiguredBoardGuid,
                    sys.StdGuids.BentBoardGuid,
                    sys.StdGuids.ScrewGuid,
                    sys.StdGuids.FasteningAngleGuid,
                    sys.StdGuids.UserBindingGuid,
                    sys.StdGuids.ProfilesGuid
                };
            else
            PartsGuids = new Guid[]
                {
                    sys.StdGuids.SimpleBoardGuid,
                    sys.StdGuids.FiguredBoardGuid,
                    sys.StdGuids.BentBoardGuid,
                    sys.StdGuids.ScrewGuid,
                    sys.StdGuids.FasteningAngleGuid,
                    sys.StdGuids.UserBindingGuid
                };
            // Entering the tool always starts with the settings form; the selector loop begins
            // only if the form returns OK.
            OnShowForm();
            
        }
		#endregion
		#region StopAll()
        /// <summary>
        /// Used when the callout editor is cancelled. It restores the colour and closes the form
        /// before the normal StopTool cleanup.
        /// </summary>
        private void StopAll()
        {
            bCAD.setColor(initColor);

            if (_furCalloutForm != null)
            {
                _furCalloutForm.Close();
                _furCalloutForm = null;
            }
            StopTool();
        }
		#endregion
		#region edgeSymbol(fo.Edge edge)
        /// <summary>
        /// Maps an edge's material thickness to a configured line-style symbol. For example, 0.8 is
        /// above 0.5 and not above 1.0, so it gives Symbol_10, and 2.0 falls through to Symbol_20.
        /// </summary>
        string edgeSymbol(fo.Edge edge)
        {
            if (edge == null || edge._material == null)
                return string.Empty;

            LineStyle ls = new LineStyle();
            
            double thickness = edge._material.m_thickness;

            // A missing edge, a missing material or zero thickness gives an empty style, so that
            // side gets no symbol.
            if (thickness == 0.0)
                return string.Empty;

            if (thickness <= 0.5)
                return ls.selectedStyle(FurCalloutSettings.Default.Symbol_05);
            if (thickness <= 1.0)
                return ls.selectedStyle(FurCalloutSettings.Default.Symbol_10);
            if (thickness <= 1.5)
                return ls.selectedStyle(FurCalloutSettings.Default.Symbol_15);

            return ls.selectedStyle(FurCalloutSettings.Default.Symbol_20);
        }
		#endregion
        #region calloutStrings
		#region getBoardString(int id)
        /// <summary>
        /// получить список строк для доски
        /// </summary>
        List<string> getBoardString(int id)
        {
            // The board and the sign line index are reset on each call, so stale values from an
            // earlier board do not leak into this callout.
            _board = null;
            _signString = -1;
            if (fo.SmpBoard.isThisType(id))
            {
                _board = new fo.SmpBoard(this);
            }
            else if (fo.FigBoard.isThisType(id))
            {
                _board = new fo.FigBoard(this);
            }
            else if (fo.BentBoard.isThisType(id))
            {
                _board = new fo.BentBoard(this);
            }

            List<string> boardProp = new List<string>();

            if (!_board.fromBCAD(id))
                return boardProp;
            
            // getIndex gives the property indices chosen on the form. For boards they are turned
            // into flags, so the output order is fixed (name, code, comment, size, edge line,
            // thickness, material) whatever order the indices come in. Index 5 is not used for
            // boards.
            int[] ind = _furCalloutForm.getIndex();
            bool hasName = false;
            bool hasCode = false;
            bool hasComment = false;
            bool hasSize = false;
            bool hasThickness = false;
            bool hasMaterial = false;
            bool hasEdges = false;
            foreach (int i in ind)
            {
                switch (i)
                {
                    case 0:
                        hasName = true;
                        break;
                    case 1:
                        hasCode = true;
                        break;
                    case 2:
                        hasComment = true;
                        break;
                    case 3:
                        hasSize = true;
                        break;
                    case 4:
                        hasThickness = true;
                        break;
                    case 6:
                        hasMaterial = true;
                        break;
                    case 7:
                        hasEdges = true;
                        break;
                }
            }

            // Name, code and comment are added only when chosen on the form and not empty.
            if (hasName && !string.IsNullOrEmpty(_board.Name))
                boardProp.Add(_board.Name);
            if (hasCode && !string.IsNullOrEmpty(_board.Code))
                boardProp.Add(_board.Code);
            if (hasComment && !string.IsNullOrEmpty(_board.Comment))
                boardProp.Add(_board.Comment);

            if (hasSize)
            {
                double lenA, lenB;
                bool changeAB = false; 

                // A bent board that is bent by place reports its real sizes; every other board
                // uses SizeA and SizeB.
                if (_board is fo.BentBoard && (_board as fo.BentBoard).BendByPlace)
                {
                    lenA = _board.RealSizeA;
                    lenB = _board.RealSizeB;
                }
                else
                {
                    lenA = _board.SizeA;
                    lenB = _board.SizeB;
                }

                // SizePos 2 always swaps the two sizes. SizePos 3 swaps them only when the texture
                // angle is a number and differs from zero by at least the tolerance. Other values
                // keep A then B.
                switch (_furCalloutForm.SizePos)
                {
                    case 2:
                        {   //  выбрано перенести параметры
                            double swap = lenA;
                            lenA = lenB;
                            lenB = swap;
                            changeAB = true;
                        }
                        break;
                    case 3:
                        {   //  выбрано соображаться с доской
                            double angle = _board.TextureAngle;
                            if (double.IsNaN(angle) || Math.Abs(angle - 0.0) < fo.FurnitureObject.tolerance)
                            {
                                //  ничего не делаем
                            }
                            else 
                            {
                                double swap = lenA;
                                lenA = lenB;
                                lenB = swap;
                                changeAB = true;
                            }
                        }
                        break;
                }

                // Example: sizes 600 and 400 with SizePos 2 become "400x600", and with thickness
                // 16 chosen this becomes "400x600x16", formatted at the dimension precision.
                string lenSize = dim.DimensionDraw.getDimText(lenA, _dim.dimPrec);
                string widthSize = dim.DimensionDraw.getDimText(lenB, _dim.dimPrec);

                string sizeText = lenSize + "x" + widthSize;
                if (hasThickness)
                    sizeText = sizeText + "x" + dim.DimensionDraw.getDimText(_board.Thickness, _dim.dimPrec);
                boardProp.Add(sizeText);

                // Edge symbols are built only together with the size line, because they are drawn
                // under its numbers.
                if (hasEdges)
                {
                    // When the sizes were swapped, the edges are rotated with them (left takes the
                    // bottom edge, top takes the left edge, and so on), so each symbol stays next
                    // to the matching size.
                    fo.Edge _l = changeAB ? _board.BottomEdge : _board.LeftEdge;
                    fo.Edge _r = changeAB ? _board.TopEdge : _board.RightEdge;
                    fo.Edge _t = changeAB ? _board.LeftEdge : _board.TopEdge;
                    fo.Edge _b = changeAB ? _board.RightEdge : _board.BottomEdge;

                    topStyle = edgeSymbol(_t);
                    bottomStyle = edgeSymbol(_b); 
                    leftStyle = edgeSymbol(_l);
                    rightStyle = edgeSymbol(_r);  
                    
                    // Widths are measured with the DEFAULT font at the dimension text height.
                    // _widthPos is the offset where the width number starts, after the "x".
                    _lenSize = bCAD.textLength(lenSize, "DEFAULT", _dim.dim_w);
                    _widthSize = bCAD.textLength(widthSize, "DEFAULT", _dim.dim_w);
                    _widthPos = bCAD.textLength(lenSize + "x", "DEFAULT", _dim.dim_w);
                    // The blank line goes right after the size line, and its index is recorded so
                    // that both the placement editor and DimensionDraw can find it.
                    _signString = boardProp.Count;
                    boardProp.Add(string.Empty);
                }
            }

            // Thickness gets its own "t= " line only when the size line, which would already
            // include it, is not chosen.
            if (hasThickness && !hasSize)
                boardProp.Add("t= " + dim.DimensionDraw.getDimText(_board.Thickness, _dim.dimPrec));
            if (hasMaterial && _board.materialCore != null)
                boardProp.Add(_board.materialCore.m_name);

            return boardProp;
        }
		#endregion
		#region getSizeString(int id)
        /// <summary>
        /// получить строку с размерами объекта
        /// </summary>
        string getSizeString(int id)
        {
            // Bounds start at zero and are filled by getObjectsBound. The result is the X, Y and Z
            // extents joined as "XxYxZ"; for example, min (0,0,0) and max (600,400,16) give
            // 600x400x16 at the current precision.
            double[] minp = new double[3] { 0.0, 0.0, 0.0 };
            double[] maxp = new double[3] { 0.0, 0.0, 0.0 };
            bCAD.getObjectsBound(new int[] { id }, minp, maxp, false);
            string xStr = Round.round(maxp[0] - minp[0], _dim.dimPrec);
            string yStr = Round.round(maxp[1] - minp[1], _dim.dimPrec);
            string zStr = Round.round(maxp[2] - minp[2], _dim.dimPrec);
            string size = string.Format("{0}x{1}x{2}", xStr, yStr, zStr);
            return size;
        }
		#endregion
		#region getBindingString(int id)
        /// <summary>
        /// получить список строк для крепежа
        /// </summary>
        List<string> getBindingString(int id)
        {
            fo.CommonBinding binding = null;
            List<string> bindingProp = new List<string>();
            // Each fastener kind is read through its own class and turned into a common binding.
            // If the read fails, or the type matches none of them, an empty list is returned,
            // which sends OnSelectorStopped back to the selector.
            if (fo.StepCilinder.isThisType(id))
            {
                fo.StepCilinder cylinder = new fo.StepCilinder(this);
                if (cylinder.fromBCAD(id))
                    binding = cylinder.getCommonBinding(null);
                else
                    return bindingProp;
            }
            else if (fo.FasteningAngle.isThisType(id))
            {
                fo.FasteningAngle angle = new fo.FasteningAngle(this);
                if (angle.fromBCAD(id))
                    binding = angle.getCommonBinding(null);
                else
                    return bindingProp;
            }
            else if (fo.bnd.UserBinding.isUserBinding(id))
            {
                fo.bnd.UserBinding binder = new fo.bnd.UserBinding();
                if (binder.fromBCAD(id))
                    binding = binder.getCommonBinding();
                else
                    return bindingProp;
            }
            else
            {
                return bindingProp;
            }

            // Unlike the board builder, lines here follow the order of the form indices. Indices
            // other than 0 to 3 are ignored.
            foreach (int i in _furCalloutForm.getIndex())
            {
                switch (i)
                {
                    // The name is added even when empty, unlike code and comment.
                    case 0:
                        bindingProp.Add(binding.Name);
                        break;
                    case 1:
                        if (!string.IsNullOrEmpty(binding.code))
                            bindingProp.Add(binding.code);
                        break;
                    case 2:
                        if (!string.IsNullOrEmpty(binding.comment))
                            bindingProp.Add(binding.comment);
                        break;
                    // Size here is the bounding box of the object, not a stored size.
                    case 3:
                        {
                            string size = getSizeString(id);
                            bindingProp.Add(size);
                        }
                        break;
                    default:
                        break;
                }
            }
            return bindingProp;
        }
		#endregion
		#region getProfileString(int id)
        /// <summary>
        /// получить строку с объекта профиля
        /// </summary>
        List<string> getProfileString(int id)
        {
            List<string> profileProp = new List<string>();

            fo.Profile profile = new fo.Profile(this);

            if (!profile.fromBCAD(id))
                return profileProp;

            int[] ind = _furCalloutForm.getIndex();
            // Profile lines also follow the order of the form indices. Index 5 adds the localized
            // length label with the profile path length, and index 6 adds the material name when
            // there is one.
            for (int i = 0; i < ind.Length; i++)
            {
                if (ind[i] == 0)
                {
                    if (!string.IsNullOrEmpty(profile.Name))
                        profileProp.Add(profile.Name);
                }
                else if (ind[i] == 1)
                {
                    if (!string.IsNullOrEmpty(profile.Code))
                        profileProp.Add(profile.Code);
                }
                else if (ind[i] == 2)
                {
                    if (!string.IsNullOrEmpty(profile.Comment))
                        profileProp.Add(profile.Comment);
                }
                else if (ind[i] == 5)
                {
                    string profLength = FurCalloutStrings.Length;
                    profileProp.Add(profLength + ": " + dim.DimensionDraw.getDimText(profile.getPathLen(), _dim.dimPrec));
                }
                else if (ind[i] == 6 && profile.ProfileMaterial != null)
                {
                    profileProp.Add(profile.ProfileMaterial.m_name);
                }
            }
            return profileProp;
        }
		#endregion
		#region getNamedObjectString(int id)
        /// <summary>
        /// получить список строк
        /// </summary>
        List<string> getNamedObjectString(int id)
        {
            // Fallback builder for any other picked object. The name line is always available,
            // while code and comment need the object to read as a user binding.
            OBJECT obj = OBJECT.attach(this,id);
            int[] sel_ind = _furCalloutForm.getIndex();
            List<string> bindingProp = new List<string>();
            fo.CommonBinding binding = null;
            fo.bnd.UserBinding userBinder = new fo.bnd.UserBinding();
            if (userBinder.fromBCAD(id))
            {
                binding = userBinder.getCommonBinding();
            }
            for (int i = 0; i < sel_ind.Length; i++)
            {
                if (sel_ind[i] == 0)
                {
                    // A non-empty kind is shown in place of the object name.
                    if (string.IsNullOrEmpty(obj.kind))
                        bindingProp.Add(obj.name);
                    else
                        bindingProp.Add(obj.kind);
                }
                else if (sel_ind[i] == 1)
                {
                    if (binding != null && !string.IsNullOrEmpty(binding.code))
                        bindingProp.Add(userBinder.Code);
                }
                else if (sel_ind[i] == 2)
                {
                    if (binding != null && !string.IsNullOrEmpty(binding.comment))
                        bindingProp.Add(binding.comment);
                }
                else if (sel_ind[i] == 3)
                {
                    string size = getSizeString(id);
                    bindingProp.Add(size);
                }
            }
            return bindingProp;
        }
		#endregion
		#region List<string> getCalloutStrings(int obj)
        /// <summary>
        /// получить список параметров для объекта
        /// </summary>
        List<string> getCalloutStrings(int obj)
        {
            // _dim is recreated here before any builder runs, because all of them read its
            // precision and the drawing step reuses the same instance.
            _dim = new dim.DimensionParam();
            // Type checks run in order: board, then profile, then the three fastener kinds, then
            // the generic fallback. An object matching an earlier check never reaches a later
            // builder.
            if (fo.BoardObject.isThisType(obj))
            {
                return getBoardString(obj);
            }
            else if (fo.Profile.isThisType(obj))
            {
                return getProfileString(obj);
            }
            else if (fo.StepCilinder.isThisType(obj) || 
                     fo.FasteningAngle.isThisType(obj) || 
                     fo.bnd.UserBinding.isUserBinding(obj) )
                return getBindingString(obj);
            else
                return getNamedObjectString(obj);
        }
		#endregion
        #endregion
		#region RunSelector()

        private void RunSelector()
		{
             // A fresh selector is made on each pass, and its stopped handler is attached to that
             // instance only.
             _selector = null;
             _selector = new SelObjs(this, true);
             _selector.MsgObjectFirst = foStrings.ID_SELEDIT_SMP_FIG_BOARD;
             _selector.ObjectsType = bCAD.pickAll;
             // With InGroups on, only the part types in PartsGuids can be picked; otherwise any
             // object can.
             if (FurCalloutSettings.Default.InGroups)
                 _selector.ObjectGuids = PartsGuids;
             _selector.OnEditorStopped += new Editor.EditorStoppedHandler(OnSelectorStopped);
             _selector.UseApply = false;
             _selector.runEditor(this);
        }
		#endregion
		#region OnSelectorStopped(Editor prev,int res)
        private void OnSelectorStopped(Editor prev,int res)
        {
             // The picked ids are read before the handler is detached and the base stop handling
             // runs.
             int[] ids = _selector.Objects;

             prev.OnEditorStopped -= new Editor.EditorStoppedHandler(OnSelectorStopped);
             OnEditorStopped(prev, res);
             
             // A result of 1 from the selector goes back to the settings form instead of ending
             // the tool.
             if (res == 1)
             {
                 OnShowForm();
                 return;
             }

             // An empty pick, or an object that yields no lines, restarts the selector. Only the
             // first picked object is used.
             if (ids == null || ids.Length == 0)
             {
                 RunSelector();
                 return;
             }

             //  получить список строк
             List<string> strings = getCalloutStrings(ids[0]);
             if (strings.Count == 0)
             {
                 RunSelector();
                 return;
             }

            //  запускаем размещение размерной строки
             RunCalloutEditor(strings);
        }

		#endregion
		#region RunCalloutEditor(List<string> str_data)
        /// <summary>
        /// запустить построение размерной линии
        /// </summary>
        void RunCalloutEditor(List<string> str_data)
        {
            // The editor gets the form's top style, the lines and the sign line index. Its base
            // and insert points are cleared so that CalloutEditorStopped can tell whether a
            // placement was completed.
            _calloutEditor = new CalloutSetEditorEx(this);
            _calloutEditor.TopStyle = _furCalloutForm.topStyle;
            _calloutEditor.Strings = str_data;
            _calloutEditor._base = _calloutEditor._insert = null;
            _calloutEditor._signString = _signString;
            _calloutEditor.OnEditorStopped+=new Editor.EditorStoppedHandler(CalloutEditorStopped);
            _calloutEditor.runEditor(this);
        }
		#endregion
		#region CalloutEditorStopped(Editor prev,int res)
        void CalloutEditorStopped(Editor prev,int res)
        {
            // A set insert point means the user finished placing the callout; the preview object
            // ids are taken before the editor is released.
            bool isaBuild = !(_calloutEditor._insert == null);
            int[] _objId = _calloutEditor._objId;

            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(OnEditorStopped);

            // A result of 1 here ends the whole tool through StopAll, not just this editor.
            if (res == 1)
            {
                OnEditorStopped(prev, res);
                StopAll();
                return;
            }

            OnEditorStopped(prev, res);
            
          //  привязка по базе и точке отрисовки
            
            if (isaBuild)
            {

                // Preview objects from the editor are deleted before the final callout is drawn,
                // so they are not left in the drawing.
                if (_objId != null)
                {
                    bCAD.deleteObjects(_objId);
                    _calloutEditor._objId = null;
                }
                double[] _base = new double[3];
                double[] _insert = new double[3];
                // The view transform is applied to both points. The insert point then takes the
                // base point's Z so that the callout lies in one plane.
                bCAD.setTformByView();
                Tform tf = bCAD.getTform();
                tf.tformVector(_base, _calloutEditor._base);
                tf.tformVector(_insert, _calloutEditor._insert);
                _insert[2] = _base[2];

                // The drawer gets the edge styles and text widths that getBoardString stored, so
                // the callout must be drawn for the same object whose lines were built.
                dim.DimensionDraw dimDraw = new dim.DimensionDraw(_dim);
                dimDraw.topStyle = topStyle;
                dimDraw.bottomStyle = bottomStyle;
                dimDraw.leftStyle = leftStyle;
                dimDraw.rightStyle = rightStyle;
                dimDraw._lenSize = _lenSize;
                dimDraw._widthSize = _widthSize;
                dimDraw._widthPos = _widthPos;

                //  создание надписей
                string fromLayer = bCAD.getCurrentLayer();
                // Callouts go on a layer named after the localized Dimensions string, and the
                // previous current layer is restored afterwards.
                bCAD.createLayer(CallOutStrings.IDS_RIBBON_DIMENSIONS);
                bCAD.setLayer(CallOutStrings.IDS_RIBBON_DIMENSIONS, true, true);
                dimDraw.createCallOut(_base, _insert, _calloutEditor.Strings.ToArray(), 
                    _calloutEditor.TopStyle,true,
                    -1, _signString, (int)_calloutEditor._colloutDirection);
                bCAD.setLayer(fromLayer, true, true);
                bCAD.fixState(0);
                // Each drawn callout adds one undo step on the form and clears redo, and the local
                // copies are kept in step with it.
                _undoSteps = ++(_furCalloutForm.UndoSteps);
                _redoSteps = _furCalloutForm.RedoSteps = 0;
             }
            // After drawing, or after a placement that was not finished, the loop picks the next
            // object.
            _calloutEditor = null;
            RunSelector();
        }

		#endregion
		#region  OnShowForm()
        /// <summary>
        /// отобразить форму
        /// </summary>
        void OnShowForm()
        {
            // Counters are pushed to the form before it is shown. Only UndoSteps is read back
            // afterwards.
            _furCalloutForm.UndoSteps = _undoSteps;
            _furCalloutForm.RedoSteps = _redoSteps;
            DialogResult dres = ShowModalForm(_furCalloutForm);
            _undoSteps = _furCalloutForm.UndoSteps;
            // Any result other than OK ends the tool; OK starts picking objects.
            if (dres != DialogResult.OK)
            {
                StopTool();
                return;
            }
            RunSelector();
        }
		#endregion
		
        /// <summary>
        /// Остановка
        /// </summary>
        public override void StopTool()
        {
            // Cleanup reverts the saved context, restores colour, closes the form, removes object
            // marks and then runs the base stop.
            _saver.revert();
            bCAD.setColor(initColor);
            if (_furCalloutForm != null)
            {
                _furCalloutForm.Close();
                _furCalloutForm = null;
            }
            bCAD.objectUnMarkAll();
            base.StopTool();
            // A full garbage collection is forced after the tool stops.
            GC.Collect();
        }

    }
}
