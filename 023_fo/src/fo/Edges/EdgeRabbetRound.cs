/*
 * Models a rabbet edge profile with rounded corners, driven by five sizes (T, S, R1, R2, R3) and
 * the board thickness m_boardT. An instance with m_group set stands for the profile type as a
 * whole: it shows the shared name, refuses parameters and cannot be copied. getEdgeForParameters
 * hands out a non-group instance that can hold values. getEdge turns the sizes into an Edge made
 * of lines and arcs. getDrawingGabarit, createPath, createDimension and getEdgeDimensionOut build
 * a scaled drawing with dimensions at a base point bp, and each folds Rotated into mirrorX.
 */
using System;
using System.Drawing;

using CyteRel;

using CyteRel.Plugins.Furniture;


using dim;

namespace fo.Edges {
    public class EdgeRabbetRound : EdgeBase {


        #region Eges Base Members

        /// <summary>
        /// The constructor stores this fixed id in EdgeID, so every instance of this profile
        /// reports the same id.
        /// </summary>
        public static readonly System.Guid EdgeRabbetRoundGuid = new System.Guid("7E52811D-FEB4-4574-B0C0-818673B9E493");
        /// <summary>
        /// Return name of edge.
        /// </summary>
        override public string Name {
            get {
                // A group instance shows the shared profile name; a configured instance shows its
                // own m_name, which can be null.
                if (m_group) {
                    return foStrings.ID_RABBETROUND;
                } else {
                    return m_name;
                }
            }
        }
        #endregion
        #region Parameters members

        /// <summary>
        /// Sizes in the order setParameters and getParameters use: T (0), S (1), R1 (2), R2 (3), R3
        /// (4). getEdge measures T along the board thickness and S across it.
        /// </summary>
        protected internal double m_t;
        protected internal double m_s;
        protected internal double m_r1;
        protected internal double m_r2;
        protected internal double m_r3;

        #endregion
        #region Constructor Members

        /// <summary>
        /// A new instance starts as the unnamed group entry with five parameters.
        /// </summary>
        public EdgeRabbetRound() {
            m_group = true;
            m_name = null;
            ParametersCount = 5;
            EdgeID = EdgeRabbetRoundGuid;
        }
        #endregion

        #region Parameters Method Members

        /// <summary>
        /// Nothing to prepare; all sizes come from setParameters.
        /// </summary>
        public override void init() {
            return;
        }
        /// <summary>
        /// This method set parameters to EdgeRabbetRound class.
        /// </summary>
        public override bool setParameters(double[] val) {
            // A group instance never takes values. Otherwise the array is stored only when
            // isValidParamQty accepts it, and values map by position to T, S, R1, R2, R3.
            if (m_group) return false;
            else {
                if (isValidParamQty(val)) {
                    m_t = val[0];
                    m_s = val[1];
                    m_r1 = val[2];
                    m_r2 = val[3];
                    m_r3 = val[4];
                    return true;
                } else {
                    return false;
                }
            }
        }
        public override bool Editable {
            get { return true; }
        }
        public override bool GroupEdge {
            get { return m_group; }
        }
        /// <summary>
        /// This method return the parameter double array of EdgeRabbetRound.
        /// </summary>
        public override double[] getParameters() {
            // Returns null for a group instance. Otherwise it returns a new array in the order
            // setParameters reads, so the two round-trip.
            if (m_group) return null;
            double[] val = new double[5];
            val[0] = m_t;
            val[1] = m_s;
            val[2] = m_r1;
            val[3] = m_r2;
            val[4] = m_r3;
            return val;
        }
        /// <summary>
        /// This method return the parameters names array of EdgeRabbetRound. 
        /// </summary>
        public override string[] ParametersName() {
            // The labels match getParameters index for index.
            string[] val = new string[5];
            val[0] = "T";
            val[1] = "S";
            val[2] = "R1";
            val[3] = "R2";
            val[4] = "R3";
            return val;
        }
        public override int[] ParametersType() {
            // Starts from the base types and ORs 4 into R1, R2 and R3, keeping the other bits set
            // by the base.
            int[] res = base.ParametersType();
            res[2] |= 4; // secondary parameter
            res[3] |= 4;
            res[4] |= 4;

            return res;
        }
        /// <summary>
        /// Checks that the radii fit: R1 + R2 must not exceed T, and R2 + R3 must not exceed S.
        /// When both fail, the texts are joined with " , ". The result is prefixed with Name, e.g.
        /// T = 5, R1 = 3, R2 = 3 gives "name: R1 + R2 &gt; T". On success errorStr is cleared and
        /// true is returned.
        /// </summary>
        public override bool verifyEdge(ref string errorStr) {
            bool wasError = false;
            string tmp = string.Empty;
            if (m_r1 + m_r2 > m_t || m_r2 + m_r3 > m_s) {
                if (m_r1 + m_r2 > m_t) {
                    tmp += "R1 + R2 > T";
                    wasError = true;
                }
                if (m_r2 + m_r3 > m_s) {
                    if (wasError) 
                        tmp += " , ";
                    tmp += "R2 + R3 > S";
                }
            }
            if (tmp.Length > 0) {
                tmp = Name + ": " + tmp;
                errorStr = tmp;
                return false;
            }
            errorStr = string.Empty;
            return true;
        }

