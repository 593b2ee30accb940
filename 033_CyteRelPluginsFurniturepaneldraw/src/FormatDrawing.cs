/*
 * Lays out developed views of furniture panels on drawing formats in bCAD, one object group per
 * panel. The formats are frames with title blocks. createDrawing sets up the dimension, edge,
 * hole-table and frame helpers. For each panel it fills the shared FormatData, draws the panel
 * through the plane or bent path, and places the group on a roughly square grid. Each path picks a
 * scale that fits its views on one format or splits them over two, and scales the sizes held in a
 * FormatDrawingParam. It then stacks captions and tables upward from the bottom of the free area,
 * centres the views in what is left and draws one frame per page.
 */
using System;
using System.Collections.Generic;


using CyteRel.bCAD4;
using fo;

using drarebex.sys;

using FormatINI;

namespace CyteRel.Plugins.Furniture.paneldrawing
{

    /// <summary>
    /// Класс для рисования развёртки детали в формате чертежа
    /// handle for paneldrawing
    /// </summary>
    public class FormatDrawing : Drawing
    {

        /// <summary>
        /// GOST frame drawer, built in createDrawing with the solid and auxiliary line widths and
        /// the main colour; createFormat uses it when m_fd.standart_type is 0.
        /// </summary>
        private drarebex.format.DrawFormats m_drGOST;
        /// <summary>
        /// ISO frame drawer. It is handed m_fd through setFormatData, and createFormat uses it for
        /// any standart_type other than 0.
        /// </summary>
        private drarebex.format.Formats m_drISO;
        /// <summary>
        /// Format data shared by every panel and every method here. Product, material, document,
        /// scale, page number and page count are written into it before frames are drawn.
        /// formatType selects whether getFreeSpace, getFormatSize and the delta getters answer for
        /// the first page (1) or for a following page (2).
        /// </summary>
        private drarebex.format.FormatData m_fd;
        /// <summary>
        /// The instance created by this initializer is replaced by the result of
        /// ReadSaveFormatINI.readINI in the constructor; getBytes serialises these settings onto
        /// every panel group.
        /// </summary>
        private DataFormatINI dataFormatINI = new DataFormatINI();

        /// <summary>
        /// Hands the panels and their draw parameters to the base class; createDrawing later pairs
        /// m_panels[i] with m_dp[i] by index.
        /// </summary>
        public FormatDrawing(List<DrawingPanel> panels, List<BoardDrawParam> dp) : base(panels, dp)
        {
            // The scale table is initialised before anything else because every scale lookup below
            // indexes FormatScale.scaleDouble and scaleString.
            drarebex.format.FormatScale.initScale();
            dataFormatINI = ReadSaveFormatINI.readINI();
        }

        /// <summary>
        /// Serialises the INI settings as a tagged record. A leading header integer comes first,
        /// then pairs of an integer tag and a value, tags 0 to 27 in field order, with -1 closing
        /// the list. The values come from dataFormatINI, not from m_fd, so the product, material
        /// and document set per panel are not part of this record.
        /// </summary>
        private byte[] getBytes()
        {
            SupportClass.MemoryStream mem = new SupportClass.MemoryStream();
            mem.WriteInt(33693697);
            mem.WriteInt(0);

            // The 0 written just before is the tag of this format value; each later WriteInt with
            // a small number is the tag of the value written right after it.
            mem.WriteInt(dataFormatINI.format);
            mem.WriteInt(1);
            mem.WriteInt(dataFormatINI.formatType);
            mem.WriteInt(2);
            mem.WriteInt(dataFormatINI.formatFactor);
            mem.WriteInt(3);
            mem.WriteInt(dataFormatINI.formatOrientation);
            mem.WriteInt(4);
            mem.WriteDouble(dataFormatINI.formatScale);
            mem.WriteInt(5);
            mem.WriteString(dataFormatINI.develop);
            mem.WriteInt(6);
            mem.WriteString(dataFormatINI.check);
            mem.WriteInt(7);
            mem.WriteString(dataFormatINI.tControl);
            mem.WriteInt(8);
            mem.WriteString(dataFormatINI.nControl);
            mem.WriteInt(9);
            mem.WriteString(dataFormatINI.confirme);
            mem.WriteInt(10);
            mem.WriteString(dataFormatINI.product);
            mem.WriteInt(11);
            mem.WriteString(dataFormatINI.material1);
            mem.WriteInt(12);
            mem.WriteString(dataFormatINI.material2);
            mem.WriteInt(13);
            mem.WriteString(dataFormatINI.material3);
            mem.WriteInt(14);
            mem.WriteString(dataFormatINI.document);
            mem.WriteInt(15);
            mem.WriteString(dataFormatINI.factory);
            mem.WriteInt(16);
            mem.WriteString(dataFormatINI.mass);
            mem.WriteInt(17);
            mem.WriteString(dataFormatINI.scale);
            mem.WriteInt(18);
            mem.WriteString(dataFormatINI.currentPage);
            mem.WriteInt(19);
            mem.WriteString(dataFormatINI.numberPages);
            mem.WriteInt(20);
            mem.WriteBoolean(dataFormatINI.secondVert);
            mem.WriteInt(21);
            mem.WriteBoolean(dataFormatINI.inscriptionUp);
            mem.WriteInt(22);
            mem.WriteBoolean(dataFormatINI.inscriptionAdd);
            mem.WriteInt(23);
            mem.WriteBoolean(dataFormatINI.topFrame);
            mem.WriteInt(24);
            mem.WriteBoolean(dataFormatINI.mainFrame);
            mem.WriteInt(25);
            mem.WriteDouble(dataFormatINI.mainLW);
            mem.WriteInt(26);
            mem.WriteDouble(dataFormatINI.thinLW);
            mem.WriteInt(27);
            mem.WriteDouble(dataFormatINI.fontLW);
            // -1 marks the end of the tag list.
            mem.WriteInt(-1);
            // The stream is rewound so ReadBytes returns the whole buffer from its first byte,
            // Length bytes in all.
            mem.Position = 0;
            return mem.ReadBytes((int)mem.Length);
        }

        /// <summary>
        /// handle for paneldrawing
        /// </summary>
        public override void  createDrawing(bCADEditor ctxt)
        {
            // The base setup runs first. Then the dimension parameters, the edge creator, the hole
            // table and the frame drawers are built in that order, because drawPanel and its
            // helpers read m_dimP, m_dimD, m_dec, m_oth, m_fd, m_drGOST and m_drISO.
            base.createDrawing(ctxt);

            // create dim parameters
            m_dimP = new dim.DimensionParam();
            m_dimD = new dim.DimensionDraw(m_dimP);
            m_dimP.dimArr = PanelDrConst.FONT_W;
            m_dimP.dim_h = PanelDrConst.FONT_H;
            m_dimP.dimEnd = PanelDrConst.FONT_H;
            m_dimP.dim_w = PanelDrConst.FONT_W;
            m_dimP.dimW = PanelDrConst.AUXILIARY_LINE_WIDTH;
            // Unlike the assignments above, this copies from the new parameters into the global
            // constant, so ARROW_TYPE takes the arrow setting of the freshly created
            // DimensionParam.
            PanelDrConst.ARROW_TYPE = m_dimP.arrow;
            PanelDrUtils.getMinDimOut(m_dimP, 4);

            // create BoardDrawEdge edge for the Format test
            m_dec = getDrawingEdgeCreator(1, 1);
            // Every panel gets its test edges from this creator before any panel is drawn.
            createBoardDrawEdgeForFromatTest(m_dec);

            // create table of holes
            m_oth = getOneTypeHole();

            // create format
            m_fd = PanelDrConst.getFormatData();
            // Frame drawers for both standards are created here; which one draws a page is decided
            // per frame in createFormat from m_fd.standart_type.
            m_drGOST = new drarebex.format.DrawFormats(PanelDrConst.SOLID_LINE_WIDTH, PanelDrConst.AUXILIARY_LINE_WIDTH,
                PanelDrConst.MAIN_DRAW_COLOR);

            m_drISO = new drarebex.format.Formats();
            m_drISO.setFormatData(m_fd);

            // create drawing
            double[] bp = new double[3];
            double[] sz = m_fd.getFormatSize();
            // Panels are arranged in rows of k, where k is the square root of the panel count
            // rounded to the nearest integer. For 5 panels, sqrt 2.24 + 0.5 = 2.74 gives k = 2 and
            // rows of 2, 2 and 1. With no panels the loop does not run, so k = 0 is never used as
            // a divisor.
            int k = (int)(System.Math.Sqrt((int)m_panels.Count) + 0.5);
            // The row step is the height of one first-page format, read before any drawing changes
            // formatType.
            double ydelta = sz[1];

            // Redraw is switched off while all panels are drawn and switched back on after the
            // loop.
            bCAD.enableRedraw(false);
            for (int i = 0; i < m_panels.Count; ++i)
            {
                // create drawing         
                fillBoardFormatData(m_panels[i], m_fd);
                // fillBoardFormatData fills m_fd first, so each frame's title block shows this
                // panel's name, core material and code. drawPanel returns the ids of every created
                // object, or null when a plane panel has draw type 0. It throws
                // ApplicationException for panel types other than plane or bent.
                List<int> ret = drawPanel(ctxt, bp, m_panels[i], m_dp[i]);
                if (ret != null && ret.Count > 0)
                {
                    // таблица
                    int gid = bCAD.makeGroup(ret);
                    // All objects of the panel become one group carrying the serialised format
                    // settings and the current base point bp as vertex data.
                    bCAD.setObjectData(gid, StdGuids.EskdFormatGuid, getBytes());
                    bCAD.setObjectVertices(gid, StdGuids.EskdFormatVertexGuid, bp);

                    // смещаем табличку
                    if (((i + 1) % k) == 0)
                    {
                        // After every k-th drawn panel, the next one starts at x = 0 one row
                        // higher.
                        bp[0] = 0;
                        bp[1] += ydelta;
                    }
                    else
                    {
                        // Otherwise the next panel moves right by the format width times the page
                        // count that the draw path wrote into m_fd.numberPages, so multi-page
                        // panels do not overlap. A panel that drew nothing leaves bp unchanged.
                        // int.Parse needs numberPages to hold a decimal integer.
                        bp[0] += sz[0] * int.Parse(m_fd.numberPages);
                    }
                }
            }

            bCAD.enableRedraw(true);
        }

