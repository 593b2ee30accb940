/*
 * Runs an interactive board tool as a loop around a modal dialog. OnEditorStarted shows the board
 * form and reads its InsertState to start one sub-editor: free insertion, picking one or two
 * reference boards, entering a size with a rectangle, editing edges, or picking a board to edit.
 * Each sub-editor's stopped handler unsubscribes itself, applies the result to the form, and calls
 * OnEditorStarted again, so the form reappears until it is cancelled or insertion ends with -1.
 * The form, the undo/redo counts and the remembered layer persist across these rounds, and
 * StopTool does the final teardown only once _toolStopped is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using fo;
using fo.Edges;
using drarebex;
using drarebex.sys;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.Boards
{
  [Plugin("Furniture.bSmpBoard")]
  public class bSmpBoard : bCADEditor
  {
    /// <summary>
    /// The language ID and the thread UI culture are set before the entry is built, so the
    /// foStrings captions come out in the requested language; since this is an iterator, that
    /// happens only when the sequence is enumerated.
    /// </summary>
    public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
    {
      bCAD.LanguageID = langID;
      System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
      yield return new ToolUIEnrty(
        bcadVers.Furniture,
        foStrings.EngineeringCategory, foStrings.GRP_NM_PARTS,
        foStrings.ID_SMP_BRD, foStrings.ID_SMP_BRD,
        (System.Drawing.Bitmap)null, foIMG.board_x32);
    }

    /// <summary>
    /// Created on the first round only and reused afterwards, so its settings survive between
    /// rounds; StopTool closes it and sets it back to null.
    /// </summary>
    private        SimpleBoardForm  _smpBrdForm;
    /// <summary>
    /// Rebuilt on every round from _curLayer and reverted in StopTool.
    /// </summary>
    private        ContextSaver     _saver;
    /// <summary>
    /// Undo and redo counts are kept here between modal shows: they are copied into the form before
    /// it opens and read back after it closes.
    /// </summary>
    private        int              _undoSteps;
    private        int              _redoSteps;
    private        EditGrooveForm   _editGrooveForm;
    private SelObjs edtSelectObject;
    private SelObjs edtSelect;
    private EditorInsertBoard edtInsert;
    private SizeEditor _editorGetSize;
    /// <summary>
    /// Set only when the form is cancelled or an insertion ends with -1; StopTool does the teardown
    /// only while it is true.
    /// </summary>
    private bool     _toolStopped = false;
    private string   _curLayer = string.Empty;


    protected override void OnEditorStarted()
    {
      // The layer is captured on the first round only, so later rounds keep restoring that layer
      // even if the current layer has changed since.
      if (String.IsNullOrEmpty(_curLayer))
      {
        _curLayer = bCAD.getCurrentLayer();
      }
      _saver = new ContextSaver(_curLayer);
      try
      {
        // Sets a static context so FurnitureObject code can reach this editor.
        fo.FurnitureObject._ctxt = this;
        if (_smpBrdForm == null)
        {
          // The static INI names are assigned just before the form is constructed and initialised.
          SimpleBoardForm.INIFILENAME = "SmpBoard.ini";
          SimpleBoardForm.INIFILENAME_PANEL_MATERIALS = "SmpBoardPanelMaterials.ini";
          _smpBrdForm = new SimpleBoardForm(this);
          _smpBrdForm.IniBoard();
          _undoSteps = 0;
          _redoSteps = 0;
        }
        _smpBrdForm.Visible = false;
        _smpBrdForm.UndoSteps = _undoSteps;
        _smpBrdForm.RedoSteps = _redoSteps;
        DialogResult    dlg = ShowModalForm(_smpBrdForm);
        _undoSteps = _smpBrdForm.UndoSteps;
        _redoSteps = _smpBrdForm.RedoSteps;
        // Any result other than OK ends the tool with the full teardown.
        if (dlg != DialogResult.OK)
        {
          _toolStopped = true;
          StopTool();
          return;
        }
        // InsertState picks the next step: 1 free insertion, 2 one reference board, 3 two
        // reference boards picked in turn, 4 a size from a rectangle, 10 edge editing, 15 an
        // existing simple board to edit. Any other value simply returns with no sub-editor
        // running.
        int    iv = _smpBrdForm.InsertState;
        if (iv == 1)
        {
          edtInsert = _smpBrdForm.edtInsert;
          if (edtInsert != null)
          {
            edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertFree);
            edtInsert.runEditor(this);
          }
          // Each branch returns right after starting a sub-editor; control comes back through that
          // editor's stopped handler.
          return;
        }
        if (iv == 3 || iv == 2)
        {
          edtSelect = new SelObjs(this, true);
          edtSelect.MsgObjectFirst = foStrings.SELECT_FIRST_BOARD;
          edtSelect.MsgObjectSecond = foStrings.SELECT_SECOND_BOARD;
          edtSelect.ObjectsType = bCAD.pickAll;
          edtSelect.UseApply = false;
          // Only simple and figured boards can be picked.
          edtSelect.ObjectGuids = new Guid[2] { StdGuids.SimpleBoardGuid, StdGuids.FiguredBoardGuid };
          if (iv == 3)
          {
            edtSelect.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreSelectBoundaryFirst);
          }
          else
          {
            edtSelect.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreSelectBoundary);
          }
          edtSelect.runEditor(this);
          return;
        }
        if (iv == 4)
        {
          _editorGetSize = new SizeEditor(this);
          _editorGetSize.setOnKeyboardAction(Editor.onKeybVertex);
          _editorGetSize.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreByRectangle);
          Tform apForm = _smpBrdForm.getSizeEditorTform();
          _editorGetSize.setTform(apForm);
          _editorGetSize.runEditor(this);
          return;
        }
        if (iv == 10)
        {
          // Cleared so OnEditEdgeForm takes the form's current EditContForm.
          _editGrooveForm = null;
          OnEditEdgeForm();
          return;
        }
        if (iv == 15)
        {
          edtSelect = new SelObjs(this, true);
          edtSelect.MsgObjectFirst = foStrings.SELECT_FIRST_BOARD;
          edtSelect.MsgObjectSecond = string.Empty;
          edtSelect.ObjectsType = bCAD.pickAll;
          edtSelect.UseApply = false;
          edtSelect.ObjectGuids = new Guid[1]
          {
            StdGuids.SimpleBoardGuid
          };
          edtSelect.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreSelectBoard);
          edtSelect.runEditor(this);
          return;
        }
      }
      catch (Exception ex)
      {
        // Exceptions are only traced, and no sub-editor is started.
        bCAD.traceMessage(ex.GetType().FullName);
        bCAD.traceMessage(ex.Message);
      }
    }

    /// <summary>
    /// Cancelling the edge dialog goes back to the board form. State 6 starts a frame selection and
    /// comes back here afterwards; any other OK ends edge editing, pushes the edges to the board
    /// form and shows it again.
    /// </summary>
    private void OnEditEdgeForm()
    {
      if (_editGrooveForm == null)
      {
        _editGrooveForm = _smpBrdForm.EditContForm;
      }

      DialogResult dlg = ShowModalForm(_editGrooveForm);
      if (dlg != DialogResult.OK)
      {
        OnEditorStarted();
        return;
      }

      if (_editGrooveForm.InsertState == 6)
            {
                // Reset before selecting, so the next show of the dialog does not start another
                // selection unless state 6 is set again.
                _editGrooveForm.InsertState = -1;
                edtSelectObject = new SelObjs(this, false);
                {
                    edtSelectObject.OnEditorStopped += edtSelecObject_OnRestore;
                    edtSelectObject.SingeObjectSelect = false;
                    edtSelectObject.DontAsk = false;
                    edtSelectObject.UseFrame = true;
                    edtSelectObject.ObjectsType = bCAD.pickElarc + bCAD.pickXpline;
                }
                edtSelectObject.runEditor(this);
            }
            else
            {
                _smpBrdForm.endEditEdge();
                _smpBrdForm.OnUpdateEdges(_editGrooveForm);
                OnEditorStarted();
            }
    }

    private void edtSelecObject_OnRestore (Editor edt, int getResult)
    {
      edt.OnEditorStopped -= new Editor.EditorStoppedHandler(edtSelecObject_OnRestore);
      // Null is checked before Length. A non-zero result or an empty pick only closes the
      // selector.
      if (getResult != 0  || edtSelectObject.Objects == null || edtSelectObject.Objects.Length < 1)
      {
        OnEditorStopped(edt, 0);
        edtSelectObject = null;
      }
      else
      {
        // The picked groups are split into single object IDs, which are unmarked and then handed
        // to the edge form as the new edge.
        int[]    ids = SelObjsUtils.splitGroups(edtSelectObject.Objects, true);
        OnEditorStopped(edt, 0);
        edtSelectObject = null;
        bCAD.objectUnMark(ids);
        _editGrooveForm.OnNewEdge(ids);
      }
      // Runs in both branches, so the edge dialog reopens whether or not anything was picked.
      _editGrooveForm.returnFromEdit();
      OnEditEdgeForm();
    }
    
    public void onRestoreByRectangle (Editor prev,  int res)
    {
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreByRectangle);
      // SizeA and SizeB are applied as the board width and height only on OK; any other result
      // just closes the size editor and shows the form again.
      if (_editorGetSize.Result == drarebex.util.editor.EditorResult.OK)
      {
        double dw = _editorGetSize.SizeA;
        double dh = _editorGetSize.SizeB;
        OnEditorStopped(prev, res);
        _smpBrdForm.setBoardSize(dw, dh);
      }
      else
      {
        OnEditorStopped(prev, res);
      }
      OnEditorStarted();
    }

    /// <summary>
    /// Runs after an insertion editor stops, whether it was started for free insertion or for
    /// reference boards.
    /// </summary>
    public void onRestoreInsertFree(Editor prev, int res)
    {
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsertFree);
      // The undo steps the insertion editor recorded are moved into _undoSteps and zeroed on the
      // editor so they are not counted twice; for example, 2 held and 3 new gives 5. Any new step
      // also clears redo.
      int        ued = edtInsert._UndoSteps;
      edtInsert._UndoSteps = 0;
      _undoSteps += ued;
      if (ued > 0)
      {
        _redoSteps = 0;
      }
      bCAD.objectUnMarkAll();
      bCAD.deleteObject(edtInsert.ObjsID[0]);
      // The form's object and both reference board IDs are reset to -1 so the next round starts
      // clean.
      _smpBrdForm.ObjID = -1;
      _smpBrdForm.FirstBoard = -1;
      _smpBrdForm.SecondBoard = -1;
      OnEditorStopped(prev, 0);
      edtInsert = null;
      // A result of -1 ends the tool and drops the undo/redo counts; any other result goes back to
      // the form.
      if (res == -1)
      {
        _toolStopped = true;
        _undoSteps = 0;
        _redoSteps = 0;
        StopTool();
      }
      else
      {
        OnEditorStarted();
      }
    }

    public void onRestoreSelectBoundary(Editor prev, int res)
    {
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreSelectBoundary);
      // With one reference board, the picked board is marked and used for insertion. If the form
      // gives no insertion editor, the form is shown again.
      if (res == 0 && edtSelect.Objects.Length > 0)
      {
        _smpBrdForm.FirstBoard = edtSelect.Objects[0];
        OnEditorStopped(prev, 0);
        edtSelect = null;
        bCAD.objectMark(_smpBrdForm.FirstBoard);
        bool    inserted = _smpBrdForm.insertBoardByBoards();
        if (inserted && _smpBrdForm.edtInsert != null)
        {
          edtInsert                      = _smpBrdForm.edtInsert;
          edtInsert._UndoSteps = 0;
          edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertFree);
          edtInsert.runEditor(this);
        }
        else
        {
          OnEditorStarted();
          return;
        }
      }
      else
      {
        OnEditorStopped(prev, 0);
        edtSelect = null;
        OnEditorStarted();
      }
    }
    
    /// <summary>
    /// Handles the first of two reference boards: it marks the board, then starts a second
    /// selection handled by onRestoreSelectBoundarySecond. Cancelling unmarks everything and
    /// returns to the form.
    /// </summary>
    public void onRestoreSelectBoundaryFirst (Editor prev, int res)
    {
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreSelectBoundary);
      if (res == 0 && edtSelect.Objects.Length > 0)
      {
          _smpBrdForm.FirstBoard = edtSelect.Objects[0];
          bCAD.objectMark(_smpBrdForm.FirstBoard);
          OnEditorStopped(prev, 0);
          {
              edtSelect = new drarebex.util.editor.SelObjs(this, true);
              edtSelect.MsgObjectFirst = foStrings.SELECT_SECOND_BOARD;
              edtSelect.MsgObjectSecond = foStrings.SELECT_SECOND_BOARD;
              edtSelect.ObjectsType = bCAD.pickAll;
              edtSelect.ObjectGuids = new Guid[2] { StdGuids.SimpleBoardGuid, StdGuids.FiguredBoardGuid };
              edtSelect.OnEditorStopped += onRestoreSelectBoundarySecond;
          }
          edtSelect.runEditor(this);
        }
        else
        {
          OnEditorStopped(prev, 0);
          bCAD.objectUnMarkAll();
          edtSelect = null;
        OnEditorStarted();
      }
    }

    public void onRestoreSelectBoundarySecond (Editor prev, int res)
    {
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreSelectBoundary);
      // Both boards are set, so the insertion runs from them.
      if (res == 0 && edtSelect.Objects.Length > 0)
      {
        _smpBrdForm.SecondBoard = edtSelect.Objects[0];
        bCAD.objectMark(_smpBrdForm.SecondBoard);
        OnEditorStopped(prev, 0);
        edtSelect = null;
        bool    inserted = _smpBrdForm.insertBoardByBoards();
        if (inserted && _smpBrdForm.edtInsert != null)
        {
          edtInsert                      = _smpBrdForm.edtInsert;
          edtInsert.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertFree);
          edtInsert.runEditor(this);
        }
        else
        {
          OnEditorStarted();
          return;
        }
      }
      else
      {
          // Cancelling here does not return to the form; the first board is unmarked and the
          // first-board selection starts over.
          OnEditorStopped(prev, 0);
          bCAD.objectUnMark(_smpBrdForm.FirstBoard);
          {
              edtSelect = new drarebex.util.editor.SelObjs(this, true);
              edtSelect.MsgObjectFirst = foStrings.SELECT_FIRST_BOARD;
              edtSelect.MsgObjectSecond = foStrings.SELECT_SECOND_BOARD;
              edtSelect.ObjectsType = bCAD.pickAll;
              edtSelect.ObjectGuids = new Guid[2] { StdGuids.SimpleBoardGuid, StdGuids.FiguredBoardGuid };
              edtSelect.OnEditorStopped += onRestoreSelectBoundaryFirst;
          }
          edtSelect.runEditor(this);
        }
    }

        /// <summary>
        /// The picked object is loaded into a SmpBoard and passed to the form for editing only if
        /// fromBCAD succeeds; the form reopens either way.
        /// </summary>
        public void onRestoreSelectBoard(Editor prev, int res)
        {
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreSelectBoard);
      if (res == 0 && edtSelect.Objects.Length > 0)
      {
        int iv = edtSelect.Objects[0];
        OnEditorStopped(prev, 0);
        edtSelect = null;
        SmpBoard    board = new SmpBoard(this);
        if (board.fromBCAD(iv))
        {
          _smpBrdForm.setEditBoard(board, true);
        }
      }
      OnEditorStarted();
    }

    /// <summary>
    /// The saved context is reverted on every call, but the form, the temp buffer and the base
    /// teardown are handled only while _toolStopped is set. The flag is cleared first, so a
    /// repeated call only reverts.
    /// </summary>
    public override void StopTool()
    {
      _saver.revert();
      if (_toolStopped)
      {
        _toolStopped = false;
        if (_smpBrdForm != null)
        {
          _smpBrdForm.Close();
          _smpBrdForm = null;
        }
        bCAD.clearTempBuf();
        base.StopTool();
        GC.Collect();
      }
    }
  }
}
