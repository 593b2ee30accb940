/*
 * Builds the text lines of a hole table for drawing panels, joining fields with the delimiter
 * given to the constructor and closing each line with STR_END. The overrides make the header lines
 * for project, panel name, code, size and materials, then the column caption and the per-hole
 * rows, chosen by the hole's kind: plane holes, edge holes or hole groups. Hole X and Y are
 * shifted, scaled and divided by the inherited m_sizeA, m_mulA, m_sizeB, m_mulB and m_denominator
 * before rounding to the dimension precision, while Z is only rounded.
 */
using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.paneldrawing.HoleTable
{
	public abstract class TableStringCreator : BaseTable
	{
		public TableStringCreator(string projectName, List<DrawingPanel> panels, int corner, bool useStep, double stepVal, char delim) 
					: base(projectName, panels, corner, useStep, stepVal)
		{
			m_delim = delim;
		}
		
		protected internal char m_delim;

		protected internal override string createProjectStr()
		{
			// The project name is wrapped in angle brackets after the identifier and delimiter.
			return PanelDrawing.PanelDrawing.ID_PROJECT_TABLE + m_delim + '<' + m_projectName + '>' + STR_END;
		}
		
		protected internal override string createPanelNameStr(fo.BoardObject board)
		{
			return PanelDrawing.PanelDrawing.ID_PANEL_TABLE + m_delim + ((fo.ObjectLabel)board).Name + STR_END;
		}
		
		protected internal override string createPanelCodeStr(fo.BoardObject board)
		{
			return PanelDrawing.PanelDrawing.ID_CODE_TABLE + m_delim + ((fo.ObjectLabel)board).Code + STR_END;
		}
		
		protected internal override string createSizeStr(DrawingPanel board)
		{
			// Size fields are rounded separately and joined with 'x'; for example 600, 400 and 18
			// give 600x400x18 after the delimiter.
			return PanelDrawing.PanelDrawing.ID_SIZE_TABLE + m_delim + drarebex.util.Round.round(board.SizeA, dim.DimensionConst.DimensionPrec) 
				+ 'x' + drarebex.util.Round.round(board.SizeB, dim.DimensionConst.DimensionPrec) 
				+ 'x' + drarebex.util.Round.round(board.Thickness, dim.DimensionConst.DimensionPrec) + STR_END;
		}
		
		protected internal override string createCoreMatStr(fo.BoardObject board)
		{
			return PanelDrawing.PanelDrawing.ID_CORE_MAT_TABLE + m_delim 
				+ fo.material.MaterialUtil.getMaterialFullName((fo.FurObjectMat)board.CoreMaterial, PanelDrawing.PanelDrawing.ID_NO_MAT_TABLE) + STR_END;
		}
		
		protected internal override string createFaceMatStr(fo.BoardObject board)
		{
			return PanelDrawing.PanelDrawing.ID_FACE_MAT_TABLE + m_delim 
				+ fo.material.MaterialUtil.getMaterialFullName((fo.FurObjectMat)board.FaceMaterial, PanelDrawing.PanelDrawing.ID_NO_MAT_TABLE) + STR_END;
		}
		
		protected internal override string createBackMatStr(fo.BoardObject board)
		{
			return PanelDrawing.PanelDrawing.ID_BACK_MAT_TABLE + m_delim 
				+ fo.material.MaterialUtil.getMaterialFullName((fo.FurObjectMat)board.BackMaterial, PanelDrawing.PanelDrawing.ID_NO_MAT_TABLE) + STR_END;
		}
		

		protected internal override string createTableCapStr()
		{
			return PanelDrawing.PanelDrawing.ID_CAP_TABLE + STR_END;
		}
		
		protected internal override string createHoleCapStr(IHoleElem hole)
		{
			return hole.getHoleDesignation(PanelDrawing.PanelDrawing.ID_DIAM_TABLE) + STR_END;
		}
		
		/// <summary>
		/// The caption's columns match the row builders: a hole with direction bit 4 gets six
		/// columns like an edge row, any other Hole gets the four of a plane row, and a group gets
		/// number, X, Y and Z. Other kinds give null.
		/// </summary>
		protected internal override string createFirstTableRowStr(IHoleElem hole)
		{
			if(hole is Hole)
			{
				Hole fHole = (Hole)hole;
				if((fHole.HoleDirection & 4) > 0)
				{
					return PanelDrawing.PanelDrawing.ID_NUM_TABLE + m_delim 
						+ PanelDrawing.PanelDrawing.ID_SURFACE_TABLE + m_delim 
						+ 'X' + STR_DIM + m_delim 
						+ 'Y' + STR_DIM + m_delim
						+ 'Z' + PanelDrawing.PanelDrawing.ID_MM_DIM_TABLE + m_delim
						+ PanelDrawing.PanelDrawing.ID_DIR_TABLE + STR_END;
				}
				else
				{
					return PanelDrawing.PanelDrawing.ID_NUM_TABLE + m_delim 
						+ PanelDrawing.PanelDrawing.ID_SURFACE_TABLE + m_delim 
						+ 'X' + STR_DIM + m_delim 
						+ 'Y' + STR_DIM + STR_END;
				}
			}
			else if(hole is HoleGroup)
			{
				return PanelDrawing.PanelDrawing.ID_NUM_TABLE + m_delim 
					+ 'X' + STR_DIM + m_delim 
					+ 'Y' + STR_DIM + m_delim 
					+ 'Z' + PanelDrawing.PanelDrawing.ID_MM_DIM_TABLE + STR_END;
			}
			return null;
		}
		
		/// <summary>
		/// Bits are tested in order 1, 2, 4 and the first set bit wins, so a value with both 1 and
		/// 4 reads as face to back; with none of them set it throws.
		/// </summary>
		private string getHoleDirString(Hole hole)
		{
			int dir = hole.HoleDirection;
			if((dir & 1) > 0)
			{
				return PanelDrawing.PanelDrawing.ID_FACE_TO_BACK_TABLE;
			}
			else if((dir & 2) > 0)
			{
				return PanelDrawing.PanelDrawing.ID_BACK_TO_FACE_TABLE;
			}
			else if((dir & 4) > 0)
			{
				return PanelDrawing.PanelDrawing.ID_EDGE_TABLE;
			}
			else
			{
				throw new ApplicationException("Unknown hole dir");
			}
		}
		
		/// <summary>
		/// The direction's XY angle is turned from radians into degrees; directions within 1e-7
		/// degrees of an axis become arrows (0 or 360 gives "&gt;", 90 "^", 180 "&lt;", 270 "v"),
		/// and any other angle is written as rounded degrees, for example 45°.
		/// </summary>
		private string getHoleAngString(Hole hole)
		{
			double[] dir = hole.getHoleDirVector();
			double angle = fo.FurUtil.getAbsoluteAngle(dir[0], dir[1], 0.0, 0.0) * 180.0 / Math.PI;
			if(Math.Abs(angle) < 1e-07 || Math.Abs(angle - 360.0) < 1e-07)
			{
				return ">";
			}
			else if(Math.Abs(angle - 90.0) < 1e-07)
			{
				return "^";
			}
			else if(Math.Abs(angle - 180.0) < 1e-07)
			{
				return "<";
			}
			else if(Math.Abs(angle - 270.0) < 1e-07)
			{
				return "v";
			}
			return drarebex.util.Round.round(angle, dim.DimensionConst.DimensionPrec) + '°';
		}
		
		/// <summary>
		/// Each expanded hole is numbered from 1. X is (m_sizeA + x * m_mulA) / m_denominator: with
		/// m_sizeA 600, m_mulA -1 and m_denominator 1, a hole at x = 100 is written as 500,
		/// measured from the far edge.
		/// </summary>
		private List<string> getPlaneHoleStrings(Hole hole)
		{
			string holeDir = getHoleDirString(hole);
			Hole[] holes = (Hole[])hole.getAllHoles();
			int holeCount = (holes == null) ? 0 : holes.Length;
			List<string> holesStr = new List<string>();
			for(int i = 0; i < holeCount; i++)
			{
				double[] coord = holes[i].BasePoint;
				string holeStr = (i + 1).ToString() 
								+ m_delim 
								+ holeDir
								+ m_delim 
								+ drarebex.util.Round.round((m_sizeA + coord[0] * m_mulA) / m_denominator, dim.DimensionConst.DimensionPrec)
								+ m_delim 
								+ drarebex.util.Round.round((m_sizeB + coord[1] * m_mulB) / m_denominator, dim.DimensionConst.DimensionPrec)
								+ STR_END;
				holesStr.Add(holeStr);
			}
			return holesStr;
		}
		
		private List<string> getEdgeHoleStrings(Hole hole)
		{
			string holeDir = getHoleDirString(hole);
			Hole[] holes = (Hole[])hole.getAllHoles();
			// getAllHoles may return null here, which yields an empty list; the plane variant
			// above does the same.
			int holeCount = (holes == null) ? 0 : holes.Length;
			List<string> holesStr = new List<string>();
			for(int i = 0; i < holeCount; i++)
			{
				double[] coord = holes[i].BasePoint;
				string holeStr = (i + 1).ToString() 
								+ m_delim 
								+ holeDir
								+ m_delim 
								+ drarebex.util.Round.round((m_sizeA + coord[0] * m_mulA) / m_denominator, dim.DimensionConst.DimensionPrec)
								+ m_delim
								+ drarebex.util.Round.round((m_sizeB + coord[1] * m_mulB) / m_denominator, dim.DimensionConst.DimensionPrec)
								+ m_delim
								+ drarebex.util.Round.round(coord[2], dim.DimensionConst.DimensionPrec)
								+ m_delim
								+ getHoleAngString(holes[i]) + STR_END;
				holesStr.Add(holeStr);
			}
			return holesStr;
		}
		
		/// <summary>
		/// Group rows have no direction field, matching the four-column group caption.
		/// </summary>
		private List<string> getGroupHoleStrings(HoleGroup hole)
		{
			HoleGroup[] holes = (HoleGroup[])hole.getAllHoles();
			List<string> holesStr = new List<string>();
			int holCount = (holes == null) ? 0 : holes.Length;
			for(int i = 0; i < holCount; i++)
			{
				double[] coord = holes[i].BasePoint;
				string holeStr = (i + 1).ToString() 
								+ m_delim 
								+ drarebex.util.Round.round((m_sizeA + coord[0] * m_mulA) / m_denominator, dim.DimensionConst.DimensionPrec)
								+ m_delim 
								+ drarebex.util.Round.round((m_sizeB + coord[1] * m_mulB) / m_denominator, dim.DimensionConst.DimensionPrec)
								+ m_delim 
								+ drarebex.util.Round.round(coord[2], dim.DimensionConst.DimensionPrec)
								+ STR_END;
				holesStr.Add(holeStr);
			}
			return holesStr;
		}
		
		/// <summary>
		/// Bit 8 is tested before bit 4, so a hole with both gets plane rows; a Hole with neither,
		/// or any other kind of element, gives null.
		/// </summary>
		protected internal override List<string> createHolesRowStr(IHoleElem hole)
		{
			if(hole is Hole)
			{
				Hole fHole = hole as Hole;
				if((fHole.HoleDirection & 8) > 0)
				{
					return getPlaneHoleStrings(fHole);
				}
				else if((fHole.HoleDirection & 4) > 0)
				{
					return getEdgeHoleStrings(fHole);
				}
				return null;
			}
			else if(hole is HoleGroup)
			{
				return getGroupHoleStrings((HoleGroup)hole);
			}
			return null;
		}
	}
}
