/*
 * Describes one move or align direction: which neighbour direction to search, which coordinate
 * axis to move along (0, 1 or 2) and whether the move goes toward larger values. The six static
 * presets give each axis both directions.
 */
namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class MoveAlignProp
    {
        protected internal NearestObjectTypeEnum searchDir;
        protected internal int moveCoordIdx;
        /// <summary>
        /// When true, the moving object's leading face is its HighBound and the obstacle's facing
        /// side is its LowBound; when false, the two are swapped.
        /// </summary>
        protected internal bool positiveVal;

        protected internal MoveAlignProp(NearestObjectTypeEnum searchDir, int moveCoordIdx, bool positiveVal)
        {
            this.searchDir = searchDir;
            this.moveCoordIdx = moveCoordIdx;
            this.positiveVal = positiveVal;
        }

        /// <summary>
        /// ToCeiling moves along axis 1 toward larger values and searches with NEAREST_TOP.
        /// </summary>
        protected internal static MoveAlignProp ToCeiling = new MoveAlignProp(NearestObjectTypeEnum.NEAREST_TOP, 1, true);
        protected internal static MoveAlignProp ToFloor = new MoveAlignProp(NearestObjectTypeEnum.NEAREST_BOTTOM, 1, false);
        protected internal static MoveAlignProp ToLeft = new MoveAlignProp(NearestObjectTypeEnum.NEAREST_LEFT, 0, false);
        protected internal static MoveAlignProp ToRight = new MoveAlignProp(NearestObjectTypeEnum.NEAREST_RIGHT, 0, true);
        protected internal static MoveAlignProp ToBack = new MoveAlignProp(NearestObjectTypeEnum.NEAREST_FAR, 2, false);
        protected internal static MoveAlignProp ToFront = new MoveAlignProp(NearestObjectTypeEnum.NEAREST_NEAR, 2, true);
    }
}
