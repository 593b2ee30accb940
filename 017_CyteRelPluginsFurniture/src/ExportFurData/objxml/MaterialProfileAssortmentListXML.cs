/*
 * Builds a material list with one MaterialProfileAssortmentXML per profile assortment and qty
 * equal to their count.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
 using static SupportClass;

 /// <summary>
 /// For export material list entities of profiles assortments
 /// </summary>
 public class MaterialProfileAssortmentListXML : MaterialListXML
 {
  #region ctor
  public MaterialProfileAssortmentListXML(fo.ProfileAssortment[] pa)
  {
   // A null array gives an empty list with qty 0 and no materials array.
   if(pa == null)
   {
    qty = 0;
    materails = null;
    return;
   }
   qty = pa.Length;
   materails = new MaterialProfileAssortmentXML[pa.Length];
   for(int i=0; i<materails.Length; i++)
   {
    materails[i] = new MaterialProfileAssortmentXML(pa[i]);
   }
  }
  public static MaterialProfileAssortmentListXML getMaterialList(fo.ProfAList mList)
  {
   // Returns null for an empty list, so callers must check before writing.
   if(mList.ItemsCount == 0)
    return null;
   return new MaterialProfileAssortmentListXML(mList.getArray());
  }
  #endregion
 }
}
