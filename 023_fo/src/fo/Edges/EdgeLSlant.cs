/*
 * Describes a board edge profile that runs straight for most of the thickness and then slants
 * across a width S over the last height T. It turns that profile into outline lines, a scaled
 * drawing path and two drawing dimensions. The slant sits at the top face, or at the bottom when
 * the effective mirror flag is set. That flag is mirrorX XORed with the inherited Rotated flag in
 * createPath and createDimension, and Rotated alone in getEdge. A constructed instance is a group
 * entry that refuses parameters; getEdgeForParameters or Copy gives a working one, which takes S
 * then T.
 */
namespace fo.Edges
{
    using ContBase;
    using dim;
    using drarebex.sys;
    using CyteRel.Plugins.Furniture;
    using System;
    using System.Drawing;

    public class EdgeLSlant : EdgeBase
    {
        public static readonly Guid EdgeLSlantGuid = new Guid("3C1E9B1F-A444-46D7-B4C9-7113458EB563");
        /// <summary>
        /// Horizontal width of the slant, unscaled; parameter index 0.
        /// </summary>
        protected internal double m_s;
        /// <summary>
        /// Height of the slant, unscaled; parameter index 1, and also the minimum board thickness.
        /// </summary>
        protected internal double m_t;

        public EdgeLSlant()
        {
            base.m_group = true;
            // The name starts null; Copy turns a null or empty name into an empty string.
            base.m_name = null;
            base.ParametersCount = 2;
            base.EdgeID = EdgeLSlantGuid;
        }

