/*
 * Line segment from m_v1 to m_v2, parameterised by distance from m_v1, so the parameter runs from
 * 0 to m_length. The open flags let the line extend past either end; ContainsPoint, NearestPoint
 * and Distance check them. Geometric queries use NearestPointParameter, which gets the projection
 * parameter from the two endpoint distances; the XY variants use planar distances. _bCADCreate
 * makes a new bCAD line, and _bCADApply writes the endpoints into an existing one.
 */
using System;
using drarebex.util;

namespace bCADLib.Geometry
{
	public class Line : Curve
	{
		protected internal Vector m_v1;
		protected internal Vector m_v2;
		/// <summary>
		/// Three-dimensional length, fixed at construction; every parameter is measured against it.
		/// </summary>
		private double m_length;

		private bool m_beginingOpen;
		private bool m_endingOpen;
		
		private Line(Vector v1, Vector v2)
		{
			m_beginingOpen = m_endingOpen = false;
			m_v1 = v1;
			m_v2 = v2;
			m_length = m_v1.Distance(m_v2);
		}

		/// <summary>
		/// Returns null for nearly equal endpoints, so CreateSegment, CreateCopy, Rotate and
		/// CreateXYProjection can return null, for example for the XY projection of a vertical
		/// line.
		/// </summary>
		public static Line NewLine(Vector v1, Vector v2)
		{
			if (v1.IsNearlyEqual(v2))
				return null;
			return new Line(v1, v2);
		}
		public static Line NewLine(double[] coords)
		{
			// Expects the layout x1, y1, z1, x2, y2, z2, the same layout that GetShape returns.
			if ( coords == null || coords.Length < 6 )
				throw new System.ApplicationException();
			Vector v1 = new Vector(coords[0],coords[1],coords[2]);
			Vector v2 = new Vector(coords[3],coords[4],coords[5]);
			return NewLine(v1,v2);
		}
		/// <summary>
		/// To be easy added to the intersecion solutions we consider pieces (segments) of two lines as the closed curves.
		/// Line object itself considered to be an open curve.
		/// </summary>
		public override bool IsClosed()
		{
			return false;
		}
		public override bool BeginingOpen()
		{
			return m_beginingOpen;
		}
		public override bool EndingOpen()
		{
			return m_endingOpen;
		}
		public override void SetBeginingOpen(bool newVal)
		{
			m_beginingOpen = newVal;
		}
		public override void SetEndingOpen(bool newVal)
		{
			m_endingOpen = newVal;
		}
		public override bool OnPlaneXY()
		{
			return (m_v1._z == 0.0 && m_v2._z == 0.0);
		}
		public override Vector NearestPoint_XY(Vector point)
		{
			// Throws unless both the point and the line lie in the plane z = 0.
			if (point._z != 0.0 || !this.OnPlaneXY() )
				throw new System.ApplicationException();
			return NearestPoint(point);
		}
		public override bool ContainsPoint(double par, double epsilon)
		{
			// Outside [0, m_length] by more than epsilon, the answer is that end's open flag; for
			// example, with length 10, a parameter of -0.5 returns m_beginingOpen.
			if (par < 0.0 && System.Math.Abs(par) > epsilon)
				return m_beginingOpen;
			if (par > m_length && System.Math.Abs(par - m_length) > epsilon)
				return m_endingOpen;
			return true;
		}
		public override Curve CreateSegment(double fromPar, double toPar)
		{
			// The new segment starts with both ends closed, because the constructor resets the
			// flags; CreateCopy behaves the same way.
			Vector fromV = VectorByParameter(fromPar);
			Vector toV = VectorByParameter(toPar);
			return Line.NewLine(fromV, toV);
		}
		public override Curve CreateCopy()
		{
			return Line.NewLine(m_v1, m_v2);
		}
		public override double EndPointParameter()
		{
			return m_length;
		}
		public override Curve CreateXYProjection()
		{
			Vector v1, v2;
			if (OnPlaneXY())
			{
				v1 = m_v1;
				v2 = m_v2;
			}
			else
			{
				v1 = new Vector(m_v1._x, m_v1._y, 0.0);
				v2 = new Vector(m_v2._x, m_v2._y, 0.0);
			}
			return Line.NewLine(v1,v2);
		}
		public override Curve Rotate(CyteRel.bCAD4.Tform tform, bool inverse)
		{
			Vector v1 = m_v1.Transform(tform, inverse);
			Vector v2 = m_v2.Transform(tform, inverse);
			return Line.NewLine(v1,v2);
		}
		//* for open curves the initial value corresponds to point at the edge, for closed 	0.0, the ending - 1.0
		// for bounded - at the end - bound size
		public override Vector PointByParameter(double par)
		{
			return VectorByParameter(par);
		}
		// projection of the point into the curve plane
		public override ParametersList ParametersByProjectionPoint(Vector point)
		{
			double param = ParameterByProjectionPoint(point);
			if (!double.IsNaN(param))
				return new ParametersList(param);
			return null;
		}
		public virtual double ParameterByProjectionPoint(Vector point)
		{
			// A line that projects to a point in XY has no planar parameter.
			if (m_v1.DistanceXY(m_v2) < Geometry._epsilon)
				return double.NaN;
			if (this.Distance(point, true) > Geometry._epsilon)
				return double.NaN;
			double length = m_v1.DistanceXY(m_v2);
			// The parameter is measured in XY, then scaled to 3D length; for v1 (0,0,0), v2
			// (3,0,4) and point (1.5,0,0), the XY parameter 1.5 becomes 1.5 * 5 / 3 = 2.5.
			double param = this.NearestPointParameter(point, true);
			param = param * m_length / length;
			// Snaps to the exact end values, so the exact comparisons in VectorByParameter return
			// the stored endpoints.
			if (System.Math.Abs(param - 0.0) < Geometry._epsilon)
				return 0.0;
			if (System.Math.Abs(param - m_length) < Geometry._epsilon)
				return m_length;
			if (!ContainsPoint(param, Geometry._epsilon))
				return double.NaN;
			return param;
		}
		public override ParametersList ParametersByPoint_XY(Vector point)
		{
			double param = ParameterByPoint_XY(point);
			if (!double.IsNaN(param))
				return new ParametersList(param);
			return null;
		}
		public virtual double ParameterByPoint_XY(Vector point)
		{
			if (!OnPlaneXY())
				throw new System.ApplicationException();
			double d = this.Distance(point, true);
			if (d > Geometry._epsilon)
				return double.NaN;
			// No scaling or ContainsPoint check here, because on the XY plane the planar length
			// equals m_length.
			double param = this.NearestPointParameter(point, true);
			if (System.Math.Abs(param - 0.0) < Geometry._epsilon)
				return 0.0;
			if (System.Math.Abs(param - m_length) < Geometry._epsilon)
				return m_length;
			return param;
		}
		// may differ in the projection
		// return nearest point within the curve(s) (placed on different planes) - maybe different planes
		private Vector NearestPoint(Vector point)
		{
			double param = NearestPointParameter(point, false);
			// Clamps to an endpoint only when that end is closed; an open end lets the point run
			// past it.
			if (param > m_length && !m_endingOpen)
				return m_v2;
			if (param < 0.0 && !m_beginingOpen)
				return m_v1;
			return VectorByParameter(param);
		}
	
