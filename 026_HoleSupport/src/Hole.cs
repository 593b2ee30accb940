/*
 * Models a drilled hole as an axis (start, end, base point and unit direction) with a list of
 * HoleSegment pieces, and fits it to a board. The StepCilinder factory builds a hole in world
 * coordinates from the cylinder's base points and steps. The board factory then does four things
 * in order: a bounding-box reject, a copy into board coordinates through a transform, sorting the
 * axis into a plane or edge hole against the board normal, and a containment test against the
 * board contour. It then trims and extends the segments to the board faces or to the contour
 * crossings. splitHole can then turn the result into one hole per segment or one shaped hole,
 * driven by the static m_changeConeSeg flags, which all instances share. Holes can be chained
 * through m_next.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.util;
using drarebex.geom;
using ContBase;

namespace HoleSupport
{
	public class Hole : IHoleElem
	{
        /// <summary>
        /// Public and mutable. Segments shorter than this are dropped after trimming or extending,
        /// and a hole whose total length falls below it is rejected.
        /// </summary>
        public static double MINIMAL_HOLE_LEN = 0.5;

        /// <summary>
        /// Bit flags combined in m_dir. DIR_PLANE or DIR_EDGE gives the kind, DIR_UP or DIR_DOWN
        /// the side of a plane hole, and LEFT, RIGHT, FRONT, BACK or SLOPE the heading of an edge
        /// hole. DIR_DOWN is 1 and DIR_UP is 2, so XOR with 3 swaps them.
        /// </summary>
        private const int DIR_DOWN = 1;
        private const int DIR_UP = 2;
        private const int DIR_EDGE = 4;
        private const int DIR_PLANE = 8;
        private const int DIR_LEFT = 16;
        private const int DIR_RIGHT = 32;
        private const int DIR_FRONT = 64;
        private const int DIR_BACK = 128;
        private const int DIR_SLOPE = 512;

        /// <summary>
        /// Bits tested against the shared m_changeConeSeg value.
        /// </summary>
        private const int CONE_SEG_UNCHANGED = 1;
        private const int CONE_SEG_CHECK_FOLLOW = 32;

        /// <summary>
        /// Sort keys handed to HoleSegmentSorter.
        /// </summary>
        private const int SORT_START_DIAM = 34;
        private const int SORT_START_POS = 80;

        /// <summary>
        /// Values compared with StepCilinderType in createHoleSegments.
        /// </summary>
        private const int CILINDER_CONE = 4;
        private const int CILINDER_CONE_SHAPED = 16;

        /// <summary>
        /// Base-plane codes accepted by getZCoord, which compares them with Common.BASE_PLANE.
        /// </summary>
        private const int PLANE_SIDE = 1;
        private const int PLANE_FRONT = 2;

        /// <summary>
        /// Returns null for a missing cylinder or one with no steps. The order matters: the
        /// direction vector is needed to offset the base point, and the base point becomes the axis
        /// start. m_dir stays 0 here and is set later by setHoleDirection.
        /// </summary>
        protected internal static Hole create(fo.StepCilinder sc)
        {
            if (sc == null || sc.stepNo == 0) return null;

            Hole hole = new Hole();

            hole.createDirVector(sc.basePoints);
            hole.createBasePoint(sc.basePoints, hole.m_dirVect, sc._offset);
            hole.createAxes(sc.basePoints, hole.m_base);
            hole.createHoleSegments(sc);
            hole.createWorldBounds(sc.ObjID);
            return hole;
        }

        /// <summary>
        /// Copies hole into another frame by applying tf inverted to the axis ends and base, each
        /// rounded to the distance tolerance. World bounds are copied untouched, so they stay in
        /// world space for the coarse test. The direction is rebuilt from the moved axis and
        /// normalized, m_low/m_high become the sorted box of the axis, and segments are
        /// deep-copied. m_shapedHole, m_index and m_next are not carried over.
        /// </summary>
        private static Hole create(Hole hole, Tform tf)
        {
            if (hole == null || tf == null) return null;

            Hole newHole = new Hole();
            newHole.m_dir = hole.m_dir;

            newHole.m_axisStart = Vectmatr.arrayCopy(hole.m_axisStart);
            Common.tformVector(newHole.m_axisStart, newHole.m_axisStart, tf, true);
            Round.roundVector(newHole.m_axisStart, Tolerances.ToleranceDistanceDigit);

            newHole.m_axisEnd = Vectmatr.arrayCopy(hole.m_axisEnd);
            Common.tformVector(newHole.m_axisEnd, newHole.m_axisEnd, tf, true);
            Round.roundVector(newHole.m_axisEnd, Tolerances.ToleranceDistanceDigit);

            newHole.m_base = Vectmatr.arrayCopy(hole.m_base);
            Common.tformVector(newHole.m_base, newHole.m_base, tf, true);
            Round.roundVector(newHole.m_base, Tolerances.ToleranceDistanceDigit);

            newHole.m_lowWorld = Vectmatr.arrayCopy(hole.m_lowWorld);
            newHole.m_highWorld = Vectmatr.arrayCopy(hole.m_highWorld);

            newHole.m_dirVect = Vectmatr.Vsub(newHole.m_axisEnd, newHole.m_axisStart);
            Vectmatr.vectNormal(newHole.m_dirVect);

            newHole.m_low = Vectmatr.arrayCopy(newHole.m_axisStart);
            newHole.m_high = Vectmatr.arrayCopy(newHole.m_axisEnd);
            setMinMax(newHole.m_low, newHole.m_high);

            for(int i = 0; i < hole.m_holeSegment.Count; i++)
                newHole.m_holeSegment.Add(new HoleSegment(hole.m_holeSegment[i]));

            return newHole;
        }

        /// <summary>
        /// Runs the full fitting pipeline and returns null at the first failing stage. Each stage
        /// is cheaper than the next. World-box overlap comes first, then overlap of the board-space
        /// axis box with the board box, then classification as plane or edge, then the contour
        /// test, and finally trimming and extension.
        /// </summary>
        protected internal static Hole[] create(Hole hole, fo.BoardObject board, bool oneElem, Tform boarTF)
        {
            double[] lowWorld = new double[3], highWorld = new double[3];
            bCAD.getObjectBound(board.ObjID, lowWorld, highWorld, false);
            // c1 is the first board point and c2 takes components 3, 7 and 11 of basePoints.
            // Together they form the opposite corner of the box that the transformed axis is
            // tested against.
            double[] c1 = new double[3] { board.basePoints[0], board.basePoints[1], board.basePoints[2] };
            double[] c2 = new double[] { board.basePoints[3], board.basePoints[7], board.basePoints[11] };
            // Coarse reject in world space, done before any copying or transforming.
            if (!hole.isIntersectWithBox(hole.m_lowWorld, hole.m_highWorld, lowWorld, highWorld))
                return null;

            Hole newHole = create(hole, boarTF);
            if (!newHole.isIntersectWithBox(c1, c2))
                return null;

            // Zero means the axis is neither parallel nor perpendicular to the board normal. Such
            // holes are not handled.
            if (newHole.setHoleDirection(board.basePoints) == 0)
                return null;

            Contour cont = board.getBoardContour();
            double[] mainCont = cont.getMainContourShape();
            double[][] holeCont = cont.getHoleContoursShape();

            if (!newHole.isInside(mainCont, holeCont))
                return null;

            if (!newHole.adjustHole(board.basePoints, mainCont, holeCont))
                return null;

            // Bounds are cleared on the fitted hole, so transform skips them. Methods that read
            // m_low/m_high must not be called on this result.
            newHole.m_lowWorld = null;
            newHole.m_highWorld = null;
            newHole.m_low = null;
            newHole.m_high = null;

            if (newHole.m_holeSegment.Count == 0)
                return null;

            // oneElem asks splitHole for per-segment holes, which can come back null. Otherwise
            // the fitted hole is returned as a one-element array.
            return oneElem ? splitHole(newHole) : new Hole[] { newHole };
        }

        /// <summary>
        /// Variant for a caller that already holds the contours and board axes in the hole's own
        /// coordinates. The caller supplies the direction flags, there are no world bounds and no
        /// transform, and the result always goes through splitHole.
        /// </summary>
        public static Hole[] create(fo.StepCilinder sc, double[] extCont, double[][] intCont, double[] boardAxes, int holeDir)
        {
            Hole hole = new Hole();

            hole.m_dir = holeDir;
            hole.createDirVector(sc.basePoints);
            hole.createBasePoint(sc.basePoints, hole.m_dirVect, sc._offset);
            hole.createAxes(sc.basePoints, hole.m_base);
            hole.createHoleSegments(sc);

            if (!hole.isInside(extCont, intCont))
                return null;

            if(!hole.adjustHole(boardAxes, extCont, intCont))
                return null;

            if(hole.m_holeSegment.Count == 0)
                return null;

            return splitHole(hole);
        }

        /// <summary>
        /// Used only by Equals. The constructor resets it to null, and Equals uses it only when
        /// both holes have a non-null value.
        /// </summary>
        private string m_designation = String.Empty;

        /// <summary>
        /// Leaves an empty hole with an allocated segment list, so the factories can add segments
        /// right after construction.
        /// </summary>
        protected internal Hole()	
		{
            m_dir = 0;
            m_dirVect = null;
            m_base = null;
            m_lowWorld = null;
            m_highWorld = null;
            m_index = 0;
            m_designation = null;
            m_holeSegment = new List<HoleSegment>();
            m_shapedHole = false;
            m_next = null;
        }

        /// <summary>
        /// Takes the start, base and direction from hole and places the axis end at start plus
        /// dirVect times the largest SegmentLen in newSeg. For example, lengths 5 and 12 put the
        /// end 12 units along the direction. An empty newSeg gives an end equal to the start. The
        /// segments are stored as given, not copied.
        /// </summary>
        public Hole(Hole hole, HoleSegment[] newSeg)
            : this()
        {
            double newLen = 0;
            for (int i = 0; i < newSeg.Length; i++)
            {
                newLen = Math.Max(newLen, newSeg[i].SegmentLen);
                m_holeSegment.Add(newSeg[i]);
            }

            m_dir = hole.m_dir;
            m_axisStart = Vectmatr.arrayCopy(hole.m_axisStart);
            m_base = Vectmatr.arrayCopy(hole.m_base);
            m_lowWorld = null;
            m_highWorld = null;

            m_dirVect = Vectmatr.arrayCopy(hole.m_dirVect);
            double[] len = Vectmatr.arrayCopy(m_dirVect);
            Vectmatr.vectMulconst(len, newLen);
            m_axisEnd = Vectmatr.Vsum(m_axisStart, len);

            m_low = Vectmatr.arrayCopy(m_axisStart);
            m_high = Vectmatr.arrayCopy(m_axisEnd);
            setMinMax(m_low, m_high);
            m_shapedHole = hole.m_shapedHole;
        }
        /// <summary>
        /// Static and shared by all holes. The default CONE_SEG_UNCHANGED makes changeConeSeg
        /// return at once, and without CONE_SEG_CHECK_FOLLOW splitHole always splits per segment.
        /// </summary>
        private static int m_changeConeSeg = CONE_SEG_UNCHANGED;
        /// <summary>
        /// Margin by which createHoleEdgeBound enlarges the board outline when collecting contour
        /// crossings.
        /// </summary>
        private static double minDeeps = 0.5;
        
        /// <summary>
        /// Write-only. A new value changes every later splitHole call in the process.
        /// </summary>
        public static int ChangeConeSeg
        {
            set{ m_changeConeSeg = value; }
        }        

        /// <summary>
        /// Moves base_Renamed in place by dir times val. Shifts under 0.001 in magnitude are
        /// ignored. With a unit dir, val is a distance: base (0,0,0), dir (0,0,1) and val 3 give
        /// (0,0,3).
        /// </summary>
        private static void shiftBase(double[] base_Renamed, double[] dir, double val)
        {
            if (Math.Abs(val) < 0.001) return;

            double[] len2 = Vectmatr.arrayCopy(dir);
            Vectmatr.vectMulconst(len2, val);
            Vectmatr.Vsum(base_Renamed, base_Renamed, len2);
        }

        /// <summary>
        /// When the UNCHANGED bit is clear, each segment is replaced by the array that
        /// HoleSegment.changeConeSeg returns for the current flags. A null array drops that
        /// segment, so the list can end up empty.
        /// </summary>
        private static void changeConeSeg(Hole seg)
        {
            if ((m_changeConeSeg & CONE_SEG_UNCHANGED) > 0) return;

            List<HoleSegment> newSeg = new List<HoleSegment>();
            for (int i = 0, j = seg.m_holeSegment.Count; i < j; i++)
            {
                HoleSegment[] tmp = seg.m_holeSegment[i].changeConeSeg(m_changeConeSeg);
                if (tmp != null)
                    newSeg.AddRange(tmp);
            }
            seg.m_holeSegment = newSeg;
        }

        /// <summary>
        /// Has two modes. With CONE_SEG_CHECK_FOLLOW set and at least one cone segment, the result
        /// is a single shaped cylinder as long as the whole hole (getHoleLen(true)). Its diameter
        /// is the StartDiam of the segment with the smallest diameter. Otherwise each segment with
        /// a non-null union segment becomes its own hole. A hole emptied by changeConeSeg is
        /// skipped, and null is returned when none remain.
        /// </summary>
        private static Hole[] splitHole(Hole hole)
        {
            if ((m_changeConeSeg & CONE_SEG_CHECK_FOLLOW) > 0 && hole.isHoleContainConeSeg())
            {
                Hole newHole = new Hole();
                newHole.m_dir = hole.m_dir;

                newHole.m_dirVect = Vectmatr.arrayCopy(hole.m_dirVect);
                newHole.m_base = Vectmatr.arrayCopy(hole.m_base);
                newHole.m_axisStart = Vectmatr.arrayCopy(hole.m_axisStart);
                newHole.m_axisEnd = Vectmatr.arrayCopy(newHole.m_axisStart);
                shiftBase(newHole.m_axisEnd, newHole.m_dirVect, hole.getHoleLen(true));
                newHole.m_shapedHole = true;

                double startDiam = hole.getHoleSegment(hole.getMinDiamSegmentIdx()).StartDiam;
                newHole.m_holeSegment.Add(new HoleSegment(0, startDiam, startDiam, hole.getHoleLen(true), hole.getHoleLen(true)));

                return new Hole[] { newHole };
            }

            List<Hole> holeList = new List<Hole>();
            for (int i = 0, j = hole.m_holeSegment.Count; i < j; i++)
            {
                HoleSegment seg = hole.m_holeSegment[i];
                Hole newHole = new Hole();
                newHole.m_dir = hole.m_dir;
                newHole.m_dirVect = Vectmatr.arrayCopy(hole.m_dirVect);
                newHole.m_base = Vectmatr.arrayCopy(hole.m_base);
                newHole.m_axisStart = Vectmatr.arrayCopy(hole.m_axisStart);
                // Only m_base moves to the segment's StartPos. m_axisStart stays at the source
                // hole's start, and the axis end is placed from there by the union segment's
                // length.
                shiftBase(newHole.m_base, newHole.m_dirVect, seg.StartPos);

                HoleSegment unionSeg = seg.getUnionSegment();
                if (unionSeg != null)
                {
                    newHole.m_axisEnd = Vectmatr.arrayCopy(newHole.m_axisStart);
                    shiftBase(newHole.m_axisEnd, newHole.m_dirVect, unionSeg.getSegmentLen(false));
                    newHole.m_holeSegment.Add(unionSeg);
                    changeConeSeg(newHole);
                    if (newHole.m_holeSegment.Count != 0)
                        holeList.Add(newHole);
                }
            }
            return holeList.Count != 0 ? holeList.ToArray() : null;
        }        

        /// <summary>
        /// Direction runs from the first base point (components 0 to 2) to the second (3 to 5).
        /// Each difference is rounded before normalizing.
        /// </summary>
        private void createDirVector(double[] basePoints)
        {
            m_dirVect = new double[] {
				drarebex.util.Round.roundDoubleGeom(basePoints[3] - basePoints[0]),
				drarebex.util.Round.roundDoubleGeom(basePoints[4] - basePoints[1]),
				drarebex.util.Round.roundDoubleGeom(basePoints[5] - basePoints[2])
			};
            drarebex.geom.Vectmatr.vectNormal(m_dirVect);
        }

        /// <summary>
        /// The base is the rounded first base point, moved along dir by offset unless the offset is
        /// under 0.001. For example, point (10,0,0), dir (0,0,1) and offset 2 give (10,0,2).
        /// </summary>
        private void createBasePoint(double[] basePoints, double[] dir, double offset)
        {
            m_base = new double[3] { 
		        drarebex.util.Round.roundDoubleGeom(basePoints[0]),
		        drarebex.util.Round.roundDoubleGeom(basePoints[1]),
		        drarebex.util.Round.roundDoubleGeom(basePoints[2])
			};

            if (Math.Abs(offset) < 0.001)   return;

            double[] delta = new double[3] { dir[0], dir[1], dir[2] };
            Vectmatr.vectMulconst(delta, offset);

            m_base = Vectmatr.Vsum(m_base, delta);
        }

		/// <summary>
		/// The axis starts at the already offset base point and ends at the rounded second cylinder
		/// point. m_low/m_high then hold the sorted box of the axis.
		/// </summary>
		private void createAxes(double[] scBase, double[] startPoint)
		{
			m_axisStart = new double[] {
				drarebex.util.Round.roundDoubleGeom(startPoint[0]),
				drarebex.util.Round.roundDoubleGeom(startPoint[1]),
				drarebex.util.Round.roundDoubleGeom(startPoint[2])
			};

			m_axisEnd = new double[] { 
				drarebex.util.Round.roundDoubleGeom(scBase[3]), 
				drarebex.util.Round.roundDoubleGeom(scBase[4]),
				drarebex.util.Round.roundDoubleGeom(scBase[5])
			};

            m_low = Vectmatr.arrayCopy(m_axisStart);
            m_high = Vectmatr.arrayCopy(m_axisEnd);
            setMinMax(m_low, m_high);
		}

		/// <summary>
		/// Asks the CAD for the world bounds of the source object. Only the coarse test in the
		/// board factory uses them.
		/// </summary>
		private void createWorldBounds(int id)
		{
			m_lowWorld = new double[3];
			m_highWorld = new double[3];
			CyteRel.bCAD4.bCAD.getObjectBound(id, m_lowWorld, m_highWorld, false);
		}

		/// <summary>
		/// Has three cases. CILINDER_CONE gives one cylinder whose diameter is the larger of step
		/// 0's begin and end diameters, over the full length. CILINDER_CONE_SHAPED uses the same
		/// diameter. If step 0 spans the whole length it is also a cylinder; otherwise the segment
		/// keeps that diameter for step 0's length and its end diameter is 0. Any other type gives
		/// one segment per step, laid end to end.
		/// </summary>
		private void createHoleSegments(fo.StepCilinder sc)
		{
			int count = sc.stepNo;
			double holeLen = sc.getLength ();
			HoleSegment seg = null;

			if (sc.StepCilinderType == CILINDER_CONE)
			{
				double diamMax = Math.Max (sc.getStepBegin (0), sc.getStepEnd (0));
                diamMax = Round.roundDoubleConstruct(diamMax);
				seg = new HoleSegment (0, diamMax, diamMax, holeLen, holeLen);
				this.m_holeSegment.Add (seg);
			}
			else if ((sc.StepCilinderType == CILINDER_CONE_SHAPED) )
			{
                double diamMax = Math.Max(sc.getStepBegin(0), sc.getStepEnd(0));
                diamMax = Round.roundDoubleConstruct(diamMax);
                double stepLen = sc.getStepLength(0);
                if (Math.Abs(stepLen - holeLen) < 0.001) seg = new HoleSegment(0, diamMax, diamMax, holeLen, holeLen);
                else seg = new HoleSegment(0, diamMax, 0, sc.getStepLength(0), holeLen);
                
                this.m_holeSegment.Add(seg);
			}
			else
			{
				// startPos accumulates step lengths: steps of 10 and 5 give segments starting at 0
				// and 10.
				double startPos = 0;
				for (int i = 0; i < count; i++) 
				{
					double holeSegLen = sc.getStepLength(i);
					
					seg = new HoleSegment(startPos, sc.getStepBegin(i), 
						sc.getStepEnd(i), 0, holeSegLen);
					this.m_holeSegment.Add (seg);
					startPos +=  holeSegLen;
				}
			} //ifend-else
		}

		/// <summary>
		/// One-dimensional overlap test with a 0.001 tolerance, and the argument order matters.
		/// When max1 meets min2 the result is tan12. When min1 meets max2 the result is always
		/// false. Otherwise the intervals must overlap on a half-open range. For example, [0,5]
		/// against [3,8] is true because 3 lies in [0,5). [0,5] against [5,8] is tan12, but [5,8]
		/// against [0,5] is false.
		/// </summary>
		private bool isIntersectingSections(double min1, double max1, 
			double min2, double max2, bool tan12)
		{						
			if(Math.Abs(max1 - min2) < 0.001)
			{
				if(tan12) return true;
				return false;
			}

			if(Math.Abs(min1 - max2) < 0.001) return false;

			if(min2 >= min1 && min2 < max1) return true;

			if(min1 >= min2 && min1 < max2) return true;

			return false;
		}
		
		#region util methods
		/// <summary>
		/// Returns triplet idx of a flat xyz array as a new array. There is no bounds check.
		/// </summary>
		public static double[] getPoint(double[] src, int idx)
		{
			int offset = idx * 3;
			double[] dst = new double[3] { src[offset], src[offset + 1], src[offset + 2] };
			return dst;
		}

		/// <summary>
		/// Does nothing unless both arrays exist and have length 3. inverse is passed to Tform.
		/// </summary>
		public static void tformVector(double[] dst, double[] src, Tform tf, bool inverse)
		{
			if(dst == null || src == null || src.Length != dst.Length || dst.Length != 3)
				return;

			tf.tformVector(dst, src, inverse);
		}

		/// <summary>
		/// Swaps each component pair in place, so min ends up holding the smaller and max the
		/// larger value.
		/// </summary>
		public static void setMinMax(double[] min, double[] max)
		{
			int count = Math.Min(min.Length, max.Length);
			for(int i = 0; i < count; i++)
			{
				double tmp1 = Math.Min(min[i], max[i]);
				double tmp2 = Math.Max(min[i], max[i]);
				min[i] = tmp1; max[i] = tmp2;
			}
		}

		/// <summary>
		/// Writes the box of two points into min and max. The loop runs over min.Length, so p1, p2
		/// and max must be at least as long.
		/// </summary>
		public static void setMinMax(double[] min, double[] max, double[] p1, double[] p2)
		{
			for(int i = 0; i < min.Length; i++)
			{
				min[i] = Math.Min(p1[i], p2[i]);
				max[i] = Math.Max(p1[i], p2[i]);
			}
		}
		#endregion
			
		/// <summary>
		/// Maps the axis ends with tf inverted, then tests their sorted box against the given box
		/// with tangent contact excluded.
		/// </summary>
		public virtual bool isIntersectWithBoard(double[] low, double[] high, Tform tf) 
		{
			double[] low1 = new double[3], high1 = new double[3];
			tformVector(low1, m_axisStart, tf, true);
			tformVector(high1, m_axisEnd, tf, true);
			setMinMax(low1, high1);

			return isIntersectWithBox(low1, high1, low, high);
		}
        /// <summary>
        /// Tests Z first, then X and Y. A box that only touches the other along any axis does not
        /// count.
        /// </summary>
        private bool isIntersectWithBox(double[] low1, double[] high1, double[] low2, double[] high2)
        {
            if (!isIntersectingSections(low1[2], high1[2], low2[2], high2[2], false))
                return false;

            if (!isIntersectingSections(low1[0], high1[0], low2[0], high2[0], false)) return false;
            if (!isIntersectingSections(low1[1], high1[1], low2[1], high2[1], false)) return false;
            return true;
        }
        /// <summary>
        /// Reads m_low/m_high, which the board factory sets to null on its returned hole.
        /// </summary>
        public virtual bool isIntersectWithBox(double[] low, double[] high)
        {
            return isIntersectWithBox(m_low, m_high, low, high);
        }

        /// <summary>
        /// XY-only box overlap. tanBE decides whether boxes that touch count.
        /// </summary>
        public virtual bool isRectIntersect(double[] low1, double[] high1, double[] low2, double[] high2, bool tanBE)
        {
            if (!isIntersectingSections(low1[0], high1[0], low2[0], high2[0], tanBE)) return false;
            if (!isIntersectingSections(low1[1], high1[1], low2[1], high2[1], tanBE)) return false;
            return true;
        }

        private bool isHoleContainConeSeg()
        {
            for (int i = 0; i < m_holeSegment.Count; i++)
                if (m_holeSegment[i].isConeSegment()) return true;

            return false;
        }

        /// <summary>
        /// Moves every segment's position by val through HoleSegment.shift.
        /// </summary>
        private void shiftSegments(double val)
        {
            int count = m_holeSegment.Count;
            HoleSegment seg = null;

            for (int i = 0; i < count; i++)
            {
                seg = m_holeSegment[i];
                seg.shift(val);
            }
        }

        /// <summary>
        /// Walks backwards so RemoveAt does not skip the element that slides into the freed index.
        /// </summary>
        private void removeShortSegments()
        {
            HoleSegment seg = null;
            for (int i = m_holeSegment.Count - 1; i >= 0; i--)
            {
                seg = m_holeSegment[i];
                if (seg.getSegmentLen(true) < MINIMAL_HOLE_LEN)
                    m_holeSegment.RemoveAt(i);
            }
        }

        /// <summary>
        /// Forwards to each segment's extendBegin. Plane holes pass null for minMax and edge holes
        /// pass their zones.
        /// </summary>
        private void extendHolesBeg(double val, double newStart, double[][] minMax)
        {
            for (int i = 0; i < m_holeSegment.Count; i++)
                m_holeSegment[i].extendBegin(val, newStart, minMax);
        }

        /// <summary>
        /// Index of the segment with the largest of its two diameters. The strict comparison keeps
        /// the first on ties, and an empty list gives 0.
        /// </summary>
        public virtual int getMaxDiamSegmentIdx()
        {
            double diam = Double.MinValue;
            int idx = 0;
            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                HoleSegment seg = m_holeSegment[i];
                double newDiam = Math.Max(seg.StartDiam, seg.EndDiam);
                if (newDiam > diam)
                {
                    diam = newDiam;
                    idx = i;
                }
            }
            return idx;
        }

        /// <summary>
        /// Largest diameter rounded to 3 decimals. An empty list gives Double.MinValue.
        /// </summary>
        public virtual double getMaxDiam()
        {
            double diam = Double.MinValue;
            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                HoleSegment seg = m_holeSegment[i];
                double newDiam = Math.Max(seg.StartDiam, seg.EndDiam);
                if (newDiam > diam) diam = newDiam;
            }
            
            return Math.Round(diam, 3);
        }

        /// <summary>
        /// Mirror of getMaxDiamSegmentIdx using each segment's smaller diameter. The first wins
        /// ties and an empty list gives 0.
        /// </summary>
        public virtual int getMinDiamSegmentIdx()
        {
            double diam = Double.MaxValue;
            int idx = 0;
            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                HoleSegment seg = m_holeSegment[i];
                double newDiam = Math.Min(seg.StartDiam, seg.EndDiam);
                if (newDiam < diam)
                {
                    diam = newDiam;
                    idx = i;
                }
            }
            return idx;
        }

        /// <summary>
        /// Smallest diameter rounded to 3 decimals. An empty list gives Double.MaxValue.
        /// </summary>
        public virtual double getMinDiam()
        {
            double diam = Double.MaxValue;
            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                HoleSegment seg = m_holeSegment[i];
                double newDiam = Math.Min(seg.StartDiam, seg.EndDiam);
                if (newDiam < diam) diam = newDiam;
            }

            return Math.Round(diam, 3);            
        }

        /// <summary>
        /// Reverses a plane hole along Z. Segment order is reversed and each segment is remapped
        /// between oldStart and newStart. Only the Z parts of the direction and axis are flipped,
        /// so this assumes an axis along Z. m_dir ^ 3 swaps UP and DOWN: PLANE|UP (10) becomes
        /// PLANE|DOWN (9).
        /// </summary>
        private void changePlaneHoleDir(double oldStart, double newStart)
        {
            List<HoleSegment> newSeg = new List<HoleSegment>();
            for (int i = m_holeSegment.Count - 1; i >= 0; i--)
            {
                m_holeSegment[i].changeDirection(oldStart, newStart);
                newSeg.Add(m_holeSegment[i]);
            }

            m_holeSegment = newSeg;

            m_dirVect[2] = -m_dirVect[2];

            double tmp = m_axisStart[2];
            m_axisStart[2] = m_axisEnd[2];
            m_axisEnd[2] = tmp;

            m_base[2] = m_axisStart[2];

            m_dir = m_dir ^ 3;
        }

        /// <summary>
        /// Merges non-cone segments with the same StartDiam (within 0.001) into the earliest one.
        /// Its SegmentLen becomes the longer of the two and its StartDiamLen is set equal, so
        /// diameter 8 with lengths 5 and 12 becomes one segment of 8 by 12. Cone segments pass
        /// through unchanged. The result is sorted by start diameter.
        /// </summary>
        private void mergePlaneSegAfterExtend()
        {
            if (m_holeSegment.Count == 1) return;

            HoleSegment[] seg = new HoleSegment[m_holeSegment.Count];
            m_holeSegment.CopyTo(seg);
            m_holeSegment.Clear();
            for (int i = 0; i < seg.Length; i++)
            {
                if (seg[i] == null) continue;

                if (seg[i].isConeSegment())
                {
                    m_holeSegment.Add(seg[i]);
                    continue;
                }

                for (int j = (i + 1); j < seg.Length; j++)
                {
                    if (seg[j] == null || seg[j].isConeSegment()) continue;

                    if (Math.Abs(seg[i].StartDiam - seg[j].StartDiam) < 0.001)
                    {
                        seg[i].SegmentLen = Math.Max(seg[i].SegmentLen, seg[j].SegmentLen);
                        seg[i].StartDiamLen = seg[i].SegmentLen;
                        seg[j] = null;
                    }
                }
                m_holeSegment.Add(seg[i]);
            }

            seg = new HoleSegment[m_holeSegment.Count];
            m_holeSegment.CopyTo(seg);

            HoleSegmentSorter sorter = new HoleSegmentSorter(SORT_START_DIAM);
            sorter.sort(seg);

            m_holeSegment.Clear();
            for (int i = 0; i < seg.Length; i++)
                if (seg[i] != null) m_holeSegment.Add(seg[i]);
        }

        /// <summary>
        /// A segment is flagged ReachThrough when its SegmentLen equals len within 0.001; every
        /// other segment is cleared. Plane holes pass the board thickness and edge holes pass the
        /// span of their material zones.
        /// </summary>
        private void setHoleSegReachThrough(double len)
        {
            HoleSegment seg;
            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                seg = (HoleSegment)m_holeSegment[i];
                if (Math.Abs(seg.SegmentLen - len) < 0.001)
                    seg.ReachThrough = true;
                else seg.ReachThrough = false;
            }

            seg = (HoleSegment)m_holeSegment[0];
            if (seg.ReachThrough && m_holeSegment.Count == 0 && ((m_dir & DIR_UP) > 0))
                this.changePlaneHoleDir(m_axisStart[2], m_axisEnd[2]);
        }

        /// <summary>
        /// Extends a plane hole so its start sits on a board face. Board Z faces come from
        /// boardAxes[2] and [11]. csbs and ceb are the lower and upper Z of the hole.
        /// </summary>
        private void extendPlaneHole(double[] boardAxes)
        {
            double cs = drarebex.util.Round.roundDoubleGeom(m_axisStart[2]), ce = drarebex.util.Round.roundDoubleGeom(m_axisEnd[2]);
            double bs = drarebex.util.Round.roundDoubleGeom(boardAxes[2]), be = drarebex.util.Round.roundDoubleGeom(boardAxes[11]);
            double csbs = Math.Min(cs, ce), ceb = Math.Max(cs, ce);

            // Neither end of the hole lies on a face, so the hole sits inside the board. Its start
            // is pulled to the face on its entry side. For example, with UP, faces at 0 and 18 and
            // a hole from 3 to 10, ext is 3 and the start moves to 0.
            if (Math.Abs(csbs - bs) * 2 > 0.001 &&
                Math.Abs(ceb - be) * 2 > 0.001)
            {
                double ext = ((m_dir & DIR_UP) > 0) ? csbs - bs : be - ceb;
                this.extendHolesBeg(ext, 0, null);
                m_axisStart[2] = m_base[2] = ((m_dir & DIR_UP) > 0) ? bs : be;
                mergePlaneSegAfterExtend();
                return;
            }

            // An end counts as on a face within 0.002. Begin and end are paired with the faces
            // according to the UP or DOWN side.
            bool beginOnBoardBound, endOnBoardBound;

            if ((m_dir & DIR_UP) > 0)
            {
                beginOnBoardBound = Math.Abs(bs - cs) <= 0.002;
                endOnBoardBound = Math.Abs(be - ce) <= 0.002;
            }
            else
            {
                beginOnBoardBound = Math.Abs(be - cs) <= 0.002;
                endOnBoardBound = Math.Abs(bs - ce) <= 0.002;
            }

            // Cone holes keep their direction. Their start is extended to the face unless it
            // already lies there.
            if(isHoleContainConeSeg())
            {
                if (!beginOnBoardBound)
                {
                    double ext = ((m_dir & DIR_UP) > 0) ? cs - bs : be - cs;
                    extendHolesBeg(ext, 0, null);
                    m_axisStart[2] = m_base[2] = ((m_dir & DIR_UP) > 0) ? bs : be;
                }
                else extendHolesBeg(0, 0, null);
            }
            else if(m_holeSegment.Count == 1)
            {
                if (!beginOnBoardBound)
                    changePlaneHoleDir(cs, ce);
            }
            else if(beginOnBoardBound && endOnBoardBound)
            {
                extendHolesBeg(0, 0, null);
            }
            else 
            {
                // The widest segment decides the entry side. If it is already at the touching end
                // nothing moves. If it is at the far end and that end touches, the hole is
                // flipped. Two segments are simply extended.
                int maxIdx = getMaxDiamSegmentIdx();
                if (maxIdx == 0 && beginOnBoardBound)
                    extendHolesBeg(0, 0, null);
                else if (maxIdx == (m_holeSegment.Count - 1) && endOnBoardBound)
                {
                    changePlaneHoleDir(cs, ce);
                    extendHolesBeg(0, 0, null);
                }
                else if (m_holeSegment.Count == 2)
                {
                    double ext = ((m_dir & DIR_UP) > 0) ? cs - bs : be - cs;
                    this.extendHolesBeg(ext, 0, null);
                    m_axisStart[2] = m_base[2] = ((m_dir & DIR_UP) > 0) ? bs : be;
                }
                else
                {
                    HoleSegment seg = m_holeSegment[maxIdx];
                    double extBegin, extEnd;

                    if ((m_dir & DIR_UP) > 0)
                    {
                        // Distances from the widest segment to each face. For example, with UP,
                        // base Z 2, StartPos 10, length 4 and faces 0 and 18: extBegin = 12 and
                        // extEnd = 18 - 16 = 2, so the hole flips toward the nearer face.
                        extBegin = m_base[2] + seg.StartPos;
                        extEnd = extBegin + seg.SegmentLen;

                        extBegin -= bs;
                        extEnd = be - extEnd;
                    }
                    else
                    {
                        extBegin = m_base[2] - seg.StartPos;
                        extEnd = extBegin - seg.SegmentLen;
                        extBegin = be - extBegin;
                        extEnd -= bs;
                    }

                    if (extEnd < extBegin)
                    {
                        changePlaneHoleDir(cs, ce);
                        cs = ce;
                    }

                    // The extension length is computed from the current start cs. After a flip,
                    // m_base and the axes have already moved to the other end.
                    double len = ((m_dir & DIR_UP) > 0) ? cs - bs : be - cs;
                    extendHolesBeg(len, 0, null);
                }
            }

            // Runs after every branch, so equal-diameter segments that now overlap are collapsed
            // and the list is sorted by diameter.
            mergePlaneSegAfterExtend();
        }

        /// <summary>
        /// Clips a plane hole to the board thickness, measured from the base along the hole. For
        /// DOWN the distances are base Z minus the faces; for UP they are the faces minus base Z.
        /// Without either flag the hole is rejected. For example, UP with base Z -5 and faces 0 and
        /// 18 gives begin 5 and end 23.
        /// </summary>
        private bool adjustPlaneHole(double[] boardAxes)
        {
            double begin, end;
            if ((m_dir & DIR_DOWN) > 0)
            {
                begin = m_base[2] - boardAxes[11];
                end = m_base[2] - boardAxes[2];
            }
            else
            {
                if ((m_dir & DIR_UP) > 0)
                {
                    begin = boardAxes[2] - m_base[2];
                    end = boardAxes[11] - m_base[2];
                }
                else return false;
            }

            List<HoleSegment> newSeg = new List<HoleSegment>();
            int count = m_holeSegment.Count;

            for (int i = 0; i < count; i++)
            {
                HoleSegment seg = m_holeSegment[i];
                seg = seg.getSegment(begin, end);

                if (seg != null && seg.SegmentLen >= MINIMAL_HOLE_LEN)
                    newSeg.Add(seg);
            }

            // A hole with no segment left inside the thickness is rejected.
            if (newSeg.Count == 0) return false;

            this.m_holeSegment = newSeg;
            HoleSegment s = (HoleSegment)m_holeSegment[0];
            // Rebases positions so the first kept segment starts at 0 and moves the base forward
            // by the same amount. A first segment at 5 gives val -5, and the base moves 5 along
            // the direction.
            double val = -s.StartPos;
            shiftSegments(val);

            double[] len = Vectmatr.arrayCopy(m_dirVect);
            Vectmatr.vectMulconst(len, -val);
            m_base = Vectmatr.Vsum(m_base, len);

            m_axisStart = Vectmatr.arrayCopy(m_base);
            val = getHoleLen(false);

            len = Vectmatr.arrayCopy(m_dirVect);
            Vectmatr.vectMulconst(len, val);
            m_axisEnd = Vectmatr.Vsum(m_axisStart, len);

            // Checked before extension, on the trimmed length without chained segments.
            if (val < MINIMAL_HOLE_LEN) return false;

            this.extendPlaneHole(boardAxes);
            removeShortSegments();

            if (m_holeSegment.Count == 0) return false;

            setHoleSegReachThrough(Math.Abs(boardAxes[11] - boardAxes[2]));

            return true;
        }

        #region edge hole methods
        /// <summary>
        /// For X and Y, the largest magnitude among negative coordinates; Z stays 0. Adding it
        /// makes every X and Y non-negative. For example, x values of -3 and -7 give a shift of 7.
        /// </summary>
        private double[] getShiftVec(double[] points)
        {
            double[] shift = new double[3];
            for (int i = 0; i < points.Length; i += 3)
            {
                if (points[i] < 0 && shift[0] < -points[i])
                    shift[0] = -points[i];

                if (points[i + 1] < 0 && shift[1] < -points[i + 1])
                    shift[1] = -points[i + 1];
            }
            return shift;
        }

        /// <summary>
        /// Orders zones so the first starts lowest. When zone 0 starts after the last zone, the
        /// zones are reversed in place and each moved pair, plus a middle one, is sorted as min
        /// then max. A single zone is sorted on its own.
        /// </summary>
        private void checkMinZoneFirst(double[][] zone)
        {
            if (zone.Length == 1)
            {
                double min = Math.Min(zone[0][0], zone[0][1]);
                double max = Math.Max(zone[0][0], zone[0][1]);
                zone[0][0] = min; zone[0][1] = max;
                return;
            }

            if (zone[0][0] > zone[zone.Length - 1][0])
            {
                int len2 = zone.Length / 2;
                for (int i = 0; i < len2; i++)
                {
                    int rIdx = zone.Length - 1 - i;

                    double minL = Math.Min(zone[i][0], zone[i][1]);
                    double maxL = Math.Max(zone[i][0], zone[i][1]);

                    double minR = Math.Min(zone[rIdx][0], zone[rIdx][1]);
                    double maxR = Math.Max(zone[rIdx][0], zone[rIdx][1]);

                    zone[i][0] = minR; zone[i][1] = maxR;
                    zone[rIdx][0] = minL; zone[rIdx][1] = maxL;
                }

                if (zone.Length % 2 != 0)
                {
                    double min = Math.Min(zone[len2][0], zone[len2][1]);
                    double max = Math.Max(zone[len2][0], zone[len2][1]);
                    zone[len2][0] = min; zone[len2][1] = max;
                }
            }
        }

        /// <summary>
        /// Groups crossing points into material zones. Points are moved to non-negative X and Y,
        /// sorted with VecLen's comparison, and consecutive sorted points are paired into 6-value
        /// zones (two xyz points). An odd last point is dropped by the integer division. The shift
        /// is undone on the zones and on points before returning.
        /// </summary>
        private double[][] getBoardZones(double[] points)
        {
            double[] shift = getShiftVec(points);

            fo.FurUtil.shiftVert(points, shift[0], shift[1], shift[2]);

            double[] p = new double[3];
            VecLen[] vec = new VecLen[points.Length / 3];

            for (int i = 0; i < points.Length; i += 3)
            {
                fo.FurUtil.copy_vect(p, points, 0, i);
                vec[i / 3] = new VecLen(p);
            }

            Array.Sort(vec, vec[0]);
            double[][] zone = new double[vec.Length / 2][];
            for (int i = 0; i < vec.Length / 2; i++) zone[i] = new double[6];

            for (int i = 0; i < zone.Length; i++)
            {
                fo.FurUtil.copy_vect(zone[i], vec[i * 2].getCoord(), 0, 0);
                fo.FurUtil.copy_vect(zone[i], vec[i * 2 + 1].getCoord(), 3, 0);
                fo.FurUtil.shiftVert(zone[i], -shift[0], -shift[1], -shift[2]);
            }

            fo.FurUtil.shiftVert(points, -shift[0], -shift[1], -shift[2]);
            return zone;
        }

        /// <summary>
        /// Length of testPoint, made negative unless its cosine with testDir is positive.
        /// </summary>
        private double getSignLen(double[] testPoint, double[] testDir)
        {
            double cos = Common.getCos(testPoint, testDir);
            return (cos > 0 ? Common.lenght(testPoint) : -Common.lenght(testPoint));
        }

        /// <summary>
        /// Turns each zone into [entry, exit] distances along the hole, measured from the base with
        /// Z ignored. For example, base (0,0,0), direction (1,0,0) and zone points at x -2 and 18
        /// give [-2, 18]. Zones are then ordered so the first is lowest.
        /// </summary>
        private double[][] getEdgeHoleMinMax(double[] points)
        {
            double[][] zone = getBoardZones(points);
            double[][] minMax = new double[zone.Length][];
            for (int i = 0; i < zone.Length; i++)
                minMax[i] = new double[2];

            double[] p = new double[3];

            for (int i = 0; i < minMax.Length; i++)
            {
                fo.FurUtil.shiftVert(zone[i], -m_base[0], -m_base[1], -m_base[2]);
                fo.FurUtil.copy_vect(p, zone[i], 0, 0);
                p[2] = 0;
                minMax[i][0] = Round.roundDoubleGeom(getSignLen(p, m_dirVect));

                fo.FurUtil.copy_vect(p, zone[i], 0, 3);
                p[2] = 0;
                minMax[i][1] = Round.roundDoubleGeom(getSignLen(p, m_dirVect));
            }
            checkMinZoneFirst(minMax);
            return minMax;
        }

        /// <summary>
        /// Moves both ends of every zone by shift, keeping the zones aligned with rebased segments.
        /// </summary>
        private void shiftEdgeMinMax(double[][] minMax, double shift)
        {
            for (int i = 0; i < minMax.Length; i++)
            {
                minMax[i][0] = minMax[i][0] + shift;
                minMax[i][1] = minMax[i][1] + shift;
            }
        }

        /// <summary>
        /// Clips each segment to the material zones, then rebases so the first segment starts at 0.
        /// The zones get the same shift, and the base and axis are rebuilt from the new length. An
        /// emptied list leaves the axis alone, and the caller rejects the hole because getHoleLen
        /// then returns 0.
        /// </summary>
        private void createEdgeHoleSegmnts(double[][] minMax)
        {
            if (m_holeSegment.Count == 0) return;

            List<HoleSegment> newSeg = new List<HoleSegment>();
            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                HoleSegment seg = m_holeSegment[i];
                seg = seg.getSegment(minMax);
                if (seg != null)
                    newSeg.Add(seg);
            }

            m_holeSegment = newSeg;
            if (m_holeSegment.Count == 0) return;

            HoleSegment s = (HoleSegment)m_holeSegment[0];
            double val = -s.StartPos;
            shiftSegments(val);
            shiftEdgeMinMax(minMax, val);

            double[] len = Vectmatr.arrayCopy(m_dirVect);
            Vectmatr.vectMulconst(len, -val);
            m_base = Vectmatr.Vsum(m_base, len);

            m_axisStart = Vectmatr.arrayCopy(m_base);
            val = getHoleLen(true);

            len = Vectmatr.arrayCopy(m_dirVect);
            Vectmatr.vectMulconst(len, val);
            m_axisEnd = Vectmatr.Vsum(m_axisStart, len);
        }

        /// <summary>
        /// Reverses an edge hole in place. Segments are reversed about the current length, the axis
        /// ends swap, the base goes to the new start and the direction is recomputed. Zones are
        /// mirrored as len - x: with len 20, [-2, 18] becomes [22, 2], which checkMinZoneFirst
        /// sorts to [2, 22]. The LEFT/RIGHT or FRONT/BACK bit is swapped.
        /// </summary>
        private void changeEdgeHoleDir(double[][] minMax)
        {
            double len = getHoleLen(true);
            List<HoleSegment> newSeg = new List<HoleSegment>();
            for (int i = m_holeSegment.Count - 1; i >= 0; i--)
            {
                m_holeSegment[i].changeDirection(0, len);
                newSeg.Add(m_holeSegment[i]);
            }
            this.m_holeSegment = newSeg;

            double[] c = Vectmatr.arrayCopy(m_axisStart);
            fo.FurUtil.copy_vect(m_axisStart, m_axisEnd, 0, 0);
            fo.FurUtil.copy_vect(m_axisEnd, c, 0, 0);
            fo.FurUtil.copy_vect(m_base, m_axisStart, 0, 0);
            m_dirVect = Vectmatr.Vsub(m_axisEnd, m_axisStart);
            Vectmatr.vectNormal(m_dirVect);

            for (int i = 0; i < minMax.Length; i++)
            {
                minMax[i][0] = -(minMax[i][0] - len);
                minMax[i][1] = -(minMax[i][1] - len);
            }

            if ((m_dir & DIR_LEFT) > 0) m_dir = (m_dir ^ DIR_LEFT) | DIR_RIGHT;
            else if ((m_dir & DIR_RIGHT) > 0) m_dir = (m_dir ^ DIR_RIGHT) | DIR_LEFT;
            else if ((m_dir & DIR_FRONT) > 0) m_dir = (m_dir ^ DIR_FRONT) | DIR_BACK;
            else if ((m_dir & DIR_BACK) > 0) m_dir = (m_dir ^ DIR_BACK) | DIR_FRONT;

            checkMinZoneFirst(minMax);
        }
        
        /// <summary>
        /// Only when every segment is a non-cone with the same StartDiam, the segments are sorted
        /// by position and linked with addLast, and the list keeps just the first. Any cone segment
        /// or differing diameter leaves the list unchanged. The reference diameter comes from the
        /// last segment seen by the first loop.
        /// </summary>
        private void mergeEdgeSegBeforeExtend()
        {
            if (m_holeSegment.Count == 1) return;

            HoleSegment seg = null;

            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                seg = m_holeSegment[i];
                if (seg.isConeSegment()) return;
            }

            double diam = seg.StartDiam;
            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                seg = (HoleSegment)m_holeSegment[i];
                if (Math.Abs(diam - seg.StartDiam) > 0.001) return;
            }

            HoleSegment[] segs = new HoleSegment[m_holeSegment.Count];
            m_holeSegment.CopyTo(segs);
            HoleSegmentSorter sorter = new HoleSegmentSorter(SORT_START_POS);
            sorter.sort(segs);

            seg = segs[0];
            for (int i = 1; i < segs.Length; i++)
            {
                seg.addLast(segs[i]);
                seg = segs[i];
            }

            m_holeSegment.Clear();
            m_holeSegment.Add(segs[0]);
        }

        /// <summary>
        /// Like the plane merge, but of equal-diameter non-cone segments it keeps whichever is
        /// longest with chained segments counted, and drops the others; earlier ones win ties. Cone
        /// segments pass through, and the result is sorted by start diameter.
        /// </summary>
        private void mergeEdgeSegAfterExtend()
        {
            if (m_holeSegment.Count == 1) return;

            HoleSegment[] seg = new HoleSegment[m_holeSegment.Count];
            m_holeSegment.CopyTo(seg);
            m_holeSegment.Clear();
            for (int i = 0; i < seg.Length; i++)
            {
                if (seg[i] == null) continue;

                if (seg[i].isConeSegment())
                {
                    m_holeSegment.Add(seg[i]);
                    continue;
                }

                double len1 = seg[i].getSegmentLen(true);
                for (int j = (i + 1); j < seg.Length; j++)
                {
                    if (seg[j] == null || seg[j].isConeSegment()) continue;

                    double len2 = seg[j].getSegmentLen(true);
                    if (Math.Abs(seg[i].StartDiam - seg[j].StartDiam) < 0.001)
                    {
                        if (len2 > len1)
                        {
                            len1 = len2;
                            seg[i] = seg[j];
                        }
                        seg[j] = null;
                    }
                }
                m_holeSegment.Add(seg[i]);
            }

            seg = new HoleSegment[m_holeSegment.Count];
            m_holeSegment.CopyTo(seg);

            HoleSegmentSorter sorter = new HoleSegmentSorter(SORT_START_DIAM);
            sorter.sort(seg);

            m_holeSegment.Clear();
            for (int i = 0; i < seg.Length; i++)
                if (seg[i] != null) m_holeSegment.Add(seg[i]);
        }

        /// <summary>
        /// Keeps the axis end fixed and moves the start back to end minus direction times the
        /// current length, for use after an extension lengthens the segments. The base follows the
        /// start.
        /// </summary>
        private void updateStartPoint()
        {
            double len = getHoleLen(true);
            double[] dir = Vectmatr.arrayCopy(m_dirVect);
            Vectmatr.vectMulconst(dir, len);
            m_axisStart = Vectmatr.Vsub(m_axisEnd, dir);
            m_base = Vectmatr.arrayCopy(m_axisStart);
        }

        /// <summary>
        /// min is the first zone's entry and max the last zone's exit, both along the hole from its
        /// start. When material lies both before the start and beyond the end, the hole sits inside
        /// the board and its start is pulled back by -min. For example, zones [-2, 25] with len 20
        /// extend it by 2.
        /// </summary>
        private void extendEdgeHole(double len, double[][] minMax)
        {
            mergeEdgeSegBeforeExtend();

            double min = drarebex.util.Round.roundDoubleGeom(minMax[0][0]);
            double max = drarebex.util.Round.roundDoubleGeom(minMax[minMax.Length - 1][1]);

            if (min < -0.001 && ((max - len) > 0.001))
            {
                extendHolesBeg(-min, 0, minMax);
                updateStartPoint();
                mergeEdgeSegAfterExtend();
                return;
            }

            // An end counts as on the board boundary within 0.002.
            bool beginOnBoardBound = Math.Abs(min) < 0.002;
            bool endOnBoardBound = Math.Abs(max - len) < 0.002;

            if (isHoleContainConeSeg())
            {
                if (!beginOnBoardBound)
                {
                    extendHolesBeg(-min, 0, minMax);
                    updateStartPoint();
                }
                else extendHolesBeg(0, 0, minMax);
            }
            else if (m_holeSegment.Count == 1)
            {
                if (!beginOnBoardBound)
                    changeEdgeHoleDir(minMax);
            }
            else if (beginOnBoardBound && endOnBoardBound)
            {
                extendHolesBeg(0, 0, minMax);
            }
            else
            {
                int maxIdx = getMaxDiamSegmentIdx();
                if (maxIdx == 0 && beginOnBoardBound)
                    extendHolesBeg(0, 0, minMax);
                else if (maxIdx == (m_holeSegment.Count - 1) && endOnBoardBound)
                {
                    changeEdgeHoleDir(minMax);
                    extendHolesBeg(0, 0, minMax);
                }
                else if (m_holeSegment.Count == 2)
                {
                    extendHolesBeg(-min, 0, minMax);
                    updateStartPoint();
                }
                else
                {
                    HoleSegment seg = m_holeSegment[maxIdx];
                    // extBegin measures from the first zone's entry to the widest segment's start,
                    // and extEnd from that segment's end to the last zone's exit. The hole is
                    // flipped when the far side is nearer. The extension then uses the first
                    // zone's entry, which a flip has already mirrored.
                    double extBegin = seg.StartPos + Math.Abs(minMax[0][0]);
                    double extEnd = minMax[minMax.Length - 1][1] - seg.StartPos - seg.getSegmentLen(true);
                    if (extEnd < extBegin) changeEdgeHoleDir(minMax);
                    double val = Math.Abs(minMax[0][0]);
                    this.extendHolesBeg(val, 0, minMax);
                }
            }

            this.mergeEdgeSegAfterExtend();
        }

        /// <summary>
        /// Collects the axis's crossings with the contours inside the enlarged board outline and
        /// rejects the hole when there are none. It then clips to the material zones, extends,
        /// drops short segments, and marks reach-through against the span from the first zone's
        /// entry to the last zone's exit.
        /// </summary>
        private bool adjustEdgeHole(double[] boardAxes, double[] mainCont, double[][] holeCont)
        {
            double[] points = getIntersectionPoints(boardAxes, mainCont, holeCont);
            if (points == null) return false;

            double[][] minMax = getEdgeHoleMinMax(points);
            createEdgeHoleSegmnts(minMax);

            double len = getHoleLen(true);
            if (len < MINIMAL_HOLE_LEN) return false;

            extendEdgeHole(len, minMax);
            removeShortSegments();
            if (m_holeSegment.Count == 0) return false;

            setHoleSegReachThrough(minMax[minMax.Length - 1][1] - minMax[0][0]);

            return true;
        }
        #endregion

        /// <summary>
        /// Dispatches on the plane or edge flag; a hole with neither is rejected. An exception
        /// thrown while adjusting is caught and reported as false, because retVal is only assigned
        /// after the call returns.
        /// </summary>
        private bool adjustHole(double[] boardAxes, double[] mainCont, double[][] holeCont)
        {
            bool retVal = false;
            try
            {
                if ((m_dir & DIR_PLANE) > 0)
                    retVal = adjustPlaneHole(boardAxes);
                else if ((m_dir & DIR_EDGE) > 0)
                    retVal = adjustEdgeHole(boardAxes, mainCont, holeCont);
                else
                    return retVal;
            }
            catch (Exception)
            {
                return retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Even-odd ray test in XY over a closed polygon of xyz triplets; j wraps from the last
        /// vertex to the first. The half-open Y test skips horizontal edges, which also avoids
        /// dividing by zero. For example, square (0,0), (10,0), (10,10), (0,10) with p (5,5): only
        /// the edge at x 10 lies right of p, so the result is true.
        /// </summary>
        private bool isPointInside(double[] cont, double[] p)
        {
            bool retVal = false;
            int i, j;
            int CntCount = cont.Length / 3;

            for (i = 0, j = (CntCount - 1); i < CntCount; j = i++)
            {
                int ii = i * 3;
                int jj = j * 3;
                int ii1 = ii + 1;
                int jj1 = jj + 1;

                if (((cont[ii1] <= p[1]) && (p[1] < cont[jj1]))
                || ((cont[jj1] <= p[1]) && (p[1] < cont[ii1])))
                    if (p[0] < ((cont[jj] - cont[ii]) * (p[1] - cont[ii1])) / (cont[jj1] - cont[ii1]) + cont[ii])
                        retVal = !retVal;
            }
            return retVal;
        }

        /// <summary>
        /// A plane hole is judged by its base point alone. The point must be inside the outer
        /// contour and outside every inner one. A null or empty inner list passes.
        /// </summary>
        private bool isInside_PlaneDir(double[] extCont, double[][] intCont)
        {
            if (!isPointInside(extCont, m_base)) return false;
            if (intCont == null || intCont.Length == 0) return true;

            for (int i = 0; i < intCont.Length; i++)
            {
                if (isPointInside(intCont[i], m_base)) return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the board outline enlarged by minDeeps as a closed five-point polyline at the
        /// board's Z. It intersects that outline with the diagonal from p2 to p3, which is enlarged
        /// by twice minDeeps. The XY min and max of the de-duplicated points returned become the
        /// window for filtering contour edges. Z of low and high is left at 0, and only XY is
        /// tested later.
        /// </summary>
        private void createHoleEdgeBound(double[] boardAxes, double[] low, double[] high)
        {
            double[] p1 = new double[] {
				boardAxes[0] - minDeeps,
				boardAxes[1] - minDeeps,
				boardAxes[2],
				boardAxes[3] + minDeeps,
				boardAxes[4] - minDeeps,
				boardAxes[2],
				boardAxes[3] + minDeeps,
				boardAxes[7] + minDeeps,
				boardAxes[2],
				boardAxes[6] - minDeeps,
				boardAxes[7] + minDeeps,
				boardAxes[2],
				boardAxes[0] - minDeeps,
				boardAxes[1] - minDeeps,
				boardAxes[2]
			};

            double[] p2 = new double[3] {
				boardAxes[0] - minDeeps - minDeeps,
				boardAxes[1] - minDeeps - minDeeps,
				boardAxes[2]
			};

            double[] p3 = new double[3] {
				boardAxes[3] + minDeeps + minDeeps,
				boardAxes[7] + minDeeps + minDeeps,
				boardAxes[2]
			};

            double[] crossPoint = fo.FurUtil.getIntersectionPoint(p1, p2, p3);
            VertexVector cp = VertexVector.getVertexVector(crossPoint);
            crossPoint = cp.getUniqueTriplet();

            low[0] = findeMinByIdx(crossPoint, 0);
            low[1] = findeMinByIdx(crossPoint, 1);
            high[0] = findeMaxByIdx(crossPoint, 0);
            high[1] = findeMaxByIdx(crossPoint, 1);
        }

        /// <summary>
        /// Scans component idx of every triplet. The first triplet's value is the starting point.
        /// </summary>
        private double findeMaxByIdx(double[] array, int idx)
        {
            double maxVal = array[idx];
            for (int i = idx; i < array.Length; i += 3)
                maxVal = Math.Max(maxVal, array[i]);
            return maxVal;
        }

        private double findeMinByIdx(double[] array, int idx)
        {
            double minVal = array[idx];
            for (int i = idx; i < array.Length; i += 3)
                minVal = Math.Min(minVal, array[i]);
            return minVal;
        }

        /// <summary>
        /// Gathers the axis's crossings with the outer contour (de-duplicated) and with each inner
        /// contour into a stream. The code reads back Length / 8 values, one per 8-byte double.
        /// Returns null when nothing crossed.
        /// </summary>
        private double[] getIntersectionPoints(double[] boardAxes, double[] extCont, double[][] holeCont)
        {
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();

            double[] low = new double[3], high = new double[3];
            createHoleEdgeBound(boardAxes, low, high);
            double[] crossPoint = getCrossPoints(extCont, low, high);
            VertexVector cp = VertexVector.getVertexVector(crossPoint);
            crossPoint = cp.getUniqueTriplet();
            if (crossPoint != null)
                ms.WriteDoubles(crossPoint);

            if (holeCont != null)
            {
                for (int i = 0; i < holeCont.Length; i++)
                {
                    crossPoint = getCrossPoints(holeCont[i], low, high);
                    if (crossPoint != null)
                        ms.WriteDoubles(crossPoint);
                }
            }

            if (ms.Length == 0) return null;
            ms.Position = 0;

            return ms.ReadDoubles((int)ms.Length / 8);
        }

        /// <summary>
        /// Walks consecutive vertex pairs of cont. An edge whose XY box misses the window is
        /// skipped; touching counts. Each remaining edge is intersected with the hole axis through
        /// FurUtil. Returns null when no point was found.
        /// </summary>
        private double[] getCrossPoints(double[] cont, double[] low1, double[] high1)
        {
            List<double> points = new List<double>();

            double[] contLow = new double[3], contHigh = new double[3];
            double[] p1 = new double[3], p2 = new double[3];

            for (int i = 3; i < cont.Length; i += 3)
            {
                fo.FurUtil.copy_vect(p1, cont, 0, i - 3);
                fo.FurUtil.copy_vect(p2, cont, 0, i);

                setMinMax(contLow, contHigh, p1, p2);
                if (isRectIntersect(low1, high1, contLow, contHigh, true))
                {
                    double[] crossPoint = fo.FurUtil.getIntersectionPoint(m_axisStart, m_axisEnd, p1, p2);
                    if (crossPoint != null)
                        points.AddRange(crossPoint);
                }
            }

            return (points.Count == 0 ? null : points.ToArray());
        }

        /// <summary>
        /// True when any contour edge intersects the segment from s to e. An XY box overlap, with
        /// touching counted, prefilters each edge.
        /// </summary>
        private bool isPLine_LineCross(double[] cont, double[] s, double[] e)
        {
            double[] low = new double[3] { s[0], s[1], s[2] };
            double[] high = new double[3] { e[0], e[1], e[2] };
            double[] contLow = new double[3], contHigh = new double[3];

            setMinMax(low, high);

            for (int i = 3; i < cont.Length; i += 3)
            {
                int curPos = i / 3;
                double[] st = getPoint(cont, curPos - 1);
                double[] et = getPoint(cont, curPos);
                setMinMax(contLow, contHigh, st, et);
                if (isRectIntersect(low, high, contLow, contHigh, true))
                    if (fo.FurUtil.isLineIntersect(st, et, s, e))
                        return true;
            }
            return false;
        }

        /// <summary>
        /// True only when both points lie inside cont.
        /// </summary>
        private bool isInsideLine(double[] cont, double[] start, double[] end)
        {
            bool f1 = isPointInside(cont, start);
            bool f2 = isPointInside(cont, end);
            if (f1 && f2) return true;
            return false;
        }

        /// <summary>
        /// If neither end is inside the outer contour, the hole counts only if its axis crosses the
        /// outline. Exactly one end inside always counts. With both ends inside, the hole is
        /// rejected when both ends fall within the same inner contour.
        /// </summary>
        private bool isInside_EdgeDir(double[] extCont, double[][] intCont)
        {
            bool isBeginInside = isPointInside(extCont, m_axisStart);
            bool isEndInside = isPointInside(extCont, m_axisEnd);

            if (!isBeginInside && !isEndInside)
                return isPLine_LineCross(extCont, m_axisStart, m_axisEnd);
            if (!(isBeginInside && isEndInside)) return true;

            if (intCont != null)
            {
                for (int i = 0; i < intCont.Length; i++)
                {
                    if (isInsideLine(intCont[i], m_axisStart, m_axisEnd))
                        return false;
                }
            }

            return true;
        }

        public int HoleSegmentCount
        { get { return m_holeSegment.Count; } }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside the list, as List indexing does.
        /// </summary>
        public virtual HoleSegment getHoleSegment(int idx) {
            return (HoleSegment)m_holeSegment[idx];
        }

		/// <summary>
		/// A hole with m_dir 0 returns false. setHoleDirection, or a caller-supplied direction,
		/// must come first.
		/// </summary>
		public virtual bool isInside(double[] extCont, double[][] intCont)
		{
			if ((m_dir & DIR_PLANE) > 0) return isInside_PlaneDir(extCont, intCont);
			if ((m_dir & DIR_EDGE) > 0) return isInside_EdgeDir(extCont, intCont);
			return false;
		}
		
		/// <summary>
		/// The board normal runs from point 0 to point 3 of axes (components 9 to 11). A cosine
		/// near 0 makes an edge hole and one near ±1 a plane hole. A positive cosine adds UP and a
		/// negative one DOWN, so cos -1 gives PLANE|DOWN (9). Slanted holes get 0. Any previous
		/// flags are overwritten.
		/// </summary>
		public virtual int setHoleDirection(double[] axes) 
		{
			int retVal = 0;
			double[] tmp = new double[] { 
				axes[9] - axes[0], 
				axes[10] - axes[1], 
				axes[11] - axes[2] 
			};
			
			Vectmatr.vectNormal(tmp);
			double cos = Common.getCos(m_dirVect, tmp);

            if (Math.Abs(cos) < 0.0001) retVal = DIR_EDGE;
            else if (Math.Abs(Math.Abs(cos) - 1) < 0.0001)
            {
				retVal = DIR_PLANE;                
				if (cos > 0) retVal |= DIR_UP; else retVal |= DIR_DOWN;
			}

			m_dir = retVal;
			return retVal;
		}
		
		/// <summary>
		/// Furthest reach among the segments: the maximum of StartPos plus length. Segments (0, 10)
		/// and (10, 5) give 15, and an empty list gives 0.
		/// </summary>
		public virtual double getHoleLen(bool withNext)
		{
			double len = 0;
			HoleSegment seg;
			
			for(int i = 0; i < m_holeSegment.Count; i++)
			{
				seg = (HoleSegment)m_holeSegment[i];
				double holeLen = seg.getSegmentLen(withNext) + seg.StartPos;
				if(holeLen > len) len = holeLen;
			}

			return len;
		}
		
		/// <summary>
		/// Sets this hole's index, and passes the same index down the whole chain only when
		/// uncludeNext is true.
		/// </summary>
		public virtual void setHoleIndex(int index, bool uncludeNext)
		{
			m_index = index;
			if (m_next != null) 
			{
				if(uncludeNext) m_next.setHoleIndex(m_index, uncludeNext);
			}
		}
		
		public int HoleIndex 
		{ get { return m_index; } }
		
		public int HoleDirection 
		{ get { return m_dir; } }
		
		public virtual double[] BasePoint 
		{ get { return m_base; } }

        /// <summary>
        /// Mirrors coord across the board thickness when mainView is false: boardT 18 and coord 5
        /// give 13.
        /// </summary>
        public static double getRealCoord(double coord, double boardVal, bool mainView)
        {
            return mainView ? coord : boardVal - coord;
        }
        /// <summary>
        /// PLANE_FRONT is unmirrored in the main view; PLANE_SIDE uses the opposite view rule. Any
        /// other plane value throws.
        /// </summary>
        public static double getZCoord(int basePlane, double curZ, double boardT, bool mainView)
        {
            if (basePlane == PLANE_FRONT)
                return getRealCoord(curZ, boardT, mainView);

            if (basePlane == PLANE_SIDE)
                return getRealCoord(curZ, boardT, !mainView);

            throw new ApplicationException("Unknown base plane");
        }
        /// <summary>
        /// Uses the global base plane and the Z of this hole's base point.
        /// </summary>
        public virtual double getZCoord(double boardT, bool mainView)
        {
            return getZCoord(Common.BASE_PLANE, (double)m_base[2], boardT, mainView);
        }

        /// <summary>
        /// Appends hole at the end of the chain. A null hole is allowed; a non-Hole throws.
        /// Appending a hole that is already in the chain makes a cycle, and getLast and getHoleQtty
        /// would then loop forever.
        /// </summary>
        public void setLast(IHoleElem hole)
		{
			if(hole != null && (!(hole is Hole)))
				throw new System.SystemException("Must be Hole type");
			
			Hole thisHole = this;
			while(thisHole.m_next != null) thisHole = thisHole.m_next;
			thisHole.m_next = (Hole)hole;
		}
		
		/// <summary>
		/// Replaces only the immediate link, so anything that followed the old next is no longer
		/// reachable from this hole.
		/// </summary>
		public void setNext(IHoleElem hole)
		{
			if(hole == null) m_next = null;
			else if(hole is Hole) m_next = (Hole)hole;
			else throw new System.SystemException("Must be Hole type");
		}
		
		public IHoleElem Next 
		{ get { return m_next; } }
		
		
		public IHoleElem getLast()
		{
			Hole cur = this;
			while(cur.m_next != null) cur = cur.m_next;
			return cur;
		}
		
		/// <summary>
		/// Counts this hole plus every hole reachable through m_next.
		/// </summary>
		public virtual int getHoleQtty()
		{
			int qtty = 1;
			if(m_next != null)
			{
				Hole next = this.m_next;
				while(next != null)
				{
					qtty++; next = next.m_next; 
				}
			}
			return qtty;
		}
		
		/// <summary>
		/// Returns this hole followed by its chain, in link order.
		/// </summary>
		public IHoleElem[] getAllHoles()
		{
			if(m_next == null) return new Hole[] { this };
			
			List<Hole> hList = new List<Hole>();

			Hole h = this;
			while(h != null)
			{
				hList.Add(h); h = h.m_next;
			}

			return (hList.Count != 0 ? hList.ToArray() : null);
		}
		
		public virtual double[] getHoleDirVector() 
		{ return m_dirVect; }

		/// <summary>
		/// True when any segment was flagged by setHoleSegReachThrough.
		/// </summary>
		public virtual bool isReachThrough() 
		{
			for(int i = 0, j = m_holeSegment.Count; i < j; i++)
			{
				HoleSegment seg = (HoleSegment)m_holeSegment[i];
				if(seg.ReachThrough) return true;
			}
			return false;
		}

		/// <summary>
		/// Copies geometry arrays and deep-copies segments. The chain link, m_shapedHole and the
		/// designation are not copied.
		/// </summary>
		public virtual IHoleElem getSimpleCopy()
		{
			Hole hCopy = new Hole();

			hCopy.m_index = this.m_index;
			hCopy.m_dir = this.m_dir;
			hCopy.m_axisStart = Vectmatr.arrayCopy(this.m_axisStart);
			hCopy.m_axisEnd = Vectmatr.arrayCopy(this.m_axisEnd);
			hCopy.m_base = Vectmatr.arrayCopy(this.m_base);
			hCopy.m_lowWorld = Vectmatr.arrayCopy(this.m_lowWorld);
			hCopy.m_highWorld = Vectmatr.arrayCopy(this.m_highWorld);
			hCopy.m_dirVect = Vectmatr.arrayCopy(this.m_dirVect);
			hCopy.m_low = Vectmatr.arrayCopy(this.m_low);
			hCopy.m_high = Vectmatr.arrayCopy(this.m_high);
			
			for(int i = 0; i < this.m_holeSegment.Count; i++)
				hCopy.m_holeSegment.Add(new HoleSegment(this.m_holeSegment[i]));
			
			return hCopy;
		}

		public virtual bool isHaveCompoundHoleSegment()
		{
			for(int i = 0; i < m_holeSegment.Count; i++)
			{
				HoleSegment s = (HoleSegment)m_holeSegment[i];
				if(s.NextSegment != null) return true;
			}
			return false;
		}

		public virtual bool isShapedHole()
		{
			return m_shapedHole;
		}

		/// <summary>
		/// Segment with the greatest length, chained segments counted. Returns null when no segment
		/// is longer than 0.
		/// </summary>
		private HoleSegment getMaxLenHoleSegment()
		{
			HoleSegment max = null;
			double maxVal = 0;
            for (int i = 0; i < m_holeSegment.Count; i++)
            {
                HoleSegment s = (HoleSegment)m_holeSegment[i];
                double tmp = s.getSegmentLen(true);
                if (tmp > maxVal)
                {
                    maxVal = tmp;
                    max = s;
                }
            }
			return max;
		}

		/// <summary>
		/// Walks the NextSegment chain from the longest segment and records [StartPos, StartPos +
		/// own length] for each. It needs at least one segment of positive length, since a null
		/// start would be dereferenced.
		/// </summary>
		protected internal virtual double[][] getHoleSolidRegions()
		{
			HoleSegment max = getMaxLenHoleSegment();
            System.Collections.ArrayList al = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			
			double[] region;
			HoleSegment next;
			do
			{
				region = new double[2];
				region[0] = max.StartPos;
				region[1] = region[0] + max.getSegmentLen(false);
				al.Add(region);
				next = max.NextSegment;
				max = next;
			}while(next != null);
			
			double[][] tmp = new double[al.Count][];
			al.CopyTo(tmp);
			return tmp;
		}
		
		/// <summary>
		/// Concatenates each segment's lines. The start value passed to a segment is the full
		/// length of the last segment that produced lines, not a running total. Returns null when
		/// no lines are produced.
		/// </summary>
		public virtual HoleLine[] getHoleLines()
		{
			double startVal = 0;
			List<HoleLine> a = new List<HoleLine>();
			
			for(int i = 0; i < m_holeSegment.Count; i++)
			{
				HoleSegment s = (HoleSegment)m_holeSegment[i];
				HoleLine[] lines = s.getSegmentLines(startVal);
				
				if(lines != null)
				{
					startVal = s.getSegmentLen(true);
					for(int j = 0; j < lines.Length; j++)
						a.Add(lines[j]);
				}
			}
			
			return a.Count != 0 ? a.ToArray() : null;
		}

		/// <summary>
		/// When both holes have a designation, only the designations are compared. Otherwise the
		/// direction flags, the direction vector within epsilon, and the segments pairwise in list
		/// order must all match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null) return false;
			Hole h = obj as Hole;
			if(h == null) return false;

			if(m_designation != null && h.m_designation != null)
			{
				bool res = m_designation.Equals(h.m_designation);
				return res;
			}
			
			if(m_dir != h.m_dir) return false;
			if(!Vectmatr.inEpsilon(m_dirVect, h.m_dirVect)) return false;

			if(m_holeSegment.Count == h.m_holeSegment.Count)
			{
				for(int i = 0; i < m_holeSegment.Count; i++)
					if(!m_holeSegment[i].Equals(h.m_holeSegment[i])) return false;
			}else return false;
			
			return true;
		}

		/// <summary>
		/// Trims the front of seg so it starts at start. Both lengths shrink by the difference. For
		/// example, StartPos 2 and start 5 turn lengths 10/10 into 7/7, starting at 5.
		/// </summary>
		private HoleSegment getHoleSegment(HoleSegment seg, double start)
		{
			double diff = start - seg.StartPos;
			double startPos = start;
			double startDiam = seg.StartDiam;
			double endDiam = seg.EndDiam;
			double startDiamLen = seg.getStartDiamLen(false) - diff;
			double segLen = seg.getSegmentLen(false) - diff;

			return new HoleSegment(startPos, startDiam, endDiam, startDiamLen, segLen);
		}

		/// <summary>
		/// Applies tf forward, in place. A null vector is skipped.
		/// </summary>
		private void transformVector(double[] vec, Tform tf)
		{
			if(vec == null) return;
			tf.tformVector(vec, vec, false);
		}

		/// <summary>
		/// Only edge holes are affected. m_dir is rebuilt as DIR_EDGE plus a heading from the
		/// direction vector: +X RIGHT, -X LEFT, +Y FRONT, -Y BACK, anything else SLOPE. Direction
		/// (0,-1,0) gives EDGE|BACK (132).
		/// </summary>
		private void rotateDirConst()
		{
			if((m_dir & DIR_EDGE) == 0) return;
			m_dir = DIR_EDGE;
			if(Math.Abs(m_dirVect[0] - 1) < 0.001) m_dir |= DIR_RIGHT;	
			else if(Math.Abs(m_dirVect[0] + 1) < 0.001) m_dir |= DIR_LEFT;
			else if(Math.Abs(m_dirVect[1] - 1) < 0.001) m_dir |= DIR_FRONT;
			else if(Math.Abs(m_dirVect[1] + 1) < 0.001) m_dir |= DIR_BACK;
			else m_dir |= DIR_SLOPE;
		}

		/// <summary>
		/// Applies tf forward to every geometry field. Boxes are re-sorted because a transform can
		/// swap their corners. The direction is rebuilt by transforming base and base plus
		/// direction and subtracting, so translation cancels. dirV must be formed before the base
		/// moves. Edge headings are recomputed at the end.
		/// </summary>
		public virtual void transform(Tform tf)
		{
			if(m_lowWorld != null && m_highWorld != null)
			{
				transformVector(m_lowWorld, tf);
				transformVector(m_highWorld, tf); 
				setMinMax(m_lowWorld, m_highWorld);
			}
			
			if(m_low != null && m_high != null)
			{
				transformVector(m_low, tf);
				transformVector(m_high, tf);
				setMinMax(m_low, m_high);
			}

			transformVector(m_axisStart, tf);
			transformVector(m_axisEnd, tf);
			
			double[] dirV = new double[3] { m_base[0] + m_dirVect[0], 
				m_base[1] + m_dirVect[1], m_base[2] + m_dirVect[2] };	

			transformVector(m_base, tf);
			transformVector(dirV, tf);
			Vectmatr.Vsub(m_dirVect, dirV, m_base);

			rotateDirConst();
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#region fields
		/// <summary>
		/// Next hole in the chain, or null at the tail.
		/// </summary>
		private Hole m_next;				
		private int m_index;	
		/// <summary>
		/// World bounds of the source CAD object, used only by the coarse reject.
		/// </summary>
		private double[] m_lowWorld = null;	
		private double[] m_highWorld = null;		
		/// <summary>
		/// Sorted box of the axis ends.
		/// </summary>
		private double[] m_low = null;		
		private double[] m_high = null;		
		private double[] m_axisStart = null;	
		private double[] m_axisEnd = null;	
		/// <summary>
		/// Combination of the DIR_ flags.
		/// </summary>
		private int m_dir;	
		/// <summary>
		/// Direction of the axis from start to end, normalized where it is built.
		/// </summary>
		private double[] m_dirVect;
		/// <summary>
		/// Point from which segment positions are measured along the direction.
		/// </summary>
		private double[] m_base;	
		private List<HoleSegment> m_holeSegment = null;
		/// <summary>
		/// Set by splitHole when it collapses cone segments into one shaped cylinder.
		/// </summary>
		private bool m_shapedHole = false;
		#endregion
	}
}