        /// <summary>
        /// Create BoardDrawEdge edge for the Format test
        /// </summary>
        protected internal virtual void  createBoardDrawEdgeForFromatTest(DrawingEdgeCreator dec)
        {
            // Each panel, in list order, creates its test edges with the shared creator dec; the
            // method is virtual, so a subclass may replace this step.
            for (int i = 0; i < m_panels.Count; i++)
            {
                m_panels[i].createEdgeForFromatTest(dec);
            }
        }


        /// <summary>
        /// Returns an empty string for a missing material. Otherwise the material must be a
        /// FurObjectMat or the cast throws InvalidCastException; its name and path are joined by
        /// FurUtil.getFullName together with the additional material path.
        /// </summary>
        private string getMaterialName(Material mat)
        {
            if (mat == null)
                return string.Empty;
            return FurUtil.getFullName(mat.m_name, ((FurObjectMat)mat).m_path, PanelDrConst.ADD_MATERIAL_PATH, "");
        }

        private void fillBoardFormatData(DrawingPanel dp, drarebex.format.FormatData fd)
        {
            // Only the product, first material and document fields are set; every other title
            // field keeps whatever m_fd already held.
            fd.product = dp.BoardName;
            fd.material1 = getMaterialName(dp.Board.materialCore);
            fd.document = dp.BoardCode;
        }

        private List<int> drawPanel(bCADEditor ctxt, double[] bp, DrawingPanel panel, BoardDrawParam dp)
        {
            // Plane panels receive their BoardDrawParam; bent panels are drawn without it.
            if (panel is DrawingPanelPlane)
            {
                return drawPanelPlane(ctxt, bp, (DrawingPanelPlane)panel, dp);
            }
            else if (panel is DrawingPanelBent)
            {
                return drawPanelBent(ctxt, bp, (DrawingPanelBent)panel);
            }

            throw new System.ApplicationException("Unknown DrawingPanel type");
        }
        /// <summary>
        /// Lays out a bent panel as a sweep and a top view. Both go on one format if
        /// getPanelBentScale fits them. Otherwise the sweep goes on the first page and the top view
        /// on a second page one format width to the right. Captions are stacked upward from the
        /// bottom of the free area before the views are placed.
        /// </summary>
        private List<int> drawPanelBent(bCADEditor ctxt, double[] bp, DrawingPanelBent panel)
        {

            // set Layer
            setLayer(panel);
            // create drawing param
            FormatDrawingParam fdp = getDrawingParam(panel, m_fd.getFreeSpace()[0]);
            // getScale multiplies the face and back sizes in fdp by the chosen factor and sets
            // fdp.formatCount, which decides the branch below.
            double scale = getScale(ctxt, panel, fdp);

            // The edge creator receives the drawing scale only when edges are drawn;
            // createEdgeForDraw runs in either case.
            if (PanelDrConst.DRAW_EDGE)
            {
                m_dec.Scale = scale;
            }
            panel.createEdgeForDraw(m_dec);

            // Every measurement read below is for the first page.
            m_fd.formatType = 1;
            List<int> rt = new List<int>();
            // Half a dimension text height is the gap left between stacked blocks.
            double spaceH = m_dimP.dim_h / 2;

            // прочитать значения
            double[] leftBottomDelta = m_fd.getLeftBottomDelta();
            double[] rightTopDelta = m_fd.getRightTopDelta();
            double[] inscriptionSize = m_fd.getInscriptionSize();
            double[] freeSpace = m_fd.getFreeSpace();
            double[] frmtSize = m_fd.getFormatSize();

            // начальные координаты
            double[] p = { bp[0], bp[1], bp[2] };

            // координаты инфополя
            p[1] = bp[1] + leftBottomDelta[1] + 2.5;

            // draw TextTable
            if (fdp.tt_height > 0)
            {
                // The text table starts at the left edge of the inscription area: format width
                // minus the right margin minus the inscription width, plus 2.5, measured from bp.
                p[0] = bp[0] + frmtSize[0] - rightTopDelta[0] - inscriptionSize[0] + 2.5;
                rt.AddRange(panel.createTextTable(ctxt, p, fdp.tt_width));
                // Each block raises p[1] by its own height plus the gap, so the next block starts
                // above it.
                p[1] += fdp.tt_height + spaceH;
            }

            // draw plane material capture
            if (fdp.fb_height > 0)
            {
                p[0] = bp[0] + leftBottomDelta[0] + 5;
                rt.AddRange(panel.createPlaneMaterialCap(p, fdp.tt_width));
                p[1] += fdp.fb_height + spaceH;
            }

            // draw edge capture
            if (fdp.edge_cap_height > 0)
            {
                p[0] = bp[0] + leftBottomDelta[0] + 5;
                // Unlike the blocks above, the edge caption raises p[1] by its height before the
                // call and by the gap only afterwards.
                p[1] += fdp.edge_cap_height;
                int l = panel.createEdgeName(ctxt, p, fdp.edge_cap_width);
                rt.Add(l);
                p[1] += spaceH;
            }

            // For one page, allH is the total height of both stacked views. It is the top view
            // with its bottom margin, two gaps and two more bottom margins, then the sweep with
            // its margins and 1.5 font heights for its label.
            if (fdp.formatCount == 1)
            {
                // draw side view
                double allH = fdp.back_b_delta + fdp.back_height + 2 * spaceH + 2 * fdp.back_b_delta + fdp.face_b_delta + fdp.face_height + fdp.face_t_delta + 1.5 * PanelDrConst.FONT_H;
                // Half of the height left between the captions and the top of the free area
                // centres the pair. A negative value, when the views are taller than that space,
                // is clamped to 0 so the views start right above the captions.
                double deltaH = (freeSpace[1] - p[1] + bp[1] - allH) / 2.0;
                deltaH = (deltaH < 0) ? (0) : deltaH;
                // Horizontal centring is the free width minus the view's width and side margins,
                // halved, plus its left margin. For example, a free width of 400, a width of 200
                // and margins of 10 and 10 give 10 + 90 = 100 from the left frame.
                p[0] = bp[0] + leftBottomDelta[0] + fdp.back_l_delta + (freeSpace[0] - fdp.back_width - fdp.back_l_delta - fdp.back_r_delta) / 2;
                p[1] += deltaH + fdp.back_b_delta + spaceH;
                bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                // The top view is drawn first. Then p moves up by its height, two gaps, two bottom
                // margins and the sweep's bottom margin to place the sweep above it.
                createTopViewDrawing(ctxt, p, panel, fdp, scale, rt);
                p[1] += fdp.back_height + 2 * spaceH + 2 * fdp.back_b_delta + fdp.face_b_delta;
                p[0] = bp[0] + leftBottomDelta[0] + fdp.face_l_delta + (freeSpace[0] - fdp.face_width - fdp.face_l_delta - fdp.face_r_delta) / 2;
                bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                createSweepDrawing(ctxt, p, panel, fdp, scale, rt);
            }
            else
            {
                // With two pages, deltaH is the first page's height left above the captions, and
                // the sweep is centred vertically in it.
                double deltaH = freeSpace[1] - p[1] + bp[1];

                p[1] += fdp.face_b_delta + (deltaH - fdp.face_b_delta - fdp.face_t_delta - fdp.face_height) / 2;
                p[0] = bp[0] + leftBottomDelta[0] + fdp.face_l_delta + (freeSpace[0] - fdp.face_width - fdp.face_l_delta - fdp.face_r_delta) / 2;
                bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                createSweepDrawing(ctxt, p, panel, fdp, scale, rt);

                // The top view goes on the second page, one format width to the right, centred in
                // both directions of the free area; the captions exist on the first page only.
                p[0] = bp[0] + frmtSize[0] + leftBottomDelta[0] + fdp.back_l_delta + (freeSpace[0] - fdp.back_width - fdp.back_l_delta - fdp.back_r_delta) / 2;
                p[1] = bp[1] + leftBottomDelta[1] + fdp.back_b_delta + (freeSpace[1] - fdp.back_b_delta - fdp.back_t_delta - fdp.back_height) / 2;
                bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
                createTopViewDrawing(ctxt, p, panel, fdp, scale, rt);
            }

            FurUtil.copy_vect(p, bp, 0, 0);

            // numberPages is written before the frames so every title block shows the page count;
            // createFormat fills currentPage for each frame.
            m_fd.numberPages = "" + fdp.formatCount;
            for (int i = 0; i < fdp.formatCount; i++)
            {
                int fId = createFormat(p, (i == 0), i + 1);
                rt.Add(fId);
                p [0] += frmtSize[0];
            }

            return rt;
        }

        /// <summary>
        /// Draw type 0 means nothing is drawn, and the null return makes createDrawing skip
        /// grouping and keep its grid position. Otherwise the layer is set, fdp and the scale are
        /// computed, edges and the hole table are prepared, and the DRAW_TWO_VIEW bit chooses the
        /// layout.
        /// </summary>
        private List<int> drawPanelPlane(bCADEditor ctxt, double[] bp, DrawingPanelPlane panel, BoardDrawParam dp)
        {
            int drawType = getDrawType(dp);
            if (drawType == 0)
            {
                return null;
            }

            // create Layer
            bCAD.setColor(PanelDrConst.MAIN_DRAW_COLOR);
            setLayer(panel);

            // create drawing param
            FormatDrawingParam fdp = getDrawingParam(ctxt, panel, dp, (m_fd.getFreeSpace())[0]);
            // getScale decides between one-view and two-view scaling from dp.draw_main_view and
            // dp.draw_back_view, independently of the DRAW_TWO_VIEW bit tested below.
            double scale = getScale(ctxt, panel, dp, fdp);
            
            if (PanelDrConst.DRAW_EDGE)
            {
                m_dec.Scale = scale;
            }
            panel.createEdgeForDraw(m_dec);
            
            // m_tbl is the hole table passed to every TableCanvas.createDrawing call in both view
            // layouts.
            m_tbl = getDrawnTable(ctxt, panel, m_oth);
            
            dim.DimensionDraw.cleaRets();

            if ((drawType & DrawingPanel.DRAW_TWO_VIEW) == DrawingPanel.DRAW_TWO_VIEW)
            {
                return createTwoViewPanel(ctxt, bp, panel, drawType, fdp, dp, scale);
            }
            else
            {
                return createOneViewPanel(ctxt, bp, panel, drawType, fdp, dp, scale);
            }
        }


