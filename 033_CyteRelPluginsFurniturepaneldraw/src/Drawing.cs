/*
 * Lays out furniture panel drawings in a bCAD editor. It holds the panels together with their
 * per-panel draw parameters and shared dimensioning, hole-legend, edge and table helpers.
 * Subclasses drive the work through virtual methods, and createDrawing must run before setLayer
 * because it creates the layer creator. The dimension-parameter methods fill a SimpleDrawingParam
 * by stacking rows outward from the board: each row sits at the current side margin plus a minimum
 * gap, and the margin then grows past it. The view methods read those offsets to place geometry,
 * sizes, hole positions and captions, appending every returned entity ID to the caller's list,
 * while hole tables are packed onto canvases with leftovers carried to the next canvas.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PDrawing = PanelDrawing;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Base drawing class whose methods are virtual so subclasses can change single steps; the
    /// PanelDrConst flags and the CORNER value steer almost every branch below.
    /// </summary>
    public class Drawing
    {
        /// <summary>
        /// Parallel to m_dp: index i of both lists describes the same panel, which is why
        /// swapPanels exchanges entries in both.
        /// </summary>
        protected internal List<DrawingPanel> m_panels;
        protected internal List<BoardDrawParam> m_dp;
        /// <summary>
        /// Supplies dim_h and dim_w, which every margin calculation below uses. This class reads it
        /// and passes it on but never assigns it.
        /// </summary>
        protected internal dim.DimensionParam m_dimP;
        protected internal dim.DimensionDraw m_dimD;
        protected internal dim.OneTypeHole m_oth; //Legenda na Sajtekach (grupa otworow)
        protected internal DrawingEdgeCreator m_dec;
        /// <summary>
        /// Used by loadHoleTableCanvas through init and getTableData. It is read but never assigned
        /// in this class, so it has to be set before any hole tables are loaded.
        /// </summary>
        protected internal DrawnTable m_tbl;
        /// <summary>
        /// Created only in createDrawing, so setLayer depends on createDrawing having run first.
        /// </summary>
        LayerCreator m_layerCreator;

        /// <summary>
        /// Keeps references to the caller's lists rather than copies, so sorting or swapping here
        /// reorders the caller's lists too.
        /// </summary>
        public Drawing(List<DrawingPanel> panels, List<BoardDrawParam> dp)
        {
            m_panels = panels;
            m_dp = dp;
        }

        //Metoda rozpoczynajaca rysowanie
        public virtual void createDrawing(bCAD4.bCADEditor ctxt)
        {
            // A fresh layer creator is made on every call, and the transform is reset so that
            // later drawBase coordinates are not shifted by a transform left over from earlier
            // drawing.
            m_layerCreator = new LayerCreator();
            bCAD4.bCAD.setTformIdentity(); // Ustawienie zmien do rysowania na wartosc domyslna
        }

        //Metoda tworzaca obiekt zamalowujacy wybrane krawedzie rozwiniecia
        protected internal virtual DrawingEdgeCreator getDrawingEdgeCreator(double scale, double deltaEdge)
        {
            // Returns null when edge drawing is off, so anything that receives the result, such as
            // createBoardDrawEdge, gets null in that case.
            if (!PanelDrConst.DRAW_EDGE)
                return null;

            return new DrawingEdgeCreator(scale, deltaEdge);
        }

        //Metoda tworzaca obiekt opisujacy rysowanie jednego typu otworu
        protected internal virtual dim.OneTypeHole getOneTypeHole()
        {
            if(!PanelDrConst.DRAW_HOLE_SIGN)
                return null;

            // The second argument is half the first, so a line width of 0.5 gives 0.25.
            return new dim.OneTypeHole(PanelDrConst.AUXILIARY_LINE_WIDTH, PanelDrConst.AUXILIARY_LINE_WIDTH / 2);
        }

        //Metoda, ktora przekazuje danel do obiektu DrawnTable, ktory dziala na podobnej zasadzie co OneTypeHole
        protected internal virtual DrawnTable getDrawnTable(bCAD4.bCADEditor ctxt, DrawingPanel panel, dim.OneTypeHole oth)
        {
            if (!PanelDrConst.TABLE_IN_DRAWING)
                return null;

            // The table object is built from the panel's SizeA and Thickness and shares the
            // hole-legend object passed in, which may itself be null.
            return new DrawnTable(ctxt, panel.SizeA, panel.Thickness, oth);
        }

        /// <summary>
        /// Draws the plan outline and, if either size flag is set, its sizes offset by
        /// sdp.back_l_delta; the IDs of everything created are appended to ms.
        /// </summary>
        protected internal virtual void createTopViewDrawing(bCAD4.bCADEditor ctxt, double[] drawBase, DrawingPanelBent panel, SimpleDrawingParam sdp, double scale, List<int> ms)
        {
            //Tworzenie rysunku z gory na podstawie danych
            ms.AddRange(panel.createTopViewDrawing(ctxt, drawBase, scale));

            //Tworzenie gabarytu i pozycji z gory na podstawie danych
            if(PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
                ms.AddRange(panel.createTopViewSize(ctxt, drawBase, scale, sdp.back_l_delta, m_dimD));
        }

        /// <summary>
        /// Steps run in a fixed order: unfolded outline, overall size, size along the bend
        /// direction offset by face_b_delta, and finally the caption, each adding its IDs to ms.
        /// </summary>
        protected internal virtual void createSweepDrawing(bCAD4.bCADEditor ctxt, double[] drawBase, DrawingPanelBent panel, SimpleDrawingParam sdp, double scale, List<int> ms)
        {
            //Tworzenie rysunku zgiecia na podstawie danych
            ms.AddRange(panel.createSweepDrawing(ctxt, drawBase, scale, m_dimP));

            //Tworzenie gabarytu wyrysowanego zgiecia
            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
                ms.AddRange(panel.createSweepGabaritSize(ctxt, drawBase, scale, sdp.board_outH, sdp.board_outV, m_dimD));

            //Tworzenie kierunkowego gabarytu tzn dlugosci panela w kierunku normalnym do prostej krotszej p[aszczyzny
            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
                ms.AddRange(panel.createBoardDirectSize(ctxt, drawBase, scale, sdp.face_b_delta, m_dimD));

            //Tworzenie dopiski zginanej plyty
            double[] drawBaseCaption = new double[] { drawBase[0], drawBase[1], drawBase[2] };
            // Caption height is base y + top margin + scaled panel depth + 5; with base y 100,
            // face_t_delta 12, SizeB 600 and scale 0.1 that is 100 + 12 + 60 + 5 = 177.
            drawBaseCaption[1] = drawBase[1] + sdp.face_t_delta + panel.SizeB * scale + 5; //Pozycja dzglebokosci panela i legendy reprezentowanego rozmiaru
            drawBaseCaption[0] = drawBase[0];
            // The caption width is only the scaled SizeA, without the side margins that the
            // plane-panel captions add.
            int capID = panel.createSweepCaption(ctxt, drawBaseCaption, panel.SizeA * scale);
            ms.Add(capID);
        }

        /// <summary>
        /// Does nothing unless the main view is enabled. It passes !dp.draw_back_view so the panel
        /// knows whether the back view will be drawn too. The grid, overall size and corner sizes
        /// are always drawn here. Board-hole sizes and back and group hole positions are drawn here
        /// only when no back view exists, because otherwise createBackViewDrawing draws them.
        /// </summary>
        protected internal virtual void createMainViewDrawing(bCAD4.bCADEditor ctxt, double[] drawBase, DrawingPanelPlane panel, BoardDrawParam dp, SimpleDrawingParam sdp, int drawType, double scale, double deltaElem, List<int> ms)
        {
            if (!dp.draw_main_view)
                return;

            double[] drawBaseCaption = new double[] { drawBase[0], drawBase[1], drawBase[2] };
            
            // The boolean true passed to the dimension calls below marks them as main-view
            // dimensions; the back view passes false.
            ms.AddRange(panel.createMainDrawing(ctxt, drawBase, scale, !dp.draw_back_view, m_oth, m_dimP));

            if (PanelDrConst.DRAW_GRID)
            {
                int gridID = panel.createFigBoardGrid(ctxt, drawBase, scale, PanelDrConst.CORNER);
                ms.Add(gridID);
            }

            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
            {
                // createGabaritSize is the only result here checked for null before AddRange,
                // which would throw on a null collection.
                int[] sizeArr = panel.createGabaritSize(ctxt, drawBase, scale, sdp.board_corner, sdp.board_outH, sdp.board_outV, true, m_dimD);
                if (sizeArr != null)
                    ms.AddRange(sizeArr);

                ms.AddRange(panel.createBoardCornerSize(ctxt, drawBase, scale, sdp.board_edge_out, true, m_dimD));
            }

            if (PanelDrConst.DRAW_HOLE_POS)
            {
                // Face-direction and edge-direction hole positions are collected into one list,
                // each using the side offsets and left/bottom flags computed by the
                // dimension-parameter methods.
                List<int> list = panel.createHolesPos(ctxt, drawBase, scale, sdp.face_outH, sdp.face_outV, sdp.face_bot, sdp.face_left, true, panel.FaceDirHoles, m_dimD);
                list.AddRange(panel.createHolesPos(ctxt, drawBase, scale, sdp.edge_outH, sdp.edge_outV, sdp.edge_bot, sdp.edge_left, true, panel.EdgeDirHoles, m_dimD));
                if (list.Count > 0)
                    ms.AddRange(list);
            }

            // With no back view, the back-side content is folded into this view so that nothing is
            // lost.
            if (!dp.draw_back_view)
            {
                if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
                {
                    ms.AddRange(panel.createHoleSize(ctxt, drawBase, scale, sdp.board_hole_corner, sdp.board_hole_outH, sdp.board_hole_outV, true, m_dimD));
                    ms.AddRange(panel.createHolePos(ctxt, drawBase, scale, sdp.board_hole_corner, sdp.board_hole_pos_outH, sdp.board_hole_pos_outV, true, m_dimD));
                    ms.AddRange(panel.createHoleCornerSize(ctxt, drawBase, scale, sdp.board_hole_edge_out, true, m_dimD));
                }

                if (PanelDrConst.DRAW_HOLE_POS)
                {
                    ms.AddRange(panel.createHolesPos(ctxt, drawBase, scale, sdp.back_outH, sdp.back_outV, sdp.back_bot, sdp.back_left, true, panel.BackDirHoles, m_dimD));
                    ms.AddRange(panel.createHolesPos(ctxt, drawBase, scale, sdp.fur_outH, sdp.fur_outV, sdp.fur_bot, sdp.fur_left, true, panel.HoleGroups, m_dimD));
                }
            }

            //Tworzenie dopiski panela
            drawBaseCaption[1] = drawBase[1] + sdp.face_t_delta + panel.SizeB * scale + 5; //Pozycja dzglebokosci panela i legendy reprezentowanego rozmiaru
            // The caption is centred over the scaled width plus both side margins; SizeA 800 at
            // scale 0.1 with face_r_delta 10 and face_l_delta 15 gives 80 + 10 + 15 = 105.
            drawBaseCaption[0] = drawBase[0];
            int capID = panel.createViewCaption(ctxt, drawBaseCaption, true, panel.SizeA * scale + sdp.face_r_delta + sdp.face_l_delta);
            ms.Add(capID);
        }

        /// <summary>
        /// Mirror of createMainViewDrawing that does nothing unless the back view is enabled. When
        /// the main view is off, it also draws the grid, overall size, corner sizes and face and
        /// edge hole positions, so that panel-wide data appear once.
        /// </summary>
        protected internal virtual void createBackViewDrawing(bCAD4.bCADEditor ctxt, double[] drawBase, DrawingPanelPlane panel, BoardDrawParam dp, SimpleDrawingParam sdp, int drawType, double scale, double deltaElem, List<int> ms)
        {
            double[] drawBaseCaption = new double[] { drawBase[0], drawBase[1], drawBase[2] };
            if (dp.draw_back_view)
            {
                // Passes !dp.draw_main_view so the panel knows whether this is the only view being
                // drawn.
                ms.AddRange(panel.createBackDrawing(ctxt, drawBase, scale, !dp.draw_main_view, m_oth, m_dimP));

                if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
                {
                    ms.AddRange(panel.createHoleSize(ctxt, drawBase, scale, sdp.board_hole_corner, sdp.board_hole_outH, sdp.board_hole_outV, false, m_dimD));
                    ms.AddRange(panel.createHolePos(ctxt, drawBase, scale, sdp.board_hole_corner, sdp.board_hole_pos_outH, sdp.board_hole_pos_outV, false, m_dimD));
                    ms.AddRange(panel.createHoleCornerSize(ctxt, drawBase, scale, sdp.board_hole_edge_out, false, m_dimD));
                }

                if (PanelDrConst.DRAW_HOLE_POS)
                {
                    ms.AddRange(panel.createHolesPos(ctxt, drawBase, scale, sdp.back_outH, sdp.back_outV, sdp.back_bot, sdp.back_left, false, panel.BackDirHoles, m_dimD));
                    ms.AddRange(panel.createHolesPos(ctxt, drawBase, scale, sdp.fur_outH, sdp.fur_outV, sdp.fur_bot, sdp.fur_left, false, panel.HoleGroups, m_dimD));
                }

                if (!dp.draw_main_view)
                {
                    if(PanelDrConst.DRAW_GRID)
                    {
                        int gridID = panel.createFigBoardGrid(ctxt, drawBase, scale, PanelDrConst.CORNER);
                        ms.Add(gridID);
                    }

                    if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
                    {
                        int[] sizeArr = panel.createGabaritSize(ctxt, drawBase, scale, sdp.board_corner, sdp.board_outH, sdp.board_outV, false, m_dimD);
                        if(sizeArr != null)
                            ms.AddRange(sizeArr);

                        ms.AddRange(panel.createBoardCornerSize(ctxt, drawBase, scale, sdp.board_edge_out, false, m_dimD));
                    }

                    if (PanelDrConst.DRAW_HOLE_POS)
                    {
                        ms.AddRange(panel.createHolesPos(ctxt, drawBase, scale, sdp.face_outH, sdp.face_outV, sdp.face_bot, sdp.face_left, false, panel.FaceDirHoles, m_dimD));
                        ms.AddRange(panel.createHolesPos(ctxt, drawBase, scale, sdp.edge_outH, sdp.edge_outV, sdp.edge_bot, sdp.edge_left, false, panel.EdgeDirHoles, m_dimD));
                    }
                }

                //Tworzenie dopiski panela
                drawBaseCaption[1] = drawBase[1] + sdp.back_t_delta + panel.SizeB * scale + 5; //Pozycja dzglebokosci panela i legendy reprezentowanego rozmiaru
                // The caption height uses back_t_delta, but the width is still taken from the
                // face-side margins, so changing one without the other shifts the caption.
                drawBaseCaption[0] = drawBase[0];
                int capID = panel.createViewCaption(ctxt, drawBaseCaption, false, panel.SizeA * scale + sdp.face_r_delta + sdp.face_l_delta);
                ms.Add(capID);
            }
        }

        #region SORTOWANIE
        /// <summary>
        /// Swaps the same indices in both lists so each panel stays paired with its draw
        /// parameters.
        /// </summary>
        void swapPanels(int idx1, int idx2)
        {
            DrawingPanel panTmp = m_panels[idx1];
            m_panels[idx1] = m_panels[idx2];
            m_panels[idx2] = panTmp;

            BoardDrawParam dpTmp = m_dp[idx1];
            m_dp[idx1] = m_dp[idx2];
            m_dp[idx2] = dpTmp;
        }

        /// <summary>
        /// In-place Hoare-style quicksort over the inclusive range lo0..hi0 with the middle element
        /// as pivot. Panels for which isHigherThen is true end up before those for which
        /// isLowerThen is true. For the whole list it is called as sortBySize(0, Count - 1), and an
        /// empty list gives hi0 = -1, which returns at once.
        /// </summary>
        void sortBySize(int lo0, int hi0)
        {
            int lo = lo0;
            int hi = hi0;

            if (hi0 <= lo0)
                return;

            // The pivot is held as an object reference, so comparisons stay valid even after swaps
            // move it to another index.
            DrawingPanel pivot = m_panels[(lo0 + hi0) / 2];

            while (lo <= hi)
            {
                // The bounds lo < hi0 and hi > lo0 keep both scans inside the range even when
                // every element compares the same way against the pivot.
                while ((lo < hi0) && m_panels[lo].isHigherThen(pivot))
                    lo++;

                while ((hi > lo0) && m_panels[hi].isLowerThen(pivot))
                    hi--;

                if (lo <= hi)
                {
                    // Example with three panels that compare like 5, 9, 1: the pivot is 9, lo
                    // stops at 0 and hi at 1, and the swap gives 9, 5, 1. The recursion on indices
                    // 1..2 then leaves 5, 1 unchanged.
                    swapPanels(lo, hi);
                    lo++;
                    hi--;
                }
            }

            if (lo0 < hi) sortBySize(lo0, hi);
            if (lo < hi0) sortBySize(lo, hi0);
        }
        #endregion

        /// <summary>
        /// Passes the same creator to every panel; it is null when getDrawingEdgeCreator found edge
        /// drawing switched off.
        /// </summary>
        protected internal virtual void createBoardDrawEdge(DrawingEdgeCreator dec)
        {
            for (int i = 0; i < m_panels.Count; i++)
                m_panels[i].createEdgeForDraw(dec);
        }

        /// <summary>
        /// Panels without a layer name keep the current layer; otherwise a layer with that name is
        /// created with the comment layer ID.
        /// </summary>
        protected internal virtual void setLayer(DrawingPanel panel)
        {
            string layerName = panel.LayerName;
            if (!string.IsNullOrEmpty(layerName))
                m_layerCreator.createLayer(layerName, PDrawing.PanelDrawing.ID_LAYER_COMMENT);
        }

        /// <summary>
        /// Builds a bit mask: the face-view bit when the main view is on, with the back-view bit
        /// ORed in; both views give DRAW_FACE_VIEW | DRAW_BACK_VIEW, and neither gives 0.
        /// </summary>
        protected internal virtual int getDrawType(BoardDrawParam dp)
        {
            int drawType = 0;
            if (dp.draw_main_view)
                drawType = DrawingPanel.DRAW_FACE_VIEW;

            if (dp.draw_back_view)
                drawType |= DrawingPanel.DRAW_BACK_VIEW;

            return drawType;
        }

        /// <summary>
        /// Each side with an edge band gets a margin of 1.5 × dim_h, and every other side gets 0.
        /// With dim_h 4 an edged side gets 6. All four face deltas are overwritten, so this must
        /// run before any step that grows them. With edge drawing off, the deltas are left as they
        /// were.
        /// </summary>
        protected internal virtual void setMainViewEdgeParam(DrawingPanel panel, SimpleDrawingParam param, dim.DimensionParam dimP)
        {
            if (!PanelDrConst.DRAW_EDGE)
                return;

            param.face_l_delta = (param.HaveLeftEdge) ? (1.5 * dimP.dim_h) : 0;
            param.face_r_delta = (param.HaveRightEdge) ? (1.5 * dimP.dim_h) : 0;
            param.face_t_delta = (param.HaveTopEdge) ? (1.5 * dimP.dim_h) : 0;
            param.face_b_delta = (param.HaveBottomEdge) ? (1.5 * dimP.dim_h) : 0;
        }

        /// <summary>
        /// Corner dimensions sit outside the edge-band stripe when edges are drawn and the panel
        /// has any, otherwise at the minimum gap. With dim_h 4 and MIN_DIM_OUT_FUR 5 that is 6 + 5
        /// = 11.
        /// </summary>
        protected internal virtual void setMainViewCornerParam(DrawingPanel panel, SimpleDrawingParam param, dim.DimensionParam dimP)
        {
            if (PanelDrConst.DRAW_EDGE && panel.EdgeCount > 0)
                param.board_edge_out = 1.5 * dimP.dim_h + PanelDrConst.MIN_DIM_OUT_FUR;
            else
                param.board_edge_out = PanelDrConst.MIN_DIM_OUT_FUR;

            // Each chamfered side's margin becomes the corner offset plus three dimension widths,
            // replacing the edge margin; with dim_w 2 that is 11 + 6 = 17.
            double drg = param.board_edge_out + dimP.dim_w * 3;
            param.face_l_delta = (param.HaveLeftChamfer) ? drg : param.face_l_delta;
            param.face_r_delta = (param.HaveRightChamfer) ? drg : param.face_r_delta;
            param.face_t_delta = (param.HaveTopChamfer) ? drg : param.face_t_delta;
            param.face_b_delta = (param.HaveBottomChamfer) ? drg : param.face_b_delta;
        }

        /// <summary>
        /// Places hole-position rows in the fixed order face, edge, back, groups. Each kind present
        /// gets a row on the current horizontal and vertical side, pushes that side's margin out,
        /// and then flips both sides, so consecutive present kinds alternate sides. An absent kind
        /// causes no flip. In a single view all kinds share the face deltas.
        /// </summary>
        void createDrawingHoleDimParamSingleView(DrawingPanel panel, SimpleDrawingParam param, dim.DimensionParam dimP, bool leftCorner, bool botCorner)
        {
            // Copies are taken because the sides flip as each hole kind is placed.
            bool left = leftCorner, bot = botCorner;
            if (!PanelDrConst.DRAW_HOLE_POS)
                return;

            //Dla sciany
            if (panel.FaceDirHoles != null)
            {
                // The row sits at the current margin of the chosen side plus the minimum gap.
                if (left)
                    param.face_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                else
                    param.face_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                if (bot)
                    param.face_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                else
                    param.face_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                param.face_left = left;
                param.face_bot = bot;

                // The margin then grows by three dimension widths past the row; with face_l_delta
                // 6, MIN_DIM_OUT_FUR 5 and dim_w 2, face_outV is 11 and face_l_delta becomes 17.
                if (param.face_left)
                    param.face_l_delta = param.face_outV + dimP.dim_w * 3;
                else
                    param.face_r_delta = param.face_outV + dimP.dim_w * 3;

                if (param.face_bot)
                    param.face_b_delta = param.face_outH + dimP.dim_w * 3;
                else
                    param.face_t_delta = param.face_outH + dimP.dim_w * 3;

                // The next hole kind uses the opposite sides, so its rows do not collide with
                // these.
                left = !left;
                bot = !bot;
            }

            //Dla czola
            if (panel.EdgeDirHoles != null)
            {
                // Reads the face deltas as left by any face-hole row, so edge rows stack beyond it
                // when they share a side.
                if(left)
                    param.edge_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                else
                    param.edge_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                if (bot)
                    param.edge_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                else
                    param.edge_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                param.edge_left = left;
                param.edge_bot = bot;

                if (param.edge_left)
                    param.face_l_delta = param.edge_outV + dimP.dim_w * 3;
                else
                    param.face_r_delta = param.edge_outV + dimP.dim_w * 3;

                if (param.edge_bot)
                    param.face_b_delta = param.edge_outH + dimP.dim_w * 3;
                else
                    param.face_t_delta = param.edge_outH + dimP.dim_w * 3;

                left = !left;
                bot = !bot;
            }

            //Dla tylu
            if (panel.BackDirHoles != null)
            {
                // Back holes in a single view use the face margins too, because only one view is
                // drawn.
                if (left)
                    param.back_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                else
                    param.back_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                if (bot)
                    param.back_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                else
                    param.back_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                param.back_left = left;
                param.back_bot = bot;

                if (param.back_left)
                    param.face_l_delta = param.back_outV + dimP.dim_w * 3;
                else
                    param.face_r_delta = param.back_outV + dimP.dim_w * 3;

                if (param.back_bot)
                    param.face_b_delta = param.back_outH + dimP.dim_w * 3;
                else
                    param.face_t_delta = param.back_outH + dimP.dim_w * 3;

                left = !left;
                bot = !bot;
            }

            //Dla zestawu otworow
            if (panel.HoleGroups != null)
            {
                // Hole groups come last, so their rows sit outermost on whichever sides they get.
                if (left)
                    param.fur_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                else
                    param.fur_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                if (bot)
                    param.fur_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                else
                    param.fur_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                param.fur_left = left;
                param.fur_bot = bot;

                if (param.fur_left)
                    param.face_l_delta = param.fur_outV + dimP.dim_w * 3;
                else
                    param.face_r_delta = param.fur_outV + dimP.dim_w * 3;

                if (param.fur_bot)
                    param.face_b_delta = param.fur_outH + dimP.dim_w * 3;
                else
                    param.face_t_delta = param.fur_outH + dimP.dim_w * 3;
            }
        }

        /// <summary>
        /// Fills one view's parameters in a fixed order: base data, edge margins, corner offsets,
        /// hole rows, board-hole rows and the overall size. Every step reads the margins left by
        /// the step before, so the overall size ends up outermost. The result is copied to the back
        /// deltas at the end.
        /// </summary>
        protected internal virtual void createDrawingDimParamSingleView(DrawingPanel panel, SimpleDrawingParam param, BoardDrawParam dp, dim.DimensionParam dimP)
        {
            // Only CORNER values 1 and 8 count as left and only 1 and 2 as bottom; CORNER 2, for
            // example, gives leftCorner false and botCorner true.
            bool leftCorner = PanelDrConst.CORNER == 1 || PanelDrConst.CORNER == 8;
            bool botCorner = PanelDrConst.CORNER == 1 || PanelDrConst.CORNER == 2;
            param.initEdgeCornerData(panel, dp.draw_main_view);
            setMainViewEdgeParam(panel, param, dimP);

            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
            {
                // Without chamfered corners no corner-dimension offset is needed, so
                // board_edge_out is 0 and the margins are unchanged.
                if (panel.NoChamferCorner())
                    param.board_edge_out = 0;
                else
                    setMainViewCornerParam(panel, param, dimP);
            }

            // The hole rows must follow the edge and corner steps because they stack on those
            // margins.
            createDrawingHoleDimParamSingleView(panel, param, dimP, leftCorner, botCorner);

            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
            {
                // The board-hole outline size goes opposite the reference corner and grows that
                // margin by dim_h. Its position row goes on the corner's side and grows that
                // margin by three dimension widths.
                if (panel.Board._holes != null)
                {
                    param.board_hole_corner = PanelDrConst.CORNER;

                    if (botCorner)
                    {
                        // With face_t_delta 6, MIN_DIM_OUT_H_T 3 and dim_h 4, board_hole_outH is 9
                        // and face_t_delta becomes 13.
                        param.board_hole_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_H_T;
                        param.face_t_delta = param.board_hole_outH + dimP.dim_h;

                        param.board_hole_pos_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                        param.face_b_delta = param.board_hole_pos_outH + dimP.dim_w * 3;
                    }
                    else
                    {
                        param.board_hole_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_H_B;
                        param.face_b_delta = param.board_hole_outH + dimP.dim_h;

                        param.board_hole_pos_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                        param.face_t_delta = param.board_hole_pos_outH + dimP.dim_w * 3;
                    }

                    if (leftCorner)
                    {
                        param.board_hole_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_V_R;
                        param.face_r_delta = param.board_hole_outV + dimP.dim_h;

                        param.board_hole_pos_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                        param.face_l_delta = param.board_hole_pos_outV + dimP.dim_w * 3;
                    }
                    else
                    {
                        param.board_hole_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_V_L;
                        param.face_l_delta = param.board_hole_outV + dimP.dim_h;

                        param.board_hole_pos_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                        param.face_r_delta = param.board_hole_pos_outV + dimP.dim_w * 3;
                    }

                    // The board-hole corner sizes sit at the bare minimum gap, not stacked on any
                    // margin.
                    param.board_hole_edge_out = PanelDrConst.MIN_DIM_OUT_FUR;
                }

                // The overall size is placed last, on the sides opposite the reference corner, so
                // it lies outside every other row there.
                param.board_corner = PanelDrConst.CORNER;
                if (botCorner)
                {
                    param.board_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_H_T;
                    param.face_t_delta = param.board_outH + dimP.dim_h;
                }
                else
                {
                    param.board_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_H_B;
                    param.face_b_delta = param.board_outH + dimP.dim_h;
                }

                if (leftCorner)
                {
                    param.board_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_V_R;
                    param.face_r_delta = param.board_outV + dimP.dim_h;
                }
                else
                {
                    param.board_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_V_L;
                    param.face_l_delta = param.board_outV + dimP.dim_h;
                }
            }

            // In a single view the back margins simply repeat the face margins, so later back-side
            // placement uses the same layout.
            param.back_l_delta = param.face_l_delta;
            param.back_r_delta = param.face_r_delta;
            param.back_t_delta = param.face_t_delta;
            param.back_b_delta = param.face_b_delta;
        }

        /// <summary>
        /// Main-view half of the two-view layout, holding only face and edge holes. Face holes go
        /// on the reference corner's sides and edge holes on the opposite sides. The overall size
        /// is then stacked outermost, in the same way as for a single view.
        /// </summary>
        void fillMainViewParam(DrawingPanel panel, SimpleDrawingParam param, dim.DimensionParam dimP, bool leftCorner, bool botCorner)
        {
            param.initEdgeCornerData(panel, true);
            setMainViewEdgeParam(panel, param, dimP);

            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
            {
                if (panel.NoChamferCorner())
                    param.board_edge_out = 0;
                else
                    setMainViewCornerParam(panel, param, dimP);
            }

            if (PanelDrConst.DRAW_HOLE_POS)
            {
                //Dla sciany
                if (panel.FaceDirHoles != null)
                {
                    if (leftCorner)
                        param.face_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                    else
                        param.face_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                    if (botCorner)
                        param.face_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                    else
                        param.face_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                    param.face_left = leftCorner;
                    param.face_bot = botCorner;

                    if (param.face_left)
                        param.face_l_delta = param.face_outV + dimP.dim_w * 3;
                    else
                        param.face_r_delta = param.face_outV + dimP.dim_w * 3;

                    if (param.face_bot)
                        param.face_b_delta = param.face_outH + dimP.dim_w * 3;
                    else
                        param.face_t_delta = param.face_outH + dimP.dim_w * 3;
                }
                else
                {
                    // With no face holes, the face flags are set opposite to the corner so that
                    // edge holes, which take the inverse, land on the corner's sides.
                    param.face_left = !leftCorner;
                    param.face_bot = !botCorner;
                }

                //Dla czola
                if (panel.EdgeDirHoles != null)
                {
                    // Edge holes use the side opposite the face flag, so a left face row means the
                    // edge row reads face_r_delta and goes right.
                    if (param.face_left)
                        param.edge_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                    else
                        param.edge_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                    if (param.face_bot)
                        param.edge_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                    else
                        param.edge_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_FUR;

                    // Whatever sides the edge row got are recorded as the inverse of the face
                    // flags, which matches the side chosen just above.
                    param.edge_left = !param.face_left;
                    param.edge_bot = !param.face_bot;

                    if (param.edge_left)
                        param.face_l_delta = param.edge_outV + dimP.dim_w * 3;
                    else

                        param.face_r_delta = param.edge_outV + dimP.dim_w * 3;

                    if (param.edge_bot)
                        param.face_b_delta = param.edge_outH + dimP.dim_w * 3;
                    else
                        param.face_t_delta = param.edge_outH + dimP.dim_w * 3;
                }
            }

            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
            {
                param.board_corner = PanelDrConst.CORNER;
                if (botCorner)
                {
                    param.board_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_H_T;
                    param.face_t_delta = param.board_outH + dimP.dim_h;
                }
                else
                {
                    param.board_outH = param.face_b_delta + PanelDrConst.MIN_DIM_OUT_H_B;
                    param.face_b_delta = param.board_outH + dimP.dim_h;
                }

                if (leftCorner)
                {
                    param.board_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_V_R;
                    param.face_r_delta = param.board_outV + dimP.dim_h;
                }
                else
                {
                    param.board_outV = param.face_l_delta + PanelDrConst.MIN_DIM_OUT_V_L;
                    param.face_l_delta = param.board_outV + dimP.dim_h;
                }
            }
        }

        /// <summary>
        /// Back-view half of the two-view layout, holding back holes, hole groups and board-hole
        /// sizes. It reads and grows the back deltas as they already stand in param, and never
        /// resets them itself. The overall size is not placed here, because createBackViewDrawing
        /// reuses board_outH and board_outV from fillMainViewParam.
        /// </summary>
        void fillBackViewParam(DrawingPanel panel, SimpleDrawingParam param, dim.DimensionParam dimP, bool leftCorner, bool botCorner)
        {
            if (PanelDrConst.DRAW_HOLE_POS)
            {
                if (panel.BackDirHoles != null)
                {
                    // Back hole rows sit at the fixed minimum gap from the board, not stacked on
                    // any existing back margin.
                    param.back_outH = PanelDrConst.MIN_DIM_OUT_FUR;
                    param.back_outV = PanelDrConst.MIN_DIM_OUT_FUR;
                    param.back_left = leftCorner;
                    param.back_bot = botCorner;

                    if (param.back_left)
                        param.back_l_delta = param.back_outV + dimP.dim_w * 3;
                    else
                        param.back_r_delta = param.back_outV + dimP.dim_w * 3;

                    if (param.back_bot)
                        param.back_b_delta = param.back_outH + dimP.dim_w * 3;
                    else
                        param.back_t_delta = param.back_outH + dimP.dim_w * 3;
                }
                else
                {
                    // Same trick as in the main view: without back holes, the flags are inverted
                    // so that hole groups land on the corner's sides.
                    param.back_left = !leftCorner;
                    param.back_bot = !botCorner;
                }

                if (panel.HoleGroups != null)
                {
                    param.fur_outH = PanelDrConst.MIN_DIM_OUT_FUR;
                    param.fur_outV = PanelDrConst.MIN_DIM_OUT_FUR;
                    // Hole groups always take the sides opposite the back holes, or the corner's
                    // sides when there are no back holes.
                    param.fur_left = !param.back_left;
                    param.fur_bot = !param.back_bot;

                    if (param.fur_left)
                        param.back_l_delta = param.fur_outV + dimP.dim_w * 3;
                    else
                        param.back_r_delta = param.fur_outV + dimP.dim_w * 3;

                    if (param.fur_bot)
                        param.back_b_delta = param.fur_outH + dimP.dim_w * 3;
                    else
                        param.back_t_delta = param.fur_outH + dimP.dim_w * 3;
                }
            }

            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
            {
                // Board-hole rows follow the single-view scheme but stack on the back deltas,
                // beyond any hole rows placed above.
                if (panel.Board._holes != null)
                {
                    param.board_hole_corner = PanelDrConst.CORNER;

                    if (botCorner)
                    {
                        param.board_hole_outH = param.back_t_delta + PanelDrConst.MIN_DIM_OUT_H_T;
                        param.back_t_delta = param.board_hole_outH + dimP.dim_h;

                        param.board_hole_pos_outH = param.back_b_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                        param.back_b_delta = param.board_hole_pos_outH + dimP.dim_w * 3;
                    }
                    else
                    {
                        param.board_hole_outH = param.back_b_delta + PanelDrConst.MIN_DIM_OUT_H_B;
                        param.back_b_delta = param.board_hole_outH + dimP.dim_h;

                        param.board_hole_pos_outH = param.back_t_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                        param.back_t_delta = param.board_hole_pos_outH + dimP.dim_w * 3;
                    }

                    if (leftCorner)
                    {
                        param.board_hole_outV = param.back_r_delta + PanelDrConst.MIN_DIM_OUT_V_R;
                        param.back_r_delta = param.board_hole_outV + dimP.dim_h;

                        param.board_hole_pos_outV = param.back_l_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                        param.back_l_delta = param.board_hole_pos_outV + dimP.dim_w * 3;
                    }
                    else
                    {
                        param.board_hole_outV = param.back_l_delta + PanelDrConst.MIN_DIM_OUT_V_L;
                        param.back_l_delta = param.board_hole_outV + dimP.dim_h;

                        param.board_hole_pos_outV = param.back_r_delta + PanelDrConst.MIN_DIM_OUT_FUR;
                        param.back_r_delta = param.board_hole_pos_outV + dimP.dim_w * 3;
                    }

                    param.board_hole_edge_out = PanelDrConst.MIN_DIM_OUT_FUR;
                }
            }
        }

        /// <summary>
        /// The corner flags are worked out once so that both views use the same sides; the main
        /// view is filled first, then the back view.
        /// </summary>
        protected internal virtual void createDrawingDimParamTwoView(DrawingPanel panel, SimpleDrawingParam param, dim.DimensionParam dimP)
        {
            bool leftCorner = PanelDrConst.CORNER == 1 || PanelDrConst.CORNER == 8;
            bool botCorner = PanelDrConst.CORNER == 1 || PanelDrConst.CORNER == 2;
            
            fillMainViewParam(panel, param, dimP, leftCorner, botCorner);
            fillBackViewParam(panel, param, dimP, leftCorner, botCorner);
        }

        //Metoda odpowiedzialna za wypelnewnie parametrow PDrawingParam w przypadku, gdy mamy do czynienia z plyta zginana --- D, np. specjalna
        protected internal virtual void createDrawingParamBentPanel(DrawingPanelBent panel, SimpleDrawingParam param, dim.DimensionParam dimP)
        {
            //Wypelnianie podstawowych danych
            param.initEdgeCornerData(panel, true);

            //Ustawianie wymiarowania rozlozenia poszczegolnych krwaedzi
            setMainViewEdgeParam(panel, param, dimP);

            //Ustawienie wymiarow naroznikow
            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
            {
                // Same corner handling as the other layouts: with no chamfer the corner offset is
                // 0.
                if (panel.NoChamferCorner())
                    param.board_edge_out = 0;
                else
                    setMainViewCornerParam(panel, param, dimP);
            }

            //Ustawienie gabarytu calosci
            if (PanelDrConst.DRAW_PANEL_SIZE || PanelDrConst.DRAW_BLANK_SIZE)
            {
                // For bent panels the overall size always goes above and to the right, whatever
                // CORNER is. With face_t_delta 6, MIN_DIM_OUT_H_T 3 and dim_h 4, board_outH is 9
                // and face_t_delta becomes 13. face_b_delta is then set to board_outH.
                param.board_outH = param.face_t_delta + PanelDrConst.MIN_DIM_OUT_H_T;
                param.face_t_delta = param.board_outH + dimP.dim_h;
                param.board_outV = param.face_r_delta + PanelDrConst.MIN_DIM_OUT_V_R;
                param.face_r_delta = param.board_outV + dimP.dim_h;
                param.face_b_delta = param.board_outH;
            }

            //Ustawienie zmiennych układających tylki
            param.back_l_delta = PanelDrConst.MIN_DIM_OUT_V_R;
            // The back deltas are fixed constants rather than computed margins: the left and right
            // ones use MIN_DIM_OUT_V_R, and the top and bottom ones use MIN_DIM_OUT_H_T.
            param.back_r_delta = PanelDrConst.MIN_DIM_OUT_V_R;
            param.back_t_delta = PanelDrConst.MIN_DIM_OUT_H_T;
            param.back_b_delta = PanelDrConst.MIN_DIM_OUT_H_T;
        }

        /// <summary>
        /// Concatenates the two arrays in order, treating null as empty, and returns null instead
        /// of an empty array, so callers test only for null.
        /// </summary>
        IHoleElem[] appendHoles(IHoleElem[] arr1, IHoleElem[] arr2)
        {
            List<IHoleElem> ls = new List<IHoleElem>();
            if (arr1 != null)
                ls.AddRange(arr1);

            if (arr2 != null)
                ls.AddRange(arr2);

            if (ls.Count == 0)
                return null;

            return ls.ToArray();
        }

        /// <summary>
        /// Same concatenation for HoleElemArray: null if both inputs are null or empty, otherwise
        /// the items of arr1 followed by those of arr2.
        /// </summary>
        HoleElemArray[] appendHoleElemArray(HoleElemArray[] arr1, HoleElemArray[] arr2)
        {
            List<HoleElemArray> ls = new List<HoleElemArray>();
            if (arr1 != null)
                ls.AddRange(arr1);

            if (arr2 != null)
                ls.AddRange(arr2);

            if (ls.Count == 0)
                return null;

            return ls.ToArray();
        }

        /// <summary>
        /// Wraps each hole element with the board size, the base corner and the view flag. A null
        /// input gives null, and an empty array gives an empty result.
        /// </summary>
        HoleElemArray[] createHoleElemArray(IHoleElem[] hole, double boardX, double boardY, int corner, bool mainView)
        {
            if (hole == null)
                return null;

            HoleElemArray[] hea = new HoleElemArray[hole.Length];
            for (int i=0; i<hea.Length; i++)
            {
                hea[i] = new HoleElemArray(boardX, boardY, hole[i]);
                hea[i].setBaseCorner(corner);
                hea[i].MainView = mainView;
            }

            return hea;
        }

        /// <summary>
        /// Face and edge holes share one array and are measured against SizeA by SizeB.
        /// </summary>
        HoleElemArray[] getFaceHoleElemArray(DrawingPanel panel, int corner, bool mainView)
        {
            IHoleElem[] faceHole = panel.FaceDirHoles;
            IHoleElem[] edgeHole = panel.EdgeDirHoles;
            return createHoleElemArray(appendHoles(faceHole, edgeHole), panel.SizeA, panel.SizeB, corner, mainView);
        }

        /// <summary>
        /// Back holes and hole groups are combined in the same way for the back side.
        /// </summary>
        HoleElemArray[] getBackHoleElemArray(DrawingPanel panel, int corner, bool mainView)
        {
            IHoleElem[] backHole = panel.BackDirHoles;
            IHoleElem[] furHole = panel.HoleGroups;
            return createHoleElemArray(appendHoles(backHole, furHole), panel.SizeA, panel.SizeB, corner, mainView);
        }

        /// <summary>
        /// Face arrays carry dp.draw_main_view, while back arrays carry !dp.draw_back_view, so back
        /// holes are tagged as main-view when no back view is drawn, matching where
        /// createMainViewDrawing draws them.
        /// </summary>
        HoleElemArray[] getAllHoleElemArray(DrawingPanel panel, int corner, BoardDrawParam dp)
        {
            HoleElemArray[] faceHElemArr = getFaceHoleElemArray(panel, corner, dp.draw_main_view);
            HoleElemArray[] backHElemArr = getBackHoleElemArray(panel, corner, !dp.draw_back_view);
            return appendHoleElemArray(faceHElemArr, backHElemArr);
        }

        /// <summary>
        /// Packs the items onto one canvas with a SawMill layout using deltaTable as the gap. Items
        /// left with used == false did not fit and are returned; null means every item was placed.
        /// </summary>
        List<TableItem> calculate(TableCanvas canvas, List<TableItem> items, int deltaTable, bool horizontalPrior)
        {
            SawMill sm = new SawMill();
            sm._gap = deltaTable;
            sm.horizontalPrior = horizontalPrior;
            sm._boardWidth = canvas.Width;
            sm._boardHeight = canvas.Height;
            sm.AddDetails(items);
            sm._canvas = canvas;
            sm.CreateLayout();

            //Sprawdzanie, czy powstly obiekty w sumie zostly umieszczone --- sa z ich punktu widzenia uzywane
            List<TableItem> newItems = new List<TableItem>();
            for (int i = 0; i < items.Count; i++)
            {
                TableItem ti = items[i];
                if (!ti.used)
                    newItems.Add(ti);
            }

            if (newItems.Count == 0)
                return null;
            else
                return newItems;
        }

        /// <summary>
        /// Walks the canvases in order and, for each one, asks m_tbl for table data on every
        /// pending hole array. Arrays that get data are moved from pending into the layout batch.
        /// Items the layout could not place are appended back to pending for the next canvas.
        /// Whatever is pending after the last canvas is returned, or null if nothing is.
        /// </summary>
        HoleElemArray[] loadHoleTableCanvas(TableCanvas[] canvas, HoleElemArray[] holeArr, int deltaTable, bool formatDr)
        {
            //Zabezpieczenia
            if (holeArr == null)
                return null;

            List<HoleElemArray> ls = new List<HoleElemArray>();
            List<TableItem> drawnItems = new List<TableItem>();
            ls.AddRange(holeArr);

            //Rozpoczynanie rozkladania na poszczegulnych canvasach
            for (int canvI = 0; canvI < canvas.Length; canvI++)
            {
                //Pobieranie dlugosci
                int x = canvas[canvI].Width;
                int y = canvas[canvI].Height;
                // Horizontal priority is off only for format drawing on a canvas wider than tall;
                // 300 × 200 with formatDr gives false, while 200 × 300, or any size without
                // formatDr, gives true.
                bool horizontalPrior = ((x > y) & formatDr) ? false : true;

                //Porzadne rozpoczynanie
                drawnItems.Clear();

                //Dodawanie obiektow wchodzacych w stol
                for (int i = 0; i < ls.Count; i++)
                {
                    HoleElemArray hea = ls[i];
                    // m_tbl is re-initialised for each hole array, so table data always reflect
                    // that array and its view flag.
                    m_tbl.init(hea.MainView, hea);
                    DrawnTableData dtd = m_tbl.getTableData(x, y);

                    if(dtd != null)
                    {
                        // After RemoveAt the next element moves into index i, so i is stepped back
                        // to avoid skipping it.
                        ls.RemoveAt(i);
                        i--;

                        TableItem ti = new TableItem(dtd);
                        drawnItems.Add(ti);
                    }
                }

                //Rozkladanie otworow we wlasciwy sposob
                if (drawnItems.Count != 0)
                {
                    // Only the items queued on this canvas are laid out; earlier canvases are
                    // finished.
                    List<TableItem> newItems = calculate(canvas[canvI], drawnItems, deltaTable, horizontalPrior);
                    if (newItems == null)
                    {
                        // When everything fitted and nothing is pending, the method returns at
                        // once and skips the remaining canvases.
                        if (ls.Count == 0)
                        return null;
                    }
                    else
                    {
                        // Unplaced tables return to the end of the pending list as their hole
                        // arrays, so the next canvas tries them again.
                        for(int i=0; i<newItems.Count; i++)
                            ls.Add(newItems[i].DrawnTableData.HoleArray);
                    }
                }
            }

            if (ls.Count != 0)
                return ls.ToArray();
            else
                return null;
        }

        /// <summary>
        /// Chooses how holes are spread by which canvas arrays exist. With neither face nor back
        /// canvases, all holes go straight to the format canvases. With one missing, all holes go
        /// to the other. With both present, face and edge holes go to the face canvases and back
        /// holes and groups to the back canvases. Leftovers then go to formatCanvas.
        /// </summary>
        protected internal virtual void fillHoleTableCanvas(DrawingPanel panel, BoardDrawParam dp, TableCanvas[] faceCanvas, TableCanvas[] backCanvas, TableCanvas[] formatCanvas, int deltaTable)
        {
            HoleElemArray[] holeArr = null;
            if (faceCanvas == null && backCanvas == null)
                holeArr = getAllHoleElemArray(panel, PanelDrConst.CORNER, dp);
            else if (faceCanvas == null)
            {
                HoleElemArray[] allHoleArr = getAllHoleElemArray(panel, PanelDrConst.CORNER, dp);
                holeArr = loadHoleTableCanvas(backCanvas, allHoleArr, deltaTable, PanelDrConst.FORMAT_DRAW);
            }
            else if (backCanvas == null)
            {
                HoleElemArray[] allHoleArr = getAllHoleElemArray(panel, PanelDrConst.CORNER, dp);
                holeArr = loadHoleTableCanvas(faceCanvas, allHoleArr, deltaTable, PanelDrConst.FORMAT_DRAW);
            }
            else
            {    
                HoleElemArray[] faceHoleArr = getFaceHoleElemArray(panel, PanelDrConst.CORNER, dp.draw_main_view);
                HoleElemArray[] backHoleArr = getBackHoleElemArray(panel, PanelDrConst.CORNER, !dp.draw_back_view);
                faceHoleArr = loadHoleTableCanvas(faceCanvas, faceHoleArr, deltaTable, PanelDrConst.FORMAT_DRAW);
                backHoleArr = loadHoleTableCanvas(backCanvas, backHoleArr, deltaTable, PanelDrConst.FORMAT_DRAW);
                holeArr = appendHoleElemArray(faceHoleArr, backHoleArr);
            }

            // Stops when every table has been placed or there is no format canvas to take the
            // rest.
            if (holeArr == null || formatCanvas == null)
                return;

            // The return value, holding tables that still did not fit, is discarded.
            loadHoleTableCanvas(formatCanvas, holeArr, deltaTable, PanelDrConst.FORMAT_DRAW);
        }
    }
}
