using System;

using CyteRel.bCAD4;

namespace bCADLib.Geometry
{
	/// <summary>
	/// The Curve class is simply an abstract base class for all curve types.  It 
	/// specifies the interface required by the framework when dealing with 2D curves.
	/// </summary>
    public abstract class Curve
    {
        /// <summary>
        /// Whether the curve is closed.  This is to be overridden by derived classes if necessary.  
        /// </summary>
        /// <returns>Whether the curve is closed.</returns>
        public abstract bool IsClosed();
        /// <summary>
        /// Whether curve is open at the beginning.  This function is meant to be overridden by
        /// derived classes.
        /// </summary>
        /// <returns>Whether the curve is open at the beginning.</returns>
        public abstract bool BeginingOpen();
        /// <summary>
        /// Whether the curve is open at the end.  This function is meant to be overridden by
        /// derived classes.
        /// </summary>
        /// <returns>Whether the curve is open at the end.</returns>
        public abstract bool EndingOpen();
        /// <summary>
        /// Whether the curve is open at the beginning.  This function is meant to be overridden by
        /// derived classes.
        /// </summary>
        /// <returns>Whether the curve is open at the beginning.</returns>
        public abstract void SetBeginingOpen(bool newVal);
        /// <summary>
        /// Whether the curve is open at the end.  This function is meant to be overridden by
        /// derived classes.
        /// </summary>
        /// <returns>Whether the curve is open at the end.</returns>
        public abstract void SetEndingOpen(bool newVal);
        
        /// <summary>
        /// Given a point and a parameter, it tells you if the point is on the curve at the
        /// given parameter.  This must be overridden by derived classes.
        /// </summary>
        /// <param name="p">Parameter</param>
        /// <param name="epsilon">Error sensitivity</param>
        /// <returns>Whether point is at parameter.</returns>
        public abstract bool ContainsPoint(double par, double epsilon);
        /// <summary>
        /// This is the evaluator.  Given a parameter, it gives you a point on the curve at
        /// that parameter.
        /// </summary>
        /// <param name="p">The parameter.</param>
        /// <returns>The point at the parameter.</returns>
        public abstract Vector PointByParameter(double p);
        /// <summary>
        /// This returns the parameter at the end of the curve.  Usefull for a conditional
        /// loop.  To view entire curve: for(double t = 0; t <= EndPointParameter(); t += step).
        /// </summary>
        /// <returns>The parameter at the end of the curve.</returns>
        public abstract double EndPointParameter();
        /// <summary>
        /// Gives the parameters corresponding to every projection of a point onto a curve.
        /// </summary>
        /// <param name="point">The point.</param>
        public abstract ParametersList ParametersByProjectionPoint(Vector point);

        /// <summary>
        /// This rotates the curve using the semigroup multiplication property.  This 
        /// simply modifies an existing Curve object.
        /// </summary>
        /// <param name="m4">The transformation amount.</param>
        public abstract Curve Rotate(Tform tform, bool inverse);
        
        public abstract Curve CreateXYProjection();

        
        /// <summary>
        /// Returns a segment of curve between two parameters.
        /// </summary>
        /// <param name="fromPar">Beginning of segment.</param>
        /// <param name="toPar">Ending of segment.</param>
        /// <returns>Segment of curve as new curve.</returns>
        public abstract Curve CreateSegment(double fromPar, double toPar);
		
		/// <summary>
		/// Creates a copy with no connection to this curve.
		/// </summary>
        public abstract Curve CreateCopy();

        /// <summary>
        /// Gives first, second and higher derivatives of curve at specified parameter.
        /// </summary>
        /// <param name="par">Parameter at which derivatives are evaluated.</param>
        /// <param name="inverse">Whether derivative with respect to angle of turning is to be calculated
        /// for vertex in origin. Appliable for curve-origins.</param>
		/// <returns>List of derivatives</returns>
		public abstract double[] GetDerivatives(double par, bool inverse);
		
		/// <summary>
		/// Creates a sample of curve
		/// </summary>
		public abstract double[] GetShape();
		
        /// <summary>
        /// Creates a new bCAD object and returns its id, which bCADApply stores in m_id.
        /// </summary>
        protected internal abstract int _bCADCreate(bCAD ctxt);
        /// <summary>
        /// Writes this curve into the existing object id.
        /// </summary>
        protected internal abstract void _bCADApply(bCAD ctxt, int id);
		
