/*
 * Lets the user move one object by dragging it so that a chosen corner of its bounding box, or its
 * current insertion point, follows the cursor. setInsertObject must run before the editor starts:
 * it records the object and its insertion point and builds the candidate base vertices, ordered by
 * insert mode. onInit picks the vertex matching the insertion point and binds a move transform to
 * it. Mouse moves update the transform, space cycles vertices, a snapped left click stores the
 * result for getNewPoint, and right click or Escape cancels. VertexSorter separately orders
 * vertices by one coordinate with a tolerance.
 */
using System;
using System.Windows.Forms;
using drarebex.util.editor;
using CyteRel.bCAD4;
using fo;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	public class CmpInsertEditor : InsertObjectMulti
	{
		private int[] m_obj = null;
		
			private double[] m_insPoint;
		
			private double[] m_resPoint;
		
			/// <summary>
			/// Candidate base points: the 8 box corners, or 9 entries with the insertion point in
			/// slot 0 when it is not a corner.
			/// </summary>
			private double[][] m_baseVert = null;
		
			/// <summary>
			/// Index into m_baseVert of the vertex that follows the cursor; -1 while none is
			/// chosen.
			/// </summary>
			private int m_mode = -1;
		
			private CmpMoveTf m_tf;
		
			/// <summary>
			/// Receives the transform built by m_tf and is applied to the edited objects; created
			/// in onInit.
			/// </summary>
			private Tform m_moveTf;
		
		public CmpInsertEditor(bCADEditor ctxt) : base(ctxt)
		{
			this.m_insPoint = new double[3];
			this.m_tf = new CmpMoveTf();
		}
		
		/// <summary>
		/// Corners 0-3 lie at z = l[2], going (low x, low y), (high x, low y), (high, high), (low,
		/// high); 4-7 repeat this at z = h[2]. For l=(0,0,0), h=(2,1,1), corner 2 is (2,1,0) and
		/// corner 6 is (2,1,1).
		/// </summary>
		private double[][] getCornerPoints(double[] l, double[] h)
		{
			double[][] corners = new double[8][];
			for (int i = 0; i < 8; i++) {
				corners[i] = new double[3];
			}
			corners[0][0] = l[0];
			corners[0][1] = l[1];
			corners[0][2] = l[2];
			corners[1][0] = h[0];
			corners[1][1] = l[1];
			corners[1][2] = l[2];
			corners[2][0] = h[0];
			corners[2][1] = h[1];
			corners[2][2] = l[2];
			corners[3][0] = l[0];
			corners[3][1] = h[1];
			corners[3][2] = l[2];
			corners[4][0] = l[0];
			corners[4][1] = l[1];
			corners[4][2] = h[2];
			corners[5][0] = h[0];
			corners[5][1] = l[1];
			corners[5][2] = h[2];
			corners[6][0] = h[0];
			corners[6][1] = h[1];
			corners[6][2] = h[2];
			corners[7][0] = l[0];
			corners[7][1] = h[1];
			corners[7][2] = h[2];
			return corners;
		}
		
		private bool isContainInsPoint(double[][] baseVerts)
		{
			for (int i = 0; i < baseVerts.Length; i++) {
				if (FurUtil.vertEquals(baseVerts[i], this.m_insPoint)) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Keeps the getCornerPoints order; like the other fill methods it stores references to the
		/// corner arrays, so shiftBaseVert moves those arrays in place.
		/// </summary>
		private void fillFaceBase(double[][] baseVerts, int startIdx)
		{
			for (int i = 0; i < baseVerts.Length; i++) {
				this.m_baseVert[i + startIdx] = baseVerts[i];
			}
		}
		
		/// <summary>
		/// The first four entries are the corners with x equal to the high bound.
		/// </summary>
		private void fillRightBase(double[][] baseVerts, int startIdx)
		{
			this.m_baseVert[startIdx] = baseVerts[1];
			this.m_baseVert[startIdx + 1] = baseVerts[5];
			this.m_baseVert[startIdx + 2] = baseVerts[6];
			this.m_baseVert[startIdx + 3] = baseVerts[2];
			this.m_baseVert[startIdx + 4] = baseVerts[0];
			this.m_baseVert[startIdx + 5] = baseVerts[4];
			this.m_baseVert[startIdx + 6] = baseVerts[7];
			this.m_baseVert[startIdx + 7] = baseVerts[3];
		}
		
		/// <summary>
		/// The first four entries are the corners with z equal to the high bound.
		/// </summary>
		private void fillRearBase(double[][] baseVerts, int startIdx)
		{
			this.m_baseVert[startIdx] = baseVerts[5];
			this.m_baseVert[startIdx + 1] = baseVerts[4];
			this.m_baseVert[startIdx + 2] = baseVerts[7];
			this.m_baseVert[startIdx + 3] = baseVerts[6];
			this.m_baseVert[startIdx + 4] = baseVerts[1];
			this.m_baseVert[startIdx + 5] = baseVerts[0];
			this.m_baseVert[startIdx + 6] = baseVerts[3];
			this.m_baseVert[startIdx + 7] = baseVerts[2];
		}
		
		/// <summary>
		/// The first four entries are the corners with x equal to the low bound.
		/// </summary>
		private void fillLeftBase(double[][] baseVerts, int startIdx)
		{
			this.m_baseVert[startIdx] = baseVerts[4];
			this.m_baseVert[startIdx + 1] = baseVerts[0];
			this.m_baseVert[startIdx + 2] = baseVerts[3];
			this.m_baseVert[startIdx + 3] = baseVerts[7];
			this.m_baseVert[startIdx + 4] = baseVerts[5];
			this.m_baseVert[startIdx + 5] = baseVerts[1];
			this.m_baseVert[startIdx + 6] = baseVerts[2];
			this.m_baseVert[startIdx + 7] = baseVerts[6];
		}
		
		private void createBaseVert(int insMode)
		{
			double[] low = new double[3];
			double[] high = new double[3];
			bCAD.getObjectsBound(this.m_obj, low, high, false);
			double[][] baseVerts = this.getCornerPoints(low, high);
			int startIdx;
			// A corner that already matches the insertion point needs no extra slot; otherwise the
			// point takes slot 0 and the corners fill slots 1 to 8.
			if (this.isContainInsPoint(baseVerts)) {
				startIdx = 0;
				this.m_baseVert = new double[8][];
				for (int i = 0; i < 8; i++) {
					this.m_baseVert[i] = new double[3];
				}
			} else {
				startIdx = 1;
				this.m_baseVert = new double[9][];
				this.m_baseVert[0] = new double[3];
				FurUtil.copy_vect(this.m_baseVert[0], this.m_insPoint, 0, 0);
			}
			switch (insMode) {
				case 64:
					this.fillFaceBase(baseVerts, startIdx);
					break;
				case 256:
					this.fillRightBase(baseVerts, startIdx);
					break;
				case 512:
					this.fillRearBase(baseVerts, startIdx);
					break;
				case 128:
					this.fillLeftBase(baseVerts, startIdx);
					break;
				// Mode values other than 64, 256, 512 and 128 use the face order.
				default:
					this.fillFaceBase(baseVerts, startIdx);
					break;
			}
		}
		
		/// <summary>
		/// If no vertex matches, m_mode keeps its value, which setInsertObject has reset to -1.
		/// </summary>
		private void setMode()
		{
			if (this.m_baseVert == null) {
				this.m_mode = -1;
				return;
			}
			for (int i = 0; i < this.m_baseVert.Length; i++) {
				if (FurUtil.vertEquals(this.m_baseVert[i], this.m_insPoint)) {
					this.m_mode = i;
					return;
				}
			}
		}
		
		public virtual void setInsertObject(int id, double[] insPoint, int insMode)
		{
			FurUtil.copy_vect(this.m_insPoint, insPoint, 0, 0);
			this.m_obj = new int[]{id};
			this.m_mode = -1;
			this.createBaseVert(insMode);
		}
		
		/// <summary>
		/// Offsets every candidate by val; val (10,0,0) moves each 10 along x.
		/// </summary>
		public virtual void shiftBaseVert(double[] val)
		{
			if (this.m_baseVert == null) {
				return;
			}
			for (int i = 0; i < this.m_baseVert.Length; i++) {
				FurUtil.shiftVert(this.m_baseVert[i], val[0], val[1], val[2]);
			}
		}
		
		/// <summary>
		/// Returns a copy, or null until a left click has finished the editor.
		/// </summary>
		public virtual double[] getNewPoint()
		{
			if (this.m_resPoint == null) {
				return null;
			}
			double[] result = new double[3];
			FurUtil.copy_vect(result, this.m_resPoint, 0, 0);
			return result;
		}
		
		public override void onInit()
		{
			this.setCursor(PluginCursors.IDC_ARROW);
			this.m_resPoint = null;
			// Recomputed only while -1, so a vertex picked with space survives a later onInit
			// until setInsertObject runs again.
			if (this.m_mode == -1) {
				this.setMode();
			}
			this.setStatusString(foStrings.ID_INS_POINT_BLOCK);
			this.setOnKeyboardAction(Editor.onKeybVertex);
			// Without a matching vertex no transform or edit objects are set up.
			if (this.m_mode == -1) {
				return;
			}
			this.m_tf.setStartPoint(this.m_baseVert[this.m_mode]);
			this.m_moveTf = new Tform();
			this.m_tf.getGeneralizedTform(this.m_moveTf);
			this.setEditObjects(this.m_obj);
			this.setEditTransf(this.m_moveTf);
		}
		
		public override void onMouseMove(int nFlags, double[] world)
		{
			this.m_tf.update(world);
			this.m_tf.getGeneralizedTform(this.m_moveTf);
		}
		
		public override void onLButtonDw(int nFlags, double[] world)
		{
			// Clicks are ignored when snapping returns 0.
			if (this.applyObjectSnap(nFlags, world) == 0) {
				return;
			}
			this.m_tf.update(world);
			this.m_tf.getGeneralizedTform(this.m_moveTf);
			if (this.m_mode == -1) {
				return;
			}
			// Shifts the insertion point by the offset that puts the chosen vertex on the click:
			// insertion (0,0,0), vertex (100,0,0), click (500,200,0) gives (400,200,0).
			this.m_resPoint = new double[3];
			for (int i = 0; i < 3; i++) {
				this.m_resPoint[i] = world[i] - this.m_baseVert[this.m_mode][i] + this.m_insPoint[i];
			}
			this.onOk();
		}
		
		public override void onRButtonDw(int nFlags, double[] world)
		{
			this.onCancel();
		}
		
		public override void onChar(char nChar)
		{
			// 27 is the Escape character.
			if (nChar == 27) {
				this.onCancel();
				return;
			}
			if (this.m_mode == -1) {
				return;
			}
			if (nChar == ' ') {
				this.m_mode++;
				// Wraps around: with 9 vertices, index 8 goes back to 0.
				this.m_mode = (this.m_mode == this.m_baseVert.Length ? 0 : this.m_mode);
				this.m_tf.setStartPoint(this.m_baseVert[this.m_mode]);
				this.m_tf.getGeneralizedTform(this.m_moveTf);
			}
		}
		
		public override void drawCursor(int x, int y)
		{
			base.drawCursor(x, y);
			this.drawCross(x, y, 1);
		}
	}

}

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer.BndSmartIns
{
	/// <summary>
	/// Sorts vertex arrays ascending by one coordinate, treating values closer than 0.001 as equal.
	/// </summary>
	public class VertexSorter : System.Collections.IComparer
	{
		private double[][] m_v;
		
			private int m_idx;
		
		public VertexSorter(double[][] v, int coordNum)
		{
			this.m_v = v;
			this.m_idx = coordNum;
		}
		
		public virtual void  sort()
		{
			// Reorders the array passed to the constructor in place.
			System.Array.Sort(this.m_v, this);
		}
		
		public virtual int  Compare(System.Object o1, System.Object o2)
		{
			double[] v1 = (double[]) o1;
			double[] v2 = (double[]) o2;
			
			// For example 1.0005 and 1.0 compare equal, so their relative order is left to the
			// sort.
			if (System.Math.Abs(v1[this.m_idx] - v2[this.m_idx]) < 0.001)
			// равны
				return 0;
			
			if (v1[this.m_idx] > v2[this.m_idx])
				return 1;
			return - 1;
		}
	}
}
