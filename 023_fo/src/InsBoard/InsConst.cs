/*
 * Holds integer code constants in separate groups: board test results, selection results, insert
 * orientation, parallel kind, direction and insert or edit mode codes. Values repeat across
 * groups, so a code only has meaning when you know which group it belongs to.
 */
namespace InsBoard
{
    public class InsConst
    {
        /// <summary>
        /// Board test results: zero means success, and each failure has its own negative value.
        /// </summary>
        public const int NO_SEL_BOARD = -1;
        public const int BOARD_NOT_PARALLEL = -2;
        public const int BOARD_NOT_CROSS = -3;
        public const int OK_TEST_BOARD = 0;
        /// <summary>
        /// Selection results reuse -1 and -2 from the test codes above, so a bare int can't tell
        /// which group it came from.
        /// </summary>
        public const int NO_BOARD_SELECTED = -1;
        public const int THIS_BOARD_EXIST = -2;
        public const int OK_SELECTED = 0;
        public const int HORIZ_INSERT = 1;
        public const int VERT_INSERT = 2;
        public const int X_X_PARALLEL = 1;
        public const int X_Y_PARALLEL = 2;
        
        /// <summary>
        /// These are plain values 1 to 3, not bit flags like the direction constants in
        /// fo.Direction, so they can't be combined into one value.
        /// </summary>
        public const int RIGHT_DIRECTION = 1;
        public const int LEFT_DIRECTION = 2;
        public const int NONE_DIRECTION = 3;

        /// <summary>
        /// Mode codes run from -1 for cancel up to 15 with no gaps, so the next free value is 16.
        /// </summary>
        public const int InsertCansel = -1;
        public const int InsertExistingBoard = 0;
        public const int InsertObjectFree = 1;
        public const int InsertSingleBoard = 2;
        public const int InsertTwoBoards = 3;
        public const int InsertGabarite = 4;
        public const int InsertByPlace = 5;
        public const int InsertNewContour = 6;
        public const int InsertByRule = 7;
        public const int InsertEditEdge = 8;
        public const int ExportContourToDraw = 9;
        public const int EditEdgeContour = 10;
        public const int EditStraightSawcutSection = 11;
        public const int EditGrooveSection = 12;
        public const int EditEdgeParam = 13;
        public const int MillingCont = 14;
        public const int SelectBoard = 15;
    }
}
