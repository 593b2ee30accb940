/*
 * Models a polyline as a chain of Line segments, where each segment's end is the next one's start.
 * It is parameterised by arc length: the polyline parameter runs from 0 to the sum of the
 * segments' end parameters, and a private lookup maps a parameter to a segment index plus that
 * segment's starting offset. Point evaluation, segmenting and point-to-parameter queries all
 * convert between the two through that cumulative offset. Copies, transforms and projections
 * rebuild new polylines and leave out segments that come back null. The same vertex coordinate
 * array (x,y,z per vertex) is used both to create the bCAD entity and to write back into an
 * existing one.
 */
using System;
using CyteRel.bCAD4;

namespace bCADLib.Geometry
{
    public class Polyline : Curve
    {
        /// <summary>
        /// Ordered, chained segments. The first line's m_v1 followed by every line's m_v2 gives the
        /// vertex list.
        /// </summary>
        protected internal Line[] m_lines;
        /// <summary>
        /// Cached total parameter length, the sum of every segment's EndPointParameter, fixed at
        /// construction.
        /// </summary>
        double m_endPointParameter;

        /// <summary>
        /// Keeps the given array by reference, without copying it, and sums the segment lengths for
        /// the total parameter.
        /// </summary>
        private Polyline(Line[] lines)
        {
            double len = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                len += lines[i].EndPointParameter();
            }
            m_lines = lines;
            m_endPointParameter = len;
        }

        /// <summary>
        /// Builds one closed-ended Line per pair of consecutive points, so it needs at least two
        /// points; n points give n-1 segments.
        /// </summary>
        private Polyline(Vector[] vectors)
        {
            double len=0;
            m_lines = new Line[vectors.Length - 1];
            for (int i = 0; i < m_lines.Length; i++)
            {
                m_lines[i] = Line.NewLine(vectors[i], vectors[i + 1]);
                m_lines[i].SetBeginingOpen(false);
                m_lines[i].SetEndingOpen(false);
                len += m_lines[i].EndPointParameter();
            }
            m_endPointParameter = len;
        }


