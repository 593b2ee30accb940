/*
 * Keeps the furniture placer's settings in static fields and converts the measure-unit code into a
 * scale factor and a digit count. fromRegistry copies every field from the shared
 * PlacerSettings.Default instance and then validates it. toRegistry writes the fields back to that
 * same instance and calls Save. Divisor and PrecissionDigit read MES_UNITS on every access, so
 * they change as soon as MES_UNITS changes.
 */
namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class CPlacerReg
    {
        /// <summary>
        /// Maps MES_UNITS to a factor: 0 gives 1, 1 gives 10 and 2 gives 1000. Any other value
        /// throws. validateData only corrects values loaded by fromRegistry, so an out-of-range
        /// value assigned directly to MES_UNITS will still make this getter throw.
        /// </summary>
        public static double Divisor
        {
            get
            {
                switch (MES_UNITS)
                {
                case 0: return 1;
                case 1: return 10;
                case 2: return 1000;
                default: throw new System.ApplicationException("Check measure units");
                }
            }
        }

        /// <summary>
        /// Follows the same unit codes as Divisor: 0 gives 0, 1 gives 1 and 2 gives 3. For example,
        /// unit 2 pairs a factor of 1000 with 3 digits, and codes outside 0 to 2 throw.
        /// </summary>
        public static int PrecissionDigit
        {
            get
            {
                switch (MES_UNITS)
                {
                case 0: return 0;
                case 1: return 1;
                case 2: return 3;
                default: throw new System.ApplicationException("Check measure units");
                }
            }
        }

        /// <summary>
        /// Replaces loaded values that the enum valid checks reject. MES_UNITS falls back to 0 and
        /// PLACE_TYPE falls back to 7, which differs from the field initializer of 1.
        /// </summary>
        private static void validateData()
        {
            if (!PlacerMeasureUnitsEnum.valid(MES_UNITS)) MES_UNITS = 0;
            if (!PlacingTypeEnum.valid(PLACE_TYPE)) PLACE_TYPE = 7;
        }

        /// <summary>
        /// Copies the stored values and then validates them. Running validation last means a bad
        /// stored unit code is reset before Divisor or PrecissionDigit can throw on it.
        /// </summary>
        protected internal static void fromRegistry()
        {
            PlacerSettings settings = PlacerSettings.Default;

            SEL_WND_X = settings.SEL_WND_X;
            SEL_WND_Y = settings.SEL_WND_Y;
            SEL_WND_W = settings.SEL_WND_W;
            SEL_WND_H = settings.SEL_WND_H;
            SNAP_TYPE = settings.SNAP_TYPE;
            PLACE_TYPE = settings.PLACE_TYPE;
            ROTATE_IDX = settings.ROTATE_IDX;

            BASE_BY_WALL = settings.BASE_BY_WALL;
            SNAP_LEVEL = settings.SNAP_LEVEL;
            INSERT_LEVEL = settings.INSERT_LEVEL;
            INSERT_TYPE = settings.INSERT_TYPE;
            MES_UNITS = settings.MES_UNITS;

            validateData();
        }

        /// <summary>
        /// MES_UNITS is not among the fields written here, so a unit value changed in memory is not
        /// persisted by this call.
        /// </summary>
        protected internal static void toRegistry()
        {
            PlacerSettings settings = PlacerSettings.Default;

            settings.SEL_WND_X = SEL_WND_X;
            settings.SEL_WND_Y = SEL_WND_Y;
            settings.SEL_WND_W = SEL_WND_W;
            settings.SEL_WND_H = SEL_WND_H;

            settings.SNAP_TYPE = SNAP_TYPE;
            settings.PLACE_TYPE = PLACE_TYPE;
            settings.ROTATE_IDX = ROTATE_IDX;
            settings.INSERT_LEVEL = INSERT_LEVEL;
            settings.INSERT_TYPE = INSERT_TYPE;

            settings.BASE_BY_WALL = BASE_BY_WALL;
            settings.SNAP_LEVEL = SNAP_LEVEL;

            settings.Save();
        }

        /// <summary>
        /// These initial values stay in use until fromRegistry overwrites them from the stored
        /// settings.
        /// </summary>
        protected internal static int SEL_WND_X = -1;
        protected internal static int SEL_WND_Y = -1;
        protected internal static int SEL_WND_W = -1;
        protected internal static int SEL_WND_H = -1;
        protected internal static int SNAP_TYPE = -1;
        protected internal static int ROTATE_IDX = -1;
        protected internal static bool BASE_BY_WALL = false;
        protected internal static double SNAP_LEVEL = 0;
        protected internal static int PLACE_TYPE = 1;
        protected internal static int MES_UNITS = 0;
        protected internal static int INSERT_LEVEL = 0;
        protected internal static int INSERT_TYPE = 0;
    }
}
