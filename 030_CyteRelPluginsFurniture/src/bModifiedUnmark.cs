/*
 * Runs a furniture tool that clears a modification state on objects of one binding type. On start
 * it applies objectModify(false) to any already selected objects of that type, then opens a
 * frame-capable multi-object picker. Each finished pick unmarks the chosen objects, applies
 * objectModify(false) to them and reopens the picker, looping until the picker reports result 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using drarebex.util.editor;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;

namespace CyteRel.Plugins.Furniture
{
  [bCAD4.Plugin("Furniture.bModifiedUnmark")]
  public class bModifiedUnmark : bCAD4.bCADEditor
  {
    /// <summary>
    /// Limits both the initial selection query and the picker to objects tagged with this one
    /// binding type.
    /// </summary>
    System.Guid _obj_guid = drarebex.sys.StdGuids.UserBindingExtModGuid;

    SelObjs _editor = null;

    public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
    {
      bCAD4.bCAD.LanguageID = langID;
      System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
      yield return new ToolUIEnrty(bCAD4.bcadVers.Salon, foStrings.FurnitureCategoty, foStrings.PanelEdit, foStrings.HD_MODIFIED_UNMARK, foStrings.TT_MODIFIED_UNMARK, foIMG.bModifiedUnmark_x16, foIMG.bModifiedUnmark_x32);
      yield return new ToolUIEnrty(bCAD4.bcadVers.Salon, foStrings.EngineeringCategory, foStrings.PanelEdit, foStrings.HD_MODIFIED_UNMARK, foStrings.TT_MODIFIED_UNMARK, foIMG.bModifiedUnmark_x16, foIMG.bModifiedUnmark_x32);
    }

    protected override void OnEditorStarted()
    {
      int[] selected = bCAD.getSelectedObjects(_obj_guid);
      // A null or empty selection skips the modify call, and the picker opens in either case.
      if (selected != null && selected.Length > 0)
        bCAD.objectModify(false,selected);

      StartEditor();
    }

    void StartEditor()
    {
      _editor = new SelObjs(this, false);
      _editor.OnEditorStopped += select_OnEditorStopped;
      _editor.SingeObjectSelect = false;
      _editor.DontAsk = false;
      _editor.UseFrame = true;
      _editor.ObjectsType = bCAD.pickAll;
      _editor.ObjectGuids = new System.Guid[] { _obj_guid };
      _editor.UseMarkObject = false;
      _editor.IgnorePreSelected = true;
      _editor.UseApply = false; ;
      _editor.MsgObjectFirst = foStrings.ID_PickObjectUnmark;
      _editor.StopOnOK = true;

      _editor.runEditor(this);
    }

    void select_OnEditorStopped(Editor prev, int res)
    {
      // Each cycle subscribes to a new SelObjs, so the handler is detached from the finished one
      // first.
      prev.OnEditorStopped -= select_OnEditorStopped;
      // Result 1 ends the tool without touching the picked objects.
      if (res == 1)
      {
        OnEditorStopped(prev, res);
        StopTool();
        return;
      }

      // The picked ids are read before _editor is cleared to null.
      int[] objids = _editor.Objects;

      OnEditorStopped(prev, res);

      _editor = null;

      if (objids != null && objids.Length > 0)
      {
        bCAD.objectUnMark(objids);
        bCAD.objectModify(false,objids);
      }
      StartEditor();
    }

    public override void StopTool()
    {
      base.StopTool();
      System.GC.Collect();
    }

  }
}
