/*
 * Models an ellipse given by a center, two semi-axes and a rotation angle, and answers geometric
 * queries about it. These include points and derivatives along its parameter, offset-curve points,
 * the foot of a normal from a point, distance, intersections with lines, general curves and other
 * ellipses, the crossing with a ray from the center, and tangent points. Every constructor ends up
 * deriving the same cached data: unit axis vectors, semi-axis vectors and the coefficients of the
 * implicit form Funct, which is negative inside, zero on the curve and positive outside.
 * Parametric queries use the semi-axis vectors, while Perpendicular and the curve and ellipse
 * intersections solve equations in Funct by Newton steps or bisection. Two constructors read their
 * input interactively through bCAD, and Draw sends the ellipse back to bCAD.
 */
using System;
namespace drarebex.geom.g2D
{
	
	//********************************************************
	// Class PEllipse
	// Класс "Эллипс" - наследник класса PObject
	// поля класса PEllipse
	// PVector center - центр
	// double radius_a, radius_b - радиусы эллипса по осям A и B
	// double angle - угол, характеризующий поворот эллипса
	// PVector exis_A - нормированный вектор оси A
	// PVector exis_B - нормированный вектор оси B
	// double A_x - проекция вектора оси А длины radius_a на x
	// double A_y - проекция вектора оси А длины radius_a на y
	// double B_x - проекция вектора оси B длины radius_b на x
	// double B_y - проекция вектора оси B длины radius_b на y
	// double[][] A;
	// PVector B;
	// double C;
	// их смысл в комментариях к функции Funct
	//*****************************************************************
	public class PEllipse:PObject
	{
		private PVector center_Renamed_Field;
		private double radius_a_Renamed_Field;
		private double radius_b_Renamed_Field;
		private double angle_Renamed_Field;
		/// <summary>
		/// Unit vectors of the two axes; exis_B is exis_A turned a quarter turn, so the pair is
		/// orthonormal and the parameter t runs from axis A toward axis B.
		/// </summary>
		private PVector exis_A;
		private PVector exis_B;
		/// <summary>
		/// Semi-axis vectors: the point at parameter t is center + (A_x, A_y)·cos t + (B_x,
		/// B_y)·sin t.
		/// </summary>
		private double A_x;
		private double A_y;
		private double B_x;
		private double B_y;
		/// <summary>
		/// B and C, with the symmetric matrix A, give Funct(p) = pᵀAp + B·p + C, which equals (p −
		/// center)ᵀA(p − center) − 1.
		/// </summary>
		private PVector B;
		private double C;
		
