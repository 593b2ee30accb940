namespace drarebex.sydevia.shelving
{
    /// <summary>
    /// Width indexes of an insular line section (m_w, into ShelvingConst.W): 750, 970 and 1250 mm.
    /// </summary>
    public enum LineShelvingWidth { FAR_MIN = 0, FAR_MIDDLE = 1, FAR_MAX = 2 }

    /// <summary>
    /// Tag of a hexagon section's own field in its saved data, after the tags of the base section (up to 61,
    /// 300, 10000 and up) and of the insular line section (62 to 110).
    /// </summary>
    public enum insuHexagonSectValues { hexagon = 111 }

    /// <summary>
    /// Tag of the section number in a shelf's saved data (the first field, as SimpleShelf writes it).
    /// </summary>
    public enum shelvingFiltersValues { SimpleShelf = 1 }
}
