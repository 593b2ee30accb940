/*
 * Builds a fastening angle in the drawing as a group of one or two plate boxes, plus two axis
 * lines when asked, and keeps its sizes and texts as object data and its axes as object vertices.
 * createFasteningAngleA or createFasteningAngleB sets the form and hands everything to create,
 * which makes the parts, groups them and writes the data through dataToByte. fromBCAD reads an
 * existing object back through byteToData and the vertex block. getStepCilinder and
 * getCommonBinding then work from the restored fields, so they give sensible results only after
 * create or fromBCAD.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.sys;
using fo.material;

namespace fo
{
    /// <summary>
    /// Fastening angle (form A or B) in the drawing: an L-shaped plate of sheet steel whose arms
    /// run a along x and b along z from the insertion point, 2c wide, with a hole of diameter d in
    /// each arm, at h from the corner (form B: h1 in the first arm, h in the second). The sizes,
    /// name, code, comment, price and currency are kept in the object's data, its axes (insertion
    /// point and the ends of the arms) in its vertices.
    /// </summary>
    public class FasteningAngle : BindingObject
    {
        /// <summary>
        /// Thickness of the plate.
        /// </summary>
        public const double THICKNESS = 2.0;

        /// <summary>
        /// First int of the data block. byteToData rejects a block that starts with any other
        /// value, so a change to the layout in dataToByte needs a new value here.
        /// </summary>
        private const int VERSION = 0x16052006;

        public string comment = string.Empty;
        public string m_currency = string.Empty;
        public double m_price;
        public bool drawAxis;

        /// <summary>
        /// Set by createFasteningAngleA or createFasteningAngleB before create runs;
        /// getCommonBinding uses it to pick the catalogue class.
        /// </summary>
        private int m_type;
        /// <summary>
        /// m_h1 is the hole distance in the first arm. Form A passes h for both, so there m_h1
        /// equals m_h.
        /// </summary>
        private double m_a, m_b, m_c, m_d, m_h, m_h1;
        private int m_dir;
        /// <summary>
        /// -1 means no colour. create applies it only when it is 0 or more, so setColor must come
        /// before create.
        /// </summary>
        private int m_color = -1;
        /// <summary>
        /// Insertion point, end of the x arm and end of the z arm, already transformed by tf into
        /// drawing coordinates; getStepCilinder builds its frame from them.
        /// </summary>
        private double[] m_axes = new double[9];

        public FasteningAngle(bCADEditor ctxt) : base()
        {
            _ctxt = ctxt;
            Name = "FasteningAngle";
        }

        public virtual void setFasteningAngleName(string name)
        {
            Name = FurUtil.getString(name);
        }

        public virtual void setColor(int color)
        {
            m_color = color;
        }

        /// <summary>
        /// 0 for form A, 1 for form B.
        /// </summary>
        public virtual int getFasteningAngleType()
        {
            return m_type;
        }

        /// <summary>
        /// The insertion point and the ends of the two arms (three x, y, z points).
        /// </summary>
        public virtual double[] getAxes()
        {
            // A copy, so callers cannot change the stored axes.
            return (double[])m_axes.Clone();
        }

        public virtual int createFasteningAngleA(double[] bp, double a, double b, double c, double d, double h, int dir, Tform tf, bool axes)
        {
            m_type = 0;
            return create(bp, a, b, c, d, h, h, dir, tf, axes);
        }

        public virtual int createFasteningAngleB(double[] bp, double a, double b, double c, double d, double h1, double h, int dir, Tform tf, bool axes)
        {
            m_type = 1;
            return create(bp, a, b, c, d, h1, h, dir, tf, axes);
        }

        private int create(double[] bp, double a, double b, double c, double d, double h1, double h, int dir, Tform tf, bool axes)
        {
            m_a = a; m_b = b; m_c = c; m_d = d; m_h1 = h1; m_h = h; m_dir = dir;
            drawAxis = axes;
            // Each arm is 2c wide. Example: a = 40, b = 40, c = 10 gives w = 20; the first box
            // covers x 0..40, z 0..20 and the second x 0..20, z 20..40.
            double w = 2 * c;
            List<int> parts = new List<int>();
            parts.Add(createPlate(bp, 0, 0, a, w, tf));
            // When b is not more than w, the first box already reaches the end of the z arm, so no
            // second box is made.
            if (b > w) parts.Add(createPlate(bp, 0, w, w, b - w, tf));
            m_axes = new double[] { bp[0], bp[1], bp[2], bp[0] + a, bp[1], bp[2], bp[0], bp[1], bp[2] + b };
            // Applies tf to all nine values in place, so the axis lines and the stored vertices
            // are in the frame of the plates.
            FurUtil.tformVector(tf, m_axes);
            if (axes)
            {
                parts.Add(bCAD.createLine(new double[] { m_axes[0], m_axes[1], m_axes[2] }, new double[] { m_axes[3], m_axes[4], m_axes[5] }));
                parts.Add(bCAD.createLine(new double[] { m_axes[0], m_axes[1], m_axes[2] }, new double[] { m_axes[6], m_axes[7], m_axes[8] }));
            }
            // Any part id of 0 or less counts as a failure, and create returns -1 before grouping.
            foreach (int p in parts)
                if (p <= 0) return -1;
            int id = bCAD.makeGroup(0, parts.ToArray());
            if (id <= 0) return -1;
            if (m_color >= 0)
                FurUtil.setColor(_ctxt, id, m_color, false);
            // ObjID is set before the kind, vertices and data are stored; fromBCAD later reads the
            // same two guids.
            ObjID = id;
            bCAD.setObjectKind(id, Name);
            bCAD.setObjectVertices(id, StdGuids.FasteningAngleAxisGuid, m_axes);
            bCAD.setObjectData(id, StdGuids.FasteningAngleGuid, dataToByte());
            FurUtil.setSameObjectCommentName(_ctxt, id, Name);
            return id;
        }

        /// <summary>
        /// A box of the plate's thickness over x in [x, x + dx], z in [z, z + dz] from bp.
        /// </summary>
        private static int createPlate(double[] bp, double x, double z, double dx, double dz, Tform tf)
        {
            // Corner i takes +dx when bit 0 is set, +THICKNESS in y when bit 1 is set and +dz when
            // bit 2 is set. Example: i = 5 (binary 101) gives x + dx, y + 0, z + dz.
            double[] v = new double[24];
            for (int i = 0; i < 8; i++)
            {
                v[i * 3] = bp[0] + x + ((i & 1) != 0 ? dx : 0);
                v[i * 3 + 1] = bp[1] + ((i & 2) != 0 ? THICKNESS : 0);
                v[i * 3 + 2] = bp[2] + z + ((i & 4) != 0 ? dz : 0);
            }
            FurUtil.tformVector(tf, v);
            // Twelve triangles by corner index, two for each of the box's six faces.
            int[] faces = {
                0, 2, 1, 1, 2, 3, 4, 5, 6, 5, 7, 6,
                0, 1, 4, 1, 5, 4, 2, 6, 3, 3, 6, 7,
                0, 4, 2, 2, 4, 6, 1, 3, 5, 3, 7, 5 };
            // The box's twelve edges as pairs of corner indices.
            int[] edges = { 0, 1, 1, 3, 3, 2, 2, 0, 4, 5, 5, 7, 7, 6, 6, 4, 0, 4, 1, 5, 2, 6, 3, 7 };
            return bCAD.createSurface(v, faces, edges);
        }

        /// <summary>
        /// The hole of arm i (0 or 1) as a step cylinder through the plate, or null.
        /// </summary>
        public virtual StepCilinder getStepCilinder(int i)
        {
            // Only arms 0 and 1 have holes, and a diameter of 0 or less means there is no hole.
            if (i < 0 || i > 1 || m_d <= 0) return null;
            double[] axes = m_axes;
            double[] o = { axes[0], axes[1], axes[2] };
            // Unit vectors along the two arms. Either is null when its arm is shorter than the
            // tolerance.
            double[] ex = unit(axes, 3, o), ez = unit(axes, 6, o);
            if (ex == null || ez == null) return null;
            // Cross product of the two arm directions, perpendicular to both arms; the cylinder
            // runs along it.
            double[] ey = { ex[1] * ez[2] - ex[2] * ez[1], ex[2] * ez[0] - ex[0] * ez[2], ex[0] * ez[1] - ex[1] * ez[0] };
            double along = i == 0 ? m_h1 : m_h, across = m_c;
            double[] c0 = new double[3];
            for (int k = 0; k < 3; k++)
                c0[k] = o[k] + (i == 0 ? ex[k] * along + ez[k] * across : ex[k] * across + ez[k] * along);
            StepCilinder sc = new StepCilinder(_ctxt, 1);
            sc.setStep(0, THICKNESS, m_d, m_d);
            // Two points, the hole centre and the centre moved THICKNESS along ey, which give the
            // cylinder's axis.
            sc.basePoints = new double[] { c0[0], c0[1], c0[2], c0[0] + ey[0] * THICKNESS, c0[1] + ey[1] * THICKNESS, c0[2] + ey[2] * THICKNESS };
            sc.Name = Name;
            sc.ObjID = ObjID;
            return sc;
        }

        private static double[] unit(double[] axes, int from, double[] o)
        {
            double[] v = { axes[from] - o[0], axes[from + 1] - o[1], axes[from + 2] - o[2] };
            double l = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            if (l < FurnitureObject.tolerance) return null;
            return new double[] { v[0] / l, v[1] / l, v[2] / l };
        }

        /// <summary>
        /// The catalogue entry of this angle (form A or B) with its currency looked up in the
        /// currency list.
        /// </summary>
        public virtual CommonBinding getCommonBinding(ListMat currency)
        {
            CommonBinding cb;
            // Form A becomes FasteningAngleA typed FASTENINGANGLE; any other type becomes
            // FasteningAngleB typed BUCKLE.
            if (m_type == 0)
            {
                SimpleBnd.FasteningAngleA faa = new SimpleBnd.FasteningAngleA();
                faa.a = m_a; faa.b = m_b; faa.c = m_c; faa.d = m_d; faa.h = m_h;
                faa.type = BindingType.FASTENINGANGLE;
                cb = faa;
            }
            else
            {
                SimpleBnd.FasteningAngleB fab = new SimpleBnd.FasteningAngleB();
                fab.a = m_a; fab.b = m_b; fab.c = m_c; fab.d = m_d; fab.h1 = m_h1; fab.h = m_h;
                fab.type = BindingType.BUCKLE;
                cb = fab;
            }
            cb.creator = this;
            cb.currency = null;
            // Currency stays null unless both the name and the list are given and the found object
            // is a CurrencyProp.
            if (m_currency != null && currency != null)
                cb.currency = currency.findObject(m_currency) as CurrencyProp;
            cb.price = m_price;
            cb.Name = Name;
            cb.code = Code;
            cb.comment = comment;
            cb.drawAxis = drawAxis;
            return cb;
        }

        private byte[] dataToByte()
        {
            // Layout: version, type, dir, a, b, c, d, h1, h, then name, code, comment, currency
            // and price. byteToData reads it in exactly this order.
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            ms.WriteInt(VERSION);
            ms.WriteInt(m_type);
            ms.WriteInt(m_dir);
            ms.WriteDouble(m_a); ms.WriteDouble(m_b); ms.WriteDouble(m_c);
            ms.WriteDouble(m_d); ms.WriteDouble(m_h1); ms.WriteDouble(m_h);
            // Null strings are written as empty strings, so after a read they come back empty, not
            // null.
            ms.WriteString(Name ?? string.Empty);
            ms.WriteString(Code ?? string.Empty);
            ms.WriteString(comment ?? string.Empty);
            ms.WriteString(m_currency ?? string.Empty);
            ms.WriteDouble(m_price);
            ms.Position = 0;
            byte[] res = ms.ReadBytes((int)ms.Length);
            ms.Close();
            return res;
        }

        private bool byteToData(byte[] data)
        {
            try
            {
                SupportClass.MemoryStream ms = new SupportClass.MemoryStream(data);
                if (ms.ReadInt() != VERSION) return false;
                m_type = ms.ReadInt();
                m_dir = ms.ReadInt();
                m_a = ms.ReadDouble(); m_b = ms.ReadDouble(); m_c = ms.ReadDouble();
                m_d = ms.ReadDouble(); m_h1 = ms.ReadDouble(); m_h = ms.ReadDouble();
                Name = ms.ReadString();
                Code = ms.ReadString();
                comment = ms.ReadString();
                m_currency = ms.ReadString();
                m_price = ms.ReadDouble();
                return true;
            }
            catch (Exception e)
            {
                baseDir.traceErrorMessage(e);
                return false;
            }
        }

        public static bool isThisType(int obj)
        {
            return bCAD.chkObjectData(obj, StdGuids.FasteningAngleGuid) == 1;
        }

        public override bool fromBCAD(int objID)
        {
            byte[] data = bCAD.getObjectData(objID, StdGuids.FasteningAngleGuid);
            if (data == null || !byteToData(data)) return false;
            double[] axes = bCAD.getObjectVertices(objID, StdGuids.FasteningAngleAxisGuid);
            // The vertex block is taken only when it holds at least nine values; otherwise the
            // previous m_axes stays.
            if (axes != null && axes.Length >= 9) m_axes = axes;
            // The plates give a group one or two parts and the axis lines add two more, so more
            // than two parts means the axes were drawn.
            drawAxis = bCAD.getObjectType(objID) == bCAD.typeGroup && bCAD.analyseGroup(objID).Length > 2;
            ObjID = objID;
            return true;
        }

        /// <summary>
        /// The fastening angles among the objects; null when there are none.
        /// </summary>
        public static FasteningAngle[] createObjectsFromArray(bCADEditor ctxt, int[] objID)
        {
            if (objID == null) return null;
            List<FasteningAngle> res = new List<FasteningAngle>();
            foreach (int id in objID)
            {
                if (!isThisType(id)) continue;
                FasteningAngle fa = new FasteningAngle(ctxt);
                if (fa.fromBCAD(id)) res.Add(fa);
            }
            // Null rather than an empty array when none of the ids is a readable fastening angle.
            return res.Count == 0 ? null : res.ToArray();
        }

        public override double getPrice()
        {
            return m_price;
        }

        public override bool equals(int objID)
        {
            FasteningAngle other = new FasteningAngle(_ctxt);
            // False when objID cannot be read as a fastening angle.
            return other.fromBCAD(objID) && equals(other);
        }

        public override bool equals(IFurnitureObject obj)
        {
            FasteningAngle o = obj as FasteningAngle;
            // Type, name and the six sizes must match exactly; direction, code, comment and price
            // are not compared.
            return o != null && o.m_type == m_type && FurUtil.compareObjects(o.Name, Name)
                && o.m_a == m_a && o.m_b == m_b && o.m_c == m_c && o.m_d == m_d && o.m_h1 == m_h1 && o.m_h == m_h;
        }

        public override FurnitureObjectData getData()
        {
            FurnitureObjectData fd = new FurnitureObjectData();
            fd.name = FurUtil.getString(Name);
            fd.a = m_a;
            fd.b = m_b;
            // The thickness is always the THICKNESS constant, whatever the sizes.
            fd.t = THICKNESS;
            return fd;
        }

        public override int ObjType
        {
            get { return FurnitureObjectType.BINDING; }
        }
    }
}
