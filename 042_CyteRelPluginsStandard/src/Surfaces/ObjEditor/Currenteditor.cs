/*
 * Holds one surface editor in a static slot. kill cancels it while it is still working and then
 * empties the slot. setRenamed overwrites the slot without cancelling the editor that was there
 * before.
 */
using System.Runtime.CompilerServices;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
  //запоминает текущий поверхностный редактор и убивает его, если его запустили снова
  public class CurrentEditor
  {
    private CurrentEditor() {}
    private static BaseEditor _curEditor = null;

    public static void setRenamed(BaseEditor editor)
    {
      _curEditor = editor;
    }

    public static void kill()
    {
      if (_curEditor == null)
        return;

      lock (_curEditor)
      {
        if (_curEditor.isWork())
          _curEditor.onCancel(Editor.EXIT_CANCEL);
      }
      _curEditor = null;
    }
  }
}
