/*
 * Merges two holes into one new hole built on the first hole. When the holes share a base point
 * and direction, each hole's lines become a closed 2D profile, with x along the hole and y half
 * the diameter. The two profiles are united through ContBase.Polygons, cleaned, split into groups
 * of lines and turned into HoleSegments. setFirstHole and setSecondHole must be called before
 * getMergedHole, which also fills the shared fields m_maxHoleLen, m_setReachThrough and m_minMax
 * that the segment-building steps read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace HoleSupport {
  public class HoleMerge {
    private Hole m_hF;
    private Hole m_hS;

    /// <summary>
    /// Set by setHolesParams: true when either hole reaches through, so createHoleSegments then
    /// flags segments at least m_maxHoleLen long.
    /// </summary>
    private bool m_setReachThrough;
    private double m_maxHoleLen;
    /// <summary>
    /// Solid regions of the longer hole, filled only on the compound-segment path and read by
    /// mergeCodirectionalNS.
    /// </summary>
    private double[][] m_minMax;

    public HoleMerge() {
      m_hF = null;
      m_hS = null;
      m_minMax = null;
    }

    public virtual void setFirstHole(Hole hole) {
      m_hF = hole;
    }

    public virtual void setSecondHole(Hole hole) {
      m_hS = hole;
    }

    private void checkHoles() {
      if (m_hF == null) {
        throw new System.SystemException("First hole equals to null, call setFirstHole method.");
      } else if (m_hS == null) {
        throw new System.SystemException("Second hole equals to null, call setSecondHole method.");
      }
    }

    private bool isHaveSameBasePoint() {
      double[] bpF = m_hF.BasePoint;
      double[] bpS = m_hS.BasePoint;
      return drarebex.geom.Vectmatr.inEpsilon(bpF, bpS);
    }

    /// <summary>
    /// True when the vector from the first base point to the second is parallel, in either sense,
    /// to the second hole's axis, to within 1e-7 of |cos| = 1.
    /// </summary>
    private bool isOnOneLine() {
      double[] bpF = m_hF.BasePoint;
      double[] bpS = m_hS.BasePoint;
      double[] vF = drarebex.geom.Vectmatr.Vsub(bpS,  bpF);
      double cosVF = Common. getCos(vF, m_hS.getHoleDirVector());
      return Math.Abs(Math.Abs(cosVF) - 1) < 1E-7;
    }

    private double getHolesDirCos() {
      return Common.getCos(m_hF.getHoleDirVector(), m_hS.getHoleDirVector());
    }

    private bool isCodirectional() {
      double cos = getHolesDirCos();
      return Math.Abs(cos - 1.0) < 1E-7;
    }

    private bool isOpposite() {
      double cos = getHolesDirCos();
      return Math.Abs(cos + 1.0) < 1E-7;
    }

    private bool isHolesHaveNextSeg() {
      return m_hF.isHaveCompoundHoleSegment() || m_hS.isHaveCompoundHoleSegment();
    }

    /// <summary>
    /// Builds a flat xyz array starting at the origin, then each line's start (skipped when it
    /// meets the previous end) and end; if the last end is off the axis, a copy at y=0 closes the
    /// profile. Example: one line (0,5,0)→(10,5,0) yields (0,0,0),(0,5,0),(10,5,0),(10,0,0).
    /// </summary>
    private double[] getHoleContour(HoleLine[] hl) {
      ArrayList list = ArrayList.Synchronized(new ArrayList(10));
      double[] zero = new double[] { 0, 0, 0 };
      list.Add(zero);
      double[] point;
      for (int i = 0; i < hl.Length; i++) {
        point = hl[i].getStartPoint();

        if (i == 0) {
          list.Add(point);
        } else if (!drarebex.geom.Vectmatr.inEpsilon(point, hl[i - 1].getEndPoint())) {
          list.Add(point);
        }

        list.Add(hl[i].getEndPoint());
      }

      point = hl[hl.Length - 1].getEndPoint();
      if (!drarebex.geom.Tolerances. CompareDistance(point[1], 0)) {
        point[1] = 0;
        list.Add(point);
      }

      point = new double[list.Count * 3];
      for (int i = 0; i < point.Length; i += 3) {
        fo.FurUtil.copy_vect(point, (double[])list[i / 3], i, 0);
      }
      return point;
    }

    /// <summary>
    /// ContBase.Polygons keeps static state, so the sequence main contour, hole, Union, GetCounts,
    /// GetVertices must stay in this order; the united vertices are then reordered anticlockwise.
    /// </summary>
    private double[] getUnionContour(double[] v1, double[] v2) {
      ContBase.Polygons.SetMainContour(v1.Length, v1);
      ContBase.Polygons.SetHole(v2.Length, v2);
      ContBase.Polygons.Union();

      int[] nVertices = new int[1];
      int[] nContours = new int[1];
      int[] nHoles = new int[1];
      ContBase.Polygons.GetCounts(nVertices, nContours, nHoles);

      double[] vert = new double[nVertices[0] * 3];
      ContBase.Polygons.GetVertices(vert);

      fo.offset.OffsetContour offCont = new fo.offset.OffsetContour();
      return offCont.getAntiClockWiseVert(vert);
    }

    /// <summary>
    /// Drops a closing vertex equal to the first, then any vertex within epsilon of the last one
    /// kept.
    /// </summary>
    private double[] removeEqPoints(double[] vert) {
      double[] start = new double[3];
      double[] curr = new double[3];

      SupportClass.MemoryStream ms = new SupportClass.MemoryStream();

      int len = vert.Length;
      fo.FurUtil.copy_vect(start, vert, 0, 0);
      fo.FurUtil.copy_vect(curr, vert, 0, len - 3);
      if (drarebex.geom.Vectmatr.inEpsilon(start, curr)) {
        len -= 3;
      }

      ms.WriteDoubles(start);
      for (int i = 3; i < len; i += 3) {
        fo.FurUtil.copy_vect(curr, vert, 0, i);

        if (!drarebex.geom.Vectmatr.inEpsilon(start, curr)) {
          fo.FurUtil.copy_vect(start, curr, 0, 0);
          ms.WriteDoubles(start);
        }
      }

      // The stream length is read as 8 bytes per double, so this is the count of doubles, not of
      // points.
      len = (int)ms.Length / 8;
      if (len == 0) {
        return null;
      }

      ms.Position = 0;
      return ms.ReadDoubles(len);
    }

    /// <summary>
    /// Per-axis minimum and maximum; indV % 3 picks x, y or z from the flat array.
    /// </summary>
    private void getBounds(double[] vert, double[] low, double[] high) {
      low[0] = low[1] = low[2] = double.MaxValue;
      high[0] = high[1] = high[2] = double.MinValue;

      int ind;
      for (int indV = 0; indV < vert.Length; indV++) {
        ind = indV % 3;
        low[ind] = Math.Min(low[ind], vert[indV]);
        high[ind] = Math.Max(high[ind], vert[indV]);
      }
    }

    /// <summary>
    /// Keeps every off-axis point (y ≠ 0) but only those on-axis points at the extreme x. Example:
    /// on-axis points at x = 0, 4, 10 with range 0..10 lose x = 4.
    /// </summary>
    private double[] removeXAzisPoints(double[] vert) {
      SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
      double[] low = new double[3];
      double[] high = new double[3];
      this.getBounds(vert, low, high);

      double[] curr = new double[3];
      for (int i = 0; i < vert.Length;i += 3 ) {
        fo.FurUtil.copy_vect(curr, vert, 0, i); 
        if (!drarebex.geom.Tolerances. CompareDistance(curr[1], 0)) {
          ms.WriteDoubles(curr);
        } else if (drarebex.geom.Tolerances. CompareDistance(curr[0], low[0]) || drarebex.geom.Tolerances. CompareDistance(curr[0], high[0])) {
          ms.WriteDoubles(curr);
        } 
      }

      int len = (int)ms.Length / 8;
      if (len == 0) {
        return null;
      }

      ms.Position = 0;
      return ms.ReadDoubles(len);
    }

    /// <summary>
    /// Rotates the vertex list so the origin comes first, returning null if no vertex is at the
    /// origin. Example: origin at index 6 of 12 values gives res = vert[6..11], then vert[0..5].
    /// </summary>
    private double[] setZeroPointFirst(double[] vert) {
      double[] zp = new double[] { 0, 0, 0 };
      double[] zero = new double[3];
      int ind = -1;
      for (int i = 0; i < vert.Length; i += 3) {
        fo.FurUtil.copy_vect(zero, vert, 0, i);
        if (drarebex.geom.Vectmatr.inEpsilon(zero, zp)) {
          ind = i;
          break;
        }
      }

      if (ind == -1) {
        return null;
      }

      if (ind == 0) {
        return vert;
      }

      double[] res = new double[vert.Length];
      for (int i = 0; i < vert.Length; i += 3) {
        int c = ind + i;
        if (c >= vert.Length) {
          c -= vert.Length;
        }
        fo.FurUtil.copy_vect(res, vert, i, c);
      }
      return res;
    }

    /// <summary>
    /// v1 is the last kept vertex and v2 the candidate; when v1→v2 and v2→v3 are parallel, v2 is
    /// dropped. Example: (0,0),(5,0),(10,0),(10,3) becomes (0,0),(10,0),(10,3). At least two
    /// vertices are read.
    /// </summary>
    private double[] removeOneLinePoints(double[] vert) {
      SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
      double[] v1 = new double[3];
      double[] v2 = new double[3];
      double[] v3 = new double[3];
      double[] v4 = new double[3];
      double[] v5 = new double[3];
      double cos;

      fo.FurUtil.copy_vect(v1, vert, 0, 0);
      fo.FurUtil.copy_vect(v2, vert, 0, 3);
      ms.WriteDoubles(v1);
      for (int i = 6; i < vert.Length; i += 3) {
        fo.FurUtil.copy_vect(v3, vert, 0, i);

        drarebex.geom.Vectmatr.Vsub(v4, v1, v2);
        drarebex.geom.Vectmatr.Vsub(v5, v2, v3);
        cos = Common.getCos(v4, v5);
        if (Math.Abs(Math.Abs(cos) - 1) < 1E-7) {
          fo.FurUtil.copy_vect(v2, v3, 0, 0);
        } else {
          fo.FurUtil.copy_vect(v1, v2, 0, 0);
          fo.FurUtil.copy_vect(v2, v3, 0, 0);
          ms.WriteDoubles(v1);
        }
      }

      ms.WriteDoubles(v2);
      int len = (int)ms.Length / 8;
      if (len == 0) {
        return null;
      }

      ms.Position = 0;
      return ms.ReadDoubles(len);
    }

    /// <summary>
    /// setZeroPointFirst runs before removeOneLinePoints so the origin is the anchor vertex that is
    /// always kept; any step returning null aborts the merge.
    /// </summary>
    private double[] adjustHoleContour(double[] unCont) {
      double[] cont = this.removeEqPoints(unCont);
      if (cont == null) {
        return null;
      }
      cont = this.removeXAzisPoints(cont);
      if (cont == null) {
        return null;
      }
      cont = this.setZeroPointFirst(cont);
      if (cont == null) {
        return null;
      }
      cont = this.removeOneLinePoints(cont);
      if (cont == null) {
        return null;
      }

      return cont;
    }

    /// <summary>
    /// Turns consecutive vertex pairs into HoleLines, skipping pairs with equal x (radial steps);
    /// the last vertex is not joined back to the first.
    /// </summary>
    private HoleLine[] getLinesNotOrthoX(double[] vert) {
      List<HoleLine> list = new List<HoleLine>();
      double[] v1 = new double[3];
      double[] v2 = new double[3];
      fo.FurUtil.copy_vect(v1, vert, 0, 0);
      for (int i = 3; i < vert.Length; i += 3) {
        fo.FurUtil.copy_vect(v2, vert, 0, i);
        if (!drarebex.geom.Tolerances. CompareDistance(v1[0], v2[0])) {
          HoleLine line = new HoleLine(v1, v2);
          list.Add(line);
        }
        fo.FurUtil.copy_vect(v1, v2, 0, 0);
      }

      if (list.Count != 0) {
        return list.ToArray();
      }
      return null;
    }

    /// <summary>
    /// Groups lines into segments. A line of constant y is held as currLine with its start x set to
    /// 0. A sloped line that starts at currLine's end joins it as a pair. Otherwise currLine is
    /// emitted alone and the sloped line is handled again. A sloped line with no currLine stands
    /// alone if it starts at x=0; otherwise a horizontal line from x=0 at its start y is placed in
    /// front.
    /// </summary>
    private HoleLine[][] getSegmentsLines(double[] vert) {
      HoleLine[] lines = this.getLinesNotOrthoX(vert);
      if (lines == null) {
        return null;
      }
      ArrayList list = ArrayList.Synchronized(new ArrayList(10));

      double[] start;
      double[] end;
      HoleLine currLine = null;
      HoleLine[] add;
      for (int i = 0; i < lines.Length; i++) {
        start = lines[i].getStartPoint();
        end = lines[i].getEndPoint();
        if (currLine == null) {
          if (drarebex.geom.Tolerances. CompareDistance(start[1], end[1])) {
            start[0] = 0;
            lines[i].setStartPoint(start);
            currLine = lines[i];
          } else {
            if (drarebex.geom.Tolerances. CompareDistance(lines[i].getStartPoint()[0], 0)) {
              add = new HoleLine[] { lines[i] };
            } else {
              fo.FurUtil.copy_vect(end, start, 0, 0);
              start[0] = 0;
              add = new HoleLine[] { new HoleLine(start, end), lines[i] };
            }
            list.Add(add);
          }
        } else {
          if (drarebex.geom.Tolerances. CompareDistance(start[1], end[1])) {
            start[0] = 0;
            lines[i].setStartPoint(start);
            add = new HoleLine[] { currLine };
            currLine = lines[i];
          } else {
            if (drarebex.geom.Vectmatr.inEpsilon(currLine.getEndPoint(), start)) {
              add = new HoleLine[] { currLine, lines[i] };
            } else {
              add = new HoleLine[] { currLine };
              // Reprocesses this sloped line on the next pass, now with no currLine.
              i--;
            }
            currLine = null;
          }
          list.Add(add);
        }
      }
      if (currLine != null) {
        add = new HoleLine[] { currLine };
        list.Add(add);
      }

      if (list.Count == 0) {
        return null;
      }

      HoleLine[][] res = new HoleLine[list.Count][];
      list.CopyTo(res);
      return res;
    }

    /// <summary>
    /// Diameters are y·2. A single line gets its x length as the length argument, and the same
    /// value before it only if horizontal, else 0. A pair gets the first length and the sum.
    /// Example: (0,5)→(10,5) plus (10,5)→(12,3) gives diameters 10 and 6, with 10 and 12.
    /// </summary>
    private HoleSegment[] createHoleSegments(HoleLine[][] lines) {
      HoleSegment[] segments = new HoleSegment[lines.Length];
      double e;
      double l;
      double[] start;
      double[] end;
      for (int i = 0; i < segments.Length; i++) {
        start = lines[i][0].getStartPoint();
        end = lines[i][lines[i].Length - 1].getEndPoint();

        if (lines[i].Length == 1) {
          l = lines[i][0].getLenX();
          e = drarebex.geom.Tolerances. CompareDistance(start[1], end[1]) ? l : 0;
          segments[i] = new HoleSegment(0, start[1] * 2, end[1] * 2, e, l);
        } else {
          e = lines[i][0].getLenX();
          l = lines[i][1].getLenX();
          segments[i] = new HoleSegment(0, start[1] * 2, end[1] * 2, e, e + l);
        }

        if (m_setReachThrough) {
          // Compares via compareDistance, so a length within tolerance of m_maxHoleLen also counts
          // as reaching through.
          segments[i].ReachThrough = drarebex.geom.Tolerances.compareDistance(segments[i].SegmentLen, m_maxHoleLen) >= 0;
        }
      }
      return segments;
    }

    private HoleSegment[] getCodirHoleSeg(HoleLine[] l1, HoleLine[] l2) {
      double[] c1 = this.getHoleContour(l1);
      double[] c2 = this.getHoleContour(l2);
      double[] c = this.getUnionContour(c1, c2);
      c = this.adjustHoleContour(c);
      if (c == null) {
        return null;
      }

      HoleLine[][] lines = this.getSegmentsLines(c);
      if (lines == null) {
        return null;
      }

      HoleSegment[] segs = createHoleSegments(lines);
      return segs;
    }

    private Hole mergeCodirectional(HoleLine[] l1, HoleLine[] l2) {
      HoleSegment[] segs = getCodirHoleSeg(l1, l2);
      if (segs == null) {
        return null;
      }
      return new Hole(m_hF, segs);
    }

    /// <summary>
    /// Same profile merge, then each segment is re-cut by the solid regions of the longer hole;
    /// null when those regions are absent.
    /// </summary>
    private Hole mergeCodirectionalNS(HoleLine[] l1, HoleLine[] l2) {
      HoleSegment[] segs = getCodirHoleSeg(l1, l2);
      if (segs == null || m_minMax == null) {
        return null;
      }
      
      for (int i = 0; i < segs.Length; i++) {
        segs[i] = segs[i].getSegment(m_minMax);
      }

      return new Hole(m_hF, segs);
    }

    private Hole mergeOpposite(HoleLine[] l1, HoleLine[] l2) {
      return null;
    }

    private void setHolesParams() {
      m_maxHoleLen = Math.Max(m_hF.getHoleLen(true), m_hS.getHoleLen(true));
      // The bitwise | on bools evaluates both calls and gives the same result as ||.
      m_setReachThrough = m_hF.isReachThrough() | m_hS.isReachThrough();
    }

    private void setHolesSolidRegions() {
      // Equal lengths pick the second hole's regions.
      if (m_hF.getHoleLen(true) > m_hS.getHoleLen(true)) {
        m_minMax = m_hF.getHoleSolidRegions();
      } else {
        m_minMax = m_hS.getHoleSolidRegions();
      }
    }

    /// <summary>
    /// checkHoles runs first so a missing hole throws before any access, and setHolesParams must
    /// precede the merges that read its fields. Opposite holes with compound segments, and any
    /// configuration other than the two tested here, return null.
    /// </summary>
    public virtual Hole getMergedHole() {
      this.checkHoles();
      this.setHolesParams();

      HoleLine[] l1;
      HoleLine[] l2;
      Hole mergeHole = null;

      if (this.isHaveSameBasePoint() && this.isCodirectional()) {
        l1 = m_hF.getHoleLines();
        l2 = m_hS.getHoleLines();
        if (this.isHolesHaveNextSeg()) {
          this.setHolesSolidRegions();
          mergeHole = this.mergeCodirectionalNS(l1, l2);
        } else {
          mergeHole = this.mergeCodirectional(l1, l2);
        }
      } else if (this.isOpposite() && this.isOnOneLine()) {
        if (this.isHolesHaveNextSeg()) {
          mergeHole = null;
        } else {
          l1 = m_hF.getHoleLines();
          l2 = m_hS.getHoleLines();
          mergeHole = this.mergeOpposite(l1, l2);
        }
      }

      return mergeHole;
    }
  }

}
