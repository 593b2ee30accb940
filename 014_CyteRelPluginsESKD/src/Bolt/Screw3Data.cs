/*
 * Builds a fixed catalogue of bolt sizes from static float tables: eight NibbedBolt rows, eight
 * SquareShoulderBolt rows and one DeepBolt row. It also reads seven pairs of standard name and
 * number from resource strings. The constructor calls loadScrewData, which fills the name arrays
 * and then gives every row its allowed lengths. It gets those lengths by cutting the shared LENGHT
 * series between the row's minimum and maximum. allOK stores the result of that load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using drarebex.util;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD.Bolt
{
    public class Screw3Data
    {
        protected internal Boolean allOK = false;

        /// <summary>
        /// Ascending series of standard lengths shared by every row. inputLenght walks it from the
        /// start, so it has to stay sorted.
        /// </summary>
        private Double[] LENGHT = { 12, 14, 16, 20, 25, 30, 35, 40, 45, 50, 55, 60, 65, 70, 75,
                                    80, 90, 100, 110, 120, 130, 140, 150, 160,
                                    170, 180, 190, 200, 220, 240, 260, 280 };

        /// <summary>
        /// Each nB_ table has 27 values in NibbedBolt field order, one table per thread size. A
        /// zero in a min/max pair gives an empty length list. For example, nB_0 has l3min 0, so its
        /// l3 stays empty.
        /// </summary>
        private static float[] nB_0 = { 5, 0.8f, 10, 10, 0, 4, 3, 0, 6, 0, 2, 2, 1.8f, 2.3f, 0,
                                      90, 16, 16, 80, 30, 16, 80, 25, 0, 0, 0, 4.2f };
        private static float[] nB_1 = { 6, 1, 12, 12, 14, 5, 4, 3, 7, 11, 2.5f, 2.5f, 2, 2.8f, 3,
                                      90, 18, 16, 100, 35, 16, 100, 30, 25, 100, 35, 5 };
        private static float[] nB_2 = { 8, 1.25f, 16, 16, 18, 6, 5, 4, 9, 15, 3, 3, 2.3f, 3.5f, 3.5f,
                                      90, 22, 16, 100, 35, 20, 110, 35, 30, 150, 35, 6.75f };
        private static float[] nB_3 = { 10, 1.5f, 20, 20, 23, 7, 6, 5, 10.5f, 18, 3.2f, 3.2f, 2.7f, 4.5f, 5,
                                      90, 26, 20, 160, 40, 20, 160, 40, 35, 200, 40, 8.5f };
        private static float[] nB_4 = { 12, 1.75f, 25, 24, 28, 9.2f, 7, 6, 13.3f, 22, 3.6f, 3.6f, 3.2f, 5.5f, 6,
                                      90, 30, 25, 200, 50, 25, 160, 45, 40, 200, 50, 10.25f};
        private static float[] nB_5 = { 16, 2, 32, 32, 35, 11.2f, 9, 8, 17.8f, 26, 4.2f, 4.2f, 2.5f, 7.5f, 8,
                                      90, 38, 25, 200, 60, 30, 200, 60, 40, 200, 60, 14 };
        private static float[] nB_6 = { 20, 2.5f, 40, 32, 44, 16, 11.5f, 10, 21, 32, 4.7f, 5.4f, 4, 5.5f, 9,
                                      60, 46, 45, 200, 65, 35, 200, 70, 50, 200, 70, 17.5f };
        private static float[] nB_7 = { 24, 3, 0, 38, 0, 0, 13, 0, 0, 0, 0, 6.6f, 0, 6.5f, 0,
                                      60, 54, 0, 0, 0, 55, 200, 75, 0, 0, 0, 21 };

        /// <summary>
        /// Each sSB_ table has 22 values in SquareShoulderBolt field order. Zeros mark variants
        /// with no length range, as in sSB_6 and sSB_7.
        /// </summary>
        private static float[] sSB_0 = { 5, 0.8f, 9, 11, 5, 2.5f, 6, 8,
                                       5, 90, 120,  16, 20, 80, 20,
                                       12, 70, 20, 20, 50, 20, 3 };
        private static float[] sSB_1 = { 6, 1, 11, 14, 4, 3, 7, 11,
                                       6, 90, 120,  18, 25, 90, 25,
                                       12, 100, 25, 25, 60, 25, 4 };
        private static float[] sSB_2 = { 8, 1.25f, 14, 18, 6, 4, 9, 14,
                                       8, 90, 120, 22, 25, 100, 30,
                                       14, 220, 30, 25, 80, 30, 5 };
        private static float[] sSB_3 = { 10, 1.5f, 18, 23, 8, 5, 11, 18,
                                       10, 90, 120, 26, 25, 150, 40,
                                       16, 260, 35, 30, 100, 40, 6 };
        private static float[] sSB_4 = { 12, 1.75f, 23, 28, 10, 6, 13, 22,
                                       12, 90, 120, 30, 30, 200, 45,
                                       20, 260, 45, 30, 120, 45, 8 };
        private static float[] sSB_5 = { 16, 2, 28, 35, 12, 8, 16, 26,
                                       16, 90, 120, 38, 40, 200, 55,
                                       25, 260, 55, 45, 200, 60, 10 };
        private static float[] sSB_6 = { 20, 2.5f, 35, 44, 15, 10, 0, 32,
                                       20, 90, 120, 46, 50, 200, 65,
                                       25, 260, 65, 0, 0, 0, 12 };
        private static float[] sSB_7 = { 24, 3, 0, 52, 0, 12, 0, 39,
                                       24, 90, 120, 54, 0, 0, 0,
                                       75, 260, 90, 0, 0, 0, 15 };

        /// <summary>
        /// Eight values in DeepBolt order. lmin 50 and lmax 150 give the lengths 50, 55, 60, 65,
        /// 70, 75, 80, 90, 100, 110, 120, 130, 140 and 150.
        /// </summary>
        private static float[] _dB = { 10, 1.5f, 17, 10.5f, 40, 50, 150, 26 };

        /// <summary>
        /// Seven slots, indexed 0 to 6 in the order used by setGOSTFromRes. They stay null until
        /// loadScrewData runs.
        /// </summary>
        internal String[] name_ISO = new String[7];
        internal String[] number_ISO = new String[7];


        /// <summary>
        /// These instance initializers can read the static tables because static fields are set up
        /// before any instance is created.
        /// </summary>
        internal NibbedBolt[] nB = { new NibbedBolt(nB_0),
                                   new NibbedBolt(nB_1),
                                   new NibbedBolt(nB_2),
                                   new NibbedBolt(nB_3),
                                   new NibbedBolt(nB_4),
                                   new NibbedBolt(nB_5),
                                   new NibbedBolt(nB_6),
                                   new NibbedBolt(nB_7) };

        internal SquareShoulderBolt[] sSB = { new SquareShoulderBolt(sSB_0),
                                            new SquareShoulderBolt(sSB_1),
                                            new SquareShoulderBolt(sSB_2),
                                            new SquareShoulderBolt(sSB_3),
                                            new SquareShoulderBolt(sSB_4),
                                            new SquareShoulderBolt(sSB_5),
                                            new SquareShoulderBolt(sSB_6),
                                            new SquareShoulderBolt(sSB_7) };
        internal DeepBolt dB = new DeepBolt(_dB);

        /*-------------------------
         Constructor
        ---------------------------*/
        /// <summary>
        /// Конструктор
        /// </summary>
        public Screw3Data()
        {
            // The data is loaded eagerly, so a new instance is ready to use once construction
            // ends.
            allOK = loadScrewData();
        }
        /*-------------------------
         Private methods
        ---------------------------*/

        /// <summary>
        /// Формирование списка значений длины
        /// </summary>
        /// <param name="min">минимальная длина</param>
        /// <param name="max">максимальная длина</param>
        private List<Single> inputLenght(Single min, Single max)
        {
            // Returns the LENGHT values from the first one not below min up to the last one not
            // above max. For min 16 and max 80, the index skips 12 and 14, and the list runs 16,
            // 20, 25 and so on up to 80. For min 18, the list starts at 20.
            int counter = 0;
            List<Single> items = new List<Single>();
            // Either bound at zero means the variant has no lengths, and the result is an empty
            // list.
            if (min != 0 && max != 0)
            {
                while (min > LENGHT[counter]) counter++;
                while (max >= LENGHT[counter])
                {
                    items.Add((Single)LENGHT[counter]);
                    counter++;
                }
            }
            return items;
        }

        private void fillGost(String str, int idx)
        {
            // The resource string is split on commas. The first token becomes the name and the
            // second the number.
            SupportClass.Tokenizer tok = new SupportClass.Tokenizer(str, ",");
            name_ISO[idx] = tok.NextToken();
            number_ISO[idx] = tok.NextToken();
        }

        /// <summary>
        /// название ГОСТ'а выбранного крепежного изделия из ресурсов приложения
        /// </summary>
        private void setGOSTFromRes()
        {
            fillGost(Strings.ID_GOST7883_NAME, 0);
            fillGost(Strings.ID_GOST7785_NAME, 1);
            fillGost(Strings.ID_GOST7786_NAME, 2);
            fillGost(Strings.ID_GOST7787_NAME, 3);
            fillGost(Strings.ID_GOST7801_NAME, 4);
            fillGost(Strings.ID_GOST7802_NAME, 5);
            fillGost(Strings.ID_GOST17673_NAME, 6);
        }

        /*-------------------------
         Methods
        ---------------------------*/
        public virtual Boolean loadScrewData()
        {
            // Names are filled before lengths. Both loops run over all eight rows, which matches
            // the size of the nB and sSB arrays.
            setGOSTFromRes();
            for (int i = 0; i < 8; i++)
            {
                // Each call builds a new list, replacing the empty one created by the field
                // initializer.
                nB[i].l1 = inputLenght(nB[i].l1min, nB[i].l1max);
                nB[i].l2 = inputLenght(nB[i].l2min, nB[i].l2max);
                nB[i].l3 = inputLenght(nB[i].l3min, nB[i].l3max);
            }
            for (int i = 0; i < 8; i++)
            {
                sSB[i].l1 = inputLenght(sSB[i].l1min, sSB[i].l1max);
                sSB[i].l2 = inputLenght(sSB[i].l2min, sSB[i].l2max);
                sSB[i].l3 = inputLenght(sSB[i].l3min, sSB[i].l3max);
            }
            dB.list = inputLenght(dB.lmin, dB.lmax);
            // This method returns true whenever it completes. An override can report failure
            // through allOK instead.
            return true;
        }
    }
}
