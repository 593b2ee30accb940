using System;
using CyteRel.Plugins.Furniture;
using System.Drawing;
using ContBase;
using dim;

namespace fo.Edges
{
    /// <summary>
    /// Класс кромки типа скругление. 
    /// </summary>
    public class EdgeRLFacet : EdgeBase
    {
        #region get/set
        public override string Name
        {
            get
            {
                if (m_group)
                    return foStrings.ID_RLFACET;

                return base.m_name;
            }
        }
        #endregion

        #region Параметры кромки

        protected internal double m_r, m_s;
        #endregion

        #region Конструкторы

        public static readonly Guid EdgeRLFacetGuid = new Guid("F9C6E754-B711-4ADF-9599-E4350641A718");

        public EdgeRLFacet()
        {
            m_group = true;
            m_name = null;
            base.ParametersCount = 2;
            base.EdgeID = EdgeRLFacetGuid;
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
                this.m_r = val[0];
                this.m_s = val[1];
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

            return new double[2] { this.m_r, this.m_s };
        }

        public override string[] ParametersName()
        {
            return new string[2] { "R", "S" };
        }

        /// <summary>
        /// Функция предоставляет доступ к изображению кромки
        /// </summary>
        public override Image EdgePicture
        {
            get { return EdgeImages.IMG_RLFACET; }
        }

        /// <summary>
        /// Функция предоставляет минимальную тольщину заготовки, для которой кромка пригодна.
        /// </summary>
        public override double MinimumBoardThickness { get { return (m_r + m_s); } }

        public override bool isSuitableForThickness(double val)
        { return (val >= this.MinimumBoardThickness); }

        public override IEdge Copy()
        {
            if (m_group)
                return null;

            EdgeRLFacet tmp = new EdgeRLFacet();
            tmp.m_boardT = this.m_boardT;
            tmp.m_group = false;
            tmp.m_name = String.IsNullOrEmpty(this.m_name) ? String.Empty : String.Copy(this.m_name);
            tmp.setParameters(this.getParameters());
            return tmp;
        }

        public override IEdge getEdgeForParameters()
        {
            EdgeRLFacet tmp = new EdgeRLFacet();
            tmp.m_group = false;
            return tmp;
        }

        public override int OldINdex
        { get { return 8; } }

        #endregion

