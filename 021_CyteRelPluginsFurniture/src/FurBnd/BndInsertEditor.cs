/*
 * Drives interactive placement of hardware objects. The caller hands object IDs to setObjects,
 * which finds a reference axis and builds a BndInsertTf from it; onInit then passes those objects
 * and that transform to the base editor, so setObjects must run first. Mouse moves shift the
 * transform's base point, Ctrl+Space rotates it in π/4 steps, and a snapped left click confirms.
 * Afterwards the caller reads OK_FLAG and getTform.
 */
using System;
using System.Windows.Forms;
using drarebex.geom;
using drarebex.util;
using drarebex.sys;
using drarebex.util.editor;
using CyteRel.bCAD4;
using Win32Api;
using fo;
using fo.bnd;

namespace CyteRel.Plugins.Furniture.FurBnd
{
	public class BndInsertEditor : CurEditor
	{
		private double    m_angDelta;  // приращение угла при нажатом Ctrl и нажатом Spase
		private double    m_angle;     // угол поворота, устанавливаемый Пробелом
		private int[]     m_objID;
		private BndInsertTf m_bndTF;
		/// <summary>
		/// Set true by onInit and false by onCancel.
		/// </summary>
		public  bool        OK_FLAG   = false;
		//--------------------------------------------
		public int[] Objects { //арматура для проверки устанавливаемого объекта 
			get { return m_objID;   }
			set { m_objID = value; }
		}
		//--------------------------------------------
		public BndInsertEditor(bCADEditor ctxt) : base(ctxt)
		{
			m_angDelta = Math.PI/4;
		}
		//--------------------------------------------
		private double[] getRotateAxes(double[] axes) {
			// Takes the axes of the first object of the first kind found, checking user bindings,
			// then fastening angles, then step cylinders.
			double[] rotateAxes = null;
			UserBinding[] pBnd = UserBinding.createObjectsFromArray(ctxt,m_objID);
			if (pBnd != null) {
				rotateAxes = pBnd[0].getAxes();
			}
			else {
				FasteningAngle[] pAngle = FasteningAngle.createObjectsFromArray(ctxt,m_objID);
				if (pAngle != null) {
					rotateAxes = pAngle[0].getAxes();
				}
				else {
					StepCilinder[] pStep = StepCilinder.createObjectsFromArray(ctxt,m_objID);
					if (pStep != null)
						rotateAxes = pStep[0].basePoints;
				}
			}
			if (rotateAxes == null && axes != null)		// оси вставляемого объекта попутно изменяются чтобы правильно показать место вставки 
				rotateAxes = axes;
			else if (bCAD.getObjectType(m_objID[0]) == bCAD.typeGroup) {
				try {
					int[] components = bCAD.analyseGroup(m_objID[0]);
					FasteningAngle[] pAngle = FasteningAngle.createObjectsFromArray(ctxt,components);
					StepCilinder   [] pStep = StepCilinder  .createObjectsFromArray(ctxt,components);
					// A group is accepted only if every component is a fastening angle or a step
					// cylinder; the first angle's axes are then used, or the first step cylinder's
					// points when the group holds no angle.
					if ((pAngle != null ? pAngle.Length : 0) + (pStep != null ? pStep.Length : 0) == components.Length) 
						rotateAxes = pAngle != null ? pAngle[0].getAxes() : pStep[0].basePoints;
				} catch (Exception e) {
					baseDir.traceErrorMessage(e);
				}
			}
			// Reaching here with nothing found stops placement with an exception, which setObjects
			// does not catch.
			if (rotateAxes == null) 
				throw new ApplicationException("Must be at least one binding object");
			return rotateAxes;
		}
		//-------------------------------------------
		private void createBndInsertTform(double[] axes) {
			double[] rotateAxes = getRotateAxes(axes);
			double[] dir;
			double[] pt = rotateAxes;
			// The first six values are read as two points, and the direction runs from the first
			// to the second; e.g. {0,0,0, 0,0,1} gives {0,0,1}.
			double[] p1 = new double[3] {pt[3] - pt[0], pt[4] - pt[1], pt[5] - pt[2]};
			dir = p1;
			m_bndTF = new BndInsertTf(dir);
			m_bndTF.setCurrentBasePoint(rotateAxes);
		}
		//-------------------------------------------
		public virtual void setObjects(int[] objID, double[] groupAxes) {
			Objects = objID;
			createBndInsertTform(groupAxes);
			// Every new object set starts unrotated.
			m_angle = 0;
			m_bndTF.setAngle(m_angle);
		}
		//-------------------------------------------
		public virtual Tform getTform() {
			Tform retTF = new Tform();
			m_bndTF.getGeneralizedTform(retTF);
			return retTF;
		} 
		//-------------------------------------------
		public override void onInit() {
            this.setStatusString(foStrings.ID_INS_POINT_BLOCK);
			this.setOnKeyboardAction(Editor.onKeybVertex);
			this.setEditObjects(m_objID);
			this.setEditTransf(m_bndTF);
			OK_FLAG = true;
		} 
		//----------------------------------------------
		public override void onMouseMove(int nFlags, double[] world) {
			m_bndTF.setNewBasePoint(world);
		} 
		//-------------------------------------------
		public override void onLButtonDw(int nFlags, double[] world) {
			// A click that snaps to nothing (result 0) is ignored and placement continues.
			if ((applyObjectSnap(nFlags, world) ==0 ))
				return;	                
			m_bndTF.setNewBasePoint(world);
			onOk();
		} 
		//-------------------------------------------
		public override void onRButtonDw(int nFlags, double[] world) {
			onCancel();
		} 
		//-------------------------------------------
		public override void onChar(char nChar) {
			if (nChar == 0x1B) { 
				onCancel(); 
				return; 
			}
			// The top bit of Ctrl's key state, shifted down, reads -1 while the key is held.
			if (((User32.GetKeyState(User32.VK_CONTROL)) >> 15 == -1) && nChar == ' ') {
				m_angle += m_angDelta;
				// The angle wraps only once it passes 2π: eight steps of π/4 reach exactly 2π and
				// keep it, and the ninth gives π/4.
				if (m_angle > 2 * Math.PI)
					m_angle -= 2 * Math.PI;
				m_bndTF.setAngle(m_angle);
			}
		}
		//-------------------------------------------
		public override void onCancel() {
			OK_FLAG = false;
			base.onCancel();
		} 
		//-------------------------------------------
		public override void drawCursor(int x, int y) {
			base.drawCursor(x,y);
			// Adds a cross at the cursor position over the base cursor.
			drawCross(x, y, 1);
		}
	}
}
