/*
 * Named integer codes 1 to 4 for user binding types; valid accepts exactly that inclusive range.
 */
using System;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class BindingUserBndTypeXML {
    public const int ASSEMBLY = 1;
    public const int ASSEMBLYALLOWPAR = 2;
    public const int SOLID = 3;
    public const int GROUP = 4;

    public static Boolean valid(int val) {
      return ((val>=ASSEMBLY)&&(val<=GROUP));
    }
  }
}
