using System;
using System.Windows.Forms;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.util;
using drarebex.sys;
using Point = drarebex.geom.g3D.Point;

namespace drarebex.util.editor
{
	/// <summary>
	/// CurEditor is a class to simplify creation of new bCAD editors.
	/// </summary>
	/// <revision date="25/08/2012">Property ClickPoint added.</revision>
	public class CurEditor: Editor {
		
		// --- editor supports -----------------------------------------------------
		
		/// <summary>
		/// control mouse pointer
		/// </summary>
		private int m_showCursor;

		/// <summary>
		/// control which search area used for detect intersection
		/// </summary>
		private int m_searchArea;
		
		/// <summary>
		/// control search double area used for detect intersection
		/// </summary>
		private int m_searchAreaDouble;
		
		/// <summary>
		/// transformation from user world coordinates system to screen coordinates system
		/// and vice versa
		/// </summary>
		private Tform tfScreen;
		
		/// <summary>
		/// transformation from user world coordinates system to view coordinates system
		/// and vice versa
		/// </summary>
		private Tform tfView;

		/// <summary>
		/// behaviour of editor on exit.
		/// </summary>
		private OnExitBehaviour m_OnExitToDo;
		
		// *** private properties
		private OrthoTypes	 m_useOrtho;
		private double[]	 m_orthoBase;

		/// <summary>
		/// context of the editor.
		/// </summary>
		public bCADEditor ctxt;

		// --- points with coordinates in user world system

		/// <summary>
		/// coordinates of dynamic point.
		/// </summary>
		internal double[]	m_coord;

		/// <summary>
		/// result snap operation to point: variant disable, only orto, only grid, complex method
		/// </summary>
		internal int		m_snapResult;

		/// <summary>
		/// screen coordinates of dynamic point.
		/// </summary>
        internal int		m_coord_X;

		/// <summary>
		/// screen coordinates of dynamic point.
		/// </summary>
        internal int		m_coord_Y;

		/// <summary>
		/// cursor position.
		/// </summary>
		internal double[]	m_cursor;

		/// <summary>
		/// coordinates of last click point.
		/// </summary>
		internal double[]	_clickPoint;

		// --- points with coordinates in display (screen) system

		/// <summary>
		/// coordinates in screen system.
		/// </summary>
		internal double[]	m_coord_Scr;

		/// <summary>
		/// cursor position in screen system.
		/// </summary>
		internal double[]	m_cursor_Scr;

		/// <summary>
		/// screen coordinates of cursor position.
		/// </summary>
		internal int		m_cursor_X;

		/// <summary>
		/// screen coordinates of cursor position.
		/// </summary>
		internal int		m_cursor_Y;

		
		// --- editor results ------------------------------------------------------
		private EditorResult				m_result = EditorResult.NotDefine;
		/// <summary>
		/// get editor execution result.
		/// </summary>
		public EditorResult Result {
			get {
				return m_result;
			}
			set {
				m_result = value;
			}
		}

		// --- editor flags --------------------------------------------------------

		/// <summary>
		/// control snapping to points.
		/// </summary>
		private bool _useApply = true;

		/// <summary>
		/// control snapping to points.
		/// </summary>
		public bool UseApply
		{
			get { return _useApply; }
			set { _useApply = value; }
		}

		
		// --- editor resources ------------------------------------------------------
		private string m_statusStr = string.Empty;

		public string StatusString {
			// Both directions copy, and a null value is stored as empty so the getter never
			// returns null.
			get { return string.Copy(m_statusStr); }
			set {
				m_statusStr = (value == null) ? string.Empty : string.Copy(value);
				setStatusString(m_statusStr);
			}
		}

		// --- propeties -------------------------------------------------------

		/// <summary>
		/// flag of cursor style.
		/// </summary>
		public int ShowCursor
		{
			get { return m_showCursor; }
			set { m_showCursor = value; }
		}

		// --- properties with coordinates in user world system

		/// <summary>
		/// Dynamic point coordinates.
		/// </summary>
		public Point PointSnapped {
			get { return new Point(m_coord); }
		}

		public int SnapResult {
			get { return m_snapResult; }
		}

		/// <summary>
		/// Dynamic point screen X coordinate.
		/// </summary>
		public int PointSnappedScrX
		{
			get { return m_coord_X; }
		}

