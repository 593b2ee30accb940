/*
 * Describes a tenon edge for a board: a tongue of thickness m_t and length m_s centred in the
 * board thickness m_boardT. A new instance is a group entry that only names the edge kind and
 * refuses parameters. getEdgeForParameters returns a non-group instance that accepts them through
 * setParameters. From these values getEdge builds the outline in relative coordinates.
 * getDrawingGabarit, createPath and createDimension draw a scaled picture at base point bp and add
 * the S and T dimensions, with optional mirroring.
 */
using System;

namespace fo.Edges
{
	/// <summary>
	/// Class for description Tenon edge
	/// </summary>
	public class EdgeTenon : EdgeBase
	{
		/// <summary>
		/// Fixed identifier of this edge kind; the constructor stores it in EdgeID.
		/// </summary>
		public static readonly Guid EdgeTenonGuid = new Guid("82EF9884-57CE-4BFE-BF6F-DBC9A99577FD");

        /// <summary>
		/// Шип edge толщина
		/// </summary>
		protected internal double m_t;
		/// <summary>
		/// Шип edge длина
		/// </summary>
		protected internal double m_s;
		
		public override string Name
		{
			get
			{
				// Group entries show the shared localized tenon caption; concrete edges show their
				// own m_name.
				if (m_group)
					return CyteRel.Plugins.Furniture.foStrings.ID_TENON;
				else
					return m_name;
			}
		}
		
		public EdgeTenon()
		{
			// Instances start as group entries, so setParameters, getParameters and Copy do
			// nothing useful until m_group is cleared.
			m_group = true;
			m_name = null;
			ParametersCount = 2;
			EdgeID = EdgeTenonGuid;
		}

		public override void init()
		{
		}

		public override bool setParameters(double[] val)
		{
			if (m_group)
				return false;
			// val must pass isValidParamQty against the two parameters set in the constructor; the
			// order is T (thickness) first, then S (length), matching ParametersName.
			if (isValidParamQty(val))
			{
				m_t = val[0];
				m_s = val[1];
				return true;
			}
			return false;
		}
		 
		public override bool Editable 
		{
			get { return true; }
		}
		
		public override bool GroupEdge 
		{
			get { return m_group; }
		}
		
		public override double[] getParameters()
		{
			if (m_group)
				return null;
			double[] ret = new double[2];
			ret[0] = m_t;
			ret[1] = m_s;
			return ret;
		}
		
		public override string[] ParametersName()
		{
			string[] ret = new string[2];
			ret[0] = "T";
			ret[1] = "S";
			return ret;
		}

		public override System.Drawing.Image EdgePicture 
		{
			get{ return EdgeImages.IMG_TENON; }
		}
		
		public override double MinimumBoardThickness
		{
			get
			{
				// The tenon is cut from the board, so the board must be at least as thick as the
				// tenon.
				return m_t;
			}
		}

		public override bool isSuitableForThickness(double val)
		{
			return (val >= MinimumBoardThickness);
		}
		
		public override IEdge Copy()
		{
			if (m_group)
				return null;
			EdgeTenon ret = new EdgeTenon();
			ret.m_boardT = m_boardT;
			// m_group is copied before setParameters because the fresh instance starts as a group
			// entry and would refuse the values; the source is non-group here, since group entries
			// returned null above.
			ret.m_group = m_group;
			ret.m_name = String.IsNullOrEmpty(m_name) ? String.Empty : String.Copy(m_name);
			ret.setParameters(getParameters());
			return ret;
		}
		
		public override IEdge getEdgeForParameters()
		{
			EdgeTenon ret = new EdgeTenon();
			ret.m_group = false;
			return ret;
		}
		
		public override int OldINdex
		{
			get
			{
				return 14;
			}
		}
		
		/// <summary>
		/// draw in relative coords
		/// </summary>
		public override Edge getEdge()
		{
			// A null base result is passed on without adding lines.
			Edge ed = base.getEdge();
			if (ed==null)
				return ed;
			// With boardT 16, t 6 and s 10, the shoulders sit at x = -10 up to y = 5 and from y =
			// 11, and the tenon face runs at x = 0 from y = 5 to 11.
			ed.addLine(new Line(-m_s, 0, -m_s, (m_boardT - m_t)/2));
			ed.addLine(new Line(-m_s, (m_boardT - m_t)/2, 0, (m_boardT - m_t)/2));
			ed.addLine(new Line(0, (m_boardT - m_t)/2, 0, (m_boardT + m_t)/2));
			ed.addLine(new Line(0, (m_boardT + m_t)/2, -m_s, (m_boardT + m_t)/2));
			ed.addLine(new Line(-m_s, (m_boardT + m_t)/2, -m_s, m_boardT));
			return ed;
		}
		
		protected internal override double[] getDrawingGabarit(double scale)
		{
			double[] gab = new double[2];
			// Width covers the larger of tenon length and board thickness plus half a thickness;
			// with s 10, boardT 16 and scale 1 this gives 24 by 16.
			gab[0] = (Math.Max(m_s, m_boardT) + m_boardT*0.5)*scale;
			gab[1] = m_boardT*scale;
			return gab;
		}

		private static bool isAdded(int res)
		{
			return res == 0 || res == 1;
		}

