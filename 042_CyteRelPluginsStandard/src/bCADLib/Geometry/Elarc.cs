using System;
using CyteRel.bCAD4;

namespace bCADLib.Geometry
{
	/// <summary>
	/// An elliptical arc: the point at parameter t is _center + X*cos(b + t) + Y*sin(b + t), where X and
	/// Y are the axis vectors and b the start angle; t runs from 0 to e - b.
	/// </summary>
	public class Elarc : Curve
	{
		/// <summary> Segments used to sample the arc for shapes and nearest points. </summary>
		private const int Samples = 64;

		protected internal Vector _center;
		protected internal Vector _xAxis;
		protected internal Vector _yAxis;
		private double _bAngle;
		private double _eAngle;
		private bool _beginingOpen;
		private bool _endingOpen;

		private Elarc(Vector center, Vector xAxis, Vector yAxis, double bAngle, double eAngle)
		{
			_center = center;
			_xAxis = xAxis;
			_yAxis = yAxis;
			_bAngle = bAngle;
			_eAngle = eAngle;
		}

		/// <summary>
		/// Returns null for degenerate axes or an empty span; an end angle not above the start one is
		/// taken one turn further.
		/// </summary>
		public static Elarc NewElarc(Vector center, Vector xAxis, Vector yAxis, double bAngle, double eAngle)
		{
			if (xAxis.Abs() < Geometry._epsilon || yAxis.Abs() < Geometry._epsilon)
				return null;
			if (xAxis.VectorProduct(yAxis).Abs() < Geometry._epsilon * Geometry._epsilon)
				return null;
			while (eAngle <= bAngle)
				eAngle += 2 * Math.PI;
			if (eAngle - bAngle > 2 * Math.PI + Geometry._angEpsilon)
				eAngle = bAngle + 2 * Math.PI;
			return new Elarc(center, xAxis, yAxis, bAngle, eAngle);
		}

		public override bool IsClosed()
		{
			return EndPointParameter() >= 2 * Math.PI - Geometry._angEpsilon;
		}
		public override bool BeginingOpen()
		{
			return _beginingOpen;
		}
		public override bool EndingOpen()
		{
			return _endingOpen;
		}
		public override void SetBeginingOpen(bool newVal)
		{
			_beginingOpen = newVal;
		}
		public override void SetEndingOpen(bool newVal)
		{
			_endingOpen = newVal;
		}
		public override bool OnPlaneXY()
		{
			return _center._z == 0.0 && _xAxis._z == 0.0 && _yAxis._z == 0.0;
		}

		public override bool ContainsPoint(double par, double epsilon)
		{
			if (double.IsNaN(par))
				return false;
			if (IsClosed())
				return true;
			if (par < -epsilon)
				return _beginingOpen;
			if (par > EndPointParameter() + epsilon)
				return _endingOpen;
			return true;
		}

		public override Vector PointByParameter(double p)
		{
			double a = _bAngle + p;
			double c = Math.Cos(a), s = Math.Sin(a);
			return new Vector(_center._x + _xAxis._x * c + _yAxis._x * s,
				_center._y + _xAxis._y * c + _yAxis._y * s,
				_center._z + _xAxis._z * c + _yAxis._z * s);
		}

		public override double EndPointParameter()
		{
			return _eAngle - _bAngle;
		}

		public override ParametersList ParametersByProjectionPoint(Vector point)
		{
			double par = ParameterByPoint_XY(point);
			if (double.IsNaN(par))
				return null;
			return new ParametersList(par);
		}

		public override Curve Rotate(Tform tform, bool inverse)
		{
			Vector c = _center.Transform(tform, inverse);
			Vector x = _center.Add(_xAxis).Transform(tform, inverse).Subtract(c);
			Vector y = _center.Add(_yAxis).Transform(tform, inverse).Subtract(c);
			return NewElarc(c, x, y, _bAngle, _eAngle);
		}

		public override Curve CreateXYProjection()
		{
			if (OnPlaneXY())
				return CreateCopy();
			return NewElarc(_center.Projection_XY(), _xAxis.Projection_XY(), _yAxis.Projection_XY(), _bAngle, _eAngle);
		}

