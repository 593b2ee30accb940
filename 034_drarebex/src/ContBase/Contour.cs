/*
 * Holds an outline made of one main ContPath plus optional hole paths, and serialises it to and
 * from a tagged binary record. The shape getters copy point arrays out of the paths and then
 * post-process them. Outlines whose main path ObjType has the BOARDFOLDER bit are mirrored by the
 * MirrorX/MirrorY flags. Other outlines are reversed when the stored start point lies nearer the
 * path's far end. A reversal clears m_fromStart, which tangent reads later, so tangent results
 * depend on which shape getter ran before. Shifting, transform, scale, mirrorX and drawing are
 * forwarded to the main path first and then to each hole.
 */
using drarebex.util;
using drarebex.util.editor;
using CyteRel.bCAD4;
using System;
using System.Collections.Generic;
using drarebex.geom;

namespace ContBase
{
    /// <summary>
    /// Kontura
    /// </summary>
    public class Contour
    {
        /// <summary>
        /// Tolerance used by the height test in isTopPoint and by the start-point comparison in
        /// getMainContourShape.
        /// </summary>
        private const double epsilon = 0.001;

        /// <summary>
        /// Bit masks tested against the main path's ObjType. BASEFOLDER enables
        /// getReferencesPoints; BOARDFOLDER selects mirroring (plus the Y/Z swap in the all-shapes
        /// getters) instead of start-point reversal.
        /// </summary>
        private const int BASEFOLDER = 1;
        private const int BOARDFOLDER = 2;

        /// <summary>
        /// Record tags: CONTOUR_ID opens a record, CONTOUR_END_ID ends the tag loop in readContour,
        /// and the other codes mark each field that writeContour emits.
        /// </summary>
        private const int CONTOUR_ID = 40000;
        private const int CONTOUR_END_ID = -40000;
        private const int CONT_NAME = 40001;
        private const int CONT_MAIN = 40002;
        private const int CONT_HOLES = 40003;
        private const int CONT_TYPE = 40004;
        private const int CONT_START_POINT = 40005;
        private const int CONT_MIRROR_Y = 40006;
        private const int CONT_MIRROR_X = 40007;
        private const int CONT_USED_COUNT = 40008;

        /// <summary>
        /// Reference counter changed only through increaseUsedCount/decreaseUsedCount and persisted
        /// with the record.
        /// </summary>
        private int _usedCount = 0;

        public int ObjType
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Holds whatever int is assigned or read back; the constructor starts it at
        /// IContConst_Fields.MAINFOLDER.
        /// </summary>
        private int m_type;

        private string _name = "";

        /// <summary>
        /// hlavna kontura
        /// </summary>
        private ContPath m_mainContour;

        /// <summary>
        /// diery
        /// </summary>
        private ContPath[] m_holeContour;

        /// <summary>
        /// pociatocny bod kontury
        /// </summary>
        private double[] _startPoint;

        /// <summary>
        /// Returns and stores the instance itself, so the caller and this contour share one
        /// ContPath.
        /// </summary>
        public ContPath MainContour
        {
            get { return m_mainContour; }
            set { m_mainContour = value; }
        }

        /// <summary>
        /// The array is shared the same way; changing its slots changes this contour's holes.
        /// </summary>
        public ContPath[] HoleContours
        {
            get { return m_holeContour; }
            set { m_holeContour = value; }
        }

        /// <summary>
        /// All references start null. Complete, isTopPoint, setBasePoint, getMainContourShape,
        /// getReferencesPoints and tangent dereference the main path, so one must be set before
        /// calling them.
        /// </summary>
        public Contour() : base()
        {
            _usedCount = 0;
            m_mainContour = null;
            m_holeContour = null;
            _startPoint = null;
            ObjType = IContConst_Fields.MAINFOLDER;
        }

        public Contour(string name) : this()
        {
            Name = name;
        }

        public Contour(Contour cont) : this()
        {
            copyFrom(cont);
        }