        #endregion
        #region Ovveride methods

        /// <summary>
        /// Picture of the edge.
        /// </summary>
        public override Image EdgePicture {
            get { return EdgeImages.IMG_RABBETROUND; }
        }
        /// <summary>
        /// Thickness of board that should use with this edge can't be less 
        /// the current value.
        /// </summary>
        public override double MinimumBoardThickness {
            // T + R3 keeps the straight face h = m_boardT - T - R3 in getEdge from going negative.
            // For example, T = 10 and R3 = 2 give 12.
            get { return m_t + m_r3; }
        }
        /// <summary>
        /// This method check that board thickness suitable for this edge
        /// with current parameters or no.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool isSuitableForThickness(double val) {
            return (val >= MinimumBoardThickness);
        }
        /// <summary>
        /// Copy the edge object.
        /// </summary>
        /// <returns></returns>
        public override IEdge Copy() {
            // Group instances return null. m_group is cleared before setParameters, which would
            // otherwise refuse the values. A null name is copied as an empty string.
            if (m_group) return null;
            EdgeRabbetRound retVal = new EdgeRabbetRound();
            retVal.m_boardT = m_boardT;
            retVal.m_group = false;
            retVal.m_name = (m_name == null ? string.Empty : string.Copy(m_name));
            retVal.setParameters(getParameters());
            return retVal;
        }

        /// <summary>
        /// Returns a fresh non-group instance with zero sizes, ready for setParameters.
        /// </summary>
        public override IEdge getEdgeForParameters() {
            EdgeRabbetRound retVal = new EdgeRabbetRound();
            retVal.m_group = false;
            return retVal;
        }

        public override int OldINdex {
            get { return -1; }
        }
        #endregion

