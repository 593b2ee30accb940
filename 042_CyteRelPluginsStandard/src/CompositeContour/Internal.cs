/*
 * Holds a chain of linear, conic (rational quadratic) and cubic Bezier segments as one flat array
 * of 3D points with a parallel weight array, knot n sitting at index 3n with its handle slots
 * beside it. Editing methods insert, remove, move and split knots and handles by shifting both
 * arrays together, and the smoothing methods solve a tridiagonal system for cubic handles. The
 * shape methods tessellate one segment into interleaved x,y,z values by forward differencing.
 * Conic handles are kept as a middle point plus a weight and a parameter; evaluateConicBezierInner
 * builds that form from handle points, and getInnerFwdForKnot and getInnerBwdForKnot turn it back.
 * Many scratch arrays are static, so all instances share them and arrays returned from them change
 * on the next call; Init must set scale before shapes are evaluated.
 */
namespace CyteRel.Plugins.Standard.CompositeContour
{
	
	internal class Internal:EditorElement
	{
		/// <summary>
		/// Initial capacity of both arrays and the step by which reAllocateData grows them;
		/// insreaseCtrlPolygon adds at most three entries, so one step is always enough.
		/// </summary>
		private const int allocatePortion = 50;
		public const double INFINITY_VALUE = 1e100;
		/// <summary>
		/// 4.9E-324 is the smallest positive double (double.Epsilon), so the range tests against it
		/// below match only zero or that one value.
		/// </summary>
		public const double MIN_JAVA_DOUBLE = 4.9E-324;
		/// <summary>
		/// Static buffers that getInnerFwdForKnot and getInnerBwdForKnot return for degree 2; a
		/// later call on any instance overwrites them, and keeping two lets evaluateConicShape hold
		/// both results at once.
		/// </summary>
		private static double[] tmpFwdKnot = new double[3];
		private static double[] tmpBwdKnot = new double[3];
		/// <summary>
		/// Number of used entries; the arrays are usually longer, and entries past this count are
		/// spare capacity.
		/// </summary>
		private int ctrlPolygon_size;
		private static double[] evaluatedWeights = null;
		/// <summary>
		/// Knot n is at 3n. For a cubic segment from knot n, 3n+1 and 3n+2 are its inner control
		/// points. For a conic segment, 3n+1 is the middle point, weights[3n+1] its weight and
		/// weights[3n+2] the parameter from which handle positions are derived. In a closed contour
		/// the last entry repeats entry 0.
		/// </summary>
		private double[][] ctrlPolygon = new double[allocatePortion][];
		private double[] weights = new double[allocatePortion];
		/// <summary>
		/// Multiplies the hull length when step counts are chosen; it is -1 until Init sets it.
		/// </summary>
		public double scale = - 1d;
		private bool bClosed;
		/// <summary>
		/// Static scratch for the halves of a conic with negative middle weight; b1, b2 and p also
		/// serve the arc builders, and p holds the result of evaluateConicPoint.
		/// </summary>
		private static double[] b01 = new double[3];
		private static double[] b11 = new double[3];
		private static double[] b02 = new double[3];
		private static double[] b1 = new double[3];
		private static double[] p = new double[3];
		private static double[] b2 = new double[3];
		/// <summary>
		/// Static coefficient arrays of the solver in Evaluate3DInnerCtrlPoints; insertKnot and
		/// evaluateArea declare locals of the same names that hide them.
		/// </summary>
		private static double[] a = null;
		private static double[] b = null;
		
		
		public Internal()
		{
			InitBlock();
		}
		/// <summary>
		/// Gives every slot its own three-element point, so entries below capacity are never null
		/// and coordinates can be written in place.
		/// </summary>
		private void InitBlock()
		{
			for (int i = 0; i < allocatePortion; i++)
			{
				ctrlPolygon[i] = new double[3];
			}
		}
		
		public virtual void  Internal_Renamed_Method()
		{
		}
		
		/// <summary>
		/// Resets the used count only; points, weights and the closed flag stay until overwritten.
		/// </summary>
		public virtual void  Init(double scale)
		{
			this.scale = scale;
			ctrlPolygon_size = 0;
		}
		
		/// <summary>
		/// Copies entry 0 into the last used entry; an empty chain would index -1 here.
		/// </summary>
		public virtual void  CloseContour()
		{
			for (int i = 0; i < 3; i++)
			{
				ctrlPolygon[ctrlPolygon_size - 1][i] = ctrlPolygon[0][i];
			}
			bClosed = true;
		}
		
		public virtual void  BreakContour()
		{
			bClosed = false;
		}
		
		/// <summary>
		/// Sets both weight slots of the segment starting at the knot to 1: the inner weights of a
		/// cubic, or the middle weight and handle parameter of a conic.
		/// </summary>
		public virtual void  unifyFwdSegmentForKnot(int startKnotNum)
		{
			weights[3 * startKnotNum + 1] = 1.0;
			weights[3 * startKnotNum + 2] = 1.0;
		}
		
		/// <summary>
		/// Same reset as unifyFwdSegmentForKnot, but any degree outside 1 to 3 leaves the weights
		/// unchanged.
		/// </summary>
		public virtual void  initSplineCtrlFor(int startKnotNum, int degree)
		{
			switch (degree)
			{
				
				case 1: 
				case 2: 
				case 3: 
					weights[3 * startKnotNum + 1] = 1.0;
					weights[3 * startKnotNum + 2] = 1.0;
					break;
				
				default: 
					//common rationals - do nothing
					break;
				
			}
		}
		
		// reorders bezier control polygon so that new start will be at newStartKnot
		
		public virtual void  reOrderKnotSequence(int newStartKnot)
		{
			double[] tmpPoint;
			double tmpWeight;
			int i, j;
			// The last entry is treated as the repeat of entry 0 of a closed contour: it is left
			// out of the rotation and rewritten afterwards.
			ctrlPolygon_size--;
			// Each pass rotates the other entries left by one, moving point references rather than
			// coordinates. With three knots (size 10, entry 9 the repeat) and newStartKnot 1,
			// three passes turn order 0..8 into 3..8,0,1,2.
			for (i = 3 * newStartKnot; i > 0; i--)
			{
				tmpPoint = ctrlPolygon[0];
				tmpWeight = weights[0];
				for (j = 0; j < ctrlPolygon_size - 1; j++)
				{
					ctrlPolygon[j] = ctrlPolygon[j + 1];
					weights[j] = weights[j + 1];
				}
				ctrlPolygon[ctrlPolygon_size - 1] = tmpPoint;
				weights[ctrlPolygon_size - 1] = tmpWeight;
			}
			ctrlPolygon_size++;
			for (j = 0; j < 3; j++)
			{
				ctrlPolygon[ctrlPolygon_size - 1][j] = ctrlPolygon[0][j];
			}
		}
		
