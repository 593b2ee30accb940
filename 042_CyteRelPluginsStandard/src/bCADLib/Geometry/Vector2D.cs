/*
 * Mutable 2D point with public fields, built from two values, the first two array entries, or the
 * _x and _y of a Vector, with distance, length and equality tests.
 */
using System;

namespace bCADLib.Geometry {
	public class Vector2D
	{
		public double _x;
		public double _y;
		public Vector2D(double x, double y)
		{
			_x = x;
			_y = y;
		}
        public Vector2D(double[] coords) {
            _x = coords[0];
            _y = coords[1];
        }
        public Vector2D(Vector v) {
            _x = v._x;
            _y = v._y;
        }

		public virtual double Distance(Vector2D v)
		{
			return Math.Sqrt((_x - v._x)*(_x - v._x) + (_y - v._y)*(_y - v._y)); 
		}

		public virtual bool IsEqual(Vector2D v)
		{
			return (_x == v._x && _y == v._y);
		}

		/// <summary>
		/// Tolerant match: true only when the distance is strictly below the shared
		/// Geometry._epsilon.
		/// </summary>
		public bool IsNearlyEqual(Vector2D v)
		{
			return (Distance(v) < Geometry._epsilon);
		}

		public virtual double Abs()
		{
			return Math.Sqrt(_x * _x + _y * _y);
		}
	}
}
