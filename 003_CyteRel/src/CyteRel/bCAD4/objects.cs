/*
 * Mirrors drawing entities of the bCAD component as managed objects. The base class holds the
 * properties common to every object, and the subclasses add dimension-style settings or the
 * geometry of one wire kind. For reading, `api.TryGetObject` returns an OBJECT whose `type` code
 * tells which subclass it is, and each static `attach` checks or casts to the wanted class, giving
 * null on a mismatch. The `ReadInfo` methods cast a native `ObjectInfo` pointer: they first copy
 * the shared wire fields through `StaticService.wireInfoT2OBJECT`, then read the fields of their
 * own kind. For writing, `apply` turns the object back into a native struct and keeps the serial
 * number that the API returns.
 */
using System;
using bcadapi;

namespace CyteRel.bCAD4
{
    /// <summary>
    /// Per i nomi delle proprietÓ di un oggetto, come usate in SEEITEM
    /// vedi fie objects.h
    /// </summary>
    public class OBJECT
    {
        /// <summary>
        /// Numeric kind code. It is -1 in the base object, and the wire subclasses set 0
        /// (polyline), 1 (arc), 2 (hatch), 3 (text) or 5 (point). The `attach` and `objType`
        /// methods rely on this code to decide what an object from `TryGetObject` is. Being
        /// internal, it can only be set inside this assembly.
        /// </summary>
        internal int type;
        /// <summary>
        /// Database serial number. -1 means no number is known yet. `apply` sets it from a
        /// non-negative result, and `copyObjectData` refuses to run while it is still -1.
        /// </summary>
        public int serialNumber;
        public string layer;
        public string name;
        public string kind;
        public string oname;
        public double line_width;
        public int color;
        public bool reNumber;
        public bool visible;
        public int marks;

        /// <summary>
        /// Starts with sentinel values (-1 for type and serial, null for strings), `visible` set to
        /// true and every numeric property set to zero. `oname` is left at the language default of
        /// null.
        /// </summary>
        public OBJECT()
        {
            type = -1;
            serialNumber = -1;
            layer = null;
            name = null;
            kind = null;
            line_width = 0;
            color = 0;
            reNumber = false;
            visible = true;
            marks = 0;
        }

        /// <summary>
        /// Applica le propriet‡ dell'oggetto alla API di bCAD
        /// </summary>
        unsafe public int apply(CadComponent api)
        {
            // Converts this object into a native `ObjectInfo` and hands it to `ApplyObject`. A
            // result of 0 or more is taken as the serial number and stored. For example, a result
            // of 42 sets `serialNumber` to 42. A negative result is passed back and leaves
            // `serialNumber` unchanged.
            int ret;
            ObjectInfo* obj = StaticService.objectInfo(this);
            ret = api.ApplyObject(obj);
            if (ret >= 0)
            {
                this.serialNumber = ret;
            }
            return ret;
        }

        unsafe public int applyMaterial(MaterialInfo* info)
        {
            int ret = -1;
            return ret;
        }

        /// <summary>
        /// Builds the native struct from the current fields and changes only its `visible` flag
        /// before applying it. The managed `visible` field and `serialNumber` are not updated, so
        /// the API result is the only sign of success.
        /// </summary>
        unsafe public int setVisible(CadComponent api, Boolean visible)
        {
            int ret;
            ObjectInfo* obj = StaticService.objectInfo(this);
            (*obj).visible = visible;
            ret = api.ApplyObject(obj);
            return ret;
        }

