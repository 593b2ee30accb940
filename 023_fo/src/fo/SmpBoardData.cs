/*
 * Holds the parameters of a rectangular board with four shaped corners, turns them into a closed
 * outline and stores them as a tagged binary record. getContPath asks getContItems for eight
 * outline pieces, each built by a per-side or per-corner helper from aSize, bSize and the corners'
 * sizes, then offsets the finished path by bp. writeData emits START_INDEX, numbered tags each
 * followed by a value, then END_INDEX. readData rebuilds a new board from such tags, while
 * readDataOld reads an untagged fixed-order layout into an existing instance. Materials are stored
 * as indexes into a MaterialsList and resolved against the list passed in when reading.
 */
using System;
using System.Collections.Generic;

using drarebex.util;

namespace fo {
	public class SmpBoardData {
		/// <summary>
		/// Markers framing a tagged record: writeData writes START_INDEX first and END_INDEX last,
		/// and readData stops at END_INDEX; field tags run from 1001 to 1022 between them.
		/// </summary>
		public const int START_INDEX = 1000;
		public const int END_INDEX = - 1000;

		public int serNum;
		public Corner cnLT;
		public Corner cnLB;
		public Corner cnRT;
		public Corner cnRB;
		public string name = string.Empty;
		public string code = string.Empty;
		public string comment = string.Empty;
		/// <summary>
		/// aSize is the board's extent along x and bSize its extent along y: the outline's right
		/// edge sits at x = aSize and its top edge at y = bSize.
		/// </summary>
		public double aSize;
		public double bSize;
		public double thickness;
		public double aMin;
		public double bMin;
		public double textureAngle;
		public Material materialFace;
		public Material materialBack;
		public Material materialCore;
		/// <summary>
		/// Kept at 10 or more by setSegmentQty, except when readDataOld assigns it directly.
		/// </summary>
		public int segm;
		public int edgeSeg;
		public bool botNorm;
		public bool simple = true;
		/// <summary>
		/// Three-component offset that getContPath adds to the finished outline; both constructors
		/// allocate it, so it is not null after construction.
		/// </summary>
		public double[] bp;
		/// <summary>
		/// Used in this class only by the copy constructor, which shares the same array rather than
		/// copying its elements.
		/// </summary>
		public Edge[] edge;
		// calculator boards support
		public bool drawCenterLine;

		public SmpBoardData() {
			serNum = 0;
			cnLT = new Corner();
			cnLB = new Corner();
			cnRT = new Corner();
			cnRB = new Corner();
			name = CyteRel.Plugins.Furniture.foStrings.IDS_BOARD;
			code = CyteRel.Plugins.Furniture.foStrings.IDS_BOARD + " 1";
			comment = string.Empty;
			aSize = bSize = aMin = bMin = 400.0;
			thickness = 16.0;
			edge = null;
			textureAngle = 0.0;
			setSegmentQty (10);
			edgeSeg = 6;
			botNorm = true;
			// Overrides the field initializer, so a default-constructed board starts with simple
			// set to false.
			simple = false;
			bp = new double[3];
			// calculator boards support
			drawCenterLine = false;
		}

		/// <summary>
		/// Deep-copies corners, strings, materials and bp, so edits to the copy do not reach the
		/// source, except edge, whose array is shared; null materials stay null.
		/// </summary>
		public SmpBoardData(SmpBoardData data) {
			serNum = data.serNum;
			cnLT = new Corner (data.cnLT);
			cnLB = new Corner (data.cnLB);
			cnRT = new Corner (data.cnRT);
			cnRB = new Corner (data.cnRB);
			name = string.Copy(data.name);
			code = string.Copy (data.code);
			comment = string.Copy (data.comment);
			aSize = data.aSize;
			bSize = data.bSize;
			aMin = data.aMin;
			bMin = data.bMin;
			thickness = data.thickness;
			if (data.materialFace != null) {
				materialFace = new Material (data.materialFace);
			}
			if (data.materialBack != null) {
				materialBack = new Material (data.materialBack);
			}
			if (data.materialCore != null) {
				materialCore = new Material (data.materialCore);
			}
			textureAngle = data.textureAngle;
			// Goes through setSegmentQty, so a source segm below 10 becomes 10 here.
			setSegmentQty (data.segm);
			edgeSeg = data.edgeSeg;
			edge = data.edge;
			botNorm = data.botNorm;
			simple = data.simple;
			// Allocated regardless of the source; a null source bp leaves a zero offset.
			bp = new double[3];
			if (data.bp != null) {
				drarebex.geom.Vectmatr.vectCopy (bp, data.bp);
			}
			// calculator boads support
			drawCenterLine = data.drawCenterLine;
		}

