/*
 * Defines three integer codes for how arranged objects are spaced, and checks a code against their
 * range.
 */
namespace CyteRel.Plugins.Furniture.ArrangeObjects {
    public class ArrangeQttyTypes {
        public const int setByDistance = 1;
        public const int setByQuontaty = 2;
        public const int setByStep = 3;

        public static bool valid(int value) {
            // Only the upper bound is tested, so zero and negative values also return true.
            if (value > ArrangeQttyTypes.setByStep)
                return false;
            return true;
        }

    }
}
