/*
 * Holds static members that other code reads: a file extension, a settable path, one shared
 * BlockLoader created when the class is first used, and a long run of string constants. No method
 * is declared here, so any behaviour comes from code that reads these members. Every constant
 * except EXT has a value spelled exactly like its own identifier. The names are built from a
 * prefix, an optional tag such as INT, EXT, HEX, MIR, L or R, and one or two numbers drawn from a
 * few recurring sets. Because they are const, their values are compiled into each assembly that
 * references them, so changing one needs those callers rebuilt.
 */
using System.Windows.Forms;


namespace drarebex.sydevia.shelving
{
	/// <summary>
	/// Only static and const members are declared, but the class is neither static nor given a
	/// private constructor, so new BlocksAlias() compiles and gives an object with no instance
	/// state. Because each alias string repeats its identifier, a string from elsewhere equals one
	/// of these constants only if it uses the same uppercase spelling and underscores.
	/// </summary>
	public class BlocksAlias
	{
		// типы файлов
		public const string					EXT	= ".mcr";
	
		/// <summary>
		/// It has no initializer and is not readonly, so it is null until some code assigns it.
		/// Because it is static, an assignment is seen by every caller in the process.
		/// </summary>
		public static  string			    PATH;
		/// <summary>
		/// The static field initializer runs once, before the class is first used, so all callers
		/// share one BlockLoader. The field is public and not readonly, so a later assignment
		/// replaces that shared instance for everyone.
		/// </summary>
		public static	BlockLoader			LOADER=new BlockLoader();
			
		/// <summary>
		/// Untagged names take 750, 970 or 1250, while INT and EXT names take 300, 400, 500 or 600.
		/// That gives 3 + 4 + 4 = 11 PRICEHOLDER entries.
		/// </summary>
		public const string PRICEHOLDER_750					= "PRICEHOLDER_750";
		public const string PRICEHOLDER_970					= "PRICEHOLDER_970";
		public const string PRICEHOLDER_1250					= "PRICEHOLDER_1250";
		public const	string PRICEHOLDER_INT_300				= "PRICEHOLDER_INT_300";
		public const string PRICEHOLDER_INT_400				= "PRICEHOLDER_INT_400";
		public const	string PRICEHOLDER_INT_500				= "PRICEHOLDER_INT_500";
		public const	string PRICEHOLDER_INT_600				= "PRICEHOLDER_INT_600";
		public const	string PRICEHOLDER_EXT_300				= "PRICEHOLDER_EXT_300";
		public const	string PRICEHOLDER_EXT_400				= "PRICEHOLDER_EXT_400";
		public const	string PRICEHOLDER_EXT_500				= "PRICEHOLDER_EXT_500";
		public const	string PRICEHOLDER_EXT_600				= "PRICEHOLDER_EXT_600";
		/// <summary>
		/// These seven numbers, 1250 through 2650, share no value with the SUPPORT_300 to
		/// SUPPORT_750 run further down, so SUPPORT_750 and SUPPORT_1250 stay distinct despite the
		/// common prefix.
		/// </summary>
		public const string SUPPORT_1250						= "SUPPORT_1250";
		public const string SUPPORT_1450						= "SUPPORT_1450";
		public const string SUPPORT_1650						= "SUPPORT_1650";
		public const string SUPPORT_1850						= "SUPPORT_1850";
		public const string SUPPORT_2250						= "SUPPORT_2250";
		public const string SUPPORT_2450						= "SUPPORT_2450";
		public const string SUPPORT_2650						= "SUPPORT_2650";
		/// <summary>
		/// The _DEEP tag follows the number instead of preceding it. Only four of the seven SUPPORT
		/// numbers, 1450, 1650, 1850 and 2250, have it.
		/// </summary>
		public const string SUPPORT_1450_DEEP					= "SUPPORT_1450_DEEP";
		public const string SUPPORT_1650_DEEP					= "SUPPORT_1650_DEEP";
		public const string SUPPORT_1850_DEEP					= "SUPPORT_1850_DEEP";
		public const string SUPPORT_2250_DEEP					= "SUPPORT_2250_DEEP";
		/// <summary>
		/// It has no numeric suffix, unlike every entry above it in this class.
		/// </summary>
		public const string PLUG						= "PLUG";

