/*
 * Models a fully rounded board edge set by one radius R and turns it into drawable geometry. A new
 * instance is a group entry with no parameters: setParameters refuses it, and getParameters and
 * Copy return null, so concrete edges come from getEdgeForParameters or Copy. getCenterAngle and
 * getDepth derive the arc's span and inset from R and the board thickness. getEdge,
 * getDrawingGabarit, createPath and createDimension all build on those two values, so they agree
 * on where the arc meets the flat faces.
 */
using fo.Edges;
using System;
using ContBase;
using dim;

namespace fo.Edges
{
	public class EdgeCompleteRound : EdgeBase
	{
		static public readonly Guid EdgeCompleteRoundGuid = new Guid("67251457-7E37-427A-8197-CF02C43B81C0");

		/// <summary>
		/// Radius R, which is 0 until setParameters succeeds on a non-group instance.
		/// </summary>
		protected internal double m_r;

		#region Edge Interface
		
        public override string Name
        {
            get
            {
                // Group entries show the shared localized label, and concrete edges show their own
                // name.
                return (m_group ? CyteRel.Plugins.Furniture.foStrings.IDS_COMPLETEROUND : m_name);
            }
        }

		public EdgeCompleteRound() : 
            base()
		{
			m_group = true;					
			m_name = null;		
			ParametersCount=1;
			EdgeID = EdgeCompleteRound.EdgeCompleteRoundGuid;
		}

		public override void init()
		{
		}

		/// <summary>
		/// Stores R only for a non-group instance given the expected value count; otherwise it
		/// returns false and m_r is unchanged.
		/// </summary>
		public override bool setParameters(double[] val)
		{
			if (m_group)
				return false;

			if (isValidParamQty(val))
			{
				m_r = val[0];
				return true;
			}
			else
				return false;
		}

		public override bool Editable
		{
			get
			{
				return true;
			}
		}

		public override bool GroupEdge
		{
			get
			{
				return m_group;
			}
		}

		public override double[] getParameters()
		{
			if (m_group)
				return null;

			double[] val = new double[1];
			val[0] = m_r;

			return val;
		}

		public override String[] ParametersName()
		{
			String[] n = new String[1];
			n[0] = "R";
			return n;
		}

		public override int[] ParametersType()
		{
			return base.ParametersType();
		}

		public override System.Drawing.Image EdgePicture
		{
			get
			{
				return EdgeImages.IMG_COMPLETEROUND;
			}
		}

