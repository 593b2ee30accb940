/*
 * Abstract base that turns an fo.BoardObject into the BOARD export element. It covers overall and
 * blank sizes, thickness, the core, face and back materials, notches, form millings and two kinds
 * of straight sawcuts. It also holds the outer contour, a contour of the board without edging, and
 * the material areas and cutting sizes. All of this is gathered in the constructor. When the
 * board's botNorm is false, contours, holes, millings and sawcuts are first mirrored across the
 * board's X midpoint. writeBody then writes the fields in a fixed order, leaving out absent
 * materials and contours and any area or cutting size that is not positive.
 */
using System;

using CyteRel.UILibrary;
using CyteRel.bCAD4;
using ContBase;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    public abstract class BoardXML : CommentedObjectXML
    {
        public double sizeX = 0d;
        public double sizeY = 0d;
        public double sizeBlankX = 0d;
        public double sizeBlankY = 0d;
        public double thickness = 0d;
        public MaterialCoreXML materialCore = null;
        public MaterialOuterXML materialFace = null;
        public MaterialOuterXML materialBack = null;
        public double textureAng = 0d;
        public BoardNotchListXML notch;
        public FormMillingListXML fm;
        public StraightSawcutListXML ss;
        public StraightSawcut_1ListXML ss1;
        public ContourXML contour = null;
        public ContourXML contourCore = null;
        /// <summary>
        /// The constructor sets this to null; a DRILLING element is written only if it is assigned
        /// afterwards.
        /// </summary>
        public DrillingListXml driling;

        /// <summary>
        /// Areas and cutting sizes start at -1 and are filled from the board data; writeBody skips
        /// any that are zero or negative.
        /// </summary>
        public double coreМaterialSquare = -1;
        public double faceМaterialSquare = -1;
        public double backМaterialSquare = -1;

        public double lengthCoreCutting = -1;
        public double widthCoreCutting = -1;
        public double lengthFaceCutting = -1;
        public double widthFaceCutting = -1;
        public double lengthBackCutting = -1;
        public double widthBackCutting = -1;

        protected internal BoardXML(fo.BoardObject b) : base(b)
        {
            sizeX = b.SizeA;
            sizeY = b.SizeB;
            thickness = b.Thickness;
            materialCore = getCoreMaterial(b.materialCore);
            materialFace = getOuterMaterial(b.materialFace, "BOARDMATERIALFACE");
            materialBack = getOuterMaterial(b.materialBack, "BOARDMATERIALBACK");
            fo.BoardHole[] _holes = b._holes;
            fo.FormMilling _fm = b.formMilling;
            // The sawcut lists are built before the mirroring step so that their entries can be
            // flipped in place with swapLeftRight below.
            ss = new StraightSawcutListXML(b.straightSawcut);
            ss.ElementName = "SAWCUT";
            ss1 = new StraightSawcut_1ListXML(b.straightSawcut1);
            ss1.ElementName = "SAWCUT_1";
            // This local shadows the contour field; the field is filled from it only after any
            // mirroring has been applied.
            ContBase.Contour contour = b.getBoardContour();
            ContBase.Contour contourCore = null;
            // getNoEdgeBoard is called with a three-element zero array; when it returns null, no
            // core contour is exported.
            double[] deltes = new double[] { 0, 0, 0 };
            fo.BoardObject nEdge = b.getNoEdgeBoard(deltes);
            if (nEdge != null)
            {
                // Both sizes are rounded to the geometry tolerance digits before the core contour
                // is taken from the board without edging.
                nEdge.setSizeA(Math.Round(nEdge.SizeA, drarebex.geom.Tolerances.ToleranceDistanceDigit));
                nEdge.setSizeB(Math.Round(nEdge.SizeB, drarebex.geom.Tolerances.ToleranceDistanceDigit));
                contourCore = nEdge.getBoardContour();
            }

            textureAng = b.TextureAngle;
            // A board whose botNorm is false is exported mirrored: every X position is reflected
            // across x = sizeX / 2.
            if (!b.botNorm)
            {
                CyteRel.bCAD4.Tform f = new CyteRel.bCAD4.Tform();
                // The three points all lie on the plane x = sizeX / 2, which is the mirror plane;
                // for sizeX = 600 that plane is x = 300.
                f.mirror(new double[] { sizeX / 2, 0, 0 }, new double[] { sizeX / 2, 1, 0 }, new double[] { sizeX / 2, 1, 1 });
                if (contour != null)
                {
                    contour.transform(f);
                }
                if (contourCore != null)
                {
                    CyteRel.bCAD4.Tform f2 = new CyteRel.bCAD4.Tform();
                    // The core contour gets its own mirror plane at half the SizeA of the board
                    // without edging, since its width can differ from sizeX. nEdge is non-null
                    // here because contourCore is set only from it.
                    f2.mirror(new double[] { nEdge.SizeA / 2, 0, 0 }, new double[] { nEdge.SizeA / 2, 1, 0 }, new double[] { nEdge.SizeA / 2, 1, 1 });
                    contourCore.transform(f2);
                }
                if (_holes != null && _holes.Length > 0)
                {
                    // Mirrored holes go into a new array, so afterwards _holes refers to the
                    // mirrored set that BoardNotchListXML receives.
                    fo.BoardHole[] new_holes = new fo.BoardHole[_holes.Length];
                    for (int i = 0; i < _holes.Length; i++)
                    {
                        new_holes[i] = getMirrorBoardHole(_holes[i]);
                        // Contour-mode holes also carry their own outline. It is reflected with
                        // the board transform f and stored back with the hole's existing path
                        // place.
                        if (new_holes[i].ContourMode)
                        {
                            Contour cont = new_holes[i].getHoleContour();
                            cont.transform(f);
                            new_holes[i].setHoleContour(new_holes[i].getHolePathPlace(), cont);
                        }
                    }
                    _holes = new_holes;
                }
                if (_fm != null)
                {
                    // Once the count check passes, the chain is walked from the first milling
                    // through Next, and both the path contour and the position of each milling are
                    // reflected.
                    if (_fm.getFormMillingCount(false) > 0)
                    {
                        for (fo.FormMilling fm = _fm; fm != null; fm = fm.Next)
                        {
                            Contour cont = fm.getFormMillingPathContour();
                            cont.transform(f);
                            fm.setPath(fm.getFormMillingPathPlace(), cont);
                            // Reflects the milling's left position so that its far side lands
                            // where its near side was: sizeX 600, PositionHorz 100 and SizeA 50
                            // give 600 - 100 - 50 = 450.
                            double newPosition = sizeX - fm.PositionHorz - fm.SizeA;
                            fm.setPosition(newPosition, fm.PositionVert);
                        }
                    }
                }
                if (ss != null)
                {
                    if (ss.qty > 0)
                    {
                        for (int i = 0; i < ss.qty; i++)
                        {
                            // Each sawcut is given the board width and swapped left to right, to
                            // match the reflection of the holes and millings.
                            ss.ss[i].swapLeftRight(sizeX);
                        }
                    }
                }
                if (ss1 != null)
                {
                    if (ss1.qty > 0)
                    {
                        for (int i = 0; i < ss1.qty; i++)
                        {
                            ss1.ss[i].swapLeftRight(sizeX);
                        }
                    }
                }
            }
            // Notches and millings are wrapped only here, after mirroring, so they carry the
            // reflected positions; building them earlier would export unmirrored data.
            notch = new BoardNotchListXML(_holes);
            fm = new FormMillingListXML(_fm);
            fm.ElementName = "MILLING";
            if (contour != null)
            {
                // Only the main contour of each ContBase.Contour is exported.
                this.contour = new ContourXML(contour.MainContour);
                this.contour.ElementName = "BOARDCONTOUR";
            }
            else
            {
                this.contour = null;
            }
            if (contourCore != null)
            {
                this.contourCore = new ContourXML(contourCore.MainContour);
                this.contourCore.ElementName = "BOARDCONTOURCORE";
            }
            else
            {
                this.contourCore = null;
            }
            // Blank sizes come from the core dimensions in the board data rather than from
            // SizeA/SizeB. Areas and cutting sizes are copied as they are, and writeBody later
            // drops those that are not positive.
            fo.FurnitureObjectData data = b.getData();
            sizeBlankX = data.a_core;
            sizeBlankY = data.b_core;
            coreМaterialSquare = data.materialSquare;
            faceМaterialSquare = data.faceMaterialSquare;
            backМaterialSquare = data.backMaterialSquare;
            lengthCoreCutting = data.length_coreCutting;
            widthCoreCutting = data.width_coreCutting;
            lengthFaceCutting = data.length_faceCutting;
            widthFaceCutting = data.width_faceCutting;
            lengthBackCutting = data.length_backCutting;
            widthBackCutting = data.width_backCutting;
            driling = null;
        }

        /// <summary>
        /// Builds a mirrored hole from the original. Left and right corner values are swapped at
        /// both bottom and top, and the X position is reflected: sizeX 600, m_xPos 100 and m_xSize
        /// 50 give 450. Y is left unchanged.
        /// </summary>
        private fo.BoardHole getMirrorBoardHole(fo.BoardHole hole)
        {
            fo.BoardHole mirror = new fo.BoardHole(hole);
            mirror._cnLB = hole._cnRB;
            mirror._cnRB = hole._cnLB;
            mirror._cnLT = hole._cnRT;
            mirror._cnRT = hole._cnLT;
            mirror.m_xPos = this.sizeX - hole.m_xPos - hole.m_xSize;
            return mirror;
        }

        /// <summary>
        /// Wraps a core material under BOARDMATERIALCORE, or returns null when the board has none.
        /// </summary>
        private MaterialCoreXML getCoreMaterial(fo.Material mat)
        {
            if (mat == null)
            {
                return null;
            }
            else
            {
                MaterialCoreXML matCore = new MaterialCoreXML(mat);
                matCore.ElementName = "BOARDMATERIALCORE";
                return matCore;
            }
        }

        /// <summary>
        /// Same as getCoreMaterial but for the face and back materials, with the element name
        /// supplied by the caller.
        /// </summary>
        private MaterialOuterXML getOuterMaterial(fo.Material mat, string name)
        {
            if (mat == null)
            {
                return null;
            }
            else
            {
                MaterialOuterXML matCore = new MaterialOuterXML(mat);
                matCore.ElementName = name;
                return matCore;
            }
        }

        public override void writeElement(string indent, SupportClass.DataStream stream)
        {
            writeBeginTag(indent, "BOARD", stream, true);
            writeBody(indent, stream);
            writeEndTag(indent, "BOARD", stream, true);
        }

        public override void writeBody(string indent, SupportClass.DataStream stream)
        {
            System.String indBoard = indent + INDENTSTR;
            // The base call writes NAME, CODE, an optional COMMENT and QTY first, at the same
            // nesting level as the board fields that follow.
            base.writeBody(indent, stream);
            writeElement(indBoard, stream, "SIZEX", sizeX);
            writeElement(indBoard, stream, "SIZEY", sizeY);
            writeElement(indBoard, stream, "THICKNESS", thickness);
            writeElement(indBoard, stream, "BLANKSIZEX", sizeBlankX);
            writeElement(indBoard, stream, "BLANKSIZEY", sizeBlankY);
            // materialCore is null for a board without a core material, and is then skipped.
            if (materialCore != null)
            {
                materialCore.writeElement(indBoard, stream);
            }
            if (materialFace != null)
            {
                materialFace.writeElement(indBoard, stream);
            }
            if (materialBack != null)
            {
                materialBack.writeElement(indBoard, stream);
            }
            writeElement(indBoard, stream, "TEXTUREANG", textureAng, 7);
            if (coreМaterialSquare > 0) { writeElement(indBoard, stream, "COREMATERIALSQUARE", coreМaterialSquare, 3); }
            if (faceМaterialSquare > 0) { writeElement(indBoard, stream, "FACEMATERIALSQUARE", faceМaterialSquare, 3); }
            if (backМaterialSquare > 0) { writeElement(indBoard, stream, "BACKMATERIALSQUARE", backМaterialSquare, 3); }
            if (lengthCoreCutting > 0) { writeElement(indBoard, stream, "LENGTHCORECUTTING", lengthCoreCutting); }
            if (widthCoreCutting > 0) { writeElement(indBoard, stream, "WIDTHCORECUTTING", widthCoreCutting); }
            if (lengthFaceCutting > 0) { writeElement(indBoard, stream, "LENGTHFACECUTTING", lengthFaceCutting); }
            if (widthFaceCutting > 0)  { writeElement(indBoard, stream, "WIDTHFACECUTTING", widthFaceCutting); }
            if (lengthBackCutting > 0) { writeElement(indBoard, stream, "LENGTHBACKCUTTING", lengthBackCutting); }
            if (widthBackCutting > 0)  { writeElement(indBoard, stream, "WIDTHBACKCUTTING", widthBackCutting); }
            // notch, fm, ss and ss1 are always created by the constructor, so they are written
            // here without checks.
            notch.writeElement(indBoard, stream);
            fm.writeElement(indBoard, stream);
            ss.writeElement(indBoard, stream);
            ss1.writeElement(indBoard, stream);
            if (this.contour != null)
            {
                this.contour.writeElement(indBoard, stream);
            }
            if (driling != null)
            {
                driling.ElementName = "DRILLING";
                driling.writeElement(indBoard, stream);
            }
            // The core contour is written last, after the optional DRILLING element.
            if (this.contourCore != null)
            {
                this.contourCore.writeElement(indBoard, stream);
            }
        }
    }
}
