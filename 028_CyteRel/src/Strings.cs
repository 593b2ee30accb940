/// <summary>
/// Defines integer identifiers as public fields of one class, split into numeric blocks. Measure
/// units count up from 1 as compile-time constants. Button, message, tooltip, menu and label
/// identifiers are static readonly fields starting at 1000, 2000, 3000, 4000 and 5000. Most values
/// are built by adding one to the field before, so each block is a run of consecutive numbers
/// ordered by declaration, while label values are written out as literals. A second class numbers
/// four tab pages from 0 to 3 and offers a range check for an incoming page index.
/// </summary>
public class MatString
{
    // plus, measure-units
    public const int ID_RUNNING_METER = 1;
    /// <summary>
    /// Each unit is the previous one plus one, so the run covers 1 to 45 with no gaps: square metre
    /// is 2, cubic metre 3 and piece 4. Because these are const, the numbers are compiled into
    /// every caller. Inserting a unit mid-chain renumbers all later units and needs dependent code
    /// rebuilt to agree.
    /// </summary>
    public const int ID_SQUARE_METER = ID_RUNNING_METER + 1;
    public const int ID_CUBICAL_METER = ID_SQUARE_METER + 1;
    public const int ID_PIECE = ID_CUBICAL_METER + 1;
    public const int ID_GRAMME = ID_PIECE + 1;
    public const int ID_KILOGRAM = ID_GRAMME + 1;
    public const int ID_MINUTE = ID_KILOGRAM + 1;
    public const int ID_RUNNING_METER_PER_MINUTE = ID_MINUTE + 1;
    public const int ID_SQUARE_METER_PER_MINUTE = ID_RUNNING_METER_PER_MINUTE + 1;
    public const int ID_CUBICAL_METER_PER_MINUTE = ID_SQUARE_METER_PER_MINUTE + 1;
    public const int ID_PIECE_PER_MINUTE = ID_CUBICAL_METER_PER_MINUTE + 1;
    public const int ID_GRAMME_PER_MINUTE = ID_PIECE_PER_MINUTE + 1;
    public const int ID_KILOGRAM_PER_MINUTE = ID_GRAMME_PER_MINUTE + 1;
    public const int ID_RUNNING_METER_PER_RUNNING_METER = ID_KILOGRAM_PER_MINUTE + 1;
    public const int ID_RUNNING_METER_PER_SQUARE_METER = ID_RUNNING_METER_PER_RUNNING_METER + 1;
    public const int ID_RUNNING_METER_PER_CUBICAL_METER = ID_RUNNING_METER_PER_SQUARE_METER + 1;
    public const int ID_RUNNING_METER_PER_PIECE = ID_RUNNING_METER_PER_CUBICAL_METER + 1;
    public const int ID_RUNNING_METER_PER_KILOGRAM = ID_RUNNING_METER_PER_PIECE + 1;
    public const int ID_SQUARE_METER_PER_RUNNING_METER = ID_RUNNING_METER_PER_KILOGRAM + 1;
    public const int ID_SQUARE_METER_PER_SQUARE_METER = ID_SQUARE_METER_PER_RUNNING_METER + 1;
    public const int ID_SQUARE_METER_PER_CUBICAL_METER = ID_SQUARE_METER_PER_SQUARE_METER + 1;
    public const int ID_SQUARE_METER_PER_PIECE = ID_SQUARE_METER_PER_CUBICAL_METER + 1;
    public const int ID_SQUARE_METER_PER_KILOGRAM = ID_SQUARE_METER_PER_PIECE + 1;
    public const int ID_CUBICAL_METER_PER_RUNNING_METER = ID_SQUARE_METER_PER_KILOGRAM + 1;
    public const int ID_CUBICAL_METER_PER_SQUARE_METER = ID_CUBICAL_METER_PER_RUNNING_METER + 1;
    public const int ID_CUBICAL_METER_PER_CUBICAL_METER = ID_CUBICAL_METER_PER_SQUARE_METER + 1;
    public const int ID_CUBICAL_METER_PER_PIECE = ID_CUBICAL_METER_PER_CUBICAL_METER + 1;
    public const int ID_CUBICAL_METER_PER_KILOGRAM = ID_CUBICAL_METER_PER_PIECE + 1;
    public const int ID_PIECE_PER_RUNNING_METER = ID_CUBICAL_METER_PER_KILOGRAM + 1;
    public const int ID_PIECE_PER_SQUARE_METER = ID_PIECE_PER_RUNNING_METER + 1;
    public const int ID_PIECE_PER_CUBICAL_METER = ID_PIECE_PER_SQUARE_METER + 1;
    public const int ID_PIECE_PER_PIECE = ID_PIECE_PER_CUBICAL_METER + 1;
    public const int ID_PIECE_PER_KILOGRAM = ID_PIECE_PER_PIECE + 1;
    public const int ID_KILOGRAM_PER_RUNNING_METER = ID_PIECE_PER_KILOGRAM + 1;
    public const int ID_KILOGRAM_PER_SQUARE_METER = ID_KILOGRAM_PER_RUNNING_METER + 1;
    public const int ID_KILOGRAM_PER_CUBICAL_METER = ID_KILOGRAM_PER_SQUARE_METER + 1;
    public const int ID_KILOGRAM_PER_PIECE = ID_KILOGRAM_PER_CUBICAL_METER + 1;
    public const int ID_KILOGRAM_PER_KILOGRAM = ID_KILOGRAM_PER_PIECE + 1;
    /// <summary>
    /// Litre and its per-unit forms come after the kilogram ratios rather than beside the other
    /// base units, so litre is 39 and litre per kilogram is 44. Units 1 to 38 do not depend on
    /// them.
    /// </summary>
    public const int ID_LITRE = ID_KILOGRAM_PER_KILOGRAM + 1;
    public const int ID_LITRE_PER_RUNNING_METER = ID_LITRE + 1;
    public const int ID_LITRE_PER_SQUARE_METER = ID_LITRE_PER_RUNNING_METER + 1;
    public const int ID_LITRE_PER_CUBICAL_METER = ID_LITRE_PER_SQUARE_METER + 1;
    public const int ID_LITRE_PER_PIECE = ID_LITRE_PER_CUBICAL_METER + 1;
    public const int ID_LITRE_PER_KILOGRAM = ID_LITRE_PER_PIECE + 1;
    /// <summary>
    /// Last unit, value 45. Units stay below BUTTONS_BEGIN, so unit and button numbers only collide
    /// if 955 or more units are appended.
    /// </summary>
    public const int ID_PERIMETER_METER_PER_MINUTE = ID_LITRE_PER_KILOGRAM + 1;

