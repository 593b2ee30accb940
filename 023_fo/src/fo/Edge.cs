/*
 * Holds the geometry of an edge band in one of two forms: a list of line and arc segments in
 * _data, or a Contour; setting a non-null contour clears the list, and the readers check the
 * contour first. Its type is either an old integer (EdgeType) or a GUID (EdgeTypeID), and
 * whichever setter ran last decides which one counts. writeData and readData move the edge through
 * a stream as tagged records framed by START_INDEX and END_INDEX, while readDataOld reads an
 * untagged layout. getPoints, getVerteces and getVisibleVerteces turn the geometry into points or
 * flat triples, flipped in Y when botNorm is false, and addVertices merges two triple arrays by
 * their third coordinate.
 */
using System;
using System.Collections;
using drarebex.geom;
using drarebex.util;
using drarebex.sys;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
using ContBase;
using fo;
using fo.material;
using fo.Edges;

namespace fo
{
    public class Edge
    {

        /// <summary>
        /// readData gives up unless the first int is START_INDEX, then reads tagged fields until it
        /// meets END_INDEX.
        /// </summary>
        public const int START_INDEX = 3000;
        public const int END_INDEX = -3000;

        /// <summary>
        /// Tags stored in _data in front of each geometry object, and written to the stream as 1
        /// and 2.
        /// </summary>
        public const int LINE = 1;
        public const int ARC = 2;

        /// <summary>
        /// m_contOrig goes into the stream next to m_cont, but setContour never changes it.
        /// </summary>
        private Contour       m_contOrig = null;
        private Contour       m_cont = null;

        private double[] param;

        /// <summary>
        /// Even slots hold a tag and odd slots hold its Line or Arc, so after the add methods
        /// _data.Count is 2 * size. Example: a line followed by an arc gives [1, line, 2, arc] with
        /// size 2.
        /// </summary>
        private ArrayList _data;
        private int _line;
        private int _arc;
        private int size;
        /// <summary>
        /// -1 marks an old-type edge with no type (isNonInited). m_oldType picks whether m_type or
        /// _typeID is the live identity.
        /// </summary>
        private int m_type;
        private bool m_oldType;
        public Material _material;
        public double textureAngle;
        public int material_type;
        // material_type values as the simple panel dialog names them: own, face, back material.
        public const int NO_THICK = EdgeMaterialTypeEnum.EDGE_MATERIAL, F_THICK = EdgeMaterialTypeEnum.FACE_MATERIAL, B_THICK = EdgeMaterialTypeEnum.BACK_MATERIAL;
        public bool rotate;
        public string name = "Edge";

        /// <summary>
        /// When false, getPoints and getVisibleVerteces reverse the point order and flip Y, and
        /// changeNormVert mirrors triples.
        /// </summary>
        protected internal bool botNorm = true;


        private Guid _typeID = Guid.Empty;

        public Edge()
        {
            m_cont = null;
            m_contOrig = null;
            _data = ArrayList.Synchronized(new ArrayList(10));
            _line = LINE;
            _arc = ARC;
            size = 0;
            m_type = -1;
            m_oldType = false;
            _typeID = Guid.Empty;
        }
		
        public Edge (Edge e) : this()
        {
            copyFrom (e);
        }

        /// <summary>
        /// A null source leaves this edge unchanged. Params are copied through setEdgeParam,
        /// segment entries are added from e._data, and a non-null material is rebuilt with new
        /// Material.
        /// </summary>
        public void copyFrom (Edge e)
        {
            if (e == null)
                return;
            _line = e._line;
            _arc = e._arc;
            setEdgeParam (e.param);
            m_type = e.m_type;
            m_oldType = e.m_oldType;
            _typeID = e._typeID;
            size = e.size;
            if (_data != null)
                _data.Clear ();
            else
                _data = new ArrayList();
            if (size > 0)
                _data.AddRange (e._data);
            name = e.name == null ? String.Empty : e.name;
            if (e._material == null)
                _material = null;
            else
                _material = new Material (e._material);
            textureAngle = e.textureAngle;
            rotate = e.rotate;
            material_type = e.material_type;
            // Must come after the segment copy: when e has a contour, setContour clears the
            // segments just added, so only the contour is kept.
            setContour (e.m_cont);
            OriginalContour = e.m_contOrig;
        }

