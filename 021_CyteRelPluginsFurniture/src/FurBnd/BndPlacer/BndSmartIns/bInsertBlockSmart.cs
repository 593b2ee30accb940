/*
 * Interactive editor that places an object by dragging one corner of its bounding box, confined to
 * a room when one is set. setStartObjectID records the object and builds the eight box corners;
 * setNewTform derives the candidate base points for the current view. In one of six axis-aligned
 * views these are four corners ordered into a loop; in any other view they are all eight corners.
 * onInit arms a CmpMoveTf at the current candidate, and each mouse move rechecks the view before
 * updating the translation, which is clamped to the room. A left click applies the shift and
 * re-arms on the moved object at the same corner index; space cycles corners, and Escape or a
 * right click cancels.
 */
using fo.material;
using fo;
using fo.bnd;
using CyteRel.bCAD4;
using drarebex.util.editor;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer.BndSmartIns;
using CyteRel;
using System;


namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer.BndSmartIns
{
    /// <summary>
    /// Insert editor class.
    /// Make  editing for smart insert in "Smart Furniture Binding".
    /// </summary>

    public class InsertEditor : CurEditor
    {
        /// <summary>
        /// Translation being edited; created in onInit, so the setNewTform path that restarts it
        /// must not run before onInit.
        /// </summary>
        private CmpMoveTf m_moveTf;
        /// <summary>
        /// Eight world corners of the object's bounds: indices 0 to 3 at low Z, 4 to 7 at high Z.
        /// </summary>
        private double[][] m_boxVertex;
        /// <summary>
        /// View transform the candidates were built for; null forces a rebuild on the next
        /// setNewTform.
        /// </summary>
        Tform m_curTf;

        /// <summary>
        /// Candidate base points in world coordinates, four or eight of them; m_curIdx indexes this
        /// array.
        /// </summary>
        private double[][] m_curVertex;

        private int m_curIdx;
        private int[] m_editObj;
        /// <summary>
        /// True while the object is still being placed; cancel then deletes it, and the transform
        /// flag passed is its inverse.
        /// </summary>
        private bool m_moveObj;
        /// <summary>
        /// Class  that  defines  the  current  room.
        /// </summary>
        private fo.Room m_room;

        public InsertEditor(CyteRel.bCAD4.bCADEditor ctxt)
            : base(ctxt)
        {
            m_boxVertex=null;
            m_curTf = null;
        }


        /// <summary>
        /// Must precede onInit, which reads m_curVertex. m_curIdx is left as it is.
        /// </summary>
        public virtual void setStartObjectID(int id, bool moveObj)
        {
            m_editObj = new int[] { id };
            m_moveObj=moveObj;
            m_curTf = null;
            createBoxVertices();
            setNewTform();
        }

        public virtual void setRoom(fo.Room room)
        {
            m_room = room;
        }

        /// <summary>
        /// Asks for bounds with mode 1 first; an inverted box in X or Y means no result, and mode 0
        /// is tried instead.
        /// </summary>
        private void getEditObjectsBound(double[] l, double[] h)
        {
            bCAD.getTypedObjectBound(m_editObj, l, h, false, 1, true);
            if (l[0] > h[0] || l[1] > h[1])
                bCAD.getTypedObjectBound(m_editObj, l, h, false, 0, true);


        }

        private void createBoxVertices()
        {

            double[] low = new double[3],
            high = new double[3];

            getEditObjectsBound(low, high);

            m_boxVertex = new double[][]
			{
                new double[]{low[0],low[1],low[2]},
                new double[] { high[0], low[1], low[2] },
                new double[] { high[0], high[1], low[2] },
                new double[] { low[0], high[1], low[2] },
                new double[] { low[0], low[1], high[2] },
                new double[] { high[0], low[1], high[2] },
                new double[] { high[0], high[1], high[2] },
                new double[] { low[0], high[1], high[2] } 
			};


        }
        /// <summary>
        /// Six direction matrices whose entries are 0 or ±1, each stored as 16 numbers; the first
        /// is the identity.
        /// </summary>
        private static readonly double[][] DIR_MATR= 
	    { new double[]{ 1,0,0,0, 0,1,0,0, 0,0,1,0, 0,0,0,1}, 
        new double[]{ -1,0,0,0, 0,1,0,0, 0,0,-1,0, 0,0,0,1}, 
        new double[]{ 1,0,0,0, 0,0,1,0, 0,-1,0,0, 0,0,0,1},
        new double[]{ 1,0,0,0, 0,0,-1,0, 0,1,0,0, 0,0,0,1},
        new double[]{ 0,0,1,0, 0,1,0,0, -1,0,0,0, 0,0,0,1},
        new double[]{ 0,0,-1,0, 0,1,0,0, 1,0,0,0, 0,0,0,1} };


        /// <summary>
        /// Element-wise comparison with tolerance 0.001 over dir1's length, so dir2 must be at
        /// least as long.
        /// </summary>
        private bool matricesEquals(double[] dir1, double[] dir2)
        {
            for (int i = 0; i < dir1.Length; i++)
                if (System.Math.Abs(dir1[i] - dir2[i]) > 0.001)
                    return false;

            return true;

        }
        private bool isStandartView(double[] dir)
        {
            for (int i = 0; i < DIR_MATR.Length; i++)
                if (matricesEquals(dir, DIR_MATR[i]))
                    return true;

            return false;

        }

        /// <summary>
        /// Copies the first four vertices after sorting into new arrays, so later in-place
        /// transforms leave vert alone.
        /// </summary>
        private double[][] getFourWithMinZ(double[][] vert)
        {
            double[][] ret;

            VertexSorter vs = new VertexSorter(vert, 2);	/// Sort by Z-crescent.
            vs.sort();

            ret = new double[4][];
            for (int i = 0; i < 4; i++)
                ret[i] = new double[3];

            for (int i = 0; i < 4; i++)
                FurUtil.copy_vect(ret[i], vert[i],0,0);

            return ret;
        }

        private void changeVertexPos(double[][] vert, int idx1, int idx2)
        {
            double[] temp = new double[3];

            FurUtil.copy_vect(temp, vert[idx1], 0,0);
            FurUtil.copy_vect(vert[idx1], vert[idx2], 0,0);
            FurUtil.copy_vect(vert[idx2], temp, 0,0);


        }

        /// <summary>
        /// After sorting, swaps so that vert[0].x ≤ vert[1].x and vert[3].x ≤ vert[2].x; e.g. X
        /// values 5,2,… become 2,5,….
        /// </summary>
        void createRect(double[][] vert)
        {

            VertexSorter vs = new VertexSorter(vert, 1);	/// Sort by X-crescent.
            vs.sort();

            if (vert[0][0] > vert[1][0])
                changeVertexPos(vert, 0, 1);
            if (vert[3][0] > vert[2][0])
                changeVertexPos(vert, 2, 3);

        }

        /// <summary>
        /// In a standard view, the corners go to view space, the four selected after sorting are
        /// ordered, and those points go back to world space. Any other view gets copies of all
        /// eight corners.
        /// </summary>
        private double[][] createInsertPoints(Tform tf)
        {
            double[][] ret=null;

            if (isStandartView(tf.dir))
            {
                double[][] temp = new double[8][];
                for (int i = 0; i < 8; i++)
                    temp[i] = new double[3];

                for (int i = 0; i < temp.Length; i++)
                    tf.tformVector(temp[i], m_boxVertex[i], false);


                ret = getFourWithMinZ(temp);	/// Get points for projection.

                createRect(ret);			/// Sort in clockwise direction.	

                for (int i = 0; i < ret.Length; i++)
                    tf.tformVector(ret[i], ret[i], true);

            }
            else
            {

                ret = new double[m_boxVertex.Length][];
                for (int i = 0; i < m_boxVertex.Length; i++)
                    ret[i] = new double[3];

                for (int i = 0; i < ret.Length; i++)
                    FurUtil.copy_vect(ret[i], m_boxVertex[i], 0, 0);


            }


            return ret;
        }

        /// <summary>
        /// Matches on view X and Y only, within 0.001, so a corner hidden behind another on the
        /// same sight line still matches; returns -1 when none does.
        /// </summary>
        private int findIdxInNewPoints(Tform newTf, double[] curV, double[][] vert)
        {
            double[] v = new double[3];
            double[][] tfv = new double[vert.Length][];

            for (int i = 0; i < vert.Length; i++)
                tfv[i] = new double[3];

            newTf.tformVector(v, curV, false);
            for (int i = 0; i < tfv.Length; i++)
                newTf.tformVector(tfv[i], vert[i], false);

            for (int i = 0; i < tfv.Length; i++)
                if (System.Math.Abs(v[0] - tfv[i][0]) < 0.001 && System.Math.Abs(v[1] - tfv[i][1]) < 0.001)
                    return i;


            return -1;
        }

        private void setNewTform()
        {
            Tform newTf = bCAD.getViewTform();
            double[][] newVert;
            int find=-1;
            bool rebuildTfm=false;

            // First build, right after setStartObjectID: no restart of m_moveTf is needed.
            if (m_curTf == null)
            {
                newVert = createInsertPoints(newTf);
            }
            else
                if (!matricesEquals(newTf.dir, m_curTf.dir))
                {
                    newVert = createInsertPoints(newTf);
                    find = findIdxInNewPoints(newTf, this.m_curVertex[m_curIdx], newVert);
                    rebuildTfm = true;
                }
                else
                {
                    return;
                }

            m_curTf = newTf;
            m_curVertex = newVert;
            if (rebuildTfm)
            {
                // A corner not visible in the new view falls back to index 0.
                find = (find < 0) ? 0 : find;
                m_curIdx = find;
                m_moveTf.setStartPoint(m_curVertex[m_curIdx]);
            }



        }

        /// <summary>
        /// With no room, motion is unlimited; after a click this runs again, so a room set later
        /// takes effect then.
        /// </summary>
        private void setMoveLimitation()
        {
            if (m_room == null)
                return;

            double[] l = new double[3],
            h = new double[3];
            // Set translation restriction for the intersection between object and room floor.
            getEditObjectsBound(l, h);
            m_moveTf.setMoveObjectBoundCorners(l, h);
            // Set boundaries of base room.
            m_room.getInternalBounds(l, h);
            m_moveTf.setBoundBoxCorners(l, h);

        }


        /// <summary>
        /// Starts at the first candidate; the room limits are applied before the edit transform is
        /// handed over.
        /// </summary>
        public override void onInit()
        {
            setCursor(PluginCursors.IDC_SIZENWSE);
            setStatusString(foStrings.ID_INS_POINT_BLOCK);
            setOnKeyboardAction(Editor.onKeybVertex);
            m_curIdx = 0;
            m_moveTf = new CmpMoveTf();
            m_moveTf.setStartPoint(m_curVertex[0]);
            setMoveLimitation();
            setEditObjects(m_editObj); /// Edit blocks.
            setEditTransf(m_moveTf);

        }

        /// <summary>
        /// Checking the view on every move lets rotating the view during placement switch the
        /// corner set.
        /// </summary>
        public override void onMouseMove(int nFlags, double[] world)
        {

            setNewTform();
            m_moveTf.update(world);



        }

        /// <summary>
        /// A snap result of 0 ignores the click.
        /// </summary>
        public override void onLButtonDw(int nFlags, double[] world)
        {
            if (applyObjectSnap(nFlags, world) == 0)
                return;
            Tform tf= new Tform();

            m_moveTf.update(world);			/// This is very important! Snap to point can corrupt the last update!
            m_moveTf.getGeneralizedTform(tf);
            // Moves the object by the clamped shift only; getGeneralizedTform builds a pure
            // translation.
            bCAD.transform( m_editObj, m_editObj,!m_moveObj, tf);		/// Transform blocks.
            bCAD.fixState(0);				/// Regeneration.

            // Re-arming rebuilds corners from the moved bounds; saving the index keeps the same
            // corner for the next placement.
            int curInd = m_curIdx;
            setStartObjectID(m_editObj[0], false); /// Smart entering preparing for next block.
            m_curIdx = curInd;
            setMoveLimitation();

            setEditObjects(m_editObj);
            setEditTransf(m_moveTf);
            m_moveTf.setStartPoint(m_curVertex[m_curIdx]);

        }

        public override void onRButtonDw(int nFlags, double[] world)
        {
            onCancel();
        }

        /// <summary>
        /// Space steps through the candidates and wraps, e.g. with four: 0,1,2,3,0.
        /// </summary>
        public override void onChar(char nChar)
        {
            if (nChar == 27)
                onCancel();
            if (nChar == ' ')
            {
                m_curIdx++;
                m_curIdx = (m_curIdx == this.m_curVertex.Length) ? 0 : m_curIdx;
                m_moveTf.setStartPoint(m_curVertex[m_curIdx]);
            }
        }

        public override void onCancel()
        {

            // Only an object still being placed is deleted; after the first click m_moveObj is
            // false and cancel keeps it.
            if (m_moveObj)
                for (int i = 0; i < m_editObj.Length; i++)
                    bCAD.deleteObject(m_editObj[i]);
            this.onExit(EditorResult.Cancel);

        }

        /// <summary>
        /// Draws a cross on top of the base cursor.
        /// </summary>
        public override void drawCursor(int x, int y)
        {
            base.drawCursor(x, y);
            drawCross(x, y, 0);
        }


    }

}










/// <summary>
/// Handler signature for selection changes reporting a cell and an index.
/// </summary>
public delegate void SelectedIndexChangedEventHandler(Object sender,SelectedIndexChangedEvent event_Renamed);
public class SelectedIndexChangedEvent {
  internal int col, row, index;
  /// <summary>
  /// Row comes before column here, unlike the field order.
  /// </summary>
  public SelectedIndexChangedEvent(int row, int col, int index)  {    this.row=row; this.col=col; this.index=index;  }
}
