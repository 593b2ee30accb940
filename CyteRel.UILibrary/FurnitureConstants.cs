namespace CyteRel.UILibrary
{
    /// <summary>Codes the furniture objects keep: board placement, grain, face materials, hole directions.</summary>
    public class FurnitureConstants
    {
        // Placement of a board: frontal, horizontal, vertical.
        public const int ID_AS_FRONT = 0;
        public const int ID_AS_TOP = 1;
        public const int ID_AS_LF = 2;

        // Grain: along, across, none.
        public const int ID_TEXT_ALONG = 0;
        public const int ID_TEXT_ACROSS = 1;
        public const int ID_TEXT_NO = 2;

        // Material type of a board's face and back covering (0 is the board material itself).
        public const int ID_MATERIAL_PLATE = 1;
        public const int ID_MATERIAL_BACK = 2;

        // Hole direction flags as a hole keeps them: drilled from the face towards the back (down
        // the thickness axis), from the back towards the face (up), into an edge.
        public const int HOLE_FROM_TO = 1;
        public const int HOLE_FROM_FRONT = 2;
        public const int HOLE_FROM_EDGE = 4;
    }
}
