/*
 * Holds one set of nut dimensions as floats, copied from a float array in a fixed order: d, pmax,
 * pmin, bD, bD1, l, bH, h, b, b1, d1, r.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    class FlyNut
    {
        internal float d;
        internal float pmax;
        internal float pmin;
        internal float bD;
        internal float bD1;
        internal float l;
        internal float bH;
        internal float h;
        internal float b;
        internal float b1;
        internal float d1;
        internal float r;

        /// <summary>
        /// The array needs at least 12 entries; a shorter one throws IndexOutOfRangeException, and
        /// entries past index 11 are ignored.
        /// </summary>
        internal FlyNut(float[] data)
        {
            d = data[0];
            pmax = data[1];
            pmin = data[2];
            bD = data[3];
            bD1 = data[4];
            l = data[5];
            bH = data[6];
            h = data[7];
            b = data[8];
            b1 = data[9];
            d1 = data[10];
            r = data[11];
        }
    }
}