        /// <summary>
        /// Uses this object's serial number as the first argument and `obj_from` as the second.
        /// </summary>
        public int copyObjectData(int obj_from)
        {
            int ret;
            // An object that has no serial number yet skips the native call and gets -1.
            if (serialNumber == -1)
                ret = -1;
            else
                ret = CadComponent.copyObjectData(serialNumber, obj_from);

            return ret;
        }
        /// <summary>
        /// It returns the first feature of 'ser' object in database.
        /// </summary>
        static public OBJECT attach(CadComponent api, int ser)
        {
            OBJECT obj;

            obj = attach(api, ser, 0);

            return obj;
        }
        static public OBJECT attach(CadComponent api, int ser, int what)
        {
            OBJECT obj;
            obj = api.TryGetObject(ser, what);
            return obj;
        }
        /// <summary>
        /// Return object type. See objtype.h
        /// </summary>
        static public int objType(CadComponent api, int ser)
        {
            OBJECT obj = null;
            int type = -1;
            obj = api.TryGetObject(ser, 0);
            if (obj != null)
            {
                type = obj.type;
            }
            return type;
        }
    }
    /// <summary>
    /// Dimension style settings. It carries its own `ser` field besides the inherited
    /// `serialNumber`, and the constructor sets both to -1 on their own. By default the line color
    /// is 1 and the text color is 0.
    /// </summary>
    public class DIMSTYLE : OBJECT
    {
        static public int attach_info = 0;
        public int ser;
        public string styleName;
        public int d_LineColor;
        public int d_TextColor;
        public int d_ArrowStyle;
        public int d_LeaderStyle;
        public double d_ArrowLength;
        public double d_LineWidth;
        public double d_FontHeight;
        public double d_FontWidth;
        public int d_GostStyle;
        public int d_FrameStyle;
        public Boolean d_ToleranceDown;
        public Boolean d_ToleranceUp;
        public Boolean d_italiano;

        public DIMSTYLE()
        {
            ser = -1;
            styleName = null;
            d_LineColor = 1;
            d_TextColor = 0;
            d_ArrowStyle = 0;
            d_LeaderStyle = 0;
            d_ArrowLength = 0;
            d_LineWidth = 0;
            d_FontHeight = 0;
            d_FontWidth = 0;
            d_GostStyle = 0;
            d_FrameStyle = 0;
            d_ToleranceDown = false;
            d_ToleranceUp = false;
            d_italiano = false;
        }
    }

    /// <summary>
    /// Common base of the geometric kinds. The static `attach_*` values are the `what` argument for
    /// `TryGetObject`, each picking a different native part. Because the constructor is protected,
    /// only the subclasses create instances.
    /// </summary>
    public class WIRE : OBJECT
    {
        static public int attach_info = 0; // wire.ext_descr 
        static public int attach_pict = 1; // wire.d
        static public int attach_shape = 2;// wire.dchar
        public double step;
        public string linepatt;
        public double[][] pict;
        public double lpatt_scale;
        public double[] shape;

        protected WIRE()
        {
            step = 0;
            linepatt = null;
            pict = null;
            lpatt_scale = 0;
            shape = null;
        }
        /// <summary>
        /// Accepts only the type codes 0, 1, 2, 3 and 5 and casts the object to WIRE. Any other
        /// code, such as 4, or a null lookup yields null.
        /// </summary>
        static public WIRE attach(CadComponent api, int ser, int what_to_attach)
        {
            OBJECT obj = null;
            WIRE wire;

            obj = api.TryGetObject(ser, what_to_attach);
            if (obj != null)
            {
                switch (obj.type)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 5:
                        wire = (WIRE)obj;
                        break;
                    default:
                        wire = null;
                        break;
                }
            }
            else
            {
                wire = null;
            }

