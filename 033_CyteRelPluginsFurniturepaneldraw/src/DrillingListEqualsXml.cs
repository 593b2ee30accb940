/*
 * Each instance describes one drilling-list row for a set of holes: start and end diameter, length
 * of the start-diameter part, total length, direction type, and an XML record per hole. The values
 * come from the first hole only. `Equals` compares rows within a 0.1 tolerance, so matching rows
 * can be recognised. `addSplittedSegment` instead emits one row per segment of the first hole.
 */
using System;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.paneldrawing {
	/// <summary>
	/// Compare this and second by value, if first drilllist == second drilllist
	/// </summary>
	public class DrillingListEqualsXml {
		public int index;
		public double startDiam;
		public double endDiam;
		public double startDiamPartLen;
		public double length;
		public int type;
		public DrillingXML [] holes;
		/// <summary>
		/// holeArr must hold at least one hole. With several segments, the start part length is the
		/// narrowest segment's length (0 if that segment is not a cone) plus all segments before
		/// it. For example, segments 8 mm long 10 and 5 mm long 5 give 0 + 10 = 10. A single cone
		/// segment with a zero start length uses the whole segment length.
		/// </summary>
		public DrillingListEqualsXml(Hole [] holeArr,int idx) {
			Hole first = holeArr[0];
			index = idx;
			startDiam = first.getMaxDiam();
			int minIdx = first.getMinDiamSegmentIdx();
			HoleSegment hs = first.getHoleSegment(minIdx);
			double endD = hs.getEndDiamForConeSegments();
			double len = hs.StartDiamLen;
            if (first.HoleSegmentCount > 1) {
                len = hs.StartDiam == endD ? 0 : hs.SegmentLen;
				while((minIdx = minIdx - 1) >= 0) {
					hs = first.getHoleSegment(minIdx);
					len += hs.SegmentLen;
				}
			}
            else {
                len = (startDiam != endD) && len == 0 ? hs.SegmentLen : len;
            }
			startDiamPartLen = len;
			endDiam = endD;
			length = first.getHoleLen(true);
			type = getHoleType(first);
			holes = new DrillingXML[holeArr.Length];
			for(int i=0; i<holeArr.Length; i++) {
				holes[i] = new DrillingXML(holeArr[i]);
			}
		}

		/// <summary>
		/// The row covers every hole returned by getAllHoles for the given hole.
		/// </summary>
		public DrillingListEqualsXml(Hole hole, int idx)
			: this((Hole[])hole.getAllHoles(), idx) { 
		}
		
		private DrillingListEqualsXml() {
		}

		/// <summary>
		/// All fields are copied; the holes array is shared, not cloned.
		/// </summary>
		private DrillingListEqualsXml(DrillingListEqualsXml drill, int idx) {
			this.index = drill.index;
			this.startDiam = drill.startDiam;
			this.endDiam = drill.endDiam;
			this.startDiamPartLen = drill.startDiamPartLen;
			this.length = drill.length;
			this.type = drill.type;
			this.holes = drill.holes;
		}
		
		/// <summary>
		/// Row indices restart at 0, all rows share one holes array, and the count added is
		/// returned. Each row ends with endDiam equal to startDiam and startDiamPartLen equal to
		/// the segment length.
		/// </summary>
		public static int addSplittedSegment(System.Collections.Generic.List<DrillingListEqualsXml> dest,Hole [] holeArr,int idx) { 
			int addIdx = 0;
			Hole first = holeArr[0];
			int cntSeg = first.HoleSegmentCount;

			int type = getHoleType(first);

			DrillingXML [] holes = new DrillingXML[holeArr.Length];
			for(int i=0; i<holeArr.Length; i++) {
				holes[i] = new DrillingXML(holeArr[i]);
			}

			for(int j=0; j<cntSeg; j++) {
				HoleSegment hs = first.getHoleSegment(j);
				DrillingListEqualsXml drill = new DrillingListEqualsXml();
				drill.index = addIdx++;
				drill.type = type;
				drill.holes = holes;
				drill.startDiam = hs.StartDiam;
				drill.endDiam = hs.getEndDiamForConeSegments();
				drill.startDiamPartLen = hs.StartDiamLen;
				double hsLen = hs.SegmentLen;
				drill.length = hsLen;
				drill.endDiam = drill.startDiam;
				drill.startDiamPartLen = hsLen;
				dest.Add(drill);
			}
			return addIdx;
		}

		/// <summary>
		/// Get type of hole.
		/// </summary>
		/// <param name="first">Drill.</param>
		private static int getHoleType(Hole first) {
			// Direction bits are tested in the order 1, 2, 4, and the first set bit wins; for
			// example, dir 3 gives 2. If none of these bits is set, an exception is thrown.
			int dir = first.HoleDirection;
			if((dir & 1) > 0) {
				return 2;
			}
			else if((dir & 2) > 0) {
				return 3;
			}
			else if((dir & 4) > 0) {
				return 1;
			}
			else {
				throw new ApplicationException("Illegal hole drill direction");
			}
		}
		
		/// <summary>
		/// Diameters, start part length and total length match within 0.1, and
		/// holes must match one by one in order.
		/// </summary>
		public override bool Equals(object obj) {
			if(!(obj is DrillingListEqualsXml))
				return false;
			DrillingListEqualsXml el = (DrillingListEqualsXml)obj;
			// Index, type and hole count must match exactly before any tolerance comparison is
			// made.
			if(holes.Length != el.holes.Length)
				return false;
			if(index != el.index)
				return false;
			if(type != el.type)
				return false;
			if(Math.Abs(startDiam - el.startDiam) > 0.1)
				return false;
			if(Math.Abs(endDiam - el.endDiam) > 0.1)
				return false;
			if(Math.Abs(startDiamPartLen - el.startDiamPartLen) > 0.1)
				return false;
			if(Math.Abs(length - el.length) > 0.1)
				return false;
			for(int i=0; i<holes.Length; i++) {
				if(!holes[i].Equals(el.holes[i]))
					return false;
			}
			return true;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
