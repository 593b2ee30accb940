/*
 * Builds one cutting-list row per board for a tab-separated text export. init reads a board's
 * name, code, core, face and back materials, part sizes and edge materials into fields, and the
 * write methods then turn those fields into lines ending in CRLF. The board's texture flag
 * (TextureAngle is not NaN) gates each layer's texture flag. When that angle is zero within
 * tolerance, setGabaritParam keeps height and width as they are and setEdgeParam rotates the edge
 * slots; any other angle swaps height and width and leaves the slots unrotated. Rows for matching
 * boards are merged by counting: addPieceCore compares core material and rounded sizes, and
 * addBoard compares the board itself.
 */
using System;

using drarebex.geom;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.saw_export
{
	public class ExportItem
	{
		//number of digits after point
		private const int PRECISION = 0;
		
		//double delimiter
		private const System.Char DOUBLE_DELIM = '.';
		//string fields
		internal static System.String DELIM = "\t";
		/// <summary>
		/// Every row is a run of fields joined by DELIM, with LINEEND written after the last field
		/// instead of a delimiter.
		/// </summary>
		internal static System.String LINEEND = "\r\n";
		/// <summary>
		/// HAVETEXTURE is written in the texture column when texture is enabled. The CutRite row
		/// writes HAVETEXTURE_NO otherwise, while the other rows leave that column empty.
		/// </summary>
		internal static System.String HAVETEXTURE = "*";
		internal static System.String HAVETEXTURE_NO = "N";
		
		//quotes symbol
		private static System.String QUOT = '\"'.ToString();
		
		/// <summary>
		/// The mode values are powers of two, but writeExportString compares them by equality, so a
		/// combined value such as 3 reaches the exception branch.
		/// </summary>
		internal const int MODE_CORE = 1;
		internal const int MODE_FACE = 2;
		internal const int MODE_BACK = 4;
		
		//attributes
		private fo.BoardObject m_board;
		
		private System.String m_name;
		private System.String m_code;
		/// <summary>
		/// Holds the number of identical pieces this row stands for. init sets it to 1, and
		/// addPieceCore and addBoard raise it by one on each match.
		/// </summary>
		private int m_count;
		
		private fo.Material m_coreMat;
		private System.String m_coreName;
		/// <summary>
		/// Path arrays are combined with the material name by FurUtil.getFullName when fullPath is
		/// requested.
		/// </summary>
		private System.String[] m_corePath;
		private System.String m_coreCode;
		private bool m_coreTextureEnabled;
		/// <summary>
		/// Height and width are stored after setGabaritParam has chosen the orientation, so writers
		/// emit them without further swapping.
		/// </summary>
		private double m_coreHeight;
		private double m_coreWidth;
		
		private fo.Material m_faceMat;
		private System.String m_faceName;
		private System.String[] m_facePath;
		private System.String m_faceCode;
		private bool m_faceTextureEnabled;
		private double m_faceHeight;
		private double m_faceWidth;
		
		private fo.Material m_backMat;
		private System.String m_backName;
		private System.String[] m_backPath;
		private System.String m_backCode;
		private bool m_backTextureEnabled;
		private double m_backHeight;
		private double m_backWidth;
		
		/// <summary>
		/// Each edge slot (L, R, T, B) keeps the edge material's name, path and code plus the edge
		/// object itself. A slot stays null when no usable edge was found, and setEdgeParam may
		/// rotate or mirror the slots after they are filled.
		/// </summary>
		private System.String m_nameL;
		private System.String[] m_pathL;
		private System.String m_codeL;
		private fo.Edge m_EdgeL;
		
		private System.String m_nameR;
		private System.String[] m_pathR;
		private System.String m_codeR;
		private fo.Edge m_EdgeR;
		
		private System.String m_nameT;
		private System.String[] m_pathT;
		private System.String m_codeT;
		private fo.Edge m_EdgeT;
		
		private System.String m_nameB;
		private System.String[] m_pathB;
		private System.String m_codeB;
		private fo.Edge m_EdgeB;
		
		/// <summary>
		/// Returns null for a null board. The texture flag is computed once and passed to every
		/// setter, and setGabaritParam and setEdgeParam test the same angle condition. Because of
		/// this, the sizes and the edge slots are always reoriented together.
		/// </summary>
		public static ExportItem init(fo.BoardObject board)
		{
			if (board == null) return null;
			
			ExportItem item = new ExportItem();
			
			item.m_board = board;
			
			item.m_name = fo.FurUtil.getString(board.Name);
			item.m_code = fo.FurUtil.getString(board.Code);
			// A freshly built row describes exactly one piece; later matches raise this count.
			item.m_count = 1;
			
			bool boardTextureEn = item.getBoardTextureEn();
			
			item.setCoreMaterialParam(boardTextureEn);
			item.setFaceMaterialParam(boardTextureEn);
			item.setBackMaterialParam(boardTextureEn);
			item.setGabaritParam(boardTextureEn);
			item.setEdgeParam(boardTextureEn);
			
			return item;
		}
		
		//CONSTRUCTORS
		public ExportItem()
		{
			m_name = null;
			m_code = null;
			m_count = 0;
			
			m_coreMat = null;
			m_coreName = null;
			m_coreCode = null;
			m_coreTextureEnabled = false;
			m_coreHeight = 0;
			m_coreWidth = 0;
			
			m_faceMat = null;
			m_faceName = null;
			m_faceCode = null;
			m_faceTextureEnabled = false;
			m_faceHeight = 0;
			m_faceWidth = 0;
			
			m_backMat = null;
			m_backName = null;
			m_backCode = null;
			m_backTextureEnabled = false;
			m_backHeight = 0;
			m_backWidth = 0;

			m_nameL = null;
			m_codeL = null;
			m_EdgeL = null;
			
			m_nameR = null;
			m_codeR = null;
			m_EdgeR = null;
			
			m_nameT = null;
			m_codeT = null;
			m_EdgeB = null;
			
			m_nameB = null;
			m_codeB = null;
			m_EdgeB = null;
		}
		
		//COPY DEST INTO SELF
		public virtual void copy(ExportItem dest)
		{
			// Copies references, so materials, edges and path arrays are shared with the source.
			// m_board is not copied.
			m_name = dest.m_name;
			m_code = dest.m_code;
			m_count = dest.m_count;
			
			m_coreMat = dest.m_coreMat;
			m_coreName = dest.m_coreName;
			m_corePath = dest.m_corePath;
			m_coreCode = dest.m_coreCode;
			m_coreTextureEnabled = dest.m_coreTextureEnabled;
			m_coreHeight = dest.m_coreHeight;
			m_coreWidth = dest.m_coreWidth;
			
			m_faceMat = dest.m_faceMat;
			m_faceName = dest.m_faceName;
			m_facePath = dest.m_facePath;
			m_faceCode = dest.m_faceCode;
			m_faceTextureEnabled = dest.m_faceTextureEnabled;
			m_faceHeight = dest.m_faceHeight;
			m_faceWidth = dest.m_faceWidth;
			
			m_backMat = dest.m_backMat;
			m_backName = dest.m_backName;
			m_backPath = dest.m_backPath;
			m_backCode = dest.m_backCode;
			m_backTextureEnabled = dest.m_backTextureEnabled;
			m_backHeight = dest.m_backHeight;
			m_backWidth = dest.m_backWidth;

			//edges
			m_nameL = dest.m_nameL;
			m_pathL = dest.m_pathL;
			m_codeL = dest.m_codeL;
			m_EdgeL = dest.m_EdgeL;

			m_nameR = dest.m_nameR;
			m_pathR = dest.m_pathR;
			m_codeR = dest.m_codeR;
			m_EdgeR = dest.m_EdgeR;
			
			m_nameT = dest.m_nameT;
			m_pathT = dest.m_pathT;
			m_codeT = dest.m_codeT;
			m_EdgeT = dest.m_EdgeT;
			
			m_nameB = dest.m_nameB;
			m_pathB = dest.m_pathB;
			m_codeB = dest.m_codeB;
			m_EdgeB = dest.m_EdgeB;
		}
		
		/// <summary>
		/// A NaN TextureAngle means the board has no texture direction; any real number, including
		/// 0, enables texture.
		/// </summary>
		private bool getBoardTextureEn()
		{
			if (System.Double.IsNaN(m_board.TextureAngle)) return false;
			return true;
		}
		
		/// <summary>
		/// Initialize core attributes
		/// </summary>
		private void  setCoreMaterialParam(bool boardTextureEn)
		{
			m_coreMat = m_board.materialCore;
			m_coreName = getMaterialName(m_coreMat);
			m_coreCode = getMaterialCode(m_coreMat);
			m_corePath = getMaterialPath(m_coreMat);
			m_coreTextureEnabled = getTextureEnabled(m_coreMat, boardTextureEn);
		}
		
		/// <summary>
		/// Initialize face attributes
		/// </summary>
		private void  setFaceMaterialParam(bool boardTextureEn)
		{
			m_faceMat = m_board.materialFace;
			m_faceName = getMaterialName(m_faceMat);
			m_faceCode = this.getMaterialCode(m_faceMat);
			m_facePath = getMaterialPath(m_faceMat);
			m_faceTextureEnabled = getTextureEnabled(m_faceMat, boardTextureEn);
		}
		
		/// <summary>
		/// Initialize back attributes
		/// </summary>
		private void  setBackMaterialParam(bool boardTextureEn)
		{
			m_backMat = m_board.materialBack;
			m_backName = getMaterialName(m_backMat);
			m_backCode = getMaterialCode(m_backMat);
			m_backPath = getMaterialPath(m_backMat);
			m_backTextureEnabled = getTextureEnabled(m_backMat, boardTextureEn);
		}
		
		private System.String getMaterialName(fo.Material mat)
		{
			if (mat == null) return null;
			return fo.FurUtil.getString(mat.m_name);
		}
		
		private System.String[] getMaterialPath(fo.Material mat)
		{
			if (mat == null) return null;
			return fo.FurUtil.getStrings(mat.m_path);
		}
		
		private System.String getMaterialCode(fo.Material mat)
		{
			if (mat == null || mat.m_matProp == null) return null;
			return fo.FurUtil.getString(mat.m_matProp.code);
		}
		
		/// <summary>
		/// With no material or no material properties, the board flag alone decides. Otherwise both
		/// must be true: for example, a board flag of true with texture_enabled false gives false.
		/// </summary>
		private bool getTextureEnabled(fo.Material mat, bool boardTextureEn)
		{
			if (mat == null || mat.m_matProp == null) return boardTextureEn;
			return boardTextureEn && mat.m_matProp.texture_enabled;
		}
		
		
		/// <summary>
		/// Initialize gabarit attributes
		/// </summary>
		private void  setGabaritParam(bool boardTextureEn)
		{
			fo.FurnitureObjectData data = m_board.getData();

            // At angle 0 (within tolerance) the a size becomes height and b becomes width; any
            // other angle, and a NaN angle because boardTextureEn is then false, swaps them.
            // Example: a_core 600 and b_core 400 give height 600 and width 400 at angle 0, but
            // height 400 and width 600 at angle 90.
            if (boardTextureEn && Math.Abs(m_board.TextureAngle - 0) < fo.FurnitureObject.tolerance)
            {
                m_coreHeight = data.a_core;
                m_coreWidth = data.b_core;
                m_faceHeight = data.a_face;
                m_faceWidth = data.b_face;
                m_backHeight = data.a_back;
                m_backWidth = data.b_back;
            }
            else
            {
                m_coreHeight = data.b_core;
                m_coreWidth = data.a_core;
                m_faceHeight = data.b_face;
                m_faceWidth = data.a_face;
                m_backHeight = data.b_back;
                m_backWidth = data.a_back;
            }
		}
		
		/// <summary>
		/// An edge counts as usable only when it exists and carries a material; edges without a
		/// material leave their slot untouched.
		/// </summary>
		private bool isGoodEdge(fo.Edge e)
		{
			return (e != null) && (e._material != null);
		}
		
		/// <summary>
		/// Only usable edges overwrite a slot, so a slot for a missing edge keeps whatever it held
		/// before, which is null right after init.
		/// </summary>
		private void  setEdgeData(fo.Edge el, fo.Edge er, fo.Edge eb, fo.Edge et)
		{
			if (isGoodEdge(eb))
			{
				m_nameB = getMaterialName(eb._material);
				m_pathB = getMaterialPath(eb._material);
				m_codeB = getMaterialCode(eb._material);
				m_EdgeB = eb;
			}
			if (isGoodEdge(et))
			{
				m_nameT = getMaterialName(et._material);
				m_pathT = getMaterialPath(et._material);
				m_codeT = getMaterialCode(et._material);
				m_EdgeT = et;
			}
			if (isGoodEdge(el))
			{
				m_nameL = getMaterialName(el._material);
				m_pathL = getMaterialPath(el._material);
				m_codeL = getMaterialCode(el._material);
				m_EdgeL = el;
			}
			if (isGoodEdge(er))
			{
				m_nameR = getMaterialName(er._material);
				m_pathR = getMaterialPath(er._material);
				m_codeR = getMaterialCode(er._material);
				m_EdgeR = er;
			}
		}
		
		private void  setSmpBoardEdgeParam(fo.SmpBoard board)
		{
			// The SmpBoard edge array starts with the bottom edge at index 0. Each corner
			// connection with a non-zero ObjState (cnLB, cnLT, cnRT) occupies one extra entry
			// before the next side. With no active connections this gives L=1, T=2, R=3; with all
			// three active it gives L=2, T=4, R=6.
			fo.Edge[] edges = board.BoardEdges;
			// A null array or one with fewer than four entries leaves every edge slot empty.
			if (edges == null || edges.Length < 4) return ;

			int iEdgeB, iEdgeT, iEdgeL, iEdgeR;
			//smpBoard specific
			{
				int index = 1;
				iEdgeB = 0;
				if (board.cnLB.ObjState != 0)
				{
					index++;
				}
				iEdgeL = index;
				index++;
				if (board.cnLT.ObjState != 0)
				{
					index++;
				}
				iEdgeT = index;
				index++;
				if (board.cnRT.ObjState != 0)
				{
					index++;
				}
				iEdgeR = index;
			}
			
			setEdgeData(edges[iEdgeL], edges[iEdgeR], edges[iEdgeB], edges[iEdgeT]);
		}
		
		private void  setFigBoardEdgeParam(fo.FigBoard board)
		{
			fo.Edge cEdgeL = board.LeftEdge;
			fo.Edge cEdgeR = board.RightEdge;
			fo.Edge cEdgeT = board.TopEdge;
			fo.Edge cEdgeB = board.BottomEdge;
			
			setEdgeData(cEdgeL, cEdgeR, cEdgeB, cEdgeT);
		}
		
		private void  setBentBoardEdgeParam(fo.BentBoard board)
		{
			// BentBoard edges use a fixed order: 0 is bottom, 1 is left, 2 is top and 3 is right.
			// Only edges whose material_type is 0 fill a slot.
			fo.Edge[] edges = board.BoardEdges;
			if (edges == null || edges.Length < 4) return ;
			
			//front edge of BentBoard isn't PVC if isn't PVC material of any region!
			if (edges[0] != null && edges[0]._material != null && edges[0].material_type == 0)
			{
				m_nameB = getMaterialName(edges[0]._material);
				m_pathB = getMaterialPath(edges[0]._material);
				m_codeB = getMaterialCode(edges[0]._material);
				m_EdgeB = edges[0];
			}
			if (edges[2] != null && edges[2]._material != null && edges[2].material_type == 0)
			{
				m_nameT = getMaterialName(edges[2]._material);
				m_pathT = getMaterialPath(edges[2]._material);
				m_codeT = getMaterialCode(edges[2]._material);
				m_EdgeT = edges[2];
			}
			if (edges[1] != null && edges[1]._material != null && edges[1].material_type == 0)
			{
				m_nameL = getMaterialName(edges[1]._material);
				m_pathL = getMaterialPath(edges[1]._material);
				m_codeL = getMaterialCode(edges[1]._material);
				m_EdgeL = edges[1];
			}
			if (edges[3] != null && edges[3]._material != null && edges[3].material_type == 0)
			{
				m_nameR = getMaterialName(edges[3]._material);
				m_pathR = getMaterialPath(edges[3]._material);
				m_codeR = getMaterialCode(edges[3]._material);
				m_EdgeR = edges[3];
			}
		}
		
		/// <summary>
		/// Initialize edge attributes
		/// </summary>
		private void  setEdgeParam(bool boardTextureEn)
		{
			// Any other board type returns here before the rotation and mirroring below, so all of
			// its edge slots stay null.
			if (m_board is fo.SmpBoard)
			{
				setSmpBoardEdgeParam((fo.SmpBoard) m_board);
			}
			else if (m_board is fo.FigBoard)
			{
				setFigBoardEdgeParam((fo.FigBoard) m_board);
			}
			else if (m_board is fo.BentBoard)
			{
				setBentBoardEdgeParam((fo.BentBoard) m_board);
			}
			else
			{
				return ;
			}
			
			//revert edge if rotated
            if (boardTextureEn && Math.Abs(m_board.TextureAngle - 0) < fo.FurnitureObject.tolerance)
            {
                System.String tempName = fo.FurUtil.getString(m_nameL);
                m_nameL = fo.FurUtil.getString(m_nameT);
                m_nameT = fo.FurUtil.getString(m_nameR);
                m_nameR = fo.FurUtil.getString(m_nameB);
                m_nameB = fo.FurUtil.getString(tempName);

                System.String[] tempPath = fo.FurUtil.getStrings(m_pathL);
                m_pathL = fo.FurUtil.getStrings(m_pathT);
                m_pathT = fo.FurUtil.getStrings(m_pathR);
                m_pathR = fo.FurUtil.getStrings(m_pathB);
                m_pathB = fo.FurUtil.getStrings(tempPath);

                tempName = fo.FurUtil.getString(m_codeL);
                m_codeL = fo.FurUtil.getString(m_codeT);
                m_codeT = fo.FurUtil.getString(m_codeR);
                m_codeR = fo.FurUtil.getString(m_codeB);
                m_codeB = fo.FurUtil.getString(tempName);

                fo.Edge tempEdge = m_EdgeL;
                m_EdgeL = m_EdgeT;
                m_EdgeT = m_EdgeR;
                m_EdgeR = m_EdgeB;
                m_EdgeB = tempEdge;
            }
            // When botNorm is false, left and right are swapped after the rotation, so the mirror
            // applies to the already rotated slots.
            if (!m_board.botNorm)
            {
                fo.Edge temp = m_EdgeL;
                m_EdgeL = m_EdgeR;
                m_EdgeR = temp;

                System.String tempName = fo.FurUtil.getString(m_nameL);
                m_nameL = fo.FurUtil.getString(m_nameR);
                m_nameR = fo.FurUtil.getString(tempName);

                System.String[] tempPath = fo.FurUtil.getStrings(m_pathL);
                m_pathL = fo.FurUtil.getStrings(m_pathR);
                m_pathR = fo.FurUtil.getStrings(tempPath);

                tempName = fo.FurUtil.getString(m_codeL);
                m_codeL = fo.FurUtil.getString(m_codeR);
                m_codeR = fo.FurUtil.getString(tempName);
            }
		}
		
		//FILES WRITING/READING METHODS
		private void  writeString(System.String data, bool last, SupportClass.DataStream stream)
		{
			// Null or empty data writes nothing but still writes the separator, so every row keeps
			// the same number of columns.
			if (!System.String.IsNullOrEmpty(data))stream.writeStringCharsAnsi(data);
			
			if (last)
				stream.writeStringCharsAnsi(LINEEND);
			else
				stream.writeStringCharsAnsi(DELIM);
		}
		
		/// <summary>
		/// Writes a seven-field CutRite row: quoted name, quoted core material name, height, width,
		/// count, texture mark (* or N) and the edge thickness scheme. A null name still produces
		/// two quote characters, because concatenating null adds nothing.
		/// </summary>
		public virtual void  writeCoreStringCSV_CutRite(SupportClass.DataStream stream, bool fullPath)
		{
			writeString(QUOT + m_name + QUOT, false, stream);
			writeString(QUOT + fo.FurUtil.getFullName(m_coreName, m_corePath, fullPath, "") + QUOT, false, stream);
			writeString(Round.round(m_coreHeight, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(Round.round(m_coreWidth, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(m_count.ToString(), false, stream);
			writeString(m_coreTextureEnabled?HAVETEXTURE:HAVETEXTURE_NO, false, stream);

			writeString(edgeThicknessSheme(), true, stream);
		}

		/// <summary>
		/// Maps edge material thickness to a letter: up to 0.6 is A, up to 1.3 is B, up to 2.3 is
		/// C, anything thicker is D. For example, 1.0 gives B and 2.0 gives C, while a missing edge
		/// or material gives "0".
		/// </summary>
		public static System.String edgeThiknessSign(fo.Edge e)
		{
			if ((null == e) || (null == e._material))
				return "0";

			if (e._material.m_thickness <= 0.6)
				return "A";

			if (e._material.m_thickness <= 1.3)
				return "B";

			if (e._material.m_thickness <= 2.3)
				return "C";

			return "D";
		}

		/// <summary>
		/// Joins the signs in the order left, right, bottom, top, giving for example "B,B,0,A".
		/// </summary>
		public static System.String edgeThicknessSheme(fo.Edge el, fo.Edge er, fo.Edge eb, fo.Edge et)
		{
			return ( edgeThiknessSign(el) + "," + edgeThiknessSign(er) + "," + edgeThiknessSign(eb) + "," + edgeThiknessSign(et));
		}

        public virtual System.String edgeThicknessSheme()
		{
			return edgeThicknessSheme(m_EdgeL, m_EdgeR, m_EdgeB, m_EdgeT);
		}

		/// <summary>
		/// Writes a sixteen-field row: name, code, height, width, count, texture mark, core
		/// material, core code, then name and code for the left, right, top and bottom edges. The
		/// texture column is left empty when texture is disabled.
		/// </summary>
		public virtual void  writeCoreString(SupportClass.DataStream stream, bool fullPath)
		{
			writeString(m_name, false, stream);
			writeString(m_code, false, stream);
			writeString(Round.round(m_coreHeight, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(Round.round(m_coreWidth, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(m_count.ToString(), false, stream);
			writeString(m_coreTextureEnabled?HAVETEXTURE:null, false, stream);
			writeString(fo.FurUtil.getFullName(m_coreName, m_corePath, fullPath, ""), false, stream);
			writeString(m_coreCode, false, stream);
			
			writeString(fo.FurUtil.getFullName(m_nameL, m_pathL, fullPath, ""), false, stream);
			writeString(m_codeL, false, stream);
			writeString(fo.FurUtil.getFullName(m_nameR, m_pathR, fullPath, ""), false, stream);
			writeString(m_codeR, false, stream);
			writeString(fo.FurUtil.getFullName(m_nameT, m_pathT, fullPath, ""), false, stream);
			writeString(m_codeT, false, stream);
			writeString(fo.FurUtil.getFullName(m_nameB, m_pathB, fullPath, ""), false, stream);
			writeString(m_codeB, true, stream);
		}
		
		/// <summary>
		/// Uses the same sixteen-column layout as the core row with face sizes and material; the
		/// eight edge columns are written empty because edges belong only to the core row.
		/// </summary>
		public virtual void  writeFaceString(SupportClass.DataStream stream, bool fullPath)
		{
			writeString(m_name, false, stream);
			writeString(m_code, false, stream);
			writeString(Round.round(m_faceHeight, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(Round.round(m_faceWidth, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(m_count.ToString(), false, stream);
			writeString(m_faceTextureEnabled?HAVETEXTURE:null, false, stream);
			writeString(fo.FurUtil.getFullName(m_faceName, m_facePath, fullPath, ""), false, stream);
			writeString(m_faceCode, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, true, stream);
		}
		
		/// <summary>
		/// Mirrors writeFaceString with the back layer's sizes and material, again with the eight
		/// edge columns left empty.
		/// </summary>
		public virtual void  writeBackString(SupportClass.DataStream stream, bool fullPath)
		{
			writeString(m_name, false, stream);
			writeString(m_code, false, stream);
			writeString(Round.round(m_backHeight, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(Round.round(m_backWidth, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(m_count.ToString(), false, stream);
			writeString(m_backTextureEnabled?HAVETEXTURE:null, false, stream);
			writeString(fo.FurUtil.getFullName(m_backName, m_backPath, fullPath, ""), false, stream);
			writeString(m_backCode, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, false, stream);
			writeString(null, true, stream);
		}
		
		/// <summary>
		/// Picks exactly one row layout per call; any value other than the three single modes
		/// throws ApplicationException.
		/// </summary>
		public virtual void  writeExportString(SupportClass.DataStream stream, int mode, bool fullPath)
		{
			if (mode == MODE_CORE)
				writeCoreString(stream, fullPath);
			else if (mode == MODE_FACE)
				writeFaceString(stream, fullPath);
			else if (mode == MODE_BACK)
				writeBackString(stream, fullPath);
			else
				throw new System.ApplicationException("Unknown mode");
		}

		/// <summary>
		/// equals if thickness, height, width are equals to specified item
		/// </summary>
		public virtual bool equalsPiesesCore(ExportItem item)
		{
			// Items match when they have the same core material and their sizes are equal after
			// rounding to whole units. Face, back and edges are not compared. A missing core
			// material is compared like any other value.
			bool ok = object.Equals(m_coreMat, item.m_coreMat) && 
					Round.roundDouble(m_coreHeight, 0) == Round.roundDouble(item.m_coreHeight, 0) && 
					Round.roundDouble(m_coreWidth, 0) == Round.roundDouble(item.m_coreWidth, 0);

			return ok;
		}

		/// <summary>
		/// On a match this row's count rises by one, no matter what count the other item carries.
		/// Without a match it returns false and leaves the count unchanged.
		/// </summary>
		public virtual bool addPieceCore(ExportItem item)
		{
			if (equalsPiesesCore(item))
			{
				m_count++;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Board element adding to output list
		/// </summary>
		public virtual bool addBoard(fo.BoardObject board)
		{
			// Requires m_board to be set, as init does; copy and the parameterless constructor
			// leave it unset. Matching relies on BoardObject.Equals.
			if (m_board.Equals(board))
			{
				m_count++;
				return true;
			}
			else return false;
		}
		
		/// <summary>
		/// True only when both the face and the back material are present; haveFaceMaterial and
		/// haveBackMaterial test each side alone.
		/// </summary>
		public virtual bool havePlaneMaterial
		{
			get { return (m_faceMat != null) && (m_backMat != null); }
		}
		
		public virtual bool haveFaceMaterial
		{
			get { return !(m_faceMat == null); }
		}
		
		public bool haveBackMaterial
		{
			get { return !(m_backMat == null); }
		}
		
		public System.String BoardName
		{
			get { return m_name; }
		}
		
		public System.String BoardCode
		{
			get { return m_code; }
		}
		
		/// <summary>
		/// Reports how many pieces this row stands for after merging by addPieceCore or addBoard.
		/// </summary>
		public int BoardCount
		{
			get { return m_count; }
		}
	}
}