    /// <summary>
    /// Private bases that space the static readonly blocks 1000 apart, so each block can grow
    /// without reaching the next. The message block currently ends at 2037, far below 3000.
    /// </summary>
    private const int BUTTONS_BEGIN = 1000;
    private const int MESSAGE_BEGIN = 2000;
    private const int TOOLTIP_BEGIN = 3000;
    private const int MENU_BEGIN = 4000;
    private const int LABEL_BEGIN = 5000;

    //---- common messages
    public static readonly int ID_OK = BUTTONS_BEGIN;
    /// <summary>
    /// Static readonly initializers run in textual order at type initialization, so each field must
    /// follow the one it adds to. If this line were moved above ID_OK, ID_OK would still be 0 at
    /// that moment and ID_CANCEL would become 1 instead of 1001. Unlike const values, these cannot
    /// be used as switch case labels.
    /// </summary>
    public static readonly int ID_CANCEL = ID_OK + 1;
    public static readonly int ID_EXIT = ID_CANCEL + 1;
    public static readonly int ID_GET_FROM_BCAD = ID_EXIT + 1;
    public static readonly int ID_ADD = ID_GET_FROM_BCAD + 1;
    //---- messages
    public static readonly int ID_ERROR = MESSAGE_BEGIN;
    /// <summary>
    /// Message numbers continue from ID_ERROR = 2000, giving 2001 here, 2004 for ID_ENTER_MAT_NAME
    /// and 2012 for ID_ONE_NAME_MAT_FOLDER. The blank lines between groups do not break the chain.
    /// </summary>
    public static readonly int ID_ENTER_VALUE_BIGGER = ID_ERROR + 1;
    public static readonly int ID_OR_EQUAL = ID_ENTER_VALUE_BIGGER + 1;
    public static readonly int ID_NO = ID_OR_EQUAL + 1;
    public static readonly int ID_ENTER_MAT_NAME = ID_NO + 1;
    public static readonly int ID_ENTER_MAT_CODE = ID_ENTER_MAT_NAME + 1;
    public static readonly int ID_FOLDER_NAME = ID_ENTER_MAT_CODE + 1;
    public static readonly int ID_ELEM_EXIST = ID_FOLDER_NAME + 1;
    public static readonly int ID_CONFIRMATION_DEL_MAT = ID_ELEM_EXIST + 1;
    public static readonly int ID_USABLE_MAT = ID_CONFIRMATION_DEL_MAT + 1;
    public static readonly int ID_CONFIRMATION_DEL_FOLDER = ID_USABLE_MAT + 1;
    public static readonly int ID_USABLE_FOLDER = ID_CONFIRMATION_DEL_FOLDER + 1;
    public static readonly int ID_ONE_NAME_MAT_FOLDER = ID_USABLE_FOLDER + 1;

