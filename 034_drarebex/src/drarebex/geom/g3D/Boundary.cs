/*
 * Abstract 3D boundary where subclasses supply per-point tests: on the surface, inside inclusive
 * or exclusive, per axis, and signed overrun and indent values. This class lifts those tests to
 * whole point sets. The "all points" checks stop at the first failure and the "any point" checks
 * stop at the first success. The Max and Indent methods first copy each point of a PointsSetLCS
 * and apply its LocalCS, so the caller's points are never moved. Per axis they keep the signed
 * value of largest magnitude. The static Indent tries a list of boundaries in turn and stops at
 * the first one that reports indents.
 */
using System;
using System.Collections.Generic;

namespace drarebex.geom.g3D
{
    public abstract class Boundary
    {
        // check is point on bounadry surface
        public abstract bool LocateOn(Point pt);

        // check is point on bounadry surface or inside
        public abstract bool LocateInInclusive(Point pt);

        // check is point on bounadry surface or inside at X axis
        public abstract bool LocateInInclusiveX(Point pt);

        // check is point on bounadry surface or inside at Y axis
        public abstract bool LocateInInclusiveY(Point pt);

        // check is point on bounadry surface or inside at Z axis
        public abstract bool LocateInInclusiveZ(Point pt);

        // check is point inside boundary excluding surface
        public abstract bool LocateInExclusive(Point pt);

        // Methods checks amount of deviation from boundary surface for points 
        // returns positive is point is under surface of boundary, negative if above

        // check along X axis
        public abstract double OverrunX(Point pt);

        // check along Y axis
        public abstract double OverrunY(Point pt);

        // check along Z axis
        public abstract double OverrunZ(Point pt);

        // get step back along X and Y axis
        public abstract double IndentX(Point pt);
        public abstract double IndentY(Point pt);
        /// <summary>
        /// Per-point form behind the set-level Indent methods below: the implementation fills
        /// offsMin and offsMax and returns whether it produced values. Callers read the two points
        /// only after a true result.
        /// </summary>
        public abstract bool Indent(Point pt, Point offsMin, Point offsMax);

        // get step back along Z axis
        public abstract double IndentZ(Point pt);

        /// <summary>
        /// True only if every point lies on the surface; an empty set gives true because located
        /// starts true. The loop stops at the first point that fails.
        /// </summary>
        public bool LocateOn(PointsSet pSet)
        {
            bool located = true;
            foreach (Point pt in pSet)
            {
                located = LocateOn(pt);
                if (located == false)
                {
                    break;
                }
            }
            return located;
        }

        /// <summary>
        /// Same pattern as LocateOn(PointsSet), using the inclusive test: every point must be on or
        /// inside, and an empty set gives true.
        /// </summary>
        public bool LocateInInclusive(PointsSet pSet)
        {
            bool located = true;
            foreach (Point pt in pSet)
            {
                located = LocateInInclusive(pt);
                if (located == false)
                {
                    break;
                }
            }
            return located;
        }

        // check is points set located any point inside boundary
        public bool LocateCrossInclusive(PointsSet pSet)
        {
            // Reverse pattern: starts false and stops at the first point on or inside, so an empty
            // set gives false.
            bool located = false;
            foreach (Point pt in pSet)
            {
                located = LocateInInclusive(pt);
                if (located == true)
                {
                    break;
                }
            }
            return located;
        }

        /// <summary>
        /// Every point must pass the X-axis inclusive test; empty gives true.
        /// </summary>
        public bool LocateInInclusiveX(PointsSet pSet)
        {
            bool located = true;
            foreach (Point pt in pSet)
            {
                located = LocateInInclusiveX(pt);
                if (located == false)
                {
                    break;
                }
            }
            return located;
        }

        /// <summary>
        /// Every point must pass the Y-axis inclusive test; empty gives true.
        /// </summary>
        public bool LocateInInclusiveY(PointsSet pSet)
        {
            bool located = true;
            foreach (Point pt in pSet)
            {
                located = LocateInInclusiveY(pt);
                if (located == false)
                {
                    break;
                }
            }
            return located;
        }

        /// <summary>
        /// Every point must pass the Z-axis inclusive test; empty gives true.
        /// </summary>
        public bool LocateInInclusiveZ(PointsSet pSet)
        {
            bool located = true;
            foreach (Point pt in pSet)
            {
                located = LocateInInclusiveZ(pt);
                if (located == false)
                {
                    break;
                }
            }
            return located;
        }

