/*
 * Converts one simple board into DXF entities on its own layer and returns the board's two sizes.
 * createDXF reads the board data and passes it, with two copies of it, to cont.valid. In 3D mode
 * it draws the two copies' contours at their bp[2] elevations and one polyline per contour piece.
 * It then adds the main contour, board holes, form millings, straight saw cuts and further holes.
 * getEdgeIndex builds the list that links each contour piece to a board edge, in the same order as
 * the pieces returned by getPathesByObjects.
 */
using drarebex.util;
using drarebex.dxf;
using drarebex.dxf.header;
using drarebex.dxf.entities;

using ContBase;

namespace CyteRel.Plugins.Furniture.BoardDXF.bdxf
{
	public class SmpBoardDXF : BoardDXF 
	{
		/// <summary>
		/// Sets the board through the virtual setBoard, so an override in a subclass runs during
		/// construction.
		/// </summary>
		public SmpBoardDXF(fo.SmpBoard board)
		{
			setBoard(board);
		}
		protected internal virtual void setBoard(fo.SmpBoard board)
		{
		    base.setBoard(board);
		}
		
        public override double[] createDXF(int boardIndex)
		{
		    // Создадим панель
		    var cont = (fo.SmpBoard)m_board;
		    var layerName = createLayerName(boardIndex, cont.Name);
			createLayer(layerName);

            var curBoard = cont.getSmpBoardData();

            var zeroBoard = new fo.SmpBoardData(curBoard);
            var extBoard = new fo.SmpBoardData(curBoard);
            // Both copies start equal to curBoard and all three go to valid. Afterwards the copies
            // supply the outer and zero outlines and their elevations, and their shapes are also
            // passed to addStraightSawcut.
            cont.valid(curBoard, zeroBoard, extBoard);

			ContPath extPath2 = extBoard.getContPath();
			ContPath zeroPath2 = zeroBoard.getContPath();

		    POLYLINE res;
		    if (_add3D)
		    {
				res = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(extPath2, true);
			    BoardBase.setDXFGeomParam(res, layerName, extBoard.bp[2]);

			    res = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(zeroPath2, true);
			    BoardBase.setDXFGeomParam(res, layerName, zeroBoard.bp[2]);
		    }

			ContPath extPath = curBoard.getContPath();
			// The winding of the outline is computed once and passed to every edge polyline.
			bool isCliwWise = ContUtil.clockWise(extPath.getShape());

			// Толщина основания
            double z = (_add3D ? -10 : 0);

		    //-- Добавить основную развертку
		    if (_addMainContour)
            {
                res = ConstDXF.DXF_OBJ_CREATOR.createPolyLine(extPath, true);
                BoardBase.setDXFGeomParam(res, layerName, z);
                res.setColor(6);
            }

		    if (_add3D)
		    {
		        var edges = cont.BoardEdges;
		        // edgeIndex[i] chooses the board edge for path i, so the loop expects edgeIndex to
		        // have at least one entry per path.
		        var edgeIndex = getEdgeIndex(curBoard, edges.Length);
		        var pathes = curBoard.getContPath().getPathesByObjects();
                for (int i = 0; i < pathes.Length; i++)
		        {
		            res = getEdgePline(pathes[i], edges[edgeIndex[i]], isCliwWise);
		            BoardBase.setDXFGeomParam(res, layerName, res.Elevation);
		        }
		    }

		    addBoardHoles(layerName);
            addFormMillings(layerName);

			addStraightSawcut(extPath.getShape(), extPath2.getShape(), zeroPath2.getShape(), layerName);
		    addHoles(layerName);

		    // Sizes come from the unadjusted board data, not from the copies passed to valid.
		    return new[]{curBoard.aSize, curBoard.bSize};
		}

        /// <summary>
        /// Walks the side between cnLB and cnRB, corner cnRB, side cnRT–cnRB, corner cnRT, side
        /// cnLT–cnRT, corner cnLT, side cnLT–cnLB, and corner cnLB. Each side always uses one edge
        /// slot but is listed only if it is longer than 0.001. A corner uses a slot and is listed
        /// only when its ObjState is non-zero. Example: four sides of positive length and no corner
        /// objects give {0,1,2,3}. If the first side has zero length, the result is {1,2,3}.
        /// </summary>
        private int[] getEdgeIndex(fo.SmpBoardData data, int edgeCount)
        {
            var arrIdx = new int[edgeCount];
            for (int i = 0; i < edgeCount; i++)
            {
                arrIdx[i] = i;
            }

            // Every listed index is written as a 4-byte int, which is why Length/4 below recovers
            // the count.
            var memory = new SupportClass.MemoryStream();
            int curIndex = 0;
            if (getHorzSideLen(data, data.cnLB, data.cnRB) > 0.001)
            {
                memory.WriteInt(arrIdx[curIndex]);;
            }
            curIndex++;

            if (data.cnRB.ObjState != 0)
            {
                memory.WriteInt(arrIdx[curIndex]); ;
                curIndex++;
            }

            if (getVertSideLen(data, data.cnRT, data.cnRB) > 0.001)
            {
                memory.WriteInt(arrIdx[curIndex]); ;
            }
            curIndex++;

            if (data.cnRT.ObjState != 0)
            {
                memory.WriteInt(arrIdx[curIndex]); ;
                curIndex++;
            }

            if (getHorzSideLen(data, data.cnLT, data.cnRT) > 0.001)
            {
                memory.WriteInt(arrIdx[curIndex]); ;
            }
            curIndex++;

            if (data.cnLT.ObjState != 0)
            {
                memory.WriteInt(arrIdx[curIndex]); ;
                curIndex++;
            }

            if (getVertSideLen(data, data.cnLT, data.cnLB) > 0.001)
            {
                memory.WriteInt(arrIdx[curIndex]); ;
            }
            curIndex++;

            if (data.cnLB.ObjState != 0)
            {
                memory.WriteInt(arrIdx[curIndex]); ;
                curIndex++;
            }

            memory.Position = 0;
            arrIdx = memory.ReadInts((int)memory.Length/4);

            return arrIdx;
        }
    }
}