		public virtual void  insertKnot(int knotNum, int degree, double t)
		{
			// Opens slots from 3*knotNum-1, so the old knot knotNum and all after it move up; the
			// new knot lands at 3*knotNum between its two new handle slots, and the segment from
			// knot knotNum-1 to the shifted knot knotNum+1 is split at t.
			insreaseCtrlPolygon(3 * knotNum - 1);
			double[] a, b, c, d, p1, p2, p3;
			double W, W1, W2, W3;
			double a12, a23, A, A1, A2, A3, A12, A23;
			double c01, c12, c23;
			int i;
			int j;
			switch (degree)
			{
				
				case 1: 
					//linear
					for (j = 0; j < 3; j++)
					{
						// The new knot is the point at t on the chord and both handle slots take
						// its position; endpoints 0 and 10 with t = 0.3 give 3.
						ctrlPolygon[3 * knotNum][j] = (ctrlPolygon[3 * (knotNum + 1)][j] - ctrlPolygon[3 * (knotNum - 1)][j]) * t + ctrlPolygon[3 * (knotNum - 1)][j];
						ctrlPolygon[3 * knotNum - 1][j] = ctrlPolygon[3 * knotNum][j];
						ctrlPolygon[3 * knotNum + 1][j] = ctrlPolygon[3 * knotNum][j];
					}
					break;
				
				case 2: 
					//quadratical - weighted de Casteljau split
					a = ctrlPolygon[3 * (knotNum - 1)];
					b = ctrlPolygon[3 * knotNum - 2];
					c = ctrlPolygon[3 * (knotNum + 1)];
					W1 = weights[3 * (knotNum - 1)];
					W2 = weights[3 * knotNum - 2];
					W3 = weights[3 * (knotNum + 1)];
					// This index held weights[3k-1] before the insertion, the handle parameter of
					// the segment being split; both halves keep it.
					W = weights[3 * knotNum + 2];
					p1 = ctrlPolygon[3 * knotNum - 1];
					p2 = ctrlPolygon[3 * knotNum + 1];
					p3 = ctrlPolygon[3 * knotNum];
					a12 = (1 - t) * W1 + t * W2;
					a23 = (1 - t) * W2 + t * W3;
					A = (1 - t) * a12 + t * a23;
					for (i = 0; i < 3; i++)
					{
						// Rational de Casteljau step: p1 and p2 are the middle points of the two
						// halves and p3 the curve point at t, with a12, a23 and A the blended
						// weights.
						p1[i] = W1 * (1 - t) * a[i] / a12 + W2 * t * b[i] / a12;
						p2[i] = W2 * (1- t) * b[i] / a23 + W3 * t * c[i] / a23;
						p3[i] = a12 * (1 - t) * p1[i] / A + a23 * t * p2[i] / A;
					}
					// The first half's middle point belongs in slot 3k-2, where the old middle b
					// was.
					for (i = 0; i < 3; i++)
					{
						ctrlPolygon[3 * knotNum - 2][i] = p1[i];
					}
					// Both halves are rescaled to end weights 1, giving middle weights
					// a12/sqrt(W1*A) and a23/sqrt(A*W3). With W1 = W3 = 1, W2 = 0 and t = 0.5: a12
					// = a23 = A = 0.5 and each new weight is about 0.707.
					weights[3 * knotNum - 2] = a12 * System.Math.Sqrt(A / W1) / A;
					weights[3 * knotNum - 1] = W;
					weights[3 * knotNum + 1] = a23 * System.Math.Sqrt(W3 / A) / W3;
					weights[3 * knotNum + 2] = W;
					weights[3 * knotNum] = 1;
					break;
				
				case 3: 
					//cubical - weighted de Casteljau split
					a = ctrlPolygon[3 * (knotNum - 1)];
					b = ctrlPolygon[3 * knotNum - 2];
					c = ctrlPolygon[3 * knotNum + 2];
					d = ctrlPolygon[3 * (knotNum + 1)];
					W1 = weights[3 * (knotNum - 1)];
					W = weights[3 * knotNum - 2];
					W2 = weights[3 * knotNum + 2];
					W3 = weights[3 * (knotNum + 1)];
					A1 = (1 - t) * W1 + t * W;
					A2 = (1 - t) * W + t * W2;
					A12 = (1 - t) * A1 + t * A2;
					A3 = (1 - t) * W2 + t * W3;
					A23 = (1 - t) * A2 + t * A3;
					A = (1 - t) * A12 + t * A23;
					p1 = ctrlPolygon[3 * knotNum - 1];
					p2 = ctrlPolygon[3 * knotNum + 1];
					p3 = ctrlPolygon[3 * knotNum];
					for (i = 0; i < 3; i++)
					{
						c01 = W1 * (1 - t) * a[i] / A1 + W * t * b[i] / A1;
						c12 = W * (1 - t) * b[i] / A2 + W2 * t * c[i] / A2;
						p1[i] = A1 * (1 - t) * c01 / A12 + A2 * t * c12 / A12;
						c23 = W2 * (1 - t) * c[i] / A3 + W3 * t * d[i] / A3;
						p2[i] = A2 * (1 - t) * c12 / A23 + A3 * t * c23 / A23;
						p3[i] = A12 * (1 - t) * p1[i] / A + A23 * t * p2[i] / A;
						// b and c are written last in each pass because earlier lines of the same
						// pass still read their old coordinate.
						b[i] = c01;
						c[i] = c23;
					}
					weights[3 * knotNum - 2] = 1.0;
					weights[3 * knotNum - 1] = 1.0;
					weights[3 * knotNum + 1] = 1.0;
					weights[3 * knotNum + 2] = 1.0;
					weights[3 * knotNum] = 1.0;
					break;
			}
		}
		
		public virtual void  addKnot()
		{
			// From an empty chain successive calls give sizes 2, 4, 7 and 10, so from the second
			// knot on the size is 3*knots-2 and the newest knot is the last entry.
			insreaseCtrlPolygon(ctrlPolygon_size);
		}
		
		private void  insreaseCtrlPolygon(int rebuildPos)
		{
			int num; // number of points to be overallocated +new +last+
			// Below four entries only two slots are added, which puts the second knot at index 3;
			// later knots need a knot slot plus two handle slots.
			if (ctrlPolygon_size < 4)
			{
				num = 2;
			}
			else
			{
				num = 3;
			}
			if (ctrlPolygon_size + num > weights.Length)
			{
				reAllocateData();
			}
			int i;
			// Walking down from the top moves every entry before anything overwrites it.
			for (i = ctrlPolygon_size - 1; i > rebuildPos - 1; i--)
			{
				weights[i + num] = weights[i];
				for (int j = 0; j < 3; j++)
				{
					ctrlPolygon[i + num][j] = ctrlPolygon[i][j];
				}
			}
			for (i = rebuildPos; i < rebuildPos + num; i++)
			{
				weights[i] = 1.0;
				for (int j = 0; j < 3; j++)
				{
					ctrlPolygon[i][j] = 0.0;
				}
			}
			ctrlPolygon_size += num;
		}
		
		private void  reAllocateData()
		{
			// Fresh point arrays are filled by value, so arrays obtained earlier from
			// getBezierKnot or the cubic getters no longer belong to the chain.
			double[][] tmpCtrlPolygon = new double[ctrlPolygon.Length + allocatePortion][];
			int i;
			for (i = 0; i < ctrlPolygon.Length + allocatePortion; i++)
			{
				tmpCtrlPolygon[i] = new double[3];
			}
			double[] tmpWeights = new double[ctrlPolygon.Length + allocatePortion];
			for (i = 0; i < ctrlPolygon_size; i++)
			{
				tmpWeights[i] = weights[i];
				for (int j = 0; j < 3; j++)
				{
					tmpCtrlPolygon[i][j] = ctrlPolygon[i][j];
				}
			}
			ctrlPolygon = tmpCtrlPolygon;
			weights = tmpWeights;
		}
		
		public virtual void  removeBezierKnot(int knotNum)
		{
			int num; // number of points to be removed: 2,3 in number
			int start;
			// Before knot 0 of a closed chain goes, the last two entries take old entries 3 and 2,
			// the next knot and its backward inner point, so after the shift the chain again ends
			// on its new first knot.
			if (bClosed && knotNum == 0)
			{
				for (int i = 0; i < 3; i++)
				{
					ctrlPolygon[ctrlPolygon_size - 1][i] = ctrlPolygon[3][i];
					ctrlPolygon[ctrlPolygon_size - 2][i] = ctrlPolygon[2][i];
				}
			}
			// Mirrors insreaseCtrlPolygon: below seven entries there are at most two knots and two
			// slots go.
			if (ctrlPolygon_size < 7)
				num = 2;
			else
				num = 3;
			// For a later knot the removed slots start at its backward slot; removing knot 1 from
			// ten entries drops indices 2, 3 and 4 and leaves size 7.
			if (knotNum == 0)
				start = 0;
			else
				start = 3 * knotNum - 1;
			for (int i = start; i < ctrlPolygon_size - num; i++)
			{
				weights[i] = weights[i + num];
				for (int j = 0; j < 3; j++)
				{
					ctrlPolygon[i][j] = ctrlPolygon[i + num][j];
				}
			}
			ctrlPolygon_size -= num;
		}
		
