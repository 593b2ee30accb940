/*
 * Static helpers for board geometry and material checks. mirrorAxis and changeVertDir change flat
 * arrays of x, y, z triples in place. createDimension in EdgeRabbetRound calls mirrorAxis to flip
 * single dimension points. The three check methods read a BoardObject with its edges, holes and
 * milling chain. They return user-facing messages joined by CRLF, or an empty string when nothing
 * is reported. getMaterialErrorString reports materials without bank data, and the two gabarit
 * checks compare part sizes with material sheet sizes.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using CyteRel;
using CyteRel.Plugins.Furniture;
using fo.Edges;

namespace fo {
	/// <summary>
	/// Summary description for BoardUtil.
	/// </summary>
	public class BoardUtil {
		/// <summary>
		/// Index of the x and y coordinates in a vertex, for mirrorAxis.
		/// </summary>
		public const int X_COORD = 0;
		public const int Y_COORD = 1;
        /// <summary>
        /// Static, so every user of BoardUtil shares one editor reference.
        /// </summary>
        public static CyteRel.bCAD4.bCADEditor ctxt;
		
		/// <summary>
		/// A private constructor means no instance can be created outside the class; all members
		/// are static.
		/// </summary>
		private BoardUtil() {}


		/// <summary>
		/// A null material counts as having no thickness. Otherwise the thickness must be above
		/// FurnitureObject.tolerance, so a zero or near-zero value also counts as none.
		/// </summary>
		private static bool isHaveThickess(Material m) {
			if (m == null) return false;
			return (m.MaterialThickness > FurnitureObject.tolerance);
		}

		#region Vertex Utils

		/// <summary>
		/// Reflects one coordinate of every vertex across the value axisVal with new = 2 * axisVal
		/// - old. axis is the offset inside each triple (X_COORD or Y_COORD). Example with axisVal
		/// 5: x = 3 becomes 7 and x = 8 becomes 2. Elements after the last full triple are left
		/// alone. With changeDir the vertex order is then reversed, which restores the winding that
		/// the reflection flipped.
		/// </summary>
		public static void mirrorAxis(double[] vert, int axis, double axisVal, bool changeDir) {
			int count = vert.Length / 3;
			int ind = axis;
			double refVal = axisVal * 2;

			for (int i = 0; i < count; i++) {
				vert[ind] = refVal - vert[ind];
				ind += 3;
			}

			if (changeDir) changeVertDir(vert);
		}

		/// <summary>
		/// Reverses the vertex order in place. The array is first copied into rev, then triple k of
		/// vert is filled from the k-th triple counted from the end, so A, B, C becomes C, B, A.
		/// Reading from the copy instead of vert keeps the second half from reading triples that
		/// were already overwritten. Coordinates inside a triple keep their order.
		/// </summary>
		public static void changeVertDir(double[] vert) {
			double[] rev = new double[vert.Length];
			drarebex.geom.Vectmatr.arrayCopy(rev, vert, vert.Length);

			int count = vert.Length / 3;

			int i = 0;
			int j = vert.Length - 3;
			for (int k = 0; k < count; k++) {
				drarebex.geom.Vectmatr.vectCopy(vert, rev, i, j);

				i += 3; j -= 3;
			}

			return;
		}
		#endregion

		/// <summary>
		/// Lists materials that lack bank data. Core, face and back can each add a line. Edges,
		/// holes and millings add at most one line each, because their loops stop at the first
		/// material found. Null materials are skipped, not reported. Each message after the first
		/// gets a CRLF prefix.
		/// </summary>
		public static string getMaterialErrorString(BoardObject board) {
			string sRet = string.Empty;

			if ((board.materialCore != null) && !board.materialCore.HaveBankData)
				sRet += foStrings.NO_CORE_MAT;
			if ((board.materialFace != null) && !board.materialFace.HaveBankData)
				sRet += (sRet.Length > 0 ? "\r\n" : "") +
					foStrings.NO_FACE_MAT;
			if ((board.materialBack != null) && !board.materialBack.HaveBankData)
				sRet += (sRet.Length > 0 ? "\r\n" : "") +
						foStrings.NO_BACK_MAT;
			Edge[] ed = board.BoardEdges;
			if (ed != null) {
				for (int i = 0; i < ed.Length; i++) {
					Material m = ed[i]._material;
					if (m != null) {
						// Edge materials named as the face or back edge material are not reported,
						// even without bank data.
						if (!m.HaveBankData && (m.m_name != foStrings.IDS_EDGE_FACE_MAT) && 
							(m.m_name != foStrings.ID_EDGE_BACK_MAT)) {
							sRet += (sRet.Length > 0 ? "\r\n" : "") +
								foStrings.NO_EDGE_MAT;
							break;
						}
					}
				}

			}

			if (board._holes != null) {
				bool hErr = false;
				for (int i = 0; i < board._holes.Length; i++) {
					// Once set, hErr also ends the outer loop, so only one hole message is ever
					// added.
					if (hErr) break;
					for (int j = 0; j < board._holes[i]._edge.Length; j++) {
						if (board._holes[i]._edge[j]._material != null) {
							if (!board._holes[i]._edge[j]._material.HaveBankData) {
								sRet += (sRet.Length > 0 ? "\r\n" : "") +
										foStrings.NO_HOLE_MAT;
								hErr = true;
								break;
							}
						}
					}
				}
			}

			FormMilling formMilling = board.formMilling;
			// Follows the milling chain through Next until it reaches null.
			for (; formMilling != null; formMilling = formMilling.Next) {
				if (formMilling.getMaterial() == null) continue;
				if (!formMilling.getMaterial().HaveBankData) {
					sRet += (sRet.Length > 0 ? "\r\n" : "") +
							foStrings.NO_MILL_MAT;
					break;
				}
			}

			return sRet;
		}

		/// <summary>
		/// Checks that the core sheet covers the part's core, allowing an overrun of up to 0.1. A
		/// missing data object, core material or core properties returns only NO_CORE_MAT.
		/// </summary>
		public static string getMaterialCoreGabaritErrorString(BoardObject board) {
			FurnitureObjectData fd = board.getData();
			string sRet = string.Empty;

			if (fd == null || fd.materialCore == null ||
				fd.materialCore.m_matProp == null) {
				sRet = foStrings.NO_CORE_MAT;
				return sRet;
			}

			// With no texture direction the part may be turned, so the larger part side is
			// compared with the larger sheet side and the smaller with the smaller. Example: sheet
			// 2800 x 2070 and part 2070.05 x 2800.05 give pa - ma = 0.05, within 0.1, so no
			// message is added.
			if (double.IsNaN(fd.textureAngle) || (!fd.materialCore.m_matProp.texture_enabled)) {
				double ma = Math.Max(fd.materialCore.m_matProp._a,
					fd.materialCore.m_matProp._b);
				double pa = Math.Max(fd.a_core, fd.b_core);
				double mb = Math.Min(fd.materialCore.m_matProp._a,
					fd.materialCore.m_matProp._b);
				double pb = Math.Min(fd.a_core, fd.b_core);
				if (((pa - ma) > 0.1) || ((pb - mb) > 0.1))
					sRet += foStrings.CORE_MAT_SMALL;
			} else {
				// With texture on, the orientation is fixed. An angle equal to 0 within tolerance
				// maps a_core to the sheet's _a and b_core to _b. Any other angle swaps them.
				double paS = FurUtil.compareDoubles(fd.textureAngle, 0.0, FurnitureObject.tolerance) ?
					fd.a_core : fd.b_core;
				double pbS = FurUtil.compareDoubles(fd.textureAngle, 0.0, FurnitureObject.tolerance) ?
					fd.b_core : fd.a_core;
				bool err = false;
				if ((paS - fd.materialCore.m_matProp._a) > 0.1)
					err = true;
				if ((pbS - fd.materialCore.m_matProp._b) > 0.1)
					err = true;
	
				if (err)
					sRet += foStrings.CORE_MAT_SMALL;
			}

			return (sRet.Length > 0) ? sRet : string.Empty;

		}

		/// <summary>
		/// Same core check as getMaterialCoreGabaritErrorString, but strict, with no 0.1 allowance.
		/// It also checks the face and back sheets. It compares the length of each board edge, hole
		/// edge and milling contour with the material's _b. A non-empty result ends with
		/// MAT_SMALL_CONT after a CRLF.
		/// </summary>
		public static string getMaterialGabaritErrorString(BoardObject board) {
			FurnitureObjectData fd = board.getData();

			string sRet = string.Empty;

			if (fd == null || fd.materialCore == null ||
				fd.materialCore.m_matProp == null) {
				sRet = foStrings.NO_CORE_MAT;
			} else if (double.IsNaN(fd.textureAngle) || (!fd.materialCore.m_matProp.texture_enabled)) {
				double ma = Math.Max(fd.materialCore.m_matProp._a,
					fd.materialCore.m_matProp._b);
				double pa = Math.Max(fd.a_core, fd.b_core);
				double mb = Math.Min(fd.materialCore.m_matProp._a,
					fd.materialCore.m_matProp._b);
				double pb = Math.Min(fd.a_core, fd.b_core);
				if ((ma < pa) || (mb < pb)) {
					sRet += foStrings.CORE_MAT_SMALL;
				}
			} else {
				double paS = FurUtil.compareDoubles(fd.textureAngle, 0.0, FurnitureObject.tolerance) ?
					fd.a_core : fd.b_core;
				double pbS = FurUtil.compareDoubles(fd.textureAngle, 0.0, FurnitureObject.tolerance) ?
					fd.b_core : fd.a_core;
				if ((fd.materialCore.m_matProp._a < paS) || (fd.materialCore.m_matProp._b < pbS))
					sRet += foStrings.CORE_MAT_SMALL;
			}

			if (fd != null && fd.materialFace != null) {
				// Face and back use the free-orientation check when the angle is NaN or the core
				// texture is off. Otherwise they use the same angle-based side mapping as the
				// core. A face material whose properties are null falls into the else branch and
				// is reported as NO_FACE_MAT.
				if (fd.materialFace.m_matProp != null && (double.IsNaN(fd.textureAngle) ||
					(fd.materialCore != null && fd.materialCore.m_matProp != null && 
					!fd.materialCore.m_matProp.texture_enabled))) {
					double ma = Math.Max(fd.materialFace.m_matProp._a,
						fd.materialFace.m_matProp._b);
					double pa = Math.Max(fd.a_face, fd.b_face);
					double mb = Math.Min(fd.materialFace.m_matProp._a,
						fd.materialFace.m_matProp._b);
					double pb = Math.Min(fd.a_face, fd.b_face);
					if ((ma < pa) || (mb < pb)) {
						sRet += (sRet.Length > 0 ? "\r\n" : "") +
							foStrings.FACE_MAT_SMALL;
					}
				} else {
					double paS = FurUtil.compareDoubles(fd.textureAngle, 0.0, FurnitureObject.tolerance) ?
						fd.a_face : fd.b_face;
					double pbS = FurUtil.compareDoubles(fd.textureAngle, 0.0, FurnitureObject.tolerance) ?
						fd.b_face : fd.a_face;
					if (fd.materialFace == null || fd.materialFace.m_matProp == null) {
						sRet += (sRet.Length > 0 ? "\r\n" : "") +
							foStrings.NO_FACE_MAT;
					} else {
						if ((fd.materialFace.m_matProp._a < paS) || (fd.materialFace.m_matProp._b < pbS))
							sRet += (sRet.Length > 0 ? "\r\n" : "") +
								foStrings.FACE_MAT_SMALL;
					}
				}
			}

			if (fd != null && fd.materialBack != null) {
				if (fd.materialBack.m_matProp != null && (double.IsNaN(fd.textureAngle) ||
					(fd.materialCore != null && fd.materialCore.m_matProp != null && 
					!fd.materialCore.m_matProp.texture_enabled))) {
					double ma = Math.Max(fd.materialBack.m_matProp._a,
						fd.materialBack.m_matProp._b);
					double pma = Math.Max(fd.a_back, fd.b_back);
					double mb = Math.Min(fd.materialBack.m_matProp._a,
						fd.materialBack.m_matProp._b);
					double pmb = Math.Min(fd.a_back, fd.b_back);
					if ((ma < pma) || (mb < pmb)) {
						sRet += (sRet.Length > 0 ? "\r\n" : "") +
							foStrings.BACK_MAT_SMALL;
					}
				} else {
					double pa = FurUtil.compareDoubles(fd.textureAngle, 0.0, FurnitureObject.tolerance) ?
						fd.a_back : fd.b_back;
					double pb = FurUtil.compareDoubles(fd.textureAngle, 0.0, FurnitureObject.tolerance) ?
						fd.b_back : fd.a_back;
					if (fd.materialBack == null || fd.materialBack.m_matProp == null)
						sRet += (sRet.Length > 0 ? "\r\n" : "") +
							foStrings.NO_BACK_MAT;
					else if ((fd.materialBack.m_matProp._a < pa) || (fd.materialBack.m_matProp._b < pb))
						sRet += (sRet.Length > 0 ? "\r\n" : "") +
							foStrings.BACK_MAT_SMALL;
				}
			}

			// An edge's perimeter must not exceed its material's _b. The first longer edge adds
			// one message and stops the loop.
			for (int i = 0; i < board._edge.Length; i++) {
				Edge ed = board._edge[i];
				if (ed._material != null) {
					double edLen = ed.getPerimeter();
					if ((ed._material.m_matProp != null) && (edLen > ed._material.m_matProp._b)) {
						sRet += (sRet.Length > 0 ? "\r\n" : "") +
							foStrings.EDGE_MAT_SMALL;
						break;
					}
				}
			}

			if (board._holes != null) {
				bool err = false;
				for (int i = 0; i < board._holes.Length; i++) {
					if (err) break;
					BoardHole bh = board._holes[i];
					if (bh != null) {
						for (int j = 0; j < bh._edge.Length; j++) {
							Edge ed = bh._edge[j];
							if (ed != null && ed._material != null) {
								double len = ed.getPerimeter();
								if (ed._material.m_matProp != null && len > ed._material.m_matProp._b) {
									sRet += (sRet.Length > 0 ? "\r\n" : "") +
											foStrings.HOLE_MAT_SMALL;
									err = true;
									break;
								}
							}
						}
					}
				}
			}

			// A milling's length is the perimeter of the main contour of its edge's start-end
			// contour.
			for (FormMilling milling = board.formMilling; milling != null;
				milling = milling.Next) {
				if (milling.getMaterial() != null && milling.getMaterial().m_matProp != null) {
					if (milling.Edge.getStartEndPointContour().MainContour.getPerimeter() > 
						milling.getMaterial().m_matProp._b) {
						sRet += (sRet.Length > 0 ? "\r\n" : "") +
								foStrings.MILL_MAT_SMALL;
						break;
					}
				}
			}

			return (sRet.Length > 0) ? sRet + "\r\n" + foStrings.MAT_SMALL_CONT : string.Empty;
		}
		
	}
}
