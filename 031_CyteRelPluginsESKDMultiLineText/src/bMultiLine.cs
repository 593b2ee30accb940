using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;

using CyteRel.bCAD4;
using drarebex;
using drarebex.sys;
using drarebex.util.editor;

using CyteRel.Plugins.ESKD.MultiLineText.Properties;

namespace CyteRel.Plugins.ESKD.MultiLineText
{
  /// <summary>
  /// Each instance takes its defaults from the saved user settings at the time it is constructed.
  /// </summary>
  public class FontParam
  {
    internal string fontName   = MuliLine.Default.FontName;
    internal double fontHeight = MuliLine.Default.FontHeight;
    internal double fontWidth  = MuliLine.Default.FontWidth;
    internal double fontLineWidth = MuliLine.Default.FontLineWidth;
    internal double fontRotate = MuliLine.Default.FontRotate;
    internal double fontItalic = MuliLine.Default.FontItalic;
  }

  [PluginAttribute("ESKD.MultiLineText")]
  public class bMultiLine : bCADEditor
  {
    MultiLineMainWind mainForm = null;

    private InsertObjectMulti objsInsertEdit = null;
    private SelObjs objsSelectEdit = null;

    private MultiLineText MLText = null;
    /// <summary>
    /// Ид-ры объектов, выделенных для редактирования
    /// </summary>
    int[] objMark = null;

    private bool toolStopped = false;

    public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
    {
      bCAD.LanguageID = langID;

      // Resource strings in the entry below are read in this culture. The culture is set only when
      // enumeration begins.
      System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
      yield return
        new ToolUIEnrty(bcadVers.Standard, MultiLineTextStrings.PNL_Group, MultiLineTextStrings.ID_ESKD, MultiLineTextStrings.ID_MT_CAP, Resources.MText_x16);
    }
    #region Запуск и остановка редактора
    /// <summary>
    /// Процедура запуска плагина.
    /// Производится инициализация рабочих ф-м и запуск основной диалоговой формы
    /// </summary>
    protected override void OnEditorStarted()
    {
      try
      {
        // The form and text object are reused across restarts. StopTool disposes and nulls the
        // form, so the next start builds a new one.
        if (mainForm == null)
        {
          //Инициализация диалоговых ф-м
          mainForm = new MultiLineMainWind();
        }
        if (MLText == null)
        {
          MLText = new MultiLineText();
        }
        StartMainFunction();
      }
      catch (Exception e)
      {
        baseDir.traceErrorMessage(e);
        toolStopped = true; StopTool();
      }
    }
    /// <summary>
    /// Основная процедура плагина.
    /// </summary>
    private void StartMainFunction()
    {
      //Вызов диалговой формы
      if (ShowModalForm(mainForm) != DialogResult.OK)
      {
        toolStopped = true; StopTool();
        return;
      }
      //Обработка команд включенных на форме
      if (mainForm.ResultState == MTextResultState.OK)
      {
        //Создание объекта(текста)
        double savedWidth = MuliLine.Default.FontLineWidth;
        // setTextLineWidth returns the previous width. It is restored below so that creating the
        // label leaves the drawing's own setting unchanged.
        double oldLW = bCAD.setTextLineWidth(savedWidth);

        // The label objects are created only while temp mode is on. The temp buffer is cleared
        // after insertion and in StopTool.
        bCAD.setTemp(true);
        int[] textIds = mainForm.CreateObjects();
        bCAD.setTemp(false);

        bCAD.setTextLineWidth(oldLW);

        // Only the first id is checked. A negative value means creation failed.
        if (textIds[0] < 0)
        {
          baseDir.traceErrorMessage(MultiLineTextStrings.ID_MT_CAP + "::" + drarebexStrings.ErrCreateObjectsFailed);
          toolStopped = true; StopTool();
          return;
        }
        //Запуск вставки текста при указании точек привязки текста
        //Или если ручной ввод, но копию объекта сохранять в чертеже
        objsInsertEdit = new InsertObjectMulti(this);
        if (mainForm.BasePointsSetList != null)
          objsInsertEdit.BasePointsLayersList = mainForm.BasePointsSetList;

        objsInsertEdit.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreInsertObjs);
        objsInsertEdit.ObjsID = textIds;
        objsInsertEdit.OnExitToDo = drarebex.util.editor.OnExitBehaviour.EditorResultMsg;
        //Флаг сохранения копии объекта в документе
        objsInsertEdit.Copy = true;
        objsInsertEdit.LayerName = mainForm.LayerName;

        objsInsertEdit.runEditor(this);
      }
      //Работа с объектами из чертежа, по добавлению текста или редактированию текста
      else if (mainForm.ResultState == MTextResultState.SelectToAdd || mainForm.ResultState == MTextResultState.SelectToEdit)
      {
        // All existing labels are marked so the user can see what can be picked. They are unmarked
        // in the stop handlers and in StopTool.
        objMark = bCAD.getGUIDObjects(true, false, MultiLineText.Guids, null);
        bCAD.objectMark(objMark);

        objsSelectEdit = new SelObjs(this, true);
        objsSelectEdit.MsgObjectFirst = MultiLineTextStrings.MSG_SelectMultiline2Edit;
        objsSelectEdit.ObjectsType = bCAD.pickAll;
        objsSelectEdit.ObjectGuids = MultiLineText.Guids;
        objsSelectEdit.StopGuids = MultiLineText.Guids;
        if (mainForm.ResultState == MTextResultState.SelectToAdd)
          objsSelectEdit.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreAddObjText);
        else
          objsSelectEdit.OnEditorStopped += new Editor.EditorStoppedHandler(onRestoreEditObj);

