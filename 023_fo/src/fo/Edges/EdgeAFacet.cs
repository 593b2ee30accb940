/*
 * Describes a board edge whose two corners are rounded with separate radii R1 and R2, joined by a
 * straight flat when the radii don't add up to the board thickness. A new instance is a group
 * entry that holds no radii and refuses parameters; getEdgeForParameters or Copy gives a concrete
 * instance that setParameters can fill. getEdge builds the profile geometry, while
 * getDrawingGabarit, createPath, createDimension and getEdgeDimensionOut produce a scaled 2D
 * drawing, its radius dimensions and the room they need. Rotated swaps which radius sits on which
 * face.
 */
#region

using System;
using ContBase;
using dim;
using CyteRel.Plugins.Furniture;

#endregion

namespace fo.Edges
{
    public class EdgeAFacet : EdgeBase
    {
        #region Properties

#pragma warning disable 1591
        /// <summary>
        /// R1 and R2 in board units, filled by setParameters and returned by getParameters in that
        /// order.
        /// </summary>
        protected internal double m_r1, m_r2;
#pragma warning restore 1591
        public static readonly Guid EdgeAFacetGuid = new Guid("9E3D340E-E110-490A-928B-6E28050ECA93");

        public override string Name
        {
            get
            {
                // Group entries show the localized group name; concrete instances show their own
                // name, which may be null.
                return m_group ? foStrings.IDS_AFACET : m_name;
            }
        }
        #endregion

        public EdgeAFacet()
        {
            // Instances start as group entries, so setParameters rejects values until m_group is
            // cleared.
            m_group = true;
            m_name = null;
            ParametersCount = 2;
            EdgeID = EdgeAFacetGuid;
        }
        public override void init()
        {
        }
        public override bool setParameters(double[] val)
        {
            if (m_group)
                return false;
            if (isValidParamQty(val))
            {
                m_r1 = val[0];
                m_r2 = val[1];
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
        public override double[] getParameters()
        {
            return m_group ? null : new[] {m_r1, m_r2};
        }
        public override string[] ParametersName()
        {
            return new[] {"R1", "R2"};
        }
        public override System.Drawing.Image EdgePicture
        {
            get
            {
                return EdgeImages.IMG_AFACET;
            }
        }
        public override double MinimumBoardThickness
        {
            get
            {
                // Both rounds must fit across the thickness: R1=3 and R2=5 need at least 8, so an
                // 18 board passes isSuitableForThickness.
                return m_r1 + m_r2;
            }

        }
        public override bool isSuitableForThickness(double val)
        {
            return (val >= MinimumBoardThickness);
        }

        public override IEdge Copy()
        {
            if (m_group) return null;
            EdgeAFacet edgeA = new EdgeAFacet();
            edgeA.m_boardT = this.m_boardT;
            edgeA.m_group = false;
            // A null or empty name becomes an empty string on the copy.
            edgeA.m_name = string.IsNullOrEmpty(m_name) ? string.Empty : string.Copy(m_name);
            // Accepted because m_group was already cleared on the copy.
            edgeA.setParameters(this.getParameters());
            return edgeA;
        }

        public override IEdge getEdgeForParameters()
        {
            // A blank concrete instance with zero radii, ready to take values through
            // setParameters.
            EdgeAFacet copy = new EdgeAFacet();
            copy.m_group = false;
            return copy;
        }

        public override int OldINdex
        {
            get
            {
                return 7;
            }
        }

        public override Edge getEdge()
        {
            Edge edge = base.getEdge();
            if (edge == null)
                return edge;

            var r1 = m_r1;
            var r2 = m_r2;
            // Unrotated, R2 rounds the bottom corner and R1 the top; Rotated swaps them.
            if (Rotated)
            {
                r1 = r2;
                r2 = m_r1;
            }

            // The profile runs bottom to top with the edge face at x=0 and the board toward
            // negative x. With T=18, R1=3, R2=5: arc from (-5,0) to (0,5), flat from (0,5) to
            // (0,15), arc from (0,15) to (-3,18).
            edge.addArc(new Arc(-r2, r2, r2, true, -Math.PI * 0.5, 0));
            // When the radii exactly fill the thickness the arcs meet and the flat would have zero
            // length.
            if (r1 + r2 != m_boardT)
                edge.addLine(new Line(0, r2, 0, m_boardT - r1));
            edge.addArc(new Arc(-r1, m_boardT - r1, r1, true, 0d, Math.PI * 0.5));
            return edge;
        }

        protected internal override double[] getDrawingGabarit(double scale)
        {
            // Width is the largest of R1, R2 and the thickness plus half a thickness; e.g. R1=3,
            // R2=5, T=18 at scale 2 gives 54 by 36.
            return new[] {(Math.Max(Math.Max(m_r1, m_r2), m_boardT) + m_boardT * 0.5)*scale,
                          m_boardT*scale};
        }

        protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            var contPath = new ContPath { ObjType = EdgeContourType.Main };
            try
            {
                // An x mirror and Rotated each swap the radii, so together they cancel.
                mirrorX ^= Rotated;
                var len = 5.0 * Math.PI / 180.0; // round approx.
                var gab = getDrawingGabarit(scale);

                // In the drawing r1 rounds the bottom corner and r2 the top, both already scaled.
                var r1 = (mirrorX ? m_r2 : m_r1) * scale;
                var r2 = (mirrorX ? m_r1 : m_r2) * scale;

                // bp1 is the bottom face from the end of the lower round to the box's right side,
                // bp2 the top face, bp3 the flat at x=bp[0] between the rounds.
                var bp1 = new[] { bp[0] + r1, bp[1], bp[2], bp[0] + gab[0], bp[1], bp[2] };
                var bp2 = new[] { bp[0] + r2, bp[1] + gab[1], bp[2], bp[0] + gab[0], bp[1] + gab[1], bp[2] };
                var bp3 = new[] { bp[0], bp1[1] + r1, bp[2], bp[0], bp2[1] - r2, bp[2] };
                // tmp is the lower round's centre, r1 in from bp[0] and from the bottom; tmp1 and
                // tmp2 lie r1 to its right and above it.
                var tmp = new[] { bp[0] + r1, bp[1] + r1, bp[2] };
                var tmp1 = new[] { tmp[0] + r1, tmp[1], tmp[2] };
                var tmp2 = new[] { tmp[0], tmp[1] + r1, tmp[2] };

                var pl = new PolyLine(bp1);

                // Pieces go in order bottom face, lower round, flat, upper round, top face; any
                // Add result other than 0 or 1 abandons the drawing with null.
                int err = contPath.Add(pl);
                if (err != 0 && err != 1)
                    return null;

                ContBase.Arc arc = new ContBase.Arc(tmp, tmp1, tmp2, Math.PI, -Math.PI * 0.5, len);
                err = contPath.Add(arc);

                if (err != 0 && err != 1)
                    return null;

                // Unscaled comparison with a tolerance; when the rounds meet no flat is drawn.
                if (Math.Abs(m_r1 + m_r2 - m_boardT) > 0.0001)
                {
                    pl = new PolyLine(bp3);

                    err = contPath.Add(pl);

                    if (err != 0 && err != 1)
                        return null;
                }

                // The same arrays are reused for the upper round, centred r2 in from bp[0] and r2
                // below the top.
                tmp[0] = bp[0] + r2; tmp[1] = bp[1] + gab[1] - r2;
                tmp1[0] = tmp[0] + r2; tmp1[1] = tmp[1];
                tmp2[0] = tmp[0]; tmp2[1] = tmp[1] + r2;

                arc = new ContBase.Arc(tmp, tmp1, tmp2, Math.PI * 0.5, Math.PI, len);
                err = contPath.Add(arc);
                if (err != 0 && err != 1)
                    return null;

                pl = new PolyLine(bp2);
                err = contPath.Add(pl);
                if (err != 0 && err != 1)
                    return null;

                if (mirrorY)
                {
                    // The mirror centre is the middle of the drawing box, whose x createDimension
                    // also uses for its points.
                    var mirrorP = new[] { bp[0] + gab[0] * 0.5, bp[1] + gab[1] * 0.5, bp[2] };
                    contPath.mirrorX(mirrorP);
                }
            }
            catch (Exception)
            {
                contPath = null;
            }
            return contPath;
        }

        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null)
                return null;