        /// <summary>
        /// Every point must lie strictly inside, not on the surface; empty gives true.
        /// </summary>
        public bool LocateInExclusive(PointsSet pSet)
        {
            bool located = true;
            foreach (Point pt in pSet)
            {
                located = LocateInExclusive(pt);
                if (located == false)
                {
                    break;
                }
            }
            return located;
        }

        // check is points set located any point inside on surface
        public bool LocateCrossExclusive(PointsSet pSet)
        {
            // True as soon as one point lies strictly inside; empty gives false.
            bool located = false;
            foreach (Point pt in pSet)
            {
                located = LocateInExclusive(pt);
                if (located == true)
                {
                    break;
                }
            }
            return located;
        }

        /// <summary>
        /// True when some pair of points that both lie on the surface has its midpoint strictly
        /// inside, meaning the segment between them passes through the interior. With fewer than
        /// two points on the surface the pair loops do not run and the result is false. Points are
        /// tested as given, with no local transform.
        /// </summary>
        public bool LocateOver(PointsSet pSet)
        {
            bool located = false;
            PointsSet onSet = new PointsSet();
            foreach (Point pt in pSet)
            {
                if (LocateOn(pt))
                {
                    onSet.Add(pt);
                }
            }
            // One point object is reused, and SetMiddle overwrites it for each pair.
            Point middle = new Point();
            for (int i = 0; i < onSet.Count - 1; i++)
            {
                for (int j = i + 1; j < onSet.Count; j++)
                {
                    middle.SetMiddle(onSet[i], onSet[j]);
                    if (LocateInExclusive(middle))
                    {
                        located = true;
                        return located;
                    }
                }
            }
            return located;
        }

        /// <summary>
        /// Every point is copied into chkpnt and moved by LocalCS before OverrunX, so pSet itself
        /// is unchanged. The signed value with the largest magnitude wins, and the first one wins a
        /// tie. Example: overruns 2, -5, 3 give -5. An empty set, or all zero overruns, gives 0.
        /// </summary>
        public double OverrunMaxX(PointsSetLCS pSet)
        {
            double resVal = 0;
            double maxVal = 0;
            Point chkpnt = new Point();
            foreach (Point pt in pSet)
            {
                pt.CopyTo(chkpnt);
                chkpnt.ApplyTform(pSet.LocalCS, false);
                double sVal = OverrunX(chkpnt);
                if (Math.Abs(sVal) > maxVal)
                {
                    resVal = sVal;
                    maxVal = Math.Abs(resVal);
                }
            }
            return resVal;
        }

        /// <summary>
        /// Same selection as OverrunMaxX, using OverrunY.
        /// </summary>
        public double OverrunMaxY(PointsSetLCS pSet)
        {
            double resVal = 0;
            double maxVal = 0;
            Point chkpnt = new Point();
            foreach (Point pt in pSet)
            {
                pt.CopyTo(chkpnt);
                chkpnt.ApplyTform(pSet.LocalCS, false);
                double sVal = OverrunY(chkpnt);
                if (Math.Abs(sVal) > maxVal)
                {
                    resVal = sVal;
                    maxVal = Math.Abs(resVal);
                }
            }
            return resVal;
        }

        /// <summary>
        /// Same selection as OverrunMaxX, using OverrunZ.
        /// </summary>
        public double OverrunMaxZ(PointsSetLCS pSet)
        {
            double resVal = 0;
            double maxVal = 0;
            Point chkpnt = new Point();
            foreach (Point pt in pSet)
            {
                pt.CopyTo(chkpnt);
                chkpnt.ApplyTform(pSet.LocalCS, false);
                double sVal = OverrunZ(chkpnt);
                if (Math.Abs(sVal) > maxVal)
                {
                    resVal = sVal;
                    maxVal = Math.Abs(resVal);
                }
            }
            return resVal;
        }

        /// <summary>
        /// Same selection as OverrunMaxX, using IndentX on the transformed copies.
        /// </summary>
        public double IndentMaxX(PointsSetLCS pSet)
        {
            double resVal = 0;
            double maxVal = 0;
            Point chkpnt = new Point();
            foreach (Point pt in pSet)
            {
                pt.CopyTo(chkpnt);
                chkpnt.ApplyTform(pSet.LocalCS, false);
                double sVal = IndentX(chkpnt);
                if (Math.Abs(sVal) > maxVal)
                {
                    resVal = sVal;
                    maxVal = Math.Abs(resVal);
                }
            }
            return resVal;
        }

        /// <summary>
        /// Same selection as OverrunMaxX, using IndentY.
        /// </summary>
        public double IndentMaxY(PointsSetLCS pSet)
        {
            double resVal = 0;
            double maxVal = 0;
            Point chkpnt = new Point();
            foreach (Point pt in pSet)
            {
                pt.CopyTo(chkpnt);
                chkpnt.ApplyTform(pSet.LocalCS, false);
                double sVal = IndentY(chkpnt);
                if (Math.Abs(sVal) > maxVal)
                {
                    resVal = sVal;
                    maxVal = Math.Abs(resVal);
                }
            }
            return resVal;
        }

