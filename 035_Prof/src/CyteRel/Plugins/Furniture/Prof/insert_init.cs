////---------------------------------
////---------------------------------

public interface IProfileConst
{
}

/// <summary>
/// Tree image indices; ProfileUtil.getImageIndex returns COLLAPSE_IMAGE, PATH_IMAGE or
/// SECTION_IMAGE from a node's type flags.
/// </summary>
public struct IProfileConst_Fields
{
    public static readonly int COLLAPSE_IMAGE = 0;
    public static readonly int EXPAND_IMAGE = 1;
    public static readonly int SECTION_IMAGE = 2;
    public static readonly int PATH_IMAGE = 3;
    public static readonly int COLLAPSE_MAIN_IMAGE = 4;
    public static readonly int EXPAND_MAIN_IMAGE = 5;


    /// <summary>
    /// Relative path with a backslash separator and no extension.
    /// </summary>
    public static readonly string PROFILE_FILE_NAME = "material\\Profile";
}

namespace CyteRel.Plugins.Furniture.Prof
{
    /// <summary>
    /// Passed to InsertProfile.initInsertProfile; bProfile opens the dialog in InsertNew.
    /// </summary>
    public enum InsertProfileDialogMode
    {
        InsertNew = 0,
        Edit = 1,
        InBox = 2,
    }

    internal enum SectionMode
    {
        SECTION_MODE = 1,
        ASSORTMENT_MODE = 2,
    }
}
