/*
 * Describes a board edge with a groove T wide, set T1 in from one face and reaching S along X, and
 * renders it three ways. getEdge builds the profile as five lines. createPath draws a scaled
 * section as five polylines inside the box from getDrawingGabarit, and createDimension puts the S,
 * T and T1 dimensions on that view. Rotated moves the groove to the other face. A default instance
 * is a group entry without parameters; Copy and getEdgeForParameters return non-group instances.
 */
using System;
using System.Drawing;

using CyteRel.Plugins.Furniture;
using drarebex.geom;


using dim;
using ContBase;

namespace fo.Edges
{
	//-------------------------------------------------------------------------
	public class EdgeGrooveOffset : EdgeBase
	{
		/// <summary>
		/// T - ширина паза
		/// </summary>
		protected internal double m_t;
		/// <summary>
		/// T1 - расстояние от кромки (торца) до
		/// края паза поближе к торцу
		/// </summary>
		protected internal double m_t1;
		/// <summary>
		/// S - расстояние от паза до торца
		/// </summary>
		protected internal double m_s;

		public static readonly Guid EdgeGrooveOffsetGuid = new Guid("82DB292F-66F7-46F0-9003-28E12CAEAAFE");

		#region Properties

		public override string Name
		{
			get
			{
				if (m_group)
					return foStrings.ID_GROOVEOFFSET;
				else
					return m_name;
			}
		}

		#endregion

		#region Init

		//-------------------------------------------------------------------------
		public EdgeGrooveOffset()
			: base()
		{
			// A new instance is a group entry: Name returns the shared group caption, and
			// setParameters, getParameters and Copy refuse to work while m_group is set.
			m_group = true;
			m_name = null;
			ParametersCount = 3;
			EdgeID = EdgeGrooveOffsetGuid;
		}

		public override void init()
		{
		}

		//-------------------------------------------------------------------------
		public override bool setParameters(double[] val)
		{
			// Group instances keep no values. Otherwise val must pass isValidParamQty and is read
			// as T, T1, S in that order.
			if (m_group)
				return false;
			if (isValidParamQty(val))
			{
				m_t = val[0];
				m_t1 = val[1];
				m_s = val[2];
				return true;
			}
			else
				return false;
		}

		#endregion;

		#region Getting edge properties

		//-------------------------------------------------------------------------
		public override bool Editable
		{
			get { return true; }
		}

		public override bool GroupEdge
		{
			get { return m_group; }
		}

		//-------------------------------------------------------------------------
		public override double[] getParameters()
		{
			if (m_group)
				return null;
			double[] parameters = new double[3];
			parameters[0] = m_t;
			parameters[1] = m_t1;
			parameters[2] = m_s;
			return parameters;
		}
		//-------------------------------------------------------------------------
		public override string[] ParametersName()
		{
			string[] names = new string[3];
			names[0] = "T";
			names[1] = "T1";
			names[2] = "S";
			return names;
		}

		public override Image EdgePicture
		{
			get { return EdgeImages.IMG_GROOVEOFFSET; }
		}

		//-------------------------------------------------------------------------
		public override double MinimumBoardThickness
		{
			// The board must be at least as thick as the groove width plus its offset: T = 4 and
			// T1 = 3 need 7.
			get { return m_t + m_t1; }
		}

		//-------------------------------------------------------------------------
		public override bool isSuitableForThickness(double val)
		{
			return val >= MinimumBoardThickness;
		}

		//-------------------------------------------------------------------------
		public override IEdge Copy()
		{
			if (m_group)
				return null;
			EdgeGrooveOffset edge = new EdgeGrooveOffset();
			edge.m_boardT = m_boardT;
			// m_group has to be cleared before setParameters runs, or the copy would drop its
			// parameters.
			edge.m_group = false;
			edge.m_name = (String.IsNullOrEmpty(m_name) ? String.Empty : String.Copy(m_name));
			edge.setParameters(getParameters());
			return edge;
		}

		//-------------------------------------------------------------------------
		public override IEdge getEdgeForParameters()
		{
			EdgeGrooveOffset edge = new EdgeGrooveOffset();
			edge.m_group = false;
			return edge;
		}

		//-------------------------------------------------------------------------
		public override int OldINdex
		{
			get { return -1; }
		}

		#endregion

		#region Process

