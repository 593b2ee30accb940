using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.sys;

namespace drarebex.util.editor
{
  /// <summary>
  /// Base of the tools that open a dialog, let it create objects and then insert copies of them at
  /// the points the user picks (014's fasteners, specification, roughness and same-type holes).
  /// A tool sets AppName, MsgErrCreateObjects and _mainForm (a form that implements
  /// ICreateObjectsToInsert) in StartInitFunction, then calls the base one.
  /// The dialog opens again after each insertion, until it is closed without OK or the insertion
  /// is cancelled.
  /// </summary>
  public abstract class bInsertObjectsTemplate : bCADEditor
  {
    /// <summary>
    /// The tool's name, put before its error messages.
    /// </summary>
    protected string AppName = string.Empty;
    /// <summary>
    /// Message traced when the dialog created no objects.
    /// </summary>
    protected string MsgErrCreateObjects = string.Empty;
    /// <summary>
    /// The tool's dialog; it must implement ICreateObjectsToInsert.
    /// </summary>
    protected Form _mainForm = null;

    private InsertObjectMulti objsInsertEdit = null;

    protected override void OnEditorStarted()
    {
      try
      {
        if (!StartInitFunction())
        {
          StopTool();
          return;
        }
        StartMainFunction();
      }
      catch (Exception e)
      {
        baseDir.traceErrorMessage(e);
        StopTool();
      }
    }

    /// <summary>
    /// Checks the dialog the tool has set. False stops the tool.
    /// </summary>
    public virtual bool StartInitFunction()
    {
      return _mainForm is ICreateObjectsToInsert;
    }

    private void StartMainFunction()
    {
      if (ShowModalForm(_mainForm) != DialogResult.OK)
      {
        StopTool();
        return;
      }
      ICreateObjectsToInsert creator = (ICreateObjectsToInsert)_mainForm;
      // The objects are made in the temp buffer: the inserted copies stay, the sources go.
      bCAD.setTemp(true);
      int[] objIds = creator.CreateObjects();
      bCAD.setTemp(false);
      if (objIds == null || objIds.Length < 1 || objIds[0] < 0)
      {
        baseDir.traceErrorMessage(AppName + "::" + MsgErrCreateObjects);
        StopTool();
        return;
      }
      objsInsertEdit = new InsertObjectMulti(this);
      if (creator.BasePointsSetList != null)
        objsInsertEdit.BasePointsLayersList = creator.BasePointsSetList;
      objsInsertEdit.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertObjs);
      objsInsertEdit.ObjsID = objIds;
      objsInsertEdit.OnExitToDo = OnExitBehaviour.EditorResultMsg;
      objsInsertEdit.Copy = true;
      objsInsertEdit.LayerName = creator.LayerName;
      objsInsertEdit.runEditor(this);
    }

    private void onRestoreInsertObjs(Editor prev, int res)
    {
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsertObjs);
      bool stop = objsInsertEdit.Result == EditorResult.Fail || objsInsertEdit.Result == EditorResult.Cancel;
      bCAD.deleteObjects(objsInsertEdit.ObjsID);
      bCAD.clearTempBuf();
      bCAD.fixState(0);
      this.OnEditorStopped(prev, res);
      objsInsertEdit = null;
      if (stop)
        StopTool();
      else
        StartMainFunction();
    }

    public override void StopTool()
    {
      bCAD.clearTempBuf();
      if (_mainForm != null)
      {
        _mainForm.Dispose();
        _mainForm = null;
      }
      base.StopTool();
    }
  }
}