        /// <summary>
        /// Each path is rebuilt through ContPath's copy constructor rather than shared, and the
        /// start point goes through the StartPoint setter, which copies it. A null source leaves
        /// this contour unchanged, and m_changeCoord is not copied.
        /// </summary>
        public virtual void copyFrom(Contour cont)
        {
            if (cont == null)
                return;

            Name = cont._name;
            m_type = cont.m_type;

            m_fromStart = cont.m_fromStart;
            m_mirror_X = cont.m_mirror_X;
            m_mirror_Y = cont.m_mirror_Y;
            _usedCount = cont._usedCount;

            StartPoint = cont._startPoint;

            // When the source has no main path or no holes, the matching field here keeps its
            // current value; through the copy constructor that value is null.
            if (cont.m_mainContour != null)
            {
                m_mainContour = new ContPath(cont.m_mainContour);
            }

            if (cont.m_holeContour != null && cont.m_holeContour.Length > 0)
            {
                m_holeContour = new ContPath[cont.m_holeContour.Length];
                for (int i = 0; i < m_holeContour.Length; i++)
                    m_holeContour[i] = new ContPath(cont.m_holeContour[i]);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // Null and empty both become string.Empty, so this setter never stores null.
                // readContour assigns _name directly and skips this rule.
                _name = string.IsNullOrEmpty(value) ? string.Empty : string.Copy(value);
            }
        }


        /// <summary>
        /// Adds val with no bounds check; decreaseUsedCount subtracts the same way, so the count
        /// can become negative.
        /// </summary>
        public virtual void increaseUsedCount(int val)
        {
            _usedCount = _usedCount + val;
        }

        public virtual void decreaseUsedCount(int val)
        {
            _usedCount = _usedCount - val;
        }

        public virtual int UsedCount
        {
            get { return _usedCount; }
        }

        /// <summary>
        /// Mirror kontury podla Y
        /// </summary>
        private bool m_mirror_Y = false;

        /// <summary>
        /// Mirror kontury podla X
        /// </summary>
        private bool m_mirror_X = false;

        /// <summary>
        /// The mirror flags leave the stored paths untouched. Only the shape getters read them, and
        /// only for board-type outlines.
        /// </summary>
        public virtual bool MirrorY
        {
            get { return m_mirror_Y; }
            set { m_mirror_Y = value; }
        }

        public virtual bool MirrorX
        {
            get { return m_mirror_X; }
            set { m_mirror_X = value; }
        }

        /// <summary>
        /// Both accessors copy exactly three components, so the stored array is never handed out. A
        /// non-null value with fewer than three elements throws IndexOutOfRangeException.
        /// </summary>
        public virtual double[] StartPoint
        {
            get
            {
                if (_startPoint == null)
                    return null;
                return new double[] { _startPoint[0], _startPoint[1], _startPoint[2] };
            }
            set
            {
                if (value == null)
                {
                    _startPoint = null;
                    return;
                }

                _startPoint = new double[] { value[0], value[1], value[2] };
            }
        }

        /// <summary>
        /// Starts true and is set false by any shape getter that reverses the main path's point
        /// order. Apart from copyFrom, which copies the source's value, nothing here sets it back
        /// to true.
        /// </summary>
        private bool m_fromStart = true;
        /// <summary>
        /// priznak pociatku kresby pociatkom konturu
        /// </summary>
        public virtual bool FromStartFlag
        {
            get { return m_fromStart; }
        }

        /// <summary>
        /// Cleared only while getPerimeter runs. When false, the hole and all-shapes getters return
        /// raw path coordinates without mirroring, swapping or reversal.
        /// </summary>
        private bool m_changeCoord = true;

        /// <summary>
        /// Delegates to the main path, so it throws when none is set.
        /// </summary>
        public bool Complete
        {
            get { return m_mainContour.Complete; }
        }

        public virtual void setContours(ContPath mainContour, ContPath[] holeContour)
        {
            MainContour = mainContour;
            HoleContours = holeContour;
        }


        /// <summary>
        /// Moves the point into the main path's plane with PlaneTform and checks it against the
        /// path's bounding box in that frame. The result is true only when inRect accepts the point
        /// and its second coordinate is within epsilon of the box top, high[1]. Example: with
        /// high[1] = 5, a height of 4.9995 passes (difference 0.0005), while 4.99 fails (0.01 &gt;
        /// 0.001).
        /// </summary>
        public virtual bool isTopPoint(double[] point)
        {
            double[] pt = new double[3];
            Tform tform = MainContour.PlaneTform;
            ContUtil.tformVector(tform, pt, point, false);

            double[] low = new double[3];
            double[] high = new double[3];

            MainContour.getObjectBound(low, high);

            // endPoint is true for points that inRect places outside the box; such points are
            // rejected after the height test.
            bool endPoint = true;
            if (ContPath.inRect(pt, low, high))
                endPoint = false;

            double test = high[1] - pt[1];
            if (Math.Abs(test) > epsilon)
                return false;

            if (endPoint)
                return false;

            return true;
        }