		/// <summary>
		/// Uses the same seven numbers as the plain SUPPORT run, with HEX placed before the number,
		/// so the HEX form of SUPPORT_1850 is SUPPORT_HEX_1850.
		/// </summary>
		public const	string SUPPORT_HEX_1250				= "SUPPORT_HEX_1250";
		public const	string SUPPORT_HEX_1450				= "SUPPORT_HEX_1450";
		public const	string SUPPORT_HEX_1650				= "SUPPORT_HEX_1650";
		public const	string SUPPORT_HEX_1850				= "SUPPORT_HEX_1850";
		public const	string SUPPORT_HEX_2250				= "SUPPORT_HEX_2250";
		public const	string SUPPORT_HEX_2450				= "SUPPORT_HEX_2450";
		public const	string SUPPORT_HEX_2650				= "SUPPORT_HEX_2650";


		/// <summary>
		/// A third run over the same seven numbers, with INSULAR between the prefix and the number.
		/// </summary>
		public const string SUPPORT_INSULAR_1250		= "SUPPORT_INSULAR_1250";
		public const string SUPPORT_INSULAR_1450		= "SUPPORT_INSULAR_1450";
		public const string SUPPORT_INSULAR_1650		= "SUPPORT_INSULAR_1650";
		public const string SUPPORT_INSULAR_1850		= "SUPPORT_INSULAR_1850";
		public const string SUPPORT_INSULAR_2250		= "SUPPORT_INSULAR_2250";
		public const string SUPPORT_INSULAR_2450		= "SUPPORT_INSULAR_2450";
		public const string SUPPORT_INSULAR_2650		= "SUPPORT_INSULAR_2650";
		/// <summary>
		/// The _CUT forms exist only for first number 250, and the tag comes after the second
		/// number.
		/// </summary>
		public const string SHELF_250_750_CUT			= "SHELF_250_750_CUT";
		public const string SHELF_250_970_CUT			= "SHELF_250_970_CUT";
		public const string SHELF_250_1250_CUT		= "SHELF_250_1250_CUT";
		/// <summary>
		/// In two-number names the first value comes from 250, 300, 400, 500 or 600 and the second
		/// from 750, 970 or 1250. Five times three gives the fifteen SHELF names that follow, for
		/// example SHELF_400_970.
		/// </summary>
		public const string SHELF_250_750					= "SHELF_250_750";
		public const string SHELF_250_970					= "SHELF_250_970";
		public const string SHELF_250_1250				= "SHELF_250_1250";
		public const string SHELF_300_750					= "SHELF_300_750";
		public const string SHELF_300_970					= "SHELF_300_970";
		public const string SHELF_300_1250				= "SHELF_300_1250";
		public const string SHELF_400_750					= "SHELF_400_750";
		public const string SHELF_400_970					= "SHELF_400_970";
		public const string SHELF_400_1250				= "SHELF_400_1250";
		public const string SHELF_500_750					= "SHELF_500_750";
		public const string SHELF_500_970					= "SHELF_500_970";
		public const string SHELF_500_1250				= "SHELF_500_1250";
		public const string SHELF_600_750					= "SHELF_600_750";
		public const string SHELF_600_970					= "SHELF_600_970";
		public const string SHELF_600_1250				= "SHELF_600_1250";
		

