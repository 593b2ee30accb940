/*
 * Models a furniture board bent around a circular arc as a CAD object made of six meshes: four
 * edge strips, a back surface and a face surface. The inner and outer arc profiles are built in
 * the XZ plane from the radius, thickness, chord size, end type and optional straight extensions.
 * Both profiles are moved so the first inner arc point sits on the base point, then extruded along
 * Y by bSize and triangulated as two-row grids. updateBoard sets the global transform that
 * createBoard then reads; createBoard writes base points and parameters before building meshes and
 * textures. Parameters persist as a versioned, keyed byte stream on the CAD object, and size
 * queries report the board unrolled flat as a rectangle.
 */
using System;
using System.Collections.Generic;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;

using drarebex.geom;
using drarebex.util;
using drarebex.sys;

namespace fo
{
    /// <summary>
    /// A bent board keeps its chord length in aSize and its straight width in bSize. The bend comes
    /// from m_radius, which m_byIntRadius applies to the inner or the outer surface. Each side of
    /// the arc may end rounded, user-shaped or rectangular, or carry a straight extension. Sizes
    /// reported for cutting are the unrolled lengths, not the chord.
    /// </summary>
    public class BentBoard : BoardObject
    {
        /// <summary>
        /// NaN marks "no straight extension" on a side. NaN never compares equal to itself, so
        /// every test for it in this class uses double.IsNaN rather than ==.
        /// </summary>
        public static readonly double DIRECT_EXT_NO = double.NaN;
        /// <summary>
        /// The stamp written first in every stream. readData accepts only these two values; with
        /// VERSION_0 there is no length field, and the extension, edge-type and radius-mode keys
        /// are reset to defaults.
        /// </summary>
        private const int VERSION_0 = 0x22042001;
        private const int VERSION_1 = 0x12012005;
        
        /// <summary>
        /// Both cut-outs are added on top of the unrolled sizes in RealSizeA/RealSizeB and in the
        /// flat contour; the property setters reject negative values.
        /// </summary>
        private double m_deltaA; // частичная вырезка по A
        private double m_deltaB; // частичная вырезка по Б

        // прямолинейные удлинения
        private double m_directExtL;
        /// <summary>
        /// Length of a straight tangent run added past the arc end on each side, or NaN for none.
        /// Its setters accept only NaN or a finite positive number, and the value adds directly to
        /// the unrolled length.
        /// </summary>
        private double m_directExtR;

        // типы кромок
        private int m_edgeTypeL;
        /// <summary>
        /// End types per side. The setters accept any type from ROUND to RECTANGULAR while that
        /// side has no extension, but only ROUND once an extension is set.
        /// </summary>
        private int m_edgeTypeR;
        
        /// <summary>
        /// Defaults to 300. The other surface's radius is this value plus or minus the thickness,
        /// through getInternalRadius/getExternalRadius.
        /// </summary>
        private double m_radius; // радиус внутренней или внешней кромки, в зависимости от m_byIntRadius = true или false
        /// <summary>
        /// For a rectangular end the inner chord becomes aSize - 2*base (outer radius mode) or the
        /// outer chord becomes aSize + 2*base (inner radius mode); valid() rejects a zero base on a
        /// rectangular end.
        /// </summary>
        private double m_base; // основание, используется только для  прямоугольных кромок

        private bool m_byIntRadius; // задание радиуса по внутренней или внешней поверхности
        /// <summary>
        /// When true, getData reports the unrolled RealSizeA as the board's A size instead of the
        /// chord aSize. It is stored under key 1017 and compared in Equals.
        /// </summary>
        private bool m_bendByPlace;

		/// <summary>
		/// One-shot switch for key 1001. fromBCAD clears it so that readData discards the streamed
		/// name and keeps the name taken from the CAD object's kind. readData sets it back to true
		/// as soon as it has skipped that name.
		/// </summary>
		private bool m_readNameFromStream = true;

        /// <summary>
        /// создает пустой объект
        /// </summary>
        /// <param name="ctxt"></param>
        public BentBoard(bCADEditor ctxt):
            base(ctxt)
        {
            Name = foStrings.IDS_BENT_BOAD_CAP;
            Code = foStrings.IDS_BENT_BOAD_CAP + " 1";
            // Four edges, indexed as the accessors at the end use them: 0 bottom, 1 left, 2 top, 3
            // right.
            _edge = new Edge[4];

            for (int i = 0; i < 4; ++i)
            {
                _edge[i] = new Edge();
            }
            m_editBoard = false;
            m_deltaA = 0;
            m_deltaB = 0;
            // No straight extensions and rounded ends on both sides by default, so valid() only
            // needs the chord to fit the radius.
            m_directExtL = DIRECT_EXT_NO;
            m_directExtR = DIRECT_EXT_NO;
            m_radius = 300;
            m_base = 16;
            m_edgeTypeL = m_edgeTypeR = Edges.EdgeObj.ROUND;
        }

        /// <summary>
        /// создает объект, копируя параметры существующего
        /// </summary>
        /// <param name="board"></param>
		public BentBoard(BentBoard board) : base( board )
        {
            m_deltaA = board.m_deltaA;
            m_deltaB = board.m_deltaB;
            m_directExtL = board.m_directExtL;
            m_directExtR = board.m_directExtR;
            m_radius = board.m_radius;
            m_base = board.m_base;
            m_edgeTypeL = board.m_edgeTypeL;
            m_edgeTypeR = board.m_edgeTypeR;
            m_bendByPlace = board.m_bendByPlace;
            m_byIntRadius = board.m_byIntRadius;
            // The copy gets its own array of new Edge objects, each built with the Edge
            // constructor from the source edge, so the two boards do not share the array.
            if (board._edge != null)
            {
                _edge = new Edge[board._edge.Length];
                for (int i = 0; i < _edge.Length; ++i)
                {
                    _edge[i] = new Edge(board._edge[i]);
                }
            }
            else
            {
                _edge = null;
            }
        }

        /// <summary>
        /// установка пленки/покрытия
        /// </summary>
        /// <param name="faceMaterial"></param>
        /// <param name="backMaterial"></param>
        /// <param name="add"></param>
        /// <param name="removeCovering"></param>
        public void SetCoverMaterial(Material faceMaterial, Material backMaterial,
             ref int add, bool removeCovering)
        {
            // Removal runs before assignment. With removeCovering set, passed materials replace
            // existing ones. Without it, existing coverings are kept and only empty sides are
            // filled. For example, with a face already set, no back, both arguments given and
            // removeCovering false, only the back is set and add grows by 1.
            if ((removeCovering) && (FaceMaterial != null))
            {
                FaceMaterial = null;
                ++add;
            }
            if ((removeCovering) && (BackMaterial != null))
            {
                BackMaterial = null;
                ++add;
            }
            if ((backMaterial != null) && (BackMaterial == null))
            {
                BackMaterial = backMaterial;
                ++add;
            }
            if ((faceMaterial != null) && (FaceMaterial == null))
            {
                FaceMaterial = faceMaterial;
                ++add;
            }
        }