        /// <summary>
        /// Zmeni suradnicovy system tak, ze predany bod je nulovym bodom.
        /// </summary>
        /// <param name="point"></param>
        public virtual void setBasePoint(double[] point)
        {
            // Negating the point gives the shift that moves it to the origin: point (10, 20, 0)
            // yields shift (-10, -20, 0). Holes get the same shift, so they stay in place relative
            // to the main path.
            double[] shift = new double[3];
            shift[0] = -point[0];
            shift[1] = -point[1];
            shift[2] = -point[2];

            m_mainContour.shift(shift);

            if (m_holeContour != null)
            {
                for (int i = 0; i < m_holeContour.Length; i++)
                    m_holeContour[i].shift(shift);
            }
        }


        /// <summary>
        /// Vrati tvar hlavnej kontury
        /// </summary>
        /// <returns></returns>
        public virtual double[] getMainContourShape()
        {
            double[] shape = m_mainContour.getShape();

            // Board outlines are negated in place on y (index 1) and then x (index 0). Unlike
            // mirrorY_Zero and mirrorX_Zero, this step does not reverse the point order.
            if ((m_mainContour.ObjType & BOARDFOLDER) > 0)
            {
                if (m_mirror_Y)
                    mirror_Zero(shape, 1);

                if (m_mirror_X)
                    mirror_Zero(shape, 0);
            }
            else
            {
                // For other outlines, when compareVert reports that the shape does not match the
                // stored start point within epsilon, the order is reversed. The reversal also
                // clears m_fromStart, which changes what tangent returns afterwards.
                if (_startPoint != null)
                {
                    bool ch = !ContUtil.compareVert(shape, _startPoint, epsilon);
                    if (ch)
                    {
                        m_fromStart = false;
                        changeDirection(shape);
                    }
                }
            }

            return shape;
        }


        /// <summary>
        /// Vrati tvary dier v konture
        /// </summary>
        /// <returns></returns>
        public virtual double[][] getHoleContoursShape()
        {
            // Returns null, not an empty array, when there are no holes.
            if (m_holeContour == null || m_holeContour.Length == 0)
                return null;

            double[][] shape = new double[m_holeContour.Length][];
            for (int i = 0; i < shape.Length; i++)
                shape[i] = m_holeContour[i].getShape();

            if (!m_changeCoord)
                return shape;

            // Holes get mirroring only. Each mirror helper first reverses every hole's point order
            // and then negates one axis; there is no Y/Z swap and no start-point reversal here,
            // unlike getAllShapes.
            if ((m_mainContour.ObjType & BOARDFOLDER) > 0)
            {
                if (m_mirror_Y)
                    mirrorY_Zero(shape);

                if (m_mirror_X)
                    mirrorX_Zero(shape);
            }

            return shape;
        }