    /// <summary>
    /// Continues from the folder messages, so operation prompts start at 2013 and the title prompt
    /// is 2016.
    /// </summary>
    public static readonly int ID_ENTER_OP_NAME = ID_ONE_NAME_MAT_FOLDER + 1;
    public static readonly int ID_USABLE_OP = ID_ENTER_OP_NAME + 1;
    public static readonly int ID_OP_EXIST = ID_USABLE_OP + 1;
    public static readonly int ID_ENTER_TITLE = ID_OP_EXIST + 1;

    public static readonly int ID_ENTER_STYLE_NAME = ID_ENTER_TITLE + 1;
    public static readonly int ID_USABLE_STYLE = ID_ENTER_STYLE_NAME + 1;
    public static readonly int ID_STYLE_EXIST = ID_USABLE_STYLE + 1;
    public static readonly int ID_ENTER_VALUE_BETWEEN = ID_STYLE_EXIST + 1;
    public static readonly int ID_AND = ID_ENTER_VALUE_BETWEEN + 1;
    public static readonly int ID_ENTER_INT_FROM = ID_AND + 1;
    public static readonly int ID_TO = ID_ENTER_INT_FROM + 1;

    public static readonly int ID_ENTER_CUR_NAME  = ID_TO + 1;
    public static readonly int ID_ENTER_CUR_SIGN = ID_ENTER_CUR_NAME + 1;
    public static readonly int ID_CUR_EXIST = ID_ENTER_CUR_SIGN + 1;

    public static readonly int ID_USABLE_CUR = ID_CUR_EXIST + 1;
    public static readonly int ID_ENTER_PRODUCER = ID_USABLE_CUR + 1;
    public static readonly int ID_USABLE_PRODUCER = ID_ENTER_PRODUCER + 1;
    public static readonly int ID_PRODUCER_EXIST = ID_USABLE_PRODUCER + 1;
    public static readonly int ID_USABLE_TEXURE = ID_PRODUCER_EXIST + 1;

    /// <summary>
    /// ID_ENTER_OP_CODE chains off the producer and texture messages and gets 2032, so it is not
    /// adjacent to the other operation messages at 2013 to 2015.
    /// </summary>
    public static readonly int ID_ENTER_OP_CODE = ID_USABLE_TEXURE + 1;
    public static readonly int ID_SORT_SUBFOLDER = ID_ENTER_OP_CODE + 1;
    public static readonly int ID_SELECT_SECTION = ID_SORT_SUBFOLDER + 1;
    public static readonly int ID_WRKSET_EXIST = ID_SELECT_SECTION + 1;
    public static readonly int ID_LAST_WRKSET_DEL = ID_WRKSET_EXIST + 1;
    /// <summary>
    /// Last message identifier, 2037. A message appended after it would take 2038, still inside the
    /// 2000 block.
    /// </summary>
    public static readonly int ID_CONFIRM_DEL_WRKSET = ID_LAST_WRKSET_DEL + 1;

    //---- tooltips
    public static readonly int ID_DELETE_ITEM = TOOLTIP_BEGIN;
    /// <summary>
    /// Tooltip values run from 3000 for ID_DELETE_ITEM through 3006 for ID_PAST.
    /// </summary>
    public static readonly int ID_SAVE_ITEM = ID_DELETE_ITEM + 1;
    public static readonly int ID_RENAME_ITEM = ID_SAVE_ITEM + 1;
    public static readonly int ID_CREATE_FOLDER = ID_RENAME_ITEM + 1;

    public static readonly int ID_CUT = ID_CREATE_FOLDER + 1;
    public static readonly int ID_COPY = ID_CUT + 1;
    public static readonly int ID_PAST = ID_COPY + 1;

    //---- menu items
    public static readonly int ID_MOVE_UP = MENU_BEGIN;
    /// <summary>
    /// The menu block holds two values, 4000 and 4001.
    /// </summary>
    public static readonly int ID_MOVE_DOWN = ID_MOVE_UP + 1;

