namespace CyteRel.bCAD4
{
using System.Runtime.InteropServices;
using System.Windows.Forms;

//
// Summary:
//     Document editor type version of CadComponent object
//
public abstract partial class bCADEditor : bCAD, IWin32Window
{
  bool _invalid;

  protected abstract void OnEditorStarted();

  //
  // Summary:
  //     Default constructor for bCADEditor class
  //
  protected bCADEditor()
  {
    // If the constructor body throws before the flag is set, the finally block disposes the base
    // so a partly built editor is not left alive.
    var _d_active = false;
    try
    {
      _invalid = default;

      _d_active = true;
    }
    finally
    {
      if(!(_d_active))
        base.Dispose(true);
    }
  }

  protected override void OnDispose()
  {
    // Disposing always stops the active tool.
    StopTool();
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public override bool Invalid()
  {
    var invalid = _invalid;
    return invalid;
  }
}
}
