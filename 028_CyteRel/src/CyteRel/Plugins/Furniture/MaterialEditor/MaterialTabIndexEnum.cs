/*
 * Integer indices for four material-editor tab pages, 0 to 3, plus a range check.
 */
namespace CyteRel.Plugins.Furniture.MaterialEditor
{
    public class MaterialTabIndexEnum
    {
        public const int MATERIAL_SET_PAGE = 0;
        public const int ACC_MATERIAL_SET_PAGE = 1;
        public const int ACC_OPERATION_SET_PAGE = 2;
        public const int FAVOURITE_SET_PAGE = 3;

        /// <summary>
        /// Accepts only 0 through 3, so a new page must keep the constants contiguous between the
        /// first and last.
        /// </summary>
        public static bool valid(int val)
        {
            if (val < MATERIAL_SET_PAGE || val > FAVOURITE_SET_PAGE)
                return false;
            return true;
        }
    }
}
