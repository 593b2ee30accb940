/*
 * Selection editor for picking a single edge object on a simple or figured board, and for
 * collecting the matching edges into _edgeList. AddObject records the picked ID, and AddBuRule
 * builds the list. Each edge's bounding box is moved into the board's own frame, from which its
 * centre and a unit direction in the board plane are taken. Other edges match when their direction
 * agrees within 0.001. They must also share the centre in X and Y, unless _oppositeEdge asks for
 * every parallel edge. _edgeDirection and _middleSelected hold the clicked edge's values that
 * testBounds compares against, so AddBuRule sets them first.
 */
using drarebex.util.editor;
using system = System;
using sysc = System.Collections;
using CyteRel.Plugins.Furniture.Operation;
using CyteRel;
using bcad = CyteRel.bCAD4;
using Geom = drarebex.geom;
using drarebex.geom.g3D;
using CyteRel.bCAD4;
using drarebex.sys;
using Colecs = System.Collections.Generic;



namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{

    public class SelectEdgeEditor : SelObjs
    {
        /// <summary>
        /// When true, every edge parallel to the clicked one is collected, not only those with the
        /// same X and Y centre.
        /// </summary>
        public bool _oppositeEdge;
        /// <summary>
        /// Board IDs to search; with more than one, AddBuRule scans all of them instead of just the
        /// clicked edge's board.
        /// </summary>
        public Colecs.List<int> _selectedBoards;
        bCADEditor _ctxt;
        /// <summary>
        /// Result of the last AddBuRule call; it is cleared at the start of each call.
        /// </summary>
        public Colecs.List<EdgeParam> _edgeList;
        double[] _middleSelected;
        public double[] _edgeDirection;
        /// <summary>
        /// Board that owns the last clicked edge; it stays null when that parent is neither a
        /// SmpBoard nor a FigBoard.
        /// </summary>
        fo.BoardObject _boardObj;

        public SelectEdgeEditor(bCADEditor ctxt)
            : base(ctxt, true)
        {
            _selectedBoards = new Colecs.List<int>();
            _edgeList = new Colecs.List<EdgeParam>();
            _middleSelected = new double[3];
            ObjectGuids = new system.Guid[] { StdGuids.BoardTypeGuid };
            DontAsk = true;
            UseFrame = false;
            UseApply = false;
            StopGuids = null;
            SingeObjectSelect = true;
            _ctxt = ctxt;
        }

        /// <summary>
        /// Rejects edges of bent boards. While _editBoard is set (not -1), it also rejects edges
        /// whose parent is another board.
        /// </summary>
        public override bool isCompatibleObject(int objID)
        {
            if (fo.BentBoard.isThisType(bCAD.getObjectParent(objID)))
                return false;

            if (-1 != _editBoard)
            {
                int
                    parent = bCAD.getObjectParent(objID);
                if (parent != _editBoard)
                    return false;

            }
            return fo.BoardObject.isEdgeObject(objID);
        }

        /// <summary>
        /// The board transform after TformInvers. It is used to carry world bounds into the board's
        /// frame.
        /// </summary>
        private bcad::Tform WordToBoardTform(fo.BoardObject board)
        {
            bcad::Tform
                tf = board.getTform();
            drarebex.geom.g3D.TformExt.TformInvers(tf);
            return tf;
        }

        /// <summary>
        /// Fills low and high with the object's bound in the board frame. The transform can swap
        /// corners, so each axis is re-sorted. Example: corners (10,0,2) and (0,5,0) become low
        /// (0,0,0) and high (10,5,2).
        /// </summary>
        public void NormalizeBound(bcad::Tform boardTF, int selected, double[] low, double[] high)
        {
            bCAD.getObjectBound(selected, low, high);
            boardTF.tformVector(low, low);
            boardTF.tformVector(high, high);

            double[]
                l = new double[] { system.Math.Min(low[0], high[0]), system.Math.Min(low[1], high[1]), system.Math.Min(low[2], high[2]) };
            double[]
                h = new double[] { system.Math.Max(low[0], high[0]), system.Math.Max(low[1], high[1]), system.Math.Max(low[2], high[2]) };
            Geom.Vectmatr.vectCopy(low, l);
            Geom.Vectmatr.vectCopy(high, h);
        }

        /// <summary>
        /// Returns the centre of the normalised box; low and high are left holding the box corners.
        /// </summary>
        private double[] calcBound(bcad::Tform boardTF, int selected, double[] low, double[] high)
        {
            NormalizeBound(boardTF, selected, low, high);
            double[]
                middle;
            middle = new double[] { (high[0] + low[0]) / 2, (high[1] + low[1]) / 2, (high[2] + low[2]) / 2 };
            return middle;
        }

        public double[] calcMiddlePoint(bcad::Tform boardTF, int selected)
        {
            double[]
                low = new double[3], high = new double[3];
            return calcBound(boardTF, selected, low, high);
        }

        /// <summary>
        /// Direction is the box's X and Y extent, with Z dropped, scaled to unit length. A 600 by
        /// 19 box gives about (0.9995, 0.0317, 0). Both parts are never negative, so edges facing
        /// opposite ways yield the same value.
        /// </summary>
        private double[] calcDirection(bcad::Tform boardTF, int selected)
        {
            double[]
                low = new double[3], high = new double[3];
            calcBound(boardTF, selected, low, high);
            double[]
                res;
            res = new double[] { high[0] - low[0], high[1] - low[1], 0 };
            Geom.Vectmatr.vectNormal(res, res);
            return res;
        }

        /// <summary>
        /// Each item other than selected is bounded twice, once by calcBound and again inside
        /// calcDirection. Items whose X and Y direction differ by 0.001 or more are skipped.
        /// </summary>
        private Colecs.List<EdgeParam> testBounds(bcad::Tform boardTF, int selected, Colecs.List<int> testItems)
        {
            Colecs.List<EdgeParam>
                res = new Colecs.List<EdgeParam>();

            for (int i = 0; i < testItems.Count; i++)
            {
                int
                    item = testItems[i];
                if (item == selected)
                    continue;

                double[]
                    low = new double[3], high = new double[3];
                double[]
                    middle = calcBound(boardTF, item, low, high);
                double[]
                    direction = calcDirection(boardTF, item);

                if (system.Math.Abs(direction[0] - _edgeDirection[0]) < 0.001 && system.Math.Abs(direction[1] - _edgeDirection[1]) < 0.001)
                {
                    if (_oppositeEdge)
                    {
                        EdgeParam
                            ep = new EdgeParam(item, boardTF, _edgeDirection, true);
                        ep.High = high;
                        ep.Low = low;
                        ep._middleEdgePoint = middle;
                        res.Add(ep);
                    }
                    else
                    {
                        // Without _oppositeEdge, an item counts only if its centre lies over the
                        // clicked edge's centre in X and Y; Z may differ.
                        if (system.Math.Abs(_middleSelected[0] - middle[0]) < 0.001 &&
                            system.Math.Abs(_middleSelected[1] - middle[1]) < 0.001)
                        {

                            EdgeParam
                                ep = new EdgeParam(item, boardTF, _edgeDirection, false);
                            ep.High = high;
                            ep.Low = low;
                            ep._middleEdgePoint = middle;
                            res.Add(ep);
                        }
                    }
                }


            }
            return res;
        }

        /// <summary>
        /// Returns an empty list when analyseGroup gives null. Otherwise keeps the board's child
        /// edge objects, leaving out skip.
        /// </summary>
        private Colecs.List<int> boardEdges(int board, int skip)
        {
            Colecs.List<int>
                edges = new Colecs.List<int>();
            int[]
                items = bCAD.analyseGroup(board);
            if (items == null)
                return edges;

            for (int i = 0; i < items.Length; i++)
            {
                int
                    item = items[i];
                if (item == skip)
                    continue;
                if (fo.BoardObject.isEdgeObject(item))
                {
                    edges.Add(item);
                }
            }
            return edges;
        }

        /// <summary>
        /// Searches only _boardObj's own edges and leaves out the clicked edge, which AddBuRule has
        /// already added.
        /// </summary>
        private void AddParallel(int parent, int objID)
        {
            if (null == _boardObj)
                return;
            bcad::Tform
                boardTF = WordToBoardTform(_boardObj);
            Colecs.List<int>
                edges = boardEdges(parent, objID);
            Colecs.List<EdgeParam>
                items = testBounds(boardTF, objID, edges);
            if (items.Count > 0)
            {
                _edgeList.AddRange(items);
            }


        }

        /// <summary>
        /// Loads the board through fromBCAD and returns null if the ID is neither type or the load
        /// fails.
        /// </summary>
        private fo.BoardObject boardObject(int id)
        {
            if (fo.SmpBoard.isThisType(id))
            {
                fo.SmpBoard
                    obj = new fo.SmpBoard(_ctxt);
                if (!obj.fromBCAD(id))
                    return null;
                return obj;
            }
            else if (fo.FigBoard.isThisType(id))
            {
                fo.FigBoard
                    obj = new fo.FigBoard(_ctxt);
                if (!obj.fromBCAD(id))
                    return null;
                return obj;
            }
            return null;
        }

        /// <summary>
        /// Passes -1 as the skip ID, so no edge is skipped and the clicked edge is listed again if
        /// its board is in _selectedBoards. Each board uses its own transform, but results are
        /// compared with the direction and centre taken in the clicked board's frame.
        /// </summary>
        private void AddToOther()
        {
            int
                obj = -1;
            for (int i = 0; i < _selectedBoards.Count; i++)
            {
                int
                    item = _selectedBoards[i];
                fo.BoardObject
                    board = boardObject(item);
                if (null == board)
                    continue;
                bcad::Tform
                    boardTF = WordToBoardTform(board);
                Colecs.List<int>
                    edges = boardEdges(item, obj);
                Colecs.List<EdgeParam>
                    items = testBounds(boardTF, obj, edges);
                if (items.Count > 0)
                {
                    _edgeList.AddRange(items);
                }
            }
        }

        /// <summary>
        /// Gives -1 until AddBuRule has resolved a board.
        /// </summary>
        public int BoardID()
        {
            if (null == _boardObj)
                return -1;
            return _boardObj.ObjID;
        }

        /// <summary>
        /// Returns false, with _edgeList left empty, when the clicked edge's parent cannot be
        /// loaded as a board.
        /// </summary>
        public bool AddBuRule(int objID)
        {
            _edgeList.Clear();
            int
                parent = bCAD.getObjectParent(objID);
            _boardObj = boardObject(parent);
            if (null == _boardObj)
                return false;

            bcad::Tform
                 boardTF = WordToBoardTform(_boardObj);
            _edgeDirection = calcDirection(boardTF, objID);

            double[]
                low = new double[3], high = new double[3];
            _middleSelected = calcBound(boardTF, objID, low, high);

            // Several boards send the search through AddToOther. Otherwise the clicked edge goes
            // first, followed by parallel edges of its board if _oppositeEdge is set.
            if (_selectedBoards.Count > 1)
            {
                AddToOther();
            }
            else
            {
                EdgeParam
                    ep = new EdgeParam(objID, boardTF, _edgeDirection, false);
                ep._middleEdgePoint = _middleSelected;
                ep.Low = low;
                ep.High = high;
                _edgeList.Add(ep);
                if (_oppositeEdge)
                    AddParallel(parent, objID);
            }
            return true;
        }

        /// <summary>
        /// Adds the ID to the given editor's _objects, but reads SingeObjectSelect from this editor
        /// to decide on Completed. Any other editor type gives Error; otherwise the result stays
        /// the zero value of AddingResult.
        /// </summary>
        public override AddingResult AddObject(SelObjs edt, int objID)
        {
            AddingResult
                res = 0;

            SelectEdgeEditor
                e = edt as SelectEdgeEditor;
            if (null != e)
            {
                e._objects.Add(objID);
                if (SingeObjectSelect)
                    res = (AddingResult.Completed);
            }
            else
                res = AddingResult.Error;
            return res;
        }
    }
}
