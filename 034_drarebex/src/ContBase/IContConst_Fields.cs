/*
 * Holds the integer tag codes, kind flags and numeric tolerances that the contour code shares.
 * Each tag family has its own block of ten thousands: arcs from 10000, polylines from 20000, paths
 * from 30000 and contours from 40000. The path and contour kinds and the primitive flags are small
 * integers, and two angular and deviation values are kept alongside them.
 */
using System;



namespace ContBase {
    /// <summary>
    ///Константы, используемые в контурах
    /// </summary>

    public struct IContConst_Fields {
        public const double _sin5 = 0.08715574274765818;

        /// <summary>
        /// The base value of each block is the family tag, and the numbers that follow it name that
        /// family's fields.
        /// </summary>
        public const int ARC_TAG = 10000;

        public const int ARC_TAG_TYPE = 10001;
        public const int ARC_TAG_CENTER = 10002;
        public const int ARC_TAG_X_AXIS = 10003;
        public const int ARC_TAG_Y_AXIS = 10004;
        public const int ARC_TAG_RAD_A = 10005;
        public const int ARC_TAG_RAD_B = 10006;
        public const int ARC_TAG_START_ANG = 10007;
        public const int ARC_TAG_END_ANG = 10008;
        public const int ARC_TAG_ANGLE_DELTA = 10009;

        public const int PLINE_TAG = 20000;
        public const int PLINE_TAG_TYPE = 20001;
        public const int PLINE_TAG_LEN = 20002;

        public const int CONTPATH_TAG = 30000;
        public const int CONTPATH_TAG_TYPE = 30001;
        public const int CONTPATH_TAG_COMPLETE = 30002;
        public const int CONTPATH_TAG_ITEM_COUNT = 30003; // количество примитивов в пути...
        public const int CONTPATH_TAG_BEG_FIRST = 30004; // признак соблюдения договоренности  о первоначальной точке (x0,y0)

        public const int CONTOUR_TAG = 40000;


        // ***** contour & path
        public const int PATH = 1;
        /// <summary>
        /// Each kind value except MAINFOLDER is a distinct power of two, so several kinds can be
        /// combined with OR and tested with AND.
        /// </summary>
        public const int CONTOUR = 2;
        public const int OUTER = 4;
        public const int INNER = 8;
        public const int FOLDER = 16;
        /// <summary>
        /// This is static readonly, not const, so it cannot be used in switch case labels. Its
        /// value 48 also sets bit 16, the FOLDER bit.
        /// </summary>
        public static readonly int MAINFOLDER = 48;
        public const int MILLING_CONT = 64; // квант фрезерования
        // ***** Примитив
        public const int CIRCLE = 1;
        public const int COMPLETE = 2;
        /// <summary>
        /// This is 0.1 degree in radians, about 0.001745.
        /// </summary>
        public static readonly double stepAngle = 0.1 * Math.PI / 180;
        public static readonly double arcDeviation = 0.5; // отклонение для дуги (условная точность)
    }
}
