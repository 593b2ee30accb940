namespace fo
{
    /// <summary>
    /// Horizontal anchor of a form milling on its board: at a position from the left edge, at a
    /// gap from the right edge, or centred (no alignment). Left, Right and Center name the same
    /// anchors for the form milling controls and exports.
    /// </summary>
    public class SnapHorzEnum
    {
        public const int POSITION = 1;
        public const int RIGHT_ALIGNMENT = 2;
        public const int NO_ALIGNMENT = 3;

        public const int Left = POSITION;
        public const int Right = RIGHT_ALIGNMENT;
        public const int Center = NO_ALIGNMENT;

        public static bool valid(int val)
        {
            return val >= POSITION && val <= NO_ALIGNMENT;
        }
    }
}