        /// <summary>
        /// Adds the horizontal S dimension and the vertical T dimension and returns their ids in
        /// that order, or null without dimD.
        /// </summary>
        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null)
            {
                return null;
            }
            // Same flip as createPath, so the dimensions and the path put the slant on the same
            // face.
            mirrorX ^= base.Rotated;
            DimensionParam mDimP = dimD._DimensionParam;
            mDimP.cleanDimValues();
            double[] drawingGabarit = this.getDrawingGabarit(scale);
            double t = this.m_t * scale;
            double s = this.m_s * scale;
            // With the slant at the top, S runs from (0, 0) to (S, height); with it at the bottom,
            // from (0, T) to (S, 0). The label sits dim_h below the base line.
            double[] x = new double[] { bp[0], bp[1] + (mirrorX ? t : 0.0), bp[2] };
            double[] y = new double[] { bp[0] + s, bp[1] + (mirrorX ? 0.0 : drawingGabarit[1]), bp[2] };
            double[] z = new double[] { (x[0] + y[0]) / 2.0, bp[1] - mDimP.dim_h, bp[2] };
            // T runs from where the straight part ends to the slant's far corner, labelled dim_h
            // left of the edge.
            double[] x2 = new double[] { bp[0], bp[1] + (mirrorX ? t : (drawingGabarit[1] - t)), bp[2] };
            double[] y2 = new double[] { bp[0] + s, bp[1] + (mirrorX ? 0.0 : drawingGabarit[1]), bp[2] };
            double[] z2 = new double[] { bp[0] - mDimP.dim_h, (x2[1] + y2[1]) / 2.0, bp[2] };
            if (mirrorY)
            {
                double axis = bp[0] + (drawingGabarit[0] / 2.0);
                BoardUtil.mirrorAxis(x, 0, axis, false);
                BoardUtil.mirrorAxis(y, 0, axis, false);
                BoardUtil.mirrorAxis(z, 0, axis, false);
                BoardUtil.mirrorAxis(x2, 0, axis, false);
                BoardUtil.mirrorAxis(y2, 0, axis, false);
                BoardUtil.mirrorAxis(z2, 0, axis, false);
            }
            int[] numArray = new int[2];
            mDimP.mainDim = DimensionDraw.getDimText(this.m_s, mDimP.dimPrec);
            numArray[0] = dimD.newDim(x, y, z, LineOrientation.HORIZ);
            mDimP.mainDim = DimensionDraw.getDimText(this.m_t, mDimP.dimPrec);
            numArray[1] = dimD.newDim(x2, y2, z2, LineOrientation.VERT);
            return numArray;
        }

        protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            int result;
            ContPath paths = new ContPath();
            paths.ObjType = 1;
            try
            {
                mirrorX ^= base.Rotated;
                double[] drawingGabarit = this.getDrawingGabarit(scale);
                double s = this.m_s * scale;
                double t = this.m_t * scale;
                // The bottom and top lines start at x = S on the slant side and at x = 0 on the
                // other, so they meet the slant's ends.
                double[] coords = new double[] { bp[0] + (mirrorX ? s : 0.0), bp[1], bp[2], bp[0] + drawingGabarit[0], bp[1], bp[2] };
                double[] top = new double[] { bp[0] + (mirrorX ? 0.0 : s), bp[1] + drawingGabarit[1], bp[2], bp[0] + drawingGabarit[0], bp[1] + drawingGabarit[1], bp[2] };
                // The straight edge line at x = 0 is shortened by T on the slant side.
                double[] straight = new double[] { bp[0], coords[1] + (mirrorX ? t : 0.0), bp[2], bp[0], top[1] - (mirrorX ? 0.0 : t), bp[2] };
                double[] slant = new double[] { bp[0] + (mirrorX ? s : 0.0), bp[1] + (mirrorX ? 0.0 : (drawingGabarit[1] - t)), bp[2], bp[0] + (mirrorX ? 0.0 : s), bp[1] + (mirrorX ? t : drawingGabarit[1]), bp[2] };
                PolyLine item = new PolyLine(coords);
                if (((result = paths.Add(item)) != 0) && (result != 1))
                {
                    return null;
                }
                // Segments are added bottom to top: slant before straight when the slant is at the
                // bottom, straight before slant otherwise. Example: board 18, S 3, T 6, scale 1,
                // unmirrored gives bottom (0,0)-(27,0), straight (0,0)-(0,12), slant
                // (0,12)-(3,18), top (3,18)-(27,18).
                if (mirrorX)
                {
                    item = new PolyLine(slant);
                    if (((result = paths.Add(item)) != 0) && (result != 1))
                    {
                        return null;
                    }
                    // When T equals the thickness within 0.0001, the straight part has zero length
                    // and is skipped, leaving the slant across the whole edge.
                    if (Math.Abs((double)(this.m_boardT - this.m_t)) > 0.0001)
                    {
                        item = new PolyLine(straight);
                        if (((result = paths.Add(item)) != 0) && (result != 1))
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    if (Math.Abs((double)(this.m_boardT - this.m_t)) > 0.0001)
                    {
                        item = new PolyLine(straight);
                        if (((result = paths.Add(item)) != 0) && (result != 1))
                        {
                            return null;
                        }
                    }
                    item = new PolyLine(slant);
                    if (((result = paths.Add(item)) != 0) && (result != 1))
                    {
                        return null;
                    }
                }
                item = new PolyLine(top);
                if (((result = paths.Add(item)) != 0) && (result != 1))
                {
                    return null;
                }
                if (mirrorY)
                {
                    double[] xyz = new double[] { bp[0] + (drawingGabarit[0] / 2.0), bp[1] + (drawingGabarit[1] / 2.0), 0.0 };
                    paths.mirrorX(xyz);
                }
            }
            catch (Exception exception)
            {
                // The exception goes to traceErrorMessage and null is returned.
                baseDir.traceErrorMessage(exception);
                paths = null;
            }
            return paths;
        }

        /// <summary>
        /// The width is max(S, thickness) plus half the thickness and the height is the thickness,
        /// both scaled; board 18 with S 3 gives {27, 18}.
        /// </summary>
        protected internal override double[] getDrawingGabarit(double scale)
        {
            return new double[] { ((Math.Max(this.m_s, this.m_boardT) + (this.m_boardT * 0.5)) * scale), this.m_boardT * scale };
        }

        public override IEdge getEdgeForParameters()
        {
            return new EdgeLSlant { m_group = false };
        }

        public override double[] getParameters()
        {
            return (this.m_group ? null : new double[] { this.m_s, this.m_t });
        }

        /// <summary>
        /// When Rotated, the slant is at the bottom: from (-S, 0) to (0, T), then straight to the
        /// thickness. Otherwise the edge runs straight to thickness - T, then slants to (-S,
        /// thickness). Example: board 18, S 3 and T 6, unrotated, give (0,0), (0,12), (-3,18).
        /// </summary>
        public override Edge getEdge()
        {
            Edge edge = base.getEdge();
            if (edge == null)
            {
                return edge;
            }
            if (base.Rotated)
            {
                edge.addLine(new Line(-this.m_s, 0.0, 0.0, this.m_t));
                edge.addLine(new Line(0.0, this.m_t, 0.0, this.m_boardT));
                return edge;
            }
            edge.addLine(new Line(0.0, 0.0, 0.0, this.m_boardT - this.m_t));
            edge.addLine(new Line(0.0, this.m_boardT - this.m_t, -this.m_s, this.m_boardT));
            return edge;
        }

        /// <summary>
        /// Only the first two values depend on mirrorY: 1.5·dim_h and 0 unmirrored, 0 and dim_h
        /// mirrored.
        /// </summary>
        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, DimensionParam dimP)
        {
            double num = dimP.dim_h * 1.5;
            double num2 = 0.0;
            EdgeDimOut out2 = new EdgeDimOut(num, num2, 0.0, dimP.dim_h);
            if (!mirrorY)
            {
                return out2;
            }
            num = 0.0;
            num2 = dimP.dim_h;
            return new EdgeDimOut(num, num2, 0.0, dimP.dim_h);
        }

        public override void init()
        {
        }

        /// <summary>
        /// Group entries give null. Otherwise the thickness, name and parameters are carried into a
        /// non-group instance.
        /// </summary>
        public override IEdge Copy()
        {
            if (base.m_group)
            {
                return null;
            }
            EdgeLSlant slant = new EdgeLSlant {
                m_boardT = this.m_boardT,
                m_group = false,
                m_name = string.IsNullOrEmpty(this.m_name) ? string.Empty : string.Copy(this.m_name)
            };
            slant.setParameters(this.getParameters());
            return slant;
        }

        public override bool isSuitableForThickness(double val)
        {
            return (val >= this.MinimumBoardThickness);
        }

        /// <summary>
        /// Reads S then T, matching getParameters and ParametersName.
        /// </summary>
        public override bool setParameters(double[] val)
        {
            if (base.m_group)
            {
                return false;
            }
            if (this.isValidParamQty(val))
            {
                this.m_s = val[0];
                this.m_t = val[1];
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

        public override Image EdgePicture
        {
            get
            {
                return EdgeImages.IMG_LSLANT;
            }
        }

        public override bool GroupEdge
        {
            get
            {
                return base.m_group;
            }
        }

        /// <summary>
        /// Only the slant height limits the board, so isSuitableForThickness rejects boards thinner
        /// than T.
        /// </summary>
        public override double MinimumBoardThickness
        {
            get
            {
                return this.m_t;
            }
        }

        public override string Name
        {
            get
            {
                return (base.m_group ? foStrings.ID_LSLANT : base.m_name);
            }
        }

        public override int OldINdex
        {
            get
            {
                return 10;
            }
        }

        public override string[] ParametersName()
        {
            return new string[] { "S", "T" };
        }
    }
}