        /// <summary>
        /// Same selection as OverrunMaxX, using IndentZ.
        /// </summary>
        public double IndentMaxZ(PointsSetLCS pSet)
        {
            double resVal = 0;
            double maxVal = 0;
            Point chkpnt = new Point();
            foreach (Point pt in pSet)
            {
                pt.CopyTo(chkpnt);
                chkpnt.ApplyTform(pSet.LocalCS, false);
                double sVal = IndentZ(chkpnt);
                if (Math.Abs(sVal) > maxVal)
                {
                    resVal = sVal;
                    maxVal = Math.Abs(resVal);
                }
            }
            return resVal;
        }

        // check points which are inside boundary and check for maximum value of indent
		public bool IndentMax(PointsSetLCS pSet, Point offs)
		{
            // Only transformed points on or inside the boundary count. gotValue becomes true at
            // the first such point, even if all its indents are zero. Each axis of offs is written
            // only when a larger magnitude turns up, so an axis that never does keeps whatever the
            // caller put in offs.
            bool gotValue = false;

            Point indentMax = new Point(); // maximal values of summary indent for indented verticles
            Point pndentVal = new Point(); // summary indent for verticle
            Point ptchk = new Point();

            foreach (Point pt in pSet)
            {
                pt.CopyTo(ptchk);
                ptchk.ApplyTform(pSet.LocalCS, false);
                if (LocateInInclusive(ptchk))
                {
                    gotValue = true;
                    pndentVal.X = IndentX(ptchk);
                    pndentVal.Y = IndentY(ptchk);
                    pndentVal.Z = IndentZ(ptchk);
                    // The three axes are picked independently, so offs can mix values from
                    // different points. Example: point A indents (4,-1,0) and B indents (-2,3,0),
                    // giving (4,3,0).
                    if (Math.Abs(pndentVal.X) > indentMax.X)
                    {
                        offs.X = pndentVal.X;
                        indentMax.X = Math.Abs(offs.X);
                    }
                    if (Math.Abs(pndentVal.Y) > indentMax.Y)
                    {
                        offs.Y = pndentVal.Y;
                        indentMax.Y = Math.Abs(offs.Y);
                    }
                    if (Math.Abs(pndentVal.Z) > indentMax.Z)
                    {
                        offs.Z = pndentVal.Z;
                        indentMax.Z = Math.Abs(offs.Z);
                    }
                }
            }
            return gotValue;
		}

