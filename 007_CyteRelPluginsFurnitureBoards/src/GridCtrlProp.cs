/*
 * Static integer flags, each a distinct single bit from 0x01 to 0x40, so several can be combined
 * with bitwise OR and tested with AND.
 */
using Controls;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CyteRel.Plugins.Furniture.Boards
{
    public class GridCtrlProp
    {
        public GridCtrlProp ()
        {}

        public static int EDIT        = 0x01;
        public static int COMBOBOX    = 0x02;
        public static int STRING      = 0x04;
        public static int NUMBER      = 0x08;
        public static int POSITIVE_NUMBER = 0x10;
        public static int ZERO_NUMBER = 0x20;
        public static int READ_ONLY   = 0x40;
    }
}