        /// <summary>
        /// Create one view panel
        /// </summary>
        private List<int> createOneViewPanel(bCADEditor ctxt, double[] bp, DrawingPanelPlane panel, int drawType, FormatDrawingParam fdp,
            BoardDrawParam dp, double scale)
        {
            // Lays out a panel drawn in one view. Captions are stacked from the bottom; the corner
            // sign and edge strip go near the top; hole tables go under and beside the view;
            // overflow tables go on extra pages. The view is then centred in what is left.
            m_fd.formatType = 1;
            List<int> rt = new List<int>();
            double spaceH = m_dimP.dim_h / 2;

            // standart_type 0 selects the GOST sizes: the edge strip is 70 narrower and starts 73
            // instead of 3 from the left margin, and 11 is taken off corner and strip heights.
            bool gostStandart = (m_fd.standart_type == 0);

            // прочитать значения
            double[] leftBottomDelta = m_fd.getLeftBottomDelta();
            double[] rightTopDelta = m_fd.getRightTopDelta();
            double[] inscriptionSize = m_fd.getInscriptionSize();
            double[] freeSpace = m_fd.getFreeSpace();
            double[] frmtSize = m_fd.getFormatSize();

            // начальные координаты
            double[] p = { bp[0], bp[1], bp[2] };
            // prew is the same array as p, not a copy, so every later change to p[1] is also seen
            // through prew[1].
            double[] prew = p;

            // координаты инфополя
            p[1] = bp[1] + leftBottomDelta[1] + 2.5;

            // draw TextTable
            if (fdp.tt_height > 0)
            {
                p[0] = bp[0] + frmtSize[0] - rightTopDelta[0] - inscriptionSize[0] + 2.5;
                rt.AddRange(panel.createTT(p, fdp.tt_width));
                p[1] += fdp.tt_height + spaceH;
            }

            // draw plane material capture
            if (fdp.fb_height > 0)
            {
                p[0] = bp[0] + leftBottomDelta[0] + 5;
                rt.AddRange(panel.createPlaneMaterialCap(p, fdp.tt_width));
                p[1] += fdp.fb_height + spaceH;
            }

            // draw hole capture
            if (fdp.hole_cap_height > 0)
            {
                p[0] = bp[0] + leftBottomDelta[0] + 5;
                // Like the edge caption, the hole names are raised by their height before being
                // drawn and by the gap afterwards.
                p[1] += fdp.hole_cap_height;
                rt.AddRange(panel.createHoleNames(ctxt, p, fdp.hole_cap_width, drawType, m_oth));
                p[1] += spaceH;
            }

            // draw edge capture
            if (fdp.edge_cap_height > 0)
            {
                p[0] = bp[0] + leftBottomDelta[0] + 5;
                p[1] += fdp.edge_cap_height;
                int l = panel.createEdgeName(ctxt, p, fdp.edge_cap_width);
                rt.Add(l);
                p[1] += spaceH;
            }

            // turn aside sizes to left
            double cornerHeight = 0.0;
            double edgeElemWidth;
            double[] temp = new double[] { bp[0], bp[1], bp[2] };
            // draw table name
            if (panel.HaveHoles && PanelDrConst.TABLE_IN_DRAWING)
            {
                // The corner sign goes to the bottom left, next to the title block, when captions
                // plus inscription are at least as tall as the sign and the width beside the
                // inscription exceeds the sign's width. It then takes no vertical room, and the
                // edge strip keeps its full width.
                if ((fdp.fb_height + fdp.tt_height + inscriptionSize[1] >= fdp.corner_height) &&
                    (freeSpace[0] - inscriptionSize[0] > fdp.corner_width))
                {
                    temp[0] = bp[0] + leftBottomDelta[0] + 1.5 * m_dimP.dim_w;
                    temp[1] = bp[1] + leftBottomDelta[1] - inscriptionSize[1] + m_dimP.dim_w;
                    int corner = panel.createCornerSign(ctxt, temp, PanelDrConst.CORNER, m_dimD);
                    rt.Add(corner);
                    edgeElemWidth = gostStandart ? freeSpace[0] - 70 : freeSpace[0];
                }
                else
                {
                    // Otherwise the sign sits in the top-right corner, the edge strip loses the
                    // sign's width, and cornerHeight reserves its height. On GOST the sign is
                    // raised by 11 and only the rest counts, so corner_height 20 reserves 9.
                    // Elsewhere it is lowered by 3 and all 20 are reserved.
                    temp[0] = bp[0] + frmtSize[0] - rightTopDelta[0] - fdp.corner_width;
                    temp[1] = bp[1] + frmtSize[1] - rightTopDelta[1] - fdp.corner_height;

                    if (gostStandart)
                    {
                        temp[1] += 11;
                        if (fdp.corner_height > 11)
                        {
                            cornerHeight = fdp.corner_height - 11;
                        }
                    }
                    else
                    {
                        cornerHeight = fdp.corner_height;
                        temp[1] -= 3;
                    }
                 
                    int corner = panel.createCornerSign(ctxt, temp, PanelDrConst.CORNER, m_dimD);
                    rt.Add(corner);
                    edgeElemWidth = (gostStandart ? freeSpace[0] - 70 : freeSpace[0]) - fdp.corner_width;
                }
            }
            else
            {
                // When no hole table is drawn, no corner sign is placed and nothing is reserved at
                // the top.
                edgeElemWidth = gostStandart ? freeSpace[0] - 70 : freeSpace[0];
            }

            // draw edge view
            if (PanelDrConst.DRAW_EDGE_CONTOUR)
            {
                // The edge strip hangs from the top margin, shifted by the same GOST offsets as
                // its width.
                temp[0] = bp[0] + leftBottomDelta[0] + (gostStandart ? 73 : 3);
                temp[1] = bp[1] + frmtSize[1] - rightTopDelta[1] + (gostStandart ? 11 : 0);
                int[] edgeElem = panel.createEdgeElemDrawing(ctxt, temp, edgeElemWidth,
                    ((drawType & DrawingPanel.DRAW_FACE_VIEW) > 0), m_dec, m_dimD);
                if (edgeElem != null)
                {
                    rt.AddRange(edgeElem);
                }
                
                // The strip height is queried with the same width, view flag, edge creator and
                // dimension drawer as the drawing call above.
                double height = panel.getEdgeElemHeight(ctxt, edgeElemWidth, 
                    ((drawType & DrawingPanel.DRAW_FACE_VIEW) > 0), m_dec, m_dimD);
                // On GOST 11 is taken off the strip height, but the strip reserves nothing when
                // corner_height is 11 or less; the test is made on corner_height, not on the strip
                // height.
                if(m_fd.standart_type == 0)
                {
                    if(fdp.corner_height > 11)
                    {
                        height -= 11;
                    }
                    else
                    {
                        height = 0;
                    }
                }
                                 
                // The top reservation is the larger of the corner sign's and the edge strip's.
                cornerHeight = System.Math.Max(cornerHeight, height);
            }

            // scaledHeight is the first-page drawing height computed from already scaled sizes;
            // drawHoleHeight is the height taken by captions above the bottom margin.
            double scaledHeight = fdp.firstPageDrawH;
            double drawHoleHeight = p[1] - bp[1] - leftBottomDelta[1];
            double corHeight = cornerHeight;

            double extraWidth = 0;
            if (PanelDrConst.TABLE_IN_DRAWING)
            {
                double[] tablePos = { 0, 0, 0 };
                double[] p1max = { 0, 0, 0 };
                double[] p2max = { 0, 0, 0 };
                // tcs[0] covers the area under the view: the full free width, and the height left
                // after the drawing, captions and top reservation, each less two font heights of
                // margin. tcs[1] is the strip beside the view: the width left after the drawing
                // and three font heights, and as tall as the drawing.
                double availableWidth = freeSpace[0] - 2 * PanelDrConst.FONT_H;
                double availableHeight = freeSpace[1] - scaledHeight - drawHoleHeight - corHeight - 2 * PanelDrConst.FONT_H;
                double extraLeftWidth = freeSpace[0] - getDrawingWidth(dp, fdp) - 3 * PanelDrConst.FONT_H;
                double extraHoleHeight = scaledHeight;
                
                // Following-page free space is read with formatType 2, and the type is set back to
                // 1 at once because freeSpace is reused for first-page placement.
                m_fd.formatType = 2;
                freeSpace = m_fd.getFreeSpace();
                double availableWidth2 = freeSpace[0] - 2 * PanelDrConst.FONT_H;
                double availableHeight2 = freeSpace[1] - 2 * PanelDrConst.FONT_H;
                m_fd.formatType = 1;
                freeSpace = m_fd.getFreeSpace();

                TableCanvas[] tcs = new TableCanvas[2];
                tcs[0] = new TableCanvas(tablePos, (int)availableWidth, (int)availableHeight);
                tcs[1] = new TableCanvas(tablePos, (int)extraLeftWidth, (int)extraHoleHeight);

                // Each of these canvases spans a whole following page and takes table rows that
                // fit neither first-page canvas; every non-empty one becomes an extra page below.
                TableCanvas[] tc2s = new TableCanvas[6]; //количество форматов: ограничено для избежания бесконечного цикла
                for (int j = 0; j < tc2s.Length; ++j)
                {
                    tc2s[j] = new TableCanvas(tablePos, (int)availableWidth2, (int)availableHeight2);
                }

                // The tcs pair is passed in the slot of the view being drawn and null in the
                // other. Rows are spaced by half a font height, truncated to int.
                fillHoleTableCanvas(panel, dp, (dp.draw_main_view) ? tcs : null, (dp.draw_back_view) ? tcs : null, tc2s, (int)(PanelDrConst.FONT_H / 2));

                if (tcs[0].ItemCount > 0)
                {
                    // getBound writes the table's extent into p1max and p2max. The table starts
                    // one font height from the left margin, with its reference at its own height
                    // above p. p and drawHoleHeight then grow by that height plus a font height,
                    // so the view is centred above the table.
                    tcs[0].getBound(p1max, p2max, false);
                    tablePos[0] = bp[0] + leftBottomDelta[0] + PanelDrConst.FONT_H;
                    tablePos[1] = prew[1] + p2max[1] - p1max[1];
                    rt.AddRange(tcs[0].createDrawing(tablePos, 0, 0, false, false, m_tbl));
                    drawHoleHeight += p2max[1] - p1max[1] + PanelDrConst.FONT_H;
                    p[1] += p2max[1] - p1max[1] + PanelDrConst.FONT_H;
                }
                if (tcs[1].ItemCount > 0)
                {
                    tcs[1].getBound(p1max, p2max, false);
                    extraWidth = p2max[0] - p1max[0] + PanelDrConst.FONT_H;
                    // The side table sits right of the view. The drawing plus table width is
                    // centred in the free width, and the table starts one font height past the
                    // drawing's right end. It is centred vertically in the height left above
                    // captions, the bottom table and the top reservation.
                    tablePos[0] = bp[0] + leftBottomDelta[0] + (freeSpace[0] - getDrawingWidth(dp, fdp) - extraWidth) / 2
                        + getDrawingWidth(dp, fdp) + PanelDrConst.FONT_H;
                    tablePos[1] = prew[1] + (freeSpace[1] - drawHoleHeight - corHeight - p2max[1] + p1max[1]) / 2 + p2max[1] - p1max[1];
                    rt.AddRange(tcs[1].createDrawing(tablePos, 0, 0, false, false, m_tbl));
                }
                
                // make an information table where there are no information in main inscription
                tablePos[1] = bp[1] + frmtSize[1] - rightTopDelta[1] - PanelDrConst.FONT_H;
                for (int s = 0; s < tc2s.Length; ++s)
                {
                    // Overflow page s lies (s + 1) format widths to the right, with its table
                    // hanging from one font height below the top margin. The first empty canvas
                    // ends the loop, and each drawn canvas adds a page to fdp.formatCount so a
                    // frame is drawn for it.
                    tablePos[0] = bp[0] + leftBottomDelta[0] + frmtSize[0] * (s + 1);

                    if (tc2s[s].ItemCount <= 0)
                    {
                        break;
                    }
                    
                    ++fdp.formatCount;
                    rt.AddRange(tc2s[s].createDrawing(tablePos, tc2s[s].Width, tc2s[s].Height, true, true, m_tbl));
                }
            }

            double[] prewPosition = {0, 0, 0};
            // The view is centred horizontally together with the side table, and vertically in the
            // height left after captions, bottom table, top reservation and the drawing itself.
            // face_l_delta and face_b_delta move from the margin corner to the view's origin.
            prewPosition[0] = bp[0] + leftBottomDelta[0] + (freeSpace[0] - getDrawingWidth(dp, fdp) - extraWidth) / 2 + fdp.face_l_delta;
            prewPosition[1] = prew[1] + (freeSpace[1] - drawHoleHeight - corHeight - scaledHeight) / 2 + fdp.face_b_delta;
            prewPosition[2] = bp[2];
            
            // Only one view is drawn on this path: the main view if requested, otherwise the back
            // view.
            if (dp.draw_main_view)
            {
                createMainViewDrawing(ctxt, prewPosition, panel, dp, fdp, drawType, scale, spaceH, rt);
            }
            else
            {
                createBackViewDrawing(ctxt, prewPosition, panel, dp, fdp, drawType, scale, spaceH, rt);
            }

            FurUtil.copy_vect(prew, bp, 0, 0);

            // create format
            m_fd.numberPages = "" + fdp.formatCount;
            // One frame per page, each one format width to the right. The first uses the
            // first-page layout; the rest, overflow table pages included, use the following-page
            // layout.
            for (int i = 0; i < fdp.formatCount; i++)
            {
                int ftId = createFormat(prew, (i == 0), i + 1);
                rt.Add(ftId);
                prew[0] += frmtSize[0];
            }

            return rt;
        }

