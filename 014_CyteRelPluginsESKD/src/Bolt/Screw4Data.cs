/*
 * Builds the reference data for five set-screw families. Static float tables, one row per size,
 * are each wrapped in a screw object when an instance is created, and the constructor then
 * completes those objects. It first fills two parallel arrays with the name and number split out
 * of thirteen resource strings. It then turns each entry's minimum and maximum length bounds into
 * a list of the lengths from the single ascending series in LENGHT, so every family draws its
 * lengths from the same series.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    using drarebex.ui;
    using static SupportClass;
    using CyteRel.Plugins.ESKD.Properties;
    using System.Collections.Generic;
    
    public class Screw4Data
    {
        /// <summary>
        /// Holds what loadScrewData returns, and its only return statement is return true, so a
        /// constructed instance always reads true here; a failure during loading would leave the
        /// constructor as an exception instead.
        /// </summary>
        protected internal bool allOK;
        /// <summary>
        /// Ascending series of lengths; 0x10 is simply 16 written in hex and keeps the order.
        /// inputLenght walks this array front to back and relies on that order, so any new value
        /// must go in its sorted position.
        /// </summary>
        private double[] LENGHT = new double[] { 2.0, 2.5, 3.0, 4.0, 5.0, 6.0, 8.0, 10.0, 12.0, 0x10, 20.0, 25.0, 30.0, 35.0, 40.0, 
                                                 45.0, 50.0, 55.0, 60.0, 65.0, 70.0, 75.0, 80.0, 90.0, 100.0, 120.0, 140.0, 160.0, 180.0, 200.0, 210.0 };
        /// <summary>
        /// Parallel to number_ISO: slot i holds the first dot-separated token of one resource
        /// string and number_ISO[i] its second token. Both have 13 slots, one per fillGost call in
        /// setGOSTFromRes.
        /// </summary>
        internal string[] name_ISO = new string[13];
        internal string[] number_ISO = new string[13];
        /// <summary>
        /// Element i of each array is built from the static row with suffix i. These array lengths
        /// (9, 9, 13, 7 and 6 for the five fields) are repeated as loop bounds in loadScrewData and
        /// must change together. Static rows are initialised before any instance exists, so they
        /// are set when these initialisers run, ahead of the constructor body.
        /// </summary>
        internal HexagonalSocketSetScrew[] hSSS = new HexagonalSocketSetScrew[] { new HexagonalSocketSetScrew(Screw4Data.hSSS_0), new HexagonalSocketSetScrew(Screw4Data.hSSS_1), new HexagonalSocketSetScrew(Screw4Data.hSSS_2), new HexagonalSocketSetScrew(Screw4Data.hSSS_3), new HexagonalSocketSetScrew(Screw4Data.hSSS_4), new HexagonalSocketSetScrew(Screw4Data.hSSS_5), new HexagonalSocketSetScrew(Screw4Data.hSSS_6), new HexagonalSocketSetScrew(Screw4Data.hSSS_7), new HexagonalSocketSetScrew(Screw4Data.hSSS_8) };
        internal HexagonHeadSetScrew[] hHSS = new HexagonHeadSetScrew[] { new HexagonHeadSetScrew(Screw4Data.hHSS_0), new HexagonHeadSetScrew(Screw4Data.hHSS_1), new HexagonHeadSetScrew(Screw4Data.hHSS_2), new HexagonHeadSetScrew(Screw4Data.hHSS_3), new HexagonHeadSetScrew(Screw4Data.hHSS_4), new HexagonHeadSetScrew(Screw4Data.hHSS_5), new HexagonHeadSetScrew(Screw4Data.hHSS_6), new HexagonHeadSetScrew(Screw4Data.hHSS_7), new HexagonHeadSetScrew(Screw4Data.hHSS_8) };
        internal SlottedSetScrew[] sSS = new SlottedSetScrew[] { new SlottedSetScrew(Screw4Data.sSS_0), new SlottedSetScrew(Screw4Data.sSS_1), new SlottedSetScrew(Screw4Data.sSS_2), new SlottedSetScrew(Screw4Data.sSS_3), new SlottedSetScrew(Screw4Data.sSS_4), new SlottedSetScrew(Screw4Data.sSS_5), new SlottedSetScrew(Screw4Data.sSS_6), new SlottedSetScrew(Screw4Data.sSS_7), new SlottedSetScrew(Screw4Data.sSS_8), new SlottedSetScrew(Screw4Data.sSS_9), new SlottedSetScrew(Screw4Data.sSS_10), new SlottedSetScrew(Screw4Data.sSS_11), new SlottedSetScrew(Screw4Data.sSS_12) };
        internal SquareHeadCollarSetScrew[] sHCSS = new SquareHeadCollarSetScrew[] { new SquareHeadCollarSetScrew(Screw4Data.sHCSS_0), new SquareHeadCollarSetScrew(Screw4Data.sHCSS_1), new SquareHeadCollarSetScrew(Screw4Data.sHCSS_2), new SquareHeadCollarSetScrew(Screw4Data.sHCSS_3), new SquareHeadCollarSetScrew(Screw4Data.sHCSS_4), new SquareHeadCollarSetScrew(Screw4Data.sHCSS_5), new SquareHeadCollarSetScrew(Screw4Data.sHCSS_6) };
        internal SquareHeadSetScrew[] sHSS = new SquareHeadSetScrew[] { new SquareHeadSetScrew(Screw4Data.sHSS_0), new SquareHeadSetScrew(Screw4Data.sHSS_1), new SquareHeadSetScrew(Screw4Data.sHSS_2), new SquareHeadSetScrew(Screw4Data.sHSS_3), new SquareHeadSetScrew(Screw4Data.sHSS_4), new SquareHeadSetScrew(Screw4Data.sHSS_5) };
        
        /// <summary>
        /// Loading runs here, so the names and length lists are filled as soon as the object
        /// exists.
        /// </summary>
        public Screw4Data()
        { 
            this.allOK = this.loadScrewData();
        }
        
        /// <summary>
        /// Returns the entries of LENGHT that lie in the closed range [min, max]; a zero for either
        /// bound yields an empty list. Example: min 2.5, max 5 skips 2.0, then adds 2.5, 3.0, 4.0
        /// and 5.0 and stops at 6.0 because 6 &gt; 5.
        /// </summary>
        private List<float> inputLenght(float min, float max)
        {
            int index = 0;
            List<float> lenghtList = new List<float>();
            if ((min != 0f) && (max != 0f))
            {
                // Skips values below min only, so a min that is in the series is kept; a min
                // between entries, such as 7, starts the list at the next entry up, 8.
                while (min > LENGHT[index])
                {
                    index++;
                }
                // Uses >= so a max equal to a series value is included.
                while (max >= LENGHT[index])
                {
                    lenghtList.Add((float)LENGHT[index]);
                    index++;
                }
            }
            return lenghtList;
        }
        
        /// <summary>
        /// Splits one resource string at dots and stores its first token as the name and its second
        /// as the number in slot idx.
        /// </summary>
        private void fillGost(string str, int idx)
        {
            Tokenizer tokenizer = new Tokenizer(str, ".");
            this.name_ISO[idx] = tokenizer.NextToken();
            this.number_ISO[idx] = tokenizer.NextToken();
        }
        
        /// <summary>
        /// The index passed with each string is the only link between an array slot and a standard,
        /// so changing an index moves that standard's name and number together.
        /// </summary>
        private void setGOSTFromRes()
        {
            this.fillGost(Strings.ID_GOST1476_NAME, 0);
            this.fillGost(Strings.ID_GOST1477_NAME, 1);
            this.fillGost(Strings.ID_GOST1478_NAME, 2);
            this.fillGost(Strings.ID_GOST1479_NAME, 3);
            this.fillGost(Strings.ID_GOST8878_NAME, 4);
            this.fillGost(Strings.ID_GOST11074_NAME, 5);
            this.fillGost(Strings.ID_GOST11075_NAME, 6);
            this.fillGost(Strings.ID_GOST1481_NAME, 7);
            this.fillGost(Strings.ID_GOST1483_NAME, 8);
            this.fillGost(Strings.ID_GOST1482_NAME, 9);
            this.fillGost(Strings.ID_GOST1485_NAME, 10);
            this.fillGost(Strings.ID_GOST1486_NAME, 11);
            this.fillGost(Strings.ID_GOST1488_NAME, 12);
        }
        
        private bool loadScrewData()
        {
            this.setGOSTFromRes();
            // The bounds 13, 9, 6, 7 and 9 equal the lengths of sSS, hSSS, sHSS, sHCSS and hHSS. A
            // larger bound would throw IndexOutOfRangeException, and a smaller one would leave the
            // extra entries without length lists.
            for (int i = 0; i < 13; i++)
            {
                // Each sSS entry has four bound pairs, and each pair becomes its own list; a pair
                // with a zero bound gives an empty list.
                this.sSS[i].l1 = this.inputLenght(this.sSS[i].l1min, this.sSS[i].l1max);
                this.sSS[i].l2 = this.inputLenght(this.sSS[i].l2min, this.sSS[i].l2max);
                this.sSS[i].l3 = this.inputLenght(this.sSS[i].l3min, this.sSS[i].l3max);
                this.sSS[i].l4 = this.inputLenght(this.sSS[i].l4min, this.sSS[i].l4max);
            }
            for (int j = 0; j < 9; j++)
            {
                this.hSSS[j].l1 = this.inputLenght(this.hSSS[j].l1min, this.hSSS[j].l1max);
                this.hSSS[j].l2 = this.inputLenght(this.hSSS[j].l2min, this.hSSS[j].l2max);
                this.hSSS[j].l3 = this.inputLenght(this.hSSS[j].l3min, this.hSSS[j].l3max);
            }
            for (int k = 0; k < 6; k++)
            {
                // sHSS and hHSS entries have one bound pair and store the result in list rather
                // than in numbered fields.
                this.sHSS[k].list = this.inputLenght(this.sHSS[k].lmin, this.sHSS[k].lmax);
            }
            for (int l = 0; l < 7; l++)
            {
                this.sHCSS[l].l1 = this.inputLenght(this.sHCSS[l].l1min, this.sHCSS[l].l1max);
                this.sHCSS[l].l2 = this.inputLenght(this.sHCSS[l].l2min, this.sHCSS[l].l2max);
            }
            for (int m = 0; m < 9; m++)
            {
                this.hHSS[m].list = this.inputLenght(this.hHSS[m].lmin, this.hHSS[m].lmax);
            }
            return true;
        }

		/// <summary>
		/// One row per size, ascending by the first value. Each 18-value row is passed whole to the
		/// SlottedSetScrew constructor, which decides how the positions are read.
		/// </summary>
		static readonly float[] sSS_0 = new float[] { 1f, 0.25f, 0.2f, 0.46f, 0.1f, 0.48f, 0f, 0f, 0.5f, 2f, 4f, 2f, 4f, 0f, 0f, 0f, 0f, 0f };
		static readonly float[] sSS_1 = new float[] { 1.2f, 0.25f, 0.2f, 0.46f, 0.12f, 0.48f, 0f, 0f, 0.7f, 2f, 6f, 2f, 4f, 0f, 0f, 0f, 0f, 0f };
		static readonly float[] sSS_2 = new float[] { 1.6f, 0.35f, 0.25f, 0.65f, 0.16f, 0.68f, 0.68f, 0.93f, 0.9f, 2f, 8f, 2f, 8f, 2f, 8f, 2f, 8f, 0.2f };
		static readonly float[] sSS_3 = new float[] { 2f, 0.4f, 0.25f, 0.74f, 0.2f, 0.88f, 0.88f, 1.13f, 1.2f, 2f, 10f, 2f, 10f, 3f, 10f, 2.5f, 10f, 0.2f };
		static readonly float[] sSS_4 = new float[] { 2.5f, 0.45f, 0.4f, 0.84f, 0.25f, 1.38f, 1.08f, 1.38f, 1.4f, 2.5f, 12f, 3f, 12f, 4f, 12f, 3f, 12f, 0.2f };
		static readonly float[] sSS_5 = new float[] { 3f, 0.5f, 0.4f, 0.93f, 0.3f, 1.88f, 1.28f, 1.63f, 2f, 3f, 16f, 3f, 16f, 5f, 16f, 3f, 16f, 0.2f };
		static readonly float[] sSS_6 = new float[] { 3.5f, 0.6f, 0.5f, 1.09f, 0.35f, 2.08f, 1.58f, 1.88f, 2.3f, 4f, 20f, 4f, 20f, 5f, 20f, 4f, 20f, 0.3f };
		static readonly float[] sSS_7 = new float[] { 4f, 0.7f, 0.6f, 1.27f, 0.4f, 2.38f, 1.88f, 2.13f, 2.6f, 4f, 20f, 4f, 22f, 6f, 22f, 4f, 20f, 0.3f };
		static readonly float[] sSS_8 = new float[] { 5f, 0.8f, 0.8f, 1.46f, 0.5f, 3.35f, 2.38f, 2.63f, 3.4f, 5f, 25f, 5f, 25f, 8f, 25f, 5f, 25f, 0.4f };
		static readonly float[] sSS_9 = new float[] { 6f, 1f, 1f, 1.8f, 1.5f, 3.85f, 2.88f, 3.13f, 4f, 6f, 30f, 6f, 30f, 8f, 35f, 6f, 30f, 0.4f };
		static readonly float[] sSS_10 = new float[] { 8f, 1.25f, 1.2f, 2.25f, 2f, 5.35f, 4.85f, 4.15f, 5.5f, 8f, 40f, 8f, 40f, 10f, 40f, 8f, 40f, 0.5f };
		static readonly float[] sSS_11 = new float[] { 10f, 1.5f, 1.6f, 2.7f, 2.5f, 6.82f, 5.85f, 5.15f, 7f, 10f, 50f, 10f, 50f, 12f, 50f, 10f, 50f, 0.6f };
		static readonly float[] sSS_12 = new float[] { 12f, 1.75f, 2f, 3.2f, 3f, 8.32f, 7.85f, 6.15f, 8.5f, 12f, 60f, 12f, 60f, 14f, 60f, 12f, 60f, 0.8f };

		/// <summary>
		/// Nine rows of 16 values for HexagonalSocketSetScrew, ascending by the first value.
		/// </summary>
		static readonly float[] hSSS_0 = new float[] { 4f, 0.7f, 2f, 2.5f, 2.6f, 0f, 3f, 2f, 3f, 0.3f, 8f, 20f, 6f, 20f, 10f, 20f };
		static readonly float[] hSSS_1 = new float[] { 5f, 0.8f, 2.5f, 3f, 3.2f, 0f, 3.8f, 2.5f, 3f, 0.3f, 10f, 25f, 8f, 25f, 10f, 25f };
		static readonly float[] hSSS_2 = new float[] { 6f, 1f, 3f, 3.5f, 3.8f, 1.5f, 4.6f, 3f, 4f, 0.4f, 10f, 45f, 8f, 30f, 12f, 45f };
		static readonly float[] hSSS_3 = new float[] { 8f, 1.25f, 4f, 5f, 4.9f, 2f, 6f, 5f, 5f, 0.4f, 16f, 60f, 12f, 50f, 16f, 55f };
		static readonly float[] hSSS_4 = new float[] { 10f, 1.5f, 5f, 6f, 6.1f, 2f, 8f, 6f, 6f, 0.5f, 16f, 70f, 16f, 70f, 20f, 70f };
		static readonly float[] hSSS_5 = new float[] { 12f, 1.75f, 6f, 8f, 7.2f, 3f, 9.6f, 8f, 7f, 0.6f, 20f, 80f, 16f, 80f, 25f, 80f };
		static readonly float[] hSSS_6 = new float[] { 16f, 2f, 8f, 10f, 9.7f, 4f, 12.6f, 10f, 8f, 0.8f, 25f, 90f, 20f, 90f, 30f, 100f };
		static readonly float[] hSSS_7 = new float[] { 20f, 2.5f, 10f, 12f, 12f, 5f, 15f, 14f, 10f, 1f, 30f, 100f, 25f, 100f, 35f, 100f };
		static readonly float[] hSSS_8 = new float[] { 24f, 3f, 12f, 15f, 14.3f, 6f, 19f, 16f, 11f, 1f, 40f, 100f, 30f, 100f, 40f, 100f };
		
		/// <summary>
		/// Six rows of 11 values for SquareHeadSetScrew.
		/// </summary>
		static readonly float[] sHSS_0 = new float[] { 6f, 1f, 7f, 6f, 9f, 4.6f, 0.4f, 3f, 12f, 35f, 4f };
		static readonly float[] sHSS_1 = new float[] { 8f, 1.25f, 8f, 7f, 10f, 6f, 0.5f, 5f, 14f, 40f, 5f };
		static readonly float[] sHSS_2 = new float[] { 10f, 1.5f, 10f, 8f, 13f, 8f, 0.5f, 6f, 16f, 50f, 6f };
		static readonly float[] sHSS_3 = new float[] { 12f, 1.75f, 12f, 10f, 16f, 9.6f, 0.6f, 8f, 20f, 60f, 7f };
		static readonly float[] sHSS_4 = new float[] { 16f, 2f, 17f, 15f, 22f, 12.6f, 0.8f, 10f, 25f, 80f, 8f };
		static readonly float[] sHSS_5 = new float[] { 20f, 2.5f, 22f, 18f, 28f, 15f, 1f, 14f, 35f, 100f, 10f };
		
		/// <summary>
		/// Seven rows of 16 values for SquareHeadCollarSetScrew; the first two rows have zeros
		/// where the later rows carry figures.
		/// </summary>
		static readonly float[] sHCSS_0 = new float[] { 5f, 0.8f, 5f, 3.5f, 6.5f, 7.5f, 2f, 16f, 0f, 14f, 45f, 0f, 0f, 0f, 0f, 6f };
		static readonly float[] sHCSS_1 = new float[] { 6f, 1f, 7f, 5.5f, 9f, 11f, 2f, 18f, 0f, 14f, 50f, 0f, 0f, 0f, 0f, 6f };
		static readonly float[] sHCSS_2 = new float[] { 8f, 1.25f, 8f, 5.5f, 10f, 14f, 2f, 22f, 7f, 16f, 50f, 14f, 40f, 3.5f, 6f, 8f };
		static readonly float[] sHCSS_3 = new float[] { 10f, 1.5f, 10f, 7f, 13f, 16f, 3f, 26f, 8f, 20f, 60f, 16f, 50f, 4f, 7f, 12f };
		static readonly float[] sHCSS_4 = new float[] { 12f, 1.75f, 12f, 8f, 16f, 20f, 3f, 30f, 10f, 30f, 70f, 20f, 60f, 5f, 9f, 16f };
		static readonly float[] sHCSS_5 = new float[] { 16f, 2f, 17f, 10f, 22f, 25f, 4f, 38f, 14f, 40f, 90f, 25f, 80f, 6f, 12f, 16f };
		static readonly float[] sHCSS_6 = new float[] { 20f, 2.5f, 22f, 13f, 28f, 30f, 5f, 46f, 18f, 50f, 110f, 40f, 100f, 7f, 15f, 20f };

		/// <summary>
		/// Nine rows of 12 values for HexagonHeadSetScrew; the last two rows hold zeros in three
		/// middle positions that are filled in the other rows.
		/// </summary>
		static readonly float[] hHSS_0 = new float[] { 6f, 1f, 8f, 5f, 4f, 4.5f, 0.4f, 4f, 0.5f, 3.3f, 12f, 35f };
		static readonly float[] hHSS_1 = new float[] { 8f, 1.25f, 10f, 6f, 5f, 6f, 0.4f, 5.5f, 0.5f, 5f, 14f, 40f };
		static readonly float[] hHSS_2 = new float[] { 10f, 1.5f, 12f, 7f, 6f, 7f, 0.5f, 7f, 1f, 5.5f, 16f, 50f };
		static readonly float[] hHSS_3 = new float[] { 12f, 1.75f, 14f, 9f, 7f, 9f, 0.6f, 8.5f, 1f, 6.8f, 20f, 60f };
		static readonly float[] hHSS_4 = new float[] { 16f, 2f, 17f, 11f, 8f, 12f, 0.8f, 12f, 3f, 8.5f, 25f, 80f };
		static readonly float[] hHSS_5 = new float[] { 20f, 2.5f, 22f, 14f, 10f, 15f, 1f, 15f, 5f, 10f, 35f, 100f };
		static readonly float[] hHSS_6 = new float[] { 24f, 3f, 30f, 17f, 11f, 18f, 1f, 18f, 6f, 12f, 45f, 120f };
		static readonly float[] hHSS_7 = new float[] { 30f, 3.5f, 36f, 21f, 12f, 24f, 1.2f, 0f, 0f, 0f, 60f, 160f };
		static readonly float[] hHSS_8 = new float[] { 36f, 4f, 46f, 25f, 14f, 28f, 1.6f, 0f, 0f, 0f, 80f, 200f };
	}
}