        /// <summary>
        /// Vrati tvary vsetkych kontur Profily(Vrchná, Spodná, Mitrovacia, Diery...)
        /// </summary>
        /// <returns></returns>
        public virtual double[][] getAllShapes()
        {
            if (m_mainContour == null)
                return null;


            // The main path takes slot 0 and the holes fill slots 1..n through the pre-increment
            // below, which relies on ii starting at 0. Example: two holes give size 3 and slots 0,
            // 1 and 2.
            int size = 0;
            if (m_mainContour != null)
                size++;

            if (m_holeContour != null)
                size += m_holeContour.Length;

            double[][] shapes = new double[size][];
            int ii = 0;
            shapes[ii] = m_mainContour.getShape();

            if (m_holeContour != null)
            {
                for (int j = 0; j < m_holeContour.Length; j++)
                    shapes[++ii] = m_holeContour[j].getShape();
            }


            if (!m_changeCoord)
                return shapes;

            // Each mirror helper reverses point order and negates one axis, then changeY_Z swaps y
            // and z in every vertex. Example with MirrorY only: vertex (1, 2, 3) becomes (1, -2,
            // 3) and then (1, 3, -2). With both flags set, the order is reversed twice and ends in
            // its original sequence.
            if ((m_mainContour.ObjType & BOARDFOLDER) > 0)
            {
                if (m_mirror_Y)
                    mirrorY_Zero(shapes);

                if (m_mirror_X)
                    mirrorX_Zero(shapes);

                changeY_Z(shapes); //hack XY
            }
            else
            {
                // The first and last vertices of the main shape are compared by distance to the
                // start point. If the last one is strictly closer, every shape (main and holes) is
                // reversed and m_fromStart is cleared; equal distances keep the order.
                bool ch = false;
                if (_startPoint != null)
                {
                    double dist0 = Vectmatr.vectDist3(shapes[0], _startPoint);

                    // Offset of the last vertex: a 12-value shape has 4 vertices, so mi = (4 - 1)
                    // * 3 = 9 and values 9..11 are read.
                    int mi = shapes[0].Length / 3;
                    mi--;
                    mi *= 3;
                    double[] pp = new double[3];
                    Vectmatr.vectCopy(pp, shapes[0], 0, mi);
                    double dist1 = Vectmatr.vectDist3(pp, _startPoint);

                    ch = dist0 > dist1;
                }

                if (ch)
                {
                    m_fromStart = false;
                    changeDirection(shapes);
                }
            }

            return shapes;
        }


        /// <summary>
        /// Vrati tvary vsetkych widitelny kontur (Vrchná, Spodná, Dekoracna, Diery...)
        /// </summary>
        /// <returns></returns>
        public virtual double[][] getAllVisibleShapes()
        {
            // Follows the same steps as getAllShapes, but from getVisibleShape; the size starts at
            // 1 because a null main path has already returned.
            if (m_mainContour == null)
                return null;

            int size = 1; // mitrovacia
            if (m_holeContour != null)
                size += m_holeContour.Length;

            double[][] shapes = new double[size][];
            int ii = 0;
            shapes[ii] = m_mainContour.getVisibleShape();

            if (m_holeContour != null)
            {
                for (int j = 0; j < m_holeContour.Length; j++)
                    shapes[++ii] = m_holeContour[j].getVisibleShape();
            }

            if (!m_changeCoord)
                return shapes;

            if ((m_mainContour.ObjType & BOARDFOLDER) > 0)
            {
                if (m_mirror_Y)
                    mirrorY_Zero(shapes);

                if (m_mirror_X)
                    mirrorX_Zero(shapes);

                changeY_Z(shapes); //hack XY
            }
            else
            {
                // Uses the same first-versus-last-vertex test as getAllShapes, applied to the
                // visible shapes.
                bool ch = false;
                if (_startPoint != null)
                {
                    double dist0 = Vectmatr.vectDist3(shapes[0], _startPoint);

                    int mi = shapes[0].Length / 3;
                    mi--;
                    mi *= 3;
                    double[] pp = new double[3];
                    Vectmatr.vectCopy(pp, shapes[0], 0, mi);
                    double dist1 = Vectmatr.vectDist3(pp, _startPoint);

                    ch = dist0 > dist1;
                }

                if (ch)
                {
                    m_fromStart = false;
                    changeDirection(shapes);
                }
            }

            return shapes;
        }


