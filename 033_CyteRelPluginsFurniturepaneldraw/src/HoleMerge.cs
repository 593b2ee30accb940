using System;
using System.Collections;
using fo.offset;
using drarebex.geom;
using fo;
using drarebex.util;
using PanelDrawing;
namespace CyteRel.Plugins.Furniture.paneldrawing
{
	/// <summary>
	/// Merges two holes into one; set both holes before calling getMergedHole.
	/// </summary>
	public class HoleMerge
	{
	    /// <summary> first hole
        /// </summary>
        private Hole m_hF;

	    /// <summary> second hole
        /// </summary>
        private Hole m_hS;
	    
        /// <summary> flag indicates set reach through hole
        /// </summary>
        private bool m_setReachThrough;

	    /// <summary> max depth of holes
        /// </summary>
        private double m_maxHoleLen;
	    
        /// <summary> min and max coord not for x axis
        /// </summary>
        private double[][] m_minMax; // double[3][8]; minimal and maximal points
		
		/// <summary> Initializes a new instance of the <see cref="HoleMerge"/> class. 
		/// </summary>
		public HoleMerge()
		{
			m_hF = null;
			m_hS = null;
			
			m_minMax = null;
		}

		/// <summary> Sets the first hole.
		/// </summary>
		/// <param name="hole"> the first hole.
		/// </param>
		public virtual void  setFirstHole(Hole hole)
		{
			m_hF = hole;
		}

		/// <summary> Sets the second hole.
		/// </summary>
		/// <param name="hole"> the second hole.
		/// </param>
		public virtual void  setSecondHole(Hole hole)
		{
			m_hS = hole;
		}
		
		/// <summary> Checks the holes on equal null.
		/// </summary>
		/// <exception cref="SystemException"> if either first or second hole equal null.
		/// </exception>
		private void checkHoles()
		{
			if (m_hF == null)
				throw new System.SystemException("First hole equals to null, call setFirstHole method.");
			if (m_hS == null)
				throw new System.SystemException("Second hole equals to null, call setSecondHole method.");
		}
		
		/// <summary> Checks the base point equals to each other.
		/// </summary>
		/// <returns> the boolean flag indicates base point of holes equal.
		/// </returns>
		private bool isHaveSameBasePoint()
		{
			double[] hFBP = m_hF.BasePoint;
			double[] hSBP = m_hS.BasePoint;
			
			// Holes merge only when their base points match within tolerance.
			return Vectmatr.inEpsilon(hFBP, hSBP);
		}
		
		/// <summary> Checks both holes direction are codirectional.
		/// </summary>
		/// <returns> the flag indicates codirectional wise of holes.
		/// </returns>
		private bool isOnOneLine()
		{
			double[] hFBP = m_hF.BasePoint;
			double[] hSBP = m_hS.BasePoint;
			
			// The vector between base points must lie along the second hole's axis, so the holes
			// share one line.
			double[] d = Vectmatr.Vsub(hSBP, hFBP);
			
			double cos = PanelDrUtils.getCos(d, m_hS.getHoleDirVector());
			// Accepts either sign of the cosine, since the offset may point either way along the
			// axis.
			return System.Math.Abs(System.Math.Abs(cos) - 1) < 1e-7; // codirectional
		}

		/// <summary> Gets the holes direction cos.
		/// </summary>
		/// <returns> the holes dir cos.
		/// </returns>
		private double getHolesDirCos()
		{
			return PanelDrUtils.getCos(m_hF.getHoleDirVector(), m_hS.getHoleDirVector());
		}
		
		/// <summary> Checks both holes direction are codirectional.
		/// </summary>
		/// <returns> the flag indicates codirectional wise of holes.
		/// </returns>
		private bool isCodirectional()
		{
			double cos = getHolesDirCos();
			// A tolerance of 1e-7 on the cosine allows only nearly parallel directions.
			return System.Math.Abs(cos - 1) < 1e-7; // codirectional
		}
		
