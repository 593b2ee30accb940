using drarebex.dxf;
using drarebex.geom;
using drarebex.dxf.entities;



namespace CyteRel.Plugins.Furniture.BoardDXF.bdxf
{
	/// <summary>
	/// Description of FigBoardDXF.
	/// </summary>
	public class FigBoardDXF : BoardDXF
	{
	    #region Methods ==============================================
	
	    /// <summary>
	    /// FigBoardDXF
	    /// </summary>
	    /// <param name="board"></param>
	    public FigBoardDXF (fo.FigBoard board)
	        : base ()
	    {
	        setBoard (board);
	
	    } // FigBoardDXF ()
	
	
	    /// <summary>
	    /// setBoard
	    /// </summary>
	    /// <param name="board"></param>
	    protected internal virtual void setBoard (fo.FigBoard board)
	    {
	        base.setBoard (board);
	
	    } // setBoard ()
	
	
	    /// <summary>
	    /// createDXF
	    /// </summary>
	    /// <param name="boardIndex"></param>
	    /// <returns></returns>
	    public override double[] createDXF (int boardIndex)
	    {
	        // The cast throws InvalidCastException if the base was given a board that is not a
	        // FigBoard.
	        fo.FigBoard figBoard = (fo.FigBoard)m_board;
	        //
	        // Board layer is created.
	        //
	        string layersName = createLayerName (boardIndex, figBoard.Name);
	        createLayer (layersName);
	
	        // export parametrs
	        ContBase.ContPath mainContour =
	            figBoard.getContour ().MainContour;
	
	        // coordinates of contours parts
	        double[][] arrV = figBoard.getBoardPlanesVert ();
	        // Index 0 holds the bottom face vertices and index 1 the top face vertices.
	        double[] pointsb = arrV [0];
	        double[] pointst = arrV [1];
	
	          // reversing by parametrs if need
	        if (ContBase.ContUtil.clockWise (mainContour.getShape ())) {
	            // The contour is reversed when it runs clockwise, so the outline, edges and saw
	            // cuts below all see it counter-clockwise.
	            mainContour = mainContour.getReversePath ();
	        }
	
	        POLYLINE outlineDXF; // object for Pline
	
	        // bottom part of Board
	        if (_add3D) {
	            outlineDXF = ConstDXF.DXF_OBJ_CREATOR.createPolyLine (pointsb, true);
	            BoardBase.setDXFGeomParam (outlineDXF, layersName, 0);
	            // top part of Board
	            outlineDXF = ConstDXF.DXF_OBJ_CREATOR.createPolyLine (pointst, true);
	            BoardBase.setDXFGeomParam (outlineDXF, layersName, figBoard.Thickness);
	        }
	
	        // MainContour of Board
	        if (_addMainContour) {
	            // With 3D output on, the main contour is lowered to an elevation of -10, which
	            // keeps it apart from the bottom face drawn at 0.
	            double elev = (_add3D) ? -10 : 0;
	            outlineDXF = ConstDXF.DXF_OBJ_CREATOR.createPolyLine (mainContour, true);
	            BoardBase.setDXFGeomParam (outlineDXF, layersName, elev);
	            // Colour 6 marks the main contour so it stands out from the faces on the same
	            // layer.
	            outlineDXF.setColor ((short)6);
	        }
	
	        // sides of Board
	        if (_add3D) {
	            // getting pathes by IObject
	            ContBase.ContPath[] borderPath
	                = mainContour.getPathesByObjects ();
	
	            // Each path from getPathesByObjects is expected to start with an item attached to
	            // an Edge; any other object makes the cast throw.
	            int i;
	            for (i = 0; i < borderPath.Length; i++) {
	                // defining AttachedObject as Edge
	                fo.Edge curEdge = (fo.Edge)borderPath [i].getItem (0).AttachedObject;
	
	                // getting EdgePline
	                outlineDXF = getEdgePline (borderPath [i], curEdge, false);
	                // The edge polyline keeps the elevation given by getEdgePline and only has its
	                // layer set here.
	                BoardBase.setDXFGeomParam (outlineDXF, layersName, outlineDXF.Elevation);
	            }
	        }
	
	        // BoardHoles
	        addBoardHoles (layersName);
	
	        // FormMillings
	        addFormMillings (layersName);
	
	        // SawCuts
	        addStraightSawcut (mainContour.getShape (), pointsb, pointst, layersName);
	
	        // Holes
	        addHoles (layersName);
	
	        // Index 0 is SizeA and index 1 is SizeB, and callers read the result in that order.
	        double[] boardSizes = new double[2];
	        // adding board sizes to createDXF results
	        boardSizes [0] = figBoard.SizeA;
	        boardSizes [1] = figBoard.SizeB;
	
	        return boardSizes;
	
	    } // createDXF ()
	
	
	    #endregion
	
	
	} // public class FigBoardDXF ()
	
	
	/// <summary>
	/// Description of Hole.
	/// </summary>
	public class BndHole
	{
	
