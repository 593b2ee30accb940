/*
 * Places a board horizontally, either between two boards or next to one. canInsertBoard normalizes
 * the first board's axes, and the second board's too when both left and right borders are set,
 * into the frame InsBoardUtil.getTform builds. It then lets getSize derive the span sizes.
 * getInsertTform builds a rotation, asks getShift for an offset in that rotated frame, and maps
 * the result back through the inverse of m_tf. canInsertBoard must run before getInsertTform,
 * getShift or getMoveLen, because they read m_tf and the normalized arrays it fills.
 */
using System;
using CyteRel.bCAD4;
using CyteRel.UILibrary;
using CyteRel.Plugins.Furniture;

namespace InsBoard
{
	public class HorizBoard : TypedBoard
	{
		
		
		protected internal HorizBoard (double[] axesF, double[] axesS, Tform bcTF) : base (axesF, axesS, bcTF)
		{
			m_changeSides = true;
		}

		
		public override double getSizeA ()
		{
		
			// The top and bottom deltas are added only when both top and bottom borders are set;
			// otherwise the stored size alone is returned.
			return m_sizeA + (((bool) (m_topBorder && m_botBorder))?m_topBorderDelta + m_botBorderDelta:0.0);
		
		}

		
		public override double getSizeB ()
		{
		
			// This follows the same rule as getSizeA for the left and right deltas; on the near
			// path m_sizeB is NaN, so the result is NaN too.
			return m_sizeB + (((bool) (m_leftBorder && m_rightBorder))?m_leftBorderDelta + m_rightBorderDelta:0.0);
		
		}

		
		protected internal override double getMoveLen ()
		{
		
			
			
			// With one side board the length is the first board's own extent: coordinates 0 and 3
			// for insert type 1, coordinates 1 and 7 otherwise.
			if (!m_leftBorder || !m_rightBorder)
			{
				if (m_insertType == 1)
				{
					return (System.Math.Abs((System.Double) m_axesF_Norm[0] - (System.Double) m_axesF_Norm[3]));
				}
				return (System.Math.Abs((System.Double) m_axesF_Norm[1] - (System.Double) m_axesF_Norm[7]));
			}
			double X_0F, X_1F, X_0S, X_1S;
			
			if (m_insertType == 1)
			{
				X_0F = System.Math.Max((System.Double) m_axesF_Norm[0], (System.Double) m_axesF_Norm[3]);
				X_1F = System.Math.Min((System.Double) m_axesF_Norm[0], (System.Double) m_axesF_Norm[3]);
				// The second board's matching triple is chosen by m_axesParallel.
				X_0S = System.Math.Max((System.Double) m_axesS_Norm[0], (System.Double) m_axesS_Norm[m_axesParallel * 3]);
				X_1S = System.Math.Min((System.Double) m_axesS_Norm[0], (System.Double) m_axesS_Norm[m_axesParallel * 3]);
				// Returns the extent covering both boards, e.g. first 0..10 and second 5..20 give
				// max(10,20) - min(0,5) = 20.
				return (System.Math.Max(X_0F, X_0S) - System.Math.Min(X_1F, X_1S));
			}
			int ST;
			

			// ST is the other triple index: 2 when m_axesParallel is 1, otherwise 1.
			ST = ((m_axesParallel == 1)?2:1);
			

			X_0F = System.Math.Max((System.Double) m_axesF_Norm[1], (System.Double) m_axesF_Norm[7]);
			X_1F = System.Math.Min((System.Double) m_axesF_Norm[1], (System.Double) m_axesF_Norm[7]);
			
			X_0S = System.Math.Max((System.Double) m_axesS_Norm[1], (System.Double) m_axesS_Norm[ST * 3 + 1]);
			X_1S = System.Math.Min((System.Double) m_axesS_Norm[1], (System.Double) m_axesS_Norm[ST * 3 + 1]);
			
			return (System.Math.Max(X_0F, X_0S) - System.Math.Min(X_1F, X_1S));
		
		}

		
		protected internal override int canInsertInside ()
		{
			
			// m_tf and both normalized arrays are rebuilt on each call, so the check reflects the
			// current m_axesF and m_axesS.
			m_tf = new Tform();
			InsBoardUtil.getTform(m_tf, m_axesF);

			m_axesF_Norm = new double[12];
			m_axesS_Norm = new double[12];
			InsBoardUtil.tform_Vectors(m_tf, m_axesF_Norm, m_axesF, true);
			InsBoardUtil.tform_Vectors(m_tf, m_axesS_Norm, m_axesS, true);
			

			getSize();

			// When isCross is true, getSize leaves both sizes at -1, so that case also ends here
			// with -3 and BOARD_NOT_CROSS.
			if (m_sizeA <= 0 || m_sizeB <= 0)
			{
				InsBoardMsg.CURRENT_ERROR_MSG = foStrings.BOARD_NOT_CROSS;
				return -3;
			}
		

			return (0);
		
		}

		
		protected internal override int canInsertNear ()
		{
			
			// Only the first board is normalized; getSize's near branch reads m_axesF_Norm alone.
			m_tf = new Tform();
			InsBoardUtil.getTform(m_tf, m_axesF);

			
			m_axesF_Norm = new double[12];
			InsBoardUtil.tform_Vectors(m_tf, m_axesF_Norm, m_axesF, true);
			

			getSize();
			
			// This path does no size check and always returns 0.
			return (0);
		
		}

		
		protected internal override void getSize ()
		{
		
			

			// Starting at -1 makes the early return below count as a failed size in
			// canInsertInside.
			m_sizeA = -1;
			m_sizeB = -1;
			
			if (m_leftBorder && m_rightBorder)
			{
				if (InsBoardUtil.isCross((System.Double) m_axesF_Norm[2], (System.Double) m_axesF_Norm[11], (System.Double) m_axesS_Norm[2], (System.Double) m_axesS_Norm[11]))
				{
					return ;
				}
				
				// B is the negated getCross of the third coordinates of the first and last triples
				// of both boards; A uses x for insert type 2 and y otherwise.
				m_sizeB = - InsBoardUtil.getCross((System.Double) m_axesF_Norm[2], (System.Double) m_axesF_Norm[11], (System.Double) m_axesS_Norm[2], (System.Double) m_axesS_Norm[11]);
				
				if (m_insertType == 2)
				{
					// m_calcSizeA keeps the computed value so the shift methods can add part or
					// all of (m_sizeA - m_calcSizeA); right after getSize that difference is zero.
					m_calcSizeA = m_sizeA = InsBoardUtil.getCross((System.Double) m_axesF_Norm[0], (System.Double) m_axesF_Norm[3], (System.Double) m_axesS_Norm[0], (System.Double) m_axesS_Norm[m_axesParallel * 3]);
				}
				else
				{
					int ST;
					

					ST = ((m_axesParallel == 1)?2:1);
					

					m_calcSizeA = m_sizeA = InsBoardUtil.getCross((System.Double) m_axesF_Norm[1], (System.Double) m_axesF_Norm[7], (System.Double) m_axesS_Norm[1], (System.Double) m_axesS_Norm[ST * 3 + 1]);
				}
			}
			else
			{
				// With no second board to measure B against, B is NaN, and A is the first board's
				// own extent along the axis picked by insert type.
				m_sizeB = System.Double.NaN;
				
				if (m_insertType == 2)
				{
					m_calcSizeA = m_sizeA = System.Math.Abs((System.Double) m_axesF_Norm[3] - (System.Double) m_axesF_Norm[0]);
				}
				else
				{
					m_calcSizeA = m_sizeA = System.Math.Abs((System.Double) m_axesF_Norm[7] - (System.Double) m_axesF_Norm[1]);
				}
			}
		
		}

		
		/// <summary>
		/// This is the same left-and-right test as canInsertBoard, so the shift path matches the
		/// normalization that was done.
		/// </summary>
		protected internal override double[] getShift (Tform tf_rot)
		{

			if (m_leftBorder && m_rightBorder)
			{
				return getShiftInside(tf_rot);
			}
			return getShiftNear(tf_rot);
		
		}

		
		protected internal override double[] getShiftNear (Tform tf_rot)
		{
		
			

			// The method works in the frame rotated by tf_rot, so the offset is expressed before
			// m_tf is applied.
			double[] axesF_Rot = new double[12];
			InsBoardUtil.tform_Vectors(tf_rot, axesF_Rot, m_axesF_Norm, false);

			
			double[] V = new double[3];

			if (m_rightBorder)
			{
				V[1] = - System.Math.Min((System.Double) axesF_Rot[1], (System.Double) axesF_Rot[10]) + m_sizeB;
			}
			else
			{
				V[1] = - System.Math.Max((System.Double) axesF_Rot[1], (System.Double) axesF_Rot[10]);
			}

			if (m_insertType == 1)
			{
				V[0] = - System.Math.Min((System.Double) axesF_Rot[0], (System.Double) axesF_Rot[6]);
				V[2] = - System.Math.Min((System.Double) axesF_Rot[2], (System.Double) axesF_Rot[5]);
				
				// For type 1 the top border takes precedence. With only a bottom border, the
				// bottom delta is subtracted from the size change. With neither, half the change
				// is added, e.g. m_sizeA 600 and m_calcSizeA 560 shift by 20.
				if (m_topBorder)
				{
					V[0] = V[0] + m_topBorderDelta;
				}
				else if (m_botBorder && !m_topBorder)
				{
					V[0] = V[0] + (m_sizeA - m_calcSizeA - m_botBorderDelta);
				}
				else if (!m_botBorder && !m_topBorder)
				{
					V[0] = V[0] + (m_sizeA - m_calcSizeA) / 2;
				}
			}
			else
			{
				V[0] = - System.Math.Min((System.Double) axesF_Rot[0], (System.Double) axesF_Rot[3]);
				V[2] = - System.Math.Min((System.Double) axesF_Rot[2], (System.Double) axesF_Rot[8]);
				
				// This mirrors the type 1 rule, with the bottom border taking precedence.
				if (m_botBorder)
				{
					V[0] = V[0] + m_botBorderDelta;
				}
				else if (!m_botBorder && m_topBorder)
				{
					V[0] = V[0] + (m_sizeA - m_calcSizeA - m_topBorderDelta);
				}
				else if (!m_botBorder && !m_topBorder)
				{
					V[0] = V[0] + (m_sizeA - m_calcSizeA) / 2;
				}
			}

			
			// Reached through getShift, this path runs only when the two side flags are not both
			// set.
			if (m_leftBorder)
			{
				V[1] = V[1] + m_leftBorderDelta;
			}
			else if (m_rightBorder)
			{
				V[1] = V[1] - m_rightBorderDelta;
			}
			
			return (V);
		
		}

		
		protected internal override double[] getShiftInside (Tform tf_rot)
		{
		
			

			int SF, SS;

			// SS is the other of 1 and 2. Type 1 uses SS for the second board's x and SF for its
			// z; type 2 does the reverse.
			SF = m_axesParallel;
			SS = ((m_axesParallel == 1)?2:1);
			
			double[] axesF_Rot = new double[12];
			double[] axesS_Rot = new double[12];
			
			InsBoardUtil.tform_Vectors(tf_rot, axesF_Rot, m_axesF_Norm, false);
			InsBoardUtil.tform_Vectors(tf_rot, axesS_Rot, m_axesS_Norm, false);

			
			double[] V = new double[3];

			// V[1] uses the upper y of whichever board has the smaller y in its first triple.
			if (axesF_Rot[1] > axesS_Rot[1])
			{
				V[1] = - System.Math.Max((System.Double) axesS_Rot[1], (System.Double) axesS_Rot[10]);
			}
			else
			{
				V[1] = - System.Math.Max((System.Double) axesF_Rot[1], (System.Double) axesF_Rot[10]);
			}

			if (m_insertType == 1)
			{
				
				double X_0F, X_0S;
				double X_1F, X_1S;
				X_0F = System.Math.Min((System.Double) axesF_Rot[0], (System.Double) axesF_Rot[6]);
				X_0S = System.Math.Min((System.Double) axesS_Rot[0], (System.Double) axesS_Rot[SS * 3]);
						
				X_1F = System.Math.Max((System.Double) axesF_Rot[0], (System.Double) axesF_Rot[6]);
				X_1S = System.Math.Max((System.Double) axesS_Rot[0], (System.Double) axesS_Rot[SS * 3]);

				// The max of the minima starts the overlap and the min of the maxima ends it; the
				// smaller one goes to zero, e.g. 0..10 and 5..20 give -min(5,10) = -5.
				V[0] = - System.Math.Min(System.Math.Max(X_0F, X_0S), System.Math.Min(X_1F, X_1S));
					
				// This moves the lowest z of the two boards to zero.
				if (System.Math.Min((System.Double) axesF_Rot[2], (System.Double) axesF_Rot[5]) < System.Math.Min((System.Double) axesS_Rot[2], (System.Double) axesS_Rot[SF * 3 + 2]))
				{
					V[2] = - System.Math.Min((System.Double) axesF_Rot[2], (System.Double) axesF_Rot[5]);
				}
				else
				{
					V[2] = - System.Math.Min((System.Double) axesS_Rot[2], (System.Double) axesS_Rot[SF * 3 + 2]);
				}
				
				if (m_topBorder)
				{
					V[0] = V[0] + m_topBorderDelta;
				}
				else if (m_botBorder && !m_topBorder)
				{
					V[0] = V[0] + (m_sizeA - m_calcSizeA - m_botBorderDelta);
				}
				else if (!m_botBorder && !m_topBorder)
				{
					V[0] = V[0] + (m_sizeA - m_calcSizeA) / 2;
				}
			}
			else
			{
				
				double X_0F, X_0S;
				double X_1F, X_1S;

				X_0F = System.Math.Min((System.Double) axesF_Rot[0], (System.Double) axesF_Rot[3]);
				X_0S = System.Math.Min((System.Double) axesS_Rot[0], (System.Double) axesS_Rot[SF * 3]);

				X_1F = System.Math.Max((System.Double) axesF_Rot[0], (System.Double) axesF_Rot[3]);
				X_1S = System.Math.Max((System.Double) axesS_Rot[0], (System.Double) axesS_Rot[SF * 3]);

				V[0] = - System.Math.Min(System.Math.Max(X_0F, X_0S), System.Math.Min(X_1F, X_1S));
					
				if (System.Math.Min((System.Double) axesF_Rot[2], (System.Double) axesF_Rot[8]) < System.Math.Min((System.Double) axesS_Rot[2], (System.Double) axesS_Rot[SS * 3 + 2]))
				{
					V[2] = - System.Math.Min((System.Double) axesF_Rot[2], (System.Double) axesF_Rot[8]);
				}
				else
				{
					V[2] = - System.Math.Min((System.Double) axesS_Rot[2], (System.Double) axesS_Rot[SS * 3 + 2]);
				}

				
				if (m_botBorder)
				{
					V[0] = V[0] + m_botBorderDelta;
				}
				else if (!m_botBorder && m_topBorder)
				{
					V[0] = V[0] + (m_sizeA - m_calcSizeA - m_topBorderDelta);
				}
				else if (!m_botBorder && !m_topBorder)
				{
					V[0] = V[0] + (m_sizeA - m_calcSizeA) / 2;
				}
			}

			
			// Both side borders are set on this path, so only the left delta is applied.
			V[1] = V[1] + m_leftBorderDelta;

			return (V);
		
		}

		
		protected internal override Tform getInsertTform ()
		{
		
			

			Tform TF_Ins = new Tform();
			// The base rotation is -π/2 through the first angle argument; insert type 1 adds +π/2
			// through the second.
			TF_Ins.rotate(new double[]{0, 0, 0}, - System.Math.PI / 2, 0, 0);

			
			Tform TF_RotHor = new Tform();
			if (m_insertType == 1)
			{
				TF_RotHor.rotate(new double[]{0, 0, 0}, 0, System.Math.PI / 2, 0);
				// Each dir product is paired with an inv product of the inverses in reverse order,
				// keeping dir and inv consistent.
				Tform.matrMatrix(TF_Ins.dir, TF_Ins.dir, TF_RotHor.dir);
				Tform.matrMatrix(TF_Ins.inv, TF_RotHor.inv, TF_Ins.inv);
			}
			
			
			
			double[] shift;
			// The shift is taken before m_tf is folded in, matching the frame getShiftNear and
			// getShiftInside measure in.
			shift = getShift(TF_Ins);
			
			if (shift == null)
			{
				throw (new System.ApplicationException("Method not implemented yet"));
			}
			
			
			// Combining with m_tf's inverse maps the normalized frame back to the boards'
			// placement.
			Tform.matrMatrix(TF_Ins.dir, m_tf.inv, TF_Ins.dir);
			Tform.matrMatrix(TF_Ins.inv, TF_Ins.inv, m_tf.dir);
			
			
			// shift() replaces TF_RotHor, so the type-1 rotation, already composed into TF_Ins, is
			// not applied again; the shift alone is applied last.
			TF_RotHor.shift((System.Double) shift[0], (System.Double) shift[1], (System.Double) shift[2]);

			Tform.matrMatrix(TF_Ins.dir, TF_Ins.dir, TF_RotHor.dir);
			Tform.matrMatrix(TF_Ins.inv, TF_RotHor.inv, TF_Ins.inv);
			
			return (TF_Ins);
		
		}

		
		protected internal override int canInsertBoard ()
		{
		
			

			int m_rc;

			// Only the inside check uses the second board, so it runs just when both side borders
			// are set.
			if (m_leftBorder && m_rightBorder)
			{
				m_rc = canInsertInside();
			}
			else
			{
				m_rc = canInsertNear();
			}

			return (m_rc);
		
		}
	}
}