		public virtual double[] getBezierKnot(int n)
		{
			// Returns the stored array itself; writing into it does not update a closed chain's
			// repeated last entry as placeBezierKnot does.
			return ctrlPolygon[3 * n];
		}
		
		public virtual void  placeBezierKnot(int knotNumber, double[] point)
		{
			for (int i = 0; i < 3; i++)
			{
				ctrlPolygon[3 * knotNumber][i] = point[i];
			}
			if (knotNumber == 0 && bClosed)
			{
				for (int i = 0; i < 3; i++)
				{
					ctrlPolygon[ctrlPolygon_size - 1][i] = point[i];
				}
			}
		}
		
		public virtual void  placeInnerBwdForKnot(int knotNumber, double[] point, int degree)
		{
			int num; // index of control point necessary
			switch (degree)
			{
				
				case 1: 
					// linear - do nothing
					break;
				
				// The conic ending at the knot has its middle at 3k-2 and parameter at 3k-1, or at
				// size-3 and size-2 for knot 0. point carries x, y, z, weight and parameter, the
				// five values evaluateConicBezierInner writes.
				case 2: 
					//quadratical
					num = (knotNumber == 0) ? ctrlPolygon_size - 3 : 3 * knotNumber - 2;
					for (int i = 0; i < 3; i++)
					{
						ctrlPolygon[num][i] = point[i];
					}
					weights[num] = point[3];
					weights[(knotNumber == 0) ? ctrlPolygon_size - 2 : 3 * knotNumber - 1] = point[4];
					break;
				
				// For knot 0 the backward inner point is the one just before the repeated last
				// entry.
				case 3: 
					//cubical
					
					num = (knotNumber == 0) ? ctrlPolygon_size - 2 : 3 * knotNumber - 1;
					for (int i = 0; i < 3; i++)
					{
						ctrlPolygon[num][i] = point[i];
					}
					break;
				
				default: 
					//common rationals
					break;
			}
		}
		
		public virtual void  placeInnerFwdForKnot(int knotNumber, double[] point, int degree)
		{
			switch (degree)
			{
				
				case 1: 
					// linear - do nothing
					break;
				
				// Same five-value layout, written to the segment starting at the knot.
				case 2: 
					//quadratical
					weights[3 * knotNumber + 1] = point[3];
					weights[3 * knotNumber + 2] = point[4];
					for (int i = 0; i < 3; i++)
					{
						ctrlPolygon[3 * knotNumber + 1][i] = point[i];
					}
					break;
				
				case 3: 
					//cubical
					for (int i = 0; i < 3; i++)
					{
						ctrlPolygon[3 * knotNumber + 1][i] = point[i];
					}
					break;
			}
		}
		
		public virtual double[] getInnerFwdForKnot(int knotNumber, int degree)
		{
			double w1, w2, L, l, m;
			int i;
			switch (degree)
			{
				
				// Degree 1 has no handles, so the knot itself is returned.
				case 1: 
					// linear - actually F == P, it's to avoid some "if's"
					return ctrlPolygon[3 * knotNumber];
				
				// Returns the stored array, so writes to it change the chain.
				case 3: 
					//cubical
					return ctrlPolygon[3 * knotNumber + 1];
				
				case 2: 
					// quadratical
					w1 = weights[3 * knotNumber + 1];
					w2 = weights[3 * knotNumber + 2];
					// The conic handle lies on the line from knot to middle point, L being that
					// distance; the formula below recovers the handle length
					// evaluateConicBezierInner started from. With weight 1 and parameter 0.5 it
					// gives L/2.
					L = System.Math.Sqrt((ctrlPolygon[3 * knotNumber + 1][0] - ctrlPolygon[3 * knotNumber][0]) * (ctrlPolygon[3 * knotNumber + 1][0] - ctrlPolygon[3 * knotNumber][0]) + (ctrlPolygon[3 * knotNumber + 1][1] - ctrlPolygon[3 * knotNumber][1]) * (ctrlPolygon[3 * knotNumber + 1][1] - ctrlPolygon[3 * knotNumber][1]) + (ctrlPolygon[3 * knotNumber + 1][2] - ctrlPolygon[3 * knotNumber][2]) * (ctrlPolygon[3 * knotNumber + 1][2] - ctrlPolygon[3 * knotNumber][2]));
					// distance between bezier knot and forward inner control point
					l = w1 * L * (1 - w2) / (w2 * (1 - w1) + w1);
					m = 0;
					// A middle point on the knot puts the handle on the knot instead of dividing 0
					// by 0.
					if (L != 0)
					{
						m = l / L;
					}
					for (i = 0; i < 3; i++)
					{
						tmpFwdKnot[i] = m * (ctrlPolygon[3 * knotNumber + 1][i] - ctrlPolygon[3 * knotNumber][i]) + ctrlPolygon[3 * knotNumber][i];
					}
					return tmpFwdKnot;
				
				default: 
					return null;
				
			}
		}
		
		public virtual double[] getInnerBwdForKnot(int knotNumber, int degree)
		{
			double[] p1, p2;
			double weight, t;
			double l1, l, t12;
			int i;
			switch (degree)
			{
				
				case 1: 
					//linear - do nothing
					return ctrlPolygon[3 * knotNumber];
				
				case 3: 
					//cubical
					if (knotNumber == 0)
						return ctrlPolygon[ctrlPolygon_size - 2];
					return ctrlPolygon[3 * knotNumber - 1];
				
				case 2: 
					//quadratical
					if (knotNumber == 0)
					{
						weight = weights[ctrlPolygon_size - 3];
						t = weights[ctrlPolygon_size - 2];
						p1 = ctrlPolygon[ctrlPolygon_size - 3];
						p2 = ctrlPolygon[ctrlPolygon_size - 1];
					}
					else
					{
						weight = weights[3 * knotNumber - 2];
						t = weights[3 * knotNumber - 1];
						p1 = ctrlPolygon[3 * knotNumber - 2];
						p2 = ctrlPolygon[3 * knotNumber];
					}
					// l1 is the distance from knot to middle point; the formula recovers the
					// handle length at the segment's end. Weight 1 and parameter 0.5 again give
					// l1/2.
					l1 = System.Math.Sqrt((p1[0] - p2[0]) * (p1[0] - p2[0]) + (p1[1] - p2[1]) * (p1[1] - p2[1]) + (p1[2] - p2[2]) * (p1[2] - p2[2]));
					// distance between bezier knot and backward inner control point
					l = (l1 * weight * t) / (t * weight + 1 - t);
					t12 = 0;
					if (l1 != 0)
					{
						t12 = l / l1;
					}
					for (i = 0; i < 3; i++)
					{
						tmpBwdKnot[i] = t12 * (p1[i] - p2[i]) + p2[i];
					}
					return tmpBwdKnot;
				
				default: 
					return null;
				
			}
		}
		