        /// <summary>
        /// Precita datovu strukturu kontury z predaneho suboru
        /// </summary>
        /// <param name="ms"></param>
        /// <returns></returns>
        public static Contour readContour(IDataStream ms)
        {
            // The position is remembered so that a stream not starting with CONTOUR_ID is rewound
            // and null is returned without consuming anything.
            long pos = ms.GetPosition();

            if (ms.ReadInt() != CONTOUR_ID)
            {
                ms.SetPosition(pos);
                return null;
            }

            Contour cont = new Contour();

            // The size counts the whole record as writeContour writes it: the ID, this size field
            // and the body that ends with CONTOUR_END_ID.
            long size = ms.ReadLong();

            int code = 0;
            // Fields are driven by tags and may arrive in any order; a tag that is absent, such as
            // the start point, leaves the constructor default.
            while ((code = ms.ReadInt()) != CONTOUR_END_ID)
            {
                switch (code)
                {
                    case CONT_NAME:
                        cont._name = ms.ReadString();
                        break;

                    case CONT_MAIN:
                        cont.m_mainContour = ContPath.read(ms);
                        if (cont.m_mainContour == null)
                        {
                            cont = null;
                            // Recovery: pos + size - INT_SIZE is the offset of the trailing
                            // CONTOUR_END_ID. The next ReadInt in the loop condition reads that
                            // marker and the loop ends with the stream just past this record, so
                            // null is returned. Example: a record at pos 100 with size 80 seeks to
                            // 100 + 80 - INT_SIZE.
                            ms.SetPosition(pos + size - SimpleData.INT_SIZE);
                        }
                        break;

                    case CONT_HOLES:
                        // Number of hole paths. Zero means no holes; a negative count, or any hole
                        // that fails to read, abandons the whole contour with the same seek.
                        int tmp = ms.ReadInt();

                        if (tmp == 0)
                            cont.m_holeContour = null;
                        else if (tmp < 0)
                        {
                            cont = null;
                            ms.SetPosition(pos + size - SimpleData.INT_SIZE);
                        }
                        else
                        {
                            List<ContPath> holes = new List<ContPath>();
                            for (int i = 0; i < tmp; i++)
                            {
                                ContPath hole = ContPath.read(ms);
                                if (hole == null)
                                {
                                    holes = null;
                                    break;
                                }
                                holes.Add(hole);
                            }

                            if (holes == null)
                            {
                                cont = null;
                                ms.SetPosition(pos + size - SimpleData.INT_SIZE);
                            }
                            else
                                cont.m_holeContour = holes.ToArray();
                        }
                        break;


                    case CONT_TYPE:
                        cont.m_type = ms.ReadInt();
                        break;

                    case CONT_START_POINT:
                        // Reads three doubles straight into the field, bypassing the StartPoint
                        // setter.
                        cont._startPoint = ms.ReadDoubles(3);
                        break;

                    case CONT_MIRROR_Y:
                        cont.m_mirror_Y = ms.ReadBoolean();
                        break;

                    case CONT_MIRROR_X:
                        cont.m_mirror_X = ms.ReadBoolean();
                        break;

                    case CONT_USED_COUNT:
                        cont._usedCount = ms.ReadInt();
                        break;

                    default:
                        // Any unrecognised tag abandons the whole record with the same seek to the
                        // end marker.
                        cont = null;
                        ms.SetPosition(pos + size - SimpleData.INT_SIZE);
                        break;
                }
            }
            return cont;
        }

        /// <summary>
        /// Zapise datovu strukturu kontury do predaneho suboru
        /// </summary>
        /// <param name="ms"></param>
        /// <returns></returns>
        public virtual bool writeContour(IDataStream ms)
        {
            // The body is built in memory first so its length is known before the header goes out;
            // the size field then counts header and body, matching the seek arithmetic in
            // readContour.
            bool returnCode = true;

            try
            {
                SupportClass.MemoryStream mem = new SupportClass.MemoryStream();

                SimpleData.writeSimpleData(mem, CONT_NAME, _name);

                if (m_mainContour != null)
                {
                    // The main path is written as a bare tag followed by ContPath.write, matching
                    // readContour, which calls ContPath.read right after CONT_MAIN. Without a main
                    // path the tag is left out.
                    mem.WriteInt(CONT_MAIN);
                    m_mainContour.write(mem);
                }

                // A null hole array is stored as count 0, which readContour reads back as null.
                if (m_holeContour == null)
                    SimpleData.writeSimpleData(mem, CONT_HOLES, 0);
                else
                {
                    SimpleData.writeSimpleData(mem, CONT_HOLES, m_holeContour.Length);
                    for (int i = 0; i < m_holeContour.Length; i++)
                        m_holeContour[i].write(mem);
                }

                SimpleData.writeSimpleData(mem, CONT_TYPE, m_type);
                // The start point is written only when set; on reading, its absence leaves
                // _startPoint null.
                if (_startPoint != null)
                    SimpleData.writeSimpleData(mem, CONT_START_POINT, _startPoint);

                SimpleData.writeSimpleData(mem, CONT_MIRROR_Y, m_mirror_Y);
                SimpleData.writeSimpleData(mem, CONT_MIRROR_X, m_mirror_X);
                SimpleData.writeSimpleData(mem, CONT_USED_COUNT, _usedCount);

                mem.WriteInt(CONTOUR_END_ID);


                // Rewinding lets ReadBytes copy the body from its first byte.
                mem.Position = 0;

                ms.WriteInt(CONTOUR_ID);
                // Record size: the body plus one int (CONTOUR_ID) and one long (this field).
                ms.WriteLong(mem.Length + SimpleData.INT_SIZE + SimpleData.LONG_SIZE);
                ms.WriteBytes(mem.ReadBytes((int)mem.Length));

                returnCode = true;
            }
            catch (Exception)
            {
                // Any exception during building or writing yields false.
                returnCode = false;
            }
            return returnCode;
        }


