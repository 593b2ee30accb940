/*
 * Integer codes 1 to 3 for where an edge material applies; valid accepts exactly that inclusive
 * range.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class EdgeMaterialTypeXML {
    public const int EDGE_MATERIAL = 1;
    public const int FACE_MATERIAL = 2;
    public const int BACK_MATERIAL = 3;

    public static Boolean valid(int val) {
      return ((val >= EDGE_MATERIAL) && (val <= BACK_MATERIAL));
    }
  }
}