		/// <summary>
		/// Radius of curvature at the knot as the end of the segment before it:
		/// degree*w1^2*s^3/(2*(degree-1)*w0*M), s being the leg ending at the knot and M the
		/// triangle area. Only degrees 2 and 3 set the points; any other leaves them null and the
		/// distance line throws NullReferenceException.
		/// </summary>
		public virtual double getBwdCurvRForKnot(int knotNumber, int degree)
		{
			double[] ptr0 = null, ptr1 = null, ptr2 = null;
			double w0 = 0, w1 = 0;
			double M;
			double s;
			switch (degree)
			{
				
				case 3: 
					//cubical
					if (knotNumber == 0)
					{
						ptr0 = ctrlPolygon[ctrlPolygon_size - 3];
						ptr1 = ctrlPolygon[ctrlPolygon_size - 2];
						ptr2 = ctrlPolygon[ctrlPolygon_size - 1];
						w0 = weights[ctrlPolygon_size - 3];
						w1 = weights[ctrlPolygon_size - 2];
					}
					else
					{
						ptr0 = ctrlPolygon[3 * knotNumber - 2];
						ptr1 = ctrlPolygon[3 * knotNumber - 1];
						ptr2 = ctrlPolygon[3 * knotNumber];
						w0 = weights[3 * knotNumber - 2];
						w1 = weights[3 * knotNumber - 1];
					}
					break;
				
				case 2: 
					//quadratical
					if (knotNumber == 0)
					{
						// For a conic the triangle is previous knot, middle point and knot, and w0
						// is the previous knot's weight.
						ptr0 = ctrlPolygon[ctrlPolygon_size - 4];
						ptr1 = ctrlPolygon[ctrlPolygon_size - 3];
						ptr2 = ctrlPolygon[ctrlPolygon_size - 1];
						w0 = weights[ctrlPolygon_size - 4];
						w1 = weights[ctrlPolygon_size - 3];
					}
					else
					{
						ptr0 = ctrlPolygon[3 * knotNumber - 3];
						ptr1 = ctrlPolygon[3 * knotNumber - 2];
						ptr2 = ctrlPolygon[3 * knotNumber];
						w0 = weights[3 * knotNumber - 3];
						w1 = weights[3 * knotNumber - 2];
					}
					break;
			}
			s = System.Math.Sqrt((ptr1[0] - ptr2[0]) * (ptr1[0] - ptr2[0]) + (ptr1[1] - ptr2[1]) * (ptr1[1] - ptr2[1]) + (ptr1[2] - ptr2[2]) * (ptr1[2] - ptr2[2]));
			M = evaluateArea(ptr0, ptr1, ptr2);
			// A zero leg or area means a straight end, reported as INFINITY_VALUE. A cubic with
			// all weights 1, s = 1 and M = 0.5 gives 3/(2*2*0.5) = 1.5.
			if ((s >= 0.0 && s <= MIN_JAVA_DOUBLE) || (M >= 0.0 && M <= MIN_JAVA_DOUBLE))
				return INFINITY_VALUE;
			else
				return degree * w1 * w1 * s * s * s / (2 * (degree - 1) * w0 * M);
		}
		
		/// <summary>
		/// Mirror of getBwdCurvRForKnot for the segment starting at the knot, with s the leg to the
		/// forward inner point and w0 that point's weight.
		/// </summary>
		public virtual double getFwdCurvRForKnot(int knotNumber, int degree)
		{
			double[] ptr0 = null, ptr1 = null, ptr2 = null;
			double w0 = 0, w1 = 0;
			double M;
			double s;
			switch (degree)
			{
				
				case 3: 
					//cubical
					ptr0 = ctrlPolygon[3 * knotNumber];
					ptr1 = ctrlPolygon[3 * knotNumber + 1];
					ptr2 = ctrlPolygon[3 * knotNumber + 2];
					w0 = weights[3 * knotNumber + 1];
					w1 = weights[3 * knotNumber + 2];
					break;
				
				case 2: 
					//quadratical
					ptr0 = ctrlPolygon[3 * knotNumber];
					ptr1 = ctrlPolygon[3 * knotNumber + 1];
					// For a conic the third point and w1 belong to the next knot.
					ptr2 = ctrlPolygon[3 * knotNumber + 3];
					w0 = weights[3 * knotNumber + 1];
					w1 = weights[3 * knotNumber + 3];
					break;
			}
			s = System.Math.Sqrt((ptr0[0] - ptr1[0]) * (ptr0[0] - ptr1[0]) + (ptr0[1] - ptr1[1]) * (ptr0[1] - ptr1[1]) + (ptr0[2] - ptr1[2]) * (ptr0[2] - ptr1[2]));
			M = evaluateArea(ptr0, ptr1, ptr2);
			if ((s >= 0.0 && s <= MIN_JAVA_DOUBLE) || (M >= 0.0 && M <= MIN_JAVA_DOUBLE))
				return INFINITY_VALUE;
			else
				return (degree * w0 * w0 * s * s * s) / (2 * (degree - 1) * w1 * M);
		}
		
		/// <summary>
		/// Re-solves the handles of the knots strictly between start and end, keeping the outer
		/// handles; 3*(end-start) &gt; 4 requires at least two segments.
		/// </summary>
		public virtual void  makeCubicG2(int start, int end)
		{
			// start is a number, 3*i is to be a num of point
			if (3 * (end - start) > 4)
			{
				Evaluate3DInnerCtrlPoints(3 * start, 3 * end, ctrlPolygon);
			}
		}
		
		public virtual void  makeCubicAltGContinuity(int start, int end)
		{
			if (3 * (end - start) > 4)
			{
				Evaluate3DInnerCtrlPoints(3 * start, 3 * end, ctrlPolygon);
				// From two knots after start, each backward handle is rescaled to the length of
				// the previous knot's forward handle, keeping its direction, so both handles of
				// those segments have equal length.
				for (int i = 3 * (start + 2); i < 3 * end - 1; i += 3)
				{
					double l1, l2;
					l1 = System.Math.Sqrt((ctrlPolygon[i - 2][0] - ctrlPolygon[i - 3][0]) * (ctrlPolygon[i - 2][0] - ctrlPolygon[i - 3][0]) + (ctrlPolygon[i - 2][1] - ctrlPolygon[i - 3][1]) * (ctrlPolygon[i - 2][1] - ctrlPolygon[i - 3][1]) + (ctrlPolygon[i - 2][2] - ctrlPolygon[i - 3][2]) * (ctrlPolygon[i - 2][2] - ctrlPolygon[i - 3][2]));
					l2 = System.Math.Sqrt((ctrlPolygon[i - 1][0] - ctrlPolygon[i][0]) * (ctrlPolygon[i - 1][0] - ctrlPolygon[i][0]) + (ctrlPolygon[i - 1][1] - ctrlPolygon[i][1]) * (ctrlPolygon[i - 1][1] - ctrlPolygon[i][1]) + (ctrlPolygon[i - 1][2] - ctrlPolygon[i][2]) * (ctrlPolygon[i - 1][2] - ctrlPolygon[i][2]));
					// A previous forward handle 2 long and a backward handle 4 long halve the
					// latter to 2.
					ctrlPolygon[i - 1][0] = l1 * (ctrlPolygon[i - 1][0] - ctrlPolygon[i][0]) / l2 + ctrlPolygon[i][0];
					ctrlPolygon[i - 1][1] = l1 * (ctrlPolygon[i - 1][1] - ctrlPolygon[i][1]) / l2 + ctrlPolygon[i][1];
					ctrlPolygon[i - 1][2] = l1 * (ctrlPolygon[i - 1][2] - ctrlPolygon[i][2]) / l2 + ctrlPolygon[i][2];
				}
			}
		}
		
