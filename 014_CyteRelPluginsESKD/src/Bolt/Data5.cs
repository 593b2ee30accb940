/*
 * Holds fixed per-size dimension tables for two screw types and prepares them for lookup when a
 * Screw5Data is constructed. Each row is a float array whose positions map to named fields, 30
 * values for UnLossSlotScrew and 24 for UnLossScrew. The Screw5Data constructor calls
 * loadUnLossSlotScrew. That method first reads nine standard name and number pairs from resource
 * strings. It then uses inputLenght to turn each row's minimum and maximum into the list of
 * catalogue lengths from LENGHT that fall inside that range.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using CyteRel.bCAD4;
using static SupportClass;
using CyteRel.Plugins.ESKD.Properties;
using System.Resources;
using drarebex.util;

namespace CyteRel.Plugins.ESKD.Bolt
{
    /// <summary>
    /// One size row, read by position: indices 0 to 23 are copied in order, so every data array
    /// must have at least 24 values in exactly this column order.
    /// </summary>
    class UnLossScrew
    {
        internal float d, d1, carving, l1;
        internal float s, s1, s2, k, k1, k2, bD, bD2, bD3, bD5, bD4, c, c1, h, h2;
        internal float lMinH, lMaxH, lMin, lMax, p;
        /// <summary>
        /// Both lists start empty; loadUnLossSlotScrew replaces lH with the lengths in [lMinH,
        /// lMaxH] and list with those in [lMin, lMax].
        /// </summary>
        internal List<float> lH = new List<float>(), list = new List<float>();

        public UnLossScrew(float[] data)
        {
            d = data[0];
            d1 = data[1];
            carving = data[2];
            l1 = data[3];
            s = data[4];
            s1 = data[5];
            s2 = data[6];
            k = data[7];
            k1 = data[8];
            k2 = data[9];
            bD = data[10];
            bD2 = data[11];
            bD3 = data[12];
            bD5 = data[13];
            bD4 = data[14];
            c = data[15];
            c1 = data[16];
            h = data[17];
            h2 = data[18];
            lMinH = data[19];
            lMaxH = data[20];
            lMin = data[21];
            lMax = data[22];
            p = data[23];
        }
    }

    /// <summary>
    /// Same pattern with 30 values at indices 0 to 29; only list is derived later, from lMin and
    /// lMax at indices 21 and 22.
    /// </summary>
    class UnLossSlotScrew
    {
        internal float d, d1, bD, bD1, bD2, k, k1, k2, k3, k4, d2, d3, d4;
        internal float bR1, bR2, bR3, r, h, h1, h2, f, lMin, lMax, carving, bS;
        internal float hC, hH, hSH, hSC, p;
        internal List<float> list = new List<float>();

        public UnLossSlotScrew(float[] data)
        {
            d = data[0];
            d1 = data[1];
            bD = data[2];
            bD1 = data[3];
            bD2 = data[4];
            k = data[5];
            k1 = data[6];
            k2 = data[7];
            k3 = data[8];
            k4 = data[9];
            d2 = data[10];
            d3 = data[11];
            d4 = data[12];
            bR1 = data[13];
            bR2 = data[14];
            bR3 = data[15];
            r = data[16];
            h = data[17];
            h1 = data[18];
            h2 = data[19];
            f = data[20];
            lMin = data[21];
            lMax = data[22];
            carving = data[23];
            bS = data[24];
            hC = data[25];
            hH = data[26];
            hSH = data[27];
            hSC = data[28];
            p = data[29];
        }
    }

    /// <summary>
    /// The raw arrays are static and shared, while each instance builds its own row objects and
    /// length lists.
    /// </summary>
    public class Screw5Data
    {
        #region Данные
        //Длины
        internal bool allOK;
        /// <summary>
        /// Catalogue of standard lengths; inputLenght scans it from index 0 and relies on this
        /// ascending order.
        /// </summary>
        protected internal float[] LENGHT = new float[14] { 6, 8, 10, 12, 16, 20, 25, 32, 40,
            50, 60, 80,100, 110 };

        /// <summary>
        /// Slots 0 to 8 are filled by setGOSTFromRes, one name/number pair per resource string.
        /// </summary>
        internal string[] nameISO = new string[9];
        internal string[] numberISO = new string[9];

        #region Без потайной части
        /// <summary>
        /// Columns follow the UnLossSlotScrew constructor order; indices 21 and 22 are the length
        /// range, 6 and 18 in this row.
        /// </summary>
        static float[] uLSS_0 = new float[] { 2.5f, 1.6f, 4.5f, 4.7f, 5, 1.6f, 2.5f, 1.5f, 1.7f, 4, 0, 2, 0, 3.9f, 5.4f, 2.4f, 0.4f, 0.8f, 0, 0.5f, 0.6f, 6, 18, 3, 0.6f, 0.85f, 0.62f, 1.1f, 0.9f, 0.45f };
        static float[] uLSS_1 = new float[] { 3, 2, 5.5f, 5.6f, 6, 2, 3, 1.6f, 2.1f, 4.8f, 0, 2, 0, 4.3f, 6, 2.9f, 0.5f, 1, 0, 0.7f, 0.75f, 6, 60, 4, 0.8f, 1.1f, 0.73f, 1.33f, 1.1f, 0.5f };
        static float[] uLSS_2 = new float[] { 4, 2.8f, 7, 7.4f, 8, 2.6f, 3.5f, 2.2f, 2.8f, 6.5f, 1, 2.5f, 1.5f, 5.6f, 8, 3.6f, 0.8f, 1.6f, 1.5f, 0.8f, 1, 8, 60, 5, 1, 1.4f, 0.95f, 1.75f, 1.5f, 0.7f };
        static float[] uLSS_3 = new float[] { 5, 3.5f, 8.5f, 9.2f, 9, 3.3f, 4.5f, 2.5f, 3.5f, 7.5f, 1.2f, 2.5f, 1.5f, 7.1f, 9.4f, 4.4f, 0.8f, 1.6f, 2, 1.3f, 1.25f, 10, 80, 6, 1.2f, 1.75f, 1.23f, 2.15f, 1.8f, 0.8f };
        static float[] uLSS_4 = new float[] { 6, 4, 10, 11, 11, 3.9f, 5.5f, 3, 4.2f, 9, 2, 2.5f, 1.5f, 9.4f, 12, 5.1f, 1, 2, 2.5f, 1.8f, 1.5f, 12, 80, 8, 1.6f, 2.05f, 1.4f, 2.6f, 2.3f, 1 };
        static float[] uLSS_5 = new float[] { 8, 5.5f, 13, 14.5f, 14, 5, 6.5f, 4, 5.6f, 11, 2.5f, 3, 1.5f, 11, 15, 6.6f, 1.25f, 2.5f, 2.8f, 2, 2, 25, 80, 10, 2, 2.55f, 1.85f, 3.45f, 2.5f, 1.25f };
        static float[] uLSS_6 = new float[] { 10, 7, 16, 18, 18, 6, 8, 5, 7, 14, 2.5f, 3, 2.5f, 13, 19, 8.1f, 1.5f, 2.5f, 3, 3, 2.5f, 25, 80, 12, 2.5f, 2.95f, 2.3f, 4.25f, 3.5f, 1.5f };
        static float[] uLSS_7 = new float[] { 12, 9, 18, 21.5f, 20, 7, 10, 6, 8, 16, 3.2f, 3, 2.5f, 16, 22.5f, 9.1f, 2, 3, 3.5f, 4.5f, 3, 32, 80, 16, 3, 3.5f, 2.7f, 5.1f, 4, 1.75f };
        /// <summary>
        /// Static field initializers run before any instance is created, so the uLSS_n arrays are
        /// ready when these instance objects are built.
        /// </summary>
        internal UnLossSlotScrew[] uLSS = new UnLossSlotScrew[] { new UnLossSlotScrew(uLSS_0),
            new UnLossSlotScrew(uLSS_1), new UnLossSlotScrew(uLSS_2), new UnLossSlotScrew(uLSS_3), new UnLossSlotScrew(uLSS_4),
        new UnLossSlotScrew(uLSS_5), new UnLossSlotScrew(uLSS_6), new UnLossSlotScrew(uLSS_7)};
        #endregion

        #region С потайной частью
        /// <summary>
        /// Columns follow the UnLossScrew constructor order; indices 19 and 20 give the lH range
        /// and 21 and 22 the list range.
        /// </summary>
        static float[] uLS_0 = new float[] { 6, 4, 8, 2, 10, 5, 4.5f, 4, 6, 8, 11, 10, 6.1f, 5.8f, 6, 2, 1, 3.5f, 1.6f, 18, 80, 18, 60, 1 };
        static float[] uLS_1 = new float[] { 8, 5.5f, 10, 2.5f, 13, 6, 6, 5.5f, 8, 10, 14.4f, 13, 7.2f, 6.9f, 8, 2.5f, 1.2f, 4.5f, 2, 22, 100, 22, 80, 1.25f };
        static float[] uLS_2 = new float[] { 10, 7, 12, 3, 17, 8, 7.5f, 7, 10, 12, 18.9f, 16, 9.7f, 9.2f, 10, 3, 1.5f, 6, 2.5f, 22, 100, 22, 80, 1.5f };
        static float[] uLS_3 = new float[] { 12, 9, 16, 4, 19, 10, 9, 8, 12, 16, 21.1f, 18, 12, 11.5f, 12, 4, 1.8f, 7, 3, 28, 100, 28, 80, 1.75f };
        static float[] uLS_4 = new float[] { 16, 11, 20, 5, 24, 14, 12, 10, 16, 20, 26.8f, 24, 16.7f, 16.2f, 16, 5, 2, 9, 4, 50, 100, 50, 80, 2 };
        /// <summary>
        /// With lMin and lMax both 0 this row gets an empty list, while lMinH 50 and lMaxH 100 give
        /// lH = {50, 60, 80, 100}.
        /// </summary>
        static float[] uLS_5 = new float[] { 20, 14, 25, 0, 30, 0, 0, 13, 0, 0, 33.6f, 0, 0, 0, 0, 6, 0, 0, 0, 50, 100, 0, 0, 2.5f };
        internal UnLossScrew[] uLS = new UnLossScrew[] { new UnLossScrew(uLS_0),
            new UnLossScrew(uLS_1), new UnLossScrew(uLS_2), new UnLossScrew(uLS_3), new UnLossScrew(uLS_4),
            new UnLossScrew(uLS_5)};
        #endregion
        #endregion

        public Screw5Data()
        {
            // Loading runs inside the constructor, so the length lists are filled as soon as the
            // object exists.
            allOK = loadUnLossSlotScrew();

        }

        #region Заполняем список стандартов для ISO болтов

        /// <summary>
        /// Splits str at '.' and stores the first token as the name and the second as the number in
        /// slot idx.
        /// </summary>
        private void fillGost(string str, int idx)
        {
            Tokenizer token = new Tokenizer(str, ".");
            nameISO[idx] = token.NextToken();
            numberISO[idx] = token.NextToken();
        }

        /// <summary>
        /// Each slot index is tied to one resource string here, so reordering these calls changes
        /// which standard a slot holds.
        /// </summary>
        private void setGOSTFromRes()
        {
            fillGost(Strings.ID_GOST10336_NAME, 0);
            fillGost(Strings.ID_GOST10337_NAME, 1);
            fillGost(Strings.ID_GOST10341_NAME, 2);
            fillGost(Strings.ID_GOST10340_NAME, 3);
            fillGost(Strings.ID_GOST10339_NAME, 4);
            fillGost(Strings.ID_GOST10344_NAME, 5);
            fillGost(Strings.ID_GOST10342_NAME, 6);
            fillGost(Strings.ID_GOST10338_NAME, 7);
            fillGost(Strings.ID_GOST10343_NAME, 8);
        }
        #endregion

        #region Заполняем массивы длин
        protected bool loadUnLossSlotScrew()
        {
            //Загружаем имена ГОСТов из ресурсов
            setGOSTFromRes();

            // Loop bounds 8 and 6 match the lengths of uLSS and uLS.
            for (int n = 0; n < 8; n++)
            {
                uLSS[n].list = inputLenght(uLSS[n].lMin, uLSS[n].lMax);
            }
            for (int n = 0; n < 6; n++)
            {
                // Each uLS row gets two lists: lH from lMinH..lMaxH and list from lMin..lMax.
                uLS[n].lH = inputLenght(uLS[n].lMinH, uLS[n].lMaxH);
                uLS[n].list = inputLenght(uLS[n].lMin, uLS[n].lMax);
            }
            return true;
        }

        /// <summary>
        /// Returns every LENGHT entry v with min &lt;= v &lt;= max, in ascending order. Example:
        /// min 18, max 80 skips 6 to 16, adds 20, 25, 32, 40, 50, 60, 80 and stops at 100. If min
        /// is above max the result is empty.
        /// </summary>
        protected virtual List<float> inputLenght(float min, float max)
        {
            int i = 0;
            List<float> ls = new List<float>();
            // The loop has an empty body; it only advances i to the first entry not below min.
            for (; min > LENGHT[i]; i++) ;
            // Stops at the first entry above max; every max in these tables is at most 100, so the
            // scan ends on 110 at index 13, inside the array.
            for (; max >= LENGHT[i]; i++)
            {
                ls.Add(LENGHT[i]);
            }
            return ls;
        }
        #endregion
    }


}