		/// <summary>
		/// Follows the PRICEHOLDER INT/EXT pattern: the tag comes before a number from 300 to 600,
		/// with four names per tag.
		/// </summary>
		public const string SHELF_INT_300					= "SHELF_INT_300";
		public const string SHELF_INT_400					= "SHELF_INT_400";
		public const string SHELF_INT_500					= "SHELF_INT_500";
		public const string SHELF_INT_600					= "SHELF_INT_600";
		public const string SHELF_EXT_300					= "SHELF_EXT_300";
		public const string SHELF_EXT_400					= "SHELF_EXT_400";
		public const string SHELF_EXT_500					= "SHELF_EXT_500";
		public const string SHELF_EXT_600					= "SHELF_EXT_600";
		/// <summary>
		/// TRAY and SHELF each take 400 and 500, and BREAD_STORE is the one unnumbered name.
		/// </summary>
		public const string BREAD_TRAY_400			= "BREAD_TRAY_400";
		public const string BREAD_TRAY_500			= "BREAD_TRAY_500";
		public const string BREAD_SHELF_400			= "BREAD_SHELF_400";
		public const string BREAD_SHELF_500			= "BREAD_SHELF_500";
		public const string BREAD_STORE					= "BREAD_STORE";
		/// <summary>
		/// Matches the PRICEHOLDER layout exactly: three untagged numbers, then four INT names and
		/// four EXT names.
		/// </summary>
		public const string PLINTH_750				= "PLINTH_750";
		public const string PLINTH_970				= "PLINTH_970";
		public const string PLINTH_1250				= "PLINTH_1250";
		public const string PLINTH_INT_300			= "PLINTH_INT_300";
		public const string PLINTH_INT_400			= "PLINTH_INT_400";
		public const string PLINTH_INT_500			= "PLINTH_INT_500";
		public const string PLINTH_INT_600			= "PLINTH_INT_600";
		public const string PLINTH_EXT_300			= "PLINTH_EXT_300";
		public const string PLINTH_EXT_400			= "PLINTH_EXT_400";
		public const string PLINTH_EXT_500			= "PLINTH_EXT_500";
		public const string PLINTH_EXT_600			= "PLINTH_EXT_600";
		/// <summary>
		/// These five numbers share the SUPPORT prefix with the 1250 to 2650 run above. The strings
		/// are all distinct, and SUPPORT_750 is unrelated to the 750 inside SHELF or PLINTH names.
		/// </summary>
		public const string SUPPORT_300				= "SUPPORT_300";
		public const string SUPPORT_400				= "SUPPORT_400";
		public const string SUPPORT_500				= "SUPPORT_500";
		public const string SUPPORT_600				= "SUPPORT_600";
		public const string SUPPORT_750				= "SUPPORT_750";
		/// <summary>
		/// FRONT names take the 750, 970, 1250 set and SIDE names take 300 to 600. This is the same
		/// split as between untagged and INT/EXT names in the earlier groups.
		/// </summary>
		public const string FENCE_FRONT_750			= "FENCE_FRONT_750";
		public const string FENCE_FRONT_970			= "FENCE_FRONT_970";
		public const string FENCE_FRONT_1250		= "FENCE_FRONT_1250";
		public const string FENCE_SIDE_300			= "FENCE_SIDE_300";
		public const string FENCE_SIDE_400			= "FENCE_SIDE_400";
		public const string FENCE_SIDE_500			= "FENCE_SIDE_500";
		public const string FENCE_SIDE_600			= "FENCE_SIDE_600";
		/// <summary>
		/// Plain numbers 300 to 600 are followed by _DEEP variants for 250 and 500. HOLDER_200
		/// appears inside the SNAKE block near the end instead of here.
		/// </summary>
		public const string HOLDER_300			= "HOLDER_300";
		public const string HOLDER_400			= "HOLDER_400";
		public const string HOLDER_500			= "HOLDER_500";
		public const string HOLDER_600			= "HOLDER_600";
		public const string HOLDER_250_DEEP		= "HOLDER_250_DEEP";
		public const string HOLDER_500_DEEP		= "HOLDER_500_DEEP";
		/// <summary>
		/// Each name combines PERF or SOLID, a first number of 210 or 420, and a second number of
		/// 750, 970 or 1250, giving six names per type.
		/// </summary>
		public const string BACK_SIDE_PERF_210_750	= "BACK_SIDE_PERF_210_750";
		public const string BACK_SIDE_PERF_210_970	= "BACK_SIDE_PERF_210_970";
		public const string BACK_SIDE_PERF_210_1250	= "BACK_SIDE_PERF_210_1250";
		public const string BACK_SIDE_PERF_420_750	= "BACK_SIDE_PERF_420_750";
		public const string BACK_SIDE_PERF_420_970	= "BACK_SIDE_PERF_420_970";
		public const string BACK_SIDE_PERF_420_1250 = "BACK_SIDE_PERF_420_1250";
		public const string BACK_SIDE_SOLID_210_750 = "BACK_SIDE_SOLID_210_750";
		public const string BACK_SIDE_SOLID_210_970 = "BACK_SIDE_SOLID_210_970";
		public const string BACK_SIDE_SOLID_210_1250 = "BACK_SIDE_SOLID_210_1250";
		public const string BACK_SIDE_SOLID_420_750 = "BACK_SIDE_SOLID_420_750";
		public const string BACK_SIDE_SOLID_420_970 = "BACK_SIDE_SOLID_420_970";
		public const string BACK_SIDE_SOLID_420_1250 = "BACK_SIDE_SOLID_420_1250";
		/// <summary>
		/// Here INT or EXT takes the place of the second number, so these four names carry only 210
		/// or 420.
		/// </summary>
		public const string BACK_SIDE_SOLID_210_INT = "BACK_SIDE_SOLID_210_INT";
		public const string BACK_SIDE_SOLID_420_INT = "BACK_SIDE_SOLID_420_INT";
		public const string BACK_SIDE_SOLID_210_EXT = "BACK_SIDE_SOLID_210_EXT";
		public const string BACK_SIDE_SOLID_420_EXT = "BACK_SIDE_SOLID_420_EXT";
		/// <summary>
		/// FRIEZE_LATCH is the only unnumbered FRIEZE name; every other FRIEZE group below uses one
		/// of the two number sets.
		/// </summary>
		public const string FRIEZE_LATCH						= "FRIEZE_LATCH";
		public const string FRIEZE_FRONT_LINE_750		= "FRIEZE_FRONT_LINE_750";
		public const string FRIEZE_FRONT_LINE_970		= "FRIEZE_FRONT_LINE_970";
		public const string FRIEZE_FRONT_LINE_1250	= "FRIEZE_FRONT_LINE_1250";
		/// <summary>
		/// Four first numbers, 300 to 600, times three second numbers, 750, 970 and 1250, give
		/// twelve names. The first number always comes before the second, as in FRIEZE_TOP_500_970.
		/// </summary>
		public const string FRIEZE_TOP_300_750			= "FRIEZE_TOP_300_750";
		public const string FRIEZE_TOP_300_970			= "FRIEZE_TOP_300_970";
		public const string FRIEZE_TOP_300_1250			= "FRIEZE_TOP_300_1250";
		public const string FRIEZE_TOP_400_750			= "FRIEZE_TOP_400_750";
		public const string FRIEZE_TOP_400_970			= "FRIEZE_TOP_400_970";
		public const string FRIEZE_TOP_400_1250			= "FRIEZE_TOP_400_1250";
		public const string FRIEZE_TOP_500_750			= "FRIEZE_TOP_500_750";
		public const string FRIEZE_TOP_500_970			= "FRIEZE_TOP_500_970";
		public const string FRIEZE_TOP_500_1250			= "FRIEZE_TOP_500_1250";
		public const string FRIEZE_TOP_600_750			= "FRIEZE_TOP_600_750";
		public const string FRIEZE_TOP_600_970			= "FRIEZE_TOP_600_970";
		public const string FRIEZE_TOP_600_1250			= "FRIEZE_TOP_600_1250";