	    #region Fields ---------------------------------------------------
	
	    private paneldrawing.Hole m_hole;
	
	    #endregion
	
	
	    #region Methods ==========================================
	
	    /// <summary>
	    /// BndHole ()
	    /// </summary>
	    /// <param name="hole"></param>
	    public BndHole (paneldrawing.Hole hole)
	    {
	        setHole (hole);
	
	    } // BndHole ()
	
	
	    /// <summary>
	    /// setHole ()
	    /// </summary>
	    /// <param name="hole"></param>
	    public virtual void setHole (paneldrawing.Hole hole)
	    {
	        m_hole = hole;
	
	    } // setHole ()
	
	
	    /// <summary>
	    /// getHole ()
	    /// </summary>
	    /// <returns></returns>
	    public virtual paneldrawing.Hole getHole ()
	    {
	        return m_hole;
	
	    } // getHole ()
	
	
	    /// <summary>
	    /// addHole ()
	    /// </summary>
	    public virtual void addHole ()
	    {
	        // A hole flagged NOT_DRILLED draws nothing at all, not even its circle.
	        if ((m_hole.HoleDirection & fo.DrillDirection.NOT_DRILLED) > 0) {
	            return;
	        }
	
	        // BasePoint is copied so that later edits to the centre points leave the hole's own
	        // point unchanged.
	        double[] centerLine1 = fo.util.Utils.getArrayCopy (m_hole.BasePoint);
	        // The circle radius is half the start diameter of segment 0, so a hole needs at least
	        // one segment.
	        EntityItem curLine = new CIRCLE (centerLine1 [0], centerLine1 [1], centerLine1 [2]
	                                        , m_hole.getHoleSegment (0).StartDiam / 2);
	        ConstDXF.DXF_DOC.tieObject (curLine);
	
	        // Only holes that do not go all the way through get a depth line; a through hole is
	        // drawn as its circle alone.
	        if (!m_hole.isReachThrough ()) {
	            double[] centerLine2 = fo.util.Utils.getArrayCopy (centerLine1);
	            // Backward vertical drilling runs the depth line toward lower Z, and every other
	            // direction runs it toward higher Z.
	            if ((m_hole.HoleDirection & fo.DrillDirection.VERTICAL_BACKWARD) > 0)
	                centerLine2 [2] -= m_hole.getHoleLen (true);
	            else
	                centerLine2 [2] += m_hole.getHoleLen (true);
	
	            curLine = new LINE (centerLine1 [0], centerLine1 [1], centerLine1 [2]
	                               , centerLine2 [0], centerLine2 [1], centerLine2 [2]);
	            ConstDXF.DXF_DOC.tieObject (curLine);
	        }
	
	    } // addHole ()
	
	
	    #endregion
	
	
	} // public class BndHole
	
	
} // namespace CyteRel.Plugins.Furniture.BoardDXF.bdxf
