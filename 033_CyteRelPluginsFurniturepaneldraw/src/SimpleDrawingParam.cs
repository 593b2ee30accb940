using drarebex.geom;
using CyteRel.Plugins.Furniture;
using CyteRel.Works.Core;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Параметры для чертежа простой панели с двумя видами - лицо и задник.
    /// </summary>
    public class SimpleDrawingParam
    {
        /// <summary>
        /// Chamfer flags per corner (left-bottom, left-top, right-top, right-bottom), filled by
        /// initEdgeCornerData for the chosen view.
        /// </summary>
        public bool cnLB;
        public bool cnLT;
        public bool cnRT;
        public bool cnRB;
        /// <summary>
        /// Edge presence per side and per bevel corner, also filled by initEdgeCornerData.
        /// </summary>
        public bool edgeB;
        public bool edgeT;
        public bool edgeL;
        public bool edgeR;
        public bool edgeLB;
        public bool edgeLT;
        public bool edgeRT;
        public bool edgeRB;

        /// <summary>
        /// Overall drawing size; nothing in this class sets it.
        /// </summary>
        public double drawWidth;

        public double drawHeight;

        /// <summary>
        /// Margins around the face view and the back view, one per side.
        /// </summary>
        public double face_l_delta;
        public double face_r_delta;
        public double face_t_delta;
        public double face_b_delta;
        public double back_l_delta;
        public double back_r_delta;
        public double back_t_delta;
        public double back_b_delta;

        /* Параметры доски на форматке */

        /// <summary>
        /// Положение доски 1 - ЛВ, 2 - ЛН, 4 - ПВ, 8 - ПН
        /// </summary>
        public int board_corner = 1;

        /// <summary>
        /// Горизонтальное смещение от рамки доски до точки чертежа на формате.
        /// </summary>
        public double board_outH;

        /// <summary>
        /// Вертикальное смещение от рамки доски до точки чертежа на формате.
        /// </summary>
        public double board_outV;

        /// <summary>
        /// Минимальное смещение от обреза доски до любой точки чертежа на формате.
        /// </summary>
        public double board_edge_out;

        /// <summary>
        /// Положение базового угла отверстий на доске 1 - ЛВ, 2 - ЛН, 4 - ПВ, 8 - ПН
        /// </summary>
        public int board_hole_corner = 1;

        /// <summary>
        /// Горизонтальное смещение от рамки доски до точки вывода значений направления отверстий.
        /// </summary>
        public double board_hole_outH;

        /// <summary>
        /// Вертикальное смещение от рамки доски до точки вывода значений направления отверстий.
        /// </summary>
        public double board_hole_outV;

        /// <summary>
        /// Горизонтальное смещение от точки вывода значений на доске до вывода измерений отверстий.
        /// </summary>
        public double board_hole_pos_outH;

        /// <summary>
        /// Вертикальное смещение от точки вывода значений на доске до вывода измерений отверстий.
        /// </summary>
        public double board_hole_pos_outV;

        /// <summary>
        /// Минимальное смещение таблицы с отверстиями от обреза доски.
        /// </summary>
        public double board_hole_edge_out;

        /* Параметры плоскости лица на форматке */

        /// <summary>
        ///  Горизонтальное смещение от рамки плоскости лица до точки чертежа на формате.
        /// </summary>
        public double face_outH;

        /// <summary>
        /// Вертикальное смещение от рамки плоскости лица до точки чертежа на формате.
        /// </summary>
        public double face_outV;

        /// <summary>
        /// Вывод размеров до обреза по нижней границе плоскости лица.
        /// </summary>
        public bool face_bot = true;

        /// <summary>
        /// Вывод размеров до обреза по левой границе плоскости лица.
        /// </summary>
        public bool face_left = true;


        /* Параметры плоскости задника на форматке */

        /// <summary>
        ///  Горизонтальное смещение от рамки плоскости задника до точки чертежа на формате.
        /// </summary>
        public double back_outH;

        /// <summary>
        /// Вертикальное смещение от рамки плоскости задника до точки чертежа на формате.
        /// </summary>
        public double back_outV;

        /// <summary>
        /// Вывод размеров до обреза по нижней границе плоскости задника.
        /// </summary>
        public bool back_bot = true;

        /// <summary>
        /// Вывод размеров до обреза по левой границе плоскости задника.
        /// </summary>
        public bool back_left = true;

        /* Параметры кромки на форматке */

        /// <summary>
        ///  Горизонтальное смещение от рамки кромки до точки чертежа.
        /// </summary>
        public double edge_outH;

        /// <summary>
        /// Вертикальное смещение от рамки кромки до точки чертежа.
        /// </summary>
        public double edge_outV;

        /// <summary>
        /// Вывод размеров до обреза по нижней границе кромки.
        /// </summary>
        public bool edge_bot = true;

        /// <summary>
        /// Вывод размеров до обреза по левой границе кромки.
        /// </summary>
        public bool edge_left = true;

        /* Параметры фурнитуры на форматке */

        /// <summary>
        ///  Горизонтальное смещение от рамки фурнитуры до точки чертежа на формате.
        /// </summary>
        public double fur_outH;

        /// <summary>
        /// Вертикальное смещение от рамки фурнитуры до точки чертежа на формате.
        /// </summary>
        public double fur_outV;

        /// <summary>
        /// Вывод размеров до обреза по нижней границе фурнитуры.
        /// </summary>
        public bool fur_bot = true;

        /// <summary>
        /// Вывод размеров до обреза по левой границе фурнитуры.
        /// </summary>
        public bool fur_left = true;

        /// <summary>
        /// Ширина таблицы над видами.
        /// </summary>
        public double tt_width = 0.0;

        /// <summary>
        /// Высота таблицы над видами.
        /// </summary>
        public double tt_height = 0.0;

        /// <summary>
        /// Ширина заголовка.
        /// </summary>
        public double header_width = 0.0;

        /// <summary>
        /// Высота заголовка.
        /// </summary>
        public double header_height = 0.0;

        /// <summary>
        /// Ширина колпака на вид спереди.
        /// </summary>
        public double hole_cap_width = 0.0;

        /// <summary>
        /// Высота колпака на вид спереди.
        /// </summary>
        public double hole_cap_height = 0.0;

        /// <summary>
        /// Ширина колпака на вид сзади.
        /// </summary>
        public double edge_cap_width = 0.0;

        /// <summary>
        /// Высота колпака на вид сзади.
        /// </summary>
        public double edge_cap_height = 0.0;

        /// <summary>
        /// Ширина уголка.
        /// </summary>
        public double corner_width = 0.0;

        /// <summary>
        /// Высота таблицы с обрезаем для вида спереди и сзади.
        /// </summary>
        public double fb_height = 0.0;
        

        /// <summary>
        /// All fields keep their declared defaults; call initEdgeCornerData to fill the corner and
        /// edge flags from a panel.
        /// </summary>
        public SimpleDrawingParam()
        {
        }

        /// <summary>
        /// Recomputes every chamfer and edge flag for one view of the panel, so it can be called
        /// again when the view changes. mainView selects which side of the panel is queried.
        /// </summary>
        public virtual void initEdgeCornerData(DrawingPanel panel, bool mainView)
        {
            cnLB = panel.ChamferCorner(Plugins.MatProcess.EdgeCorners.LBUp, mainView);
            cnLT = panel.ChamferCorner(Plugins.MatProcess.EdgeCorners.LTUp, mainView);
            cnRT = panel.ChamferCorner(Plugins.MatProcess.EdgeCorners.RTUp, mainView);
            cnRB = panel.ChamferCorner(Plugins.MatProcess.EdgeCorners.RBUp, mainView);
            // A T-shaped edge is treated as running along all four straight sides, and the bevel
            // flags are cleared, whatever the individual ribs report.
            if (panel.ContaintsEdge(EdgeTypes.TShape, mainView))
            {
                edgeB = edgeT = edgeL = edgeR = true;
                edgeLB = edgeLT = edgeRT = edgeRB = false;
            }
            else
            {
                // Without a T-shaped edge, each side and each bevel is read separately, so any
                // combination can be set.
                edgeB = panel.ContaintsEdge(Ribs.Bottom, mainView);
                edgeT = panel.ContaintsEdge(Ribs.Top, mainView);
                edgeL = panel.ContaintsEdge(Ribs.Left, mainView);
                edgeR = panel.ContaintsEdge(Ribs.Right, mainView);
                edgeLB = panel.ContaintsEdge(Ribs.LBevel, mainView);
                edgeLT = panel.ContaintsEdge(Ribs.LTevel, mainView);
                edgeRT = panel.ContaintsEdge(Ribs.RTevel, mainView);
                edgeRB = panel.ContaintsEdge(Ribs.RBevel, mainView);
            }
        }
        
        /// <summary>
        /// A side has a chamfer when either corner on that side is chamfered; for example cnLT
        /// alone makes both HaveLeftChamfer and HaveTopChamfer true.
        /// </summary>
        public virtual bool HaveLeftChamfer {get{return cnLB || cnLT;}}
        public virtual bool HaveRightChamfer {get{return cnRB || cnRT;}}
        public virtual bool HaveTopChamfer {get{return cnLT || cnRT;}}
        public virtual bool HaveBottomChamfer {get{return cnLB || cnRB;}}
        /// <summary>
        /// Edge checks also count the bevels next to that side, and return false whenever
        /// PanelDrConst.DRAW_EDGE is off, whatever the flags say.
        /// </summary>
        public virtual bool HaveLeftEdge {get{return PanelDrConst.DRAW_EDGE && (edgeL || edgeLT || edgeLB);}}
        public virtual bool HaveRightEdge {get{return PanelDrConst.DRAW_EDGE && (edgeR || edgeRT || edgeRB);}}
        public virtual bool HaveTopEdge {get{return PanelDrConst.DRAW_EDGE && (edgeT || edgeLT || edgeRT);}}        
        public virtual bool HaveBottomEdge {get{return PanelDrConst.DRAW_EDGE && (edgeB || edgeLB || edgeRB);}}

    }// class SimpleDrawingParam
}
