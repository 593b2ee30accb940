/*
 * Describes a rabbet edge profile: an L-shaped step of height T (m_t) across the board and depth S
 * (m_s). The step sits at the top of the board edge or, when Rotated, at the bottom. As with the
 * groove, a constructed instance is a group entry without parameters, and non-group instances from
 * getEdgeForParameters or Copy receive values through setParameters. The drawing methods combine
 * the caller's mirrorX with Rotated before choosing corners. createPath and createDimension share
 * getDrawingGabarit so the contour and the dimension anchors coincide, and getEdgeDimensionOut
 * builds an EdgeDimOut from the same mirror flags.
 */
using System;

namespace fo.Edges
{
    public class EdgeRabbet : EdgeBase
    {
        /// <summary>
        /// Identity set as EdgeID by the constructor for every rabbet instance.
        /// </summary>
        public static readonly Guid EdgeRabbetGuid = new Guid("BB6B3F78-0F75-46CF-AF3E-92DC6C3C29E6");
        #region Properties
        /// <summary>
        /// m_t is the step's height across the board thickness and m_s its depth, per getEdge; both
        /// stay 0 until setParameters succeeds on a non-group instance.
        /// </summary>
        protected internal double m_t;   //Rabbet bottom T
        protected internal double m_s;   //Rabbet bottom S

