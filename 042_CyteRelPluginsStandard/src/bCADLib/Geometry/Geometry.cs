using System;

namespace bCADLib.Geometry
{
	/// <summary>
	/// Tolerances and angle helpers shared by the curves of this library.
	/// </summary>
	public class Geometry
	{
		/// <summary> Distance tolerance; the normals tool sets it from the size of the object. </summary>
		public static double _epsilon = 1e-6;

		/// <summary> Angle tolerance (radians, or the sine of a small angle). </summary>
		public static double _angEpsilon = 1e-9;

		/// <summary> Brings an angle into [0; 2*PI). </summary>
		public static double RangeAngle(double angle)
		{
			double twoPi = 2 * Math.PI;
			angle = angle % twoPi;
			if (angle < 0)
				angle += twoPi;
			if (angle >= twoPi)
				angle -= twoPi;
			return angle;
		}

		/// <summary>
		/// Signed angle under which the segment v1-v2 is seen from v in the XY plane, in (-PI; PI]:
		/// positive when the segment turns counterclockwise around v. NaN when v lies on the segment.
		/// </summary>
		public static double SignedAngle(Vector v, Vector v1, Vector v2)
		{
			double ax = v1._x - v._x, ay = v1._y - v._y;
			double bx = v2._x - v._x, by = v2._y - v._y;
			double cross = ax * by - ay * bx;
			double dot = ax * bx + ay * by;
			double len = v1.DistanceXY(v2);
			if (v.DistanceXY(v1) < _epsilon || v.DistanceXY(v2) < _epsilon)
				return double.NaN;
			if (len > 0 && Math.Abs(cross) / len < _epsilon && dot < 0)
				return double.NaN;
			return Math.Atan2(cross, dot);
		}
	}
}
