using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Constants the plane panel's drawing (DrawingPanelPlane, its parameter dialog) names; the class was not in the tree. Written from
    /// its callers and the values the part already uses: corners as PanelDrConst's corner bits, corner kinds as the
    /// corners' ObjState (0 plain, 1 rounded, 2 chamfered), hole sides as FurnitureConstants, views as the side a
    /// milling or saw cut lies on (fo.BoardSideEnum), and the panel placings PanelDrConst.PANEL_PLACE_TYPE holds
    /// (1, its default, leaves the panel as it lies; the others in the order the drawing tests them).
    /// </summary>
    public class FinalFurConst
    {
        public const int CORNER_LEFTBOT = PanelDrConst.LEFT_BOTTOM;
        public const int CORNER_RIGHTBOT = PanelDrConst.RIGHT_BOTTOM;
        public const int CORNER_RIGHTTOP = PanelDrConst.RIGHT_TOP;
        public const int CORNER_LEFTTOP = PanelDrConst.LEFT_TOP;

        public const int CONST_SIMPLE = fo.Corner.stateSimple;
        public const int CONST_RADIUS = fo.Corner.stateRound;
        public const int CONST_CHAMFER = fo.Corner.stateChamfer;

        public const int HOLE_FROM_TO = FurnitureConstants.HOLE_FROM_TO;
        public const int HOLE_FROM_FRONT = FurnitureConstants.HOLE_FROM_FRONT;
        public const int HOLE_FROM_EDGE = FurnitureConstants.HOLE_FROM_EDGE;

        public const int VIEW_UP = fo.BoardSideEnum.FACE;
        public const int VIEW_DOWN = fo.BoardSideEnum.BACK;

        public const int DIRECT_FACETOP = 1;
        public const int DIRECT_RIGHT = 2;
        public const int DIRECT_SPACE = 3;
        public const int DIRECT_LEFT = 4;
        public const int DIRECT_LENGTH = 5;
        public const int DIRECT_TEXTURE = 6;
    }

    /// <summary>
    /// Where a straight saw cut is snapped (fo.StraightSawcut.SnapPoint, the values 006's saw cut control stores:
    /// 1 outer side, 2 inner side, 3 centre). A centred cut needs no shift of its dimension.
    /// </summary>
    public class snapPointType
    {
        public const int CONST_SPLEFTRIGHT = fo.SawcutSnapEnum.EXTERNAL;
        public const int CONST_SPRIGHTLEFT = fo.SawcutSnapEnum.INTERNAL;
        public const int CONST_SPNONE = fo.SawcutSnapEnum.CENTER;
    }

    /// <summary>
    /// Edge positions of a simple panel as DrawingEdgeCreator types its edges (bottom 1, left 2, top 4, right 8, the
    /// corner edges 16 to 128; DrawingPanel.getEgdeTypeByView swaps left and right ones in a mirrored view).
    /// </summary>
    public class Ribs
    {
        public const int Bottom = 1;
        public const int Left = 2;
        public const int Top = 4;
        public const int Right = 8;
        public const int LBevel = 16;
        public const int LTevel = 32;
        public const int RTevel = 64;
        public const int RBevel = 128;
    }

    /// <summary>How the drawing names its layers (the values of PanelDrConst.LAYER).</summary>
    public enum PanelDrawingLayer
    {
        LayerName = PanelDrConst.LAYER_NAME,
        LayerCode = PanelDrConst.LAYER_CODE,
        LayerNameCode = PanelDrConst.LAYER_NAME_CODE,
        LayerNameSingle = PanelDrConst.LAYER_NAME_SINGLE
    }

    /// <summary>The edge type DrawingEdgeCreator gives the edges of a shaped (figured) panel.</summary>
    public class EdgeTypes
    {
        public const int TShape = 1024;
    }
}

namespace CyteRel.Plugins.MatProcess
{
    /// <summary>The panel corners the drawing asks about (DrawingPanel.ChamferCorner takes FinalFurConst's corners).</summary>
    public class EdgeCorners
    {
        public const int LBUp = CyteRel.Plugins.Furniture.paneldrawing.FinalFurConst.CORNER_LEFTBOT;
        public const int LTUp = CyteRel.Plugins.Furniture.paneldrawing.FinalFurConst.CORNER_LEFTTOP;
        public const int RTUp = CyteRel.Plugins.Furniture.paneldrawing.FinalFurConst.CORNER_RIGHTTOP;
        public const int RBUp = CyteRel.Plugins.Furniture.paneldrawing.FinalFurConst.CORNER_RIGHTBOT;
    }
}
