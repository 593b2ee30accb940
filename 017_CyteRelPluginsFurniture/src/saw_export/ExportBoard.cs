/*
 * Builds one cut-list row from a furniture board object and writes it as delimited text. init
 * copies the board's name and code, its core, face and back materials, its sizes and its four
 * edges into flat fields; texture direction decides whether sizes are swapped and whether edges
 * are rotated, and the board's normal decides whether left and right are mirrored. Identical
 * boards are merged into one row by addBoard or addPieceCore, which raise the count and collect
 * object IDs. writeExportString, or writeCoreStringCSV_CutRite, then emits the row, and
 * findMaterials refreshes material data and reports whether it is complete.
 */
using System;

using drarebex.sys;
using drarebex.util;
using fo;
using DataStream = SupportClass.DataStream;

namespace CyteRel.Plugins.Furniture.saw_export
{
	/// <summary>
	/// One row of the export: a count of identical pieces plus the material, size and edge data
	/// they share, with separate text layouts for the core, face and back layers.
	/// </summary>
	public class ExportBoard
	{
        /// <summary>
        /// Zero decimal places, so every size is written, and compared in equalsPiesesCore, as a
        /// whole number.
        /// </summary>
        private const int PRECISION = 0;
		/// <summary>
		/// Fields within a row are separated by a tab and each row ends with CRLF; writeString
		/// picks between the two.
		/// </summary>
		internal static string DELIM = "\t";
		internal static string LINEEND = "\r\n";
		/// <summary>
		/// Texture marker: core, face and back rows write "*" or leave the column empty, while the
		/// CutRite row writes "*" or "N".
		/// </summary>
		internal static string HAVETEXTURE = "*";
        internal static string HAVETEXTURE_NO = "N";
        private static string QUOT = "\"";

        /// <summary>
        /// Decimal separator passed to Round.round, so sizes are written with a point whatever the
        /// system culture.
        /// </summary>
        private const char DOUBLE_DELIM = '.';
		/// <summary>
		/// writeExportString compares the mode with ==, so it accepts only CORE, FACE or BACK;
		/// MODE_EDGE or any combination of flags throws "Unknown mode".
		/// </summary>
		internal const int MODE_CORE = 1;
		internal const int MODE_FACE = 2;
		internal const int MODE_BACK = 4;
		internal const int MODE_EDGE = 8;

        /// <summary>
        /// Source board; init sets it and addBoard compares against it, while copy leaves it
        /// untouched.
        /// </summary>
        public fo.BoardObject _board = null;

		private String m_name = null;
		private String m_code = null;
		/// <summary>
		/// Number of identical pieces in this row: 1 after init, then increased by one for each
		/// merged board or piece.
		/// </summary>
		private int    m_count = 0;

        /// <summary>
        /// Core layer data; name, code and path stay null when the board has no core material, and
        /// height and width are filled by setGabaritParam.
        /// </summary>
        public fo.Material m_coreMat = null;
		private String m_coreName = null;
		private String[] m_corePath = null;		
		private String m_coreCode = null;
		private bool m_coreTextureEnabled = false;
		private double m_coreHeight = 0;
		private double m_coreWidth  = 0;

        public fo.Material m_faceMat = null;
		private String m_faceName = null;
        private String[] m_facePath = null;	
		private String m_faceCode = null;
		private bool m_faceTextureEnabled = false;
		private double m_faceHeight = 0;
		private double m_faceWidth  = 0;
								
        public fo.Material m_backMat = null;
        private String m_backName = null;
        private String[] m_backPath = null;	
		private String m_backCode = null;
		private bool m_backTextureEnabled = false;
		private double m_backHeight = 0;
		private double m_backWidth  = 0;

		/// <summary>
		/// Edge data per side (left, right, top, bottom); a side stays null when it has no edge or
		/// its edge has no material.
		/// </summary>
		private String m_nameL = null;
		private String[] m_pathL = null;	
		private String m_codeL = null;
		private fo.Edge m_EdgeL = null;

		private String m_nameR = null;
		private String[] m_pathR = null;	
		private String m_codeR = null;
		private fo.Edge m_EdgeR = null;

		private String m_nameT = null;
		private String[] m_pathT = null;	
		private String m_codeT = null;
		private fo.Edge m_EdgeT = null;

