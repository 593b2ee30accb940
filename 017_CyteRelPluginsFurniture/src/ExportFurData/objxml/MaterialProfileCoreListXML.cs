/*
 * Builds a material list of profile-core entries, one MaterialProfileCoreXML per source material,
 * with a null input giving count 0 and a null array.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml {
  public class MaterialProfileCoreListXML:MaterialListXML {
    public MaterialProfileCoreListXML(fo.Material[] mat) {
      if (mat == null) {
        this.qty = 0;
        this.materails = null;
        return;
      }

      this.qty = mat.Length;
      this.materails = new MaterialProfileCoreXML[mat.Length];
      for (int i = 0; i < this.materails.Length; i++) {
        this.materails[i] = new MaterialProfileCoreXML(mat[i]);
      }
    }

    /// <summary>
    /// An empty items list gives null instead of an empty list, so the caller can leave the element
    /// out. mList itself must not be null.
    /// </summary>
    public static MaterialProfileCoreListXML getMaterialList(fo.ItemsMaterialsList mList) {
      if (mList.ItemsCount == 0 ) {
        return null;
      }
      else {
        return new MaterialProfileCoreListXML(mList.getMaterialArray());
      }
    }
  }
}
