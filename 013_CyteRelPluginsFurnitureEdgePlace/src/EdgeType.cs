/*
 * Edge kinds are plain int constants, not an enum, so nothing limits a variable holding them to
 * these values.
 */
using System.Windows.Forms;
using drarebex;
using CyteRel.Plugins.Furniture;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
    /// <summary>
    /// 边缘类型枚举
    /// </summary>
    public class EdgeType
    {
        /// <summary>
        /// This is static readonly, unlike the others, so it can't be a switch case label.
        /// </summary>
        public static readonly int BOARD = int.MaxValue;
        public const int EDGE_BOTTOM = 1;
        public const int EDGE_LEFT = 2;
        public const int EDGE_TOP = 3;
        public const int EDGE_RIGHT = 4;
        public const int EDGE_LEFT_BOTTOM = 5;
        public const int EDGE_LEFT_TOP = 6;
        public const int EDGE_RIGHT_TOP = 7;
        public const int EDGE_RIGHT_BOTTOM = 8;
        public const int EDGE_ALL = 9;
        public const int EDGE_HOLE = 10;
        public const int EDGE_FB = 11;
    }
}