        /// <summary>
        /// установка кромок
        /// </summary>
        /// <param name="edgeMat"></param>
        /// <param name="add"></param>
        /// <param name="removeEdges"></param>
        public void SetEdgeMaterial(Material edgeMat, ref int add, bool removeEdges)
        {
            // add counts each edge cleared, even one that was already empty, and each edge then
            // filled. For example, four edges with removeEdges true and a non-null edgeMat add 8.
            Edge[] edges = BoardEdges;
            if (edges != null)
            {
                for (int i = 0; i < edges.Length; ++i)
                {
                    if (removeEdges)
                    {
                        edges[i]._material = null;
                        ++add;
                    }
                    if ((edgeMat != null) &&
                        (edges[i]._material == null))
                    {
                        edges[i]._material = edgeMat;
                        ++add;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the arc length of one half of the bend, measured at mid-thickness. The half
        /// central angle is multiplied by the inner radius plus half the thickness. For example, an
        /// inner radius of 300 with an inner chord of 300 gives a central angle of pi/3 and a half
        /// angle of about 0.5236; with thickness 16 the result is 308 * 0.5236, about 161.3.
        /// Unknown types leave rad and angle at 0 and return 0.
        /// </summary>
        private double getRoundSweepLen(int edgeType)
        {
            double rad = 0;
            double angle = 0;
            
            switch(edgeType)
            {
                case Edges.EdgeObj.ROUND:
                case Edges.EdgeObj.USER:
                    rad = getInternalRadius();
                    angle = getAngle(rad, getInternalA(edgeType))/2;
                    rad += Thickness/2;
                    break;
                // For a rectangular end, delta is the distance from the arc centre to the inner
                // chord. The half angle is then recomputed as the angle from the centre to half
                // the outer chord lying at that distance.
                case Edges.EdgeObj.RECTANGULAR:
                    rad = getInternalRadius();
                    double a;
                    a = getInternalA(edgeType);
                    angle = getAngle(rad, a)/2;
                    double delta;
                    delta = rad*Math.Cos(angle);
                    a = getExternalA(edgeType)/2;
                    angle = Math.Atan(a/delta);
                    rad += Thickness/2;
                    break;
            }
            return rad*angle;
        }

        /// <summary>
        /// A side's sweep is its half arc plus its straight extension; a NaN extension adds
        /// nothing.
        /// </summary>
        private double getLeftSweepLen()
        {
            double len = getRoundSweepLen(m_edgeTypeL);
            if (double.IsNaN(m_directExtL))
            {
                return len;
            }
            return len + m_directExtL;
        }

        private double getRightSweepLen()
        {
            double len = getRoundSweepLen(m_edgeTypeR);
            if (double.IsNaN(m_directExtR))
            {
                return len;
            }
            return len + m_directExtR;
        }

        /// <summary>
        /// The sum of both half arcs plus both extensions, measured at mid-thickness and without
        /// deltaA. RealSizeA instead uses getRealLenght, which measures the arc at m_radius.
        /// </summary>
        public virtual double getSweepNoDeltaLen()
        {
            return getLeftSweepLen() + getRightSweepLen();
        }

        public override double RealSizeA
        {
          // The unrolled length plus the partial cut along A. For example, an unrolled length of
          // 500 with deltaA 2 reports 502.
          get { return getRealLenght() + m_deltaA; }
        }

        public override double RealSizeB
        {
            get { return SizeB + m_deltaB; }
        }
        
        /// <summary>
        /// Five points closing a flat rectangle at z = 0: (0,0), (A,0), (A,B), (0,B) and back to
        /// (0,0). A is the unrolled length plus deltaA and B is bSize plus deltaB.
        /// </summary>
        public override double[] getContourVertices()
        {
            double[] vert = new double[15];
            
            vert[0] = 0;  vert[1] = 0; vert[2] = 0;
            vert[3] = getRealLenght() + m_deltaA;  vert[4] = 0; vert[5] = 0;
            vert[6] = vert[3];  vert[7] = bSize + m_deltaB; vert[8] = 0;
            vert[9] = 0;  vert[10] = vert[7]; vert[11] = 0;
            vert[12] = 0;  vert[13] = 0; vert[14] = 0;

            return vert;
        }
        
        public override bool fromBCAD(int obj)
        {
            // Both the base-point vertices and the bent-board data block must be present on the
            // object; otherwise nothing is loaded.
            if (bCAD.chkObjectVertices(obj, StdGuids.BoardBasepointsGuid) != 1)
            {
                return false;
            }
            if (bCAD.chkObjectData(obj, StdGuids.BentBoardGuid) != 1)
            {
                return false;
            }

            basePoints = bCAD.getObjectVertices(obj, StdGuids.BoardBasepointsGuid);

            // SizeB is captured before readData, because readData calls setSizeB with the streamed
            // bSize. After a successful read the earlier value is restored when it exceeds the
            // thickness.
            double curSizeB = SizeB; //IMPORTANT! (save for correct work if SizeB > 16)

            Name = bCAD.getObjectKind(obj);
            Comment  = bCAD.getObjectComment(obj);

			// Name was just set from the object's kind; clearing the flag makes readData discard
			// the name stored under key 1001.
			m_readNameFromStream = false;
			bool res = readData(obj);

			// IMPORTANT! if SizeA > base height - set SizeB to loaded value (look constructor)
            if ( ( res ) && ( curSizeB > _thickness ) )
            {
                setSizeB(curSizeB);
            }
			return res;
        }

        public override int ObjType
        {
          get { return FurnitureObjectType.BENT_BOARD; }
        }
               
        /// <summary>
        /// Fills the report record. The square field is aSize * bSize scaled by 1e-6, so 600 by 400
        /// gives 0.24. The _len field is aSize scaled by 0.001.
        /// </summary>
        public override FurnitureObjectData getData()
        {
          FurnitureObjectData data = new FurnitureObjectData();
          data.name = Name; 
          data.code = Code; 
          data.comment = Comment; 
          data.materialCore = materialCore;
          data.materialBack = materialBack;
          data.materialFace = materialFace;
          // With BendByPlace the reported A is the unrolled length including deltaA; otherwise it
          // is the chord aSize.
          if (m_bendByPlace)
          {
            data.a = RealSizeA;
          }
          else
          {
            data.a = aSize;
          }
          data.b = bSize;
          data.a_real = RealSizeA;
          data.b_real = RealSizeB;
          data.t = _thickness;
          data.square = aSize*bSize*1e-6;
          data._len = aSize*0.001;
          // Core sizes are the real sizes reduced by edge-material thickness and floored at the
          // board thickness; see getBoardBoundWithoutEdge.
          double[] boundWithoutEdge = getBoardBoundWithoutEdge();
          data.a_core = boundWithoutEdge[0];
          data.b_core = boundWithoutEdge[1];
          data.materialSquare = 
            boundWithoutEdge[0]*boundWithoutEdge[1]*1e-6;
          data.textureAngle = textureAngle;
          data.botNorm = botNorm;
          // Without a face material, a_face and b_face are not assigned here, and whatever
          // FurnitureObjectData holds for them flows into the face cutting sizes below. The back
          // side works the same way.
          if (materialFace != null)
          {
            data.a_face = RealSizeA;
            data.b_face = RealSizeB;
            data.faceMaterialSquare = data.materialSquare;
          }
          else
          {
            data.faceMaterialSquare = 0;
          }
          if (materialBack != null)
          {
            data.a_back = RealSizeA;
            data.b_back = RealSizeB;
            data.backMaterialSquare = data.materialSquare;
          }
          else
          {
            data.backMaterialSquare = 0;
          }
          data.length_coreCutting = data.a_core;
          data.width_coreCutting = data.b_core;
          data.length_faceCutting = data.a_face;
          data.width_faceCutting = data.b_face;
          data.length_backCutting = data.a_back;
          data.width_backCutting = data.b_back;
          return data;
        }
        
        public override bool equals(IFurnitureObject obj)
        {
          return this.Equals(obj);
        }

        /// <summary>
        /// Loads a temporary board from the CAD object and compares it through Equals. An object
        /// that fails to load counts as different.
        /// </summary>
        public override bool equals(int objID)
        {
            BentBoard tmp = new BentBoard(_ctxt);
            if (!tmp.fromBCAD(objID))
            {
                return false;
            }
            return equals(tmp);
        }

        public override double getPrice()
        {
            return 0;
        }

        /// <summary>
        /// Requires both the general board check in BoardObject and the bent-board data block.
        /// </summary>
        public static bool isThisType(int obj)
        {
          return BoardObject.isThisType(obj) &&
            (bCAD.chkObjectData(obj, StdGuids.BentBoardGuid) == 1);
        }

        #region BentBoard-specific methods

        public double DeltaA
        {
            get { return m_deltaA; }
            // Negative values are silently ignored, so the cut-out never goes below zero.
            set { if (value >= 0) m_deltaA = value; }
        }

        public double DeltaB
        {
            get { return m_deltaB; }
            set { if (value >= 0) m_deltaB = value; }
        }

        /// <summary>
        /// Needs at least four entries. It stores the caller's Edge references rather than copies,
        /// one for each slot of the current _edge array, so later edits to those objects show on
        /// this board.
        /// </summary>
        public virtual bool setEdge(Edge[] edge)
        {
            if ((edge == null) || ( edge.Length < 4) )
            {
                return false;
            }
            for (int i = 0; i < _edge.Length; ++i)
            {
                _edge[i] = edge[i];
            }
            return true;
        }

        public double BoardRadius
        {
            get { return m_radius; }
            // Zero or negative radii are ignored and the previous radius stays.
            set { if (value > 0) m_radius = value; }
        }

        public bool BendByPlace 
        {
            set { m_bendByPlace = value; }
            get { return m_bendByPlace; }
        }
        
        public virtual bool setBase(double base_Renamed)
        {
            // Zero is accepted here, although valid() rejects a zero base when either end is
            // rectangular.
            if (base_Renamed < 0) return false;
            m_base = base_Renamed;
            return true;
        }

        public virtual double getBase()
        {
            return m_base;
        }

        public virtual bool HaveRightDirectExtension
        {
           get
           {
              return !double.IsNaN(m_directExtR);
           }
        }

        public double RightDirectExtension
        {
            get 
            { 
                return m_directExtR; 
            }
            set
            {
                // NaN removes the extension. A finite positive value sets it. Zero, negatives and
                // infinities are ignored. The end type is not checked here; only the edge-type
                // setters enforce that an extension goes with ROUND.
                if (double.IsNaN(value))
                {
                    m_directExtR = value;
                }
                else
                {
                    if ((!double.IsInfinity(value)) && (value > 0))
                    {
                        m_directExtR = value;
                    }
                }
            }
        }

        public double LeftDirectExtension
        {
            get 
            { 
                return m_directExtL; 
            }
            set
            {
                // Same rules as RightDirectExtension: NaN clears, a finite positive value sets,
                // anything else is ignored.
                if (double.IsNaN(value))
                {
                    m_directExtL = value;
                }
                else
                {
                    if ((!double.IsInfinity(value)) && (value > 0))
                    {
                        m_directExtL = value;
                    }
                }
            }
        }

        public virtual bool HaveLeftDirectExtension
        {
          get
          {
              return !double.IsNaN(m_directExtL);
          }
        }

        public int LeftEdgeType
        {
            get { return this.m_edgeTypeL; }
            // The new type is checked against this side's current extension. To switch an extended
            // side to RECTANGULAR, set LeftDirectExtension to NaN first; otherwise the assignment
            // is dropped.
            set { if (isGoodEdgeParam(value, this.m_directExtL)) { this.m_edgeTypeL = value; } }
        }


        public int RightEdgeType
        {
            get { return this.m_edgeTypeR; }
            // Same rule for the right side: with an extension only ROUND is kept.
            set { if (isGoodEdgeParam(value, this.m_directExtR)) { this.m_edgeTypeR = value; } }
        }

        public virtual void setByInternalRadius(bool val)
        {
            m_byIntRadius = val;
        }

        public virtual bool getByInternalRadius()
        {
            return m_byIntRadius;
        }

        public virtual bool valid()
        {
            int i = 0;
            while (_edge.Length < 4)
            {
                if (_edge[i] == null)
                    return false;
                ++i;
            }
            // Each side's end type is checked for geometry that fits the radius; see valid(int).
            if (!valid(m_edgeTypeL))
                return false;
            if (!valid(m_edgeTypeR))
                return false;
            return true;
        }

        /// <summary>
        /// Central angle subtended by a chord a on a circle of the given radius. For example,
        /// radius 300 and chord 300 give 2*asin(0.5) = pi/3. A chord longer than the diameter makes
        /// Asin return NaN, which is why valid() checks radius &gt;= a/2 first.
        /// </summary>
        public static double getAngle(double radius, double a)
        {
            return 2 * Math.Asin(a / (2 * radius));
        }

        /// <summary>
        /// Inverse of getAngle. For example, an angle of pi/3 with a chord of 300 gives 300 / (2 *
        /// 0.5) = 300.
        /// </summary>
        public static double getRadius(double angle, double a)
        {
            return a / (2 * Math.Sin(angle / 2));
        }

        public virtual int updateBoard(bool createMesh)
        {
            // A board with no CAD object (ObjID -1) is not touched, and -1 is returned.
            if (ObjID == -1)
            {
                return ObjID;
            }
            // The board's absolute transform becomes the editor's current transform, which
            // createBoard reads back through bCAD.getTform. Geometry is built around the zero base
            // point bp and placed by that transform.
            Tform tf = getAbsTform();
            bCAD.setTform(tf);

            double[] bp = new double[3];
            this.m_editBoard = true;

            // The parent is read before the rebuild so the board can be linked back into the same
            // structure afterwards.
            int parent = bCAD.objectParent( ObjID );
            if (createMesh) 
            {
                // setViewBoardParam returns layer settings and may change the static
                // FurnitureObject.clr3D; that colour is restored right after. Bit 0 of the
                // returned flags becomes b and bit 1 becomes s for setLayer.
                int tmpClr = FurnitureObject.clr3D;
                string layer = string.Empty;
                int chan = this.setViewBoardParam( ref layer );
                FurnitureObject.clr3D = tmpClr;
                createBoard(bp);
                bool b = (chan & 0x01) != 0;
                bool s = (chan & 0x02) != 0;
                bCAD.setLayer(layer, s, b);
            }
            else
            {
                // fillBoardObjects gets six slots preset to -1. When it succeeds, the existing
                // sub-objects are reused and only the stored data, texture coordinates and
                // materials are refreshed; otherwise the board is fully rebuilt as in the
                // createMesh branch.
                int[] obj = new int[6];
                FurUtil.setValToArr(obj, -1);
                if (this.fillBoardObjects(obj, true))
                {
                    this.updateBoardData();
                    // Edge texture angles step by -pi/2: 0, -pi/2, -pi and so on. setTexture reads
                    // one per edge.
                    double[] angle = new double[obj.Length];
                    for (int j = 0; j < obj.Length; j++)
                    {
                        angle[j] = -Math.PI*0.5*j;
                    }
                    float[][] tc = this.getFaceBackTextureCoord();
                    // Index 0 goes to the back mesh and index 1 to the face mesh, matching how
                    // getFaceBackTextureCoord fills them and how createBoard assigns them.
                    this.m_backObj.Exts[0].textureVerts = tc[0];
                    this.m_faceObj.Exts[0].textureVerts = tc[1];
                    this.m_backObj.apply(FurnitureObject._ctxt);
                    this.m_faceObj.apply(FurnitureObject._ctxt);
                    this.setTexture(tf, angle);
                    this.updateMillingTexture(tf);
                }
                else
                {
                    int tmpClr = FurnitureObject.clr3D;
                    string layer = string.Empty;
                    int chan = this.setViewBoardParam( ref layer );
                    FurnitureObject.clr3D = tmpClr;
                    createBoard(bp);
                    bool b = (chan & 0x01) != 0;
                    bool s = (chan & 0x02) != 0;
                    bCAD.setLayer(layer, s, b);
                }
            }
            //добавление в структуру 
            if (parent > 0) 
            {
                bCAD.linkToParent( parent, ObjID );
            }

            this.m_editBoard = false;
            return ObjID;
        }

        public virtual int updateBoard()
        {
            return updateBoard(true);
        }

        public virtual int createBoard(double[] bp)
        {
            // An invalid geometry returns -1 before any sub-object is created or data is written.
            if (!valid())
            {
                return -1;
            }

            Tform tf = bCAD.getTform();
            double[][] vet = new double[6][];

            float[][] textureVerts = this.getFaceBackTextureCoord();
            int[][] visM = new int[6][];
            // vet and visM receive six entries: 0 to 3 are the edge strips (end at y = 0, left
            // end, end at y = bSize, right end), 4 is the inner surface and 5 is the outer
            // surface.
            getBoardMeshElemVert(bp, vet, visM);

            this.createBoardObjects(6);
            // The base points and the parameter stream are written to ObjID once
            // createBoardObjects(6) has run, before the meshes are filled.
            this.writeData(ObjID, bp, tf);
            int i;

            double[] edgeAngle = new double[6];
            //месh для кромок
            for (i = 0; i < edgeAngle.Length - 2; ++i)
            {
                MESH3 obj = this.m_edgeObj[i];
                obj.Exts = new EXT3D[] { this.getBentBoardMesh(vet[i], vet[i].Length / 6, 2, tf, visM[i]) };
                edgeAngle[i] = -Math.PI*0.5*i;
            }
            // Edge meshes 1 and 2, and later the face mesh, have their normals reversed through
            // FurUtil.changeNormal; the others keep the winding getBentBoardMesh produces.
            FurUtil.changeNormal(this.m_edgeObj[1]);
            FurUtil.changeNormal(this.m_edgeObj[2]);
            //месh для подложки
            MESH3 objBack = this.m_backObj;
            objBack.Exts = new EXT3D[] {this.getBentBoardMesh(vet[i], vet[i].Length / 6, 2, tf, visM[i])};
            this.m_backObj.Exts[0].textureVerts = textureVerts[0];
            // i moves to 5, so the face takes the outer-surface strip.
            i++;
            //мesh для лицевой стороны
            MESH3 objFace = this.m_faceObj;
            objFace.Exts = new EXT3D[] {this.getBentBoardMesh(vet[i], vet[i].Length / 6, 2, tf, visM[i])};
            this.m_faceObj.Exts[0].textureVerts = textureVerts[1];
            FurUtil.changeNormal(this.m_faceObj);

            this.apply();
            this.setObjectsTypeData();
            this.setTexture(tf, edgeAngle);
            return ObjID;
        }

        public override int createBoard()
        {
            double[] bp = new double[3];
            return createBoard( bp );
        }

        /// <summary>
        /// Returns eight corner points: 0 to 3 on the inner surface and 4 to 7 on the outer, with
        /// 2, 3, 6 and 7 lifted by bSize along Y. It returns null when the geometry is invalid.
        /// </summary>
        public virtual double[][] getBaseVert(double[] bP)
        {
            if (!valid())
            {
                return null;
            }
            double[][] vert = new double[8][];
            for (int i = 0; i < 8; ++i)
            {
                vert[i] = new double[3];
            }

            double[] vertInt = getBottomIntPoints();
            double[] vertExt = getBottomExtPoints();
            shiftBoardBottomPoints(bP, vertInt, vertExt);

            // With a rectangular left end, the inner profile starts with the flat corner point.
            // The inner corner is therefore read from offset 3 (the first arc point), and the
            // outer corner comes from the start of the inner profile.
            if (m_edgeTypeL == Edges.EdgeObj.RECTANGULAR)
            {
                Vectmatr.vectCopy(vert[0], vertInt, 0, 3);
                Vectmatr.vectCopy(vert[3], vertInt, 0, 3);
                vert[3][1] += bSize;
                Vectmatr.vectCopy(vert[4], vertInt);
                Vectmatr.vectCopy(vert[7], vertInt);
                vert[7][1] += bSize;
            }
            else
            {
                Vectmatr.vectCopy(vert[0], vertInt);
                Vectmatr.vectCopy(vert[3], vertInt);
                vert[3][1] += bSize;
                Vectmatr.vectCopy(vert[4], vertExt);
                Vectmatr.vectCopy(vert[7], vertExt);
                vert[7][1] += bSize;
            }
            // On the right the rectangular corner is the last point of the inner profile. The
            // inner corner therefore comes from the point before it, and the outer corner from the
            // corner itself.
            if (m_edgeTypeR == Edges.EdgeObj.RECTANGULAR)
            {
                Vectmatr.vectCopy(vert[1], vertInt, 0, vertInt.Length - 6);
                Vectmatr.vectCopy(vert[2], vert[1], 0, 0);
                vert[2][1] += bSize;
                Vectmatr.vectCopy(vert[5], vertInt, 0, vertInt.Length - 3);
                Vectmatr.vectCopy(vert[6], vert[5], 0, 0);
                vert[6][1] += bSize;
            }
            else
            {
                Vectmatr.vectCopy(vert[1], vertInt, 0, vertInt.Length - 3);
                Vectmatr.vectCopy(vert[2], vert[1]);
                vert[2][1] += bSize;
                Vectmatr.vectCopy(vert[5], vertExt, 0, vertExt.Length - 3);
                Vectmatr.vectCopy(vert[6], vert[5]);
                vert[6][1] += bSize;
            }
            return vert;
        }

        public virtual int writeData(int obj, double[] bp, Tform tf)
        {
            // Four base points: bp itself, then bp offset by aSize along X, by bSize along Y and
            // by the thickness along Z, each mapped through tf into world space. For example, bp
            // at the origin with 600, 400 and 16 gives (0,0,0), (600,0,0), (0,400,0) and (0,0,16)
            // before the transform.
            basePoints = new double[12];
            int j;
            for ( j = 0; j < 4; j++ )
            {
                Vectmatr.vectCopy( basePoints, bp, j * 3, 0 );
            }
            basePoints[3] += aSize;
            basePoints[7] += bSize;
            basePoints[11] += _thickness;
            double[] dt = new double[3];
            for ( j = 0; j < 4; j++ )
            {
                Vectmatr.vectCopy(dt, basePoints, 0, j * 3);
                tf.tformVector(dt, dt, true);
                Vectmatr.vectCopy(basePoints, dt, j * 3, 0);
            }

            // Each write runs only while the previous one returned 0, so the first non-zero result
            // stops the chain and is returned.
            int res = bCAD.setObjectVertices(obj, StdGuids.BoardBasepointsGuid, basePoints);
            if (res == 0)
            {
                res = bCAD.setObjectKind(obj, Name);
                if (res == 0)
                {
                    res = bCAD.setObjectComment(obj, Comment);
                }
                if (res == 0)
                {
                    res = bCAD.setObjectData(obj, StdGuids.BentBoardGuid, write_Data());
                }
            }
            return res;
        }

        /// <summary>
        /// записывает в поток данных все параметры объекта
        /// </summary>
        /// <returns>пустой массив в случае неудачном перезаписи</returns>
        public virtual byte[] write_Data()
        {
            // Layout: version int, a long placeholder for the total length, the materials list,
            // keyed records, then the -1000 terminator. Materials are collected first so that keys
            // 1011 to 1013 and the edge records can store list indices. Any exception yields an
            // empty array.
            SupportClass.MemoryStream s = new SupportClass.MemoryStream();

            try
            {
                MaterialsList list = new MaterialsList();
                list.addMaterial(this.materialFace);
                list.addMaterial(this.materialBack);
                list.addMaterial(this.materialCore);

                int i;
                for (i = 0; i < _edge.Length; i++)
                {
                    list.addMaterial(_edge[i]._material);
                }

                s.WriteInt(VERSION_1);
                // Placeholder at position 4; it is overwritten below with the final stream length
                // once everything is written.
                s.WriteLong( 0 );

                list.writeData( s );
                
                SimpleData.writeSimpleData( s, 1001, this.Name );
                SimpleData.writeSimpleData( s, 1002, this.Code );
                SimpleData.writeSimpleData( s, 1003, this.aSize );
                SimpleData.writeSimpleData( s, 1004, this.bSize );
                SimpleData.writeSimpleData( s, 1005,  this._thickness );
                SimpleData.writeSimpleData( s, 1006, this.m_radius );
                SimpleData.writeSimpleData( s, 1007, this.m_base );
                SimpleData.writeSimpleData( s, 1009, this.m_deltaA);
                SimpleData.writeSimpleData( s, 1010, this.m_deltaB);

                SimpleData.writeSimpleData( s, 1011, list.getIndex( this.materialFace ) );
                SimpleData.writeSimpleData( s, 1012, list.getIndex( this.materialBack ) );
                SimpleData.writeSimpleData( s, 1013, list.getIndex( this.materialCore ) );

                SimpleData.writeSimpleData( s, 1014, this.textureAngle );
                SimpleData.writeSimpleData( s, 1015, this.botNorm );

                // The edge count precedes the edge records, and the thickness (key 1005) is
                // written earlier. readData relies on that order, because it uses the thickness
                // when it rebuilds edges.
                SimpleData.writeSimpleData( s, 1016, this._edge.Length );
                for ( i = 0; i < this._edge.Length; i++ )
                {
                    this._edge[i].writeData( s, list );
                }

                SimpleData.writeSimpleData( s, 1017, this.m_bendByPlace );

                // если VERSION_1
                SimpleData.writeSimpleData( s, 1018, m_directExtL );
                SimpleData.writeSimpleData( s, 1019, m_directExtR );
                SimpleData.writeSimpleData( s, 1020, m_edgeTypeL );
                SimpleData.writeSimpleData( s, 1021, m_edgeTypeR );
                SimpleData.writeSimpleData( s, 1022, m_byIntRadius );

                // The terminator is the last four bytes. readData jumps to streamEnd - 4 on an
                // unknown key, so the next ReadInt reads this terminator and ends the loop.
                s.WriteInt(-1000);

                // Back-patches the placeholder with the full length, then restores the write
                // position.
                long nEnd = s.Position;
                s.Position = 4;
                s.WriteLong(s.Length);
                s.Position = nEnd;
                
            }
            catch (Exception)
            {
                return new byte[0];
            }
            if (s.Length > 0)
            {
                s.Position = 0;
                return s.ReadBytes((int)s.Length);
            }
            return new byte[0];
        }

        /// <summary>
        /// считывает данные объекта из массива
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual bool readData(byte[] data)
        {
            try
            {
                SupportClass.MemoryStream s = new SupportClass.MemoryStream(data);
                
                MaterialsList list = new MaterialsList();

                // Only the two known versions are accepted. VERSION_1 carries the stream length
                // that allows leaving early on unknown keys; VERSION_0 does not, so any unknown
                // key there fails the read.
                int version = s.ReadInt();
                long streamEnd = -1;

                if (version == BentBoard.VERSION_1)
                {
                    streamEnd = s.ReadLong();
                }
                else if ( version == BentBoard.VERSION_0 )
                {
                    m_byIntRadius = false;
                    // VERSION_0 streams hold no extension or radius-mode keys, so these are reset
                    // to "no extension" and the outer-radius mode before the records are read.
                    m_directExtL = m_directExtR = double.NaN;
                }
                else 
                {
                    return false;
                }

                // Records are read until the -1000 terminator. Fields are assigned as they arrive,
                // so a failure part-way leaves the board partly updated while false is returned.
                int key = -1;
                while ((key = s.ReadInt()) != -1000)
                {
                    switch (key)
                    {

                        // The materials list must come before the material index keys, since those
                        // indices are looked up in it; write_Data writes it first.
                        case SimpleData.MATERIALS_LIST_KEY:
                            {
                                list.readData(s);
                            }
                            break;
                        case 1001:
						{ 
							if (m_readNameFromStream)
							{
								Name = s.ReadString();
							}
							else
							{
								s.ReadString();
								m_readNameFromStream = true;
							}
						}
                            break;
                        case 1002:
                            Code = s.ReadString();
                            break;
                        case 1003:
                            aSize = s.ReadDouble();
                            break;
                        case 1004:
                            bSize = s.ReadDouble();
                            break;
                        case 1005:
                            _thickness = s.ReadDouble();
                            break;
                        case 1006:
                            m_radius = s.ReadDouble();
                            break;
                        case 1007:
                            m_base = s.ReadDouble();
                            break;
                        // An older single end type that applies to both sides; newer streams use
                        // keys 1020 and 1021 instead.
                        case 1008:
                            m_edgeTypeL = m_edgeTypeR = s.ReadInt();
                            break;
                        case 1009:
                            m_deltaA = s.ReadDouble();
                            break;
                        case 1010:
                            m_deltaB = s.ReadDouble();
                            break;
                        // Material indices resolve through the list read earlier. A resolved
                        // material is retyped to match its role: plane type for face and back,
                        // core type for the core, edge type for edges.
                        case 1011:
                            {
                                int index = s.ReadInt();
                                materialFace = list.getItem(index);
                                if (materialFace != null)
                                {
                                    materialFace._type = fo.material.MaterialType.PLANE_TYPE;
                                }
                            }
                            break;
                        case 1012:
                            {
                                int index = s.ReadInt();
                                materialBack = list.getItem(index);
                                if (materialBack != null)
                                {
                                    materialBack._type = fo.material.MaterialType.PLANE_TYPE;
                                }
                            }
                            break;
                        case 1013:
                            {
                                int index = s.ReadInt();
                                materialCore = list.getItem(index);
                                if (materialCore != null)
                                {
                                    materialCore._type = fo.material.MaterialType.CORE_TYPE;
                                }
                            }
                            break;
                        case 1014:
                            {
                                this.textureAngle = s.ReadDouble();
                            }
                            break;
                        case 1015:
                            {
                                this.botNorm = s.ReadBoolean();
                            }
                            break;
                        case 1016:
                            {
                                // Edges are rebuilt using the thickness already read. An edge that
                                // reads as null is replaced by a simple edge for this thickness.
                                // An edge with zero perimeter keeps its other data but takes its
                                // geometry from a factory edge of the same kind.
                                Edges.EdgeSimple simpleEdge = new Edges.EdgeSimple();
                                simpleEdge.setBoardThickness(this._thickness);
                                int count = s.ReadInt();
                                this._edge = new Edge[ count ];
                                for ( int i = 0; i < count; i++ )
                                {
                                    _edge[i] = Edge.readData(s, list);
                                    if (_edge[i] == null)
                                    {
                                        _edge[i] = simpleEdge.getEdge();
                                    }
                                    else if (_edge[i].getPerimeter() == 0)
                                    {
                                        Edges.EdgeBase factoryEdge =
                                        Edges.EdgeBase.CreateByEdge(_edge[i]);

                                        factoryEdge.setBoardThickness(_thickness);

                                        Edge tmpEdge = factoryEdge.getEdge();
                                        _edge[i].CopyGeomData(tmpEdge);
                                    }

                                    if ( this._edge[i]._material != null )
                                    {
                                        this._edge[i]._material._type = fo.material.MaterialType.EDGE_TYPE;
                                    }
                                }
                            }
                            break;
                        case 1017:
                            {
                                this.m_bendByPlace = s.ReadBoolean();
                            }
                            break;
                        //--- VERSION_1 param
                        case 1018:
                            {
                                m_directExtL = s.ReadDouble();
                            }
                            break;
                        case 1019:
                            {
                                m_directExtR = s.ReadDouble();
                            }
                            break;
                        case 1020:
                            {
                                m_edgeTypeL = s.ReadInt();
                            }
                            break;
                        case 1021:
                            {
                                m_edgeTypeR = s.ReadInt();
                            }
                            break;
                        case 1022:
                            {
                                m_byIntRadius = s.ReadBoolean();
                            }
                            break;
                        // On an unknown key a VERSION_1 stream jumps to the terminator, so all
                        // remaining records are abandoned rather than skipped one by one. A
                        // VERSION_0 stream fails.
                        default:
                            if ( streamEnd == -1 ) return false;
                            s.Position = streamEnd - 4;
                            break;
                    }
                }

                // Sizes pass through their setters after the loop. The thickness setter runs only
                // when the streamed value differs from the current Thickness by more than the
                // tolerance.
                setSizeA(aSize);
                setSizeB(bSize);
                if (Math.Abs(_thickness - Thickness) > FurnitureObject.tolerance)
                {
                    setThickness(_thickness);
                }
                if (materialCore != null)
                {
                    // A core material with no thickness of its own takes the board thickness.
                    if (materialCore.m_thickness == 0)
                    {
                        materialCore.m_thickness = _thickness;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private bool isGoodEdgeParam(int edgeType, double directExt)
        {
            // Without an extension, any type numerically from ROUND to RECTANGULAR inclusive is
            // accepted; with an extension only ROUND is.
            if (Double.IsNaN(directExt))
            {
                if ( ( edgeType < Edges.EdgeObj.ROUND ) || ( edgeType > Edges.EdgeObj.RECTANGULAR ) )
                {
                    return false;
                }
            }
            else
            {
                if (edgeType != Edges.EdgeObj.ROUND)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks that the chosen chord fits the chosen radius, that is radius &gt;= chord/2, so
        /// Asin stays defined. For example, radius 300 with chord 700 fails because 300 &lt; 350.
        /// Types not listed pass.
        /// </summary>
        private bool valid(int edgeType)
        {
            double rk, rsk, ak, ask, ad, k1, k2, k3; 
            switch (edgeType)
            {
                case Edges.EdgeObj.ROUND:// скругленная кромка
                    if (m_byIntRadius)
                    {
                        if (getInternalRadius() < (getInternalA(edgeType) / 2))
                            return false;
                    }
                    else
                    {
                        if (getExternalRadius() < getExternalA(edgeType) / 2)
                            return false;
                    }                    
                    break;
                case Edges.EdgeObj.USER:// скругленная кромка
                    if (getInternalRadius() < (getInternalA(edgeType) / 2))
                        return false;
                    break;
                case Edges.EdgeObj.RECTANGULAR:// прямоугольная кромка
                    rsk = getExternalRadius();
                    rk = getInternalRadius();
                    ask = getExternalA(edgeType);
                    ak = getInternalA(edgeType);
                    if (rsk < ask/2)
                        return false;
                    if (m_base == 0)
                        return false;
                    if (rk < (ak/2))
                        return false;
                    // For a rectangular end, k3 = R * sin((pi - theta)/2) equals R * cos(theta/2),
                    // the distance from the centre to the outer chord; ad is the same distance for
                    // the inner chord. The end is rejected when the outer chord lies closer to the
                    // centre than the inner one.
                    k2 = getExternalAngle(rsk, ask);
                    k1 = getInternalAngle(rk, ak);
                    k3 = rsk*Math.Sin(k2);
                    ad = (rsk-_thickness)*Math.Sin(k1);
                    if (k3 < ad)
                        return false;
                    break;
            }
            return true;
        }

        private bool readData(int obj)
        {
            // ObjID is set before reading and reset to -1 if the data block cannot be parsed.
            this.ObjID = obj;

			// получение данных
            if (!(readData(bCAD.getObjectData(obj, StdGuids.BentBoardGuid))))
            {
                this.ObjID = -1;
                return false;
            }
            return true;
        }

        private float[] getPlaneTextureCoord(double[] vert, double sizeX,
                                             double sizeY)
        {
            // Four floats per profile point. The first half holds (u, 0) for the row at y = 0 and
            // the second half holds (u, k2) for the row at y = bSize. Here u is the running
            // distance along the profile divided by sizeX, and k2 is bSize / sizeY.
            float[] textureVerts = new float[vert.Length / 3 * 4];
            int len = textureVerts.Length / 2;
            double k1 = 0;
            float k2 = (float)(bSize / sizeY);
            double[] vert1 = new double[3], vert2 = new double[3];

            textureVerts[0] = 0;
            textureVerts[1] = 0;
            textureVerts[len] = 0;
            textureVerts[len + 1] = k2;
            int j;
            for (j = 1; j < vert.Length / 3; j++)
            {
                // x indexes the u/v pair of point j and y indexes its coordinates, since j*2 + j =
                // 3j. For example, points 10 apart with sizeX 1000 give u = 0, 0.01, 0.02 and so
                // on; bSize 400 with sizeY 2000 gives k2 = 0.2.
                int x = j * 2;
                int y = x + j;
                Vectmatr.vectCopy(vert1, vert, 0, y - 3);
                Vectmatr.vectCopy(vert2, vert, 0, y);
                k1 += Vectmatr.vectDist3(vert1, vert2);
                textureVerts[x] = textureVerts[x + len] = (float)(k1 / sizeX);
                textureVerts[x + 1] = 0;
                textureVerts[x + len + 1] = k2;
            }
            return textureVerts;
        }

        private void adjustTextureSize(double[] size)
        {
            // Any set, non-zero texture angle swaps the two texture sizes, not only a quarter
            // turn; a NaN angle or one within tolerance of zero leaves them as they are.
            if ((size == null) || (double.IsNaN(textureAngle)) ||
                (Math.Abs(textureAngle - 0) < FurnitureObject.tolerance))
            {
                return;
            }
            double tmp = size[0];
            size[0] = size[1];
            size[1] = tmp;
        }

        private double[] getFaceTextureSize()
        {
            double[] sizes = null;
                // Uses the face cover's texture size. Only when no face cover exists does it fall
                // back to the core's face texture. A face cover without a texture yields null, and
                // that side then gets no texture coordinates.
                if (materialFace == null)
                {
                    if ((materialCore != null) && materialCore.HaveMaterialProp)
                    {
                        if ( materialCore.m_matProp.face.HaveTexture ) 
                        {
                            sizes = new double[2] 
                            {   materialCore.m_matProp.face.size_x, 
                                materialCore.m_matProp.face.size_y};
                        }
                    }
                }
                else if ( materialFace.HaveMaterialProp && 
                        materialFace.m_matProp.face.HaveTexture )
                {
                            sizes = new double[2] 
                            {   materialFace.m_matProp.face.size_x, 
                                materialFace.m_matProp.face.size_y};
                }
            adjustTextureSize(sizes);
            return sizes;
        }

        private double[] getBackTextureSize()
        {
            double[] sizes = null;
                // Uses the back cover's texture size, falling back to the core's face texture
                // sizes only when no back cover exists.
                if (materialBack == null)
                {
                    if ( ( materialCore != null ) && materialCore.HaveMaterialProp )
                    {
                        if ( materialCore.m_matProp.face.HaveTexture )
                        {
                            sizes = new double[2] 
                            {   materialCore.m_matProp.face.size_x, 
                                materialCore.m_matProp.face.size_y};
                        }
                    }
                }
                else if ( ( materialBack != null ) && materialBack.HaveMaterialProp )
                {
                    if ( materialBack.m_matProp.face.HaveTexture )
                    {
                            sizes = new double[2] 
                            {   materialBack.m_matProp.face.size_x, 
                                materialBack.m_matProp.face.size_y};
                    }
                }
            adjustTextureSize(sizes);
            return sizes;
        }

        private float[][] getFaceBackTextureCoord()
        {
            double[] vertInt = getBottomIntPoints();
            double[] vertExt = getBottomExtPoints();

            // The inner profile loses its rectangular corner points, the first three doubles on
            // the left and the last three on the right, so its coordinates cover only the arc and
            // extensions. The outer profile has no corner points to drop.
            int bIndex = m_edgeTypeL == Edges.EdgeObj.RECTANGULAR ? 3 : 0;
            int eIndex = m_edgeTypeR == Edges.EdgeObj.RECTANGULAR ? 
                             vertInt.Length - 3 : vertInt.Length;
            List<double> list = new List<double>();
            for (int i = bIndex; i < eIndex; ++i)
            {
                list.Add(vertInt[i]);
            }
            vertInt = list.ToArray();
                        
            float[][] textureVerts = new float[2][];
            double[] faceSizes = getFaceTextureSize();
            double[] backSizes = getBackTextureSize();
            // Slot 0 always belongs to the inner profile (back mesh) and slot 1 to the outer (face
            // mesh). botNorm only swaps which material's texture size each slot uses.
            if (botNorm)
            {
                textureVerts[0] = backSizes == null ? null : 
                                  getPlaneTextureCoord(vertInt, backSizes[0], backSizes[1]);
                textureVerts[1] = faceSizes == null ? null : 
                                  getPlaneTextureCoord(vertExt, faceSizes[0], faceSizes[1]);
            }
            else
            {
                textureVerts[0] = faceSizes == null ? null : 
                                  getPlaneTextureCoord(vertInt, faceSizes[0], faceSizes[1]);
                textureVerts[1] = backSizes == null ? null : 
                                  getPlaneTextureCoord(vertExt, backSizes[0], backSizes[1]);
            }
            return textureVerts;
        }

        private void rotateMATERIAL_Image(MATERIAL mat)
        {
            if ( mat == null ) return;

            if ( mat.Pigm != null )
            {
                // UV mapping is forced on. The image is rotated by textureAngle converted from
                // radians to degrees, so pi/2 gives 90. The material is applied even when it has
                // no pigment.
                mat.Pigm.Mmode = PIGM.TMM_UVCOORD;

                if (!double.IsNaN(textureAngle))
                {
                    if ( mat.Pigm.Image != null ) 
                    {
						mat.Pigm.Image.Angle = textureAngle * 180 / Math.PI;
                    }
                }
            }
            mat.apply(FurnitureObject._ctxt);
        }

        private void setTexture(Tform tf, double[] angle)
        {
            int i;
            double[] vert1 = new double[3];
            Tform tf1 = new Tform();
            Tform tf2 = new Tform();

            // tf1 copies tf; tf2 is tf combined with a rotation by twice BoardObject.math_pi4
            // about the first axis. Each edge's mapping transform is then built on tf2.
            Vectmatr.arrayCopy(tf1.dir, tf.dir, 16);
            Vectmatr.vectCopy(tf1.inv, tf.inv, 0, 0, 16);

            tf2.rotate(vert1, BoardObject.math_pi4 * 2, 0, 0);
            Tform.matrMatrix(tf2.dir, tf1.dir, tf2.dir);
            Tform.matrMatrix(tf2.inv, tf2.inv, tf1.inv);

            MATERIAL material = null;
            int serial = -1;
            fo.material.VisualProp vProp;

            // The material for the face part goes to the face mesh unless botNorm is set, in which
            // case it goes to the back mesh; the back part below is swapped the same way.
            serial = this.botNorm ? m_faceObj.serialNumber : m_backObj.serialNumber;
            // Without a face cover the core's face properties are used directly.
            if (materialFace == null)
            {
                if (materialCore != null)
                {
                    if ( materialCore.m_matProp != null )
                    {
                        material = FurUtil.getVisualMaterial(FurnitureObject._ctxt,
                                                             materialCore.m_matProp.face,
                                                             null,
                                                             0,
                                                             serial,                                                             
                                                             FurnitureObject.PATH);
                    }
                }
            }
            else
            {
                if ((materialFace.m_matProp != null) &&
                    (materialCore != null) &&
                    (materialCore.m_matProp != null))
                {
                    // A cover material is blended over the core's face properties. It is skipped
                    // when there is no core with properties.
                    vProp = FurUtil.getCoverVisualProp(materialCore.m_matProp.face,
                                                  materialFace.m_matProp.face);
                    material = FurUtil.getVisualMaterial(FurnitureObject._ctxt,
                                                         vProp,
                                                         null,
                                                         0,
                                                         serial,
                                                         FurnitureObject.PATH);
                }
            }
            rotateMATERIAL_Image(material);

            material = null;
            serial = this.botNorm ? m_backObj.serialNumber : m_faceObj.serialNumber;
            // Without a back cover the core's back properties are used. A back cover is blended
            // over the core's back properties and needs a core with properties.
            if (materialBack == null)
            {
                if (materialCore != null)
                {
                    if ( materialCore.m_matProp != null )
                    {
                        material = FurUtil.getVisualMaterial(FurnitureObject._ctxt,
                                                             materialCore.m_matProp.back,
                                                             null,
                                                             0,
                                                             serial,                                                             
                                                             FurnitureObject.PATH);
                    }
                }
            }
            else
            {
                if ((materialBack.m_matProp != null) &&
                    (materialCore != null) &&
                    (materialCore.m_matProp != null))
                {
                    vProp = FurUtil.getCoverVisualProp(materialCore.m_matProp.back,
                                                  materialBack.m_matProp.face);
                    material = FurUtil.getVisualMaterial(FurnitureObject._ctxt,
                                                         vProp,
                                                         null,
                                                         0,
                                                         serial,                            
                                                         FurnitureObject.PATH);
                }
            }
            rotateMATERIAL_Image(material);

            Tform tf3 = new Tform();
            // The single tf3 object is reused for every edge. Each pass rotates it by that edge's
            // angle about the second axis and multiplies in tf2, and the result is passed as the
            // mapping transform for that edge's mesh.
            for (i = 0; i < _edge.Length; i++)
            {
                serial = m_edgeObj[i].serialNumber;
                tf3.rotate(vert1, 0, angle[i], 0);
                Tform.matrMatrix(tf3.dir, tf2.dir, tf3.dir);
                Tform.matrMatrix(tf3.inv, tf3.inv, tf2.inv);
                // An uncovered edge shows the core's edge properties; a covered edge blends the
                // cover's face properties over them, which needs a core with properties.
                if (_edge[i]._material == null)
                {
                    if (materialCore != null)
                    {
                        if ( materialCore.m_matProp != null )
                        {
                            FurUtil.setVisualMaterial(FurnitureObject._ctxt,
                                                      materialCore.m_matProp.edge,
                                                      tf3,
                                                      0,
                                                      serial,                                                                            
                                                      FurnitureObject.PATH);
                        }
                    }
                }
                else
                {
                    if ((_edge[i]._material.m_matProp != null) && 
                        (materialCore != null) &&
                        (materialCore.m_matProp != null))
                    {
                        vProp = FurUtil.getCoverVisualProp(
                            materialCore.m_matProp.edge,
                            _edge[i]._material.m_matProp.face);
                        FurUtil.setVisualMaterial(FurnitureObject._ctxt,
                                                      vProp,
                                                      tf3,
                                                      0,
                                                      serial,                                                                            
                                                      FurnitureObject.PATH);
                    }
                }
            }
        }

        /// <summary>
        /// The base angle of the isosceles triangle formed by the chord and two radii, (pi -
        /// theta)/2. For example, theta = pi/3 gives pi/3. getExternalAngle uses the same formula.
        /// </summary>
        public virtual double getInternalAngle(double rad, double a)
        {
            return (Math.PI - getAngle(rad, a)) / 2;
        }

        public virtual double getExternalAngle(double rad, double a)
        {
            return (Math.PI - getAngle(rad, a)) / 2;
        }

        /// <summary>
        /// Chord of the inner surface. In inner-radius mode aSize is already that chord. Otherwise
        /// a round end keeps the same central angle on the smaller radius: with R = 300, aSize =
        /// 300 and thickness 16, the half angle is pi/6 and the chord is 2 * 284 * 0.5 = 284. A
        /// rectangular end subtracts the base twice, and unknown types give NaN.
        /// </summary>
        public virtual double getInternalA(int edgeType)
        {
            if (m_byIntRadius)
            {
                return aSize;
            }
            switch (edgeType)
            {
                case Edges.EdgeObj.ROUND:
                    double a = getAngle(m_radius, aSize) / 2;
                    return getInternalRadius() * Math.Sin(a) * 2;
                case Edges.EdgeObj.USER:
                    return aSize;
                case Edges.EdgeObj.RECTANGULAR:
                    return aSize - (m_base * 2);
            }
            return Double.NaN;
        }

        /// <summary>
        /// Chord of the outer surface, mirroring getInternalA. In inner-radius mode a round end
        /// scales to radius + thickness and a rectangular end adds the base twice. In outer-radius
        /// mode aSize is the outer chord.
        /// </summary>
        public virtual double getExternalA(int edgeType)
        {
            if (m_byIntRadius)
            {
                switch (edgeType)
                {
                    case Edges.EdgeObj.ROUND:
                        double a = getAngle(m_radius, aSize) / 2;
                        return getExternalRadius() * Math.Sin(a) * 2;
                    case Edges.EdgeObj.USER:
                        return aSize;
                    case Edges.EdgeObj.RECTANGULAR:
                        return aSize + (m_base * 2);
                }
                return Double.NaN;
            }
            return aSize;
        }

        /// <summary>
        /// With m_radius 300 and thickness 16 in outer-radius mode, the inner radius is 284 and the
        /// outer 300; in inner-radius mode they are 300 and 316.
        /// </summary>
        public virtual double getInternalRadius()
        {
            if (m_byIntRadius)
            {
                return m_radius;
            }
            return m_radius - _thickness;
        }

        public virtual double getExternalRadius()
        {
            if (m_byIntRadius)
            {
                return m_radius + _thickness;
            }
            return m_radius;
        }

        /// <summary>
        /// Adds the offsets to each XYZ triple. to and from may be the same array, and the length
        /// is taken as a multiple of 3.
        /// </summary>
        private void shiftVert(double[] to, double[] from,
                                 double dx, double dy, double dz)
        {
            int i = 0;
            while (i < from.Length)
            {
                to[i] = from[i++] + dx;
                to[i] = from[i++] + dy;
                to[i] = from[i++] + dz;
            }
        }

        /// <summary>
        /// Writes the point at the given angle on a circle in the XZ plane, with Y = 0 and the
        /// angle turning from +X toward +Z.
        /// </summary>
        private void getPoint(double[] vert, double radius,
                                double angle, int begPos)
        {
            vert[begPos++] = Math.Cos(angle) * radius;
            vert[begPos++] = 0;
            vert[begPos++] = Math.Sin(angle) * radius;
        }

        /// <summary>
        /// Produces vertCount points evenly spaced from sa to ea, both included; the last point is
        /// placed exactly at ea instead of by summing steps. For example, sa = pi/2, ea = pi/3 and
        /// 10 points give a step of -pi/54. Fewer than two points return null.
        /// </summary>
        private double[] getRadVert(double radius, double sa, double ea,
                                           int vertCount)
        {
            if (vertCount < 2)
            {
                return null;
            }

            double[] res = new double[vertCount * 3];
            double k = (ea - sa) / (vertCount - 1);
            double curAngle = sa;
            getPoint(res, radius, curAngle, 0);
            for (int i = 1; i < vertCount - 1; ++i)
            {
                curAngle += k;
                getPoint(res, radius, curAngle, i * 3);
            }
            curAngle = ea;
            getPoint(res, radius, curAngle, res.Length - 3);
            return res;
        }

        /// <summary>
        /// The profile runs from the left end over the apex at pi/2 to the right end. Both halves
        /// contribute 10 arc points, and the shared apex is kept once, so the arc has 19 points.
        /// </summary>
        private double[] getBottomIntPoints()
        {
            List<double> list = new List<double>();
            getLeftIntPoints(list);
            getRightIntPoints(list);
            return list.ToArray();
        }

        private double[] getBottomExtPoints()
        {
            List<double> list = new List<double>();
            getLeftExtPoints(list);
            getRightExtPoints(list);
            return list.ToArray();
        }

        private void getLeftIntPoints(List<double> list)
        {
            double radius = getInternalRadius();
            double a = getInternalA(m_edgeTypeL);
            // The left half runs from pi minus the base angle up to the apex. For example, theta =
            // pi/3 gives a start of 2pi/3.
            double angle = Math.PI - getInternalAngle(radius, a);
            double sa = Math.PI / 2;
            double[] vert = getRadVert(radius, angle, sa, 10);
            
            if (Double.IsNaN(m_directExtL))
            {
                // A rectangular end without an extension gets a flat corner point at x = -outer
                // chord/2, level with the first arc point. The outer profile adds no such point,
                // so the two profiles differ in length by one point per rectangular end.
                if (m_edgeTypeL == Edges.EdgeObj.RECTANGULAR)
                {
                    double[] corner = new double[] { -getExternalA(m_edgeTypeL) / 2,
                        vert[1], vert[2] };
                    list.AddRange(corner);
                }
            }
            else
            {
                // The extension tip is the first arc point moved along the direction angle + pi/2,
                // the tangent pointing away from the arc, by the extension length. For example, at
                // 2pi/3 the direction is 7pi/6, about (-0.866, 0, -0.5).
                double[] tmp = new double[3];
                getPoint(tmp, 1, angle + Math.PI / 2, 0);
                Vectmatr.vectMulconst(tmp, m_directExtL);
                Vectmatr.Vsum(tmp, vert, tmp);
                list.AddRange(tmp);
            }
            list.AddRange(vert);
        }

        private void getRightIntPoints(List<double> list)
        {
            double radius = getInternalRadius();
            double sa = Math.PI / 2;
            double a = getInternalA(m_edgeTypeR);
            double angle = getInternalAngle(radius, a);
            double[] vert = getRadVert(radius, sa, angle, 10);

            if (vert != null)
            {
                // The first point is skipped because it is the apex already added by the left
                // half.
                for (int i = 3; i < vert.Length; ++i)
                {
                    list.Add(vert[i]);
                }
            }

            if ( Double.IsNaN(m_directExtR) )
            {
                if (m_edgeTypeR == Edges.EdgeObj.RECTANGULAR)
                {
                    double[] corner = new double[] { getExternalA(m_edgeTypeR) / 2,
                        vert[vert.Length - 2], vert[vert.Length - 1] };
                    list.AddRange(corner);
                }
            }
            else
            {
                double[] tmp = new double[3];
                double[] vert1 = new double[] { vert[vert.Length - 3], 
                    vert[vert.Length - 2], vert[vert.Length - 1] };
                
                // On the right the tangent runs along angle - pi/2 from the last arc point, again
                // away from the arc.
                getPoint(tmp, 1, angle - Math.PI / 2, 0);
                Vectmatr.vectMulconst(tmp, m_directExtR);
                Vectmatr.Vsum(tmp, vert1, tmp);
                list.AddRange(tmp);
            }
        }

        private void getLeftExtPoints(List<double> list)
        {
            double radius = getExternalRadius();
            double a = getExternalA(m_edgeTypeL);
            double angle = Math.PI - getExternalAngle(radius, a);
            double sa = Math.PI / 2;
            // Same arc as the inner profile but on the outer radius. Only an extension is added
            // here; rectangular ends add no corner point to the outer profile.
            double[] vert = getRadVert(radius, angle, sa, 10);
            
            if (!Double.IsNaN(m_directExtL))
            {
                double[] tmp = new double[3];
                getPoint(tmp, 1, angle + Math.PI / 2, 0);
                Vectmatr.vectMulconst(tmp, m_directExtL);
                Vectmatr.Vsum(tmp, vert, tmp);
                list.AddRange(tmp);
            }
            list.AddRange(vert);
        }

        private void getRightExtPoints(List<double> list)
        {
            double radius = getExternalRadius();
            double a = getExternalA(m_edgeTypeR);
            double sa = Math.PI / 2;
            double angle = getExternalAngle(radius, a);
            double[] vert = getRadVert(radius, sa, angle, 10);
            
            for (int i = 3; i < vert.Length; ++i)
            {
                list.Add(vert[i]);
            }

            if ( !Double.IsNaN(m_directExtR) )
            {
                double[] tmp = new double[3];
                double[] vert1 = new double[] { vert[vert.Length - 3], 
                    vert[vert.Length - 2], vert[vert.Length - 1] };
                
                getPoint(tmp, 1, angle - Math.PI / 2, 0);
                Vectmatr.vectMulconst(tmp, m_directExtR);
                Vectmatr.Vsum(tmp, vert1, tmp);
                list.AddRange(tmp);
            }
        }

        private void shiftBoardBottomPoints(double[] bp, double[] vertInt, double[] vertExt)
        {
            // i points at the first inner arc point, past any rectangular corner and past any
            // extension tip. Both profiles move by the same offset so that this point lands on bp.
            int i = m_edgeTypeL == Edges.EdgeObj.RECTANGULAR ? 3 : 0;
            if (HaveLeftDirectExtension)
            {
                i += 3;
            }
            // The outer profile must be shifted first. Its offsets are read from the
            // still-unshifted inner profile; shifting the inner one first would make the second
            // offset bp - bp, which is zero.
            shiftVert(vertExt, vertExt, bp[0] - vertInt[i], bp[1] - vertInt[i + 1],
                        bp[2] - vertInt[i + 2]);

            shiftVert(vertInt, vertInt, bp[0] - vertInt[i], bp[1] - vertInt[i + 1],
                      bp[2] - vertInt[i + 2]);
        }

        private void shiftByY(double[] vert, double val, int from, int to)
        {
            // Adds val to the Y coordinate of each point between from and to; from must be a
            // multiple of 3 so that from + 1 lands on a Y value.
            for (int i = from + 1; i < to; i += 3)
            {
                vert[i] += val;
            }
        }

        private void getBoardMeshElemVert(double[] bp,
                                                 double[][] res, int[][] visM)
        {                        
            double[] vertInt = getBottomIntPoints();
            double[] vertExt = getBottomExtPoints();

            shiftBoardBottomPoints(bp, vertInt, vertExt);

            int leftIndex = m_edgeTypeL == Edges.EdgeObj.RECTANGULAR ? 3 : 0;
            int rightIndex = m_edgeTypeR == Edges.EdgeObj.RECTANGULAR ? 3 : 0;

            // Strip 0 is the end face at y = 0, made of two halves that getBentBoardMesh reads as
            // two rows. The first half is the outer profile framed by any rectangular corner
            // points, and the second half is the whole inner profile, so both rows have the same
            // number of points.
            res[0] = new double[vertExt.Length + vertInt.Length + leftIndex + rightIndex];
            if (m_edgeTypeL == Edges.EdgeObj.RECTANGULAR)
            {
                Vectmatr.vectCopy(res[0], vertInt);
            }
            Vectmatr.vectCopy(res[0], vertExt, leftIndex, 0, vertExt.Length);

            if (m_edgeTypeR == Edges.EdgeObj.RECTANGULAR)
            {
                Vectmatr.vectCopy(res[0], vertInt, leftIndex + vertExt.Length, 
                                  vertInt.Length - 3);
            }
            Vectmatr.vectCopy(res[0], vertInt, leftIndex + rightIndex + vertExt.Length,
                              0, vertInt.Length);

            // Strip 2 is the same end face lifted by bSize to the opposite side.
            res[2] = new double[res[0].Length];
            Vectmatr.arrayCopy(res[2], res[0], res[0].Length);
            shiftByY(res[2], bSize, 0, res[2].Length);

            // Strip 1 closes the left end: a short row across the thickness from the inner profile
            // start to the outer profile start, with one more point for a rectangular corner,
            // copied into the second half and lifted by bSize.
            res[1] = new double[12 + leftIndex * 2];
            if (m_edgeTypeL == Edges.EdgeObj.RECTANGULAR)
            {
                Vectmatr.vectCopy(res[1], vertInt, 0, 3);
                
            }
            Vectmatr.vectCopy(res[1], vertInt, leftIndex, 0);
            Vectmatr.vectCopy(res[1], vertExt, 3 + leftIndex, 0);
            Vectmatr.vectCopy(res[1], res[1], res[1].Length / 2, 0, res[1].Length / 2);
            shiftByY(res[1], bSize, res[1].Length / 2, res[1].Length);

            // Strip 3 closes the right end the same way, using the last points of both profiles.
            res[3] = new double[12 + rightIndex * 2];
            if (m_edgeTypeR == Edges.EdgeObj.RECTANGULAR)
            {
                Vectmatr.vectCopy(res[3], vertInt, 0, vertInt.Length - 6);
            }
            Vectmatr.vectCopy(res[3], vertInt, rightIndex, vertInt.Length - 3);
            Vectmatr.vectCopy(res[3], vertExt, 3 + rightIndex, vertExt.Length - 3);
            Vectmatr.vectCopy(res[3], res[3], res[3].Length / 2, 0, res[3].Length / 2);
            shiftByY(res[3], bSize, res[3].Length / 2, res[3].Length);

            // Strip 4 is the inner surface without the rectangular corner points, with the lifted
            // copy in its second half.
            res[4] = new double[(vertInt.Length - leftIndex - rightIndex) * 2];
            Vectmatr.vectCopy(res[4], vertInt, 0, leftIndex, res[4].Length / 2);
            Vectmatr.vectCopy(res[4], res[4], res[4].Length / 2, 0, res[4].Length / 2);
            shiftByY(res[4], bSize, res[4].Length / 2, res[4].Length);
            
            // Strip 5 is the outer surface, which has no corner points, so the whole profile is
            // used with the lifted copy after it.
            res[5] = new double[vertExt.Length*2];
            Vectmatr.arrayCopy(res[5], vertExt, vertExt.Length);
            Vectmatr.vectCopy(res[5], vertExt, vertExt.Length, 0, vertExt.Length);
            shiftByY(res[5], bSize, vertExt.Length, res[5].Length);

            setVisibleM(res, visM);
        }

        private void setVisibleM(double[][] vert, int[][] visM)
        {
            int i;
            // sh1 and sh2 mark where an extension meets the arc on each side. They shift which
            // cross lines stay visible on the two curved surfaces.
            int sh1 = double.IsNaN(m_directExtL) ? 0 : 1;
            int sh2 = double.IsNaN(m_directExtR) ? 0 : 1;

            // One flag per point of a row, one row being half the strip. On the end faces only the
            // first and last cross lines show.
            visM[0] = new int[vert[0].Length / 6];
            visM[0][0] = 0;
            visM[0][visM[0].Length - 1] = 0;
            for (i = 1; i < visM[0].Length - 1; i++)
            {
                visM[0][i] = EXT3D.INVISIBLE;
            }
            visM[2] = new int[vert[2].Length / 6];
            visM[2][0] = 0;
            visM[2][visM[2].Length - 1] = 0;
            for (i = 1; i < visM[2].Length - 1; i++)
            {
                visM[2][i] = EXT3D.INVISIBLE;
            }
            visM[1] = new int[vert[1].Length / 6];
            for (i = 0; i < visM[1].Length; i++)
            {
                visM[1][i] = 0;
            }

            visM[3] = new int[vert[3].Length / 6];
            for (i = 0; i < visM[3].Length; i++)
            {
                visM[3][i] = 0;
            }

            visM[4] = new int[vert[4].Length / 6];
            visM[4][0] = 0;
            visM[4][visM[4].Length - 1] = 0;
            for (i = 1; i < visM[4].Length - 1; i++)
            {
                visM[4][i] = EXT3D.INVISIBLE;
            }
            // The curved surfaces also show the lines where each extension joins the arc and the
            // apex line. With no extensions the outer profile has 19 points, so indices 0, 9 and
            // 18 are visible; with both extensions there are 21 points, giving 0, 1, 10, 19 and
            // 20.
            visM[4][0 + sh1] = 0;
            visM[4][visM[4].Length - 1 - sh2] = 0;
            visM[4][0 + sh1 + (visM[4].Length - sh1 - sh2) / 2] = 0;

            visM[5] = new int[vert[5].Length / 6];
            visM[5][0] = 0;
            visM[5][visM[5].Length - 1] = 0;
            for (i = 1; i < visM[5].Length - 1; i++)
            {
                visM[5][i] = EXT3D.INVISIBLE;
            }
            visM[5][0 + sh1] = 0;
            visM[5][visM[5].Length - 1 - sh2] = 0;
            visM[5][0 + sh1 + (visM[5].Length - sh1 - sh2) / 2] = 0;
        }
        
        private EXT3D getBentBoardMesh(double[] vert, int M, int N, Tform tf, int[] visM)
        {
            // The vertex array must hold exactly M points in each of N rows, stored row after row,
            // with at least two rows; otherwise null.
            if ((M * N != vert.Length / 3) || (N < 2))
            {
                return null;
            }
            EXT3D mesh = new EXT3D();
            mesh.M = 0; mesh.N = 0;
            // The mesh uses the caller's array directly, and the transform at the end rewrites
            // those coordinates in place.
            mesh.vertices = vert;
            mesh.faces = new int[(M - 1) * (N - 1) * 2 * 3];
            // Edge triplets are (vertex, vertex, visibility). The count covers N*(M-1) row edges,
            // (N-1)*M cross edges and (N-1)*(M-1) diagonals, which sums to 3MN - 2(M+N) + 1.
            mesh.edges = new int[(3 * M * N - 2 * (M + N) + 1) * 3];
            int step = M;
            int[] rowVis = new int[N];
            for (int i = 0; i < N; ++i)
            {
                rowVis[i] = 0;
            }
            // The first and last cross lines are forced visible, and this also writes into the
            // caller's visibility array. A value of 0 marks a visible edge in the same slots where
            // EXT3D.INVISIBLE hides one.
            visM[0] = 0;
            visM[visM.Length - 1] = 0;
            //------edges
            int ei = 0, g = 0;
            for (int j = 0; j < N; ++j)
            {
                for (int i = 0; i < M - 1; ++i)
                {
                    mesh.edges[ei++] = g;
                    mesh.edges[ei++] = g=(g + 1);
                    mesh.edges[ei++] = rowVis[j];
                }
                g++;
            }
            g = 0;
            for (int j = 0; j < N - 1; ++j)
            {
                for (int i = 0; i < M; ++i)
                {
                    mesh.edges[ei++] = g;
                    mesh.edges[ei++] = g + step;
                    mesh.edges[ei++] = visM[i];
                    g++;
                }
            }

            // Diagonals join each point to the next point of the following row (step M+1) and are
            // always hidden. The extra g++ after each row skips its last point, which has no
            // diagonal.
            g = 0;
            ++step;
            for (int j = 0; j < N - 1; ++j)
            {
                for (int i = 0; i < M - 1; ++i)
                {
                    mesh.edges[ei++] = g;
                    mesh.edges[ei++] = g + step;
                    mesh.edges[ei++] = EXT3D.INVISIBLE;
                    g++;
                }
                g++;
            }
            //------faces
            ei = 0; g = 0; step = M - 1;
            int k = 0, f = (M - 1) * N, t = f + (N - 1) * M;
            for (int j = 0; j < N - 1; ++j)
            {
                for (int i = 0; i < M - 1; ++i)
                {
                    mesh.faces[ei++] = f++;
                    mesh.faces[ei++] = k + step;
                    mesh.faces[ei++] = t;
                    mesh.faces[ei++] = k++;
                    mesh.faces[ei++] = t++;
                    mesh.faces[ei++] = f;
                }
                // Each row has one more cross edge than cells, so f skips the row's last one.
                f++;
            }
            FurUtil.tformVector(tf, mesh.vertices, true);
            return mesh;
        }

        public override bool Equals(object obj)
        {
            // Base equality is required through res. Two NaN extensions count as equal; otherwise
            // the extension values are compared within tolerance. The base width matters only when
            // either end is rectangular.
            bool res = base.Equals(obj);
            if (!(obj is BentBoard))
            {
                return false;
            }
            BentBoard tmp = (BentBoard)obj;
            res &= FurUtil.isEquals(m_deltaA, tmp.m_deltaA, FurnitureObject.tolerance);
            res &= FurUtil.isEquals(m_deltaB, tmp.m_deltaB, FurnitureObject.tolerance);

            if (Double.IsNaN(m_directExtL) && Double.IsNaN(tmp.m_directExtL))
            {
            }
            else
            {
                res = res && FurUtil.isEquals(m_directExtL, tmp.m_directExtL, FurnitureObject.tolerance);
            }
            if (Double.IsNaN(m_directExtR) && Double.IsNaN(tmp.m_directExtR))
            {
            }
            else
            {
                res = res && FurUtil.isEquals(m_directExtR, tmp.m_directExtR, FurnitureObject.tolerance);
            }
            res = res && (m_bendByPlace == tmp.m_bendByPlace);
            res = res && (m_edgeTypeL == tmp.m_edgeTypeL);
            res = res && (m_edgeTypeR == tmp.m_edgeTypeR);
            res = res && FurUtil.isEquals(m_radius, tmp.m_radius, FurnitureObject.tolerance);
            if (m_edgeTypeL == Edges.EdgeObj.RECTANGULAR ||
                m_edgeTypeR == Edges.EdgeObj.RECTANGULAR)
            {
                res = res && (FurUtil.isEquals(m_base, tmp.m_base, FurnitureObject.tolerance));
            }
            // Both boards need at least four edges and the same edge count, or they are unequal.
            if ((_edge != null) && (tmp._edge != null) &&
                (_edge.Length > 3) && (tmp._edge.Length > 3) &&
                (_edge.Length == tmp._edge.Length))
            {
                for (int i = 0; i < _edge.Length; ++i)
                {
                    res = res && _edge[i].Equals(tmp._edge[i]);
                }
            }
            else
            {
                res = false;
            }

            return res;
        }

        private double getRealLenght()
        {
            // Arc length at m_radius, which is the inner or outer surface depending on
            // m_byIntRadius, plus any extensions. For example, radius 300 with SizeA 300 gives 300
            // * pi/3, about 314.16; a 50 left extension makes it about 364.16.
            double len = m_radius * getAngle(m_radius, SizeA);
            if (!double.IsNaN(m_directExtL))
            {
                len += m_directExtL;
            }
            if (!double.IsNaN(m_directExtR))
            {
                len += m_directExtR;
            }
            return len;
        }

        public override double[][] getEdgeVertices()
        {
            // Local sizes hold the real sizes, which include the unrolled
            // length and the cut-outs.
            double aSize = RealSizeA;
            double bSize = RealSizeB;

            int countEdge = 0, index = 0;
            // Only edges with material produce a segment. Segments run inset by EDGE_DELTA along
            // the unrolled rectangle in the order bottom, left, top, right, and null is returned
            // when no edge has material.
            for (int i = 0; i < 4; ++i)
            {
                if (haveMaterial(_edge[i]))
                {
                    ++countEdge;
                }
            }
            if (countEdge == 0)
            {
                return null;
            }
            double[][] res = new double[countEdge][];
            if (haveMaterial(_edge[0]))
            {
                res[index++] = new double[] { 
                    EDGE_DELTA, EDGE_DELTA, 0,
                    aSize - EDGE_DELTA, EDGE_DELTA, 0 
                };
            }

            if (haveMaterial(_edge[1]))
            {
                res[index++] = new double[] { 
                    EDGE_DELTA,  EDGE_DELTA,            0,
                    EDGE_DELTA,  (bSize - EDGE_DELTA),  0 
                };
            }

            if (haveMaterial(_edge[2]))
            {
                res[index++] = new double[] { 
                    EDGE_DELTA,  (bSize - EDGE_DELTA), 0,
                    aSize - EDGE_DELTA,  (bSize - EDGE_DELTA), 0 
                };
            }

            if (haveMaterial(_edge[3]))
            {
                res[index++] = new double[] { 
                    aSize - EDGE_DELTA,  EDGE_DELTA,           0,
                    aSize - EDGE_DELTA,  (bSize - EDGE_DELTA), 0 
                };
            }

            // Segments are mirrored across the real A size when the board is not bottom-normal and
            // changePlane is set.
            if ((res != null) && (!botNorm) && (changePlane))
            {
                for (int i = 0; i < res.Length; ++i)
                {
                    if (res[i] != null)
                    {
                        mirrorVert(res[i], aSize);
                    }
                }
            }

            return res;
        }

        public override int updateBoardData()
        {
            // Stream data is written only after the name update succeeds; the first non-zero
            // result is returned.
            int result = FurUtil.setSameObjectCommentName(FurnitureObject._ctxt, ObjID, Name);
            if ( result == 0 ) result = bCAD.setObjectData(ObjID, StdGuids.BentBoardGuid, write_Data());
            return result;
        }
        
        public override ContBase.Contour getBoardContour()
        {
            return null;
        }

        public static BentBoard[] createObjectsFromArray(bCADEditor ctxt, int[] objID)
        {
            if (objID == null)
            {
                return null;
            }
            // Data and base points are fetched for all ids at once. Ids lacking either are
            // skipped, and an empty result gives null rather than an empty array.
            byte[][] tmpData = bCAD.getObjectsData(objID, StdGuids.BentBoardGuid);
            double[][] tmpVert = bCAD.getObjectsVertices(objID, StdGuids.BoardBasepointsGuid);
            List<BentBoard> list = new List<BentBoard>();

            for (int i = 0; i < objID.Length; ++i)
            {
                if ((tmpData[i] != null) && (tmpData[i].Length != 0) &&
                    (tmpVert[i] != null) && (tmpVert[i].Length != 0))
                {
                    BentBoard tmpObj = new BentBoard(ctxt);
                    tmpObj.ObjID = objID[i];
                    tmpObj.basePoints = tmpVert[i];
                    // Unlike fromBCAD, the name-skip flag stays set here, so a name stored under
                    // key 1001 replaces the kind read from the object.
                    tmpObj.Name = bCAD.getObjectKind(objID[i]);
                    tmpObj.Comment  = bCAD.getObjectComment(objID[i]);
                    tmpObj._fromModified = bCAD.parentModified( objID[i] );

                    double curSizeB = tmpObj.SizeB; //IMPORTANT! (save for correct work if SizeB > 16)

                    // The thickness is rounded to five digits only after a successful read. The
                    // board is still added to the list when the read fails.
                    if ( tmpObj.readData(tmpData[i]) )
                    {
                        tmpObj._thickness = drarebex.util.Round.roundDouble( tmpObj._thickness, 5 );
                    }

                    // IMPORTANT! if SizeA > base height - set SizeB to loaded value (look constructor)
                    if ( ( curSizeB > tmpObj._thickness ) )
                    {
                        tmpObj.setSizeB(curSizeB);
                    }

                    list.Add(tmpObj);
                }
            }
            if (list.Count != 0)
            {
                return list.ToArray();
            }
            return null;
        }

        public override BoardObject getNoEdgeBoard(double[] deltaBottomLeft)
        {
            return null;
        }

        public override double[] getBoardBoundWithoutEdge()
        {
            // Left and right edges (1 and 3) reduce the A size by their material thickness, and
            // bottom and top (0 and 2) reduce B. Both results are floored at the board thickness.
            // For example, A 500 with 2 mm left and right edges gives 496.
            double[] minWH = new double[2] { RealSizeA, RealSizeB };

            Edge[] eg = BoardEdges;
            
            if (eg != null)
            {
                int[] n = new int[2] { 1, 3 };
                int[] m = new int[2] { 0, 2 };
                for (int i = 0; i < n.Length; ++i)
                {
                    if ((eg[n[i]]._material != null) &&
                        (eg[n[i]]._material.m_thickness > FurnitureObject.tolerance))
                    {
                        minWH[0] -= eg[n[i]]._material.m_thickness;
                    }

                    if ((eg[m[i]]._material != null) &&
                        (eg[m[i]]._material.m_thickness > FurnitureObject.tolerance))
                    {
                        minWH[1] -= eg[m[i]]._material.m_thickness;
                    }
                }
            }
            minWH[0] = minWH[0] < Thickness ? Thickness : minWH[0];
            minWH[1] = minWH[1] < Thickness ? Thickness : minWH[1];

            return minWH;
        }
         
        public override int getBoardObjectCount()
        {
            // Matches the six sub-objects createBoard builds: four edge strips, back and face.
            return 6 ;
        }

        /// <summary>
        /// Gets left edge of board
        /// </summary>
        /// <exception cref="System.IndexOutOfRangeException">when object has no edge</exception>
        public override Edge LeftEdge
        {
            get
            {
                return _edge[ 1 ];
            }
        }

        /// <summary>
        /// Gets right edge of board
        /// </summary>
        /// <exception cref="System.IndexOutOfRangeException">when object has no edge</exception>
        public override Edge RightEdge
        {
            get
            {
                return _edge[ 3 ];
            }
        }

        /// <summary>
        /// Gets top edge of board
        /// </summary>
        /// <exception cref="System.IndexOutOfRangeException">when object has no edge</exception>
        public override Edge TopEdge
        {
            get
            {
                return _edge[ 2 ];
            }
        }

        /// <summary>
        /// Gets bottom edge of board
        /// </summary>
        /// <exception cref="System.IndexOutOfRangeException">when object has no edge</exception>
        public override Edge BottomEdge
        {
            get
            {
                return _edge[ 0 ];
            }
        }

        #endregion

        public override int GetHashCode()
        {
            // Equal boards must already be equal under base.Equals, so the base hash stays
            // consistent with this Equals.
            return base.GetHashCode();
        }
    }
}