		/// <summary>
		/// Collapsing the outer handles onto their knots makes the solver's end derivatives zero;
		/// each segment then gets weight 1 and parameter 0.5, for which the conic getters place
		/// handles midway to the middle point.
		/// </summary>
		public virtual void  makeConicSmooth(int start, int end)
		{
			for (int i = 0; i < 3; i++)
			{
				ctrlPolygon[3 * end - 1][i] = ctrlPolygon[3 * end][i];
				ctrlPolygon[3 * start + 1][i] = ctrlPolygon[3 * start][i];
			}
			if (3 * (end - start) > 4)
			{
				Evaluate3DInnerCtrlPoints(3 * start, 3 * end, ctrlPolygon);
			}
			for (int i = 3 * start; i < 3 * end; i += 3)
			{
				weights[i + 1] = 1.0;
				weights[i + 2] = (double) 1 / 2;
			}
		}
		
		private int cubicEvaluateParameterStepsNumber(double[] P0, double[] P1, double[] P2, double[] P3)
		{
			int num;
			// Hull length 60 with scale 1 gives (int)(60/30 + 5) = 7 steps.
			num = (int) (ParametrizationByHull(P0, P1, P2, P3) * scale / 30 + 5);
			return num;
		}
		
		private int conicEvaluateParameterStepsNumber(double[] P0, double[] P1, double[] P2, double[] P3)
		{
			int num;
			// Hull length 16 with scale 1 gives 4 + 1 = 5 steps.
			num = (int) System.Math.Sqrt(ParametrizationByHull(P0, P1, P2, P3) * scale) + 1;
			return num;
		}
		
		/// <summary>
		/// Tessellates the cubic from the knot into shape[0] as num+1 x,y,z triples and returns the
		/// count of doubles written; each coordinate of w(t)P(t) is expanded to power-basis
		/// coefficients and forward-differenced.
		/// </summary>
		public virtual int evaluateCubicShape(int startKnotNum, double[][] shape)
		{
			double[] P0, P1, P2, P3;
			double w0, w1, w2, w3;
			int num, size, i;
			P0 = ctrlPolygon[3 * startKnotNum];
			P1 = ctrlPolygon[3 * startKnotNum + 1];
			P2 = ctrlPolygon[3 * startKnotNum + 2];
			P3 = ctrlPolygon[3 * (startKnotNum + 1)];
			w0 = weights[3 * startKnotNum];
			w1 = weights[3 * startKnotNum + 1];
			w2 = weights[3 * startKnotNum + 2];
			w3 = weights[3 * (startKnotNum + 1)];
			num = cubicEvaluateParameterStepsNumber(P0, P1, P2, P3);
			size = (num + 1) * 3;
			// shape[0] is replaced only when too short, so only its first size values are
			// meaningful.
			if (shape == null || shape[0].Length < size)
			{
				shape[0] = new double[size];
			}
			for (i = 0; i < 3; i++)
			{
				ThirdDegreeForwardDifferencing(num, (- (w0 * P0[i])) + 3 * w1 * P1[i] - 3 * w2 * P2[i] + w3 * P3[i], 3 * w0 * P0[i] - 6 * w1 * P1[i] + 3 * w2 * P2[i], (- 3 * w0 * P0[i]) + 3 * w1 * P1[i], w0 * P0[i], w3 * P3[i], shape[0], i, 3);
			}
			// Otherwise the weight curve is sampled into evaluatedWeights and each triple divided
			// by it.
			if (w1 != w2 || w1 != w3)
			{
				if (evaluatedWeights == null ||
					evaluatedWeights.Length < num + 1)
				{
					evaluatedWeights = new double[num + 1];
				}
				ThirdDegreeForwardDifferencing(num, (- (w0)) + 3 * w1 - 3 * w2 + w3, 3 * w0 - 6 * w1 + 3 * w2, (- 3 * w0) + 3 * w1, w0, w3, evaluatedWeights, 0, 1);
				for (int j = 0; j < num + 1; j++)
				{
					for (i = 0; i < 3; i++)
					{
						shape[0][3 * j + i] = shape[0][3 * j + i] / evaluatedWeights[j];
					}
				}
			}
			return size;
		}
		
		/// <summary>
		/// From knots b0, b2 and handle points b01, b11 on their tangents, finds the middle point
		/// b1 where the tangents meet, storing the weight in b1[3] and the parameter in b1[4].
		/// </summary>
		public virtual void  evaluateConicBezierInner(double[] b0, double[] b01, double[] b11, double[] b2, double[] b1)
		{
			double l4, l1, l, tmp1, tmp2;
			double cos1l, cos2l, sin1l, sin2l, cosC, coef;
			// l4 is the chord, l1 the first handle length; the normalised dot product is the
			// cosine of the angle at b0.
			l4 = System.Math.Sqrt((b0[0] - b2[0]) * (b0[0] - b2[0]) + (b0[1] - b2[1]) * (b0[1] - b2[1]) + (b0[2] - b2[2]) * (b0[2] - b2[2]));
			l1 = System.Math.Sqrt((b0[0] - b01[0]) * (b0[0] - b01[0]) + (b0[1] - b01[1]) * (b0[1] - b01[1]) + (b0[2] - b01[2]) * (b0[2] - b01[2]));
			tmp1 = ((b01[0] - b0[0]) * (b2[0] - b0[0]) + (b01[1] - b0[1]) * (b2[1] - b0[1]) + (b01[2] - b0[2]) * (b2[2] - b0[2])) / (l4 * l1);
			// Clamping keeps rounding past ±1 from turning the sine into NaN.
			if (tmp1 > 1)
			{
				tmp1 = 1;
			}
			if (tmp1 < - 1)
			{
				tmp1 = - 1;
			}
			cos1l = tmp1;
			sin1l = System.Math.Sqrt(1 - cos1l * cos1l);
			tmp2 = System.Math.Sqrt((b2[0] - b11[0]) * (b2[0] - b11[0]) + (b2[1] - b11[1]) * (b2[1] - b11[1]) + (b2[2] - b11[2]) * (b2[2] - b11[2]));
			tmp1 = ((b11[0] - b2[0]) * (b0[0] - b2[0]) + (b11[1] - b2[1]) * (b0[1] - b2[1]) + (b11[2] - b2[2]) * (b0[2] - b2[2])) / (l4 * tmp2);
			if (tmp1 > 1)
			{
				tmp1 = 1;
			}
			if (tmp1 < - 1)
			{
				tmp1 = - 1;
			}
			cos2l = tmp1;
			sin2l = System.Math.Sqrt(1 - cos2l * cos2l);
			// Sine of the third angle of the triangle; zero means parallel tangents, and b1 is
			// left untouched.
			cosC = sin1l * cos2l + cos1l * sin2l;
			if (cosC == 0)
			{
				return ;
			}
			if (b1 == null || b1.Length < 5)
			{
				return ;
			}
			// Law of sines: angles of 45° at both ends with chord 2 give l = 0.707*2/1, about
			// 1.414.
			l = sin2l * l4 / cosC;
			int i;
			for (i = 0; i < 3; i++)
			{
				b1[i] = l * (b01[i] - b0[i]) / l1 + b0[i];
			}
			// tmp2 is first handle over remaining distance to b1, tmp1 the rest of the second leg
			// over the second handle; handles both halfway give 1 and 1, weight 1 and parameter
			// 0.5.
			tmp2 = l1 / System.Math.Sqrt((b1[0] - b01[0]) * (b1[0] - b01[0]) + (b1[1] - b01[1]) * (b1[1] - b01[1]) + (b1[2] - b01[2]) * (b1[2] - b01[2]));
			tmp1 = (System.Math.Sqrt((b11[0] - b1[0]) * (b11[0] - b1[0]) + (b11[1] - b1[1]) * (b11[1] - b1[1]) + (b11[2] - b1[2]) * (b11[2] - b1[2]))) / (System.Math.Sqrt((b2[0] - b11[0]) * (b2[0] - b11[0]) + (b2[1] - b11[1]) * (b2[1] - b11[1]) + (b2[2] - b11[2]) * (b2[2] - b11[2])));
			// A second handle at the meeting point returns after only b1's coordinates were
			// written.
			if (tmp1 == 0)
			{
				return ;
			}
			coef = System.Math.Sqrt(tmp2 / tmp1);
			double t12 = 0;
			if (tmp2 != 0)
			{
				t12 = coef / (tmp2 + coef);
			}
			// A meeting point behind b0 gives a negative distance, and the weight takes that sign.
			if (l < 0)
			{
				coef = - coef;
			}
			b1[3] = coef;
			b1[4] = t12;
		}
		