		/// <summary>
		/// TOP_MIR and the plain MIR group after it repeat the same twelve number pairs. Because
		/// they are different strings, FRIEZE_TOP_MIR_300_750 does not equal FRIEZE_MIR_300_750.
		/// </summary>
		public const string FRIEZE_TOP_MIR_300_750			= "FRIEZE_TOP_MIR_300_750";
		public const string FRIEZE_TOP_MIR_300_970			= "FRIEZE_TOP_MIR_300_970";
		public const string FRIEZE_TOP_MIR_300_1250			= "FRIEZE_TOP_MIR_300_1250";
		public const string FRIEZE_TOP_MIR_400_750			= "FRIEZE_TOP_MIR_400_750";
		public const string FRIEZE_TOP_MIR_400_970			= "FRIEZE_TOP_MIR_400_970";
		public const string FRIEZE_TOP_MIR_400_1250			= "FRIEZE_TOP_MIR_400_1250";
		public const string FRIEZE_TOP_MIR_500_750			= "FRIEZE_TOP_MIR_500_750";
		public const string FRIEZE_TOP_MIR_500_970			= "FRIEZE_TOP_MIR_500_970";
		public const string FRIEZE_TOP_MIR_500_1250			= "FRIEZE_TOP_MIR_500_1250";
		public const string FRIEZE_TOP_MIR_600_750			= "FRIEZE_TOP_MIR_600_750";
		public const string FRIEZE_TOP_MIR_600_970			= "FRIEZE_TOP_MIR_600_970";
		public const string FRIEZE_TOP_MIR_600_1250			= "FRIEZE_TOP_MIR_600_1250";

