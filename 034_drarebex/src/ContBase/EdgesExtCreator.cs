/*
 * Makes several profiles meet one another at every height. Each profile is a grid of 3D points
 * stored column by column, with optional texture coordinates, per-row visibility values and start
 * and end tangent directions. intersectAllEdges merges the z values of every profile's first
 * column into one sorted list of levels. It then rebuilds each profile as an EdgeData with one Row
 * per shared level, interpolating or extrapolating the rows a profile lacks. Each Row is a linked
 * chain: a ray along the start tangent, segments between consecutive points, and a ray along the
 * end tangent. EdgeDataBalancer moves vertices so the end of each profile meets the start of the
 * next, and the results are written back only if every pair succeeds.
 */
using System;
using System.Collections.Generic;

namespace ContBase
{
    /// <summary>
    /// Profiles are kept in the order addEdgeVert receives them. That order is the index used by
    /// the getters, and it decides which profiles intersectAllEdges treats as neighbours.
    /// </summary>
    public class EdgesExtCreator
    {

        /// <summary>
        /// One entry per added profile. Vertex objects built from these entries hold their own
        /// copies of the numbers, so these arrays change only in fillEdgeVertStorage.
        /// </summary>
        private System.Collections.Generic.List<EdgeVertStorage> m_storage;

        public EdgesExtCreator()
        {
            m_storage = new System.Collections.Generic.List<EdgeVertStorage>();
        }

        /// <summary>
        /// vert holds x,y,z triples ordered column by column: the point in row r and column c sits
        /// at point index r + c * rowQty. visParam supplies one visibility value per row, so its
        /// length sets the row count. texVert, if given, holds two floats per point.
        /// </summary>
        public virtual void addEdgeVert(double[] vert, float[] texVert, int[] visParam, double[] tangBeg, double[] tangEnd)
        {
            // The column count comes from integer division. For example, 24 doubles are 8 points,
            // and with 4 visibility values that gives 8 / 4 = 2 columns.
            EdgeVertStorage est = new EdgeVertStorage(vert, texVert, visParam, visParam.Length, vert.Length / 3 / visParam.Length, tangBeg, tangEnd);
            m_storage.Add(est);
        }

        /// <summary>
        /// Returns the array held by the storage entry itself, not a copy. After a successful
        /// intersectAllEdges it is a new array with one row per merged level.
        /// </summary>
        public virtual double[] getVertices(int idx)
        {
            return m_storage[idx].m_vert;
        }

        /// <summary>
        /// Null when the profile was added without texture coordinates. That stays true after
        /// intersectAllEdges, because fillEdgeVertStorage allocates a texture array only when one
        /// existed.
        /// </summary>
        public virtual float[] getTextureCoordinates(int idx)
        {
            return m_storage[idx].m_texVert;
        }

        /// <summary>
        /// After a successful intersectAllEdges, rows interpolated or extrapolated for missing
        /// levels carry CyteRel.bCAD4.EXT3D.INVISIBLE here.
        /// </summary>
        public virtual int[] getVisibleParameters(int idx)
        {
            return m_storage[idx].m_visParam;
        }

        //-----------------------------------------------------
        //------- Часть обработки пересечений прямых
        //-----------------------------------------------------

        //находим все z-координаты и размещаем их по возрастанию в одном общем массиве данных
        //одинаковые z-координаты не хранятся в массиве более одного раза
        private System.Collections.Generic.List<double> findAllZCoord()
        {
            System.Collections.Generic.List<double> zCoord = new System.Collections.Generic.List<double>();
            // Reads only the first rowQty points of each profile, which are column 0. pos is a
            // forward-only cursor into the sorted list, so the z values of one profile are
            // expected in non-decreasing order. Values within 0.001 of a stored level count as
            // that level. Example: with the list [0,10] and a profile with z values [0,5,10], 0
            // matches, 5 is inserted before 10, 10 matches, and the result is [0,5,10].
            for (int i = 0; i < m_storage.Count; i++)
            {
                EdgeVertStorage est = m_storage[i];
                double[] arr = est.m_vert;
                int n = est.m_rowQty;
                // The cursor restarts at the list's front for each profile, because every
                // profile's levels are merged from the lowest one.
                int pos = 0;
                for (int j = 0; j < n; j++)
                {
                    double z = arr[j * 3 + 2];
                    // The cursor is past the last stored level, so z is larger than everything
                    // already merged and goes at the end.
                    if (pos == zCoord.Count)
                    {
                        zCoord.Add(z);
                        pos++;
                        continue;
                    }
                    // When the forward scan below runs past the end of zCoord, indexing throws.
                    // The handler then appends z, which is where a value larger than every stored
                    // level belongs. Example: with the list [0,5] and z = 20, the scan reads past
                    // index 1 and 20 is appended.
                    try
                    {
                        double tmp = zCoord[pos];
                        if (System.Math.Abs(tmp - z) > 0.001)//insert new z-coordinate
                        {
                            // The current level is already above z, so z belongs right before it.
                            // The cursor then moves past the inserted value so it still points at
                            // the old level.
                            if (tmp > z)
                            {
                                zCoord.Insert(pos, z);
                                pos++;
                            }
                            else
                            {
                                // z lies above the current level. The scan skips forward until it
                                // finds a level equal to z, which is not inserted again, or the
                                // first level above z, where z is inserted.
                                pos++;
                                while (true)
                                {
                                    tmp = (double)zCoord[pos];
                                    if (System.Math.Abs(tmp - z) < 0.001)
                                    {
                                        pos++;
                                        break;
                                    }
                                    if (tmp > z)
                                    {
                                        zCoord.Insert(pos, z);
                                        pos++;
                                        break;
                                    }
                                    pos++;
                                }
                            }
                        }
                        else //increment position
                        {
                            pos++;
                        }
                    }
                    catch (Exception)
                    {
                        zCoord.Add(z);
                        pos++;
                    }
                }
            }
            return zCoord;
        }

        /// <summary>
        /// Every EdgeData is built from the same merged list, so all of them get the same number of
        /// rows, and row i of every profile lies at the same height. balanceEdgesData relies on
        /// this when it indexes both profiles' rows with one counter.
        /// </summary>
        private void setAllZCoordIdentical(EdgeData[] ed)
        {
            System.Collections.Generic.List<double> zCoord = findAllZCoord();

            for (int i = 0; i < ed.Length; i++)
            {
                ed[i] = new EdgeData(m_storage, zCoord, i);
            }
        }