    //----label on top-grid
    public static readonly int ID_MAT_BANK = 5000;
    /// <summary>
    /// Label identifiers are literals equal to LABEL_BEGIN plus an offset rather than a chain, so
    /// changing LABEL_BEGIN would not move them. Each literal must be kept unique by hand: this one
    /// is 5001, and ID_READ_ONLY ends the run at 5071.
    /// </summary>
    public static readonly int ID_MAT_LIST = 5001;
    public static readonly int ID_MAT_ATT = 5002;
    public static readonly int ID_OP_ATT = 5003;
    public static readonly int ID_DESIGNATION = 5004;
    public static readonly int ID_CODE = 5005;
    public static readonly int ID_PRODUCER = 5006;
    public static readonly int ID_MEASURE_UNIT = 5007;
    public static readonly int ID_PRICE = 5008;
    public static readonly int ID_COMMENTS = 5009;
    public static readonly int ID_MAX_LEN = 5010;
    public static readonly int ID_MAX_WIDTH = 5011;
    public static readonly int ID_THICKNESS = 5012;
    public static readonly int ID_DENSITY = 5013;
    public static readonly int ID_SET_TEXTURE = 5014;
    public static readonly int ID_SIDE_PART = 5015;
    public static readonly int ID_FACE = 5016;
    public static readonly int ID_BACK = 5017;
    public static readonly int ID_BASE = 5018;
    public static readonly int ID_EDGE = 5019;
    public static readonly int ID_RATE = 5020;
    public static readonly int ID_DIM = 5021;
    public static readonly int ID_TARIF = 5022;
    public static readonly int ID_MM = 5023;
    public static readonly int ID_KG_M3 = 5024;
    public static readonly int ID_BOARD_MAT = 5025;
    public static readonly int ID_PLANE_MAT = 5026;
    public static readonly int ID_EDGE_MAT = 5027;
    public static readonly int ID_ACCESSORY_MAT = 5028;
    public static readonly int ID_INDICATION = 5029;
    public static readonly int ID_MONETARY_CAPTION = 5030;
    public static readonly int ID_PRODUCER_CAPTION = 5031;
    public static readonly int ID_VISUAL_CAPTION = 5032;
    public static readonly int ID_TEXTURE_MAP = 5033;
    public static readonly int ID_SURFACE = 5034;
    public static readonly int ID_TITLE = 5035;
    public static readonly int ID_HORIZ_DIM = 5036;
    public static readonly int ID_VERT_DIM = 5037;
    public static readonly int ID_COLOR = 5038;
    public static readonly int ID_SHININESS = 5039;
    public static readonly int ID_ROUGHNESS = 5040;
    public static readonly int ID_TRANSPARENCY = 5041;
    public static readonly int ID_SELF_ILUM = 5042;
    public static readonly int ID_REFLECTION = 5043;
    public static readonly int ID_RANDOMNESS = 5044;
    public static readonly int ID_REFRACTION = 5045;
    public static readonly int ID_TEXTURE = 5046;
    public static readonly int ID_NO_TEXTURE = 5047;
    public static readonly int ID_ALL_SUPPORTED = 5048;
    public static readonly int ID_ERROR_MSG = 5049;
    public static readonly int ID_OVERDRAFT = 5050;
    public static readonly int ID_MAT_MEB_1 = 5051;
    public static readonly int ID_LIGHTGREY = 5052;
    public static readonly int ID_PROFILE_MAT = 5053;
    public static readonly int ID_BEND_BY_PLACE = 5054;
    public static readonly int ID_AMOUNT = 5055;
    public static readonly int ID_REFL_MAP = 5056;
    public static readonly int ID_HUNDREDTH = 5057;
    public static readonly int ID_PROFILE_COV_MAT = 5058;
    public static readonly int ID_ASSORTMENT = 5059;
    public static readonly int ID_ROOT_BOARD_MAT = 5060;
    public static readonly int ID_PROFILE_BANK_CAP = 5061;
    public static readonly int ID_SECTION_CAP = 5062;
    public static readonly int ID_PATH_CAP = 5063;
    public static readonly int ID_SECTION_LBL = 5064;
    public static readonly int ID_SECTION_NO = 5065;
    public static readonly int ID_OVERALL_SIZE = 5066;
    public static readonly int ID_PREVIEW = 5067;
    public static readonly int ID_SALON_MAT = 5068;
    public static readonly int ID_WRKSETS = 5069;
    public static readonly int ID_WRKSET_NAME = 5070;
    public static readonly int ID_READ_ONLY = 5071;
}

/// <summary>
/// Numbers tab pages consecutively from 0, with FAVOURITE_SET_PAGE as the highest index, which the
/// range check below uses as its upper bound.
/// </summary>
public class MaterialTabIndexEnum
{
	public const int MATERIAL_SET_PAGE = 0;
	public const int ACC_MATERIAL_SET_PAGE = 1;
	public const int ACC_OPERATION_SET_PAGE = 2;
	public const int FAVOURITE_SET_PAGE = 3;

	/// <summary>
	/// Returns true only for 0 through 3 inclusive, so -1 and 4 both give false. A page added after
	/// FAVOURITE_SET_PAGE would fail this check until the bound is moved to the new last page.
	/// </summary>
	public static bool valid(int val) { return val >= 0 && val <= FAVOURITE_SET_PAGE; }
}
