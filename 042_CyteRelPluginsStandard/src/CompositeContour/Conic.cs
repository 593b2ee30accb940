/*
 * Models a degree-2 (conic) section between a backward and a forward knot, with one 3D handle at
 * each end. The two handles are meant to lie in one plane with the two knots, on the same side of
 * the line through the knots. Every knot move and handle placement checks those rules with
 * inSamePlane and inSameHalfPlane, then pushes the new handles into the shared
 * CSection.Representation. This works through bezierInner and degree 2. The resetExternal methods
 * pull the handles back out of the Representation, and Build asks it for the drawn shape.
 */
using System;
namespace CyteRel.Plugins.Standard.CompositeContour
{
	/// <summary> Class representing conic section.
	/// 
	/// </summary>
	class Conic : CSection
	{
		
		//
		// ---- Static members ----
		//
		
		public static void  reSmoothContour(Conic fromSection)
		{
			// Smoothing runs from the backward knot of fromSection through the forward knot of the
			// last section in the list, so every later section is included.
			CSection.Representation.makeConicSmooth(fromSection.bwdKnot.number, CSection.lstTail.fwdKnot.number);
		}


		//
		//------ Data members -------
		//
		
		protected internal double[] bezierInner = new double[5];


        /// <summary>
        /// Scratch buffer for a handle's trial position while its knot moves, reused by the four
        /// knot-move methods.
        /// </summary>
        private double[] m_vector = new double[3];


        /// <summary> Class constructor. Creates new instance of conic section.
        /// 
        /// </summary>
		public Conic(Knot bwdKnot, Knot fwdKnot):base(bwdKnot, fwdKnot)
		{
			// The handle arrays are allocated once here; later code only overwrites their
			// elements, so references handed out by getFwdHandleCoords stay valid.
			fwdHandle = new double[3];
			bwdHandle = new double[3];
			typeID = 3;
		}
		
		/// <summary> Initializes the handles.</summary>
		public override void  defaultInit()
		{
			// Each handle starts on its own knot, giving a zero-length tangent until placed.
			base.defaultInit();
			double[] fwdKnotCoordArray = fwdKnot.getCoords();
			double[] bwdKnotCoordArray = bwdKnot.getCoords();

			for (int i = 0; i < 3; i++)
			{
				fwdHandle[i] = fwdKnotCoordArray[i];
                bwdHandle[i] = bwdKnotCoordArray[i];
			}
		}
		
		/// <summary> Updates the internal representation of the fwdHandle.</summary>
		public override void  resetInternalData()
		{
			resetInternalFwdHandle();
		}
		
		/// <summary> Updates the external bwd and fwd handle data.</summary>
		public override void  resetExternalData()
		{
			resetExternalFwdHandle();
			resetExternalBwdHandle();
		}
		
		public override void  Build()
		{
			// The Representation returns the effective size of the shape it wrote.
			effShapeSize = CSection.Representation.evaluateConicShape(bwdKnot.number, shape);
		}
		
		/// <summary> Returns true if the new fwd knot coordinates have been checked and
		/// approved. Returns false if the new knot position is wrong.
		/// </summary>
		public override bool canFwdKnotBeReplaced(double[] coords)
		{
			double[] fwdKnotCoordArray = fwdKnot.getCoords();
			for (int i = 0; i < 3; i++)
			{
				// The handle is moved by the knot's displacement, handle minus old knot plus new
				// knot. For example, handle (1,1,0), knot (0,0,0) and new knot (2,0,0) give
				// (3,1,0).
				m_vector[i] = fwdHandle[i] - fwdKnotCoordArray[i] + coords[i];
			}
			// The move is refused when the moved knot and its moved handle leave the plane of the
			// other knot and handle.
			if (!inSamePlane(coords, bwdKnot.getCoords(), m_vector, bwdHandle))
				return false;
			return true;
		}
		
		public override bool canBwdKnotBeReplaced(double[] coords)
		{
			double[] bwdKnotCoordArray = bwdKnot.getCoords();
			for (int i = 0; i < 3; i++)
			{
				m_vector[i] = bwdHandle[i] - bwdKnotCoordArray[i] + coords[i];
			}
			if (!inSamePlane(fwdKnot.getCoords(), coords, fwdHandle, m_vector))
				return false;
			return true;
		}
		
