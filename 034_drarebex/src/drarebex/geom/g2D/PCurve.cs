using System;
using System.Collections.Generic;

namespace drarebex.geom.g2D
{
	/// <summary>
	/// A plane curve given by its parameter t over [b_interval, e_interval]: the point and its first
	/// and second derivatives. Closed curves (the default, 0..2*PI) wrap around. The statics find
	/// intersections, common tangent lines and extreme distances of two curves numerically; the
	/// instance members do the same against a point, a line, an ellipse or another curve. Methods
	/// with a single result point (LocRes) read it as a guess and return the solution nearest to it.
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

		/// <summary> Draws the curve as a polyline of 64 pieces in the plane z = 0. </summary>
		public virtual void Draw()
		{
			const int n = 64;
			double[] triples = new double[(n + 1) * 3];
			for (int i = 0; i <= n; i++)
			{
				double t = b_interval + (e_interval - b_interval) * i / n;
				triples[i * 3] = x_arg_prim0(t);
				triples[i * 3 + 1] = y_arg_prim0(t);
			}
			CyteRel.bCAD4.bCAD.setColor(color);
			CyteRel.bCAD4.bCAD.createPLine(triples);
		}

		/// <summary>
		/// Parameter where the ray from the curve's centre through pntA meets it, -1 when there is
		/// none. A curve without a centre has no such ray; the offset ellipse gives its own.
		/// </summary>
		public virtual double ParamIntersectionWithAxisOA(PVector pntA)
		{
			return -1;
		}

		public virtual bool IntersectionWithAxisOA(PVector pntA, PVector pntRes)
		{
			return false;
		}

		public double GetBeginInterval()
		{
			return b_interval;
		}

		public double GetEndInterval()
		{
			return e_interval;
		}

		/// <summary> Whether the chord of the curve from t1 to t2 crosses the segment Ln. </summary>
		public virtual bool IntersectionWithSegment(PLine Ln, double t1, double t2)
		{
			return Util.Intersection(x_arg_prim0(t1), y_arg_prim0(t1), x_arg_prim0(t2), y_arg_prim0(t2),
				Ln.start().x, Ln.start().y, Ln.end().x, Ln.end().y);
		}

		/// <summary>
		/// Parameters where g changes sign (or is 0) over the interval, found on 360 samples and
		/// narrowed by bisection. A zero where g only touches 0 between two samples is missed.
		/// </summary>
		private List<double> Roots(Func<double, double> g)
		{
			const int n = 360;
			List<double> roots = new List<double>();
			double h = (e_interval - b_interval) / n, t0 = b_interval, g0 = g(t0);
			for (int i = 1; i <= n; i++)
			{
				double t1 = b_interval + h * i, g1 = g(t1);
				double root = double.NaN;
				if (g0 == 0)
					root = t0;
				else if (g0 * g1 < 0)
				{
					double a = t0, b = t1, ga = g0;
					for (int k = 0; k < 100 && b - a > 1.0E-13; k++)
					{
						double m = (a + b) / 2, gm = g(m);
						if (ga * gm <= 0) b = m; else { a = m; ga = gm; }
					}
					root = (a + b) / 2;
				}
				if (!double.IsNaN(root) && (roots.Count == 0 || root - roots[roots.Count - 1] > 1.0E-9))
					roots.Add(root);
				t0 = t1;
				g0 = g1;
			}
			if (!closed && g0 == 0)
				roots.Add(t0);
			return roots;
		}

		/// <summary> Writes the points of the parameters into res (as many as fit); returns their number. </summary>
		private int Points(List<double> ts, PVector[] res)
		{
			int n = Math.Min(ts.Count, res.Length);
			for (int i = 0; i < n; i++)
				res[i].ReInit(x_arg_prim0(ts[i]), y_arg_prim0(ts[i]));
			return n;
		}

		/// <summary> Replaces LocRes by the point of pnts[0..n) nearest to it; false when n is 0. </summary>
		private static bool Nearest(PVector[] pnts, int n, PVector LocRes)
		{
			if (n == 0)
				return false;
			PVector best = pnts[0];
			for (int i = 1; i < n; i++)
				if (LocRes.Distance(pnts[i]) < LocRes.Distance(best))
					best = pnts[i];
			LocRes.ReInit(best);
			return true;
		}

