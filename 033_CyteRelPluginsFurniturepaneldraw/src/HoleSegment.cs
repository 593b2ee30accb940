using dim;
using fo;
using drarebex.util;
using drarebex.geom;
using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
    /// <summary>
    /// Represents one solid segment of the whole solid hole
    /// There can be simple and conic segments depending
    /// on the start and end diameter
    /// </summary>
    public class HoleSegment {

        /// <summary>
        /// Start coordinate of the segment in world coordinate system
        /// </summary>
        private double m_start;
        /// <summary>
        /// Start diameter
        /// </summary>
        private double m_sDiam;
        /// <summary>
        /// End diameter
        /// </summary>
        private double m_eDiam;
        /// <summary>
        /// Length of the start diameter
        /// </summary>
        private double m_sDiamLen;
        /// <summary>
        /// Total length of the segment
        /// </summary>
        private double m_len;
      
        /// <summary>
        /// delimeter
        /// </summary>
        private char delim = drarebex.util.Round.delimeter();

        /// <summary>
        /// Is this a reach through segment?
        /// </summary>
        private bool m_reachThrough;
        /// <summary>
        /// The next segment
        /// </summary>
        private HoleSegment m_next;

        /// <summary>
        /// Constructor of the hole segment
        /// </summary>
        /// <param name="start">
        /// The start position of the segment. Relative to the board.
        ///  World coordinate system.
        /// </param>
        /// <param name="sD">
        /// Start diameter
        /// </param>
        /// <param name="eD">
        /// End diameter
        /// </param>
        /// <param name="sDiamLen">
        /// Length of the start diameter
        /// </param>
        /// <param name="len">
        /// Total segment length
        /// </param>
        public HoleSegment(double start, double sD, double eD,
                           double sDiamLen, double len) {
            
            // Every setter rounds its value with Round.roundDoubleGeom, so stored geometry is
            // always on the rounding grid and later tolerance checks compare rounded numbers.
            StartPos = start;
            StartDiam = sD;
            EndDiam = eD;
            SegmentLen = len;
            StartDiamLen = sDiamLen;
            // validate runs only after all five fields are set, because its rules read the
            // diameters and both lengths together; it can overwrite the start diameter and the
            // start diameter length.
            validate();
            m_reachThrough = false;
            m_next = null;
        }
        
        /// <summary>
        /// Copy constructor of the hole segment
        /// </summary>
        /// <param name="segm">
        /// Hole segment
        /// </param>
        public HoleSegment(HoleSegment segm) 
                           :this(segm.m_start, segm.m_sDiam, 
                                 segm.m_eDiam, segm.m_sDiamLen, 
                                 segm.m_len) {
            
            // The chain is deep-copied recursively, so changing the copy never touches the
            // segments of the source.
            m_reachThrough = segm.m_reachThrough;       
            if (segm.m_next!=null) {
                m_next = new HoleSegment(segm.m_next);
            }
        }
                
        /// <summary>
        /// Gets solid segment cut by min and max from the first good
        /// hole segment
        /// </summary>
        /// <param name="min">
        /// Where from should we cut ?
        /// </param>
        /// <param name="max">
        /// Where to should we cut ?
        /// </param>
        /// <returns>
        /// null if there are no good segments or can not cut
        /// by min and max
        /// </returns>
        public virtual HoleSegment getSegment(double min, double max) {
            // Segments that only touch the window count as outside: with a start of 10 and a
            // length of 5, min 15 or max 10 both give null.
            if (min >= m_start + m_len || max <= m_start) {
                return null;
            }
            
            HoleSegment res = new HoleSegment(m_start, m_sDiam, 
                                              m_eDiam, m_sDiamLen, m_len);
            // Trimming the left first matters, because trimRight measures its new length from the
            // start that trimLeft has just moved.
            res.trimLeft(min);
            res.trimRight(max);

            return res;
        }
        
        /// <summary>
        /// Gets the solid segment cut by min and max. This method
        /// is resposible for big solid segments which can have 
        /// multiple holes behind them.
        /// </summary>
        /// <param name="minMax">
        /// Set of cutters for this segment (allowed intervals)
        /// </param>
        /// <returns>
        /// null if there are no good solid segments
        /// </returns>
        public virtual HoleSegment getSegment(double[][] minMax) {

            // The segment may span several allowed intervals; each one it crosses becomes its own
            // linked piece, cut from a fresh copy of this whole segment.
            int firstGood = getFirstGoodInterval(minMax);

            if (firstGood == -1) {
                return null;
            }

            int lastGood = getLastGoodInterval(minMax, firstGood); 
            // A single crossing interval falls back to the plain min and max cut, which also
            // handles the no-overlap null case.
            if (lastGood == firstGood) {
                return getSegment(minMax[firstGood][0],
                                  minMax[firstGood][1]);
            }

            HoleSegment res = new HoleSegment(m_start, m_sDiam, 
                                              m_eDiam, m_sDiamLen, m_len);
            res.trimLeft(minMax[firstGood][0]);
            res.trimRight(minMax[firstGood][1]);
            HoleSegment curr = res;
            
            HoleSegment cut = null; 
            // Each piece is trimmed from the full original segment, so a cone piece keeps the
            // diameter interpolated at its own position.
            for (int i = firstGood + 1; i <= lastGood; i++) {
                cut = new HoleSegment(m_start, m_sDiam, 
                                      m_eDiam, m_sDiamLen, m_len);
                cut.trimLeft(minMax[i][0]);
                cut.trimRight(minMax[i][1]);
                if (cut == null) {
                    break;
                }
                curr.m_next = cut;
                curr = cut;
            }

            return res;
        }

        /// <summary>
        /// Gets first solid solid segment
        /// </summary>
        /// <returns>
        /// The first solid segment (simple or conical)
        /// </returns>
        private HoleSegment getSolidSegment() {
            HoleSegment seg = null;
            // The merged length runs from this start to the end of the last linked segment, gaps
            // between pieces included.
            double sl = getSegmentLen(true);
            if (isConeSegment()) {
                double eDiam = getLastSegment().m_eDiam;
                double startDiamLen = 0.0d;
                seg = this;
                while (seg != null) {
                    // The first real cone in the chain decides where the merged cylinder part
                    // ends, measured from this segment's start.
                    if (seg.isConeSegment(false)) {
                        startDiamLen = seg.m_sDiamLen + seg.m_start - m_start;
                        break;
                    }
                    seg = seg.m_next;
                }
                // The result is one segment that spans the whole chain: a cylinder of the start
                // diameter followed by a cone to the end diameter of the last segment.
                seg = new HoleSegment(m_start, m_sDiam, eDiam, startDiamLen, sl);
            } else {
                seg = new HoleSegment(m_start, m_sDiam, m_sDiam, sl, sl);
            }
            
            return seg;
        }
        
        /// <summary>
        /// Generates hole lines
        /// </summary>
        /// <param name="from">
        /// Where from should we count the whole (solid) segment ?
        /// </param>
        /// <returns>
        /// Hole lines with z==0.0
        /// </returns>
        protected internal virtual HoleLine[] getSegmentLines(double from) {

            HoleSegment seg = getSolidSegment();
            // The upper bound is one unit past the end, so only the left side is trimmed at from
            // and the right end stays as it is.
            seg = seg.getSegment(from, seg.m_start + seg.m_len + 1.0d);

            if (seg == null) {
                return null;
            }

            HoleLine[] res = null;
            double[] beg = new double[3];
            double[] end = new double[3];
            if (isConeSegment()) {
                // A cylinder part shorter than 0.001 gives no line of its own, and the outline is
                // the single slanted cone line.
                if (seg.m_sDiamLen > 0.001) {
                    res = new HoleLine[2];
                    beg[0] = seg.m_start;
                    beg[1] = seg.m_sDiam / 2.0d;
                    beg[2] = 0.0d;
                    end[0] = seg.m_start + seg.m_sDiamLen;
                    end[1] = seg.m_sDiam / 2.0d;
                    end[2] = 0.0d;
                    res[0] = new HoleLine(beg, end);
                    // The cone line starts where the cylinder line ends, so the two outline lines
                    // stay joined.
                    FurUtil.copy_vect(beg, end, 0, 0); // copy end to beg
                    // The cone end uses the trimmed length, added to the trimmed start.
                    end[0] = seg.m_start + seg.m_len;
                    end[1] = seg.m_eDiam / 2.0d;
                    end[2] = 0.0d;
                    res[1] = new HoleLine(beg, end);
                } else {
                    res = new HoleLine[1];
                    beg[0] = seg.m_start;
                    beg[1] = seg.m_sDiam / 2.0d;
                    beg[2] = 0.0d;
                    end[0] = seg.m_start + seg.m_len;
                    end[1] = seg.m_eDiam / 2.0d;
                    end[2] = 0.0d;
                    res[0] = new HoleLine(beg, end);
                }
            } else {
                res = new HoleLine[1];    
                beg[0] = seg.m_start;
                beg[1] = seg.m_sDiam / 2.0d;
                beg[2] = 0.0d;
                end[0] = seg.m_start + seg.m_len;
                end[1] = seg.m_sDiam / 2.0d;
                end[2] = 0.0d;
                res[0] = new HoleLine(beg, end);
            }

            return res;
        }

        /// <summary>
        /// Gets first cone segment, null if there is no one
        /// </summary>
        /// <returns>
        /// First cone segment, null if ther is no one
        /// </returns>
        private HoleSegment getFirstConeSegment() {
            HoleSegment it = this;
            for (; it != null; it = it.m_next) {
                // Segments whose diameters differ by less than 0.001 count as cylinders; the loop
                // ends on null when none is a cone.
                if (Math.Abs(it.StartDiam - it.EndDiam) < 0.001) {
                    continue;
                }
                break;
            }

            return it;
        }

        /// <summary>
        /// Gets first good solid interval
        /// </summary>
        /// <param name="start">
        /// Board start point
        /// </param>
        /// <param name="len">
        /// Board length
        /// </param>
        /// <param name="minMax">
        /// Set of allowed intervals
        /// </param>
        /// <returns>
        /// Index of the first interval that is in [start, start + len]
        /// or -1 if such interval does not exist 
        /// </returns>
        private int getFirstGoodInterval(double start, double len, 
                                         double[][] minMax) {
            for (int i = 0; i < minMax.Length; i++) {
                // An interval is good only if it overlaps the open span from start to start plus
                // len; touching at an end does not count.
                if (minMax[i][0]    < start + len && 
                    minMax[i][1] > start) {
                    return i;
                }
            }
            return -1;
        }
            
        /// <summary>
        /// Gets first good solid interval
        /// </summary>
        /// <param name="minMax">
        /// Set of allowed intervals
        /// </param>
        /// <returns>
        /// Index of the first interval that is connected to
        /// this segment. It means in [this.m_start, this.m_start + this.m_len]
        /// or -1 if such interval does not exist 
        /// </returns>
        private int getFirstGoodInterval(double[][] minMax) {
            return getFirstGoodInterval(m_start, m_len, minMax);
        }

        /// <summary>
        /// Gets last good solid interval from given firstGood
        /// </summary>
        /// <param name="minMax">
        /// Set of allowed intervals
        /// </param>
        /// <param name="firstGood">
        /// Index from which interval to search the last good interval
        /// </param>
        /// <returns>
        /// Index of the last interval that is connected to
        /// this segment. It means in [this.m_start, this.m_start + this.m_len]
        /// or -1 if such interval does not exist 
        /// </returns>
        private int getLastGoodInterval(double[][] minMax, int firstGood) {
            for (int i = firstGood; i < minMax.Length; i++) {
                // Intervals are taken as sorted by their minimum; the first one that starts at or
                // past this segment's end stops the search.
                if (minMax[i][0] >= m_start + m_len) {
                    return i - 1;
                }
            }
            // If no interval starts past the end, every remaining one counts as connected.
            return minMax.Length - 1;
        }

        /// <summary>
        /// Gets/Set the first coordinate of the segment
        /// </summary>
        public double StartPos { 
            get {
                return m_start;
            }
            set {
                m_start = Round.roundDoubleGeom(value);
            }
        }

        /// <summary>
        /// Gets/Sets the
        /// start diameter 
        /// </summary>
        public double StartDiam { 
            get { 
                return m_sDiam;
            }
            set {
                m_sDiam = Round.roundDoubleGeom(value);
            }
        }

        /// <summary>
        /// Gets/Sets end diameter
        /// </summary>
        public double EndDiam { 
            get {
                return m_eDiam;
            }
            set {
                m_eDiam = Round.roundDoubleGeom(value);
            }
        }

        /// <summary>
        /// Gets end diameter of cone segment
        /// If there is no first cone segment gets end diameter
        /// </summary>
        /// <returns>       
        /// End diameter of the cone segment
        ///</returns> 
        public virtual double getEndDiamForConeSegments() {
            HoleSegment fc = getFirstConeSegment();
            if (fc == null) {
                fc = this;
            }
            return fc.EndDiam;
        }

        /// <summary>
        /// Gets segment length
        /// </summary>
        /// <param name="withNext">
        /// Should we count the diameter of all 
        /// segments after (this.m_next)
        /// </param>
        /// <returns>
        /// Segment length
        /// </returns>
        public virtual double getSegmentLen(bool withNext) {
            double ln = m_len;
            if (withNext && m_next != null) {
                HoleSegment next = m_next;
                while (next.m_next != null) {
                    next = next.m_next;
                }
                // The chained length is measured to the end of the last segment, so the gaps
                // between pieces are included.
                ln = next.m_len + next.m_start - m_start;
            }
            return ln;
        }

        /// <summary>
        /// Gets / Sets segment length
        /// </summary>
        public double SegmentLen { 
            get {
                return getSegmentLen(false);
            }
            set {
                m_len = Round.roundDoubleGeom(value);
            }
        }

        /// <summary>
        /// Gets the diameter length of the start diameter
        /// </summary>
        /// <param name="whithNext">
        /// Should we count the diameter of all 
        /// segments after (this.m_next)
        /// </param>
        /// <returns>
        /// Diameter length of the start diameter
        /// </returns>
        public virtual double getStartDiamLen(bool whithNext) {
            if (whithNext) {
                HoleSegment s = this;
                // Cylinder segments are skipped; with no cone anywhere in the chain, the whole
                // chained length counts as the start diameter length.
                while (s != null && Math.Abs(s.StartDiam - s.EndDiam) < 0.001) {
                    s = s.m_next;
                }
                if (s == null) {
                    return getSegmentLen(true);
                }
                // The start diameter length of the first cone is offset by its distance from this
                // start.
                return s.m_sDiamLen + s.m_start - m_start;
            } else {
                return m_sDiamLen;
            }
        }

        /// <summary>
        /// Gets / Sets diameter start length
        /// </summary>
        public double StartDiamLen { 
            get { 
                // The getter reads the value along the whole chain, while the setter writes only
                // this segment's own field, so reading back after a set can give a different
                // number.
                return getStartDiamLen(true);
            }
            set {
                m_sDiamLen = Round.roundDoubleGeom(value);
            }
        }

        /// <summary>
        /// Gets / Sets reach through attribute
        /// </summary>
        public bool ReachThrough { 
            get { 
                return m_reachThrough;
            } 
            set {
                // Setting the flag always spreads it to every linked segment, so the whole chain
                // agrees.
                m_reachThrough = value;
                if (m_next != null) {
                    m_next.ReachThrough = value;
                }
            }
        }

        /// <summary>
        /// Shifts segment (this.m_next if it is not null)
        /// </summary>
        /// <param name="val">
        /// Shift value to be added
        /// </param>
        public virtual void shift(double val) {
            for (HoleSegment s = this; s != null; s = s.m_next) {
               // This adds to the field directly with no rounding, so shifted starts can move off
               // the rounding grid.
               s.m_start += val;
            }
        }

        /// <summary>
        /// Extends segment for the given value
        /// </summary>
        /// <param name="val">
        /// Extend value
        /// </param>
        private void extend(double val) {
            // Only lengthening is allowed; the end stays fixed for every linked segment, because
            // each of them is moved by the same amount.
            if (val < 0) {
                throw new System.SystemException("Illegal extend value");
            }
            val = Round.roundDoubleGeom(val);
            m_len += val;
            // The added length goes to the cylinder part, so a cone keeps the same taper length.
            m_sDiamLen += val;
            for (HoleSegment s = m_next; s != null; s = s.m_next) {
                s.m_start += val;
            }
        }

        /// <summary>
        /// Extends the first, not connected segment at the beginning or merges
        /// the first segment with connected ones (if exist)
        /// </summary>
        /// <param name="val">
        /// Extend value.Should be > 0 
        /// </param>
        /// <param name="newStart">
        /// New start of the first segment
        /// </param>
        /// <param name="minMax">
        /// Actually the interval before
        /// </param>
        /// <exception cref="System.SystemException">
        /// System exception generally running out of memmory
        /// </exception>
        protected internal virtual void extendBegin(double val, double newStart, 
                                                    double[][] minMax) {
            // With no intervals, the first segment simply grows back to newStart; the extra length
            // is val plus the distance from newStart to the current start.
            if (minMax == null) {
                extend(val + (m_start - newStart));
                m_start = newStart;
                return;
            }
            
            double v = 0.0d;
            int firstGood = getFirstGoodInterval(minMax);            
            if (firstGood == -1) {
                throw new System.SystemException("Error while first good inteval search");
            }
            // If the first overlapping interval is the first interval, nothing lies before it to
            // bridge, so the segment is just grown and moved to newStart.
            if (firstGood == 0) {
                v = val + (m_start - newStart);
                extend(v);
                shift(newStart - m_start);
                return;
            }            
            int i = firstGood;            
            v = val + (m_start - newStart);
            double r = m_start - v;
            // This looks for the earliest interval before the current one whose maximum reaches
            // the new front end r.
            for (int k = 0; k < i; k++) {
                if (minMax[k][1] >= r) {
                    firstGood = k;
                    break;
                }
            }

            // When the growth would start inside a gap, the front end is pulled back to the
            // minimum of that interval; newStart is moved by the same difference that the growth
            // amount loses, so the far end stays in place.
            if (firstGood != 0) {
                newStart += minMax[firstGood][0] - r;
                v -= minMax[firstGood][0] - r;
                r = minMax[firstGood][0];
            }
            
            if (firstGood == i) {
                extend(v);
                shift(newStart - m_start);
                return;
            }
            
            // The first segment is grown back only to the start of its own interval; the intervals
            // in front of it each get a new cylinder piece.
            extend(m_start - minMax[i][0]);
            shift(minMax[i][0] - m_start);

            HoleSegment[] segm = new HoleSegment[i - firstGood];
            for (int j = 0; j < segm.Length; j++) {
                // Each new piece runs from r to the maximum of its interval, and r then moves to
                // the minimum of the next interval, so the gaps stay empty.
                segm[j] = new HoleSegment(r, m_sDiam, m_sDiam,
                                          minMax[firstGood + j][1] - r, 
                                          minMax[firstGood + j][1] - r);
                r = minMax[firstGood + j + 1][0];
            }

            for (int j = 1; j < segm.Length; j++) {
                segm[j - 1].m_next = segm[j];
            }
            // The current segment moves behind the new pieces as a deep copy; this object then
            // takes over the fields of the first piece, so the callers' references stay valid.
            segm[segm.Length - 1].m_next = new HoleSegment(this);
            this.m_start = segm[0].m_start;
            this.m_sDiam = segm[0].m_sDiam;
            this.m_eDiam = segm[0].m_eDiam;
            this.m_sDiamLen = segm[0].m_sDiamLen;
            this.m_len = segm[0].m_len;
            this.m_reachThrough = segm[0].m_reachThrough;
            this.m_next = segm[0].m_next;

            shift(newStart - m_start);
        }

        /// <summary>
        /// Changes direction from left to right or vice versa from the
        /// given range [oldStart, newStart]
        /// </summary>
        /// <param name="oldStart">
        /// Segment start of the old direction
        /// </param>
        /// <param name="newStart">
        /// Segment start of the new direction
        /// </param>
        public virtual void changeDirection(double oldStart, double newStart) {
            // The reversed chain is built separately and copied into this object, so the callers'
            // reference to the head stays the same.
            HoleSegment ss = getChangeDirSegment(oldStart, newStart);
            m_start = ss.m_start; 
            m_sDiam = ss.m_sDiam; 
            m_eDiam = ss.m_eDiam; 
            m_sDiamLen = ss.m_sDiamLen; 
            m_len = ss.m_len; 
            m_reachThrough = ss.m_reachThrough;
            m_next = ss.m_next;
        }
        
        /// <summary>
        /// Gets new segment with changed direction of this segment
        /// </summary>
        /// <param name="oldStart">
        /// Segment start of the old direction
        /// </param>
        /// <param name="newStart">
        /// Segment start of the new direction
        /// </param>
        /// <exception cref="System.SystemException">
        /// System exception if segment is a cone segment
        /// </exception>
        /// <returns>
        /// New segment with changed direction
        /// </returns>
        private HoleSegment getChangeDirSegment(double oldStart, double newStart) {
            List<HoleSegment> segms = new List<HoleSegment>();
            HoleSegment it = this;
            HoleSegment set;
            do {
                // The properties are read with their chained getters, so StartDiamLen here can be
                // larger than the segment's own field value.
                set = new HoleSegment(it.StartPos,
                                      it.StartDiam,
                                      it.EndDiam,
                                      it.StartDiamLen,
                                      it.SegmentLen);
                set.ReachThrough = it.ReachThrough;
                segms.Add(set);
                it = it.m_next;
            } while (it != null);

            for (int i = 0; i < segms.Count; i++) {
                set = segms[i];
                if (set.isConeSegment()) {
                    // Only cylinder chains can be reversed; any cone in the chain throws before
                    // anything is changed.
                    throw new System.SystemException("Cone segment can't change direction");
                }
                // The span between oldStart and newStart must hold the segment end, with a
                // tolerance of 0.001.
                if (Math.Abs(oldStart - newStart) - 
                    (set.m_start + set.m_len) < -0.001) {
                    throw new System.SystemException("Math.abs(oldStart - newStart) < m_start + m_len");
                }
                if (newStart > oldStart) {
                    // The start is mirrored within the span: a segment from 10 to 15 with old 0
                    // and new 100 starts at 85.
                    set.m_start = newStart - (oldStart + set.m_start + set.m_len);
                } else {
                    set.m_start = oldStart - (newStart + set.m_start + set.m_len);
                }
            }
   
            HoleSegment cur = segms[segms.Count - 1];
            set = cur;
            // The chain is relinked back to front, so the segments that are furthest away come
            // first after the mirror.
            for (int i = segms.Count - 2; i >= 0; i--) {
                set.m_next = segms[i];
                set = set.m_next;
            }

            return cur;
        }
        
        /// <summary>
        /// Validates segment
        /// </summary>
        private void validate() {
            // The start diameter is never smaller than the end diameter, so a cone always narrows
            // along the hole.
            if (m_sDiam < m_eDiam) {
                m_sDiam = m_eDiam;               
            }
            if (Math.Abs(m_sDiam - m_eDiam) < 0.001) {
                m_sDiamLen = m_len;
            }
            // A cone whose cylinder part fills the whole length turns into a cylinder of the end
            // diameter.
            if (Math.Abs(m_sDiamLen - m_len) < 0.001) {
                m_sDiam = m_eDiam;
            }
            if (m_sDiamLen > m_len) {
                m_sDiam = m_eDiam;
                m_sDiamLen = m_len;
            }
        }

        /// <summary>
        /// Gets a bool value indicating whether it is cone segment or not
        /// </summary>
        /// <param name="withNext">
        /// Should we count end diameter of segments after this.m_next?
        /// </param>
        /// <returns>
        /// a value indicating whether it is cone segment or not
        /// </returns>
        public virtual bool isConeSegment(bool withNext) {
            // With no chain, or when asked, only this segment is tested; otherwise any cone in the
            // chain counts.
            if (!withNext || m_next == null) {                
                return Math.Abs(m_sDiam - m_eDiam) > 0.001;
            }
            for (HoleSegment s = this; s != null; s = s.m_next) {
                if (Math.Abs(s.m_sDiam - s.m_eDiam) > 0.001) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets a bool value indicating whether it is cone segment or not
        /// Counts end diameter of segments after this.m_next
        /// </summary>
        /// <returns>
        /// Check for cone segment including next ones
        /// </returns>
        public virtual bool isConeSegment() {
            return isConeSegment(true);
        }

        /// <summary>
        /// Gets last segment
        /// </summary>
        /// <returns>
        /// Last segment
        /// </returns>
        private HoleSegment getLastSegment() {
            HoleSegment last = this;
            while (last.m_next != null) {
                last = last.m_next;
            }
            return last;
        }

        /// <summary>
        /// Gets next segment
        /// </summary>
        protected internal virtual HoleSegment NextSegment { 
            get { 
                return m_next;
            }
        }

        /// <summary>
        /// Adds new segment at the end
        /// </summary>
        /// <param name="seg">
        /// New segment to be added
        /// </param>
        protected internal virtual void addLast(HoleSegment seg) {
            HoleSegment last = getLastSegment();
            // The added segment is linked as given, with no copy and no change to its start.
            last.m_next = seg;
        }

        /// <summary>
        /// Gets union segment for cone segment(s)
        /// </summary>
        /// <returns>
        /// Union segment for cone segment(s)
        /// </returns>
        private HoleSegment getUnionConeSegment() {
            HoleSegment seg = null;
            double sl = getSegmentLen(true);
            HoleSegment last = getLastSegment();
            // With no cylinder part, the union is a single cone from the start diameter to the
            // last end diameter.
            if (Math.Abs(m_sDiamLen) < 0.001) {
               seg = new HoleSegment(m_start, m_sDiam, last.m_eDiam, 0.0d, sl);
            } else {                
                HoleSegment fcs = getFirstConeSegment();
                double sdl = this.StartDiamLen;                
                double del = 0.0d;
                // If the first cone starts narrower than this start diameter, the taper is
                // extended back at the same slope. For example, with a start diameter of 10, a
                // cone from 8 to 4 and a cone length of 6, del is 2/4*6 = 3.
                if (Math.Abs(m_sDiam - fcs.m_sDiam) > 0.001) {
                    del = (m_sDiam - fcs.m_sDiam) / 
                          (fcs.m_sDiam - fcs.m_eDiam) * (fcs.m_len - fcs.m_sDiamLen);
                }
                seg = new HoleSegment(m_start, m_sDiam, last.m_eDiam, 
                                      sdl - del, sl);
            }
            return seg;
        }

        /// <summary>
        /// Gets union segments for both types of segments
        /// </summary>
        /// <returns>
        /// Union Segment
        /// </returns>
        protected internal virtual HoleSegment getUnionSegment() {
            HoleSegment seg = null;
            if (isConeSegment()) {
                seg = getUnionConeSegment();
            } else {
                seg = new HoleSegment(m_start, m_sDiam, m_sDiam, 
                                      m_sDiamLen, getSegmentLen(true));
            }
            seg.ReachThrough = this.ReachThrough;
            return seg;
        }

        /// <summary>
        /// Changes cone segment to plotting types.
        /// </summary>     
        /// <seealso cref="DrillHole">
        /// </seealso>
        /// <param name="type">
        /// See class DrillHole see private section of this class
        /// </param>
        /// <returns>
        /// New created segments
        /// </returns>       
        protected internal virtual HoleSegment[] changeConeSeg(int type) {
            if (m_next == null && isConeSegment()) {
                // The plot types are bit flags and are checked in this fixed order; only a lone
                // cone segment is replaced.
                if ((type & (int)DrillHole.PlotType.DRILL_CONE) > 0) {
                    // When the cone has no cylinder part, nothing is left to draw as a cylinder,
                    // so the result is null.
                    if (Math.Abs(m_sDiamLen) < 0.001) {
                        return null;
                    }
                    HoleSegment[] seg = new HoleSegment[1];
                    seg[0] = new HoleSegment(m_start, m_sDiam, m_sDiam,
                                             m_sDiamLen, m_sDiamLen);
                    return seg;
                } else if ((type & (int)DrillHole.PlotType.DRILL_CYL_START) > 0) {
                    HoleSegment[] seg = new HoleSegment[1];
                    seg[0] = new HoleSegment(m_start, m_sDiam, m_sDiam,
                                             m_len, m_len);
                    return seg;
                } else if ((type & (int)DrillHole.PlotType.DRILL_CYL_MIDDLE) > 0) {
                    // For example, diameters of 10 and 6 give a middle cylinder of diameter 8 over
                    // the full length.
                    double middleDiam = (m_sDiam + m_eDiam) / 2.0d;
                    HoleSegment[] seg = new HoleSegment[2];
                    seg[0] = new HoleSegment(m_start, m_sDiam, m_sDiam,
                                             m_sDiamLen, m_sDiamLen);
                    seg[1] = new HoleSegment(m_start, middleDiam, middleDiam,
                                             m_len, m_len);
                    return seg; 
                } else if ((type & (int)DrillHole.PlotType.DRILL_CYL_END) > 0) {                   
                    HoleSegment[] seg = new HoleSegment[2];
                    seg[0] = new HoleSegment(m_start, m_sDiam, m_sDiam,
                                             m_sDiamLen, m_sDiamLen);
                    seg[1] = new HoleSegment(m_start, m_eDiam, m_eDiam,
                                             m_len, m_len);
                    return seg;                   
                } else {
                    HoleSegment[] seg = new HoleSegment[1];
                    seg[0] = new HoleSegment(this);
                    return seg;
                }
            } else {
                HoleSegment[] seg = new HoleSegment[1];
                seg[0] = new HoleSegment(this);
                return seg;
            }
        }

        /// <summary>
        /// Gets drilling segment designation
        /// </summary>
        /// <param name="diamSign">
        /// String representing diameter sign to be added
        /// </param>
        /// <returns>
        /// Segment designation
        /// </returns>
        protected internal virtual string getSegmentDesignation(string diamSign) {
            string res = null;
            if (isConeSegment()) {
                double sdl = this.StartDiamLen;          
                // The cylinder part shows in the label only when it is longer than 0.001, for
                // example "D10x5+D(10-6)x12".
                if (sdl > 0.001) {
                    res = diamSign +  Round.round(m_sDiam, DimensionConst.DimensionPrec, delim, true) + 
                        'x' + Round.round(sdl, DimensionConst.DimensionPrec, delim, true) + '+';
                } else {
                    res = string.Empty;
                }
                HoleSegment last = getLastSegment();
                
                res = res + diamSign + '(' + 
                    Round.round(m_sDiam, 
                                DimensionConst.DimensionPrec, 
                                delim,
                                true) + '-' + 
                    Round.round(last.EndDiam, 
                                DimensionConst.DimensionPrec,
                                delim, 
                                true) + ')';

                // The cone length is the chained length minus the cylinder part.
                res += 'x' + Round.round(this.getSegmentLen(true) - sdl,
                                       DimensionConst.DimensionPrec,
                                       delim,
                                       true);
            } else {
                res = diamSign + Round.round(m_sDiam,
                                             DimensionConst.DimensionPrec,
                                             delim,
                                             true);
                // A through hole shows the through label in place of its depth.
                if (m_reachThrough) {
                    res += ' ' + PanelDrawing.PanelDrawing.ID_THROUGH;
                } else {
                    res += 'x' + Round.round(getSegmentLen(true), 
                                             DimensionConst.DimensionPrec,
                                             delim,
                                             true);
                }
            }
            return res;
        }

        /// <summary>
        /// Gets all segments in a array
        /// </summary>
        /// <returns>
        /// All segments in a array if they exist,
        /// null otherwise
        /// </returns>
        protected internal virtual HoleSegment[] getAllSegments() {
            List<HoleSegment> segms = new List<HoleSegment>();
            for (HoleSegment next = this; next != null; next = next.m_next) {
                    segms.Add(next);
            }
            // The list always holds at least this segment, so this method never returns null.
            return segms.Count == 0 ? null : segms.ToArray();
        }        
        
        /// <summary>
        /// Gets a bool value indicating whether this object is equal
        /// to the given object
        /// </summary>
        /// <param name="obj">
        /// Object to be compared with
        /// </param>
        /// <returns>
        /// true if the objects are equal, false otherwise
        /// </returns>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            HoleSegment o = obj as HoleSegment;
            if (o == null) {
                return false;
            }

            // All five values are compared with a distance tolerance, and then the linked segments
            // are compared in turn; the reach-through flag is not compared.
            if (!Tolerances.CompareDistance(m_start, o.m_start)) {
                return false;
            }
            if (!Tolerances.CompareDistance(m_sDiam, o.m_sDiam)) {
                return false;
            }
            if (!Tolerances.CompareDistance(m_eDiam, o.m_eDiam)) {
                return false;
            }
            if (!Tolerances.CompareDistance(m_sDiamLen, o.m_sDiamLen)) {
                return false;
            }
            if (!Tolerances.CompareDistance(m_len, o.m_len)) {
                return false;
            }

            if (o.m_next != null && m_next != null) {
                return m_next.Equals(o.m_next);
            } else if (o.m_next == null && m_next == null) {
                return true;
            } 
            return false;
        }
        
        /// <summary>
        /// Gets diameter according the given position
        /// </summary>
        /// <param name="sP">
        /// Start position
        /// </param>
        /// <param name="eP">
        /// End position
        /// </param>
        /// <param name="cutPos">
        /// Position we need diameter to be calculated
        /// </param>
        /// <param name="sD">
        /// Start diameter
        /// </param>
        /// <param name="eD">
        /// End diameter
        /// </param>
        /// <returns>
        /// The given position diameter, NaN if there is no any
        /// </returns>
        private double getDiam(double sP, double eP, 
                               double cutPos, double sD, double eD) {
            // Positions outside the closed range, or a range shorter than 0.001, give NaN.
            if (Math.Abs(sP - eP) < 0.001 ||
                cutPos < sP || cutPos > eP) {
                return Double.NaN;                
            }
            
            if (Math.Abs(sD - eD) < 0.001) {
                return sD;
            }
            
            double gen = eP - sP;
            double mC = cutPos - sP;
            // The diameter is linear along the taper: from 10 to 6 over a length of 4, a position
            // 1 in gives 9.
            double diam = sD - ((sD - eD) * mC / gen);

            return diam;
        }

        /// <summary>
        /// Cuts the segment from the left by the given min value
        /// </summary>
        /// <param name="min">
        /// Cut from left (world coordinates)
        /// </param>
        private void trimLeft(double min) {
            min = Round.roundDoubleGeom(min);

            // A cut inside the cylinder part only shortens the lengths; the diameters stay the
            // same.
            double diam = getDiam(m_start, m_start + m_sDiamLen,
                                  min, m_sDiam, m_sDiam);
            if (!Double.IsNaN(diam)) {
                double dl = min - m_start;
                m_start = min;
                m_sDiamLen -= dl;
                m_len -= dl;
                return;
            }
            // If both checks give NaN, the cut is outside the segment and nothing changes.
            diam = getDiam(m_start + m_sDiamLen, m_start + m_len,
                           min, m_sDiam, m_eDiam);
            if (!Double.IsNaN(diam)) {
                double dl = min - m_start;
                m_start = min;
                // After a cut inside the cone, the rest is a pure cone that starts at the
                // interpolated diameter.
                m_sDiamLen = 0.0d;
                m_len -= dl;
                m_sDiam = diam;
                return;
            }
        }


        /// <summary>
        /// Cuts the segment from the right by the given max value
        /// </summary>
        /// <param name="max">
        /// Cut from right
        /// </param>
        private void trimRight(double max) {
            max = Round.roundDoubleGeom(max);

            double diam = getDiam(m_start, m_start + m_sDiamLen,
                                       max, m_sDiam, m_sDiam);
            if (!Double.IsNaN(diam)) {
                double ln = max - m_start;
                m_sDiamLen = ln;
                m_len = ln;
                // A cut inside the cylinder part drops the whole cone, so the segment turns into a
                // plain cylinder.
                m_eDiam = m_sDiam;
                return;
            }
            diam = getDiam( m_start + m_sDiamLen, m_start + m_len,
                            max, m_sDiam, m_eDiam);
            if (!Double.IsNaN(diam)) {
                double ln = max - m_start;
                m_len = ln;
                m_eDiam = diam;
                return;
            }
        }

        /// <summary>
        /// Returns hash function for this type
        /// </summary>
        /// <returns>
        /// Hash function
        /// </returns>
        public override int GetHashCode() {            
            // This is the identity hash of the object, while Equals compares values with
            // tolerance.
            return base.GetHashCode();
        }
    }
}
