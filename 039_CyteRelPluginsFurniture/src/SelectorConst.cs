/*
 * Image indexes for tree nodes, in the same order as the images loaded into the dialog's image
 * list, plus a test for the furniture icons.
 */
namespace CyteRel.Plugins.Furniture
{
  /// <summary>
  /// Summary description for SelecorConst.
  /// </summary>
  public class SelectorConst
  {
    public const int MODEL_CLOSE_IMAGE = 0;
    public const int MODEL_OPEN_IMAGE  = 1;
    public const int LAYER_IMAGE = 2;
    public const int GROUP_CLOSE_IMAGE = 3;
    public const int GROUP_OPEN_IMAGE = 4;
    public const int ELARC_IMAGE = 5;
    public const int HATCH_IMAGE = 6;
    public const int MESH_IMAGE = 7;
    public const int PLINE_IMAGE = 8;
    public const int TEXT_IMAGE = 9;
    public const int POINT2_IMAGE = 10;
    public const int BOARD_IMAGE = 11;
    public const int BINDING_IMAGE = 12;
    public const int PROFILE_IMAGE = 13;

    /// <summary>
    /// True only for 11, 12 and 13, the board, binding and profile icons that getNodeImage picks
    /// from furniture markers.
    /// </summary>
    public static bool isFurObject(int imageIndex)
    {
      return imageIndex == BOARD_IMAGE
        || imageIndex == BINDING_IMAGE
        || imageIndex == PROFILE_IMAGE;
    }
  }
}
