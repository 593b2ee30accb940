/*
 * Models a plain square edge: no parameters, and a profile that is one straight line across the
 * board thickness. getEdge builds the exported Edge from the thickness, getDrawingGabarit sizes
 * the preview box, and createPath draws that box as three polylines; no dimensions are drawn. The
 * thickness set through setBoardThickness must not be NaN for getEdge to return anything.
 */
using System;
using drarebex.util;
using drarebex.ui;
using System.Drawing;
using CyteRel.Plugins.Furniture;

namespace fo.Edges {
    /// <summary>
    /// class for simple edge
    /// </summary>
    public class EdgeSimple : EdgeBase {
        /// <summary>
        /// Guid of this edge
        /// </summary>
        public static readonly Guid EdgeSimpleGuid = new Guid("5F07E058-1810-4848-ACE4-33BE7EF0C93E");

        /// <summary>
        /// name of the edge
        /// </summary>
        public override string Name {
            get {
                return m_name = foStrings.ID_SIMPLE;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public EdgeSimple() {
            ParametersCount = 0;
            EdgeID = EdgeSimpleGuid;
        }

        /// <summary>
        /// initializes this instance
        /// </summary>
        public override void init() {
        }

        public override bool setParameters(double[] val) {
            // With zero parameters, success depends only on isValidParamQty accepting the given
            // array.
            return isValidParamQty(val);
        }

        /// <summary>
        /// returns true if this instance is editable
        /// </summary>
        public override bool Editable {
            get {
                return false;
            }
        }

        /// <summary>
        /// returns true if this instance is the group
        /// </summary>
        public override bool GroupEdge {
            get {
                return false;
            }
        }

        public override double[] getParameters() {
            return null;
        }

        public override string[] ParametersName() {
            return null;
        }

        public override Image EdgePicture {
            get {
                return EdgeImages.IMG_SIMPLE;
            }
        }

        public override void setBoardThickness(double val) {
            base.setBoardThickness(val);
        }

        public override double MinimumBoardThickness {
            get {
                return 0;
            }
        }

        public override bool isSuitableForThickness(double val) {
            return val >= MinimumBoardThickness;
        }

        public override IEdge Copy() {
            EdgeSimple es = new EdgeSimple();
            // Only the thickness is carried over; the new instance gets its GUID from its own
            // constructor.
            es.m_boardT = m_boardT;
            return es;
        }

        public override IEdge getEdgeForParameters() {
            return null;
        }

        public override int OldINdex {
            get {
                return 1;
            }
        }

        public override Edge getEdge() {
            // A NaN thickness means none has been set, so no edge can be built.
            if (Double.IsNaN(m_boardT)) {
                return null;
            }

            Edge e = new Edge();
            e.EdgeTypeID = EdgeID;
            // getParameters returns null, so the Edge gets a null parameter array.
            e.setEdgeParam(getParameters());
            e.name = this.Name;
            if(e.name == null){
                e.name = string.Empty;
            }
            e.rotate = Rotated;

            // The profile is a vertical line from (0,0) to (0,m_boardT), e.g. (0,0)-(0,18) for an
            // 18 board.
            e.addLine(new Line(0,0,0,m_boardT));
            return e;
        }

        protected internal override double[] getDrawingGabarit(double scale) {
            double[] gab = new double[2];

            // Width is 1.5 times the height: thickness 16 at scale 2 gives 48 by 32.
            gab[0] = m_boardT * 1.5 * scale;
            gab[1] = m_boardT * scale;

            return gab;
        }

        protected internal override ContBase.ContPath createPath(double[] bp,
                                                         double scale,
                                                         bool mirrorX,
                                                         bool mirrorY) {
            ContBase.ContPath path = new ContBase.ContPath();
            path.ObjType = 1;

            try {
                double[] gabarit = getDrawingGabarit(scale);
                // p0 and p1 are the bottom and top sides of the box, each stored as start x,y,z
                // then end x,y,z, measured from base point bp.
                double[] p0 = { bp[0],bp[1],bp[2],
		            bp[0] + gabarit[0],bp[1],bp[2] };
                double[] p1 = { bp[0],bp[1] + gabarit[1],bp[2],
						bp[0] + gabarit[0],bp[1] + gabarit[1],bp[2] };
                // горизонталка

                ContBase.PolyLine cPl = new ContBase.PolyLine(p0);
                int rc = path.Add(cPl);
                // Only Add results 0 and 1 count as success; any other code returns null instead
                // of the path.
                if (rc != 0 && rc != 1)
                    return null;

                // зигзаг
                int index;
                 // Index 0 picks the start x of p0 and index 3 its end x, so mirroring in Y moves
                 // the vertical side from the left end of the box to the right end.
                 if (mirrorY) index = 3; else index = 0;
		        double[] p4 = { p0[index],p0[1],bp[2],
					    p0[index],p1[1],bp[2] };
                cPl = new ContBase.PolyLine(p4);
                rc = path.Add(cPl);
                if (rc != 0 && rc != 1)
                    return null;

                // обрез
                cPl = new ContBase.PolyLine(p1);
                rc = path.Add(cPl);
                if (rc != 0 && rc != 1)
                    return null;

            } catch (Exception) {
                // Any exception, e.g. a bp shorter than three values, yields null instead of a
                // partial path.
                path = null;
            }

            return path;
        }

        protected internal override int[] createDimension(double[] bp, double scale,
                                                    bool mirrorX, bool mirrorY,
                                                        dim.DimensionDraw dimD) {
            return null;
        }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, dim.DimensionParam dimP) {
            // Returns an EdgeDimOut of four zeros, since this edge draws no dimensions.
            return new EdgeDimOut(0, 0, 0, 0);
        }
    }

}
