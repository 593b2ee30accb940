/*
 * Models a cubic Bezier section between two knots with two free handles, along with helpers that
 * work on the whole section list through CSection.lstHead and lstTail. Handles are stored locally
 * and pushed to the shared CSection.Representation with degree 3, or read back from it. Any knot
 * move is accepted, and the handle follows the knot. The static helpers can set the end handles
 * close to the end knots, smooth a run of sections, or line up the tangents at the first and last
 * knot.
 */
using System;
namespace CyteRel.Plugins.Standard.CompositeContour
{
	/// <summary> Class representing cubic Bezier section.
	/// 
	/// </summary>
	class Cubic : CSection
	{
		/// <summary>
		/// End handles are placed 1/20 of the way toward the neighbouring knot.
		/// </summary>
		private const int endConditionRate = 20;

		static double[] tmpVecNew = new double[3];

		public static void  LineUpExtremalTVectors()
		{
			double[] startKnot = CSection.lstHead.bwdKnot.getCoords();
			double[] endKnot = CSection.lstTail.fwdKnot.getCoords();
			
			// r1 is the current length of the first section's backward handle. A zero length ends
			// the method before anything changes.
			double r1 = System.Math.Sqrt((CSection.lstHead.bwdHandle[0] - startKnot[0]) * (CSection.lstHead.bwdHandle[0] - startKnot[0]) + (CSection.lstHead.bwdHandle[1] - startKnot[1]) * (CSection.lstHead.bwdHandle[1] - startKnot[1]) + (CSection.lstHead.bwdHandle[2] - startKnot[2]) * (CSection.lstHead.bwdHandle[2] - startKnot[2]));
            if (r1 == 0)
                return;
			// r2 is the length of the last section's forward handle, which the method keeps.
			double r2 = System.Math.Sqrt((CSection.lstTail.fwdHandle[0] - endKnot[0]) * (CSection.lstTail.fwdHandle[0] - endKnot[0]) + (CSection.lstTail.fwdHandle[1] - endKnot[1]) * (CSection.lstTail.fwdHandle[1] - endKnot[1]) + (CSection.lstTail.fwdHandle[2] - endKnot[2]) * (CSection.lstTail.fwdHandle[2] - endKnot[2]));
			int i;
			for (i = 0; i < 3; i++)
			{
				// The common direction runs from the last section's forward handle to the first
				// section's backward handle. The end handle then points back along it, so both
				// tangents lie on one line.
				tmpVecNew[i] = CSection.lstHead.bwdHandle[i] - CSection.lstTail.fwdHandle[i];
			}
			// tmpVecNew / R has length 1, so each handle keeps its old distance from
			// its knot, e.g. r1 = 2 gives 2.
			var R = System.Math.Sqrt(tmpVecNew[0] * tmpVecNew[0] + tmpVecNew[1] * tmpVecNew[1] + tmpVecNew[2] * tmpVecNew[2]);
            if (R == 0)
                return;
            for (int j = 0; j < 3; j++)
			{
                CSection.lstHead.bwdHandle[j] = r1 * tmpVecNew[j] / R + startKnot[j];
                CSection.lstTail.fwdHandle[j] = -r2 * tmpVecNew[j] / R + endKnot[j];
			}
            CSection.lstHead.resetInternalBwdHandle();
            CSection.lstTail.resetInternalFwdHandle();
        }

		private static void  resetHandlesOf(Cubic start, Cubic end)
		{
			double[] startKnot = start.bwdKnot.getCoords();
			double[] endKnot = end.fwdKnot.getCoords();
			double[] startIwd = start.fwdKnot.getCoords();
			double[] endIbwd = end.bwdKnot.getCoords();
			
			for (int i = 0; i < 3; i++)
			{
				// For example, with the start knot at 0 and the next knot at 10 on one axis, the
				// handle goes to 10/20 + 0 = 0.5. The numerator is a double, so the division by
				// the int constant is not an integer division.
				start.bwdHandle[i] = (startIwd[i] - startKnot[i]) / endConditionRate + startKnot[i];
			}
			for (int i = 0; i < 3; i++)
			{
				end.fwdHandle[i] = (endIbwd[i] - endKnot[i]) / endConditionRate + endKnot[i];
			}
			start.resetInternalBwdHandle();
			end.resetInternalFwdHandle();
		}
		
		public static void  reSmoothContour(bool toUseCorelSmoothing, Cubic fromSection)
		{
			// The end handles are set close to their knots first, and then one of the two
			// smoothing methods of the Representation works over the range from fromSection's
			// backward knot to the last section's forward knot.
			resetHandlesOf(fromSection, (Cubic) CSection.lstTail);
			if (toUseCorelSmoothing)
			{
				CSection.Representation.makeCubicAltGContinuity(fromSection.bwdKnot.number, CSection.lstTail.fwdKnot.number);
            }
            else
            {
                CSection.Representation.makeCubicG2(fromSection.bwdKnot.number, CSection.lstTail.fwdKnot.number);
            }
		}
		
		public static CSection GetStartSectionOfLast(int number)
		{
			CSection startSection = CSection.lstTail;
			
			// The loop walks number - 1 steps back from the tail and stops early at the head. For
			// example, number 3 returns tail.prev.prev, and any number of 1 or less returns the
			// tail.
			for (; number > 1 && startSection.prev != null; number--, startSection = startSection.prev)
				;
			return startSection;
		}

