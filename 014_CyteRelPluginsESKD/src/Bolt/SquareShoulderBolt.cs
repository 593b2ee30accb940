/*
 * Holds one SquareShoulderBolt size row unpacked from 22 floats by position. Screw3Data later
 * turns its three min/max pairs into separate length lists.
 */
using System.Collections.Generic;

namespace CyteRel.Plugins.ESKD.Bolt
{
    class SquareShoulderBolt
    {
        internal float d, p, d1, d2_3, k1, k2, k3, r2, v, a1, a3, b,
           l1min, l1max, l1b, l2min, l2max, l2b, l3min, l3max, l3b, h;
        internal List<float> l1 = new List<float>();
        internal List<float> l2 = new List<float>();
        internal List<float> l3 = new List<float>();

        /// <summary>
        /// The array needs at least 22 entries in this field order. Index 12 is l1min and index 21
        /// is h.
        /// </summary>
        public SquareShoulderBolt(float[] data)
        {
            this.d = data[0];
            this.p = data[1];
            this.d1 = data[2];
            this.d2_3 = data[3];
            this.k1 = data[4];
            this.k2 = data[5];
            this.k3 = data[6];
            this.r2 = data[7];
            this.v = data[8];
            this.a1 = data[9];
            this.a3 = data[10];
            this.b = data[11];
            this.l1min = data[12];
            this.l1max = data[13];
            this.l1b = data[14];
            this.l2min = data[15];
            this.l2max = data[16];
            this.l2b = data[17];
            this.l3min = data[18];
            this.l3max = data[19];
            this.l3b = data[20];
            this.h = data[21];
        }
    }
}