		/// <summary>
		/// Dynamic point screen Y coordinate.
		/// </summary>
		public int PointSnappedScrY
		{
			get { return m_coord_Y; }
		}

		/// <summary>
		/// Cursor position coordinates.
		/// </summary>
		public Point PointCursor {
			get { return new Point(m_cursor); }
		}

		/// <summary>
		/// Coordinates of last click point.
		/// </summary>
		public double[] ClickPoint {
			get {
				double[] pt = new double[3];
				// Returns a new array so callers cannot change the stored click point.
				Vectmatr.vectCopy(pt, _clickPoint);
				return pt;
			}
		}

		// --- properties with coordinates in display (screen) system

		/// <summary>
		/// Cursor position screen X coordinate.
		/// </summary>
		public int PointCursorScrX
		{
			get { return m_cursor_X; }
		}

		/// <summary>
		/// Cursor position screen Y coordinate.
		/// </summary>
		public int PointCursorScrY
		{
			get { return m_cursor_Y; }
		}

		/// <summary>
		/// Search area width, pixels.
		/// </summary>
		public int SearchArea {
			get { return m_searchArea; }
			set { m_searchArea = value; }
		}

		/// <summary>
		/// Search area width, pixels.
		/// </summary>
		public int SearchAreaDouble {
			get { return m_searchAreaDouble; }
		}

		public Tform TfScreen
		{
			get { return tfScreen; }
		}

		public Tform TfView
		{
			get { return tfView; }
		}

		/// <summary>
		/// set on exit behaviour.
		/// </summary>
		public OnExitBehaviour OnExitToDo {
			get { return m_OnExitToDo; }
			set { m_OnExitToDo = value; }
		}

		/// <summary>
		/// type of ortogonalization.
		/// </summary>
		public OrthoTypes UseOrtho {
			get { return m_useOrtho; }
			set { m_useOrtho = value; }
		}

		/// <summary>
		/// base point of ortogonalization.
		/// </summary>
		public double[] OrthoBase {
			get { return m_orthoBase; }
			set { m_orthoBase = value; }
		}
		
		// --- private--------------------------------
		private double[] tmp_coord = new double[3];
		private double[] tmp_orthoBase = new double[3];
		internal double textScale = 1.0;
		
		/// <summary>
		/// Create new CurEditor for specified Context.
		/// </summary>
		public CurEditor(bCADEditor ctxt) : base((bCAD)ctxt) {
			// Unless the host is in draft view mode the tool is stopped at once and construction
			// returns early, so every array below stays null and all coordinate members must not
			// be touched.
			if (!CyteRel.bCAD4.bCAD.viewDraftMode()) {
				((bCAD)ctxt).StopTool();
				return;
			}
			this.m_showCursor = PluginCursors.IDC_NULL;
			this.m_searchArea = CyteRel.bCAD4.bCAD.searchArea();
			// The doubled area is what the point picker draws as its large cross, so it is fixed
			// here and not updated if SearchArea is later set.
			this.m_searchAreaDouble = this.m_searchArea * 2;
			this.m_OnExitToDo = OnExitBehaviour.DoNothing;
			this.ctxt = ctxt;
			this.tfScreen = CyteRel.bCAD4.bCAD.getScreenTform();
			this.tfView = CyteRel.bCAD4.bCAD.getViewTform();
			this.m_coord = new double[3];
			this.m_cursor = new double[3];
			this._clickPoint = new double[3];
			this.m_coord_Scr = new double[3];
			this.m_cursor_Scr = new double[3];
			this.m_snapResult = 0;
			this.tmp_coord = new double[3];
			this.tmp_orthoBase = new double[3];
			// Glyph scale follows the system font, so glyph units stay about one pixel per unit at
			// a ten-pixel font; a font 13 pixels high gives a scale of 1.3.
			this.textScale = (double)System.Windows.Forms.Control.DefaultFont.Height / 10.0;
			
			this.setOnKeyboardAction(onKeybNone);
		}
		
		/// <summary>
		/// scale integer.
		/// </summary>
		public virtual int scale(int coord) {
			
			// Rounds rather than truncates, so with textScale 1.3 a coordinate of 9 becomes 12 and
			// 1 stays 1.
			int new_coord = (int)Round.roundDouble(textScale * (double)coord);
			return new_coord;
		}
		