        /// <summary>
        /// A null or empty array is stored as null. Anything else goes into a fresh array, so later
        /// changes to the caller's array do not reach this edge.
        /// </summary>
        public virtual void setEdgeParam (double[] param)
        {
            if (param == null || param.Length == 0)
            {
                this.param = null;
                return;
            }
            this.param = new double[param.Length];
            Vectmatr.vectCopy (this.param, param, 0, 0, param.Length);
        }

        /// <summary>
        /// Hands back a copy, so callers cannot change the stored params. Returns null when there
        /// are none.
        /// </summary>
        public virtual double[] getEdgeParam ()
        {
            if (param == null || param.Length == 0)
                return null;
            double[] _param = new double[param.Length];
            Vectmatr.vectCopy (_param, param, 0, 0, param.Length);
            return _param;
        }

        public virtual Guid EdgeTypeID
        {
            get
            {
                return _typeID;
            }
            set
            {
                // Setting a GUID switches the edge to new-type mode. Setting EdgeType below
                // switches it back to old-type mode.
                _typeID = value;
                m_oldType = false;
            }

        }

        public virtual int EdgeType
        {
            get
            {
                return m_type;
            }
            set
            {
                m_type = value;
                m_oldType = true;
            }
        }

        public virtual bool isOldEdge
        {
            get
            {
                return m_oldType;
            }
        }


        /// <summary>
        /// In old mode only m_type is compared with EdgeSimple's index. In new mode Guid.Empty also
        /// counts as simple, so a new-type edge with no type set reports true.
        /// </summary>
        public virtual bool isSimpleEdge ()
        {
            EdgeSimple sp = new EdgeSimple ();
            if (m_oldType)
            {
                return sp.OldINdex == m_type;
            }
            return (sp.EdgeID == _typeID) || (_typeID == Guid.Empty);
        }


        public virtual bool isNonInited ()
        {
            if (m_oldType)
                return (m_type < 0);
            return (_typeID == Guid.Empty);
        }


        public string getFullMaterialName ()
        {
            return getFullMaterialName (_material, material_type);
        }


        /// <summary>
        /// With no material the name depends on type: 1 and 2 give the face and back strings, and
        /// any other value gives the no-film string.
        /// </summary>
        public static string getFullMaterialName (Material material, int type)
        {
            if (material == null)
            {
                if (type == 1)
                    return foStrings.IDS_EDGE_FACE_MAT;
                else if (type == 2)
                    return foStrings.IDS_EDGE_BACK_MAT;
                else
                    return foStrings.ID_NO_FILM;
            }

            return MaterialUtil.getMaterialFullName (material, foStrings.ID_NO_FILM);
        }

        /// <summary>
        /// Each add puts in a tag and its object and raises size by one, which keeps the pair
        /// layout of _data.
        /// </summary>
        public virtual void addLine (Line line)
        {
            _data.Add (_line);
            _data.Add (line);
            size++;
        }

        public virtual void addArc (Arc arc)
        {
            _data.Add (_arc);
            _data.Add (arc);
            size++;
        }

        public virtual void clear ()
        {
            _data.Clear ();
            _data.TrimToSize ();
            size = 0;
        }

