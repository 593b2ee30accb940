/*
 * Holds one set of nut dimensions as floats, copied from a float array in a fixed order: d, pmax,
 * pmin, s, e, h, m, bD, dw, h1, r1.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    class BlindNut
    {
        internal float d;
        internal float pmax;
        internal float pmin;
        internal float s;
        internal float e;
        internal float h;
        internal float m;
        internal float bD;
        internal float dw;
        internal float h1;
        internal float r1;

        /// <summary>
        /// The array needs at least 11 entries; a shorter one throws IndexOutOfRangeException, and
        /// entries past index 10 are ignored.
        /// </summary>
        internal BlindNut(float[] data)
        {
            d = data[0];
            pmax = data[1];
            pmin = data[2];
            s = data[3];
            e = data[4];            
            h = data[5];
            m = data[6];
            bD = data[7];
            dw = data[8];
            h1 = data[9];
            r1 = data[10];            
        }
    }
}
