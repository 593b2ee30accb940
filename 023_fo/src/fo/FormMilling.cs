using System;
using System.Collections;
using System.Runtime.InteropServices;
using ContBase;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.util;
using fo.Edges;
using fo.material;

namespace fo
{
    /// <summary>
    /// Form milling on one board side; instances chain through Next into a singly linked list, and
    /// copy, count, extrude, read and write all walk that chain.
    /// </summary>
    public class FormMilling
    {
        /// <summary>
        /// Shared by every instance and used for all extrude calculations.
        /// </summary>
        static ContBase.ContourCreator cC = new ContBase.ContourCreator();

        /** Format: PowerGUI data. */
        public static readonly ulong[] FORMMILLING_GUID = { 0x35fff7adfca4d383L, 0xc00abf0f99bfd45eL };

        /** New object type for forest */
        public static readonly Guid formmillingGuid = drarebex.sys.StdGuids.BoardFormmillingGuid;

        /** Actual PowerGUI data format version. */
        private static int VERSION = 0x2001D319;

        /** Tree path to form milling with position of node relative form milling in tree */
        private string[]      m_treePath;

        /** Form milling contour path with arcs and lines */
        private Contour       m_path;

        /** Form milling edge */
        private EdgeFormMilling m_edge;

        /** Edge horizontal offset for horizontal snap type = POSITION*/
        private double      m_xPos;

        /** Edge vertical offset for vertical snap type = POSITION*/
        private double      m_yPos;

        /** Low point for contour path item */
        private double[]      m_low;

        /** HighPoint for contour path item */
        private double[]      m_high;

        /** Form millig path snap type in horizontal direction */
        private int         m_snapHorz;

        /** Form millig path snap type in vertical direction */
        private int         m_snapVert;

        /** Form milling name - usually owner name (panel || part < (matherial || thickness): name_of_first_contour*/
        private string      m_name;

        /** Form milling edge board side (top || bottom) */
        private int         m_boardSide;

        /** Form milling material type */
        private int         m_materialType;

        /** Form milling texture angle (NAN if calculate) */
        private double      m_textureAngle;

        /** Form milling material for EdgeMaterialTypeEnum.EDGE_MATERIAL */
        private Material    m_material;

        /** Next form milling */
        private FormMilling m_next;

        /** External vertices calculated extrudes */
        private double[] m_extCont;

        /** Internal vertices calculated extrudes */
        private double[] m_intCont;

        /**
	     * Constructor for default components. Path, edge and next are null.
	     */
        public FormMilling()
            : base()
        {
            // Cached extrude vertices start null, so isExtIntVerticesCreated is false until
            // createExtIntVert runs.
            this.m_treePath = null;
            this.m_path = null;
            this.m_edge = null;
            this.m_next = null;
            this.m_xPos = 0;
            this.m_yPos = 0;
            this.m_low = null;
            this.m_high = null;
            this.m_snapHorz = SnapHorzEnum.NO_ALIGNMENT;
            this.m_snapVert = SnapVertEnum.CENTER;
            this.m_name = String.Empty;
            this.m_boardSide = BoardSideEnum.FACE;
            this.m_materialType = EdgeMaterialTypeEnum.NO_MATERIAL;
            this.m_textureAngle = 0.0;
            this.m_material = null;
            this.m_extCont = null;
            this.m_intCont = null;
        }

        /**
         * Copy all columns in valid groove FormMilling object
         * @param fm - form milling object from create copy
         * @param createList - iff !=0 create form milling object list
         * @param thickness - new groove tick for copied edge
         */
        public FormMilling(FormMilling fm, bool createList, double thickness)
            : base()
        {
            // Deep copy: path, edge, bounds, material and cached vertices are all duplicated, so
            // the copy shares no arrays with the source.
            this.m_treePath = FurUtil.getStrings(fm.m_treePath);
            if (fm.m_path == null)
            {
                this.m_path = null;
            }
            else
            {
                this.m_path = new Contour(fm.m_path);
            }
            if (fm.m_edge == null)
            {
                this.m_edge = null;
            }
            else
            {
                // The new thickness is set on the source edge before it is copied, so the source
                // edge keeps this thickness too.
                fm.Edge.setBoardThickness(thickness);
                this.m_edge = (EdgeFormMilling)fm.m_edge.Copy();
                Edge edge = this.m_edge.getEdge();
                if (edge != null)
                {
                    // The copied edge gets the source's form milling material, not whatever
                    // material the source edge held.
                    edge._material = fm.getMaterial();
                }
            }
            this.m_xPos = fm.m_xPos;
            this.m_yPos = fm.m_yPos;
            this.m_low = util.Utils.getArrayCopy(fm.m_low);
            this.m_high = util.Utils.getArrayCopy(fm.m_high);
            this.m_snapHorz = fm.m_snapHorz;
            this.m_snapVert = fm.m_snapVert;
            this.m_name = FurUtil.getString(fm.m_name);
            this.m_boardSide = fm.m_boardSide;
            this.m_materialType = fm.m_materialType;
            this.m_textureAngle = fm.m_textureAngle;
            this.m_material = FurUtil.getMaterialCopy(fm.m_material);
            this.m_extCont = util.Utils.getArrayCopy(fm.m_extCont);
            this.m_intCont = util.Utils.getArrayCopy(fm.m_intCont);
            // The chain is copied only when createList is true; otherwise the copy is a single
            // node with Next null.
            if (createList && fm.m_next != null)
            {
                this.m_next = new FormMilling(fm.m_next, createList, thickness);
            }
            else
            {
                this.m_next = null;
            }
        }

