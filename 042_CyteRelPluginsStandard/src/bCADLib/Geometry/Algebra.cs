/*
 * Finds real roots of quadratic, cubic and quartic polynomials and returns them as double arrays,
 * or null when none are found. The public cubic and quartic overloads divide by the leading
 * coefficient and pass the resulting monic coefficients to private solvers. The quartic solver
 * takes one root of a resolvent cubic and splits the quartic into two quadratics. Near-zero
 * discriminants are forced to zero using the shared `_epsilon` copied from Geometry.
 */
using System;

namespace bCADLib.Geometry
{
	public class Algebra
	{
		#region Class Constructors & Destructors

		static Algebra()
		{
			_epsilon = Geometry._epsilon;
		}
		#endregion

		#region Private Member Functions

		private static readonly double _epsilon;

		private static double cube(double x){return (x * x * x);}

		// From numerical recipes in C, 2nd edition, page 184.
		// pow() does not work correctly with negative argument.
		private static double cube_root(double x)
		{
			// The power is taken on |x| and the sign is put back afterwards, so cube_root(-8) = -1
			// * 8^(1/3) = -2.
			double sign = (x>0)?1:-1;
			return (sign*Math.Pow((Math.Abs(x)),(1.0/3.0)));
		}

		private static double EvaluateQuadratic(double x, double a, double b, double c)
		{
			return (a*x*x + b*x + c);
		}


		#endregion


		#region Public Member Functions
		/// <summary>
		/// Divides by 2a, so a must be non-zero. For a=1, b=-3, c=2: det=1, r1=2 and r2=1.
		/// </summary>
		public static double [] RootsOfQuadratic(double a, double b, double c)
		{
			double term1 =b*b;
			double term2 = 4*a*c;
			double det = term1 - term2;

			double r1,r2,r3;
				
			if(det>0)
			{
				// Roots are real and distinct
				double term3 = Math.Sqrt(det);
				double term4 = -b + term3;
				double term5 = -b - term3;
					
				r1 = term4/(2*a);
				r2 = term5/(2*a);

				// If the midpoint of the two roots also evaluates to nearly zero, the roots are
				// treated as one and only the midpoint is returned.
				if(Math.Abs(EvaluateQuadratic(((r1+r2)/2),a,b,c)) < _epsilon)
					return new double [1] {(r1+r2)/2}; 
				else
					return new double [2] {r1,r2}; 
			}

			//Multiple roots
			double term6 = term1 + Math.Abs(term2);
			// Any det below `_epsilon`, including a negative one, becomes 0. The code then tests
			// -b/2a and returns null if its residual is too large. For x²+1: det=-4 becomes 0,
			// r3=0, the residual is 1, and the result is null.
			if((det < _epsilon) || (Math.Abs(det/term6) < _epsilon))
				det= 0;

			if(det < 0)
				return null; //Complex Roots
			else
			{
				r3 = (-b/(2*a));

				//Is r3 also the root of this equation?
				if(Math.Abs(a*r3*r3 + b*r3 + c) < Geometry._epsilon)
					return new double[1] {r3};
			}

			return null;
		}

		private static double EvaluateCubic(double x,double a, double b, double c)
		{
			return (x*x*x + a*x*x + b*x + c);
		}
		/// <summary>
		/// Divides by a, so the cubic coefficient must be non-zero.
		/// </summary>
		public static double [] RootsOfCubic(double a, double b, double c, double d)
		{
			return (RootsOfCubic(b/a,c/a,d/a));
		}

		// From numerical recipes in C, 2nd edition, pages 183-185.
		private static double [] RootsOfCubic(double a, double b, double c)
		{
			// q and r are the coefficients of the depressed cubic after the shift x = y - a/3. The
			// sign of comp = r²/4 + (q/3)³ selects the case.
			double q = -a*a/3 + b,r = 2*cube(a/3) - a*b/3 + c;
			double disc = cube(q/3), comp = r*r/4 + disc;
			if(comp < 0)
			{
				// With comp < 0 there are three real roots, found in trigonometric form. z is
				// clamped because rounding can push it outside the domain of Acos.
				double z = -r/(2*Math.Sqrt(-cube(q/3)));
				//min = -1 and max = 1.
				if(z > 1)
					z = 1;
				if(z < -1)
					z = -1;
				double phi = Math.Acos(z);
				double x1 = 2*Math.Sqrt(- q/3)*Math.Cos(phi/3) - a/3;
				double x2 = -2*Math.Sqrt(- q/3)*Math.Cos((phi/3)+(Math.PI/3)) - a/3;
				double x3 = -2*Math.Sqrt(- q/3)*Math.Cos((phi/3)-(Math.PI/3)) - a/3;
				return new double [3] {x1,x2,x3};
			}
			else
			{
				double r1 = Math.Abs(disc) + r*r/4;
				if((Math.Abs(comp/r1) < _epsilon) || Math.Abs(comp) < _epsilon)
					comp = 0;
				// For x³-3x+2 (a=0, b=-3, c=2): q=-3, r=2 and comp=0, so u=-1, giving x1=-2 and
				// x2=1, where 1 is the double root listed once.
				if(comp == 0)
				{
					double u = cube_root(-r/2);
					double x1 = 2*u - a/3;
					double x2 = -u - a/3;
					return new double [2] {x1,x2};
				}
				else
				{
					// A positive comp leaves one real root, found by Cardano's sum of two cube
					// roots.
					double eta = Math.Sqrt(comp);
					double s = cube_root(-r/2 + eta);
					double t = cube_root(-r/2 - eta);
					double x1 = s + t - a/3;
					return new double [1] {x1};
				}
			}
		}
		public static double [] RootsOfQuartic(double a, double b, double c, double d, double e)
		{			
			return (RootsOfQuartic(b/a,c/a,d/a,e/a));
		}
		// From numerical recipes in C, 2nd edition, page 184.
		private static double [] RootsOfQuartic(double a, double b, double c, double d)
		{
			// Only the first root of the resolvent cubic is used.
			double [] xx = RootsOfCubic(-b,a*c - 4*d, 4*b*d - a*a*d- c*c); 
			double y1 = xx[0];
			double R = Math.Sqrt((a*a)/4 - b + y1);
			double Disc = (R==0)?Math.Sqrt(y1*y1/4 - d):(a*y1/4 - c/2)/R;
			// The quartic factors into x² + (a/2±R)x + (y1/2±Disc). The real roots of the two
			// factors are concatenated, and the result is null when neither factor has any.
			double[] r1 = RootsOfQuadratic(1,a/2 + R,y1/2 + Disc); 
			double[] r2 = RootsOfQuadratic(1,a/2 - R,y1/2 - Disc); 
			int count1,count2,count;
			count1 = ((r1 == null)?0:r1.Length);
			count2 = ((r2 == null)?0:r2.Length);
			count = count1 + count2;
			if(count == 0)
				return null;
			int c2 = 0;
			double[] rslt = new double[count];
			for(int i=0;i<count1;i++)
				rslt[c2++] = r1[i];
			for(int i=0;i<count2;i++)
				rslt[c2++] = r2[i];
			return rslt;
		}

		/// <summary>
		/// Checks the residual of the monic cubic against Geometry's tolerance.
		/// </summary>
		private static bool IsRootOfCubic(double x, double a, double b, double c)
		{
			double val = x*x*x + a*x*x + b*x + c;
		
			return (Math.Abs(val) < Geometry._epsilon);
		}
		#endregion
	}
}
