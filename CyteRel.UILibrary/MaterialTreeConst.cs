namespace CyteRel.UILibrary
{
    /// <summary>The four material trees of the material editor, in the order of its tree array.</summary>
    public enum INDEXES
    {
        REF_TREE_BOARD = 0,
        REF_TREE_PROFILE = 1,
        REF_TREE_SALON = 2,
        REF_TREE_FUR = 3,
    }

    /// <summary>Images of the material tree's image list: folder, opened folder, material, material not in the bank.</summary>
    public enum MAT_BOARD
    {
        INDEX_EMPTY = 0,
        INDEX_ADDITIONAL = 1,
        INDEX_MAIN = 2,
        INDEX_MAIN_IMPORT = 3,
    }

    /// <summary>
    /// Which fields the material editor enables: the material kinds are the indices of the bank's
    /// top nodes (board, veneer, edge, profile section, profile covering, assortment, accessory,
    /// salon); the two root folders follow.
    /// </summary>
    public enum MAT_CONTROL_EN
    {
        MATERIAL = 0,
        MATERIAL_VENEER = 1,
        MATERIAL_EDGE = 2,
        PROFILE_SECTION = 3,
        PROFILE_COVERING = 4,
        ASSORTMENT = 5,
        ACCESSORY_MAT = 6,
        SALON = 7,
        BOARD_FOLDER = 8,
        PROFILE_FOLDER = 9,
    }

    /// <summary>
    /// Levels of the material tree: no node (root, index -1), the root folder (level 0), the
    /// material kinds (level 1); folders and materials lie below.
    /// </summary>
    public enum MATLEVEL
    {
        LEVEL_ROOT = -1,
        LEVEL_FOLDER = 0,
        LEVEL_TYPE = 1,
    }

    /// <summary>Tab pages of the material editor.</summary>
    public enum TABLABELS
    {
        TAB_MAT = 0,
        TAB_SALON = 1,
        TAB_OP = 2,
        TAB_FAV = 3,
    }
}