        /**
         * Attach form milling contour item to contour object.
         * ctxt=bCAD context id
         * ids[]=contour items(segments) id's
         * tf= transformation matrix
         * sizeA = board parameter (horz size)
         * sizeB = board parameter (vert size)
         */
        public virtual void attachFormMillingToContObj(bCAD ctxt, int[] id, Tform tf, double sizeA, double sizeB)
        {
            // The bCAD objects must match the stored path item for item; any mismatch leaves this
            // object unchanged.
            if (id.Length != m_path.MainContour.Count)
            {
                return;
            }
            // Composes "undo board placement, then tf", so the fetched items come back in the
            // path's own coordinates.
            double[] shiftVal = this.calulateShiftValue(sizeA, sizeB);
            Tform t = new Tform();
            t.shift(-shiftVal[0], -shiftVal[1], shiftVal[2]);
            t.tformTform(t, tf);
            ContPath cp = this.m_path.MainContour;
            ContItem[] c = new ContItem[cp.Count];
            ContItem[] ci = new ContItem[c.Length];
            for (int i = 0; i < c.Length; i++)
            {
                ci[i] = ContourCreator.getObject(ctxt, id[i], t, true);
                if (ci[i] == null)
                {
                    // One unreadable item aborts the whole update; nothing has been modified yet.
                    return;
                }
                c[i] = cp.getItem(i);
            }
            // When the first item's Z differs from the stored path, all items are moved so the
            // first point sits at Z = 0, the plane the stored path uses.
            if (!FurUtil.isEquals(c[0].FirstPoint[2], ci[0].FirstPoint[2], FurnitureObject.tolerance))
            {
                double[] deltaZ = { 0, 0, -ci[0].FirstPoint[2] };
                for (int i = 0; i < ci.Length; i++)
                {
                    ci[i].shift(deltaZ);
                }
            }
            bool eq = true;
            for (int i = 0; i < ci.Length; i++)
            {
                eq = ci[i].Equals(c[i]);
                if (eq == false)
                {
                    break;
                }
            }
            // The items are unchanged, so the path, position and snap types stay as they are.
            if (eq == true)
            {
                return;
            }
            ContPath form = new ContPath();
            for (int i = 0; i < ci.Length; i++)
            {
                // A negative result means the item could not be joined to the path; the update is
                // dropped.
                if (form.Add(ci[i]) < 0)
                {
                    return;
                }
            }
            // Only a closed path is accepted, matching the check in setPath.
            if (form.Complete == false)
            {
                return;
            }
            form.ObjType = cp.ObjType;
            double[] l = new double[3];
            double[] h = new double[3];
            form.getObjectBound(l, h);
            // The edited contour may have moved, so its new lower-left corner becomes an absolute
            // position. Example: shift 100, bound low 5 gives m_xPos 105.
            this.m_xPos = shiftVal[0] + l[0];
            this.m_yPos = shiftVal[1] + l[1];
            // Both snaps switch to POSITION so the stored offsets are used as they are, whatever
            // snap was active before.
            this.m_snapHorz = SnapHorzEnum.POSITION;
            this.m_snapVert = SnapVertEnum.BOTTOM;
            Contour ctr = new Contour();
            ctr.ObjType = this.m_path.ObjType;
            ctr.Name = "";
            ctr.MainContour = form;
            ctr.setBasePoint(l);
            // setPath normalizes the contour and clears the cached extrude vertices.
            this.setPath(null, ctr);
        }