		private double Distance(Vector point, bool onPlaneXY)
		{
			double param = NearestPointParameter(point, onPlaneXY);
			double length = onPlaneXY ? m_v1.DistanceXY(m_v2) : m_v1.Distance(m_v2);
			if (param > length)
			{
				if (!m_endingOpen)
				{
					if (onPlaneXY)
						return m_v2.DistanceXY(point);
					else
						return m_v2.Distance(point);
				}
			}
			if (param < 0.0)
			{
				if (!m_beginingOpen)
				{
					if (onPlaneXY)
						return m_v1.DistanceXY(point);
					else
						return m_v1.Distance(point);
				}
			}
			double distFromPoint1 = (onPlaneXY)? m_v1.DistanceXY(point) : m_v1.Distance(point);
			// Pythagoras on distance d1 and projection t; for v1 at the origin, v2 (4,0,0) and
			// point (1,3,0), d1 is sqrt(10), t is 1, and the result is 3; a d1 below t from
			// rounding gives 0.
			return (distFromPoint1 < param) ? 0.0 : System.Math.Sqrt(distFromPoint1 * distFromPoint1 - param * param);
		}

		// pseudo-distance approximations, appliable for nearest point finding
		internal virtual double NearestPointParameter(Vector point, bool onPlaneXY)
		{
			double dist1;
			double dist2;
			double length;
			if (onPlaneXY)
			{
				dist1 = m_v1.DistanceXY(point);
				dist2 = m_v2.DistanceXY(point);
				length = m_v1.DistanceXY(m_v2);
				// Law of cosines gives t = L/2 + (d1² − d2²)/(2L); t falls outside [0, L] when the
				// foot of the perpendicular lies past an end.
				return length / 2 + (dist1 * dist1 - dist2 * dist2) / (2 * length);
			}
			else
			{
				dist1 = m_v1.Distance(point);
				dist2 = m_v2.Distance(point);
				length = m_v1.Distance(m_v2);
				return length / 2 + (dist1 * dist1 - dist2 * dist2) / (2 * length);
			}
		}

