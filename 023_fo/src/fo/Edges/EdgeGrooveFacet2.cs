/*
 * Describes a board edge profile with a chamfer of size S2 at each face and a centred rectangular
 * groove of width T and depth S1 between them. It turns that profile into outline lines, a scaled
 * drawing path and drawing dimensions. A constructed instance is a group entry that refuses
 * parameters; getEdgeForParameters and Copy give working instances, which take T, S1 and S2
 * through setParameters in that order. getEdge, createPath and createDimension derive every
 * position from those three values and the inherited board thickness m_boardT. getDrawingGabarit
 * gives the scaled box that createPath and createDimension build in and mirror about.
 */
namespace fo.Edges
{
    using ContBase;
    using dim;
    using drarebex.sys;
    using CyteRel.Plugins.Furniture;
    using System;
    using System.Drawing;

    public class EdgeGrooveFacet2 : EdgeBase
    {
        /// <summary>
        /// Stored as EdgeID by the constructor, so every instance of this profile reports the same
        /// identifier.
        /// </summary>
        public static readonly Guid EdgeGrooveFacet2Guid = new Guid("F4A19B88-BF84-422E-BED8-F4B98AB8FB8A");
        /// <summary>
        /// Groove depth, unscaled; parameter index 1.
        /// </summary>
        protected internal double m_s1;
        /// <summary>
        /// Chamfer size at each face, unscaled; parameter index 2, counted twice by
        /// MinimumBoardThickness.
        /// </summary>
        protected internal double m_s2;
        /// <summary>
        /// Groove width, unscaled; parameter index 0, centred on the board thickness.
        /// </summary>
        protected internal double m_t;

        /// <summary>
        /// With m_group true, setParameters refuses values, getParameters and Copy return null, and
        /// Name returns the fixed group caption.
        /// </summary>
        public EdgeGrooveFacet2()
        {
            base.m_group = true;
            base.m_name = foStrings.STR_DEF_FAV_NAME;
            base.ParametersCount = 3;
            base.EdgeID = EdgeGrooveFacet2Guid;
        }

