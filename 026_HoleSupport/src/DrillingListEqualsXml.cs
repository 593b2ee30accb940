/*
 * Summarises a drilling operation for a set of holes so that summaries can be matched with Equals,
 * taking geometry from the first hole and keeping one DrillingXML per hole. The main constructor
 * records the largest diameter, the end diameter of the narrowest segment, the length drilled at
 * the start diameter, the full length and a type code from the direction bits. addSplittedSegment
 * instead emits one summary per segment of the first hole. Equals compares hole counts, index and
 * type exactly and the four measures within 0.1.
 */
using System;
using Math=System.Math;
using System.Collections.Generic;

namespace HoleSupport {
	/// <summary>
	/// Summary description for DrillingListEqualsXml.
	/// </summary>
	public class DrillingListEqualsXml {
		public int index;
		public double startDiam;
		public double endDiam;
		public double startDiamPartLen;
		public double length;
		public int type;
		public DrillingXML[] holes;

		public DrillingListEqualsXml(Hole[] holeArr, int idx) {
			Hole hole=holeArr[0];
			this.index=idx;
			this.startDiam=hole.getMaxDiam();
			int segIdx=hole.getMinDiamSegmentIdx();
			HoleSegment seg=hole.getHoleSegment(segIdx);
			double endSegDiam=seg.getEndDiamForConeSegments();
			double startDiamPartLen=seg.StartDiamLen;
			if(hole.HoleSegmentCount>1) {
				// For several segments, the narrowest segment counts in full only when it is
				// conical, and every segment before it is then added. For example, lengths 5, 3
				// and 10 with a cylindrical narrowest third segment give 0+3+5=8.
				startDiamPartLen=seg.StartDiam==endSegDiam?0:seg.SegmentLen;
				while((--segIdx)>=0) {
					seg=hole.getHoleSegment(segIdx);
					startDiamPartLen+=seg.SegmentLen;
				}
			} else {
				// A single segment that narrows but has no recorded start length is counted in
				// full.
				startDiamPartLen=startDiam!=endSegDiam && startDiamPartLen==0?seg.SegmentLen:startDiamPartLen;
			}
			this.startDiamPartLen=startDiamPartLen;
			this.endDiam=endSegDiam;
			this.length=hole.getHoleLen(true);
			type=getHoleType(hole);
			this.holes=new DrillingXML[holeArr.Length];
			for(int i=0; i<holeArr.Length; ++i) {
				this.holes[i]=new DrillingXML(holeArr[i]);
			}
		}

		public DrillingListEqualsXml(Hole hole, int idx): this((Hole[])hole.getAllHoles(), idx) {
		}

		private DrillingListEqualsXml() {
		}

		private DrillingListEqualsXml(DrillingListEqualsXml drill, int idx) {
			this.index=drill.index;
			this.startDiam=drill.startDiam;
			this.endDiam=drill.endDiam;
			this.startDiamPartLen=drill.startDiamPartLen;
			this.length=drill.length;
			this.type=drill.type;
			this.holes=drill.holes;
		}

		public static int addSplittedSegment(List<DrillingListEqualsXml> dest, Hole[] holeArr, int idx) {
			int calcIdx=0;
			Hole hole=holeArr[0];
			int segmentCount=hole.HoleSegmentCount;
			int type=getHoleType(hole);
			DrillingXML[] holes=new DrillingXML[holeArr.Length];
			for(int i=0; i<holeArr.Length; ++i) {
				holes[i]=new DrillingXML(holeArr[i]);
			}
			for(int segIdx=0; segIdx<segmentCount; ++segIdx) {
				HoleSegment seg=hole.getHoleSegment(segIdx);
				DrillingListEqualsXml drill=new DrillingListEqualsXml();
				drill.index=calcIdx++;
				drill.type=type;
				drill.holes=holes;
				drill.startDiam=seg.StartDiam;
				drill.endDiam=seg.getEndDiamForConeSegments();
				drill.startDiamPartLen=seg.StartDiamLen;
				double segLen=seg.SegmentLen;
				drill.length=segLen;
				// Each split entry is treated as cylindrical: its end diameter and start part
				// length are overwritten with the start diameter and the segment length, replacing
				// the values set just above.
				drill.endDiam=drill.startDiam;
				drill.startDiamPartLen=segLen;
				dest.Add(drill);
			}
			return calcIdx;
		}


		/// <summary>
		/// Bits 1, 2 and 4 are tested in that order, so the lowest set bit decides and a direction
		/// of 6 gives 3. With none of them set an ApplicationException is thrown.
		/// </summary>
		private static int getHoleType (Hole hole) {
			int v=hole.HoleDirection;
			if((v&1)>0) {
				return 2;
			} else if((v&2)>0) {
				return 3;
			} else if((v&4)>0) {
				return 1;
			} else {
				throw new ApplicationException("Illegal hole drill direction");
			}
		}

		public override bool Equals(object obj) {
			if(!(obj is DrillingListEqualsXml)) {
				return false;
			}
			DrillingListEqualsXml drill=(DrillingListEqualsXml)obj;
			if(holes.Length!=drill.holes.Length) {
				return false;
			}
			if(this.index!=drill.index) {
				return false;
			}
			if(this.type!=drill.type) {
				return false;
			}
			if(Math.Abs(this.startDiam-drill.startDiam)>0.1) {
				return false;
			}
			if(Math.Abs(this.endDiam-drill.endDiam)>0.1) {
				return false;
			}
			if(Math.Abs(this.startDiamPartLen-drill.startDiamPartLen)>0.1) {
				return false;
			}
			if(Math.Abs(this.length-drill.length)>0.1) {
				return false;
			}
			for(int idx=0; idx<holes.Length; ++idx) {
				if(!holes[idx].Equals(drill.holes[idx])) {
					return false;
				}
			}
			return true;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