		/// <summary>
		/// Point at parameter weights[3k+2] on the conic from the knot; the result is the shared
		/// static p.
		/// </summary>
		public virtual double[] getOnConicPoint(int startKnotNum)
		{
			return evaluateConicPoint(ctrlPolygon[3 * startKnotNum], ctrlPolygon[3 * startKnotNum + 1], ctrlPolygon[3 * (startKnotNum + 1)], weights[3 * startKnotNum], weights[3 * startKnotNum + 1], weights[3 * (startKnotNum + 1)], weights[3 * startKnotNum + 2]);
		}
		
		/// <summary>
		/// Same output layout and return value as evaluateCubicShape; the two handle getters write
		/// separate buffers, so both arguments stay valid together.
		/// </summary>
		public virtual int evaluateConicShape(int startKnotNum, double[][] shape)
		{
			double[] P0, P1, P2;
			double w0, w1, w2;
			int num, size, i;
			P0 = ctrlPolygon[3 * startKnotNum];
			P1 = ctrlPolygon[3 * startKnotNum + 1];
			P2 = ctrlPolygon[3 * (startKnotNum + 1)];
			w0 = weights[3 * startKnotNum];
			w1 = weights[3 * startKnotNum + 1];
			w2 = weights[3 * (startKnotNum + 1)];
			num = conicEvaluateParameterStepsNumber(ctrlPolygon[3 * startKnotNum], getInnerFwdForKnot(startKnotNum, 2), getInnerBwdForKnot(startKnotNum + 1, 2), ctrlPolygon[3 * (startKnotNum + 1)]);
			size = (num + 1) * 3;
			if (shape == null || shape[0].Length < size)
			{
				shape[0] = new double[size];
			}
			if (w1 < 0)
			{
				// negative inner weight - evaluate the conic as two halves
				double ww3 = w0 / 2 + w1 / 2;
				// ww3, ww4 and ww2 are the weights at t = 1/2 of the first-level points and the
				// split point b02. With w0 = w2 = 1 and w1 = -0.5 all three are 0.25, and each
				// half gets middle weight 0.5.
				double ww4 = w1 / 2 + w2 / 2;
				double ww2 = ww3 / 2 + ww4 / 2;
				for (i = 0; i < 3; i++)
				{
					b01[i] = w0 * P0[i] / (2 * ww3) + w1 * P1[i] / (2 * ww3);
					b11[i] = w1 * P1[i] / (2 * ww4) + w2 * P2[i] / (2 * ww4);
					b02[i] = ww3 * b01[i] / (2 * ww2) + ww4 * b11[i] / (2 * ww2);
				}
				// The halves take num/2 and num-num/2 steps, the second starting at triple num/2
				// and rewriting the shared split point; num = 5 fills triples 0-2 and 2-5.
				evaluateConic(P0, b01, b02, 1, ww3 * System.Math.Sqrt(ww2 / w0) / ww2,
				1, num / 2, shape[0], 0);
				evaluateConic(b02, b11, P2, 1, ww4 * System.Math.Sqrt(w2 / ww2) / w2,
				1, num - num / 2, shape[0], (3 * (num / 2)));
			}
			else
			{
				evaluateConic(P0, P1, P2, w0, w1, w2, num, shape[0], 0);
			}
			return size;
		}
		
		/// <summary>
		/// Forward-differences w(t)P(t) and the weight curve w0(1-t)^2 + 2w1 t(1-t) + w2 t^2, then
		/// divides each triple by its weight.
		/// </summary>
		private void  evaluateConic(double[] b0, double[] b1, double[] b2, double w0, double w1, double w2, int edgesNum, double[] shape, int startIndex)
		{
			for (int i = 0; i < 3; i++)
			{
				SecondDegreeForwardDifferencing(edgesNum, (w0 * b0[i]) - 2 * w1 * b1[i] + w2 * b2[i], - 2 * w0 * b0[i] + 2 * w1 * b1[i], w0 * b0[i], w2 * b2[i], shape, startIndex + i, 3);
			}
			if (evaluatedWeights == null || evaluatedWeights.Length < edgesNum + 1)
			{
				evaluatedWeights = new double[edgesNum + 1];
			}
			SecondDegreeForwardDifferencing(edgesNum, w0 - 2 * w1 + w2, - 2 * w0 + 2 * w1, w0, w2, evaluatedWeights, 0, 1);
			for (int i = 0; i < edgesNum + 1; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					shape[startIndex + 3 * i + j] = shape[startIndex + 3 * i + j] / evaluatedWeights[i];
				}
			}
		}

        /// <summary>
        /// Builds a circle arc from B0 through P to B2 as a conic: B1 gets middle point, weight and
        /// parameter 0.5, and C the centre; work is done with B0 at the origin.
        /// </summary>
        public virtual void evaluateArcBezierInner_3P(double[] B0, double[] B2, double[] P, double[] B1, double[] C)
		{
			int i;
            for (i = 0; i < 3; i++)
            {
                p[i] = P[i] - B0[i];
                b2[i] = B2[i] - B0[i];
            }
			// transform the plane defined by the 3 points to the XZ plane
			CCMatrix matrix = CCMatrix.rotateToXZPlane(b2, p);
            matrix.MultToVector(p, p);
            matrix.MultToVector(b2, b2);
			// The formulas treat the rotated chord b2 as lying on the Z axis: dd is then the X
			// coordinate of the centre (dd, 0, b2[2]/2), equally far from the origin, p and b2.
			double denom = p[0] * b2[2] - b2[0] * p[2];
			double nom = - ((p[0] * p[0] + p[2] * p[2]) * b2[2] - (b2[0] * b2[0] + b2[2] * b2[2]) * p[2]);
			double dd;
			// P on the chord's line sends the centre far away; the weight tends to 1 and the arc
			// to a straight segment.
			if (System.Math.Abs(denom) >= 0.0 && System.Math.Abs(denom) <= MIN_JAVA_DOUBLE)
			{
				dd = p[0] <= 0 ? INFINITY_VALUE : - INFINITY_VALUE;
			}
			else
			{
				dd = - nom / (2 * denom);
			}
			// r01 is centre-to-chord distance over radius, the cosine weight isValidCircleArc
			// checks; r01_component is the middle point's distance from the chord, half-chord
			// times the tangent.
			double r01 = System.Math.Abs(dd) / (System.Math.Sqrt(b2[2] * b2[2] / 4 + dd * dd));
			double r01_component;
			// A centre on the chord gives parallel tangents, and 1e50 avoids dividing by zero.
			if (r01 >= 0.0 && r01 <= MIN_JAVA_DOUBLE)
			{
				r01_component = 1e50;
			}
			else
			{
				r01_component = System.Math.Sqrt(b2[2] * b2[2] / (4 * r01 * r01) - b2[2] * b2[2] / 4);
			}
			// find direction to arc
			if (dd * p[0] > 0)
			{
				// Centre and P on the same side of the chord means P is on the longer arc, which
				// the negative weight selects.
				r01 = - r01;
			}
			// The middle point goes on the chord's side away from the centre.
			if (dd > 0)
			{
				r01_component = - r01_component;
			}
			b1[0] = r01_component;
            b1[1] = 0;
            b1[2] = b2[2] / 2;
			matrix.InvertMat();
			matrix.MultToVector(b1, b1);
			// center of the arc
			C[0] = dd;
			C[1] = 0;
			C[2] = b2[2] / 2;
			matrix.MultToVector(C, C);
			for (i = 0; i < 3; i++)
			{
				// addition of initial point
				B1[i] = b1[i] + B0[i];
				C[i] = C[i] + B0[i];
			}
			// Matches evaluateConicBezierInner's layout, so the place methods can take B1
			// directly.
			B1[3] = r01;
			B1[4] = 0.5;
		}
		
