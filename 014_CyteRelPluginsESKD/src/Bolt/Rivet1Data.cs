/*
 * Builds the rivet row objects and the label strings used by the partial Rivet1Data tables. Each
 * rivet class copies one float row into fields by position, then asks Const.inputLenght for every
 * ladder length from its lmin to its lmax. Rivet1Data's constructor splits ten resource strings
 * into parallel name and number arrays; this runs after the field initializers in the other
 * partial files have built the rivet arrays.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    class Const
    {
        /// <summary>
        /// The ascending ladder of 52 allowed lengths, running from 2 to 220. Only these values
        /// ever appear in a rivet's length list.
        /// </summary>
        private static int[] LENGHT = new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40, 42, 45, 48, 50, 52, 55, 58, 60, 65, 70, 75, 80, 85, 90, 95, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220 };
        /// <summary>
        /// Skips ladder entries below min, then adds entries until one exceeds max, so both ends
        /// are inclusive when they are on the ladder. For example, min 2 and max 8 give 2 to 8, and
        /// max 46 ends at 45. If min exceeds max, the result is empty.
        /// </summary>
        internal static System.Collections.Generic.List<float> inputLenght(float min, float max)
        {
            int index = 0;
            System.Collections.Generic.List<float> l = new System.Collections.Generic.List<float>();
            while (min > LENGHT[index]) index++;

            // No bounds check is done here: max must be below 220 and min at most 220, or index
            // passes the array end and IndexOutOfRangeException is thrown.
            while (max >= LENGHT[index])
            {
                l.Add(LENGHT[index]);
                index++;
            }
            return l;
        }
    }
    class ButtonHeadRivet
    {
        internal float d, d1, h, r, lmin, lmax;
        internal System.Collections.Generic.List<float> l = new System.Collections.Generic.List<float>();

        public ButtonHeadRivet(float[] data)
        {
            d = data[0];
            d1 = data[1];
            h = data[2];
            r = data[3];
            lmin = data[4];
            lmax = data[5];
            l = Const.inputLenght(lmin, lmax);

        }
    }

    class CountersunkHeadRivet
    {
        internal float d, d1, h, alfa, lmin, lmax;
        internal System.Collections.Generic.List<float> l = new System.Collections.Generic.List<float>();

        public CountersunkHeadRivet(float[] data)
        {
            d = data[0];
            d1 = data[1];
            h = data[2];
            alfa = data[3];
            lmin = data[4];
            lmax = data[5];
            l = Const.inputLenght(lmin, lmax);
        }
    }

    class RoundTopCountersunkHeadRivet
    {
        internal float d, d1, h, h1, alfa, r, lmin, lmax;
        internal System.Collections.Generic.List<float> l = new System.Collections.Generic.List<float>();

        public RoundTopCountersunkHeadRivet(float[] data)
        {
            d = data[0];
            d1 = data[1];
            h = data[2];
            h1 = data[3];
            alfa = data[4];
            r = data[5];
            lmin = data[6];
            lmax = data[7];
            l = Const.inputLenght(lmin, lmax);
        }
    }


    class FlatHeadRivet
    {
        internal float d, d1, h, lmin, lmax, r;
        /// <summary>
        /// This class names its length list list, where the other rivet classes use l.
        /// </summary>
        internal System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();

        public FlatHeadRivet(float[] data)
        {
            d = data[0];
            d1 = data[1];
            h = data[2];
            lmin = data[3];
            lmax = data[4];
            r = data[5];
            list = Const.inputLenght(lmin, lmax);
        }
    }
    public partial class Rivet1Data
    {

        /// <summary>
        /// Both arrays hold ten slots, one per fillGost call below. Adding another table needs a
        /// larger size here and a new index.
        /// </summary>
        internal string[] name_ISO = new string[10];
        internal string[] number_ISO = new string[10];

        public Rivet1Data()
        {
            setGOSTFromRes();
        }

        /// <summary>
        /// Splits str at "." and keeps the first two tokens, in that order, as the name and number
        /// at slot idx.
        /// </summary>
        private void fillGost(string str, int idx)
        {
            SupportClass.Tokenizer st = new SupportClass.Tokenizer(str, ".");
            name_ISO[idx] = st.NextToken();
            number_ISO[idx] = st.NextToken();
        }
        private void setGOSTFromRes()
        {
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST10299_NAME, 0);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST10300_NAME, 1);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST10301_NAME, 2);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST10302_NAME, 3);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST10303_NAME, 4);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST14797_NAME, 5);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST14798_NAME, 6);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST14799_NAME, 7);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST14800_NAME, 8);
            fillGost(CyteRel.Plugins.ESKD.Properties.Strings.ID_GOST14801_NAME, 9);
        }
    }

}