		/// <summary> Checks both holes direction are opposite.
		/// </summary>
		/// <returns> the flag indicates opposite wise of holes.
		/// </returns>
		private bool isOpposite()
		{
			double cos = getHolesDirCos();
			return System.Math.Abs(cos - (- 1)) < 1e-7; // opposite
		}
		
		/// <summary> Checks the holes have next segment<br>
		/// next segment may be presented as joint or mitre hole.
		/// </summary>
		/// <returns> the boolean flag.
		/// </returns>
		private bool isHolesHaveNextSeg()
		{
			return m_hF.isHaveCompoundHoleSegment() || m_hS.isHaveCompoundHoleSegment();
		} // isHolesHaveNextSeg
		
		/// <summary> Gets the contour of hole.
		/// </summary>
		/// <param name="hl"> the hole lines for hole.
		/// </param>
		/// <returns> the hole contours.
		/// </returns>
		private double[] getHoleContour(HoleLine[] hl)
		{
			// The contour starts at the origin, so it is closed against the hole axis.
			ArrayList vert = ArrayList.Synchronized(new ArrayList(10));
			double[] point = new double[]{0, 0, 0};
			
			vert.Add(point);
			for (int i = 0; i < hl.Length; i++)
			{
				point = hl[i].getStartPoint();
				
				if (i == 0)
				{
					// A start point is added only where it breaks from the previous end point, so
					// touching lines do not make duplicates.
					vert.Add(point);
				}
				else if (!Vectmatr.inEpsilon(point, hl[i - 1].getEndPoint()))
				{
					vert.Add(point);
				}
				vert.Add(hl[i].getEndPoint());
			} // for each hole line
			
			// add end point x z on 0 z
			point = hl[hl.Length - 1].getEndPoint();
			// If the last end point is off the axis, its projection onto y = 0 is added to close
			// the outline.
			if (!Tolerances.CompareDistance(point[1], 0))
			{
				point[1] = 0;
				vert.Add(point);
			}
			
			point = new double[vert.Count * 3];
			for (int i = 0; i < point.Length; i += 3)
			{
				// Packs the points into a flat x,y,z array for the polygon library.
				FurUtil.copy_vect(point, (double[]) vert[i / 3], i, 0);
			}
			
			return point;
		} // getHoleContour
		
		/// <summary> Gets the contours union.
		/// </summary>
		/// <param name="v1"> the first contour.
		/// </param>
		/// <param name="v2"> the second contour.
		/// </param>
		/// <returns> the array - union of v1 and v2.
		/// </returns>
		private double[] getUnionContour(double[] v1, double[] v2)
		{
			// The first contour is passed as the main contour and the second as the hole, and then
			// the union is taken; the result comes back anticlockwise.
			ContBase.Polygons.SetMainContour(v1.Length, v1);
			ContBase.Polygons.SetHole(v2.Length, v2);
			ContBase.Polygons.Union();
			int[] firstCount = new int[1];
			int[] firstHoleCount = new int[1];
			int[] secondHoleCount = new int[1];
			ContBase.Polygons.GetCounts(firstCount, firstHoleCount, secondHoleCount);
			double[] res = new double[firstCount[0] * 3];
			ContBase.Polygons.GetVertices(res);
			OffsetContour oc = new OffsetContour();
			return oc.getAntiClockWiseVert(res);
		} // getUnionContour
		
		/// <summary> Removes the equals points from contour.
		/// </summary>
		/// <param name="vert"> the contour.
		/// </param>
		/// <returns> the adjusted contour.
		/// </returns>
		private double[] removeEqPoints(double[] vert)
		{
			double[] p1 = new double[3];
			double[] p2 = new double[3];
			
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
			int len = vert.Length;
			
			FurUtil.copy_vect(p1, vert, 0, 0);
			// If the last point repeats the first, it is dropped from a closed contour.
			FurUtil.copy_vect(p2, vert, 0, len - 3);
			
			if (Vectmatr.inEpsilon(p1, p2))
			{
				len -= 3;
			}
			
			ms.WriteDoubles(p1);
			
			for (int i = 3; i < len; i += 3)
			{
				FurUtil.copy_vect(p2, vert, 0, i);
				
				if (!Vectmatr.inEpsilon(p1, p2))
				{
					FurUtil.copy_vect(p1, p2, 0, 0);
					ms.WriteDoubles(p1);
				}
			}
			
			// The stream length is in bytes, eight per double; null means no points were left.
			len = (int) ms.Length / 8;
			if (len == 0)
			{
				return null;
			}
			
			ms.Position = 0;
			return ms.ReadDoubles(len);
		} // removeEqPoints
		
