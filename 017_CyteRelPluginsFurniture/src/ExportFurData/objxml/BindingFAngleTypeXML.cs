/*
 * Holds the two binding angle type codes and checks that a value lies between them.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
 public class BindingFAngleTypeXML
 {
  public const int FASTENINGANGLE = 1;
  public const int BUCKLE = 2;
  public static bool valid(int val)
  {
   return val >= BindingFAngleTypeXML.FASTENINGANGLE&&val <= BindingFAngleTypeXML.BUCKLE;
  }
 }
}