		public const string FRIEZE_MIR_300_750				= "FRIEZE_MIR_300_750";
		public const string FRIEZE_MIR_300_970				= "FRIEZE_MIR_300_970";
		public const string FRIEZE_MIR_300_1250				= "FRIEZE_MIR_300_1250";
		public const string FRIEZE_MIR_400_750				= "FRIEZE_MIR_400_750";
		public const string FRIEZE_MIR_400_970				= "FRIEZE_MIR_400_970";
		public const string FRIEZE_MIR_400_1250				= "FRIEZE_MIR_400_1250";
		public const string FRIEZE_MIR_500_750				= "FRIEZE_MIR_500_750";
		public const string FRIEZE_MIR_500_970				= "FRIEZE_MIR_500_970";
		public const string FRIEZE_MIR_500_1250				= "FRIEZE_MIR_500_1250";
		public const string FRIEZE_MIR_600_750				= "FRIEZE_MIR_600_750";
		public const string FRIEZE_MIR_600_970				= "FRIEZE_MIR_600_970";
		public const string FRIEZE_MIR_600_1250				= "FRIEZE_MIR_600_1250";

		/// <summary>
		/// LAMP uses only the three-value set.
		/// </summary>
		public const string FRIEZE_LAMP_750				= "FRIEZE_LAMP_750";
		public const string FRIEZE_LAMP_970				= "FRIEZE_LAMP_970";
		public const string FRIEZE_LAMP_1250			= "FRIEZE_LAMP_1250";

		/// <summary>
		/// Side names come in four runs, LEFT, LEFT_M, RIGHT and RIGHT_M, each over 300, 400, 500
		/// and 600. The M tag sits between the side word and the number.
		/// </summary>
		public const string FRIEZE_SIDE_LEFT_300					= "FRIEZE_SIDE_LEFT_300";
		public const string FRIEZE_SIDE_LEFT_400					= "FRIEZE_SIDE_LEFT_400";
		public const string FRIEZE_SIDE_LEFT_500					= "FRIEZE_SIDE_LEFT_500";
		public const string FRIEZE_SIDE_LEFT_600					= "FRIEZE_SIDE_LEFT_600";

		public const string FRIEZE_SIDE_LEFT_M_300					= "FRIEZE_SIDE_LEFT_M_300";
		public const string FRIEZE_SIDE_LEFT_M_400					= "FRIEZE_SIDE_LEFT_M_400";
		public const string FRIEZE_SIDE_LEFT_M_500					= "FRIEZE_SIDE_LEFT_M_500";
		public const string FRIEZE_SIDE_LEFT_M_600					= "FRIEZE_SIDE_LEFT_M_600";

		public const string FRIEZE_SIDE_RIGHT_300					= "FRIEZE_SIDE_RIGHT_300";
		public const string FRIEZE_SIDE_RIGHT_400					= "FRIEZE_SIDE_RIGHT_400";
		public const string FRIEZE_SIDE_RIGHT_500					= "FRIEZE_SIDE_RIGHT_500";
		public const string FRIEZE_SIDE_RIGHT_600					= "FRIEZE_SIDE_RIGHT_600";

		public const string FRIEZE_SIDE_RIGHT_M_300					= "FRIEZE_SIDE_RIGHT_M_300";
		public const string FRIEZE_SIDE_RIGHT_M_400					= "FRIEZE_SIDE_RIGHT_M_400";
		public const string FRIEZE_SIDE_RIGHT_M_500					= "FRIEZE_SIDE_RIGHT_M_500";
		public const string FRIEZE_SIDE_RIGHT_M_600					= "FRIEZE_SIDE_RIGHT_M_600";

		/// <summary>
		/// From here the EXT runs FRONT, TOP, TOP_M and MIR, followed by the matching INT runs,
		/// each take the four numbers 300 to 600, with the tag placed just before the number.
		/// </summary>
		public const string FRIEZE_FRONT_EXT_300		= "FRIEZE_FRONT_EXT_300";
		public const string FRIEZE_FRONT_EXT_400		= "FRIEZE_FRONT_EXT_400";
		public const string FRIEZE_FRONT_EXT_500		= "FRIEZE_FRONT_EXT_500";
		public const string FRIEZE_FRONT_EXT_600		= "FRIEZE_FRONT_EXT_600";

