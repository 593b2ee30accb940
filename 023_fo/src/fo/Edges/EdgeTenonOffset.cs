using System;
using CyteRel.Plugins.Furniture;
using System.Drawing;
using ContBase;
using dim;

namespace fo.Edges
{
    /// <summary>
    /// Класс кромки типа шип со смещением в обратную сторону.
    /// </summary>
    public class EdgeTenonOffset : EdgeBase
    {
        #region get/set
        public override string Name
        {
            get
            {
                if (m_group)
                    return foStrings.ID_TENONOFFSET;

                return base.m_name;
            }
        }
        #endregion

        #region Параметры кромки

        protected internal double m_t, m_t1, m_s;
        #endregion

        #region Конструкторы

        public static readonly Guid EdgeTenonOffsetGuid = new Guid("2D831363-510B-4F51-8756-191097FB3960");

        public EdgeTenonOffset()
        {
            m_group = true;
            m_name = null;
            base.ParametersCount = 3;
            base.EdgeID = EdgeTenonOffsetGuid;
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
                this.m_t = val[0];
                this.m_t1 = val[1];
                this.m_s = val[2];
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

            return new double[3] { this.m_t, this.m_t1, this.m_s };
        }

        public override string[] ParametersName()
        {
            return new string[3] { "T", "T1", "S" };
        }

        /// <summary>
        /// Функция предоставляет доступ к изображению кромки
        /// </summary>
        public override Image EdgePicture
        {
            get { return EdgeImages.IMG_TENONOFFSET; }
        }

        /// <summary>
        /// Функция предоставляет минимальную тольщину заготовки, для которой кромка пригодна.
        /// </summary>
        public override double MinimumBoardThickness { get { return (m_t + m_t1); } }

        public override bool isSuitableForThickness(double val)
        { return (val >= this.MinimumBoardThickness); }

        public override IEdge Copy()
        {
            if (m_group)
                return null;

            EdgeTenonOffset tmp = new EdgeTenonOffset();
            tmp.m_boardT = this.m_boardT;
            tmp.m_group = false;
            tmp.m_name = String.IsNullOrEmpty(this.m_name) ? String.Empty : String.Copy(this.m_name);
            tmp.setParameters(this.getParameters());
            return tmp;
        }

        public override IEdge getEdgeForParameters()
        {
            EdgeTenonOffset tmp = new EdgeTenonOffset();
            tmp.m_group = false;
            return tmp;
        }

        public override int OldINdex { get { return -1; } }

        #endregion

        #region Реализация IDrawable
        public override Edge getEdge()
        {
            Edge ret = base.getEdge();

            if (ret == null)
                return ret;

            double y = Rotated ? this.m_t1
                : m_boardT - this.m_t1 - this.m_t;

            ret.addLine(new Line(-m_s, 0, -m_s, y));
            ret.addLine(new Line(-m_s, y, 0, y));
            ret.addLine(new Line(0, y, 0, y + m_t));
            ret.addLine(new Line(0, y + m_t, -m_s, y + m_t));
            ret.addLine(new Line(-this.m_s, y + m_t, -this.m_s, m_boardT));
            return ret;
        }

