/*
 * Describes a board edge profile with one radius parameter R: a straight segment joined to a
 * quarter-circle of radius R across the board thickness. An instance is either a group entry
 * (m_group true), which only supplies a name and picture and refuses parameters, or a concrete
 * edge made by getEdgeForParameters or Copy that holds R. getEdge builds the geometric profile
 * from R and the board thickness m_boardT. createPath, createDimension and getEdgeDimensionOut
 * draw that profile scaled inside the box from getDrawingGabarit, each first folding Rotated into
 * the mirrorX flag.
 */
using System;
using System.Drawing;
using dim;
using ContBase;
using CyteRel.Plugins.Furniture;

namespace fo.Edges
{
    public class EdgeSimpleHollow : EdgeBase
    {
        #region Static Member
        public static readonly Guid EdgeSimpleHollowGuid = new Guid("43D4E2CC-4825-4F91-AF32-348EB822A69B");
        #endregion
        #region Members
        /// <summary>
        /// Radius R. It is set only through setParameters on a non-group instance, and is also read
        /// back as the minimum board thickness.
        /// </summary>
        protected internal double m_r;
        #endregion
        #region Properties        
        /// <summary>
        /// Group entries show the shared display string; concrete edges show m_name, which Copy
        /// sets to an empty string when the source has none.
        /// </summary>
        public override string Name
        {
            get
            {
                if (m_group) return foStrings.ID_SIMPLEHOLLOW;
                return m_name;
            }
        }
        #endregion

        #region Constructors/ Destructor
        public EdgeSimpleHollow()
        {
            m_group = true;
            m_name = null;
            ParametersCount = 1;
            EdgeID = EdgeSimpleHollowGuid;
        }

        #endregion
        #region Functions