		public Cubic(Knot bwdKnot, Knot fwdKnot):base(bwdKnot, fwdKnot)
		{
			fwdHandle = new double[3];
			bwdHandle = new double[3];
			typeID = 0;
		}
		
		public override void  defaultInit()
		{
			base.defaultInit();
			double[] fwdKnotCoordArray = fwdKnot.getCoords();
			double[] bwdKnotCoordArray = bwdKnot.getCoords();
			
			for (int i = 0; i < 3; i++)
			{
				// Both handles start on their knots. The forward segment for the backward knot is
				// then unified in the Representation.
				fwdHandle[i] = fwdKnotCoordArray[i];
				bwdHandle[i] = bwdKnotCoordArray[i];
			}
			CSection.Representation.unifyFwdSegmentForKnot(bwdKnot.number);
		}
		
		public override void  resetInternalData()
		{
			CSection.Representation.unifyFwdSegmentForKnot(bwdKnot.number);
			resetInternalFwdHandle();
			resetInternalBwdHandle();
		}
		
		public override void  resetExternalData()
		{
			resetExternalFwdHandle();
			resetExternalBwdHandle();
		}
		
		public override void  Build()
		{
			effShapeSize = CSection.Representation.evaluateCubicShape(bwdKnot.number, shape);
		}

        public override void resetInternalFwdHandle()
        {
            CSection.Representation.placeInnerBwdForKnot(fwdKnot.number, fwdHandle, 3);
        }

        public override void resetInternalBwdHandle()
        {
            CSection.Representation.placeInnerFwdForKnot(bwdKnot.number, bwdHandle, 3);
        }

        public override void resetExternalFwdHandle()
		{
			double[] newFwdHandle = CSection.Representation.getInnerBwdForKnot(fwdKnot.number, 3);
			for (int i = 0; i < 3; i++)
			{
				fwdHandle[i] = newFwdHandle[i];
			}
		}
		
		public override void  resetExternalBwdHandle()
		{
			double[] newBwdHandle = CSection.Representation.getInnerFwdForKnot(bwdKnot.number, 3);
			for (int i = 0; i < 3; i++)
			{
				bwdHandle[i] = newBwdHandle[i];
			}
		}
		
		public override bool canFwdKnotBeReplaced(double[] coords)
		{
            return true;
		}
		
		public override bool canBwdKnotBeReplaced(double[] coords)
		{
            return true;
		}
		
		public override void bwdKnotRePlaced(double[] coords)
		{
			double[] bwdKnotCoordArray = bwdKnot.getCoords();
			
			for (int i = 0; i < 3; i++)
			{
				// The handle moves by the same amount as its knot, so the tangent is kept. Cubic
				// sections accept any knot move without a plane check.
				bwdHandle[i] = bwdHandle[i] - bwdKnotCoordArray[i] + coords[i];
			}
			resetInternalBwdHandle();
		}
		
		public override void  fwdKnotRePlaced(double[] coords)
		{
			double[] fwdKnotCoordArray = fwdKnot.getCoords();
			
			for (int i = 0; i < 3; i++)
			{
				fwdHandle[i] = fwdHandle[i] - fwdKnotCoordArray[i] + coords[i];
			}
			resetInternalFwdHandle();
		}
		
		public override void  placeFwdHandle(double[] coords)
		{
			if (coords == null)
				return ;
			
			for (int i = 0; i < 3; i++)
			{
				fwdHandle[i] = coords[i];
			}
			// Unlike the conic, a cubic handle is stored as is, with no plane or side test.
			CSection.Representation.placeInnerBwdForKnot(fwdKnot.number, fwdHandle, 3);
		}
		
		public override void  placeBwdHandle(double[] coords)
		{
			if (coords == null)
				return ;
			
			for (int i = 0; i < 3; i++)
			{
				bwdHandle[i] = coords[i];
			}
			CSection.Representation.placeInnerFwdForKnot(bwdKnot.number, bwdHandle, 3);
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
			Cubic s = new Cubic(k, fwdKnot);
			
			// The section is split at world. This section ends at the new knot k, s continues to
			// the old forward knot and takes over the drawn forward-handle objects.
			setFwdKnot(k);
			s.placeInListAfter(this);
			k.placeAfter(bwdKnot);
			CSection.Representation.insertKnot(k.number, 3, evaluateDividingRatio(world));
			s.fwdHandleObj = fwdHandleObj;
			s.fwdHandlePointObj = fwdHandlePointObj;
			fwdHandleObj = - 1;
			fwdHandlePointObj = - 1;
			k.resetExternalCoords();
			// All handles are read back from the Representation after the insertion, so the two
			// halves match the curve it computed.
			resetExternalData();
			s.resetExternalData();
			s.Build();
			Build();
			return k;
		}
		
		public override int Degree()
		{
			return 3;
		}
		
		public override bool isHandled()
		{
			return true;
		}
		
		public override double getBwdCurvatureR()
		{
			
			return CSection.Representation.getFwdCurvRForKnot(bwdKnot.number, 3);
		}
		
		public override double getFwdCurvatureR()
		{
			
			return CSection.Representation.getBwdCurvRForKnot(fwdKnot.number, 3);
		}
	}
}
