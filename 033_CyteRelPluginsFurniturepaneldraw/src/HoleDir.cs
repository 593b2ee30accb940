/*
 * Defines integer hole-direction codes. Zero means unknown, and each other code is a distinct
 * power of two, so several directions, including through and angled, fit in one int under bitwise
 * OR.
 */
using CyteRel.Plugins.Furniture;
using drarebex.geom;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    public class HoleDir
    {
        public const int UNKNOWN_DIR = 0;
        public const int FACE_TO_BACK_DIR = 1;
        public const int BACK_TO_FACE_DIR = 2;
        public const int EDGE_DIR = 4;
        public const int PLANE_DIR = 8;
        public const int LEFT_DIR = 0x10;
        public const int RIGHT_DIR = 0x20;
        public const int TOP_DIR = 0x40;
        public const int BOTTOM_DIR = 0x80;
        public const int THROUGH_DIR = 0x100;  // Отверстие насквозь
        public const int ANGLE_DIR = 0x200;  // Отверстие под углом

    }// class HoleDir
}
