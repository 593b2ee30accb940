/*
 * Static helpers for the DXF export: range clamping and rounding of input values, point-in-polygon
 * and segment-crossing tests on flat coordinate arrays, interval and rectangle overlap, and
 * layer-name building. Contours are flat arrays of x,y,z triples, and the inside tests use only x
 * and y. isInside_PlaneDir and isInside_EdgeDir combine isPointInside, isInsideLine and
 * isPLine_LineCross to decide whether a point or a segment falls inside an outer contour but not
 * inside its inner contours.
 */
using System;

using drarebex.geom;
using drarebex.util;
using CyteRel.Plugins.Furniture.paneldrawing;

using fo;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    public class BoardDxfUtils
    {
        public static int ID_ARR;
        /// <summary>
        /// These are the characters that Windows does not allow in file names.
        /// </summary>
        public static readonly char[] ERR_SYMB = new char[]{'\\', '/', ':', '*', '?', '"', '<', '>', '|'};
		private BoardDxfUtils()
		{
		}

        // Получить значения ограниченного по диапазону double, округлённого до precision-го знака
        public static double getValidDoubleValue(double curVal, double min, double max, int precision = 1)
        {
            // A value outside the range returns the bound itself, without rounding.
            if (curVal < min)
            {
                curVal = min;
                return curVal;
            }
            if (curVal > max)
            {
                curVal = max;
                return curVal;
            }

            // Округлим до precision-го знака
            double powVal = System.Math.Pow(10, precision);
            // Rounds half up by adding 0.5 and truncating. Example: 2.345 at precision 1 gives
            // 23.45+0.5=23.95, cast to 23, result 2.3. The cast truncates toward zero, so -2.36
            // gives -23.6+0.5=-23.1, cast to -23, result -2.3.
            return (int) (curVal * powVal + 0.50) / powVal;
        }
        // Получить значения ограниченного по диапазону int
        public static int getValidIntValue(int curVal, int min, int max)
        {
            if (curVal < min)
            {
                curVal = min;
                return curVal;
            }
            if (curVal > max)
            {
                curVal = max;
                return curVal;
            }
            return curVal;
        }

        /// <summary>
        /// The text comes from Round.round, using the decimal separator returned by
        /// Round.delimeter().
        /// </summary>
        public static void setDoubleToEdit(System.Windows.Forms.TextBox edt, double val, int prec = 1)
        {
            edt.Text = Round.round(val, prec, Round.delimeter(), false);
        }
        
		/// <summary>
		/// sIdx and eIdx are array offsets of each point's first coordinate, not point numbers. The
		/// result is the start-to-end difference after it has been passed to Vectmatr.vectNormal.
		/// </summary>
		public static double[] getNormVector(double[] arr, int sIdx, int eIdx)
		{
            double[] a = new double[3], b = new double[3];

		    a[0] = arr[sIdx + 0];
		    a[1] = arr[sIdx + 1];
		    a[2] = arr[sIdx + 2];

		    b[0] = arr[eIdx + 0];
		    b[1] = arr[eIdx + 1];
		    b[2] = arr[eIdx + 2];

		    double[] vect = Vectmatr.Vsub(b, a);

		    Vectmatr.vectNormal(vect);

            return vect;
		}

		/// <summary>
		/// Two nulls count as equal and a single null as different. Elements are compared within
		/// FurnitureObject.tolerance.
		/// </summary>
		public static bool arraysEquals(double[] f, double[] s)
		{
		    if (f == null && s == null)
		        return true;

		    if (f != null && s != null)
		    {
		        if (f.Length != s.Length)
		            return false;
		        for (int i = 0; i < f.Length; i++)
		        {
		            if (!FurUtil.isEquals(f[i], s[i], FurnitureObject.tolerance))
		                return false;
		        }

		        return true;
		    }

		    return false;
		}

		public static bool isPointInside(double[] cont, double[] p)
		{
		    bool c=false;
			int i,j;
			int arrSize = cont.Length/3;
			// Even-odd ray test: an edge flips the flag when its y span holds the point's y and
			// its crossing at that y lies right of the point. The half-open y test counts a shared
			// vertex once and skips horizontal edges, so the division never divides by zero.
			// Example: square 0..10 with point (5,5): only the right edge crosses, at x=10 > 5,
			// giving one flip, so the point is inside.
			for (i=0, j=arrSize-1; i<arrSize; j=i++) 
			{
				int iX = i * 3;
				int jX = j * 3;

				int iY = iX + 1;
				int jY = jX + 1;
				if ( ((cont[iY]<=p[1])&&(p[1]<cont[jY])) ||
					((cont[jY]<=p[1])&&(p[1]<cont[iY])) ) 
				{
				    if (p[0] < (cont[jX] - cont[iX]) * (p[1] - cont[iY]) / (cont[jY] - cont[iY]) + cont[iX])
					    c = !c;
				}
			}
			return c;
		}

        /// <summary>
        /// The base point must lie in the outer contour and in none of the inner ones. A null or
        /// empty inner list means there are no inner contours to exclude.
        /// </summary>
        public static bool isInside_PlaneDir(double[] extCont, double[][] intCont, double[] @base)
		{
            if (!isPointInside(extCont, @base))
                return false;

            if (intCont == null || intCont.Length == 0)
                return true;

            for (int i = 0; i < intCont.Length; i++)
            {
                if (isPointInside(intCont[i], @base))
                    return false;
            }

            return true;
		}

		/// <summary>
		/// If both ends are outside the outer contour, the result is true only if the segment
		/// crosses that contour. If exactly one end is inside, the result is true. If both ends are
		/// inside, the result is false when both ends also lie in some inner contour.
		/// </summary>
		public static bool isInside_EdgeDir(double[] extCont, double[][] intCont, double[] s, double[] e)
		{
		    bool inS = isPointInside(extCont, s);
            bool inE = isPointInside(extCont, e);
            if (!inS && !inE)
            {
                //-- Проверим на пересечение 
                if (isPLine_LineCross(extCont, s, e))
                    return true;
                return false;
            }
            if (!(inS && inE))
                return true; 

            if (intCont != null)
            {
                for (int i = 0; i < intCont.Length; i++)
                {
                    if (isInsideLine(intCont[i], s, e))
                        return false;
                }
            }
            return true;
		}
		

        /// <summary>
        /// Intervals whose ends touch within 0.001 count as disjoint; otherwise overlap is
        /// half-open. Example: [0,10] and [10,20] give false, while [0,10] and [5,20] give true.
        /// Each pair is expected as min then max.
        /// </summary>
        public static bool isIntersectingSections(double min1, double max1, double min2, double max2)
        {
            // Пересечение нулевой длины будем считать отсутствием

            // Общих точек нет
            if (System.Math.Abs(max1 - min2) < 0.001)
                return false;

            // Общих точек нет
            if (System.Math.Abs(min1 - max2) < 0.001)
                return false;

            if (min2 >= min1 && min2 < max1)
                return true;
            if (min1 >= min2 && min1 < max2)
                return true;
            return false;
        }

        /// <summary>
        /// The rectangles must overlap on both x and y; z is ignored.
        /// </summary>
        public static bool isRectIntersect(double[] low1, double[] high1, double[] low2, double[] high2)
        {
            // x's and y's of each
            if (!isIntersectingSections(low1[0], high1[0], low2[0], high2[0]))
                return false;
            if (!isIntersectingSections(low1[1], high1[1], low2[1], high2[1]))
                return false;
            return true;
        }

        public static bool isPLine_LineCross(double[] cont, double[] s, double[] e)
		{ 
            int idx;
            double[] start, end, curMin, curMax;
            start = new double[]{s[0], s[1], s[2]};
            end = new double[]{e[0], e[1], e[2]};
            curMin = new double[3];
            curMax = new double[3];

            // Формируем прямоугольник из линии
            PanelDrUtils.setMinMax(start, end);
            
            // @ 3 - далее включена разница в 1 элемент, значит базовая точка
            for (int i = 3; i < cont.Length; i += 3)
            {
                // 1 >> 2, 2 >> 3
                idx = i/3;
                // Формируем прямоугольник из отрезка
                PanelDrUtils.setMinMax(curMin, curMax, PanelDrUtils.getPoint(cont, idx - 1), PanelDrUtils.getPoint(cont, idx));
                // Each pass tests the piece from point idx-1 to point idx, so no piece closing the
                // last point back to the first is tested. The bounding-box overlap check decides
                // whether FurUtil.isLineIntersect is called at all.
                if (isRectIntersect(start, end, curMin, curMax))
                {
                    // Если прямоугольники пересекаются, проверяем линии
                    if (FurUtil.isLineIntersect(PanelDrUtils.getPoint(cont, idx - 1), PanelDrUtils.getPoint(cont, idx),
                        s, e))
                        return true;
                }
            }

            return false;
		}

		/// <summary>
		/// Only the two end points are tested against the contour.
		/// </summary>
		public static bool isInsideLine(double[] cont, double[] start, double[] end)
		{
            bool startContIn = isPointInside(cont, start);
            bool endContIn = isPointInside(cont, end);

            if (startContIn && endContIn)
                return true;

		    return false;
	    }
		
        /// <summary>
        /// With a null delim the value is multiplied by mul and truncated: 18.57 with mul 10 gives
        /// "185", and NaN gives just beg+end. Otherwise only the first character of delim is used
        /// as the separator, and Round.round formats to prec digits.
        /// </summary>
        public static string getLayerName(String beg, String end, double val, String delim, int mul, int prec)
		{
            if (delim == null)
            {
                if (Double.IsNaN(val))
                    return beg + end;
			    return beg + (int)(val * mul) + end;
			}
            return beg + Round.round(val, prec, delim[0], false) + end;
		}
    }
}