        /// <summary>
        /// Returns false as soon as one neighbouring pair cannot be made to meet. In that case no
        /// storage array is replaced, because only the final loop writes into m_storage. With no
        /// profiles both loops do nothing and the result is true.
        /// </summary>
        public virtual bool intersectAllEdges()
        {
            // A single profile has no neighbour to meet, so its data is left exactly as added and
            // nothing is resampled.
            if (m_storage.Count == 1)
            {
                return true;
            }
            EdgeData[] edgesData = new EdgeData[m_storage.Count];

            setAllZCoordIdentical(edgesData);
            int i;
            // Each profile is paired with the next one, and the last is paired with the first.
            // Three profiles give the pairs (0,1), (1,2) and (2,0). Two profiles give (0,1) and
            // then (1,0).
            for (i = 0; i < edgesData.Length; i++)
            {
                EdgeDataBalancer edb;
                if (i == edgesData.Length - 1)
                {
                    edb = new EdgeDataBalancer(edgesData[i], edgesData[0]);
                }
                else
                {
                    edb = new EdgeDataBalancer(edgesData[i], edgesData[i + 1]);
                }
                if (!edb.balanceEdgesData())
                {
                    return false;
                }
            }
            // Writing back happens only after every pair succeeded. A failure part way through
            // leaves m_storage in its original state, even though some EdgeData vertices were
            // already moved.
            for (i = 0; i < edgesData.Length; i++)
            {
                edgesData[i].fillEdgeVertStorage(m_storage, i);
            }
            return true;
        }

        /// <summary>
        /// Holds the caller's arrays by reference until fillEdgeVertStorage replaces m_vert,
        /// m_visParam and, if present, m_texVert with new arrays. m_rowQty and m_colQty describe
        /// the column-major layout used throughout.
        /// </summary>
        public class EdgeVertStorage
        {
            public double[] m_vert;
            public float[] m_texVert;
            public int[] m_visParam;
            public int m_rowQty;
            public int m_colQty;
            /// <summary>
            /// These tangents feed the start and end rays of every row built from this profile.
            /// </summary>
            internal double[] tangDirBeg;
            internal double[] tangDirEnd;

            public EdgeVertStorage(double[] vert, float[] texVert, int[] visParam, int rowQty, int colQty, double[] tangBeg, double[] tangEnd)
            {
                m_vert = vert;
                m_texVert = texVert;
                m_visParam = visParam;
                m_rowQty = rowQty;
                m_colQty = colQty;

                // The tangents go into new arrays, so the scaling below acts only on this object's
                // copies and not on the arrays passed in.
                tangDirBeg = new double[tangBeg.Length];
                drarebex.geom.Vectmatr.vectCopyAll(tangDirBeg, tangBeg);
                tangDirEnd = new double[tangEnd.Length];
                drarebex.geom.Vectmatr.vectCopyAll(tangDirEnd, tangEnd);
                // Each tangent is multiplied by one over its own vectLength, which gives the rays
                // in EdgeVecDir the same scale for every profile.
                drarebex.geom.Vectmatr.vectMulconst(tangDirBeg, 1.0 / drarebex.geom.Vectmatr.vectLength(tangDirBeg));
                drarebex.geom.Vectmatr.vectMulconst(tangDirEnd, 1.0 / drarebex.geom.Vectmatr.vectLength(tangDirEnd));
            }

        }
        /// <summary>
        /// One point of a resampled row, with its texture pair. m_next and m_prev link it to the
        /// points in the neighbouring columns of the same row, and fillEdgeVertStorage walks those
        /// links to write the row back.
        /// </summary>
        public class Vertex
        {
            public double x = double.NaN;
            public double y = double.NaN;
            public double z = double.NaN;
            public float tX = float.NaN;
            public float tY = float.NaN;
            /// <summary>
            /// Per-axis distance below which Equals treats two points as the same position.
            /// </summary>
            private const double TOLLERANCE = 0.0005;

            private Vertex m_next;
            private Vertex m_prev;

            /// <summary>
            /// vertIdx is a point index, not an array offset. Example: vertIdx 5 reads x,y,z from
            /// vert[15..17] and the texture pair from t[10] and t[11].
            /// </summary>
            public Vertex(double[] vert, float[] t, int vertIdx)
            {
                int idx = vertIdx * 3;
                x = vert[idx];
                y = vert[idx + 1];
                z = vert[idx + 2];
                // Missing textures are marked with NaN. The balancer tests tX with float.IsNaN and
                // leaves texture values alone in that case.
                if (t == null)
                {
                    tX = float.NaN;
                    tY = float.NaN;
                    return;
                }
                idx = vertIdx << 1;
                tX = t[idx];
                tY = t[idx + 1];
            }

            public Vertex(double x, double y, double z, float tX, float tY)
            {
                this.x = x;
                this.y = y;
                this.z = z;
                this.tX = tX;
                this.tY = tY;
            }

            /// <summary>
            /// Moves the point without touching its texture pair or its links, so the neighbouring
            /// edges that share this Vertex object move with it.
            /// </summary>
            public virtual void reInitGeom(double x, double y, double z)
            {
                this.x = x;
                this.y = y;
                this.z = z;
            }

            public virtual void reInitTexture(float x, float y)
            {
                tX = x;
                tY = y;
            }

            public virtual void setNext(Vertex next)
            {
                this.m_next = next;
            }

            public virtual Vertex getNext()
            {
                return m_next;
            }

            public virtual void setPrev(Vertex prev)
            {
                this.m_prev = prev;
            }

            public virtual Vertex getPrev()
            {
                return m_prev;
            }

            public virtual void copyCoordToArray(double[] vert, int idx)
            {
                int i = idx * 3;
                vert[i] = x;
                vert[i + 1] = y;
                vert[i + 2] = z;
            }

            /// <summary>
            /// idx is a point index: the texture pair goes to text[2*idx] and text[2*idx+1].
            /// </summary>
            public virtual void copyTextureCoordToArray(float[] text, int idx)
            {
                if (text == null)
                {
                    return;
                }
                int i = idx << 1;
                try
                {
                    text[i] = tX;
                    text[i + 1] = tY;
                }
                catch (Exception)
                {
                    //Если текстуры не заданы или если специально пришли не заданные  координаты
                    //в массиве может не оказаться размера, достаточного для сохранения координат текстуры
                    return;
                }
            }