        /// <summary>
        /// Zapise Datovu strukturu profilu do suboru
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public virtual bool writeContour(SupportClass.File file)
        {
            // Uses the same record layout as the IDataStream overload, written to a
            // SupportClass.File.
            bool returnCode = true;

            try
            {
                SupportClass.MemoryStream mem = new SupportClass.MemoryStream();

                SimpleData.writeSimpleData(mem, CONT_NAME, _name);

                if (m_mainContour != null)
                {
                    mem.WriteInt(CONT_MAIN);
                    m_mainContour.write(mem);
                }

                if (m_holeContour == null)
                    SimpleData.writeSimpleData(mem, CONT_HOLES, 0);
                else
                {
                    SimpleData.writeSimpleData(mem, CONT_HOLES, m_holeContour.Length);
                    for (int i = 0; i < m_holeContour.Length; i++)
                        m_holeContour[i].write(mem);
                }

                SimpleData.writeSimpleData(mem, CONT_TYPE, m_type);
                if (_startPoint != null)
                    SimpleData.writeSimpleData(mem, CONT_START_POINT, _startPoint);

                SimpleData.writeSimpleData(mem, CONT_MIRROR_Y, m_mirror_Y);
                SimpleData.writeSimpleData(mem, CONT_MIRROR_X, m_mirror_X);
                SimpleData.writeSimpleData(mem, CONT_USED_COUNT, _usedCount);

                mem.WriteInt(CONTOUR_END_ID);


                mem.Position = 0;

                file.WriteInt(CONTOUR_ID);
                file.WriteLong(mem.Length + SimpleData.INT_SIZE + SimpleData.LONG_SIZE);
                file.WriteBytes(mem.ReadBytes((int)mem.Length));

                returnCode = true;
            }
            catch (Exception)
            {
                returnCode = false;
            }
            return returnCode;
        }

        /// <summary>
        /// Zobrazi obsah kontury ale nepocita jeho suradky voci lavemu dolnemu rohu ci inemu bodu.
        /// </summary>
        /// <param name="ctxt"></param>
        /// <param name="bp"></param>
        /// <returns></returns>
        public virtual List<int> draw(bCAD ctxt, double[] bp)
        {
            // Object ids are collected in drawing order, main path first and then each hole, and
            // the same bp is passed to every path.
            List<int> _objs = new List<int>();

            if (m_mainContour != null)
                _objs.AddRange(m_mainContour.draw(ctxt, bp));

            if (m_holeContour != null)
                for (int i = 0; i < m_holeContour.Length; i++)
                    _objs.AddRange(m_holeContour[i].draw(ctxt, bp));

            return _objs;
        }

        public virtual List<int> draw(bCAD ctxt, double[] bp, int color)
        {
            // setColor returns the previous colour, which is restored after drawing.
            int oldColor = bCAD.setColor(color);

            List<int> objs = draw(ctxt, bp);

            bCAD.setColor(oldColor);

            return objs;
        }

        public List<int> draw(bCAD ctxt)
        {
            // Draws with colour 0 and a zero base point, through draw(ctxt, new double[3]).
            return draw(ctxt, 0);
        }

        public List<int> draw(bCAD ctxt, int color)
        {
            int oldColor = bCAD.setColor(color);

            List<int> objs = draw(ctxt, new double[3]);

            bCAD.setColor(oldColor);

            return objs;
        }


        public virtual double[] getReferencesPoints()
        {
            // Only outlines whose main path has the BASEFOLDER bit return points: the reference
            // points of every item in the main path, concatenated in path order. Holes contribute
            // nothing, and other outlines get null.
            if ((m_mainContour.ObjType & BASEFOLDER) > 0)
            {
                List<double> points = new List<double>();

                for (int i = 0; i < m_mainContour.Count; i++)
                {
                    points.AddRange(m_mainContour[i].m_item.getReferencesPoints());
                }
                return points.ToArray();
            }
            return null;
        }