		/// <summary>
		/// Draw the 'cross' cursor.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		/// <param name="r">radius cursor</param>
		public virtual void drawCross(int x, int y, int r)
		{
			drawLine(x - r, y, x + r, y);
			drawLine(x, y - r, x, y + r);
		}
		
		private void drawHDashedLine(int x1, int x2, int y, int solid, int free) {
			
			// A zero dash length would make every period just the gap, so the line is drawn solid
			// in one piece instead.
			if (solid == 0) {
				drawLine(x1, y, x2, y);
				return;
			}
			
			// Number of whole dash-plus-gap periods that fit; for x1=0, x2=25, solid=4, free=2
			// this is 4, and the last piece from 24 to 25 is drawn after the loop.
			int ncount = Math.Abs(x2 - x1) / (solid + free);
			// Steps carry the sign of the direction so the dashes run from x1 towards x2 whichever
			// end is larger.
			int dsolid = (x1 < x2) ? solid : -solid;
			int dfree = (x1 < x2) ? solid + free : -(solid + free);
			for (int i = 0; i < ncount; ++i) {
				this.drawLine(x1 + dfree * i, y, x1 + dfree * i + dsolid, y);
			}
			// Draws the remainder from the end of the last full period to x2, so the line always
			// reaches its end point even when the length is not a whole number of periods.
			this.drawLine(x1 + dfree * ncount, y, x2, y);
		}
		
		private void drawVDashedLine(int y1, int y2, int x, int solid, int free) {
			
			if (solid == 0) {
				drawLine(x, y1, x, y2);
				return;
			}
			
			// Same period split as the horizontal case, measured along y.
			int ncount = Math.Abs(y2 - y1) / (solid + free);
			int dsolid = (y1 < y2) ? solid : -solid;
			int dfree = (y1 < y2) ? solid + free : -(solid + free);
			for (int i = 0; i < ncount; ++i) {
				this.drawLine(x, y1 + dfree * i, x, y1 + dfree * i + dsolid);
			}
			// Draws the remainder so the line always ends at y2.
			this.drawLine(x, y1 + dfree * ncount, x, y2);
		}
		
		/// <summary>
		/// Draws digit cursor 0.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawZero(int x, int y) {
			
			// Glyphs sit in a box about 5 units wide and 9 units high from (x, y), with y growing
			// upward in drawing order; the extra plus or minus one pixels close the corners
			// between straight and slanted strokes.
			this.drawLine(x + scale(1), y, x + scale(4), y);
			this.drawLine(x + scale(1), y + scale(9), x + scale(4), y + scale(9));
			this.drawLine(x, y + scale(1), x, y + scale(8) + 1);
			this.drawLine(x + scale(5), y + scale(1), x + scale(5), y + scale(8) + 1);
			this.drawLine(x + scale(1) - 1, y + 1, x, y + scale(1));
			this.drawLine(x + scale(1) - 1, y + scale(9) - 1, x, y + scale(8));
			this.drawLine(x + scale(4), y, x + scale(5), y + scale(1));
			this.drawLine(x + scale(4), y + scale(9), x + scale(5), y + scale(8));
		}
		
		/// <summary>
		/// Draws digit cursor 1.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawOne(int x, int y) {
			
