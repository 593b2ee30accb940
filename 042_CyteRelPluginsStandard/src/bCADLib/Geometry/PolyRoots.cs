/*
 * Finds real roots of a polynomial whose coefficients run from lowest power to highest, a[i]
 * multiplying x^i. GetAllRoots bounds where roots can lie and calls GetRootsOnInterval. That
 * method recursively finds the derivative's roots, uses them to cut the interval into pieces where
 * the polynomial is monotonic, and runs Bisection on each piece. The recursion ends at two
 * coefficients, a line.
 */
using System;

namespace bCADLib.Geometry
{
    public class PolyRoots  
	{
		static readonly double ln10 = Math.Log(10);
		static readonly double invln2 = 1 / Math.Log(2);
		
		/// <summary>
		/// Horner's scheme from the highest coefficient down: a = {1, 2, 3} at x = 2 steps through
		/// 3, 8 and 17.
		/// </summary>
		private static double Evaluate(double[] a, double x)
		{
			double result = a[a.Length - 1];
			for (int i = a.Length - 2; i >= 0; i--)
			{
				result *= x;
				result += a[i];
			}
			return result; 
		}

		/// <summary>
		/// Returns an endpoint already within epsilon of zero, or NaN when both ends have the same
		/// sign. Otherwise it halves the bracket ceil(log2((x1-x0)*10^digits)) times; width 1 with
		/// digits 3 gives 10 halvings and a final width of 1/1024.
		/// </summary>
		private static double Bisection(int digits, double epsilon, double x0, double x1, double[] a)
		{
			double y0 = Evaluate(a, x0);
			double y1 = Evaluate(a, x1);

			if (Math.Abs(y0) < epsilon) return x0;
			if (Math.Abs(y1) < epsilon) return x1;
			if ((y0 * y1) > 0) return Double.NaN; // ошибка

			int error0 = (int)Math.Ceiling(invln2 * (Math.Log(x1 - x0) + digits * ln10));

			double a0 = (x0 + x1) / 2;
			double b0 = 0;
			for (int l = 0; l < error0; l++)
			{
				a0 = (x0 + x1) / 2;
				b0 = Evaluate(a, a0);
				if (Math.Abs(b0) < epsilon) return a0;
				if ((b0 * y0) < 0)
				{
					x1 = a0;
					y1 = b0;
				}
				else
				{
					x0 = a0;
					y0 = b0;
				}
			}
			return (a0);
		}

		/// <summary>
		/// b holds the derivative's coefficients. For example, a = {1, -3, 0, 1} gives b = {-3, 0,
		/// 3}, whose roots -1 and 1 split the interval into three brackets. Roots are produced left
		/// to right, so c is ascending.
		/// </summary>
		private static double[] GetRootsOnInterval(int digits, double epsilon, double xmin, double xmax, double[] a)
		{
			if (a.Length - 1 == 1)
			{
				double rout = Bisection(digits, epsilon, xmin, xmax, a);
				if (Double.IsNaN(rout)) return null; 
				return new double[] { rout };
			}
			else
			{
				double[] b = new double[a.Length - 1];
				for (int i = 0; i < b.Length; i++)
					b[i] = (i + 1) * a[i + 1];

				double[] c = GetRootsOnInterval(digits, epsilon, xmin, xmax, b);

				int len = (c == null) ? 0 : c.Length;
				int ct = 0;
				double[] r = new double[len + 1];

				if (len == 0)
				{
					r[ct++] = Bisection(digits, epsilon, xmin, xmax, a);
				}
				else
				{
					// A bracket without a sign change yields NaN and is skipped.
					double rout = Bisection(digits, epsilon, xmin, c[0], a);
					if (!Double.IsNaN(rout)) r[ct++] = rout; 

					for (int i = 0; i <= len - 2; i++)
					{
						rout = Bisection(digits, epsilon, c[i], c[i + 1], a);
						if (!Double.IsNaN(rout)) r[ct++] = rout;
					}

					rout = Bisection(digits, epsilon, c[len - 1], xmax, a);
					if (!Double.IsNaN(rout)) r[ct++] = rout;
				}

				// Returns null when no root was found; otherwise the array is trimmed to ct
				// entries.
				if (ct == 0) return null;
				if (ct == r.Length) return r;
				else
				{
					double[] r2 = new double[ct];
					for (int j = 0; j < r2.Length; j++)
						r2[j] = r[j];
					return r2;
				}
			}
		}
		
        public static double[] GetAllRoots(int digits, double epsilon, double[] a)
		{
			double bLeast = Math.Abs(a[0]);
			double bGreatest = Math.Abs(a[a.Length - 1]);

			// Cauchy's bound: every root has |x| ≤ 1 + max|a_i|/|a_n|. For 2x^2 - 1, a = {-1, 0,
			// 2}, the bound is 3/2, and the roots ±0.707 lie inside it.
			if (bGreatest >= bLeast)
			{
				double bound = bLeast;
				for (int i = 0; i < a.Length - 1; i++)
				{
					double b = Math.Abs(a[i]) + bGreatest;
					if (bound < b) bound = b;
				}
				bound /= bGreatest;
				return GetRootsOnInterval(digits, epsilon, -bound, bound, a);
			}
			else
			{
				double bound = bGreatest;
				for (int i = 0; i < a.Length - 1; i++)
				{
					double b = Math.Abs(a[i]) + bLeast;
					if (bound < b) bound = b;
				}
				bound /= bLeast;

				double[] r = new double[a.Length];
				for (int i = 0; i < r.Length; i++)
					r[i] = a[a.Length - 1 - i];
				double[] rRoot = GetRootsOnInterval(digits, epsilon, -bound, bound, r);
				if (rRoot == null) return null;

				double[] root = new double[rRoot.Length];
				for (int i = 0; i < root.Length; i++)
					root[i] = 1 / rRoot[rRoot.Length - 1 - i];

				return root;
			}
		}
    }
}