		private String m_nameB = null;
		private String[] m_pathB = null;	
		private String m_codeB = null;
		private fo.Edge m_EdgeB = null;

        /// <summary>
        /// ObjID of every board merged into this row, in merge order.
        /// </summary>
        public System.Collections.Generic.List<int> _objID = null;

        /// <summary>
        /// Returns null for a null board. _board must be assigned before the set* calls, because
        /// each of them reads it.
        /// </summary>
        public static ExportBoard init(fo.BoardObject board)
        {
            if (board == null) return null;
            ExportBoard ebrd = new ExportBoard();

            ebrd._board = board;
            ebrd.m_name = FurUtil.getString(board.Name);
            ebrd.m_code = FurUtil.getString(board.Code);
            ebrd.m_count = 1; // первый уже есть
            ebrd._objID.Add(board.ObjID);

            // The texture flag is computed once and shared by all layers, the sizes and the edges,
            // so they all agree on orientation.
            bool texture_en = ebrd.getBoardTextureEn();
            ebrd.setCoreMaterialParam(texture_en);
            ebrd.setFaceMaterialParam(texture_en);
            ebrd.setBackMaterialParam(texture_en);
            ebrd.setGabaritParam(texture_en);

            // Edges come last; setEdgeParam may rotate and mirror the side fields it has just
            // filled.
            ebrd.setEdgeParam(texture_en);

            return ebrd;
        }

		/// <summary>
		/// Sets every field to empty and creates the _objID list, which init, copy and the merge
		/// methods then fill.
		/// </summary>
		public ExportBoard()
		{
			m_name = null;
			m_code = null;
			m_count = 0;
			m_coreMat = null;
			m_coreName = null;
			m_coreCode = null;
			m_coreTextureEnabled = false;
			m_coreHeight = 0;
			m_coreWidth  = 0;
			m_faceMat = null;
			m_faceName = null;
			m_faceCode = null;
			m_faceTextureEnabled = false;
			m_faceHeight = 0;
			m_faceWidth  = 0;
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

            _objID = new System.Collections.Generic.List<int>();
		}

		/// <summary>
		/// The parameter is the source. Fields of this board are overwritten from dest, but _board
		/// is not copied.
		/// </summary>
		public virtual void copy(ExportBoard dest)
		{
			m_name = dest.m_name;
			m_code = dest.m_code;
			m_count = dest.m_count;
			m_coreMat = dest.m_coreMat;
			m_coreName = dest.m_coreName;
			m_corePath = dest.m_corePath;
			m_coreCode = dest.m_coreCode;
			m_coreTextureEnabled = dest.m_coreTextureEnabled;
			m_coreHeight = dest.m_coreHeight;
			m_coreWidth  = dest.m_coreWidth;
			m_faceMat = dest.m_faceMat;
			m_faceName = dest.m_faceName;
			m_facePath = dest.m_facePath;
			m_faceCode = dest.m_faceCode;
			m_faceTextureEnabled = dest.m_faceTextureEnabled;
			m_faceHeight = dest.m_faceHeight;
			m_faceWidth  = dest.m_faceWidth;
			m_backMat = dest.m_backMat;
			m_backName = dest.m_backName;
			m_backPath = dest.m_backPath;
			m_backCode = dest.m_backCode;
			m_backTextureEnabled = dest.m_backTextureEnabled;
			m_backHeight = dest.m_backHeight;
			m_backWidth = dest.m_backWidth;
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

            // IDs are copied into this board's own list, so later merges on either board leave the
            // other's list unchanged; path arrays, materials and edges stay shared references.
            _objID.Clear();
            _objID.AddRange(dest._objID);
		}

        /// <summary>
        /// A NaN TextureAngle means the board has no texture direction; any other value, including
        /// 0, means it has one.
        /// </summary>
        private bool getBoardTextureEn()
        {
            if (System.Double.IsNaN(_board.TextureAngle)) return false;
            else return true;
        }

		private void setCoreMaterialParam(bool boardTextureEn)
		{
            m_coreMat = _board.materialCore;
			m_coreName  = getMaterialName(m_coreMat);
            m_coreCode = getMaterialCode(m_coreMat);
			m_corePath = getMaterialPath(m_coreMat);
            m_coreTextureEnabled = getTextureEnabled(m_coreMat, boardTextureEn);
		}

