namespace fo
{
    /// <summary>
    /// Tags of the fields of a form milling record (FormMilling.readFormMilling and
    /// writeFormMilling); END_OF_DATA closes the record.
    /// </summary>
    public class DataTypeEnum
    {
        public const int END_OF_DATA = -1;
        public const int VERSION = 1;
        public const int TREE_PATH = 2;
        public const int PATH = 3;
        public const int EDGE = 4;
        public const int POS_X = 5;
        public const int POS_Y = 6;
        public const int LOW_POINT = 7;
        public const int HIGH_POINT = 8;
        public const int SNAP_HORZ = 9;
        public const int SNAP_VERT = 10;
        public const int NAME = 11;
        public const int BOARD_SIDE = 12;
        public const int MATERIAL_TYPE = 13;
        public const int TEXTURE_ANGLE = 14;
        public const int MATERIAL = 15;
        public const int NEXT = 16;
    }
}