        objsSelectEdit.OnExitToDo = OnExitBehaviour.EditorResult;

        // Switched off only while picking. Both stop handlers switch it back on.
        bCAD.ignoreMultilineText(false);
        objsSelectEdit.runEditor(this);
      }
      else if (mainForm.ResultState == MTextResultState.Apply)
      {
        // Height holds the current text line width. It is restored only when UpdateObject does not
        // return a negative value.
        double Height = bCAD.getTextLineWidth();
        int updateRes = mainForm.MLText.UpdateObject(this);
        if (updateRes < 0)
          return;
        bCAD.setTextLineWidth(Height);

        // A positive result redraws the drawing and ends the tool.
        if (updateRes > 0)
        {
          bCAD.fixState(0);
          toolStopped = true; StopTool();
        }
      }
      else
      {
        toolStopped = true;
        StopTool();
      }
    }
    /// <summary>
    /// Для восстановления диалоговой формы после работы с процедурой
    /// добавления верхних объектов надписи
    /// </summary>
    /// <param name="prev">Созданный редактор</param>
    /// <param name="res">Результат работы редактора</param>
    internal virtual void onRestoreInsertObjs(Editor prev, int res)
    {
      // Unsubscribe first, so this handler does not run again for the same editor.
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreInsertObjs);
      if ((objsInsertEdit.Result == EditorResult.Fail) || (objsInsertEdit.Result == EditorResult.Cancel))
      {
        this.OnEditorStopped(prev, 0);
        objsInsertEdit = null;
        toolStopped = true; StopTool();
      }
      else
      {
        // The first created object is deleted once insertion succeeds. The inserted copies remain
        // in the drawing.
        bCAD.deleteObject(objsInsertEdit.ObjsID[0]);
        bCAD.clearTempBuf();
        //Для перерисовки удаленного объекта
        bCAD.fixState(0);
        //Сохраняем флаг, если копию объектов вводили вручную
        if (objsInsertEdit.ObjsCopyID != null && objsInsertEdit.ObjsCopyID.Length > 0)
          mainForm.TextSaved = true;

        this.OnEditorStopped(prev, res);
        objsInsertEdit = null;
        // The dialog reopens after each insertion. The tool keeps running until the dialog is
        // closed without OK or a selection is cancelled.
        StartMainFunction();
      }
    }
    /// <summary>
    /// Восстановлени диалоговой формы после работы процедуры редактирования объекта
    /// </summary>
    /// <param name="prev">Созданный редактор</param>
    /// <param name="res">Результат работы редактора</param>
    private void onRestoreEditObj(Editor prev, int res)
    {
      bCAD.objectUnMark(objMark);
      bCAD.ignoreMultilineText(true);
      prev.OnEditorStopped -= new CyteRel.bCAD4.Editor.EditorStoppedHandler(onRestoreEditObj);
      // Read the picked ids before the editor is stopped and released.
      int[] objIDs = this.objsSelectEdit.Objects;

      OnEditorStopped(prev, res);
      objsSelectEdit = null;
      if (objIDs != null && objIDs.Length > 0)
      {
        // The picked label replaces the marked set, so it stays highlighted while the dialog edits
        // it. StopTool unmarks it.
        objMark = objIDs;
        bCAD.objectMark(objIDs);
        if (MLText.fromBCAD(objIDs[0]))
        { //Заполнение формы
          mainForm.MLText = MLText;
        }
        else
        {
          baseDir.traceErrorMessage(drarebexStrings.ERR_OBJECT_DATA);
        }
      }
      else
      {
        // Nothing was picked, so the dialog returns to creating new text.
        mainForm.ResultState = MTextResultState.OK;
      }
      StartMainFunction();
    }
    /// <summary>
    /// Восстановлени диалоговой формы после работы процедуры
    /// добавления текста в существующую надпись
    /// </summary>
    /// <param name="prev">Созданный редактор</param>
    /// <param name="res">Результат работы редактора</param>
    private void onRestoreAddObjText(Editor prev, int res)
    {
      bCAD.objectUnMark(objMark);
      bCAD.ignoreMultilineText(true);
      prev.OnEditorStopped -= new Editor.EditorStoppedHandler(onRestoreAddObjText);
      int[] objIDs = this.objsSelectEdit.Objects;

      OnEditorStopped(prev, res);
      objsSelectEdit = null;
      if (objIDs != null && objIDs.Length > 0)
      {
        // A separate object is used so that only the picked label's text is pasted, leaving MLText
        // untouched.
        MultiLineText mText = new MultiLineText();
        if (mText.fromBCAD(objIDs[0]))
        { //Заполнение формы
          mainForm.TextToPasted = mText.Text;
        }
        else
        {
          baseDir.traceErrorMessage(drarebexStrings.ERR_OBJECT_DATA);
        }
      }
      StartMainFunction();
    }

    /// <summary>
    /// Процедура останова плагина с очисткой используемых ресурсов
    /// перед этим необходимо обработать рабочие ф-ции вызванные 
    /// редакторами
    /// </summary>
    public override void StopTool()
    {
      // Cleanup runs only when toolStopped was set just before the call. The flag is cleared here,
      // so a second call does nothing until it is set again.
      if (!this.toolStopped) return;
      this.toolStopped = false;
      if (this.mainForm != null)
      {
        this.mainForm.Close();
        this.mainForm.Dispose(); this.mainForm = null;
      }
      bCAD.objectUnMark(objMark);

      this.MLText = null;

      bCAD.clearTempBuf();

      base.StopTool();

      GC.Collect();
    }
    #endregion
  }

}