        /// <summary>
        /// Takes every odd slot. For [1, L, 2, A], i = 1 fills result[0] with L and i = 3 fills
        /// result[1] with A. Returns null when there are no segments, even if a contour is set.
        /// </summary>
        public virtual IGeom[] getGeomData ()
        {
            if (_data.Count > 0)
            {
                IGeom[] result = new IGeom[_data.Count / 2];
                for (int i = 1; i < _data.Count; i += 2)
                    result[i / 2] = (IGeom) _data[i];
                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// Like copyFrom, but keeps this edge's name, material, textureAngle and tag values.
        /// </summary>
        public virtual void CopyGeomData(Edge e)
        {
            setEdgeParam (e.param);
            m_type = e.m_type;
            m_oldType = e.m_oldType;
            _typeID = e._typeID;
            size = e.size;
            if (_data != null)
                _data.Clear ();
            else
                _data = new ArrayList();
            if (size > 0)
                _data.AddRange (e._data);
            rotate = e.rotate;
            material_type = e.material_type;
            setContour (e.m_cont);
            OriginalContour = e.m_contOrig;
        }

        /// <summary>
        /// A contour wins: its main shape is read as triples, and the first two values of each
        /// become a point, with no botNorm flip. Otherwise the segments are walked in order. A
        /// segment's start is skipped when it equals the previous end, so each joint appears once:
        /// lines (0,0)-(10,0) and (10,0)-(10,5) give (0,0), (10,0), (10,5).
        /// </summary>
        public virtual Point2D[] getPoints (int arcPointCount)
        {
            Point2D[] result = null;

            if (m_cont != null)
            {
                double[] data = m_cont.getMainContourShape();

                result = new Point2D[data.Length / 3];

                for (int i = 0, j = 0; i < result.Length; i++, j += 3)
                    result[i] = new Point2D (data[j], data[j + 1]);

                return result;
            }

            if (size == 0)
                return null;

            System.Collections.Generic.List<Point2D> visptr = new System.Collections.Generic.List<Point2D>();

            Line line = new Line();
            Arc arc = new Arc();
            // Starts at MaxValue so the first segment's start point is always added.
            Point2D lastPoint = new Point2D (double.MaxValue, double.MaxValue);

            for (int i = 0; i < size; i++)
            {
                if ((int) _data[i * 2] == LINE)
                {
                    line = (Line)_data[i * 2 + 1];
                    if (line.x1 != lastPoint.x || line.y1 != lastPoint.y)
                        visptr.Add(new Point2D(line.x1, line.y1));

                    visptr.Add(new Point2D(line.x2, line.y2));
                    lastPoint.reInit(line.x2, line.y2);
                }
                else
                {
                    arc = (Arc)_data[i * 2 + 1];

                    // An arc adds its first point only if it is not the previous end, then adds
                    // all its later points. A null point set adds nothing.
                    Point2D[] points = arc.getPoints(arcPointCount);
                    if (points != null)
                    {
                        int count = points.Length - 1;
                        if (points[0].x != lastPoint.x || points[0].y != lastPoint.y)
                        {
                            visptr.Add(new Point2D(points[0].x, points[0].y));
                        }
                        lastPoint.reInit(points[count].x, points[count].y);

                        for (int j = 1; j < count + 1; j++)
                            visptr.Add(new Point2D(points[j].x, points[j].y));
                    }
                }
            }

            int csize;

            if ((csize = visptr.Count) > 0)
            {
                if (botNorm)
                {
                    result = visptr.ToArray();
                }
                else
                {
                    // Reverses the points, then measures every Y from the new first point: Y
                    // values 5, 0, 0 become 0, 5, 5.
                    visptr.Reverse();
                    result = visptr.ToArray();
                    double maxy = result[0].y;
                    for (int i = 0; i < csize; i++)
                        result[i].y = System.Math.Abs (result[i].y - maxy);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds one triple per point as [0, -x, y]. Example: (3,4) becomes [0, -3, 4]. Returns
        /// null for no points.
        /// </summary>
        public virtual double[] getVerteces (Point2D[] points)
        {
            if (points == null || points.Length == 0)
                return null;
            double[] vert = new double[points.Length * 3];

            for (int i = 0; i < points.Length; i++)
            {
                int j = i * 3;
                vert[j+1] = -points[i].x;
                vert[j+2] = points[i].y;
            }

            return vert;
        }

        /// <summary>
        /// A contour's visible shape gives triples [0, a, b] from the first two values of each
        /// source triple, with no sign change. With segments, each segment adds only its start
        /// point, plus the end of the last one, so arc interiors are left out. Two lines give three
        /// triples.
        /// </summary>
        public virtual double[] getVisibleVerteces()
        {
            double[] vert = null;

            if (m_cont != null)
            {
                double[] data = m_cont.MainContour.getVisibleShape();
                vert = new double[data.Length];
                for (int n = 0; n < data.Length; n+=3)
                {
                    vert[n    ] = 0;
                    vert[n + 1] = data[n];
                    vert[n + 2] = data[n+1];
                }
                return vert;
            }

            if (size == 0)
                return null;

            ArrayList visptr = ArrayList.Synchronized(new ArrayList(10));

            Line line = new Line();
            Arc arc = new Arc();
            double[] p;
            bool isLine = true;

            int i;
            for (i = 0; i < size; i++)
            {
                if ((int)_data[i * 2] == LINE)
                {
                    isLine = true;
                    line = (Line)_data[i * 2 + 1];
                    p = new double[3];
                    p[1] = line.x1;
                    p[2] = line.y1;
                }
                else
                {
                    isLine = false;
                    arc = (Arc)_data[i * 2 + 1];
                    double[] data = arc.getFirstPoint();
                    p = new double[3];
                    p[1] = data[0];
                    p[2] = data[1];
                }

                visptr.Add(p);
 
            }
            // isLine and line/arc still hold the last segment from the loop, which supplies the
            // closing point.
            if (isLine)
            {
                p = new double[3];
                p[1] = line.x2;
                p[2] = line.y2;
            }
            else
            {
                double[] data = arc.getLastPoint();
                p = new double[3];
                p[1] = data[0];
                p[2] = data[1];
            }
            visptr.Add(p);
            int csize = visptr.Count;
            if (csize > 0)
            {
                vert = new double[csize * 3];

                if (botNorm)
                {
                    for (i = 0; i < csize; i++)
                    {
                        int j = i * 3;
                        p = (double[])visptr[i];
                        Vectmatr.vectCopy(vert, p, j, 0);
                    }
                }
                else
                {
                    for (i = 0; i < csize;  i ++)
                    {
                        int j = i * 3;
                        p = (double[])visptr[csize - i - 1];
                        Vectmatr.vectCopy(vert, p, j, 0);
                    }
                    // After the reversal vert[2] is the Y of the new first triple, and every Y is
                    // taken as its distance from it, as in getPoints.
                    double maxy = vert[2];
                    for (int k = 0; k < csize; k++)
                    {
                        int m = k * 3 + 2;
                        vert[m] = System.Math.Abs(vert[m] - maxy);
                    }
                }
            }

            return vert;
        }

        /// <summary>
        /// Turns the current shape, a contour included, into straight lines through getPoints(5).
        /// getVerteces negated x, so it is negated again here, and each line runs from triple j-1
        /// to triple j. m_cont is left untouched.
        /// </summary>
        private void fillGeomData()
        {
            clear ();
            double[] verts = getVerteces (getPoints (5));
            for (int j = 3; j < verts.Length; j += 3)
                addLine (new Line (-verts[j - 2], verts[j - 1], -verts[j + 1], verts[j + 2]));
        }

        /// <summary>
        /// Does nothing when botNorm is true. Otherwise it mirrors each third coordinate about the
        /// middle of its range (z' = 2c - z) and reverses the triple order. Example: z values 0, 1,
        /// 4 give c = 2, then 4, 3, 0, then the order 0, 3, 4. Running it twice restores the input,
        /// which addVertices relies on.
        /// </summary>
        private void changeNormVert(double[] vert)
        {
            if (botNorm)
                return;

            double[] localvert = new double[vert.Length];
            Vectmatr.vectCopy(localvert, vert, 0, 0, vert.Length);

            double localmax = double.MinValue, localmin = double.MaxValue;

            for(int i = 2; i < localvert.Length; i+=3)
            {
                if (localvert[i] > localmax)
                    localmax = localvert[i];
                if (vert[i] < localmin)
                    localmin = localvert[i];
            }

            double c = (localmax + localmin) / 2;

            for(int i = 2; i < localvert.Length; i+=3)
                localvert[i] = 2 * c - localvert[i];

            for(int i = 0; i < localvert.Length; i+=3)
                Vectmatr.vectCopy(vert, localvert, i, localvert.Length - 3 - i);
        }

        /// <summary>
        /// Both input arrays are changed in place and changed back before the normal return. The
        /// merge walks current while its third coordinate is at most another's (within 0.001),
        /// copying those triples. For each entry of another that is not matched, it adds a point
        /// taken from the first segment whose getPoint(-x, y) is non-null. The walk expects both
        /// arrays in ascending third coordinate.
        /// </summary>
        public virtual double[] addVertices(double[] current, double[] another)
        {
            changeNormVert(current);
            changeNormVert(another);

            // getPoint needs segments, so a contour is first expanded into lines. The clear() near
            // the end removes them again.
            if (m_cont != null)
                fillGeomData();

            System.Collections.Generic.List<double> total = new System.Collections.Generic.List<double>();

            Point2D p = new Point2D();
            int cur = 0, ant = 0, i;
            bool same = false;
            bool noPush = true;
            double left = current[cur * 3 + 2];

            int curCoun = current.Length / 3;
            int antCoun = another.Length / 3;

            for (ant = 0; ant < antCoun; ant++)
            {
                double right = another[ant * 3 + 2];
                double temp = -another[ant * 3 + 1];

                // Example: current Y 0 and 10, another Y 5 and 10. The first pass copies Y 0 and
                // then adds a segment point at Y 5. The second pass copies Y 10 and marks it as
                // same, so no extra point is added. The result runs Y 0, 5, 10.
                while ((left < right || System.Math.Abs(left - right) < 0.001) && cur < curCoun)
                {
                    total.Add(current[cur * 3]);
                    total.Add(current[cur * 3 + 1]);
                    total.Add(current[cur * 3 + 2]);
                    noPush = true;
                    if (same = System.Math.Abs(left - right) < 0.001)
                    {
                        // When both arrays repeat the same Y in their next entries, another is
                        // moved on one entry so the duplicate is not merged twice.
                        if (antCoun - ant > 1 && curCoun - cur > 1 &&
                            System.Math.Abs(right - another[(ant + 1) * 3 + 2]) < 0.001 &&
                            System.Math.Abs(current[(cur + 1) * 3 + 2] - another[(ant + 1) * 3 + 2]) < 0.001
                            )
                        {
                            ant++;
                            right = another[ant * 3 + 2];
                            temp = -another[ant * 3 + 1];
                        }
                    }
                    cur++;
                    if (cur >= curCoun)
                        break;

                    left = current[cur * 3 + 2];
                }
                // A segment point is added unless the last copied triple of current already
                // matched this Y.
                if (!same || !noPush)
                {
                    for (i = 0; i < size; i++)
                    {
                        p = ((IGeom) _data[i * 2 + 1]).getPoint(temp, right);
                        if (p != null)
                        {
                            total.Add(0);
                            total.Add(-p.x);
                            total.Add(p.y);
                            break;
                        }
                    }
                }
                noPush = false;
                same = false;
            }

            // Returns null when nothing was merged. That happens before the inputs are mirrored
            // back and before the segments built for a contour are cleared.
            if (total.Count == 0)
                return null;
            double[] array = total.ToArray();

            changeNormVert(current);
            changeNormVert(another);
            changeNormVert(array);

            if (m_cont != null)
                clear();

            return array;
        }

        /// <summary>
        /// Field order is: name, material index in list, texture angle, old type (3004, only in old
        /// mode), param count and doubles, size, rotate. Segments follow (3008) only when there is
        /// no contour; each one is its tag, then four doubles for a line, or centre, radius,
        /// angleS, start and end for an arc. Then come material_type and, in new mode, the GUID
        /// halves and both contours.
        /// </summary>
        public virtual void writeData(IDataStream stream, MaterialsList list)
        {
            stream.WriteInt(START_INDEX);
            SimpleData.writeSimpleData(stream, 3001, name);
            SimpleData.writeSimpleData(stream, 3002, list.getIndex(_material));
            SimpleData.writeSimpleData(stream, 3003, textureAngle);
            if (m_oldType)
                SimpleData.writeSimpleData(stream, 3004, m_type);

            if (param == null || param.Length == 0)
                SimpleData.writeSimpleData(stream, 3005, 0);
            else
            {
                SimpleData.writeSimpleData(stream, 3005, param.Length);
                stream.WriteDoubles(param);
            }
            SimpleData.writeSimpleData(stream, 3006, size);
            SimpleData.writeSimpleData(stream, 3007, rotate);

            // The 3008 tag is written even when size is 0, and the segment loop then writes
            // nothing.
            if (m_cont == null)
            {
                stream.WriteInt(3008);
                if (size > 0)
                {
                    for (int i = 0; i < size; i++)
                    {
                        int index = (int)_data[i * 2];
                        stream.WriteInt(index);
                        switch (index)
                        {
                            case 1 : {
                                Line line = (Line)_data[i * 2 + 1];
                                stream.WriteDouble(line.x1);
                                stream.WriteDouble(line.y1);
                                stream.WriteDouble(line.x2);
                                stream.WriteDouble(line.y2);
                                break;
                            }
                            case 2 : {
                                Arc arc = (Arc)_data[i * 2 + 1];
                                stream.WriteDouble(arc.xc);
                                stream.WriteDouble(arc.yc);
                                stream.WriteDouble(arc.r);
                                stream.WriteBoolean(arc.angleS);
                                stream.WriteDouble(arc.as_Renamed);
                                stream.WriteDouble(arc.ae);
                                break;
                            }
                        }
                    }
                }
            }

            SimpleData.writeSimpleData(stream, 3009, material_type);

            if (!m_oldType)
            {
                ulong[] ulongs = bCAD.guidUlongs(_typeID);
                SimpleData.writeSimpleData(stream, 3010, ulongs[0]);
                SimpleData.writeSimpleData(stream, 3011, ulongs[1]);
                if (m_cont != null)
                {
                    stream.WriteInt(3012);
                    m_cont.writeContour(stream);
                    stream.WriteInt(3013);
                    m_contOrig.writeContour(stream);
                }
            }

            stream.WriteInt(END_INDEX);
        }

        /// <summary>
        /// Returns null on a missing start marker, on any tag it does not know, or on a contour
        /// that fails to read. Tag 3008 reads edge.size segments, so 3006 must come before it in
        /// the stream, as writeData arranges.
        /// </summary>
        public static Edge readData(IDataStream stream, MaterialsList list)
        {
            int key = stream.ReadInt();
            if (key != START_INDEX)
                return null;

            int mode;
            Edge edge = new Edge();
            ulong[] Ulongs = new ulong[2];

            while ((mode = stream.ReadInt()) != END_INDEX)
            {
                switch (mode)
                {
                    case 3001 : {
                        edge.name = stream.ReadString();
                        break;
                    }
                    case 3002 : {
                        int index = stream.ReadInt();
                        edge._material = list.getItem(index);
                        break;
                    }
                    case 3003 : {
                        edge.textureAngle = stream.ReadDouble();
                        break;
                    }
                    // Old mode comes from 3004, and new mode from 3010 or 3011; whichever is read
                    // last decides the mode.
                    case 3004: {
                        edge.m_type = stream.ReadInt();
                        edge.m_oldType = true;
                        break;
                    }
                    case 3005: {
                        int lenpar = stream.ReadInt();
                        if (lenpar == 0)
                            edge.param = null;
                        else
                        {
                            edge.param = new double[lenpar];
                            edge.param = stream.ReadDoubles(lenpar);
                        }
                        break;
                    }
                    case 3006 : {
                        edge.size = stream.ReadInt();
                        break;
                    }
                    case 3007: {
                        edge.rotate = stream.ReadBoolean();
                        break;
                    }
                    case 3008 : {
                        for (int i = 0; i < edge.size; i++)
                        {
                            int type = stream.ReadInt();
                            switch (type)
                            {
                                case 1 : {
                                    edge._data.Add (edge._line);
                                    edge._data.Add (new Line (stream.ReadDouble(), stream.ReadDouble(), stream.ReadDouble(), stream.ReadDouble()));
                                    break;
                                }
                                case 2 : {
                                    edge._data.Add (edge._arc);
                                    edge._data.Add (new Arc (stream.ReadDouble(), stream.ReadDouble(), stream.ReadDouble(),
                                                             stream.ReadBoolean(), stream.ReadDouble(), stream.ReadDouble()));
                                    break;
                                }
                            }
                        }
                        break;
                    }
                    case 3009 : {
                        edge.material_type = stream.ReadInt();
                        break;
                    }
                    case 3010 : {
                        Ulongs[0] = stream.ReadULong();
                        edge.m_oldType = false;
                        break;
                    }
                    case 3011 : {
                        Ulongs[1] = stream.ReadULong();
                        edge.m_oldType = false;
                        break;
                    }
                    case 3012 : {
                        // Assigned directly instead of through setContour, so any segments already
                        // read stay in _data.
                        edge.m_cont = Contour.readContour(stream);
                        if (edge.m_cont == null)
                            return null;
                        break;
                    }
                    case 3013 : {
                        edge.m_contOrig = Contour.readContour(stream);
                        if (edge.m_contOrig == null)
                            return null;
                        break;
                    }
                    default : {
                        return null;
                    }
                }
            }
            // The GUID is built from both halves only after the record ends. Halves that were
            // never read stay zero.
            edge._typeID = bCAD.GuidFromUlongs(Ulongs[0], Ulongs[1]);
            return edge;
        }

        /// <summary>
        /// Reads a fixed order with no tags: name, a flag whose value 1 means a material name
        /// follows (an empty name gives no material), texture angle, type, param count and doubles,
        /// size. Then rotate and the segments follow, but only if size is positive. A flag other
        /// than 1 leaves _material as it was.
        /// </summary>
        public virtual void readDataOld (SupportClass.MemoryStream stream)
        {
            clear ();
            m_oldType = true;

            name = stream.ReadString ();

            int temp;

            if (stream.ReadInt () == 1)
            {
                string materialname = stream.ReadString ();
                if (materialname.Length == 0)
                    _material = null;
                else
                    _material = new Material(materialname);
            }

            textureAngle = stream.ReadDouble();

            m_type = stream.ReadInt();
            temp = stream.ReadInt();

            if (temp == 0)
                param = null;
            else
            {
                param = stream.ReadDoubles(temp);
            }

            size = stream.ReadInt();

            if (size <= 0)
                return;

            rotate = stream.ReadBoolean();

            for (int i = 0; i < size; i++)
            {
                int index = stream.ReadInt ();
                switch (index)
                {
                    case 1 : {
                        _data.Add (_line);
                        _data.Add (new Line (stream.ReadDouble(), stream.ReadDouble(), stream.ReadDouble(), stream.ReadDouble()));
                        break;
                    }
                    case 2 : {
                        _data.Add (_arc);
                        _data.Add (new Arc (stream.ReadDouble(), stream.ReadDouble(), stream.ReadDouble(),
                                               stream.ReadBoolean(), stream.ReadDouble(), stream.ReadDouble()));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The mode and type must match, params must be equal element by element within
        /// FurUtil.compare, and names must be equal. If either edge has no params the result is
        /// false, even when both have none.
        /// </summary>
        public virtual bool equalsByEdgeConstData(Edge obj)
        {
            if (isOldEdge != obj.isOldEdge)
                return false;
            if (isOldEdge)
            {
                if (m_type != obj.m_type)
                    return false;
            }
            else if (_typeID != obj._typeID)
                return false;
            try
            {
                if (param == null || obj.param == null || param.Length != obj.param.Length)
                    return false;
                for (int i = 0; i < param.Length; i++)
                {
                    if (!FurUtil.compare(param[i], obj.param[i]))
                        return false;
                }
            }
            catch (System.Exception e)
            {
                baseDir.traceErrorMessage(e);
                if (param != null || obj.param != null)
                    return false;
            }
            return name.Equals(obj.name);
        }

        /// <summary>
        /// Compares the geometry without comparing material, material_type and rotate.
        /// </summary>
        public virtual bool equalsByGeomData(Edge obj)
        {
            // A different number of _data entries ends the check first. Then the contours must
            // match through FurUtil.compareObjects before the segments are compared pair by pair.
            int j = _data.Count;
            if (j != obj._data.Count)
                return false;

            if (!FurUtil.compareObjects(m_cont, obj.m_cont))
                return false;

            j = j / 2;

            for (int i = 0; i < j; i++)
            {
                int type1 = (int) _data[i * 2];
                int type2 = (int) obj._data[i * 2];
                if (type1 == type2)
                {
                    switch (type1)
                    {
                        case 1 :
                            Line line = (Line)_data[i * 2 + 1];
                            Line line1 = (Line)obj._data[i * 2 + 1];
                            if (line.equals(line1))
                                continue;
                            return false;
                        case 2 :
                            Arc arc = (Arc)_data[i * 2 + 1];
                            Arc arc1 = (Arc)obj._data[i * 2 + 1];
                            if (arc.equals(arc1))
                                continue;
                            return false;
                        // Equal tags other than 1 or 2 are treated as matching.
                        default :
                            continue;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Geometry, material_type and material decide equality. Name, type, params, rotate and
        /// textureAngle are not compared.
        /// </summary>
        public override bool Equals (Object o)
        {
            Edge anotherEdge = o as Edge;
            if (anotherEdge == null)
                return false;

            if (!equalsByGeomData (anotherEdge))
                return false;

            if (material_type != anotherEdge.material_type)
                return false;

            if (!FurUtil.compareMaterial (_material, anotherEdge._material))
                return false;

            return true;
        }

        /// <summary>
        /// Uses the contour's perimeter when one is set. Otherwise it sums line and arc lengths,
        /// and no segments give 0.
        /// </summary>
        public virtual double getPerimeter()
        {
            if (m_cont != null)
                return m_cont.getPerimeter();

            double result = 0;

            if (size == 0)
                return result;

            for (int i = 0; i < size; i++)
            {
                int type = (int)_data[i * 2];

                switch (type)
                {
                    case 1:
                        Line line = (Line)_data[i * 2 + 1];
                        result += line.getLength();
                        break;
                    case 2:
                        Arc arc = (Arc)_data[i * 2 + 1];
                        result += arc.getLength();
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// A null contour leaves the segments in place. A non-null one clears them, so the two
        /// forms are not kept side by side.
        /// </summary>
        public virtual void setContour (Contour cont)
        {
            m_cont = cont;
            if (m_cont != null)
                clear ();
        }

        public virtual Contour OriginalContour
        {
            get
            {
                return m_contOrig;
            }
            set
            {
                m_contOrig = value;
            }
        }

        /// <summary>
        /// Returns a copy of the contour when one is set. Otherwise it chains each segment's
        /// ContItem into one path, skips null items, and returns null if Add reports anything other
        /// than 0 or 1.
        /// </summary>
        public virtual Contour getContourPath ()
        {
            if (m_cont != null)
                return new Contour (m_cont);

            ContPath path = new ContPath ();

            for (int i = 0; i < size; i++)
            {
                ContItem item = ((IGeom) _data[1 + i * 2]).getContItem();
                if (item != null)
                {
                    int errInt = path.Add (item);
                    if (errInt != 1 && errInt != 0)
                        return null;
                }
            }
            path.ObjType = 6;

            Contour cont = new Contour();
            cont.ObjType = 6;
            cont.MainContour = path;
            return cont;
        }

        /// <summary>
        /// Without a contour this reads slot 1, the first segment, so it needs at least one
        /// segment.
        /// </summary>
        protected internal virtual double[] getFirstPoint ()
        {
            if (m_cont != null)
                return m_cont.MainContour.BeginPoint;
            IGeom g = (IGeom)_data[1];
            return g.getFirstPoint();
        }

        /// <summary>
        /// The last slot of _data holds the last segment's geometry object.
        /// </summary>
        protected internal virtual double[] getLastPoint ()
        {
            if (m_cont != null)
                return m_cont.MainContour.EndPoint;
            IGeom g = (IGeom) _data[_data.Count - 1];
            return g.getLastPoint();
        }

        /// <summary>
        /// Only edges whose material_type equals materialTypeIndex count. Perimeters 100 and 250
        /// give 250, and -1 means no edge matched.
        /// </summary>
        public static double findeMaxEdgeSectionPerimeter(System.Collections.Generic.IEnumerable<Edge> edges, int materialTypeIndex)
        {
            double maxPerimeter = -1;
            double currPerimeter;

            foreach(Edge edge in edges)
            {
                if (edge.material_type != materialTypeIndex)
                    continue;

                currPerimeter = edge.getPerimeter();

                if (currPerimeter > maxPerimeter)
                    maxPerimeter = currPerimeter;
            }
            return maxPerimeter;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
