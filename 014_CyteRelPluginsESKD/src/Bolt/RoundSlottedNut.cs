/*
 * Holds one set of nut dimensions as floats, copied from a float array in a fixed order: d, p, bD,
 * m, bD1, m1, bD2, b, h, c, n.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    class RoundSlottedNut
    {
        internal float d;
        internal float p;
        internal float bD;
        internal float m;
        internal float bD1;
        internal float m1;
        internal float bD2;
        internal float b;
        internal float h;
        internal float c;
        internal float n;

        /// <summary>
        /// The array needs at least 11 entries; a shorter one throws IndexOutOfRangeException, and
        /// extra entries are ignored.
        /// </summary>
        internal RoundSlottedNut(float[] data)
        {
            d = data[0];
            p = data[1];
            bD = data[2];
            m = data[3];
            bD1 = data[4];
            m1 = data[5];
            bD2 = data[6];
            b = data[7];
            h = data[8];
            c = data[9];
            n = data[10];
        }
    }
}
