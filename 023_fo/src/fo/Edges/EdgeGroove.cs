/*
 * Describes a groove edge profile for a board edge, where T (m_t) is the groove's span across the
 * board thickness and S (m_s) its depth. These two values drive the outline from getEdge, the
 * scaled drawing box, the drawn contour and its two dimensions. A newly constructed instance is a
 * group entry that holds no parameters. getEdgeForParameters and Copy produce non-group instances
 * that setParameters can fill. createPath and createDimension both size their geometry from
 * getDrawingGabarit at the same scale, so the notch they draw and the dimension anchors fall on
 * the same points.
 */
using System;

namespace fo.Edges
{
    public class EdgeGroove : EdgeBase
    {
        /// <summary>
        /// Identity assigned to EdgeID in the constructor, shared by every groove instance whether
        /// it is a group entry or not.
        /// </summary>
        public static readonly Guid EdgeGrooveGuid = new Guid("9611CBDA-FE4F-419E-B27E-14D15AC499DD");
        #region Properties
        /// <summary>
        /// m_t is the groove's extent across the board thickness and m_s its depth into the edge,
        /// as getEdge uses them; both stay 0 until setParameters succeeds on a non-group instance.
        /// </summary>
        protected internal double m_t;   //Groove bottom T
        protected internal double m_s;   //Groove bottom S

        public override string Name
        {
            get
            {
                // A group entry shows the shared resource label; a non-group one shows m_name,
                // which is null after construction unless something assigns it, for example Copy.
                if ( m_group ) return CyteRel.Plugins.Furniture.foStrings.ID_GROOVE;
                return m_name;
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// New instances start as group entries, so setParameters, getParameters and Copy refuse to
        /// work on them until m_group is cleared.
        /// </summary>
        public EdgeGroove()
        {
            m_group = true;
            m_name = null;
            #region ParametersCount
            // Matches the two values that setParameters reads and getParameters returns.
            ParametersCount = 2;
            #endregion
            #region EdgeID
            EdgeID = EdgeGrooveGuid;
            #endregion
        }

        public override void init()
        {

        }

        #endregion

        #region Methods
        public override bool setParameters(double[] val)
        {
            // Group entries never take values; the array is read as [T, S].
            if (m_group) return false;
            if (isValidParamQty(val))
            {
                m_t = val[0];
                m_s = val[1];
                return true;
            }
            else return false;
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
            // A group entry yields null; otherwise a fresh array is built on each call.
            if (m_group) return null;
            double[] retVal = new double[2];
            retVal[0] = m_t;
            retVal[1] = m_s;
            return retVal;
        }

        public override string[] ParametersName()
        {
            string[] retVal = new string[2];
            retVal[0] = "T";
            retVal[1] = "S";
            return retVal;
        }
        
        public override System.Drawing.Image EdgePicture
        {
            get { return EdgeImages.IMG_GROOVE; }
        }

        /// <summary>
        /// Minimum thickness of board to set groove edge
        /// </summary>
        public override double MinimumBoardThickness
        {
            // The groove spans m_t across the board, so the board must be at least that thick;
            // with m_t = 8, isSuitableForThickness(8) is true and 7.9 is false.
            get { return m_t; }

        }

        public override bool isSuitableForThickness(double val)
        {
            return (val >= MinimumBoardThickness);
        }

        public override IEdge Copy()
        {
            // A group entry cannot be copied. m_group is cleared on the new instance before
            // setParameters runs, since setParameters rejects group entries; the name is copied
            // into its own string, or set to empty if unset.
            if (m_group) return null;
            EdgeGroove retVal = new EdgeGroove();
            retVal.m_boardT = m_boardT;
            retVal.m_group = false;
            retVal.m_name = string.IsNullOrEmpty(m_name)?string.Empty:string.Copy(m_name);
            retVal.setParameters(this.getParameters());
            return retVal;
        }

        public override IEdge getEdgeForParameters()
        {
            // Returns a blank non-group groove with T and S at 0, ready for setParameters.
            EdgeGroove retVal = new EdgeGroove();
            retVal.m_group = false;
            return retVal;
        }

        public override int OldINdex
        {
            get { return 11; }
        }

        public override Edge getEdge()
        {
            // Builds on the base edge and stops if that yields null. The groove is centred on the
            // board: with m_boardT = 18, m_t = 8, m_s = 10 the lines run
            // (0,0)→(0,5)→(-10,5)→(-10,13)→(0,13)→(0,18).
            Edge retVal = base.getEdge();
            if (retVal == null) return retVal;
                retVal.addLine(new Line(0        ,0         ,0          ,(m_boardT - m_t)/2));
                retVal.addLine(new Line(0        ,(m_boardT - m_t)/2        ,-m_s       ,(m_boardT - m_t)/2));
                retVal.addLine(new Line(-m_s     ,(m_boardT - m_t)/2        ,-m_s       ,(m_boardT + m_t)/2));
                retVal.addLine(new Line(-m_s     ,(m_boardT + m_t)/2        ,0          ,(m_boardT + m_t)/2));
                retVal.addLine(new Line(0        ,(m_boardT + m_t)/2        ,0          ,m_boardT));
            return retVal;
        }

        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] retVal = new double[2];
            // The width leaves room for the groove depth or the board thickness, whichever is
            // larger, plus half the board thickness; the height is the board thickness. For
            // example, m_s = 10, m_boardT = 18 and scale 1 give [27, 18].
            retVal[0] = ((Math.Max(m_s, m_boardT) + m_boardT * 0.5) * scale);
            retVal[1] = m_boardT * scale;
            return retVal;
        }