		/// <summary> The same for pairs: the pair whose points are together nearest to Loc1 and Loc2. </summary>
		private static bool Nearest(PVector[] pnts1, PVector[] pnts2, int n, PVector Loc1, PVector Loc2)
		{
			if (n == 0)
				return false;
			int best = 0;
			for (int i = 1; i < n; i++)
				if (Loc1.Distance(pnts1[i]) + Loc2.Distance(pnts2[i]) < Loc1.Distance(pnts1[best]) + Loc2.Distance(pnts2[best]))
					best = i;
			Loc1.ReInit(pnts1[best]);
			Loc2.ReInit(pnts2[best]);
			return true;
		}

		private static PVector[] NewPoints(int n)
		{
			PVector[] pnts = new PVector[n];
			for (int i = 0; i < n; i++)
				pnts[i] = new PVector(0, 0);
			return pnts;
		}

		/// <summary> Feet of the perpendiculars from pntA on the curve: (P(t) - A) . P'(t) = 0. </summary>
		public virtual int Perpendicular(PVector pntA, PVector[] pntRes)
		{
			return Points(Roots(t => (x_arg_prim0(t) - pntA.x) * x_arg_prim1(t) + (y_arg_prim0(t) - pntA.y) * y_arg_prim1(t)), pntRes);
		}

		public virtual bool Perpendicular(PVector pntA, PVector LocRes)
		{
			PVector[] pnts = NewPoints(Seeds);
			return Nearest(pnts, Perpendicular(pntA, pnts), LocRes);
		}

		/// <summary> Common perpendicular of two curves: the chord is at right angles to both tangents. </summary>
		public virtual bool Perpendicular(PCurve curve, PVector LocRes1, PVector LocRes2)
		{
			PCurve c1 = this, c2 = curve;
			PVector[] p1 = NewPoints(Seeds), p2 = NewPoints(Seeds);
			int n = Pairs(c1, c2, p1, p2, (a, b, v) =>
			{
				double dx = c2.x_arg_prim0(b) - c1.x_arg_prim0(a), dy = c2.y_arg_prim0(b) - c1.y_arg_prim0(a);
				double ax = c1.x_arg_prim1(a), ay = c1.y_arg_prim1(a);
				double bx = c2.x_arg_prim1(b), by = c2.y_arg_prim1(b);
				v[0] = dx * ax + dy * ay;
				v[1] = dx * bx + dy * by;
				v[2] = -(ax * ax + ay * ay) + dx * c1.x_arg_prim2(a) + dy * c1.y_arg_prim2(a);
				v[3] = bx * ax + by * ay;
				v[4] = -(ax * bx + ay * by);
				v[5] = bx * bx + by * by + dx * c2.x_arg_prim2(b) + dy * c2.y_arg_prim2(b);
			}, false);
			return Nearest(p1, p2, n, LocRes1, LocRes2);
		}

		/// <summary> Points where the curve crosses the (endless) line. </summary>
		public virtual int IntersectionWith(PLine line, PVector[] pntRes)
		{
			return Points(Roots(t => line.Funct(x_arg_prim0(t), y_arg_prim0(t))), pntRes);
		}

		/// <summary> Points where the curve crosses the ellipse. </summary>
		public virtual int IntersectionWith(PEllipse ellipse, PVector[] pntRes)
		{
			return ellipse.Intersection(this, pntRes);
		}

		public virtual bool Intersection(PCurve curve, PVector LocRes)
		{
			PVector[] pnts = NewPoints(Seeds);
			return Nearest(pnts, Intersection(this, curve, pnts), LocRes);
		}

		/// <summary> Touch points of the tangents from pntA: (P(t) - A) x P'(t) = 0. </summary>
		public virtual int TangentLine(PVector pntA, PVector[] pntRes)
		{
			return Points(Roots(t => Cross(x_arg_prim0(t) - pntA.x, y_arg_prim0(t) - pntA.y, x_arg_prim1(t), y_arg_prim1(t))), pntRes);
		}