            return wire;
        }

    }

    /// <summary>
    /// Polyline kind with type code 0. The `pln_*` values are the settings of `mode`, and
    /// `attach_body` asks the API for the body vector.
    /// </summary>
    public class XPLINE : WIRE
    {
        static public int pln_normal = 0;
        static public int pln_splin = 1;
        static public int pln_solid = 2;
        static public int attach_body = 4; // wire.d_xp

        public int mode;
        public double[] body;

        internal XPLINE()
        {
            type = 0;
            mode = 0;
            body = null;
        }

        /// <summary>
        /// Expects `nativeObject` to point at a polyline struct, because the same pointer is read
        /// first as `WireInfo` and then as `PolyLineInfo`. The shared wire fields are filled before
        /// the polyline fields, so a `kind` set there wins over the default.
        /// </summary>
        unsafe internal void ReadInfo(ObjectInfo* nativeObject, int what)
        {
            StaticService.wireInfoT2OBJECT((WireInfo*)nativeObject, this, what);

            PolyLineInfo* info = (PolyLineInfo*)nativeObject;

            mode = (*info).mode;

            int m;
            // The managed `body` is always a new array sized from the native vector. A native
            // vector of size 0 gives an empty array, not null.
            m = (int)StaticService.vector_size(&(*info).body);

            body = new double[m];
            int i;
            for (i = 0; i < m; i++)
                body[i] = *StaticService.vector_get(&(*info).body, i);

            // Falls back to "Line" only when the wire data left `kind` null or empty.
            if (string.IsNullOrEmpty(kind))
                kind = "Line";
        }

        /// <summary>
        /// Hides `WIRE.attach` and accepts only type code 0. Unlike the base version, it rejects
        /// arcs, hatches, text and points.
        /// </summary>
        static public new XPLINE attach(CadComponent api, int ser, int what_to_attach)
        {
            OBJECT obj = null;
            XPLINE xplin;

            obj = api.TryGetObject(ser, what_to_attach);
            if (obj != null && obj.type == 0)
                xplin = (XPLINE)obj;
            else
                xplin = null;

            return xplin;
        }



    }

    /// <summary>
    /// Arc kind with type code 1. The constructor sets `ela_type` to 3 and builds the default
    /// frame: center at the origin, `X_axis` (1,0,0) and `Y_axis` (0,1,0). Each vector is a
    /// separate new array, so changing one never changes another.
    /// </summary>
    public class ELARC : WIRE // eller_def.h
    {
        static public int ela_complete = 2;
        static public int ela_circle = 1;

        public int ela_type;
        public double[] center;
        public double[] X_axis;
        public double[] Y_axis;
        public double b_angle;
        public double e_angle;

        internal ELARC()
        {
            double[] vet;
            double[] vet2 = null;
            vet2 = vet = null;
            type = 1;
            b_angle = 0;
            e_angle = 0;
            ela_type = 3;
            vet2 = new double[3];
            vet2[0] = 0;
            vet2[1] = 0;
            vet2[2] = 0;
            center = vet2;
            vet = new double[3];
            vet[0] = 1;
            vet[1] = 0;
            vet[2] = 0;
            X_axis = vet;
            vet = new double[3];
            vet[0] = 0;
            vet[1] = 1;
            vet[2] = 0;
            Y_axis = vet;
        }

        /// <summary>
        /// Returns the object only when its type code is 1; otherwise it returns null.
        /// </summary>
        static public ELARC attach(CadComponent api, int ser, int what_to_attach)
        {
            OBJECT obj = null;
            ELARC elarc;

            obj = api.TryGetObject(ser, what_to_attach);
            if (obj != null && obj.type == 1)
                elarc = (ELARC)obj;
            else
                elarc = null;

            return elarc;
        }



    }


    /// <summary>
    /// Text kind with type code 3. The constructor creates `coord` at the origin and `norm` as
    /// (0,0,1), both three-element arrays that `ReadInfo` later overwrites in place.
    /// </summary>
    public class TEXT2 : WIRE // text_def.h
    {
        public string fontName;
        public string str;
        public double[] coord;
        public double[] norm;
        public double w;
        public double h;
        public double a;
        public double i;
        public double dx;
        public double dy;
        public int just;

        internal TEXT2()
        {
            double[] _this1;
            double[] _this2 = null;
            _this1 = null;
            type = 3;
            fontName = null;
            str = null;
            _this2 = new double[3];
            _this2[0] = 0;
            _this2[1] = 0;
            _this2[2] = 0;
            coord = _this2;
            _this1 = new double[3];
            _this1[0] = 0;
            _this1[1] = 0;
            _this1[2] = 1;
            norm = _this1;
            w = 0;
            h = 0;
            a = 0;
            i = 0;
            dx = 0;
            dy = 0;
            just = 0;
        }

        /// <summary>
        /// Returns the object only when its type code is 3; otherwise it returns null.
        /// </summary>
        static public TEXT2 attach(CadComponent api, int ser, int what_to_attach)
        {
            OBJECT obj = null;
            TEXT2 txt;

            obj = api.TryGetObject(ser, what_to_attach);
            if (obj != null && obj.type == 3)
                txt = (TEXT2)obj;
            else
                txt = null;

            return txt;
        }

        /// <summary>
        /// Reads the pointer as `WireInfo` and then as `TextInfo`, so it must point at a text
        /// struct. The font name and the string are copied into new managed strings through
        /// `c_str`.
        /// </summary>
        unsafe public void ReadInfo(ObjectInfo* nativeObject, int what)
        {
            StaticService.wireInfoT2OBJECT((WireInfo*)nativeObject, this, what);
            TextInfo* info = (TextInfo*)nativeObject;
            fontName = new string(StaticService.c_str(&(*info).fontName));
            str = new string(StaticService.c_str(&(*info).str));
            int k;
            // Copies into the existing arrays instead of allocating new ones, so `coord` and
            // `norm` must still hold at least three elements.
            for (k = 0; k < 3; k++)
            {
                coord[k] = (*info).coord.vet[k];
                norm[k] = (*info).norm.vet[k];
            }

            w = (*info).w;
            h = (*info).h;
            a = (*info).a;
            i = (*info).i;

            // Falls back to "Text" only when the wire data left `kind` null or empty.
            if (string.IsNullOrEmpty(kind))
                kind = "Text";
        }
    }

    /// <summary>
    /// Point kind with type code 5. Its single `coord` starts at the origin as a three-element
    /// array.
    /// </summary>
    public class POINT2 : WIRE
    {
        public double[] coord;

        internal POINT2()
        {
            double[] vet = null;
            type = 5;
            vet = new double[3];
            vet[0] = 0;
            vet[1] = 0;
            vet[2] = 0;
            coord = vet;
        }

        /// <summary>
        /// Returns the object only when its type code is 5; otherwise it returns null.
        /// </summary>
        static public POINT2 attach(CadComponent api, int ser, int what_to_attach)
        {
            OBJECT obj = null;
            POINT2 pnt;

            obj = api.TryGetObject(ser, what_to_attach);
            if (obj != null && obj.type == 5)
                pnt = (POINT2)obj;
            else
                pnt = null;

            return pnt;
        }

        /// <summary>
        /// Reads the shared wire fields first, then copies three coordinates from the native point
        /// into the existing `coord` array in place.
        /// </summary>
        unsafe public void ReadInfo(ObjectInfo* nativeObject, int what)
        {
            StaticService.wireInfoT2OBJECT((WireInfo*)nativeObject, this, what);
            PointInfo* info = (PointInfo*)nativeObject;
            int i;
            for (i = 0; i < 3; i++)
                coord[i] = (*info).coord.vet[i];

            // Falls back to "Point" only when the wire data left `kind` null or empty.
            if (string.IsNullOrEmpty(kind))
                kind = "Point";
        }
    }

    /// <summary>
    /// Hatch kind with type code 2. The `attach*` values name native parts for `TryGetObject`. Each
    /// node array of doubles has an int array with the matching name prefix beside it.
    /// </summary>
    public class HATCH : WIRE
    {
        static public int attachShape = 2; // wire.dchar
        static public int attachPict = 1; // wire.d
        static public int attachBoundaryContours = 8; // wire.d_hatch_det PContours MContours NONE
        static public int attachConvexContours = 16; // wire.d_hatch_det PNodes MNodes PCVert MCVert NONE

        public string patternName;
        public double[] PContNodes;
        public int[] PContDims;
        public double[] MContNodes;
        public int[] MContDims;
        public double[] PNodes;
        public int[] PDims;
        public double[] MNodes;
        public int[] MDims;
        public double scale;
        public double angle;


        internal HATCH()
        {
            this.type = 2;
            this.patternName = null;
            this.PContNodes = null;
            this.PContDims = null;
            this.MContNodes = null;
            this.MContDims = null;
            this.PNodes = null;
            this.PDims = null;
            this.MNodes = null;
            this.MDims = null;
        }
        /// <summary>
        /// Uses `as` instead of checking the type code. Any object that is not a HATCH, and a null
        /// lookup, both yield null without an exception.
        /// </summary>
        static public HATCH attach(CadComponent api, int ser, int what_to_attach)
        {
            return api.TryGetObject(ser, what_to_attach) as HATCH;
        }
        /// <summary>
        /// Expects a pointer to a hatch struct, read first as `WireInfo` and then as `HatchInfo`.
        /// The pattern name is copied into a new managed string.
        /// </summary>
        unsafe public void ReadInfo(ObjectInfo* nativeObject, int what)
        {
            StaticService.wireInfoT2OBJECT((WireInfo*)nativeObject, this, what);
            HatchInfo* info = (HatchInfo*)nativeObject;
            patternName = new string(StaticService.c_str(&(*info).patternName));

            int pCntNodes, pCntDims, mCntNodes, mCntDims, pnodes, pDims, mnodes, mDims, i;

            // Copies each of the eight native vectors into a new managed array sized from
            // `vector_size`. An empty native vector gives an empty array, so after this method
            // none of these fields is null.
            pCntNodes = (int)StaticService.vector_size(&(*info).PContNodes);
            this.PContNodes = new double[pCntNodes];
            for (i = 0; i < pCntNodes; i++)
                this.PContNodes[i] = *StaticService.vector_get(&(*info).PContNodes, i);

            pCntDims = (int)StaticService.vector_size(&(*info).PContDims);
            this.PContDims = new int[pCntDims];
            for (i = 0; i < pCntDims; i++)
                this.PContDims[i] = *StaticService.vector_get(&(*info).PContDims, i);

            mCntNodes = (int)StaticService.vector_size(&(*info).MContNodes);
            this.MContNodes = new double[mCntNodes];
            for (i = 0; i < mCntNodes; i++)
                this.MContNodes[i] = *StaticService.vector_get(&(*info).MContNodes, i);

            mCntDims = (int)StaticService.vector_size(&(*info).MContDims);
            this.MContDims = new int[mCntDims];
            for (i = 0; i < mCntDims; i++)
                this.MContDims[i] = *StaticService.vector_get(&(*info).MContDims, i);

            pnodes = (int)StaticService.vector_size(&(*info).PNodes);
            this.PNodes = new double[pnodes];
            for (i = 0; i < pnodes; i++)
                this.PNodes[i] = *StaticService.vector_get(&(*info).PNodes, i);

            pDims = (int)StaticService.vector_size(&(*info).PDims);
            this.PDims = new int[pDims];
            for (i = 0; i < pDims; i++)
                this.PDims[i] = *StaticService.vector_get(&(*info).PDims, i);

            mnodes = (int)StaticService.vector_size(&(*info).MNodes);
            this.MNodes = new double[mnodes];
            for (i = 0; i < mnodes; i++)
                this.MNodes[i] = *StaticService.vector_get(&(*info).MNodes, i);

            mDims = (int)StaticService.vector_size(&(*info).MDims);
            this.MDims = new int[mDims];
            for (i = 0; i < mDims; i++)
                this.MDims[i] = *StaticService.vector_get(&(*info).MDims, i);

            // `scale` and `angle` are not set in the constructor, so they stay 0 until `ReadInfo`
            // copies them here.
            this.scale = (*info).scale;
            this.angle = (*info).angle;

        }

    }


}
