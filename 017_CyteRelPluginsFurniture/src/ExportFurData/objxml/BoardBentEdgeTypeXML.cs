/*
 * Integer codes 1 to 3 for bent-board edge trim; valid accepts exactly that inclusive range.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class BoardBentEdgeTypeXML{
    public const int NOTRIM = 1;
    public const int SIDETRIM = 2;
    public const int SIDEBACKTRIM = 3;
    
    public static Boolean valid(int val) {
      return ((val>=NOTRIM)&&(val<=SIDEBACKTRIM));
    }
  }
}