        /// <summary>
        /// Create two view panel
        /// </summary>
        private List<int> createTwoViewPanel(bCADEditor ctxt, double [] bp, DrawingPanelPlane panel, int drawType, FormatDrawingParam fdp, BoardDrawParam dp, double scale)
        {
            // Lays out the main and back views either together on one format or split over two. It
            // uses the same caption, corner sign, edge strip and table steps as the one-view
            // layout, plus a second table set for the back view's page.
            m_fd.formatType = 1;
            List<int> rt = new List<int>();
            // The page count from scaling is kept before overflow table pages increase
            // fdp.formatCount, so the one-page or two-page branch below follows the scale
            // decision.
            int formatCount = fdp.formatCount;
            bool gostStandart = (m_fd.standart_type == 0);
            double spaceH = m_dimP.dim_h / 2;

            // прочитать значения
            double[] leftBottomDelta = m_fd.getLeftBottomDelta();
            double[] rightTopDelta = m_fd.getRightTopDelta();
            double[] inscriptionSize = m_fd.getInscriptionSize();
            double[] freeSpace = m_fd.getFreeSpace();
            double[] frmtSize = m_fd.getFormatSize();

            // начальные координаты
            double[] p = { bp[0], bp[1], bp[2] };
            double[] prew = p;

            // координаты инфополя
            p[1] = bp[1] + leftBottomDelta[1] + 2.5;

            // draw TextTable
            if (fdp.tt_height > 0)
            {
                p[0] = bp[0] + frmtSize[0] - rightTopDelta[0] - inscriptionSize[0] + 2.5;
                rt.AddRange(panel.createTT(p, fdp.tt_width));
                p[1] += fdp.tt_height + spaceH;
            }

            // draw plane material capture
            if (fdp.fb_height > 0)
            {
                p[0] = bp[0] + leftBottomDelta[0] + 5;
                rt.AddRange(panel.createPlaneMaterialCap(p, fdp.tt_width));
                p[1] += fdp.fb_height + spaceH;
            }

            // draw hole capture
            p[0] = bp[0] + leftBottomDelta[0] + 5;

            // On one page the combined hole names are listed; with two pages only the face holes
            // are listed here.
            if (formatCount == 1)
            {
                if (fdp.hole_cap_height > 0)
                {
                    p[1] += fdp.hole_cap_height;
                    rt.AddRange(panel.createHoleNames(ctxt, p, fdp.hole_cap_width, drawType, m_oth));
                    p[1] += spaceH;
                }
            }
            else
            {
                if (fdp.hole_cap_face_height > 0)
                {
                    p[1] += fdp.hole_cap_face_height;
                    rt.AddRange(panel.createHoleNamesFace(ctxt, p, fdp.hole_cap_width, drawType, m_oth));
                    p[1] += spaceH;
                }
            }
            
            // draw edge capture
            if (fdp.edge_cap_height > 0)
            {
                p[0] = bp[0] + leftBottomDelta[0] + 5;
                p[1] += fdp.edge_cap_height;
                int l = panel.createEdgeName(ctxt, p, fdp.edge_cap_width);
                rt.Add(l);
                p[1] += spaceH;
            }


            // turn aside sizes to left
            double temp = 0;
            double edgeElemWidth;
            double[] tem = new double[] { bp[0], bp[1], bp[2] };
            // draw table name
            if (panel.HaveHoles && PanelDrConst.TABLE_IN_DRAWING)
            {
                if ((fdp.fb_height + fdp.tt_height + inscriptionSize[1] >= fdp.corner_height) &&
                    (freeSpace[0] - inscriptionSize[0] > fdp.corner_width))
                {
                    tem[0] = bp[0] + leftBottomDelta[0] + 1.5 * m_dimP.dim_w;
                    tem[1] = bp[1] + leftBottomDelta[1] - inscriptionSize[1] + m_dimP.dim_w;
                    int corner = panel.createCornerSign(ctxt, tem, PanelDrConst.CORNER, m_dimD);
                    rt.Add(corner);
                    // The edge strip is always 6 narrower here than in the one-view layout.
                    edgeElemWidth = (gostStandart ? freeSpace[0] - 70 : freeSpace[0]) - 6;
                }
                else
                {
                    tem[0] = bp[0] + frmtSize[0] - rightTopDelta[0] - fdp.corner_width;
                    tem[1] = bp[1] + frmtSize[1] - rightTopDelta[1] - fdp.corner_height;

                    if (gostStandart)
                    {
                        tem[1] += 11;
                        if (fdp.corner_height > 11)
                        {
                            temp = fdp.corner_height - 11;
                        }
                    }
                    else
                    {
                        temp = fdp.corner_height;
                        tem[1] -= 3;
                    }

                    int corner = panel.createCornerSign(ctxt, tem, PanelDrConst.CORNER, m_dimD);
                    rt.Add(corner);
                    edgeElemWidth = (gostStandart ? freeSpace[0] - 70 : freeSpace[0]) - fdp.corner_width - 6;
                }
            }
            else
            {
                edgeElemWidth = (gostStandart ? freeSpace[0] - 70 : freeSpace[0]) - 6;
            }

            if (PanelDrConst.DRAW_EDGE_CONTOUR)
            {
                tem[0] = bp[0] + leftBottomDelta[0] + (gostStandart ? 73 : 3);
                tem[1] = bp[1] + frmtSize[1] - rightTopDelta[1] + (gostStandart ? 11 : 0);
                int[] edgeElem = panel.createEdgeElemDrawing(ctxt, tem, edgeElemWidth,
                    (drawType & DrawingPanel.DRAW_FACE_VIEW) > 0, m_dec, m_dimD);
                if (edgeElem != null)
                {
                    rt.AddRange(edgeElem);
                }

                double height = panel.getEdgeElemHeight(ctxt, edgeElemWidth,
                    ((drawType & DrawingPanel.DRAW_FACE_VIEW) > 0), m_dec, m_dimD);
                if (m_fd.standart_type == 0)
                {
                    if (fdp.corner_height > 11)
                    {
                        height -= 11;
                    }
                    else
                    {
                        height = 0;
                    }
                }

                temp = System.Math.Max(temp, height);
            }

            double drawHoleHeight = p[1] - bp[1] - leftBottomDelta[1];
            double secondHoleHeight = 0;
            double corHeight = temp;
            double extraWidth = 0;
            double extraWidth2 = 0;
            double firstPageWidth = fdp.face_l_delta + fdp.face_width + fdp.face_r_delta;
            double firstPageHeight = fdp.face_b_delta + fdp.face_t_delta + fdp.face_height + 1.5 * PanelDrConst.FONT_H;
            double secondPageWidth = fdp.back_l_delta + fdp.back_width + fdp.back_r_delta;
            double secondPageHeight = fdp.back_b_delta + fdp.back_t_delta + fdp.back_height + 1.5 * PanelDrConst.FONT_H;

            if (PanelDrConst.TABLE_IN_DRAWING)
            {
                double[] tablePos = { 0, 0, 0 };
                double[] p1max = { 0, 0, 0 };
                double[] p2max = { 0, 0, 0 };
                double availableWidth = freeSpace[0] - 2 * PanelDrConst.FONT_H;
                double extraHoleHeight = fdp.firstPageDrawH;
                double availableHeight = freeSpace[1] - fdp.firstPageDrawH - drawHoleHeight - corHeight - 2 * PanelDrConst.FONT_H;
                double extraLeftWidth;
                // On one page, the side table also gives up the 10 gap kept between the two views.
                if (fdp.formatCount == 1)
                {
                    extraLeftWidth = freeSpace[0] - (fdp.firstPageDrawW + 3 * PanelDrConst.FONT_H + 10);
                }
                else
                {
                    extraLeftWidth = freeSpace[0] - fdp.firstPageDrawW - 3 * PanelDrConst.FONT_H;
                }

                // These are following-page measurements. tcs2[0] goes under the back view with the
                // corner height reserved, and tcs2[1] goes beside it, as tall as the back view.
                // tc3s are whole overflow pages. formatType returns to 1 afterwards.
                m_fd.formatType = 2;
                freeSpace = m_fd.getFreeSpace();
                double[] leftBottomDelta2 = m_fd.getLeftBottomDelta();
                double freeHeight2 = freeSpace[1];
                double availableWidth2 = freeSpace[0] - 2 * PanelDrConst.FONT_H;
                double availableHeight2 = freeSpace[1] - fdp.secondPageDrawH - fdp.corner_height - 2 * PanelDrConst.FONT_H;
                double extraLeftWidth2 = freeSpace[0] - fdp.secondPageDrawW - 3 * PanelDrConst.FONT_H;
                double extraHoleHeight2 = fdp.secondPageDrawH;
                double availableWidth3 = freeSpace[0] - 2 * PanelDrConst.FONT_H;
                double availableHeight3 = freeSpace[1] - 2 * PanelDrConst.FONT_H;
                m_fd.formatType = 1;
                freeSpace = m_fd.getFreeSpace();

                TableCanvas[] tcs = new TableCanvas[2];
                tcs[0] = new TableCanvas(tablePos, (int)availableWidth, (int)availableHeight);
                tcs[1] = new TableCanvas(tablePos, (int)extraLeftWidth, (int)extraHoleHeight);

                TableCanvas[] tcs2 = null;
                // Back-view tables exist only when the views are split over two pages; for one
                // page tcs2 stays null and is passed to fillHoleTableCanvas as null.
                if (fdp.formatCount > 1)
                {
                    tcs2 = new TableCanvas[2];
                    tcs2[0] = new TableCanvas(tablePos, (int)availableWidth2, (int)availableHeight2);
                    tcs2[1] = new TableCanvas(tablePos, (int)extraLeftWidth2, (int)extraHoleHeight2);
                }

                TableCanvas[] tc3s = new TableCanvas[6]; //количество форматов: ограничено для избежания бесконечного цикла
                for (int j = 0; j < tc3s.Length; ++j)
                {
                    tc3s[j] = new TableCanvas(tablePos, (int)availableWidth3, (int)availableHeight3);
                }

                // Rows are spaced by a full font height in this layout.
                fillHoleTableCanvas(panel, dp, tcs, tcs2, tc3s, (int)PanelDrConst.FONT_H);

                if (tcs[0].ItemCount > 0)
                {
                    tcs[0].getBound(p1max, p2max, false);
                    tablePos[0] = bp[0] + leftBottomDelta[0] + PanelDrConst.FONT_H;
                    tablePos[1] = p[1] + p2max[1] - p1max[1];
                    rt.AddRange(tcs[0].createDrawing(tablePos, 0, 0, false, false, m_tbl));
                    drawHoleHeight += p2max[1] - p1max[1] + PanelDrConst.FONT_H;
                    p[1] += p2max[1] - p1max[1] + PanelDrConst.FONT_H;
                }
                if (tcs[1].ItemCount > 0)
                {
                    tcs[1].getBound(p1max, p2max, false);
                    extraWidth = p2max[0] - p1max[0] + PanelDrConst.FONT_H;
                    tablePos[0] = bp[0] + leftBottomDelta[0] + (freeSpace[0] - fdp.firstPageDrawW - extraWidth) / 2
                        + fdp.firstPageDrawW + PanelDrConst.FONT_H;
                    tablePos[1] = p[1] + (freeSpace[1] - drawHoleHeight - corHeight - p2max[1] + p1max[1]) / 2 + p2max[1] - p1max[1];
                    rt.AddRange(tcs[1].createDrawing(tablePos, 0, 0, false, false, m_tbl));
                }
                if (tcs2 != null)
                {
                    if (tcs2[0].ItemCount > 0)
                    {
                        tcs2[0].getBound(p1max, p2max, false);
                        // The back view's bottom table is placed on the second format, one font
                        // height inside its margins; secondHoleHeight reserves its height plus two
                        // font heights for centring the back view.
                        tablePos[0] = bp[0] + frmtSize[0] + leftBottomDelta2[0] + PanelDrConst.FONT_H;
                        tablePos[1] = bp[1] + leftBottomDelta2[1] + PanelDrConst.FONT_H + p2max[1] - p1max[1];
                        rt.AddRange(tcs2[0].createDrawing(tablePos, 0, 0, false, false, m_tbl));
                        secondHoleHeight = p2max[1] - p1max[1] + 2 * PanelDrConst.FONT_H;
                    }
                    if (tcs2[1].ItemCount > 0)
                    {
                        tcs2[1].getBound(p1max, p2max, false);
                        extraWidth2 = p2max[0] - p1max[0] + PanelDrConst.FONT_H;
                        tablePos[0] = bp[0] + frmtSize[0] + leftBottomDelta2[0] + (freeSpace[0] - fdp.secondPageDrawW - extraWidth2) / 2
                            + fdp.secondPageDrawW + PanelDrConst.FONT_H;
                        tablePos[1] = bp[1] + leftBottomDelta2[1] + (freeHeight2 - secondHoleHeight - fdp.corner_height - p2max[1] + p1max[1]) / 2
                            + p2max[1] - p1max[1];
                        rt.AddRange(tcs2[1].createDrawing(tablePos, 0, 0, false, false, m_tbl));
                    }
                }

                // make an information table where there are no information in main inscription
                tablePos[0] = bp[0] + frmtSize[0] * fdp.formatCount + leftBottomDelta[0];
                // Overflow pages start after every page the views occupy, with tables hanging from
                // the top margin, and advance one format width each.
                tablePos[1] = bp[1] + frmtSize[1] - rightTopDelta[1] - PanelDrConst.FONT_H;
                for (int s = 0; s < tc3s.Length; ++s)
                {
                    if (tc3s[s].ItemCount <= 0)
                    {
                        break;
                    }

                    ++fdp.formatCount;
                    rt.AddRange(tc3s[s].createDrawing(tablePos, tc3s[s].Width, tc3s[s].Height, true, true, m_tbl));
                    tablePos[0] += frmtSize[0];
                }
            }

            // смещение начальной координаты
            double[] prewPosition = { bp[0], bp[1], bp[2] };
            // The layout branch uses the page count captured before overflow pages were added.
            if (formatCount == 1)
            {
                // The views sit side by side when at least 10 of width remain after both views and
                // two dimension heights. For example, a free width of 400, views 180 and 150 wide
                // and dim_h 5 leave 60, so the pair is centred with 10 between the views.
                // Otherwise they are stacked, with the main view below the back view.
                if (freeSpace[0] - firstPageWidth - secondPageWidth - 2 * m_dimP.dim_h >= 10)
                {
                    prewPosition[0] = bp[0] + leftBottomDelta[0] + m_dimP.dim_h + fdp.face_l_delta +
                        (freeSpace[0] - firstPageWidth - secondPageWidth - 2 * m_dimP.dim_h - 10 - extraWidth) / 2;

                    prewPosition[1] = p[1] + System.Math.Max(fdp.face_b_delta, fdp.back_b_delta) + 
                        (frmtSize[1] - p[1] + bp[1] - temp - System.Math.Max(firstPageHeight, secondPageHeight) - rightTopDelta[1]) / 2;

                    createMainViewDrawing(ctxt, prewPosition, panel, dp, fdp, drawType, scale, spaceH, rt);
                    // x moves past the main view's width and right margin, the 10 gap and the back
                    // view's left margin.
                    prewPosition[0] += fdp.face_width + fdp.face_r_delta + 10 + fdp.back_l_delta;

                    createBackViewDrawing(ctxt, prewPosition, panel, dp, fdp, drawType, scale, spaceH, rt);
                }
                else
                {
                    prewPosition[0] = bp[0] + leftBottomDelta[0] + (freeSpace[0] - fdp.firstPageDrawW - extraWidth) / 2 +
                        System.Math.Max(fdp.face_l_delta, fdp.back_l_delta);
                    prewPosition[1] = p[1] + (freeSpace[1] - drawHoleHeight - corHeight - fdp.firstPageDrawH) / 2 + fdp.face_b_delta;
                    createMainViewDrawing(ctxt, prewPosition, panel, dp, fdp, drawType, scale, spaceH, rt);
                    // In the stacked case y moves past the main view, its top margin, its 1.5-font
                    // label, the 10 gap and the back view's bottom margin.
                    prewPosition[1] += fdp.face_height + fdp.face_t_delta + 1.5 * PanelDrConst.FONT_H + 10 + fdp.back_b_delta;
                    createBackViewDrawing(ctxt, prewPosition, panel, dp, fdp, drawType, scale, spaceH, rt);
                }
            }
            else
            {
                // With two pages the main view is centred on the first page and the back view on
                // the second, which starts one first-page width to the right.
                double beginSecondFormatPoint = bp[0] + frmtSize[0];

                prewPosition[0] = bp[0] + leftBottomDelta[0] + (freeSpace[0] - firstPageWidth - extraWidth) / 2 +
                    fdp.face_l_delta;
                prewPosition[1] = p[1] + (freeSpace[1] - drawHoleHeight - corHeight - firstPageHeight) / 2 + fdp.face_b_delta;
                createMainViewDrawing(ctxt, prewPosition, panel, dp, fdp, drawType, scale, spaceH, rt);

                prew[0] = beginSecondFormatPoint;
                prew[1] = bp[1];

                //form 2
                m_fd.formatType = 2;
                // From here m_fd stays at type 2, and every margin and size is re-read for the
                // second page; createFormat sets the type again for each frame.
                leftBottomDelta = m_fd.getLeftBottomDelta();
                rightTopDelta = m_fd.getRightTopDelta();
                inscriptionSize = m_fd.getInscriptionSize();
                freeSpace = m_fd.getFreeSpace();
                frmtSize = m_fd.getFormatSize();
                
                prew[0] = beginSecondFormatPoint + leftBottomDelta[0] + 5;
                // The back-view space starts above the bottom margin and the back table's reserved
                // height. Back hole names are listed only when holes are not drawn as tables.
                prew[1] = bp[1] + leftBottomDelta[1] + secondHoleHeight;
                if (fdp.hole_cap_back_height > 0 && !PanelDrConst.TABLE_IN_DRAWING)
                {
                    prew[1] += 2.5 + fdp.hole_cap_back_height;
                    rt.AddRange(panel.createHoleNamesBack(ctxt, prew, fdp.hole_cap_width, drawType, m_oth));
                    prew[1] += spaceH;
                }

                if (panel.HaveHoles && PanelDrConst.TABLE_IN_DRAWING)
                {
                    // The corner-sign choice mirrors the first page, except that only the
                    // inscription height is compared, since no captions are stacked on this page;
                    // temp carries the reserved height into corHeight.
                    if ((inscriptionSize[1] >= fdp.corner_height) && (freeSpace[0] - inscriptionSize[0] > fdp.corner_width))
                    {
                        tem[0] = beginSecondFormatPoint + leftBottomDelta[0] + 1.5 * m_dimP.dim_w;
                        tem[1] = bp[1] + leftBottomDelta[1] - inscriptionSize[1] + m_dimP.dim_w;
                        temp = 0;
                        int corner = panel.createCornerSign(ctxt, tem, PanelDrConst.CORNER, m_dimD);
                        rt.Add(corner);
                    }
                    else
                    {
                        tem[0] = beginSecondFormatPoint + frmtSize[0] - rightTopDelta[0] - fdp.corner_width;
                        tem[1] = bp[1] + frmtSize[1] - rightTopDelta[1] - fdp.corner_height;

                        if (gostStandart)
                        {
                            tem[1] += 11;
                            if (fdp.corner_height > 11)
                            {
                                temp = fdp.corner_height - 11;
                            }
                        }
                        else
                        {
                            temp = fdp.corner_height;
                            tem[1] -= 3;
                        }

                        int corner = panel.createCornerSign(ctxt, tem, PanelDrConst.CORNER, m_dimD);
                        rt.Add(corner);
                    }
                }
                else
                {
                    temp = 0;
                }
                drawHoleHeight = prew[1] - bp[1] - leftBottomDelta[1];
                corHeight = temp;

                // The back view is centred on the second page the same way the main view is on the
                // first.
                prewPosition[0] = beginSecondFormatPoint + leftBottomDelta[0] +
                    (freeSpace[0] - secondPageWidth - extraWidth2) / 2 + fdp.back_l_delta;
                prewPosition[1] = prew[1] + (freeSpace[1] - drawHoleHeight - corHeight - secondPageHeight) / 2 + fdp.back_b_delta;
                createBackViewDrawing(ctxt, prewPosition, panel, dp, fdp, drawType, scale, spaceH, rt);
            }

            FurUtil.copy_vect(prew, bp, 0, 0);

            m_fd.numberPages = "" + fdp.formatCount;
            // Frames are drawn from prew, one per page, stepping by the current format width.
            for (int i = 0; i < fdp.formatCount; i++)
            {
                int ftId = createFormat(prew, (i == 0), i + 1);
                rt.Add(ftId);
                prew[0] += frmtSize[0];
            }

            return rt;
        }

