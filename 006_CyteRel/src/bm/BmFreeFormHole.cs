using fo;

namespace bm
{
    /// <summary>
    /// A free-form hole (a through hole of any contour) as the milling geometry control edits it.
    /// It goes through the board, so it has no side. Snaps and positions are kept as a form milling
    /// keeps them (from the left or bottom edge, a gap to the right or top edge, or centred) and
    /// setAllDataToObject turns them into the hole's snap bits and its lower left corner on the
    /// board.
    /// </summary>
    public class BmFreeFormHole : IBoardMilling
    {
        private BoardHole m_hole;
        private int m_snapHorz, m_snapVert;
        private double m_posHorz, m_posVert;

        public BmFreeFormHole(BoardHole hole, double boardA, double boardB)
        {
            m_hole = hole;
            int snap = hole.m_snapType;
            m_snapHorz = (snap & BoardHole.SNAP_C_HORZ) != 0 ? SnapHorzEnum.Center
                       : (snap & BoardHole.SNAP_RIGHT) != 0 && (snap & BoardHole.SNAP_LEFT) == 0 ? SnapHorzEnum.Right : SnapHorzEnum.Left;
            m_snapVert = (snap & BoardHole.SNAP_C_VERT) != 0 ? SnapVertEnum.Center
                       : (snap & BoardHole.SNAP_TOP) != 0 && (snap & BoardHole.SNAP_BOTTOM) == 0 ? SnapVertEnum.Top : SnapVertEnum.Bottom;
            m_posHorz = m_snapHorz == SnapHorzEnum.Right ? boardA - hole.m_xPos - hole.m_xSize : hole.m_xPos;
            m_posVert = m_snapVert == SnapVertEnum.Top ? boardB - hole.m_yPos - hole.m_ySize : hole.m_yPos;
        }

        public bool ShowPlateControl { get { return false; } }
        public object getFormMillingPathContour() { return m_hole.getHoleContour(); }
        public object getFormMillingPathPlace() { return m_hole.getHolePathPlace(); }
        public double SizeA { get { return m_hole.m_xSize; } }
        public double SizeB { get { return m_hole.m_ySize; } }
        public void setPath(string[] treePath, ContBase.Contour path) { m_hole.setHoleContour(treePath, path); }

        public void setAllDataToObject(double boardA, double boardB)
        {
            bool centreH = m_snapHorz == SnapHorzEnum.Center, right = m_snapHorz == SnapHorzEnum.Right;
            bool centreV = m_snapVert == SnapVertEnum.Center, top = m_snapVert == SnapVertEnum.Top;
            m_hole.m_xPos = place(centreH, right, m_posHorz, boardA, m_hole.m_xSize);
            m_hole.m_yPos = place(centreV, top, m_posVert, boardB, m_hole.m_ySize);
            int snap = m_hole.m_snapType & ~(BoardHole.SNAP_LEFT | BoardHole.SNAP_RIGHT | BoardHole.SNAP_C_HORZ
                                             | BoardHole.SNAP_TOP | BoardHole.SNAP_BOTTOM | BoardHole.SNAP_C_VERT);
            snap |= centreH ? BoardHole.SNAP_C_HORZ : right ? BoardHole.SNAP_RIGHT : BoardHole.SNAP_LEFT;
            snap |= centreV ? BoardHole.SNAP_C_VERT : top ? BoardHole.SNAP_TOP : BoardHole.SNAP_BOTTOM;
            m_hole.m_snapType = snap;
        }

        /// <summary>
        /// The hole's lower corner along one board side: centred, at a gap from the far edge, or at
        /// the position from the near edge.
        /// </summary>
        private static double place(bool centre, bool far, double pos, double board, double size)
        {
            return centre ? (board - size) / 2 : far ? board - pos - size : pos;
        }

        public int BoardSide { get { return BoardSideEnum.FACE; } set { } }
        public int HorzSnapType { get { return m_snapHorz; } set { m_snapHorz = value; } }
        public int VertSnapType { get { return m_snapVert; } set { m_snapVert = value; } }

        public void setPosition(double horz, double vert)
        {
            m_posHorz = horz;
            m_posVert = vert;
        }

        public double PositionHorz { get { return m_posHorz; } }
        public double PositionVert { get { return m_posVert; } }
    }
}
