using System;
using CyteRel.bCAD4;
using drarebex.sys;
using drarebex.util.editor;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	/// <summary>
	/// Picks panel edges: a click selects the edge's group of tied edges (flag 8, deselects it),
	/// Enter or the right button ends the selection with the panels in boardStorage.
	/// </summary>
	public class SelectEdgeEditor : SelObjs
	{
		private BoardStorage _boardStorage = new BoardStorage();
		private BoardCreator _creator;

		public SelectEdgeEditor(bCADEditor ctxt)
			: base(ctxt, false)
		{
			_creator = new BoardCreator(ctxt);
			ObjectGuids = new Guid[] { StdGuids.BoardTypeGuid };
			// The edges lie inside the panels' groups.
			StopGuids = null;
			DontAsk = true;
			UseFrame = false;
			IgnorePreSelected = true;
		}

		public BoardStorage boardStorage
		{
			get { return _boardStorage; }
		}

		public override bool isCompatibleObject(int objID)
		{
			return fo.BoardObject.isEdgeObject(objID);
		}

		/// <summary>
		/// The panel of the edge, read once and kept in the storage; null when it is no panel.
		/// </summary>
		private Board boardOf(int edgeID)
		{
			int parent = bCAD.getObjectParent(edgeID);
			foreach (Board b in _boardStorage.AllBoards)
			{
				if (b.m_board.ObjID == parent) return b;
			}
			Board board = _creator.create(parent);
			if (board != null) _boardStorage.addBoard(board, false);
			return board;
		}

		public override AddingResult AddObject(SelObjs edt, int objID)
		{
			Board board = boardOf(objID);
			if (board == null) return AddingResult.Error;
			foreach (Edge_ID id in board.addToSelected(objID))
			{
				if (!_objects.Contains(id._id)) _objects.Add(id._id);
			}
			return AddingResult.OK;
		}

		public override AddingResult RemoveObject(int objID)
		{
			Board board = boardOf(objID);
			if (board == null) return AddingResult.Error;
			foreach (Edge_ID id in board.remFromSelected(objID))
			{
				_objects.Remove(id._id);
				bCAD.objectUnMark(id._id);
			}
			return AddingResult.OK;
		}
	}
}
