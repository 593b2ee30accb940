/*
 * Interactive editor step that collects two points from the user. The first point comes from a
 * left click or Enter; after it, the status text switches and a rubber-band rectangle or line is
 * drawn from it to the cursor. The second point completes the pick and calls onOk. A right click
 * in the second stage drops the first point and goes back to the start, while in the first stage
 * it cancels. Ortho mode is off while the first point is picked and is restored, with that point
 * as its base, once the point exists.
 */
using drarebex.geom.g3D;
using drarebex.geom.g2D;
using CyteRel.bCAD4;


namespace drarebex.util.editor
{
	public class GetTwoPoints : EditorGetPoint
	{
        private drarebex.geom.g3D.PointsSet m_Points;
        public drarebex.geom.g3D.PointsSet Points
        {
            get { return m_Points; }
        }

        private GetPointsCursorType _cursorType = GetPointsCursorType.Rectangle;

        public GetPointsCursorType CursorType
        {
            get { return _cursorType; }
            set { _cursorType = value; }
        }

        // сообщение первой точки.
        private string _msgFirst;
        public string MsgFirst
        {
            get { return _msgFirst; }
            // string.Copy gives the field its own string instance; a null value makes it throw.
            set { _msgFirst = string.Copy(value); }
        }

        // сообщение получения последующих точек.
        private string _msgSecond;
        public string MsgSecond
        {
            get { return _msgSecond; }
            set { _msgSecond = string.Copy(value); }
        }

        /// <summary>
        /// Set on each left click to twice SearchArea scaled by TfScreen.inv[0], with the same
        /// value in both slots.
        /// </summary>
        private double[] m_targetSize;
        public double[] TargetSize
        {
            get { return m_targetSize; }
        }

        public drarebex.util.editor.GetPointsStates _state;
        /// <summary>
        /// World coordinates of the first point, also passed to OrthoBase.
        /// </summary>
        public double[] lastPoint;
        /// <summary>
        /// Buffer for the first point's screen position, recomputed in drawCursor.
        /// </summary>
        public double[] lastPointScreen;

        private OrthoTypes _useOrtho;
        
        public GetTwoPoints(bCADEditor api)
            : base(api)
        {
            _msgFirst = drarebexStrings.MsgGetFirstPoint;
            _msgSecond = drarebexStrings.MsgGetSecondPoint;
            m_Points = new drarebex.geom.g3D.PointsSet();
            lastPoint = new double[3];
            lastPointScreen = new double[3];
            m_targetSize = new double[2];
        }

        /// <summary>
        /// Runs at the start of each pick: empties the points, clears ExitOnPointed, saves the
        /// caller's ortho mode in _useOrtho and turns ortho off for the first point.
        /// </summary>
        public override void  onInit()
        {
            m_Points.Clear();
            ExitOnPointed = false;
            _state = GetPointsStates.FirstPoint;
            setStatusString(_msgFirst);
            _useOrtho = UseOrtho;
            UseOrtho = OrthoTypes.NotUse;
            
        }


        /// <summary>
        /// Appends the current m_coord. The first call leaves one point and returns OK; the second
        /// leaves two and returns Completed.
        /// </summary>
        internal virtual AddingResult AddPoint()
        {
            
            drarebex.geom.g3D.Point pn = new drarebex.geom.g3D.Point(m_coord);
            m_Points.Add(pn);
            if (m_Points.Count > 1)
                return AddingResult.Completed;
            else
                return AddingResult.OK;
            
        }

        public override void onLButtonDw(int nFlags, double[] world)
        {
            // Object snap runs before the base handler, and AddPoint reads m_coord after both of
            // them.
            applyObjectSnap(nFlags, world);
            base.onLButtonDw(nFlags, world);

            m_targetSize[0] = m_targetSize[1] = (SearchArea * 2.0 * TfScreen.inv[0]);

            AddingResult added_2 = AddPoint();

            // State is checked after AddPoint, so the first click both stores the point and moves
            // to NextPoint; the second click skips this block and finishes through onOk.
            if (_state == GetPointsStates.FirstPoint)
            {
                _state = GetPointsStates.NextPoint;
                setStatusString(_msgSecond);
                lastPoint[0] = m_coord[0];
                lastPoint[1] = m_coord[1];
                lastPoint[2] = m_coord[2];

                //Возвращаем прежнее значение ортогонального режима:
                UseOrtho = _useOrtho;
                OrthoBase = lastPoint;
            }
            if (added_2 == AddingResult.Completed)
                onOk();
        }

        public override void onRButtonDw(int nFlags, double[] world)
        {
            // Removing the last point here drops the stored first point, and ortho is switched off
            // again for a new first pick.
            if (_state == GetPointsStates.NextPoint)
            {
                setStatusString(_msgFirst);
                m_Points.RemoveAt(m_Points.Count - 1);
                _state = GetPointsStates.FirstPoint;
                UseOrtho = OrthoTypes.NotUse;
            }
            else
                onCancel();
        }

        //--------------------------------------------------
        public override void onChar(char nChar)
        {

            // Enter adds m_coord as a point the same way a left click does, but without the snap
            // or target-size steps. Other keys, and an Enter that doesn't complete the pick, go on
            // to the base handler.
            if (nChar == '\r')
            {
                AddingResult added = AddPoint();
                if (_state == GetPointsStates.FirstPoint)
                {
                    _state = GetPointsStates.NextPoint;
                    setStatusString(_msgSecond);
                    lastPoint[0] = m_coord[0];
                    lastPoint[1] = m_coord[1];
                    lastPoint[2] = m_coord[2];
                    UseOrtho = _useOrtho;
                    OrthoBase = lastPoint;
                }
                if (added == AddingResult.Completed)
                {
                    onOk();
                    return;
                }
            }
            base.onChar(nChar);
        }

        public override void onKeyboard(double[] world, int validNubers)
        {
            base.onKeyboard(world, validNubers);
        }

        public override void drawCursor(int x, int y)
        {
            // In the second stage, lastPoint is passed through the view and screen transforms into
            // lastPointScreen. Then a rectangle or line is drawn from lastPoint to the snapped
            // screen cursor, and the base cursor is drawn over it.
            if (_state == GetPointsStates.NextPoint)
            {
                switch (_cursorType)
                {
                    case GetPointsCursorType.Rectangle:
                        TfView.tformVector(lastPointScreen, lastPoint, false);
                        TfScreen.tformVector(lastPointScreen, lastPointScreen, false);
                        drawRect(lastPoint, PointSnappedScrX, PointSnappedScrY,
                                     true);
                        break;
                    case GetPointsCursorType.Line:
                        TfView.tformVector(lastPointScreen, lastPoint, false);
                        TfScreen.tformVector(lastPointScreen, lastPointScreen, false);
                        drawLine(PointSnappedScrX, PointSnappedScrY, lastPoint);
                        break;
                }
                base.drawCursor(x, y);
            }
            else
            {
                // Before the first point exists, the base cursor is drawn only when the cursor
                // type differs from the enum's default value.
                if (_cursorType != default(GetPointsCursorType))
                    base.drawCursor(x, y);
            }
        }
	}
}
