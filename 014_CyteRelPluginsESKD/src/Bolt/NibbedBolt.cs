/*
 * Holds one NibbedBolt size row. The constructor unpacks 27 floats by position, so the array order
 * must match the field order. Each of the three min/max pairs later yields its own length list in
 * Screw3Data.
 */
using System.Collections.Generic;

namespace CyteRel.Plugins.ESKD.Bolt
{
    class NibbedBolt
    {
        internal float d, p, d1, d2, d3, k1, k2, k3, r1, r3, v1, v2,
                     w1, w2, w3, a2, b, l1min, l1max, l1b, l2min, l2max, l2b, l3min, l3max, l3b, ds;
        /// <summary>
        /// These lists start empty and are replaced by Screw3Data.loadScrewData, which puts in the
        /// lengths between the matching min and max.
        /// </summary>
        internal List<float> l1 = new List<float>();
        internal List<float> l2 = new List<float>();
        internal List<float> l3 = new List<float>();

        /// <summary>
        /// The array needs at least 27 entries. Index 26 goes to ds and index 17 to l1min.
        /// </summary>
        public NibbedBolt(float[] data)
        {
            this.d = data[0];
            this.p = data[1];
            this.d1 = data[2];
            this.d2 = data[3];
            this.d3 = data[4];
            this.k1 = data[5];
            this.k2 = data[6];
            this.k3 = data[7];
            this.r1 = data[8];
            this.r3 = data[9];
            this.v1 = data[10];
            this.v2 = data[11];
            this.w1 = data[12];
            this.w2 = data[13];
            this.w3 = data[14];
            this.a2 = data[15];
            this.b = data[16];
            this.l1min = data[17];
            this.l1max = data[18];
            this.l1b = data[19];
            this.l2min = data[20];
            this.l2max = data[21];
            this.l2b = data[22];
            this.l3min = data[23];
            this.l3max = data[24];
            this.l3b = data[25];
            this.ds = data[26];
        }
    }
}
