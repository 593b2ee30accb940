/*
 * Provides the angle-dimension tool: GetUIInfo localizes and yields one toolbar entry, while
 * OnEditorStarted saves context and runs an AngleSetEditor on a new DimensionParam. When that
 * editor stops, the handler forwards its result and calls StopTool, which restores the saved
 * context.
 */
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using dim;
using drarebex;

namespace CyteRel.Plugins.ESKD
{
  [Plugin("ESKD.AngleValue")]
  public class AngleValue : CyteRel.bCAD4.bCADEditor
  {
    public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
    {
      bCAD.LanguageID = langID;
      // Culture is set before the yield so the Strings lookups in the entry use the requested
      // language.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
      yield return new ToolUIEnrty(bcadVers.Standard, Strings.Dimension, Strings.Dimension, 
        Strings.IDS_ANGLE_DIMENTION, Resources.AngleDim_x16);
    }

    protected override void OnEditorStarted()
    {
      _saver = new ContextSaver();
      _dim = new DimensionParam();
      _editor = new AngleSetEditor(this, _dim);
      _editor.ExitOnPointed = false;
      _editor.OnEditorStopped += editor_OnEditorStopped;
      _editor.runEditor(this);
    }    

    void editor_OnEditorStopped(Editor prev, int res)
    {
      // Detaches first so this handler reacts only once per editor.
      prev.OnEditorStopped -= editor_OnEditorStopped; 
      OnEditorStopped(prev, res);
      StopTool();
    }

    dim.DimensionParam _dim;
    AngleSetEditor _editor;

    public override void StopTool()
    {
      // _saver is created only in OnEditorStarted, so StopTool expects the editor to have started.
      _saver.revert();

      bCAD.objectUnMarkAll();
      if (_editor != null) {
        _editor = null;
      }

      bCAD.clearTempBuf();
      base.StopTool();
      GC.Collect();
    }

    ContextSaver _saver;
  }
}
