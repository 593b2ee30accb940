using System;
using CyteRel.bCAD4;

namespace drarebex.geom
{
	/// <summary>
	/// The members of Vectmatr that work on a host transform.
	/// </summary>
	public partial class Vectmatr
	{
		/// <summary>
		/// Angle in radians by which tf turns the X axis about Z.
		/// </summary>
		public static double matr_z_angle(Tform tf)
		{
			return Math.Atan2(tf.dir[1], tf.dir[0]);
		}

		/// <summary>
		/// Turns the direction v by tf in place: rotation and scale only, no translation.
		/// </summary>
		public static void vect_get_normal(Tform tf, double[] v)
		{
			double[] m = tf.dir;
			double x = v[0] * m[0] + v[1] * m[4] + v[2] * m[8];
			double y = v[0] * m[1] + v[1] * m[5] + v[2] * m[9];
			double z = v[0] * m[2] + v[1] * m[6] + v[2] * m[10];
			v[0] = x;
			v[1] = y;
			v[2] = z;
		}

		/// <summary>
		/// The rotation angles about X, Y and Z (radians) that Tform.rotate turns into the rotation
		/// of tf, written into angles.
		/// </summary>
		public static void extract_3ds_angles(Tform tf, double[] angles)
		{
			double[] m = tf.dir;
			double sinY = Math.Max(-1.0, Math.Min(1.0, -m[2]));
			angles[1] = Math.Asin(sinY);
			if (Math.Abs(sinY) < 1.0 - Tolerances.ToleranceZero)
			{
				angles[0] = Math.Atan2(m[6], m[10]);
				angles[2] = Math.Atan2(m[1], m[0]);
			}
			else
			{
				angles[0] = Math.Atan2(-m[9], m[5]);
				angles[2] = 0.0;
			}
		}
	}
}
