/*
 * Describes a board edge profile rounded with a single radius R, plus a small width and height
 * holder used by edge drawings. An EdgeRound starts as a group entry (m_group true) that reports
 * the shared ID_ROUND name and refuses parameters; getEdgeForParameters and Copy produce non-group
 * instances that accept R. getEdge turns R and the board thickness into a line and a quarter arc.
 * getDrawingGabarit, createPath, createDimension and getEdgeDimensionOut produce the scaled
 * picture, the radius dimension and the dimension margins, and each of the last three flips
 * mirrorX when the edge is Rotated.
 */
using System;
using System.Drawing;
using drarebex.util;
using drarebex.sys;
using CyteRel.Plugins.Furniture;
using dim;

namespace fo.Edges
{
	public class EdgeRound : EdgeBase
	{
	    public static readonly Guid EdgeRoundGuid = new Guid("7B350E57-9050-49DA-AD0A-C7DB7B3551EE");
		
		/// <summary>
		/// Radius R, the only parameter; setParameters writes it and getParameters reads it.
		/// </summary>
		protected internal double m_r;

	    public override string Name
	    {
	    	get {
	    		// Group entries show the shared round-edge label; concrete edges show their own
	    		// m_name, which may be null or empty.
	    		if (m_group)
	    			return foStrings.ID_ROUND;
	    		return m_name;
	    	}
	    }

		public EdgeRound()
			: base()
		{
			m_group = true;
			m_name  = null;
			ParametersCount = 1;
			EdgeID = EdgeRoundGuid;
		}
		
		public override void init()
		{
		}

		/// <summary>
		/// Group entries reject parameters. For a concrete edge, val must pass isValidParamQty
		/// (ParametersCount is 1) and val[0] becomes the radius; no range check is made here.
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
			return false;
		}

		public override bool Editable
		{
			get{return true;}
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
			double[] ar = {m_r};
			return ar;
		}
		
		public override string[] ParametersName()
		{
			string[] arr = {"R"};
			
			return arr;
		}
		
		public override Image EdgePicture
		{
			get{return EdgeImages.IMG_ROUND;}
		}
		
		/// <summary>
		/// The board must be at least as thick as R, so R = 12 makes isSuitableForThickness accept
		/// only thicknesses of 12 or more.
		/// </summary>
		public override double MinimumBoardThickness
		{
			get
			{
				return m_r;
			}
		}
		
        public override bool isSuitableForThickness(double val)
        {
        	return val >= MinimumBoardThickness;
        }
		

        /// <summary>
        /// A group entry cannot be copied and gives null. The copy is always a concrete edge
        /// carrying the thickness, the name (null becomes empty) and the radius.
        /// </summary>
        public override IEdge Copy()
        {
            if (m_group)
                return null;
            EdgeRound emm = new EdgeRound();
            emm.m_boardT = m_boardT;
            emm.m_group = false;
            emm.m_name = string.IsNullOrEmpty(m_name) ? string.Empty : string.Copy(m_name);
            emm.setParameters(getParameters());
            return emm;
        }

		/// <summary>
		/// Gives a fresh concrete edge with R at its default, ready for setParameters.
		/// </summary>
		public override IEdge getEdgeForParameters()
		{
		    EdgeRound em = new EdgeRound();
		    em.m_group = false;
		    return em;
		}
		
		public override int OldINdex
		{
			get
			{
				return 6;
			}
		}
		
	    /// <summary>
	    /// Unrotated, a vertical line up to T − R is followed by the arc; rotated, the arc comes
	    /// first and the line runs from R to T. The line is skipped when R equals the thickness T,
	    /// so R = T = 18 gives a lone arc.
	    /// </summary>
	    public override Edge getEdge()
		{
			Edge edge = base.getEdge();
			if (edge == null)
				return edge;
			if (Rotated)
			{
				edge.addArc(new Arc(-m_r, m_r, m_r, true, -Math.PI / 2, 0));
				if (m_r != m_boardT)
					edge.addLine( new Line(0, m_r, 0, m_boardT));
			}
			else
			{
				if (m_r != m_boardT)
					edge.addLine(new Line( 0, 0, 0, m_boardT - m_r));
				edge.addArc(new Arc(-m_r, m_boardT - m_r, m_r, true, 0, Math.PI / 2));
			}
			return edge;
		}
	    