        /// <summary>
        /// Drops null entries, which come from segment operations that produced nothing. It returns
        /// null if every entry is null and passes the array straight through if none are.
        /// </summary>
        private Polyline NewPolyline(Line[] lines)
        {
            int count = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] != null)
                    count++;
            }
            if (count == 0)
                return null;

            if (count == lines.Length)
                return new Polyline(lines);

            Line[] newLines = new Line[count];
            count = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] != null)
                    newLines[count++] = lines[i];
            }
            return new Polyline(newLines);
        }

        /// <summary>
        /// Reads coords as consecutive x,y,z triples. At least two points (6 values) are required,
        /// and the integer division ignores any trailing values that do not make up a full triple.
        /// </summary>
        public static Polyline NewPolyline(double[] coords)
        {
            if (coords == null || coords.Length < 6)
                return null;
            Vector[] vectors = new Vector[coords.Length / 3];
            for (int i = 0; i < vectors.Length; i++)
                vectors[i] = new Vector(coords[3 * i], coords[3 * i + 1], coords[3 * i + 2]);

            // eliminate duplicated vectors

            Vector v0 = vectors[0];
            // Counts the points that are kept: the first point plus each one that is not nearly
            // equal to the last kept point. Each dropped point is set to null. For example, the
            // points A, A, B give [A, null, B] with a count of 2, which compacts to [A, B] and one
            // segment.
            int badVectors = 1;
            for (int i = 1; i < vectors.Length; i++)
            {
                if (v0.IsNearlyEqual(vectors[i]))
                    vectors[i] = null;
                else
                {
                    v0 = vectors[i];
                    badVectors++;
                }
            }

            // All points collapsed onto the first one, so no segment can be built.
            if (badVectors == 1)
                return null;
            if (badVectors == vectors.Length)
                return new Polyline(vectors);

            Vector[] vectors2 = new Vector[badVectors];
            badVectors = 0;
            for (int i = 0; i < vectors.Length; i++)
            {
                if (vectors[i] != null)
                    vectors2[badVectors++] = vectors[i];
            }

            return new Polyline(vectors2);
        }


        // Curve methods

        // open /closed loop test
        public override bool IsClosed()
        {
            // Closed means the first segment's start equals the last segment's end, checked by
            // IsEqual.
            if (m_lines[0].m_v1.IsEqual(m_lines[m_lines.Length - 1].m_v2) == false) // not closed
                return false;
            return true;
        }

        // IsOpen test
        public override bool BeginingOpen()
        { return m_lines[0].BeginingOpen(); }
        public override bool EndingOpen()
        { return m_lines[m_lines.Length - 1].EndingOpen(); }
        /// <summary>
        /// The open flags live only on the outer segments, so these setters touch just the first or
        /// the last line.
        /// </summary>
        public override void SetBeginingOpen(bool newVal) {m_lines[0].SetBeginingOpen(newVal);}
        public override void SetEndingOpen(bool newVal) { m_lines[m_lines.Length - 1].SetEndingOpen(newVal); }
        
        /// <summary>
        /// A parameter before 0 or past the end counts as on the curve if it is within epsilon of
        /// the end, or if that end is open. Any parameter in between is always contained.
        /// </summary>
        public override bool ContainsPoint(double par, double epsilon)
        {
            if (par < 0d)
            { // < 0 
                if(Math.Abs(par) > epsilon)
                    return BeginingOpen();
                else
                    return true;
            }
            double endPointPar = EndPointParameter();
            if (par > endPointPar)
            { // > EndPointParameter
                if (Math.Abs(par - endPointPar) > epsilon)
                    return EndingOpen();
                else
                    return true;
            }
            return true;
        }

        // -------------------------------------- Parameterise
        public override Vector PointByParameter(double p)
        {
            // One-element array used as an out slot: LineIndexByParameter writes the segment's
            // starting offset into it.
            double[] linePar = new double[1];
            int pos = LineIndexByParameter(p, linePar);
            Line line = m_lines[pos];
            return line.PointByParameter(p - linePar[0]);
        }
        public override double EndPointParameter()
        {
            return m_endPointParameter;
        }
        // -------------------------------------- / Parameterise


        // -------------------------------------- Transforms
        public override Curve Rotate(Tform tform, bool inverse)
        {
            Line[] retLines = new Line[m_lines.Length];
            for (int i = 0; i < m_lines.Length; i++)
            {
                // Each segment is transformed on its own, and null results are dropped by
                // NewPolyline.
                retLines[i] = (Line)m_lines[i].Rotate(tform,inverse);
            }
            return NewPolyline(retLines);
        }
        // -------------------------------------- / Transforms


        // -------------------------------------- Copy
        public override Curve CreateXYProjection()
        {
            // When the polyline already lies in XY, it is rebuilt from its vertices. The new
            // segments are closed-ended, so the open flags are not carried over.
            if (OnPlaneXY())
            {
                Vector[] verts = GetVectors();
                return new Polyline(verts);
            }
            int count = 0;
            Line[] lines = new Line[m_lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {
                // Segments whose projection is null are left out of the result.
                lines[i] = (Line)m_lines[i].CreateXYProjection();
                if (lines[i] != null)
                    count++;
            }
            if (count == 0)
                return null;
            if (lines.Length == count)
                return NewPolyline(lines);

            Line[] lines2 = new Line[count];
            count = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] != null)
                    lines2[count++] = lines[i];
            }

            return NewPolyline(lines2);
        }

        // return copy of the curve
        public override Curve CreateCopy()
        {
            Line[] lines = new Line[m_lines.Length];
            for (int i = 0; i < m_lines.Length; i++)
            {
                lines[i] = (Line)m_lines[i].CreateCopy();
                // The open flags are copied explicitly on top of the copied segment.
                lines[i].SetBeginingOpen(m_lines[i].BeginingOpen());
                lines[i].SetEndingOpen(m_lines[i].EndingOpen());
            }
            return NewPolyline(lines);
        }
        // / return copy of the curve

        // create segment of a curve from values of parameter when the segment starts and ends
        public override Curve CreateSegment(double fromPar, double toPar)
        {
            // For an open curve, equal parameters give no segment. A closed curve goes on and
            // takes the full loop through the wrap-around branch.
            if (fromPar == toPar)
            {
                if (!IsClosed())
                    return null;
            }

            // A reversed range is only valid on a closed curve, and both values must lie within
            // 0..m_endPointParameter; otherwise ApplicationException is thrown.
            if (fromPar > toPar)
            { // exception for closed curves only
                if (!IsClosed())
                    throw new ApplicationException();
                if (fromPar < 0 || fromPar > m_endPointParameter || toPar < 0 || toPar > m_endPointParameter)
                    throw new ApplicationException();
            }

            double[] linePar = new double[1];
            int posFrom = LineIndexByParameter(fromPar, linePar);
            double fromLinePar = fromPar - linePar[0];

            int posTo = LineIndexByParameter(toPar, linePar);
            double toLinePar = toPar - linePar[0];

            // When both ends fall in the same segment and run forward, the result is a single Line
            // segment, not a Polyline.
            if (posFrom == posTo && fromPar < toPar)
                return m_lines[posFrom].CreateSegment(fromLinePar, toLinePar);

            fromPar = fromLinePar;
            toPar = toLinePar;

            Line[] lines;
            int ii;
            // Forward case: a tail piece of the first segment, full copies of the segments in
            // between, and a head piece of the last segment.
            if (posFrom < posTo)
            {
                lines = new Line[posTo - posFrom + 1];
                lines[0] = (Line)(m_lines[posFrom].CreateSegment(fromPar, m_lines[posFrom].EndPointParameter()));
                lines[lines.Length - 1] = (Line)(m_lines[posTo].CreateSegment(0, toPar));
                ii = 1;
                for (int i = posFrom + 1; i < posTo; i++)
                {
                    lines[ii++] = (Line)(m_lines[i].CreateSegment(0, m_lines[i].EndPointParameter()));
                }

                return NewPolyline(lines);
            }
            else
            {
                // Wrap-around case: posFrom's tail, the segments after it to the array end, the
                // segments from 0 up to posTo, then posTo's head. For example, with 4 segments,
                // posFrom 2 and posTo 1, the length is 4-2+1+1=4: segment 2 tail, 3, 0, then
                // segment 1 head.
                lines = new Line[m_lines.Length - posFrom + posTo + 1];
                
                lines[0] = (Line)(m_lines[posFrom].CreateSegment(fromPar, m_lines[posFrom].EndPointParameter()));
                lines[lines.Length - 1] = (Line)(m_lines[posTo].CreateSegment(0, toPar));
                
                ii = 1;
                for (int i = posFrom + 1; i < m_lines.Length; i++)
                    lines[ii++] = (Line)(m_lines[i].CreateSegment(0, m_lines[i].EndPointParameter()));

                for (int i = 0; i < posTo; i++)
                    lines[ii++] = (Line)(m_lines[i].CreateSegment(0, m_lines[i].EndPointParameter()));
                
                return NewPolyline(lines);
            }
        }
        // -------------------------------------- / Copy

        // -------------------------------------- Intersection
        public override ParametersList ParametersByProjectionPoint(Vector point)
        {
            ParametersList ret = new ParametersList();
            double len = 0;
            for (int i = 0; i < m_lines.Length; i++)
            {
                // The segment's local parameter is shifted by the lengths of all earlier segments
                // to make it a polyline parameter. A hit on a shared vertex from two segments
                // merges as a near-duplicate in ParametersList. The method returns null rather
                // than an empty list when there are no hits.
                double par = m_lines[i].ParameterByProjectionPoint(point);
                if (!double.IsNaN(par))
                    ret.Add(par + len);
                len += m_lines[i].EndPointParameter();
            }
            if (ret.IsEmpty == false)
                return ret;
            return null;
        }

        // -------------------------------------- / Intersection

        protected internal override int _bCADCreate(bCAD ctxt)
        {
            return bCAD.createPLine(GetCoordsArray(null));
        }
        protected internal override void _bCADApply(bCAD ctxt, int id)
        {
            // Writes the current vertices in place into the existing entity's coordinate body,
            // which must hold at least (segments+1)*3 values, then applies the change.
            XPLINE xp = (XPLINE)WIRE.attach(ctxt, id, XPLINE.attach_body);
            if (xp == null || xp.body == null)
                return;
            GetCoordsArray(xp.body);
            xp.apply(ctxt);
        }

        public override bool OnPlaneXY()
        {
            for (int i = 0; i < m_lines.Length; i++)
            {
                if (m_lines[i].OnPlaneXY() == false)
                    return false;
            }
            return true;
        }

        public override Vector NearestPoint_XY(Vector point)
        {
            // Takes the closest of each segment's nearest point; on equal distances the earlier
            // segment wins.
            double minDistance = double.MaxValue;
            Vector ret = null;
            for (int i = 0; i < m_lines.Length; i++)
            {
                Vector v = m_lines[i].NearestPoint_XY(point);
                double distance = v.Distance(point);
                if (ret == null || distance < minDistance)
                {
                    ret = v;
                    minDistance = distance;
                }
            }
            return ret;
        }

        public override ParametersList ParametersByPoint_XY(Vector point)
        {
            ParametersList ret = new ParametersList();
            double len = 0;
            for (int i = 0; i < m_lines.Length; i++)
            {
                // Same offsetting and merging as ParametersByProjectionPoint, using each segment's
                // XY test.
                double par = m_lines[i].ParameterByPoint_XY(point);
                if (!double.IsNaN(par))
                    ret.Add(par + len);
                len += m_lines[i].EndPointParameter();
            }
            if (ret.IsEmpty == false)
                return ret;
            return null;
        }

        Vector[] GetVectors()
        {
            Vector[] vectors = new Vector[m_lines.Length + 1];
            vectors[0] = m_lines[0].m_v1;
            for (int i = 0; i < m_lines.Length; i++)
                vectors[i + 1] = m_lines[i].m_v2;
            return vectors;
        }

        /// <summary>
        /// Fills ret if it is given, otherwise allocates it. The layout is the first start point
        /// followed by each segment's end point, three values each.
        /// </summary>
        private double[] GetCoordsArray(double[] ret)
        {
            if (ret == null)
                ret = new double[(m_lines.Length + 1) * 3];

            ret[0] = m_lines[0].m_v1._x;
            ret[1] = m_lines[0].m_v1._y;
            ret[2] = m_lines[0].m_v1._z;
            for (int i = 0; i < m_lines.Length; i++)
            {
                ret[3 * (i + 1)] = m_lines[i].m_v2._x;
                ret[3 * (i + 1) + 1] = m_lines[i].m_v2._y;
                ret[3 * (i + 1) + 2] = m_lines[i].m_v2._z;
            }
            return ret;
        }

        /// <summary>
        /// Returns the segment index for par and writes into linePar[0] the total length of the
        /// segments before it. Out-of-range values clamp to the first or last segment, so the local
        /// parameter can be negative or past that segment's end. A parameter exactly on a joint
        /// belongs to the earlier segment. For example, with lengths 3 and 4, par 5 gives index 1
        /// and offset 3, while par 3 gives index 0 and offset 0.
        /// </summary>
        private int LineIndexByParameter(double par, double[] linePar)
        {
            if (par < 0)
            { // < 0 
                linePar[0] = 0;
                return 0;
            }
            if (par > m_endPointParameter)
            { // > EndPointParameter
                Line line = m_lines[m_lines.Length - 1];
                linePar[0] = m_endPointParameter - line.EndPointParameter();
                return m_lines.Length - 1;
            }
            // there is index
            linePar[0] = 0;
            for (int i = 0; i < m_lines.Length; i++)
            {
                double endPar = m_lines[i].EndPointParameter();
                if (par > linePar[0] + endPar)
                    linePar[0] += endPar;
                else
                    return i;
            }
            throw new ApplicationException();
        }

        public override double[] GetDerivatives(double par, bool inverse)
        {
            // Derivatives are only defined at the exact start and end parameters; any other value
            // throws.
            if (par == 0d)
            {
                return m_lines[0].GetDerivatives(0d, inverse);
            }
            if (par == EndPointParameter())
            {
                Line line = m_lines[m_lines.Length - 1];
                return line.GetDerivatives(line.EndPointParameter(), inverse);
            }
            throw new ApplicationException();
        }

        public override double SignedAngle(Vector v)
        {
            // Sums each segment's signed angle to v.
            double a = 0;
            for (int i = 0; i < m_lines.Length; i++)
                a += m_lines[i].SignedAngle(v);
            return a;
        }

        /// <summary>
        /// Returns the same x,y,z vertex layout as GetCoordsArray, always freshly allocated.
        /// </summary>
        public override double[] GetShape()
        {
            int j = 0;
            double[] vertices = new double[3 * (1+m_lines.Length)];
            vertices[j++] = m_lines[0].m_v1._x;
            vertices[j++] = m_lines[0].m_v1._y;
            vertices[j++] = m_lines[0].m_v1._z;

            for (int i = 0; i < m_lines.Length; i++)
            {
                vertices[j++] = m_lines[i].m_v2._x;
                vertices[j++] = m_lines[i].m_v2._y;
                vertices[j++] = m_lines[i].m_v2._z;
            }
            return vertices;
        }
    }
}
