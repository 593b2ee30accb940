/*
 * Integer indices for material groups: negative values mark the profile and board folders and the
 * root, and non-negative values mark material kinds from boards to salon.
 */
namespace fo.material
{
			/// <summary>
			/// mat groups (board_folder.mat_root etc)</summary>.
	public class MatConst
	{
		public const int MAT_PROFILE_FOLDER_INDEX = -3;
		public const int MAT_BOARD_FOLDER_INDEX = -2;
        public const int MAT_ROOT_INDEX = -1;
		public const int MAT_BOARD_INDEX = 0;
        public const int MAT_PLANE_INDEX = 1;
       	public const int MAT_EDGE_INDEX = 2;
		public const int MAT_PROFILE_INDEX = 3;
		public const int MAT_PROFILE_COVERING_INDEX = 4;
		public const int MAT_ASSORTMENT_INDEX = 5;
		public const int MAT_ACCESSORYMAT_INDEX = 6;
		public const int MAT_SALON_INDEX = 7;
	}
}
