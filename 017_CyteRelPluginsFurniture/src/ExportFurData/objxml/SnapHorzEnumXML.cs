/*
 * Maps an fo.SnapHorzEnum value (Left, Right or Center) to its export word from
 * SnapHorzEnWordsXML.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public class SnapHorzEnumXML
    {
        public static string getTypeString(int val)
        {
            switch (val)
            {
                case fo.SnapHorzEnum.Left:
                    return SnapHorzEnWordsXML.Left;
                case fo.SnapHorzEnum.Right:
                    return SnapHorzEnWordsXML.Right;
                case fo.SnapHorzEnum.Center:
                    return SnapHorzEnWordsXML.Center;
                default:
                    // Any other value throws InvalidEnumArgumentException naming the parameter and
                    // the value.
                    throw new System.ComponentModel.InvalidEnumArgumentException("val", val, typeof(fo.SnapHorzEnum));
            }
        }
    }
}