            int[] ids;

            mirrorX ^= Rotated;

            var dimP = dimD._DimensionParam;
            dimP.cleanDimValues();

            var gab = getDrawingGabarit(scale);

            var r1 = (mirrorX ? m_r2 : m_r1) * scale;
            var r2 = (mirrorX ? m_r1 : m_r2) * scale;

            var p1 = new[] { bp[0] + r1, bp[1] + r1, bp[2] };
            // p1 is the lower round's centre and p2 a point dim_h below the bottom face, nudged
            // 0.01 along x; p3 and p4 do the same for the upper round above the top face.
            var p2 = new[] { p1[0] + 0.01, bp[1] - dimP.dim_h, bp[2] };
            var p3 = new[] { bp[0] + r2, bp[1] + gab[1] - r2, bp[2] };
            var p4 = new[] { p3[0] + 0.01, bp[1] + gab[1] + dimP.dim_h, bp[2] };

            if (mirrorY)
            {
                var axisX = bp[0] + gab[0] * 0.5;
                BoardUtil.mirrorAxis(p1, 0, axisX, false);
                BoardUtil.mirrorAxis(p2, 0, axisX, false);
                BoardUtil.mirrorAxis(p3, 0, axisX, false);
                BoardUtil.mirrorAxis(p4, 0, axisX, false);
            }

            // One radius is shown for a full half-round, where the radii are equal and fill the
            // thickness, e.g. T=18 with R1=R2=9.
            if ((Math.Abs(m_r1 - m_r2) < 0.0001) && (Math.Abs(m_r1 + m_r2 - m_boardT) < 0.0001))
            {
                ids = new int[1];
                // Text uses the unscaled radius, so 9 drawn at scale 2 still reads R9.
                dimP.mainDim = "R" + DimensionDraw.getDimText(r1 / scale, dimP.dimPrec);
                ids[0] = dimD.new_rad(p1, p2, r1, 3);
            }
            else
            {
                ids = new int[2];
                dimP.mainDim = "R" + DimensionDraw.getDimText(r1 / scale, dimP.dimPrec);
                ids[0] = dimD.new_rad(p1, p2, r1, 3);
                dimP.mainDim = "R" + DimensionDraw.getDimText(r2 / scale, dimP.dimPrec);
                ids[1] = dimD.new_rad(p3, p4, r2, 3);
            }
            return ids;
        }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, DimensionParam dimP)
        {
            EdgeDimOut drawSize;
            // Same half-round test as createDimension; two radius dimensions need an extra 2·dim_h
            // in the third slot. Mirror flags and scale don't change the result.
            if (Math.Abs(m_r1 - m_r2) < 0.0001 && Math.Abs(m_r1 + m_r2 - m_boardT) < 0.0001)
            {
                drawSize = new EdgeDimOut(0,
                                          0,
                                          0,
                                          dimP.dim_h);
            }
            else
            {
                drawSize = new EdgeDimOut(0,
                                          0,
                                          2d * dimP.dim_h,
                                          dimP.dim_h);
            }
            return drawSize;
        }
    }
}
