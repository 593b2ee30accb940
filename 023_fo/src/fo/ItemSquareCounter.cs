/*
 * Computes the area of a planar outline minus its holes, with each contour given as a flat array
 * of x, y, z triples. CalcSquare takes the main contour's area from prepare_contour and subtracts
 * each hole's area. prepare_contour sums the cross products of consecutive vertices (the shoelace
 * method) and uses only the z component, so the result is the area projected onto the XY plane.
 */
using System;
using System.Collections.Generic;
using drarebex.geom;
namespace fo
{
    /// <summary>
    /// Summary description for ItemSquareCounter.
    /// </summary>
    public class ItemSquareCounter
    {
        #region Members
        private double[] _main;
        private double[][] _holes;
        #endregion
        #region Properties
        #endregion
        #region Constructor/Destructor
        public ItemSquareCounter(double[] main, double[][] holes)
        {
            _main = main;
            _holes = holes;
        }
        /// <summary>
        /// The first contour is the outline and the others become holes. At least one contour is
        /// needed, and with exactly one _holes stays null.
        /// </summary>
        public ItemSquareCounter(double[][] contours):this(contours[0], null)
        {
            if (contours.Length > 1)
            {
                List<double[]> list = new List<double[]>();
                for (int i = 1; i < contours.Length; i++)
                {
                    list.Add(contours[i]);
                }
                _holes = list.ToArray();
            }
        }
        #endregion

        #region Functions

        void vectVector(double[] res, double[] v1, double[] v2)
        {
            double dx = v1[1]*v2[2] - v1[2]*v2[1];
            double dy = v1[2]*v2[0] - v1[0]*v2[2];
            double dz = v1[0]*v2[1] - v1[1]*v2[0];
            res[0] = dx;
            res[1] = dy;
            res[2] = dz;
        }

        double vectScalar(double[] v1, double[] v2)
        {
            return  v1[0]*v2[0] + v1[1]*v2[1] + v1[2]*v2[2];
        }

        /// <summary>
        /// Closes the polygon by pairing the last vertex with the first, then halves the absolute z
        /// of the summed cross products. For the unit square (0,0),(1,0),(1,1),(0,1) the z terms 0,
        /// 1, 1, 0 sum to 2, giving area 1. Values past the last whole triple are ignored, and null
        /// gives 0.
        /// </summary>
        public double prepare_contour(double[] cont)
        {
            if (cont == null)
                return 0.0;

            double[] sum = new double[3];
            int numb = cont.Length / 3;
            double[] p2 = new double[3];
            double[] p1 = new double[3];
            for (int i = 0; i < numb; ++i)
            {
                Vectmatr.vectCopy(p1, cont, 0, i * 3);
                int k = i + 1;
                if (k >= numb)
                    k = 0;
                Vectmatr.vectCopy(p2, cont, 0, k * 3);
                double[] vp = new double[3];
                this.vectVector(vp, p1, p2);
                sum[0] += vp[0];
                sum[1] += vp[1];
                sum[2] += vp[2];
            }
            double[] norm = new double[3] { 0.0, 0.0, 1.0 };
            double res = Math.Abs(this.vectScalar(norm, sum)) / 2.0;
            return res;
        }

        public double CalcSquare()
        {
            double res = this.prepare_contour(_main);
            if (_holes == null)
                return res;
            // Holes are subtracted by absolute area, so their winding direction does not matter; a
            // null hole subtracts 0.
            for (int i = 0; i < this._holes.Length; ++i)
            {
                double cres = this.prepare_contour(this._holes[i]);
                res -= cres;
            }
            return res;
        }


        #endregion
    }
}
