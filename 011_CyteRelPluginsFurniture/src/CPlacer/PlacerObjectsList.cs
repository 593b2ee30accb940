/*
 * A list of placer objects with queries on axis-aligned boxes, each box given as a low and a high
 * bound array. It can test whether any object overlaps a box, find the nearest object beside a box
 * in one of six directions, collect the IDs and transform every object. Each query has a static
 * form that takes any List<PlacerObject> and an instance form that passes this list.
 */
using System;
using System.Collections.Generic;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class PlacerObjectsList : List<PlacerObject>
    {
        public PlacerObjectsList(PlacerObject[] arr) : base(arr)
        {
        }
        public PlacerObjectsList(PlacerObjectsList list) : base(list)
        {
        }
        /// <summary>
        /// A null array gives an empty list; each ID is wrapped in a new PlacerObject.
        /// </summary>
        public PlacerObjectsList(int[] arr)
        {
            if (arr != null)
                for (int i = 0; i < arr.Length; i++)
                    Add(new PlacerObject(arr[i]));
        }

        /// <summary>
        /// Returns true if any object overlaps the box on all three axes; an empty list gives
        /// false.
        /// </summary>
        public static bool HaveIntersectionWith(List<PlacerObject> objList, double[] l, double[] h)
        {
            foreach (PlacerObject po in objList)
                if (po.isAllAxesIntersectsWith(l, h))
                    return true;
            return false;
        }
        public virtual bool HaveIntersectionWith(double[] l, double[] h)
        {
            return HaveIntersectionWith(this, l, h);
        }

        /// <summary>
        /// With lh true it looks on the low side of the box: a candidate's HighBound on coordIdx
        /// must not pass l, and the gap is l minus that bound. With lh false it looks on the high
        /// side, using the candidate's LowBound against h. It returns null when nothing qualifies.
        /// </summary>
        private static PlacerObject findNearestObjectTo(List<PlacerObject> objList, int coordIdx, int insideIdx1, int insideIdx2, bool lh, double[] l, double[] h) // lh==true -> l
        {
            PlacerObject nearest = null;
            double[] currNearest = null;
            double nearestMeasure = 0;
            double sMax = double.MaxValue;
            int a;
            int b;
            int c;
            int d;

            foreach (PlacerObject po in objList)
            {
                if (lh)
                {
                    currNearest = po.HighBound;
                    nearestMeasure = l[coordIdx] - currNearest[coordIdx];

                    // The bounds are compared after toInt, so overlaps smaller than 0.0001 count
                    // as touching. For example, a candidate high of 50.00004 against l of 50 gives
                    // 500000 for both, so the candidate is kept with a gap of -0.00004. An object
                    // with nonzero size on this axis is skipped when it is compared with its own
                    // box.
                    a = PlacerUtil.toInt(currNearest[coordIdx]);
                    b = PlacerUtil.toInt(l[coordIdx]);
                    if (a > b)
                        continue;
                }
                else
                {
                    currNearest = po.LowBound;
                    nearestMeasure = currNearest[coordIdx] - h[coordIdx];

                    c = PlacerUtil.toInt(currNearest[coordIdx]);
                    d = PlacerUtil.toInt(h[coordIdx]);
                    if (d > c)
                        continue;
                }
                // The candidate must also overlap the box on both other axes, which means it lies
                // in the path of the move.
                if (po.isAxisIntersectWith(l, h, insideIdx1) && po.isAxisIntersectWith(l, h, insideIdx2))
                    if (nearestMeasure < sMax)
                    {
                        sMax = nearestMeasure;
                        nearest = po;
                    }
            }
            return nearest;
        }
        private PlacerObject findNearestObjectTo(int coordIdx, int insideIdx1, int insideIdx2, bool lh, double[] l, double[] h) // lh==true -> l
        {
            return findNearestObjectTo(this, coordIdx, insideIdx1, insideIdx2, lh, l, h);
        }

        /// <summary>
        /// LEFT and RIGHT search on x, BOTTOM and TOP on y, and FAR and NEAR on z. LEFT, BOTTOM and
        /// FAR look toward lower values. Any other value throws.
        /// </summary>
        public static PlacerObject getNearestObjectTo(List<PlacerObject> objList, double[] l, double[] h, NearestObjectTypeEnum type)
        {
            int coordIdx;
            int coordIdx1;
            int coordIdx2;
            bool lh;
            switch (type)
            {
                case (NearestObjectTypeEnum.NEAREST_LEFT):
                    coordIdx = 0;
                    coordIdx1 = 1;
                    coordIdx2 = 2;
                    lh = true;
                    break;
                case (NearestObjectTypeEnum.NEAREST_RIGHT):
                    coordIdx = 0;
                    coordIdx1 = 1;
                    coordIdx2 = 2;
                    lh = false;
                    break;
                case (NearestObjectTypeEnum.NEAREST_TOP):
                    coordIdx = 1;
                    coordIdx1 = 0;
                    coordIdx2 = 2;
                    lh = false;
                    break;
                case (NearestObjectTypeEnum.NEAREST_BOTTOM):
                    coordIdx = 1;
                    coordIdx1 = 0;
                    coordIdx2 = 2;
                    lh = true;
                    break;
                case (NearestObjectTypeEnum.NEAREST_FAR):
                    coordIdx = 2;
                    coordIdx1 = 0;
                    coordIdx2 = 1;
                    lh = true;
                    break;
                case (NearestObjectTypeEnum.NEAREST_NEAR):
                    coordIdx = 2;
                    coordIdx1 = 0;
                    coordIdx2 = 1;
                    lh = false;
                    break;
                default:
                    throw new ApplicationException("Unknown NearestObjectTypeEnum constant");
            }
            return findNearestObjectTo(objList, coordIdx, coordIdx1, coordIdx2, lh, l, h);
        }
        public virtual PlacerObject getNearestObjectTo(double[] l, double[] h, NearestObjectTypeEnum type)
        {
            return getNearestObjectTo(this, l, h, type);
        }

        /// <summary>
        /// The IDs are returned in list order.
        /// </summary>
        public virtual int[] getAllItemsID()
        {
            int[] IDs = new int[Count];
            for (int i = 0; i < Count; i++)
                IDs[i] = this[i].Id;
            return IDs;
        }

        /// <summary>
        /// Applies the same transform to every object and passes the copy flag on to each one.
        /// </summary>
        public virtual void transform(Tform tf, bool copy)
        {
            foreach (PlacerObject po in this)
                po.transform(tf, copy);
        }
    }
}
