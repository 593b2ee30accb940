/*
 * Holds the first three row tables of Rivet1Data, one float row per rivet size, wrapped into
 * ButtonHeadRivet, CountersunkHeadRivet and RoundTopCountersunkHeadRivet objects. The row arrays
 * are static and the wrapper arrays are instance fields, so every row exists before any Rivet1Data
 * is built, and each new Rivet1Data builds its own wrapper objects. Each wrapper constructor
 * copies its row into fields by position and works out its length list from the last two columns.
 * A row's column count and order must therefore match the class it is passed to. In each table the
 * rows run in ascending order of the first column.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    public partial class Rivet1Data
    {

        /// <summary>
        /// Twenty-two ButtonHeadRivet rows, indexed 0 to 21 in the order listed. Each element is
        /// built when a Rivet1Data is constructed, so a row with fewer than six columns would throw
        /// IndexOutOfRangeException from the constructor rather than at first use.
        /// </summary>
        internal ButtonHeadRivet[] r10299 = {
            new ButtonHeadRivet(r10299_00),     // r10299_00
            new ButtonHeadRivet(r10299_01),     // r10299_01
            new ButtonHeadRivet(r10299_02),     // r10299_02
            new ButtonHeadRivet(r10299_03),     // r10299_03
            new ButtonHeadRivet(r10299_04),     // r10299_04
            new ButtonHeadRivet(r10299_05),     // r10299_05
            new ButtonHeadRivet(r10299_06),     // r10299_06
            new ButtonHeadRivet(r10299_07),     // r10299_07
            new ButtonHeadRivet(r10299_08),     // r10299_08
            new ButtonHeadRivet(r10299_09),     // r10299_09
            new ButtonHeadRivet(r10299_10),     // r10299_10
            new ButtonHeadRivet(r10299_11),     // r10299_11
            new ButtonHeadRivet(r10299_12),     // r10299_12
            new ButtonHeadRivet(r10299_13),     // r10299_13
            new ButtonHeadRivet(r10299_14),     // r10299_14
            new ButtonHeadRivet(r10299_15),     // r10299_15
            new ButtonHeadRivet(r10299_16),     // r10299_16
            new ButtonHeadRivet(r10299_17),     // r10299_17
            new ButtonHeadRivet(r10299_18),     // r10299_18
            new ButtonHeadRivet(r10299_19),     // r10299_19
            new ButtonHeadRivet(r10299_20),     // r10299_20
            new ButtonHeadRivet(r10299_21),     // r10299_21
        };

        /// <summary>
        /// Nineteen CountersunkHeadRivet rows built from the six-column r10300 arrays below. Column
        /// 3 of each row lands in alfa, so that column is not part of the length range.
        /// </summary>
        internal CountersunkHeadRivet[] r10300 = {
            new CountersunkHeadRivet(r10300_00),     // 10300_00
            new CountersunkHeadRivet(r10300_01),     // 10300_01
            new CountersunkHeadRivet(r10300_02),     // 10300_02
            new CountersunkHeadRivet(r10300_03),     // 10300_03
            new CountersunkHeadRivet(r10300_04),     // 10300_04
            new CountersunkHeadRivet(r10300_05),     // 10300_05
            new CountersunkHeadRivet(r10300_06),     // 10300_06
            new CountersunkHeadRivet(r10300_07),     // 10300_07
            new CountersunkHeadRivet(r10300_08),     // 10300_08
            new CountersunkHeadRivet(r10300_09),     // 10300_09
            new CountersunkHeadRivet(r10300_10),     // 10300_10
            new CountersunkHeadRivet(r10300_11),     // 10300_11
            new CountersunkHeadRivet(r10300_12),     // 10300_12
            new CountersunkHeadRivet(r10300_13),     // 10300_13
            new CountersunkHeadRivet(r10300_14),     // 10300_14
            new CountersunkHeadRivet(r10300_15),     // 10300_15
            new CountersunkHeadRivet(r10300_16),     // 10300_16
            new CountersunkHeadRivet(r10300_17),     // 10300_17
            new CountersunkHeadRivet(r10300_18),     // 10300_18
        };
        /// <summary>
        /// Fourteen RoundTopCountersunkHeadRivet rows. This class reads eight columns, so only the
        /// eight-column r10301 arrays fit here; a six-column row would throw when the array is
        /// built.
        /// </summary>
        internal RoundTopCountersunkHeadRivet[] r10301 = {
            new RoundTopCountersunkHeadRivet(r10301_00),     // r10301_00
            new RoundTopCountersunkHeadRivet(r10301_01),     // r10301_01
            new RoundTopCountersunkHeadRivet(r10301_02),     // r10301_02
            new RoundTopCountersunkHeadRivet(r10301_03),     // r10301_03
            new RoundTopCountersunkHeadRivet(r10301_04),     // r10301_04
            new RoundTopCountersunkHeadRivet(r10301_05),     // r10301_05
            new RoundTopCountersunkHeadRivet(r10301_06),     // r10301_06
            new RoundTopCountersunkHeadRivet(r10301_07),     // r10301_07
            new RoundTopCountersunkHeadRivet(r10301_08),     // r10301_08
            new RoundTopCountersunkHeadRivet(r10301_09),     // r10301_09
            new RoundTopCountersunkHeadRivet(r10301_10),     // r10301_10
            new RoundTopCountersunkHeadRivet(r10301_11),     // r10301_11
            new RoundTopCountersunkHeadRivet(r10301_12),     // r10301_12
            new RoundTopCountersunkHeadRivet(r10301_13),     // r10301_13
        };

        // 10299
        private static float[] r10299_00 = { 1, 1.8f, 0.6f, 1, 2, 8 };
        /// <summary>
        /// ButtonHeadRivet reads columns as d, d1, h, r, lmin, lmax. For this row d is 1.2, d1 is
        /// 2.1, h is 0.7 and r is 1.2. lmin 2 and lmax 10 give l = 2, 3, 4, 5, 6, 7, 8, 9, 10,
        /// which is nine ladder entries.
        /// </summary>
        private static float[] r10299_01 = { 1.2f, 2.1f, 0.7f, 1.2f, 2, 10 };

        private static float[] r10299_02 = { 1.4f, 2.5f, 0.8f, 1.4f, 3, 12 };
        private static float[] r10299_03 = { 1.6f, 2.9f, 1, 1.6f, 3, 12 };
        private static float[] r10299_04 = { 2, 3.5f, 1.2f, 1.9f, 3, 16 };
        private static float[] r10299_05 = { 2.5f, 4.4f, 1.5f, 2.4f, 3, 20 };
        /// <summary>
        /// With lmin 4 and lmax 40, the ladder walk starts at its third entry and stops after 40.
        /// That gives 22 lengths: 4 through 10 in steps of one, then 12 through 40 in steps of two.
        /// </summary>
        private static float[] r10299_06 = { 3, 5.3f, 1.8f, 2.9f, 4, 40 };
        private static float[] r10299_07 = { 3.5f, 6.3f, 2.1f, 3.4f, 5, 40 };
        private static float[] r10299_08 = { 4, 7.1f, 2.4f, 3.8f, 5, 50 };
        private static float[] r10299_09 = { 5, 8.8f, 3, 4.7f, 7, 60 };
        private static float[] r10299_10 = { 6, 11, 3.6f, 6, 7, 60 };
        private static float[] r10299_11 = { 8, 14, 4.8f, 7.5f, 7, 70 };
        private static float[] r10299_12 = { 10, 16, 6, 8.3f, 14, 100 };
        private static float[] r10299_13 = { 12, 19, 7.2f, 9.8f, 18, 110 };
        private static float[] r10299_14 = { 14, 22, 8.4f, 11.4f, 20, 140 };
        private static float[] r10299_15 = { 16, 25, 9.5f, 13, 20, 140 };
        private static float[] r10299_16 = { 18, 27, 11, 13.8f, 28, 140 };
        private static float[] r10299_17 = { 20, 30, 12, 15.4f, 34, 160 };
        private static float[] r10299_18 = { 22, 35, 13, 18.3f, 28, 180 };
        private static float[] r10299_19 = { 24, 37, 16, 18.7f, 40, 180 };
        private static float[] r10299_20 = { 30, 45, 20, 22.7f, 55, 180 };
        private static float[] r10299_21 = { 36, 55, 24, 27.8f, 55, 180 };

        // 10300
        private static float[] r10300_00 = { 1, 1.9f, 0.5f, 90, 2, 8 };
        /// <summary>
        /// CountersunkHeadRivet reads d, d1, h, alfa, lmin, lmax. Here alfa is 90, and lmin 3 with
        /// lmax 10 yields eight lengths, 3 through 10.
        /// </summary>
        private static float[] r10300_01 = { 1.2f, 2.3f, 0.6f, 90, 3, 10 };

        private static float[] r10300_02 = { 1.4f, 2.7f, 0.7f, 90, 3, 12 };
        private static float[] r10300_03 = { 1.6f, 2.9f, 0.7f, 90, 3, 12 };
        private static float[] r10300_04 = { 2, 3.9f, 1, 90, 3, 16 };
        private static float[] r10300_05 = { 2.5f, 4.5f, 1.1f, 90, 4, 20 };
        private static float[] r10300_06 = { 3, 5.2f, 1.2f, 90, 4, 40 };
        private static float[] r10300_07 = { 4, 7, 1.6f, 90, 5, 50 };
        private static float[] r10300_08 = { 5, 8.8f, 2, 90, 8, 60 };
        private static float[] r10300_09 = { 6, 10.3f, 2.4f, 90, 8, 60 };
        private static float[] r10300_10 = { 8, 13.9f, 3.2f, 90, 8, 60 };
        /// <summary>
        /// From this row on, the alfa column drops from 90 to 75, and later to 60 and 45. lmin 16
        /// and lmax 75 select 24 ladder entries, 16 through 75.
        /// </summary>
        private static float[] r10300_11 = { 10, 17, 4.8f, 75, 16, 75 };
        private static float[] r10300_12 = { 12, 20, 5.6f, 75, 18, 85 };
        private static float[] r10300_13 = { 14, 24, 6.8f, 75, 22, 100 };
        private static float[] r10300_14 = { 16, 24, 7.2f, 60, 24, 100 };
        private static float[] r10300_15 = { 20, 30, 9, 60, 38, 150 };
        private static float[] r10300_16 = { 24, 36, 11, 60, 40, 180 };
        private static float[] r10300_17 = { 30, 41, 14, 45, 52, 180 };
        private static float[] r10300_18 = { 36, 49, 16, 45, 60, 180 };


        // 10301
        private static float[] r10301_00 = { 2, 6, 1.2f, 0.5f, 120, 9.3f, 3, 16 };
        /// <summary>
        /// RoundTopCountersunkHeadRivet reads d, d1, h, h1, alfa, r, lmin, lmax. For this row alfa
        /// is 120 and r is 9.1, and lmin 3 with lmax 18 gives twelve lengths, 3 through 18.
        /// </summary>
        private static float[] r10301_01 = { 2.5f, 7, 1.4f, 0.7f, 120, 9.1f, 3, 18 };

        private static float[] r10301_02 = { 3, 8, 1.6f, 0.8f, 120, 10.4f, 4, 26 };
        private static float[] r10301_03 = { 4, 10.5f, 2, 1, 120, 14.3f, 5, 36 };
        private static float[] r10301_04 = { 5, 13, 2.5f, 1.3f, 120, 16.9f, 8, 48 };
        private static float[] r10301_05 = { 6, 11, 3, 1.5f, 90, 10.8f, 10, 50 };
        private static float[] r10301_06 = { 8, 15, 4, 2, 90, 15.1f, 14, 50 };
        private static float[] r10301_07 = { 10, 17, 4.8f, 2.5f, 75, 15.7f, 16, 76 };
        private static float[] r10301_08 = { 12, 20, 5.6f, 3, 75, 18.2f, 18, 100 };
        private static float[] r10301_09 = { 16, 24, 7.2f, 4, 60, 20, 26, 100 };
        private static float[] r10301_10 = { 20, 30, 9, 5, 60, 25, 30, 150 };
        /// <summary>
        /// lmax 210 is the largest in any table shown. The walk collects 26 entries, 45 through
        /// 210, and stops on the ladder's last entry, 220. A row with lmax of 220 or more would run
        /// the walk past the end of the ladder and throw.
        /// </summary>
        private static float[] r10301_11 = { 24, 36, 11, 6, 60, 30, 45, 210 };
        private static float[] r10301_12 = { 30, 41, 14, 7, 45, 33.5f, 48, 180 };
        private static float[] r10301_13 = { 36, 49, 16, 9, 45, 37.9f, 48, 180 };
    }
}