		/// <summary>
		/// Clamps to a minimum of 10: a qty of 4 stores 10, while 12 stays 12.
		/// </summary>
		public virtual void setSegmentQty(int qty) {
			segm = qty;
			if (segm < 10) {
				segm = 10;
			}
		}

		/// <summary>
		/// Top straight edge between the two top corners, run left to right at y = bSize; with
		/// aSize 400 and both corner Hsize 20 it spans x from 20 to 380. Returns null when the
		/// remaining length is within tolerance of zero or when PolyLine construction throws.
		/// </summary>
		private ContBase.ContItem getTopItem() {
			double len = aSize - (cnLT.Hsize + cnRT.Hsize);
			if (Math.Abs (len) < FurnitureObject.tolerance) {
				return null;
			}
			ContBase.ContItem item = null;
			try {
				double[] triplets = {
					// system sets z=0 takinng into account bp
					cnLT.Hsize, bSize, 0.0,
					aSize - cnRT.Hsize, bSize, 0.0
				};
	
				item = new ContBase.PolyLine (triplets);
			} catch (Exception) {
				item = null;
			}
			return item;
		}

		/// <summary>
		/// Bottom edge at y = 0, run right to left from aSize - cnRB.Hsize to cnLB.Hsize; null in
		/// the same cases as getTopItem.
		/// </summary>
		private ContBase.ContItem getBottomItem() {
			double len = aSize - (cnLB.Hsize + cnRB.Hsize);
			if (Math.Abs (len) < FurnitureObject.tolerance) {
				return null;
			}
			ContBase.ContItem item = null;
			try {
				double[] triplets = {
					// system sets z=0 takinng into account bp
					aSize - cnRB.Hsize, 0.0, 0.0,
					cnLB.Hsize, 0.0, 0.0
				};
	
				item = new ContBase.PolyLine (triplets);
			} catch (Exception) {
				item = null;
			}
			return item;
		}

		/// <summary>
		/// Left edge at x = 0, running upward from the bottom corner's height to bSize minus the
		/// top corner's height.
		/// </summary>
		private ContBase.ContItem getLeftItem() {
			double len = bSize - (cnLB.Vsize + cnLT.Vsize);
			if (Math.Abs (len) < FurnitureObject.tolerance) {
				return null;
			}
			ContBase.ContItem item = null;
			try {
				double[] triplets = {
					// system sets z=0 takinng into account bp
					0.0, cnLB.Vsize, 0.0,
					0.0, bSize - cnLT.Vsize, 0.0
				};
	
				item = new ContBase.PolyLine (triplets);
			} catch (Exception) {
				item = null;
			}
			return item;
		}

		/// <summary>
		/// Right edge at x = aSize, running downward, so that the pieces follow one another in
		/// getContItems' order.
		/// </summary>
		private ContBase.ContItem getRightItem() {
			double len = bSize - (cnRB.Vsize + cnRT.Vsize);
			if (Math.Abs (len) < FurnitureObject.tolerance) {
				return null;
			}
			ContBase.ContItem item = null;
			try {
				double[] triplets = {
					// system sets z=0 takinng into account bp
					aSize, bSize - cnRT.Vsize, 0.0,
					aSize, cnRB.Vsize, 0.0
				};
	
				item = new ContBase.PolyLine (triplets);
			} catch (Exception) {
				item = null;
			}
			return item;
		}