		/// <summary>
		/// Circle arc from B0 to B2 around C, built as in evaluateArcBezierInner_3P; P receives the
		/// arc point at parameter 0.5.
		/// </summary>
		public virtual void  evaluateArcBezierInner_CENTER(double[] B0, double[] B2, double[] C, double[] B1, double[] P)
		{
			int i;
			for (i = 0; i < 3; i++)
			{
				p[i] = C[i] - B0[i];
				b2[i] = B2[i] - B0[i];
			}
			// transform the plane defined by the 3 points to the XZ plane
			CCMatrix matrix = CCMatrix.rotateToXZPlane(b2, p);
			matrix.MultToVector(p, p);
			matrix.MultToVector(b2, b2);
			// p[0] is the centre's distance from the chord; r01 is never negative here, so the arc
			// lies away from the centre.
			double r01 = System.Math.Abs(p[0]) / (
					System.Math.Sqrt(b2[2] * b2[2] / 4 + p[0] * p[0]));
			double r01_component;
			if (r01 >= 0.0 && r01 <= MIN_JAVA_DOUBLE)
			{
				r01_component = 1e50;
			}
			else
			{
				r01_component = (System.Math.Sqrt(
						b2[2] * b2[2] / (4 * r01 * r01) - b2[2] * b2[2] / 4));
			}
			// find direction to arc
			if (p[0] > 0)
			{
				r01_component = - r01_component;
			}
			b1[0] = r01_component;
            b1[1] = 0;
            b1[2] = b2[2] / 2;
			matrix.InvertMat();
			matrix.MultToVector(b1, b1);
			for (i = 0; i < 3; i++)
				B1[i] = b1[i] + B0[i];
			B1[3] = r01;
			B1[4] = 0.5;
			double[] PP;
			// evaluateConicPoint returns the static p, so its coordinates are copied out at once.
			PP = evaluateConicPoint(B0, B1, B2, 1, r01, 1, 0.5);
			for (i = 0; i < 3; i++)
				P[i] = PP[i];
		}
		
