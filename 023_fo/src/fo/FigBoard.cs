/*
 * Models a board with a free outline as a BoardObject. The outline is kept in _boardCont, whose
 * main path has one item per edge segment, and the matching Edge is attached to each item. An
 * outline can come from drawing objects (fromObjects), from a given Contour (setContour) or from
 * an existing object (fromBCAD, createObjectsFromArray). The stored-object path reads the vertex
 * list, then the tagged byte stream in readData, then the per-segment contour objects.
 * createBase3D builds the board in this order: edge extrusions, face and back planes, per-segment
 * contour objects, machining, textures, then base points and saved data. getSaveData and readData
 * share one tagged format that starts with VERSION; getData, getPrice and the edge lookups work on
 * the same outline.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
using drarebex.sys;
using drarebex.util;
using ContBase;
using drarebex.geom;
using drarebex.geom.g3D;
using fo.Edges;
using fo.material;
using MemoryStream = SupportClass.MemoryStream;

namespace fo
{
    public class FigBoard : BoardObject
    {
        /// <summary>
        /// SUBVERSION values. SV_MANY_MESH_FOR_EDGES (1) is set whenever a new outline is built,
        /// and createBase3D also sets 1. createContourFromObj treats any other value as a board
        /// whose segment objects must be re-read.
        /// </summary>
        public const int SV_ONE_MESH_FOR_EDGES = 0;
        public const int SV_MANY_MESH_FOR_EDGES = 1;
        /// <summary>
        /// Static and passed by ref to setViewBoardParam in updateBoard, so its value is shared by
        /// every FigBoard and can be replaced by any of them.
        /// </summary>
        public static String layerName = (foStrings.IDS_3D_PAN);


        /// <summary>
        /// First int of the stream from getSaveData. readData treats any other first int as the
        /// layout read by readOldData.
        /// </summary>
        private static int VERSION=0x08122000;
        /// <summary>
        /// Tags of the figured board's own fields, beside the SimpleData ones.
        /// </summary>
        private const int TAG_CONTOUR = 10101;
        /// <summary>
        /// Followed by one int, the SUBVERSION value.
        /// </summary>
        private const int TAG_SUBVER = 10102;
        /// <summary>
        /// Followed by an int count and then that many Edge records, one per contour segment in
        /// segment order.
        /// </summary>
        private const int TAG_EDGE_COUNT = 10103;


        double[] vertices=null;


        /// <summary>
        /// 0 after readOldData, or after readData when no TAG_SUBVER record is present.
        /// </summary>
        int SUBVERSION;

        /// <summary>
        /// GUID under which createBoardContourObjects stores each segment object's index, and under
        /// which createContourFromObj finds those objects again.
        /// </summary>
        public readonly Guid contObjGuid = StdGuids.FiguredBoardContourGuid;

        /// <summary>
        /// Set by createContourFromObj when the outline rebuilt from segment objects runs
        /// clockwise. createBase3D and updateBoard reverse the outline together with its edges
        /// before building when this is set, and the edge profile helpers flip their x sign on it.
        /// </summary>
        bool _needReverseBeforeCreate = false;

        /// <summary>
        /// When above 0, updateBoard takes the parent and the layer from this object instead of
        /// from ObjID.
        /// </summary>
        public int _convertedID=-1;
        /// <summary>
        /// Transform tied to the outline. fromObjects folds the base shift into it; attachTo and
        /// fromBCAD set it from getTform.
        /// </summary>
        public Tform otf;

        public FigBoard(bCADEditor ctxt):base(ctxt)
        {
        }
        /// <summary>
        /// Deep copy: the vertex array and both 16-value matrices of otf are copied, so later
        /// changes to the source do not reach this board.
        /// </summary>
        public FigBoard(FigBoard board):base(board)
        {
            
            if (board.vertices != null)
            {
                vertices = new double[board.vertices.Length];
                Vectmatr.arrayCopy(vertices, board.vertices, board.vertices.Length);
            }
            else
                vertices = null;

            if (board.otf != null)
            {
                otf = new Tform();
                Vectmatr.arrayCopy(otf.dir, board.otf.dir, board.otf.dir.Length);
                Vectmatr.arrayCopy(otf.inv, board.otf.inv, board.otf.inv.Length);
            }
            else otf = null;

            // setEdges copies every Edge again and attaches each copy to the segment with the same
            // index in the outline held after the base constructor. It returns false and assigns
            // nothing when the counts differ.
            setEdges(board._edge);
            SUBVERSION = board.SUBVERSION;
            DrawCenterLine = board.DrawCenterLine;
        }

        /// <summary>
        /// Builds the outline from the drawing objects in id. It returns false if the objects, the
        /// contour transform, the contour build or its bound fail. storeBoardTform chooses whether
        /// only the sizes are updated or the base points are reset to an axis-aligned box at the
        /// origin.
        /// </summary>
        public virtual bool fromObjects(int[] id, Tform tf, bool storeBoardTform)
        {
            List<WIRE> list = ContourCreator.getObjects(_ctxt, id);
            

            if (list == null)
                return false;
            
            ContourCreator contCr = new ContourCreator();
            // This local shadows the otf field and is copied into the field only after every check
            // below has passed.
            Tform otf = contCr.getContourTform(list, tf);

            
            
            if (otf == null)
                return false;

            Contour cont = new Contour();

            if (contCr.createContours(_ctxt, id, false, cont, otf) != 0)
                return false;

            
            // Hole contours are dropped; only the outer path is kept as the board outline.
            cont.HoleContours = null;

            // Every outline is turned counter-clockwise. Segment order, edge order and the later
            // reverse checks all depend on this orientation.
            if (ContUtil.clockWise(cont.MainContour.getShape()))
                cont.MainContour = cont.MainContour.getReversePath();

            SUBVERSION = SV_MANY_MESH_FOR_EDGES;

            double[] cB = new double[3];
            double[] cE = new double[3];
            // cB and cE receive the low and high corners of the outline's bound.
            if (!cont.getContourBound(cB, cE))
                return false;
            
            cont.setBasePoint(cB);
            this.otf = otf;
            Tform tf4 = new Tform();
            // tf4 shifts by minus the low corner, the same move that setBasePoint makes on the
            // outline.
            tf4.shift(-cB[0], -cB[1], -cB[2]);

            // Folds that shift into otf, so the stored transform agrees with the outline after
            // rebasing.
            tf4.tformTform(this.otf, this.otf);
            _boardCont = cont;

            if (storeBoardTform)
            {
                // base.setSizeA and base.setSizeB are used instead of this class's overrides,
                // which would also scale the outline.
                base.setSizeA(cE[0] - cB[0]);
                base.setSizeB(cE[1] - cB[1]);
            }
            else
            {
                // basePoints holds four points of three values each: origin, end of the A axis,
                // end of the B axis and end of the thickness axis. For a bound from (10,20) to
                // (110,70), the points become (0,0,0), (100,0,0), (0,50,0) and (0,0,Thickness).
                basePoints[6] = basePoints[9] = basePoints[0] = 0;
                basePoints[4] = basePoints[10] = basePoints[1] = 0;
                basePoints[11] = basePoints[5] = basePoints[8] = basePoints[2] = 0;
                basePoints[3] = cE[0] - cB[0];
                basePoints[7] = cE[1] - cB[1];
                basePoints[11] += Thickness;
            }
            return true;
        }

        public virtual bool setContour(Contour cont)
        {
            return setContour(cont, true);
        }

        /// <summary>
        /// Returns false for a null contour or one with no bound. Otherwise the outline is rebased
        /// so its low corner is at the origin, the base points become the axis-aligned box of its
        /// extent, and the contour object itself becomes the board outline without being copied.
        /// </summary>
        public bool setContour(Contour cont, bool checkRotate)
        {
            double[] baseP = new double[3];
            double[] end = new double[3];
            if (cont == null || !cont.getContourBound(baseP, end))
                return false;

            cont.setBasePoint(baseP);

            basePoints[6] = basePoints[9] = basePoints[0] = 0;
            basePoints[4] = basePoints[10] = basePoints[1] = 0;
            basePoints[11] = basePoints[5] = basePoints[8] = basePoints[2] = 0;
            basePoints[3] = end[0] - baseP[0];
            basePoints[7] = end[1] - baseP[1];
            basePoints[11] += Thickness;


            // checkRotate false keeps the given direction. getNoEdgeBoard uses this to keep the
            // order of segments it has already tied to edges.
            if (checkRotate && ContUtil.clockWise(cont.MainContour.getShape()))
                cont.MainContour = cont.MainContour.getReversePath();



            SUBVERSION = SV_MANY_MESH_FOR_EDGES;
            _boardCont = cont;
            double a = SizeA;
            double b = SizeB;

            return true;
        }

        /// <summary>
        /// One segment per item of the main path. It needs an outline to be set, because _boardCont
        /// is read without a null check.
        /// </summary>
        public virtual int SegmentCount
        {
            get
            {
               return _boardCont.MainContour.Count;
            }
        }

        /// <summary>
        /// Length of one segment, used as the run length of its edge.
        /// </summary>
        public virtual double getEdgeSegmentLen(int idx)
        {
            return _boardCont.MainContour.getItem(idx).getPerimeter();
        }

        /// <summary>
        /// Needs exactly one Edge per segment. Each copy is attached to its segment as
        /// AttachedObject, which is how reversing, offsetting and getNoEdgeBoard later find the
        /// edge again. Any exception, such as a null array or no outline, gives false.
        /// </summary>
        public virtual bool setEdges(Edge[] edge)
        {
            bool b = false;
            try
            {
                if (edge.Length == SegmentCount)
                {
                    _edge = new Edge[edge.Length];
                    for (int i = 0; i < _edge.Length; i++)
                    {
                        _edge[i] = new Edge(edge[i]);
                        _boardCont.MainContour.getItem(i).AttachedObject = _edge[i];
                    }
                    b = true;
                }
            }
            catch (Exception)
            {
            }
            ;
            return b;
        }

        /// <summary>
        /// Takes the placement of an existing board object of this type. Each axis keeps its
        /// direction but is rescaled to this board's own size. For example, with the origin at 0
        /// and an A axis ending at (200,0,0), SizeA 100 gives coef 0.5 and an axis end of
        /// (100,0,0).
        /// </summary>
        public virtual bool attachTo(int obj)
        {

            if (!isThisType(obj))
                return false;

            double[] verts = bCAD.getObjectVertices(obj, StdGuids.BoardBasepointsGuid);
            double[] basePoints = new double[3] { verts[0], verts[1], verts[2] };
            double[] basePointDir1 = new double[3] { verts[3], verts[4], verts[5] };
            double[] basePointDir2 = new double[3] { verts[6], verts[7], verts[8] };
            double[] basePointDir3 = new double[3] { verts[9], verts[10], verts[11] };


            double[] newbasePointDir1;
            double[] newbasePointDir2;
            double[] newbasePointDir3;
            double coef;
            newbasePointDir1 = Vectmatr.Vsub(basePointDir1, basePoints);

            newbasePointDir2 = Vectmatr.Vsub(basePointDir2, basePoints);

            newbasePointDir3 = Vectmatr.Vsub(basePointDir3, basePoints);

            coef = SizeA / Vectmatr.vectLength(newbasePointDir1);
            Vectmatr.vectMulconst(newbasePointDir1, coef);

            coef = SizeB / Vectmatr.vectLength(newbasePointDir2);
            Vectmatr.vectMulconst(newbasePointDir2, coef);

            coef = Thickness / Vectmatr.vectLength(newbasePointDir3);
            Vectmatr.vectMulconst(newbasePointDir3, coef);

            basePointDir1 = Vectmatr.Vsum(newbasePointDir1, basePoints);
            basePointDir2 = Vectmatr.Vsum(newbasePointDir2, basePoints);
            basePointDir3 = Vectmatr.Vsum(newbasePointDir3, basePoints);

            this.basePoints[0] = basePoints[0];
            this.basePoints[1] = basePoints[1];
            this.basePoints[2] = basePoints[2];
            this.basePoints[3] = basePointDir1[0];
            this.basePoints[4] = basePointDir1[1];
            this.basePoints[5] = basePointDir1[2];
            this.basePoints[6] = basePointDir2[0];
            this.basePoints[7] = basePointDir2[1];
            this.basePoints[8] = basePointDir2[2];
            this.basePoints[9] = basePointDir3[0];
            this.basePoints[10] = basePointDir3[1];
            this.basePoints[11] = basePointDir3[2];

            otf = getTform();
            ObjID = obj;
            return true;
        }

        /// <summary>
        /// Assigns visual materials to the face, back and edge meshes. texTform follows the board
        /// transform plus a half-turn when the bottom is not the normal side. matTform adds a
        /// quarter-turn and is used where only the core's edge look is applied, with angle 0.
        /// </summary>
        private void setTexture(Tform tf)
        {
            // A NaN texture angle means no set direction and is applied as 0.
            double a_angle = Double.IsNaN(textureAngle) ? 0 : textureAngle;

            double[] ax = new double[3];

            Tform texTform = new Tform();
            Tform matTform = new Tform();


            Vectmatr.arrayCopy(texTform.dir, tf.dir, 16);
            Vectmatr.arrayCopy(texTform.inv, tf.inv, 16);


            if (!botNorm)
            {
                Tform tRot = new Tform();
                tRot.rotate(ax, 0, Math.PI, 0);
                texTform.tformTform(texTform, tRot);

            }
            
            matTform.rotate(ax, Math.PI / 2, 0, 0);

            Tform.matrMatrix(matTform.dir, texTform.dir, matTform.dir);
            Tform.matrMatrix(matTform.inv, matTform.inv, texTform.inv);


            //Face
            int mshID;
            // Which mesh gets the face material depends on botNorm: with botNorm the face object,
            // otherwise the back object. The back block below does the opposite.
            mshID = (botNorm) ? m_faceObj.serialNumber : m_backObj.serialNumber;

            // No face cover: the core's face look is used if the core has properties; otherwise
            // the mesh gets nothing.
            if (materialFace == null)
            {
                if (materialCore != null && materialCore.m_matProp != null)
                    FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.face, texTform, a_angle, mshID,PATH);
            }
            else if (materialFace.m_matProp != null)
            {

                // Cover material on a side is mixed with the core's face look, when there is a core.
                VisualProp visProp = FurUtil.getCoverVisualProp((materialCore != null && materialCore.m_matProp != null) ? materialCore.m_matProp.face : null, materialFace.m_matProp.face);
                FurUtil.setVisualMaterial(_ctxt, visProp, texTform, a_angle, mshID,PATH);
            }



            //Back
            mshID = (botNorm) ? m_backObj.serialNumber : m_faceObj.serialNumber;
            // Same rule for the back, mixing with the core's back look.
            if (materialBack == null)
            {

                if (materialCore != null && materialCore.m_matProp != null)
                    FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.back, texTform, a_angle, mshID,PATH);
            }
            else if (materialBack.m_matProp != null)
            {

                VisualProp visProp = FurUtil.getCoverVisualProp((materialCore != null && materialCore.m_matProp != null) ? materialCore.m_matProp.back : null, materialBack.m_matProp.face);
                FurUtil.setVisualMaterial(_ctxt, visProp, texTform, a_angle, mshID,PATH);
            }

            


            // m_edgeObj and _edge are index-aligned, one mesh per segment as created in
            // createEdges.
            for (int i = 0; i < _edge.Length; i++)
            {
                mshID = m_edgeObj[i].serialNumber;
                if (_edge[i]._material == null)
                {
                    // Edges without their own material lose their texture vertices and take a look
                    // chosen by material_type: 2 follows the back cover, 1 follows the face cover,
                    // any other value uses the core edge look alone.
                    m_edgeObj[i].Exts[0].textureVerts = null;
                    if (_edge[i].material_type == 2)
                    {
                        if (materialBack != null && materialBack.m_matProp != null)
                        {

                            VisualProp visProp = FurUtil.getCoverVisualProp((materialCore != null && materialCore.m_matProp != null) ? materialCore.m_matProp.edge : null, materialBack.m_matProp.face);
                            FurUtil.setVisualMaterial(_ctxt, visProp, texTform, a_angle, mshID,PATH);
                        }
                        else
                            if (materialCore != null && materialCore.m_matProp != null)
                            {

                                FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.edge, matTform, 0, mshID,PATH);

                            }
                    }
                    else if (_edge[i].material_type == 1)
                    {
                        if (materialFace != null && materialFace.m_matProp != null)
                        {

                            VisualProp visProp = FurUtil.getCoverVisualProp((materialCore != null && materialCore.m_matProp != null) ? materialCore.m_matProp.edge : null, materialFace.m_matProp.face);
                            FurUtil.setVisualMaterial(_ctxt, visProp, texTform, a_angle, mshID,PATH);
                        }
                        else
                            if (materialCore != null && materialCore.m_matProp != null)
                            {

                                FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.edge, matTform, 0, mshID,PATH);

                            }
                    }
                    else if (materialCore != null && materialCore.m_matProp != null)
                    {

                        FurUtil.setVisualMaterial(_ctxt, materialCore.m_matProp.edge, matTform, 0, mshID,PATH);

                    }
                }
                else if (_edge[i]._material.m_matProp != null && materialCore != null && materialCore.m_matProp != null)
                {

                    VisualProp visProp = FurUtil.getCoverVisualProp(materialCore.m_matProp.edge, _edge[i]._material.m_matProp.face);


                    MATERIAL mat = FurUtil.getVisualMaterial(_ctxt, visProp, null, 0, mshID,PATH);
                    
                    if (mat != null)
                    {
                        if (mat.Pigm != null)
                        {
                            mat.Pigm.Mmode = PIGM.TMM_UVCOORD;

                            if (mat.Pigm.Image != null)
                            {
                                mat.Pigm.Image.Angle = 90;
                            }
                        }
                        mat.apply(_ctxt);
                    }
                }

            }
        }

        /// <summary>
        /// Profile path of each edge, indexed like the outline segments. It needs _edge to have at
        /// least SegmentCount entries.
        /// </summary>
        Contour[] getEdgeContours()
        {
            Contour[] edgeContours = new Contour[SegmentCount];

            for (int i = 0; i < edgeContours.Length; i++)
            {
                edgeContours[i] = _edge[i].getContourPath();
            }

            return edgeContours;
        }

        /// <summary>
        /// Texture size per edge, worked out by FurUtil from the edge and the three board
        /// materials.
        /// </summary>
        double[][] getEdgesTextureSize()
        {
            double[][] textureSize = new double[_edge.Length][];

            for (int i = 0; i < _edge.Length; i++)
            {
                textureSize[i] = FurUtil.getEdgeTextureSize(_edge[i], materialCore, materialFace, materialBack);
            }
            return textureSize;
        }

        /// <summary>
        /// Extrudes each edge profile along its outline segment into m_edgeObj. createExtrudes also
        /// fills planeVert[0] and planeVert[1] with the two plane outlines that createPlanes takes
        /// next. Returns false if the path splits into nothing or either outline is missing.
        /// </summary>
        private bool createEdges(Tform tf, double[][] planeVert)
        {
            
            Contour[] planeCont = FurUtil.getPathesByObjects(_boardCont.MainContour);
            if (planeCont.Length == 0)
                return false;

            Contour[] edgeCont = getEdgeContours();

            double[][] texSize = getEdgesTextureSize();

            ContourCreator contCrtr = new ContourCreator();

            contCrtr.createExtrudes(m_edgeObj, edgeCont, planeCont, planeVert, texSize, null);

            if (planeVert[0] != null && planeVert[1] != null)
            {
                for (int i = 0; i < m_edgeObj.Length; i++)
                {

                    // Edge meshes are built in board-local space and moved into place with tf.
                    tformAndShift(m_edgeObj[i], tf,0,0,0,0);
                }

                // Sets z to 0 in the second outline, which createPlanes receives as
                // zThicknessVert.
                for (int i = 2; i < planeVert[1].Length; i += 3)
                {
                    planeVert[1][i] = 0;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns 0 when both planes were built. Otherwise it returns 2, or 1 when planes were
        /// built but the back object has no extrusion and the first edge is simple. createBase3D
        /// treats any nonzero result as failure.
        /// </summary>
        private int createPlanes(Tform tf, double[] zZeroVert, double[] zThicknessVert)
        {
            int ret = valid(zThicknessVert, zZeroVert);


            if (ret == 0)
            {
                
                if (!createPlanes(ContUtil.BASE, tf, zThicknessVert, zZeroVert))
                    ret = 2;
            }
            else
                m_backObj.Exts[0] = m_faceObj.Exts[0] = null;



            if (ret == 0 && m_backObj.Exts[0] == null)
            {
                if (_edge[0] != null && !_edge[0].isSimpleEdge())
                    ret = 2;
                else
                    ret = 1;
            }
            return ret;

        }

        /// <summary>
        /// Draws each outline segment as its own object at the origin and stores the segment index
        /// on it under contObjGuid; createContourFromObj reads these back. If any draw fails, the
        /// objects drawn so far are deleted and null is returned. The current line width, colour
        /// and pattern are restored either way.
        /// </summary>
        private int[] createBoardContourObjects()
        {
            double[] baseP = new double[3] { 0, 0, 0 };


            ContPath path = _boardCont.MainContour;
            int nItems = path.Count;
            if (nItems == 0)
                return null;


            double prevWidth = bCAD.setLineWidth(-1);
            int prevColor = bCAD.setColor(m_board.color);
            String prevLin = bCAD.getLinePattern();
            bCAD.setLinePattern("Solid");

            MemoryStream stream = new MemoryStream();

            ContItem[] items = new ContItem[nItems];
            int[] objIDitems = new int[nItems];

            for (int i = 0; i < nItems; i++)
            {

                items[i] = path.getItem(i);

                objIDitems[i] = items[i].draw(_ctxt, baseP);
                if (objIDitems[i] == -1)
                {
                    for (int j = 0; j < i; j++)
                        bCAD.deleteObject(objIDitems[j]);
                    objIDitems = null;
                    break;
                }


                // The same stream is rewound before each write, so every object is given just its
                // own index.
                stream.Position = 0;

                stream.WriteInt(i);

                byte[] save_data = FurUtil.getBytes(stream);

                bCAD.setObjectData(objIDitems[i], contObjGuid, save_data);



            }

            bCAD.setColor(prevColor);
            bCAD.setLineWidth(prevWidth);
            if (!String.IsNullOrEmpty(prevLin))
                bCAD.setLinePattern(prevLin);

            return objIDitems;
        }


        /// <summary>
        /// With byOldPlace, it sets the working layer from the board, snaps the holes to the
        /// current sizes, and returns the board transform after TformInvers. The layer's lock and
        /// frozen states come back from the flags returned by setViewBoardParam: bit 1 is lock and
        /// bit 2 is frozen. Without byOldPlace it returns an identity transform and sets lineWidth
        /// to 0.
        /// </summary>
        public Tform getTformForBase3D(bool byOldPlace)
        {


            Tform tf = null;
            if (byOldPlace)
            {
                String lName = String.Empty;

                int ret = setViewBoardParam(ref lName); //set curr layer
                if (_holes != null && _holes.Length > 0)
                {
                    for (int i = 0; i < _holes.Length; i++)
                    {
                        _holes[i].applySnap(SizeA, SizeB);
                    }
                }
                tf = getTform();

                TformExt.TformInvers(tf);

                bool storeLock = (ret & 1) != 0;
                bool storeFrozen = (ret & 2) != 0;

                bCAD.setLayer(lName, storeFrozen, storeLock);
            }
            else
            {

                lineWidth = 0;
                tf = new Tform();
            }



            return tf;


        }

        /// <summary>
        /// Resets basePoints to the local box (origin, A, B and thickness ends) and writes it
        /// through tf to the object. Axis points of holes not in contour mode are written the same
        /// way. After this call the field holds the transformed points. Returns true only if both
        /// writes returned 0.
        /// </summary>
        private bool writeVerticesToBoard(Tform tf)
        {


            basePoints[0] = basePoints[1] = basePoints[2] = 0;
            basePoints[3] = aSize;
            basePoints[4] = basePoints[5] = 0;
            basePoints[7] = bSize;
            basePoints[6] = basePoints[8] = 0;
            basePoints[11] = _thickness;
            basePoints[9] = basePoints[10] = 0;


            int err = 0;

            if (_holes != null)
            {
                double[] baseP1 = new double[3]{0,0,0};
                Tform tf1 = new Tform();
                List<double> vert = new List<double>();
                for (int i = 0; i < _holes.Length; i++)
                {
                    if (_holes[i].ContourMode)
                        continue;
                    vert.AddRange(_holes[i].getHolePoints(baseP1, tf1));

                }
                double[] tfVert = vert.ToArray();
                FurUtil.tformVector(tf, tfVert, true);
                err |= bCAD.setObjectVertices(ObjID, StdGuids.BoardHoleAxisGuid, tfVert);
            }

            FurUtil.tformVector(tf, basePoints, true);
            err |= bCAD.setObjectVertices(ObjID, StdGuids.BoardBasepointsGuid, basePoints);



            return err == 0;
        }




        /// <summary>
        /// When editing an existing board nothing is deleted and redraw and colour are left as they
        /// are.
        /// </summary>
        void deleteBoardObjects(bool edit, int color)
        {
            if (edit)
                return;
            bCAD.deleteObject(ObjID);
            bCAD.enableRedraw(true);
            bCAD.setColor(color);

        }

        /// <summary>
        /// Reverses the outline and reorders _edge from the attached objects, so index i again
        /// names the edge of reversed segment i.
        /// </summary>
        private void rotateContourWithEdge()
        {

            ContPath item = _boardCont.MainContour;
            ContPath newItem = item.getReversePath();

            for (int i = 0; i < newItem.Count; i++)
            {
                _edge[i] = (Edge)newItem.getItem(i).AttachedObject;
            }
            _boardCont.MainContour = newItem;


        }
        /// <summary>
        /// Scales the outline along X about the origin by new size over old size and returns the
        /// old size. For example, 400 to 600 gives k = 1.5, so a point at x = 100 moves to 150. A
        /// ratio within 1e-7 of 1 leaves the outline as it is.
        /// </summary>
        public override double setSizeA(double sz)
        {
            double result = aSize;
            double k = sz / result;
            base.setSizeA(sz);

            if (Math.Abs(k - 1) < 1e-7)
                return result;

            double[] baseP = new double[3];
            Tform doScale = new Tform();
            doScale.scale(baseP, k, 1, 1);
            _boardCont.transform(doScale);

            return result;
        }
        /// <summary>
        /// Same as setSizeA but scales along Y.
        /// </summary>
        public override double setSizeB(double sz)
        {
            double result = bSize;
            double k = sz / result;
            base.setSizeB(sz);

            if (Math.Abs(k - 1) < 1e-7)
                return result;

            double[] baseP = new double[3];
            Tform doScale = new Tform();
            doScale.scale(baseP, 1, k, 1);
            _boardCont.transform(doScale);


            return result;
        }



        /// <summary>
        /// Rebuilds or refreshes the board's objects on the layer of the board, or of _convertedID
        /// when that is set, and returns the resulting object ID or -1. The previous layer is made
        /// current again at the end, and the result is linked back to the original parent.
        /// </summary>
        public virtual int updateBoard(bool createMesh)
        {
            int id = -1;

            String prevLay = bCAD.getCurrentLayer();
            int prevState = bCAD.getLayerState(prevLay);
            

            int pograph = -1;

            String toLay = prevLay;

            if(_convertedID>0)
            {
                pograph = bCAD.objectParent(_convertedID);
                toLay = bCAD.objectLayer(_convertedID);
                if (String.IsNullOrEmpty(toLay))
                    toLay = prevLay;
            }
            else
            pograph = bCAD.objectParent(ObjID);

            bCAD.setLayer(toLay, true, true);

            // createMesh always rebuilds in place, with the colour kept through setViewBoardParam
            // and shared with FurnitureObject.clr3D.
            if (createMesh)
            {
                int clr = ObjectColor;

                setViewBoardParam(ref layerName);

                FurnitureObject.clr3D = ObjectColor = clr;
                id = createBase3D(true, ObjectColor);

                bool storeLock = (prevState & 1) != 0;
                bool storeFrozen = (prevState & 2) != 0;

                bCAD.setLayer(layerName, storeFrozen, storeLock);


            }
            else
            {


                Tform tf = getAbsTform();
                bCAD.setTform(tf);

                // The reverse flag from createContourFromObj is applied before the objects are
                // filled, so segment order matches the existing meshes.
                if (_needReverseBeforeCreate)
                    rotateContourWithEdge();

                int[] arr = new int[getBoardObjectCount()];
                FurUtil.setValToArr(arr, -1);
                // If the existing objects can't be refilled, the board is built again from
                // scratch.
                if (fillBoardObjects(arr, false))
                {
                    updateBoardData();
                    setTexture(tf);
                    updateMillingTexture(tf);
                    id = ObjID;
                    

                }
                else
                    id = createBase3D(true, ObjectColor);
            }


            bCAD.setLayer(prevLay, true, true);



            if (pograph > 0)
                bCAD.linkToParent(pograph, id);


            return id;

        }

        /// <summary>
        /// Draws the optional centre marker: a line through the thickness at the centre of the A by
        /// B box, and two crossing lines of half-length k on the bottom face (botNorm) or the top
        /// face. For 600 by 400, k = 40, so the lines run from centre x-40 to x+40 and from y-40 to
        /// y+40. All three are grouped under ObjID.
        /// </summary>
        private void createCross(double[] bP, Tform tf)
        {

            if (!m_drawCenterLine)
                return;

            int[] ids = new int[3];

            double[] c0 = new double[3] { bP[0] + aSize / 2, bP[1] + bSize / 2, bP[2] };
            double[] c1 = new double[3] { c0[0], c0[1], c0[2] + _thickness };


            bCAD.setLinePattern("Solid");
            double width = bCAD.setLineWidth(0);
            int prevClr = bCAD.setColor(m_board.color);

            ids[0] = bCAD.createLine(c0, c1);

            if (botNorm)
                c1[2] = c0[2];
            else
                c0[2] = c1[2];

            double k = Math.Min(aSize / 10, bSize / 10);
            c0[0] -= k;
            c1[0] += k;

            ids[1] = bCAD.createLine(c0, c1);

            c0[0] += k;
            c1[0] = c0[0];

            c0[1] -= k;
            c1[1] += k;
            ids[2] = bCAD.createLine(c0, c1);

            bCAD.transform(ids, false, tf);
            bCAD.makeGroup(ObjID, ids);
            bCAD.setLineWidth(width);
            bCAD.setColor(prevClr);


        }

        /// <summary>
        /// Full build. It creates 2 + SegmentCount board objects (two planes plus one per segment),
        /// then edges, holes, planes, segment contour objects, machining, textures, base points and
        /// saved data, and finally the centre marker. Any failure after the objects exist removes
        /// them through deleteBoardObjects and returns -1. On success it returns ObjID.
        /// </summary>
        public virtual int createBase3D(bool byOldPlace, int color)
        {
            double[] bP = new double[3];



            initializeBoardCreation();
            // Builds always use the one-mesh-per-edge layout, value 1.
            SUBVERSION = 1;
            setBotNormForEdges();

            m_editBoard = byOldPlace;


            int prevColor = bCAD.setColor(color);
            if (_needReverseBeforeCreate)
                rotateContourWithEdge();
            if (!createBoardObjects(2 + SegmentCount))
            {
                return -1;
            }

            Tform tf = getTformForBase3D(byOldPlace);

            // Meshes are built with an identity current transform and placed by tf explicitly.
            bCAD.setTformIdentity();

            double[][] planeVert = new double[2][];
            if (!createEdges(tf, planeVert))
            {
                // ERR_CODE 2 marks a failed edge build; planes and holes are then skipped.
                ERR_CODE = 2;
            }
            else
            {
                createHoles(bP, tf);
                ERR_CODE = createPlanes(tf, planeVert[0], planeVert[1]);
            }



            int[] arr = null;


            if (ERR_CODE != 0)
            {
                deleteBoardObjects(m_editBoard, prevColor);
                return -1;

            }
            else arr = createBoardContourObjects();


            if (arr == null)
            {
                deleteBoardObjects(m_editBoard, prevColor);
                return -1;
            }

            

            // tf1 swaps the direct and inverse matrices of tf, giving its inverse, which is
            // applied to the segment objects and the centre marker.
            Tform tf1 = new Tform();
            Vectmatr.arrayCopy(tf1.dir, tf.inv, 16);
            Vectmatr.arrayCopy(tf1.inv, tf.dir, 16);

            bCAD.transform(arr, false, tf1);
            bCAD.linkToParent(ObjID, arr);
            

            

            createFormMilling(bP, tf);
            createStraightSawcut(bP, tf);
            createStraightSawcut1(bP, tf);
            apply();

            setObjectsTypeData();

            setTexture(tf);
            

            if (!writeVerticesToBoard(tf) || updateBoardData() != 0)
            {
                deleteBoardObjects(m_editBoard, prevColor);
                return -1;
            }



            createCross(bP, tf1);
            bCAD.setColor(prevColor);
            return ObjID;
        }

        public override int createBoard()
        {
            return createBase3D(false, ObjectColor);
        }

        /// <summary>
        /// Flat x,y,z list of the outline's shape, or null without an outline.
        /// </summary>
        public virtual double[] getVertices()
        {
            if (_boardCont == null)
                return null;

            double[] verts = _boardCont.getMainContourShape();


            return verts;
        }

        /// <summary>
        /// Returns a copy, so callers may transform it without touching the board.
        /// </summary>
        public virtual Contour getContour()
        {
            if (_boardCont == null)
                return null;


            Contour ret = new Contour(_boardCont);
            return ret;

        }


        /// <summary>
        /// True if at least one value is a number. An all-NaN or empty array gives false.
        /// </summary>
        private bool notNaN(double[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                if (!Double.IsNaN(points[i]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Loads a stored board. The outline is first built from the saved vertex list. readData
        /// then reads the tagged data and may replace the outline with a stored TAG_CONTOUR record.
        /// createContourFromObj finally refines it from the per-segment objects. Name and comment
        /// are read even when the base points are unusable, but the result is then false.
        /// </summary>
        public override bool fromBCAD(int objID)
        {

            
       
            bool b = false;
            if (isThisType(objID))
            {
                basePoints = bCAD.getObjectVertices(objID, StdGuids.BoardBasepointsGuid);

                if (basePoints != null && notNaN(basePoints))
                {
                double a = SizeA;
                double bs = SizeB;
                testMirror();
                byte[] data = bCAD.getObjectData(objID, StdGuids.FiguredBoardGuid);
                ObjID = objID;
                createContourFromVert(objID);

                // readContour true lets the stored contour replace the one built from vertices and
                // attaches the edges.
                readData(data,true);
                if (_boardCont == null)
                    return false;

                createContourFromObj(objID);

                correctBasePoints();

                Tform tf = getAbsTform();

                correctBoardHole(tf);
                correctFormMilling(tf);
                correctStraightSawcut(tf);

                b = true;
                otf = getTform();

                }

                Name = bCAD.getObjectKind(objID);
                Comment = bCAD.getObjectComment(objID);
            }
            return b;
        }

        /// <summary>
        /// The shape is mirrored with SizeA when the board is flipped, that is, when the bottom is
        /// not the normal side and changePlane is set.
        /// </summary>
        public override double[] getContourVertices()
        {
            double[] vert = getVertices();
            if (vert != null)
            {
                if (!botNorm && changePlane)
                    mirrorVert(vert, SizeA);
            }
            return vert;
        }

        /// <summary>
        /// A copy of the outline, mirrored in X about SizeA/2 under the same flip rule as
        /// getContourVertices.
        /// </summary>
        public virtual Contour getDrawingContour()
        {

            if (_boardCont == null)
                return null;

            Contour cont = new Contour(_boardCont);
            if (cont != null)
            {
                if (!botNorm && changePlane)
                    cont.mirrorX(new double[3] { (SizeA) / 2, 0, 0 });
            }
            return cont;
        }
        public virtual double getPerimeter()
        {
            return _boardCont.getPerimeter();
        }

        public virtual int getBoardSubversion()
        {
            return SUBVERSION;
        }

        /// <summary>
        /// Width and height of the outline's bound after turning a copy by minus the texture angle
        /// about the origin, so the first value is the extent along the texture. Returns null
        /// without an outline.
        /// </summary>
        double[] getTextureAlongSize()
        {
            Tform tf1 = new Tform();
            tf1.rotate(new double[3], 0, 0, -textureAngle);
            Contour cont = getContour();

            if (cont == null)
                return null;

            cont.transform(tf1);

            double[] p1 = new double[3];
            double[] p2 = new double[3];
            cont.getContourBound(p1, p2);

            double[] ret;

            ret = new double[2] { p2[0] - p1[0], p2[1] - p1[1] };

            return ret;


        }

        /// <summary>
        /// A copy of this board whose outline is turned so the texture runs at angle 0. setContour
        /// then rebases it and resets its base points to the new extent.
        /// </summary>
        FigBoard getTextureAlongBoard()
        {

            FigBoard brd = new FigBoard(this);

            Tform tf1 = new Tform();
            tf1.rotate(new double[3], 0, 0, -textureAngle);
            Contour cont = getContour();
            cont.transform(tf1);

            brd.setContour(cont);
            brd.TextureAngle = 0;


            return brd;
        }




        /// <summary>
        /// Fills the cutting report. Core sizes come from the outline without edge material, and
        /// length and width follow the texture direction. For example, a core of 300 by 800 at
        /// angle 0 is cut 300 long by 800 wide when the core material has texture enabled, and 800
        /// by 300 when it has not.
        /// </summary>
        public override FurnitureObjectData getData()
        {


            FurnitureObjectData data = new FurnitureObjectData();
            data.a = data.a_real = SizeA;
            data.b = data.b_real = SizeB;
            data.materialCore = materialCore;
            data.materialFace = materialFace;
            data.materialBack = materialBack;
            data.name = Name;
            data.code = Code;
            data.comment = Comment;
            data.t = Thickness;
            data.textureAngle = TextureAngle;
            data.botNorm = botNorm;


            double[] coreSize = getBoardBoundWithoutEdge();
            data.a_core = coreSize[0];
            data.b_core = coreSize[1];

            // With no texture direction, the longer side is always taken as the cutting length.
            if (Double.IsNaN(textureAngle))
            {
                if (data.a_core < data.b_core)
                {
                    data.length_coreCutting = data.b_core;
                    data.width_coreCutting = data.a_core;
                }
                else
                {
                    data.length_coreCutting = data.a_core;
                    data.width_coreCutting = data.b_core;

                }
            }
            else
                if (Math.Abs(textureAngle - 0) < tolerance)
                {
                    // This and the following branches read data.materialCore without a null check,
                    // so a core material must be set when the texture angle is a number.
                    if (data.materialCore.HaveMaterialProp && !data.materialCore.m_matProp.texture_enabled && data.a_core < data.b_core)
                    {
                        data.length_coreCutting = data.b_core;
                        data.width_coreCutting = data.a_core;
                    }
                    else
                    {

                        data.length_coreCutting = data.a_core;
                        data.width_coreCutting = data.b_core;


                    }
                }
                else
                    if (Math.Abs(textureAngle - TEXTURECROSS) < tolerance)
                    {
                        if (data.materialCore.HaveMaterialProp && !data.materialCore.m_matProp.texture_enabled && data.b_core < data.a_core)
                        {
                            data.length_coreCutting = data.a_core;
                            data.width_coreCutting = data.b_core;
                        }
                        else
                        {

                            data.length_coreCutting = data.b_core;
                            data.width_coreCutting = data.a_core;


                        }
                    }
                    else
                    {
                        // For any other angle, the sizes are measured on a copy turned so the
                        // texture lies along X.
                        FigBoard textSizeBrd = getTextureAlongBoard();
                        double[] textSize = textSizeBrd.getBoardBoundWithoutEdge();
                        data.length_coreCutting = textSize[0];
                        data.width_coreCutting = textSize[1];

                        if (data.materialCore.HaveMaterialProp && !data.materialCore.m_matProp.texture_enabled && textSize[0] < textSize[1])
                        {
                            data.length_coreCutting = textSize[1];
                            data.width_coreCutting = textSize[0];
                        }
                        else
                        {

                            data.length_coreCutting = textSize[0];
                            data.width_coreCutting = textSize[1];


                        }
                    }

            if (materialFace == null)
            {
                data.a_face = data.length_faceCutting = 0;
                data.b_face = data.width_faceCutting = 0;
                data.faceMaterialSquare = 0;
            }
            else
            {
                // Cover sheets take the core's sizes. The cutting sizes follow the core's
                // texture-based ones only when the cover has texture enabled; otherwise they are
                // the plain core sizes.
                data.a_face = data.a_core;
                data.b_face = data.b_core;
                if (!Double.IsNaN(textureAngle)
                    && data.materialFace != null
                    && data.materialFace.m_matProp != null
                    && data.materialFace.m_matProp.texture_enabled)
                {
                    data.length_faceCutting = data.length_coreCutting;
                    data.width_faceCutting = data.width_coreCutting;
                }
                else
                {
                    data.length_faceCutting = data.a_core;
                    data.width_faceCutting = data.b_core;
                }

                // An untextured face cover is turned so its length is never below its width.
                if (data.materialFace.m_matProp == null || !data.materialFace.m_matProp.texture_enabled)
                {
                    if (data.length_faceCutting < data.width_faceCutting)
                    {

                        double temp = data.length_faceCutting;
                        data.length_faceCutting = data.width_faceCutting;
                        data.width_faceCutting = temp;
                    }
                }

            }
            if (materialBack == null)
            {
                data.a_back = data.length_backCutting = 0;
                data.b_back = data.width_backCutting = 0;
                data.backMaterialSquare = 0;

            }
            else
            {
                data.a_back = data.a_core;
                data.b_back = data.b_core;
                if (!Double.IsNaN(textureAngle)
                    && data.materialBack != null
                    && data.materialBack.m_matProp != null
                    && data.materialBack.m_matProp.texture_enabled)
                {
                    data.length_backCutting = data.length_coreCutting;
                    data.width_backCutting = data.width_coreCutting;
                }
                else
                {
                    data.length_backCutting = data.a_core;
                    data.width_backCutting = data.b_core;
                }

                // The swap for the back cover is decided by the face material's texture flag.
                if (data.materialFace != null
                    && data.materialFace != null
                    && data.materialFace.m_matProp != null
                    && !data.materialFace.m_matProp.texture_enabled)
                    if (data.length_backCutting < data.width_backCutting)
                    {
                        double temp = data.length_backCutting;
                        data.length_backCutting = data.width_backCutting;
                        data.width_backCutting = temp;
                    }

            }


            // Areas are the product of two sizes times 1E-6 and the length is times 0.001. For
            // example, 600 by 400 gives a square of 0.24. faceMaterialSquare and
            // backMaterialSquare are always recomputed here from a_face/b_face and a_back/b_back,
            // which are 0 without a cover.
            data.square = aSize * bSize * 1E-6;
            data.materialSquare = data.length_coreCutting * data.width_coreCutting * 1E-6;
            data._len = data.length_coreCutting * 0.001;
            data.faceMaterialSquare = data.a_face * data.b_face * 1E-6;
            data.backMaterialSquare = data.a_back * data.b_back * 1E-6;

            return data;
        }

        public override int ObjType
        {
            get
            {
                return 1;
            }
        }


        /// <summary>
        /// Moves the board origin to the low corner of the outline's bound and rebases the outline
        /// to match, then takes the sizes from the bound's extent. For example, a bound starting at
        /// (5,10) moves the origin 5 along the unit A axis and 10 along the unit B axis. The axis
        /// ends keep their vectors from the new origin.
        /// </summary>
        private void correctBasePoints()
        {
            if (_boardCont == null)
                return;

            double[] baseP = new double[3];
            double[] end = new double[3];


            if (!_boardCont.getContourBound(baseP, end))
                return;

 
            // Only the in-plane offset matters; z is cleared on both corners.
            baseP[2] = end[2] = 0;
 

            if (!FurUtil.isEquals(baseP[0], 0, tolerance) || !FurUtil.isEquals(baseP[1], 0, tolerance))
            {
                double[] xC = getXAxisVec();
                double[] yC = getYAxisVec();
                double[] zC = getZAxisVec();

                

                double[] xV = new double[3];
                double[] yV = new double[3];
                Vectmatr.vectCopy(xV, xC);
                Vectmatr.vectCopy(yV, yC);

                Vectmatr.vectNormal(xV);
                Vectmatr.vectNormal(yV);

                Vectmatr.vectMulconst(xV, baseP[0]);
                Vectmatr.vectMulconst(yV, baseP[1]);
                double[] cBase = Vectmatr.Vsum(basePoints, xV);
                cBase = Vectmatr.Vsum(cBase, yV);
                xC = Vectmatr.Vsum(cBase, xC);
                yC = Vectmatr.Vsum(cBase, yC);
                zC = Vectmatr.Vsum(cBase, zC);

                Vectmatr.vectCopy(basePoints, cBase);
                Vectmatr.vectCopy(basePoints, xC, 3, 0);
                Vectmatr.vectCopy(basePoints, yC, 6, 0);
                Vectmatr.vectCopy(basePoints, zC, 9, 0);

                _boardCont.setBasePoint(baseP);
                // end becomes the extent measured from the new origin, and baseP becomes zero.
                Vectmatr.Vsub(end, end, baseP);
                Vectmatr.Vsub(baseP, baseP, baseP);
                
            }
            // The base setters are used so the outline, already rebased, is not scaled a second
            // time.
            if (!FurUtil.isEquals(end[0], SizeA, tolerance)) base.setSizeA(end[0]);
            if (!FurUtil.isEquals(end[1], SizeB, tolerance)) base.setSizeB(end[1]);
            
        }
        /// <summary>
        /// Builds a one-polyline outline from stored vertices. The path is closed by appending the
        /// first point when the last point differs by more than 0.001. The points are then moved by
        /// tf, flattened to z = 0 and turned counter-clockwise. If the polyline can't be built, the
        /// outline is left null, which fromBCAD and createObjectsFromArray treat as failure.
        /// </summary>
        private void createContourFromVert(double[] vert, Tform tf)
        {
            if (vert == null) return;
            ContPath path = new ContPath();
            path.ObjType = 6;

            double[] pFirst = new double[3];
            double[] pLast = new double[3];

            Vectmatr.vectCopy(pFirst, vert);
            Vectmatr.vectCopy(pLast, vert, 0, vert.Length - 3);
            if (!ContUtil.compareVert(pFirst, pLast, 0.001))
                vert = FurUtil.appendArrays(vert, pFirst);
            
            FurUtil.tformVector(tf, vert, true);
            for (int i = 2; i < vert.Length; i += 3)
                vert[i] = 0;

            try
            {
                PolyLine poly = new PolyLine(vert);
                path.Add(poly);
            }
            catch (Exception)
            {
                _boardCont = null;
                return;
            }
            if (ContUtil.clockWise(path.getShape()))
                path = path.getReversePath();



            SUBVERSION = SV_MANY_MESH_FOR_EDGES;

            _boardCont = new Contour();
            _boardCont.MainContour = path;
            _boardCont.ObjType = 2;


        }

        /// <summary>
        /// Uses the vertex list stored on object id and the board's current transform.
        /// </summary>
        private void createContourFromVert(int id)
        {
            Tform d = getTform();
            double[] vert = bCAD.getObjectVertices(id, StdGuids.FiguredBoardVerticesGuid);
            createContourFromVert(vert, d);

        }
        /// <summary>
        /// Replaces the outline with the per-segment objects saved by createBoardContourObjects,
        /// read back in board-local space. This needs an outline, and at least as many linked
        /// objects as segments; otherwise nothing changes.
        /// </summary>
        private void createContourFromObj(int id)
        {
            if (_boardCont == null || _boardCont.MainContour == null)
                return;

            int[] arr = FurUtil.getPathObjects(id, contObjGuid);
            if (arr == null)
                return;

            int size = _boardCont.MainContour.Count;
            if (size == 0 || arr.Length < size)
                return;
            
            ContItem[] items = new ContItem[size];
            ContItem[] newItems = new ContItem[size];

            
     
            for (int i = 0; i < size; i++)
            {
                items[i] = _boardCont.MainContour.getItem(i);
                // Edges are attached by index, so _edge must have at least one entry per segment
                // here.
                items[i].AttachedObject = _edge[i];
            }
            Tform tf = getTform();
            TformExt.TformInvers(tf);
            bool eq = true;
            for (int i = 0; i < size; i++)
            {
                newItems[i] = ContourCreator.getObject(_ctxt, arr[i], tf, true);
                // A linked object that can't be read leaves the outline as it was.
                if (newItems[i] == null)
                    return;
                eq &= newItems[i].Equals(items[i]);
                newItems[i].AttachedObject = _edge[i];
            }
            // When the objects match the current items and SUBVERSION is not
            // SV_MANY_MESH_FOR_EDGES, the outline is kept and only turned counter-clockwise, and
            // no reverse is left pending.
            if (eq && SUBVERSION != SV_MANY_MESH_FOR_EDGES)
            {

                if (ContUtil.clockWise(_boardCont.MainContour.getShape()))
                    _boardCont.MainContour = _boardCont.MainContour.getReversePath();

                _needReverseBeforeCreate = false;

                return;
            }


            ContPath path1 = new ContPath();
            for (int i = 0; i < size; i++)
            {
                newItems[i].AttachedObject = _edge[i];
                int ret = path1.Add(newItems[i]);
                if (ret < 0)
                    return;
            }
            // A clockwise rebuilt path is not reversed here. It is only flagged, so the edge
            // indexes keep matching the segment objects until createBase3D or updateBoard reverses
            // both together.
            if (ContUtil.clockWise(path1.getShape()))
                _needReverseBeforeCreate = true;
            path1.ObjType = _boardCont.MainContour.ObjType;
            _boardCont.MainContour = path1;

        }
        /// <summary>
        /// Reads the tagged stream written by getSaveData, up to TAG_END. Material fields hold
        /// indexes into the MaterialsList filled by the tag 1100000 record. If the first int is not
        /// VERSION, the whole buffer is handed to readOldData instead. readContour false reads the
        /// stored contour but keeps the current outline and its edges.
        /// </summary>
        public virtual void readData(byte[] data, bool readContour)
        {

            MemoryStream stream =new MemoryStream(data);

            if (stream.ReadInt() != VERSION)
            {

                stream.Position = 0;
                 readOldData(stream);
                return;

            }


            MaterialsList list = new MaterialsList();
            SUBVERSION = 0;
            int item;
            Material m;
            Material edgeMaterial = null;
            Edge edgeTemp = null;
            bool formMilling = false;
            bool straightU = false;
            bool straightUCut=false;
            
            // Set by a single edge-material record and cleared by a later TAG_EDGE record, so the
            // last of the two decides how edges are rebuilt.
            bool oldEdgeStyle = false;
            while ((item = stream.ReadInt()) != SimpleData.TAG_END)
            {
                switch (item)
                {
                    case SimpleData.TAG_SEGMENT:
                        _segm = stream.ReadInt();
                        break;
                    case SimpleData.TAG_FACEMATERIAL:
                        int idx = stream.ReadInt();
                        m = list.getItem(idx);
                        if (m == null)
                        {
                            materialFace = null;
                            break;
                        }
                        materialFace = new Material(m);
                        materialFace._type = 1;
                        break;
                    case SimpleData.TAG_BACKMATERIAL:
                        idx = stream.ReadInt();
                        m = list.getItem(idx);
                        if (m == null)
                        {
                            materialBack = null;
                            break;
                        }
                        materialBack = new Material(m);
                        materialBack._type = 1;
                        break;

                    case SimpleData.TAG_CRIBMATERIAL:
                        idx = stream.ReadInt();
                        m = list.getItem(idx);
                        if (m == null)
                        {
                            materialCore = null;
                            break;
                        }
                        materialCore = new Material(m);
                        materialCore._type = 0;
                        break;
                    case SimpleData.TAG_EDGEMATERIAL:
                        oldEdgeStyle = true;
                        idx = stream.ReadInt();
                        m = list.getItem(idx);
                        if (m == null)
                        {
                            edgeMaterial = null;
                            break;
                        }
                        edgeMaterial = new Material(m);
                        edgeMaterial._type = 2;
                        
                        break;
                    case SimpleData.TAG_THICKNESS:
                        _thickness = stream.ReadDouble();
                        break;
                    case SimpleData.TAG_TEXTUREANGLE:
                        textureAngle = stream.ReadDouble();
                        break;
                    case SimpleData.TAG_CODE:
                        Code = stream.ReadString();
                        break;
                    case SimpleData.TAG_NAME:
                        Name = stream.ReadString();
                        break;
                    case SimpleData.TAG_BOTTONORM:
                        botNorm = stream.ReadBoolean();
                        break;
                    case SimpleData.TAG_EDGE:
                        oldEdgeStyle = false;
                        edgeTemp = Edge.readData(stream, list);
                        break;
                    case SimpleData.TAG_HOLES:
                        int nHoles = stream.ReadInt();
                        if (nHoles == 0)
                        {
                            _holes = null;
                            break;

                        }
                        _holes = new BoardHole[nHoles];
                        for (int i = 0; i < nHoles; i++)
                        {
                            _holes[i] = BoardHole.readData(stream, list);
                            if (_holes[i] == null)
                            {
                                _holes = null;
                                break;

                            }

                        }
                        break;
                    case TAG_CONTOUR:


                        Contour cont = Contour.readContour(stream);
                        if (readContour)
                            _boardCont = cont;
                        break;
                    case TAG_SUBVER:
                        SUBVERSION = stream.ReadInt();
                        break;
                    case TAG_EDGE_COUNT:
                        int edgeCount = stream.ReadInt();
                        _edge = new Edge[edgeCount];
                        for (int i = 0; i < edgeCount; i++)
                        {
                            _edge[i] = Edge.readData(stream, list);
                            // A stored edge with zero perimeter gets its geometry rebuilt from
                            // EdgeBase at the board thickness. This relies on TAG_THICKNESS coming
                            // earlier in the stream, which getSaveData ensures.
                            if (_edge[i].getPerimeter()==0)
                            {
                                EdgeBase eb = EdgeBase.CreateByEdge(_edge[i]);
                                eb.setBoardThickness(this._thickness);
                                Edge etemp = eb.getEdge();
                                _edge[i].CopyGeomData(etemp);
                            }
                        }
                        break;
                    case SimpleData.TAG_FORMMILLING:
                        formMilling = true;
                        m_fm = new FormMilling();
                        m_fm.readFormMilling(stream);
                        break;
                    case SimpleData.TAG_STRAIGHTSAWCUT:
                        straightU = true;
                        m_ss = new StraightSawcut();
                        m_ss.readStraightSawcut(stream);
                        break; 

                    case SimpleData.TAG_STRAIGHTSAWCUT1:
                        straightUCut = true;
                        _ss1 = new StraightSawcut();
                        _ss1.readStraightSawcut(stream);
                        break; 
                    // Tags 1019 to 1021 are accepted and carry no value that is read here.
                    case 1019:
                        break;
                    case 1020:
                        break;
                    case 1021:
                        break;
                    case SimpleData.TAG_DRAW_CENTER_LINE:
                        m_drawCenterLine = stream.ReadBoolean();
                        break;
                    default:
                        if (item == 1100000)
                            list.readData(stream);
                        break;

                }
            }
            // Machining objects are kept only when their records were present; the other ones from
            // a previous load are cleared.
            if (!formMilling)
                m_fm = null;

            if (!straightU)
                m_ss = null;

            if (!straightUCut)
                _ss1 = null;

            // A core material with no thickness takes the board thickness.
            if (materialCore != null && materialCore.m_thickness == 0)
                materialCore.m_thickness = _thickness;

            if (oldEdgeStyle)
            {
                EdgeSimple sEdge = new EdgeSimple();
                edgeTemp = sEdge.getEdge();
                edgeTemp._material = edgeMaterial;
            }
            // A single edge template, from TAG_EDGE or the old edge-material record, replaces the
            // per-segment list with one copy per segment. This needs an outline for SegmentCount.
            if (edgeTemp != null)
            {
                _edge = new Edge[SegmentCount];
                for (int i = 0; i < _edge.Length; i++)
                {
                    _edge[i] = new Edge(edgeTemp);
                }
            }
            if(readContour)
            setEdges(_edge);



        }

        /// <summary>
        /// Older layout: segment count, a null-terminated ANSI material name, thickness and texture
        /// angle. The board gets one simple edge. A non-empty name is used for face, back, core and
        /// that edge, all marked as old materials; an empty name clears them all.
        /// </summary>
        public virtual void readOldData(MemoryStream data)
        {
            _segm = data.ReadInt();
            String faceMat = data.ReadStringNullAnsi();
            setThickness(data.ReadDouble());
            TextureAngle = data.ReadDouble();
            EdgeSimple ed= new EdgeSimple();
            ed.setBoardThickness(_thickness);
            _edge = new Edge[1] { ed.getEdge() };
            SUBVERSION = 0;

            if (faceMat.Length != 0)
            {
                materialFace = new Material(faceMat);
                materialBack = new Material(faceMat);
                materialCore = new Material(faceMat);
                _edge[0]._material = new Material(faceMat);
                materialFace.oldMaterial = true;
                materialBack.oldMaterial = true;
                materialCore.oldMaterial = true;
                _edge[0]._material.oldMaterial = true;

                materialFace._type = 1;
                materialBack._type = 1;

                materialCore._type = 0;

                _edge[0]._material._type = 2;
            }
            else
            {
                materialFace = null;
                materialBack = null;
                materialCore = null;
                _edge[0]._material = null;
            }
            if (materialCore != null && materialCore.m_thickness == 0)
                materialCore.m_thickness = _thickness;
            
            
            m_fm = null;
        }






        /// <summary>
        /// Clears existing covers when removeCovering is set, then puts each given material only on
        /// a side that is empty. add is increased once per change. For example, without
        /// removeCovering and with a face already set, faceMaterial is ignored.
        /// </summary>
        public void SetCoverMaterial(Material faceMaterial, Material backMaterial, ref int add, bool removeCovering)
        {

            if (removeCovering && FaceMaterial != null)
            {
                FaceMaterial = null;
                add++;
            }
            if (removeCovering && BackMaterial != null)
            {
                BackMaterial = null;
                add++;
            }




            if (backMaterial != null && BackMaterial == null)
            {
                BackMaterial = backMaterial;
                add++;
            }
            if (faceMaterial != null && FaceMaterial == null)
            {
                FaceMaterial = faceMaterial;
                add++;
            }

        }
        /// <summary>
        /// Same rule per edge. With removeEdges and a material given, each edge adds 2 to add: one
        /// for clearing and one for setting.
        /// </summary>
        public void SetEdgeMaterial(Material edgeMat, ref int add, bool removeEdges)
        {

            Edge[] edges = BoardEdges;
            if (edges != null)
            {
                for (int i = 0; i < edges.Length; i++)
                {
                    Edge ed = edges[i];
                    if (removeEdges)
                    {
                        ed._material = null;
                        add++;
                    }
                    if (edgeMat != null && ed._material == null)
                    {
                        ed._material = edgeMat;
                        add++;
                    }
                }
            }

        }


        /// <summary>
        /// Collects every material in use (covers, core, each edge and each hole edge) into a
        /// MaterialsList written right after VERSION, so the fields below can refer to them by
        /// index. Thickness is written before the edge records, as readData needs. The contour
        /// follows its tag with no length, and optional records are written only when present.
        /// </summary>
        public virtual byte[] getSaveData()
        {
            MaterialsList mList = new MaterialsList();

            mList.addMaterial(FaceMaterial);
            mList.addMaterial(BackMaterial);
            mList.addMaterial(CoreMaterial);

            for (int i = 0; i < _edge.Length; i++)
            {
                mList.addMaterial(_edge[i]._material);
            }

            if (_holes != null)
            {
                for (int i = 0; i < _holes.Length; i++)
                {
                    if (_holes[i]._edge != null)
                    {
                        for (int j = 0; j < _holes[i]._edge.Length; j++)
                        {
                            mList.addMaterial(_holes[i]._edge[j]._material);
                        }
                    }
                }
            }

            MemoryStream data = new MemoryStream();

            data.WriteInt(VERSION);

            mList.writeData(data);

            SimpleData.writeSimpleData(data, SimpleData.TAG_SEGMENT, _segm);
            SimpleData.writeSimpleData(data, SimpleData.TAG_FACEMATERIAL, mList.getIndex(materialFace));
            SimpleData.writeSimpleData(data, SimpleData.TAG_BACKMATERIAL, mList.getIndex(materialBack));
            SimpleData.writeSimpleData(data, SimpleData.TAG_CRIBMATERIAL, mList.getIndex(materialCore));
            SimpleData.writeSimpleData(data, SimpleData.TAG_THICKNESS, Thickness);
            SimpleData.writeSimpleData(data, SimpleData.TAG_TEXTUREANGLE, TextureAngle);
            SimpleData.writeSimpleData(data, SimpleData.TAG_CODE, Code);
            SimpleData.writeSimpleData(data, SimpleData.TAG_NAME, Name);
            SimpleData.writeSimpleData(data, SimpleData.TAG_BOTTONORM, botNorm);

            
            {
                if (_holes == null)
                    SimpleData.writeSimpleData(data, SimpleData.TAG_HOLES, 0);
                else
                {
                    SimpleData.writeSimpleData(data, SimpleData.TAG_HOLES, _holes.Length);
                    for (int i = 0; i < _holes.Length; i++)
                    {
                        _holes[i].writeData(data, mList);
                    }
                }
            }

            data.WriteInt(TAG_CONTOUR);
             _boardCont.writeContour(data);

            SimpleData.writeSimpleData(data, TAG_SUBVER, SUBVERSION);


            SimpleData.writeSimpleData(data, TAG_EDGE_COUNT, _edge.Length);
            for (int i = 0; i < _edge.Length; i++)
            {
                _edge[i].writeData(data,mList);
            }


            if (m_fm != null)
            {
                data.WriteInt(SimpleData.TAG_FORMMILLING);
                m_fm.writeFormMilling(data);
            }

            if (m_ss != null)
            {
                data.WriteInt(SimpleData.TAG_STRAIGHTSAWCUT);
                m_ss.writeStraightSawcut(data, m_ss.straightSawCutGuid);
            }


             if (_ss1 != null)
             {
                 data.WriteInt(SimpleData.TAG_STRAIGHTSAWCUT1);
                 _ss1.writeStraightSawcut(data, _ss1.straightSawCut1Guid);
             }

            if (m_drawCenterLine)
                SimpleData.writeSimpleData(data, SimpleData.TAG_DRAW_CENTER_LINE, m_drawCenterLine);
            data.WriteInt(SimpleData.TAG_END);
            data.Position = 0;
            return data.ReadBytes((int)data.Length);



        }



        /// <summary>
        /// True only when both sizes and the thickness are positive.
        /// </summary>
        public static bool valid(FigBoard brd)
        {
            double l = brd.SizeA;
            double w = brd.SizeB;
            bool valdata = (l > 0 && w > 0 && brd.Thickness > 0);
            return valdata;
        }

        public bool valid()
        {
            return valid(this);

        }

        /// <summary>
        /// An object is a figured board only if it is a board and also carries data under
        /// FiguredBoardGuid.
        /// </summary>
        public static bool isThisType(int obj)
        {
            return BoardObject.isThisType(obj) && bCAD.chkObjectData(obj, StdGuids.FiguredBoardGuid) == 1;
        }


        /// <summary>
        /// Equal when the base data, the outline and each edge by index are equal. An exception
        /// while comparing edges, for example when the other board has fewer edges, gives false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            FigBoard fig = obj as FigBoard;
            if (fig == null)
                return false;

            bool ret = base.Equals(obj);
            ret &= _boardCont.Equals(fig._boardCont);
            if (!ret)
                return ret;
            try
            {
                for (int j = 0; j < _edge.Length; j++)
                {

                    ret &= _edge[j].Equals(fig._edge[j]);
                    if (!ret)
                        break;
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        public override bool equals(IFurnitureObject fObj)
        {
            return Equals(fObj);
        }


        /// <summary>
        /// Loads the stored object into a temporary board and compares with that.
        /// </summary>
        public override bool equals(int objID)
        {
            bool ret = false;
            FigBoard fig = new FigBoard(FurnitureObject._ctxt);

            if (fig.fromBCAD(objID))
                ret = equals(fig);

            return ret;
        }

        

        /// <summary>
        /// (core + face + back price) times SizeA times SizeB, plus each edge's price times its
        /// segment length, all times 1E-6. For example, prices 10 and 5 on 1000 by 500 give
        /// 7,500,000; an edge priced 2 over 3000 adds 6000, for a total of 7.506.
        /// </summary>
        public override double getPrice()
        {
            double sum = 0;

            if (materialCore != null)
                sum += materialCore.m_price;
            if (materialFace != null)
                sum += materialFace.m_price;
            if (materialBack != null)
                sum += materialBack.m_price;

            sum *= SizeA * SizeB;
            for (int i = 0; i < _edge.Length; i++)
            {
                if (_edge[i]._material != null)
                {
                    double len = _boardCont.MainContour.getItem(i).getPerimeter();
                    sum += _edge[i]._material.m_price * len;
                }
            }

            return sum * 1E-6;
        }

        public override double RealSizeA
        {
            get { return SizeA; }
        }
        public override double RealSizeB
        {
            get { return SizeB; }
        }

        /// <summary>
        /// Shapes of the segments, offset by EDGE_DELTA, whose attached edge has material according
        /// to haveMaterial. They are mirrored for a flipped board. Returns null when the offset
        /// fails or no segment qualifies; a segment that throws is skipped.
        /// </summary>
        public override double[][] getEdgeVertices()
        {
            double[][] vert = null;
            ContPath offCont = _boardCont.MainContour.offset(EDGE_DELTA, true);

            if (offCont == null)
                return vert;

            ArrayList verts = ArrayList.Synchronized(new ArrayList(10));
            for (int i = 0; i < offCont.Count; i++)
            {
                try
                {
                    ContItem item = offCont.getItem(i);
                    Edge edge = (Edge)item.AttachedObject;
                    if (haveMaterial(edge))
                    {
                        verts.Add(item.getShape());

                    }
                }
                catch (Exception)
                {
                }
            }

            if (verts.Count > 0)
            {
                vert = new double[verts.Count][];
                verts.CopyTo(vert);

                if (vert != null && !botNorm && changePlane)
                    for (int i = 0; i < vert.Length; i++)
                    {
                        if (vert[i] != null)
                            mirrorVert(vert[i], aSize);
                    }
            }

            return vert;
        }
        /// <summary>
        /// Sets the object's name and comment first and saves the data only if that returned 0; the
        /// first nonzero code is returned.
        /// </summary>
        public override int updateBoardData()
        {
            int ret = FurUtil.setSameObjectCommentName(_ctxt, ObjID, Name);

            if (ret == 0)
            {
                ret = bCAD.setObjectData(ObjID, StdGuids.FiguredBoardGuid, getSaveData());
            }
            return ret;
        }

        /// <summary>
        /// A copy of the outline plus the path of each hole that provides one.
        /// </summary>
        public override Contour getBoardContour()
        {
            Contour c = new Contour(_boardCont);

            if (_holes != null)
            {
                List<ContPath> holes = new List<ContPath>();
                for (int i = 0; i < _holes.Length; i++)
                {
                    ContPath path = _holes[i].getHoleContPath();
                    if (path != null)
                        holes.Add(path);
                }
                if (holes.Count > 0)
                    c.HoleContours = holes.ToArray();

            }

            return c;
        }


        /// <summary>
        /// Loads many stored boards at once using bulk reads. Entries with no data or no base
        /// points are skipped. A board whose base points fail TestBasePoints is reset, rebuilt and
        /// marked. Only boards that end with an outline are returned, and the result is null when
        /// none do or objID is null.
        /// </summary>
        static public FigBoard[] createObjectsFromArray(bCADEditor ctxt, int[] objID)
        {
            if (objID == null)
                return null;

            byte[][] data = bCAD.getObjectsData(objID, StdGuids.FiguredBoardGuid);
            double[][] basePoints = bCAD.getObjectsVertices(objID, StdGuids.BoardBasepointsGuid);
            double[][] verts = bCAD.getObjectsVertices(objID, StdGuids.FiguredBoardVerticesGuid);
            double[][] holesPoints = bCAD.getObjectsVertices(objID, StdGuids.BoardHoleAxisGuid);
            
            
            List<FigBoard> boards = new List<FigBoard>();

            for (int i = 0; i < objID.Length; i++)
            {
                if (data[i] == null || data[i].Length == 0
                    || basePoints[i] == null || basePoints[i].Length == 0)
                    continue;


                FigBoard b = new FigBoard(ctxt);
                b.ObjID = objID[i];
                b.basePoints = basePoints[i];
                double a = b.SizeA;
                double bs = b.SizeB;
                double thickn = b.Thickness;
                b.testMirror();
                b.otf = b.getTform();
                // The same order as fromBCAD: vertex outline first, then data, then segment
                // objects.
                b.createContourFromVert(verts[i],b.otf);
                b.readData(data[i], true);
                b.Name = bCAD.getObjectKind(objID[i]);
                b.Comment = bCAD.getObjectComment(objID[i]);
                b._fromModified = bCAD.parentModified(objID[i]);
                
                if (!b.TestBasePoints())
                {

                    b.iniBasePoints(true);
                    b.updateBoard(true);
                    bCAD.objectMark(b.ObjID);
                }
                
                Tform tf = b.getAbsTform();
                b.correctBoardHole(tf, holesPoints[i]);
                b.correctFormMilling(tf);

                
                
                
                b.correctStraightSawcut(tf);
                b.createContourFromObj(objID[i]);
                if (b._boardCont != null)
                {
                    boards.Add(b);
                    b.correctBasePoints();
                }
            }

            if (boards.Count != 0)
                return boards.ToArray();

            return null;
        }

        /// <summary>
        /// A copy of the board reduced to its core outline inside the edge material.
        /// deltaBottomLeft receives the core's low corner and is always cleared first. Holes are
        /// shifted by that corner and form milling is copied at the new thickness. Without edge
        /// material thickness, the copy keeps the full outline.
        /// </summary>
        public override BoardObject getNoEdgeBoard(double[] deltaBottomLeft)
        {

            deltaBottomLeft[0] = 0;
            deltaBottomLeft[1] = 0;
            deltaBottomLeft[2] = 0;

 
            FigBoard ret = new FigBoard(this);
            if (isNeedOffsetForEdgeMat())
            {
                double[][] planes = new double[2][];
                object[] planeCont = new object[2];

                getBoardDataWitoutEgdeMaterial(planes, planeCont);
                if (planes[1] == null)
                    return ret;
                double[] bl = new double[3];
                double[] tr = new double[3];
                ContUtil.getVertexBound(planes[1], bl, tr);
                
                deltaBottomLeft[0] = bl[0];
                deltaBottomLeft[1] = bl[1];

                // One vertex array per original segment, in the same order as realEdgeConts.
                double[][] vert = (double[][])planeCont[1];
                
                
                ContPath cPath = new ContPath();
                cPath.ObjType = _boardCont.MainContour.ObjType;
                ContPath[] realEdgeConts = _boardCont.MainContour.getPathesByObjects();

                for (int i = 0; i < vert.Length; i++)
                {
                    try
                    {
                        ContItem item = realEdgeConts[i].getItem(0);
                        Edge edge = (Edge)item.AttachedObject;
                        double atop = getEdgeMaterialThickness(i);
                        if (item is ContBase.Arc)
                        {
                            ContBase.Arc arc = (ContBase.Arc)item;
                            // Arcs are rebuilt as arc pieces from the offset points and that
                            // edge's material thickness. If the first piece won't join the path,
                            // the pieces are added from the last one back.
                            ContItem[] citem = arc.recoveryFromOffsetVert(vert[i], atop);
                            if (citem != null && citem.Length > 0 && citem[0] != null)
                            {
                                for (int j = 0; j < citem.Length; j++)
                                    citem[j].AttachedObject = edge;

                                if (cPath.Add(citem[0]) < 0)
                                {
                                    for (int j = citem.Length - 1; j > -1; j--)
                                        cPath.Add(citem[j]);
                                }
                                else
                                    for (int j = 1; j < citem.Length; j++)
                                        cPath.Add(citem[j]);
                            }
                            continue;
                        }
                        PolyLine poly = new PolyLine(vert[i]);
                        poly.AttachedObject = edge;
                        if (cPath.Add(poly) < 0)
                            continue;
                        
                    }
                    catch (Exception ex)
                    {
                        // A segment that fails is left out of the new outline and the error is
                        // traced.
                        baseDir.traceErrorMessage(ToString() + "::getNoEdgeBoard", ex);
                    }

                }


                ret._boardCont.MainContour = cPath;
            }
            // Orientation is kept so the new items stay aligned with the edges gathered below.
            ret.setContour(ret._boardCont, false);
            ContPath cnt = ret._boardCont.MainContour;
            Edge[] tEdge = new Edge[cnt.Count];
            for (int i = 0; i < tEdge.Length; i++)
            {

                // Edges are gathered from the new items, so an arc rebuilt as several pieces gives
                // one edge entry per piece.
                tEdge[i] = (Edge)cnt.getItem(i).AttachedObject;
            }
            ret.setEdges(tEdge);

            BoardHole[] holes = getNoEdgeHole();
            if (holes != null)
            {
                foreach (BoardHole bh in holes)
                {
                    bh.m_xPos -= deltaBottomLeft[0];
                    bh.m_yPos -= deltaBottomLeft[1];
                }
            }
            ret._holes = holes;
            if (m_fm != null)
                ret.m_fm = new FormMilling(m_fm, true, ret._thickness);
            return ret;
        }


        /// <summary>
        /// Groups segment indexes into runs where isNextTangentTo(i, true) holds, wrapping from the
        /// last segment to the first. For example, with 4 segments tangent 0 to 1 and 3 to 0 only:
        /// [0,1] then [2] are closed, and at i = 3 the first run is taken back and appended to [3],
        /// giving [[2],[3,0,1]].
        /// </summary>
        public virtual int[][] getTiedEdges()
        {
            ArrayList temp = ArrayList.Synchronized(new ArrayList(10));


            ContPath cp = _boardCont.MainContour;
            List<int> lst = new List<int>();
            lst.Add(0);
            for (int i = 0; i < SegmentCount; i++)
            {
                int start = i + 1;
                
                if (cp.isNextTangentTo(i,true))
                {
                    if (start == SegmentCount)
                    {
                        if (temp.Count != 0)
                        {
                            int[] arr = (int[])temp[0];
                            temp.RemoveAt(0);
                            lst.AddRange(arr);
                        }
                    }
                    else
                        lst.Add(start);
                }
                else
                {
                    temp.Add(lst.ToArray());
                    lst.Clear();
                    if (start != SegmentCount)
                        lst.Add(start);
                }
                
            }
            if (lst.Count > 0)
                temp.Add(lst.ToArray());
            int[][] ret = new int[temp.Count][];
            temp.CopyTo(ret);
            return ret;
        }

        /// <summary>
        /// One straight profile per edge, built from 0, 0, the edge material thickness and the
        /// board thickness. The first x is positive when the reverse flag is set, to match the
        /// outline's pending direction.
        /// </summary>
        Contour[] getEdgeThicknessContours()
        {
            double val = (_needReverseBeforeCreate) ? 1 : -1;

            Contour[] ret = new Contour[_edge.Length];
            for (int i = 0; i < ret.Length; i++)
            {
                Edge ed = new Edge();
                ed.addLine(new Line(0, 0, val * getEdgeMaterialThickness(i), _thickness));
                ret[i] = ed.getContourPath();
            }

            return ret;
        }

        /// <summary>
        /// One straight profile per edge from its first to its last point, with x mirrored when the
        /// reverse flag is set.
        /// </summary>
        Contour[] getEdgeGabaritContours()
        {

            double val = (_needReverseBeforeCreate) ? -1 : 1;

            Contour[] ret = new Contour[_edge.Length];
            for (int i = 0; i < ret.Length; i++)
            {
                double[] first = _edge[i].getFirstPoint();
                double[] last = _edge[i].getLastPoint();

                Edge ed = new Edge();
                ed.addLine(new Line(val*first[0], first[1], val*last[0], last[1]));
                ret[i] = ed.getContourPath();
                
            }

            return ret;
        }



        /// <summary>
        /// Extrudes the simplified edge profiles along the outline without building meshes; only
        /// planes and, when given, per-segment contours are filled.
        /// </summary>
        void getBoardDataWitoutEgde(double[][] planes, object[] planeCont)
        {
            Contour[] planeCtr = FurUtil.getPathesByObjects(_boardCont.MainContour);


            Contour[] edgeCtr = getEdgeGabaritContours();

            ContourCreator contCrtr = new ContourCreator();


            contCrtr.createExtrudes(null, edgeCtr, planeCtr, planes, null, planeCont);
        }
        /// <summary>
        /// True if any edge is not simple, in which case the plane outlines differ from the bare
        /// outline.
        /// </summary>
        bool isNeedOffsetForEdge()
        {
            for (int i = 0; i < _edge.Length; i++)
            {
                if (!_edge[i].isSimpleEdge())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True if any edge has material thicker than tolerance; false when there are no edges.
        /// </summary>
        bool isNeedOffsetForEdgeMat()
        {
            if (_edge == null)
                return false;
            for (int i = 0; i < _edge.Length; i++)
            {
                if (getEdgeMaterialThickness(i) > tolerance)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Like getBoardDataWitoutEgde, but using the edge material thickness profiles.
        /// </summary>
        void getBoardDataWitoutEgdeMaterial(double[][] planes, object[] planeCont)
        {
            Contour[] planeCtr = FurUtil.getPathesByObjects(_boardCont.MainContour);


            Contour[] edgeCtr = getEdgeThicknessContours();

            ContourCreator contCrtr = new ContourCreator();


            contCrtr.createExtrudes(null, edgeCtr, planeCtr, planes, null,planeCont);
        }


        /// <summary>
        /// Size of the core without edge material, taken from the bound of the second extruded
        /// outline. It falls back to aSize and bSize when the extrusion gives nothing or no edge
        /// has material thickness.
        /// </summary>
        public override double[] getBoardBoundWithoutEdge()
        {
            if (isNeedOffsetForEdgeMat())
            {
                double[][] planes = new double[2][];
                getBoardDataWitoutEgdeMaterial(planes, null);
                if (planes[1] == null)
                {
                    double[] res1 = new double[2];
                    res1[0] = aSize;
                    res1[1] = bSize;
                    return res1;
                }
                double[] bl = new double[3] ;
                double[] tr = new double[3] ;
                ContUtil.getVertexBound(planes[1], bl, tr);
                double[] _res = new double[2];
                _res[0] = tr[0] - bl[0];
                _res[1] = tr[1] - bl[1];
                return _res;
            }
            else
            {
                double[] res=new double[2];
                res[0] = aSize;
                res[1] = bSize;
                return res;
            }
        }



        /// <summary>
        /// The two plane outlines. With any non-simple edge they come from the profile extrusion;
        /// otherwise, or if that fails, both are the outline's shape, built separately.
        /// </summary>
        public virtual double[][] getBoardPlanesVert()
        {
            double[][] ret = new double[2][];


            if (isNeedOffsetForEdge())
            {
                getBoardDataWitoutEgde(ret, null);
                if (ret[0] == null)
                {

                    ret[0] = getVertices();
                    ret[1] = getVertices();
                }

            }
            else
            {
                ret[0] = getVertices();
                ret[1] = getVertices();
            }


            return ret;
        }


        /// <summary>
        /// Matches the 2 + SegmentCount objects made by createBase3D.
        /// </summary>
        public override int getBoardObjectCount()
        {
            return SegmentCount + 2;
        }

        /// <summary>
        /// Segments with a span that starts at y = val (within tolerance) and runs purely along X,
        /// checked by its length equalling |dx|. For example, a span from (0,0) to (300,0) matches
        /// val 0. A segment with several matching spans is listed more than once.
        /// </summary>
        List<ContItem> getHorzEdgeWithValue(double val)
        {
            List<ContItem> items = new List<ContItem>();
            ContPath cont = _boardCont.MainContour;
            double[] ptBegin = new double[3];
            double[] ptEnd = new double[3];
            for (int i = 0; i < SegmentCount; i++)
            {
                ContItem t = cont.getItem(i);
                double[] pathPoints = t.getShape();
                for (int j = 3; j < pathPoints.Length; j += 3)
                {
                    Vectmatr.vectCopy(ptBegin, pathPoints, 0, j - 3);
                    if (Math.Abs(ptBegin[1]-val)<tolerance)
                    {
                        Vectmatr.vectCopy(ptEnd, pathPoints, 0, j);
                        ptEnd = Vectmatr.Vsub(ptEnd, ptBegin);
                        if (Math.Abs(Vectmatr.vectLength(ptEnd) - Math.Abs(ptEnd[0])) < tolerance)
                        {
                            items.Add(t);
                        }
                    }
                }
            }
            return items;
        }
        /// <summary>
        /// Same test along Y: spans starting at x = val whose length equals |dy|.
        /// </summary>
        List<ContItem> getVertEdgeWithValue(double val)
        {
            List<ContItem> items = new List<ContItem>();
            ContPath cont = _boardCont.MainContour;
            double[] pathPoints;
            double[] ptBegin = new double[3];
            double[] ptEnd = new double[3];
            for (int i = 0; i < SegmentCount; i++)
            {
                ContItem t = cont.getItem(i);
                pathPoints = t.getShape();
                for (int j = 3; j < pathPoints.Length; j += 3)
                {
                    Vectmatr.vectCopy(ptBegin, pathPoints, 0, j - 3);
                    if (Math.Abs(ptBegin[0] - val) < tolerance)
                    {
                        Vectmatr.vectCopy(ptEnd, pathPoints, 0, j);
                        ptEnd = Vectmatr.Vsub(ptEnd, ptBegin);
                        if (Math.Abs(Vectmatr.vectLength(ptEnd) - Math.Abs(ptEnd[1])) < tolerance)
                        {
                            items.Add(t);
                        }
                    }
                }
            }
            return items;

        }

        /// <summary>
        /// The first edge with the thickest material among the given segments, or null for an empty
        /// list.
        /// </summary>
        Edge getMaxThicknessMaterialEdge(List<ContItem> item)
        {
            if (item.Count == 0)
                return null;
            Edge ed = (Edge)item[0].AttachedObject;
            for (int i = 1; i < item.Count; i++)
            {
                Edge tempEdge = (Edge)item[i].AttachedObject;
                if (getEdgeMaterialThickness(tempEdge) > getEdgeMaterialThickness(ed))
                    ed = tempEdge;
            }
            return ed;
        }

        /// <summary>
        /// Left, right, top and bottom edges are the thickest-material edges on the lines x = 0, x
        /// = SizeA, y = SizeB and y = 0. Any exception gives null.
        /// </summary>
        public override Edge LeftEdge
        {
            get
            {

                List<ContItem> items = getVertEdgeWithValue(0);
                try
                {
                    return getMaxThicknessMaterialEdge(items);
                }
                catch (Exception)
                {
                    return null;
                }

            }
        }

        public override Edge RightEdge
        {
            get
            {

                List<ContItem> items = getVertEdgeWithValue(SizeA);

                try
                {
                    return getMaxThicknessMaterialEdge(items);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public override Edge TopEdge
        {
            get
            {
                List<ContItem> items = getHorzEdgeWithValue(SizeB);
                try
                {
                    return getMaxThicknessMaterialEdge(items);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public override Edge BottomEdge
        {
            get
            {
                List<ContItem> items = getHorzEdgeWithValue(0);
                try
                {
                    return getMaxThicknessMaterialEdge(items);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Uses the base hash. Boards equal under Equals are also equal under base.Equals, so
        /// hashes stay consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }

}
