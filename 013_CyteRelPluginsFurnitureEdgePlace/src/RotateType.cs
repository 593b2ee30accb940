/*
 * Integer rotation codes that getRotateType passes to updateBoards.
 */
namespace CyteRel.Plugins.Furniture.EdgePlacer
{
  public class RotateType
  {
    public const int EDGE_ROTATE_YES = 1;
    public const int EDGE_ROTATE_NO = 2;
    public const int EDGE_ROTATE_ORIG = 3;
  }
}