		private void setFaceMaterialParam(bool boardTextureEn)
		{
            m_faceMat = _board.materialFace;
            m_faceName = getMaterialName(m_faceMat);
            m_faceCode = getMaterialCode(m_faceMat);
            m_facePath = getMaterialPath(m_faceMat);
            m_faceTextureEnabled = getTextureEnabled(m_faceMat, boardTextureEn);
		}

		private void setBackMaterialParam(bool boardTextureEn)
		{
            m_backMat = _board.materialBack;
            m_backName = getMaterialName(m_backMat);
            m_backCode = getMaterialCode(m_backMat);
            m_backPath = getMaterialPath(m_backMat);
            m_backTextureEnabled = getTextureEnabled(m_backMat, boardTextureEn);
		}

        /// <summary>
        /// The three material helpers return null for a missing material; getMaterialCode also
        /// returns null when the material has no properties.
        /// </summary>
        private string getMaterialName(fo.Material mat)
        {
            if (mat == null) return null;
            return FurUtil.getString(mat.m_name);
        }
        private string[] getMaterialPath(fo.Material mat)
        {
            if (mat == null) return null;
            return FurUtil.getStrings(mat.m_path);
        }
        private string getMaterialCode(fo.Material mat)
        {
            if (mat == null || mat.m_matProp == null) return null;
            return FurUtil.getString(mat.m_matProp.code);
        }
        /// <summary>
        /// Texture counts only if both the board and the material allow it; a material without
        /// properties defers to the board. Example: board true and texture_enabled false gives
        /// false.
        /// </summary>
        private bool getTextureEnabled(fo.Material mat, bool boardTextureEn)
        {
            if (mat == null || mat.m_matProp == null) 
                return boardTextureEn ;
            return boardTextureEn && mat.m_matProp.texture_enabled;
        }