		public const string FRIEZE_TOP_EXT_300		= "FRIEZE_TOP_EXT_300";
		public const string FRIEZE_TOP_EXT_400		= "FRIEZE_TOP_EXT_400";
		public const string FRIEZE_TOP_EXT_500		= "FRIEZE_TOP_EXT_500";
		public const string FRIEZE_TOP_EXT_600		= "FRIEZE_TOP_EXT_600";

		public const string FRIEZE_TOP_M_EXT_300		= "FRIEZE_TOP_M_EXT_300";
		public const string FRIEZE_TOP_M_EXT_400		= "FRIEZE_TOP_M_EXT_400";
		public const string FRIEZE_TOP_M_EXT_500		= "FRIEZE_TOP_M_EXT_500";
		public const string FRIEZE_TOP_M_EXT_600		= "FRIEZE_TOP_M_EXT_600";

		public const string FRIEZE_MIR_EXT_300		= "FRIEZE_MIR_EXT_300";
		public const string FRIEZE_MIR_EXT_400		= "FRIEZE_MIR_EXT_400";
		public const string FRIEZE_MIR_EXT_500		= "FRIEZE_MIR_EXT_500";
		public const string FRIEZE_MIR_EXT_600		= "FRIEZE_MIR_EXT_600";

		/// <summary>
		/// These are the INT counterparts of the four EXT runs above, in the same order: FRONT,
		/// TOP, TOP_M, MIR.
		/// </summary>
		public const string FRIEZE_FRONT_INT_300		= "FRIEZE_FRONT_INT_300";
		public const string FRIEZE_FRONT_INT_400		= "FRIEZE_FRONT_INT_400";
		public const string FRIEZE_FRONT_INT_500		= "FRIEZE_FRONT_INT_500";
		public const string FRIEZE_FRONT_INT_600		= "FRIEZE_FRONT_INT_600";

		public const string FRIEZE_TOP_INT_300		= "FRIEZE_TOP_INT_300";
		public const string FRIEZE_TOP_INT_400		= "FRIEZE_TOP_INT_400";
		public const string FRIEZE_TOP_INT_500		= "FRIEZE_TOP_INT_500";
		public const string FRIEZE_TOP_INT_600		= "FRIEZE_TOP_INT_600";

		public const string FRIEZE_TOP_M_INT_300		= "FRIEZE_TOP_M_INT_300";
		public const string FRIEZE_TOP_M_INT_400		= "FRIEZE_TOP_M_INT_400";
		public const string FRIEZE_TOP_M_INT_500		= "FRIEZE_TOP_M_INT_500";
		public const string FRIEZE_TOP_M_INT_600		= "FRIEZE_TOP_M_INT_600";

		public const string FRIEZE_MIR_INT_300		= "FRIEZE_MIR_INT_300";
		public const string FRIEZE_MIR_INT_400		= "FRIEZE_MIR_INT_400";
		public const string FRIEZE_MIR_INT_500		= "FRIEZE_MIR_INT_500";
		public const string FRIEZE_MIR_INT_600		= "FRIEZE_MIR_INT_600";

		/// <summary>
		/// DEEP baskets take 400 or 500 as the first number, and untagged BASKET names exist only
		/// for 400. Each is paired with 750, 970 or 1250, so there are 6 + 3 names.
		/// </summary>
		public const string BASKET_DEEP_400_750	= "BASKET_DEEP_400_750";
		public const string BASKET_DEEP_400_970	= "BASKET_DEEP_400_970";
		public const string BASKET_DEEP_400_1250	= "BASKET_DEEP_400_1250";
		public const string BASKET_DEEP_500_750	= "BASKET_DEEP_500_750";
		public const string BASKET_DEEP_500_970	= "BASKET_DEEP_500_970";
		public const string BASKET_DEEP_500_1250	= "BASKET_DEEP_500_1250";
		public const string BASKET_400_750	= "BASKET_400_750";
		public const string BASKET_400_970	= "BASKET_400_970";
		public const string BASKET_400_1250= "BASKET_400_1250";

		/// <summary>
		/// INSULAR_COVER uses the 750, 970, 1250 set. SHELF_HEX below uses 300 to 600 and carries
		/// no INT or EXT tag.
		/// </summary>
		public const string INSULAR_COVER_750			= "INSULAR_COVER_750";
		public const string INSULAR_COVER_970			= "INSULAR_COVER_970";
		public const string INSULAR_COVER_1250		= "INSULAR_COVER_1250";
		public const string SHELF_HEX_300		= "SHELF_HEX_300";
		public const string SHELF_HEX_400		= "SHELF_HEX_400";
		public const string SHELF_HEX_500		= "SHELF_HEX_500";
		public const string SHELF_HEX_600		= "SHELF_HEX_600";

