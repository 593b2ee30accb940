/*
 * Describes a straight bevelled edge cut at angle A, in degrees, between the bottom face and the
 * edge face. getDepth turns A and the board thickness into the horizontal run of the bevel, and
 * getEdge, getDrawingGabarit, createPath and createDimension all build on that run. As with the
 * other parametric edges, a new instance is a group entry and only a concrete one from
 * getEdgeForParameters or Copy accepts the angle; verifyEdge limits it to 0.01 through 90 degrees.
 */
#region

using CyteRel.Plugins.Furniture;
using dim;
using System;

#endregion

namespace fo.Edges
{
    public class EdgeAngle : EdgeBase
    {
        public static readonly Guid EdgeAngleGuid = new Guid("12BB0BAE-D6EE-4FFA-AE89-6692497D7C8D");

        #region Properties

#pragma warning disable 1591
        /// <summary>
        /// Bevel angle A in degrees, the only parameter.
        /// </summary>
        protected internal double m_angle;
#pragma warning restore 1591

        public override string Name
        {
            get
            {
                return m_group ? foStrings.IDS_ANGLE : m_name;
            }
        }
        #endregion

        public EdgeAngle()
        {
            // Group entry until getEdgeForParameters or Copy produces a concrete instance.
            m_group = true;
            m_name = null;
            ParametersCount = 1;
            EdgeID = EdgeAngleGuid;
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
                m_angle = val[0];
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
            return m_group ? null : new[] { m_angle };
        }
        public override string[] ParametersName()
        {
            return new[] { "A" };
        }
        public override System.Drawing.Image EdgePicture
        {
            get
            {
                return EdgeImages.IMG_ANGLE;
            }
        }
        public override double MinimumBoardThickness
        {
            get
            {
                return 0;
            }
        }
        public override bool isSuitableForThickness(double val)
        {
            return (val >= MinimumBoardThickness);
        }

        public override IEdge Copy()
        {
            if (m_group) return null;
            var copy = new EdgeAngle();
            copy.m_boardT = this.m_boardT;
            copy.m_group = false;
            // A null or empty name becomes an empty string on the copy.
            copy.m_name = string.IsNullOrEmpty(m_name) ? string.Empty : string.Copy(m_name);
            copy.setParameters(this.getParameters());
            return copy;
        }

        public override IEdge getEdgeForParameters()
        {
            EdgeAngle copy = new EdgeAngle();
            copy.m_group = false;
            return copy;
        }

        public override int OldINdex
        {
            get
            {
                return 4;
            }
        }

        private double getDepth()
        {
            // Run is thickness divided by tan(A): T=18 with A=45 gives 18, A=60 about 10.39. Near
            // 90 degrees it returns 0 directly for a square edge instead of relying on a near-zero
            // tangent.
            var tmp = (Math.PI * m_angle) / 180.0;
            if (Math.Abs(tmp - Math.PI / 2) < 0.001)
                return 0;
            return (m_boardT / Math.Tan(tmp));
        }

        public override Edge getEdge()
        {
            Edge edge = base.getEdge();
            if (edge == null)
                return edge;

            // Unrotated the face runs from (0,0) to (-run,T); rotated it runs from (-run,0) to
            // (0,T), leaning the other way.
            if (Rotated)
                edge.addLine(new Line(-getDepth(), 0, 0, m_boardT));
            else
                edge.addLine(new Line(0, 0, -getDepth(), m_boardT));

            return edge;
        }

        protected internal override double[] getDrawingGabarit(double scale)
        {
            // Width is the larger of run and thickness plus half a thickness; height is the
            // thickness.
            return new[] { (Math.Max(getDepth(), m_boardT) + m_boardT * 0.5) * scale,
                           m_boardT * scale };
        }