        #region Реализация IDrawable
        public override Edge getEdge()
        {
            Edge ret = base.getEdge();

            if (ret == null)
                return ret;

            if (this.Rotated)
            {
                ret.addArc(new Arc(-m_r, m_r, m_r, true, -0.5 * Math.PI, 0.0));
                if(m_r + m_s != m_boardT)
                    ret.addLine(new Line(0, m_r, 0, m_boardT - m_s));
                ret.addLine(new Line(0, m_boardT - m_s, -m_s, m_boardT));
            }
            else
            {
                ret.addLine(new Line(-m_s, 0, 0, m_s));
                if (m_r + m_s != m_boardT)
                    ret.addLine(new Line(0, m_s, 0, m_boardT - m_r));
                ret.addArc(new Arc(-m_r, m_boardT - m_r, m_r, true, 0.0, 0.5 * Math.PI));
            }
            return ret;
        }

        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] points = new double[2];
            points[0] = (Math.Max(Math.Max(m_r, m_s), m_boardT) + m_boardT * 0.5) * scale;
            points[1] = m_boardT * scale;
            return points;
        }

        protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            ContPath oPath = new ContPath();
            oPath.ObjType = (int)EEdgesContPathMode.ECPM_SUBGROUP;


            try
            {
                mirrorX ^= this.Rotated;

                double oAngStep = (Math.PI / 180) * 5;
                double[] pointsIn = this.getDrawingGabarit(scale);

                double r = m_r * scale;
                double s = m_s * scale;

                double[] ptArcLftInner = new double[6] { bp[0] + (mirrorX ? r : s), bp[1], bp[2],
                    bp[0] + pointsIn[0], bp[1], bp[2],
                };

                double[] ptArcLftOuter = new double[6] { bp[0] + (mirrorX ? s : r), bp[1] + pointsIn[1], bp[2],
                    bp[0] + pointsIn[0], bp[1] + pointsIn[1], bp[2],
                };

                double[] ptArcLftUp = new double[6] { bp[0], ptArcLftInner[1] + (mirrorX ? r : s), bp[2],
                    bp[0], ptArcLftOuter[1] - (mirrorX ? s : r), bp[2],
                };

                double[] pointsArc1 = new double[] {
                    bp[0] + r, mirrorX ? ptArcLftInner[1] + r : ptArcLftOuter[1] - r, bp[2],
                };

                double[] pointsArc2 = new double[] {
                    pointsArc1[0] + r, pointsArc1[1], pointsArc1[2]  
                };

                double[] pointsArc3 = new double[] {
                    pointsArc1[0], pointsArc1[1] + r, pointsArc1[2]  
                };

                double[] ptLinDwn = new double[] {
                    bp[0], bp[1] + (mirrorX ? pointsIn[1] - s : s), bp[2],
                    bp[0] + s, bp[1] + (mirrorX ? pointsIn[1] : 0), bp[2]
                };

                int iResult;
                ContItem oContItem = new PolyLine(ptArcLftInner);
                iResult = oPath.Add(oContItem);
                if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                    return null;

                if (mirrorX)
                {
                    oContItem = new ContBase.Arc(pointsArc1, pointsArc2, pointsArc3, Math.PI, -0.5 * Math.PI, oAngStep);
                    iResult = oPath.Add(oContItem);
                    if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                        return null;
                }
                else
                {
                    oContItem = new PolyLine(ptLinDwn);
                    iResult = oPath.Add(oContItem);
                    if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                        return null;
                }

                if (Math.Abs(m_r + m_s - m_boardT) > 0.0001)
                {
                    oContItem = new PolyLine(ptArcLftUp);
                    iResult = oPath.Add(oContItem);
                    if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                        return null;
                }

                if (mirrorX)
                {
                    oContItem = new PolyLine(ptLinDwn);
                    iResult = oPath.Add(oContItem);
                    if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                        return null;
                }
                else
                {
                    oContItem = new ContBase.Arc(pointsArc1, pointsArc2, pointsArc3, 0.5 * Math.PI, Math.PI, oAngStep);
                    iResult = oPath.Add(oContItem);
                    if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                        return null;
                }

                oContItem = new PolyLine(ptArcLftOuter);
                iResult = oPath.Add(oContItem);
                if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                    return null;

                if (mirrorY)
                {
                    double[] point = new double[3] { 
                        bp[0] + pointsIn[0] / 2,
                        bp[1] + pointsIn[1] / 2,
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

            mirrorX ^= this.Rotated;

            DimensionParam dimP = dimD._DimensionParam;

            dimP.cleanDimValues();
            dimP.mainDim = DimensionDraw.getDimText(m_s, dimP.dimPrec);

            double[] points = this.getDrawingGabarit(scale);

            double r = this.m_r * scale;
            double s = this.m_s * scale;

            #region Генерация точек напаравлениях размерной линии

            double[] ptArcLftCenter = new double[] { bp[0] + r, 
                bp[1] + (mirrorX ? r : points[1] - r), bp[2] };

            double[] ptArcLftCenterDt = new double[] { ptArcLftCenter[0] + 0.01,
                bp[1] - (mirrorX ? dimP.dim_h : - points[1] - dimP.dim_h), bp[2] };

            double[] ptInner = new double[] { bp[0], 
                bp[1] + (mirrorX ? points[1] - s : s), bp[2] };

            double[] ptH = new double[] { bp[0] + s,
                bp[1] + (mirrorX ? points[1] : 0), bp[2] };

            double[] ptHText = new double[] { ptH[0] + dimP.dimArr + dimP.getDimTextLen() / 2.0 + 1, 
                bp[1] + (mirrorX ? points[1] + dimP.dim_h : -dimP.dim_h),
                bp[2] };

            if (mirrorY)
            {
                double x = bp[0] + points[0] / 2;

                BoardUtil.mirrorAxis(ptArcLftCenter, 0, x, false);
                BoardUtil.mirrorAxis(ptArcLftCenterDt, 0, x, false);
                BoardUtil.mirrorAxis(ptInner, 0, x, false);
                BoardUtil.mirrorAxis(ptH, 0, x, false);
                BoardUtil.mirrorAxis(ptHText, 0, x, false);
            }

            #endregion

            #region Вывод числов(х) значении размеров

            int[] oRetIdxs = new int[2];
            oRetIdxs[0] =
                dimD.newDim(ptInner, ptH, ptHText, LineOrientation.HORIZ);

            dimP.mainDim = "R" + DimensionDraw.getDimText(m_r, dimP.dimPrec);
            oRetIdxs[1] =
                dimD.new_rad(ptArcLftCenter, ptArcLftCenterDt, r, 3);
            #endregion

            return oRetIdxs;
        }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, 
            dim.DimensionParam dimP)
        {
            EdgeDimOut ret;
            if (mirrorY)
            {
                ret = new EdgeDimOut(0, dimP.dimArr, 2 * dimP.dim_h, dimP.dim_h);
            }
            else
            {
                ret = new EdgeDimOut(dimP.dimArr, 0, 2 * dimP.dim_h, dimP.dim_h);
            }

            return ret;
        }

        #endregion
    }
}
