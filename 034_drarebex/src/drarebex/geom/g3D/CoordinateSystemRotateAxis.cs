/*
 * Keeps three rotation angles about the coordinate system's OX, OY and OZ axes and rebuilds the
 * inherited transform from them whenever any angle changes. Angles are normalized with
 * Tolerances.NormalizeAngle before they are stored. The incremental Rotate methods add to a stored
 * angle instead of composing onto the current transform. RefreshTform then recomputes the three
 * rotations about the origin.
 */
using System;
using System.Collections.Generic;

namespace drarebex.geom.g3D
{
	public class CoordinateSystemRotateAxis : CoordinateSystem
	{
// °°°°°°°°°°°°°°°°°°°°° PROPERTIES °°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°
		private double m_AngleRotateOX;
		private double m_AngleRotateOY;
		private double m_AngleRotateOZ;
		/// <summary>
		/// Each setter normalizes the value and calls RefreshTform at once, so setting all three
		/// angles in turn rebuilds the transform three times.
		/// </summary>
		public double AngleRotateOX
		{
			get { return m_AngleRotateOX; }
			set
			{
				m_AngleRotateOX = Tolerances.NormalizeAngle(value);
				RefreshTform();
			}
		}
		public double AngleRotateOY
		{
			get { return m_AngleRotateOY; }
			set
			{
				m_AngleRotateOY = Tolerances.NormalizeAngle(value);
				RefreshTform();
			}
		}
		public double AngleRotateOZ
		{
			get { return m_AngleRotateOZ; }
			set
			{
				m_AngleRotateOZ = Tolerances.NormalizeAngle(value);
				RefreshTform();
			}
		}

// °°°°°°°°°°°°°°°°°°°°°° INIT °°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°°
		public CoordinateSystemRotateAxis()
		{
			m_AngleRotateOX = 0.0;
			m_AngleRotateOY = 0.0;
			m_AngleRotateOZ = 0.0;
		}
	    /// <summary>
	    /// this() runs first, so the angles start at zero, and then tf, or its inverse when the
	    /// flag is set, is applied to the inherited points.
	    /// </summary>
	    public CoordinateSystemRotateAxis(CyteRel.bCAD4.Tform tf, bool inverse) : this ()
		{
			m_points.ApplyTform(tf, inverse);
		}
		public CoordinateSystemRotateAxis(CoordinateSystem source) : this()
		{
            source.CopyTo(this);
        }
		public CoordinateSystemRotateAxis(CoordinateSystemRotateAxis source) : this()
		{
            source.CopyTo(this);
        }
        /// <summary>
        /// The base data is copied first, then the three angles, so the destination keeps the same
        /// angles as the source.
        /// </summary>
        public virtual void CopyTo(CoordinateSystemRotateAxis dest)
		{
			base.CopyTo(dest);
			dest.m_AngleRotateOX = m_AngleRotateOX;
			dest.m_AngleRotateOY = m_AngleRotateOY;
			dest.m_AngleRotateOZ = m_AngleRotateOZ;
		}

        // Xoay he quy chieu xung quanh cac gốc toa do, goc xoay đo theo radian
        // angleX, angleY, angleZ -goc quay quanh OX, OY, OZ, ở đây OZ là vecto chỉ phương của tia thứ 3 trong He q cHK, OX là tia thứ nhất, OY là tia thứ 2
        public void RotateByAngle(double angleX, double angleY, double angleZ)
		{
			double x = Tolerances.NormalizeAngle(angleX);
			double y = Tolerances.NormalizeAngle(angleY);
			double z = Tolerances.NormalizeAngle(angleZ);

			rotateByAngles(x, y, z);
		}
		private void rotateByAngles(double angleX, double angleY, double angleZ)
		{
			// The fields are written directly, so the transform is rebuilt once rather than once
			// per angle as the property setters would do.
			m_AngleRotateOX = angleX; m_AngleRotateOY = angleY; m_AngleRotateOZ = angleZ;
			RefreshTform();
		}

		internal override void RefreshTform()
		{
			TformExt tf = new TformExt();
			// trans
			double[] dbOrigin = Origin.ToTriplet();
			// rotation OX OY OZ
			double[] dbOX = OX.ToTriplet();
            double[] dbOY = OY.ToTriplet();
            double[] dbOZ = OZ.ToTriplet();
            
            tf.rotate(dbOrigin, dbOX, m_AngleRotateOX);
			// The first rotation replaces this object's transform; the OY and OZ rotations are
			// then composed onto it with tformTform.
			tf.CopyTo(this);
			tf.rotate(dbOrigin, dbOY, m_AngleRotateOY);
			tformTform(this, tf);
			tf.rotate(dbOrigin, dbOZ, m_AngleRotateOZ);
			tformTform(this, tf);
        }

        public override void RotateOX(double angle)
		{
			// The step is added to the stored angle, which is normalized and rebuilt into the
			// transform by the setter.
			AngleRotateOX += angle;
		}
		public override void RotateOX()
		{
			// The overloads without an argument rotate by the fixed step TformExt.m_AngleStep.
			RotateOX (TformExt.m_AngleStep);
		}
		public override void RotateOY(double angle)
		{
			AngleRotateOY += angle;
		}
		public override void RotateOY()
		{
			RotateOY (TformExt.m_AngleStep);

		}
		public override void RotateOZ(double angle)
		{
			AngleRotateOZ += angle;
		}
		public override void RotateOZ()
		{
			RotateOZ (TformExt.m_AngleStep);
		}
    }
}
