/*
 * Fixed dimensions for the shelving geometry, grouped by part: holders, bread parts, shelves,
 * fences, supports, free heights, section lengths, lamps, baskets, price holders and the snake
 * variant.
 */
namespace drarebex.sydevia.shelving
{
    public class GeomConst
    {
        public const int HOLDER_T = 2;
        /// <summary>
        /// Holders come in two heights: sizes 300 and 400 share 83, and sizes 500 and 600 share
        /// 126.
        /// </summary>
        public const int HOLDER300_H = 83;
        public const int HOLDER400_H = 83;
        public const int HOLDER500_H = 126;
        public const int HOLDER600_H = 126;

        public const int BREAD_TRAY_H = 213;
        public const int BREAD_SHELF_H = 307;
        public const int BREAD_STORE_H = 408;

        public const int SHELF_T = 2;
        public const int SHELF_Z_POS = 5;
        public const int SHELF_SLOT_SIZE = 5;

        /// <summary>
        /// Internal shelf lengths along X. The matching SEC_*_LEN_C values below add 5, equal to
        /// SHELF_SLOT_SIZE; for example, 750 + 5 = 755.
        /// </summary>
        public const int SHELF750_X_INT = 750;
        public const int SHELF970_X_INT = 970;
        public const int SHELF1250_X_INT = 1250;
        public const int SHELF300_Z_SIZE = 300;
        public const int SHELF400_Z_SIZE = 400;
        public const int SHELF500_Z_SIZE = 500;
        public const int SHELF600_Z_SIZE = 600;
        public const int SHELF750_Z_SIZE = 750;

        public const double FENCE_FRONT_H = 59.85;
        public const double FENCE_SIDE_H = 51.855;
        public const double FENCE_SIDE_DELTA = 4.5; //full size 56.355

        public const int FIRST_SHELF_Y = 179;

        public const double SUPPORT_Y_POS = 39.5;

        public const int SUPPORT_A = 30;
        public const int SUPPORT_B = 60;

        public const int FRIEZE_Y_SIZE = 200;
        public const int HORZ_SUPPORT300_Z_SIZE = 300;
        public const int HORZ_SUPPORT400_Z_SIZE = 400;
        public const int HORZ_SUPPORT500_Z_SIZE = 500;
        public const int HORZ_SUPPORT600_Z_SIZE = 600;
        public const int HORZ_SUPPORT750_Z_SIZE = 750;

        /// <summary>
        /// Each free height lies below its nominal height by an amount that shrinks as the height
        /// grows: 200 at 1250, 180 at 1650 and 130 at 2650.
        /// </summary>
        public const double FREE_Y_1250 = 1050;
        public const double FREE_Y_1450 = 1260;
        public const double FREE_Y_1650 = 1470;
        public const double FREE_Y_1850 = 1680;
        public const double FREE_Y_2250 = 2100;
        public const double FREE_Y_2450 = 2310;
        public const double FREE_Y_2650 = 2520;

        public const int SEC_750_LEN_C = 755;
        public const int SEC_970_LEN_C = 975;
        public const int SEC_1250_LEN_C = 1255;

        /// <summary>
        /// Support length against the nominal height: 1250 gives 1189.5, which is 60.5 short, and
        /// 2450 is 0.5 short. 2650 is 9.5 longer.
        /// </summary>
        public const double VERT_SUPPORT1250_SIZE = 1189.5;
        public const double VERT_SUPPORT1450_SIZE = 1399.5;
        public const double VERT_SUPPORT1650_SIZE = 1609.5;
        public const double VERT_SUPPORT1850_SIZE = 1819.5;
        public const double VERT_SUPPORT2250_SIZE = 2239.5;
        public const double VERT_SUPPORT2450_SIZE = 2449.5;
        public const double VERT_SUPPORT2650_SIZE = 2659.5;

        public const double MIRR_LAMP_DELTA = 62.5;

        public const double SIMPLE_LAMP_DELTA_Z = 159.2491;
        public const double SIMPLE_LAMP_DELTA_Y = 20.9948;

        public const int DEEP_BASKET_H = 285;
        public const int BASKET_H = 92;

        /// <summary>
        /// Each value is the basket size plus 17.
        /// </summary>
        public const int BASKET_400_PRICEHOLDER_Z = 417;
        public const int BASKET_500_PRICEHOLDER_Z = 517;

        public const double DEEP_BASKET_PRICEHOLDER_Y = -162.7496;
        public const double BASKET_PRICEHOLDER_Y = -14.5516;

        public const double HEX_PH_SIDE_DELTA = -10.497;

        /// <summary>
        /// Side lengths grow by about 41.421 for every 100 step, for example 190.657 - 149.236. At
        /// each size, P1Z is 26.5 more than the length and P2X is 6.5 more; for size 600 that gives
        /// 300.0 and 280.0 against 273.5.
        /// </summary>
        public const double HEX_PH_SIDE_LEN_300 = 149.236;
        public const double HEX_PH_SIDE_LEN_400 = 190.657;
        public const double HEX_PH_SIDE_LEN_500 = 232.079;
        public const double HEX_PH_SIDE_LEN_600 = 273.5;

        public const double HEX_PH_SIDE_P1Z_300 = 175.737;
        public const double HEX_PH_SIDE_P1Z_400 = 217.158;
        public const double HEX_PH_SIDE_P1Z_500 = 258.579;
        public const double HEX_PH_SIDE_P1Z_600 = 300.0;

        public const double HEX_PH_SIDE_P2X_300 = 155.735;
        public const double HEX_PH_SIDE_P2X_400 = 197.157;
        public const double HEX_PH_SIDE_P2X_500 = 238.578;
        public const double HEX_PH_SIDE_P2X_600 = 280.0;

        public const double SNAKE_BASKET_W = 617.5;
        public const double SNAKE_BASKET_BIG_W = 605.0;

        /// <summary>
        /// Both snake deltas lie 126 below their heights of 1990 and 2280.
        /// </summary>
        public const int SNAKE_TOP_DELTA_1990 = 1864;
        public const int SNAKE_TOP_DELTA_2280 = 2154;

    }
}
