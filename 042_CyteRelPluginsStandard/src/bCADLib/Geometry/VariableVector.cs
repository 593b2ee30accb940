/*
 * A mutable 3D vector of doubles. Add, Subtract, Scale, VectorProduct and Transform change the
 * instance in place and return it for chaining. Distance, Abs and ScalarProduct only read, and
 * Projection_XY returns a new vector.
 */
using System;
using CyteRel.bCAD4;

namespace bCADLib.Geometry
{
    public class VariableVector
    {
        /// <summary>
        /// Public fields let callers read and write components directly, and the mutating methods
        /// alter these same fields.
        /// </summary>
        public double _x;
        public double _y;
        public double _z;
        public virtual void Init(Vector v)
        {
            _x = v._x;
            _y = v._y;
            _z = v._z;
        }
        public VariableVector(Vector v)
        {
            Init(v);
        }
        public VariableVector(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }
        /// <summary>
        /// Reads only the first three elements; a shorter array throws IndexOutOfRangeException.
        /// </summary>
        public VariableVector(double[] coords)
        {
            _x = coords[0];
            _y = coords[1];
            _z = coords[2];
        }
        public virtual double Distance(VariableVector v)
        {
            return Math.Sqrt((_x - v._x) * (_x - v._x) +
                             (_y - v._y) * (_y - v._y) +
                             (_z - v._z) * (_z - v._z));
        }
        /// <summary>
        /// Ignores z and takes a bCAD4 Vector rather than a VariableVector.
        /// </summary>
        public virtual double DistanceXY(Vector v)
        {
            return Math.Sqrt((_x - v._x) * (_x - v._x) +
                             (_y - v._y) * (_y - v._y));
        }
        public virtual bool IsEqual(VariableVector v)
        {
            // Exact comparison, so values that differ only by rounding are unequal. IsNearlyEqual
            // instead accepts any distance strictly below the shared epsilon.
            return (_x == v._x && _y == v._y && _z == v._z);
        }
        public virtual bool IsNearlyEqual(VariableVector v)
        {
            return (Distance(v) < Geometry._epsilon);
        }
        public virtual VariableVector Projection_XY()
        {
            return new VariableVector(_x, _y, 0);
        }
        public virtual VariableVector Add(VariableVector v)
        {
            _x += v._x;
            _y += v._y;
            _z += v._z;
            return this;
        }
        public virtual VariableVector Subtract(VariableVector v)
        {
            _x -= v._x;
            _y -= v._y;
            _z -= v._z;
            return this;
        }
        public virtual double Abs()
        {
            return Math.Sqrt(_x * _x + _y * _y + _z * _z);
        }
        public virtual double Abs_XY()
        {
            return Math.Sqrt(_x * _x + _y * _y);
        }
        public virtual VariableVector Scale(double scalar)
        {
            _x *= scalar;
            _y *= scalar;
            _z *= scalar;
            return this;
        }
        public virtual double ScalarProduct(VariableVector v)
        {
            return (_x * v._x + _y * v._y + _z * v._z);
        }
        public virtual double ScalarProduct(double x, double y, double z)
        {
            return (_x * x + _y * y + _z * z);
        }
        public virtual VariableVector VectorProduct(Vector v)
        {
            // All three formulas need the old components, so the results go to temporaries before
            // being stored; (1,0,0) × (0,1,0) gives (0,0,1).
            double xt, yt, zt;
            xt = _y * v._z - _z * v._y;
            yt = _z * v._x - _x * v._z;
            zt = _x * v._y - _y * v._x;
            _x = xt;
            _y = yt;
            _z = zt;
            return this;
        }
        public virtual double[] GetCoordsArray()
        {
            // A fresh array on each call, so Transform can pass it as both input and output and
            // touch the fields only when copying the result back.
            double[] crd = new double[3];
            crd[0] = _x;
            crd[1] = _y;
            crd[2] = _z;
            return crd;
        }
        public virtual VariableVector Transform(Tform tform, bool inverse)
        {
            double[] crd = GetCoordsArray();
            tform.tformVector(crd, crd, inverse);
            _x = crd[0];
            _y = crd[1];
            _z = crd[2];
            return this;
        }
    }
}
