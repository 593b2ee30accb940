/*
 * Exposes identifiers from foStrings under table-price names, grouped by prefix: MAT_ and BND_
 * names, OP_COMMON and DATA_CHANGE. The fields are static but neither const nor readonly, so each
 * holds the foStrings value read when the type is initialized, and any code can reassign it.
 */
namespace CyteRel.Plugins.Furniture.TablePrice
{
	public class TPStringConst
	{
		public static string MAT_BOARD = foStrings.ID_BOARD_MAT;
		public static string MAT_PLANE = foStrings.ID_PLANE_MAT;
		public static string MAT_EDGE = foStrings.ID_EDGE_MAT;
		public static string MAT_ASSORTMENT = foStrings.ID_ASSORTMENT;
		public static string MAT_PROFILE = foStrings.ID_PROFILE_MAT;
		public static string MAT_PROFILE_COVERING = foStrings.ID_PROFILE_COV_MAT;
		public static string MAT_ACCESSORYMAT = foStrings.ID_ACCESSORY_MAT;
		public static string MAT_SALON = foStrings.ID_SALON_MAT;

		public static string BND_FASTENINGANGLE = foStrings.ID_FANGLE;
		public static string BND_BUCKLE = foStrings.ID_BUCKLE;
		public static string BND_CSUNKSCREW = foStrings.ID_CSSCREW;
		public static string BND_CYLSCREW = foStrings.ID_CYLSCREW;
		public static string BND_WOODSCREW = foStrings.ID_WOODSCREW;
		public static string BND_CORK = foStrings.ID_CORCK;
		public static string BND_SHOLDA = foStrings.ID_SHELFHOLDER;
		public static string BND_DOWEL = foStrings.ID_DOWEL;
		public static string BND_USERBND = foStrings.ID_USERBND;
		public static string BND_COMPONENTRY = foStrings.ID_COMPONENTRY;

		public static string OP_COMMON = foStrings.ID_ATTENDANT_OP;

		public static string DATA_CHANGE = foStrings.ID_BANK_CH;

	}//end TPStringConst
}