        /// <summary>
        /// Draws one frame with title block at bp and returns its object id. formatType 1 is used
        /// for the first page and 2 for the rest, and currentPage holds the 1-based page index.
        /// GOST frames receive the page size truncated to int; other standards use m_drISO with
        /// only the position.
        /// </summary>
        private int createFormat(double[] bp, bool main, int formatIdx)
        {
            double[] sz;

            m_fd.formatType = main ? 1 : 2;
            m_fd.currentPage = "" + formatIdx;
            if (m_fd.standart_type == 0)
            {
                sz = m_fd.getFormatSize();
                return m_drGOST.drawFormat(bp, (int)sz[0], (int)sz[1], m_fd);
            }

            return m_drISO.drawFormat(bp);
        }

        /// <summary>
        /// Walks FormatScale.scaleDouble from index 0 and stops at the first factor where w times
        /// the factor exceeds freeW or h times the factor reaches freeH; the index before it is
        /// returned. If index 0 already fails, 0 is returned as well. With factors 0.5, 1 and 2 in
        /// that order, w = 150 and freeW = 200: 0.5 and 1 fit, 2 gives 300, so the result is 1.
        /// </summary>
        private int getScale(double freeW, double freeH, double w, double h)
        {
            int result = 0;
            for (int i = 0; i < drarebex.format.FormatScale.scaleDouble.Length; ++i)
            {
                if (((w * drarebex.format.FormatScale.scaleDouble[i]) > freeW) || ((h * drarebex.format.FormatScale.scaleDouble[i]) >= freeH))
                {
                    break;
                }
                result = i;
            }
            return result;
        }