		public virtual bool TangentLine(PVector pntA, PVector LocRes)
		{
			PVector[] pnts = NewPoints(Seeds);
			return Nearest(pnts, TangentLine(pntA, pnts), LocRes);
		}

		public virtual bool TangentLine(PCurve curve, PVector LocRes1, PVector LocRes2)
		{
			PVector[] p1 = NewPoints(Seeds), p2 = NewPoints(Seeds);
			return Nearest(p1, p2, TangentLine(this, curve, p1, p2), LocRes1, LocRes2);
		}

		/// <summary> Least distance from pntA to the curve; the nearest point goes into pntNearest. </summary>
		public virtual double MinDistance(PVector pntA, PVector pntNearest)
		{
			PVector[] pnts = NewPoints(Seeds + 2);
			int n = Perpendicular(pntA, pnts);
			if (!closed)
			{
				pnts[n++].ReInit(x_arg_prim0(b_interval), y_arg_prim0(b_interval));
				pnts[n++].ReInit(x_arg_prim0(e_interval), y_arg_prim0(e_interval));
			}
			pntNearest.ReInit(pntA);
			if (!Nearest(pnts, n, pntNearest))
				return 0;
			return pntA.Distance(pntNearest);
		}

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
		/// Solves f = 0 for (t1, t2) from every pair of starting values and writes the distinct
		/// solutions, the point on the first curve to pnts1 and on the second to pnts2 (as many as
		/// fit). With apart, a solution whose points coincide or where a tangent vanishes is dropped.
		/// </summary>
		private static int Pairs(PCurve c1, PCurve c2, PVector[] pnts1, PVector[] pnts2, Action<double, double, double[]> f, bool apart)
		{
			List<PVector[]> found = new List<PVector[]>();
			for (int i = 0; i < Seeds; i++)
				for (int j = 0; j < Seeds; j++)
				{
					double t1 = c1.Seed(i), t2 = c2.Seed(j);
					if (!Solve(c1, c2, ref t1, ref t2, f))
						continue;
					PVector p1 = c1.Point(t1), p2 = c2.Point(t2);
					if (apart && (p1.Distance(p2) < 1.0E-7 ||
						Math.Abs(c1.x_arg_prim1(t1)) + Math.Abs(c1.y_arg_prim1(t1)) < 1.0E-12 ||
						Math.Abs(c2.x_arg_prim1(t2)) + Math.Abs(c2.y_arg_prim1(t2)) < 1.0E-12))
						continue;
					AddUnique(found, p1, apart ? p2 : p1);
				}
			int n = Math.Min(found.Count, Math.Min(pnts1.Length, pnts2.Length));
			for (int k = 0; k < n; k++)
			{
				pnts1[k] = found[k][0];
				pnts2[k] = found[k][1];
			}
			return n;
		}

		/// <summary>
		/// Intersection points of two curves, at most pntRes.Length of them; returns their number.
		/// </summary>
		public static int Intersection(PCurve c1, PCurve c2, PVector[] pntRes)
		{
			return Pairs(c1, c2, pntRes, new PVector[pntRes.Length], (a, b, v) =>
			{
				v[0] = c1.x_arg_prim0(a) - c2.x_arg_prim0(b);
				v[1] = c1.y_arg_prim0(a) - c2.y_arg_prim0(b);
				v[2] = c1.x_arg_prim1(a); v[3] = -c2.x_arg_prim1(b);
				v[4] = c1.y_arg_prim1(a); v[5] = -c2.y_arg_prim1(b);
			}, false);
		}

		/// <summary>
		/// Common tangent lines of two curves: pntRes1[k] touches the first curve and pntRes2[k]
		/// the second. Returns their number (at most the length of the arrays).
		/// </summary>
		public static int TangentLine(PCurve c1, PCurve c2, PVector[] pntRes1, PVector[] pntRes2)
		{
			// The chord from the first point to the second is parallel to both tangents.
			return Pairs(c1, c2, pntRes1, pntRes2, (a, b, v) =>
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
			}, true);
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