		/// <summary>
		/// Builds the piece for one corner, or null when its ObjState is 0. start is the corner's
		/// inner point, mirrored from the left-bottom origin by right and top; xind and yind become
		/// +1 for a mirrored axis and -1 otherwise.
		/// </summary>
		private ContBase.ContItem getCornerItem (Corner cn, bool right, bool top) {
			if (cn.ObjState == 0) {
				return null;
			}
			int xind = -1;
			int yind = -1;
			double[] start = {
				// system sets z=0 takinng into account bp
				cn.Hsize, cn.Vsize, 0.0
			};
			ContBase.ContItem item;
			if (right) {
				start [0] = aSize - start [0];
				xind = 1;
			}
			if (top) {
				start [1] = bSize - start [1];
				yind = 1;
			}
			try {
				if (cn.ObjState == 2) {
					double[] triplets;
					// The xor chooses point order so the chamfer follows the walk direction; for
					// the left-bottom corner with Hsize = ChamferH = 20 and Vsize = ChamferV = 30
					// it runs from (20,0) to (0,30), joining the bottom edge's end to the left
					// edge's start.
					if (right ^ top) {
						double[] val = {start[0] + xind * cn.ChamferH, start[1], start[2],
										start[0], start[1] + yind * cn.ChamferV, start[2]};
						triplets = val;
					} else {
						double[] val = {start[0], start[1] + yind * cn.ChamferV, start[2],
										start[0] + xind * cn.ChamferH, start[1], start[2]};
						triplets = val;
					}
	
					item = new ContBase.PolyLine (triplets);
				} else {
					// Any ObjState other than 0 or 2 produces an arc; cntr and minAngl lie Radius
					// away from start along x and along y.
					double[] cntr = {
						start[0] + cn.Radius, start[1], start[2]
					};
					double[] minAngl = {
						start[0], start[1] + cn.Radius, start[2]
					};
					// Each corner covers a quarter turn, starting at 0 for right-top, π/2 for
					// left-top, π for left-bottom and 3π/2 for right-bottom; the left-bottom
					// corner therefore passes π and 3π/2.
					double startAngle;
					if (right && top) {
						startAngle = 0.0;
					} else if (right) {
						startAngle = 0.75 * Math.PI*2;
					} else if (top) {
						startAngle = 0.25 * Math.PI*2;
					} else {
						startAngle = 0.5 * Math.PI*2;
					}
					double sweepAngle = startAngle + 0.25 * Math.PI*2;
					// The last argument is 2π/72, that is five degrees.
					item = new ContBase.Arc(start, cntr, minAngl, startAngle, sweepAngle, Math.PI*2 / 72.0);
				}
			} catch (Exception) {
				// Any exception from PolyLine or Arc construction yields null for this corner.
				item = null;
			}
			return item;
		}

		/// <summary>
		/// Collects the outline in a fixed order: bottom right to left, left-bottom corner, left
		/// side upward, left-top corner, top left to right, right-top corner, right side downward,
		/// right-bottom corner. With checkForNull false the nulls stay, so the list always holds
		/// eight entries at fixed positions.
		/// </summary>
		public virtual List<ContBase.ContItem> getContItems(bool checkForNull) {
			List<ContBase.ContItem> items = new List<ContBase.ContItem> ();

			ContBase.ContItem item = getBottomItem ();
			items.Add (item);
			item = getCornerItem (cnLB, false, false);
			items.Add (item);
			item = getLeftItem ();
			items.Add (item);
			item = getCornerItem (cnLT, false, true);
			items.Add (item);
			item = getTopItem ();
			items.Add (item);
			item = getCornerItem (cnRT, true, true);
			items.Add (item);
			item = getRightItem ();
			items.Add (item);
			item = getCornerItem (cnRB, true, false);
			items.Add (item);

			if (checkForNull) {
				// Iterates backwards so that RemoveAt does not shift entries that are still to be
				// checked.
				for (int i = items.Count - 1; i >= 0; i--) {
					if (items [i] == null) {
						items.RemoveAt (i);
					}
				}
			}

			return items;
		}