		/// <summary>
		/// These HEX supports add a second tag, BOT, BEND or STOP, and a side letter L or R before
		/// the number. Each combination covers 300 to 600, so each tag has eight names.
		/// </summary>
		public const string SUPPORT_HEX_BOT_L_300= "SUPPORT_HEX_BOT_L_300";
		public const string SUPPORT_HEX_BOT_L_400= "SUPPORT_HEX_BOT_L_400";
		public const string SUPPORT_HEX_BOT_L_500= "SUPPORT_HEX_BOT_L_500";
		public const string SUPPORT_HEX_BOT_L_600= "SUPPORT_HEX_BOT_L_600";

		public const string SUPPORT_HEX_BOT_R_300= "SUPPORT_HEX_BOT_R_300";
		public const string SUPPORT_HEX_BOT_R_400= "SUPPORT_HEX_BOT_R_400";
		public const string SUPPORT_HEX_BOT_R_500= "SUPPORT_HEX_BOT_R_500";
		public const string SUPPORT_HEX_BOT_R_600= "SUPPORT_HEX_BOT_R_600";

		public const string SUPPORT_HEX_BEND_L_300= "SUPPORT_HEX_BEND_L_300";
		public const string SUPPORT_HEX_BEND_L_400= "SUPPORT_HEX_BEND_L_400";
		public const string SUPPORT_HEX_BEND_L_500= "SUPPORT_HEX_BEND_L_500";
		public const string SUPPORT_HEX_BEND_L_600= "SUPPORT_HEX_BEND_L_600";
		public const string SUPPORT_HEX_BEND_R_300= "SUPPORT_HEX_BEND_R_300";
		public const string SUPPORT_HEX_BEND_R_400= "SUPPORT_HEX_BEND_R_400";
		public const string SUPPORT_HEX_BEND_R_500= "SUPPORT_HEX_BEND_R_500";
		public const string SUPPORT_HEX_BEND_R_600= "SUPPORT_HEX_BEND_R_600";

		public const string SUPPORT_HEX_STOP_L_300= "SUPPORT_HEX_STOP_L_300";
		public const string SUPPORT_HEX_STOP_L_400= "SUPPORT_HEX_STOP_L_400";
		public const string SUPPORT_HEX_STOP_L_500= "SUPPORT_HEX_STOP_L_500";
		public const string SUPPORT_HEX_STOP_L_600= "SUPPORT_HEX_STOP_L_600";
		public const string SUPPORT_HEX_STOP_R_300= "SUPPORT_HEX_STOP_R_300";
		public const string SUPPORT_HEX_STOP_R_400= "SUPPORT_HEX_STOP_R_400";
		public const string SUPPORT_HEX_STOP_R_500= "SUPPORT_HEX_STOP_R_500";
		public const string SUPPORT_HEX_STOP_R_600= "SUPPORT_HEX_STOP_R_600";
		/// <summary>
		/// PRICEHOLDER_HEX takes FRONT, SIDE or ANG before the number, four numbers each. Unlike
		/// the HEX supports, there is no L or R letter.
		/// </summary>
		public const	string PRICEHOLDER_HEX_FRONT_300 = "PRICEHOLDER_HEX_FRONT_300";
		public const	string PRICEHOLDER_HEX_FRONT_400 = "PRICEHOLDER_HEX_FRONT_400";
		public const	string PRICEHOLDER_HEX_FRONT_500 = "PRICEHOLDER_HEX_FRONT_500";
		public const	string PRICEHOLDER_HEX_FRONT_600 = "PRICEHOLDER_HEX_FRONT_600";

		public const	string PRICEHOLDER_HEX_SIDE_300		= "PRICEHOLDER_HEX_SIDE_300";
		public const	string PRICEHOLDER_HEX_SIDE_400		= "PRICEHOLDER_HEX_SIDE_400";
		public const	string PRICEHOLDER_HEX_SIDE_500		= "PRICEHOLDER_HEX_SIDE_500";
		public const	string PRICEHOLDER_HEX_SIDE_600		= "PRICEHOLDER_HEX_SIDE_600";

