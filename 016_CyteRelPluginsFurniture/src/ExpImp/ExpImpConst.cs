/*
 * Integer codes in three groups, told apart only by prefix: IMG_ values run from 0 to 33 without
 * gaps, NODE_ has 9 and 10, and MODE_ has 1 and 2. Because the groups' ranges overlap, a bare
 * number can't show which group it came from.
 */
namespace CyteRel.Plugins.Furniture.ExpImp
{
	public class ExpImpConst
	{
		public const int IMG_MAINFOLDER_COLLAPSE = 0;
		public const int IMG_MAINFOLDER_EXPAND = 1;
		public const int IMG_FOLDER_COLLAPSE = 2;
		public const int IMG_FOLDER_EXPAND = 3;
		public const int IMG_FOLDERNEW_COLLAPSE = 4;
		public const int IMG_FOLDERNEW_EXPAND = 5;
		public const int IMG_MATERIAL = 6;
		public const int IMG_MATERIALNEW = 7;
		/// <summary>
		/// The two path and profile codes come before their NEW codes (8, 9, then 10, 11). The
		/// folder codes above alternate instead.
		/// </summary>
		public const int IMG_PATH = 8;
		public const int IMG_PROFILE = 9;
		public const int IMG_PATHNEW = 10;
		public const int IMG_PROFILENEW = 11;

		/// <summary>
		/// Each NEW code from 22 to 31 is its plain code plus 10, in the same order. Milling breaks
		/// this pattern with 32 and 33.
		/// </summary>
		public const int IMG_FANGLE = 12;
		public const int IMG_BUCKLE = 13;
		public const int IMG_CSSCREW = 14;
		public const int IMG_CYLSCREW = 15;
		public const int IMG_WOODSCREW = 16;
		public const int IMG_CORK = 17;
		public const int IMG_SHELFHOLDER = 18;
		public const int IMG_DOWEL = 19;
		public const int IMG_HOLE = 20;
		public const int IMG_USERBND = 21;
		public const int IMG_FANGLENEW = 22;
		public const int IMG_BUCKLENEW = 23;
		public const int IMG_CSSCREWNEW = 24;
		public const int IMG_CYLSCREWNEW = 25;
		public const int IMG_WOODSCREWNEW = 26;
		public const int IMG_CORKNEW = 27;
		public const int IMG_SHELFHOLDERNEW = 28;
		public const int IMG_DOWELNEW = 29;
		public const int IMG_HOLENEW = 30;
		public const int IMG_USERBNDNEW = 31;
		public const int IMG_MILLING = 32;
		public const int IMG_MILLINGNEW = 33;

		//Nodetypes std:
		public const int NODE_USERBND = 9;
		/// <summary>
		/// These values equal IMG_PROFILE and IMG_PATHNEW, so they should only be compared against
		/// node types.
		/// </summary>
		public const int NODE_COMPONENTRY = 10;

		//Modes
		public const int MODE_IMPORT = 1;
		/// <summary>
		/// MODE_ codes start at 1, so 0 matches neither mode.
		/// </summary>
		public const int MODE_EXPORT = 2;
	}
}