			this.drawLine(x + scale(2), y, x + scale(2), y + scale(9) + 1);
			this.drawLine(x, y + scale(7), x + scale(2), y + scale(7));
		}
		
		/// <summary>
		/// Draws digit cursor 2.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawTwo(int x, int y) {
			
			this.drawLine(x + 1, y, x + scale(5), y);
			this.drawLine(x + scale(1), y + scale(9), x + scale(4), y + scale(9));
			this.drawLine(x, y, x, y + scale(1) - 1);
			this.drawLine(x + scale(5), y + scale(6), x + scale(5), y + scale(8) + 1);
			this.drawLine(x + scale(1) - 1, y + scale(9) - 1, x, y + scale(8));
			this.drawLine(x + scale(4), y + scale(9), x + scale(5), y + scale(8));
			this.drawLine(x, y + scale(1) - 1, x + scale(5), y + scale(6));
		}
		
		/// <summary>
		/// Draws digit cursor 3.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawThree(int x, int y) {
			
			this.drawLine(x + scale(1), y, x + scale(4), y);
			this.drawLine(x + scale(1), y + scale(9), x + scale(4), y + scale(9));
			this.drawLine(x + scale(1) - 1, y + 1, x, y + scale(1));
			this.drawLine(x + scale(1) - 1, y + scale(9) - 1, x, y + scale(8));
			this.drawLine(x + scale(4), y, x + scale(5), y + scale(1));
			this.drawLine(x + scale(4), y + scale(9), x + scale(5), y + scale(8));
			this.drawLine(x, y + scale(1), x, y + scale(2) + 1);
			this.drawLine(x, y + scale(7), x, y + scale(8) + 1);
			this.drawLine(x + scale(5), y + scale(6) + 1, x + scale(5), y + scale(8) + 1);
			this.drawLine(x + scale(5), y + scale(1), x + scale(5), y + scale(4) + 1);
			this.drawLine(x + scale(4) + 1, y + scale(5) - 1, x + scale(5), y + scale(4));
			this.drawLine(x + scale(4), y + scale(5), x + scale(5), y + scale(6) + 1);
			this.drawLine(x + scale(3) - 1, y + scale(5), x + scale(4), y + scale(5));
		}
		
		/// <summary>
		/// Draws digit cursor 4.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawFour(int x, int y) {
			
			this.drawLine(x + scale(5), y, x + scale(5), y + scale(9));
			this.drawLine(x + 1, y + scale(2) + 1, x + scale(5) - 1, y + scale(9));
			this.drawLine(x, y + scale(2), x + scale(5), y + scale(2));
		}
		
		/// <summary>
		/// Draws digit cursor 5.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawFive(int x, int y) {
			
			this.drawLine(x, y + scale(9), x + scale(5), y + scale(9));
			this.drawLine(x, y + scale(5), x, y + scale(9));
			this.drawLine(x + scale(1), y, x + scale(4), y);
			this.drawLine(x + 1, y + scale(5), x + scale(4) + 1, y + scale(5));
			this.drawLine(x + scale(4) + 1, y + scale(5) - 1, x + scale(5), y + scale(4));
			this.drawLine(x + scale(1) - 1, y + 1, x, y + scale(1));
			this.drawLine(x + scale(4), y, x + scale(5), y + scale(1));
			this.drawLine(x + scale(5), y + scale(1), x + scale(5), y + scale(4) + 1);
		}
		
		/// <summary>
		/// Draws digit cursor 6.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawSix(int x, int y) {
			
			this.drawLine(x + scale(1), y + scale(9), x + scale(4), y + scale(9));
			this.drawLine(x, y + scale(1), x, y + scale(8) + 1);
			this.drawLine(x + scale(1), y, x + scale(4), y);
			this.drawLine(x + scale(1) - 1, y + scale(9) - 1, x, y + scale(8));
			this.drawLine(x + scale(4), y + scale(9), x + scale(5), y + scale(8));
			this.drawLine(x + 1, y + scale(5), x + scale(4) + 1, y + scale(5));
			this.drawLine(x + scale(4) + 1, y + scale(5) - 1, x + scale(5), y + scale(4));
			this.drawLine(x + scale(1) - 1, y + 1, x, y + scale(1));
			this.drawLine(x + scale(4), y, x + scale(5), y + scale(1));
			this.drawLine(x + scale(5), y + scale(1), x + scale(5), y + scale(4) + 1);
		}
		
		/// <summary>
		/// Draws digit cursor 7.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawSeven(int x, int y) {
			
			this.drawLine(x + scale(1), y, x + scale(1), y + scale(1));
			this.drawLine(x + scale(1), y + scale(1), x + scale(5), y + scale(9));
			this.drawLine(x, y + scale(9), x + scale(5), y + scale(9));
		}
		
		/// <summary>
		/// Draws digit cursor 8.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawEight(int x, int y) {
			
			this.drawLine(x + scale(1), y + scale(9), x + scale(4), y + scale(9));
			this.drawLine(x + scale(1), y, x + scale(4), y);
			this.drawLine(x + scale(1) - 1, y + scale(9) - 1, x, y + scale(8));
			this.drawLine(x + scale(4), y + scale(9), x + scale(5), y + scale(8));
			this.drawLine(x + scale(4) + 1, y + scale(5) - 1, x + scale(5), y + scale(4));
			this.drawLine(x + scale(4), y + scale(5), x + scale(5), y + scale(6) + 1);
			this.drawLine(x + 1, y + scale(6), x + scale(1), y + scale(5));
			this.drawLine(x, y + scale(4), x + scale(1) + 1, y + scale(5) + 1);
			this.drawLine(x + scale(1) + 1, y + scale(5), x + scale(4), y + scale(5));
			this.drawLine(x + scale(1) - 1, y + 1, x, y + scale(1));
			this.drawLine(x + scale(4), y, x + scale(5), y + scale(1));
			this.drawLine(x + scale(5), y + scale(6) + 1, x + scale(5), y + scale(8) + 1);
			this.drawLine(x + scale(5), y + scale(1), x + scale(5), y + scale(4) + 1);
			this.drawLine(x, y + scale(6) + 1, x, y + scale(8) + 1);
			this.drawLine(x, y + scale(1), x, y + scale(4));
		}
		
		/// <summary>
		/// Draws digit cursor 9.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawNine(int x, int y) {
			
			this.drawLine(x + scale(1), y + scale(9), x + scale(4), y + scale(9));
			this.drawLine(x + scale(1), y, x + scale(4), y);
			this.drawLine(x + scale(5), y + scale(1), x + scale(5), y + scale(8) + 1);
			this.drawLine(x + scale(1) - 1, y + scale(9) - 1, x, y + scale(8));
			this.drawLine(x + scale(4), y + scale(9), x + scale(5), y + scale(8));
			this.drawLine(x + 1, y + scale(5), x + scale(1) + 1, y + scale(4));
			this.drawLine(x + scale(1) + 1, y + scale(4), x + scale(5), y + scale(4));
			this.drawLine(x + scale(1) - 1, y + 1, x, y + scale(1));
			this.drawLine(x + scale(4), y, x + scale(5), y + scale(1));
			this.drawLine(x, y + scale(5) + 1, x, y + scale(8) + 1);
		}
		
		/// <summary>
		/// Draws digit cursor B.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawB(int x, int y) {
			
			this.drawLine(x, y, x + scale(4), y);
			this.drawLine(x, y + scale(9), x + scale(4), y + scale(9));
			this.drawLine(x + scale(4), y, x + scale(5), y + scale(1));
			this.drawLine(x + scale(4), y + scale(9), x + scale(5), y + scale(8));
			this.drawLine(x, y + 1, x, y + scale(9));
			this.drawLine(x + scale(5), y + scale(6) + 1, x + scale(5), y + scale(8) + 1);
			this.drawLine(x + scale(5), y + scale(1), x + scale(5), y + scale(4) + 1);
			this.drawLine(x + scale(4) + 1, y + scale(5) - 1, x + scale(5), y + scale(4));
			this.drawLine(x + scale(4), y + scale(5), x + scale(5), y + scale(6) + 1);
			this.drawLine(x + 1, y + scale(5), x + scale(4), y + scale(5));
		}
		
		/// <summary>
		/// Draws digit cursor F.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawF(int x, int y) {
			
			this.drawLine(x, y + scale(9), x + scale(5), y + scale(9));
			this.drawLine(x, y, x, y + scale(9));
			this.drawLine(x + 1, y + scale(5), x + scale(4), y + scale(5));
		}
		
		/// <summary>
		/// Draws digit cursor T.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawT(int x, int y) {
			
			this.drawLine(x, y + scale(9), x + scale(4) + 1, y + scale(9));
			this.drawLine(x + scale(2), y, x + scale(2), y + scale(9));
		}
		
		/// <summary>
		/// Draws digit cursor U.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public virtual void drawLrus(int x, int y) {
			
			this.drawLine(x + scale(3) + 1, y + scale(9), x + scale(5), y + scale(9));
			this.drawLine(x + scale(5), y, x + scale(5), y + scale(9));
			this.drawLine(x, y, x + scale(3), y + scale(9));
		}
		
		/// <summary>
		/// Draw the cursor of editor.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public void drawCursorBase(int x, int y) {
			// The cursor is only set when a style was chosen, so the default IDC_NULL leaves the
			// host cursor as it is.
			if (m_showCursor != PluginCursors.IDC_NULL) setCursor(m_showCursor);
			base.drawCursor(x, y);
		}

		/// <summary>
		/// Draw the cursor of editor.
		/// </summary>
		/// <param name="x">screen x-coordinate</param>
		/// <param name="y">screen y-coordinate</param>
		public override void drawCursor(int x,int y) {
			
			this.drawCursorBase(x, y);
		}
		
		/// <summary>
		/// Makes the ortogonalization of input coordinates according to ortogonalization type.
		/// </summary>
		/// <param name="coord">input coordinates</param>
		/// <remarks>
		/// performed orto relatively m_orthoBase or, if it is null, relatively previous coordinate
		/// </remarks>
		public virtual void snapOrtho(double[] coord) {
			
			switch(this.m_useOrtho) {
				case OrthoTypes.ByBCAD:
				case OrthoTypes.Quoter:
					// ByBCAD follows the host's ortho switch and does nothing while it is off;
					// Quoter always applies the host ortho.
					if (this.m_useOrtho == OrthoTypes.ByBCAD && !isOrtoMode()) {
						return;
					}
				
					if (this.m_orthoBase == null) {
						base.makeOrtho(coord);
					}
					else {
						base.makeOrtho(this.m_orthoBase, coord);
					}
					
					break;
				case OrthoTypes.Ortho:
					if (this.m_orthoBase == null) {
						base.makeOrtho(coord);
						return;
					}
					
					// Fresh buffers each call keep results from a previous call from leaking into
					// this one.
					this.tmp_coord = new double[3];
					this.tmp_orthoBase = new double[3];
					
					Vectmatr.Vcopy(this.tmp_coord, coord);
					Vectmatr.Vcopy(this.tmp_orthoBase, this.m_orthoBase);

					// The comparison is done in view coordinates so horizontal and vertical mean
					// those of the current view, not of the world axes.
					this.tfView.tformVector(this.tmp_orthoBase, this.m_orthoBase, false);
					this.tfView.tformVector(this.tmp_coord, coord, false);
					
					// Keeps the larger of the two view-plane offsets; for a base at (0,0) and a
					// point at (5,3) the y is taken from the base, giving (5,0).
					if (Math.Abs(this.tmp_orthoBase[0] - this.tmp_coord[0]) > Math.Abs(this.tmp_orthoBase[1] - this.tmp_coord[1])) {
						this.tmp_coord[1] = this.tmp_orthoBase[1];
						// Depth is cleared in both points so the constrained point lies in the
						// view plane of the base.
						this.tmp_coord[2] = this.tmp_orthoBase[2] = 0.0;
					}
					else {
						this.tmp_coord[0] = this.tmp_orthoBase[0];
						this.tmp_coord[2] = this.tmp_orthoBase[2] = 0.0;
					}
					
					// Transforms back to world coordinates; this also writes the flattened base
					// into m_orthoBase, so the caller's array is changed.
					this.tfView.tformVector(this.m_orthoBase, this.tmp_orthoBase, true);
					this.tfView.tformVector(coord, this.tmp_coord, true);
					break;
			}
		}
		
		/// <summary>
		/// Define all coordinates and state. 
		/// </summary>
		/// <param name="nFlags">Mouse state</param>
		/// <param name="world">Input point in world coordinates</param>
		public virtual void defineCoords(int nFlags, double[] world) {
			
			// The cursor keeps the raw pointer position, while m_coord receives the snapped and
			// ortho-constrained copy below.
			this.m_cursor[0] = this.m_coord[0] = world[0];
			this.m_cursor[1] = this.m_coord[1] = world[1];
			this.m_cursor[2] = this.m_coord[2] = world[2];
			
			if (this._useApply)
				this.m_snapResult = base.applyObjectSnap(nFlags, this.m_coord);
			
			// Ortho runs after object snap, so a snapped point can still be moved off the snapped
			// object.
			this.snapOrtho(this.m_coord);
			
			// Transforms are fetched again on every move so screen positions follow pans and zooms
			// made while the editor is active.
			this.tfScreen = CyteRel.bCAD4.bCAD.getScreenTform();
			this.tfView = CyteRel.bCAD4.bCAD.getViewTform();
			
			this.tfView.tformVector(this.m_coord_Scr, this.m_coord, false);
			this.tfScreen.tformVector(this.m_coord_Scr, this.m_coord_Scr, false);
			
			// Adding 0.5 and casting rounds to the nearest pixel for positive values only;
			// negative coordinates round toward zero.
			this.m_coord_X = (int)(this.m_coord_Scr[0] + 0.5);
			this.m_coord_Y = (int)(this.m_coord_Scr[1] + 0.5);
			
			this.tfView.tformVector(this.m_cursor_Scr, this.m_cursor, false);
			this.tfScreen.tformVector(this.m_cursor_Scr, this.m_cursor_Scr, false);
			// Screen depth is cleared for the cursor only; m_coord_Scr keeps its depth value.
			this.m_cursor_Scr[2] = 0.0;
			this.m_cursor_X = (int)(this.m_cursor_Scr[0] + 0.5);
			this.m_cursor_Y = (int)(this.m_cursor_Scr[1] + 0.5);
		}
		
		// *** event handlers ***
		// -------------------------------------------------------------
		
		public double[] _movePoint = new double[3];
		
		public override void onMouseMove(int nFlags, double[] world) {
			
			base.onMouseMove(nFlags, world);
			this.defineCoords(nFlags, world);
			Vectmatr.Vcopy(_movePoint, world);
		}
		
		public override void onLButtonDw(int nFlags, double[] world) {
			
			// The raw click is stored before snapping, so ClickPoint holds the pointer position
			// and not the snapped one.
			Vectmatr.vectCopy(this._clickPoint, world);
			this.defineCoords(nFlags, world);
			
			base.onLButtonDw(nFlags, world);
		}

		/// <summary>
		/// cancel editor.
		/// </summary>
		public override void onRButtonDw(int nFlags, double[] world) {
			
			// A right click always cancels, whatever OnExitToDo says.
			this.onCancel();
		}
		
		public override void onChar(char nChar) {
			
			// Escape stops the tool and Backspace undoes in the plugin; any other key goes to the
			// host.
			if (nChar == '\x001b') {
				this.onExit(EditorResult.StopTool);
			} else if (nChar == '\b') {
				base.onPluginUndo();
			} else {
				base.onChar(nChar);
			}
		}
		
		public virtual void onCancel() {
			
			this.onExit(EditorResult.Cancel);
		}
		
		public virtual void onOk() {
			
			this.onExit(EditorResult.OK);
		}

		public virtual void onStopTool() {
			this.onExit(EditorResult.StopTool);
		}
		
		public virtual void onExit(EditorResult res) {
			
			// Exit code passed to exit: 1 for cancel, -1 for stop, 0 for OK and other results.
			int var = 0;
			this.m_result = res;
			switch (res) {
				case EditorResult.Cancel:
					var = 1;
					break;
				case EditorResult.StopTool:
					// With OnExitBehaviour.Cancel a stop is reported as a cancel; otherwise it is
					// a stop, and with StopTools the host tool is also stopped.
					if (this.m_OnExitToDo == OnExitBehaviour.Cancel) {
						var = 1;
					} else {
						var = -1;
						if (this.m_OnExitToDo == OnExitBehaviour.StopTools) {
							((bCAD)this.ctxt).StopTool();
						}
					}
					break;
				default:
					// For OK and other results only RestartTools has an effect, starting the host
					// tool again.
					if (this.m_OnExitToDo != OnExitBehaviour.DoNothing) {
					
						if (this.m_OnExitToDo == OnExitBehaviour.RestartTools) {
							((bCAD)this.ctxt).StartTool();
						}
					}
					break;
			}
			this.exit(var);
		}

		/// <summary>
		/// initialize editor.
		/// </summary>
		public override void onInit() {
			
			base.onInit();
			// Reset on every init so a reused editor does not report the previous run's result.
			this.m_result = EditorResult.NotDefine;
			this.setCursor(this.m_showCursor);
			this.setStatusString(m_statusStr);
		}

		internal InvalidOperationException InvalidPropertyExeption(string description) {
			string msg = "### " + this.ToString() + ":\n\r--- " + description;
			return new System.InvalidOperationException(msg);
		}
	}
}