		/// <summary>
		/// Allocates the two rows of A; every constructor must call it before writing A, or A[i] is
		/// still null.
		/// </summary>
		private void  InitBlock()
		{
			for (int i = 0; i < 2; i++)
			{
				A[i] = new double[2];
			}
		}
		/// <summary>
		/// This initializer allocates only the outer array, and it runs before any constructor
		/// body, so InitBlock can fill in the rows.
		/// </summary>
		private double[][] A = new double[2][];
		//********************************************
		// Конструктор - деструктор
		//********************************************
		/// <summary> Функции инициализации</summary>
		internal PEllipse(System.String s) : base(3)
		{
			InitBlock();
			double[] dval = new double[3];
			// s is the prompt for the center; dval has slots for x, y and z, only x and y become
			// the center, and dval is reused for each later prompt, of which only dval[0] is
			// taken.
			CyteRel.bCAD4.bCAD.getCoord(s, dval, CyteRel.bCAD4.bCAD.rubberNone);
			center_Renamed_Field = new PVector(dval[0], dval[1]);
			CyteRel.bCAD4.bCAD.getLength("Ellipse radius_a: ?", dval, CyteRel.bCAD4.bCAD.rubberLine);
			radius_a_Renamed_Field = dval[0];
			CyteRel.bCAD4.bCAD.getLength("Ellipse radius_b: ?", dval, CyteRel.bCAD4.bCAD.rubberLine);
			radius_b_Renamed_Field = dval[0];
			// The angle is entered as a length and passed straight to Cos and Sin, so it is taken
			// in radians.
			CyteRel.bCAD4.bCAD.getLength("Ellipse angle_a: ?", dval, CyteRel.bCAD4.bCAD.rubberLine);
			angle_Renamed_Field = dval[0];
			exis_A = new PVector(System.Math.Cos(angle_Renamed_Field), System.Math.Sin(angle_Renamed_Field));
			// (−sin, cos): axis A turned a quarter turn, completing an orthonormal frame.
			exis_B = new PVector(- (double) exis_A.y, exis_A.x);
			A_x = (double) exis_A.x * radius_a_Renamed_Field;
			A_y = (double) exis_A.y * radius_a_Renamed_Field;
			B_x = (double) exis_B.x * radius_b_Renamed_Field;
			B_y = (double) exis_B.y * radius_b_Renamed_Field;
			
			
			// A = exis_A·exis_Aᵀ/a² + exis_B·exis_Bᵀ/b², the quadratic form whose value at p −
			// center is exactly 1 on the ellipse; A[0][1] and A[1][0] are equal. Both radii are
			// divisors here, so neither may be zero.
			A[0][0] = (double) (exis_A.x * exis_A.x) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.x) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[0][1] = (double) (exis_A.x * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[1][0] = (double) (exis_A.x * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[1][1] = (double) (exis_A.y * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.y * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			// B = −2·A·center (A is symmetric), the linear part left after expanding (p −
			// center)ᵀA(p − center).
			B = new PVector(- 2.0 * ((double) (center_Renamed_Field.x * A[0][0]) + (double) (center_Renamed_Field.y * A[1][0])), - 2.0 * ((double) (center_Renamed_Field.x * A[0][1]) + (double) (center_Renamed_Field.y * A[1][1])));
			// C = centerᵀ·A·center − 1. Example: center (0, 0), a = 2, b = 1, angle 0 give A =
			// diag(1/4, 1), B = 0, C = −1, so Funct(2, 0) = 0 and Funct(0, 0) = −1.
			C = (double) (A[0][0] * (center_Renamed_Field.x * center_Renamed_Field.x)) + 2.0 * (double) (A[1][0] * (center_Renamed_Field.y * center_Renamed_Field.x)) + (double) (A[1][1] * (center_Renamed_Field.y * center_Renamed_Field.y)) - 1.0;
			
		}
		internal PEllipse() : base(3)
		{
			InitBlock();
			double[] dval = new double[3];
			// Same derivation as the prompting constructor above, but with a fixed prompt for the
			// center.
			CyteRel.bCAD4.bCAD.getCoord("Ellipse center: ", dval, CyteRel.bCAD4.bCAD.rubberNone);
			center_Renamed_Field = new PVector(dval[0], dval[1]);
			CyteRel.bCAD4.bCAD.getLength("Ellipse radius_a: ", dval, CyteRel.bCAD4.bCAD.rubberLine);
			radius_a_Renamed_Field = dval[0];
			CyteRel.bCAD4.bCAD.getLength("Ellipse radius_b: ", dval, CyteRel.bCAD4.bCAD.rubberLine);
			radius_b_Renamed_Field = dval[0];
			CyteRel.bCAD4.bCAD.getLength("Ellipse angle_a: ", dval, CyteRel.bCAD4.bCAD.rubberLine);
			angle_Renamed_Field = dval[0];
			exis_A = new PVector(System.Math.Cos(angle_Renamed_Field), System.Math.Sin(angle_Renamed_Field));
			exis_B = new PVector(- (double) exis_A.y, exis_A.x);
			A_x = (double) exis_A.x * radius_a_Renamed_Field;
			A_y = (double) exis_A.y * radius_a_Renamed_Field;
			B_x = (double) exis_B.x * radius_b_Renamed_Field;
			B_y = (double) exis_B.y * radius_b_Renamed_Field;
			
			A[0][0] = (double) (exis_A.x * exis_A.x) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.x) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[0][1] = (double) (exis_A.x * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[1][0] = (double) (exis_A.x * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[1][1] = (double) (exis_A.y * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.y * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			B = new PVector(- 2.0 * ((double) (center_Renamed_Field.x * A[0][0]) + (double) (center_Renamed_Field.y * A[1][0])), - 2.0 * ((double) (center_Renamed_Field.x * A[0][1]) + (double) (center_Renamed_Field.y * A[1][1])  ));
			C = (double) (A[0][0] * (center_Renamed_Field.x * center_Renamed_Field.x)) + 2.0 * (double) (A[1][0] * (center_Renamed_Field.y * center_Renamed_Field.x)) + (double) (A[1][1] * (center_Renamed_Field.y * center_Renamed_Field.y)) - 1.0;
			
		}
		/// <summary>
		/// Builds the ellipse from numbers, with Angle in radians, and derives the same cached data
		/// as the interactive constructors.
		/// </summary>
		public PEllipse(double x, double y, double a, double b, double Angle) : base(3)
		{
			InitBlock();
			center_Renamed_Field = new PVector(x, y);
			radius_a_Renamed_Field = a;
			radius_b_Renamed_Field = b;
			angle_Renamed_Field = Angle;
			exis_A = new PVector(System.Math.Cos(angle_Renamed_Field), System.Math.Sin(angle_Renamed_Field));
			exis_B = new PVector(- (double) exis_A.y, exis_A.x);
			A_x = (double) exis_A.x * radius_a_Renamed_Field;
			A_y = (double) exis_A.y * radius_a_Renamed_Field;
			B_x = (double) exis_B.x * radius_b_Renamed_Field;
			B_y = (double) exis_B.y * radius_b_Renamed_Field;
			
			A[0][0] = (double) (exis_A.x * exis_A.x) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.x) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[0][1] = (double) (exis_A.x * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[1][0] = (double) (exis_A.x * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.x * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			A[1][1] = (double) (exis_A.y * exis_A.y) / (double) (radius_a_Renamed_Field * radius_a_Renamed_Field) + (double) (exis_B.y * exis_B.y) / (double) (radius_b_Renamed_Field * radius_b_Renamed_Field  );
			B = new PVector(- 2.0 * ((double) (center_Renamed_Field.x * A[0][0]) + (double) (center_Renamed_Field.y * A[1][0])), - 2.0 * ((double) (center_Renamed_Field.x * A[0][1]) + (double) (center_Renamed_Field.y * A[1][1])));
			C = (double) (A[0][0] * (center_Renamed_Field.x * center_Renamed_Field.x)) + 2.0 * (double) (A[1][0] * (center_Renamed_Field.y * center_Renamed_Field.x)) + (double) (A[1][1] * (center_Renamed_Field.y * center_Renamed_Field.y)) - 1.0;
			
			
		}
		internal PEllipse(PVector center, double a, double b, double angle):this(center.x, center.y, a, b, angle)
		{
		}
		/// <summary>
		/// A circle becomes an ellipse with equal radii and angle 0, so A is the identity divided
		/// by r².
		/// </summary>
		internal PEllipse(PCircle Circle):this(Circle.center(), Circle.radius(), Circle.radius(), 0.0)
		{
		}
		//********************************************
		// "public:"
		//********************************************
		public virtual PVector center
		{
			get { return center_Renamed_Field; }
		}
		public virtual double radius_a
		{
			get { return radius_a_Renamed_Field; }
		}
		public virtual double radius_b
		{
			get { return radius_b_Renamed_Field; }
		}
		public virtual double angle
		{
			get { return angle_Renamed_Field; }
		}
		
		//********************************************
		// перевод параметра t в пары ( Х,Y)_Эллипс
		//********************************************
		internal virtual void pntXY_HCurve(PVector pntXY, double H, double t)
		{
			// Writes into pntXY the point at parameter t moved by H along the unit normal, which
			// is a point of the offset curve at distance H.
			double x, y, x_primA, y_primA, x_primB, y_primB, Hx, Hy, length;
			
			double c = System.Math.Cos(t);
			double s = System.Math.Sin(t);
			x = A_x * c + B_x * s + center_Renamed_Field.x;
			y = A_y * c + B_y * s + center_Renamed_Field.y;
			x_primA = - A_x * s + B_x * c;
			y_primA = - A_y * s + B_y * c;
			// (y', −x') is the tangent turned a quarter turn clockwise, and with positive radii it
			// points outward: at t = 0 with a = 2, b = 1, angle 0, the tangent is (0, 1) and this
			// normal is (1, 0).
			x_primB = y_primA;
			y_primB = - x_primA;
			
			// The length is the square root of a²sin²t + b²cos²t, which is positive whenever both
			// radii are non-zero.
			length = System.Math.Sqrt(x_primB * x_primB + y_primB * y_primB);
			
			Hx = x_primB / length;
			Hy = y_primB / length;
			
			pntXY.x = x + Hx * H;
			pntXY.y = y + Hy * H;
		}
		
		//********************************************-
		// первые производные по параметру t от x, y -
		//********************************************-
		internal virtual void  DpntXY_HCurve(PVector pntXprimYprim, double H, double t)
		{
			double x_primA, y_primA, x_primB, y_primB;
			double x_primB_primA, y_primB_primA, x_primB_primB, y_primB_primB;
			double Gradus_A, Gradus_primA;
			double length;
			// Gives the derivative by t of the offset point from pntXY_HCurve. Here c holds sin t
			// and s holds cos t, the reverse of their roles in pntXY_HCurve.
			double c = System.Math.Sin(t);
			double s = System.Math.Cos(t);
			x_primA = - A_x * c + B_x * s;
			y_primA = - A_y * c + B_y * s;
			// Second derivative of the ellipse point, (x'', y'').
			x_primB_primA = - A_x * s - B_x * c;
			y_primB_primA = - A_y * s - B_y * c;
			
			// N = (y', −x') is the unnormalized normal and N' = (y'', −x'') is its derivative.
			x_primB = y_primA;
			y_primB = - x_primA;
			x_primB_primB = y_primB_primA;
			y_primB_primB = - x_primB_primA;
			
			length = System.Math.Sqrt(x_primB * x_primB + y_primB * y_primB);
			
			// Because the axes are orthonormal, |N|² = a²sin²t + b²cos²t, so d|N|/dt = (a² −
			// b²)·sin t·cos t/|N|, which is Gradus_primA.
			Gradus_A = radius_a_Renamed_Field * radius_a_Renamed_Field - radius_b_Renamed_Field * radius_b_Renamed_Field;
			
			Gradus_primA = Gradus_A * c * s / length;
			
			// Quotient rule for r + H·N/|N|, giving r' + H·(N' − (N/|N|)·d|N|/dt)/|N|.
			pntXprimYprim.ReInit(x_primA + (x_primB_primB - x_primB / length * Gradus_primA) * H / length, y_primA + (y_primB_primB - y_primB / length * Gradus_primA) * H / length);
		}
		
		//********************************************
		// координаты точки по параметру t
		//********************************************
		internal virtual double x_prim0(double t)
		{
			// Parametric point: t = 0 lands on the end of axis A and t = π/2 on the end of axis B.
			return (double) A_x * System.Math.Cos(t) + (double) B_x * System.Math.Sin(t) + center_Renamed_Field.x;
		}
		internal virtual double y_prim0(double t)
		{
			return (double) A_y * System.Math.Cos(t) + (double) B_y * System.Math.Sin(t) + center_Renamed_Field.y;
		}
		//********************************************
		// первые производные по параметру t от x,и y
		//********************************************
		internal virtual double x_prim1(double t)
		{
			// First derivatives of x_prim0 and y_prim0, that is, the tangent vector.
			return  - A_x * System.Math.Sin(t) + B_x * System.Math.Cos(t);
		}
		internal virtual double y_prim1(double t)
		{
			return  - A_y * System.Math.Sin(t) + B_y * System.Math.Cos(t);
		}
		//********************************************
		// вторые производные по параметру t от x,и y
		//********************************************
		internal virtual double x_prim2(double t)
		{
			// Second derivatives; they equal the negated offset of the point from the center.
			return  - ((double) A_x * System.Math.Cos(t) + (double) B_x * System.Math.Sin(t));
		}
		internal virtual double y_prim2(double t)
		{
			return  - ((double) A_y * System.Math.Cos(t) + (double) B_y * System.Math.Sin(t));
		}
		
		internal virtual double Funct(double X, double Y)
		{
			// Implicit form of the ellipse. The cross term uses A[0][1] + A[1][0], which is twice
			// the single off-diagonal value.
			return A[0][0] * X * X + (A[0][1] + A[1][0]) * X * Y + A[1][1] * Y * Y + B.x * X + B.y * Y + C;
		}
		
		//****************************************
		// поиск градиента функции Funct(X, Y)
		//*****************************************
		internal virtual void gradFunct(PVector grad, double X, double Y)
		{
			// Gradient of Funct, equal to 2·A·(p − center); it vanishes only at the center and is
			// normal to the curve on it.
			grad.x = 2.0 * A[0][0] * X + (A[0][1] + A[1][0]) * Y + B.x;
			grad.y = 2.0 * A[1][1] * Y + (A[0][1] + A[1][0]) * X + B.y;
		}
		
		//********************************************
		// первая производная по X функции Funct(X, Y)
		//********************************************
		internal virtual double FunctPrimX(double X, double Y)
		{
			return 2.0 * A[0][0] * X + (A[1][0] + A[0][1]) * Y + B.x;
		}
		
		//********************************************
		// первая производная по Y функции Funct(X, Y)
		//********************************************
		internal virtual double FunctPrimY(double X, double Y)
		{
			return 2.0 * A[1][1] * Y + (A[1][0] + A[0][1]) * X + B.y;
		}
		
		//********************************************
		// вторая производная по X функции Funct(X, Y)
		//********************************************
		internal virtual double FunctPrimXX()
		{
			// Funct is quadratic, so its second derivatives are constants.
			return 2.0 * A[0][0];
		}
		
		//********************************************
		// производная (dt)/(dx*dy) функции Funct(X, Y)
		//********************************************
		internal virtual double FunctPrimXY()
		{
			return (A[0][1] + A[1][0]);
		}
		
		//********************************************
		// вторая производная по Y функции Funct(X, Y)
		//********************************************
		internal virtual double FunctPrimYY()
		{
			return 2.0 * A[1][1];
		}
		
		//********************************************
		// вычисление функции, описывающей прямую
		// построенную по точке на эллипсе, и
		// внешней точке
		//********************************************
		private double FunctDistance(PVector pntX, PVector pntA)
		{
			// Cross product of the gradient at pntX with pntX − pntA. It is zero when pntA lies on
			// the normal line through pntX, so together with Funct = 0 it fixes the foot of a
			// normal from pntA.
			return FunctPrimX(pntX.x, pntX.y) * (pntX.y - pntA.y) - FunctPrimY(pntX.x, pntX.y) * (pntX.x - pntA.x);
		}
		
		//********************************************
		// вычисление градиента функции, описывающей
		// прямую, построенную по точке на эллипсе и
		// внешней точке
		//********************************************
		private void  gradFunctDistance(PVector gradF, PVector pntX, PVector pntA)
		{
			// Partial derivatives of FunctDistance by the product rule; the extra −FunctPrimY and
			// +FunctPrimX come from the factors pntX.x − pntA.x and pntX.y − pntA.y.
			gradF.x = FunctPrimXX() * (pntX.y - pntA.y) - FunctPrimXY() * (pntX.x - pntA.x) - FunctPrimY(pntX.x, pntX.y);
			gradF.y = FunctPrimXY() * (pntX.y - pntA.y) + FunctPrimX(pntX.x, pntX.y) - FunctPrimYY() * (pntX.x - pntA.x);
		}
		
		//********************************************
		// построение перпендикуляра из точки на эллипсе
		//*******************************************
		public virtual bool Perpendicular(PVector pntA, PVector LocRes)
		{
			// Newton iteration for the foot of a normal from pntA, with LocRes as the start guess,
			// updated in place. Returns true once |Funct| + |FunctDistance| < EPSILON, and false
			// on a near-singular Jacobian or after 2000 steps, leaving LocRes at the last iterate.
			// Which foot is reached depends on the start.
			double det = 1.0;
			double det_0 = 1.0;
			double det_1 = 0.0;
			PVector J0 = new PVector(1.0, 1.0);
			PVector J1 = new PVector(1.0, 1.0);
			PVector F = new PVector(1.0, 1.0);
			PVector p = new PVector(0.0, 0.0);
			double det_lin = 1.0;
			int Count = 0;
			do 
			{
				// Residuals are negated so that solving J·p = F gives the Newton correction.
				F.x = - Funct(LocRes.x, LocRes.y);
				F.y = - FunctDistance(LocRes, pntA);
				det_lin = System.Math.Abs(F.x) + System.Math.Abs(F.y);
				if (det_lin < PGeoSnap.EPSILON)
				{
					return true;
				}
				gradFunct(J0, LocRes.x, LocRes.y);
				gradFunctDistance(J1, LocRes, pntA);
				// The Jacobian rows are J0 (gradient of Funct) and J1 (gradient of FunctDistance).
				det = J0.x * J1.y - J0.y * J1.x;
				if (System.Math.Abs(det) < PGeoSnap.ZERO_COMPUTER)
				{
					return false;
				}
				// Cramer's rule: (det_0, det_1)/det solves J·p = F.
				det_0 = F.x * J1.y - J0.y * F.y;
				det_1 = J0.x * F.y - F.x * J1.x;
				// Only a quarter of the Newton step is applied each iteration.
				p.x = det_0 / (det * 4.0);
				p.y = det_1 / (det * 4.0);
				LocRes.x += p.x;
				LocRes.y += p.y;
				Count++;
			}
			while (Count < 2000);
			return false;
			
		}
		
		//*********************************************
		// поиск расстояния от точки до эллипса
		//*********************************************
		public virtual double Distance(PVector pntA, PVector pntNearest)
		{
			// The start guess is halfway between pntA and the center. If pntA is the center, the
			// guess is the center, where gradFunct is zero, det is zero and 0.0 is returned.
			pntNearest.ReInit((pntA.x + center_Renamed_Field.x) / 2.0, (pntA.y + center_Renamed_Field.y) / 2.0);
			if (Perpendicular(pntA, pntNearest))
			{
				return Util.Distance(pntA, pntNearest);
			}
			// When Newton fails, 0.0 is returned and pntNearest holds the last iterate.
			return 0.0;
		}
		/// <summary>
		/// Bisection on the curve parameter. It requires Funct to change sign between param1 and
		/// param2 and stops once the interval is narrower than 1e-15 or its midpoint is one of its
		/// ends.
		/// </summary>
		private double SolveIntersection(PCurve curve, double param1, double param2)
		{
			double x_Param1 = param1, x_Param2 = param2;
			// Funct along the curve; its sign tells on which side of the ellipse each end lies.
			double F_x_Param1 = Funct(curve.x_arg_prim0(x_Param1), curve.y_arg_prim0(x_Param1));
			double F_x_Param2 = Funct(curve.x_arg_prim0(x_Param2), curve.y_arg_prim0(x_Param2));
			if (F_x_Param1 == 0.0)
				return x_Param1;
			if (F_x_Param2 == 0.0)
				return x_Param2;
			double res = 0.0, F_x_Param3 = 1.0, current = System.Math.Abs(x_Param1 - x_Param2);
			while (current > 0.000000000000001)
			{
				res = (x_Param1 + x_Param2) / 2.0;
				if (res == x_Param1 || res == x_Param2)
					break;
				F_x_Param3 = Funct(curve.x_arg_prim0(res), curve.y_arg_prim0(res));
				if (F_x_Param3 == 0.0)
					return res;
				// A sign change against the left end keeps [x_Param1, res]; otherwise the root
				// lies in [res, x_Param2].
				if (F_x_Param1 * F_x_Param3 < 0.0)
					x_Param2 = res;
				else
				{
					// F at the left end is refreshed so the next sign test is against the current
					// left end; the right end's value is never needed.
					x_Param1 = res;
					F_x_Param1 = Funct(curve.x_arg_prim0(x_Param1), curve.y_arg_prim0(x_Param1));
				}
				current = System.Math.Abs(x_Param1 - x_Param2);
			}
			// When the loop ends on width, the last midpoint is returned.
			return res;
		}
		public virtual int Intersection(PCurve curve, PVector[] Res)
		{
			// Finds where a general curve crosses the ellipse by sampling Funct at 80 evenly
			// spaced parameters and bisecting each step with a sign change. Res must hold enough
			// preallocated points, which are written with ReInit in increasing parameter order;
			// the count is returned. Two crossings inside one step cause no sign change and are
			// not reported.
			double start = curve.GetBeginInterval();
			double end = curve.GetEndInterval();
			double x_Param1 = start;
			// 79 steps between 80 samples; an interval of 0 to 2π gives h ≈ 0.0795.
			double h = (end - start) / 79.0;
			double x_Param2 = 0.0;
			int n = 0;
			double F_x_Param1 = Funct(curve.x_arg_prim0(x_Param1), curve.y_arg_prim0(x_Param1));
			if (F_x_Param1 == 0.0)
			{
				Res[n++].ReInit(curve.x_arg_prim0(x_Param1), curve.y_arg_prim0(x_Param1));
			}
			for (int i = 1; i < 80; i++)
			{
				x_Param1 += h;
				x_Param2 = Funct(curve.x_arg_prim0(x_Param1), curve.y_arg_prim0(x_Param1));
				// An exact zero is stored directly; its product with either neighbor is 0, not
				// negative, so it is not bisected again.
				if (x_Param2 == 0.0)
				{
					Res[n++].ReInit(curve.x_arg_prim0(x_Param1), curve.y_arg_prim0(x_Param1));
				}
				if (F_x_Param1 * x_Param2 < 0.0)
				{
					// Bisects the step just taken, from x_Param1 − h to x_Param1.
					double x_Param3 = SolveIntersection(curve, x_Param1 - h, x_Param1);
					Res[n++].ReInit(curve.x_arg_prim0(x_Param3), curve.y_arg_prim0(x_Param3));
				}
				F_x_Param1 = x_Param2;
			}
			return n;
		}
		/// <summary>
		/// Newton iteration for a common point of this ellipse and elps, starting from LocRes and
		/// updating it in place. Returns true when |Funct| + |elps.Funct| &lt; EPSILON, and false
		/// on a near-singular Jacobian or after 1000 steps. One point per call; which one depends
		/// on the start.
		/// </summary>
		public virtual bool Intersection(PEllipse elps, PVector LocRes)
		{
			double det = 1.0;
			double det_0 = 1.0;
			double det_1 = 1.0;
			PVector J0 = new PVector(0.0, 0.0);
			PVector J1 = new PVector(0.0, 0.0);
			PVector F = new PVector(0.0, 0.0);
			PVector p = new PVector(0.0, 0.0);
			double det_lin = 1.0;
			int Count = 0;
			do 
			{
				F.x = - Funct(LocRes.x, LocRes.y);
				F.y = - elps.Funct(LocRes.x, LocRes.y);
				det_lin = System.Math.Abs(F.x) + System.Math.Abs(F.y);
				if (det_lin < PGeoSnap.EPSILON)
				{
					return true;
				}
				gradFunct(J0, LocRes.x, LocRes.y);
				elps.gradFunct(J1, LocRes.x, LocRes.y);
				det = J0.x * J1.y - J0.y * J1.x;
				if (System.Math.Abs(det) < PGeoSnap.ZERO_COMPUTER)
				{
					return false;
				}
				det_0 = F.x * J1.y - J0.y * F.y;
				det_1 = J0.x * F.y - F.x * J1.x;
				// The full Cramer's-rule step is used here, not the quarter step of Perpendicular.
				p.ReInit(det_0 / det, det_1 / det);
				LocRes.ReInitShift(p);
				Count++;
			}
			while (Count < 1000);
			return false;
		}
		/// <summary>
		/// Intersects the line through line.start() and line.end() with the ellipse. Points are
		/// P(t) = start + t·d, and substituting into Funct gives a·t² + 2·b0·t + f0 = 0.
		/// </summary>
		public virtual int Intersection(PLine line, PVector[] Res)
		{
			double x0 = line.start().x;
			double y0 = line.start().y;
			double dx = (line.end().x - line.start().x);
			double dy = (line.end().y - line.start().y);
			// a = dᵀAd, which is positive for non-zero d and non-zero radii, since A is positive
			// definite.
			double a = A[0][0] * dx * dx + (A[0][1] + A[1][0]) * dx * dy + A[1][1] * dy * dy;
			double f0 = Funct(x0, y0);
			// b0 is half the linear coefficient: dᵀA·start + (B·d)/2.
			double b0 = A[0][0] * dx * x0 + A[0][1] * dx * y0 + A[1][0] * dy * x0 + A[1][1] * dy * y0 + (B.x * dx + B.y * dy) / 2.0;
			DoubleMy t1 = new DoubleMy(0.0);
			DoubleMy t2 = new DoubleMy(0.0);
			int n = Util.equation_quadr(a, b0, f0, t1, t2);
			// Only two roots count. t is not limited to 0..1, so points beyond the segment ends
			// are included, and Res must already hold two points.
			if (n == 2)
			{
				Res[0].ReInit(x0 + t1.Value() * dx, y0 + t1.Value() * dy);
				Res[1].ReInit(x0 + t2.Value() * dx, y0 + t2.Value() * dy);
			}
			else
			{
				return 0;
			}
			return 2;
		}
		public virtual bool Intersection(PLine line, PVector LocRes)
		{
			PVector[] points = new PVector[2];
			points[0] = new PVector(0.0, 0.0);
			points[1] = new PVector(0.0, 0.0);
			if (Intersection(line, points) == 2)
			{
				// Keeps whichever of the two points is closer to the LocRes passed in; a tie gives
				// the second.
				if (LocRes.Distance(points[0]) < LocRes.Distance(points[1]))
					LocRes.ReInit(points[0]);
				else
					LocRes.ReInit(points[1]);
				return true;
			}
			return false;
		}
		public virtual bool IntersectionWithSegment(PLine Ln, double t1, double t2)
		{
			// Tests, through Util.Intersection, whether the chord between the ellipse points at t1
			// and t2 meets Ln.
			double x1 = x_prim0(t1);
			double y1 = y_prim0(t1);
			double x2 = x_prim0(t2);
			double y2 = y_prim0(t2);
			double lx1 = Ln.start().x;
			double ly1 = Ln.start().y;
			double lx2 = Ln.end().x;
			double ly2 = Ln.end().y;
			
			return Util.Intersection(x1, y1, x2, y2, lx1, ly1, lx2, ly2);
		}
		/// <summary>
		/// Finds the parameter t where the ray from the center through pntA crosses the ellipse by
		/// testing chords against a segment from the center of length a + b, which is at least the
		/// larger radius.
		/// </summary>
		public virtual double ParamIntersectionWithAxisOA(PVector pntA)
		{
			double lx1, ly1, ax, ay, lgth, sumR;
			ax = pntA.x - center_Renamed_Field.x;
			ay = pntA.y - center_Renamed_Field.y;
			lgth = System.Math.Sqrt(ax * ax + ay * ay);
			// pntA at the center gives no direction, and −1 is returned as a marker.
			if (lgth < ZERO_COMPUTER)
				return  - 1.0;
			sumR = (double) (radius_a_Renamed_Field + radius_b_Renamed_Field);
			lx1 = ax * sumR / lgth + center_Renamed_Field.x;
			ly1 = ay * sumR / lgth + center_Renamed_Field.y;
			PLine ln = new PLine(center_Renamed_Field.x, center_Renamed_Field.y, lx1, ly1);
			double t1 = 0.0, t2 = 0.0, t3 = 0.0, h = System.Math.PI / 3.0;
			
			// Scans chords π/3 wide from t = 0 until one crosses the segment; the scan stops once
			// t2 exceeds 10.
			t2 = h;
			while ((!IntersectionWithSegment(ln, t1, t2)))
			{
				t1 = t1 + h;
				t2 = t2 + h;
				if (t2 > (2.0 * 5))
					break;
			}
			
			// Bisects the bracketing chord: if the chord from t1 to the midpoint still crosses,
			// the crossing is in that half. It stops when the bracket is under 1e-12.
			t3 = (t1 + t2) / 2.0;
			do 
			{
				if (IntersectionWithSegment(ln, t1, t3))
				{
					t2 = t3;
				}
				else
				{
					t1 = t3;
				}
				t3 = (t1 + t2) / 2.0;
			}
			while (System.Math.Abs(t2 - t1) > 0.000000000001);
			return t3;
		}
		public virtual bool IntersectionWithAxisOA(PVector pntA, PVector pntRes)
		{
			double t = ParamIntersectionWithAxisOA(pntA);
			// −1 is the marker from ParamIntersectionWithAxisOA for pntA at the center.
			if (!t.Equals(- 1.0))
			{
				pntRes.ReInit(x_prim0(t), y_prim0(t));
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Finds tangent points from pntA. The point is expressed in the ellipse frame and x is
		/// scaled by b/a, turning the ellipse into a circle of radius b at the origin. The circle's
		/// tangent points are then scaled and rotated back, and an affine map keeps tangency.
		/// Example: a = 2, b = 1, angle 0, center (0, 0), pntA (4, 0) give the scaled point (2, 0),
		/// circle points (0.5, ±0.866) and result (1, ±0.866).
		/// </summary>
		public virtual int TangentLine(PVector pntA, PVector[] pntRes)
		{
			PVector NULL_POINT = new PVector(pntA.x - center_Renamed_Field.x, pntA.y - center_Renamed_Field.y);
			
			double x = exis_A.x * NULL_POINT.x + exis_A.y * NULL_POINT.y;
			double y = exis_B.x * NULL_POINT.x + exis_B.y * NULL_POINT.y;
			
			double l = radius_b_Renamed_Field / radius_a_Renamed_Field;
			double r = radius_b_Renamed_Field;
			PVector pnt = new PVector(x * l, y);
			PVector xy1 = new PVector(0.0, 0.0), xy2 = new PVector(0.0, 0.0);
			// When TangentLineR reports no tangents, 0 is returned and pntRes is left unchanged.
			if (!PGeoSnap.TangentLineR(r, pnt, xy1, xy2))
				return 0;
			xy1.x = xy1.x / l;
			xy2.x = xy2.x / l;
			
			// Back to world coordinates: local x along exis_A, local y along exis_B, plus the
			// center.
			pntRes[0].x = xy1.x * exis_A.x + xy1.y * exis_B.x + center_Renamed_Field.x;
			pntRes[0].y = xy1.x * exis_A.y + xy1.y * exis_B.y + center_Renamed_Field.y;
			pntRes[1].x = xy2.x * exis_A.x + xy2.y * exis_B.x + center_Renamed_Field.x;
			pntRes[1].y = xy2.x * exis_A.y + xy2.y * exis_B.y + center_Renamed_Field.y;
			return 2;
		}
		
		public virtual bool TangentLine(PVector pntA, PVector pntLocRes)
		{
			PVector[] points = new PVector[2];
			points[0] = new PVector(0.0, 0.0);
			points[1] = new PVector(0.0, 0.0);
			if (TangentLine(pntA, points) == 2)
			{
				// Keeps the tangent point closer to the incoming pntLocRes; a tie gives the
				// second.
				if (pntLocRes.Distance(points[0]) < pntLocRes.Distance(points[1]))
					pntLocRes.ReInit(points[0]);
				else
					pntLocRes.ReInit(points[1]);
				return true;
			}
			return false;
		}
		
		public virtual void  Draw()
		{
			double[] center = new double[3];
			double a = radius_a_Renamed_Field;
			double b = radius_b_Renamed_Field;
			double angle = angle_Renamed_Field;
			center[0] = center_Renamed_Field.x;
			center[1] = center_Renamed_Field.y;
			center[2] = 0.0;
			// bCAD receives the center with z = 0, both radii, the angle and the object's color.
			CyteRel.bCAD4.bCAD.setColor(color);
			CyteRel.bCAD4.bCAD.createEllipse(center, a, b, angle);
		}
	} // classs PEllipse
}