		//-------------------------------------------------------------------------
		public override Edge getEdge()
		{
			Edge edge = base.getEdge();
			if (edge == null)
				return edge;

			// This is where the groove starts. With a board of 16, T1 = 3 and T = 4 it is 16 - 3 -
			// 4 = 9, so the groove spans 9 to 13, 3 below the top face. When Rotated it starts at
			// 3, 3 above the bottom.
			double d2 = (Rotated ? m_t1 : m_boardT - m_t1 - m_t);
			// The profile runs up from y 0 to the groove, out to x = -S, up by T, back to x = 0,
			// and on to the board thickness.
			edge.addLine(new Line(0.0d, 0.0d, 0.0d, d2));
			edge.addLine(new Line(0.0d, d2, -m_s, d2));
			edge.addLine(new Line(-m_s, d2, -m_s, d2+m_t));
			edge.addLine(new Line(-m_s, d2+m_t, 0.0d, d2+m_t));
			edge.addLine(new Line(0.0d, d2+m_t, 0.0d, m_boardT));
			return edge;
		}

		protected internal override double[] getDrawingGabarit(double scale)
		{
			double[] gabarit = new double[2];
			// With a board of 16, S = 5 and scale 1 the box is (max(5, 16) + 8) by 16, which is 24
			// by 16.
			gabarit[0] = (Math.Max(m_s, m_boardT) + m_boardT * 0.5d) * scale; // for bigger detail
			gabarit[1] = m_boardT * scale;
			return gabarit;
		}

		protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
		{
			ContPath layout = new ContPath();
			layout.ObjType = 1;

			try
			{
				// Rotation is folded into the mirror flag, so a rotated edge is drawn like an
				// unrotated one mirrored in X.
				mirrorX ^= Rotated;

				double[] gabarit = getDrawingGabarit(scale);
				double s = m_s * scale;
				double t = m_t * scale;
				// This is the height of the groove's lower side above bp. With mirrorX it is T1
				// from the bottom; otherwise it is box height minus T1 minus T, e.g. 16 - 7 = 9 at
				// scale 1.
				double t1 = (mirrorX ? m_t1 * scale : gabarit[1] - (m_t1 + m_t) * scale);

				double[] bottomSec = new double[] { bp[0], bp[1], bp[2], bp[0] + gabarit[0], bp[1], bp[2] };
				double[] topSec = new double[] { bp[0], bp[1] + gabarit[1], bp[2], bp[0] + gabarit[0], bp[1] + gabarit[1], bp[2] };
				double[] leftSec = new double[] { bp[0], bp[1], bp[2], bp[0], bp[1] + t1, bp[2] };
				double[] rightSec = new double[] { bp[0], bp[1] + gabarit[1], bp[2], bp[0], bp[1] + t1 + t, bp[2] };
				// The groove outline starts where leftSec ends, goes s to the right, rises to
				// where rightSec ends, and returns to x = bp[0].
				double[] misc = new double[] { leftSec[3], leftSec[4], bp[2],
											   leftSec[3] + s, leftSec[4], bp[2],
											   rightSec[3] + s, rightSec[4], bp[2],
											   rightSec[3], rightSec[4], bp[2] };

				int res;
				ContItem obj;

				obj = new PolyLine(bottomSec);
				res = layout.Add(obj);
				// Any Add result other than 0 or 1 abandons the whole path and returns null; the
				// same check follows each polyline.
				if (res != 0 && res != 1)
					return null;

				obj = new PolyLine(leftSec);
				res = layout.Add(obj);
				if (res != 0 && res != 1)
					return null;

				obj = new PolyLine(misc);
				res = layout.Add(obj);
				if (res != 0 && res != 1)
					return null;

				obj = new PolyLine(rightSec);
				res = layout.Add(obj);
				if (res != 0 && res != 1)
					return null;

				obj = new PolyLine(topSec);
				res = layout.Add(obj);
				if (res != 0 && res != 1)
					return null;

				// mirrorY flips the finished path about the centre of the drawing box, which is
				// passed to layout.mirrorX.
				if (mirrorY)
				{
					double[] cent = new double[] { bp[0] + (gabarit[0] / 2.0d), bp[1] + (gabarit[1] / 2.0d), bp[2] };
					layout.mirrorX(cent);
				}
			}
			catch (Exception)
			{
				// Any exception also yields null, so callers get either a complete path or none.
				layout = null;
			}
			return layout;
		}

		protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
		{
			if (dimD == null)
				return null;

			mirrorX ^= Rotated;

			DimensionParam dimParam = dimD._DimensionParam;
			dimParam.cleanDimValues();

			double[] gabarit = getDrawingGabarit(scale);
			double t = m_t * scale;
			double s = m_s * scale;
			// The groove position is the same as in createPath, so the dimension points land on
			// the drawn lines.
			double t1 = (mirrorX ? m_t1 * scale : gabarit[1] - (m_t1 + m_t) * scale);

			// Расстояние от торца до паза
			//	1 элемент, точка 1
			double[] dim1p1 = { bp[0], bp[1], bp[2] };
			//	2 элемент, точка 2
			double[] dim1p2 = { bp[0] + s, bp[1] + t1, bp[2] };
			//	3 элемент, точка через которую проходит линия выноски
			double[] dim1p3 = { (dim1p1[0] + dim1p2[0]) / 2.0d, bp[1] - dimParam.dim_h, bp[2] };

			// Ширина паза
			//	1 элемент, точка 1
			double[] dim2p1 = { bp[0], bp[1] + t1 , bp[2] };
			//	2 элемент, точка 2
			double[] dim2p2 = { bp[0], bp[1] + t1 + t, bp[2] };
			//	3 элемент, точка через которую проходит линия выноски
			double[] dim2p3 = { bp[0] - dimParam.dim_h, (dim2p1[1] + dim2p2[1]) / 2.0d, bp[2] };

			// Расстояние от паза до противоположного торца
			//	1 элемент, точка 1
			double[] dim3p1 = { bp[0] + s, bp[1] + (mirrorX ? t1 : t1 + t) , bp[2] };
			//	2 элемент, точка 2
			double[] dim3p2 = { bp[0] + gabarit[0], bp[1] + (mirrorX ? 0.0d : gabarit[1]), bp[2] };
			//	3 элемент, точка через которую проходит линия выноски
			double[] dim3p3 = { bp[0] + gabarit[0] + dimParam.dim_h, (dim3p1[1] + dim3p2[1]) / 2.0d, bp[2] };

			// With mirrorY every defining and leader point is reflected about the vertical line
			// through the box centre, matching the mirrored path.
			if (mirrorY)
			{
				double x = bp[0] + (gabarit[0] / 2.0d);

				// Остальное: направляющие выноски размера
				BoardUtil.mirrorAxis(dim1p1, 0, x, false);
				BoardUtil.mirrorAxis(dim1p2, 0, x, false);
				BoardUtil.mirrorAxis(dim1p3, 0, x, false);

				BoardUtil.mirrorAxis(dim2p1, 0, x, false);
				BoardUtil.mirrorAxis(dim2p2, 0, x, false);
				BoardUtil.mirrorAxis(dim2p3, 0, x, false);

				BoardUtil.mirrorAxis(dim3p1, 0, x, false);
				BoardUtil.mirrorAxis(dim3p2, 0, x, false);
				BoardUtil.mirrorAxis(dim3p3, 0, x, false);
			}

			int[] dimIDs = new int[3];

			// Texts use the unscaled values while positions use scaled ones. mainDim is set right
			// before each newDim, so each dimension gets its own text.
			dimParam.mainDim = DimensionDraw.getDimText(m_s, dimParam.dimPrec);
			dimIDs[0] = dimD.newDim(dim1p1, dim1p2, dim1p3, LineOrientation.HORIZ);

			dimParam.mainDim = DimensionDraw.getDimText(m_t, dimParam.dimPrec);
			dimIDs[1] = dimD.newDim(dim2p1, dim2p2, dim2p3, LineOrientation.VERT);

			dimParam.mainDim = DimensionDraw.getDimText(m_t1, dimParam.dimPrec);
			// For either mirrorX this span equals T1 times scale: with mirrorX it runs from t1
			// down to 0, otherwise from t1 + t up to the box height.
			dimIDs[2] = dimD.newDim(dim3p1, dim3p2, dim3p3, LineOrientation.VERT);

			return dimIDs;
		}

		#endregion

		#region Placement reports

		public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, DimensionParam dimP)
		{
			EdgeDimOut edo;
			// The margins are 2 × dim_h, dim_h, 0 and dim_h for either value of mirrorY.
			if (mirrorY)
				edo = new EdgeDimOut(2.0d * dimP.dim_h, dimP.dim_h, 0.0d, dimP.dim_h);
			else
				edo = new EdgeDimOut(2.0d * dimP.dim_h, dimP.dim_h, 0.0d, dimP.dim_h);
			return edo;
		}

		#endregion
	}
}