        public override string Name
        {
            get
            {
                // A group entry shows the shared resource label; otherwise m_name, which is null
                // until assigned.
                if (m_group) return CyteRel.Plugins.Furniture.foStrings.ID_RABBET;
                return m_name;
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Starts as a group entry, so setParameters, getParameters and Copy refuse to work until
        /// m_group is false.
        /// </summary>
        public EdgeRabbet()
        {
            m_group = true;
            m_name = null;
            #region ParametersCount
            ParametersCount = 2;
            #endregion
            #region EdgeID
            EdgeID = EdgeRabbetGuid;
            #endregion
        }

        public override void init()
        {

        }

        #endregion

        #region Methods
        public override bool setParameters(double[] val)
        {
            // Group entries reject values; the array is read as [T, S].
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
            // A group entry yields null; otherwise a new two-element array [T, S] is built.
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
            get { return EdgeImages.IMG_RABBET; }
        }

        /// <summary>
        /// Minimum thickness of board to set rabbet edge
        /// </summary>
        public override double MinimumBoardThickness
        {
            // The step is m_t high, so the board must be at least that thick; with m_t = 8 a board
            // of 8 passes and one of 7.9 fails.
            get { return m_t; }

        }

        public override bool isSuitableForThickness(double val)
        {
            return (val >= MinimumBoardThickness);
        }

        public override IEdge Copy()
        {
            // A group entry yields null. m_group is cleared before setParameters, which would
            // otherwise refuse. Unlike the groove copy, m_name is assigned as the same reference,
            // null included.
            if (m_group) return null;
            EdgeRabbet retVal = new EdgeRabbet();
            retVal.m_boardT = m_boardT;
            retVal.m_group = false;
            retVal.m_name = this.m_name;
            retVal.setParameters(this.getParameters());
            return retVal;
        }

        public override IEdge getEdgeForParameters()
        {
            // Returns a blank non-group rabbet with T and S at 0, ready for setParameters.
            EdgeRabbet retVal = new EdgeRabbet();
            retVal.m_group = false;
            return retVal;
        }

        public override int OldINdex
        {
            get { return 9; }
        }

        public override Edge getEdge()
        {
            Edge retVal = base.getEdge();
            if (retVal == null) return retVal;
            // Rotated puts the step at the bottom of the board: with m_boardT 18, m_t 8 and m_s 10
            // the lines are (-10,0)→(-10,8)→(0,8)→(0,18). Otherwise the step sits at the top:
            // (0,0)→(0,10)→(-10,10)→(-10,18).
            if (Rotated)
            {
            retVal.addLine(new Line(-m_s, 0, -m_s, m_t));
            retVal.addLine(new Line(-m_s, m_t, 0, m_t));
            retVal.addLine(new Line(0, m_t, 0, m_boardT));
            }
            else
            {
                retVal.addLine(new Line(0, 0,0,m_boardT-m_t));
                retVal.addLine(new Line(0, m_boardT-m_t, -m_s, m_boardT-m_t));
                retVal.addLine(new Line(-m_s, m_boardT-m_t, -m_s, m_boardT));
            }
            return retVal;
        }

        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] retVal = new double[2];
            // Same box as the groove: m_s 10, m_boardT 18 and scale 1 give [27, 18].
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
                // Rotated flips the mirrorX choice: an effective mirrorX of true places the step
                // at the bottom of the box, false places it at the top.
                mirrorX = mirrorX ^ Rotated;
                // The points are laid out on the drawing box. Unmirrored, with scale 1, m_boardT
                // 18, m_t 8 and m_s 10 (box 27 by 18), the left side runs from bp up to y 10, the
                // notch goes (10,18)→(10,10)→(0,10), and the top edge starts at x 10. Mirrored,
                // the notch is (10,0)→(10,8)→(0,8), the bottom edge starts at x 10 and the left
                // side runs from y 8 to 18.
                double[] dims = this.getDrawingGabarit(scale);
                double wt = m_s * scale;//ширина
                double ht = m_t * scale;//вязина
                //левая нижняя точка
                double[] p1 = new double[] { bp[0] + ((mirrorX) ? wt : 0),bp[1]       ,bp[2]                       };
                //правая нижняя точка
                double[] p2 = new double[] { bp[0]+dims[0]               ,bp[1]       ,bp[2]                       };
                //правая верхняя точка
                double[] p3 = new double[] { bp[0]+dims[0]               ,bp[1]+dims[1],bp[2]                       };
                //левая верхняя точка
                double[] p4 = new double[] { bp[0] + ((mirrorX) ? 0 : wt),bp[1]+dims[1],bp[2]                       };
                //левая точка перемевжки
                double[] p5 = new double[] { bp[0]           ,p1[1]+ ((mirrorX) ? ht : 0) ,bp[2]               };
                //левая верхняя точка перивежки
                double[] p6 = new double[] { bp[0]           ,p4[1]- ((mirrorX) ? 0 : ht) ,bp[2]               };
                //верхняя правая точка перевжки
                double[] p7 = new double[] { bp[0]+wt        ,bp[1]+ ((mirrorX) ? 0 : dims[1]) , bp[2]    };
                //нижняя правая точка перивжки
                double[] p8 = new double[] { bp[0]+wt        ,bp[1]+ ((mirrorX) ? ht : dims[1] - ht) , bp[2]   };
                //нижняя левая точка
                double[] p9 = new double[] { bp[0]           ,bp[1]+ ((mirrorX) ? ht : dims[1] - ht) ,bp[2]    };   
                //СОЗДАНИЕ
                ContBase.PolyLine sp = new ContBase.PolyLine(new double[] { p1[0], p1[1], p1[2], p2[0], p2[1], p2[2] });
                int q = retVal.Add(sp);
                // Any Add result other than 0 or 1 abandons the path and returns null.
                if (q != 0 && q != 1) return null;
                //
                if(mirrorX)
                {
                    sp = new ContBase.PolyLine(new double[] { p7[0], p7[1], p7[2], p8[0], p8[1], p8[2], p9[0], p9[1], p9[2] });
                    q = retVal.Add(sp);
                    if (q != 0 && q != 1) return null;
                    // When m_t equals the board thickness within 0.0001, the left side beside the
                    // notch has zero length, so it is skipped; m_boardT 18 with m_t 18 puts p5 and
                    // p6 on the same point.
                    if (Math.Abs(m_boardT - m_t) > 0.0001)
                    {
                        sp = new ContBase.PolyLine(new double[] { p5[0], p5[1], p5[2], p6[0], p6[1], p6[2] });
                        q = retVal.Add(sp);
                        if (q != 0 && q != 1) return null;
                    }
                }
                else
                {
                    if (Math.Abs(m_boardT - m_t) > 0.0001)
                    {
                        sp = new ContBase.PolyLine(new double[] { p5[0], p5[1], p5[2], p6[0], p6[1], p6[2] });
                        q = retVal.Add(sp);
                        if (q != 0 && q != 1) return null;
                    }
                    sp = new ContBase.PolyLine(new double[] { p7[0], p7[1], p7[2], p8[0], p8[1], p8[2], p9[0], p9[1], p9[2] });
                    q = retVal.Add(sp);
                    if (q != 0 && q != 1) return null;
                }
                // The top edge starts at p4, which is shifted right by wt when the notch is at the
                // top, so the edge starts at the notch's inner corner p7.
                sp = new ContBase.PolyLine(new double[] { p4[0], p4[1], p4[2], p3[0], p3[1], p3[2] });
                q = retVal.Add(sp);
                if (q != 0 && q != 1) return null;
                
                
                // With mirrorY the path goes through its mirrorX around the centre of the drawing
                // box.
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
            // Uses the same Rotated flip as createPath, so the anchors follow the side where the
            // notch is drawn.
            mirrorX = mirrorX ^ Rotated;
            dim.DimensionParam dimP = dimD._DimensionParam;
            dimP.cleanDimValues();
            double[] dims = this.getDrawingGabarit(scale);
                
                double ht = m_t * scale;//вязина
                double wt = m_s * scale;//ширина
                
                double[] VdP1;
                double[] VdP2;
                double[] VdP3;
                
                double[] HdP1;
                double[] HdP2;
                double[] HdP3;
                
                // Unmirrored (step at top), the first dimension runs from bp to (wt, height − ht)
                // and the second spans the step from (0, height − ht) to (wt, height). Mirrored
                // (step at bottom), both run between (0, ht) and (wt, 0). With scale 1, box height
                // 18, ht 8 and wt 10, the unmirrored anchors are (0,0)–(10,10) and (0,10)–(10,18).
                // The text sits dim_h below or left of the box.
                VdP1 = new double[] { bp[0],bp[1] + ((mirrorX) ? ht : 0),bp[2] };
                VdP2 = new double[] { bp[0] +wt ,bp[1] + ((mirrorX) ? 0 : dims[1]-ht),bp[2] };
                VdP3 = new double[] { (VdP1[0] + VdP2[0])/2, bp[1] - dimP.dim_h, bp[2] };//DIMPOSITION
                HdP1 = new double[] { bp[0], bp[1] + ((mirrorX ) ? ht : dims[1] - ht), bp[2] };
                HdP2 = new double[] { bp[0] + wt, bp[1] + ((mirrorX ) ? 0 : dims[1]), bp[2] };
                HdP3 = new double[] { bp[0] - dimP.dim_h, (HdP1[1] + HdP2[1])/2, bp[2] };//DIMPOSITION
                
                // Each point goes through BoardUtil.mirrorAxis with coordinate index 0 and axis
                // m_a at the box centre, as createPath mirrors.
                if (mirrorY)
                {
                    double m_a = bp[0] + dims[0]/2;
                    BoardUtil.mirrorAxis(VdP1, 0, m_a, false);
                    BoardUtil.mirrorAxis(VdP2, 0, m_a, false);
                    BoardUtil.mirrorAxis(VdP3, 0, m_a, false);
                    BoardUtil.mirrorAxis(HdP1, 0, m_a, false);
                    BoardUtil.mirrorAxis(HdP2, 0, m_a, false);
                    BoardUtil.mirrorAxis(HdP3, 0, m_a, false);
                }
            int[] retVal = new int[2];
            // mainDim is set just before each newDim call, first to the m_s text and then to the
            // m_t text; the array keeps the two results in that order.
            dimP.mainDim = dim.DimensionDraw.getDimText(m_s, dimP.dimPrec);
            retVal[0] = dimD.newDim(VdP1, VdP2, VdP3, dim.LineOrientation.VERT);
            dimP.mainDim = dim.DimensionDraw.getDimText(m_t, dimP.dimPrec);
            retVal[1] = dimD.newDim(HdP1, HdP2, HdP3, dim.LineOrientation.HORIZ);
            return retVal;
        }
        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, dim.DimensionParam dimP)
        {
            // The mirror flags are combined as in createPath. The vertical pair is (dimArr, dim_h)
            // only when the step is at the top, otherwise (0, dim_h). The horizontal pair is (0,
            // dim_h) with mirrorY, otherwise (2·dimArr, 0). The constructor receives the
            // horizontal pair first.
            mirrorX = mirrorX ^ Rotated;
            double vhg, vht, hhg,hht;
                if (mirrorX)
                {
                    vhg = 0;
                    vht = dimP.dim_h;
                }
                else
                {
                    vhg = dimP.dimArr;
                    vht = dimP.dim_h;
                }
                if (mirrorY)
                {
                    hhg = 0;
                    hht = dimP.dim_h;
                }
                else
                { 
                    hhg = dimP.dimArr*2;
                    hht = 0;
                }

                EdgeDimOut retVal = new EdgeDimOut(hhg,hht,vhg,vht);
            return retVal;
        }
        #endregion
    }
}
