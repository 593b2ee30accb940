/*
 * Defines four corner codes numbered 1 to 4; valid accepts exactly that inclusive range, so 0 or 5
 * fail.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class CornerPosXML
    {
        public const int LEFT_BOTTOM = 1;
        public const int LEFT_TOP = 2;
        public const int RIGHT_BOTTOM = 3;
        public const int RIGHT_TOP = 4;

        public static bool valid(int val)
        {
            return (val >= LEFT_BOTTOM) && (val <= RIGHT_TOP);
        }
    }
}
