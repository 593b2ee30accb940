/*
 * Builds a transform that moves geometry from an old base point to a new one and then rotates it
 * by an angle about an axis through the moved base point. The setters store their input, and the
 * new-point and angle setters rebuild the combined `Tform` in `m_tf`. `setCurrentBasePoint` does
 * not rebuild, so it must be called before `setNewBasePoint` or `setAngle`. `tformVector` and
 * `getGeneralizedTform` expose the result.
 */
using fo;
using drarebex.geom;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.FurBnd {
	public class BndInsertTf : Tform {
		private double[] m_axis;
		private double[] m_baseOld;
		private double[] m_baseNew;
		private double m_ang;
		private Tform m_tf;

		public BndInsertTf(double[] axis): base() {
			this.m_axis    = new double[] {axis[0], axis[1], axis[2]};
			this.m_baseOld = new double[3];
			this.m_baseNew = new double[3];
			this.m_ang     = 0;
			this.m_tf      = new Tform();
		}

		public virtual void setCurrentBasePoint(double[] bp) {
			FurUtil.copy_vect( this.m_baseOld, bp);
		}

		public virtual void setNewBasePoint(double[] bp) {
			FurUtil.copy_vect( this.m_baseNew, bp);
			createTform();
		}

		public virtual void setAngle(double val) {
			this.m_ang = val;
			createTform();
		}

		/// <summary>
		/// The shift comes first. The old base point and a second point one axis length beyond it
		/// are then moved by that shift, so the rotation axis passes through the new base point.
		/// The rotation is merged into `dir`, and its inverse into `inv` in reverse order, so `inv`
		/// stays the inverse of `dir`.
		/// </summary>
		private void createTform() {
			m_tf.identity();
			m_tf.shift( m_baseNew[0] - m_baseOld[0],
						m_baseNew[1] - m_baseOld[1],
						m_baseNew[2] - m_baseOld[2]);

			Tform rotTf = new Tform();
			double[] point = new double[] {m_baseOld[0], m_baseOld[1], m_baseOld[2]};
			double[] axis  = new double[] {m_axis[0] + point[0], m_axis[1] + point[1], m_axis[2] + point[2]};
			m_tf.tformVector(point, point);
			m_tf.tformVector(axis, axis);
			rotTf.rotate(point, axis, m_ang);
			Tform.matrMatrix(m_tf.dir, m_tf.dir, rotTf.dir);
			Tform.matrMatrix(m_tf.inv, rotTf.inv, m_tf.inv);
		}

		#region Tform

		public virtual void getGeneralizedTform(Tform tf) {
			Vectmatr.vectCopy(tf.dir, m_tf.dir, 0, 0, m_tf.dir.Length);
			Vectmatr.vectCopy(tf.inv, m_tf.inv, 0, 0, m_tf.inv.Length);
		}

		public override void tformVector(double[] res, double[] V) {
			this.m_tf.tformVector( res, V);
		}

		#endregion

	} //class BndInsertTf

} //CyteRel.Plugins.Furniture.FurBnd