		protected internal override ContBase.ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
		{
			ContBase.ContPath path = new ContBase.ContPath();
			path.ObjType = 1;
			try
			{
				double[] gabarit = getDrawingGabarit(scale);
				double sX = m_s*scale;
				double tY = m_t*scale;
				// dT is the shoulder height on each side of the tenon; (16 - 6) / 2 = 5 in the
				// example above.
				double dT = (gabarit[1] - tY)/2;
				
				///draw this
				double[] topLine = { bp[0] + sX, bp[1], bp[2], bp[0] + gabarit[0], bp[1], bp[2]};
				double[] bottomLine = { bp[0] + sX, bp[1] + gabarit[1], bp[2], bp[0] + gabarit[0], bp[1] + gabarit[1], bp[2]};
				double[] upperLine = { bp[0] + sX, bp[1], bp[2], bp[0] + sX, bp[1] + dT, bp[2]};
				double[] lowerLine = { bp[0] + sX, bp[1] + gabarit[1], bp[2], bp[0] + sX, bp[1] + gabarit[1] - dT, bp[2]};
				// Tenon outline from the upper shoulder out to the tip at bp[0] and back to the
				// lower shoulder; the board body lies between bp[0] + sX and bp[0] + gabarit[0].
				double[] tenonLine = { upperLine[3], upperLine[4], bp[2], bp[0], upperLine[4], bp[2], 
					bp[0], lowerLine[4], bp[2], lowerLine[3], lowerLine[4], bp[2] };

				
				// The pieces are added in drawing order; a result of 0 or 1 counts as added, and
				// any other result drops the whole path.
				if (!isAdded(path.Add(new ContBase.PolyLine(topLine)))
					|| !isAdded(path.Add(new ContBase.PolyLine(upperLine)))
					|| !isAdded(path.Add(new ContBase.PolyLine(tenonLine)))
					|| !isAdded(path.Add(new ContBase.PolyLine(lowerLine)))
					|| !isAdded(path.Add(new ContBase.PolyLine(bottomLine)))
				   )
				{
					return null;
				}
				// The mirrorY flag flips the finished path about the centre of its gabarit box.
				if (mirrorY)
				{
					double[] center = { bp[0] + gabarit[0]/2, bp[1] + gabarit[1]/2, 0};
					path.mirrorX(center);
				}
			}
			catch (Exception)
			{
				// Any exception during construction yields null rather than a partial path.
				path = null;
			}
			return path;
		}

		protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, 
		                                                  dim.DimensionDraw dimD)
		{
			if (dimD == null)
				return null;
				
			mirrorX ^= Rotated;
			
			//params
			dim.DimensionParam dimP = dimD._DimensionParam;
			// Old values are cleared before this edge's dimensions are filled in.
			dimP.cleanDimValues();

			//calculate dim. params(line points etc)
			double[] gabarit = getDrawingGabarit(scale);
			double tY = m_t*scale;
			double sX = m_s*scale;
			double dT = (gabarit[1] - tY)/2;
		
			// S spans horizontally from the tenon tip to the shoulder and is placed dim_h above
			// the top edge.
			double[] line_S_start = { bp[0], bp[1] + dT, bp[2]};
			double[] line_S_end = { bp[0] + sX, bp[1], bp[2]};
			double[] line_S_point = { (line_S_start[0]+line_S_end[0])/2, bp[1] - dimP.dim_h, bp[2]};
			
			// T spans the tenon face at bp[0] and is placed dim_h to the left of the tip.
			double[] line_T_point = { bp[0], bp[1] + dT, bp[2]};
			double[] line_T_end = { bp[0], bp[1] + gabarit[1] - dT, bp[2]};
			double[] line_T_start = { bp[0] - dimP.dim_h, (line_T_point[1]+line_T_end[1])/2, bp[2]};

			/// mirror dim. points relative to sheet
			if (mirrorY)
			{
				// Points are reflected in x about the vertical centre line of the gabarit box, the
				// same centre createPath uses.
				double center = bp[0] + gabarit[0]/2;
				BoardUtil.mirrorAxis(line_S_start, 0, center, false);
				BoardUtil.mirrorAxis(line_S_end, 0, center, false);
				BoardUtil.mirrorAxis(line_S_point, 0, center, false);
				BoardUtil.mirrorAxis(line_T_point, 0, center, false);
				BoardUtil.mirrorAxis(line_T_end, 0, center, false);
				BoardUtil.mirrorAxis(line_T_start, 0, center, false);
			}

			int[] ret = new int[2];


			// Each dimension's text is put in mainDim right before its newDim call, so each pair
			// must stay together; ret holds S first, then T.
			dimP.mainDim = dim.DimensionDraw.getDimText(m_s, dimP.dimPrec);
			ret[0] = dimD.newDim(line_S_start, line_S_end, line_S_point, dim.LineOrientation.HORIZ);

			dimP.mainDim = dim.DimensionDraw.getDimText(m_t, dimP.dimPrec);
			ret[1] = dimD.newDim(line_T_point, line_T_end, line_T_start, dim.LineOrientation.VERT);

			return ret;
		}
		
		public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, dim.DimensionParam dimP)
		{
			EdgeDimOut ret;
			// The four offsets depend only on dim_h and whether the drawing is mirrored.
			if (mirrorY)
				ret = new EdgeDimOut(0, dimP.dim_h, 0, dimP.dim_h);
			else
				ret = new EdgeDimOut(2*dimP.dim_h, 0, 0, dimP.dim_h);
			return ret;
		}
	}
}
