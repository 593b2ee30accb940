/*
 * Builds in-memory lookup tables of numeric nut rows, plus parallel name and number strings read
 * from resources. Instance field initializers fill six descriptor arrays from static float rows,
 * one descriptor per row. Each Nut1Data instance therefore gets its own 113 descriptor objects,
 * built from the same shared static rows. The constructor then splits nineteen comma-separated
 * resource strings into name_ISO and number_ISO, each at a fixed slot from 0 to 18. Callers pick
 * an entry by array index. Within every table, rows are stored in ascending order of their first
 * value.
 */
using drarebex.util;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD.Bolt
{
	public class Nut1Data
	{
		/// <summary>
		/// Slot i holds the first comma-separated token of the string that setGOSTFromRes assigns
		/// to index i. The size of 19 matches slots 0–18 used there, so adding a string means
		/// enlarging this array and number_ISO together.
		/// </summary>
		internal string[] name_ISO = new string[19];
		/// <summary>
		/// Runs parallel to name_ISO: the same slot holds the second token of the same resource
		/// string, so the two arrays must always be indexed together.
		/// </summary>
		internal string[] number_ISO = new string[19];

		/// <summary>
		/// These instance initializers read static fields declared further down. That works because
		/// static field initializers run before any instance is created, so the textual order of
		/// the two groups does not matter. This table has 24 entries; index i is built from row
		/// hNPGB_i, and each row carries twelve values for the HexagonNutPrGradeB constructor.
		/// </summary>
		internal HexagonNutPrGradeB[] hNPGB = new HexagonNutPrGradeB[]
		{
			new HexagonNutPrGradeB(Nut1Data.hNPGB_0),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_1),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_2),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_3),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_4),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_5),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_6),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_7),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_8),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_9),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_10),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_11),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_12),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_13),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_14),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_15),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_16),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_17),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_18),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_19),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_20),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_21),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_22),
			new HexagonNutPrGradeB(Nut1Data.hNPGB_23)
		};

		/// <summary>
		/// Has 24 entries, index i from hNPGA_i, with eleven values per row for the
		/// HexagonNutPrGradeA constructor: one fewer than the matching hNPGB rows.
		/// </summary>
		internal HexagonNutPrGradeA[] hNPGA = new HexagonNutPrGradeA[]
		{
			new HexagonNutPrGradeA(Nut1Data.hNPGA_0),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_1),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_2),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_3),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_4),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_5),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_6),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_7),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_8),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_9),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_10),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_11),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_12),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_13),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_14),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_15),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_16),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_17),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_18),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_19),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_20),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_21),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_22),
			new HexagonNutPrGradeA(Nut1Data.hNPGA_23)
		};

		/// <summary>
		/// Has 18 entries. Tracing hTN_4 through the constructor gives d=8, pMax=1.25, pMin=1,
		/// s=13, e1=14.4, e2=14.2, dw1=11.7, dw2=11.7, h1=9, h2=12. Rows 0–3 carry 0 in h2, and the
		/// constructor stores it unchanged.
		/// </summary>
		internal HexagonThickNut[] hTN = new HexagonThickNut[]
		{
			new HexagonThickNut(Nut1Data.hTN_0),
			new HexagonThickNut(Nut1Data.hTN_1),
			new HexagonThickNut(Nut1Data.hTN_2),
			new HexagonThickNut(Nut1Data.hTN_3),
			new HexagonThickNut(Nut1Data.hTN_4),
			new HexagonThickNut(Nut1Data.hTN_5),
			new HexagonThickNut(Nut1Data.hTN_6),
			new HexagonThickNut(Nut1Data.hTN_7),
			new HexagonThickNut(Nut1Data.hTN_8),
			new HexagonThickNut(Nut1Data.hTN_9),
			new HexagonThickNut(Nut1Data.hTN_10),
			new HexagonThickNut(Nut1Data.hTN_11),
			new HexagonThickNut(Nut1Data.hTN_12),
			new HexagonThickNut(Nut1Data.hTN_13),
			new HexagonThickNut(Nut1Data.hTN_14),
			new HexagonThickNut(Nut1Data.hTN_15),
			new HexagonThickNut(Nut1Data.hTN_16),
			new HexagonThickNut(Nut1Data.hTN_17)
		};

		/// <summary>
		/// Has 16 entries. Tracing hNPGC_2 gives d=8, p=1.25, s=13, e=14.2, dw=11.7, h=7.9. This
		/// table starts at a first value of 5, so its index i does not line up with index i of
		/// hNPGA or hNPGB, which start at 1.
		/// </summary>
		internal HexagonNutPrGradeC[] hNPGC = new HexagonNutPrGradeC[]
		{
			new HexagonNutPrGradeC(Nut1Data.hNPGC_0),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_1),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_2),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_3),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_4),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_5),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_6),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_7),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_8),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_9),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_10),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_11),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_12),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_13),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_14),
			new HexagonNutPrGradeC(Nut1Data.hNPGC_15)
		};

		/// <summary>
		/// Has 17 entries. Tracing hSCN_5 gives d=12, pMax=1.75, pMin=1.25, s=19, bH1=15, bH2=10,
		/// e1=20.9, e2=21.1, b=3.5, h1=10, h2=6, d2=17. Rows 0–4 hold 0 in d2, and rows 0–1 also
		/// hold 0 in bH2 and h2.
		/// </summary>
		internal HexagonSlottedCastleNut[] hSCN = new HexagonSlottedCastleNut[]
		{
			new HexagonSlottedCastleNut(Nut1Data.hSCN_0),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_1),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_2),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_3),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_4),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_5),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_6),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_7),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_8),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_9),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_10),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_11),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_12),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_13),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_14),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_15),
			new HexagonSlottedCastleNut(Nut1Data.hSCN_16)
		};

		/// <summary>
		/// Has 14 entries, starting at a first value of 8. Tracing hSN_0 gives d=8, pMax=1.25,
		/// pMin=1, s=12, bH1=9.5, bH2=7, e=13.2, b=2.5, h1=6.5, h2=4.
		/// </summary>
		internal HexagonSlottedNut[] hSN = new HexagonSlottedNut[]
		{
			new HexagonSlottedNut(Nut1Data.hSN_0),
			new HexagonSlottedNut(Nut1Data.hSN_1),
			new HexagonSlottedNut(Nut1Data.hSN_2),
			new HexagonSlottedNut(Nut1Data.hSN_3),
			new HexagonSlottedNut(Nut1Data.hSN_4),
			new HexagonSlottedNut(Nut1Data.hSN_5),
			new HexagonSlottedNut(Nut1Data.hSN_6),
			new HexagonSlottedNut(Nut1Data.hSN_7),
			new HexagonSlottedNut(Nut1Data.hSN_8),
			new HexagonSlottedNut(Nut1Data.hSN_9),
			new HexagonSlottedNut(Nut1Data.hSN_10),
			new HexagonSlottedNut(Nut1Data.hSN_11),
			new HexagonSlottedNut(Nut1Data.hSN_12),
			new HexagonSlottedNut(Nut1Data.hSN_13)
		};

		/// <summary>
		/// The arrays above name each row explicitly, so a new row needs both a field here and an
		/// entry there. The row's position in that array, not its suffix, decides its index, and
		/// keeping ascending order of slot 0 (1 up to 48 here) keeps the tables consistent. Rows
		/// 0–9 hold zeros in slots 4, 6 and 8, and rows 0–1 also in slots 10 and 11. Nothing here
		/// checks for zero, so readers of those fields simply get 0.
		/// </summary>
		private static float[] hNPGB_0 = new float[] { 1f, 0.25f, 0.25f, 3.2f, 0f, 3.3f, 0f, 2.9f, 0f, 0.8f, 0f, 0f };
		private static float[] hNPGB_1 = new float[] { 1.4f, 0.3f, 0.3f, 3.2f, 0f, 3.3f, 0f, 2.9f, 0f, 1f, 0f, 0f };
		private static float[] hNPGB_2 = new float[] { 1.6f, 0.35f, 0.35f, 3.2f, 0f, 3.3f, 0f, 2.9f, 0f, 1f, 1.3f, 0.2f };
		private static float[] hNPGB_3 = new float[] { 2f, 0.4f, 0.4f, 4f, 0f, 4.2f, 0f, 3.6f, 0f, 1.2f, 1.6f, 0.2f };
		private static float[] hNPGB_4 = new float[] { 2.5f, 0.45f, 0.45f, 5f, 0f, 5.3f, 0f, 4.5f, 0f, 1.6f, 2f, 0.3f };
		private static float[] hNPGB_5 = new float[] { 3f, 0.5f, 0.5f, 5.5f, 0f, 5.9f, 0f, 5f, 0f, 1.8f, 2.4f, 0.4f };
		private static float[] hNPGB_6 = new float[] { 3.5f, 0.6f, 0.6f, 6f, 0f, 6.4f, 0f, 5.4f, 0f, 2f, 2.8f, 0.4f };
		private static float[] hNPGB_7 = new float[] { 4f, 0.7f, 0.7f, 7f, 0f, 7.5f, 0f, 6.3f, 0f, 2.2f, 3.2f, 0.4f };
		private static float[] hNPGB_8 = new float[] { 5f, 0.8f, 0.8f, 8f, 0f, 8.6f, 0f, 7.2f, 0f, 2.7f, 4.7f, 0.5f };
		private static float[] hNPGB_9 = new float[] { 6f, 1f, 1f, 10f, 0f, 10.9f, 0f, 9f, 0f, 3.2f, 5f, 0.5f };
		private static float[] hNPGB_10 = new float[] { 8f, 1.25f, 1f, 13f, 12f, 14.2f, 13.1f, 11.7f, 10.8f, 4f, 6.5f, 0.6f };
		private static float[] hNPGB_11 = new float[] { 10f, 1.5f, 1.25f, 17f, 14f, 18.7f, 15.3f, 15.5f, 13.5f, 5f, 8f, 0.6f };
		private static float[] hNPGB_12 = new float[] { 12f, 1.75f, 1.25f, 19f, 17f, 20.9f, 18.7f, 17.2f, 15.5f, 6f, 10f, 0.6f };
		private static float[] hNPGB_13 = new float[] { 14f, 2f, 1.5f, 22f, 19f, 24.3f, 20.9f, 20.4f, 17.2f, 7f, 11f, 0.6f };
		private static float[] hNPGB_14 = new float[] { 16f, 2f, 1.5f, 24f, 22f, 26.5f, 24.3f, 22f, 20.4f, 8f, 13f, 0.8f };
		private static float[] hNPGB_15 = new float[] { 18f, 2.5f, 1.5f, 27f, 24f, 29.9f, 26.5f, 24.8f, 22.3f, 9f, 15f, 0.8f };
		private static float[] hNPGB_16 = new float[] { 20f, 2.5f, 1.5f, 30f, 27f, 33.3f, 29.9f, 27.7f, 25.2f, 10f, 16f, 0.8f };
		private static float[] hNPGB_17 = new float[] { 22f, 2.5f, 1.5f, 32f, 30f, 35f, 33.3f, 29.5f, 28f, 11f, 18f, 0.8f };
		private static float[] hNPGB_18 = new float[] { 24f, 3f, 2f, 36f, 32f, 39.6f, 35f, 33.2f, 29.5f, 12f, 19f, 0.8f };
		private static float[] hNPGB_19 = new float[] { 27f, 3f, 2f, 41f, 36f, 45.2f, 39.6f, 38f, 33.3f, 13.5f, 22f, 0.8f };
		private static float[] hNPGB_20 = new float[] { 30f, 3.5f, 2f, 46f, 41f, 50.9f, 45.2f, 42.7f, 38f, 15f, 24f, 0.8f };
		private static float[] hNPGB_21 = new float[] { 36f, 4f, 3f, 55f, 50f, 60.8f, 55.4f, 51.1f, 46.5f, 18f, 29f, 0.8f };
		private static float[] hNPGB_22 = new float[] { 42f, 4.5f, 3f, 65f, 60f, 72.1f, 66.4f, 61.6f, 55.9f, 21f, 34f, 0.8f };
		private static float[] hNPGB_23 = new float[] { 48f, 5f, 3f, 75f, 70f, 83.4f, 77.7f, 70.1f, 65.4f, 24f, 38f, 0.8f };

		/// <summary>
		/// Each row has eleven values, against twelve in hNPGB. The first five slots match the
		/// hNPGB row with the same suffix; for example, both _10 rows begin 8, 1.25, 1, 13, 12. As
		/// in hNPGB, rows 0–9 hold zeros in slots 4, 6 and 8.
		/// </summary>
		private static float[] hNPGA_0 = new float[] { 1f, 0.25f, 0.25f, 3.2f, 0f, 3.4f, 0f, 2.9f, 0f, 1f, 0.8f };
		private static float[] hNPGA_1 = new float[] { 1.4f, 0.3f, 0.3f, 3.2f, 0f, 3.4f, 0f, 2.9f, 0f, 1f, 1f };
		private static float[] hNPGA_2 = new float[] { 1.6f, 0.35f, 0.35f, 3.2f, 0f, 3.4f, 0f, 2.9f, 0f, 1.3f, 1f };
		private static float[] hNPGA_3 = new float[] { 2f, 0.4f, 0.4f, 4f, 0f, 4.3f, 0f, 3.6f, 0f, 1.6f, 1.2f };
		private static float[] hNPGA_4 = new float[] { 2.5f, 0.45f, 0.45f, 5f, 0f, 5.5f, 0f, 4.5f, 0f, 2f, 1.6f };
		private static float[] hNPGA_5 = new float[] { 3f, 0.5f, 0.5f, 5.5f, 0f, 6f, 0f, 5f, 0f, 2.4f, 1.8f };
		private static float[] hNPGA_6 = new float[] { 3.5f, 0.6f, 0.6f, 6f, 0f, 6.6f, 0f, 5.4f, 0f, 2.8f, 2f };
		private static float[] hNPGA_7 = new float[] { 4f, 0.7f, 0.7f, 7f, 0f, 7.7f, 0f, 6.3f, 0f, 3.2f, 2.2f };
		private static float[] hNPGA_8 = new float[] { 5f, 0.8f, 0.8f, 8f, 0f, 8.8f, 0f, 7.2f, 0f, 4f, 2.7f };
		private static float[] hNPGA_9 = new float[] { 6f, 1f, 1f, 10f, 0f, 11.1f, 0f, 9f, 0f, 5f, 3.2f };
		private static float[] hNPGA_10 = new float[] { 8f, 1.25f, 1f, 13f, 12f, 14.4f, 13.3f, 11.7f, 10.8f, 6.5f, 4f };
		private static float[] hNPGA_11 = new float[] { 10f, 1.5f, 1.25f, 17f, 14f, 18.9f, 15.5f, 15.6f, 12.6f, 8f, 5f };
		private static float[] hNPGA_12 = new float[] { 12f, 1.75f, 1.25f, 19f, 17f, 21.1f, 18.9f, 17.4f, 15.6f, 10f, 6f };
		private static float[] hNPGA_13 = new float[] { 14f, 2f, 1.5f, 22f, 19f, 24.5f, 21.1f, 20.6f, 17.4f, 11f, 7f };
		private static float[] hNPGA_14 = new float[] { 16f, 2f, 1.5f, 24f, 22f, 26.7f, 24.5f, 22.5f, 20.6f, 13f, 8f };
		private static float[] hNPGA_15 = new float[] { 18f, 2.5f, 1.5f, 27f, 24f, 30.1f, 26.7f, 25.3f, 22.5f, 15f, 9f };
		private static float[] hNPGA_16 = new float[] { 20f, 2.5f, 1.5f, 30f, 27f, 33.5f, 30.1f, 28.2f, 25.3f, 16f, 10f };
		private static float[] hNPGA_17 = new float[] { 22f, 2.5f, 1.5f, 32f, 30f, 35.7f, 33.5f, 30f, 28.2f, 18f, 11f };
		private static float[] hNPGA_18 = new float[] { 24f, 3f, 2f, 36f, 32f, 40.2f, 35.7f, 33.6f, 30f, 19f, 12f };
		private static float[] hNPGA_19 = new float[] { 27f, 3f, 2f, 41f, 36f, 45.9f, 40.2f, 38.4f, 33.8f, 22f, 13.5f };
		private static float[] hNPGA_20 = new float[] { 30f, 3.5f, 2f, 46f, 41f, 51.5f, 45.9f, 43.1f, 38.6f, 24f, 15f };
		private static float[] hNPGA_21 = new float[] { 36f, 4f, 3f, 55f, 50f, 61.6f, 56.1f, 51.5f, 47f, 29f, 18f };
		private static float[] hNPGA_22 = new float[] { 42f, 4.5f, 3f, 65f, 60f, 72.9f, 67.3f, 61.3f, 56.6f, 34f, 21f };
		private static float[] hNPGA_23 = new float[] { 48f, 5f, 3f, 75f, 70f, 84.2f, 78.6f, 70.8f, 66.1f, 38f, 24f };

		/// <summary>
		/// Rows go from slot 0 = 3 up to 48. Slot 9 becomes h2, which is 0 in rows 0–3. In every
		/// row slot 1 (pMax) is at least slot 2 (pMin), and the two are equal in rows 0–3.
		/// </summary>
		private static float[] hTN_0 = new float[] { 3f, 0.5f, 0.5f, 5.5f, 6f, 6f, 5f, 5f, 3.6f, 0f };
		private static float[] hTN_1 = new float[] { 4f, 0.7f, 0.7f, 7f, 7.7f, 7.7f, 6.3f, 6.3f, 4.8f, 0f };
		private static float[] hTN_2 = new float[] { 5f, 0.8f, 0.8f, 8f, 8.8f, 8.8f, 7.2f, 7.2f, 6f, 0f };
		private static float[] hTN_3 = new float[] { 6f, 1f, 1f, 10f, 11.1f, 10.9f, 9f, 9f, 7.5f, 0f };
		private static float[] hTN_4 = new float[] { 8f, 1.25f, 1f, 13f, 14.4f, 14.2f, 11.7f, 11.7f, 9f, 12f };
		private static float[] hTN_5 = new float[] { 10f, 1.5f, 1.25f, 17f, 18.9f, 18.7f, 15.6f, 15.5f, 12f, 15f };
		private static float[] hTN_6 = new float[] { 12f, 1.75f, 1.25f, 19f, 21.1f, 20.9f, 17.4f, 17.2f, 15f, 18f };
		private static float[] hTN_7 = new float[] { 14f, 2f, 1.5f, 22f, 24.5f, 24.3f, 20.6f, 20.4f, 17f, 21f };
		private static float[] hTN_8 = new float[] { 16f, 2f, 1.5f, 24f, 26.7f, 26.5f, 22.5f, 22f, 19f, 24f };
		private static float[] hTN_9 = new float[] { 18f, 2.5f, 1.5f, 27f, 30.1f, 29.9f, 25.3f, 24.8f, 22f, 27f };
		private static float[] hTN_10 = new float[] { 20f, 2.5f, 1.5f, 30f, 33.5f, 33.3f, 28.2f, 27.7f, 24f, 30f };
		private static float[] hTN_11 = new float[] { 22f, 2.5f, 1.5f, 32f, 35.7f, 35f, 30f, 29.5f, 26f, 32f };
		private static float[] hTN_12 = new float[] { 24f, 3f, 2f, 36f, 40.2f, 39.6f, 33.6f, 33.2f, 28f, 36f };
		private static float[] hTN_13 = new float[] { 27f, 3f, 2f, 41f, 45.9f, 45.2f, 38.4f, 38f, 32f, 40f };
		private static float[] hTN_14 = new float[] { 30f, 3.5f, 2f, 46f, 51.5f, 50.9f, 43.1f, 42.7f, 36f, 45f };
		private static float[] hTN_15 = new float[] { 36f, 4f, 3f, 55f, 61.6f, 60.8f, 51.5f, 51.1f, 42f, 54f };
		private static float[] hTN_16 = new float[] { 42f, 4.5f, 3f, 64f, 72.9f, 72.1f, 61.3f, 61.6f, 50f, 63f };
		private static float[] hTN_17 = new float[] { 48f, 5f, 3f, 75f, 84.2f, 83.4f, 70.8f, 70.1f, 58f, 70f };

		/// <summary>
		/// Each row has six values with a single p at slot 1, where the other tables carry a
		/// pMax/pMin pair. The remaining slots map in order to s, e, dw and h.
		/// </summary>
		private static float[] hNPGC_0 = new float[] { 5f, 0.8f, 8f, 8.6f, 7.2f, 5.6f };
		private static float[] hNPGC_1 = new float[] { 6f, 1f, 10f, 10.9f, 9f, 6.1f };
		private static float[] hNPGC_2 = new float[] { 8f, 1.25f, 13f, 14.2f, 11.7f, 7.9f };
		private static float[] hNPGC_3 = new float[] { 10f, 1.5f, 17f, 18.7f, 15.5f, 9.5f };
		private static float[] hNPGC_4 = new float[] { 12f, 1.75f, 19f, 20.5f, 16.9f, 12.2f };
		private static float[] hNPGC_5 = new float[] { 14f, 2f, 22f, 23.9f, 19.9f, 13.9f };
		private static float[] hNPGC_6 = new float[] { 16f, 2f, 24f, 26.2f, 22f, 15.9f };
		private static float[] hNPGC_7 = new float[] { 18f, 2.5f, 27f, 29.6f, 24.8f, 17.3f };
		private static float[] hNPGC_8 = new float[] { 20f, 2.5f, 30f, 33f, 27.7f, 16f };
		private static float[] hNPGC_9 = new float[] { 22f, 2.5f, 32f, 35f, 29.5f, 18f };
		private static float[] hNPGC_10 = new float[] { 24f, 3f, 36f, 39.6f, 33.2f, 19f };
		private static float[] hNPGC_11 = new float[] { 27f, 3f, 41f, 45.2f, 38f, 22f };
		private static float[] hNPGC_12 = new float[] { 30f, 3.5f, 46f, 50.9f, 42.7f, 24f };
		private static float[] hNPGC_13 = new float[] { 36f, 4f, 55f, 60.8f, 51.1f, 29f };
		private static float[] hNPGC_14 = new float[] { 42f, 4.5f, 65f, 72.1f, 61.6f, 34f };
		private static float[] hNPGC_15 = new float[] { 48f, 5f, 75f, 83.4f, 70.1f, 38f };

		/// <summary>
		/// Slots 4 and 5 become bH1 and bH2, and slots 6 and 7 become e1 and e2. For example,
		/// hSCN_0 gives bH1=5, bH2=0, e1=7.7, e2=7.7. Slot 11 (d2) is 0 until row 5.
		/// </summary>
		private static float[] hSCN_0 = new float[] { 4f, 0.7f, 0.7f, 7f, 5f, 0f, 7.7f, 7.7f, 1.2f, 3.2f, 0f, 0f };
		private static float[] hSCN_1 = new float[] { 5f, 0.8f, 0.8f, 8f, 6f, 0f, 8.8f, 8.8f, 1.4f, 4f, 0f, 0f };
		private static float[] hSCN_2 = new float[] { 6f, 1f, 1f, 10f, 7.5f, 6f, 10.9f, 11f, 2f, 5f, 3.5f, 0f };
		private static float[] hSCN_3 = new float[] { 8f, 1.25f, 1f, 13f, 9.5f, 7f, 14.2f, 14.4f, 2.5f, 6.5f, 4f, 0f };
		private static float[] hSCN_4 = new float[] { 10f, 1.5f, 1.25f, 17f, 12f, 8f, 18.7f, 18.9f, 2.8f, 8f, 5f, 0f };
		private static float[] hSCN_5 = new float[] { 12f, 1.75f, 1.25f, 19f, 15f, 10f, 20.9f, 21.1f, 3.5f, 10f, 6f, 17f };
		private static float[] hSCN_6 = new float[] { 14f, 2f, 1.5f, 22f, 16f, 11f, 24.3f, 24.5f, 3.5f, 11f, 7f, 19f };
		private static float[] hSCN_7 = new float[] { 16f, 2f, 1.5f, 24f, 19f, 12f, 26.5f, 26.8f, 4.5f, 13f, 7f, 22f };
		private static float[] hSCN_8 = new float[] { 18f, 2.5f, 1.5f, 27f, 21f, 13f, 29.9f, 30.2f, 4.5f, 15f, 8f, 25f };
		private static float[] hSCN_9 = new float[] { 20f, 2.5f, 1.5f, 30f, 22f, 13f, 33.3f, 33.6f, 4.5f, 16f, 8f, 28f };
		private static float[] hSCN_10 = new float[] { 22f, 2.5f, 1.5f, 32f, 26f, 15f, 35f, 35.8f, 5.5f, 18f, 9f, 30f };
		private static float[] hSCN_11 = new float[] { 24f, 3f, 2f, 36f, 27f, 15f, 39.6f, 40.3f, 5.5f, 19f, 9f, 34f };
		private static float[] hSCN_12 = new float[] { 27f, 3f, 2f, 41f, 30f, 17f, 45.2f, 45.9f, 5.5f, 22f, 11f, 38f };
		private static float[] hSCN_13 = new float[] { 30f, 3.5f, 2f, 46f, 33f, 18f, 50.9f, 51.6f, 7f, 24f, 11f, 42f };
		private static float[] hSCN_14 = new float[] { 36f, 4f, 3f, 55f, 38f, 20f, 60.8f, 61.7f, 7f, 29f, 13f, 50f };
		private static float[] hSCN_15 = new float[] { 42f, 4.5f, 3f, 65f, 46f, 23f, 72.1f, 73f, 9f, 34f, 14f, 58f };
		private static float[] hSCN_16 = new float[] { 48f, 5f, 3f, 75f, 50f, 25f, 83.4f, 84.3f, 9f, 38f, 16f, 65f };

		/// <summary>
		/// Each row has ten values. Slot 6 becomes the single e field, and slots 7–9 become b, h1
		/// and h2. Slot 0 runs from 8 to 48, ascending.
		/// </summary>
		private static float[] hSN_0 = new float[] { 8f, 1.25f, 1f, 12f, 9.5f, 7f, 13.2f, 2.5f, 6.5f, 4f };
		private static float[] hSN_1 = new float[] { 10f, 1.5f, 1.25f, 14f, 12f, 8f, 15.5f, 2.8f, 8f, 5f };
		private static float[] hSN_2 = new float[] { 12f, 1.75f, 1.25f, 17f, 15f, 10f, 18.9f, 3.5f, 10f, 6f };
		private static float[] hSN_3 = new float[] { 14f, 2f, 1.5f, 19f, 16f, 11f, 21.1f, 3.5f, 11f, 7f };
		private static float[] hSN_4 = new float[] { 16f, 2f, 1.5f, 22f, 19f, 12f, 24.5f, 4.5f, 13f, 7f };
		private static float[] hSN_5 = new float[] { 18f, 2.5f, 1.5f, 24f, 21f, 13f, 26.8f, 4.5f, 15f, 8f };
		private static float[] hSN_6 = new float[] { 20f, 2.5f, 1.5f, 27f, 22f, 13f, 30.2f, 4.5f, 16f, 8f };
		private static float[] hSN_7 = new float[] { 22f, 2.5f, 1.5f, 30f, 26f, 15f, 33.6f, 5.5f, 18f, 9f };
		private static float[] hSN_8 = new float[] { 24f, 3f, 2f, 32f, 27f, 15f, 35.8f, 5.5f, 19f, 9f };
		private static float[] hSN_9 = new float[] { 27f, 3f, 2f, 36f, 30f, 17f, 40.3f, 5.5f, 22f, 11f };
		private static float[] hSN_10 = new float[] { 30f, 3.5f, 2f, 41f, 33f, 18f, 45.9f, 7f, 24f, 11f };
		private static float[] hSN_11 = new float[] { 36f, 4f, 3f, 50f, 38f, 20f, 56.1f, 7f, 29f, 13f };
		private static float[] hSN_12 = new float[] { 42f, 4.5f, 3f, 60f, 46f, 23f, 67.4f, 9f, 34f, 14f };
		private static float[] hSN_13 = new float[] { 48f, 5f, 3f, 70f, 50f, 25f, 78.5f, 9f, 38f, 16f };

		/// <summary>
		/// By the time this body runs, the field initializers have already built all six descriptor
		/// arrays. The body adds only the name and number strings. An exception from resource
		/// reading or tokenizing propagates out of the constructor, so no instance is returned.
		/// </summary>
		public Nut1Data ()
		{
			// Until this call returns, all 19 slots of name_ISO and number_ISO are null, the
			// default for a new string array.
			loadNutData();
		}


		/// <summary>
		/// Splits one resource string on commas and stores its first two tokens in slot idx of the
		/// parallel arrays; any tokens after the second are not read. idx must be 0–18, or the
		/// array store throws IndexOutOfRangeException.
		/// </summary>
		private void fillGost (string str, int idx)
		{
			SupportClass.Tokenizer gostToken = new SupportClass.Tokenizer(str, ",");
			// The order of the two NextToken calls matters: the first token goes to the name and
			// the second to the number, so swapping these lines would swap the contents of the two
			// arrays.
			name_ISO[idx] = gostToken.NextToken();
			number_ISO[idx] = gostToken.NextToken();
		}

		/// <summary>
		/// Gives each of the nineteen resource strings a fixed slot from 0 to 18. Callers find a
		/// name/number pair by slot, not by resource name, so reordering these calls changes which
		/// entry every index returns. Blank lines split the calls into groups of four, five, four,
		/// two, two and two.
		/// </summary>
		private void setGOSTFromRes()
		{
			// If this resource string were "A,B", slot 0 would get name "A" and number "B".
			fillGost(Strings.ID_GOST5915_NAME			,0);
			fillGost(Strings.ID_GOST15521_NAME			,1);
			fillGost(Strings.ID_GOST15523_NAME			,2);
			fillGost(Strings.ID_GOST15525_NAME			,3);

			fillGost(Strings.ID_GOST5916_NAME			,4);
			fillGost(Strings.ID_GOST15522_NAME			,5);
			fillGost(Strings.ID_GOST5927_NAME			,6);
			fillGost(Strings.ID_GOST2524_NAME			,7);
			fillGost(Strings.ID_GOST15524_NAME			,8);

			fillGost(Strings.ID_GOST5931_NAME			,9);
			fillGost(Strings.ID_GOST5929_NAME			,10);
			fillGost(Strings.ID_GOST2526_NAME			,11);
			fillGost(Strings.ID_GOST15526_NAME			,12);

			fillGost(Strings.ID_GOST5918_NAME			,13);
			fillGost(Strings.ID_GOST5932_NAME			,14);

			fillGost(Strings.ID_GOST5919_NAME			,15);
			fillGost(Strings.ID_GOST5933_NAME			,16);

			fillGost(Strings.ID_GOST2528_NAME			,17);
			// Slot 18 is the last index that fits the 19-element arrays, so a twentieth call needs
			// both arrays enlarged first.
			fillGost(Strings.ID_GOST5935_NAME			,18);

		}

		/// <summary>
		/// Loads only the string tables and leaves the descriptor arrays alone. It returns true
		/// every time, so a failure shows up as an exception from fillGost rather than as a false
		/// result.
		/// </summary>
		private bool loadNutData ()
		{
			setGOSTFromRes();
			return true;
		}
	}
}
