/*
 * Resolves nonfood aliases to file paths through the shared AppSpecific.db connection. getBlock
 * reads the BlockFile column of the row whose Alias matches and prefixes path; getInsertFileName
 * reads InsertFile and prefixes extdatapath. path and extdatapath must be set and the connection
 * opened before either call. The constants are alias strings, some numeric, some named, that only
 * resolve when they equal an Alias cell exactly.
 */
using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood {
	public class BlockAlias {
		/// <summary>
		/// Directory prefixes joined directly to the looked-up names, so they need their trailing
		/// separator.
		/// </summary>
		public static string path;
		public static string extdatapath;

		/// <summary>
		/// There is no null check here: if the lookup returns null, C# concatenation treats it as
		/// empty and the result is path alone.
		/// </summary>
		public static string getBlock(string tblName, string alias) {
			return path + AppSpecific.db.getStringFromTbl(tblName, "BlockFile", "Alias", alias);
		}

		/// <summary>
		/// Returns null when the lookup does, so callers can tell a missing insert file apart from
		/// a path.
		/// </summary>
		public static string getInsertFileName(string tblName, string alias) {
			string fileName = AppSpecific.db.getStringFromTbl(tblName, "InsertFile", "Alias", alias);
			if (fileName == null)
				return null;
			return extdatapath + fileName;
		}

		public const string SUP_STRAIGHT_2400 = "65477"; // 1 пара опор (600, 900, 1200)
		public const string SUP_STRAIGHT_GLASS_2400 = "65478"; // 4 опоры(600, 900, 1200)
		public const string SUP_STRAIGHT_2400_PLATED = "57550";
		public const string SUP_STRAIGHT_1820_PLATED = "57554";
		public const string SUP_ISLE_1370 = "65481"; // 2 опоры (600, 900, 1200)
		public const string SUP_L_VIEW_2400 = "65479"; // 3 опоры (600, 900, 1200)
		public const string SUP_L_VIEW_GLASS_2400 = "65480"; // 6 опор (600, 900, 1200)
		public const string BOT_LDSP_600         = "bot_573"        ; // 1 дно (600) при усл. высоковорсовом ковре
		public const string BOT_LDSP_900         = "bot_873"        ; // 1 дно (900) при усл. высоковорсовом ковре
		public const string BOT_LDSP_1200        = "bot_1173"       ; // 1 дно (1200) при усл. высоковорсовом ковре
		public const string BOT_ISLE_600         = "bot_isle_573"   ; // 1 дно (600) при усл. высоковорсовом ковре
		public const string BOT_ISLE_900         = "bot_isle_873"   ; // 1 дно (900) при усл. высоковорсовом ковре
		public const string BOT_ISLE_1200        = "bot_isle_1173"  ; // 1 дно (1200) при усл. высоковорсовом ковре
		public const string BOT_CORNER           = "bot_corner"     ;

		public const string SEW_LDSP_INT_600     = "sew_int_2400_573" ;
		public const string SEW_LDSP_INT_900     = "sew_int_2400_873" ;
		public const string SEW_LDSP_INT_1200    = "sew_int_2400_1173";
		public const string SEW_LDSP_EXT_600     = "sew_ext_2400_591" ;
		public const string SEW_LDSP_EXT_900     = "sew_ext_2400_891" ;
		public const string SEW_LDSP_EXT_1200    = "sew_ext_2400_1191";
		public const string SEW_LDSP_ISLE_600     = "sew_int_1370_573" ;
		public const string SEW_LDSP_ISLE_900     = "sew_int_1370_873" ;
		public const string SEW_LDSP_ISLE_1200    = "sew_int_1370_1173";

		public const string SEW_EC_600     = "sew_ec_2400_573" ;
		public const string SEW_EC_900     = "sew_ec_2400_873" ;
		public const string SEW_EC_1200    = "sew_ec_2400_1173";
		public const string SEW_EC_ISLE_600     = "sew_ec_1370_573" ;
		public const string SEW_EC_ISLE_900     = "sew_ec_1370_873" ;
		public const string SEW_GLASS_600 = "50760";
		public const string SEW_GLASS_900 = "50761";
		public const string SEW_PERF_600 = "50765"; // 1 перфополка (600)
		public const string SEW_PERF_900 = "50766"; // 1 перфополка (900)
		public const string SEW_CORNER_INT = "sew_int_corner";
		public const string SEW_CORNER_EXT = "sew_ext_corner" ; 

		public const string BUCKLE_600_2400      = "buckle_2400_573";
		public const string BUCKLE_900_2400      = "buckle_2400_873";
		public const string BUCKLE_1200_2400     = "buckle_2400_1173";
		public const string BUCKLE_600_1370      = "buckle_1370_573";
		public const string BUCKLE_900_1370      = "buckle_1370_843";
		public const string BUCKLE_1200_1370     = "buckle_1370_1173";
		public const string SUP_ISLE_1471_900_900 = "57555";
	}
}