		public override Curve CreateSegment(double fromPar, double toPar)
		{
			if (toPar - fromPar < Geometry._angEpsilon)
				return null;
			return NewElarc(_center, _xAxis, _yAxis, _bAngle + fromPar, _bAngle + toPar);
		}

		public override Curve CreateCopy()
		{
			return NewElarc(_center, _xAxis, _yAxis, _bAngle, _eAngle);
		}

		/// <summary>
		/// The angle of the tangent in the XY plane, then the signed curvature; inverse gives them for
		/// walking the arc backwards.
		/// </summary>
		public override double[] GetDerivatives(double par, bool inverse)
		{
			double a = _bAngle + par;
			double c = Math.Cos(a), s = Math.Sin(a);
			double dx = -_xAxis._x * s + _yAxis._x * c;
			double dy = -_xAxis._y * s + _yAxis._y * c;
			double ddx = -_xAxis._x * c - _yAxis._x * s;
			double ddy = -_xAxis._y * c - _yAxis._y * s;
			double len = Math.Sqrt(dx * dx + dy * dy);
			double curvature = (len == 0) ? 0 : (dx * ddy - dy * ddx) / (len * len * len);
			double angle = Math.Atan2(dy, dx);
			if (inverse)
			{
				angle += Math.PI;
				curvature = -curvature;
			}
			return new double[] { Geometry.RangeAngle(angle), curvature };
		}

		public override double[] GetShape()
		{
			double end = EndPointParameter();
			double[] coords = new double[3 * (Samples + 1)];
			for (int i = 0; i <= Samples; i++)
			{
				Vector v = PointByParameter(end * i / Samples);
				coords[3 * i] = v._x;
				coords[3 * i + 1] = v._y;
				coords[3 * i + 2] = v._z;
			}
			return coords;
		}

		protected internal override int _bCADCreate(bCAD ctxt)
		{
			return bCAD.createElarc(_center.GetCoordsArray(), _center.Add(_xAxis).GetCoordsArray(),
				_center.Add(_yAxis).GetCoordsArray(), _bAngle, _eAngle);
		}

		protected internal override void _bCADApply(bCAD ctxt, int id)
		{
			ELARC arc = OBJECT.attach(ctxt, id) as ELARC;
			if (arc == null)
				return;
			_center.GetCoordsArray(arc.center);
			_center.Add(_xAxis).GetCoordsArray(arc.X_axis);
			_center.Add(_yAxis).GetCoordsArray(arc.Y_axis);
			arc.b_angle = _bAngle;
			arc.e_angle = _eAngle;
			arc.apply(ctxt);
		}

		public override Vector NearestPoint_XY(Vector point)
		{
			if (point._z != 0.0 || !OnPlaneXY())
				throw new ApplicationException();
			double end = EndPointParameter();
			double best = 0, bestDist = double.MaxValue;
			for (int i = 0; i <= Samples; i++)
			{
				double d = PointByParameter(end * i / Samples).DistanceXY(point);
				if (d < bestDist)
				{
					bestDist = d;
					best = end * i / Samples;
				}
			}
			// Narrows the best sample's neighbourhood by golden-section search.
			double lo = Math.Max(0, best - end / Samples), hi = Math.Min(end, best + end / Samples);
			double g = (Math.Sqrt(5) - 1) / 2;
			for (int i = 0; i < 60; i++)
			{
				double m1 = hi - g * (hi - lo), m2 = lo + g * (hi - lo);
				if (PointByParameter(m1).DistanceXY(point) < PointByParameter(m2).DistanceXY(point))
					hi = m2;
				else
					lo = m1;
			}
			return PointByParameter((lo + hi) / 2);
		}

		public override ParametersList ParametersByPoint_XY(Vector point)
		{
			if (!OnPlaneXY())
				throw new ApplicationException();
			double par = ParameterByPoint_XY(point);
			if (double.IsNaN(par))
				return null;
			return new ParametersList(par);
		}

