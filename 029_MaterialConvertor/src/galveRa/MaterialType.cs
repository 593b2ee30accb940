namespace galveRa
{
    /// <summary>
    /// Kinds of material; the first five follow the bins of the material tree (MatConst).
    /// </summary>
    public class MaterialType
    {
        public const int BOARD = 0;
        public const int PLANE = 1;
        public const int EDGE = 2;
        public const int ASSORTMENT = 3;
        public const int ACCESSORY = 4;
        public const int CROSSBAR = 5;
        public const int MATERIAL = 6;
        public const int USER = 7;

        /// <summary>
        /// Accepts the kinds 0 to 7 and -1 for all kinds.
        /// </summary>
        public static bool valid(int val)
        {
            return (val >= BOARD && val <= USER) || val == -1;
        }
    }

    /// <summary>
    /// Bins of the material tree that old materials are imported into.
    /// </summary>
    public enum MaterialBins
    {
        IND_CORE_MAT = MatConst.MAT_BOARD_INDEX,
        IND_FE_MAT = MatConst.MAT_PLANE_INDEX,
        IND_EDGE_MAT = MatConst.MAT_EDGE_INDEX
    }
}