        protected internal override ContBase.ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            mirrorX ^= Rotated;
            var contPath = new ContBase.ContPath { ObjType = EdgeContourType.Main };
            double[] gab;
            try
            {
                gab = getDrawingGabarit(scale);
                // Without an x mirror the bevel starts at bp on the bottom and ends run further
                // right on the top; with it the bottom is offset instead.
                var bp1 = new[] { bp[0] + (mirrorX ? getDepth() * scale : 0), bp[1], bp[2],
                                      bp[0] + gab[0], bp[1], bp[2] };

                var bp2 = new[] { bp[0] + (mirrorX ? 0.0 : getDepth() * scale), bp[1] + gab[1], bp[2],
                                      bp[0] + gab[0], bp[1] + gab[1], bp[2] };

                var pl = new ContBase.PolyLine(bp1);
                var err = contPath.Add(pl);
                if (err != 0 && err != 1)
                    return null;

                // The slanted face joins the start of the bottom face to the start of the top
                // face; any Add result other than 0 or 1 returns null.
                var bp3 = new[] { bp1[0], bp1[1], bp[2], bp2[0], bp2[1], bp[2] };

                pl = new ContBase.PolyLine(bp3);
                err = contPath.Add(pl);
                if (err != 0 && err != 1)
                    return null;
                                
                pl = new ContBase.PolyLine(bp2);
                err = contPath.Add(pl);
                if (err != 0 && err != 1)
                    return null;

                if (mirrorY)
                {
                    var mirrorP = new[] { bp[0] + gab[0] * 0.5, bp[1] + gab[1] * 0.5, bp[2] };
                    contPath.mirrorX(mirrorP);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced and produce null.
                drarebex.sys.baseDir.traceErrorMessage(ex);
                contPath = null;
            }
            return contPath;
        }
        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null)
                return null;

            mirrorX ^= Rotated;

            double[] gab = getDrawingGabarit(scale);
            var boardT = gab[1];

            // Half the angle in radians, so p4 lands on the bisector of the dimensioned angle.
            var angle = (m_angle * Math.PI) / 360.0;

            // p1 is the bottom corner, p2 one thickness along the bottom face, p3 the top of the
            // bevel, p4 one thickness out on the bisector; with A=45, T=18 at scale 1, p3 is
            // bp+(18,18) and p4 about bp+(16.63,6.89).
            var p1 = new[] { bp[0], bp[1], bp[2] };
            var p2 = new[] { bp[0] + boardT, bp[1], bp[2] };
            var p3 = new[] { bp[0] + getDepth() * scale, bp[1] + boardT, bp[2] };
            var p4 = new[] { bp[0] + boardT * Math.Cos(angle),
                                                  bp[1] + boardT * Math.Sin(angle),
                                                  bp[2] };

            if (mirrorX)
            {
                // Flips the points about the box's horizontal centre line, matching createPath
                // moving the offset to the bottom.
                var axisY = bp[1] + gab[1] * 0.5;
                BoardUtil.mirrorAxis(p1, 1, axisY, false);
                BoardUtil.mirrorAxis(p2, 1, axisY, false);
                BoardUtil.mirrorAxis(p3, 1, axisY, false);
                BoardUtil.mirrorAxis(p4, 1, axisY, false);
            }

            if (mirrorY)
            {
                var axisX = bp[0] + gab[0] * 0.5;
                BoardUtil.mirrorAxis(p1, 0, axisX, false);
                BoardUtil.mirrorAxis(p2, 0, axisX, false);
                BoardUtil.mirrorAxis(p3, 0, axisX, false);
                BoardUtil.mirrorAxis(p4, 0, axisX, false);
            }

            // One reflection reverses the turning direction between the legs, so p2 and p3 swap to
            // keep their order; two reflections cancel.
            if (mirrorY ^ mirrorX) drarebex.geom.Vectmatr.vectSwap(p2, p3);

            var dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            // Shows the angle itself, unaffected by scale.
            dimP.mainDim = DimensionDraw.getDimText(m_angle, dimP.dimPrec) + '°';
            var ids = new int[1];
            ids[0] = dimD.new_angle(p1, p2, p3, p4, false);
            return ids;
        }
    
        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, DimensionParam dimP)
        {
            // An angle dimension needs no extra room around the drawing.
            EdgeDimOut drawSize = new EdgeDimOut(0, 0, 0, 0);
            return drawSize;
        }

        public override bool verifyEdge(ref string errorStr)
        {
            // The lower bound keeps tan(A) away from zero, where getDepth's run would grow without
            // limit.
            if (m_angle < 0.01)
            {
                errorStr = "A<" + 0.01;
                return false;
            }

            if (m_angle > 90)
            {
                errorStr = "A>90";
                return false;
            }
            return true;
        }
    }
}