        /**
         * Creates external and internal vertices for extrudes
         * Calulates internal extrusions connected to current form milling an its successors
         * @param sizeA - first (horizontal) board parameter
         * @param sizeB - second (vert) board parameter
         */
        public virtual void createExtIntVert(double sizeA, double sizeB)
        {
            double[][] vert = new double[2][];
            cC.createExtrudes((MESH3[])null, new Contour[] { this.m_edge.getStartEndPointContour() }, new Contour[] { this.m_path }, vert, (double[][])null, (object[])null);
            this.m_extCont = vert[0];
            this.m_intCont = vert[1];
            double[] shiftVal = this.calulateShiftValue(sizeA, sizeB);
            // The vertices come out in path coordinates; shifting moves them to the snapped place
            // on the board.
            ContUtil.shift(this.m_extCont, shiftVal);
            ContUtil.shift(this.m_intCont, shiftVal);
            // Points closer than 0.05 to the last kept point are dropped.
            this.m_extCont = this.removeShortSegments(this.m_extCont, 0.05);
            this.m_intCont = this.removeShortSegments(this.m_intCont, 0.05);
            if (this.m_next != null)
            {
                this.m_next.createExtIntVert(sizeA, sizeB);
            }
        }

        /**
         * Creates milling extrudes.
         * bp - base point for 'this(form milling)' path
         * tf - tranformation matrix form bCAD4
         * boardSide - form milling edge placement
         * sizeA - first (horizontal) board parameter
         * sizeB - second (vert) board parameter
         * t - board thickness
         */
        public virtual EXT3D createFormMillingEXT3D(double[] bp, Tform tf, bool botNorm, double sizeA, double sizeB, double t)
        {
            double[][] vert = new double[2][];
            EXT3D[] processed = new EXT3D[1];
            cC.createExtrudesEXT3D(processed, new Contour[] { this.m_edge.getContour() }, new Contour[] { this.m_path }, vert, (double[][])null, (object[])null);
            double[] shiftVal = this.calulateShiftValue(sizeA, sizeB);
            // Sets the third component in shift, so that
            // that the board form milling doesn't touch
            // other form millings.
            if (botNorm && m_boardSide == BoardSideEnum.FACE || !botNorm && m_boardSide == BoardSideEnum.BACK)
            {
                shiftVal[2] = t;
            }
            else
            {
                // Every third value is a Z coordinate. z becomes t - z here, then the shift of -t
                // below gives -z. Example: t = 18, z = 2 gives 16, then -2.
                for (int i = 2; i < processed[0].vertices.Length; i += 3)
                {
                    processed[0].vertices[i] = t - processed[0].vertices[i];
                }
                shiftVal[2] = -t;
            }
            ContUtil.shift(processed[0].vertices, shiftVal);
            // Shift before tf so the snap offset is applied in board coordinates; bp is added
            // last, in world coordinates.
            ContUtil.tformVector(tf, processed[0].vertices, processed[0].vertices, true);
            ContUtil.shift(processed[0].vertices, bp);

            return processed[0];
        }

        /**
         * Creates milling extrudes.
         * m - mesh for form milling row insert
         * bp - base point for 'this(form milling)' path
         * tf - tranformation matrix form bCAD4
         * boardSide - form milling edge placement
         * sizeA - first (horizontal) board parameter
         * sizeB - second (vert) board parameter
         * t - board thickness
         */
        public virtual void createFormMilling(MESH3 m, double[] bp, Tform tf, bool botNorm, double sizeA, double sizeB, double t)
        {
            m.Exts = new EXT3D[] { createFormMillingEXT3D(bp, tf, botNorm, sizeA, sizeB, t) };
        }

        /**
         * Creates bCAD wire objects
         * ctxt - bCAD context
         * grID - group id for create wire
         * bp - base point for 'this(form milling)'path
         * tf - tranformation matrix form bCAD4
         * a - board sizeA
         * b - board sizeB
         * t - board thickness
         * botNorm - Normal for create wire - iTrue = boottom normal
         * idx - bCAD segment number
         */
        public virtual void createWireObjects(bCAD ctxt, int grID, double[] bp, int color, Tform tf, double a, double b, double t, bool botNorm, int idx)
        {
            double[] shiftVal = this.calulateShiftValue(a, b);
            // Sets the third component in shift, so that
            // that the board form milling doesn't touch
            // other form millings.
            if (botNorm && m_boardSide == BoardSideEnum.FACE || !botNorm && m_boardSide == BoardSideEnum.BACK)
            {
                shiftVal[2] = t;
            }
            ContPath wire = this.m_path.MainContour;
            int[] ids = FurUtil.createPathObjects(ctxt, wire, bp, shiftVal, color, tf, idx, formmillingGuid);
            // With no objects created, no group is made.
            if (ids == null)
            {
                return;
            }
            bCAD.makeGroup(grID, ids);
        }

