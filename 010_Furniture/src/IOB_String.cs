/// <summary>
/// Gives each string key a distinct integer identifier, numbered consecutively from 1 by one shared
/// counter as the static fields initialize in declaration order. Most keys are public; the last
/// four are visible only within the assembly or to derived classes.
/// </summary>
public class IOB_String
{
    /// <summary>
    /// This must stay above the ID fields, because static initializers run in textual order and a
    /// counter declared below them would still read 0. Once every field has initialized, it holds
    /// 40, one past the last identifier.
    /// </summary>
    private static int CUR_ID = 1;

    /// <summary>
    /// This gets 1 and ID_BOARDMAT gets 2. Inserting or reordering a field renumbers every field
    /// after it.
    /// </summary>
    public static readonly int ID_ROOTNAME = CUR_ID++;
    public static readonly int ID_BOARDMAT = CUR_ID++;
    public static readonly int ID_PLANEMAT = CUR_ID++;
    public static readonly int ID_EDGEMAT = CUR_ID++;
    public static readonly int ID_ACCESSORYMAT = CUR_ID++;
    public static readonly int ID_CORE = CUR_ID++;
    public static readonly int ID_FACE = CUR_ID++;
    public static readonly int ID_BACK = CUR_ID++;
    public static readonly int ID_EDGE = CUR_ID++;
    public static readonly int ID_PROF = CUR_ID++;
    public static readonly int ID_WAIT = CUR_ID++;
    public static readonly int ID_MSG = CUR_ID++;
    public static readonly int ID_ERR = CUR_ID++;
    public static readonly int ID_APPLY = CUR_ID++;
    public static readonly int ID_EXIT = CUR_ID++;
    public static readonly int ID_OK = CUR_ID++;
    public static readonly int ID_CANCEL = CUR_ID++;
    public static readonly int ID_CAP = CUR_ID++;
    public static readonly int ID_WRONGT = CUR_ID++;
    public static readonly int ID_NOMAT = CUR_ID++;
    public static readonly int ID_OLDMAT = CUR_ID++;
    public static readonly int ID_NEWMAT = CUR_ID++;
    public static readonly int ID_NOBOARDS1 = CUR_ID++;
    public static readonly int ID_NOBOARDS2 = CUR_ID++;
    public static readonly int ID_NOBOARDS3 = CUR_ID++;
    public static readonly int ID_ALL_BOARDS = CUR_ID++;
    public static readonly int ID_VIS_BOARDS = CUR_ID++;
    public static readonly int ID_SEL_BOARDS = CUR_ID++;
    public static readonly int ID_BOARDS_CAP = CUR_ID++;
    public static readonly int ID_CAP_MAT = CUR_ID++;
    public static readonly int ID_CAP_ERR = CUR_ID++;
    public static readonly int ID_PROCEED = CUR_ID++;
    public static readonly int ID_NAME = CUR_ID++;
    public static readonly int ID_CODE = CUR_ID++;
    public static readonly int ID_REFRESHGEOM = CUR_ID++;
    protected internal static readonly int ID_PROFILE_COVER_MAT = CUR_ID++;
    protected internal static readonly int ID_ASSORTMENT = CUR_ID++;
    protected internal static readonly int ID_ASNT = CUR_ID++;
    /// <summary>
    /// Receives 39, the highest identifier assigned.
    /// </summary>
    protected internal static readonly int ID_PCOV = CUR_ID++;
}
