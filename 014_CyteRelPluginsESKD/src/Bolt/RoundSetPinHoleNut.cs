/*
 * Holds one set of nut dimensions as floats, copied from a float array in a fixed order: d, p, bD,
 * d1, m, h, c, c1, bD1.
 */
namespace CyteRel.Plugins.ESKD.Bolt
{
    class RoundSetPinHoleNut
    {
        internal float d;
        internal float p;
        internal float bD;
        internal float d1;
        internal float m;
        internal float h;
        internal float c;
        internal float c1;
        internal float bD1;

        /// <summary>
        /// This layout has a single p at index 1, not a pmax/pmin pair, so it needs at least 9
        /// entries.
        /// </summary>
        internal RoundSetPinHoleNut(float[] data)
        {
            d = data[0];
            p = data[1];
            bD = data[2];
            d1 = data[3];
            m = data[4];
            h = data[5];
            c = data[6];
            c1 = data[7];
            bD1 = data[8];
        }
    }
}