		public override double MinimumBoardThickness
		{
			get
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Thickness must be strictly below the diameter, e.g. R = 10 accepts 19.9 but not 20.
		/// </summary>
		public override bool isSuitableForThickness(double val)
		{
			return (val >= this.MinimumBoardThickness) && (val < 2.0 * m_r);
		}

		/// <summary>
		/// The copy is made non-group first so that the getParameters/setParameters round trip can
		/// carry R over; a null name becomes empty.
		/// </summary>
		public override IEdge Copy()
		{
            if (m_group)
                return null;

			EdgeCompleteRound ce = new EdgeCompleteRound();

			ce.m_boardT = m_boardT;
			ce.m_group = false;

			if (string.IsNullOrEmpty(m_name))
				ce.m_name = "";
			else
				ce.m_name = String.Copy(m_name);
			
			ce.setParameters(this.getParameters());

			return ce;
		}

		public override IEdge getEdgeForParameters()
		{
			EdgeCompleteRound e = new EdgeCompleteRound();

			e.m_group = false;

			return e;
		}

		public override int OldINdex
		{
			get
			{
				return -1;
			}
		}

		#endregion

		#region Draw 

		/// <summary>
		/// Half the thickness over R is the sine of half the arc angle, e.g. thickness 20 and R 20
		/// give sin 0.5, a half angle of 30° and a full angle of 60°; thicker boards are clamped to
		/// a half circle.
		/// </summary>
		private double getCenterAngle()
		{
			double sin = m_boardT / 2.0 / m_r;

			if (sin > 1.0)
				sin = 1.0;

			return 2.0 * Math.Asin(sin);
		}

		/// <summary>
		/// Inset of the arc's ends from its apex is R(1 - cos(half angle)), e.g. 20(1 - cos 30°) ≈
		/// 2.68; at the clamp it equals R.
		/// </summary>
		private double getDepth()
		{
			return m_r * (1.0 - Math.Cos(getCenterAngle() / 2.0));
		}

		public override Edge getEdge()
		{
			Edge e = base.getEdge();

			if (e == null)
				return e;

			// The centre sits R left of x = 0 at mid-thickness, so the apex touches x = 0 and the
			// two arc halves meet there.
			double[] arcCenter = new double[] { -m_r, m_boardT / 2.0 };
			double angle = getCenterAngle() / 2.0;

			e.addArc(new Arc(arcCenter[0], arcCenter[1], m_r, true, -angle, 0.0));
			e.addArc(new Arc(arcCenter[0], arcCenter[1], m_r, true, 0.0, angle));

			return e;
		}

		protected internal override double[] getDrawingGabarit(double scale)
		{
			double[] result = new double[2];

			// Width is the larger of depth and thickness, plus half a thickness, e.g. thickness 20
			// and depth 2.68 give 30 × scale; height is the thickness.
			result[0] = (Math.Max(getDepth(), m_boardT) + m_boardT * 0.5) * scale; 
			result[1] = m_boardT * scale;

			return result;
		}

		protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
		{
			mirrorX = mirrorX ^ Rotated;
			ContPath cp = new ContPath();

			cp.ObjType = 1;		 

			try
			{
				double angleStep = 5.0 * Math.PI / 180.0;
				// The centre lies R right of bp, so the arc's leftmost point is at bp.x and its
				// ends at π ± half angle land at bp.x + depth on both faces, where the polylines
				// start.
				double[] arcCenter = new double[] {bp[0] + m_r, bp[1] + m_boardT / 2.0, bp[2]};
				double[] arcStart = new double[] {arcCenter[0] + m_r, arcCenter[1], arcCenter[2]};
				double[] arcEnd = new double[] {arcCenter[0], arcCenter[1] + m_r, arcCenter[2]};
				double angle = getCenterAngle() / 2.0;
				double depth = getDepth();
				double[] polyStart = new double[] {bp[0] + depth, bp[1], bp[2], bp[0] + getDrawingGabarit(1.0)[0], bp[1], bp[2]};
				double[] polyEnd = new double[] {bp[0] + depth, bp[1] + getDrawingGabarit(1.0)[1], bp[2], bp[0] + getDrawingGabarit(1.0)[0], bp[1] + getDrawingGabarit(1.0)[1], bp[2]};
							
				PolyLine pl = new PolyLine(polyStart);
				int res = cp.Add(pl);
				
				// Any result other than ADD_OK or ADD_OK_END abandons the contour with null.
				if ((res != ContBase.ContResult.ADD_OK) && (res != ContBase.ContResult.ADD_OK_END))
					return null;

				ContBase.Arc arc = new ContBase.Arc(arcCenter, arcStart, arcEnd, Math.PI - angle, Math.PI + angle, angleStep);

				res = cp.Add(arc);
				if ((res != ContBase.ContResult.ADD_OK) && (res != ContBase.ContResult.ADD_OK_END))
					return null;

				pl = new PolyLine(polyEnd);

				res = cp.Add(pl);
				if ((res != ContBase.ContResult.ADD_OK) && (res != ContBase.ContResult.ADD_OK_END))
					return null;

                // Scaling is applied about the base point, after the geometry is built at unit scale.
                arcCenter = new double[] {bp[0], bp[1], bp[2]};

				cp.scale(arcCenter, scale);

				if (mirrorY)
				{
                    // Mirroring about the centre of the scaled box keeps the flipped profile
                    // inside the same box.
                    double[] asd = new double[] { bp[0] + getDrawingGabarit(1.0)[0] * scale / 2.0, bp[1] + getDrawingGabarit(1.0)[1] * scale / 2.0, 0.0 };
				
					cp.mirrorX(asd);
				}
			}
			catch(Exception)
			{
				// An exception gives the same null as a rejected segment.
				cp = null;
			}

			return cp;
		}

		protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
		{
			if (dimD == null)
				return null;

			DimensionParam dimP = dimD._DimensionParam;

			dimP.cleanDimValues();
			dimP.mainDim = DimensionDraw.getDimText(m_r, dimP.dimPrec);

			double[] size = getDrawingGabarit(scale);
			double[] ptextB = new double[3];

			double[] ptextSt = new double[3];
			double[] ptextEnd = new double[3];

			// The arrow runs at half height between one side of the box and its middle; mirrored
			// drawings use the right side and start the text at the middle.
			if (mirrorY)
			{
				ptextSt[0] = bp[0] + size[0];
				ptextSt[1] = bp[1] + size[1] / 2.0;
				ptextSt[2] = bp[2];

				ptextEnd[0] = ptextSt[0] - size[0] / 2.0;
				ptextEnd[1] = ptextSt[1];
				ptextEnd[2] = ptextSt[2];

				ptextB[0] = ptextEnd[0];
				ptextB[1] = ptextEnd[1];
				ptextB[2] = ptextEnd[2];
			}
			else
			{
				ptextSt[0] = bp[0];
				ptextSt[1] = bp[1] + size[1] / 2.0;
				ptextSt[2] = bp[2];

				ptextEnd[0] = ptextSt[0] + size[0] / 2.0;
				ptextEnd[1] = ptextSt[1];
				ptextEnd[2] = ptextSt[2];

				// Shifting left by the text length makes the text end at the middle.
				ptextB[0] = ptextEnd[0] - dimP.getDimTextLen();
				ptextB[1] = ptextEnd[1];
				ptextB[2] = ptextEnd[2];
			}

			return new int[] {dimD.new_arrow(ptextEnd, ptextSt), dimD.text2grp(ptextB, 0)};
		}

		public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, DimensionParam dimP)
		{
			if (mirrorY)
				return (new EdgeDimOut(0.0, 0.0, 0.0, 0.0));
			else
				return (new EdgeDimOut(0.0, 0.0, 0.0, 0.0));
		}

		#endregion
	}
}
