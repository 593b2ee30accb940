/*
 * Describes one furniture panel for the cutting export and writes it out as a "detail" element of
 * the XML stream. Each instance wraps a board object and takes its name, code and comment when it
 * is built; the copy constructor clones another entry and can also mark it as free to rotate.
 * findMaterials has to run before the edge getters and before writing, because it refreshes the
 * board's materials, validates them, and sets the length, width and rotation flag that those later
 * calls read. Callers add to the amount and the edge text, and writeElement then emits the
 * collected fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using drarebex.util;


namespace CyteRel.Plugins.Furniture.ExportFurData.bcutexport
{
    /// <summary>
    /// Zahraje sa ako elementXml pre export opisujuci kus panelu
    /// </summary>
    public class ExportBoard : objxml.ElementXML
    {
        /// <summary>
        /// Starts at 1, so a newly wrapped board counts as one piece; increaseAmount adds to it,
        /// and negative values lower it.
        /// </summary>
        private int amount = 1;
        private fo.BoardObject board;
        /// <summary>
        /// Built up by plain concatenation in addEdgeStr, with no separator, and written verbatim
        /// under "edges".
        /// </summary>
        private string _edges = string.Empty;
        /// <summary>
        /// Set only by findMaterials or copied from another entry; it swaps length and width and
        /// remaps which physical edge each edge getter returns.
        /// </summary>
        private bool _rotate;
        private string _name = string.Empty;
        private string _code = string.Empty;
        private string _comment = string.Empty;
        /// <summary>
        /// Written under the "rotate" tag, not "rotated"; only the copy constructor can set it, so
        /// entries made from a board alone write false.
        /// </summary>
        private bool _isotropic;
        /// <summary>
        /// Length and width stay 0 until findMaterials fills them or the copy constructor takes
        /// them from another entry.
        /// </summary>
        private double length;
        private double width;

        public ExportBoard(fo.BoardObject bo)
            : base()
        {
            this.board = bo;

            _name = board.Name;
            _code = board.Code;
            _comment = board.Comment;
        }

        /// <summary>
        /// Name, code and comment are read again from the shared board rather than from the other
        /// entry, so they always match the board's current values.
        /// </summary>
        public ExportBoard(ExportBoard other, bool copyEdges, bool isotropic)
        {
            this.board = other.board;
            this.amount = other.amount;
            _name = other.board.Name;
            _code = other.board.Code;
            _comment = other.board.Comment;
            
            this._rotate = other._rotate;

            // The board counts as isotropic when its texture angle is NaN, or when its core is a
            // bank material with texturing disabled. This is checked only when the core has
            // material properties.
            if (board.CoreMaterial.HaveMaterialProp)
            {
                fo.FurnitureObjectData fData = ((fo.FurnitureObject)board).getData();
                _isotropic = double.IsNaN(fData.textureAngle);
                _isotropic = _isotropic | ((((fo.FurObjectMat)board.materialCore).HaveBankData) && (!((fo.FurObjectMat)board.materialCore).m_matProp.texture_enabled));

            }
            // The caller's flag can only turn isotropy on; it never clears a value computed from
            // the board.
            this._isotropic =this._isotropic | isotropic;
            this.length = other.length;
            this.width = other.width;
            // Without copyEdges the clone starts with empty edge text but keeps the copied amount,
            // rotation and sizes.
            if (copyEdges)
            {
                this._edges = other._edges;
            }
        }

        public virtual void addEdgeStr(String val)
        {
            this._edges += val;
        }

        public virtual void increaseAmount(int val)
        {
            this.amount += val;
        }
        
        public virtual fo.Material CoreMaterial
        {
		    get 
		    {
			    return this.board.materialCore;
		    }
        }
        
        public virtual fo.Material BackMaterial
        {
		    get 
		    {
			    return this.board.materialBack;
		    }
        }
        
        public virtual fo.Material FaceMaterial
        {
		    get 
		    {
			    return this.board.materialFace;
		    }
        }

        /// <summary>
        /// Adds the edge's material only when it has bank data, has a property block, and that
        /// block's measure equals 2. Null edges and null materials are skipped silently.
        /// </summary>
        private void PutEdge(fo.Edge edge, List<fo.Material> list)
        {
            if (edge != null)
            {
               fo.Material mat = edge._material;
               if ((mat!=null)&&(((fo.FurObjectMat)mat).HaveBankData)&&(((fo.FurObjectMat)mat).m_matProp!=null))
               {
                   if (((fo.FurObjectMat)mat).m_matProp.measure == 2)
                   {
                       list.Add(mat);
                   }
               }
            }
        }
      
        /// <summary>
        /// Uvedie oznamy materialu na hranach pouzivajuce len prvky z jedneho materialoveho stromu
        /// </summary>
        public List<fo.Material> EdgeMaterials()
        {
            // Edges are visited left, right, top, bottom. The same material appears once per edge
            // that uses it, so duplicates are possible, and the list is empty when no edge
            // qualifies.
            List<fo.Material> list = new List<fo.Material>();
            PutEdge(board.LeftEdge, list);
            PutEdge(board.RightEdge, list);
            PutEdge(board.TopEdge, list);
            PutEdge(board.BottomEdge, list);
            return list;
        }


        /// <summary>
        /// Testuje materialy zadefinovanej dosky na material z banky, ak nejaka komponenta je chybajuci 
        /// vrati hodnotu -1;
        /// ak material je z banky komponenty ale nemaju rovnake parametry, vrati hodnotu 1
        /// ak vsetky materialy su z banky a maju rovnake rozmery, vrati hodnotu 0
        /// </summary>
        private int checkMaterials(fo.BoardObject board)
        {
            // Returns -1 for a missing or non-bank component and 1 when the core is larger than
            // the bank sheet by more than 0.1. Otherwise it returns 0.
            if ((board == null) || (board.materialCore == null))
                return -1;

            if (!((fo.FurObjectMat)board.materialCore).HaveBankData)
                return -1;
            //testuje strednu dosku
            fo.Material mat = board.materialCore;
            if (mat.HaveMaterialProp)
            {
                double a1, a2, b1, b2;

                // With no usable texture direction the board may be laid either way, so the longer
                // sides are compared with each other and the shorter sides with each other.
                // Example: a bank sheet of 2800 by 2070 and a board of 2070 by 2800 give
                // a1=a2=2800 and b1=b2=2070, which passes.
                if (double.IsNaN(board.TextureAngle)||(!((fo.FurObjectMat)board.CoreMaterial).m_matProp.texture_enabled))
                {
                    a1 = Math.Max(((fo.FurObjectMat)mat).m_matProp._a, ((fo.FurObjectMat)mat).m_matProp._b); // velkost z banky - vacsia strana
                    a2 = Math.Max(board.SizeA, board.SizeB); //velkost dosky - vacssia strana
                    b1 = Math.Min(((fo.FurObjectMat)mat).m_matProp._a, ((fo.FurObjectMat)mat).m_matProp._b); //|| mensia
                    b2 = Math.Min(board.SizeA, board.SizeB); //|| mensia

                    if (a2 - a1 > 0.1 ||
                         b2 - b1 > 0.1)
                        return 1;
                }
                else
                {
                    //texture angle is defined -> direct size comparison
                    double x1, x2, y1, y2, tt;

                    x1 = board.SizeA;
                    y1 = board.SizeB;

                    // A texture angle within 0.1 of π/2 means the board lies crosswise on the
                    // sheet. Swapping its sizes lets SizeB be compared with the bank's _a and
                    // SizeA with the bank's _b.
                    if (Math.Abs(board.TextureAngle - Math.PI / 2) < 0.1)
                    {
                        tt = x1;
                        x1 = y1;
                        y1 = tt;
                    }

                    x2 = x1 - ((fo.FurObjectMat)mat).m_matProp._a;
                    if (x2 > 0.1)
                        return 1;

                    y2 = y1 - ((fo.FurObjectMat)mat).m_matProp._b;
                    if (y2 > 0.1)
                        return 1;
                }
            }

            //testuje front dosku
            if ((board.materialFace != null)&&(!((fo.FurObjectMat)board.materialFace).HaveBankData))
                return -1;

            //testuje zadnu dosku
            if ((board.materialBack != null)&&(!((fo.FurObjectMat)board.materialBack).HaveBankData))
                return -1;

            //testuje lepenie
            bool changed = false;
            fo.Edge edge;
            // Each edge is checked in its own try block. If testEdgeMaterial throws, the error is
            // logged and that edge counts as passing, so the check moves on to the next edge.
            try
            {
                edge = board.LeftEdge;
                if (edge != null)
                {
                    mat = board.testEdgeMaterial(edge, ref changed);
                    if ((mat != null) && (!((fo.FurObjectMat)mat).HaveBankData))
                    {
                        return -1;
                    }
                }
            }
            catch (Exception eee)
            {
                drarebex.sys.baseDir.traceErrorMessage("bcutexport:ExportBoard:checkMaterials::", eee);
            }

            try
            {
                edge = board.RightEdge;
                if (edge != null)
                {
                    mat = board.testEdgeMaterial(edge, ref changed);
                    if ((mat != null) && (!((fo.FurObjectMat)mat).HaveBankData))
                    {
                        return -1;
                    }
                }
            }
            catch (Exception eee)
            {
                drarebex.sys.baseDir.traceErrorMessage("bcutexport:ExportBoard:checkMaterials::", eee);
            }
            try
            {
                edge = board.TopEdge;
                if (edge != null)
                {
                    mat = board.testEdgeMaterial(edge, ref changed);
                    if ((mat != null) && (!((fo.FurObjectMat)mat).HaveBankData))
                    {
                        return -1;
                    }
                }
            }
            catch (Exception eee)
            {
                drarebex.sys.baseDir.traceErrorMessage("bcutexport:ExportBoard:checkMaterials::", eee);
            }
            try
            {
                edge = board.BottomEdge;
                if (edge != null)
                {
                    mat = board.testEdgeMaterial(edge, ref changed);
                    if ((mat != null) && (!((fo.FurObjectMat)mat).HaveBankData))
                    {
                        return -1;
                    }
                }
            }
            catch (Exception eee)
            {
                drarebex.sys.baseDir.traceErrorMessage("bcutexport:ExportBoard:checkMaterials::", eee);
            }



            return 0;
        }
        /// <summary>
        /// Returns -1 when the user cancels the size-error dialog. It returns 1 when the user
        /// accepts that dialog or the material check fails, and 0 on success; only a 0 result
        /// updates length, width and _rotate.
        /// </summary>
        public virtual int findMaterials(fo.material.MatTreeNode tree)
        {
            fo.BoardUpdateMaterial b = fo.BoardUpdateMaterial.getInstanceForBoardCreationApp();


            // Must come before the checks below, since they read the material data this call
            // refreshes.
            board.updateMaterialsData(tree, b);

            string str = fo.BoardUtil.getMaterialCoreGabaritErrorString(board);
            if (!string.IsNullOrEmpty(str))
            {
                string msg = String.Format(CyteRel.Plugins.Furniture.ExportData.Properties.Strings.ERR_BAD_PANEL, board.Name, board.Code) + str;
                DialogResult result = MessageBox.Show(msg, foStrings.IDS_ERROR, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            int result1 = checkMaterials(board);
            // Both -1 and 1 from checkMaterials are reported as 1, so callers cannot tell a
            // missing material from an oversized board.
            if (result1 != 0)
                return 1;
            
            //nastavenie rotacie i smeru rezania

            fo.FurnitureObjectData flama = ((fo.FurnitureObject)this.board).getData();

            // A texture angle equal to TEXTURECROSS within 0.001 means the grain runs crosswise.
            // Example: with a_core=600 and b_core=400 the entry gets length 400, width 600 and
            // _rotate true. A NaN angle or any other angle keeps a_core as the length.
            if (!double.IsNaN(flama.textureAngle)&&(Math.Abs(flama.textureAngle - fo.BoardObject.TEXTURECROSS) < 0.001))
            {
                length = flama.b_core;
                width = flama.a_core;
                _rotate = true;
            }
            else
            {
                length = flama.a_core;
                width = flama.b_core;             
                _rotate = false;
            }
            
            return 0;
        }

        public virtual bool  isBoardObjectsEquals(fo.BoardObject bo)
        {
            return this.board.Equals(bo);
        }
        
        public virtual fo.Material getLeftEdgeMaterial(ref bool changed)
        {
            fo.Edge edge = null;
            // The getters map the exported sides onto physical edges. With _rotate set, left and
            // right take top and bottom, and top and bottom take the side edges, picked by
            // botNorm. Without rotation and with botNorm false, left and right are swapped.
            if (board.botNorm)
            {
                edge = _rotate ? board.TopEdge : board.LeftEdge;
            }
            else
            {
                edge = _rotate ? board.TopEdge : board.RightEdge;
            }

            // The edge may be null here, and testEdgeMaterial receives it as is; changed is passed
            // through by ref so the caller sees whether the material was altered.
            fo.Material mat = board.testEdgeMaterial(edge, ref changed);

            return mat;

        }
        public virtual fo.Material getRightEdgeMaterial(ref bool changed)
        {
            fo.Edge edge = null;
            if (board.botNorm)
            {
                edge = _rotate ? board.BottomEdge : board.RightEdge;
            }
            else
            {
                edge = _rotate ? board.BottomEdge : board.LeftEdge;
            }

            fo.Material mat = board.testEdgeMaterial(edge, ref changed);

            return mat;
        }
        public virtual fo.Material getTopEdgeMaterial(ref bool changed)
        {
            fo.Edge edge = null;
            if (board.botNorm)
            {
                edge = _rotate ? board.RightEdge : board.TopEdge;
            }
            else
            {
                edge = _rotate ? board.LeftEdge : board.TopEdge;
            }

            fo.Material mat = board.testEdgeMaterial(edge, ref changed);

            return mat;
        }
        public virtual fo.Material getBottomEdgeMaterial(ref bool changed)
        {
            fo.Edge edge = null;
            if (board.botNorm)
            {
                edge = _rotate ? board.LeftEdge : board.BottomEdge;
            }
            else
            {
                edge = _rotate ? board.RightEdge : board.BottomEdge;
            }

            fo.Material mat = board.testEdgeMaterial(edge, ref changed);

            return mat;
        }

        public override void writeElement(String indent, SupportClass.DataStream stream)
        {   
            String n =  "detail";

            // The closing tag uses the same name and line-jump flag, so the body ends up nested
            // inside "detail" one indent level deeper.
            writeBeginTag(indent, n, stream, true);

            writeBody(indent, stream);
            writeEndTag(indent, n, stream, true);
        
        }

        public  override void writeBody(String indent, SupportClass.DataStream stream)
        {
            String ind = indent + objxml.ElementXML.INDENTSTR;
            writeElement(ind, stream, "length", length, 1);
            writeElement(ind, stream, "width", width, 1);
            writeElement(ind, stream, "amount", amount);
            writeElement(ind, stream, "rotated", _rotate);
            writeElement(ind, stream, "edges", _edges);
            writeElement(ind, stream, "name", _name);
            writeElement(ind, stream, "code", _code);
            writeElement(ind, stream, "comment", _comment);
            // The isotropic flag goes under the tag "rotate", while _rotate was written above as
            // "rotated".
            writeElement(ind, stream, "rotate", _isotropic);
        }
    }
}
