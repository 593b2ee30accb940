/*
 * Computes plane geometry on points stored as double arrays, reading only indices 0 and 1 as x and
 * y. getLength gives the Euclidean distance, and getDistance calls it repeatedly to measure how
 * far a point is from a segment, with separate branches for vertical, horizontal and sloped
 * segments. The two array helpers return the smallest value and its index. All members are static,
 * and the constructor is private.
 */
using System;

namespace drarebex.geom.g2D
{
    public class PointUtil
    {
        private PointUtil()
        {

        }
        /// <summary>
        /// For example, (0,0) to (3,4) gives 5; any entries past index 1 are ignored.
        /// </summary>
        public static double getLength(double[] begP, double[] endP)
        {
            double len = Math.Sqrt((endP[0] - begP[0]) * (endP[0] - begP[0]) + (endP[1] - begP[1]) * (endP[1] - begP[1]));
            return len;
        }

        /// <summary>
        /// 采点的最小值
        /// </summary>
        public static double min(double[] value)
        {
            double min = value[0];
            for (int i = 0; i < value.Length; i++)
            {
                if (min > value[i])
                {
                    min = value[i];
                }
            }
            return min;
        }

        /// <summary>
        /// 采点最小值所在的位置
        /// </summary>
        public static int minValuePos(double[] value)
        {
            int pos = 0;
            double min = value[0];
            for (int i = 0; i < value.Length; i++)
            {
                if (min > value[i])
                {
                    min = value[i];
                    pos = i;
                }
            }
            return pos;
        }

        /// <summary>
        /// 返回chP到[begP,endP]的距离
        /// </summary>
        public static double getDistance(double[] begP, double[] endP, double[] chP)
        {
            // Stays -1 when begP and endP coincide, because none of the branches below runs.
            double distance = -1;
            double[] value = new double[4];
            double[] pos = new double[3];
            if (PointUtil.getLength(begP, endP) != 0)
            {
                // For a vertical segment, the foot of the perpendicular has the segment's x and
                // chP's y, so the distance is the horizontal offset alone.
                if (begP[0] == endP[0])
                {
                    pos[0] = begP[0];
                    pos[1] = chP[1];
                    value[0] = Math.Abs(begP[0] - chP[0]);
                    value[1] = getLength(begP, pos);
                    value[2] = getLength(endP, pos);
                    value[3] = getLength(endP, begP);
                    // The foot lies on the segment exactly when neither endpoint is farther from
                    // it than the segment is long. Example: begP (0,0), endP (0,4) and chP (3,2)
                    // give foot (0,2), 2 from each end, so the result is 3.
                    if (value[3] >= value[1] && value[3] >= value[2])
                    {
                        distance = value[0];
                    }
                    else
                    {
                        // The foot is outside the segment. With chP (3,6) the foot (0,6) is 6 from
                        // begP, which is more than 4, so the nearer endpoint distance wins: 3.6 to
                        // endP against 6.7 to begP.
                        value[1] = getLength(chP, begP);
                        value[2] = getLength(chP, endP);
                        if (value[1] > value[2])
                        {
                            distance = value[2];
                        }
                        else
                        {
                            distance = value[1];
                        }
                    }
                    return distance;
                }
                else
                {
                    // Horizontal segment, the vertical case with x and y swapped.
                    if (begP[1] == endP[1])
                    {
                        pos[0] = chP[0];
                        pos[1] = begP[1];
                        value[0] = Math.Abs(begP[1] - chP[1]);
                        value[1] = getLength(begP, pos);
                        value[2] = getLength(endP, pos);
                        value[3] = getLength(endP, begP);
                        if (value[3] >= value[1] && value[3] >= value[2])
                        {

                            distance = value[0];
                        }
                        else
                        {
                            value[1] = getLength(chP, begP);
                            value[2] = getLength(chP, endP);
                            if (value[1] > value[2])
                            {
                                distance = value[2];
                            }
                            else
                            {
                                distance = value[1];
                            }
                        }
                        return distance;
                    }
                    else
                    {
                        // Only sloped segments get here, so k is finite and nonzero and -1/k is
                        // defined. b1 reduces to begP[1] - k*begP[0].
                        double k = (endP[1] - begP[1]) / (endP[0] - begP[0]);
                        double b1 = (begP[0] * (begP[1] - endP[1]) + begP[1] * (endP[0] - begP[0])) / (endP[0] - begP[0]);
                        double k1 = -1 / k;
                        // b2 is the intercept of the perpendicular through chP, and pos is where
                        // the two lines cross.
                        double b2 = chP[1] - chP[0] * k1;
                        pos[0] = (b2 - b1) / (k - k1);
                        pos[1] = pos[0] * k + b1;
                        value[0] = getLength(pos, chP);
                        value[1] = getLength(begP, pos);
                        value[2] = getLength(endP, pos);
                        value[3] = getLength(endP, begP);
                        if (value[3] >= value[1] && value[3] >= value[2])
                        {
                            distance = value[0];
                        }
                        else
                        {
                            value[1] = getLength(chP, begP);
                            value[2] = getLength(chP, endP);
                            if (value[1] > value[2])
                            {
                                distance = value[2];
                            }
                            else
                            {
                                distance = value[1];
                            }
                        }
                    }
                }
            }
            return distance;
        }
    }
}
