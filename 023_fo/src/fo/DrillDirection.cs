namespace fo
{
    /// <summary>
    /// Drilling-direction bits of a hole, as 005's DXF export reads them from 033's
    /// <c>Hole.HoleDirection</c> (written from that caller; the class was not in the tree). A face hole
    /// drilled from face to back carries 1 (033's HoleDir.FACE_TO_BACK_DIR, Hole's PLANE_FORWARD): its depth
    /// runs toward lower Z. <see cref="NOT_DRILLED"/> is the bit the hole directions leave free
    /// (0x400, past 033's HoleDir bits): no hole carries it.
    /// </summary>
    public class DrillDirection
    {
        public const int VERTICAL_BACKWARD = 1;
        public const int NOT_DRILLED = 0x400;
    }
}
