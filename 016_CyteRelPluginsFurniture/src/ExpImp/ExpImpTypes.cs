namespace CyteRel.Plugins.Furniture.ExpImp
{
	/// <summary>
	/// Indexes of the material kinds under the material tree's root, in the order
	/// MaterialUtil.initMaterialTreeNode adds them (fo.material.MatConst).
	/// </summary>
	public enum TypeIndex
	{
		PANEL_MATERIAL_INDEX = fo.material.MatConst.MAT_BOARD_INDEX,
		COVERING_MATERIAL_INDEX = fo.material.MatConst.MAT_PLANE_INDEX,
		EDGE_MATERIAL_INDEX = fo.material.MatConst.MAT_EDGE_INDEX,
		PROFIL_MATERIAL_INDEX = fo.material.MatConst.MAT_PROFILE_INDEX,
		PROFIL_COVERING_MATERIAL_INDEX = fo.material.MatConst.MAT_PROFILE_COVERING_INDEX,
		ASSORTMENT_MATERIAL_INDEX = fo.material.MatConst.MAT_ASSORTMENT_INDEX,
		ACCESSORIES_MATERIAL_INDEX = fo.material.MatConst.MAT_ACCESSORYMAT_INDEX,
		SALON_MATERIAL_INDEX = fo.material.MatConst.MAT_SALON_INDEX,
	}

	public class catcherEnum
	{
		/// <summary>
		/// Kind flags of a contour of the profile bank (Contour.ObjType): a path, a section (profile)
		/// or a milling contour, as the export tree tells them apart.
		/// </summary>
		public enum nmShapeObject
		{
			BOTTOM = ContBase.IContConst_Fields.PATH,
			MODEL = ContBase.IContConst_Fields.CONTOUR,
			REACTIVE = ContBase.IContConst_Fields.MILLING_CONT,
		}
	}
}
