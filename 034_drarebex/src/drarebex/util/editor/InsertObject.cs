/*
 * Runs an interactive placement tool that moves or copies a set of objects, given by ID, onto a
 * point the user picks. InsertObjectSingle follows the mouse and builds a transform in stages: the
 * local CS of the base point set, then the user rotation, then the UCS, then a shift that carries
 * the transformed base point onto the insertion point. A left click passes that transform to
 * bCAD.transform, optionally on a named layer, and ends the editor once it succeeds. Another
 * InsertObjectSingle can be plugged in as a delegate to draw the cursor, pick the insertion point,
 * handle keys or compute the shift. InsertObjectMulti repeats placements by starting a fresh
 * sub-editor after each one, until a sub-editor stops with result 1 or -1.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom.g3D;

namespace drarebex.util.editor
{
    /// <summary>
    /// Holds the per-placement state: the source IDs, the base point sets, the UCS and rotation,
    /// and the transform built from them. onInit must run after ObjsID and BasePointsLayersList are
    /// set, because it throws when either is empty.
    /// </summary>
    public class InsertObjectSingle : EditorGetPoint
    {

        /// <summary>
        /// Takes the defaults from the other constructor first, then sets the objects, the copy
        /// flag and a single base point, wrapped as the only set in a PointsLayersList.
        /// </summary>
        public InsertObjectSingle(bCADEditor ctxt, int[] objsID, bool copy, Point basePoint) : this (ctxt)
        {
            this.ObjsID = objsID;
            m_Copy = copy;
            this.BasePointsLayersList = new PointsLayersList(new PointsSetLCS[] { new PointsSetLCS(new Point[] {basePoint}, true) }, false);
        }
 

        /// <summary>
        /// Sets m_UCS to null, overriding its field initializer, so that onInit builds the UCS
        /// unless CoordinateSystemUser supplies one first. Source objects are hidden by default,
        /// and base point sets cycle forward.
        /// </summary>
        public InsertObjectSingle(bCADEditor ctxt): base (ctxt, drarebexStrings.MsgGetPointInsert)
        {
            ObjsID = null;
            m_Copy = false;
            m_HideSourcesObjects = true;
            m_KeepSet = false;
            m_SetsListCycled = true;
            m_SetsDirectionFace = true;
            m_pointInsert = new Point();
            m_diffPoint = new Point();
            m_BasePointsLayersList = new PointsLayersList();
            m_UCS = null;
        }

        #region bcad4_class
        public override void onInit()
        {
            base.onInit();
            
            // This check comes after base.onInit, so the base initialisation has already run when
            // an empty ID list throws.
            if (m_objsID == null || m_objsID.Length < 1)
                throw InvalidPropertyExeption(drarebexStrings.ExpObjsArrayNullOrEmpty);

            // Sources hidden here are shown again in onExit.
            if (m_HideSourcesObjects)
                bCAD.objectVisibility(ObjsID, false);

            if (m_BasePointsLayersList == null || m_BasePointsLayersList.Count < 1)
                throw InvalidPropertyExeption(drarebexStrings.ExpPointBaseNullOrIvalidType);

            // With no UCS supplied, one is built from the current view transform when m_byUCS is
            // true (the default), or an identity TformExt otherwise.
            if (m_UCS == null)
                if (m_byUCS)
                    m_UCS = new TformExt(bCAD.getViewTform(), true);
                else
                    m_UCS = new TformExt();
            m_CoordinateSystem.Identity();
            m_CoordinateSystemToCursor.Identity();

            // When a cursor delegate is set, the objects are registered with it instead, because
            // that delegate's drawEditorCursor does the drawing.
            if (m_cursorEditor == null)
                setEditObjects(m_objsID);
            else
                m_cursorEditor.setEditObjects(m_objsID);

            // The transform is still identity at this point, so the preview shows the objects
            // where they are until the first mouse move.
            setEditTransf(m_CoordinateSystem);
            
        }

        /// <summary>
        /// Rebuilds m_CoordinateSystem from identity on every call, so nothing accumulates between
        /// mouse moves. The order matters: the shift is computed after the base LCS, rotation and
        /// UCS are applied, and countCoordinateSystemShift runs the base point through the same
        /// rotation and UCS, so the shift lands the transformed base point exactly on
        /// m_pointInsert.
        /// </summary>
        public virtual void defineTransf()
        {
            m_CoordinateSystem.Identity();
            m_CoordinateSystem.ApplyTform(m_BasePointsLayersList.LocalCS, false);
            m_CoordinateSystem.ApplyTform(m_CoordinateSystemRotate, false);
            m_CoordinateSystem.ApplyTform(m_UCS, false);
            // The delegate gets this editor as its argument and writes the result into this
            // editor's m_CoordinateSystemShift.
            if (_countCoordinateSystemShift == null)
                countCoordinateSystemShift(this);
            else
                _countCoordinateSystemShift.countCoordinateSystemShift(this);
            m_CoordinateSystem.ApplyTform(m_CoordinateSystemShift, false);
            m_CoordinateSystem.ApplyTform(m_CoordinateSystemToCursor, false);
        }

        /// <summary>
        /// Wraps the static _undoSteps, so every instance reads and changes the same counter; each
        /// successful transform in onLButtonDw adds one.
        /// </summary>
        public int UndoSteps
        {
            get { return _undoSteps; }
            set { _undoSteps = value; }
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            
            m_snapResult = applyObjectSnap(nFlags, world);
            // Ortho correction runs only when bit value 8 is set in nFlags and the ortho mode is
            // one of the three listed; it adjusts world before base.onLButtonDw sees it.
            if (((nFlags & 8) > 0) &&
                     ((UseOrtho == OrthoTypes.ByBCAD) || (UseOrtho == OrthoTypes.Ortho) || (UseOrtho == OrthoTypes.Quoter)))
                makeOrtho(world);
            
            base.onLButtonDw(nFlags, world);
     
            // UseApply is switched off only for the onMouseMove call, which recomputes the
            // insertion point and transform for the clicked position; the value is then restored.
            bool fuse = UseApply;
            UseApply = false;

            onMouseMove(nFlags, world);
            
            UseApply = fuse;

            // The transform is captured at the click; this is what bCAD.transform receives and
            // what CoordinateSystemInsert exposes.
            m_CoordinateSystemInsert = new CoordinateSystem( m_CoordinateSystem, false);

            
            // The array is sized to match ObjsID and passed to bCAD.transform alongside it.
            m_objsCopyID = new int[ObjsID.Length];

            // The current layer is saved and restored after the transform, so LayerName applies
            // only during that call; an empty LayerName leaves the layer unchanged.
            string layerTekName = bCAD.getCurrentLayer();
            if (!string.IsNullOrEmpty(_layerName))
            {
                bCAD.createLayer(_layerName);
                bCAD.setLayer(_layerName, true, true);
            }
            int bcadRes = bCAD.transform(ObjsID, m_objsCopyID, m_Copy, m_CoordinateSystemInsert);
            bCAD.setLayer(layerTekName, true, true);
            
            // A result of 0 counts as success: the undo counter goes up, bCAD.fixState(0) runs if
            // FixState is true, and onOk ends the editor. Any other result clears the copy IDs and
            // the insert transform, so ObjsCopyID and CoordinateSystemInsert read null, and the
            // editor is not finished.
            if(bcadRes == 0)
            {
                _undoSteps++;
                if (_fixState)
                    bCAD.fixState(0);

                onOk();
                return;
            }
            m_objsCopyID = null;
            m_CoordinateSystemInsert = null;
        }

        public override void onMouseMove(int nFlags, double[] world)
        {
            base.onMouseMove(nFlags, world);
            // The insertion point must be set before defineTransf, because the shift is computed
            // from m_pointInsert.
            defineInsertPoint(this);
            defineTransf();
            
        }

        
        public virtual void defineInsertPoint(InsertObjectSingle activEditor)
        {
            // Without a delegate, the insertion point is simply the current m_coord.
            if (m_insertPointEditor == null)
                m_pointInsert.LoadData(m_coord);
            else
                m_insertPointEditor.defineInsertPoint(this);
        }


        /// <summary>
        /// Works only on activEditor's fields, so a delegate instance can compute the shift for
        /// another editor. The base point is transformed by the rotation and UCS in the same order
        /// as in defineTransf, and the move is the difference between the insertion point and that
        /// transformed base point.
        /// </summary>
        public virtual void countCoordinateSystemShift(InsertObjectSingle activEditor)
        {
            activEditor.m_BasePointsLayersList.BasePointLCS.CopyTo(activEditor.m_diffPoint);
            activEditor.m_diffPoint.ApplyTform(activEditor.m_CoordinateSystemRotate, false);
            activEditor.m_diffPoint.ApplyTform(activEditor.m_UCS, false);
            
            activEditor.m_diffPoint = Point.Differ(activEditor.m_pointInsert, activEditor.m_diffPoint);
            // A new CoordinateSystem is created each time, so the previous shift is replaced
            // rather than added to.
            activEditor.m_CoordinateSystemShift = new CoordinateSystem();
            activEditor.m_CoordinateSystemShift.MoveTo(activEditor.m_diffPoint);
        }

        /// <summary>
        /// Draws a marker and a cross of size twice SearchArea at the cursor, plus a cross at the
        /// snapped screen point of activEditor, which may differ from this delegate.
        /// </summary>
        public virtual void drawEditorCursor(int x, int y, InsertObjectSingle activEditor)
        {
            base.drawMarker(x, y);
            drawCross(x, y, SearchArea + SearchArea);
            base.drawCross(activEditor.PointSnappedScrX, activEditor.PointSnappedScrY);
        }

        public override void drawCursor(int x, int y)
        {
            // The current transform is pushed to whichever editor draws, so the preview matches
            // the latest defineTransf.
            if (m_cursorEditor == null)
            {
                setEditTransf(m_CoordinateSystem);
                base.drawCursor(x, y);
                return;
            }
            m_cursorEditor.setEditTransf(m_CoordinateSystem);
            m_cursorEditor.drawEditorCursor(x, y, this);
        }

        /// <summary>
        /// Escape stops the tool. F/K move to the next base point set and B/N to the previous one;
        /// SetsDirectionFace set to false swaps the two. The set-switching keys return without
        /// rebuilding the transform, and onChar's trailing onMouseMove refreshes it.
        /// </summary>
        public virtual void onKeyboardPressed(char nChar, bool ctrlOn, bool shftOn)
        {
            switch (nChar)
            {
                    case (char)27:
                    onExit(EditorResult.StopTool);
                    return;
                
                    case 'F':
                    case 'K':
                    case 'f':
                    case 'k':
                    case (char)192: // А
                    case (char)203: // Л
                    case (char)224: // а
                    case (char)235: // л
                    if (m_SetsDirectionFace)
                         m_BasePointsLayersList.GoBasePointSetNext(m_SetsListCycled);
                    else
                         m_BasePointsLayersList.GoBasePointSetPred(m_SetsListCycled);

                    return;
                
                    case 'B':
                    case 'N':
                    case 'b':
                    case 'n':
                    case (char)200: // И
                    case (char)210: // Т
                    case (char)232: // и
                    case (char)242: // т
                    if (m_SetsDirectionFace)
                         m_BasePointsLayersList.GoBasePointSetPred(m_SetsListCycled);
                    else
                         m_BasePointsLayersList.GoBasePointSetNext(m_SetsListCycled);
 

                    return;

                    case ' ':
                    case 'S':
                    case 's':
                    case (char)219: // Ы
                    case (char)251: // ы
                    // Space with Ctrl rotates about X, with Shift about Y, and with neither steps
                    // to the next base point. S rotates about Z. Each of these then rebuilds the
                    // transform and the preview at m_coord.
                    if (nChar == ' ')
                    {
                         if (ctrlOn)
                             m_CoordinateSystemRotate.RotateOX();
                         else if (shftOn)
                             m_CoordinateSystemRotate.RotateOY();
                         else
                             m_BasePointsLayersList.GoBasePointNext(m_KeepSet, !m_KeepSet);
                    }
                    else
                         m_CoordinateSystemRotate.RotateOZ();

                    defineTransf();
                    setEditTransf(m_CoordinateSystem);
                    onMouseMove(Editor.KEYBOARD_FLAG, m_coord);
                    return;            
            }
            // Unhandled keys go to the base class onChar, not this class's override, which avoids
            // calling back into onKeyboardPressed.
            base.onChar(nChar);
        }
        
        /// <summary>
        /// Hides the cursor, reads the Ctrl and Shift state, and hands the key to the keyboard
        /// delegate or to this editor. The cursor is shown again and the preview refreshed at
        /// m_cursor only while ctxt is not Invalid.
        /// </summary>
        public override void onChar(char nChar)
        {
            bCAD.toggleCursor(false);
            bool ctrlOn = drarebex.sys.win32.getKbdCtrlPressed();
            bool shftOn = drarebex.sys.win32.getKbdShiftPressed();
            if(m_keyboardEditor == null)
                onKeyboardPressed(nChar, ctrlOn, shftOn);
            else
                m_keyboardEditor.onKeyboardPressed(nChar, ctrlOn, shftOn);

            if (!((bCAD)ctxt).Invalid())
            {
                onMouseMove(Editor.KEYBOARD_FLAG, m_cursor);
                bCAD.toggleCursor(true);
            }
        }
        #endregion bcad4_class 


        /// <summary>
        /// Loads base points from the chosen bounding box face of ObjsID, so ObjsID must be set
        /// before calling.
        /// </summary>
        public virtual void BasePointsAddBoundingBoxFace(BoxFacesEnum face, bool byView)
        {
            BasePointsLayersList.LoadData(BoundingBox.BoundingBoxFacePointSet(ObjsID, face, byView), false);
        }
        public override void onExit(EditorResult res)
        {
            // Shows the sources again only if they were hidden, mirroring onInit.
            if (m_HideSourcesObjects)
                bCAD.objectVisibility(ObjsID, true);
            base.onExit(res);
        }


        public int[] ObjsID
        {
            get { return m_objsID; }
            set { m_objsID = value; }
        }

        /// <summary>
        /// Read-only; null until a click succeeds, and null again after a failed transform.
        /// </summary>
        public int[] ObjsCopyID
        {
            get { return m_objsCopyID; }
        }

        public bool Copy
        {
            get { return m_Copy; }
            set { m_Copy = value; }
        }

        public bool FixState
        {
            get { return _fixState; }
            set { _fixState = value; }
        }

        public bool HideSourcesObjects
        {
            get { return m_HideSourcesObjects; }
            set { m_HideSourcesObjects = value; }
        }

        public PointsLayersList BasePointsLayersList
        {
            get { return m_BasePointsLayersList; }
            set { m_BasePointsLayersList = value; }
        }

        public bool KeepSet
        {
            get { return m_KeepSet; }
            set { m_KeepSet = value; }
        }

        public bool SetsListCycled
        {
            get { return m_SetsListCycled; }
            set { m_SetsListCycled = value; }
        }

        public bool SetsDirectionFace
        {
            get { return m_SetsDirectionFace; }
            set { m_SetsDirectionFace = value; }
        }

        public TformExt CoordinateSystemInsert
        {
            get { return m_CoordinateSystemInsert; }
        }
        /// <summary>
        /// Assigning null is ignored, so the existing UCS is kept.
        /// </summary>
        public TformExt CoordinateSystemUser
        {
            get { return m_UCS; }
            set { if (value != null) m_UCS = value; }
        }
        public bool ByUCS
        {
            get { return m_byUCS; }
            set { m_byUCS = value; }
        }

        public CoordinateSystemRotateAxis CoordinateSystemRotate
        {
            get { return m_CoordinateSystemRotate; }
            set { m_CoordinateSystemRotate = value;  }
        }

        public string LayerName { get { return _layerName; } set { _layerName = value; } }


        protected int[] m_objsID;
        protected int[] m_objsCopyID;
        private bool m_Copy;
        private bool m_HideSourcesObjects;
        private bool m_KeepSet;
        /// <summary>
        /// When true, InsertObjectMulti also copies its StatusString to each sub-editor.
        /// </summary>
        public bool _profile = false;
        private bool _fixState = true;
        private PointsLayersList m_BasePointsLayersList = new PointsLayersList();
        private bool m_SetsListCycled = true;
        private bool m_SetsDirectionFace = true;
        /// <summary>
        /// Optional delegates; while null, this editor does the cursor drawing, insertion point,
        /// key handling or shift computation itself.
        /// </summary>
        public InsertObjectSingle m_cursorEditor = null;
        public InsertObjectSingle m_insertPointEditor = null;
        public InsertObjectSingle m_keyboardEditor = null;
        public InsertObjectSingle _countCoordinateSystemShift = null;
  

        private TformExt m_CoordinateSystemInsert = new TformExt();
        internal TformExt m_UCS = new TformExt();
        internal bool m_byUCS = true;
 
        public bool m_cursorNeedDrawing = true;
        internal Point m_pointInsert = new Point();
        internal TformExt m_CoordinateSystem = new TformExt();
        private TformExt m_CoordinateSystemShift = new TformExt();
        private TformExt m_CoordinateSystemToCursor = new TformExt();
        private CoordinateSystemRotateAxis m_CoordinateSystemRotate = new CoordinateSystemRotateAxis();
        private string _layerName = string.Empty;
        /// <summary>
        /// Static, so it is shared by every editor instance.
        /// </summary>
        public static int _undoSteps = 0;

        private Point m_diffPoint = new Point();
    }

    /// <summary>
    /// Does not place objects itself; it starts an InsertObjectSingle for each placement and
    /// gathers the results.
    /// </summary>
    public class InsertObjectMulti : InsertObjectSingle
    {

        public InsertObjectMulti(bCADEditor ctxt, int[] objsID, Point basePoint) : this (ctxt)
        {
            this.ObjsID = objsID;
            this.BasePointsLayersList = new PointsLayersList (basePoint, false);
        }
      
 
        /// <summary>
        /// Copy is false unless set later; the objsID/basePoint constructor does not change it.
        /// </summary>
        public InsertObjectMulti(bCADEditor ctxt): base(ctxt)
        {
            Copy = false;
        }

        #region bcad4_class
        public override void onInit()
        {
            // Base points come from the objects' bounding box when none were given; this must
            // happen before base.onInit, which throws on an empty list.
            if(this.BasePointsLayersList.Count == 0)
                 this.BasePointsLayersList.LoadData(BoundingBox.BoundingBoxDirectionPointSet(this.ObjsID, BoxDirectionEnum.BackToFront, true), true);

            base.onInit();
             newSubEditor();
             _editorInsert.runEditor(ctxt);
            
        }

        /// <summary>
        /// Passes every setting and delegate of this editor on to a fresh sub-editor, and
        /// subscribes to its stop event so the next placement can follow.
        /// </summary>
        private void newSubEditor()
        {
            _editorInsert = new InsertObjectSingle(ctxt);
            _editorInsert.OnExitToDo = OnExitToDo;
            _editorInsert.UseOrtho = UseOrtho;
            _editorInsert.UseApply = UseApply;
            _editorInsert.ObjsID = this.ObjsID;
            _editorInsert.BasePointsLayersList = this.BasePointsLayersList;
            _editorInsert.KeepSet = this.KeepSet;
            _editorInsert.SetsListCycled = this.SetsListCycled;
            _editorInsert.SetsDirectionFace = this.SetsDirectionFace;
            _editorInsert.m_byUCS = m_byUCS;
            _editorInsert.CoordinateSystemUser = CoordinateSystemUser;
            _editorInsert.CoordinateSystemRotate = this.CoordinateSystemRotate;
            if (m_cursorEditor != null)
                _editorInsert.m_cursorEditor = this.m_cursorEditor;
            if (m_insertPointEditor != null)
                _editorInsert.m_insertPointEditor = this.m_insertPointEditor;
            if (m_keyboardEditor != null)
                _editorInsert.m_keyboardEditor = this.m_keyboardEditor;
            if (_countCoordinateSystemShift != null)
                _editorInsert._countCoordinateSystemShift = this._countCoordinateSystemShift;
            _editorInsert.OnEditorStopped += new Editor.EditorStoppedHandler(this.EditorInsert_OnEditorStopped);
            _editorInsert.Copy = this.Copy;
            _editorInsert.FixState = this.FixState;
            _editorInsert.HideSourcesObjects = this.HideSourcesObjects;
            _editorInsert.LayerName = this.LayerName;
            if (_profile)
                _editorInsert.StatusString = this.StatusString;
        }
        /// <summary>
        /// Unsubscribes first, so a finished sub-editor never triggers this handler again.
        /// </summary>
        private void EditorInsert_OnEditorStopped(Editor prev, int res)
        {
            prev.OnEditorStopped -= new Editor.EditorStoppedHandler(this.EditorInsert_OnEditorStopped);
            // A result of 1 or -1 ends the whole sequence: the stop is forwarded to ctxt, this
            // editor exits with the sub-editor's Result, and no new sub-editor is started.
            if (res == 1 || res == -1)
            {
                ctxt.OnEditorStopped(prev, res);
                this.onExit(_editorInsert.Result);
                _editorInsert = null;
                return;
            }
            // Copied IDs accumulate across placements; for example, a first placement yielding
            // [10,11] and a second yielding [12,13] leave ObjsCopyID as [10,11,12,13].
            if(_editorInsert.ObjsCopyID != null)
            {
              if(this.m_objsCopyID == null)
                this.m_objsCopyID = _editorInsert.ObjsCopyID;
              else
              {
                List<int> ider = new List<int>(m_objsCopyID);
                ider.AddRange(_editorInsert.ObjsCopyID);
                this.m_objsCopyID =  ider.ToArray();
              }
 
            }
            // The rotation is carried over, so the next placement starts with the orientation the
            // user last set.
            this.CoordinateSystemRotate = _editorInsert.CoordinateSystemRotate;
            ctxt.OnEditorStopped(prev, res);
            newSubEditor();
            _editorInsert.runEditor(ctxt);
            
        }
        #endregion bcad4_class

        /// <summary>
        /// The sub-editor currently running; it is replaced after each placement and set to null
        /// once the sequence ends.
        /// </summary>
        private InsertObjectSingle _editorInsert = null;
  
    }

}