		private Vector VectorByParameter(double p)
		{
			// Exact matches return the stored endpoint instances instead of new vectors.
			if (p == 0.0)
				return m_v1;
			if (p == m_length)
				return m_v2;
			// Linear interpolation along the segment; parameters outside [0, m_length] extrapolate
			// beyond the ends.
			double d1 = m_v1._x + p * (m_v2._x - m_v1._x) / m_length;
			double d2 = m_v1._y + p * (m_v2._y - m_v1._y) / m_length;
			double d3 = m_v1._z + p * (m_v2._z - m_v1._z) / m_length;
			return new Vector(d1, d2, d3);
		}

		// create new issue according to set data
		protected internal override int _bCADCreate(CyteRel.bCAD4.bCAD ctxt)
		{
			//*create
			double[] p1 = m_v1.GetCoordsArray();
			double[] p2 = m_v2.GetCoordsArray();
			return CyteRel.bCAD4.bCAD.createLine(p1, p2);
		}
		
		// move the new data into the existing id issue
		protected internal override void _bCADApply(CyteRel.bCAD4.bCAD ctxt, int id)
		{
			CyteRel.bCAD4.XPLINE p = (CyteRel.bCAD4.XPLINE)CyteRel.bCAD4.XPLINE.attach(ctxt, id, CyteRel.bCAD4.XPLINE.attach_body);
			// Returns without changes if the existing object can't be attached.
			if (p == null || p.body == null)
				return;
			p.body[0] = m_v1._x;
			p.body[1] = m_v1._y;
			p.body[2] = m_v1._z;
			
			p.body[3] = m_v2._x;
			p.body[4] = m_v2._y;
			p.body[5] = m_v2._z;

			p.apply(ctxt);
		}
		// the tangent for given point: the angle between tangent projection and X axis
		// the inverse parameter allos us to get derivative in the inverted direction
		public override double[] GetDerivatives(double par, bool inverse)
		{
			double dx = m_v2._x - m_v1._x;
			double dy = m_v2._y - m_v1._y;
			// The result is a single angle of the XY direction, turned by π for inverse and
			// normalised by RangeAngle; par is unused because a line's direction is constant.
			double ang = System.Math.Atan2(dy, dx);
			double inv = inverse ? System.Math.PI : 0.0;
			return new double[]{Geometry.RangeAngle(ang + inv)};
		}
		//The signed angle between the curve and the ray starting at the edge point and directed to the specified point.
		public override double SignedAngle(Vector v)
		{
			return Geometry.SignedAngle(v, m_v1, m_v2);
		}
		public override double[] GetShape()
		{
			double[] coords = new double[6]
			{
				m_v1._x, m_v1._y, m_v1._z,
				m_v2._x, m_v2._y, m_v2._z,
			};
			return coords;
		}
	}
}