        public override void init()
        {
        }
        /// <summary>
        /// Group entries reject parameters. Otherwise isValidParamQty decides whether val fits
        /// ParametersCount (1), and only val[0] is used.
        /// </summary>
        public override bool setParameters(double[] val)
        {
            if (m_group)
            {
                return false;
            }
            if (isValidParamQty(val))
            {
                m_r = val[0];
                return true;
            }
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

        /// <summary>
        /// Group entries return null; for concrete edges this one-element array is how Copy carries
        /// R into the new instance.
        /// </summary>
        public override double[] getParameters()
        {
            if (m_group)
            {
                return null;
            }
            double[] val = new double[1];
            val[0] = m_r;
            return val;
        }

        public override string[] ParametersName()
        {
            string[] names = new string[1];
            names[0] = "R";
            return names;
        }

        public override Image EdgePicture
        {
            get
            {
                return EdgeImages.IMG_SIMPLEHOLLOW;
            }
        }

        public override double MinimumBoardThickness
        {
            get
            {
                return m_r;
            }
        }

        /// <summary>
        /// A thickness equal to R passes: with R = 18 an 18 board fits and a 17 board does not.
        /// </summary>
        public override bool isSuitableForThickness(double val)
        {
            return (val >= MinimumBoardThickness);
        }

        /// <summary>
        /// Group entries can't be copied. The copy carries the board thickness, name and R, and
        /// setParameters succeeds on it because m_group is cleared first.
        /// </summary>
        public override IEdge Copy()
        {
            if (m_group)
            {
                return null;
            }
            EdgeSimpleHollow e = new EdgeSimpleHollow();
            e.m_boardT = m_boardT;
            e.m_group = false;
            e.m_name = String.IsNullOrEmpty(m_name) ? String.Empty : String.Copy(m_name);
            e.setParameters(getParameters());
            return e;
        }

        /// <summary>
        /// Yields a fresh non-group edge with R left at 0, ready to take parameters.
        /// </summary>
        public override IEdge getEdgeForParameters()
        {
            EdgeSimpleHollow e = new EdgeSimpleHollow();
            e.m_group = false;
            return e;
        }
        public override int OldINdex
        {
            get
            {
                return (-1);
            }           
        }
        /// <summary>
        /// Extends the base edge with the profile in board coordinates, where y runs over the
        /// thickness from 0 to m_boardT; a null base edge is returned unchanged.
        /// </summary>
        public override Edge getEdge()
        {
            Edge e = base.getEdge();
            if (e == null)
                return e;

            // Rotated example with R = 5 and T = 18: an arc about the origin from π/2, at (0,5),
            // to π, then a line from (0,5) to (0,18).
            if (Rotated)
            {
                e.addArc(new Arc(0.0, 0.0, m_r, false, Math.PI / 2.0, Math.PI));
                // When R equals the thickness the arc spans all of it and no straight part
                // remains.
                if (m_r < m_boardT)
                    e.addLine(new Line(0.0, m_r, 0.0, m_boardT));
                return e;
            }

            // Unrotated example with R = 5 and T = 18: a line from (0,0) to (0,13), then an arc
            // about (0,18) from angle π to 3π/2, which ends at (0,13).
            if (m_r < m_boardT)
                e.addLine(new Line(0.0, 0.0, 0.0, m_boardT - m_r));

            e.addArc(new Arc(0.0, m_boardT, m_r, false, Math.PI, 3.0 * Math.PI / 2.0));

            return e;
        }
        /// <summary>
        /// Width is the larger of R and the thickness, plus half the thickness; height is the
        /// thickness. R = 5, T = 18 and scale 2 give 54 by 36.
        /// </summary>
        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] result = new double[2];
            result[0] = (Math.Max(m_r, m_boardT) + m_boardT*0.5) * scale;
            result[1] = m_boardT * scale;
            return result;
        }
        /// <summary>
        /// Outlines the profile from base point bp (x, y, z) in scaled units as a bottom line, the
        /// arc, the vertical line and a top line. The arc comes before or after the vertical line
        /// depending on orientation, so the segments follow each other along the outline.
        /// </summary>
        protected internal override ContBase.ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            ContPath p = new ContPath();
            p.ObjType = 1;
            try
            {
                int ret;
                // Rotation flips the profile the same way horizontal mirroring does, so both are
                // merged into one flag.
                mirrorX ^= Rotated;
                // Angle step passed to each arc.
                double angle = 0.087266462599716474;
                double[] gabarit = getDrawingGabarit(scale);
                // dx1 and dx2 shorten the bottom or the top line by the scaled radius on the side
                // where the arc sits. With R = 5, scale 1 and no mirroring, the top line starts at
                // x+5 and the bottom line at x.
                double dx1 = (double)(mirrorX ? m_r : 0.0) * scale;
                double dx2 = (double)(mirrorX ? 0.0 : m_r) * scale;
                double[] tp1 = new double[] { 
                    bp[0] + dx1, bp[1], bp[2], 
                    bp[0] + gabarit[0], bp[1], bp[2]
                 };
                double[] tp2 = new double[] { 
                    bp[0] + dx2, bp[1] + gabarit[1], bp[2], 
                    bp[0] + gabarit[0], bp[1] + gabarit[1], bp[2]
                 };
                // Vertical segment on the left side between the arc and the uncut corner. For T =
                // 18, R = 5 and no mirroring it runs from y+0 to y+13.
                double[] tp3 = new double[] { bp[0], tp1[1] + dx1, bp[2], 
                    bp[0], tp2[1] - dx2, bp[2]
                 };
                // The arc centre is the bottom-left corner when mirrored and the top-left corner
                // otherwise; cp0 and cp1 lie one scaled radius from it along x and y.
                double[] cp = new double[] { bp[0], bp[1] + (mirrorX ? 0.0 : gabarit[1]), bp[2] };
                double[] cp0 = new double[] { cp[0] + m_r * scale, cp[1], cp[2] };
                double[] cp1 = new double[] { cp[0], cp[1] + m_r * scale, cp[2] };
                PolyLine p1 = new PolyLine(tp1);
                ret = p.Add(p1);
                // Add results 0 and 1 are accepted; any other result abandons the whole path with
                // null.
                if (ret != 0 && ret != 1)
                    return null;
                if (mirrorX)
                {
                    ContBase.Arc a1 = new ContBase.Arc(cp, cp0, cp1, 0.0, Math.PI / 2.0, angle);
                    ret = p.Add(a1);
                    if (ret != 0 && ret != 1)
                        return null;
                }
                // When R equals the thickness within a small tolerance the vertical line would
                // have zero length, so it is left out.
                if (Math.Abs(m_r - m_boardT) > 0.000099999999999999995)
                {
                    p1 = new PolyLine(tp3);
                    ret = p.Add(p1);
                    if (ret != 0 && ret != 1)
                        return null;
                }
                if (!mirrorX)
                {
                    ContBase.Arc a1 = new ContBase.Arc(cp, cp0, cp1, -1.5707963267948966, 0.0, angle);
                    ret = p.Add(a1);
                    if (ret != 0 && ret != 1)
                        return null;
                }
                p1 = new PolyLine(tp2);
                ret = p.Add(p1);
                if (ret != 0 && ret != 1)
                    return null;
                // Vertical mirroring reflects the finished path about the centre of the gabarit
                // box.
                if (mirrorY)
                {
                    double[] c0 = new double[] { bp[0] + gabarit[0] / 2.0, bp[1] + gabarit[1] / 2.0, 0.0 };
                    p.mirrorX(c0);
                }
            }
            catch (Exception e)
            {
                // Any exception is traced and reported to the caller as a null path.
                drarebex.sys.baseDir.traceErrorMessage(e);
                p = null;
            }
            return p;
        }
        /// <summary>
        /// Places one radius dimension for R. The centre cp matches the arc centre in createPath,
        /// and tp2 puts the text one dim_h right of the arc and above the box when mirrored, or 1.5
        /// dim_h below it otherwise. Returns null without a DimensionDraw, and otherwise a
        /// one-element array holding the id from new_rad.
        /// </summary>
        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null)
                return null;

            mirrorX ^= Rotated;
            DimensionParam p = dimD._DimensionParam;
            p.cleanDimValues();
            double[] g = this.getDrawingGabarit(scale);
            double dx = m_r * scale;

            double[] cp = new double[] { bp[0], bp[1] + (mirrorX ? 0.0 : g[1]), bp[2] };
            double[] tp2 = new double[] { cp[0] + dx + p.dim_h, bp[1] + (mirrorX ? g[1] + 0.5 * p.dim_h : -1.5 * p.dim_h), bp[2] };
            // Both points are mirrored about the middle of the box width, matching the mirrored
            // path.
            if (mirrorY)
            {
                double yc = bp[0] + g[0]/2.0;
                BoardUtil.mirrorAxis(cp, 0, yc, false);
                BoardUtil.mirrorAxis(tp2, 0, yc, false);
            }
            int[] o = new int[1];
            p.mainDim = "R" + DimensionDraw.getDimText(m_r, p.dimPrec);
            o[0] = dimD.new_rad(cp, tp2, dx, 3);
            return o;            
        }
        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, dim.DimensionParam dimP)
        {
            mirrorX ^= Rotated;
            // Reserves 1.5 dim_h of room on the side where the radius label goes: the third
            // argument when mirrored, the fourth otherwise.
            return mirrorX ? new EdgeDimOut(0.0, 0.0, 1.5 * dimP.dim_h, 0.0) : new EdgeDimOut(0.0, 0.0, 0.0, 1.5 * dimP.dim_h);
        }




        #endregion
    }
}