        /// <summary>
        /// получить масштаб для развёртки которая рисуется в два вида
        /// </summary>
        private double getTwoViewScale(bCADEditor ctxt, DrawingPanelPlane panel, BoardDrawParam dp, FormatDrawingParam fdp)
        {
            // First tries to fit main and back views on one page, otherwise on two. It writes the
            // scale label and page count into m_fd, sets fdp.formatCount, and returns the factor.
            m_fd.formatType = 1;
            bool gost = (m_fd.standart_type == 0);
            double[] sz = m_fd.getFreeSpace();
            // подсчитать потребную высоту и ширину формата
            double formatWidth = 0;
            double formatHeight = 0;

            // ширина
            formatWidth += fdp.face_l_delta + fdp.face_r_delta;

            // высота
            formatHeight += fdp.face_t_delta + fdp.face_b_delta + 1.5 * PanelDrConst.FONT_H;

            // второй вид
            //ширина
            double backFormatWidth = fdp.back_l_delta + fdp.back_r_delta;

            //высота
            double backFormatHeight = fdp.back_t_delta + fdp.back_b_delta + 1.5 * PanelDrConst.FONT_H;

            // подпись над таблицей
            double height = 0;
            // Each caption block that exists adds its height plus half a font height of gap.
            double extraHeight = (fdp.edge_cap_height > 0) ? (fdp.edge_cap_height + PanelDrConst.FONT_H / 2) : 0;
            double extraHeight2 = (fdp.tt_height > 0) ? (fdp.tt_height + PanelDrConst.FONT_H / 2) : 0;
            double extraHeight3 = (fdp.fb_height > 0) ? (fdp.fb_height + PanelDrConst.FONT_H / 2) : 0;
            double extraHeight4 = (fdp.hole_cap_height > 0) ? (fdp.hole_cap_height + PanelDrConst.FONT_H / 2) : 0;
            // extraWH and extraWW are fixed per standard and decide, as in the layout, whether the
            // corner sign fits beside the title block. If it does, only the edge strip over freeW
            // counts; otherwise the taller of the narrowed strip and the sign counts. freeW is the
            // free width less 10, and less 70 more on GOST.
            double extraWH = (gost) ? 55 : 30;
            double extraWW = (gost) ? 185 : 170;
            double freeW = sz[0] - 10 - ((gost) ? 70 : 0);
            height = 0;
            if ((extraWH + fdp.tt_height + fdp.fb_height >= fdp.corner_height) && (sz[0] - extraWW >= fdp.corner_width))
            {
                height = panel.getEdgeElemHeight(ctxt, freeW, dp.draw_main_view, m_dec, m_dimD);
            }
            else
            {
                height = System.Math.Max(panel.getEdgeElemHeight(ctxt, 
                    freeW - fdp.corner_width, dp.draw_main_view, m_dec, m_dimD), fdp.corner_height);
            }
            if (height > 0)
            {
                // On GOST 11 is taken off the reserved top height, and half a font height is added
                // as a gap.
                height = PanelDrConst.FONT_H / 2 + ((gost) ? (height - 11) : height);
            }
            extraHeight += extraHeight2 + extraHeight3 + extraHeight4 + height;
            
            // размер формата
            double freeSizeW = sz[0] - formatWidth - 2 * m_dimP.dim_h;
            double freeSizeH = sz[1] - extraHeight - formatHeight - 2 * m_dimP.dim_h;
            // найти масштаб
            int scale = getScale(freeSizeW, freeSizeH, fdp.face_width, fdp.face_height);
            freeSizeW = sz[0] - backFormatWidth - 2 * m_dimP.dim_h;
            freeSizeH = sz[1] - extraHeight - backFormatHeight - 2 * m_dimP.dim_h;
            int scale2 = getScale(freeSizeW, freeSizeH, fdp.back_width, fdp.back_height);

            // Each view got its own fitting index from the free space less margins, dimension
            // heights and captions; the smaller index is used so both views share one scale.
            int s = System.Math.Min(scale, scale2);

            double k = drarebex.format.FormatScale.scaleDouble[s];
            // One page is accepted only if, at that factor, at least 10 remain both in height with
            // the views stacked and in width with them side by side. With 400 by 280 free,
            // allowances of 40 and 60, and both views 100 by 80 at factor 1: 400 - 40 - 200 = 160
            // and 280 - 60 - 160 = 60, so one page.
            double freeHeight = sz[1] - formatHeight - backFormatHeight - extraHeight - (fdp.face_height + fdp.back_height) * k;
            double freeWidth = sz[0] - formatWidth - backFormatWidth - (fdp.face_width + fdp.back_width) * k;
            if ((freeHeight >= 10) && (freeWidth >= 10))
            {
                // result
                m_fd.scale = drarebex.format.FormatScale.scaleString[s];
                m_fd.numberPages = "1";
                fdp.formatCount = 1;
                return k;
            }

            // For two pages, the first page counts only the face hole names instead of the
            // combined list; the second page counts only the back hole names and the corner sign.
            double extraHeight5 = (fdp.hole_cap_face_height > 0) ? (fdp.hole_cap_face_height + PanelDrConst.FONT_H / 2) : 0;
            double extraHeight6 = (fdp.hole_cap_back_height > 0) ? (fdp.hole_cap_back_height + PanelDrConst.FONT_H / 2) : 0;
                                 
            extraHeight -= extraHeight4;            
            extraHeight += extraHeight5;
                       
            freeSizeW = sz[0] - formatWidth - 2 * m_dimP.dim_h;
            freeSizeH = sz[1] - extraHeight - formatHeight - 2 * m_dimP.dim_h;
            scale = getScale(freeSizeW, freeSizeH, fdp.face_width, fdp.face_height);

            m_fd.formatType = 2;
            sz = m_fd.getFreeSpace();

            // On the second page the corner-sign threshold is 15 on GOST and 30 elsewhere, and no
            // edge strip height is included.
            extraWH = (gost) ? 15 : 30;
            if ((extraWH + fdp.tt_height + fdp.fb_height >= fdp.corner_height) && (sz[0] - extraWW >= fdp.corner_width))
            {
                height = 0;
            }
            else
            {
                height = fdp.corner_height;
            }
            if (height > 0)
            {
                height = PanelDrConst.FONT_H / 2 + ((gost) ? (height - 11) : height);
            }

            extraHeight = extraHeight6 + height;
            freeSizeW = sz[0] - backFormatWidth - 2 * m_dimP.dim_h;
            freeSizeH = sz[1] - extraHeight - backFormatHeight - 2 * m_dimP.dim_h;
            scale2 = getScale(freeSizeW, freeSizeH, fdp.back_width, fdp.back_height);

            // Both pages use the smaller of the two indices.
            s = System.Math.Min(scale, scale2);

            k = drarebex.format.FormatScale.scaleDouble[s];

            // result
            m_fd.scale = drarebex.format.FormatScale.scaleString[s];
            m_fd.numberPages = "2";
            fdp.formatCount = 2;

            return k;
        }