		/// <summary> Gets the bounding box of contour.
		/// </summary>
		/// <param name="vert"> the contour.
		/// </param>
		/// <param name="low"> the min points.
		/// </param>
		/// <param name="high"> the max points.
		/// </param>
		private void getBounds(double[] vert, double[] low, double[] high)
		{
			low[0] = low[1] = low[2] = System.Double.MaxValue;
			// Double.MinValue is the most negative double, so any coordinate raises it.
			high[0] = high[1] = high[2] = System.Double.MinValue;
			
			int k = 0;
			for (int i = 0; i < vert.Length; i++)
			{
				k = i % 3;
				low[k] = System.Math.Min(low[k], vert[i]);
				high[k] = System.Math.Max(high[k], vert[i]);
			}
		} // getBounds
		
		/// <summary> Removes the points on x axis but box border points.
		/// </summary>
		/// <param name="vert"> the vert.
		/// </param>
		/// <returns> the result points.
		/// </returns>
		private double[] removeXAzisPoints(double[] vert)
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
			double[] low = new double[3];
			double[] high = new double[3];
			getBounds(vert, low, high);
			
			double[] p = new double[3];
			for (int i = 0; i < vert.Length; i += 3)
			{
				FurUtil.copy_vect(p, vert, 0, i);
				
				// Points off the axis stay; of the axis points, only those at the x extremes stay.
				if (!Tolerances.CompareDistance(p[1], 0))
				{
					ms.WriteDoubles(p);
				}
				else if (Tolerances.CompareDistance(p[0], low[0]) || Tolerances.CompareDistance(p[0], high[0]))
				{
					ms.WriteDoubles(p);
				}
			}
			
			int len = (int) ms.Length / 8;
			if (len == 0)
			{
				return null;
			}
			
			ms.Position = 0;
			return ms.ReadDoubles(len);
		} // removeXAzisPoints
		
		/// <summary> Sets the zero point first.
		/// </summary>
		/// <param name="vert"> the vert.
		/// </param>
		/// <returns> the coord.
		/// </returns>
		private double[] setZeroPointFirst(double[] vert)
		{
			double[] zerop = new double[]{0, 0, 0};
			
			double[] zp = zerop;
			double[] db = new double[3];
			int pos = - 1;
			int h;
			
			for (h = 0; h < vert.Length; h += 3)
			{
				FurUtil.copy_vect(db, vert, 0, h);
				
				// Rotates the contour so that the origin comes first, keeping the order of points;
				// null if there is no origin point.
				if (Vectmatr.inEpsilon(db, zp))
				{
					pos = h;
					break;
				}
			}
			
			if (pos == - 1)
			{
				return null;
			}
			else if (pos == 0)
			{
				return vert;
			}
			
			double[] res = new double[vert.Length];
			for (h = 0; h < vert.Length; h += 3)
			{
				int p = pos + h;
				// Wraps the index around, for example with pos 6 and length 12, h 6 reads index 0.
				if (p >= vert.Length)
				{
					p -= vert.Length;
				}
				
				FurUtil.copy_vect(res, vert, h, p);
			}
			
			return res;
		} // setZeroPointFirst
		