        /// <summary>
        /// Boundaries are tried in list order, and the first one that reports an inside point
        /// appends its offsets to offsList and ends the search. Later boundaries are never checked.
        /// An empty list gives false.
        /// </summary>
        public static bool Indent(List<Boundary> boundarisList, PointsSetLCS pSet, PointsSetLCS offsList)
        {
            foreach (Boundary bnd in boundarisList)
            {
                if (bnd.Indent(pSet, offsList))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Splits the low and high offsets into single-axis points and skips zero components, so at
        /// most six entries are appended. Existing entries of offsList are kept, and the whole list
        /// is then sorted with Point.ComparePointSummOffsetValue. Example: low (-2,0,0) and high
        /// (0,3,0) append (-2,0,0) and (0,3,0).
        /// </summary>
        public bool Indent(PointsSetLCS pSet, PointsSetLCS offsList)
        {
            Point lowOffs = new Point();
            Point highOffs = new Point();
            bool gotVal = Indent(pSet, lowOffs, highOffs);
            if (gotVal)
            {
                if (lowOffs.X != 0)
                {
                    offsList.Add(new Point(lowOffs.X, 0, 0));
                }
                if (lowOffs.Y != 0)
                {
                    offsList.Add(new Point(0, lowOffs.Y, 0));
                }
                if (lowOffs.Z != 0)
                {
                    offsList.Add(new Point(0, 0, lowOffs.Z));
                }
                if (highOffs.X != 0)
                {
                    offsList.Add(new Point(highOffs.X, 0, 0));
                }
                if (highOffs.Y != 0)
                {
                    offsList.Add(new Point(0, highOffs.Y, 0));
                }
                if (highOffs.Z != 0)
                {
                    offsList.Add(new Point(0, 0, highOffs.Z));
                }
                if (offsList.Count > 1)
                {
                    offsList.Sort(Point.ComparePointSummOffsetValue);
                }
            }
            return gotVal;
        }

        // check points which are inside boundary and check for maximum value of indent
        public bool Indent(PointsSetLCS pSet, Point lowOffs, Point highOffs)
        {
            bool gotValue = false;

            // Both outputs are reset to zero first, so results never carry over from an earlier
            // call.
            lowOffs.LoadData(0, 0, 0);
            lowOffs.CopyTo(highOffs);
            Point lowIndentMax = new Point(); // maximal values of summary indent for indented verticles
            Point highIndentMax = new Point(); // maximal values of summary indent for indented verticles
            Point curLowOffs = new Point(); // summary indent for verticle
            Point curHighOffs = new Point(); // summary indent for verticle
            Point ptchk = new Point();

            foreach (Point pt in pSet)
            {
                pt.CopyTo(ptchk);
                ptchk.ApplyTform(pSet.LocalCS, false);
                // gotValue is set for any point on or inside, even when the per-point Indent below
                // returns false and nothing is merged.
                if (LocateInInclusive(ptchk))
                {
                    gotValue = true;
                    bool gotVal = Indent(ptchk, curLowOffs, curHighOffs);
                    if (gotVal)
                    {
                        // Low and high offsets are tracked separately. Each axis keeps the signed
                        // value of largest magnitude seen so far, as in IndentMax.
                        if (Math.Abs(curLowOffs.X) > lowIndentMax.X)
                        {
                            lowOffs.X = curLowOffs.X;
                            lowIndentMax.X = Math.Abs(lowOffs.X);
                        }
                        if (Math.Abs(curLowOffs.Y) > lowIndentMax.Y)
                        {
                            lowOffs.Y = curLowOffs.Y;
                            lowIndentMax.Y = Math.Abs(lowOffs.Y);
                        }
                        if (Math.Abs(curLowOffs.Z) > lowIndentMax.Z)
                        {
                            lowOffs.Z = curLowOffs.Z;
                            lowIndentMax.Z = Math.Abs(lowOffs.Z);
                        }
                        if (Math.Abs(curHighOffs.X) > highIndentMax.X)
                        {
                            highOffs.X = curHighOffs.X;
                            highIndentMax.X = Math.Abs(highOffs.X);
                        }
                        if (Math.Abs(curHighOffs.Y) > highIndentMax.Y)
                        {
                            highOffs.Y = curHighOffs.Y;
                            highIndentMax.Y = Math.Abs(highOffs.Y);
                        }
                        if (Math.Abs(curHighOffs.Z) > highIndentMax.Z)
                        {
                            highOffs.Z = curHighOffs.Z;
                            highIndentMax.Z = Math.Abs(highOffs.Z);
                        }
                   }
                }
            }
            return gotValue;
        }

        // check points which are inside boundary and check for maximum value of indent
        public bool IndentMax(PointsSetLCS pSet, PointsSet offs)
        {
            // Low and high are gathered differently. An axis of offslow is replaced by any smaller
            // signed value, so it tracks the most negative indent. An axis of offshigh is replaced
            // when the new value's magnitude exceeds its current stored value.
            bool gotValue = false;
            Point offslow = new Point();
            Point offshigh = new Point();
            Point pndentVal = new Point();
            Point ptchk = new Point();

            foreach (Point pt in pSet)
            {
                pt.CopyTo(ptchk);
                ptchk.ApplyTform(pSet.LocalCS, false);
                if (LocateInInclusive(ptchk))
                {
                    gotValue = true;
                    pndentVal.X = IndentX(ptchk);
                    pndentVal.Y = IndentY(ptchk);
                    pndentVal.Z = IndentZ(ptchk);
                    if (Math.Abs(pndentVal.X) > offshigh.X)
                    {
                        offshigh.X = pndentVal.X;
                    }
                    if (Math.Abs(pndentVal.Y) > offshigh.Y)
                    {
                        offshigh.Y = pndentVal.Y;
                    }
                    if (Math.Abs(pndentVal.Z) > offshigh.Z)
                    {
                        offshigh.Z = pndentVal.Z;
                    }
                    if (pndentVal.X < offslow.X)
                    {
                        offslow.X = pndentVal.X;
                    }
                    if (pndentVal.Y < offslow.Y)
                    {
                        offslow.Y = pndentVal.Y;
                    }
                    if (pndentVal.Z < offslow.Z)
                    {
                        offslow.Z = pndentVal.Z;
                    }

                }
            }
            // offs gets two entries, low then high, only when some point was on or inside; on
            // false it is left untouched.
            if (gotValue)
            {
                offs.Add(offslow);
                offs.Add(offshigh);
            }
            return gotValue;
        }
    }
}
