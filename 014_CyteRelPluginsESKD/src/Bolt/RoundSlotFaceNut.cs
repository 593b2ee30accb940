/*
 * Holds one set of nut dimensions as floats, copied from a float array in the order d, pmax, pmin,
 * dk, m, n, t.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    class RoundSlotFaceNut
    {
        internal float d;
        internal float pmax;
        internal float pmin;
        internal float dk;
        internal float m;
        internal float n;
        internal float t;

        /// <summary>
        /// The array needs at least 7 entries; a shorter one throws IndexOutOfRangeException.
        /// </summary>
        internal RoundSlotFaceNut(float[] data)
        {
            d = data[0];
            pmax = data[1];
            pmin = data[2];
            dk = data[3];
            m = data[4];
            n = data[5];
            t = data[6];
        }
    }
}