		public override void  bwdKnotRePlaced(double[] coords)
		{
			double[] bwdKnotCoordArray = bwdKnot.getCoords();
			
			for (int i = 0; i < 3; i++)
			{
				m_vector[i] = bwdHandle[i] - bwdKnotCoordArray[i] + coords[i];
			}
			// If the opposite handle ends up on the other side of the knot line, it is mirrored
			// through its knot instead of rejecting the move. It is redrawn only when it has a
			// drawn object, since -1 marks none.
			if (!inSameHalfPlane(fwdKnot.getCoords(), coords, fwdHandle, m_vector))
			{
				if (changeHalfPlane(fwdKnot.getCoords(), fwdHandle))
				{
					if (fwdHandleObj != - 1)
					{
						EraseFwdHandle();
						DrawFwdHandle();
					}
				}
			}
			for (int i = 0; i < 3; i++)
			{
				// The handle is committed only after the half-plane fix-up, and then the inner
				// points are recomputed from all four points.
				bwdHandle[i] = m_vector[i];
			}

			resetInternalBwdHandle();
		}
		
		public override void  fwdKnotRePlaced(double[] coords)
		{
			double[] fwdKnotCoordArray = fwdKnot.getCoords();
			
			for (int i = 0; i < 3; i++)
			{
				m_vector[i] = fwdHandle[i] - fwdKnotCoordArray[i] + coords[i];
			}
			if (!inSameHalfPlane(coords, bwdKnot.getCoords(), m_vector, bwdHandle))
			{
				if (changeHalfPlane(bwdKnot.getCoords(), bwdHandle))
				{
					if (bwdHandleObj != - 1)
					{
						EraseBwdHandle();
						DrawBwdHandle();
					}
				}
			}
			for (int i = 0; i < 3; i++)
			{
				fwdHandle[i] = m_vector[i];
			}
			resetInternalFwdHandle();
		}
		
		public override void  placeFwdHandle(double[] coords)
		{
			if (coords == null)
				return ;
			// A handle placed off the plane is moved onto the plane of the two knots before the
			// half-plane test.
			if (!inSamePlane(fwdKnot.getCoords(), bwdKnot.getCoords(), coords, bwdHandle))
			{
				projectToPlane(fwdKnot.getCoords(), bwdKnot.getCoords(), bwdHandle, coords);
			}
			if (!inSameHalfPlane(fwdKnot.getCoords(), bwdKnot.getCoords(), coords, bwdHandle))
			{
				if (changeHalfPlane(bwdKnot.getCoords(), bwdHandle))
				{
					if (bwdHandleObj != - 1)
					{
						EraseBwdHandle();
						DrawBwdHandle();
					}
				}
			}
			for (int i = 0; i < 3; i++)
			{
				// Copied element by element, so the caller's coords array is not kept.
				fwdHandle[i] = coords[i];
			}
			resetInternalFwdHandle();
		}
		public override void  placeBwdHandle(double[] coords)
		{
			if (coords == null)
				return ;
			if (!inSamePlane(fwdKnot.getCoords(), bwdKnot.getCoords(), fwdHandle, coords))
			{
				projectToPlane(fwdKnot.getCoords(), bwdKnot.getCoords(), bwdHandle, coords);
			}
			if (!inSameHalfPlane(fwdKnot.getCoords(), bwdKnot.getCoords(), fwdHandle, coords))
			{
				if (changeHalfPlane(fwdKnot.getCoords(), fwdHandle))
				{
					if (fwdHandleObj != - 1)
					{
						EraseFwdHandle();
						DrawFwdHandle();
					}
				}
			}
			for (int i = 0; i < 3; i++)
			{
				bwdHandle[i] = coords[i];
			}
			resetInternalBwdHandle();
		}
		
		// Change extremal control point's half-plane to opposite.
		//
		private bool changeHalfPlane(double[] A, double[] P)
		{
			for (int i = 0; i < 3; i++)
				P[i] = - (P[i] - A[i]) + A[i];
			return true;
		}
		