            /// <summary>
            /// Compares positions only, axis by axis within TOLLERANCE, and ignores texture
            /// coordinates. intersectRows uses it to detect rows whose first points already
            /// coincide.
            /// </summary>
            public override bool Equals(object o)
            {
                if (o is Vertex)
                {
                    Vertex v = (Vertex)o;
                    return System.Math.Abs(x - v.x) <= TOLLERANCE && System.Math.Abs(y - v.y) <= TOLLERANCE && System.Math.Abs(z - v.z) <= TOLLERANCE;
                }
                return false;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
        /// <summary>
        /// One edge of a Row. Edges at the same position in different rows of one EdgeData share
        /// the same Column object, and with it the line coefficients A and B.
        /// </summary>
        public abstract class EdgeBase
        {
            internal Column colPtr;
            internal Row rowPtr;
            /// <summary>
            /// Cleared by moveEdges for edges that have been collapsed onto an intersection point.
            /// After that, the dispatching intersectEdges refuses them.
            /// </summary>
            protected internal bool m_canIntersect;
            /// <summary>
            /// Together these fill the column's line A*x + B*y + C = 0 in the xy plane. A and B are
            /// set once per column, and C depends on the individual edge's point, so set_C_ToCol
            /// must follow set_AB_ToCol.
            /// </summary>
            public abstract void set_AB_ToCol();
            public abstract void set_C_ToCol();

            private EdgeBase m_next;
            private EdgeBase m_prev;

            public EdgeBase(Column col, Row row)
            {
                colPtr = col;
                rowPtr = row;
                m_canIntersect = true;
            }

            public virtual void setNext(EdgeBase next)
            {
                this.m_next = next;
            }

            public virtual EdgeBase getNext()
            {
                return m_next;
            }

            public virtual void setPrev(EdgeBase prev)
            {
                this.m_prev = prev;
            }

            public virtual EdgeBase getPrev()
            {
                return m_prev;
            }

            public virtual void setCanIntersect(bool val)
            {
                m_canIntersect = val;
            }

            public virtual bool getCanIntersect()
            {
                return m_canIntersect;
            }

        }


        /// <summary>
        /// A segment between two consecutive vertices of a row. l and h hold its axis-aligned lower
        /// and upper bounds per axis, which are used as a quick filter before the exact
        /// intersection tests.
        /// </summary>
        private class Edge2Vert : EdgeBase
        {

            private Vertex m_p1, m_p2;
            protected internal double[] l, h;

            public Edge2Vert(Column col, Row row, Vertex p1, Vertex p2) : base(col, row)
            {
                // Both ends are required, because the bounds and the line coefficients are
                // computed from them.
                if (p1 == null || p2 == null)
                {
                    throw new System.ApplicationException();
                }
                m_p1 = p1;
                m_p2 = p2;
                initBound();
            }

            public override void set_AB_ToCol()
            {
                // The direction is scaled by one over its vectLength and turned into the normal
                // (-dy, dx). Example: p1 (0,0) and p2 (3,4) give the direction (0.6,0.8), so A =
                // -0.8 and B = 0.6.
                double[] tmpVec = new double[] { m_p2.x - m_p1.x, m_p2.y - m_p1.y, m_p2.z - m_p1.z };
                drarebex.geom.Vectmatr.vectMulconst(tmpVec, 1 / drarebex.geom.Vectmatr.vectLength(tmpVec));
                colPtr.A = -tmpVec[1];
                colPtr.B = tmpVec[0];
            }

            public override void set_C_ToCol()
            {
                // Puts p1 on the line. In the example above, C = 0, and the line -0.8x + 0.6y = 0
                // passes through both (0,0) and (3,4).
                colPtr.C = -(m_p1.x * colPtr.A + m_p1.y * colPtr.B);
            }

            private void initBound()
            {
                l = new double[3];
                h = new double[3];
                updateBound();
            }

            /// <summary>
            /// Must be called again whenever either vertex is moved. The segment-to-segment test
            /// and the ray-to-segment test read l and h and would otherwise use stale bounds.
            /// </summary>
            public virtual void updateBound()
            {
                if (m_p1.x > m_p2.x)
                {
                    l[0] = m_p2.x;
                    h[0] = m_p1.x;
                }
                else
                {
                    l[0] = m_p1.x;
                    h[0] = m_p2.x;
                }
                if (m_p1.y > m_p2.y)
                {
                    l[1] = m_p2.y;
                    h[1] = m_p1.y;
                }
                else
                {
                    l[1] = m_p1.y;
                    h[1] = m_p2.y;
                }

                if (m_p1.z > m_p2.z)
                {
                    l[2] = m_p2.z;
                    h[2] = m_p1.z;
                }
                else
                {
                    l[2] = m_p1.z;
                    h[2] = m_p2.z;
                }
            }

            /// <summary>
            /// Follows the row's traversal direction, so a row walked backward by the balancer sees
            /// p2 as the start. This is the vertex the intersection routines move.
            /// </summary>
            public virtual Vertex StartVertPtr
            {
                get
                {
                    if (rowPtr.BeginFromStart)
                    {
                        return m_p1;
                    }
                    else
                    {
                        return m_p2;
                    }
                }

            }

            public virtual Vertex EndVertPtr
            {
                get
                {
                    if (rowPtr.BeginFromStart)
                    {
                        return m_p2;
                    }
                    else
                    {
                        return m_p1;
                    }
                }
            }

        }


        /// <summary>
        /// A ray that starts at a row's first or last vertex and points along the profile's start
        /// or end tangent.
        /// </summary>
        private class EdgeVecDir : EdgeBase
        {

            private Vertex m_p;
            private double[] m_dir;

            public EdgeVecDir(Column col, Row row, Vertex p, double[] dir) : base(col, row)
            {
                if (p == null || dir == null)
                {
                    throw new System.ApplicationException();
                }
                m_p = p;
                m_dir = new double[dir.Length];
                // The direction is stored in a new array, so later use does not depend on the
                // caller's array.
                drarebex.geom.Vectmatr.vectCopyAll(m_dir, dir);
            }

            /// <summary>
            /// Uses the stored direction without scaling it again. For the row-end rays it is the
            /// tangent already scaled in EdgeVertStorage, and it is the same for every row of the
            /// column.
            /// </summary>
            public override void set_AB_ToCol()
            {
                colPtr.A = -m_dir[1];
                colPtr.B = m_dir[0];
            }

            public override void set_C_ToCol()
            {
                colPtr.C = -(m_p.x * colPtr.A + m_p.y * colPtr.B);
            }

            public virtual Vertex VertPtr
            {
                get
                {
                    return m_p;
                }

            }

            public virtual double[] DirPtr
            {
                get
                {
                    return m_dir;
                }

            }


            /// <summary>
            /// Accepts a point that lies on the forward side of the ray. A point within 0.001 of
            /// the start vertex counts as on the ray. Otherwise getCos of the ray direction and the
            /// offset to the point must be within 1e-7 of 1.
            /// </summary>
            public virtual bool isSameDirection(Vertex testVert)
            {
                double[] tmpDir = new double[] { testVert.x - m_p.x, testVert.y - m_p.y, testVert.z - m_p.z };
                if (drarebex.geom.Vectmatr.vectLength(tmpDir) < 0.001)
                {
                    return true;
                }
                return System.Math.Abs(drarebex.geom.Vectmatr.getCos(m_dir, tmpDir) - 1.0) < 1e-07;
            }
        }

        /// <summary>
        /// Line coefficients for one edge position of a profile. They start as NaN, and m_inited
        /// records that initEdges has already set A and B.
        /// </summary>
        public class Column
        {
            private EdgeData m_parent;
            protected internal double A = double.NaN;
            protected internal double B = double.NaN;
            protected internal double C = double.NaN;
            protected internal bool m_inited;

            public Column(EdgeData parent)
            {
                m_parent = parent;
            }
        }

        /// <summary>
        /// A doubly linked list of edges for one level, with a cursor. BeginFromStart decides
        /// whether getFirstEdge, getLastEdge and getNext walk it forward or backward.
        /// </summary>
        public class Row
        {
            protected internal EdgeData m_parent;
            private int m_visValue;
            private EdgeBase m_first;
            private EdgeBase m_last;
            private EdgeBase m_cur;
            private Vertex m_v;
            private bool m_begFromStart = true;

            public Row(EdgeData parent)
            {
                m_parent = parent;
                // Rows start as invisible. addRow replaces this with the stored value, and rows
                // made up by createRow keep it.
                m_visValue = CyteRel.bCAD4.EXT3D.INVISIBLE;
            }

            /// <summary>
            /// Appends at the tail and always clears the new tail's next link, so forward traversal
            /// ends with null.
            /// </summary>
            public virtual void addEdgeBase(EdgeBase edge)
            {
                if (m_first == null)
                {
                    m_first = edge;
                    m_last = m_first;
                    m_cur = m_first;
                    m_first.setPrev(null);
                }
                else
                {
                    m_last.setNext(edge);
                    edge.setPrev(m_last);
                    m_last = edge;
                }
                m_last.setNext(null);
            }

            public bool BeginFromStart
            {
                get
                {
                    return m_begFromStart;
                }
                set
                {
                    m_begFromStart = value;
                }
            }

            /// <summary>
            /// Resets the cursor. Any walk that must start over, including the ones in moveEdges
            /// and intersectRows, goes through here.
            /// </summary>
            public virtual EdgeBase getFirstEdge()
            {
                m_cur = m_begFromStart ? m_first : m_last;
                return m_cur;
            }

            public virtual EdgeBase getLastEdge()
            {
                m_cur = m_begFromStart ? m_last : m_first;
                return m_cur;
            }

            /// <summary>
            /// Moves the cursor one step in the current direction and returns null past the end.
            /// The cursor must not be null when this is called.
            /// </summary>
            public virtual EdgeBase getNext()
            {
                m_cur = m_begFromStart ? m_cur.getNext() : m_cur.getPrev();
                return m_cur;
            }

            public EdgeBase CurrentEdge
            {
                get
                {
                    return m_cur;
                }
                set
                {
                    m_cur = value;
                }
            }

            public int RowVisibility
            {
                get
                {
                    return m_visValue;
                }
                set
                {
                    m_visValue = value;
                }
            }

            /// <summary>
            /// Head of the row's vertex chain, which is column 0. fillEdgeVertStorage starts its
            /// write-back here.
            /// </summary>
            public Vertex FirstVertex
            {
                get
                {
                    return m_v;
                }
                set
                {
                    m_v = value;
                }
            }
        }

        /// <summary>
        /// One profile resampled onto the shared levels: row[i] lies at zCoord[i]. Each row has
        /// colQty vertices and colQty + 1 edges, one per column: the start ray, colQty - 1 segments
        /// and the end ray.
        /// </summary>
        public class EdgeData
        {
            internal Row[] row;
            internal Column[] column;

            public EdgeData(System.Collections.Generic.List<EdgeVertStorage> extVec, System.Collections.Generic.List<double> zCoord, int idx)
            {
                createEdgeData(extVec[idx], zCoord);
            }

            private void initRowColumn(int rowQty, int colQty)
            {
                row = new Row[rowQty];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = new Row(this);
                }
                column = new Column[colQty];
                for (int i = 0; i < column.Length; i++)
                {
                    column[i] = new Column(this);
                }
            }

            /// <summary>
            /// Builds a row from stored row idx. Example: with rowQty 4, idx 1 and colQty 3, it
            /// uses points 1, 5 and 9. It creates the start ray in column 0, segments in columns 1
            /// and 2, and the end ray in column 3.
            /// </summary>
            private void addRow(int idx, EdgeVertStorage vertSt, int idxRow)
            {
                EdgeBase eb;
                row[idxRow].RowVisibility = vertSt.m_visParam[idx];
                Vertex v1 = new Vertex(vertSt.m_vert, vertSt.m_texVert, idx);
                row[idxRow].FirstVertex = v1;
                eb = new EdgeVecDir(column[0], row[idxRow], v1, vertSt.tangDirBeg);
                row[idxRow].addEdgeBase(eb);
                // Consecutive vertices are linked both ways. Each segment shares its end Vertex
                // object with the next segment's start, so moving one point moves both edges.
                for (int i = 1; i < vertSt.m_colQty; i++)
                {
                    Vertex v2 = v1;
                    v1 = new Vertex(vertSt.m_vert, vertSt.m_texVert, idx + i * vertSt.m_rowQty);
                    v2.setNext(v1);
                    v1.setPrev(v2);
                    eb = new Edge2Vert(column[i], row[idxRow], v2, v1);
                    row[idxRow].addEdgeBase(eb);
                }
                // v1 now holds the last vertex of the row, which is where the end ray starts.
                eb = new EdgeVecDir(column[column.Length - 1], row[idxRow], v1, vertSt.tangDirEnd);
                row[idxRow].addEdgeBase(eb);
            }

            /// <summary>
            /// Computes x, y and the texture pair at the fraction 1/k of the way from point posBot
            /// to point posTop, so k below 1 extrapolates. Example: zBot 0, zTop 10 and z 4 give k
            /// = 2.5, and x values 0 and 5 give 0 + 5/2.5 = 2.
            /// </summary>
            private void createEdgeVert(int posBot, int posTop, EdgeVertStorage vertSt, double k, double[] resVert, float[] resText)
            {
                int bot = posBot * 3;
                int top = posTop * 3;
                double[] b = new double[] { vertSt.m_vert[bot], vertSt.m_vert[bot + 1] };
                double[] t = new double[] { vertSt.m_vert[top], vertSt.m_vert[top + 1] };
                resVert[0] = b[0] + (t[0] - b[0]) / k;
                resVert[1] = b[1] + (t[1] - b[1]) / k;
                // Without textures, the results are marked NaN so later texture updates are
                // skipped for these vertices.
                if (vertSt.m_texVert == null)
                {
                    resText[0] = float.NaN;
                    resText[1] = float.NaN;
                    return;
                }
                bot = posBot * 2;
                top = posTop * 2;
                b[0] = vertSt.m_texVert[bot];
                b[1] = vertSt.m_texVert[bot + 1];
                t[0] = vertSt.m_texVert[top];
                t[1] = vertSt.m_texVert[top + 1];
                resText[0] = (float)(b[0] + (t[0] - b[0]) / k);
                resText[1] = (float)(b[1] + (t[1] - b[1]) / k);
            }

            /// <summary>
            /// Builds the row for level z from stored rows idxBot and idxTop. It interpolates when
            /// z lies between them and extrapolates when it lies outside.
            /// </summary>
            private void createRow(int idxBot, int idxTop, EdgeVertStorage vertSt, double z, int idxRow)
            {
                double zBot = vertSt.m_vert[idxBot * 3 + 2];
                double zTop = vertSt.m_vert[idxTop * 3 + 2];
                // When the bottom row already sits at this level, it is used as is, keeping its
                // visibility value.
                if (System.Math.Abs(zBot - z) < 0.001)
                {
                    addRow(idxBot, vertSt, idxRow);
                    return;
                }
                // k is the ratio of the rows' height gap to the distance from the bottom row.
                // Example: zBot 0, zTop 10 and z 15 give k = 0.667, so x values 0 and 5 give 7.5.
                double k = (zTop - zBot) / (z - zBot);
                EdgeBase eb;
                // Made-up rows are always marked invisible, whatever the visibility of the rows
                // they come from.
                row[idxRow].RowVisibility = CyteRel.bCAD4.EXT3D.INVISIBLE;
                double[] resVert = new double[2];
                float[] resText = new float[2];
                createEdgeVert(idxBot, idxTop, vertSt, k, resVert, resText);
                // Every vertex of a made-up row takes the level's exact z, not an interpolated
                // one.
                Vertex v1 = new Vertex(resVert[0], resVert[1], z, resText[0], resText[1]);
                row[idxRow].FirstVertex = v1;
                eb = new EdgeVecDir(column[0], row[idxRow], v1, vertSt.tangDirBeg);
                row[idxRow].addEdgeBase(eb);
                for (int i = 1; i < vertSt.m_colQty; i++)
                {
                    createEdgeVert(idxBot + i * vertSt.m_rowQty, idxTop + i * vertSt.m_rowQty, vertSt, k, resVert, resText);
                    Vertex v2 = v1;
                    v1 = new Vertex(resVert[0], resVert[1], z, resText[0], resText[1]);
                    v2.setNext(v1);
                    v1.setPrev(v2);
                    eb = new Edge2Vert(column[i], row[idxRow], v2, v1);
                    row[idxRow].addEdgeBase(eb);
                }
                eb = new EdgeVecDir(column[column.Length - 1], row[idxRow], v1, vertSt.tangDirEnd);
                row[idxRow].addEdgeBase(eb);
            }

            /// <summary>
            /// Walks the merged levels against this profile's own rows. A level lower than this
            /// profile's current row is interpolated from the row below. A level below the
            /// profile's lowest row or above its top row is extrapolated from its two nearest rows.
            /// </summary>
            private void createEdgeData(EdgeVertStorage vertSt, System.Collections.Generic.List<double> zCoord)
            {
                initRowColumn(zCoord.Count, vertSt.m_colQty + 1); // +1, т.к. есть векторы начала и конца
                // pos is the next stored row not yet matched. Example: stored z values [0,10] and
                // levels [0,5,10,15] give row 0 from stored row 0, row 1 interpolated between 0
                // and 1, row 2 from stored row 1, and row 3 extrapolated from stored rows 0 and 1.
                int pos = 0;
                for (int i = 0; i < zCoord.Count; i++)
                {
                    // Every stored row has been used, so levels above the profile's top are
                    // extrapolated from its last two rows.
                    if (pos == vertSt.m_rowQty)
                    {
                        createRow(pos - 2, pos - 1, vertSt, zCoord[i], i);
                        continue;
                    }
                    double tmpZ = vertSt.m_vert[pos * 3 + 2]; // z-координата из исходного массива данных
                    if (System.Math.Abs(zCoord[i] - tmpZ) < 0.001)
                    {
                        addRow(pos, vertSt, i);
                        pos++;
                    }
                    else
                    {
                        if (zCoord[i] > tmpZ)
                        {
                            // The level lies above the current stored row, so the cursor moves on
                            // to the next stored row without filling row i.
                            pos++;
                        }
                        else
                        {
                            // At pos 0 the level is below the lowest stored row and is
                            // extrapolated from rows 0 and 1. Otherwise it lies between stored
                            // rows pos-1 and pos.
                            int bot = pos == 0 ? 0 : pos - 1;
                            createRow(bot, bot + 1, vertSt, zCoord[i], i);
                        }
                    }
                }
            }

            /// <summary>
            /// Replaces the profile's arrays with new ones sized to one row per level, keeping the
            /// column count. The layout stays column-major, so the point in row i and column j goes
            /// to index i + j * rowQty.
            /// </summary>
            public virtual void fillEdgeVertStorage(System.Collections.Generic.List<EdgeVertStorage> extVec, int idx)
            {
                EdgeVertStorage est = extVec[idx];
                // The new row count must be stored before the loop, because the write position
                // steps by est.m_rowQty for each column.
                est.m_rowQty = row.Length;
                est.m_visParam = new int[row.Length];
                est.m_vert = new double[row.Length * est.m_colQty * 3];
                // A profile added without textures keeps a null texture array, and
                // copyTextureCoordToArray then does nothing.
                if (est.m_texVert != null)
                {
                    est.m_texVert = new float[row.Length * est.m_colQty * 2];
                }
                for (int i = 0; i < row.Length; i++)
                {
                    row[i].BeginFromStart = true;
                    est.m_visParam[i] = row[i].RowVisibility;
                    Vertex v = row[i].FirstVertex;
                    int pos = 0;
                    for (int j = 0; j < est.m_colQty; j++)
                    {
                        // Example: with 4 levels, the vertex in row 1 and column 2 is written to
                        // point index 1 + 2*4 = 9.
                        v.copyCoordToArray(est.m_vert, i + pos);
                        v.copyTextureCoordToArray(est.m_texVert, i + pos);
                        pos += est.m_rowQty;
                        v = v.getNext();
                    }
                }
            }
        }

