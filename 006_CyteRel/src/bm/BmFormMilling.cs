using fo;

namespace bm
{
    /// <summary>
    /// A form milling as the milling geometry control edits it: everything is handed to the form
    /// milling, which keeps its side, snaps and position and places its path from them itself.
    /// </summary>
    public class BmFormMilling : IBoardMilling
    {
        private FormMilling m_fm;

        public BmFormMilling(FormMilling fm)
        {
            m_fm = fm;
        }

        public bool ShowPlateControl { get { return true; } }
        public object getFormMillingPathContour() { return m_fm.getFormMillingPathContour(); }
        public object getFormMillingPathPlace() { return m_fm.getFormMillingPathPlace(); }
        public double SizeA { get { return m_fm.SizeA; } }
        public double SizeB { get { return m_fm.SizeB; } }
        public void setPath(string[] treePath, ContBase.Contour path) { m_fm.setPath(treePath, path); }
        public void setAllDataToObject(double boardA, double boardB) { }
        public int BoardSide { get { return m_fm.BoardSide; } set { m_fm.BoardSide = value; } }
        public int HorzSnapType { get { return m_fm.HorzSnapType; } set { m_fm.HorzSnapType = value; } }
        public int VertSnapType { get { return m_fm.VertSnapType; } set { m_fm.VertSnapType = value; } }
        public void setPosition(double horz, double vert) { m_fm.setPosition(horz, vert); }
        public double PositionHorz { get { return m_fm.PositionHorz; } }
        public double PositionVert { get { return m_fm.PositionVert; } }
    }
}
