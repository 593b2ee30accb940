/*
 * Describes a series of identical holes as the DRILLINGLISTEQUALS element. The main constructor
 * uses the first hole's geometry as the shape of the whole series and wraps every hole in a
 * DrillingXML, so HOLES lists each position while diameters and lengths are written once.
 * addSplittedSegment instead adds one entry per segment of the first hole, all sharing one
 * DrillingXML array. Equals compares two series with a 0.1 tolerance on diameters and lengths;
 * DrillingListXml relies on it to compare its lists.
 */
using System;
using System.Collections.Generic;

using static SupportClass;

using CyteRel.Plugins.Furniture.paneldrawing;

using fo.Edges;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    // <!ELEMENT DRILLINGLISTEQUALS (INDEX, STARTDIAM, ENDDIAM, STARTDIAMPARTLEN, LENGTH, TYPE, QTY, HOLES)>
    public class DrillingListEqualsXml : ElementXML
    {
        public int index;
        public double startDiam;
        public double endDiam;
        public double startDiamPartLen;
        public double length;
        public int type;
        public DrillingXML[] holes;

        public DrillingListEqualsXml(Hole[] holeArr, int idx)
        {
            // holeArr must hold at least one hole; element 0 supplies the diameters, length and
            // direction for the whole series.
            Hole hole0 = holeArr[0];
            index = idx;
            startDiam = hole0.getMaxDiam();
            int minIdx = hole0.getMinDiamSegmentIdx();
            HoleSegment startSegment = hole0.getHoleSegment(minIdx);
            double endDiam = startSegment.getEndDiamForConeSegments();
            double startLen = startSegment.StartDiamLen;
            // For several segments, the start part runs from the hole's start up to the narrowest
            // segment. The narrowest segment's own length counts only when it tapers, then the
            // lengths of all earlier segments are added. Example: diameter 10 over 5 followed by
            // diameter 5 over 20 puts the narrowest at index 1, which is straight, so startLen is
            // 0 + 5 = 5.
            if (hole0.HoleSegmentCount > 1) {
                startLen = (startSegment.StartDiam == endDiam) ? 0 : startSegment.SegmentLen;
            
                while (--minIdx >= 0) {
                    startSegment = hole0.getHoleSegment(minIdx);
                    startLen += startSegment.SegmentLen;
                }
            } else {
                // With one segment, StartDiamLen is kept unless it is 0 while the maximum and end
                // diameters differ; in that case the whole segment length is used.
                startLen = (startDiam != endDiam && startLen == 0) ? startSegment.SegmentLen : startLen;
            }
            startDiamPartLen = startLen;
            this.endDiam = endDiam;
            length = hole0.getHoleLen(true);
            type = getHoleType(hole0);
            holes = new DrillingXML[holeArr.Length];
            for (int i = 0; i < holeArr.Length; i++) {
                holes[i] = new DrillingXML(holeArr[i]);
            }
        }

        // Не использовать допустимым считается только сегмент
        public DrillingListEqualsXml(Hole hole, int idx) : this((Hole[])hole.getAllHoles(), idx) { }

        // Не использовать допустимым считается только сегмент
        private DrillingListEqualsXml() { }

        // Не использовать допустимым считается только сегмент
        private DrillingListEqualsXml(DrillingListEqualsXml drill, int idx) {
            // The copy shares the source's holes array rather than copying it.
            index = drill.index;
            startDiam = drill.startDiam;
            endDiam = drill.endDiam;
            startDiamPartLen = drill.startDiamPartLen;
            length = drill.length;
            type = drill.type;
            holes = drill.holes;
        }

        // Не использовать допустимым считается только сегмент
        public static int addSplittedSegment(List<DrillingListEqualsXml> dest, Hole[] holeArr, int idx)
        {
            // retIdx numbers the new entries from 0 and is also returned as the count added.
            int retIdx = 0;
            Hole hole0 = holeArr[0];
            int holegmentCount = hole0.HoleSegmentCount;
            int type = getHoleType(hole0);
            // One DrillingXML array is built once and shared by every entry added below.
            DrillingXML[] holes = new DrillingXML[holeArr.Length];
            for (int i = 0; i < holeArr.Length; i++) {
                holes[i] = new DrillingXML(holeArr[i]);
            }
            for (int segmentIdx = 0; segmentIdx < holegmentCount; segmentIdx++) {
                HoleSegment segment = hole0.getHoleSegment(segmentIdx);
                DrillingListEqualsXml newObj = new DrillingListEqualsXml();
                newObj.index = retIdx++;
                newObj.type = type;
                newObj.holes = holes;
                newObj.startDiam = segment.StartDiam;
                newObj.endDiam = segment.getEndDiamForConeSegments();
                newObj.startDiamPartLen = segment.StartDiamLen;
                double len = segment.SegmentLen;
                newObj.length = len;
                // These two assignments replace the endDiam and startDiamPartLen set above, so
                // each entry becomes a straight section. A segment of diameter 8 over 12 gives
                // startDiam 8, endDiam 8, startDiamPartLen 12 and length 12.
                newObj.endDiam = newObj.startDiam;
                newObj.startDiamPartLen = len;
                dest.Add(newObj);
            }
            return retIdx;
        }

        private static int getHoleType(Hole hole)
        {
            int dir = hole.HoleDirection;
            // Direction bits are tested in order (bit 1, then 2, then 4), and a value with several
            // bits set takes the first match, so 3 gives type 2. A value with none of these bits
            // throws ApplicationException.
            if ((dir & 1) > 0) {
                return 2;
            } else if ((dir & 2) > 0) {
                return 3;
            } else if ((dir & 4) > 0) {
                return 1;
            }
            throw new ApplicationException("Illegal hole drill direction");
        }
        private string getHoleTypeStr()
        {
            // Inverse of getHoleType; writeBody calls this, so type must be 1, 2 or 3 or writing
            // throws.
            if (type == 2) {
                return "FACETOBACKDIR";
            } else if (type == 3) {
                return "BACKTOFACEDIR";
            } else if (type == 1) {
                return "EDGEDIR";
            }
            throw new ApplicationException("Illegal hole drill direction");
        }
        
        public override bool Equals(object obj) {
            if (obj is DrillingListEqualsXml) {
                DrillingListEqualsXml other = (DrillingListEqualsXml)obj;
                // Holes are compared by count first and then pairwise in order, so the same holes
                // in another order are unequal.
                if (holes.Length != other.holes.Length) {
                    return false;
                }
                if (index != other.index) {
                    return false;
                }
                if (type != other.type) {
                    return false;
                }
                // Diameters and lengths match when they differ by at most 0.1: 8.0 and 8.05 are
                // equal, while 8.0 and 8.2 are not.
                if (Math.Abs(startDiam - other.startDiam) > 0.1) {
                    return false;
                }
                if (Math.Abs(endDiam - other.endDiam) > 0.1) {
                    return false;
                }
                if (Math.Abs(startDiamPartLen - other.startDiamPartLen) > 0.1) {
                    return false;
                }
                // length is part of the comparison.
                if (Math.Abs(length - other.length) > 0.1) {
                    return false;
                }
                for (int i = 0; i < holes.Length; i++) {
                    if (!holes[i].Equals(other.holes[i])) {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override void writeElement(string indent, DataStream stream)
        {
            writeBeginTag(indent, "DRILLINGLISTEQUALS" , stream, true);
            this.writeBody(indent, stream);
            writeEndTag(indent, "DRILLINGLISTEQUALS", stream, true);
        }

        public override void writeBody(string indent, DataStream stream)
        {
            String inIndent = indent + INDENTSTR;
            String inIndent2 = inIndent + INDENTSTR;
            writeElement(inIndent, stream, "INDEX", index);
            writeElement(inIndent, stream, "STARTDIAM", startDiam);
            writeElement(inIndent, stream, "ENDDIAM", endDiam);
            writeElement(inIndent, stream, "STARTDIAMPARTLEN", startDiamPartLen);
            writeElement(inIndent, stream, "LENGTH", length);
            writeElement(inIndent, stream, "TYPE", getHoleTypeStr());
            // QTY is the number of holes in the series; the HOLES wrapper that follows lists them
            // two indent levels in.
            writeElement(inIndent, stream, "QTY", holes.Length);
            writeBeginTag(inIndent, "HOLES", stream, true);
            for (int i = 0; i < holes.Length; i++) {
                holes[i].writeElement(inIndent2, stream);
            }
            writeEndTag(inIndent, "HOLES", stream, true);
        }
    }
}