		//
		// All points p1, p2, p3 and p4 given in world coordinate system and
		// 3-dimentional points
		//
		//                                    |p1x  p2x  p3x  p4x|
		//  Determinant of the matrix         |p1y  p2y  p3y  p4y| should be zero
		//                                    |p1z  p2z  p3z  p4z|
		//                                    |   1    1    1    1|
		//
		//  Returns true if points lies in same plane
		//
		
        private static double[] b = new double[3];

        /// <summary>
        /// Static scratch vectors shared by every Conic and reused on each projectToPlane call.
        /// </summary>
        private static double[] c = new double[3];

        private bool inSamePlane(double[] p1, double[] p2, double[] p3, double[] p4)
		{
			// The four 3x3 determinants are the cofactors of the row of ones in the 4x4 matrix
			// described above. Their alternating sum is that 4x4 determinant.
			double detP2P3P4 = p2[0] * p3[1] * p4[2] + p2[1] * p3[2] * p4[0] + p3[0] * p4[1] * p2[2] - p2[2] * p3[1] * p4[0] - p2[0] * p3[2] * p4[1] - p3[0] * p2[1] * p4[2];
			double detP1P3P4 = p1[0] * p3[1] * p4[2] + p1[1] * p3[2] * p4[0] + p3[0] * p4[1] * p1[2] - p1[2] * p3[1] * p4[0] - p1[0] * p3[2] * p4[1] - p3[0] * p1[1] * p4[2];
			double detP1P2P4 = p1[0] * p2[1] * p4[2] + p1[1] * p2[2] * p4[0] + p2[0] * p4[1] * p1[2] - p1[2] * p2[1] * p4[0] - p1[0] * p2[2] * p4[1] - p2[0] * p1[1] * p4[2];
			double detP1P2P3 = p1[0] * p2[1] * p3[2] + p1[1] * p2[2] * p3[0] + p2[0] * p3[1] * p1[2] - p1[2] * p2[1] * p3[0] - p1[0] * p2[2] * p3[1] - p2[0] * p1[1] * p3[2];
			
			// Casting to float and then allowing 0.001 either way absorbs rounding from the twelve
			// products.
			float result = (float) (- detP2P3P4 + detP1P3P4 - detP1P2P4 + detP1P2P3); //exclude rounding error

            if (result > -0.001 && result < 0.001)
				return true;
			return false;
		}
		
		private void  projectToPlane(double[] A, double[] B, double[] C, double[] P)
		{
			int i;
			for (i = 0; i < 3; i++)
			{
				// The points are shifted so A is the origin. P is changed in place, so the
				// caller's array receives the projection.
				b[i] = B[i] - A[i];
				c[i] = C[i] - A[i];
				P[i] = P[i] - A[i];
			}
			
			
			// finding 'move-to-plane-of-C' CCMatrix
			CCMatrix m = CCMatrix.rotateToXZPlane(b, c);
			// m turns b onto the Z axis and c into the XZ plane, so the plane through A, B and C
			// becomes y = 0 after the rotation.
			m.MultToVector(c, c);
			
			if ((System.Math.Abs(c[0]) > 0.0) && (System.Math.Abs(c[0]) < Double.MinValue))
				return ;
			
			//project
			m.MultToVector(P, P);
			// Zeroing Y drops P straight onto that plane. Undoing the rotation and the shift then
			// returns it to world coordinates.
			P[1] = 0;
			m.InvertMat();
			m.MultToVector(P, P);
			for (i = 0; i < 3; i++)
			{
				P[i] += A[i];
			}
        }
		