		/// <summary> Removes the one line points.
		/// </summary>
		/// <param name="vert"> the vert.
		/// </param>
		/// <returns> the coord.
		/// </returns>
		private double[] removeOneLinePoints(double[] vert)
		{
			SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
			
			double[] p1 = new double[3];
			double[] p2 = new double[3];
			double[] p3 = new double[3];
			double[] vec1 = new double[3];
			double[] vec2 = new double[3];
			
			FurUtil.copy_vect(p1, vert, 0, 0);
			FurUtil.copy_vect(p2, vert, 0, 3);
			
			ms.WriteDoubles(p1);
			
			// Drops a middle point when the two neighbouring edges are parallel, with the same
			// 1e-7 cosine tolerance.
			for (int i = 6; i < vert.Length; i += 3)
			{
				FurUtil.copy_vect(p3, vert, 0, i);
				
				Vectmatr.Vsub(vec1, p1, p2);
				Vectmatr.Vsub(vec2, p2, p3);
				double cos = PanelDrUtils.getCos(vec1, vec2);
				
				if (System.Math.Abs(System.Math.Abs(cos) - 1) < 1e-7)
				{
					FurUtil.copy_vect(p2, p3, 0, 0);
				}
				else
				{
					FurUtil.copy_vect(p1, p2, 0, 0);
					FurUtil.copy_vect(p2, p3, 0, 0);
					ms.WriteDoubles(p1);
				}
			}
			// The last kept point is always written, so at least two points come out.
			ms.WriteDoubles(p2);
			
			int len = (int) ms.Length / 8;
			if (len == 0)
			{
				return null;
			}
			
			ms.Position = 0;
			return ms.ReadDoubles(len);
		} // removeOneLinePoints

		/// <summary> Adjusts the hole contour.
		/// </summary>
		/// <param name="unCont"> the unadjusted contour.
		/// </param>
		/// <returns> the contour.
		/// </returns>
		private double[] adjustHoleContour(double[] unCont)
		{
			// The order matters: rotating to the origin only works after duplicate points and
			// extra axis points are gone.
			double[] cont = removeEqPoints(unCont);
			if (cont == null)
			{
				return null;
			}
			
			cont = removeXAzisPoints(cont);
			if (cont == null)
			{
				return null;
			}
			
			cont = setZeroPointFirst(cont);
			if (cont == null)
			{
				return null;
			}
			
			cont = removeOneLinePoints(cont);
			if (cont == null)
			{
				return null;
			}
			
			return cont;
		} // adjustHoleContour
		
		/// <summary> Gets the hole lines where lines is not orthogonal axis x.
		/// </summary>
		/// <param name="vert"> the hole contour without segments info.
		/// </param>
		/// <returns> the coord.
		/// </returns>
		private HoleLine[] getLinesNotOrthoX(double[] vert)
		{
			ArrayList list = ArrayList.Synchronized(new ArrayList(10));
			double[] prev = new double[3];
			double[] one = new double[3];
			
			FurUtil.copy_vect(prev, vert, 0, 0);
			for (int i = 3; i < vert.Length; i += 3)
			{
				FurUtil.copy_vect(one, vert, 0, i);
				
				// Lines with the same x are skipped, so only the lines running along the hole axis
				// stay.
				if (!Tolerances.CompareDistance(prev[0], one[0]))
				{
					HoleLine hl = new HoleLine(prev, one);
					list.Add(hl);
				}
				
				FurUtil.copy_vect(prev, one, 0, 0);
			}
			
			if (list.Count != 0)
				return (HoleLine[]) list.ToArray(typeof(HoleLine));
			else
				return null;
		} // getLinesNotOrthoX
		
