/*
 * Holds one set of nut dimensions as floats, copied from a float array in a fixed order: d, pmax,
 * pmin, bD, m, d1, h, c, c1, p.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    class RoundRadiallyHoleNut
    {
        internal float d;
        internal float pmax;
        internal float pmin;
        internal float bD;
        internal float m;
        internal float d1;
        internal float h;
        internal float c;
        internal float c1;
        internal float p;

        /// <summary>
        /// The array needs at least 10 entries; a shorter one throws IndexOutOfRangeException, and
        /// extra entries are ignored.
        /// </summary>
        internal RoundRadiallyHoleNut(float[] data)
        {
            d = data[0];
            pmax = data[1];
            pmin = data[2];
            bD = data[3];
            m = data[4];
            d1 = data[5];
            h = data[6];
            c = data[7];
            c1 = data[8];
            p = data[9];
        }
    }
}