        protected internal override double[] getDrawingGabarit(double scale)
        {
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
                mirrorX ^= this.Rotated;

                double[] points = this.getDrawingGabarit(scale);

                double s = this.m_s * scale;
                double t = this.m_t * scale;

                double y = mirrorX ? this.m_t1 * scale
                    : points[1] - (this.m_t1 + this.m_t) * scale;

                double[] pts1 = new double[] { bp[0] + s, bp[1], bp[2],
                    bp[0] + points[0], bp[1], bp[2],
                };
                double[] pts2 = new double[] { bp[0] + s, bp[1] + points[1], bp[2],
                    bp[0] + points[0], bp[1] + points[1], bp[2],
                };
                double[] pts3 = new double[] { bp[0] + s, bp[1], bp[2],
                    bp[0] + s, bp[1] + y, bp[2],
                };
                double[] pts4 = new double[] { bp[0] + s, bp[1] + points[1], bp[2],
                    bp[0] + s, bp[1] + y + t, bp[2],
                };
                double[] pts5 = new double[] { 
                    pts3[3], pts3[4], bp[2],
                    bp[0], pts3[4], bp[2],
                    bp[0], pts4[4], bp[2],
                    pts4[3], pts4[4], bp[2],
                };

                int iResult;
                ContItem oContItem = new PolyLine(pts1);
                iResult = oPath.Add(oContItem);
                if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                    return null;

                oContItem = new PolyLine(pts3);
                iResult = oPath.Add(oContItem);
                if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                    return null;

                oContItem = new PolyLine(pts5);
                iResult = oPath.Add(oContItem);
                if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                    return null;

                oContItem = new PolyLine(pts4);
                iResult = oPath.Add(oContItem);
                if (iResult != ContBase.ContResult.ADD_OK && iResult != ContBase.ContResult.ADD_OK_END)
                    return null;

                oContItem = new PolyLine(pts2);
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
            catch (Exception ex)
            {
                drarebex.sys.baseDir.traceErrorMessage(ex);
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

            double[] points = this.getDrawingGabarit(scale);

            double t = this.m_t * scale;
            double s = m_s * scale;
            double y = mirrorX ? this.m_t1 * scale
                : points[1] - (this.m_t1 + this.m_t) * scale;
   
            #region Генерация точек напаравлениях размерной линии

            double[] oPt1 = new double[3] {
                bp[0], bp[1] + y, bp[2]
            };
            double[] oPt2 = new double[3] {
                bp[0] + s, bp[1], bp[2]
            };

            double[] oPt3 =
                new double[3] { (oPt1[0] + oPt2[0]) / 2,
                    bp[1] - dimP.dim_h, bp[2]
                };

            double[] oPt5 = new double[3] {
                bp[0], bp[1] + y, bp[2]
            };

            double[] oPt4 = new double[3] {
                bp[0], bp[1] + y + t, bp[2]
            };

            double[] oPt6 = new double[3] { bp[0] - dimP.dim_h,
                (oPt5[1] + oPt4[1]) / 2, bp[2]
            };

            double[] oPt7 = new double[3] {
                bp[0] + s,
                bp[1] + (mirrorX ? y : y + t), bp[2]
            };

            double[] oPt8 = new double[3] {
                bp[0] + points[0],
                bp[1] + (mirrorX ? 0 : points[1]), bp[2]
            };

            double[] oPt9 = new double[3] { bp[0] + points[0] + dimP.dim_h,
                (oPt7[1] + oPt8[1]) / 2, bp[2]
            };

            if (mirrorY)
            {
                double x = bp[0] + points[0] / 2;

                BoardUtil.mirrorAxis(oPt1, 0, x, false);
                BoardUtil.mirrorAxis(oPt2, 0, x, false);
                BoardUtil.mirrorAxis(oPt3, 0, x, false);
                BoardUtil.mirrorAxis(oPt4, 0, x, false);
                BoardUtil.mirrorAxis(oPt5, 0, x, false);
                BoardUtil.mirrorAxis(oPt6, 0, x, false);
                BoardUtil.mirrorAxis(oPt7, 0, x, false);
                BoardUtil.mirrorAxis(oPt8, 0, x, false);
                BoardUtil.mirrorAxis(oPt9, 0, x, false);
            }

            #endregion

            #region Вывод числов(х) значении размеров

            int[] oRetIdxs = new int[3];
            dimP.mainDim =
                DimensionDraw.getDimText(m_s, dimP.dimPrec);
            oRetIdxs[0] =
                dimD.newDim(oPt1, oPt2, oPt3, LineOrientation.HORIZ);

            dimP.mainDim =
                DimensionDraw.getDimText(m_t, dimP.dimPrec);
            oRetIdxs[1] =
                dimD.newDim(oPt5, oPt4, oPt6, LineOrientation.VERT);

            dimP.mainDim =
                DimensionDraw.getDimText(m_t1, dimP.dimPrec);
            oRetIdxs[2] =
                dimD.newDim(oPt7, oPt8, oPt9, LineOrientation.VERT);
            #endregion

            return oRetIdxs;
        }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale,
            dim.DimensionParam dimP)
        {
            EdgeDimOut ret;
            if (mirrorY)
            {
                ret = new EdgeDimOut(2 * dimP.dim_h, dimP.dim_h, 0, dimP.dim_h);
            }
            else
            {
                ret = new EdgeDimOut(2 * dimP.dim_h, dimP.dim_h, 0, dimP.dim_h);
            }

            return ret;
        }

        #endregion
    }
}