        /**
         * Sets the form milling visual material to bCAD wire.
         * @param ctxt - bCAD context
         * @param tf - actual transformation matrix
         * @param id - id of wire to which material is set
         * @param boardCore - board material
         */
        public virtual void setFormMillingMaterial(bCAD ctxt, Tform tf, int id, Material boardCore, Material boardPlane)
        {
            VisualProp visualProp = null;
            if (this.m_materialType == EdgeMaterialTypeEnum.EDGE_MATERIAL)
            {
                if (this.m_material != null && this.m_material.HaveMaterialProp)
                {
                    visualProp = this.m_material.m_matProp.face;
                }
            }
            else
            {
                if ((this.m_materialType == EdgeMaterialTypeEnum.FACE_MATERIAL ||
                    this.m_materialType == EdgeMaterialTypeEnum.BACK_MATERIAL) &&
                    boardPlane != null && boardPlane.HaveMaterialProp)
                {
                    // Material is in board plane
                    visualProp = boardPlane.m_matProp.face;
                }
                else if (boardCore != null && boardCore.HaveMaterialProp)
                {
                    // Material is in board core
                    visualProp = (this.m_boardSide == BoardSideEnum.BACK ? boardCore.m_matProp.back
                                                                : boardCore.m_matProp.face);
                }
            }
            if (visualProp == null)
            {
                // With no visual properties found, the wire keeps its current material.
                return;
            }
            // A NaN angle means "calculate"; for display it is applied as 0.
            double texAngle = double.IsNaN(this.m_textureAngle) ? 0 : this.m_textureAngle;
            FurUtil.setVisualMaterial(ctxt, visualProp, tf, texAngle, id, FurnitureObject.PATH);
        }

        /**
         * Tests if form milling with external and internal vertices created
         * @return Is form milling external and internal vertices created
         */
        public virtual bool isExtIntVerticesCreated()
        {
            // False after any change to path, position or snap, since those clear both arrays.
            return (this.m_extCont != null && this.m_intCont != null);
        }

        /**
         * Returns form milling external vertices
         * @return Returns array of Extenal vertices.
         */
        public virtual double[] ExtenalVertices { get { return this.m_extCont; } }

        /**
         * Returns form milling internal vertices
         * @return Returns array of Internal vertices.
         */
        public virtual double[] InternalVertices { get { return this.m_intCont; } }

        /**
         * Sets the name for form milling.
         * @param str - new form milling name
         */
        public virtual string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        /**
         * Sets the horizontal and vertical position for form milling
         * @param xPos - horizontal position value
         * @param yPos - vertical position value
         */
        public virtual void setPosition(double xPos, double yPos)
        {
            // The cached vertices depend on position, so they are cleared here and must be
            // rebuilt.
            this.m_extCont = null;
            this.m_intCont = null;
            this.m_xPos = xPos;
            this.m_yPos = yPos;
        }

        /**
         * Returns lower horizontal position of form milling
         */
        public double PositionHorz { get { return this.m_xPos; } }

        /**
         * Returns lower vertical position of form milling
         */
        public double PositionVert { get { return this.m_yPos; } }

        /**
         * Returns groove EdgeGroove object
         * @return form milling edge
         */
        public EdgeFormMilling Edge { get { return this.m_edge; } set { this.m_edge = value; } }

        /**
        * Sets the path which is null-terminated array of row of points.
        * The path must not have close duplicate points.
        * A path point has two coordinate values horizontal(x) and vertical(y) (in mm).
        * @param treePath is copy of treePath.
        * @param path is copy of path.
        * @throws IllegalArgumentException if the path is not closed.
        */
        public virtual void setPath(string[] treePath, Contour path)
        {
            Contour newPath = new Contour(path);
            newPath.HoleContours = null;
            ContPath cp = newPath.MainContour;
            if (!cp.Complete)
            {
                // Thrown as SystemException; nothing is changed when the path is open.
                throw new SystemException("Path must be closed");
            }
            if (!ContUtil.clockWise(cp.getShape()))
            {
                cp = cp.getReversePath();
            }
            newPath.MainContour = cp;
            this.m_low = new double[3];
            this.m_high = new double[3];
            // Bounds are read once to find the base point and again after setBasePoint moves the
            // contour, so m_low and m_high describe the moved path.
            cp.getObjectBound(this.m_low, this.m_high);
            newPath.setBasePoint(m_low);
            cp.getObjectBound(this.m_low, this.m_high);
            // Name is never null after this, so writeContour and comparisons see an empty string
            // instead.
            if (newPath.Name == null)
            {
                newPath.Name = String.Empty;
            }
            this.m_path = newPath;
            this.m_treePath = FurUtil.getStrings(treePath);
            this.m_extCont = null;
            this.m_intCont = null;
            return;
        }