		public const	string PRICEHOLDER_HEX_ANG_300		= "PRICEHOLDER_HEX_ANG_300";
		public const	string PRICEHOLDER_HEX_ANG_400		= "PRICEHOLDER_HEX_ANG_400";
		public const	string PRICEHOLDER_HEX_ANG_500		= "PRICEHOLDER_HEX_ANG_500";
		public const	string PRICEHOLDER_HEX_ANG_600		= "PRICEHOLDER_HEX_ANG_600";

		/// <summary>
		/// These four share the SUPPORT_HEX prefix with the 1250 to 2650 run near the top. The
		/// number ranges do not overlap, so every string stays distinct.
		/// </summary>
		public const	string SUPPORT_HEX_300				= "SUPPORT_HEX_300";
		public const	string SUPPORT_HEX_400				= "SUPPORT_HEX_400";
		public const	string SUPPORT_HEX_500				= "SUPPORT_HEX_500";
		public const	string SUPPORT_HEX_600				= "SUPPORT_HEX_600";

		/// <summary>
		/// PLINTH_HEX splits into an L run and an R run over 300 to 600; there is no untagged
		/// PLINTH_HEX name.
		/// </summary>
		public const	string PLINTH_HEX_L_300				= "PLINTH_HEX_L_300";
		public const	string PLINTH_HEX_L_400				= "PLINTH_HEX_L_400";
		public const	string PLINTH_HEX_L_500				= "PLINTH_HEX_L_500";
		public const	string PLINTH_HEX_L_600				= "PLINTH_HEX_L_600";

		public const	string PLINTH_HEX_R_300				= "PLINTH_HEX_R_300";
		public const	string PLINTH_HEX_R_400				= "PLINTH_HEX_R_400";
		public const	string PLINTH_HEX_R_500				= "PLINTH_HEX_R_500";
		public const	string PLINTH_HEX_R_600				= "PLINTH_HEX_R_600";

		/// <summary>
		/// Most SNAKE names run their words together with no number, as in SNAKE_LEFTPLINTH, so
		/// SNAKE_LEFT_PLINTH would be a different string.
		/// </summary>
		public const	string SNAKE_SUPPORT					= "SNAKE_SUPPORT";
		public const	string SNAKE_PLINTH						= "SNAKE_PLINTH";
		public const	string SNAKE_LEFTSIDE					= "SNAKE_LEFTSIDE";
		public const	string SNAKE_RIGHTSIDE					= "SNAKE_RIGHTSIDE";
		public const	string SNAKE_LEFTPLINTH					= "SNAKE_LEFTPLINTH";
		public const	string SNAKE_RIGHTPLINTH				= "SNAKE_RIGHTPLINTH";
		/// <summary>
		/// HOLDER_200 has no SNAKE prefix despite sitting in this block, so by spelling it belongs
		/// with the HOLDER names. SNAKE_HOLDER_300 and HOLDER_300 are separate strings.
		/// </summary>
		public const	string HOLDER_200						= "HOLDER_200";
		public const	string SNAKE_HOLDER_300					= "SNAKE_HOLDER_300";
		public const	string SNAKE_SHELFNARROW				= "SNAKE_SHELFNARROW";
		public const	string SNAKE_SHELFWIDE					= "SNAKE_SHELFWIDE";
		public const	string SNAKE_BACK						= "SNAKE_BACK";
		public const	string SNAKE_CROSSARM					= "SNAKE_CROSSARM";
		public const	string SNAKE_BASKETSMALL				= "SNAKE_BASKETSMALL";
		public const	string SNAKE_BASKET						= "SNAKE_BASKET";
		public const	string SNAKE_SHELF						= "SNAKE_SHELF";
		public const	string SNAKE_MIRROR						= "SNAKE_MIRROR";
		public const	string SNAKE_TOP						= "SNAKE_TOP";
		/// <summary>
		/// The 1990 suffix is joined without an underscore, so SNAKE_RIGHTSIDE1990 and
		/// SNAKE_RIGHTSIDE are different strings.
		/// </summary>
		public const	string SNAKE_RIGHTSIDE1990				= "SNAKE_RIGHTSIDE1990";
		public const	string SNAKE_LEFTSIDE1990				= "SNAKE_LEFTSIDE1990";
		public const	string SNAKE_SUPPORT1990				= "SNAKE_SUPPORT1990";
	}
}