        /// <summary>
        /// Appends segments to the base Edge: h = m_boardT - T - R3 is the straight face, k = T -
        /// R1 - R2 the straight rabbet wall and l = S - R3 - R2 the straight rabbet floor. Example:
        /// m_boardT = 18, T = 10, S = 8, R1 = 1, R2 = 2, R3 = 3 give h = 5, k = 7, l = 3. A line is
        /// added only for a positive length and an arc only for a positive radius, so a zero radius
        /// leaves the two lines meeting at a corner. A null base edge is returned unchanged.
        /// </summary>
        public override Edge getEdge()
        {
            Edge edge = base.getEdge();
            if (edge == null)
                return edge;
            double h = m_boardT - m_t - m_r3;
            double k = m_t - m_r1 - m_r2;
            double l = m_s - m_r3 - m_r2;
            // Rotated builds the profile flipped top to bottom. It starts at y = 0 with the R1
            // corner and ends with the face line up to m_boardT.
            if (Rotated)
            {
                if (m_r1 > 0)
                    edge.addArc(new Arc(-m_s - m_r1, m_r1, m_r1, true, -Math.PI / 2, 0));
                if (k > 0)
                    edge.addLine(new Line(-m_s, m_r1, -m_s, m_r1 + k));
                if (m_r2 > 0)
                    edge.addArc(new Arc(-m_s + m_r2, k + m_r1, m_r2, false, Math.PI / 2, Math.PI));
                if (l > 0)
                    edge.addLine(new Line(-m_s + m_r2, m_t, -m_r3, m_t));
                if (m_r3 > 0)
                    edge.addArc(new Arc(-m_r3, m_t + m_r3, m_r3, true, -Math.PI / 2, 0));
                if (h > 0)
                    edge.addLine(new Line(0, m_boardT - h, 0, m_boardT));
            }
            else
            {
                // Unrotated order with the example sizes: face line from y 0 to 5, R3 arc up to y
                // 8, floor line at y 8 from x -3 to -6, then the R2 arc. Next comes the wall line
                // at x -8 from y 10 to 17, and last the R1 arc ending at y 18.
                if (h > 0)
                    edge.addLine(new Line(0, 0, 0, h));
                if (m_r3 > 0)
                    edge.addArc(new Arc(-m_r3, h, m_r3, true, 0, Math.PI / 2));
                if (l > 0)
                    edge.addLine(new Line(-m_r3, h + m_r3, -m_s + m_r2, h + m_r3));
                if (m_r2 > 0)
                    edge.addArc(new Arc(-m_s + m_r2, h + m_r3 + m_r2, m_r2, false, Math.PI, -Math.PI / 2));
                if (k > 0)
                    edge.addLine(new Line(-m_s, m_boardT - m_t + m_r2, -m_s, m_boardT - m_r1));
                if (m_r1 > 0)
                    edge.addArc(new Arc(-m_s - m_r1, m_boardT - m_r1, m_r1, true, 0, Math.PI / 2));
            }
            return edge;
        }