        /// <summary>
        /// получить масштаб для развёртки которая рисуется в один вид
        /// </summary>
        private double getOneViewScale(bCADEditor ctxt, DrawingPanelPlane panel, BoardDrawParam dp, FormatDrawingParam fdp)
        {
            // Sums every caption height and the top reservation into formatHeight, always settling
            // on one page.
            m_fd.formatType = 1;
            double[] sz = m_fd.getFreeSpace();
            // подсчитать потребную высоту и ширину формата
            double formatWidth = 0;
            double formatHeight = 0;

            formatWidth += fdp.face_l_delta + fdp.face_r_delta;

            formatHeight += fdp.face_t_delta + fdp.face_b_delta + 1.5 * PanelDrConst.FONT_H;
            if (fdp.edge_cap_height > 0)
            {
                formatHeight += fdp.edge_cap_height + PanelDrConst.FONT_H / 2;
            }

            if (fdp.tt_height > 0)
            {
                formatHeight += fdp.tt_height + PanelDrConst.FONT_H / 2;
            }

            if (fdp.fb_height > 0)
            {
                formatHeight += fdp.fb_height + PanelDrConst.FONT_H / 2;
            }

            if (fdp.hole_cap_height > 0)
            {
                formatHeight += fdp.hole_cap_height + PanelDrConst.FONT_H / 2;
            }

            // The corner-sign and edge-strip rule matches the two-view scale, with extraWH reused
            // to hold the resulting height.
            double extraWH = (m_fd.standart_type == 0) ? 55 : 30;
            double extraWW = (m_fd.standart_type == 0) ? 185 : 170;
            double freeW = sz[0] - 10 - ((m_fd.standart_type == 0) ? 70 : 0);
            if ((extraWH + fdp.tt_height + fdp.fb_height >= fdp.corner_height) && (sz[0] - extraWW >= fdp.corner_width))
            {
                extraWH = panel.getEdgeElemHeight(ctxt, freeW, dp.draw_main_view, m_dec, m_dimD);
            }
            else
            {
                extraWH = System.Math.Max(panel.getEdgeElemHeight(ctxt, 
                    freeW - fdp.corner_width, dp.draw_main_view, m_dec, m_dimD), fdp.corner_height);
            }
            if (extraWH > 0)
            {
                formatHeight += PanelDrConst.FONT_H / 2 + ((m_fd.standart_type == 0) ? (extraWH - 11) : extraWH);
            }

            // размер формата
            double freeSizeW = sz[0] - formatWidth - 2 * m_dimP.dim_h;
            double freeSizeH = sz[1] - formatHeight - 2 * m_dimP.dim_h;
            // найти масштаб
            double maxWidth = System.Math.Max(fdp.face_width, fdp.back_width);
            double maxHeight = System.Math.Max(fdp.face_height, fdp.back_height);
            // The larger of the face and back sizes is fitted, so whichever single view is drawn
            // fits the chosen scale.
            int scale = getScale(freeSizeW, freeSizeH, maxWidth, maxHeight);

            // result
            m_fd.scale = drarebex.format.FormatScale.scaleString[scale];

            m_fd.numberPages = "1";
            fdp.formatCount = 1;

            return drarebex.format.FormatScale.scaleDouble[scale];
        }

        /// <summary>
        /// получить масштаб для развёртки которая рисуется в один вид или в два вида
        /// </summary>
        private double getScale(bCADEditor ctxt, DrawingPanelPlane panel, BoardDrawParam dp, FormatDrawingParam fdp)
        {
            // get scale
            double scale;
            // Two-view scaling is used only when both views are requested; the non-short-circuit &
            // on bools gives the same result as &&.
            if (dp.draw_back_view & dp.draw_main_view)
            {
                scale = getTwoViewScale(ctxt, panel, dp, fdp);
            }
            else
            {
                scale = getOneViewScale(ctxt, panel, dp, fdp);
            }

            // calc size                     
            fdp.face_width *= scale;
            // Sizes are scaled in place, so this must run once per fdp. Page extents are computed
            // afterwards because they depend on the scaled sizes and on the formatCount the scale
            // getter set.
            fdp.face_height *= scale;
            fdp.back_width *= scale;
            fdp.back_height *= scale;
            fdp.firstPageDrawW = getFirstPageWidth(dp, fdp);
            fdp.firstPageDrawH = getFirstPageHeight(dp, fdp);
            fdp.secondPageDrawW = getSecondPageWidth(dp, fdp);
            fdp.secondPageDrawH = getSecondPageHeight(dp, fdp);

            return scale;
        }
        
        /// <summary>
        /// Builds the unscaled layout parameters. Margins come from the base helpers for single or
        /// two views, each requested view is the panel's SizeA by SizeB, and caption heights are
        /// line counts times the font height.
        /// </summary>
        private FormatDrawingParam getDrawingParam(bCADEditor ctxt, DrawingPanelPlane panel, BoardDrawParam dp, double freeW)
        {
            // create params, set common values 
            FormatDrawingParam fdp = new FormatDrawingParam();
                      
            if (dp.draw_main_view && dp.draw_back_view)
            {
                createDrawingDimParamTwoView(panel, fdp, m_dimP);
            }
            else
            {
                createDrawingDimParamSingleView(panel, fdp, dp, m_dimP);
            }

            if (dp.draw_main_view)
            {
                fdp.face_width = panel.SizeA;
                fdp.face_height = panel.SizeB;
            }
            if (dp.draw_back_view)
            {
                fdp.back_width = panel.SizeA;
                fdp.back_height = panel.SizeB;
            }

            // create txtTbl param
            fdp.tt_width = (freeW > 185) ? 180 : 165;
            // For example, 4 text lines with FONT_H 3.5 give a height of 14.
            fdp.tt_height = panel.getTTCount() * PanelDrConst.FONT_H;

            // create fillMaterial param
            fdp.fb_height = panel.getPlaneMaterialCount() * PanelDrConst.FONT_H;

            // create headHlpr param
            fdp.header_width = 0;
            fdp.header_height = 0;

            // Hole caption heights are measured only when holes are listed as names rather than
            // drawn as tables; otherwise they are not set here.
            if(!PanelDrConst.TABLE_IN_DRAWING)
            {
                fdp.hole_cap_width = fdp.tt_width;
                fdp.hole_cap_face_height = panel.getHoleNamesHeightFace(ctxt, fdp.hole_cap_width, m_oth);
                fdp.hole_cap_back_height = panel.getHoleNamesHeightBack(ctxt, fdp.hole_cap_width, m_oth);
                fdp.hole_cap_height = fdp.hole_cap_face_height + fdp.hole_cap_back_height;
            }
            
            // create edg param
            if (PanelDrConst.DRAW_EDGE)
            {
                fdp.edge_cap_width = freeW - 10;
                fdp.edge_cap_height = panel.EdgeCount * PanelDrConst.FONT_H;
            }

            // create corner param
            fdp.corner_width = m_dimP.dim_h * 4 + m_dimP.dim_w * 2;
            // The corner sign's size comes from the dimension text sizes: dim_h 5 and dim_w 3 give
            // a width of 26 and a height of 20.
            fdp.corner_height = m_dimP.dim_h * 4;

            return fdp;
        }