		private bool inSameHalfPlane(double[] A, double[] B, double[] P1, double[] P2)
		{
			double sum = 0;
			double oneLength = 0;
			double secondLength = 0;
			
			for (var i = 0; i < 3; i++)
			{
				// The cyclic indices build the cross products (B-A)x(P1-A) and (B-A)x(P2-A) one
				// component at a time.
				var one = (B[(i + 1)%3] - A[(i + 1)%3]) * (P1[(i + 2)%3] - A[(i + 2)%3]) - (B[(i + 2)%3] - A[(i + 2)%3]) * (P1[(i + 1)%3] - A[(i + 1)%3]);
				var second = (B[(i + 1)%3] - A[(i + 1)%3]) * (P2[(i + 2)%3] - A[(i + 2)%3]) - (B[(i + 2)%3] - A[(i + 2)%3]) * (P2[(i + 1)%3] - A[(i + 1)%3]);
				sum += one * second;
				oneLength += one * one;
				secondLength += second * second;
			}
			
			oneLength = System.Math.Sqrt(oneLength);
			secondLength = System.Math.Sqrt(secondLength);
			// The ratio is 1 over the cosine of the angle between the two cross products, and it
			// equals 1 only when they point the same way. For example, A origin, B (1,0,0), P1
			// (0,1,0) and P2 (0,2,0) give crosses (0,0,1) and (0,0,2), so 2/2 = 1 and the result
			// is true. P2 (0,-1,0) gives -1/1 = -1, so the result is false.
			float result = (float) ((oneLength * secondLength) / sum);

            return ((System.Single)1) == result;
		}
		
		public override void  resetInternalFwdHandle()
		{
            // The inner conic point depends on both handles and both knots, so the backward-handle
            // variant below computes the same value. Only the knot it is stored against differs.
            CSection.Representation.evaluateConicBezierInner(bwdKnot.getCoords(), bwdHandle, fwdHandle, fwdKnot.getCoords(), bezierInner);
            CSection.Representation.placeInnerBwdForKnot(fwdKnot.number, bezierInner, 2);
		}
		
		public override void  resetInternalBwdHandle()
		{
			CSection.Representation.evaluateConicBezierInner(bwdKnot.getCoords(), bwdHandle, fwdHandle, fwdKnot.getCoords(), bezierInner);
            CSection.Representation.placeInnerFwdForKnot(bwdKnot.number, bezierInner, 2);
		}

		public override void  resetExternalFwdHandle()
		{
			// The forward handle is read back as the inner backward point stored for the forward
			// knot, which mirrors resetInternalFwdHandle.
			double[] newFwdHandle = CSection.Representation.getInnerBwdForKnot(fwdKnot.number, 2);
			for (int i = 0; i < 3; i++)
			{
				fwdHandle[i] = newFwdHandle[i];
			}
		}
		
		public override void  resetExternalBwdHandle()
		{
			double[] newBwdHandle = CSection.Representation.getInnerFwdForKnot(bwdKnot.number, 2);
			for (int i = 0; i < 3; i++)
			{
				bwdHandle[i] = newBwdHandle[i];
			}
		}
		
		public override double[] getFwdHandleCoords()
		{
			// Returns the live array, so later edits to the handle show through to the caller.
			return fwdHandle;
		}
		
		public override double[] getBwdHandleCoords()
		{
			return bwdHandle;
		}
		
		public override Knot InsertKnot(double[] world)
		{
			Knot k = new Knot();
			Conic s = new Conic(k, fwdKnot);
			// The section is split at world. This section now ends at the new knot k, and the new
			// section s runs from k to the old forward knot.
			setFwdKnot(k);
			s.placeInListAfter(this);
			k.placeAfter(bwdKnot);
			CSection.Representation.insertKnot(k.number, 2, evaluateDividingRatio(world));
			// The drawn forward-handle objects move to s, because s now owns the old forward end.
			// This section's fields are set to -1 to mark that it has none.
			s.fwdHandleObj = fwdHandleObj;
			s.fwdHandlePointObj = fwdHandlePointObj;
			fwdHandleObj = - 1;
			fwdHandlePointObj = - 1;
			
			// The Representation computes the new knot and inner points when the knot is inserted,
			// so the coordinates and handles of both sections are read back from it before
			// rebuilding.
			k.resetExternalCoords();
			resetExternalBwdHandle();
			resetExternalFwdHandle();
			s.resetExternalBwdHandle();
			s.resetExternalFwdHandle();
			
			s.Build();
			Build();
			return k;
		}
		
		public override int Degree()
		{
			return 2;
		}
		
		public override bool isHandled()
		{
			return true;
		}
		
		public override double getBwdCurvatureR()
		{
			
			return CSection.Representation.getFwdCurvRForKnot(bwdKnot.number, 2);
		}
		
		public override double getFwdCurvatureR()
		{
			
			return CSection.Representation.getBwdCurvRForKnot(fwdKnot.number, 2);
		}
	}
}
