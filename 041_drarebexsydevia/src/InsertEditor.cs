/*
 * Lets the user place a set of drawing objects by moving them in a plane of constant Y, using the
 * mouse or typed coordinates. setEditObjectsID must run before onInit. It reads the objects'
 * bounding box and keeps four of its corners as candidate base points. onInit loads the chosen
 * corner and angle into m_tf. Mouse moves then set the end point and refresh a phantom preview,
 * and a left click or keyboard entry applies m_tf to the objects. Space steps to the next corner,
 * Ctrl+space rotates by AngleDelta, Escape exits with -1 and a right click exits with 1.
 */
using CyteRel.bCAD4;
using drarebex.util.editor;
using drarebex.geom.g3D;
using drarebex.sys;

using System;

namespace drarebex.sydevia
{
	public class InsertEditor  : Editor
	{
		private const double pi2 = Math.PI * 2;
		private double m_ang;
		/// <summary>
		/// Step added to m_ang per Ctrl+space; a quarter turn unless AngleDelta sets another.
		/// </summary>
		private double m_angDelta = Math.PI / 2;
		/// <summary>
		/// Index into m_vert of the current base corner, kept in 0..3.
		/// </summary>
		private int _cornerIdx;
		private int[]      m_id;
		private double[][] m_vert;
		private InsertTform  m_tf;
		FantomMove _fantom;
		/// <summary>
		/// The same array is handed to FantomMove at construction, so the preview starts from the
		/// origin.
		/// </summary>
		double[] _bp = {0, 0, 0};

		public InsertEditor (bCADEditor ctxt)
			: base((bCAD)ctxt)
		{
			m_vert = new double[4][];
			for (int i = 0; i < 4; ++i)
				m_vert[i] = new double[3];
			m_tf = new InsertTform ();
			_fantom = new FantomMove (_bp);
		}

		public virtual double AngleDelta {
			set { 
				m_angDelta = value;
			}
		}

		public virtual void EditObjectsID (int val)
		{
			setEditObjectsID (new int[] { val });
		}

		public virtual void setEditObjectsID(int[] arr)
		{
			m_id = arr;
			double [] b0 = new double [3], b1 = new double [3];
			bCAD.getObjectsBound(m_id, b0,  b1, false);

			// The corners all share the box's lowest Y and run (minX,minZ), (maxX,minZ),
			// (maxX,maxZ), (minX,maxZ), which is the order space cycles through them.
			m_vert[0][0] = b0[0]; m_vert[0][1] = b0[1]; m_vert[0][2] = b0[2];
			m_vert[1][0] = b1[0]; m_vert[1][1] = b0[1]; m_vert[1][2] = b0[2];
			m_vert[2][0] = b1[0]; m_vert[2][1] = b0[1]; m_vert[2][2] = b1[2];
			m_vert[3][0] = b0[0]; m_vert[3][1] = b0[1]; m_vert[3][2] = b1[2];
		}

		public override void onInit ()
		{
			m_tf.updateStartPoint (m_vert[_cornerIdx]);
			m_tf.updateRotateAng (m_ang);
			setOnKeyboardAction (onKeybVertex);
			setStatusString ("Точка вставки, пробел для изменения базовой точки, " +
			                 "CTRL + пробел для разворота");
			setEditObjects (m_id);
			setEditTransf (m_tf);
		}

		public int ObjID {
			get {
				// -1 when no IDs have been set, otherwise the first ID.
				return m_id == null 
					? -1 
						: m_id [0];
			}
		}

		public override void onMouseMove (int nFlags, double[] world)
		{
			// Pins the caller's point to the box's lowest Y so motion stays in the XZ plane; the
			// passed array itself is changed.
			world [1] = m_vert [0] [1];
			m_tf.updateEndPoint (world);

			_fantom.update(world);
			setEditTransf (_fantom);
		}

		public override void onLButtonDw (int nFlags, double[] world)
		{
			// Object snap is applied only on a click, not on mouse moves.
			applyObjectSnap(nFlags, world);
			world [1] = m_vert [0] [1];
			m_tf.updateEndPoint (world);

			// rett receives the IDs reported by transform and is not read afterwards.
			int[] rett = new int[m_id.Length];
			bCAD.transform (m_id, rett, true, m_tf._tform);
			bCAD.fixState (0);

			_fantom.update (world);
			setEditTransf (_fantom);
		}

		public override void onKeyboard (double[] world, int validNubers)
		{
			// Components beyond those typed are zeroed; for example, 2 valid numbers on a
			// 3-element point set world[2] to 0, and the entry then acts as a click with no flags.
			for (int i = validNubers; i < world.Length; i++)
				world [i] = 0;
			onLButtonDw (0, world);
		}

		public override void onRButtonDw (int nFlags, double[] world)
		{
			exit (1);
		}

		public override void onChar(char nChar) 
		{
			// Escape calls exit(-1) without returning, so the rest of the method still runs.
			if (nChar == 27) {
				exit (-1);
			}
			bool ctrlDn = win32.getKbdCtrlPressed();
			if (nChar == 0x20) {
					double ang  = m_ang;
					int    pidx = _cornerIdx;

					if (ctrlDn)
						m_ang += m_angDelta;
					else
						_cornerIdx++;

					// A single subtraction keeps the angle in (0, 2π]; with delta π/2, four
					// presses reach exactly 2π, which is kept, and a fifth gives 2.5π - 2π = π/2.
					if (m_ang > pi2) {
						m_ang -= pi2;
					}

					// Wraps back to corner 0 after the fourth corner.
					if (_cornerIdx == m_vert.Length)
						_cornerIdx = 0;

					if (pidx != _cornerIdx)
						m_tf.updateStartPoint (m_vert [_cornerIdx]);

					if (ang != m_ang || pidx != _cornerIdx) 
						m_tf.updateRotateAng (m_ang);

					// Objects are re-transformed and the preview rebuilt from the new corner only
					// when the corner or the angle actually changed.
					bCAD.toggleCursor (false);
					if (pidx != _cornerIdx || ang != m_ang) {
						bCAD.transform (m_id, null, false, m_tf._tform);
						setEditObjects(m_id);
						_fantom.update (m_vert [_cornerIdx]);
						((TformExt)_fantom).ApplyTform (m_tf, false);
						setEditTransf(_fantom);
					}
			}
		}

		public override void drawCursor (int x, int y)
		{
			drawCross (x, y, true);
			base.drawCursor (x, y);
		}
	}
}