        /**
         * Returns the form milling contour path
         * @return Form milling contour path
         */
        public virtual Contour getFormMillingPathContour()
        {
            if (this.m_path == null)
            {
                return null;
            }
            return new Contour(this.m_path);
        }

        /**
         * Returns the form milling contour path in board coordinate system
         * @return Form milling contour path
         */
        public virtual Contour getFormMillingPathInBoard(double boardSizeA, double boardSizeB)
        {
            if (this.m_path == null)
            {
                return null;
            }
            double[] art = calulateShiftValue(boardSizeA, boardSizeB);
            Vectmatr.vectMulconst(art, -1);
            Contour cp = new Contour(this.m_path);
            // The negated shift becomes the base point, putting the path at its snapped place on
            // the board.
            cp.setBasePoint(art);
            return cp;
        }

        /**
         * Returns the form milling path and position in tree
         * @return form milling path and position in tree
         */
        public virtual string[] getFormMillingPathPlace()
        {
            return FurUtil.getStrings(this.m_treePath);
        }

        /**
         * Returns the horizontal size of the path. */
        public virtual double SizeA
        {
            // NaN until a path is set or bounds are read; only m_low is checked, so m_high is
            // assumed to be set together with it.
            get { return (this.m_low == null ? Double.NaN : this.m_high[0] - this.m_low[0]); }
        }

        /**
         * Returns the vertical size of the path. */
        public virtual double SizeB
        {
            get { return (this.m_low == null ? Double.NaN : this.m_high[1] - this.m_low[1]); }
        }

        /**
         * Sets the horizontal snap type. Value is one of defined in SnapHorzEnum.
         * @param snap the new horizontal snap value.
         * @throws IllegalArgumentException if the snap value is invalid.
         */
        public int HorzSnapType
        {
            get { return this.m_snapHorz; }
            set
            {
                if (!SnapHorzEnum.valid(value))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(
                        "snap", value, typeof(SnapHorzEnum));
                }
                // Setting the same value keeps the cached vertices.
                if (value == this.m_snapHorz)
                {
                    return;
                }
                // A new snap moves the path on the board, so the cached vertices are cleared.
                this.m_extCont = null;
                this.m_intCont = null;
                this.m_snapHorz = value;
            }
        }

