/*
 * Holds the integer start-position codes 3 to 7, with a check that rejects only values above 7.
 */
namespace CyteRel.Plugins.Furniture
{
    namespace ArrangeObjects
    {
        public class InsertShelfStart
        {
            public const int startFromTop = 3;
            public const int startFromBottom = 4;
            public const int startFromMiddle = 5;
            public const int startFromTopOffset = 6;
            public const int startFromBottomOffset = 7;


            /// <summary>
            /// Any value up to 7 passes, including numbers below 3 and negatives.
            /// </summary>
            public static bool valid(int value)
            {
                if (value > 7) return false;
                return true;
            }
        }
    }
}
