/*
 * Holds the three drilling direction codes, one to three, and checks that a value lies within that
 * range.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
 /// <summary>
 /// represents enumerated const for DrillingDir.xsd
 /// </summary>
 public class DrillingDirXML
 {
  public const int EDGEDIR = 1;
  public const int FACETOBACKDIR = 2;
  public const int BACKTOFACEDIR = 3;
  public static bool valid(int val)
  {
   return val >= DrillingDirXML.EDGEDIR&&val <= DrillingDirXML.BACKTOFACEDIR;
  }
 }
}
