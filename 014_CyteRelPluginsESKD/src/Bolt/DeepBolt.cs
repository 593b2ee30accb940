/*
 * Holds one DeepBolt size row, unpacking eight floats from the array in fixed order, and a length
 * list that Screw3Data fills after construction.
 */
using System.Collections.Generic;

namespace CyteRel.Plugins.ESKD.Bolt
{
    class DeepBolt
    {
        internal float d, p, bD, k, a, lmin, lmax, b;

        internal List<float> list = new List<float>();

        public DeepBolt(float[] data)
        {
            this.d = data[0];
            this.p = data[1];
            this.bD = data[2];
            this.k = data[3];
            this.a = data[4];
            this.lmin = data[5];
            this.lmax = data[6];
            this.b = data[7];
        }
    }
}