        public virtual double getPerimeter()
        {
            if (m_mainContour == null)
                return 0.0;

            // Measures only the main path; holes are not included in the perimeter.
            m_changeCoord = false;
            double perimeter = ContUtil.getPerimeter(m_mainContour.getShape());
            m_changeCoord = true;

            return perimeter;
        }


        /// <summary>
        /// Prerata kontury do predam tform a to tak ze voci pocatku 0,0,0
        /// </summary>
        /// <param name="tf"></param>
        public virtual void transform(Tform tf)
        {
            // The same Tform is applied to the main path and to every non-null hole, so they stay
            // aligned.
            if (m_mainContour != null)
                m_mainContour.transform(tf);

            if (m_holeContour != null && m_holeContour.Length != 0)
            {
                for (int i = 0; i < m_holeContour.Length; i++)
                {
                    if (m_holeContour[i] != null)
                        m_holeContour[i].transform(tf);
                }
            }
        }

        public virtual void scale(double[] m_base, double scale)
        {
            if (m_mainContour != null)
                m_mainContour.scale(m_base, scale);

            if (m_holeContour != null && m_holeContour.Length != 0)
            {
                for (int i = 0; i < m_holeContour.Length; i++)
                {
                    if (m_holeContour[i] != null)
                        m_holeContour[i].scale(m_base, scale);
                }
            }
        }

        public virtual void mirrorX(double[] m_base)
        {
            if (m_mainContour != null)
                m_mainContour.mirrorX(m_base);

            if (m_holeContour != null && m_holeContour.Length != 0)
            {
                for (int i = 0; i < m_holeContour.Length; i++)
                {
                    if (m_holeContour[i] != null)
                        m_holeContour[i].mirrorX(m_base);
                }
            }
        }