        /// <summary>
        /// Whether a curve is in XY plane.
        /// </summary>
		/// <returns>Whether curve is in XY plane.</returns>
        public abstract bool OnPlaneXY();
		/// <summary>
		/// This doesn't work for curves in 3d space because the closest points are generally not 
		/// projections.
		/// Finds planar nearest point to given point.  That is, sets the z-coordinate of
		/// given coordinate to zero and returns the point on the curve closest to the given
		/// point.  You can then use ParametersByPoint_XY to find the parameter.
		/// </summary>
		/// <param name="point">The Point</param>
		/// <returns>The Planar nearest point on the curve.</returns>
		public abstract Vector NearestPoint_XY(Vector point);
		/// <summary>
		/// This returns a list of all parameters of given point if given point lies on the curve.
		/// If you want parameter for a point within an epsilon around the curve, use the
		/// line below,
		/// myCurve.ParametersByPoint_XY(something.NearestPoint_XY(myCurve)).  
		/// 
		/// Use the function Num to get how many points actually lie on curve.  Use At(i) to
		/// get parameters.
		/// </summary>
		/// <param name="point">The point.</param>
		/// <returns>All parameters of points on the curve having same planar coordinates with parameter. Use Num and At functions.</returns>
		public abstract ParametersList ParametersByPoint_XY(Vector point);
		/// <summary>
		/// Gives an angle between two planar curves.
		/// </summary>
		/// <param name="v">Second curve.</param>
		/// <returns>Angle in radians between curves within [0; 2*PI].</returns>
        public abstract double SignedAngle(Vector v);

        /// <summary>
        /// Draws a sphere of given radius around a point.
        /// </summary>
        /// <param name="center">Centre of the sphere.</param>
        /// <param name="r">Radius.</param>
        public static void DrawSphere(Vector center, double r)
        {
            bCAD.createSphere(center.GetCoordsArray(), r, 8, 8);
        }