        /// <summary>
        /// Makes one pair of neighbouring profiles meet at every level. The end of the left
        /// profile's row is intersected with the start of the right profile's row at the same
        /// height.
        /// </summary>
        private class EdgeDataBalancer
        {
            private EdgeData m_l, m_r;

            public EdgeDataBalancer(EdgeData left, EdgeData right)
            {
                m_l = left;
                m_r = right;
            }

            public virtual bool balanceEdgesData()
            {
                for (int i = 0; i < m_l.row.Length; i++)
                {
                    // The left row is walked backward so its end ray comes first, and the right
                    // row is walked forward. The same EdgeData is the right side of one pair and
                    // the left side of another, so these flags are set again for every pair.
                    m_l.row[i].BeginFromStart = false;
                    m_r.row[i].BeginFromStart = true;
                    // Stops at the first level that cannot be made to meet, leaving higher levels
                    // untouched.
                    if (!intersectRows(m_l.row[i], m_r.row[i]))
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Snaps values within 1e-4 of 0 or 1 to the endpoint before the range check. Example:
            /// -0.00005 counts as inside, 1.00009 is snapped to 1 and counts as inside, and 1.0002
            /// is outside.
            /// </summary>
            private bool isPointInsideSegment(double u)
            {
                if (System.Math.Abs(u) < 0.0001)
                {
                    u = 0.0;
                }
                else if (System.Math.Abs(1.0 - u) < 0.0001)
                {
                    u = 1.0;
                }
                return (u >= 0.0) && (u <= 1.0);
            }

            //проверяет, пересекаются ли два ребра типа Edge2Vert
            //если два ребра пересекаются, то осуществляется переустановка точечных данных вершин  так,
            //чтобы геометрически оба ребра стали одинаковы и тянулись от одной и той же точки до одной и той же точки
            private bool intersectEdges(Edge2Vert e1, Edge2Vert e2)  // if intersected EDGES will have identical vertices and True is returned
            {
                // A cheap check on the bounding boxes l and h rules out segments that are clearly
                // apart before any division is done.
                if (!ContUtil.isRectIntersect(e1.l, e1.h, e2.l, e2.h, true))
                {
                    return false;
                }
                double ax = e1.StartVertPtr.x;
                double bx = e1.EndVertPtr.x;
                double cx = e2.StartVertPtr.x;
                double dx = e2.EndVertPtr.x;
                double ay = e1.StartVertPtr.y;
                double by = e1.EndVertPtr.y;
                double cy = e2.StartVertPtr.y;
                double dy = e2.EndVertPtr.y;

                // tmp is the cross product of the two segment directions. Near zero, the segments
                // are parallel or collinear, and this case is reported as no intersection.
                double tmp = ((dy - cy) * (bx - ax)) - ((dx - cx) * (by - ay));
                if (System.Math.Abs(tmp) < 0.0001)
                {
                    return false;
                }
                // uA and uB are the positions of the crossing along each segment, measured from
                // its start. Example: e1 from (0,0) to (2,0) and e2 from (1,-1) to (1,1) give tmp
                // 4, nA 2 and NB 2, so uA = uB = 0.5 and the point is (1,0).
                double nA = ((dx - cx) * (ay - cy)) - ((dy - cy) * (ax - cx));
                double NB = ((bx - ax) * (ay - cy)) - ((by - ay) * (ax - cx));
                double uA = nA / tmp;
                double uB = NB / tmp;

                if (isPointInsideSegment(uA) && isPointInsideSegment(uB))
                {
                    // The crossing takes the z of e1's start. The texture values passed here are
                    // placeholders, because only the position of v is used.
                    Vertex v = new Vertex(ax + uA * (bx - ax), ay + uA * (by - ay), e1.StartVertPtr.z, 0, 0);
                    e1.StartVertPtr.reInitGeom(v.x, v.y, v.z);
                    if (!float.IsNaN(e1.StartVertPtr.tX))
                    {
                        // This texture update interpolates along the segment by its parameter.
                        e1.StartVertPtr.reInitTexture(e1.StartVertPtr.tX, (float)(e1.StartVertPtr.tY + uA * (e1.EndVertPtr.tY - e1.StartVertPtr.tY)));
                    }
                    // Only the start vertices of the two segments are moved onto the crossing.
                    // Since segments share Vertex objects, the neighbouring edge that ends at each
                    // of these vertices moves too.
                    e2.StartVertPtr.reInitGeom(v.x, v.y, v.z);
                    if (!float.IsNaN(e2.StartVertPtr.tX))
                    {
                        e2.StartVertPtr.reInitTexture(e2.StartVertPtr.tX, (float)(e2.StartVertPtr.tY + uB * (e2.EndVertPtr.tY - e2.StartVertPtr.tY)));
                    }
                    // The bounds are refreshed because the start vertices moved.
                    e1.updateBound();
                    e2.updateBound();
                    return true;
                }
                return false;
            }

            //изменения текстурные координаты вершины, которую будет определять вектор
            private void setTextureCoordinates(EdgeVecDir e, Vertex xV)
            {
                // Must run before the ray vertex is moved, because the ratio uses its old
                // position. v2 is the row neighbour: the next vertex, or the previous one when the
                // ray starts at the last vertex.
                Vertex v1 = e.VertPtr;
                if (float.IsNaN(v1.tX))
                {
                    return;
                }
                Vertex v2 = v1.getNext();
                if (v2 == null)
                {
                    v2 = v1.getPrev();
                }
                double[] l1 = new double[] { v1.x - v2.x, v1.y - v2.y, v1.z - v2.z };
                double[] l2 = new double[] { xV.x - v2.x, xV.y - v2.y, xV.z - v2.z };
                // ratio compares the new point's distance from the neighbour with the old one.
                // Example: neighbour tY 0, ray tY 1, old distance 2 and new distance 3 give a new
                // tY of 1.5 and copy tX from the neighbour.
                float ratio = (float)(drarebex.geom.Vectmatr.vectLength(l2) / drarebex.geom.Vectmatr.vectLength(l1));
                if (!float.IsNaN(v2.tX))
                {
                    v1.reInitTexture(v2.tX, v2.tY + (v1.tY - v2.tY) * ratio);
                }
            }

            //проверяет, пересекаются ли два ребра типа EdgeVecDir
            //если два ребра пересекаются, то осуществляется переустановка точечных данных вершин  так,
            //чтобы геометрически оба ребра стали одинаковы и тянулись от одной и той же точки до одной и той же точки
            private bool intersectEdges(EdgeVecDir e1, EdgeVecDir e2)
            {
                // Intersects the lines of two rays by Cramer's rule on A*x + B*y + C = 0. Example:
                // a ray from (0,0) along (1,0) gives y = 0, and a ray from (2,2) along (0,-1)
                // gives x = 2. det is 1, and the point is (2,0).
                initEdges(e1, e2);
                double det = ((e1.colPtr.B * e2.colPtr.A) - (e2.colPtr.B * e1.colPtr.A));
                if (System.Math.Abs(det) < 0.0001)
                {
                    return false;
                }
                double xA = ((e1.colPtr.C * e2.colPtr.B) - (e1.colPtr.B * e2.colPtr.C));
                double xB = ((e1.colPtr.A * e2.colPtr.C) - (e1.colPtr.C * e2.colPtr.A));
                Vertex tV = new Vertex(xA / det, xB / det, e1.VertPtr.z, 0, 0);
                // The lines' crossing counts only if it lies ahead of both start points, not
                // behind either ray.
                if (e1.isSameDirection(tV) && e2.isSameDirection(tV))
                {
                    // Textures are updated first because setTextureCoordinates measures from each
                    // ray's position before it moves.
                    setTextureCoordinates(e1, tV);
                    setTextureCoordinates(e2, tV);
                    e1.VertPtr.reInitGeom(tV.x, tV.y, tV.z);
                    e2.VertPtr.reInitGeom(tV.x, tV.y, tV.z);
                    return true;
                }
                return false;
            }


            private bool intersectEdges(EdgeVecDir e1, Edge2Vert e2)
            {
                // The segment's line comes from its Column. initEdges sets A and B once per
                // column, so the segment uses whichever edge of that column initialized the column
                // first, together with its own C.
                initEdges(e1, e2);
                double det = ((e1.colPtr.B * e2.colPtr.A) - (e2.colPtr.B * e1.colPtr.A));
                if (System.Math.Abs(det) < 0.0001)
                {
                    return false;
                }
                double xA = ((e1.colPtr.C * e2.colPtr.B) - (e1.colPtr.B * e2.colPtr.C));
                double xB = ((e1.colPtr.A * e2.colPtr.C) - (e1.colPtr.C * e2.colPtr.A));
                Vertex tV = new Vertex(xA / det, xB / det, e1.VertPtr.z, 0, 0);
                double[] point = new double[] { tV.x, tV.y, tV.z };
                // The crossing must be ahead on the ray and fall inside the segment's bounding
                // box, tested as a zero-size box at the point.
                if (e1.isSameDirection(tV) && ContUtil.isRectIntersect(e2.l, e2.h, point, point, true))
                {
                    setTextureCoordinates(e1, tV);
                    e1.VertPtr.reInitGeom(tV.x, tV.y, tV.z);
                    Vertex v1 = e2.StartVertPtr;
                    Vertex v2 = e2.EndVertPtr;
                    // The segment's start texture is rescaled by the fraction of the segment's
                    // length from its start to the crossing. This is computed before the start
                    // vertex is moved onto the crossing.
                    double[] l1 = new double[] { v2.x - v1.x, v2.y - v1.y, v2.z - v1.z };
                    double[] l2 = new double[] { tV.x - v1.x, tV.y - v1.y, tV.z - v1.z };
                    float ratio = (float)(drarebex.geom.Vectmatr.vectLength(l2) / drarebex.geom.Vectmatr.vectLength(l1));
                    if (!float.IsNaN(v1.tX))
                    {
                        v1.reInitTexture(v1.tX, v1.tY + (v2.tY - v1.tY) * ratio);
                    }
                    v1.reInitGeom(tV.x, tV.y, tV.z);
                    e2.updateBound();
                    return true;
                }
                return false;
            }

            /// <summary>
            /// A and B are computed once per column and then reused by later rows. C is recomputed
            /// on every call, because it depends on the specific edge's own point.
            /// </summary>
            private void initEdges(EdgeBase e1, EdgeBase e2)
            {
                if (!e1.colPtr.m_inited)
                {
                    e1.set_AB_ToCol();
                    e1.colPtr.m_inited = true;
                }
                if (!e2.colPtr.m_inited)
                {
                    e2.set_AB_ToCol();
                    e2.colPtr.m_inited = true;
                }
                e1.set_C_ToCol();
                e2.set_C_ToCol();
            }

            /// <summary>
            /// Entry point for any pair of edges. Edges already collapsed by moveEdges never
            /// intersect. The mixed case always passes the ray first, whichever argument it came
            /// in.
            /// </summary>
            public virtual bool intersectEdges(EdgeBase e1, EdgeBase e2)
            {
                if (!e1.m_canIntersect || !e2.m_canIntersect)
                {
                    return false;
                }
                if (e1 is Edge2Vert && e2 is Edge2Vert)
                {
                    return intersectEdges((Edge2Vert)e1, (Edge2Vert)e2);
                }
                if (e1 is EdgeVecDir && e2 is EdgeVecDir)
                {
                    return intersectEdges((EdgeVecDir)e1, (EdgeVecDir)e2);
                }
                if (e1 is EdgeVecDir)
                {
                    return intersectEdges((EdgeVecDir)e1, (Edge2Vert)e2);
                }
                return intersectEdges((EdgeVecDir)e2, (Edge2Vert)e1);
            }

            /// <summary>
            /// Collapses everything in front of the edge that was hit. Walking from the row's
            /// current first edge up to e but not including it, each vertex is moved onto e's start
            /// point and texture, and each edge is disabled. e itself must be reachable from the
            /// first edge in the row's current direction.
            /// </summary>
            private void moveEdges(Row r, EdgeBase e)
            {
                Vertex v = null;
                if (e is EdgeVecDir)
                {
                    v = ((EdgeVecDir)e).VertPtr;
                }
                else if (e is Edge2Vert)
                {
                    v = ((Edge2Vert)e).StartVertPtr;
                }
                EdgeBase l = r.getFirstEdge();
                while (l != e)
                {
                    if (l is EdgeVecDir)
                    {
                        ((EdgeVecDir)l).VertPtr.reInitGeom(v.x, v.y, v.z);
                        ((EdgeVecDir)l).VertPtr.reInitTexture(v.tX, v.tY);
                    }
                    else if (l is Edge2Vert)
                    {
                        ((Edge2Vert)l).StartVertPtr.reInitGeom(v.x, v.y, v.z);
                        ((Edge2Vert)l).StartVertPtr.reInitTexture(v.tX, v.tY);
                        ((Edge2Vert)l).EndVertPtr.reInitGeom(v.x, v.y, v.z);
                        ((Edge2Vert)l).EndVertPtr.reInitTexture(v.tX, v.tY);
                    }
                    l.setCanIntersect(false);
                    l = r.getNext();
                }
            }

            /// <summary>
            /// Tries, in order: points that already coincide, opposite rays, segment against
            /// segment in the first halves, ray against ray, then each first ray against the other
            /// row's segments. The first success returns true, and false means the two rows cannot
            /// be made to meet.
            /// </summary>
            private bool intersectRows(Row r1, Row r2)
            {
                EdgeBase p1 = r1.getFirstEdge();
                EdgeBase p2 = r2.getFirstEdge();
                if (p1 == null || p2 == null)
                {
                    return false;
                }
                // Every row built by addRow or createRow starts and ends with a ray. So the first
                // edge in either direction is an EdgeVecDir, and these casts hold for rows that
                // have edges.
                Vertex v1 = ((EdgeVecDir)p1).VertPtr;
                Vertex v2 = ((EdgeVecDir)p2).VertPtr;
                // The first points already agree within Vertex tolerance, so nothing is moved.
                if (v1 != null && v2 != null && v1.Equals(v2))
                {
                    return true;
                }
                EdgeVecDir ep1, ep2;
                ep1 = (EdgeVecDir)p1;
                ep2 = (EdgeVecDir)p2;
                double uG = drarebex.geom.Vectmatr.getCos(ep1.DirPtr, ep2.DirPtr);
                // Rays pointing against each other are treated as meeting at r1's start point.
                // Only r2's position is moved there, and its texture is left as it was.
                if (System.Math.Abs(uG + 1.0) < 0.001)
                {
                    Vertex v = ep1.VertPtr;
                    ep2.VertPtr.reInitGeom(v.x, v.y, v.z);
                    return true;
                }
                // At most this many edges from each row's start, counting the ray, take part in
                // the segment search. Example: colQty 4 gives 5 columns, so the limit is 5/2 + 1 =
                // 3, covering the ray and two segments.
                int limit1 = r1.m_parent.column.Length / 2 + 1;
                int limit2 = r2.m_parent.column.Length / 2 + 1;
                int i, j;
                for (p1 = r1.getFirstEdge(), i = 0; p1 != null && i != limit1; p1 = r1.getNext(), i++)
                {
                    if (!(p1 is EdgeVecDir))
                    {
                        // getFirstEdge resets r2's cursor for every edge of r1, so each r1 segment
                        // is tested against the same leading part of r2.
                        for (p2 = r2.getFirstEdge(), j = 0; p2 != null && j != limit2; p2 = r2.getNext(), j++)
                        {
                            if (!(p2 is EdgeVecDir) && intersectEdges(p1, p2))
                            {
                                // Both rows are trimmed so that their parts in front of the
                                // meeting segments collapse onto the new shared start point.
                                moveEdges(r1, p1);
                                moveEdges(r2, p2);
                                return true;
                            }
                        }
                    }
                }
                // The segment search moved both cursors, so they are reset here. The walk below
                // starts from the second edge of each row.
                p1 = r1.getFirstEdge();
                p2 = r2.getFirstEdge();
                if (intersectEdges(p1, p2))
                {
                    return true;
                }
                EdgeBase l1 = r1.getNext();
                EdgeBase l2 = r2.getNext();
                // The rows are walked in step until both reach their end rays. A row that reaches
                // its end ray first stops advancing while the other continues.
                while (!(l1 is EdgeVecDir) || !(l2 is EdgeVecDir))
                {
                    // r1's start ray is tested against r2's segments. On a hit, only r2 is
                    // trimmed, because r1's ray vertex was moved directly by intersectEdges.
                    if (!(l2 is EdgeVecDir) && intersectEdges(p1, l2))
                    {
                        moveEdges(r2, l2);
                        return true;
                    }
                    else if (!(l1 is EdgeVecDir) && intersectEdges(p2, l1))
                    {
                        moveEdges(r1, l1);
                        return true;
                    }
                    if (!(l1 is EdgeVecDir))
                    {
                        l1 = r1.getNext();
                    }
                    if (!(l2 is EdgeVecDir))
                    {
                        l2 = r2.getNext();
                    }
                }
                // No way to join these two rows was found, which makes balanceEdgesData and
                // intersectAllEdges report failure.
                return false;
            }
        }
    }
}