        /// <summary>
        /// Adds the S2, S1 and T dimensions to dimD and returns their ids in that order, or null
        /// when dimD is null. Points are scaled drawing coordinates from bp, while the texts show
        /// unscaled values; mainDim is set before each newDim call, which uses it as the label.
        /// </summary>
        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null)
            {
                return null;
            }
            DimensionParam mDimP = dimD._DimensionParam;
            mDimP.cleanDimValues();
            double[] drawingGabarit = this.getDrawingGabarit(scale);
            double t = this.m_t * scale;
            double s1 = this.m_s1 * scale;
            double s2 = this.m_s2 * scale;
            // Height of the plain strip between a face and the groove. Example: board 16, T 4 and
            // scale 1 give gabarit height 16 and margin (16 - 4) / 2 = 6.
            double margin = (drawingGabarit[1] - t) / 2.0;
            // S1 runs from the chamfer end at height S2 to the groove bottom at height margin,
            // labelled dim_h below the base line.
            double[] x = new double[] { bp[0], bp[1] + s2, bp[2] };
            double[] y = new double[] { bp[0] + s1, bp[1] + margin, bp[2] };
            double[] z = new double[] { (x[0] + y[0]) / 2.0, bp[1] - mDimP.dim_h, bp[2] };
            // T spans the groove opening, from margin to height minus margin, labelled dim_h left
            // of the edge.
            double[] x2 = new double[] { bp[0], bp[1] + margin, bp[2] };
            double[] y2 = new double[] { bp[0], bp[1] + (drawingGabarit[1] - margin), bp[2] };
            double[] z2 = new double[] { bp[0] - mDimP.dim_h, (x2[1] + y2[1]) / 2.0, bp[2] };
            // The S2 text is assigned before z3 reads getDimTextLen and before the first newDim
            // call uses it.
            mDimP.mainDim = DimensionDraw.getDimText(this.m_s2, mDimP.dimPrec);
            // S2 spans the lower chamfer from (0, S2) to (S2, 0) relative to bp. Its label sits
            // dim_h above the drawing top and right of the chamfer by the arrow size, one unit and
            // half the text length.
            double[] x3 = new double[] { bp[0], bp[1] + s2, bp[2] };
            double[] y3 = new double[] { bp[0] + s2, bp[1], bp[2] };
            double[] z3 = new double[] { ((((bp[0] + s2) + mDimP.dimArr) + 1.0) + (mDimP.getDimTextLen() / 2.0)), (bp[1] + drawingGabarit[1]) + mDimP.dim_h, bp[2] };
            // Index 0 of every point is mirrored about the vertical line through the middle of the
            // gabarit width, the same centre x that createPath mirrors about.
            if (mirrorY)
            {
                double axis = bp[0] + (drawingGabarit[0] / 2.0);
                BoardUtil.mirrorAxis(x, 0, axis, false);
                BoardUtil.mirrorAxis(y, 0, axis, false);
                BoardUtil.mirrorAxis(z, 0, axis, false);
                BoardUtil.mirrorAxis(x2, 0, axis, false);
                BoardUtil.mirrorAxis(y2, 0, axis, false);
                BoardUtil.mirrorAxis(z2, 0, axis, false);
                BoardUtil.mirrorAxis(x3, 0, axis, false);
                BoardUtil.mirrorAxis(y3, 0, axis, false);
                BoardUtil.mirrorAxis(z3, 0, axis, false);
            }
            int[] numArray = new int[3];
            numArray[0] = dimD.newDim(x3, y3, z3, LineOrientation.HORIZ);
            mDimP.mainDim = DimensionDraw.getDimText(this.m_s1, mDimP.dimPrec);
            numArray[1] = dimD.newDim(x, y, z, LineOrientation.HORIZ);
            mDimP.mainDim = DimensionDraw.getDimText(this.m_t, mDimP.dimPrec);
            numArray[2] = dimD.newDim(x2, y2, z2, LineOrientation.VERT);
            return numArray;
        }

        /// <summary>
        /// Adds polylines in the order bottom line, lower chamfer, lower strip, groove, upper
        /// strip, upper chamfer, top line. An Add result other than 0 or 1, or any exception, makes
        /// the method return null.
        /// </summary>
        protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            int result;
            ContPath paths = new ContPath();
            paths.ObjType = 1;
            try
            {
                double[] drawingGabarit = this.getDrawingGabarit(scale);
                double val = this.m_s1 * scale;
                double s2 = this.m_s2 * scale;
                double d = this.m_t * scale;
                double margin = (drawingGabarit[1] - d) / 2.0;
                double[] coords = new double[] { bp[0] + s2, bp[1], bp[2], bp[0] + drawingGabarit[0], bp[1], bp[2] };
                double[] top = new double[] { bp[0] + s2, bp[1] + drawingGabarit[1], bp[2], bp[0] + drawingGabarit[0], bp[1] + drawingGabarit[1], bp[2] };
                double[] lowerStraight = new double[] { bp[0], bp[1] + s2, bp[2], bp[0], bp[1] + margin, bp[2] };
                double[] upperStraight = new double[] { bp[0], bp[1] + (drawingGabarit[1] - s2), bp[2], bp[0], bp[1] + (drawingGabarit[1] - margin), bp[2] };
                // The groove is one four-point polyline: out from the lower strip's end by S1,
                // across to the upper strip's level, then back to the edge line.
                double[] groove = new double[] { lowerStraight[3], lowerStraight[4], bp[2], lowerStraight[3] + val, lowerStraight[4], bp[2], upperStraight[3] + val, upperStraight[4], bp[2], upperStraight[3], upperStraight[4], bp[2] };
                double[] lowerFacet = new double[] { bp[0] + s2, bp[1], bp[2], bp[0], lowerStraight[1], bp[2] };
                double[] upperFacet = new double[] { bp[0] + s2, bp[1] + drawingGabarit[1], bp[2], bp[0], upperStraight[1], bp[2] };
                PolyLine item = new PolyLine(coords);
                if (((result = paths.Add(item)) != 0) && (result != 1))
                {
                    return null;
                }
                item = new PolyLine(lowerFacet);
                if (((result = paths.Add(item)) != 0) && (result != 1))
                {
                    return null;
                }
                // When 2·S2 + T equals the board thickness within 0.0001, the strips have zero
                // length and are left out. For example, T 4 and S2 6 on a 16 board leave no strip.
                // The test uses unscaled values.
                if (Math.Abs((double)((2.0 * this.m_s2) + this.m_t - this.m_boardT)) > 0.0001)
                {
                    item = new PolyLine(lowerStraight);
                    if (((result = paths.Add(item)) != 0) && (result != 1))
                    {
                        return null;
                    }
                }
                item = new PolyLine(groove);
                if (((result = paths.Add(item)) != 0) && (result != 1))
                {
                    return null;
                }
                if (Math.Abs((double)((2.0 * this.m_s2) + this.m_t - this.m_boardT)) > 0.0001)
                {
                    item = new PolyLine(upperStraight);
                    if (((result = paths.Add(item)) != 0) && (result != 1))
                    {
                        return null;
                    }
                }
                item = new PolyLine(upperFacet);
                if (((result = paths.Add(item)) != 0) && (result != 1))
                {
                    return null;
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
            catch (Exception)
            {
                paths = null;
            }
            return paths;
        }

        /// <summary>
        /// Returns {width, height}, both scaled. The width is the larger of S1 and the thickness,
        /// plus half the thickness. Example: board 16, S1 5 and scale 1 give {24, 16}; S1 20 gives
        /// {28, 16}.
        /// </summary>
        protected internal override double[] getDrawingGabarit(double scale)
        {
            return new double[] { ((Math.Max(this.m_s1, this.m_boardT) + (this.m_boardT * 0.5)) * scale), this.m_boardT * scale };
        }

        public override IEdge getEdgeForParameters()
        {
            return new EdgeGrooveFacet2 { m_group = false };
        }

        public override double[] getParameters()
        {
            return (this.m_group ? null : new double[] { this.m_t, this.m_s1, this.m_s2 });
        }

        /// <summary>
        /// Adds seven lines running up the thickness: chamfer, strip, in by S1, across width T,
        /// back out, strip, chamfer. Example: board 16, T 4, S1 5 and S2 2 give the points (-2,0),
        /// (0,2), (0,6), (-5,6), (-5,10), (0,10), (0,14), (-2,16).
        /// </summary>
        public override Edge getEdge()
        {
            Edge edge = base.getEdge();
            if (edge == null)
            {
                return edge;
            }
            edge.addLine(new Line(-this.m_s2, 0.0, 0.0, this.m_s2));
            edge.addLine(new Line(0.0, this.m_s2, 0.0, (this.m_boardT - this.m_t) / 2.0));
            edge.addLine(new Line(0.0, (this.m_boardT - this.m_t) / 2.0, -this.m_s1, (this.m_boardT - this.m_t) / 2.0));
            edge.addLine(new Line(-this.m_s1, (this.m_boardT - this.m_t) / 2.0, -this.m_s1, (this.m_boardT + this.m_t) / 2.0));
            edge.addLine(new Line(-this.m_s1, (this.m_boardT + this.m_t) / 2.0, 0.0, (this.m_boardT + this.m_t) / 2.0));
            edge.addLine(new Line(0.0, (this.m_boardT + this.m_t) / 2.0, 0.0, this.m_boardT - this.m_s2));
            edge.addLine(new Line(0.0, this.m_boardT - this.m_s2, -this.m_s2, this.m_boardT));
            return edge;
        }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, DimensionParam dimP)
        {
            return (mirrorY ? new EdgeDimOut(0.0, dimP.dim_h, 2.0 * dimP.dim_h, dimP.dim_h) : new EdgeDimOut(2.0 * dimP.dim_h, 0.0, 2.0 * dimP.dim_h, dimP.dim_h));
        }

        public override void init()
        {
        }

        /// <summary>
        /// Group entries give null. The copy receives the thickness, its own copy of the name, and
        /// the parameters through getParameters and setParameters.
        /// </summary>
        public override IEdge Copy()
        {
            if (base.m_group)
            {
                return null;
            }
            EdgeGrooveFacet2 facet = new EdgeGrooveFacet2 {
                m_boardT = this.m_boardT,
                m_group = false
            };
            if (this.m_name != null)
            {
                facet.m_name = string.Copy(this.m_name);
            }
            facet.setParameters(this.getParameters());
            return facet;
        }

        /// <summary>
        /// A board fits when it is at least T + 2·S2 thick; for example, T 4 and S2 2 need 8.
        /// </summary>
        public override bool isSuitableForThickness(double val)
        {
            return (val >= this.MinimumBoardThickness);
        }

        /// <summary>
        /// Reads T, S1 and S2 in the order used by getParameters and ParametersName;
        /// isValidParamQty decides whether the array is taken.
        /// </summary>
        public override bool setParameters(double[] val)
        {
            if (base.m_group)
            {
                return false;
            }
            if (this.isValidParamQty(val))
            {
                this.m_t = val[0];
                this.m_s1 = val[1];
                this.m_s2 = val[2];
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
                return EdgeImages.IMG_GROOVEFACET2;
            }
        }

        public override bool GroupEdge
        {
            get
            {
                return base.m_group;
            }
        }

        public override double MinimumBoardThickness
        {
            get
            {
                return (this.m_t + (2.0 * this.m_s2));
            }
        }

        public override string Name
        {
            get
            {
                return (base.m_group ? foStrings.ID_GROOVEFACET2 : base.m_name);
            }
        }

        public override int OldINdex
        {
            get
            {
                return 13;
            }
        }

        /// <summary>
        /// Labels in the same order as the values from getParameters.
        /// </summary>
        public override string[] ParametersName()
        {
            return new string[] { "T", "S1", "S2" };
        }
    }
}
