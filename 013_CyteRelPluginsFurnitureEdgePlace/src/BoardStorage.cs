using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	/// <summary>
	/// The panels a tool works on; a panel added as selected is marked in the drawing.
	/// </summary>
	public class BoardStorage
	{
		private List<Board> m_boards = new List<Board>();

		public int Count { get { return m_boards.Count; } }

		public List<Board> AllBoards { get { return m_boards; } }

		public Board getBoardAt(int idx)
		{
			return m_boards[idx];
		}

		public void addBoard(Board board, bool selected)
		{
			if (!m_boards.Contains(board)) m_boards.Add(board);
			if (selected) bCAD.objectMark(board.m_board.ObjID);
			else bCAD.objectUnMark(board.m_board.ObjID);
		}

		public void removeAllBoards()
		{
			foreach (Board board in m_boards) bCAD.objectUnMark(board.m_board.ObjID);
			m_boards.Clear();
		}
	}
}
