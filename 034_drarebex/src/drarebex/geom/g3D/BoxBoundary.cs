using System;
using CyteRel.bCAD4;

namespace drarebex.geom.g3D
{
    /// <summary>
    /// An axis-aligned box: Left/Right along X, Bottom/Top along Y, Back/Front along Z.
    /// Points on the surface count as inside within the distance tolerance. A box made with no
    /// corners has no limits.
    /// </summary>
    public class BoxBoundary : Boundary
    {
        public double Left, Right, Bottom, Top, Back, Front;

        public BoxBoundary()
        {
            Left = Bottom = Back = double.MinValue;
            Right = Top = Front = double.MaxValue;
        }

        public BoxBoundary(Point min, Point max)
        {
            loadData(min.ToTriplet(), max.ToTriplet());
        }

        public BoxBoundary(BoxBoundary box)
        {
            Left = box.Left; Right = box.Right;
            Bottom = box.Bottom; Top = box.Top;
            Back = box.Back; Front = box.Front;
        }

        /// <summary>
        /// A copy of the box moved in from each face by the given amount: right and left along X,
        /// front and back along Z, top and bottom along Y (the order 040's arrange data give them).
        /// </summary>
        public BoxBoundary offsetBox(double right, double left, double front, double back, double top, double bottom)
        {
            BoxBoundary res = new BoxBoundary(this);
            res.Right -= right; res.Left += left;
            res.Front -= front; res.Back += back;
            res.Top -= top; res.Bottom += bottom;
            return res;
        }

        /// <summary>
        /// Takes the box from its two opposite corners, in any order.
        /// </summary>
        public void loadData(double[] min, double[] max)
        {
            Left = Math.Min(min[0], max[0]); Right = Math.Max(min[0], max[0]);
            Bottom = Math.Min(min[1], max[1]); Top = Math.Max(min[1], max[1]);
            Back = Math.Min(min[2], max[2]); Front = Math.Max(min[2], max[2]);
        }

        public Point MinPoint { get { return new Point(Left, Bottom, Back); } }
        public Point MaxPoint { get { return new Point(Right, Top, Front); } }
        public double Width { get { return Right - Left; } }
        public double Heigth { get { return Top - Bottom; } }
        public double Deeps { get { return Front - Back; } }

        /// <summary>
        /// The box around the objects, or null when there are none.
        /// </summary>
        public static BoxBoundary defineObjectsBoxBoundary(int[] objs, bool byView, bool exact)
        {
            if (objs == null || objs.Length < 1)
                return null;
            double[] low = new double[3];
            double[] high = new double[3];
            bCAD.getObjectsBound(objs, low, high, byView, exact);
            return new BoxBoundary(new Point(low), new Point(high));
        }

        /// <summary>
        /// The eight corners of the box, in world coordinates.
        /// </summary>
        public PointsSetLCS CalculateExtraPoint()
        {
            PointsSetLCS res = new PointsSetLCS();
            foreach (double z in new double[] { Back, Front })
                foreach (double y in new double[] { Bottom, Top })
                    foreach (double x in new double[] { Left, Right })
                        res.Add(new Point(x, y, z));
            return res;
        }

        /// <summary>
        /// The free space between two walls (boxes side by side along X) into res: from the inner
        /// face of one wall to the inner face of the other, over the height and depth both walls
        /// share. A bottom or top object, when given by its corners, limits the height from below
        /// or above.
        /// </summary>
        public static Betweeng2WallsResult betweeng2Walls(BoxBoundary res, BoxBoundary wall1, BoxBoundary wall2,
            Point bottomMin, Point bottomMax, Point topMin, Point topMax)
        {
            if (res == null || wall1 == null || wall2 == null)
                return Betweeng2WallsResult.Undefined;
            BoxBoundary left = wall1.Left <= wall2.Left ? wall1 : wall2;
            BoxBoundary right = left == wall1 ? wall2 : wall1;
            if (left.Right > right.Left - Tolerances.ToleranceDistance)
                return Betweeng2WallsResult.WallsOverlap;
            double bottom = Math.Max(left.Bottom, right.Bottom);
            double top = Math.Min(left.Top, right.Top);
            double back = Math.Max(left.Back, right.Back);
            double front = Math.Min(left.Front, right.Front);
            if (bottom > top - Tolerances.ToleranceDistance || back > front - Tolerances.ToleranceDistance)
                return Betweeng2WallsResult.WallsOverlapVerticalNot;
            if (bottomMin != null && bottomMax != null)
                bottom = Math.Max(bottom, Math.Max(bottomMin.Y, bottomMax.Y));
            if (topMin != null && topMax != null)
                top = Math.Min(top, Math.Min(topMin.Y, topMax.Y));
            if (bottom > top - Tolerances.ToleranceDistance)
                return Betweeng2WallsResult.InverseVerticalBoundaries;
            res.Left = left.Right; res.Right = right.Left;
            res.Bottom = bottom; res.Top = top;
            res.Back = back; res.Front = front;
            return Betweeng2WallsResult.Done;
        }

        private static bool inInclusive(double low, double high, double v)
        {
            return v > low - Tolerances.ToleranceDistance && v < high + Tolerances.ToleranceDistance;
        }

        private static bool inExclusive(double low, double high, double v)
        {
            return v > low + Tolerances.ToleranceDistance && v < high - Tolerances.ToleranceDistance;
        }

        public override bool LocateInInclusiveX(Point pt) { return inInclusive(Left, Right, pt.X); }
        public override bool LocateInInclusiveY(Point pt) { return inInclusive(Bottom, Top, pt.Y); }
        public override bool LocateInInclusiveZ(Point pt) { return inInclusive(Back, Front, pt.Z); }

        public override bool LocateInInclusive(Point pt)
        {
            return LocateInInclusiveX(pt) && LocateInInclusiveY(pt) && LocateInInclusiveZ(pt);
        }

        public override bool LocateInExclusive(Point pt)
        {
            return inExclusive(Left, Right, pt.X) && inExclusive(Bottom, Top, pt.Y) && inExclusive(Back, Front, pt.Z);
        }

        public override bool LocateOn(Point pt)
        {
            return LocateInInclusive(pt) && !LocateInExclusive(pt);
        }

        public override double OverrunX(Point pt) { return Math3D.IntervalOverrun(Left, Right, pt.X); }
        public override double OverrunY(Point pt) { return Math3D.IntervalOverrun(Bottom, Top, pt.Y); }
        public override double OverrunZ(Point pt) { return Math3D.IntervalOverrun(Back, Front, pt.Z); }

        public override double IndentX(Point pt) { return Math3D.IntervalIndent(Left, Right, pt.X); }
        public override double IndentY(Point pt) { return Math3D.IntervalIndent(Bottom, Top, pt.Y); }
        public override double IndentZ(Point pt) { return Math3D.IntervalIndent(Back, Front, pt.Z); }

        public override bool Indent(Point pt, Point offsMin, Point offsMax)
        {
            double lowX = 0, highX = 0, lowY = 0, highY = 0, lowZ = 0, highZ = 0;
            bool x = Math3D.IntervalIndent(Left, Right, pt.X, ref lowX, ref highX);
            bool y = Math3D.IntervalIndent(Bottom, Top, pt.Y, ref lowY, ref highY);
            bool z = Math3D.IntervalIndent(Back, Front, pt.Z, ref lowZ, ref highZ);
            offsMin.LoadData(lowX, lowY, lowZ);
            offsMax.LoadData(highX, highY, highZ);
            return x || y || z;
        }
    }
}
