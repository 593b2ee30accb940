/*
 * Lays out and draws, through the bCAD API, a table of hole coordinates for a board panel. The
 * table has a caption band with the hole name, the hole count and an optional hole sign, then a
 * header row, then one row per hole. The rows are split into side-by-side blocks when the free
 * space requires it. The class and direction of the first element in the HoleElemArray choose the
 * column set for the whole table. A caller runs init, then getTableData or canCreateTable to fit
 * the table into free X/Y space. It then passes the DrawnTableData to createTable, which re-runs
 * init from that data, draws grid, caption, header and cell text in that order, and groups every
 * created mesh id.
 */
using System;

using drarebex;
using drarebex.util;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
//-----------------------------------------------------------
	public class DrawnTable
	{
		/// <summary>
		/// Ratio of cell height to font height; it also scales the sign size when the caption
		/// height and the sign width are computed.
		/// </summary>
		private const double HEIGHT_MUL  = 1.2;

		/// <summary>
		/// Single glyphs that createAngleSign draws in the "Symath" font when a hole angle is
		/// axis-aligned: R for about 0 or 360 degrees, T for 90, L for 180, B for 270.
		/// </summary>
		private const string ARROW_L = "a";		// See picture in bCAD4.bCAD
		private const string ARROW_R = "Y";
		private const string ARROW_T = "Z";
		private const string ARROW_B = "b";

		/// <summary>
		/// Bit flags tested with &amp; against Hole.HoleDirection; one direction can carry both a
		/// top/side bit and a face/back bit.
		/// </summary>
		private const int HOLE_FACE_TO_BACK = 1;
		private const int HOLE_BACK_TO_FACE = 2;
		private const int HOLE_ON_TOP = 4;
		private const int HOLE_ON_SIDE = 8;

		/// <summary>
		/// Compared with HoleArray.BaseCorner in getHoleAngle; any other value leaves the angle
		/// without a corner adjustment.
		/// </summary>
		private const int BASE_LEFT_BOTTOM = 2;
		private const int BASE_LEFT_TOP = 4;
		private const int BASE_RIGHT_BOTTOM = 8;

		private bCADEditor m_ctxt;

		private double m_sizeA;						// Width of board
		private double m_sizeT;						// Height of board

		private HoleElemArray m_arr;				// Parameters of table
		/// <summary>
		/// Taken from the first item of row 0; its class and direction fix the columns, header and
		/// caption name for every row.
		/// </summary>
		private IHoleElem m_elem;					// Base IHoleElem
		private bool m_mainView;					// MainView

		private dim.OneTypeHole m_oth;				// OneTypeHole for (OTV)

//-----------------------------------------------------------

		/// <summary>
		/// Create DrawnTable. If argument 'oth' is null we will draw table
		/// for HoleGroup or Hole. If 'oth' is not null, we work with OneTypeHole
		/// with indexer 'iotv'.
		/// </summary>
		/// <param name="ctxt">bCADEditor</param>
		/// <param name="sizeA">Width of Board</param>
		/// <param name="sizeT">Height of Board</param>
		/// <param name="oth">OneTypeHole</param>
		public DrawnTable(bCADEditor ctxt, double sizeA, double sizeT,
			dim.OneTypeHole oth)
		{
			m_ctxt = ctxt;
			m_sizeA = sizeA;
			m_sizeT = sizeT;
			m_oth = oth;

			m_arr = null;
			m_mainView = false;
		}

//-----------------------------------------------------------

		/// <summary>
		/// Initializing of auxillary fields.
		/// </summary>
		public void init (bool mainView, HoleElemArray arr)
		{
			// init must run before getTableData or canCreateTable, because both read m_arr and
			// m_elem.
			m_arr = arr;
			m_mainView = mainView;
			m_elem = findHoleElem ();
		}

		private IHoleElem findHoleElem ()
		{
			HoleElemRow row = m_arr.getRow (0);
			IHoleElem elem = row.First.HoleElem;
			return elem;
		}

		/// <summary>
		/// If m_elem == HoleGroup return 3.<p>
		/// If m_elem == Hole return 2 or 4.
		/// </summary>
		/// <returns>Required column count,
		/// otherwise return -1 or throw exception</returns>
		private int getColumnCount ()
		{
			// HoleGroup gives 3 columns (X, Y, Z), a top hole gives 4 (adds direction), a side
			// hole gives 2. ON_TOP is tested first, so a direction with both bits gives 4. Other
			// classes or directions throw rather than return -1.
			if (m_elem == null) return -1;

			if (m_elem is HoleGroup) return 3;
			if (m_elem is Hole)
			{
				int dir = ((Hole)m_elem).HoleDirection;

				if ((dir & HOLE_ON_TOP) > 0)
					return (4);

				if ((dir & HOLE_ON_SIDE) > 0)
					return (2);

				throw new ApplicationException("Unknown m_elem direction");
			}

			throw new ApplicationException("Unknown m_elem class");
		}

		/// <summary>
		/// Get First Row Strings. Retrun exactly as many rows 
		/// as you see in String getColumnCount ()
		/// </summary>
		/// <returns>getColumnCount size's array of strings</returns>
		private string[] getFirstRowStrings ()
		{
			int count = getColumnCount ();
			if (count == -1)
				return null;
			// A side hole keeps only X and Y, matching its column count of 2.
			string[] ret = new string[count];

			ret[0] = "X";
			ret[1] = "Y";
			if (m_elem is HoleGroup)
			{
				ret [2] = "Z";
			}
			else if (m_elem is Hole)
			{
				int dir = ((Hole)m_elem).HoleDirection;

				if ((dir & HOLE_ON_TOP) > 0)
				{
					ret [2] = "Z";
					ret [3] = PanelDrawing.PanelDrawing.ID_DIR_SHORT_TABLE;
				}
			}

			return ret;
		}

		/// <summary>
		/// Get short Name of m_elem
		/// </summary>
		private string getHoleName ()
		{
			if (m_elem == null)
				return null;

			string dest = m_elem.getHoleDesignation ();
			// Numbering is added only when there is no OneTypeHole: HoleIndex 0 gives the prefix
			// "1-".
			if (m_oth == null)
				dest = (m_elem.HoleIndex + 1) + "-" + dest;

			if (m_elem is Hole)
			{
				Hole hole = (Hole) m_elem;
				int dir = hole.HoleDirection;
				// Face-to-back is tested first, so at most one suffix is appended.
				if ((dir & HOLE_FACE_TO_BACK) > 0)
					dest += PanelDrawing.PanelDrawing.ID_FACE_TO_BACK_ADD;
				else if ((dir & HOLE_BACK_TO_FACE) > 0)
					dest += PanelDrawing.PanelDrawing.ID_BACK_TO_FACE_ADD;
			}

			return dest;
		}

		private int create_bCAD_String (double[] bp, string text,
			double cellW, double fW, double fH, string font)
		{
			double w = fW;
			double len = bCAD.textLength (text, font, w);
			// Text wider than the cell has its character width scaled down: text 12 long in an 8
			// wide cell gets width × 8/12, and len becomes 8.
			if (len > cellW)
			{
				w *= cellW / len;
				len = cellW;
			}

			// Centres the text horizontally in the cell; the y and z of bp are kept.
			double[] pos =
				{bp[0] + (cellW - len) / 2, bp[1], bp [2]};

			return bCAD.createText2D (pos, text, w, fH, 0, 0, font);
		}

		/// <summary>
		/// Create coordinate string in current cell in bCAD
		/// </summary>
		private int createCoordString (double[] bp, string coord, double cellW)
		{
			return create_bCAD_String (bp, coord,
				cellW, PanelDrConst.FONT_W, PanelDrConst.FONT_H, PanelDrConst.FONT_NAME);
		}

		/// <summary>
		/// Rotation angle of the hole in current cell in bCAD
		/// </summary>
		private int createAngleSign (double[] bp, double[] dir, string angStr, double cellW)
		{
			// baseCorner 1 matches none of the BASE_ values, so the glyph choice sees only the
			// view mirroring; angStr, by contrast, comes from getHoleStrings with the table's own
			// base corner.
			double ang = getHoleAngle (dir, 1);
			string str;
			string font = "Symath";
			// Glyph size for the symbol font; the else branch falls back to the normal table font
			// for plain angle text.
			double fH = PanelDrConst.FONT_H * 1.96;
			double fW = fH * 0.7;

			// The tolerance is 0.01 degree; 360 is checked as well because getHoleAngle can return
			// exactly 2π.
			if (Math.Abs (ang) < 0.01 || Math.Abs (ang - 360) < 0.01)
				str = ARROW_R;
			else if (Math.Abs (ang - 90) < 0.01)
				str = ARROW_T;
			else if (Math.Abs (ang - 180) < 0.01)
				str = ARROW_L;
			else if (Math.Abs (ang - 270) < 0.01)
				str = ARROW_B;
			else
			{
				str = angStr + '°';
				font = PanelDrConst.FONT_NAME;
				fH = PanelDrConst.FONT_H;
				fW = PanelDrConst.FONT_W;
			}

			return create_bCAD_String (bp, str, cellW, fW, fH, font);
		}

		/// <summary>
		/// Get Angle in degrees relative to holeDirVector (Base-To)
		/// </summary>
		private double getHoleAngle (double[] dir, int baseCorner)
		{
			// The result of getAbsoluteAngle is handled as radians here, since it is combined with
			// Math.PI.
			double ang = fo.FurUtil.getAbsoluteAngle
				(dir[0], dir[1], 0, 0);

			// Outside the main view the angle is mirrored about the vertical axis.
			if (!m_mainView)
				ang = Math.PI - ang;

			// Corner adjustment example: π/4 with BASE_LEFT_TOP becomes 5π/4, that is 225 degrees.
			if (baseCorner == BASE_LEFT_BOTTOM)
				ang = Math.PI - ang;
			else if (baseCorner == BASE_LEFT_TOP)
				ang = Math.PI + ang;
			else if (baseCorner == BASE_RIGHT_BOTTOM)
				ang = 2 * Math.PI - ang;

			// Brings the angle into 0..2π, with 2π itself kept; for example -π/2 becomes 3π/2,
			// reported as 270.
			while (ang < 0)
				ang += 2 * Math.PI;
			while (ang > 2 * Math.PI)
				ang -= 2 * Math.PI;

			ang *= 180 / Math.PI;
			return ang;
		}

		private string getAngleStr (double[] dir, int baseCorner)
		{
			double val = getHoleAngle (dir, baseCorner);
			return getRoundString (val);
		}

		private string getRoundString (double val)
		{
			return drarebex.util.Round.round (val,
				dim.DimensionConst.DimensionPrec,
				Round.delimeter (), true);
		}

		private string getHoleCoord (double coord, double boardVal)
		{
			// Each coordinate is formatted by PanelDrUtils.getStepString against a board dimension
			// and the current view.
			return PanelDrUtils.getStepString (coord, boardVal,
				m_mainView, PanelDrConst.STEP_DIVISOR);
		}

		private string[] getHoleStrings (RowItem item, int baseCorner)
		{
			if (item == null)
				return null;

			int count = getColumnCount ();
			if (count == -1)
				return null;

			double[] bp = item.Base;
			string[] ret = new string[count];

			ret[0] = getHoleCoord (bp[0], m_sizeA);
			ret[1] = getHoleCoord (bp[1], 2 * bp[1]);

			IHoleElem holeElem = item.HoleElem;
			if (holeElem is HoleGroup)
			{
				ret[2] = getHoleCoord (bp[2], m_sizeT);
			}
			else if (holeElem is Hole)
			{
				Hole hole = (Hole) holeElem;
				int dir = hole.HoleDirection;

				if ((dir & HOLE_ON_TOP) > 0)
				{
					ret[2] = getHoleCoord (bp[2], m_sizeT);
					// The angle text goes in the last cell; createTableText draws a glyph there
					// instead when the angle is axis-aligned.
					ret[3] = getAngleStr (hole.getHoleDirVector (), baseCorner);
				}
			}
			else
			{
				// Any other element class yields no strings.
				ret = null;
			}

			return ret;
		}

		private double getStartTableWidth ()
		{
			// The width of one block: 3 columns give 12 × FONT_W.
			return (4 * getColumnCount () * PanelDrConst.FONT_W);
		}

		private int getHorizTableCount (double freeX)
		{
			// Truncated count of blocks that fit freeX; it is 0 when even one block is wider than
			// freeX.
			return (int) (freeX / getStartTableWidth ());
		}

		/// <summary>
		/// Returned size of sign if exists. {W, H}. Else {0, 0}
		/// </summary>
		private double[] getSignSize ()
		{
			double[] ret = new double[2];
			// Without a OneTypeHole no sign is drawn, so {0, 0} leaves the caption sized by its
			// text alone.
			if (m_oth == null)
				return ret;

			ret[0] = m_oth.getSignHSize (PanelDrConst.SIGN_SIZE,
				m_elem.HoleIndex, false);
			ret[1] = ret[0];
			return ret;
		}

		private double[] getCaptionWidthMinNorm (string cap, double signW)
		{
			double[] ret = new double[2];
			// [0] is the minimum caption width with the text squeezed to 2/3, and [1] is its
			// natural width; both add the sign width plus 2. Only [0] is read by getTableData.
			ret [0] = signW + 2;
			ret [1] = signW + 2;

			double len = bCAD.textLength (cap,
				PanelDrConst.FONT_NAME, PanelDrConst.FONT_W);

			ret [0] += len / 1.5;
			ret [1] += len;
			return ret;
		}

		private int getRowCount (int holeCount, int colCount)
		{
			// Ceiling division: 7 holes in 3 blocks need 3 rows.
			int ret = holeCount / colCount;
			if ((holeCount % colCount) > 0)
				ret ++;
			return ret;
		}

		private void createTableGrid (double[] bp, DrawnTableData data, System.Collections.Generic.List<int> ms)
		{
			// Thick lines are used for the outline, the block separators and the caption and
			// header rules; the other lines are thin.
			bCAD.setLineWidth (PanelDrConst.SOLID_LINE_WIDTH);

			// big rect
			int mesh = bCAD.createRect (bp, data.Width, -data.Height);
			ms.Add (mesh);

			// vertical
			double[] horBP = {bp [0], bp [1] - data.CaptionHeight, bp [2]};
			double[] horEP = {bp [0], bp [1] - data.Height, bp [2]};
			// One thick separator for each boundary between blocks, running from the caption
			// bottom to the table bottom.
			for (int iV = 1; iV < data.ColumnCount; iV ++)
			{
				horBP [0] = horEP [0] += data.CellWidth * data.HoleStrCount;
				mesh = bCAD.createLine (horBP, horEP);
				ms.Add (mesh);
			}

			// horizontal
			horBP [0] = bp [0];
			horEP [0] = bp [0] + data.Width;

			// Rule under the caption, then rule under the header row.
			horEP[1] = horBP[1];
			mesh = bCAD.createLine (horBP, horEP);
			ms.Add (mesh);

			horBP[1] = horEP[1] -= data.CellHeight;
			mesh = bCAD.createLine (horBP, horEP);
			ms.Add (mesh);

			bCAD.setLineWidth (PanelDrConst.AUXILIARY_LINE_WIDTH);

			// RowCount - 1 thin lines between data rows; the bottom edge comes from the rectangle.
			for (int iH = 1; iH < data.RowCount; iH ++)
			{
				horBP[1] = horEP[1] -= data.CellHeight;
				mesh = bCAD.createLine (horBP, horEP);
				ms.Add (mesh);
			}

			// vertical
			horBP[0] = horEP[0] = bp [0];
			horBP[1] = bp [1] - data.CaptionHeight;
			horEP[1] = bp [1] - data.Height;
			// Thin lines between cells inside each block; the extra step after the inner loop
			// skips the block boundary already drawn thick.
			for (int iV = 0; iV < data.ColumnCount; iV ++)
			{
				for (int hc = 1; hc < data.HoleStrCount; hc ++)
				{
					horBP [0] = horEP [0] += data.CellWidth;
					mesh = bCAD.createLine (horBP, horEP);
					ms.Add (mesh);
				}

				horBP [0] = horEP [0] += data.CellWidth;
			}
		}

		/// <summary>
		/// 1 - X:Y:Z
		/// <br>2 - Z:X:Y</br>
		/// <br>3 - Y:Z:X</br>
		/// <br>4 - X:Y:Angle</br>
		/// </summary>
		private int getHoleView ()
		{
			// View code passed to drawPlaneHole. A side hole flips between 1 and 2 by its
			// face-to-back bit, and the flip reverses outside the main view; a HoleGroup gets 4.
			if (m_elem is Hole)
			{
				Hole hole = (Hole) m_elem;
				if ((hole.HoleDirection & HOLE_ON_SIDE) > 0)
				{
					if (m_mainView)
						return ((hole.HoleDirection & HOLE_FACE_TO_BACK) > 0 ? 1 : 2);
					else
						return ((hole.HoleDirection & HOLE_FACE_TO_BACK) > 0 ? 2 : 1);
				}

				return 1;
			}

			return 4;
		}

		private void createTableCaption (double[] bp, DrawnTableData data, System.Collections.Generic.List<int> ms)
		{
			double[] signSz = getSignSize ();
			double signW = signSz[0] * HEIGHT_MUL;

			// Text room left after the sign and a 2 unit margin; wMul shrinks the character width
			// so the caption fits.
			double firstW = data.Width - signW - 2; // 2mm for 10mm board

			double wStrLen = bCAD.textLength (data.Caption,
				PanelDrConst.FONT_NAME, PanelDrConst.FONT_W);
			double wMul = wStrLen > firstW ? firstW / wStrLen : 1;
			double wVal = PanelDrConst.FONT_W * wMul;

			// The text is shifted right by the sign width plus a 1 unit gap, only when a sign is
			// drawn.
			double wBS = (m_oth == null) ? 0 : signW + 1;
			double totW = wStrLen * wMul + wBS;

			// Text and sign are centred together across the table width; y centres text of height
			// FONT_H in the caption band.
			double[] strPos = 
				{bp [0] + wBS + (data.Width - totW) / 2,
				 bp [1] - (data.CaptionHeight + PanelDrConst.FONT_H) / 2, bp [2]};

			double[] signPos = null;
			int holeMesh;
			if (m_oth != null)
			{
				// Sign centre sits 1 unit left of the text start, at mid caption height.
				signPos = new double[]{strPos [0] - 1 - signW / 2,
					bp [1] - data.CaptionHeight / 2, bp [2]};
				holeMesh = m_oth.drawPlaneHole (signPos,
					PanelDrConst.SIGN_SIZE, m_elem.HoleIndex, getHoleView ());
				ms.Add (holeMesh);
			}

			// setTextLineWidth returns the previous width, and that value is set back after
			// drawing.
			double lCurrWdth = bCAD.setTextLineWidth (PanelDrConst.FONT_H / 17);
			holeMesh = bCAD.createText2D (strPos, data.Caption,
				wVal, PanelDrConst.FONT_H, 0, 0, PanelDrConst.FONT_NAME);
			ms.Add (holeMesh);
			bCAD.setTextLineWidth (lCurrWdth);
		}

		private void createFirstRowText (double[] bp, DrawnTableData data, System.Collections.Generic.List<int> ms)
		{
			double lCurrWdth = bCAD.setTextLineWidth (PanelDrConst.FONT_H / 17);
			// The header baseline centres text of height FONT_H in the row just below the caption.
			double[] firstBp =
				{bp [0], bp [1] - data.CaptionHeight -
				 (data.CellHeight + PanelDrConst.FONT_H) / 2, bp [2]};
			string[] strings = getFirstRowStrings ();

			// The header strings are repeated once for every block.
			for (int iV = 0; iV < data.ColumnCount; iV ++)
			{
				for (int iH = 0; iH < strings.Length; iH ++)
				{
					int holeMesh = create_bCAD_String (firstBp, strings[iH], data.CellWidth,
						PanelDrConst.FONT_W, PanelDrConst.FONT_H, PanelDrConst.FONT_NAME);
					ms.Add (holeMesh);
					firstBp [0] += data.CellWidth;
				}
			}

			bCAD.setTextLineWidth (lCurrWdth);
		}

		/// <summary>
		/// Put in list all items in right order.
		/// There started cell is on right :)
		/// </summary>
		private System.Collections.Generic.List<RowItem> getAllItem (bool mainView, HoleElemArray arr)
		{
			System.Collections.Generic.List<RowItem> ret = new System.Collections.Generic.List<RowItem>();

			int j, je, inc;
			// In the main view the array columns run left to right, otherwise right to left;
			// within a column rows go in index order and null cells are skipped.
			if (mainView)
			{
				j = 0;
				je = arr.ColCount;
				inc = 1;
			}
			else
			{
				j = arr.ColCount - 1;
				je = -1;
				inc = -1;
			}

			for (; j != je; j += inc)
			{
				for (int i = 0; i < arr.RowCount; i ++)
				{
					RowItem item = arr.getRowItem (i, j);
					if (item != null)
						ret.Add (item);
				}
			}

			return ret;
		}

		private void createTableText (double[] bp, DrawnTableData data, System.Collections.Generic.List<int> ms)
		{
			System.Collections.Generic.List<RowItem> items = getAllItem (data.FrontView, data.HoleArray);
			if (items.Count == 0) return;

			bool angSign = false;
			// Whether an angle column exists is decided from the first item alone.
			if (items[0].HoleElem is Hole)
				angSign = (((Hole) items[0].HoleElem).HoleDirection & HOLE_ON_TOP) > 0;

			// Bottom edge of the first data row: caption, then header row, then one data row down.
			double firstY = bp [1] - data.CaptionHeight - 2 * data.CellHeight;
			double tabW = data.HoleStrCount * data.CellWidth;
			double[] horBP = {bp[0], bp[1], bp[2]};
			int baseCorner = data.HoleArray.BaseCorner;

			// The angle cell is excluded here and drawn separately by createAngleSign.
			int rowStrCount = data.HoleStrCount - (angSign ? 1 : 0);
			double lCurrWdth = bCAD.setTextLineWidth (PanelDrConst.FONT_H / 17);
			for (int lIt = 0; lIt < items.Count; lIt ++)
			{
				// Items fill blocks column-major: with RowCount 4, item 9 goes to block 2, row 1.
				int tabCol = lIt / data.RowCount;
				int tabRow = lIt % data.RowCount;

				string[] strHole = getHoleStrings (items [lIt], baseCorner);
				horBP[0] = bp[0] + tabCol * tabW;
				horBP[1] = firstY - tabRow * data.CellHeight;

				for (int rHole = 0; rHole < rowStrCount; rHole ++)
				{
					int holeMesh = createCoordString (horBP, strHole[rHole], data.CellWidth);
					ms.Add (holeMesh);
					horBP [0] += data.CellWidth;
				}

				if (angSign)
				{
					int holeMesh = createAngleSign (horBP,
						((Hole) items [lIt].HoleElem).getHoleDirVector (),
						strHole [strHole.Length - 1], data.CellWidth);
					ms.Add (holeMesh);
				}
			}

			bCAD.setTextLineWidth (lCurrWdth);
		}

		/// <summary>
		/// Можно модифицировать размерные данные получаемые из UI
		/// </summary>
		/// <param name="freeX">Свободное место по X</param>
		/// <param name="freeY">Свободное место по Y</param>
		/// <returns>DrawnTableData</returns>
		public virtual DrawnTableData getTableData (double freeX, double freeY)
		{
			// Caption is the hole name followed by the element count and STR_HOLE_OTV in
			// parentheses.
			string cap = getHoleName () + " (" + m_arr.getHoleElemCount () +
				PanelDrawing.PanelDrawing.STR_HOLE_OTV + ")";
			DrawnTableData ret = new DrawnTableData (cap, m_arr, m_mainView);

			ret.HoleStrCount = getColumnCount ();
			ret.CellHeight = PanelDrConst.FONT_H * HEIGHT_MUL;
			double[] signSz = getSignSize ();
			double[] minSz = getCaptionWidthMinNorm (cap, signSz[0] * HEIGHT_MUL);

			int horCols = getHorizTableCount (freeX);
			int holeCount = ret.HoleArray.getHoleElemCount ();
			double nextRow = getStartTableWidth ();
			double totalW = nextRow;
			int rowCntPtr = 0;

			// Caption height is the larger of the scaled sign height and FONT_H, times HEIGHT_MUL
			// again.
			ret.CaptionHeight = Math.Max (signSz[1] * HEIGHT_MUL, PanelDrConst.FONT_H) * HEIGHT_MUL;

			// The caption needs more than one block width, so either widen a single block or add
			// blocks until the caption fits.
			if (minSz[0] > nextRow)
			{
				ret.ColumnCount = 1;

				// With fewer than 4 holes, or room for only one block, a single block is widened
				// to the minimum caption width.
				if (holeCount < 4 || horCols == 1)
				{
					totalW = minSz[0];

					ret.RowCount = holeCount;
					ret.ColumnCount = 1;
				}
				else
				{
					bool isFound = false;
					rowCntPtr = 0;
					// Adds blocks one at a time while each block keeps at least 2 rows; it stops
					// at the first total width that holds the caption.
					for (int i = 1; i < horCols; i ++)
					{
						rowCntPtr = i + 1;
						int rows = getRowCount (holeCount, rowCntPtr);
						if (rows < 2)
						{
							rowCntPtr --;
							break;
						}

						totalW += nextRow;

						if (minSz[0] <= totalW)
						{
							ret.RowCount = rows;
							ret.ColumnCount = i + 1;
							isFound = true;
							break;
						}
					}

					// With no fit, the last block count tried is used (one less if the 2-row limit
					// stopped the loop), and the width is forced to the caption minimum.
					if (!isFound)
					{
						int rows = getRowCount (holeCount, Math.Max (rowCntPtr, 1));
						totalW = minSz[0];

						ret.RowCount = rows;
						ret.ColumnCount = rowCntPtr;
					}
				}
			}
			else
			{
				// The caption fits one block, so all holes go in one column of rows.
				ret.RowCount = holeCount;
				ret.ColumnCount = 1;
			}

			ret.Width = totalW;
			// Height is the caption band plus the header row plus RowCount data rows.
			ret.Height = (ret.RowCount + 1) * ret.CellHeight + ret.CaptionHeight;

			if (ret.Width > freeX)
				return null;

			// When the table is too tall, adds blocks to shorten it, giving up with null once a
			// block would hold fewer than 2 rows.
			if (ret.Height > freeY)
			{
				if (ret.ColumnCount == horCols)
					return null;

				bool isFound = false;

				for (int i = ret.ColumnCount; i < horCols; i ++)
				{
					rowCntPtr = i + 1;
					int rows = getRowCount (holeCount, rowCntPtr);
					if (rows < 2)
						return null;

					totalW += nextRow;
					double hei = (rows + 1) * ret.CellHeight + ret.CaptionHeight;

					if (hei < freeY && totalW < freeX)
					{
						ret.RowCount = rows;
						ret.ColumnCount = i + 1;
						isFound = true;
						break;
					}
				}

				// If no block count fits, the earlier layout is returned unchanged, though its
				// height exceeds freeY.
				if (isFound)
				{
					ret.Width = totalW;
					ret.Height = (ret.RowCount + 1) * ret.CellHeight + ret.CaptionHeight;
				}
			}

			// The width is shared evenly among all cells: 24 × FONT_W over 2 blocks of 3 columns
			// gives 4 × FONT_W.
			ret.CellWidth = ret.Width / (ret.ColumnCount * ret.HoleStrCount);
			return ret;
		}

		/// <summary>
		/// You can use getTableData () to take table data.
		/// </summary>
		/// <param name="freeX">Free space at X</param>
		/// <param name="freeY">Free space at Y</param>
		/// <returns>True if the table fits into the free space</returns>
		public virtual bool canCreateTable (double freeX, double freeY)
		{
			// Builds a full layout to answer, so init must already have run.
			return (getTableData (freeX, freeY) != null);
		}

		/// <summary>
		/// Create Table
		/// </summary>
		/// <param name="bp">Base point of table caption</param>
		/// <param name="data">Tabsle data. Get The object
		/// from getTableData () and make some view's changings if
		/// you need</param>
		/// <returns>Group mesh or -1</returns>
		public virtual int createTable (double[] bp, DrawnTableData data)
		{
			bCAD.setColor (PanelDrConst.MAIN_DRAW_COLOR);
			bCAD.setLinePattern (PanelDrConst.SOLID);

			// Re-initialising from data keeps m_elem and m_mainView consistent with the array
			// being drawn.
			init (data.HoleArray.MainView, data.HoleArray);

			System.Collections.Generic.List<int> ms = new System.Collections.Generic.List<int>();

			// Every drawing step appends its mesh ids to ms, which then becomes one bCAD group.
			createTableGrid (bp, data, ms);
			createTableCaption  (bp, data, ms);
			createFirstRowText (bp, data, ms);
			createTableText (bp, data, ms);

			// createTableGrid always adds the outer rectangle, so a group is made whenever drawing
			// completes.
			if (ms.Count > 0)
			{
				int[] group = ms.ToArray ();
				return bCAD.makeGroup (group);
			}

			return -1;
		}
	}
}