		/// <summary>
		/// Parameter of a point of the ellipse (XY plane), NaN when the point is off the ellipse or
		/// outside the span of the arc.
		/// </summary>
		public virtual double ParameterByPoint_XY(Vector point)
		{
			double det = _xAxis._x * _yAxis._y - _xAxis._y * _yAxis._x;
			if (Math.Abs(det) < Geometry._epsilon * Geometry._epsilon)
				return double.NaN;
			double qx = point._x - _center._x, qy = point._y - _center._y;
			double c = (_yAxis._y * qx - _yAxis._x * qy) / det;
			double s = (-_xAxis._y * qx + _xAxis._x * qy) / det;
			double a = Math.Atan2(s, c);
			Vector onCurve = PointByParameter(Geometry.RangeAngle(a - _bAngle));
			if (onCurve.DistanceXY(point) > Math.Sqrt(Geometry._epsilon))
				return double.NaN;
			double par = Geometry.RangeAngle(a - _bAngle);
			double end = EndPointParameter();
			if (Math.Abs(par - end) < Geometry._angEpsilon || (IsClosed() && 2 * Math.PI - par < Geometry._angEpsilon))
				return IsClosed() ? 0.0 : end;
			if (2 * Math.PI - par < Geometry._angEpsilon)
				return 0.0;
			if (!ContainsPoint(par, Geometry._angEpsilon))
				return double.NaN;
			return par;
		}

		/// <summary>
		/// Coefficients a..f of a x^2 + b xy + c y^2 + d x + e y + f = 0, the ellipse in the XY plane
		/// with the origin moved to (x0, y0).
		/// </summary>
		public virtual double[] GetCoefficients_XY(double x0, double y0)
		{
			double det = _xAxis._x * _yAxis._y - _xAxis._y * _yAxis._x;
			// Rows of the inverse of the axes matrix.
			double n11 = _yAxis._y / det, n12 = -_yAxis._x / det;
			double n21 = -_xAxis._y / det, n22 = _xAxis._x / det;
			double a11 = n11 * n11 + n21 * n21;
			double a12 = n11 * n12 + n21 * n22;
			double a22 = n12 * n12 + n22 * n22;
			double cx = _center._x - x0, cy = _center._y - y0;
			return new double[]
			{
				a11,
				2 * a12,
				a22,
				-2 * a11 * cx - 2 * a12 * cy,
				-2 * a12 * cx - 2 * a22 * cy,
				a11 * cx * cx + 2 * a12 * cx * cy + a22 * cy * cy - 1
			};
		}

		/// <summary>
		/// Points where the line through p1 and p2 crosses the arc (XY plane); null when none.
		/// </summary>
		public virtual Vector[] IntersectionsWithLine(Vector p1, Vector p2)
		{
			double det = _xAxis._x * _yAxis._y - _xAxis._y * _yAxis._x;
			if (Math.Abs(det) < Geometry._epsilon * Geometry._epsilon)
				return null;
			double n11 = _yAxis._y / det, n12 = -_yAxis._x / det;
			double n21 = -_xAxis._y / det, n22 = _xAxis._x / det;
			double qx = p1._x - _center._x, qy = p1._y - _center._y;
			double dx = p2._x - p1._x, dy = p2._y - p1._y;
			double u0 = n11 * qx + n12 * qy, u1 = n21 * qx + n22 * qy;
			double w0 = n11 * dx + n12 * dy, w1 = n21 * dx + n22 * dy;
			double[] roots = Algebra.RootsOfQuadratic(w0 * w0 + w1 * w1, 2 * (u0 * w0 + u1 * w1), u0 * u0 + u1 * u1 - 1);
			if (roots == null)
				return null;
			System.Collections.Generic.List<Vector> list = new System.Collections.Generic.List<Vector>();
			foreach (double t in roots)
			{
				Vector v = new Vector(p1._x + t * dx, p1._y + t * dy, 0);
				if (!double.IsNaN(ParameterByPoint_XY(v)))
					list.Add(v);
			}
			return list.Count == 0 ? null : list.ToArray();
		}

		public override double SignedAngle(Vector v)
		{
			double[] shape = GetShape();
			double sum = 0;
			for (int i = 0; i + 5 < shape.Length; i += 3)
			{
				double a = Geometry.SignedAngle(v, new Vector(shape[i], shape[i + 1], shape[i + 2]),
					new Vector(shape[i + 3], shape[i + 4], shape[i + 5]));
				if (double.IsNaN(a))
					return a;
				sum += a;
			}
			return sum;
		}
	}
}
