/*
 * Writes a text table of panel and hole data through abstract formatters and a subclass-supplied
 * putString. createTable brackets everything between beginCreateTable and endCreateTable and
 * writes the project line. For each panel it writes name, code, size and three material lines.
 * When the panel has holes it adds a table caption, then for each hole a caption, a first row and
 * further rows, in face, back, edge, group order. Blank lines are written as STR_END strings. The
 * constructor derives sign multipliers and board offsets from the corner flags, and a step
 * denominator, which the formatters read along with the per-panel size fields.
 */
using System;
using System.Collections.Generic;
using edit = CyteRel.bCAD4.bCADEditor;
using bCAD = CyteRel.bCAD4.bCAD;
using drarebex;
using drarebex.util;
using Tform = CyteRel.bCAD4.Tform;
using Math = System.Math;
using ContBase;

namespace CyteRel.Plugins.Furniture.paneldrawing.HoleTable
{
	public abstract class BaseTable
	{
		protected internal List<DrawingPanel> m_panels;
		protected internal string m_projectName;
		protected internal int m_corner;
		protected internal bool m_useStep;
		protected internal double m_stepVal;

		/// <summary>
		/// Per-panel values set in putDrawingPanel just before that panel's formatters run. Sizes
		/// are multiplied by the board offset factor, so each is 0 or the full panel size.
		/// </summary>
		protected internal double m_sizeA;
		protected internal double m_sizeB;
		protected internal double m_t;

		protected internal double m_mulA;
		protected internal double m_mulB;
		protected internal double m_boardMulA;
		protected internal double m_boardMulB;

		protected internal double m_denominator;

		protected internal abstract void beginCreateTable();
		protected internal abstract void endCreateTable();
		protected internal abstract void putString(string str);

		protected internal abstract string createProjectStr();
		protected internal abstract string createPanelNameStr(fo.BoardObject board);
		protected internal abstract string createPanelCodeStr(fo.BoardObject board);
		protected internal abstract string createSizeStr(DrawingPanel board);
		protected internal abstract string createCoreMatStr(fo.BoardObject board);
		protected internal abstract string createFaceMatStr(fo.BoardObject board);
		protected internal abstract string createBackMatStr(fo.BoardObject board);

		protected internal abstract string createTableCapStr();
		protected internal abstract string createHoleCapStr(IHoleElem hole);

		protected internal abstract string createFirstTableRowStr(IHoleElem hole);
		protected internal abstract List<string> createHolesRowStr(IHoleElem hole);

		protected internal string STR_END = "\r\n";
		/// <summary>
		/// Replaced in setConstValue by a step suffix when steps are used.
		/// </summary>
		protected internal string STR_DIM = PanelDrawing.PanelDrawing.ID_MM_DIM_TABLE;

		public BaseTable(string projectName, List<DrawingPanel> panels, int corner, bool useStep, double stepVal)
		{
			m_projectName = projectName;
			m_panels = panels;
			m_corner = corner;
			m_useStep = useStep;
			m_stepVal = stepVal;
			setConstValue();			
		}

		private void setConstValue()
		{
			// Without steps the denominator is 1. With steps it is stepVal, and STR_DIM shows it
			// rounded to DimensionPrec.
			if (m_useStep){
				m_denominator = m_stepVal;
				STR_DIM = ", *" + Round.round(m_denominator, dim.DimensionConst.DimensionPrec) + ' ' + PanelDrawing.PanelDrawing.ID_MM_TABLE;
			}else{
				m_denominator = 1;
			}
			// The lowest set bit wins, so corner 6 is handled as 2. Corner 1 gives (+1,+1) with no
			// offset, 2 negates A with offset A, 4 negates both with both offsets, and 8 negates B
			// with offset B. A value with none of these bits makes the constructor throw.
			if ((m_corner & 1) > 0){
				m_mulA = 1;
				m_mulB = 1;
				m_boardMulA = 0;
				m_boardMulB = 0;
			}else if ((m_corner & 2) > 0){
				m_mulA = -1;
				m_mulB = 1;
				m_boardMulA = 1;
				m_boardMulB = 0;
			}else if ((m_corner & 4) > 0){
				m_mulA = -1;
				m_mulB = -1;
				m_boardMulA = 1;
				m_boardMulB = 1;
			}else if ((m_corner & 8) > 0){
				m_mulA = 1;
				m_mulB = -1;
				m_boardMulA = 0;
				m_boardMulB = 1;
			}else{
				throw new ApplicationException("Unknown corner value");
			}
		}

		private void moveCursorDown(int count)
		{
			for (int i = 0; i < count; i++){
				putString(STR_END);
			}
		}

		private void putStrings(List<string> str)
		{
			if (str == null){
				return;
			}
			for (int i = 0; i < str.Count; i++){
				putString(str[i]);
			}
		}

		private void putHole(IHoleElem hole)
		{
			moveCursorDown(1);
			putString(createHoleCapStr(hole));
			putString(createFirstTableRowStr(hole));
			putStrings(createHolesRowStr(hole));
		}

		private void putHoles(IHoleElem[] holes)
		{
			if (holes == null || holes.Length == 0){
				return;
			}
			for (int i = 0; i < holes.Length; i++){
				putHole(holes[i]);
			}
		}

		private void putDrawingPanel(DrawingPanel panel)
		{
			// For example, corner 2 with SizeA 800 and SizeB 500 gives m_sizeA 800 and m_sizeB 0.
			m_sizeA = panel.SizeA * m_boardMulA;
			m_sizeB = panel.SizeB * m_boardMulB;
			m_t = panel.Thickness;
			fo.BoardObject board = panel.Board;
			putString(createPanelNameStr(board));
			putString(createPanelCodeStr(board));
			putString(createSizeStr(panel));
			putString(createCoreMatStr(board));
			putString(createFaceMatStr(board));
			putString(createBackMatStr(board));

			if (panel.HaveHoles){
				moveCursorDown(1);
				putString(createTableCapStr());
				IHoleElem[] fh = panel.FaceDirHoles;
				IHoleElem[] bh = panel.BackDirHoles;
				IHoleElem[] eh = panel.EdgeDirHoles;
				// Hole and HoleGroup arrays are read as IHoleElem[] through array covariance; null
				// arrays are skipped by putHoles.
				IHoleElem[] gh = panel.HoleGroups;
				putHoles(fh);
				putHoles(bh);
				putHoles(eh);
				putHoles(gh);
			}
		}

		public virtual void createTable()
		{
			beginCreateTable();
			moveCursorDown(1);
			putString(createProjectStr());
			moveCursorDown(1);
			// One blank line is written before each panel.
			for (int i = 0; i < m_panels.Count; i++){
				moveCursorDown(1);
				putDrawingPanel(m_panels[i]);
			}
			endCreateTable();
		}
	}
}
