using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Standard.Tangent
{
	/// <summary>
	/// A plane curve given by its parameter t over [b_interval, e_interval]: the point and its first
	/// and second derivatives. Closed curves (the default, 0..2*PI) wrap around. The statics find
	/// intersections, common tangent lines and extreme distances of two curves numerically.
	/// </summary>
	public abstract class PCurve : PObject
	{
		/// <summary> Starting values tried on each curve by the solvers. </summary>
		private const int Seeds = 24;
		private const double Eps = 1.0E-9;

		protected internal bool closed = true;
		protected internal double b_interval = 0.0;
		protected internal double e_interval = 2 * Math.PI;
		/// <summary> Circle round the curve and circle inside it, built by the Init methods. </summary>
		protected internal PCircle External;
		protected internal PCircle Internal;

		internal PCurve() : base(0)
		{
		}

		public abstract void InitExternalCircle();
		public abstract void InitInternalCircle();
		public abstract double x_arg_prim0(double t);
		public abstract double y_arg_prim0(double t);
		public abstract double x_arg_prim1(double t);
		public abstract double y_arg_prim1(double t);
		public abstract double x_arg_prim2(double t);
		public abstract double y_arg_prim2(double t);
		public abstract void Draw();

		/// <summary>
		/// Brings t into the interval: a closed curve wraps, an open one is clamped.
		/// </summary>
		private double Fit(double t)
		{
			double len = e_interval - b_interval;
			if (closed)
			{
				t = (t - b_interval) % len;
				if (t < 0)
					t += len;
				return b_interval + t;
			}
			return Math.Max(b_interval, Math.Min(e_interval, t));
		}

		private double Seed(int i)
		{
			int n = closed ? Seeds : Seeds - 1;
			return b_interval + (e_interval - b_interval) * i / n;
		}

		private static double Cross(double ax, double ay, double bx, double by)
		{
			return ax * by - ay * bx;
		}

		/// <summary>
		/// Newton's method for two equations in (t1, t2); f fills the values and the Jacobian
		/// {f1, f2, d1/dt1, d1/dt2, d2/dt1, d2/dt2}. Returns false when it does not converge on the
		/// curves.
		/// </summary>
		private static bool Solve(PCurve c1, PCurve c2, ref double t1, ref double t2, Action<double, double, double[]> f)
		{
			double[] v = new double[6];
			for (int it = 0; it < 60; it++)
			{
				f(t1, t2, v);
				if (Math.Abs(v[0]) < Eps && Math.Abs(v[1]) < Eps)
					return true;
				double det = v[2] * v[5] - v[3] * v[4];
				if (Math.Abs(det) < 1.0E-300)
					return false;
				double d1 = (v[0] * v[5] - v[1] * v[3]) / det;
				double d2 = (v[2] * v[1] - v[4] * v[0]) / det;
				t1 = c1.Fit(t1 - d1);
				t2 = c2.Fit(t2 - d2);
			}
			f(t1, t2, v);
			return Math.Abs(v[0]) < 1.0E-6 && Math.Abs(v[1]) < 1.0E-6;
		}

		private static void AddUnique(List<PVector[]> found, PVector p1, PVector p2)
		{
			foreach (PVector[] f in found)
			{
				if (Math.Abs(f[0].x - p1.x) < 1.0E-6 && Math.Abs(f[0].y - p1.y) < 1.0E-6 &&
					Math.Abs(f[1].x - p2.x) < 1.0E-6 && Math.Abs(f[1].y - p2.y) < 1.0E-6)
					return;
			}
			found.Add(new PVector[] { p1, p2 });
		}

		private PVector Point(double t)
		{
			return new PVector(x_arg_prim0(t), y_arg_prim0(t));
		}

		/// <summary>
		/// Intersection points of two curves, at most pntRes.Length of them; returns their number.
		/// </summary>
		public static int Intersection(PCurve c1, PCurve c2, PVector[] pntRes)
		{
			List<PVector[]> found = new List<PVector[]>();
			Action<double, double, double[]> f = (a, b, v) =>
			{
				v[0] = c1.x_arg_prim0(a) - c2.x_arg_prim0(b);
				v[1] = c1.y_arg_prim0(a) - c2.y_arg_prim0(b);
				v[2] = c1.x_arg_prim1(a); v[3] = -c2.x_arg_prim1(b);
				v[4] = c1.y_arg_prim1(a); v[5] = -c2.y_arg_prim1(b);
			};
			for (int i = 0; i < Seeds; i++)
				for (int j = 0; j < Seeds; j++)
				{
					double t1 = c1.Seed(i), t2 = c2.Seed(j);
					if (Solve(c1, c2, ref t1, ref t2, f))
					{
						PVector p = c1.Point(t1);
						AddUnique(found, p, p);
					}
				}
			int n = Math.Min(found.Count, pntRes.Length);
			for (int k = 0; k < n; k++)
				pntRes[k] = found[k][0];
			return n;
		}

		/// <summary>
		/// Common tangent lines of two curves: pntRes1[k] touches the first curve and pntRes2[k]
		/// the second. Returns their number (at most the length of the arrays).
		/// </summary>
		public static int TangentLine(PCurve c1, PCurve c2, PVector[] pntRes1, PVector[] pntRes2)
		{
			List<PVector[]> found = new List<PVector[]>();
			// The chord from the first point to the second is parallel to both tangents.
			Action<double, double, double[]> f = (a, b, v) =>
			{
				double dx = c2.x_arg_prim0(b) - c1.x_arg_prim0(a), dy = c2.y_arg_prim0(b) - c1.y_arg_prim0(a);
				double ax = c1.x_arg_prim1(a), ay = c1.y_arg_prim1(a);
				double bx = c2.x_arg_prim1(b), by = c2.y_arg_prim1(b);
				v[0] = Cross(dx, dy, ax, ay);
				v[1] = Cross(dx, dy, bx, by);
				v[2] = Cross(dx, dy, c1.x_arg_prim2(a), c1.y_arg_prim2(a));
				v[3] = Cross(bx, by, ax, ay);
				v[4] = Cross(-ax, -ay, bx, by);
				v[5] = Cross(dx, dy, c2.x_arg_prim2(b), c2.y_arg_prim2(b));
			};
			for (int i = 0; i < Seeds; i++)
				for (int j = 0; j < Seeds; j++)
				{
					double t1 = c1.Seed(i), t2 = c2.Seed(j);
					if (!Solve(c1, c2, ref t1, ref t2, f))
						continue;
					PVector p1 = c1.Point(t1), p2 = c2.Point(t2);
					double dx = p2.x - p1.x, dy = p2.y - p1.y;
					double len = Math.Sqrt(dx * dx + dy * dy);
					// A shared point of the curves is not a tangent line.
					if (len < 1.0E-7)
						continue;
					// Both tangents must really lie along the chord, not just be zero.
					double l1 = Math.Sqrt(Math.Pow(c1.x_arg_prim1(t1), 2) + Math.Pow(c1.y_arg_prim1(t1), 2));
					double l2 = Math.Sqrt(Math.Pow(c2.x_arg_prim1(t2), 2) + Math.Pow(c2.y_arg_prim1(t2), 2));
					if (l1 < 1.0E-12 || l2 < 1.0E-12)
						continue;
					AddUnique(found, p1, p2);
				}
			int n = Math.Min(found.Count, Math.Min(pntRes1.Length, pntRes2.Length));
			for (int k = 0; k < n; k++)
			{
				pntRes1[k] = found[k][0];
				pntRes2[k] = found[k][1];
			}
			return n;
		}

		/// <summary>
		/// Greatest distance between points of the two curves; the points go into pntRes1 and
		/// pntRes2.
		/// </summary>
		public static double MaxDistance(PCurve c1, PCurve c2, PVector pntRes1, PVector pntRes2)
		{
			return ExtremeDistance(c1, c2, pntRes1, pntRes2, -1);
		}

		/// <summary>
		/// Least distance between points of the two curves (0 where they cross); the points go
		/// into pntRes1 and pntRes2.
		/// </summary>
		public static double MinDistance(PCurve c1, PCurve c2, PVector pntRes1, PVector pntRes2)
		{
			return ExtremeDistance(c1, c2, pntRes1, pntRes2, 1);
		}

		/// <summary>
		/// Scans both parameter ranges, then narrows the best pair by alternating golden-section
		/// searches on each parameter. sign 1 looks for the least distance, -1 for the greatest.
		/// </summary>
		private static double ExtremeDistance(PCurve c1, PCurve c2, PVector pntRes1, PVector pntRes2, int sign)
		{
			const int n = 180;
			double best = double.MaxValue, b1 = c1.b_interval, b2 = c2.b_interval;
			Func<double, double, double> d = (a, b) =>
			{
				double dx = c2.x_arg_prim0(b) - c1.x_arg_prim0(a), dy = c2.y_arg_prim0(b) - c1.y_arg_prim0(a);
				return sign * Math.Sqrt(dx * dx + dy * dy);
			};
			double s1 = (c1.e_interval - c1.b_interval) / n, s2 = (c2.e_interval - c2.b_interval) / n;
			for (int i = 0; i <= n; i++)
				for (int j = 0; j <= n; j++)
				{
					double v = d(c1.b_interval + i * s1, c2.b_interval + j * s2);
					if (v < best)
					{
						best = v;
						b1 = c1.b_interval + i * s1;
						b2 = c2.b_interval + j * s2;
					}
				}
			double g = (Math.Sqrt(5) - 1) / 2;
			for (int pass = 0; pass < 8; pass++)
			{
				double lo = b1 - s1, hi = b1 + s1;
				for (int k = 0; k < 40; k++)
				{
					double m1 = hi - g * (hi - lo), m2 = lo + g * (hi - lo);
					if (d(c1.Fit(m1), b2) < d(c1.Fit(m2), b2)) hi = m2; else lo = m1;
				}
				b1 = c1.Fit((lo + hi) / 2);
				lo = b2 - s2; hi = b2 + s2;
				for (int k = 0; k < 40; k++)
				{
					double m1 = hi - g * (hi - lo), m2 = lo + g * (hi - lo);
					if (d(b1, c2.Fit(m1)) < d(b1, c2.Fit(m2))) hi = m2; else lo = m1;
				}
				b2 = c2.Fit((lo + hi) / 2);
			}
			PVector p1 = c1.Point(b1), p2 = c2.Point(b2);
			pntRes1.x = p1.x; pntRes1.y = p1.y;
			pntRes2.x = p2.x; pntRes2.y = p2.y;
			return sign * d(b1, b2);
		}
	}
}