        /// <summary>
        /// Returns 0 or EndPointParameter(), whichever end lies closer to v; a tie returns the end.
        /// </summary>
        public virtual double NearestEndParameter(Vector v)
        {
            double end = EndPointParameter();
            Vector first = PointByParameter(0);
            Vector last = PointByParameter(end);

            double dist1 = v.Distance(first);
            double dist2 = v.Distance(last);

            if (dist1 < dist2)
            {
                return 0;
            }
            else
            {
                return end;
            }
        }
        /// <summary>
        /// Divides a curve on parts according to the parameters list (auxiliary end points intersection etc)
        /// </summary>
        /// <param name="list">The parameters list.</param>
        /// <returns>Array of parts.</returns>
        public virtual Curve[] Split(ParametersList list)
        {
            // An empty list returns this same curve, not a copy. Otherwise the caller's list is
            // modified by Add and Remove.
            if (list.IsEmpty)
            {
                return new Curve[] { this };
            }

            if (IsClosed())
            {
                double first = list.GetFirst();
                double last = list.GetLast();

                // This branch is for a closed curve with no cut at either end. Neither end
                // parameter is added, and slot 0 of the result is filled with the segment from the
                // last cut to the first.
                if ((first != 0) && (last != EndPointParameter()))
                {
                    list.Remove(EndPointParameter());
                    Curve[] parts = Split(list, true);
                    parts[0] = CreateSegment(last, first);

                    return parts;
                }
            }

            // Both ends are added so that every span between adjacent items becomes a part.
            // Example: items 0, 0.3, 0.7, 1 give three parts.
            list.Add(0);
            list.Add(EndPointParameter());

            return Split(list, false);

        }
        /// <summary>
        /// n items give n - 1 parts. allocateOneMore reserves slot 0 for the caller to fill. Fewer
        /// than two items return null, unless allocateOneMore is set.
        /// </summary>
        private Curve[] Split(ParametersList list, bool allocateOneMore)
        {
            int allocationCount = list.ItemsCount - 1;
            if (allocateOneMore) allocationCount++;

            Curve[] parts = new Curve[allocationCount];
            int partCount = allocateOneMore ? 1 : 0;

            int count = list.ItemsCount;
            if (count >= 2 || allocateOneMore)
            {
                double prev = list.Item(0);

                for (int i = 1; i < count; i++)
                {
                    double next = list.Item(i);
                    parts[partCount++] = CreateSegment(prev, next);
                    prev = next;
                }

                return parts;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns bCAD object identifier corresponding to this object.
        /// </summary>
        /// <returns>
        /// Object identifier; -1 if this object is not stored in any bCAD object.
        /// </returns>
        /// <remarks>Use bCAD.getObjectType to check further if object is the desired one.</remarks>
        public int GetId()
        {
            // m_id encodes three states: values of 1 and up are a bCAD object id, -1 means
            // nothing, and -2 or below hold a pattern id.
            return (m_id >= 1) ? m_id : -1;
        }
        /// <summary>
        /// Returns ID of object from pattern corresponding to this object.
        /// </summary>
        /// <returns>
        /// Object identifier normalized at 0.
        /// </returns>
        public int GetPatternId()
        {
            // A pattern id p is stored as -p - 1. Example: p = 3 is stored as -4 and read back as
            // 3. Any m_id of -1 or higher reads as -1.
            return (m_id >= -1) ? -1 : -m_id - 1;
        }

        /// <summary>
        /// Sets pattern identifier for this object.
        /// </summary>
        /// <param name="id">
        /// ID of object from pattern.
        /// </param>
        /// <returns>
        /// Returns true on success.
        /// </returns>
        public bool SetPatternId(int id)
        {
            // Ids below 1 are rejected, so a stored pattern value is always -2 or lower and cannot
            // be read as "no pattern".
            if (id < 1)
            {
                return false;
            }
            m_id = -id - 1;

            return true;
        }

        /// <summary>
        /// Puts this curve into bCAD program.
        /// </summary>
        /// <param name="ctxt">
        /// bCAD program to use.
        /// </param>
        /// <remarks>
        /// Creates object on first call, on next calls replaces this object.
        /// </remarks>
        public virtual void bCADApply(bCAD ctxt)
        {
            // The first call either creates the object, with no further apply, or copies the
            // pattern object. Later calls only update it.
            if (m_id < 1)
            {
                int patternID = GetPatternId();
                if (patternID == -1)
                {
                    m_id = _bCADCreate(ctxt);
                    return;
                }
                else
                {
                    double[] trans = new double[3] { 0, 0, 0 };
                    int[] inObjs = new int[1] { patternID };
                    int[] resObjs = new int[1];

                    // A zero offset with the copy flag set duplicates the pattern in place, and
                    // the new id comes back in resObjs. On failure m_id is unchanged, so the next
                    // call tries again.
                    if (bCAD.translate(inObjs, resObjs, true, trans, trans) != 0)
                    {
                        return;
                    }

                    m_id = resObjs[0];
                }
            }
            
            _bCADApply(ctxt, m_id);
        }
        /// <summary>
        /// Attaches Curve to corresponding bCAD object.
        /// </summary>
        /// <param name="ctxt">
        /// bCAD program to use.
        /// </param>
        /// <param name="id">
        /// Object identifier.
        /// </param>
        /// <returns>
        /// Attached Curve on success, null on error.
        /// </returns>
        static public Curve bCADAttach(bCAD ctxt, int id)
        {
            Curve attached = null;

            // Only xplines and elliptic arcs are recognized; any other type returns null.
            int type = bCAD.getObjectType(id);
            if (type == bCAD.pickXpline)
            {
                    XPLINE xpline = WIRE.attach(ctxt, id, XPLINE.attach_body) as XPLINE;
                    if (xpline != null && xpline.body != null)
                    {
                        // Six values are two 3D points, so the result is a Line; anything else
                        // becomes a Polyline.
                        if (xpline.body.Length == 6)
                        {
                            attached = Line.NewLine(xpline.body);
                        }
                        else
                        {
                            attached = Polyline.NewPolyline(xpline.body);
                        }
                    }
            }
            else if (type == bCAD.pickElarc)
            {
                    ELARC eLarcData = OBJECT.attach(ctxt, id) as ELARC;
                    Vector vCenter = new Vector(eLarcData.center);
                    // The stored axes are points, so the centre is subtracted to turn them into
                    // direction vectors.
                    double val = eLarcData.X_axis[0] - vCenter._x,
                           val1 = eLarcData.X_axis[1] - vCenter._y,
                           val2 = eLarcData.X_axis[2] - vCenter._z;
                    Vector vX_axis = new Vector(val, val1, val2);
                    val = eLarcData.Y_axis[0] - vCenter._x;
                    val1 = eLarcData.Y_axis[1] - vCenter._y;
                    val2 = eLarcData.Y_axis[2] - vCenter._z;
                    Vector vY_axis = new Vector(val, val1, val2);
                    attached = Elarc.NewElarc(vCenter, vX_axis, vY_axis,
                                   eLarcData.b_angle,
                                   eLarcData.e_angle);
            }
            if (attached != null)
            {
                // Binding the id makes a later bCADApply update this object instead of creating a
                // new one.
                attached.m_id = id;
            }

            return attached;
        }

        static public long m_ctxt;
        int m_id = -1;
    }

}
