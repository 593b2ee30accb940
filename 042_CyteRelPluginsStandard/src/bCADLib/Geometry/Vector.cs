/*
 * Holds a mutable 3D point or direction with public x, y and z fields. Arithmetic methods return a
 * new Vector and leave both operands unchanged, while the Init methods and the public fields
 * change the Vector in place.
 */
namespace bCADLib.Geometry
{
	public class Vector
	{
		public double _x;
		public double _y;
		public double _z;

		public Vector()
		{
		}

		public Vector(double x, double y, double z)
		{
			_x = x;
			_y = y;
			_z = z;
		}

		/// <summary>
		/// A point of the plane z = 0.
		/// </summary>
		public Vector(double x, double y) : this(x, y, 0)
		{
		}

		public Vector(double[] coords)
		{
			_x = coords[0];
			_y = coords[1];
			_z = coords[2];
		}

		public Vector(Vector v)
		{
			_x = v._x;
			_y = v._y;
			_z = v._z;
		}

		/// <summary>
		/// A 2D vector becomes a point of the plane z = 0.
		/// </summary>
		public Vector(Vector2D v)
		{
			_x = v._x;
			_y = v._y;
			_z = 0;
		}

		public static void Init(Vector v, double x, double y, double z)
		{
			v._x = x;
			v._y = y;
			v._z = z;
		}

		public void Init(double x, double y, double z)
		{
			_x = x;
			_y = y;
			_z = z;
		}

		public virtual double Distance(Vector v)
		{
			// Straight-line distance in 3D. For example, (0,0,0) to (1,2,2) is 3.
			return System.Math.Sqrt((_x - v._x) * (_x - v._x) + (_y - v._y) * (_y - v._y) + (_z - v._z) * (_z - v._z));
		}

		public virtual double DistanceXY(Vector v)
		{
			// Ignores z and measures only the distance in the XY plane.
			return System.Math.Sqrt((_x - v._x) * (_x - v._x) + (_y - v._y) * (_y - v._y));
		}

		public virtual double DistanceXY(Vector2D v)
		{
			return System.Math.Sqrt((_x - v._x) * (_x - v._x) + (_y - v._y) * (_y - v._y));
		}

		public virtual double DistanceXY(double x, double y)
		{
			return System.Math.Sqrt((_x - x) * (_x - x) + (_y - y) * (_y - y));
		}

		public virtual bool IsEqual(Vector v)
		{
			// Exact comparison, so values that differ only by rounding count as different.
			// IsNearlyEqual is the tolerant version.
			return _x == v._x && _y == v._y && _z == v._z;
		}

		public virtual bool IsNearlyEqual(Vector v)
		{
			// Equal when the distance is below Geometry._epsilon.
			return Distance(v) < Geometry._epsilon;
		}

		public virtual Vector Projection_XY()
		{
			return new Vector(_x, _y, 0);
		}

		public virtual Vector Add(Vector v)
		{
			return new Vector(_x + v._x, _y + v._y, _z + v._z);
		}

		public virtual Vector Subtract(Vector v)
		{
			return new Vector(_x - v._x, _y - v._y, _z - v._z);
		}

		public virtual double Abs()
		{
			return System.Math.Sqrt(_x * _x + _y * _y + _z * _z);
		}

		public virtual double Abs_XY()
		{
			return System.Math.Sqrt(_x * _x + _y * _y);
		}

		public virtual Vector Scale(double scalar)
		{
			return new Vector(scalar * _x, scalar * _y, scalar * _z);
		}

		public virtual double ScalarProduct(Vector v)
		{
			return _x * v._x + _y * v._y + _z * v._z;
		}

		public virtual double ScalarProduct(double x, double y, double z)
		{
			return _x * x + _y * y + _z * z;
		}

		public virtual Vector VectorProduct(Vector v)
		{
			// Cross product. For example, (1,0,0) with (0,1,0) gives (0,0,1), and swapping the
			// operands flips the sign.
			double x = _y * v._z - _z * v._y;
			double y = _z * v._x - _x * v._z;
			double z = _x * v._y - _y * v._x;
			return new Vector(x, y, z);
		}

		public virtual double[] GetCoordsArray()
		{
			double[] coords = new double[3];
			coords[0] = _x;
			coords[1] = _y;
			coords[2] = _z;
			return coords;
		}

		/// <summary>
		/// Writes into a caller array that must have at least three elements.
		/// </summary>
		public virtual void GetCoordsArray(double[] array)
		{
			array[0] = _x;
			array[1] = _y;
			array[2] = _z;
		}

		public virtual Vector Transform(CyteRel.bCAD4.Tform tform, bool inverse)
		{
			// The transform works on a fresh copy of the coordinates, so this Vector is left
			// unchanged and a new one is returned.
			double[] coords = GetCoordsArray();
			tform.tformVector(coords, coords, inverse);
			return new Vector(coords);
		}
	}
}