		/// <summary> Gets the hole lines that grouped by hole segments.
		/// </summary>
		/// <param name="vert"> the vert.
		/// </param>
		/// <returns> the segments lines.
		/// </returns>
		private HoleLine[][] getSegmentsLines(double[] vert)
		{
			HoleLine[] hls = getLinesNotOrthoX(vert);
			
			if (hls == null)
			{
				return null;
			}
			
			ArrayList list = ArrayList.Synchronized(new ArrayList(10));
			double[] p1;
			double[] p2;
			
			HoleLine pre = null;
			HoleLine[] next;
			for (int i = 0; i < hls.Length; i++)
			{
				p1 = hls[i].getStartPoint();
				p2 = hls[i].getEndPoint();
				
				if (pre == null)
				{
					// A line at constant y is the top border; it is stretched back to x = 0 and
					// held as pre to be paired with the next line.
					if (Tolerances.CompareDistance(p1[1], p2[1]))
					{
						// up border excess
						p1[0] = 0;
						hls[i].setStartPoint(p1);
						pre = hls[i];
					}
					else
					{
						if (Tolerances.CompareDistance(hls[i].getStartPoint()[0], 0))
						{
							next = new HoleLine[]{hls[i]};
						}
						else
						{
							// create one more hole
							FurUtil.copy_vect(p2, p1, 0, 0);
							p1[0] = 0;
							HoleLine alone = new HoleLine(p1, p2);
							next = new HoleLine[]{alone, hls[i]};
						}
						list.Add(next);
					}
				}
				else
				{
					if (Tolerances.CompareDistance(p1[1], p2[1]))
					{
						// up border excess
						p1[0] = 0;
						hls[i].setStartPoint(p1);
						next = new HoleLine[]{pre};
						pre = hls[i];
					}
					else
					{
						if (Vectmatr.inEpsilon(pre.getEndPoint(), p1))
						{
							next = new HoleLine[]{pre, hls[i]};
						}
						else
						{
							next = new HoleLine[]{pre};
							// When the lines do not join, pre goes out alone and this line is
							// processed again.
							i--;
						}
						pre = null;
					}
					
					list.Add(next);
				}
			}
			
			if (pre != null)
			{
				next = new HoleLine[]{pre};
				list.Add(next);
			}
			
			if (list.Count == 0)
				return null;
			
			HoleLine[][] linesPerSegments = new HoleLine[list.Count][];
			list.CopyTo(linesPerSegments);
			return linesPerSegments;
		} // getSegmentsLines

		/// <summary> Creates the hole segments.
		/// </summary>
		/// <param name="lines"> the lines grouped per one hole segment.
		/// </param>
		/// <returns> the segments.
		/// </returns>
		private HoleSegment[] createHoleSegments(HoleLine[][] lines)
		{
			HoleSegment[] rv = new HoleSegment[lines.Length];

			double start, end2;
			
			double[] pInner;
			double[] pOuter;
			
			for (int i = 0; i < rv.Length; i++)
			{
				pInner = lines[i][0].getStartPoint();
				pOuter = lines[i][lines[i].Length - 1].getEndPoint();
				
				if (lines[i].Length == 1)
				{
					end2 = lines[i][0].getLenX();
					start = Tolerances.CompareDistance(pInner[1], pOuter[1])?end2:0;
					// Segment diameters are twice the y radius; a flat single line runs end2 to
					// end2, while a sloped one runs from 0 to its length.
					rv[i] = new HoleSegment(0, pInner[1] * 2, pOuter[1] * 2, start, end2);
				}
				else
				{
					start = lines[i][0].getLenX();
					end2 = lines[i][1].getLenX();
					// A pair of lines gives the first line's length as the start, plus the second
					// line's length as the end.
					rv[i] = new HoleSegment(0, pInner[1] * 2, pOuter[1] * 2, start, start + end2);
				}
				
				if (m_setReachThrough)
				{
					// When either input hole reached through, each segment at least as long as the
					// deepest hole is marked reach through.
					rv[i].ReachThrough = (Tolerances.compareDistance(rv[i].SegmentLen, m_maxHoleLen) >= 0);
				} // set reach
			}
			
			return rv;
		} // createHoleSegments
		
		/// <summary> Gets the hole's segments of <code>l1</code> and <code>l2</code>.
		/// </summary>
		/// <param name="l1"> the first hole's lines.
		/// </param>
		/// <param name="l2"> the second hole's lines.
		/// </param>
		/// <returns> the segments
		/// </returns>
		private HoleSegment[] getCodirHoleSeg(HoleLine[] l1, HoleLine[] l2)
		{
			double[] v1 = getHoleContour(l1);
			double[] v2 = getHoleContour(l2);
			
			double[] cont = getUnionContour(v1, v2);
			cont = adjustHoleContour(cont);
			
			if (cont == null)
			{
				return null;
			}
			HoleLine[][] holeLines = getSegmentsLines(cont);
			
			if (holeLines == null)
			{
				return null;
			}
			HoleSegment[] seg = createHoleSegments(holeLines);
			return seg;
		} // getCodirHoleSeg