        /// <summary>
        /// The frame width is the larger of S + R1 and the thickness, plus half the thickness. The
        /// height is the thickness. Both are multiplied by scale. Example: m_boardT = 18, S = 8, R1
        /// = 1 give width 27 and height 18 before scaling.
        /// </summary>
        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] vRet = new double[2];
            vRet[0] = (Math.Max(m_s + m_r1, m_boardT) + m_boardT * 0.5) * scale;
            vRet[1] = m_boardT * scale;

            return vRet;
        }

        /// <summary>
        /// Builds the scaled outline at bp = (x, y, z): a bottom line, the profile segments, and a
        /// top line out to the frame width cp[0]. In the drawing, x grows into the board, so the
        /// rabbet wall sits at bp x + S. Any Add result other than 0 or 1 returns null, and an
        /// exception also gives null.
        /// </summary>
        protected internal override ContBase.ContPath
            createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            ContBase.ContPath rb = new ContBase.ContPath();
            rb.ObjType = 1;

            try
            {
                // XOR with Rotated flips the vertical layout for a rotated edge, on top of the
                // caller's mirrorX.
                mirrorX ^= Rotated;

                // π/36 (5 degrees), passed as the last argument of every arc.
                double ak = Math.PI / 36;

                double[] cp = getDrawingGabarit(scale);
                double[] p;
                // p2, p3 and p4 are reused for every arc: the center, then the center moved r
                // along x, then r along y. After the first line, p1 is replaced by a new array for
                // each line.
                double[] p1 = {0, 0, bp[2], 0, 0, bp[2]};
                double[] p2 = {0, 0, bp[2]};
                double[] p3 = { 0, 0, bp[2] };
                double[] p4 = {0, 0, bp[2]};

                double ss = m_s * scale;
                double tt = m_t * scale;
                double r1 = m_r1 * scale;
                double r2 = m_r2 * scale;
                double r3 = m_r3 * scale;
                // The same h, k and l as getEdge, in scaled units.
                double h = (m_boardT - m_t - m_r3) * scale;
                double k = (m_t - m_r1 - m_r2) * scale;
                double l = (m_s - m_r3 - m_r2) * scale;

                //---------------------------------------
                if (mirrorX)
                {
                    // 1 line
                    p1[0] = bp[0] + ss + r1;
                    p1[1] = bp[1];
                    p1[2] = bp[2];
                    p1[3] = bp[0] + cp[0];
                    p1[4] = bp[1];
                    p1[5] = bp[2];
                    p = p1;
                    // In this layout the R1 corner is at the bottom, so the bottom line runs from
                    // S + R1 to the frame width.
                    ContBase.PolyLine pl = new ContBase.PolyLine(p);
                    int iRet = rb.Add(pl);
                    if ((iRet != 0) && (iRet != 1))
                        return null;
                    // arc1
                    if (m_r1 > 0)
                    {
                        p2[0] = bp[0] + ss + r1;
                        p2[1] = bp[1] + r1;
                        p3[0] = p2[0] + r1;
                        p3[1] = p2[1];
                        p4[0] = p2[0];
                        p4[1] = p2[1] + r1;
                        ContBase.Arc ar = new ContBase.Arc(p2, p3, p4,
                            Math.PI, -Math.PI / 2, ak);
                        iRet = rb.Add(ar);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // line 1
                    if (k > 0)
                    {
                        p1 = new double[6];
                        p1[0] = bp[0] + ss;
                        p1[1] = bp[1] + r1;
                        p1[2] = bp[2];
                        p1[3] = bp[0] + ss;
                        p1[4] = bp[1] + r1 + k;
                        p1[5] = bp[2];
                        p = p1;
                        pl = new ContBase.PolyLine(p);
                        iRet = rb.Add(pl);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // arc2
                    if (m_r2 > 0)
                    {
                        p2[0] = bp[0] + ss - r2;
                        if (m_r1 > 0)
                            p2[1] = bp[1] + k + r1;
                        else
                            p2[1] = bp[1] + k + r1;

                        p3[0] = p2[0] + r2;
                        p3[1] = p2[1];
                        p4[0] = p2[0];
                        p4[1] = p2[1] + r2;
                        ContBase.Arc ar = new ContBase.Arc(p2, p3, p4,
                            0, Math.PI / 2, ak);
                        iRet = rb.Add(ar);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // line 2
                    if (l > 0)
                    {
                        p1 = new double[6];
                        p1[0] = bp[0] + r3;
                        p1[1] = bp[1] + tt;
                        p1[2] = bp[2];
                        p1[3] = bp[0] + ss - r2;
                        p1[4] = bp[1] + tt;
                        p1[5] = bp[2];
                        p = p1;
                        pl = new ContBase.PolyLine(p);
                        iRet = rb.Add(pl);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // arc3
                    if (m_r3 > 0)
                    {
                        p2[0] = bp[0] + r3;
                        p2[1] = bp[1] + tt + r3;
                        p3[0] = p2[0] + r3;
                        p3[1] = p2[1];
                        p4[0] = p2[0];
                        p4[1] = p2[1] + r3;
                        ContBase.Arc ar = new ContBase.Arc(p2, p3, p4,
                            Math.PI, -Math.PI / 2, ak);
                        iRet = rb.Add(ar);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // line 3
                    if (h > 0)
                    {
                        p1 = new double[6];
                        p1[0] = bp[0];
                        // The face line ends at cp[1], the scaled board thickness, which is the
                        // frame top.
                        p1[1] = bp[1] + cp[1] - h;
                        p1[2] = bp[2];
                        p1[3] = bp[0];
                        p1[4] = bp[1] + cp[1];
                        p1[5] = bp[2];
                        p = p1;
                        pl = new ContBase.PolyLine(p);
                        iRet = rb.Add(pl);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // line 4
                    p1 = new double[6];
                    // The top line spans the whole frame width here, because the rabbet is at the
                    // bottom.
                    p1[0] = bp[0];
                    p1[1] = bp[1] + cp[1];
                    p1[2] = bp[2];
                    p1[3] = bp[0] + cp[0];
                    p1[4] = bp[1] + cp[1];
                    p1[5] = bp[2];
                    p = p1;
                    pl = new ContBase.PolyLine(p);
                    iRet = rb.Add(pl);
                    if ((iRet != 0) && (iRet != 1))
                        return null;
                }
                else
                {
                    // 1 line
                    p1[0] = bp[0];
                    p1[1] = bp[1];
                    p1[2] = bp[2];
                    p1[3] = bp[0] + cp[0];
                    p1[4] = bp[1];
                    p1[5] = bp[2];
                    p = p1;
                    // Unmirrored layout: the bottom line spans the full width, and the profile
                    // climbs from bp to the R1 corner at the top.
                    ContBase.PolyLine pl = new ContBase.PolyLine(p);
                    int iRet = rb.Add(pl);
                    if ((iRet != 0) && (iRet != 1))
                        return null;
                    // line 1
                    if (h > 0)
                    {
                        p1 = new double[6];
                        p1[0] = bp[0];
                        p1[1] = bp[1];
                        p1[2] = bp[2];
                        p1[3] = bp[0];
                        p1[4] = bp[1] + h;
                        p1[5] = bp[2];
                        p = p1;
                        pl = new ContBase.PolyLine(p);
                        iRet = rb.Add(pl);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // arc1
                    if (m_r3 > 0)
                    {
                        p2[0] = bp[0] + r3;
                        p2[1] = bp[1] + h;
                        p3[0] = p2[0] + r3;
                        p3[1] = p2[1];
                        p4[0] = p2[0];
                        p4[1] = p2[1] + r3;
                        ContBase.Arc ar = new ContBase.Arc(p2, p3, p4,
                            Math.PI / 2, Math.PI, ak);
                        iRet = rb.Add(ar);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // line 2
                    if (l > 0)
                    {
                        p1 = new double[6];
                        p1[0] = bp[0] + r3;
                        p1[1] = bp[1] + h + r3;
                        p1[2] = bp[2];
                        p1[3] = bp[0] + ss - r2;
                        p1[4] = bp[1] + h + r3;
                        p1[5] = bp[2];
                        p = p1;
                        pl = new ContBase.PolyLine(p);
                        iRet = rb.Add(pl);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // arc2
                    if (m_r2 > 0)
                    {
                        p2[0] = bp[0] + ss - r2;
                        p2[1] = bp[1] + h + r3 + r2;
                        p3[0] = p2[0] + r2;
                        p3[1] = p2[1];
                        p4[0] = p2[0];
                        p4[1] = p2[1] + r2;
                        ContBase.Arc ar = new ContBase.Arc(p2, p3, p4,
                            -Math.PI / 2, 0, ak);
                        iRet = rb.Add(ar);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    if (k > 0)
                    {
                        p1 = new double[6];
                        p1[0] = bp[0] + ss;
                        // The rabbet wall at x = S runs from cp[1] - T + R2 up to cp[1] - R1,
                        // between the R2 and R1 arcs.
                        p1[1] = bp[1] + cp[1] - tt + r2;
                        p1[2] = bp[2];
                        p1[3] = bp[0] + ss;
                        p1[4] = bp[1] + cp[1] - r1;
                        p1[5] = bp[2];
                        p = p1;
                        pl = new ContBase.PolyLine(p);
                        iRet = rb.Add(pl);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    if (m_r1 > 0)
                    {
                        p2[0] = bp[0] + ss + r1;
                        p2[1] = bp[1] + cp[1] - r1;
                        p3[0] = p2[0] + r1;
                        p3[1] = p2[1];
                        p4[0] = p2[0];
                        p4[1] = p2[1] + r1;
                        ContBase.Arc ar = new ContBase.Arc(p2, p3, p4,
                            Math.PI / 2, Math.PI, ak);
                        iRet = rb.Add(ar);
                        if ((iRet != 0) && (iRet != 1))
                            return null;
                    }
                    // The top line runs from the R1 corner out to the frame width.
                    p1 = new double[6];
                    p1[0] = bp[0] + ss + r1;
                    p1[1] = bp[1] + cp[1];
                    p1[2] = bp[2];
                    p1[3] = bp[0] + cp[0];
                    p1[4] = bp[1] + cp[1];
                    p1[5] = bp[2];
                    p = p1;
                    pl = new ContBase.PolyLine(p);
                    iRet = rb.Add(pl);
                    if ((iRet != 0) && (iRet != 1))
                        return null;
                }


                //---------------------------------------
                if (mirrorY)
                {
                    // For horizontal mirroring, the path's mirrorX receives the center of the
                    // frame.
                    double[] center = { bp[0] + cp[0] / 2, bp[1] + cp[1] / 2, 0 };
                    rb.mirrorX(center);
                }
            }
            catch (Exception)
            {
                rb = null;
            }

            return rb;
        }

        /// <summary>
        /// Adds up to five dimensions and returns their handles: [0] for S, [1] for T, [2] to [4]
        /// for R1, R2, R3. A slot stays -1 when its radius is zero, and a null dimD returns null.
        /// Positions use scaled sizes, but the texts show the unscaled values.
        /// </summary>
        protected internal override int[] createDimension(double[] bp, double scale,
            bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null) return null;

            mirrorX ^= Rotated;

            DimensionParam dimPr = dimD._DimensionParam;
            // Clears values left on the shared parameters by earlier dimensions.
            dimPr.cleanDimValues();
            double[] cp = getDrawingGabarit(scale);
            double t = m_t * scale;
            double s = m_s * scale;
            double r1 = m_r1 * scale;
            double r2 = m_r2 * scale;
            double r3 = m_r3 * scale;

            // a1-a2 span S, with dimension line al1 two dim_h below the base. a3-a4 span T, with
            // al2 dim_h to the left. The y values depend on which end of the frame holds the
            // rabbet in each layout.
            double[] a1 = { bp[0], bp[1] + (mirrorX ? t + r3 : 0), bp[2] };
            double[] a2 = { bp[0] + s, bp[1] + (mirrorX ? r1 : cp[1] - t + r2), bp[2] };
            double[] al1 = { (a1[0] + a2[0]) / 2, bp[1] - 2 * dimPr.dim_h, bp[2] };
            double[] a3 = { bp[0] + r3, bp[1] + (mirrorX ? t : cp[1] - t), bp[2] };
            double[] a4 = { bp[0] + s + r1, bp[1] + (mirrorX ? 0 : cp[1]), bp[2] };
            double[] al2 = { bp[0] - dimPr.dim_h, (a3[1] + a4[1]) / 2, bp[2] };
            double[] a5 = { bp[0], bp[1], bp[2] };
            double[] a6 = { bp[0], bp[1], bp[2] };
            double[] a7 = { bp[0], bp[1], bp[2] };
            double[] a8 = { bp[0], bp[1], bp[2] };
            double[] a9 = { bp[0], bp[1], bp[2] };
            double[] a10 = { bp[0], bp[1], bp[2] };

            // a5/a6, a7/a8 and a9/a10 pair a point on each of the R1, R2 and R3 arcs with a leader
            // point placed for the current layout.
            if (mirrorX)
            {
                a5[0] += s + r1;
                a5[1] += r1;
                a6[0] = a5[0] + 0.1;
                a6[1] -= dimPr.dim_h;

                a7[0] += s - r2;
                a7[1] += t - r2;
                a8[0] += dimPr.dim_w;
                a8[1] -= dimPr.dim_h;

                a9[0] += r3;
                a9[1] += t + r3;
                a10[0] += Math.Tan(Math.PI / 3) * (0.5 * dimPr.dim_h + cp[1] - t - r3) + dimPr.dim_h;
                a10[1] += cp[1] + 0.5 * dimPr.dim_h;
            }
            else
            {
                a5[0] += s + r1;
                a5[1] += cp[1] - r1;
                a6[0] += s - 1.5 * dimPr.dim_h;
                a6[1] += cp[1] + 0.5 * dimPr.dim_h;

                a7[0] += s - r2;
                a7[1] += cp[1] - t + r2;
                a8[0] += cp[0] - dimPr.dim_h;
                a8[1] -= dimPr.dim_h;

                a9[0] += r3;
                a9[1] += cp[1] - t - r3;
                a10[0] += dimPr.dim_w + dimPr.dim_h + r3;
                a10[1] -= dimPr.dim_h;
            }

            if (mirrorY)
            {
                // Mirroring reflects only x, across the frame's vertical center line, treating
                // each point as a one-vertex array.
                double cx = bp[0] + cp[0] / 2;
                BoardUtil.mirrorAxis(a1, 0, cx, false);
                BoardUtil.mirrorAxis(a2, 0, cx, false);
                BoardUtil.mirrorAxis(al1, 0, cx, false);

                BoardUtil.mirrorAxis(a3, 0, cx, false);
                BoardUtil.mirrorAxis(a4, 0, cx, false);
                BoardUtil.mirrorAxis(al2, 0, cx, false);

                BoardUtil.mirrorAxis(a5, 0, cx, false);
                BoardUtil.mirrorAxis(a6, 0, cx, false);

                BoardUtil.mirrorAxis(a7, 0, cx, false);
                BoardUtil.mirrorAxis(a8, 0, cx, false);

                BoardUtil.mirrorAxis(a9, 0, cx, false);
                BoardUtil.mirrorAxis(a10, 0, cx, false);
            }

            int[] intRet = {-1, -1, -1, -1, -1};

            // mainDim is set on the shared parameters just before each call, so each dimension
            // takes the text of its own size.
            dimPr.mainDim = DimensionDraw.getDimText(m_s, dimPr.dimPrec);
            intRet[0] = dimD.newDim(a1, a2, al1, LineOrientation.ALIGN);
            dimPr.mainDim = DimensionDraw.getDimText(m_t, dimPr.dimPrec);
            intRet[1] = dimD.newDim(a3, a4, al2, LineOrientation.HORIZ);
            if (m_r1 > 0)
            {
                dimPr.mainDim = "R" + DimensionDraw.getDimText(m_r1, dimPr.dimPrec);
                intRet[2] = dimD.new_rad(a5, a6, r1, Disp.mdRadRd);
            }
            if (m_r2 > 0)
            {
                dimPr.mainDim = "R" + DimensionDraw.getDimText(m_r2, dimPr.dimPrec);
                // R2's radius display direction changes with the layout.
                intRet[3] = dimD.new_rad(a7, a8, r2, mirrorX ? Disp.mdRadLd : Disp.mdRadRd);
            }
            if (m_r3 > 0)
            {
                dimPr.mainDim = "R" + DimensionDraw.getDimText(m_r3, dimPr.dimPrec);
                intRet[4] = dimD.new_rad(a9, a10, r3, Disp.mdRadLd);
            }

            return (intRet);
        }

        /// <summary>
        /// Places the edge's dimension mark at (0, dim_h) with mirrorY, otherwise at (2 * dimArr,
        /// 0). The radius is 1.5 * dim_h and the distance 2 * dim_h in both cases.
        /// </summary>
        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY,
                double scale, DimensionParam dimP)
        {
            mirrorX ^= Rotated;

            double posX, posY, rad, dist;
            dist = 2 * dimP.dim_h;
            if (mirrorY)
            {
                rad = 1.5 * dimP.dim_h;
                posX = 0;
                posY = dimP.dim_h;
            }
            else
            {
                posX = 2 * dimP.dimArr;
                posY = 0;
                rad = 1.5 * dimP.dim_h;
            }
            EdgeDimOut edgeD = new EdgeDimOut(posX, posY, rad, dist);

            return edgeD;
        }
    }




}