        protected internal override ContBase.ContPath createPath(double[] bp, double scale
                   , bool mirrorX, bool mirrorY)
        {
            ContBase.ContPath retVal = new ContBase.ContPath();
            retVal.ObjType = 1;
            try
            {
                // The contour is five polylines on the drawing box: the bottom edge, lower left
                // side, the notch, upper left side and top edge. With scale 1, m_boardT 18, m_t 8
                // and m_s 10 the box is 27 by 18 and hm is 5, so the notch runs
                // (0,5)→(10,5)→(10,13)→(0,13) relative to bp.
                double[] dims = this.getDrawingGabarit(scale);
                double wt = m_s * scale;//высота
                double ht = m_t * scale;//ширина
                //левая нижняя точка
                double[] p1 = new double[] { bp[0],bp[1]       ,bp[2]                              };
                //правая нижняя точка
                double[] p2 = new double[] { bp[0]+dims[0]     ,bp[1]         ,bp[2]               };
                //правая верхняя точка
                double[] p3 = new double[] { bp[0]+dims[0]     ,bp[1]+dims[1] ,bp[2]               };
                //левая верхняя точка
                double[] p4 = new double[] { bp[0]             ,bp[1]+dims[1] ,bp[2]               };
                // hm is the margin above and below the groove, which keeps the notch centred in
                // the box height.
                double hm = (dims[1] - ht) / 2;
                //левая нижняя точка отсечки
                double[] p5 = new double[] { bp[0]             ,bp[1]+hm                           ,bp[2] };
                //левая верхняя точка отсечки
                double[] p6 = new double[] { bp[0]             ,bp[1] + dims[1] - hm               ,bp[2] };
                //правая верхняя точка отсечки
                double[] p7 = new double[] { p6[0] + wt        ,p6[1]                              ,bp[2] };
                //правая нижняя точка отсечки
                double[] p8 = new double[] { p5[0] + wt        ,p5[1]                              ,bp[2] };

                ContBase.PolyLine sp = new ContBase.PolyLine(new double[] { p1[0], p1[1], p1[2], p2[0], p2[1], p2[2] });
                int q = retVal.Add(sp);
                // Any Add result other than 0 or 1 abandons the whole path and returns null rather
                // than a partial contour.
                if (q != 0 && q != 1) return null;
                sp = new ContBase.PolyLine(new double[] { p1[0], p1[1], p1[2], p5[0], p5[1], p5[2] });
                q = retVal.Add(sp);
                if (q != 0 && q != 1) return null;
                sp = new ContBase.PolyLine(new double[] { p5[0], p5[1], p5[2], p8[0], p8[1], p8[2], p7[0], p7[1], p7[2], p6[0], p6[1], p6[2] });
                q = retVal.Add(sp);
                if (q != 0 && q != 1) return null;
                sp = new ContBase.PolyLine(new double[] { p4[0], p4[1], p4[2], p6[0], p6[1], p6[2] });
                q = retVal.Add(sp);
                if (q != 0 && q != 1) return null;
                sp = new ContBase.PolyLine(new double[] { p4[0], p4[1], p4[2], p3[0], p3[1], p3[2] });
                q = retVal.Add(sp);
                if (q != 0 && q != 1) return null;

                // With mirrorY the finished path goes through the path's mirrorX around the centre
                // point of the drawing box.
                if (mirrorY)
                {
                    double[] m_p = new double[] { bp[0] + dims[0] / 2, bp[1] + dims[1] / 2, 0 };
                    retVal.mirrorX(m_p);
                }
            }
            catch (Exception)
            {
                // An exception while building also yields null.
                retVal = null;
            }
            return retVal;
        }

        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, dim.DimensionDraw dimD)
        {
            // With no DimensionDraw there is nowhere to place dimensions, so null is returned.
            if (dimD == null) return null;
            mirrorX = mirrorX^Rotated;
            dim.DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            double[] dims = this.getDrawingGabarit(scale);

                // ht, wt and hm are computed as in createPath so that the dimension anchors land
                // on the drawn notch corners.
                double ht = m_t * scale;//вязина
                double wt = m_s * scale;//ширина
                double hm = (dims[1] - ht) / 2;

                double[] VdP1;
                double[] VdP2;
                double[] VdP3;

                double[] HdP1;
                double[] HdP2;
                double[] HdP3;

                // The first dimension runs from the box corner at bp to the notch's lower inner
                // corner (wt, hm) and its text sits dim_h below the box. The second spans the
                // groove opening on the left side, from hm up to the height minus hm, with its
                // text dim_h to the left.
                VdP1 = new double[] { bp[0], bp[1] , bp[2] };
                VdP2 = new double[] { bp[0] + wt, bp[1] + hm, bp[2] };
                VdP3 = new double[] { (VdP1[0] + VdP2[0]) / 2, bp[1] - dimP.dim_h, bp[2] };//DIMPOSITION
                HdP1 = new double[] { bp[0], bp[1] + hm, bp[2] };
                HdP2 = new double[] { bp[0], bp[1] + dims[1] - hm , bp[2] };
                HdP3 = new double[] { bp[0] - dimP.dim_h, (HdP1[1] + HdP2[1]) / 2, bp[2] };//DIMPOSITION
                
                // Each of the six points goes through BoardUtil.mirrorAxis with coordinate index 0
                // and axis m_a, the same box centre that createPath mirrors about.
                if (mirrorY)
                {
                    double m_a = bp[0] + dims[0] / 2;
                    BoardUtil.mirrorAxis(VdP1, 0, m_a, false);
                    BoardUtil.mirrorAxis(VdP2, 0, m_a, false);
                    BoardUtil.mirrorAxis(VdP3, 0, m_a, false);
                    BoardUtil.mirrorAxis(HdP1, 0, m_a, false);
                    BoardUtil.mirrorAxis(HdP2, 0, m_a, false);
                    BoardUtil.mirrorAxis(HdP3, 0, m_a, false);
                }
            int[] retVal = new int[2];
            // mainDim is set just before each newDim call, first to the m_s text and then to the
            // m_t text, both at dimPrec precision. The returned array holds the two newDim results
            // in that order.
            dimP.mainDim = dim.DimensionDraw.getDimText(m_s, dimP.dimPrec);
            retVal[0] = dimD.newDim(VdP1, VdP2, VdP3, dim.LineOrientation.VERT);
            dimP.mainDim = dim.DimensionDraw.getDimText(m_t, dimP.dimPrec);
            retVal[1] = dimD.newDim(HdP1, HdP2, HdP3, dim.LineOrientation.HORIZ);
            return retVal;
        }
        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, dim.DimensionParam dimP)
        {
            EdgeDimOut vhgParam;
            // mirrorY gives (0, dim_h, 0, dim_h); otherwise the result is (2·dim_h, 0, 0, dim_h).
            if (mirrorY)
            {
                vhgParam= new EdgeDimOut(0, dimP.dim_h, 0, dimP.dim_h);
            }
            else 
            {
                vhgParam= new EdgeDimOut(dimP.dim_h * 2, 0, 0, dimP.dim_h);
            }
            return vhgParam;
        }

        #endregion
    }
}