		/// <summary>
		/// Returns null when every piece is null or the joined pieces do not form a complete path;
		/// otherwise the path is shifted by bp before it is returned.
		/// </summary>
		public virtual ContBase.ContPath getContPath() {
			ContBase.ContPath cp = new ContBase.ContPath ();
			List<ContBase.ContItem> items = getContItems (true);
			if (items.Count == 0) {
				return null;
			}
			for (int i = 0; i < items.Count; i++) {
				cp.Add (items [i]);
			}
			if (!cp.Complete) {
				return null;
			}
			cp.shift (bp);
			return cp;
		}
		
		/// <summary>
		/// obj must not be null. Two NaN texture angles count as equal, which == alone would not
		/// give. aMin, bMin, segm, edgeSeg, edge, bp, serNum and drawCenterLine are not compared;
		/// materials go through object.Equals, so two nulls match.
		/// </summary>
		public bool equals (SmpBoardData obj) {
			bool retVal = false;

			if (Double.IsNaN (textureAngle) && Double.IsNaN (obj.textureAngle)) {
				retVal = true;
			} else {
				retVal = textureAngle == obj.textureAngle;
			}

			return simple == obj.simple && botNorm == obj.botNorm &&
				cnLT.equals (obj.cnLT) && cnLB.equals (obj.cnLB) && cnRT.equals (obj.cnRT) && cnRB.equals (obj.cnRB) &&
				name.Equals (obj.name) && code.Equals (obj.code) && comment.Equals (obj.comment) &&
				aSize == obj.aSize && bSize == obj.bSize && thickness == obj.thickness && 
				retVal &&
				object.Equals (materialFace, obj.materialFace) &&
				object.Equals (materialBack, obj.materialBack) &&
				object.Equals (materialCore, obj.materialCore);
		}

		/*****************************************************************************/
		public virtual void writeData (SupportClass.MemoryStream stream, MaterialsList list) {
			// Each field follows its own tag, corners through their own writeData and materials as
			// their index in list; readData accepts these tags in any order.
			stream.WriteInt (START_INDEX);

			stream.WriteInt (1001);
			cnLT.writeData(stream);
			stream.WriteInt (1002);
			cnLB.writeData(stream);
			stream.WriteInt (1003);
			cnRT.writeData(stream);
			stream.WriteInt (1004);
			cnRB.writeData(stream);
			SimpleData.writeSimpleData (stream, 1005, name);
			SimpleData.writeSimpleData (stream, 1006, code);
			SimpleData.writeSimpleData (stream, 1007, aSize);
			SimpleData.writeSimpleData (stream, 1008, bSize);
			SimpleData.writeSimpleData (stream, 1009, aMin);
			SimpleData.writeSimpleData (stream, 1010, bMin);
			SimpleData.writeSimpleData (stream, 1011, thickness);
			SimpleData.writeSimpleData (stream, 1012, list.getIndex(materialFace));
			SimpleData.writeSimpleData (stream, 1013, list.getIndex(materialBack));
			SimpleData.writeSimpleData (stream, 1014, list.getIndex(materialCore));
			SimpleData.writeSimpleData (stream, 1015, textureAngle);
			SimpleData.writeSimpleData (stream, 1016, segm);
			SimpleData.writeSimpleData (stream, 1017, edgeSeg);
			SimpleData.writeSimpleData (stream, 1018, botNorm);
			SimpleData.writeSimpleData (stream, 1019, simple);
			SimpleData.writeSimpleData (stream, 1020, serNum);
			SimpleData.writeSimpleData (stream, 1021, drawCenterLine);
			SimpleData.writeSimpleData (stream, 1022, comment);

			stream.WriteInt (END_INDEX);
		}