		/// <summary>
		/// With texture on and an angle of 0 within tolerance, a becomes height and b width; in
		/// every other case, including NaN, they swap. Example: a_core 600 and b_core 400 give
		/// 600×400 at angle 0 and 400×600 without texture.
		/// </summary>
		private void setGabaritParam(bool boardTextureEn)
		{
            fo.FurnitureObjectData data = _board.getData();
			if ( boardTextureEn && (Math.Abs(_board.TextureAngle - 0.0) < fo.FurnitureObject.tolerance))
			{
                m_coreHeight = data.a_core;
                m_coreWidth =  data.b_core;
                m_faceHeight = data.a_face;
                m_faceWidth =  data.b_face;
                m_backHeight = data.a_back;
                m_backWidth =  data.b_back;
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
        /// An edge is usable only when it exists and has a material.
        /// </summary>
        private bool isGoodEdge(fo.Edge e)
        {
            if (e == null || e._material == null) return false;
            return true;
        }

        /// <summary>
        /// Only usable sides are written; other sides keep their earlier values, which after init
        /// are null.
        /// </summary>
        private void setEdgeData(fo.Edge el, fo.Edge er, fo.Edge eb, fo.Edge et)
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

        /// <summary>
        /// Walks the edge array as bottom, left, top, right, where each non-simple corner puts one
        /// extra edge in front of the next side. With all corners simple: B=0, L=1, T=2, R=3. If
        /// only cnLB is non-simple: B=0, L=2, T=3, R=4.
        /// </summary>
        private void setSmpBoardEdgeParam(fo.SmpBoard board)
        {
            fo.Edge[] edges = board.BoardEdges;
            // A null array or one with fewer than four entries leaves every side empty.
            if (edges == null || edges.Length < 4) return;

            int cnt = 1, cntL, cntR, cntB = 0, cntT;
            if (board.cnLB.ObjState != fo.Corner.stateSimple)
                cnt++;
            cntL = cnt++;
            if (board.cnLT.ObjState != fo.Corner.stateSimple)
                cnt++;
            cntT = cnt++;
            if (board.cnRT.ObjState != fo.Corner.stateSimple)
                cnt++;
            cntR = cnt;

            setEdgeData(edges[cntL], edges[cntR], edges[cntB], edges[cntT]);
        }

        /// <summary>
        /// Figured boards expose their four sides directly, so no index walk is needed.
        /// </summary>
        private void setFigBoardEdgeParam(fo.FigBoard board)
        {
            fo.Edge el = board.LeftEdge, er = board.RightEdge, eb = board.BottomEdge, et = board.TopEdge;
            setEdgeData(el, er, eb, et);
        }

        /// <summary>
        /// Bent boards use fixed indices: 0 bottom, 1 left, 2 top, 3 right. A side is taken only
        /// when its edge has a material and material_type is 0.
        /// </summary>
        private void setBentBoardEdgeParam(fo.BentBoard board)
        {
            fo.Edge[] edges = board.BoardEdges;
            if (edges == null || edges.Length < 4) return;

            if ((edges[0] != null) 
                && (edges[0]._material != null)
                && (edges[0].material_type == 0))
            {
                m_nameB = getMaterialName(edges[0]._material);
                m_pathB = getMaterialPath(edges[0]._material);
                m_codeB = getMaterialCode(edges[0]._material);
                m_EdgeB = edges[0];
            }
            if ((edges[2] != null) 
                && (edges[2]._material != null)
                && (edges[2].material_type == 0))
            {
                m_nameT = getMaterialName(edges[2]._material);
                m_pathT = getMaterialPath(edges[2]._material);
                m_codeT = getMaterialCode(edges[2]._material);
                m_EdgeT = edges[2];
            }
            if ((edges[1] != null) 
                && (edges[1]._material != null)
                && (edges[1].material_type == 0))
            {
                m_nameL = getMaterialName(edges[1]._material);
                m_pathL = getMaterialPath(edges[1]._material);
                m_codeL = getMaterialCode(edges[1]._material);
                m_EdgeL = edges[1];
            }
            if ((edges[3] != null) 
                && (edges[3]._material != null)
                && (edges[3].material_type == 0))
            {
                m_nameR = getMaterialName(edges[3]._material);
                m_pathR = getMaterialPath(edges[3]._material);
                m_codeR = getMaterialCode(edges[3]._material);
                m_EdgeR = edges[3];
            }   
        }

		/// <summary>
		/// Board types other than SmpBoard, FigBoard and BentBoard return early, so they get no
		/// edges and no rotation or mirroring.
		/// </summary>
		private void setEdgeParam(bool boardTextureEn)
		{
			bool exchange_normal = false;
			if (boardTextureEn && (Math.Abs(_board.TextureAngle - 0.0) < fo.FurnitureObject.tolerance))
				exchange_normal = true;

            if (_board is fo.SmpBoard) setSmpBoardEdgeParam((fo.SmpBoard)_board);
            else if (_board is fo.FigBoard) setFigBoardEdgeParam((fo.FigBoard)_board);
            else if (_board is fo.BentBoard) setBentBoardEdgeParam((fo.BentBoard)_board);
            else return;

			// Rotates the sides one step when the texture angle is 0: new L = old T, T = old R, R
			// = old B, B = old L. Example: L=x, T=y, R=z, B=w becomes L=y, T=z, R=w, B=x. Names,
			// paths, codes and edges move together, so they stay matched.
			if (exchange_normal)
			{
				String t = FurUtil.getString(m_nameL);
				m_nameL = FurUtil.getString(m_nameT);
				m_nameT = FurUtil.getString(m_nameR);
				m_nameR = FurUtil.getString(m_nameB);
				m_nameB = FurUtil.getString(t);

                String[] s =  FurUtil.getStrings(m_pathL);
                m_pathL = FurUtil.getStrings(m_pathT);
                m_pathT = FurUtil.getStrings(m_pathR);
                m_pathR = FurUtil.getStrings(m_pathB);
                m_pathB = FurUtil.getStrings(s);

				t = FurUtil.getString(m_codeL);
				m_codeL = FurUtil.getString(m_codeT);
				m_codeT = FurUtil.getString(m_codeR);
				m_codeR = FurUtil.getString(m_codeB);
				m_codeB = FurUtil.getString(t);

				fo.Edge egeT = m_EdgeL;
				m_EdgeL = m_EdgeT;
				m_EdgeT = m_EdgeR;
				m_EdgeR = m_EdgeB;
				m_EdgeB = egeT;
			}

			// When botNorm is false the board is mirrored, so left and right swap after any
			// rotation; top and bottom stay in place.
			if (!_board.botNorm)
			{
				fo.Edge eg = m_EdgeL;
				m_EdgeL = m_EdgeR;
				m_EdgeR = eg;

				String t = FurUtil.getString(m_nameL);
				m_nameL = FurUtil.getString(m_nameR);
				m_nameR = FurUtil.getString(t);

				String[] s =  FurUtil.getStrings(m_pathL);
				m_pathL = FurUtil.getStrings(m_pathR);
				m_pathR = FurUtil.getStrings(s);

				t = FurUtil.getString(m_codeL);
				m_codeL = FurUtil.getString(m_codeR);
				m_codeR = FurUtil.getString(t);
			}
		}
	
		/// <summary>
		/// Null or empty data writes nothing but still writes the separator, so every row keeps the
		/// same number of columns. Example: writeString(null, false) writes a single tab.
		/// </summary>
		private void writeString(String data, bool last, DataStream stream)
		{
			if (!String.IsNullOrEmpty(data)) stream.writeStringCharsAnsi(data);

			if (last) stream.writeStringCharsAnsi(LINEEND);
			else stream.writeStringCharsAnsi(DELIM);
		}

		/// <summary>
		/// Seven fields: quoted name, quoted core material name, height, width, count, "*" or "N",
		/// and the edge thickness scheme, which ends the row. A null name still gives a pair of
		/// quotes, because string concatenation treats null as empty.
		/// </summary>
		public virtual void writeCoreStringCSV_CutRite(DataStream stream, bool fullPath)
		{
			writeString(QUOT + m_name + QUOT, false, stream);
            writeString(QUOT + FurUtil.getFullName(m_coreName, m_corePath, fullPath, "") + QUOT, false, stream);
			writeString(Round.round(m_coreHeight, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(Round.round(m_coreWidth, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString("" + m_count, false, stream);
            writeString(m_coreTextureEnabled ? HAVETEXTURE : HAVETEXTURE_NO, false, stream);
			writeString(edgeThicknessSheme(), true, stream);
		}

        // различия для edgeThicknessSheme с human 
        // "-" заменено на "0"
        // ">=1.1 и <=2.3" заменено на ">=1.3 и <=2.3"
        // ">2.3"="D" добавлено
        public static string edgeThiknessSign(fo.Edge e)
        {
            // Maps thickness to a class, with upper bounds inclusive: 0.4→A, 0.6→A, 1.0→B, 1.3→B,
            // 2.0→C, 3.0→D. A missing edge or material gives "0".
            if (e == null || e._material == null) return "0";
            if (e._material.m_thickness <= 0.6) return "A";
            else if (e._material.m_thickness <= 1.3) return "B";
            else if (e._material.m_thickness <= 2.3) return "C";
            else return "D";
        }

        /// <summary>
        /// Comma-separated in the order left, right, bottom, top. Example: "B,B,0,A".
        /// </summary>
        public static string edgeThicknessSheme(fo.Edge el, fo.Edge er, fo.Edge eb, fo.Edge et)
        {
            return edgeThiknessSign(el) + "," 
                + edgeThiknessSign(er) + "," 
                + edgeThiknessSign(eb) + "," 
                + edgeThiknessSign(et);
        }

        public virtual string edgeThicknessSheme()
        {
            return edgeThicknessSheme(m_EdgeL, m_EdgeR, m_EdgeB, m_EdgeT);
        }
	
		/// <summary>
		/// Sixteen fields: name, code, height, width, count, texture mark, core name and code, then
		/// name and code pairs for the left, right, top and bottom edges. This is a different side
		/// order from the thickness scheme.
		/// </summary>
		public virtual void writeCoreString(DataStream stream, bool fullPath)
		{
			writeString(m_name, false, stream);
			writeString(m_code, false, stream);
			writeString(Round.round(m_coreHeight, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(Round.round(m_coreWidth, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(m_count + "", false, stream);
			writeString(m_coreTextureEnabled ? HAVETEXTURE : null, false, stream);
			writeString(FurUtil.getFullName(m_coreName, m_corePath, fullPath, ""), false, stream);
			writeString(m_coreCode, false, stream);
			writeString(FurUtil.getFullName(m_nameL, m_pathL, fullPath, ""), false, stream);
			writeString(m_codeL, false, stream);
			writeString(FurUtil.getFullName(m_nameR, m_pathR, fullPath, ""), false, stream);
			writeString(m_codeR, false, stream);
			writeString(FurUtil.getFullName(m_nameT, m_pathT, fullPath, ""), false, stream);
			writeString(m_codeT, false, stream);
			writeString(FurUtil.getFullName(m_nameB, m_pathB, fullPath, ""), false, stream);
			writeString(m_codeB, true, stream);
        }

		/// <summary>
		/// The first eight fields mirror the core row, using face data, and eight empty fields
		/// follow, so face rows line up with the sixteen-column core layout.
		/// </summary>
		public virtual void writeFaceString(DataStream stream, bool fullPath)
		{
			writeString(m_name, false, stream);
			writeString(m_code, false, stream);
			writeString(Round.round(m_faceHeight, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(Round.round(m_faceWidth, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(m_count + "", false, stream);
			writeString(m_faceTextureEnabled ? HAVETEXTURE : null, false, stream);
			writeString(FurUtil.getFullName(m_faceName, m_facePath, fullPath, ""), false, stream);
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
		/// Same layout as the face row, using back-layer sizes, texture and material.
		/// </summary>
		public virtual void writeBackString(DataStream stream, bool fullPath)
		{
			writeString(m_name, false, stream);
			writeString(m_code, false, stream);
			writeString(Round.round(m_backHeight, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(Round.round(m_backWidth, PRECISION, DOUBLE_DELIM, false), false, stream);
			writeString(m_count + "", false, stream);
            writeString(m_backTextureEnabled ? HAVETEXTURE : null, false, stream);
			writeString(FurUtil.getFullName(m_backName, m_backPath, fullPath, ""), false, stream);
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

		public virtual void writeExportString(DataStream stream, int mode, bool fullPath)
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

		public virtual bool equalsPiesesCore(ExportBoard item)
		{
            // Pieces count as equal when they share the core material and their sizes round to the
            // same whole number. A missing core material is compared like any other value.
            bool eq = object.Equals(m_coreMat, item.m_coreMat) && Round.roundDouble(m_coreHeight, PRECISION) == Round.roundDouble(item.m_coreHeight, PRECISION) && Round.roundDouble(m_coreWidth, PRECISION) == Round.roundDouble(item.m_coreWidth, PRECISION);

			return eq;
		}

		/// <summary>
		/// On a match the count rises by exactly one, whatever item's own count is, while all of
		/// item's IDs are appended. Example: an item holding 3 IDs adds 1 to the count and 3 IDs.
		/// </summary>
		public virtual bool addPieceCore(ExportBoard item)
		{
			if (equalsPiesesCore(item))	
			{
				m_count ++;
                _objID.AddRange(item._objID);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Matches by the source board's Equals, not by sizes; on a match it counts one more piece
		/// and records its ObjID.
		/// </summary>
		public virtual bool addBoard(fo.BoardObject board)
		{
			if (_board.Equals(board))	
			{
				m_count ++;
                _objID.Add(board.ObjID);
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when the board has a face layer, a back layer or both.
		/// </summary>
		public virtual bool havePlaneMaterial
		{
			get
			{
				return m_faceMat != null || m_backMat != null;
			}
		}
		
		public virtual bool haveFaceMaterial
		{
			get
			{
				return m_faceMat != null;
			}
		}

		public bool haveBackMaterial
		{
			get
			{
				return m_backMat != null;
			}
		}
	
		public String BoardName
		{
			get
			{
				return m_name;
			}
		}

		public String BoardCode
		{
			get
			{
				return m_code;
			}
		}

		public int BoardCount
		{
			get
			{
				return m_count;
			}
		}

		// проверяет наличие в заготовке материалов(creationApp)
		private int checkMaterials(fo.BoardObject board)
		{
			// если нет о них данных в заготовке, нет материала
			if (board == null || board.materialCore == null) return -1;
			// Returns -1 when bank data is missing for the core, face, back or an edge material, 1
			// when the board is larger than the sheet by more than 0.1, and 0 otherwise.
			if (!board.materialCore.HaveBankData) return -1;
			
			// если в заготовке есть свойства(геометрия) материала
			fo.Material mat = board.materialCore;
			// Sheet sizes are checked only when the core material has properties; without them the
			// check moves straight on to the face, back and edge materials.
			if (mat.HaveMaterialProp)
			{
				// если не текстурный лист проверяем размеры листа 
				if (Double.IsNaN(board.TextureAngle) || (!board.CoreMaterial.m_matProp.texture_enabled))
				{
					// Without texture the board may turn freely, so long side is compared with
					// long side and short with short. Example: sheet 2800×2070 and board 2900×500
					// give 2900−2800=100>0.1, so 1.
					double mat_matProp_Max_A_B = Math.Max(mat.m_matProp._a, mat.m_matProp._b);
					double board_max_A_B = Math.Max(board.SizeA, board.SizeB);

					double mat_matProp_Min_A_B = Math.Min(mat.m_matProp._a, mat.m_matProp._b);
					double board_min_A_B = Math.Min(board.SizeA, board.SizeB);

					if (board_max_A_B - mat_matProp_Max_A_B > 0.1
						|| board_min_A_B - mat_matProp_Min_A_B > 0.1)
					{
						return 1;
					}
				}
				else // текстурный лист
				{
					double A = board.SizeA;
					double B = board.SizeB;

					// A texture angle within 0.1 of π/2 swaps A and B before they are compared
					// with _a and _b, so the board is measured along the sheet's own axes.
					if (Math.Abs(board.TextureAngle - Math.PI/2) < 0.1)
					{
						double temp = A;
						A = B; 
						B = temp; 
					}

					double a = A - mat.m_matProp._a;
					if (a > 0.1) return 1;
					
					double b = B - mat.m_matProp._b;
					if (b > 0.1) return 1;
				}
				
			}
			
			// если в заготовке есть данные лицевого материала
			if (board.materialFace != null && !board.materialFace.HaveBankData)
				return -1;

			// если в заготовке есть данные тыльного материала
			if (board.materialBack != null && !board.materialBack.HaveBankData)
				return -1;

			// если в заготовке есть данные материала кромки
			bool isotrope = false;

			fo.Edge ei;
            // Each edge has its own try block, so an exception on one side is traced and the
            // remaining sides are still checked.
            try
            {
                ei = board.LeftEdge;
                if (ei != null)
                {
                    mat = board.testEdgeMaterial(ei, ref isotrope);
                    if (mat != null && !mat.HaveBankData)
                        return -1;
                }
            }
            catch (Exception ex)
            {
                baseDir.traceErrorMessage("bcutexport:ExportBoard:checkMaterials::", ex);
            }

            try
            {
                ei = board.RightEdge;
                if (ei != null)
                {
                    mat = board.testEdgeMaterial(ei, ref isotrope);
                    if (mat != null && !mat.HaveBankData)
                        return -1;
                }
            }
            catch (Exception ex)
            {
                baseDir.traceErrorMessage("bcutexport:ExportBoard:checkMaterials::", ex);
            }

            try
            {
                ei = board.TopEdge;
                if (ei != null)
                {
                    mat = board.testEdgeMaterial(ei, ref isotrope);
                    if (mat != null && !mat.HaveBankData)
                        return -1;
                }
            }
            catch (Exception ex)
            {
                baseDir.traceErrorMessage("bcutexport:ExportBoard:checkMaterials::", ex);
            }

            try
            {
                ei = board.BottomEdge;
                if (ei != null)
                {
                    mat = board.testEdgeMaterial(ei, ref isotrope);
                    if (mat != null && !mat.HaveBankData)
                        return -1;
                }
            }
            catch (Exception ex)
            {
                baseDir.traceErrorMessage("bcutexport:ExportBoard:checkMaterials::", ex);
            }
			// Reached when every material has bank data and the board fits the sheet.
			return 0;
		}

		// восстановление списка материалов
		public virtual bool findMaterials(fo.material.MatTreeNode tree)
		{
			// Reloads material data from the tree into the board first, so the check below sees
			// the refreshed materials.
			fo.BoardUpdateMaterial update = fo.BoardUpdateMaterial.getInstanceForBoardCreationApp();
			_board.updateMaterialsData(tree, update);

			// Both -1 (missing bank data) and 1 (oversized board) make this return false; only 0
			// returns true.
			int cond = checkMaterials(_board);
			if (cond != 0)
			{
                return false;
			}

			return true;
		}
	}
}
