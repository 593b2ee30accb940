/*
 * Finds circles tangent to three given circles by running Newton's method on three equations in
 * the centre x, y and the radius r. The large solution makes each centre distance equal |R−r| and
 * the small one R+r. Both start from the centre from InitSmallCenter and differ only in their
 * equations and starting radius. The array overload of TCircle runs both and packs the successes.
 */
using System;
using drarebex.geom.g3D;
using Math = System.Math;
using CVector = Geometry.CVector;

namespace drarebex.geom.g2D {
	public class CTang3C {
		private double X1;
		private double Y1;
		private double R1;
		private double X2;
		private double Y2;
		private double R2;
		private double X3;
		private double Y3;
		private double R3;

		internal CTang3C(PCircle C1, PCircle C2, PCircle C3) {
			X1 = C1.center_x();
			Y1 = C1.center_y();
			R1 = C1.radius();
			X2 = C2.center_x();
			Y2 = C2.center_y();
			R2 = C2.radius();
			X3 = C3.center_x();
			Y3 = C3.center_y();
			R3 = C3.radius();
		}

		/// <summary>
		/// Squared centre distance minus (R−r)², which is zero when the circles touch internally.
		/// </summary>
		private double FunctLarge(double X, double Y, double R,
				double x, double y, double r) {
			return (X - x) * (X - x) + (Y - y) * (Y - y) - (R - r) * (R - r);
		}

		/// <summary>
		/// Partial derivatives of FunctLarge in x, y and r, forming one Jacobian row.
		/// </summary>
		private void gradFunctLarge(CVector grad, double X, double Y,
				double R, double x, double y, double r) {
			grad.ReInit(0, 2.0 * (x - X));
			grad.ReInit(1, 2.0 * (y - Y));
			grad.ReInit(2, 2.0 * (R - r));
		}

		/// <summary>
		/// Zero when the circles touch externally, with the centre distance equal to R+r.
		/// </summary>
		private double FunctSmall(double X, double Y, double R, double x,
				double y, double r) {
			return (X - x) * (X - x) + (Y - y) * (Y - y) - (R + r) * (R + r);
		}

		private void gradFunctSmall(CVector grad, double X, double Y, double R,
				double x, double y, double r) {
			grad.ReInit(0, 2.0 * (x - X));
			grad.ReInit(1, 2.0 * (y - Y));
			grad.ReInit(2, -2.0 * (R + r));
		}

		/// <summary>
		/// Signed gap from point (x,y) to the circle (X,Y,R), negative inside it.
		/// </summary>
		private double radiusFunct(double X, double Y, double R, double x,
				double y) {
			return Math.Sqrt((X - x) * (X - x) + (Y - y) * (Y - y)) - R;
		}

		/// <summary>
		/// On the lines from centre 1 to centres 2 and 3, the radii are offset from both ends and a
		/// perpendicular is taken at the midpoint. The two perpendiculars intersect at the guess,
		/// and P only receives Perpendicular's output.
		/// </summary>
		private void InitSmallCenter(double[] c) {
			PLine L = new PLine(X1, Y1, X2, Y2);
			PLine L1 = new PLine(X1, Y1, X3, Y3);
			PLine P = new PLine(X1, Y1, X2, Y2);
			PVector en = new PVector();
			PVector c1 = new PVector();
			PVector c3 = new PVector();
			L.Tangent(en);
			en.MultL(R1);
			en.Add(L.start());
			c1.ReInit(en.x, en.y);
			L.Tangent(en);
			en.MultL(-R2);
			en.Add(L.end());
			c3.ReInit(en.x, en.y);
			PVector P0 = new PVector((c1.x + c3.x) / 2.0, (c1.y + c3.y) / 2.0);
			L.Perpendicular(P0, P);
			L.ReInit(P.start(), P.end());
			L1.Tangent(en);
			en.MultL(R1);
			en.Add(L1.start());
			c1.ReInit(en.x, en.y);
			L1.Tangent(en);
			en.MultL(-R3);
			en.Add(L1.end());
			c3.ReInit(en.x, en.y);
			P0.ReInit((c1.x + c3.x) / 2.0, (c1.y + c3.y) / 2.0);
			L1.Perpendicular(P0, P);
			L.Intersection(P, en);
			c[0] = en.x;
			c[1] = en.y;
		}

		/// <summary>
		/// Starting radius: the smallest absolute gap from the guess to any of the three circles.
		/// </summary>
		private double InitSmallRadius(double x, double y) {
			double r = Math.Abs(radiusFunct(X1, Y1, R1, x, y));
			double r1 = Math.Abs(radiusFunct(X2, Y2, R2, x, y));
			double r2 = Math.Abs(radiusFunct(X3, Y3, R3, x, y));
			double r_return = ((r < r1) ? r : r1);
			r_return = ((r2 < r_return) ? r2 : r_return);
			return r_return;
		}

		/// <summary>
		/// Starting radius: the largest of 2R plus the absolute gap over the three circles.
		/// </summary>
		private double InitLargeRadius(double x, double y) {
			double r = 2 * R1 + Math.Abs(radiusFunct(X1, Y1, R1, x, y));
			double r1 = 2 * R2 + Math.Abs(radiusFunct(X2, Y2, R2, x, y));
			double r2 = 2 * R3 + Math.Abs(radiusFunct(X3, Y3, R3, x, y));
			double r_return = ((r > r1) ? r : r1);
			r_return = ((r2 > r_return) ? r2 : r_return);
			return r_return;
		}

