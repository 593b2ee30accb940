/*
 * Wraps an array of materials as core material XML entries, with qty set to the array length. A
 * null array leaves the base defaults.
 */
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class MaterialCoreListXML : MaterialListXML
	{
		public MaterialCoreListXML(Material[] mat) : base()
		{
			if (mat != null)
			{
				qty = mat.Length;
				materails = new MaterialCoreXML[mat.Length];
				for (int i = 0; i < materails.Length; i++)
				{
					materails[i] = new MaterialCoreXML(mat[i]);
				}
			}
		}

		public static MaterialCoreListXML getMaterialList(ItemsMaterialsList mList)
		{
			// An empty list yields null rather than an empty wrapper, so callers must check the
			// result.
			if (mList.ItemsCount == 0)
			{
				return null;
			}
			return new MaterialCoreListXML(mList.getMaterialArray());
		}
	}
}