		// read from old format
		public virtual void readDataOld (SupportClass.MemoryStream stream, MaterialsList list) {
			// Fixed-order, untagged layout read into this instance; drawCenterLine and comment are
			// absent from it and keep their current values.
			cnLT.readDataOld (stream);
			cnLB.readDataOld (stream);
			cnRT.readDataOld (stream);
			cnRB.readDataOld (stream);
			name = stream.ReadString ();
			// The old layout has no code, so it starts as a copy of name.
			code = string.Copy (name);
			aSize = stream.ReadDouble ();
			bSize = stream.ReadDouble ();
			aMin = stream.ReadDouble ();
			bMin = stream.ReadDouble ();
			thickness = stream.ReadDouble ();
			// Materials arrive as strings and are added to list; this layout has no core material.
			materialFace = new Material (stream.ReadString ());
			materialBack = new Material (stream.ReadString ());
			materialCore = null;
			list.addMaterial (materialFace);
			list.addMaterial (materialBack);
			textureAngle = stream.ReadDouble ();
			// Assigned directly, bypassing the minimum of 10 that setSegmentQty applies.
			segm = stream.ReadInt ();
			edgeSeg = stream.ReadInt ();
			botNorm = stream.ReadBoolean ();
			simple = stream.ReadBoolean ();
			serNum = stream.ReadInt ();
		}

		/// <summary>
		/// Starts from a default-constructed board, so any tag missing from the stream keeps its
		/// default. The loop has no case for START_INDEX, so the caller must already have read it.
		/// </summary>
		public static SmpBoardData readData (SupportClass.MemoryStream stream, MaterialsList list) {
			int type;
			int index;
			Material mat;
			SmpBoardData board = new SmpBoardData ();

			while ((type = stream.ReadInt()) != SmpBoardData.END_INDEX) {
				switch (type) {
				case 1001:
					board.cnLT = Corner.readData (stream);
					break;
				case 1002:
					board.cnLB = Corner.readData (stream);
					break;
				case 1003:
					board.cnRT = Corner.readData (stream);
					break;
				case 1004:
					board.cnRB = Corner.readData (stream);
					break;
				case 1005:
					board.name = stream.ReadString ();
					break;
				case 1006:
					board.code = stream.ReadString ();
					break;
				case 1007:
					board.aSize = stream.ReadDouble ();
					break;
				case 1008:
					board.bSize = stream.ReadDouble ();
					break;
				case 1009:
					board.aMin = stream.ReadDouble ();
					break;
				case 1010:
					board.bMin = stream.ReadDouble ();
					break;
				case 1011:
					board.thickness = stream.ReadDouble ();
					break;
				case 1012:
					index = stream.ReadInt ();
					// An index that list does not resolve leaves the material null; a found
					// material is copied.
					mat = list.getItem (index);
					if (mat != null) {
						board.materialFace = new Material (mat);
					}
					break;
				case 1013:
					index = stream.ReadInt ();
					mat = list.getItem (index);
					if (mat != null) {
						board.materialBack = new Material (mat);
					}
					break;
				case 1014:
					index = stream.ReadInt ();
					mat = list.getItem (index);
					if (mat != null) {
						board.materialCore = new Material (mat);
					}
					break;
				case 1015:
					board.textureAngle = stream.ReadDouble ();
					break;
				case 1016:
					// Clamped through setSegmentQty, unlike in readDataOld.
					board.setSegmentQty (stream.ReadInt ());
					break;
				case 1017:
					board.edgeSeg = stream.ReadInt ();
					break;
				case 1018:
					board.botNorm = stream.ReadBoolean ();
					break;
				case 1019:
					board.simple = stream.ReadBoolean ();
					break;
				case 1020:
					board.serNum = stream.ReadInt ();
					break;
				case 1021:
					board.drawCenterLine = stream.ReadBoolean ();
					break;
				case 1022:
					board.comment = stream.ReadString ();
					break;
				default:
					// Any unknown tag abandons the record and returns null, leaving the stream
					// partway through it.
					return null;
				}
			}
			return board;
		}
		/*****************************************************************************/

	}
}
