/*
 * Material kinds are plain int constants numbered 1 to 4, not an enum, so 0 is unassigned.
 */
using System.Windows.Forms;
using drarebex;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
    public class MaterialType
    {
        public const int MATERIAL_EDGE = 1;
        public const int MATERIAL_FACE = 2;
        public const int MATERIAL_BACK = 3;
        public const int MATERIAL_ORIG = 4;
    }
}
