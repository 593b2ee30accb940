/*
 * Holds the remaining seven row tables of Rivet1Data, in the same pattern: static float rows
 * wrapped by instance arrays of ButtonHeadRivet, CountersunkHeadRivet or FlatHeadRivet. Every
 * wrapper is constructed, and its length list worked out, each time a Rivet1Data is created.
 * Wrapper arrays and their rows are declared apart here, so which row goes into which array is set
 * only by the names in each initializer. FlatHeadRivet reads its columns in a different order from
 * the other classes, so its rows keep the length range in columns 3 and 4.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    public partial class Rivet1Data
    {
        /// <summary>
        /// Eight ButtonHeadRivet rows, indexed 0 to 7; unlike the other tables, the row names here
        /// carry a single index digit.
        /// </summary>
        internal ButtonHeadRivet[] r10302 = {
        new ButtonHeadRivet (r10302_0),
        new ButtonHeadRivet (r10302_1),
        new ButtonHeadRivet (r10302_2),
        new ButtonHeadRivet (r10302_3),
        new ButtonHeadRivet (r10302_4),
        new ButtonHeadRivet (r10302_5),
        new ButtonHeadRivet (r10302_6),
        new ButtonHeadRivet (r10302_7)};

        /// <summary>
        /// Columns are d, d1, h, r, lmin, lmax. lmin 2 and lmax 10 give nine lengths, 2 through 10.
        /// </summary>
        static float[] r10302_0 = { 2, 4, 0.8f, 2.9f, 2, 10 };
        static float[] r10302_1 = { 2.5f, 5, 1, 3.6f, 4, 18 };
        static float[] r10302_2 = { 3, 6, 1.2f, 4.4f, 4, 38 };
        static float[] r10302_3 = { 4, 8, 1.6f, 4.5f, 6, 50 };
        static float[] r10302_4 = { 5, 10, 2, 7.3f, 8, 50 };
        static float[] r10302_5 = { 6, 12, 2.5f, 8.5f, 8, 50 };
        static float[] r10302_6 = { 8, 16, 3, 12.2f, 10, 50 };
        static float[] r10302_7 = { 10, 20, 4, 14.6f, 16, 50 };

        /// <summary>
        /// Fourteen FlatHeadRivet rows. That class reads d, d1, h, lmin, lmax, r, so the value
        /// placed last in each row below is r, not part of the length range.
        /// </summary>
        internal FlatHeadRivet[] r10303 = {
        new FlatHeadRivet (r10303_00),
        new FlatHeadRivet (r10303_01),
        new FlatHeadRivet (r10303_02),
        new FlatHeadRivet (r10303_03),
        new FlatHeadRivet (r10303_04),
        new FlatHeadRivet (r10303_05),
        new FlatHeadRivet (r10303_06),
        new FlatHeadRivet (r10303_07),
        new FlatHeadRivet (r10303_08),
        new FlatHeadRivet (r10303_09),
        new FlatHeadRivet (r10303_10),
        new FlatHeadRivet (r10303_11),
        new FlatHeadRivet (r10303_12),
        new FlatHeadRivet (r10303_13)};

        /// <summary>
        /// lmin 4 and lmax 10 give list = 4, 5, 6, 7, 8, 9, 10. The trailing 0.5 goes to r.
        /// </summary>
        static float[] r10303_00 = { 2, 3.8f, 1, 4, 10, 0.5f };
        static float[] r10303_01 = { 2.5f, 4.8f, 1.2f, 5, 14, 0.7f };
        static float[] r10303_02 = { 3, 5.5f, 1.6f, 5, 18, 0.7f };
        static float[] r10303_03 = { 4, 7.5f, 2, 6, 32, 1 };
        static float[] r10303_04 = { 5, 9.5f, 2.5f, 8, 60, 1.3f };
        static float[] r10303_05 = { 6, 11, 3, 10, 60, 1.3f };
        static float[] r10303_06 = { 8, 14, 4, 14, 60, 2 };
        static float[] r10303_07 = { 10, 16, 5, 16, 85, 2 };
        static float[] r10303_08 = { 12, 20, 6, 18, 90, 2.6f };
        static float[] r10303_09 = { 16, 25, 8, 24, 110, 3 };
        static float[] r10303_10 = { 20, 32, 10, 32, 150, 4 };
        static float[] r10303_11 = { 24, 40, 12, 50, 180, 5.3f };
        static float[] r10303_12 = { 30, 50, 15, 60, 180, 6.6f };
        static float[] r10303_13 = { 36, 60, 18, 60, 180, 8 };

        /// <summary>
        /// Thirteen ButtonHeadRivet rows using the same six-column layout as the r10302 rows.
        /// </summary>
        internal ButtonHeadRivet[] r14797 = {
        new ButtonHeadRivet (r14797_00),
        new ButtonHeadRivet (r14797_01),
        new ButtonHeadRivet (r14797_02),
        new ButtonHeadRivet (r14797_03),
        new ButtonHeadRivet (r14797_04),
        new ButtonHeadRivet (r14797_05),
        new ButtonHeadRivet (r14797_06),
        new ButtonHeadRivet (r14797_07),
        new ButtonHeadRivet (r14797_08),
        new ButtonHeadRivet (r14797_09),
        new ButtonHeadRivet (r14797_10),
        new ButtonHeadRivet (r14797_11),
        new ButtonHeadRivet (r14797_12)};

        /// <summary>
        /// Thirteen CountersunkHeadRivet rows. Every one of them carries 90 in the alfa column.
        /// </summary>
        internal CountersunkHeadRivet[] r14798 = {
        new CountersunkHeadRivet (r14798_00),
        new CountersunkHeadRivet (r14798_01),
        new CountersunkHeadRivet (r14798_02),
        new CountersunkHeadRivet (r14798_03),
        new CountersunkHeadRivet (r14798_04),
        new CountersunkHeadRivet (r14798_05),
        new CountersunkHeadRivet (r14798_06),
        new CountersunkHeadRivet (r14798_07),
        new CountersunkHeadRivet (r14798_08),
        new CountersunkHeadRivet (r14798_09),
        new CountersunkHeadRivet (r14798_10),
        new CountersunkHeadRivet (r14798_11),
        new CountersunkHeadRivet (r14798_12)};

        /// <summary>
        /// Six CountersunkHeadRivet rows that carry 120 in the alfa column, whose smallest
        /// first-column value is 2.6.
        /// </summary>
        internal CountersunkHeadRivet[] r14799 = {
        new CountersunkHeadRivet (r14799_0),
        new CountersunkHeadRivet (r14799_1),
        new CountersunkHeadRivet (r14799_2),
        new CountersunkHeadRivet (r14799_3),
        new CountersunkHeadRivet (r14799_4),
        new CountersunkHeadRivet (r14799_5)};

        /// <summary>
        /// Nine ButtonHeadRivet rows using the d, d1, h, r, lmin, lmax layout.
        /// </summary>
        internal ButtonHeadRivet[] r14800 = {
        new ButtonHeadRivet (r14800_0),
        new ButtonHeadRivet (r14800_1),
        new ButtonHeadRivet (r14800_2),
        new ButtonHeadRivet (r14800_3),
        new ButtonHeadRivet (r14800_4),
        new ButtonHeadRivet (r14800_5),
        new ButtonHeadRivet (r14800_6),
        new ButtonHeadRivet (r14800_7),
        new ButtonHeadRivet (r14800_8)};

        /// <summary>
        /// Ten FlatHeadRivet rows whose columns 3 and 4 hold lmin and lmax.
        /// </summary>
        internal FlatHeadRivet[] r14801 = {
        new FlatHeadRivet (r14801_0),
        new FlatHeadRivet (r14801_1),
        new FlatHeadRivet (r14801_2),
        new FlatHeadRivet (r14801_3),
        new FlatHeadRivet (r14801_4),
        new FlatHeadRivet (r14801_5),
        new FlatHeadRivet (r14801_6),
        new FlatHeadRivet (r14801_7),
        new FlatHeadRivet (r14801_8),
        new FlatHeadRivet (r14801_9)};

        static float[] r14797_00 = { 1, 1.8f, 0.7f, 0.95f, 2, 10 };
        static float[] r14797_01 = { 1.4f, 2.6f, 0.9f, 1.4f, 2, 12 };
        static float[] r14797_02 = { 1.6f, 2.9f, 1, 1.55f, 3, 15 };
        static float[] r14797_03 = { 2, 3.6f, 1.2f, 1.95f, 3, 16 };
        static float[] r14797_04 = { 2.6f, 4.7f, 1.6f, 2.6f, 4, 20 };
        static float[] r14797_05 = { 3, 5.4f, 1.8f, 2.9f, 5, 24 };
        static float[] r14797_06 = { 3.5f, 6.3f, 2, 3.5f, 6, 28 };
        static float[] r14797_07 = { 4, 7.1f, 2.3f, 3.9f, 6, 32 };
        static float[] r14797_08 = { 5, 9, 2.9f, 4.95f, 8, 40 };
        static float[] r14797_09 = { 6, 10.8f, 3.4f, 6, 10, 40 };
        /// <summary>
        /// lmax 46 is not on the length ladder, so the walk stops at 45. lmin 12 gives 17 lengths,
        /// 12 through 45.
        /// </summary>
        static float[] r14797_10 = { 7, 12.6f, 4, 6.95f, 12, 46 };
        static float[] r14797_11 = { 8, 14.4f, 4.6f, 7.95f, 14, 50 };
        static float[] r14797_12 = { 10, 18, 5.8f, 9.9f, 18, 60 };

        static float[] r14798_00 = { 1, 2.2f, 0.6f, 90, 2, 10 };
        static float[] r14798_01 = { 1.4f, 3, 0.8f, 90, 2, 12 };
        static float[] r14798_02 = { 1.6f, 3.2f, 0.8f, 90, 3, 15 };
        static float[] r14798_03 = { 2, 4.2f, 1.1f, 90, 3, 16 };
        static float[] r14798_04 = { 2.6f, 5, 1.2f, 90, 4, 20 };
        static float[] r14798_05 = { 3, 5.6f, 1.3f, 90, 5, 24 };
        static float[] r14798_06 = { 3.5f, 6.5f, 1.5f, 90, 6, 28 };
        static float[] r14798_07 = { 4, 7.4f, 1.7f, 90, 6, 32 };
        static float[] r14798_08 = { 5, 9.2f, 2.1f, 90, 8, 40 };
        static float[] r14798_09 = { 6, 11, 2.5f, 90, 10, 40 };
        static float[] r14798_10 = { 7, 13, 2.9f, 90, 12, 46 };
        static float[] r14798_11 = { 8, 14.8f, 3.3f, 90, 14, 50 };
        static float[] r14798_12 = { 10, 18.4f, 4.1f, 90, 18, 60 };

        /// <summary>
        /// Column 3 is alfa (120). lmin 4 and lmax 20 give twelve lengths, 4 through 20.
        /// </summary>
        static float[] r14799_0 = { 2.6f, 6, 1, 120, 4, 20 };
        static float[] r14799_1 = { 3, 6.6f, 1.1f, 120, 5, 24 };
        static float[] r14799_2 = { 3.5f, 7.5f, 1.2f, 120, 6, 28 };
        static float[] r14799_3 = { 4, 8.5f, 1.3f, 120, 6, 32 };
        static float[] r14799_4 = { 5, 10.2f, 1.5f, 120, 8, 40 };
        static float[] r14799_5 = { 6, 12.3f, 1.8f, 120, 10, 40 };

        static float[] r14800_0 = { 2, 4.8f, 0.9f, 3.6f, 3, 16 };
        static float[] r14800_1 = { 2.6f, 6.3f, 1.2f, 4.7f, 4, 20 };
        static float[] r14800_2 = { 3, 7.2f, 1.4f, 5.4f, 5, 24 };
        static float[] r14800_3 = { 3.5f, 8.5f, 1.7f, 6.3f, 6, 28 };
        static float[] r14800_4 = { 4, 9.6f, 1.9f, 7.3f, 6, 32 };
        static float[] r14800_5 = { 5, 12.1f, 2.4f, 9.1f, 8, 40 };
        static float[] r14800_6 = { 6, 14.5f, 2.8f, 10.9f, 10, 40 };
        /// <summary>
        /// lmin 12 and lmax 46 yield 17 lengths ending at 45, because the ladder jumps from 45 to
        /// 48.
        /// </summary>
        static float[] r14800_7 = { 7, 17, 3.4f, 12.35f, 12, 46 };
        static float[] r14800_8 = { 8, 19.5f, 3.9f, 14.5f, 14, 50 };

        /// <summary>
        /// FlatHeadRivet order again: lmin 3 and lmax 16 give list = 3 through 10, then 12, 14 and
        /// 16, eleven lengths, with 0.5 stored in r.
        /// </summary>
        static float[] r14801_0 = { 2, 3.8f, 1, 3, 16, 0.5f };
        static float[] r14801_1 = { 2.6f, 4.9f, 1.3f, 4, 20, 0.5f };
        static float[] r14801_2 = { 3, 5.6f, 1.5f, 5, 24, 0.5f };
        /// <summary>
        /// lmax 28 matches the other tables for this diameter, so lengths run 6 to 28.
        /// </summary>
        static float[] r14801_3 = { 3.5f, 6.5f, 1.7f, 6, 28, 1 };
        static float[] r14801_4 = { 4, 7.5f, 2, 6, 32, 1 };
        static float[] r14801_5 = { 5, 9.3f, 2.5f, 8, 40, 1 };
        static float[] r14801_6 = { 6, 10.8f, 3, 10, 40, 1.5f };
        static float[] r14801_7 = { 7, 12.6f, 3.5f, 12, 46, 1.5f };
        static float[] r14801_8 = { 8, 14.4f, 4, 14, 50, 2 };
        static float[] r14801_9 = { 10, 17.7f, 5, 18, 60, 2 };
    }
}