		/// <summary>
		/// Each pass adds the previous step X, rebuilds the Jacobian and residuals Y=−F, and stops
		/// once the residual sum is below 1e-7. Otherwise the inverse Jacobian times Y goes into X.
		/// It returns false on |det|&lt;1e-7 or after 100 passes, and cirLocRes is written only on
		/// success. InitSmallCenter overwrites the 0,100 seed.
		/// </summary>
		public virtual bool TCircleSmall(PCircle cirLocRes) {
			double[] c = new double[2];
			c[0] = 0.0;
			c[1] = 100.0;
			InitSmallCenter(c);
			double x = c[0];
			double y = c[1];
			double r = InitSmallRadius(x, y);
			CMatrix Jac = new CMatrix();
			CMatrix invJac = new CMatrix();
			CVector grad = new CVector();
			CVector X = new CVector();
			CVector Y = new CVector();
			double det = 1.0;
			double diff = 1.0;
			int Iter = 0;
			do {
				x += X.Value(0);
				y += X.Value(1);
				r += X.Value(2);
				gradFunctSmall(grad, X1, Y1, R1, x, y, r);
				Jac.ReInit(0, 0, grad.Value(0));
				Jac.ReInit(0, 1, grad.Value(1));
				Jac.ReInit(0, 2, grad.Value(2));
				gradFunctSmall(grad, X2, Y2, R2, x, y, r);
				Jac.ReInit(1, 0, grad.Value(0));
				Jac.ReInit(1, 1, grad.Value(1));
				Jac.ReInit(1, 2, grad.Value(2));
				gradFunctSmall(grad, X3, Y3, R3, x, y, r);
				Jac.ReInit(2, 0, grad.Value(0));
				Jac.ReInit(2, 1, grad.Value(1));
				Jac.ReInit(2, 2, grad.Value(2));
				Y.ReInit(0, -(FunctSmall(X1, Y1, R1, x, y, r)));
				Y.ReInit(1, -(FunctSmall(X2, Y2, R2, x, y, r)));
				Y.ReInit(2, -(FunctSmall(X3, Y3, R3, x, y, r)));
				diff = (Math.Abs(Y.Value(0)) + Math.Abs(Y.Value(1)) + Math
						.Abs(Y.Value(2)));
				if (diff < 1e-7)
					break;
				det = Jac.InvertMat(invJac);
				if (Math.Abs(det) < 1e-7)
					return false;
				Y.MultMatix(invJac, X);
				Iter++;
			} while (Iter < 100);
			if (Iter >= 100)
				return false;
			cirLocRes.ReInit(x, y, r);
			return true;
		}

		/// <summary>
		/// Same Newton loop with the internal-tangency equations and InitLargeRadius, starting from
		/// the same centre guess.
		/// </summary>
		public virtual bool TCircleLarge(PCircle cirLocRes) {
			double[] c = new double[2];
			c[0] = 0.0;
			c[1] = 100.0;
			InitSmallCenter(c);
			double x = c[0];
			double y = c[1];
			double r = InitLargeRadius(x, y);
			CMatrix Jac = new CMatrix();
			CMatrix invJac = new CMatrix();
			CVector grad = new CVector();
			CVector X = new CVector();
			CVector Y = new CVector();
			double det = 1.0;
			double diff = 1.0;
			int Iter = 0;
			do {
				x += X.Value(0);
				y += X.Value(1);
				r += X.Value(2);
				gradFunctLarge(grad, X1, Y1, R1, x, y, r);
				Jac.ReInit(0, 0, grad.Value(0));
				Jac.ReInit(0, 1, grad.Value(1));
				Jac.ReInit(0, 2, grad.Value(2));
				gradFunctLarge(grad, X2, Y2, R2, x, y, r);
				Jac.ReInit(1, 0, grad.Value(0));
				Jac.ReInit(1, 1, grad.Value(1));
				Jac.ReInit(1, 2, grad.Value(2));
				gradFunctLarge(grad, X3, Y3, R3, x, y, r);
				Jac.ReInit(2, 0, grad.Value(0));
				Jac.ReInit(2, 1, grad.Value(1));
				Jac.ReInit(2, 2, grad.Value(2));
				Y.ReInit(0, -(FunctLarge(X1, Y1, R1, x, y, r)));
				Y.ReInit(1, -(FunctLarge(X2, Y2, R2, x, y, r)));
				Y.ReInit(2, -(FunctLarge(X3, Y3, R3, x, y, r)));
				diff = (Math.Abs(Y.Value(0)) + Math.Abs(Y.Value(1)) + Math
						.Abs(Y.Value(2)));
				if (diff < 1e-7)
					break;
				det = Jac.InvertMat(invJac);
				if (Math.Abs(det) < 1e-7)
					return false;
				Y.MultMatix(invJac, X);
				Iter++;
			} while (Iter < 100);
			if (Iter >= 100)
				return false;
			cirLocRes.ReInit(x, y, r);
			return true;
		}

		/// <summary>
		/// Returns true without changing cirLocRes.
		/// </summary>
		public virtual bool TCircle(PCircle cirLocRes) {
			return true;
		}

		/// <summary>
		/// The small result goes to slot 1 if the large one succeeded, else slot 0, so successes
		/// are packed from index 0. It returns 0, 1 or 2, and both successes need two elements.
		/// </summary>
		public virtual int TCircle(PCircle[] cirLocRes) {
			int size = 0;
			if (TCircleLarge(cirLocRes[0]))
				size++;
			if (TCircleSmall(cirLocRes[size]))
				size++;
			return size;
		}
	}
}
