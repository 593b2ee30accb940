/*
 * Names the plane or view pairs used for dimensions. UNKNOWN sits at -1, below the values that
 * count up from zero.
 */
using Drawing = System.Drawing;
using CyteRel.Plugins;
using CyteRel.Plugins.ESKD.Properties;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.Dimensions
{
    public enum SizePlaneEnum
    {
        UNKNOWN = -1,
        Vertical = 0,
        LeftRight = 1, //Справо - Слева
        FrontBack = 2, //Спереди - Сзади
        TopBottomX = 3,  //Вид снизу
        FrontBackX = 4,
        TopBottomZ = 5,
        LeftRightZ = 6,
        LeftRightY = 7,
        FrontBackY = 8
    }
}