        /**
         * Sets the vertical snap type. Value is one of defined in SnapVertEnum.
         * @param snap the new vertical snap value.
         * @throws IllegalArgumentException if the snap value is invalid.
         */
        public int VertSnapType
        {
            get { return this.m_snapVert; }
            set
            {
                if (!SnapVertEnum.valid(value))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(
                        "snap", value, typeof(SnapVertEnum));
                }
                if (value == this.m_snapVert)
                {
                    return;
                }
                this.m_extCont = null;
                this.m_intCont = null;
                this.m_snapVert = value;
            }
        }

        /**
         * Copy form milling material
         * @param material - material to be copied or null
         * @param type - form milling material placement
         */
        public virtual void setMaterial(Material material, int type)
        {
            // The type is validated first; an invalid type throws before the material is replaced.
            this.MaterialType = type;
            this.m_material = FurUtil.getMaterialCopy(material);
        }

        /**
         * Returns the EdgeMaterial
         */
        public virtual Material getMaterial()
        {
            return (this.m_material);
        }

        /**
         * Sets the material type for the form milling.
         * @param type the material type.
         * @throws IllegalArgumentException if the type argument is invalid.
         * @see EdgeMaterialTypeEnum
         */
        public int MaterialType
        {
            get { return this.m_materialType; }
            set
            {
                if (!EdgeMaterialTypeEnum.valid(value))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(
                        "value", value, typeof(EdgeMaterialTypeEnum));
                }

                this.m_materialType = value;
            }
        }

        /**
         * Returns the texture angle
         */
        public virtual double TextureAngle
        {
            get { return (this.m_textureAngle); }
            set { this.m_textureAngle = value; }
        }

        /**
         * Sets the side of the board.
         * @param side whether the edge is set to upper (TOP_SIDE) or
         * lower side (BOTTO_SIDE) of the board.
         * @see BoardSideEnum.
         * @throws IllegalArgumentException if the side is not any of constants defined
         * in class BoardSideEnum.
         */
        public virtual int BoardSide
        {
            get { return this.m_boardSide; }
            set
            {
                if (!BoardSideEnum.valid(value))
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException(
                        "side", value, typeof(BoardSideEnum));
                }

                this.m_boardSide = value;
            }
        }

        /**
         * Sets next object for list of Form Milling objects.
         * @param fm is next
         */
        public FormMilling Next
        {
            get
            {
                return this.m_next;
            }
            set
            {
                this.m_next = value;
            }
        }

        /**
	     * Return the form milling edge depth
	     */
        public virtual double getDepth()
        {
            if (this.m_edge == null)
            {
                return (Double.NaN);
            }
            // NaN when there is no edge.
            return (this.m_edge.MinimumBoardThickness);
        }

        /**
         * Returns count of all form millings with or without material
         * @param onlyWithMaterial - Iff != false then count only form millings with material
         * @result number of form millings with or without material
         */
        public virtual int getFormMillingCount(bool onlyWithMaterial)
        {
            FormMilling fm = this;
            int count = 0;
            do
            {
                // With onlyWithMaterial set, nodes whose m_material is null count 0.
                count += (fm.m_material == null && onlyWithMaterial != false) ? 0 : 1;
                fm = fm.Next;
            } while (fm != null);
            return (count);
        }

        /**
     * Reads the object from PowerGUI data stream.
     * @param stream the input stream.
     * @see forest.util.IDataStream
     */
        public virtual bool readFormMilling(drarebex.util.IDataStream stream)
        {
            long pos = stream.GetPosition();
            if ((stream.ReadULong() != FormMilling.FORMMILLING_GUID[0]) ||
                (stream.ReadULong() != FormMilling.FORMMILLING_GUID[1]))
            {
                // The stream is rewound only for a GUID mismatch, a version mismatch or an unknown
                // tag; the other failures leave it where reading stopped.
                stream.SetPosition(pos);
                return false;
            }
            while (true)
            {
                int what = stream.ReadInt();
                if (what == DataTypeEnum.END_OF_DATA)
                {
                    break;
                }
                switch (what)
                {
                    case DataTypeEnum.VERSION:
                        // The version is checked only if the tag appears; a record without a
                        // VERSION entry is still accepted.
                        if (stream.ReadInt() != VERSION)
                        {
                            stream.SetPosition(pos);
                            return false;
                        }
                        break;

                    case DataTypeEnum.TREE_PATH:
                        int len = stream.ReadInt();
                        if (len > 0)
                        {
                            this.m_treePath = new string[len];
                            for (int i = 0; i < len; i++)
                            {
                                this.m_treePath[i] = stream.ReadString();
                            }
                        }
                        else
                        {
                            this.m_treePath = null;
                        }
                        break;

                    case DataTypeEnum.PATH:
                        // Fields read before a failing entry stay assigned, so a false result can
                        // leave this object partly updated.
                        this.m_path = Contour.readContour(stream);
                        if (this.m_path == null)
                        {
                            return false;
                        }
                        break;

                    case DataTypeEnum.EDGE:
                        this.m_edge = (EdgeFormMilling)(new EdgeFormMilling().getEdgeForParameters());
                        this.m_edge.read(stream);
                        break;

                    case DataTypeEnum.POS_X:
                        this.m_xPos = stream.ReadDouble();
                        break;

                    case DataTypeEnum.POS_Y:
                        this.m_yPos = stream.ReadDouble();
                        break;

                    case DataTypeEnum.LOW_POINT:
                        // Points must be stored with exactly 3 coordinates.
                        if (stream.ReadInt() != 3)
                        {
                            return false;
                        }
                        this.m_low = stream.ReadDoubles(3);
                        break;

                    case DataTypeEnum.HIGH_POINT:
                        if (stream.ReadInt() != 3)
                        {
                            return false;
                        }
                        this.m_high = stream.ReadDoubles(3);
                        break;

                    case DataTypeEnum.SNAP_HORZ:
                        // Snap, side and material type are read as raw ints without the range
                        // checks the property setters apply.
                        this.m_snapHorz = stream.ReadInt();
                        break;

                    case DataTypeEnum.SNAP_VERT:
                        this.m_snapVert = stream.ReadInt();
                        break;

                    case DataTypeEnum.NAME:
                        this.m_name = stream.ReadString();
                        break;

                    case DataTypeEnum.BOARD_SIDE:
                        this.m_boardSide = stream.ReadInt();
                        break;

                    case DataTypeEnum.MATERIAL_TYPE:
                        this.m_materialType = stream.ReadInt();
                        break;

                    case DataTypeEnum.TEXTURE_ANGLE:
                        this.m_textureAngle = stream.ReadDouble();
                        break;

                    case DataTypeEnum.MATERIAL:
                        this.m_material = Material.readMaterial(stream);
                        if (this.m_material == null)
                        {
                            return false;
                        }
                        break;

                    case DataTypeEnum.NEXT:
                        // Reads the next node recursively; its END_OF_DATA ends that node, then
                        // reading continues here.
                        this.m_next = new FormMilling();
                        if (!(this.m_next.readFormMilling(stream)))
                        {
                            return false;
                        }
                        break;

                    // Unknown data type.
                    default:
                        stream.SetPosition(pos);
                        return false;
                }
            }
            return true;
        }

        /**
         * Writes the object to PowerGUI data stream.
         * @param stream the output stream.
         * @see forest.util.IDataStream
         */
        public virtual void writeFormMilling(drarebex.util.IDataStream stream)
        {
            // Order must match readFormMilling: GUID first, the tagged fields, then END_OF_DATA
            // after any nested NEXT record.
            stream.WriteULongs(FORMMILLING_GUID);
            SimpleData.writeSimpleData(stream, DataTypeEnum.VERSION, VERSION);
            SimpleData.writeSimpleData(stream, DataTypeEnum.TREE_PATH, this.m_treePath);
            // Null path, edge, bounds and material are left out rather than written empty; reading
            // then keeps the target's own values.
            if (this.m_path != null)
            {
                stream.WriteInt(DataTypeEnum.PATH);
                this.m_path.writeContour(stream);
            }
            if (this.m_edge != null)
            {
                stream.WriteInt(DataTypeEnum.EDGE);
                this.m_edge.write(stream);
            }
            SimpleData.writeSimpleData(stream, DataTypeEnum.POS_X, this.m_xPos);
            SimpleData.writeSimpleData(stream, DataTypeEnum.POS_Y, this.m_yPos);
            if (this.m_low != null)
            {
                SimpleData.writeSimpleData(stream, DataTypeEnum.LOW_POINT, this.m_low);
            }
            if (this.m_high != null)
            {
                SimpleData.writeSimpleData(stream, DataTypeEnum.HIGH_POINT, this.m_high);
            }
            SimpleData.writeSimpleData(stream, DataTypeEnum.SNAP_HORZ, this.m_snapHorz);
            SimpleData.writeSimpleData(stream, DataTypeEnum.SNAP_VERT, this.m_snapVert);
            SimpleData.writeSimpleData(stream, DataTypeEnum.NAME, this.m_name);
            SimpleData.writeSimpleData(stream, DataTypeEnum.BOARD_SIDE, this.m_boardSide);
            SimpleData.writeSimpleData(stream, DataTypeEnum.MATERIAL_TYPE, this.m_materialType);
            SimpleData.writeSimpleData(stream, DataTypeEnum.TEXTURE_ANGLE, this.m_textureAngle);
            if (this.m_material != null)
            {
                stream.WriteInt(DataTypeEnum.MATERIAL);
                this.m_material.writeMaterial(stream);
            }
            if (this.m_next != null)
            {
                stream.WriteInt(DataTypeEnum.NEXT);
                // The following node is nested inside this record, before this record's
                // END_OF_DATA.
                this.m_next.writeFormMilling(stream);
            }
            stream.WriteInt(DataTypeEnum.END_OF_DATA);
        }

        /** Overrides the "to string".
         * @return String representation of this form milling.
         */
        public override string ToString()
        {
            return m_name;
        }

        /**
         * Overrides the Object.equals() method. Two form millings are equal if their
         * member data are same.
         */
        public override bool Equals(object obj)
        {
            if (!(obj is FormMilling))
            {
                return false;
            }
            FormMilling fm = (FormMilling)obj;
            if (!FurUtil.compareObjects(this.m_path, fm.m_path))
            {
                return false;
            }
            if (!FurUtil.compareObjects(this.m_edge, fm.m_edge))
            {
                return false;
            }
            if (!FurUtil.compareStringArray(this.m_treePath, fm.m_treePath))
            {
                return false;
            }
            if (this.m_snapHorz != fm.m_snapHorz)
            {
                return false;
            }
            if (this.m_snapVert != fm.m_snapVert)
            {
                return false;
            }
            // Positions are compared only when a snap is set; with NO_ALIGNMENT the position is
            // recomputed from board size each time.
            if (this.m_snapHorz != SnapHorzEnum.NO_ALIGNMENT &&
                !FurUtil.isEquals(this.m_xPos, fm.m_xPos, FurnitureObject.tolerance))
            {
                return false;
            }
            if (this.m_snapVert != SnapVertEnum.CENTER &&
                !FurUtil.isEquals(this.m_yPos, fm.m_yPos, FurnitureObject.tolerance))
            {
                return false;
            }
            if (!FurUtil.compareObjects(this.m_name, fm.m_name))
            {
                return false;
            }
            if (this.m_boardSide != fm.m_boardSide)
            {
                return false;
            }
            if (this.m_materialType != fm.m_materialType)
            {
                return false;
            }
            if (!FurUtil.compareObjects(this.m_material, fm.m_material))
            {
                return false;
            }
            // The texture angle matters only when the form milling has its own material.
            if (m_material != null && !FurUtil.compareDoubles(this.m_textureAngle, fm.m_textureAngle, FurnitureObject.tolerance))
            {
                return false;
            }
            return true;
        }

        /**
         * Calulate horizontal shift value
         * @param sizeA = first (horizontal) board parameter
         * @return new horizontal shift value
         */
        public double getHorzShiftValue(double sizeA)
        {
            switch (this.m_snapHorz)
            {
                case SnapHorzEnum.POSITION:
                    return (this.m_xPos);
                case SnapHorzEnum.RIGHT_ALIGNMENT:
                    // m_xPos is the gap to the right board edge. Example: sizeA 600, m_xPos 50,
                    // m_high[0] 200 gives 350.
                    return ((sizeA - this.m_xPos) - this.m_high[0]);
                case SnapHorzEnum.NO_ALIGNMENT:
                    // Centers the path and also stores the result in m_xPos. Example: sizeA 600,
                    // m_high[0] 200 gives 200.
                    return (this.m_xPos = (sizeA - this.m_high[0]) / 2.0);
                default:
                    // Any other snap value throws, so an unvalidated value read from a stream
                    // fails here.
                    throw new ApplicationException("New SnapHorzEnum constants need implementation");
            }
        }

        /**
         * Calulate vertical shift value
         * @param sizeB = second (vertical) board parameter
         * @return new vertical shift value
         */
        public double getVertShiftValue(double sizeB)
        {
            switch (this.m_snapVert)
            {
                case SnapVertEnum.BOTTOM:
                    return (this.m_yPos);
                case SnapVertEnum.TOP:
                    // m_yPos is the gap to the top board edge. Example: sizeB 400, m_yPos 20,
                    // m_high[1] 100 gives 280.
                    return ((sizeB - this.m_yPos) - this.m_high[1]);
                case SnapVertEnum.CENTER:
                    // Centers vertically and stores the result in m_yPos. Example: sizeB 400,
                    // m_high[1] 100 gives 150.
                    return (this.m_yPos = (sizeB - this.m_high[1]) / 2.0);
                default:
                    throw new ApplicationException("New SnapVertEnum constants need implementation");
            }
        }

        /**
         * Calulate shift value
         * @param sizeA = first (horizontal) board parameter
         * @param sizeB = second (vert) board parameter
         * @return All three  coordinates new shift value
         */
        public double[] calulateShiftValue(double sizeA, double sizeB)
        {
            double[] opt = new double[3];

            opt[0] = this.getHorzShiftValue(sizeA);
            opt[1] = this.getVertShiftValue(sizeB);
            // opt[2] is reset always to zero.

            return (opt);
        }

        /**
         * Removes short segments from coordinates array
         * @param vert - coordinates array
         * @param minSegLen - minimum object segment length
         * @return - Simplified coordinates array
         */
        private double[] removeShortSegments(double[] vert, double minSegLen)
        {
            ArrayList newVert = ArrayList.Synchronized(new ArrayList(10));
            double[] pt = new double[3];

            Vectmatr.vectCopy(pt, vert);
            newVert.Add(pt);

            for (int i = 3; i < vert.Length; i += 3)
            {
                double[] pt2 = new double[3];
                Vectmatr.vectCopy(pt2, vert, 0, i);
                // Distance is measured from the last kept point, not the previous input point.
                // Example: points at 0, 0.03, 0.06 with minimum 0.05 keep 0 and 0.06.
                if (Vectmatr.vectDist3(pt, pt2) > minSegLen)
                {
                    newVert.Add(pt2);
                    Vectmatr.vectCopy(pt, pt2);
                }
            }
            double[] newVertices = new double[newVert.Count * 3];

            for (int i = 0, i2 = 0; i < newVertices.Length; i += 3, i2++)
            {
                pt = (double[])newVert[i2];
                Vectmatr.vectCopy(newVertices, pt, i, 0);
            }
            return (newVertices);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
