using System;
using CyteRel.Plugins.Furniture;
using System.Drawing;
using ContBase;
using dim;

namespace fo.Edges
{
    /// <summary>
    /// Класс кромки типа фаска.
    /// </summary>
    public class EdgeLFacet : EdgeBase
    {
        #region get/set
        public override string Name
        {
            get
            {
                if (m_group)
                    return foStrings.ID_LFACET;

                return base.m_name;
            }
        }
        #endregion

        #region Параметры кромки
        protected internal double m_s;
        #endregion

        #region Конструкторы
        public static readonly Guid EdgeLFacetGuid = new Guid("01969845-F75A-4568-98FB-4DD21A99877C");
    
        public EdgeLFacet()
        {
            m_group = true;
            m_name = null;
            base.ParametersCount = 1;
            base.EdgeID = EdgeLFacetGuid;
        }
        #endregion

        #region Реализация IEdge
        /// <summary>
        /// Функция дополнительной инициализации кромки.
        /// </summary>
        public override void init()
        { }

        public override bool setParameters(double[] val)
        {
            if (m_group)
                return false;

            if (this.isValidParamQty(val))
            {
                this.m_s = val[0];
                return true;
            }

            return false;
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
            if (m_group)
                return null;

            return new double[1] { this.m_s };
        }

        public override string[] ParametersName()
        {
            return new string[1] {"S"};
        }

        /// <summary>
        /// Функция предоставляет доступ к изображению кромки
        /// </summary>
        public override Image EdgePicture
        {
            get { return EdgeImages.IMG_LFACET; }
        }

        /// <summary>
        /// Функция предоставляет минимальную тольщину заготовки, для которой кромка пригодна.
        /// </summary>
        public override double MinimumBoardThickness {  get {  return (2.0 * m_s); } }
        
        public override bool isSuitableForThickness(double val) 
        {  return (val >= this.MinimumBoardThickness); }

        public override IEdge Copy()
        {
            if (m_group)
                return null;

            EdgeLFacet tmp = new EdgeLFacet();
            tmp.m_boardT = this.m_boardT;
            tmp.m_group = false;
            tmp.m_name = String.IsNullOrEmpty(this.m_name) ? String.Empty : String.Copy(this.m_name);
            tmp.setParameters(this.getParameters());
            return tmp;
        }

        public override IEdge getEdgeForParameters()
        {
            EdgeLFacet tmp = new EdgeLFacet();
            tmp.m_group = false;
            return tmp;
        }

        public override int OldINdex
        { get { return 5; } }
        #endregion

        #region Реализация IDrawable
        public override Edge getEdge()
        {
            Edge ret = base.getEdge();
            
            if (ret == null)
                return ret;

            ret.addLine(new Line(-m_s, 0, 0, m_s));
            ret.addLine(new Line(0, m_s, 0, m_boardT - m_s));
            ret.addLine(new Line(0, m_boardT - m_s, -m_s, m_boardT));
            return ret; 
        }

        protected internal override double[] getDrawingGabarit(double scale) {
            double[] points = new double[2];
            points[0] = (Math.Max(m_s, m_boardT) + m_boardT * 0.5) * scale;
            points[1] = m_boardT * scale;
            return points;
        }

        protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            ContPath oPath = new ContPath();
            oPath.ObjType = (int)EEdgesContPathMode.ECPM_SUBGROUP;

            try
            {
                double[] points = this.getDrawingGabarit(scale);

                double s = this.m_s * scale;

                double[] pointsFirst = new double[] { bp[0] + s,
                bp[1], bp[2], 
                    bp[0] + points[0], bp[1], bp[2], 
                    };

                double[] pointsSecond = new double[] { bp[0] + s,
                bp[1] + points[1], bp[2],
                    bp[0] + points[0], bp[1] + points[1], bp[2], 
                    };

                double[] pointsVLine = new double[] { 
                    pointsFirst[0], pointsFirst[1], bp[2],
                    bp[0], pointsFirst[1] + s, bp[2],  
                    bp[0], pointsSecond[1] - s, bp[2],
                    pointsSecond[0], pointsSecond[1], bp[2],  
                };

                int iResult;
                ContItem oContItem = new PolyLine(pointsFirst);
                iResult = oPath.Add(oContItem);
                if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                    return null;

                if (Math.Abs(2.0 * m_s - m_boardT) > 0.0001)
                {
                    oContItem = new PolyLine(pointsVLine);
                    iResult = oPath.Add(oContItem);
                    if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                        return null;
                }

                oContItem = new PolyLine(pointsSecond);
                iResult = oPath.Add(oContItem);
                if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                    return null;

                if (mirrorY)
                {
                    double[] point = new double[3] { 
                        bp[0] + points[0] / 2,
                        bp[1] + points[1] / 2,
                        0.0
                    };
                    oPath.mirrorX(point);
                }

            }
            catch (Exception)
            {
                oPath = null;
            }

            return oPath;
        }

        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null)
                return null;

            DimensionParam dimP = dimD._DimensionParam;

            dimP.cleanDimValues();
            dimP.mainDim = DimensionDraw.getDimText(m_s, dimP.dimPrec);

            double[] points = this.getDrawingGabarit(scale);
            double s = m_s * scale;
            double oDimLen = dimP.getDimTextLen();

            double[] oPt1 = new double[3] {
                    bp[0], bp[1] + s, bp[2]
                };

            double[] oPt2 = new double[3] {
                    bp[0] + s, bp[1], bp[2]
                };

            double[] oPt3 = new double[3] {
                    bp[0] + s + oDimLen + dimP.dimArr,
                    bp[1] - dimP.dim_h, bp[2]
                };

            if (mirrorY)
            {
                double x = bp[0] + points[0] / 2;

                BoardUtil.mirrorAxis(oPt1, 0, x, false);
                BoardUtil.mirrorAxis(oPt2, 0, x, false);
                BoardUtil.mirrorAxis(oPt3, 0, x, false);
            }

            int[] oRetIdxs = new int[1];

            oRetIdxs[0] =
                dimD.newDim(oPt1, oPt2, oPt3, LineOrientation.HORIZ);

            return oRetIdxs;
        }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, 
            dim.DimensionParam dimP)
        {
            EdgeDimOut ret;
            if (mirrorY)
            {
                ret = new EdgeDimOut(0, dimP.dimArr, 0, dimP.dim_h);
            }
            else
            {
                ret = new EdgeDimOut(dimP.dimArr, 0, 0, dimP.dim_h);
            }

            return ret;
        }

        #endregion 
    }
}