        /// <summary>
        /// Vrati suradnice rohov obdlzcnika ktory ohranicuje predany obsah.
        /// Pociatok je v lavom dolnom rohu.
        /// </summary>
        /// <param name="low"></param>
        /// <param name="high"></param>
        public virtual void getObjectBound(double[] low, double[] high)
        {
            // With a main path, the bounds come from it alone and the holes are not consulted.
            // Without one, low and high are zeroed and then widened by every non-null hole, so the
            // origin always lies inside: hole bounds (2,3,0)-(5,6,0) give (0,0,0)-(5,6,0). That
            // branch needs low and high with at least three elements.
            if (m_mainContour != null)
            {
                m_mainContour.getObjectBound(low, high);
                return;
            }
            else
            {
                for (int i = 0; i < low.Length; i++) low[i] = 0;
                for (int i = 0; i < high.Length; i++) high[i] = 0;
            }


            if (m_holeContour != null && m_holeContour.Length != 0)
            {
                double[] m_low = new double[3];
                double[] m_high = new double[3];

                for (int i = 0; i < m_holeContour.Length; i++)
                {
                    if (m_holeContour[i] != null)
                    {
                        m_holeContour[i].getObjectBound(m_low, m_high);
                        for (int j = 0; j < m_low.Length; j++)
                        {
                            low[j] = Math.Min(low[j], m_low[j]);
                            high[j] = Math.Max(high[j], m_high[j]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vrati vektor 1. alebo predposcedneho segmentu kontury(bod oznacuje zaciatok/koniec vektora)
        /// </summary>
        /// <param name="begin"></param>
        /// <returns></returns>
        public virtual double[] tangent(bool begin)
        {
            // If a shape getter reversed the main path (m_fromStart false), begin is flipped so
            // the requested end matches the reversed order the caller received.
            begin = m_fromStart ? begin : !begin;
            return m_mainContour.tangent(begin);
        }


        /// <summary>
        /// Swaps x and z of every vertex of every shape, in place.
        /// </summary>
        private void changeX_Z(double[][] shape)
        {
            for (int i = 0; i < shape.Length; i++)
                changeX_Z(shape[i]);
        }

        private void changeX_Z(double[] shape)
        {
            for (int i = 0; i < shape.Length; i += 3)
            {
                int c = i + 2;
                double tmp = shape[i];
                shape[i] = shape[c];
                shape[c] = tmp;
            }
        }

        private void changeY_Z(double[][] shape)
        {
            for (int i = 0; i < shape.Length; i++)
                changeY_Z(shape[i]);
        }

        /// <summary>
        /// Starting at index 1 and stepping by 3, swaps each vertex's y and z: (1, 2, 3) becomes
        /// (1, 3, 2).
        /// </summary>
        private void changeY_Z(double[] shape)
        {
            for (int i = 1; i < shape.Length; i += 3)
            {
                int c = i + 1;
                double tmp = shape[i];
                shape[i] = shape[c];
                shape[c] = tmp;
            }
        }

        /// <summary>
        /// Zmeni smer priebehu kontury
        /// </summary>
        /// <param name="shape"></param>
        private void changeDirection(double[] shape)
        {
            // Reverses the vertex order in place by swapping the j-th vertex from the front with
            // the j-th from the back. mp is half the vertex count, rounded down: 5 vertices (15
            // values) give mp = 2, so v0 swaps with v4 and v1 with v3 while v2 stays.
            double[] p = new double[3];
            int mp = shape.Length / 3 / 2;

            int mi = shape.Length - 3;
            int i = 0;
            for (int j = 0; j < mp; j++)
            {
                Vectmatr.vectCopy(p, shape, 0, i);
                Vectmatr.vectCopy(shape, shape, i, mi);
                Vectmatr.vectCopy(shape, p, mi, 0);
                i += 3;
                mi -= 3;
            }
        }


        private void changeDirection(double[][] shape)
        {
            for (int i = 0; i < shape.Length; i++)
                changeDirection(shape[i]);
        }


        /// <summary>
        /// Preklopi kontru v osi y demo krivky.
        /// </summary>
        /// <param name="shape"></param>
        private void mirrorY_Zero(double[][] shape)
        {
            // Reversing the order before negating y keeps each mirrored path running with the
            // turning sense it had before the mirror; mirrorX_Zero does the same for x.
            changeDirection(shape);
            for (int i = 0; i < shape.Length; i++)
                mirror_Zero(shape[i], 1);
        }

        /// <summary>
        /// Preklopi kontru v osi x demo krivky.
        /// </summary>
        /// <param name="shape"></param>
        private void mirrorX_Zero(double[][] shape)
        {
            changeDirection(shape);
            for (int i = 0; i < shape.Length; i++)
                mirror_Zero(shape[i], 0);
        }

        /// <summary>
        /// Premietnutie bodov krivky voci osi y alebo x.
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="index"></param>
        private void mirror_Zero(double[] shape, int index)
        {
            // Negates the value at index, index + 3 and so on, which is one axis of every vertex:
            // 1 for y, 0 for x.
            for (int i = index; i < shape.Length; i += 3)
                shape[i] = -shape[i];
        }

        public virtual bool getContourBound(double[] low, double[] high)
        {
            // Returns false for a missing or empty main path and leaves low and high untouched;
            // otherwise it fills them through getObjectBound.
            if (m_mainContour == null || m_mainContour.Count == 0)
                return false;
            getObjectBound(low, high);
            return true;
        }

        public override bool Equals(Object obj)
        {
            // Equality covers the mirror flags, name, type and paths; the start point, the used
            // count and m_fromStart are not compared.
            Contour m_cont = obj as Contour;

            if (m_cont == null)
                return false;

            if (m_mirror_X != m_cont.m_mirror_X) return false;
            if (m_mirror_Y != m_cont.m_mirror_Y) return false;
            if (!ContUtil.compareObject(_name, m_cont._name)) return false;
            if (m_type != m_cont.m_type) return false;
            if (!ContUtil.compareObject(m_mainContour, m_cont.m_mainContour)) return false;
            if (!ContUtil.compareObject(m_holeContour, m_cont.m_holeContour)) return false;

            return true;
        }

        public static Contour MakeBy(double[] line_triplets)
        {
            // Returns null when ContPath.MakeBy returns null; otherwise a contour with only a main
            // path and default settings.
            Contour cont = null;
            ContPath path = ContPath.MakeBy(line_triplets);
            if (path != null)
            {
                cont = new Contour();
                cont.MainContour = path;
            }
            return cont;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
