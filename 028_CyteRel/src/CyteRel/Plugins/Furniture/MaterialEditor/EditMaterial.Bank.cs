namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	/// <summary>
	/// The fields the editor's pieces read and no piece declared (written from their uses): the bank's
	/// material and block folders (set in init and readData), whether the bank may be written, the names of
	/// the material tree's nodes and the texts of its messages (by index, from the furniture strings).
	/// </summary>
	public partial class EditMaterial
	{
		private static bool canWriteDataBank;
		private string PATH;
		private string BINDINGDIR;

		private static readonly string ROOT_BOARD_NAME = foStrings.ID_ROOT_BOARD_MAT;
		private static readonly string ROOT_PROFILE_MAT = foStrings.ID_PROFILE_MAT;
		private static readonly string BOARD_CORE_MAT = foStrings.ID_BOARD_MAT_CORE;
		private static readonly string BOARD_PLANE_MAT = foStrings.ID_BOARD_MAT_PLANE;
		private static readonly string BOARD_EDGE_MAT = foStrings.ID_BOARD_MAT_EDGE;
		private static readonly string PROFILE_CORE_MAT = foStrings.ID_PROF_CORE;
		private static readonly string PROFILE_COVER_MAT = foStrings.ID_PROF_COVER;
		private static readonly string ASSORTMENT = foStrings.ID_PROFILE_MAT_ASSORTMENT;
		private static readonly string ACCESSORYMAT = foStrings.ID_ACCESSORY_MAT;
		private static readonly string SALON_MAT = foStrings.ID_SALON_MAT;

		/// <summary>
		/// 6 new folder, 8/9 delete a material / it is used in, 10/11 delete a folder / it is used in, 12 name
		/// exists in the folder, 15 operation exists, 16 operation code, 17 sort order, 20 set exists, 21 last
		/// set, 22 delete the set.
		/// </summary>
		private readonly string[] msg = {
			"", "", "", "", "", "", foStrings.ID_NEW_FOLDER, "", foStrings.ID_DELETE + " ", foStrings.ID_USABLE_MAT,
			foStrings.IDS_CONFIRMATION_DEL_FOLDER + " ", foStrings.ID_USABLE_FOLDER, foStrings.ID_FOLDER_DUPLICATE,
			"", "", foStrings.ID_OP_EXIST, foStrings.IDS_ENTER_OP_CODE, foStrings.ID_SORT, "", "",
			foStrings.ID_WRKSET_EXIST, foStrings.ID_LAST_WRKSET_DEL, foStrings.IDS_CONFIRM_DEL_WRKSET + " " };
	}
}