        /// <summary>
        /// On one page with both views, the result is both views side by side with a 10 gap if that
        /// is narrower than the free width; otherwise it is the wider view, as the views are then
        /// stacked. Views 200 and 150 wide give 360 in 400 free and 200 in 350 free. With two pages
        /// only the face view counts. Without any view flag the result is 0.
        /// </summary>
        private double getFirstPageWidth(BoardDrawParam dp, FormatDrawingParam fdp)
        {
            if (fdp.formatCount == 1)
            {
                double xx1 = fdp.face_width + fdp.face_l_delta + fdp.face_r_delta;
                double xx2 = fdp.back_width + fdp.back_l_delta + fdp.back_r_delta;
                if (dp.draw_back_view && dp.draw_main_view)
                {
                    m_fd.formatType = 1;
                    double[] fs = m_fd.getFreeSpace();
                    if (xx1 + xx2 + 10 < fs[0])
                    {
                        return (xx1 + xx2 + 10);
                    }
                    return System.Math.Max(xx1, xx2);
                }
                else if (dp.draw_back_view)
                {
                    return xx2;
                }
                else if (dp.draw_main_view)
                {
                    return xx1;
                }
            }
            else
            {
                return fdp.face_width + fdp.face_l_delta + fdp.face_r_delta;
            }
            return 0;
        }

        /// <summary>
        /// Mirrors the width rule: side by side gives the taller view, while stacked gives both
        /// heights plus 10. The side-by-side test here also subtracts two font heights from the
        /// free width, a stricter limit than in getFirstPageWidth.
        /// </summary>
        private double getFirstPageHeight(BoardDrawParam dp, FormatDrawingParam fdp)
        {
            if (fdp.formatCount == 1)
            {
                double xx1 = fdp.face_width + fdp.face_l_delta + fdp.face_r_delta;
                double xx2 = fdp.back_width + fdp.back_l_delta + fdp.back_r_delta;
                double yy1 = fdp.face_height + fdp.face_t_delta + fdp.face_b_delta + 1.5 * PanelDrConst.FONT_H;
                double yy2 = fdp.back_height + fdp.back_t_delta + fdp.back_b_delta + 1.5 * PanelDrConst.FONT_H;

                if (dp.draw_back_view && dp.draw_main_view)
                {
                    m_fd.formatType = 1;
                    double[] fs = m_fd.getFreeSpace();
                    if (xx1 + xx2 + 10 < fs[0] - 2 * PanelDrConst.FONT_H)
                    {
                        return System.Math.Max(yy1, yy2);
                    }
                    return yy1 + yy2 + 10;
                }
                else if (dp.draw_back_view)
                {
                    return yy2;
                }
                else if (dp.draw_main_view)
                {
                    return yy1;
                }
            }
            else
            {
                return fdp.face_height + fdp.face_t_delta + fdp.face_b_delta + 1.5 * PanelDrConst.FONT_H;
            }
            return 0;
        }

        /// <summary>
        /// Zero for one page; otherwise the back view with its side margins.
        /// </summary>
        private double getSecondPageWidth(BoardDrawParam dp, FormatDrawingParam fdp)
        {
            if (fdp.formatCount == 1)
            {
                return 0;
            }
            return fdp.back_width + fdp.back_l_delta + fdp.back_r_delta;
        }

        /// <summary>
        /// Zero for one page; otherwise the back view with its top and bottom margins and 1.5 font
        /// heights for its label.
        /// </summary>
        private double getSecondPageHeight(BoardDrawParam dp, FormatDrawingParam fdp)
        {
            if (fdp.formatCount == 1)
            {
                return 0;
            }

            return fdp.back_height + fdp.back_t_delta + fdp.back_b_delta + 1.5 * PanelDrConst.FONT_H;
        }

        /// <summary>
        /// Sums the extents of the requested views regardless of their arrangement; the one-view
        /// layout uses it to centre the view next to the side table.
        /// </summary>
        private double getDrawingWidth(BoardDrawParam dp, FormatDrawingParam fdp)
        {
            double result = 0.0;

            if (dp.draw_main_view)
            {
                result += fdp.face_width + fdp.face_l_delta + fdp.face_r_delta;
            }

            if (dp.draw_back_view)
            {
                result += fdp.back_width + fdp.back_l_delta + fdp.back_r_delta;
            }

            return result;
        }

        /// <summary>
        /// First tries one page with the sweep and top view stacked, fitting the face width against
        /// the sum of both heights; otherwise each view goes on its own page.
        /// </summary>
        private double getPanelBentScale(DrawingPanelBent panel, FormatDrawingParam fdp)
        {
            m_fd.formatType = 1;
            double[] sz = m_fd.getFreeSpace();
            // подсчитать потребную высоту и ширину формата

            // ширина
            double formatWidth = fdp.face_l_delta + fdp.face_r_delta;

            // высота
            double formatHeight = fdp.face_t_delta + fdp.face_b_delta + 1.5 * PanelDrConst.FONT_H;

            // второй вид
            //ширина
            double backFormatWidth = fdp.back_l_delta + fdp.back_r_delta;

            //высота
            double backFormatHeight = fdp.back_t_delta + 2 * fdp.back_b_delta;

            // подпись над таблицей
            double extraHeight = (fdp.edge_cap_height > 0) ? (fdp.edge_cap_height + PanelDrConst.FONT_H / 2) : 0;
            double extraHeight2 = (fdp.tt_height > 0) ? (fdp.tt_height + PanelDrConst.FONT_H / 2) : 0;
            double extraHeight3 = (fdp.fb_height > 0) ? (fdp.fb_height + PanelDrConst.FONT_H / 2) : 0;

            extraHeight += extraHeight2 + extraHeight3;

            // размер формата
            double freeSizeW = sz[0] - formatWidth - 2 * m_dimP.dim_h;
            // The top view's margins are also taken off the height, since on one page both views
            // share it.
            double freeSizeH = sz[1] - extraHeight - formatHeight - backFormatHeight - 2 * m_dimP.dim_h;
            // найти масштаб
            int scale = getScale(freeSizeW, freeSizeH, fdp.face_width, fdp.face_height + fdp.back_height);
            int s = scale;
            
            double k = drarebex.format.FormatScale.scaleDouble[s];
            // Only an index of 5 or more keeps both views on one page; any smaller index splits
            // them over two.
            if (s>=5)
            {
                // result
                m_fd.scale = drarebex.format.FormatScale.scaleString[s];
                m_fd.numberPages = "1";
                fdp.formatCount = 1;
                return k;
            }

            freeSizeW = sz[0] - formatWidth - 2 * m_dimP.dim_h;
            freeSizeH = sz[1] - extraHeight - formatHeight - 2 * m_dimP.dim_h;
            scale = getScale(freeSizeW, freeSizeH, fdp.face_width, fdp.face_height);

            m_fd.formatType = 2;
            sz = m_fd.getFreeSpace();
            // The second page carries no captions, so no extra height is reserved there.
            extraHeight = 0;

            freeSizeW = sz[0] - backFormatWidth - 2 * m_dimP.dim_h;
            freeSizeH = sz[1] - extraHeight - backFormatHeight - 2 * m_dimP.dim_h;
            int scale2 = getScale(freeSizeW, freeSizeH, fdp.back_width, fdp.back_height);

            s = System.Math.Min(scale, scale2);
            k = drarebex.format.FormatScale.scaleDouble[s];

            // result
            m_fd.scale = drarebex.format.FormatScale.scaleString[s];
            m_fd.numberPages = "2";
            fdp.formatCount = 2;
            return k;
        }

        /// <summary>
        /// Unlike the plane version, no page extents are computed; only the face and back sizes are
        /// scaled in place.
        /// </summary>
        private double getScale(bCADEditor ctxt, DrawingPanelBent panel, FormatDrawingParam fdp)
        {
            double scale = getPanelBentScale(panel, fdp);

            fdp.face_width *= scale;
            fdp.face_height *= scale;
            fdp.back_width *= scale;
            fdp.back_height *= scale;

            return scale;
        }

        private FormatDrawingParam getDrawingParam(DrawingPanelBent panel, double freeW)
        {
            // create params, set common values 
            FormatDrawingParam fdp = new FormatDrawingParam();
            createDrawingParamBentPanel(panel, fdp, m_dimP);

            fdp.face_width = panel.SizeA;
            fdp.face_height = panel.SizeB;

            // The back entries hold the top view's overall size, so the scale and layout code
            // treat the top view as the second view; no hole captions or corner sign are set for
            // bent panels.
            double[] topViewGabarit = panel.getTopViewGabarit();
            fdp.back_width = topViewGabarit[0];
            fdp.back_height = topViewGabarit[1];

            // create txtTbl param
            fdp.tt_width = (freeW > 185) ? 180 : 165;
            fdp.tt_height = panel.getTTCount() * PanelDrConst.FONT_H;

            // create fillMaterial param
            fdp.fb_height = panel.getPlaneMaterialCount() * PanelDrConst.FONT_H;

            // create headHlpr param
            fdp.header_width = 0;
            fdp.header_height = 0;

            if (PanelDrConst.DRAW_EDGE)
            {
                fdp.edge_cap_width = freeW - 10;
                fdp.edge_cap_height = panel.EdgeCount * PanelDrConst.FONT_H;
            }

            return fdp;
        }
    }
}