        /// <summary>
        /// Width is the larger of R and T plus half of T, and height is T, both scaled; R = 10, T =
        /// 18 and scale 1 give a 27 by 18 box.
        /// </summary>
        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] gab = new double[2];
            gab[0] = (Math.Max(m_r, m_boardT) + m_boardT * 0.5) * scale;
            gab[1] = m_boardT * scale;
            return gab;
        }
	    
	    protected internal override ContBase.ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            ContBase.ContPath path = new ContBase.ContPath();
            path.ObjType = 1;
            try
            {
                // Rotation flips the side the rounding is drawn on, so it is folded into mirrorX
                // before any coordinates are computed.
                mirrorX ^= Rotated;

                double delta = Math.PI / 36;

                double[] gab = getDrawingGabarit(scale);

                // Only one of val and val2 is non-zero: the scaled radius goes to the bottom when
                // mirrored and to the top otherwise, and the arc for the zero side is skipped
                // below.
                double val = (mirrorX ? m_r : 0) * scale;
                double val2 = (mirrorX ? 0 : m_r) * scale;

                double[] pt = {bp[0] + val, bp[1], bp[2], bp[0] + gab[0], bp[1], bp[2]};
                double[] pt1 = {bp[0] + val2, bp[1] + gab[1], bp[2], bp[0] + gab[0], bp[1] + gab[1], bp[2]};
                double[] pt2 = {bp[0], pt[1] + val, bp[2], bp[0], pt1[1] - val2, bp[2]};
                double[] center = {bp[0] + val, bp[1] + val, bp[2]};
                double[] start = {center[0] + val, center[1], center[2]};
                double[] end = {center[0], center[1] + val, center[2]};

                ContBase.PolyLine pl = new ContBase.PolyLine(pt);
                // Any path.Add result other than 0 or 1 abandons the whole path and returns null.
                int res = path.Add(pl);
                if (res != 0 && res != 1) return null;

                if (Math.Abs(val) > 0.0001)
                {
                    ContBase.Arc arc = new ContBase.Arc(center, start, end, Math.PI, -Math.PI / 2, delta);
                    res = path.Add(arc);
                    if (res != 0 && res != 1) return null;
                }

                // The straight part between the arcs is dropped when R equals T, since the arc
                // then spans the full thickness.
                if (Math.Abs(m_r - m_boardT) > 0.0001)
                {
                    pl = new ContBase.PolyLine(pt2);
                    res = path.Add(pl);
                    if (res != 0 && res != 1) return null;
                }

                if (Math.Abs(val2) > 0.0001)
                {
                    center[0] = bp[0] + val2;
                    center[1] = bp[1] + gab[1] - val2;
                    start[0] = center[0] + val2;
                    start[1] = center[1];
                    end[0] = center[0];
                    end[1] = center[1] + val2;
                    ContBase.Arc arc4 = new ContBase.Arc(center, start, end, Math.PI / 2, Math.PI, delta);
                    res = path.Add(arc4);
                    if (res != 0 && res != 1) return null;
                }

                pl = new ContBase.PolyLine(pt1);
                res = path.Add(pl);
                if (res != 0 && res != 1) return null;

                // With mirrorY, the finished path is reflected through path.mirrorX about the
                // centre of the drawing box.
                if (mirrorY)
                {
                    double[] ax = {bp[0] + gab[0] / 2, bp[1] + gab[1] / 2, 0};
                    path.mirrorX(ax);
                }
            }
            catch (Exception e)
            {
                // Any exception is traced and gives a null path rather than a partial one.
                baseDir.traceErrorMessage(e);
                path = null;
            }

            return path;
        }

		/// <summary>
		/// Places one radius dimension labelled R plus the value. p1 sits on the arc side chosen by
		/// mirrorX, and p2 lies dim_h beyond the box edge. With mirrorY both points are reflected
		/// about the box's vertical centre line. Returns null when there is no dimension drawer,
		/// otherwise the one new object id.
		/// </summary>
		protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
		{
			if (dimD == null)
				return null;
			mirrorX ^= Rotated;
			DimensionParam dimS = dimD._DimensionParam;
			dimS.cleanDimValues();
			double[] gab = getDrawingGabarit(scale);
			double val = m_r * scale;
			double[] p1 = {bp[0] + val, bp[1] + (mirrorX ? val : gab[1] - val), bp[2]}, p2 = {p1[0] + 0.01, bp[1] - (mirrorX ? dimS.dim_h : -gab[1] - dimS.dim_h), bp[2]};
			if (mirrorY)
			{
					double axX = bp[0] + gab[0] / 2;
					BoardUtil.mirrorAxis(p1, BoardUtil.X_COORD, axX, false);
					BoardUtil.mirrorAxis(p2, BoardUtil.X_COORD, axX, false);
			}
			int[] objects = new int [1];
			dimS.mainDim = "R" + DimensionDraw.getDimText(m_r, dimS.dimPrec);
			objects[0] = dimD.new_rad(p1, p2, val, (int) dim.DimensionDraw.Leader_MASK.LeaderXPlus);
			return objects;
		}
		
        /// <summary>
        /// Reserves dimension space on one side only: dim_h in the fourth argument when mirrored,
        /// twice dim_h in the third otherwise.
        /// </summary>
        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale,DimensionParam dimP)
        {
        	mirrorX  ^= Rotated;
        	EdgeDimOut edo;
        	if (mirrorX)
        		edo = new EdgeDimOut(0,0,0,dimP.dim_h);
        	else
        		edo = new EdgeDimOut(0,0,2*dimP.dim_h,0);
        	return edo;
        }
	}
	
	/// <summary>
	/// Immutable width and height pair, the type IEdge.getDrawingContourSize returns.
	/// </summary>
	public class EdgeContourSize{
		private double _width;
		private double _height;
		
		public EdgeContourSize(double width, double height){
			_width  = width;
			_height = height;
		}
		
		public virtual double Width
		{
			get{return _width;}
		}
		
		public virtual double Height
		{
			get{return _height;}
		}
	}
}