		/// <summary>
		/// A circle arc needs the middle weight to equal the cosine of the angle between the first
		/// leg and the chord. The arc builders reach the weight by another formula, so the two may
		/// differ by rounding; a difference up to 1e-9 still counts as equal.
		/// </summary>
		public virtual bool isValidCircleArc(int knotNum)
		{
			double[] P0 = ctrlPolygon[3 * knotNum], P1 = ctrlPolygon[3 * knotNum + 1], P2 = ctrlPolygon[3 * (knotNum + 1)];
			double w1 = weights[3 * knotNum + 1];
			double abs_f = System.Math.Sqrt((P1[0] - P0[0]) * (P1[0] - P0[0]) + (P1[1] - P0[1]) * (P1[1] - P0[1]) + (P1[2] - P0[2]) * (P1[2] - P0[2]));
			double abs_l = System.Math.Sqrt((P0[0] - P2[0]) * (P0[0] - P2[0]) + (P0[1] - P2[1]) * (P0[1] - P2[1]) + (P0[2] - P2[2]) * (P0[2] - P2[2]));
			double res = ((P1[0] - P0[0]) * (P2[0] - P0[0]) + (P1[1] - P0[1]) * (P2[1] - P0[1]) + (P1[2] - P0[2]) * (P2[2] - P0[2])) / (abs_f * abs_l);
			// Absolute values also accept the negative weight of a longer arc; legs at 60 degrees
			// give res = 0.5, and 0.5 or -0.5 both pass.
			if (System.Math.Abs(System.Math.Abs(w1) - System.Math.Abs(res)) <= 1e-9)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// shape[0] is not reallocated here and must hold at least six values.
		/// </summary>
		public virtual int evaluateLinearShape(int startKnotNum, double[][] shape)
		{
			for (int i = 0; i < 3; i++)
			{
				shape[0][i] = ctrlPolygon[3 * startKnotNum][i];
				shape[0][i + 3] = ctrlPolygon[3 * (startKnotNum + 1)][i];
			}
			return 6;
		}
		
		public virtual double[] getSerializableVertices()
		{
			double[] toReturn = new double[3 * ctrlPolygon_size];
			for (int i = 0, num = 0; i < ctrlPolygon_size; i++)
			{
				for (int j = 0; j < 3; j++, num++)
				{
					toReturn[num] = ctrlPolygon[i][j];
				}
			}
			return toReturn;
		}
		
		
		public virtual byte[] getSerializableData()
		{
			
			// A 4-byte count then 8 bytes of bit pattern per weight; four entries give 36 bytes.
			int length = 4 + 8 * ctrlPolygon_size;
			byte[] toReturn = new byte[length];
			int num = 0;
			
			// ctrlPolygon_size
			byte[] littleToReturn = Serializer.DecomposeIntoBytes(ctrlPolygon_size);
			for (int i = 0; i < 4; i++, num++)
			{
				toReturn[num] = littleToReturn[i];
			}
			
			// weights
			for (int i = 0; i < ctrlPolygon_size; i++)
			{
				long longToTransform = System.BitConverter.DoubleToInt64Bits(weights[i]);
                littleToReturn =  Serializer.DecomposeIntoBytes(longToTransform);
				for (int j = 0; j < 8; j++, num++)
				{
					toReturn[num] = littleToReturn[j];
				}
			}
			
			return toReturn;
		}
		
		/// <summary>
		/// Restores only count and weights; coordinates, closed flag and scale are untouched, so
		/// setSerializableVertices must follow.
		/// </summary>
		public virtual void  resurrectWithData(byte[] data)
		{
			int num = 0;
			
			// ctrlPolygon_size
			byte[] littleToTransform = new byte[8];
			for (num = 0; num < 4; num++)
			{
				littleToTransform[num] = data[num];
			}
			int storedSize = Serializer.ComposeBytesToInt(littleToTransform);
			// Rejects counts the bytes cannot hold: 36 bytes allow at most (36-4)/8 = 4 weights.
			if (storedSize < 0 || storedSize > (data.Length - 4) / 8)
			{
				throw new System.ArgumentException("Contour data is shorter than the number of weights it declares.", "data");
			}
			ctrlPolygon_size = storedSize;
			
			// weights
			if (weights == null || weights.Length < ctrlPolygon_size)
			{
				// Replacement arrays are exactly the stored size with zeroed points, so old
				// coordinates are lost and the next insertion calls reAllocateData.
				weights = new double[ctrlPolygon_size];
				double[][] ctrlPolygonLocal;
				ctrlPolygon = ctrlPolygonLocal = new double[ctrlPolygon_size][];
				for (int i = 0; i < ctrlPolygon_size; i++)
				{
					ctrlPolygonLocal[i] = new double[3];
				}
			}
			for (int i = 0; i < ctrlPolygon_size; i++)
			{
				for (int j = 0; j < 8; j++, num++)
				{
					littleToTransform[j] = data[num];
				}
				long toTransform = Serializer.ComposeBytesToLong(littleToTransform);
				weights[i] = System.BitConverter.Int64BitsToDouble(toTransform);
			}
		}
		
		public virtual void  setSerializableVertices(double[] verts)
		{
			for (int i = 0, num = 0; i < ctrlPolygon_size; i++)
			{
				for (int j = 0; j < 3; j++, num++)
				{
					ctrlPolygon[i][j] = verts[num];
				}
			}
		}
		
		/// <summary>
		/// Used as M in the curvature radius; a 3-4-5 triangle gives p = 6, product 36 and area 6.
		/// </summary>
		private static double evaluateArea(double[] p1, double[] p2, double[] p3)
		{
			// perimetr and surface area
			double a, b, c1, p;
			
			a = (System.Math.Sqrt((p1[0] - p2[0]) * (p1[0] - p2[0]) + (p1[1] - p2[1]) * (p1[1] - p2[1]) + (p1[2] - p2[2]) * (p1[2] - p2[2])));
			b = System.Math.Sqrt((p1[0] - p3[0]) * (p1[0] - p3[0]) + (p1[1] - p3[1]) * (p1[1] - p3[1]) + (p1[2] - p3[2]) * (p1[2] - p3[2]));
			c1 = (System.Math.Sqrt((p3[0] - p2[0]) * (p3[0] - p2[0]) + (p3[1] - p2[1]) * (p3[1] - p2[1]) + (p3[2] - p2[2]) * (p3[2] - p2[2])));
			p = (a + b + c1) / 2;
			// Heron's formula. Near-collinear points can round the product slightly below zero,
			// and it is then taken as zero.
			double prod = p * (p - a) * (p - b) * (p - c1);
			return prod > 0.0 ? System.Math.Sqrt(prod) : 0.0;
		}
		
		/// <summary>
		/// Solves D_(j-1) + 4D_j + D_(j+1) = 3(P_(j+1) - P_(j-1)) for the knot derivatives, per
		/// coordinate, with end derivatives from the fixed first and last handles, then puts inner
		/// knots' handles at P_j -/+ D_j/3.
		/// </summary>
		private static void  Evaluate3DInnerCtrlPoints(int polygonStart, int polygonEnd, double[][] ctrlPolygon)
		{
			// cubic bezier chain, g2 continuity
			int size;
			size = ((polygonEnd - polygonStart) / 3 + 1);
			if (a == null || a.Length < size)
			{
				a = new double[size + 20];
				b = new double[size + 20];
			}
			for (int i = 0; i < 3; i++)
			{
				double r = (double) 3 * (ctrlPolygon[polygonEnd][i] - ctrlPolygon[polygonEnd - 1][i]);
				// derivate in the last point
				a[1] = 0;
				// a[1] = 0 and b[1] = D_0 start the recurrence D_(j-1) = a[j]D_j + b[j].
				b[1] = 3 * (ctrlPolygon[polygonStart + 1][i] - ctrlPolygon[polygonStart][i]);
				// derivate in the first point
				int j;
				double current;
				for (j = 1; j < size - 1; j++)
				{
					// Substituting the recurrence into row j gives D_j = a[j+1]D_(j+1) + b[j+1]
					// with a[j+1] = -1/(4+a[j]).
					current = - (double) 1 / (4 + a[j]);
					a[j + 1] = current;
					b[j + 1] = (b[j] - 3 * (ctrlPolygon[polygonStart + 3 * (j + 1)][i] - ctrlPolygon[polygonStart + 3 * (j - 1)][i])) * current;
				}
                for (j = size - 2; j > 0; j--)
				{
					// Knots 0, 1, 2 with end handles on their knots give b[2] = 1.5 and D_1 = 1.5,
					// so knot 1's handles land at 0.5 and 1.5.
					current = a[j + 1] * r + b[j + 1];
					r = current;
					ctrlPolygon[polygonStart + 3 * j - 1][i] = - current / 3d + ctrlPolygon[polygonStart + 3 * j][i];
					ctrlPolygon[polygonStart + 3 * j + 1][i] = current / 3d + ctrlPolygon[polygonStart + 3 * j][i];
				}
			}
		}
		
		/// <summary>
		/// Samples a*t^3 + b*t^2 + c*t + f0 at t = i/n, i = 0..n, into every stepInOutput-th slot
		/// using only additions; n must be at least 1.
		/// </summary>
		private static void  ThirdDegreeForwardDifferencing(int n, double a, double b, double c, double f0, double fn, double[] output, int startInOutput, int stepInOutput)
		{
			double h, hs, hc, point, firstD, secondD, thirdD;
			h = (double) 1 / n;
			hs = (h * h);
			hc = h * hs;
			point = f0;
			// For a = 1, b = c = f0 = 0 and n = 2 the first sample is 0.125 = 0.5^3.
			firstD = a * hc + b * hs + c * h;
			secondD = 6 * a * hc + 2 * b * hs;
			thirdD = 6 * a * hc;
			for (int i = 1; i < n; i++)
			{
				point += firstD;
				output[startInOutput + i * stepInOutput] = point;
				firstD += secondD;
				secondD += thirdD;
			}
			// Ends come from f0 and fn, so rounding in the running sum cannot move them.
			output[startInOutput] = f0;
			output[startInOutput + n * stepInOutput] = fn;
		}
		private static void  SecondDegreeForwardDifferencing(int n, double a, double b, double f0, double fn, double[] output, int startInOutput, int stepInOutput)
		{
			double h, hs, point, firstD, secondD;
			h = (double) 1 / n;
			hs = (h * h);
			point = f0;
			// For a = 1, b = f0 = 0 and n = 2 the middle sample is 0.25.
			firstD = a * hs + b * h;
			secondD = 2 * a * hs;
			for (int i = 1; i < n; i++)
			{
				point += firstD;
				output[startInOutput + i * stepInOutput] = point;
				firstD += secondD;
			}
			output[startInOutput] = f0;
			output[startInOutput + n * stepInOutput] = fn;
		}
		/// <summary>
		/// Length of the control polygon P0-P1-P2-P3, used to pick step counts.
		/// </summary>
		private static double ParametrizationByHull(double[] P0, double[] P1, double[] P2, double[] P3)
		{
			double a, b, c;
			
			a = System.Math.Sqrt((P1[0] - P0[0]) * (P1[0] - P0[0]) + (P1[1] - P0[1]) * (P1[1] - P0[1]) + (P1[2] - P0[2]) * (P1[2] - P0[2]));
			b = System.Math.Sqrt((P1[0] - P2[0]) * (P1[0] - P2[0]) + (P1[1] - P2[1]) * (P1[1] - P2[1]) + (P1[2] - P2[2]) * (P1[2] - P2[2]));
			c = System.Math.Sqrt((P3[0] - P2[0]) * (P3[0] - P2[0]) + (P3[1] - P2[1]) * (P3[1] - P2[1]) + (P3[2] - P2[2]) * (P3[2] - P2[2]));
			return a + b + c;
		}
		/// <summary>
		/// With all weights 1 and t = 0.5 the result is b0/4 + b1/2 + b2/4, written to the static
		/// p.
		/// </summary>
		private static double[] evaluateConicPoint(double[] b0, double[] b1, double[] b2, double w0, double w1, double w2, double t)
		{
			double c0, c1, cc, t0, t1;
			for (int i = 0; i < 3; i++)
			{
				c0 = (w0 * (1 - t)) + (w1 * t);
				c1 = (w1 * (1 - t)) + (w2 * t);
				cc = (c0 * (1 - t)) + (c1 * t);
				t0 = ((w0 * (1 - t) * b0[i]) / c0) + ((w1 * t * b1[i]) / c0);
				t1 = ((w1 * (1 - t) * b1[i]) / c1) + ((w2 * t * b2[i]) / c1);
				p[i] = ((c0 * t0 * (1 - t)) / cc) + ((c1 * t1 * t) / cc);
			}
			return p;
		}
	}
}