		/// <summary> Merge codirectional holes.
		/// </summary>
		/// <param name="l1"> the first hole's lines.
		/// </param>
		/// <param name="l2"> the second hole's lines.
		/// </param>
		/// <returns> the hole equals to merge of l1 and l2.
		/// </returns>
		private Hole mergeCodirectional(HoleLine[] l1, HoleLine[] l2)
		{
			HoleSegment[] segments = getCodirHoleSeg(l1, l2);
			if (segments == null)
			{
				return null;
			}
			// The merged hole takes its other properties from the first hole.
			return new Hole(m_hF, segments);
		} // mergeCodirectional

		/// <summary> Merge codirectional holes on the non select axis.
		/// </summary>
		/// <param name="l1"> the first hole's lines.
		/// </param>
		/// <param name="l2"> the second hole's lines.
		/// </param>
		/// <returns> the hole equals to merge of l1 and l2.
		/// </returns>
		private Hole mergeCodirectionalNS(HoleLine[] l1, HoleLine[] l2)
		{
			HoleSegment[] segments = getCodirHoleSeg(l1, l2);
			if (segments == null || m_minMax == null)
			{
				return null;
			}
			
			for (int i = 0; i < segments.Length; i++)
			{
				// Each segment is clipped to the solid regions of the longer hole.
				segments[i] = segments[i].getSegment(m_minMax);
			}
			
			return new Hole(m_hF, segments);
		} // mergeCodirectionalNS
		
		/// <summary> Merge opposite holes on the same line.
		/// </summary>
		/// <param name="l1"> the first hole's lines.
		/// </param>
		/// <param name="l2"> the second hole's lines.
		/// </param>
		/// <returns> the hole equals to merge of l1 and l2.
		/// </returns>
		private Hole mergeOpposite(HoleLine[] l1, HoleLine[] l2)
		{
			// Always null, so opposite holes never merge.
			return null;
		} // mergeOpposite
		
		/// <summary> Sets the holes some params.
		/// </summary>
		private void  setHolesParams()
		{
			m_maxHoleLen = System.Math.Max(m_hF.getHoleLen(true), m_hS.getHoleLen(true));
			m_setReachThrough = m_hF.isReachThrough() | m_hS.isReachThrough();
		}

		/// <summary> Sets the holes solid regions.
		/// </summary>
		private void  setHolesSolidRegions()
		{
			if (m_hF.getHoleLen(true) > m_hS.getHoleLen(true))
			{
				m_minMax = m_hF.getHoleSolidRegions();
			}
			else
			{
				m_minMax = m_hS.getHoleSolidRegions();
			}
		}

		/// <summary> Gets the merged holes.
		/// </summary>
		/// <returns> the merged holes as one.
		/// </returns>
		public virtual Hole getMergedHole()
		{
			checkHoles();
			// Must run before any merge, because createHoleSegments reads the maximum length and
			// the reach-through flag.
			setHolesParams();
			
			HoleLine[] l1;
			HoleLine[] l2;
			Hole hole = null;
			// Only two cases merge: same base and same direction, or opposite directions on one
			// line; anything else returns null.
			if (isHaveSameBasePoint() && isCodirectional())
			{
			    
				l1 = m_hF.getHoleLines();
				l2 = m_hS.getHoleLines();
				if (isHolesHaveNextSeg())
				{
					setHolesSolidRegions();
					hole = mergeCodirectionalNS(l1, l2);
				}
				else
				{
					hole = mergeCodirectional(l1, l2);
				}
			}
			else if (isOpposite() && isOnOneLine())
			{
				if (isHolesHaveNextSeg())
				{
					hole = null;
				}
				else
				{
					l1 = m_hF.getHoleLines();
					l2 = m_hS.getHoleLines();
					hole = mergeOpposite(l1, l2);
				}
			}
			
			if (hole != null)
				hole.getHoleDesignation();
			
			return hole;
		} // getMergedHole
	}
}
