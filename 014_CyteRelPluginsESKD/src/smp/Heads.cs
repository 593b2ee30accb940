/*
 * Draws two-dimensional outlines of screw and bolt heads (domed, flat, countersunk, knurled,
 * hexagon, square and other shapes) in front, side and top views. It does this by calling geometry
 * functions on bCAD and appending each returned id to idObject. Every public draw method takes a
 * base point, the head's sizes and a view code, and its switch forwards to a private routine for
 * that view; any code other than the three constants draws nothing. Each view routine empties
 * idObject before drawing, either directly or through the simpler routine it calls before adding
 * its own parts, so idObject ends up holding only the latest head. Shared private helpers build
 * gapped lines, open or slotted trapezia and rectangles and slotted arcs, and compute arc heights
 * and polar angles that the views combine. Hidden edges are drawn dashed only while hL is set, the
 * knurled views hatch with hatchAngle, and several routines move the caller's bP array for a while
 * and then set it back.
 */
using System;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.smp
{
    /// <summary>
    /// Heads uses members of DrawObject: bCAD, id, idObject, lineWidth, thinLineWidth,
    /// setSolidLine, setDashedLine and getArcCenter. Each drawing step stores a call's result in id
    /// and then appends it to idObject.
    /// </summary>
    public class Heads : DrawObject
    {

        /// <summary>
        /// View codes matched by every public draw method. The switches compare against exactly
        /// these values, so any other int falls through, draws nothing and leaves idObject as it
        /// was.
        /// </summary>
        public const int FRONT_VIEW = 1;
        public const int SIDE_VIEW = 2;
        public const int TOP_VIEW = 3;

        /// <summary>
        /// While true, which is the default, the branches guarded by hL add the dashed hidden
        /// edges. Clearing it leaves the visible outline of every view the same.
        /// </summary>
        private Boolean hL = true;
        /// <summary>
        /// Angle passed to createHatch by the knurled front and side views. It starts at π/2 and is
        /// changed only through setAngle.
        /// </summary>
        private double hatchAngle = Math.PI / 2;
        /// <summary>
        /// Taper angle used by the front, side and top views of the slot head I. Its tangent is
        /// 0.05, so its sine is 0.05/√1.0025 ≈ 0.04994, and a body height of 8 widens each side by
        /// about 0.3995.
        /// </summary>
        internal double angle = Math.Atan(0.05);

        public Heads()
            : base()
        {

        }

        /// <summary>
        /// Passes the two line widths and the colour on to DrawObject; no state of this class is
        /// set here, so hL, hatchAngle and angle keep their defaults.
        /// </summary>
        public Heads(double lineWidth, double thinLineWidth, int color)
            : base(lineWidth, thinLineWidth, color)
        {

        }


        public virtual void setAngle(double hatchAngle)
        {
            this.hatchAngle = hatchAngle;
        }

        /// <summary>
        /// Takes effect on the next draw call. Geometry already drawn stays as it is, because the
        /// flag is read only inside the draw routines.
        /// </summary>
        public virtual void setDrawHiddenLine(Boolean drawHiddenLine)
        {
            this.hL = drawHiddenLine;
        }

        // высота дуги
        private double arcHeight(double w, double r)
        {
            // Rise of a circular segment. For a chord of length w on a circle of radius r, the
            // centre lies √(r² − w²/4) below the chord, so the arc rises r minus that. Example: w
            // = 8 and r = 5 give √(25 − 16) = 3, so the result is 2. A chord longer than the
            // diameter has no such arc and returns 0 instead of the NaN the square root would
            // give.
            double dh;
            if (r >= w / 2)
                dh = r - Math.Sqrt(r * r - w * w / 4);
            else
                dh = 0;
            return dh;
        }

        // ордината верхней точки пересечения двух дуг, проходящих через заданные точки
        private double getYCoor(double[] arcCenter, double r, double width)
        {
            // Returns the centre's y plus √(width²/4 + r²), a value always more than r above the
            // centre. drawSlotArc uses it as the common height of both slot-edge points. Example:
            // r = 5, width = 2 and a centre at y 0 give √26 ≈ 5.099.
            double y;
            y = Math.Sqrt(width * width / 4 + r * r) + arcCenter[1];
            return y;
        }

        // высота дуги для делаешки
        private double getArcHeight(double r, double w, double sW)
        {
            // How far a circle of radius r stands at x = ±sW/2 above the points where it crosses a
            // chord of length w, computed as √(r² − sW²/4) − √(r² − w²/4). Example: r 5, w 8, sW 6
            // give 4 − 3 = 1. The front views add it to the chord height to find where the dome
            // meets the slot edges. If either width exceeds the diameter, the result stays 0; with
            // sW = 0 it equals the full segment rise.
            double h = 0;
            if (r >= w / 2 && r >= sW / 2)
            {
                h = Math.Sqrt(r * r - sW * sW / 4) -
                        Math.Sqrt(r * r - w * w / 4);
            }
            return h;
        }

        // угол наклона радиуса, проведённого в точку подаваемую на выход
        private double getArcAngle(double[] arcPoint, double[] arcCenter, double radius)
        {
            // Converts the point into its polar angle about arcCenter, in the range 0 to 2π. The
            // signs of the scaled offsets b (vertical) and c (horizontal) pick the quadrant, and
            // acos of |c| gives the angle from the x axis. Example with radius 1: offsets (0, 1)
            // select π − acos(0) = π/2, (0, −1) give 2π − π/2 = 3π/2, and (−1, 0) give π.
            double[] a = { arcPoint[0] - arcCenter[0], arcPoint[1] - arcCenter[1] };
            double b = a[1] / radius;
            double c = a[0] / radius;
            double angle = 0;
            // l decides whether acos is added to or subtracted from the base angle. The four sign
            // tests below never overlap, so at most one of them sets angle and l.
            sbyte l = 1;
            if (b >= 0 && c > 0)
            {
                angle = 0;
                l = 1;
            }
            if (b > 0 && c <= 0)
            {
                angle = Math.PI;
                l = -1;
            }
            if (b <= 0 && c < 0)
            {
                angle = Math.PI;
                l = 1;
            }
            if (b < 0 && c >= 0)
            {
                angle = 2 * Math.PI;
                l = -1;
            }
            // Only the horizontal offset enters acos, so radius must be at least |dx|, normally
            // the point's actual distance from the centre. A smaller radius makes |c| exceed 1,
            // and acos then returns NaN.
            double h = angle + l * Math.Acos(Math.Abs(c));
            return h;
        }

        // дуга для делаешки
        private void drawSlotArc(double[] basePoint, double radius, double width, double slotWidth)
        {
            // Draws a domed top as two arcs with a gap of slotWidth between them. Nothing is drawn
            // when the chord is longer than the diameter or when the slot is at least as wide as
            // the head.
            if (radius >= width / 2 && width > slotWidth)
            {
                // p1 and p2 are the chord ends at the base point's height, and p3 is the arc's
                // top, raised by the segment rise. These three points are what getArcCenter is
                // given to produce the arc centre.
                double[] p1 = {basePoint[0] + width / 2,
                            basePoint[1], basePoint[2]};
                double[] p2 = {basePoint[0] - width / 2,
                            basePoint[1], basePoint[2]};
                double[] p3 = {basePoint[0],
                            basePoint[1] + arcHeight(width, radius),
                            basePoint[2]};

                double[] arcCenter = getArcCenter(p1, p2, p3);
                // Slot-edge points at ±slotWidth/2. Both take their height from getYCoor, so they
                // share one horizontal line.
                double[] p4 = {basePoint[0] + slotWidth / 2,
                            getYCoor(arcCenter, radius, slotWidth), basePoint[2]};
                double[] p5 = {basePoint[0] - slotWidth / 2,
                            getYCoor(arcCenter, radius, slotWidth), basePoint[2]};
                double a1, a2, a3, a4;
                // a1 and a2 are the angles of the right and left chord ends, and a3 and a4 those
                // of the right and left slot edges. Pairing a1 with a3 and a4 with a2 leaves the
                // stretch between the slot edges undrawn. With slotWidth 0 both edges sit on the
                // axis and the two arcs meet there.
                a1 = getArcAngle(p1, arcCenter, radius);
                a2 = getArcAngle(p2, arcCenter, radius);
                a3 = getArcAngle(p4, arcCenter, radius);
                a4 = getArcAngle(p5, arcCenter, radius);
                id = bCAD.createArcA(arcCenter, radius,
                        a1, a3);
                idObject.Add(id);
                id = bCAD.createArcA(arcCenter, radius,
                        a4, a2);
                idObject.Add(id);
            }
        }

        // линия без углов
        private void drawSlotLine(double[] basePoint, double width, double slotWidth)
        {
            // Horizontal line of total length width centred on basePoint, broken by a centred gap
            // of slotWidth. Example: x 0, width 10 and slotWidth 2 give segments from −5 to −1 and
            // from 1 to 5. A gap of 0 gives one unbroken segment, and a width not greater than
            // slotWidth draws nothing. basePoint itself is only read.
            if (width > slotWidth)
            {
                double[] p1 = {basePoint[0] - width / 2, basePoint[1], basePoint[2]};
                double[] p2;
                if (slotWidth != 0)
                {
                    p2 = new double[] { basePoint[0] - slotWidth / 2, basePoint[1], basePoint[2] };
                    id = bCAD.createLine(p1, p2);
                    idObject.Add(id);
                    // Shifting the left end by the full width and the gap edge by the gap width
                    // mirrors both points to the right side. The second segment then runs from the
                    // gap edge outwards.
                    p1[0] += width;
                    p2[0] += slotWidth;
                    id = bCAD.createLine(p2, p1);
                    idObject.Add(id);
                }
                else
                {
                    double[] p = {basePoint[0] + width / 2, basePoint[1], basePoint[2]};
                    id = bCAD.createLine(p1, p);
                    idObject.Add(id);
                }
            }
        }

        /// <summary>
        /// Open polyline with three edges: from the top-left corner down to the bottom-left, along
        /// the bottom, and up to the top-right. The bottom, of width bW, sits at bP's height and
        /// the top, of width tW, sits h above it. The top edge is left out, so callers stack
        /// another part or a gapped line on top. Equal tW and bW give a rectangle missing its top,
        /// and bW = 0 narrows the bottom to a point.
        /// </summary>
        private void drawTrapezium(double[] bP, double tW, double bW, double h)
        {
            double[] p = {bP[0] - tW / 2, bP[1] + h, bP[2],
                    bP[0] - bW / 2, bP[1], bP[2],
                    bP[0] + bW / 2, bP[1], bP[2],
                    bP[0] + tW / 2, bP[1] + h, bP[2]};
            id = bCAD.createPLine(p);
            idObject.Add(id);
        }

        /// <summary>
        /// Closed trapezium drawn as two mirrored polylines that each stop sW/2 from the axis,
        /// which leaves a gap of sW in both the bottom and the top edge. With sW = 0 the halves
        /// meet on the axis and the outline is complete. The z values here are fixed at 0 rather
        /// than taken from bP.
        /// </summary>
        private void drawSlotTrapezium(double[] bP, double tW, double bW, double h, double sW)
        {
            double[] p = {bP[0] + sW / 2, bP[1], 0,
                    bP[0] + bW / 2, bP[1], 0,
                    bP[0] + tW / 2, bP[1] + h, 0,
                    bP[0] + sW / 2, bP[1] + h, 0};
            id = bCAD.createPLine(p);
            idObject.Add(id);
            // The chained assignment moves the first and last points to −sW/2, and subtracting the
            // full widths moves the corners from +bW/2 and +tW/2 to −bW/2 and −tW/2, giving the
            // left half. Example around x 0 with sW 2 and bW 10: 1 becomes −1 and 5 becomes −5.
            p[0] = p[9] -= sW;
            p[3] -= bW;
            p[6] -= tW;
            id = bCAD.createPLine(p);
            idObject.Add(id);
        }

        /// <summary>
        /// Same two-half construction as drawSlotTrapezium, but with vertical sides of width w and
        /// height h, starting with the left half. sW = 0 closes it into a full rectangle.
        /// </summary>
        private void drawSlotRec(double[] bP, double w, double h, double sW)
        {
            double[] p = {bP[0] - sW / 2, bP[1], bP[2],
                    bP[0] - w / 2, bP[1], bP[2],
                    bP[0] - w / 2, bP[1] + h, bP[2],
                    bP[0] - sW / 2, bP[1] + h, bP[2]};
            id = bCAD.createPLine(p);
            idObject.Add(id);
            // Adding sW moves the gap ends from −sW/2 to +sW/2. p[6] is moved first from −w/2 to
            // +w/2, and p[3] takes the same value because both corners share that x.
            p[0] = p[9] += sW;
            p[3] = p[6] += w;
            id = bCAD.createPLine(p);
            idObject.Add(id);
        }

        /// <summary>
        /// U-shaped slot outline: two sides of height h and a floor at bP's height, open at the
        /// top. Callers set bP's y to the head top minus the slot depth. A zero width or depth
        /// skips the drawing, which lets the side views drop the slot by passing 0 and 0.
        /// </summary>
        private void drawSlot(double[] bP, double w, double h)
        {
            if (w != 0 && h != 0)
            {
                double[] p = {bP[0] - w / 2, bP[1] + h, bP[2],
                    bP[0] - w / 2, bP[1], bP[2],
                    bP[0] + w / 2, bP[1], bP[2],
                    bP[0] + w / 2, bP[1] + h, bP[2]};
                id = bCAD.createPLine(p);
                idObject.Add(id);
            }
        }

        /// <summary>
        /// In plan, draws the two arcs of radius r that lie between the slot-edge lines y =
        /// ±slotWidth/2. v is where those lines cross the circle, and ea and sa are the angles of
        /// the upper and lower right crossings, on either side of angle 0. Example: r 5 and
        /// slotWidth 6 give v = 4, ea = acos 0.8 ≈ 0.644 and sa ≈ 5.640. Adding π to both angles
        /// turns the right arc into the left one. r must be at least slotWidth/2, otherwise v is
        /// NaN.
        /// </summary>
        private void drawTopSlot(double[] bP, double r, double slotWidth)
        {
            double sa, ea;
            double[] p = new double[3];
            double v = Math.Sqrt(r * r - slotWidth * slotWidth / 4);
            p[0] = bP[0] + v;
            p[1] = bP[1] + slotWidth / 2;
            ea = getArcAngle(p, bP, r);
            p[1] -= slotWidth;
            sa = getArcAngle(p, bP, r);
            id = bCAD.createArcA(bP, r, sa, ea);
            idObject.Add(id);
            sa += Math.PI;
            ea += Math.PI;
            id = bCAD.createArcA(bP, r, sa, ea);
            idObject.Add(id);
        }

        /// <summary>
        /// Plan of a circle of diameter width crossed by a slot along x. v is the half chord at y =
        /// ±slotWidth/2, and the two chords are drawn only when lines is true. The arcs kept are
        /// the lower and upper ones outside the slot. Example: width 10 and slotWidth 2 give v ≈
        /// 4.899, sa ≈ π + 0.201 and ea ≈ 2π − 0.201. Callers pass false for an inner chamfer
        /// circle, whose slot edges lie on the outer circle's chords already drawn.
        /// </summary>
        private void drawSlotHeadTop(double[] bP, double width, double slotWidth, Boolean lines)
        {
            double sa, ea;
            double v = Math.Sqrt(width * width / 4 - slotWidth * slotWidth / 4);
            double[] p = {bP[0],
                    bP[1] + slotWidth / 2, bP[2]};
            if (lines)
                drawSlotLine(p, v * 2, 0);
            p[1] -= slotWidth;
            if (lines)
                drawSlotLine(p, v * 2, 0);
            // p walks from the lower-right crossing to the lower-left one, giving the lower arc
            // between them. Adding π to both angles then gives the upper arc.
            p[0] += v;
            ea = getArcAngle(p, bP, width / 2);
            p[0] -= 2 * v;
            sa = getArcAngle(p, bP, width / 2);
            id = bCAD.createArcA(bP, width / 2,
                    sa, ea);
            idObject.Add(id);
            sa += Math.PI;
            ea += Math.PI;
            id = bCAD.createArcA(bP, width / 2,
                    sa, ea);
            idObject.Add(id);
        }

        /// <summary>
        /// Knurled head outline from the bottom up: a closed band of height h, then a groove of two
        /// half circles of radius r centred on the side edges at h + r, the body up to height − c,
        /// and a chamfer of height c with a slot gap. The heights add up to height, which requires
        /// height ≥ h + 2r + c. Example: d 10, h 1, r 1, c 0.5 and height 6 give a body from 3 to
        /// 5.5.
        /// </summary>
        private void drawKnurledHeadFrame(double[] bP, double d, double height, double h, double r, double slotWidth, double slotHeight, double c)
        {
            drawSlotRec(bP, d, h, 0);
            double[] p = new double[3];
            p[0] = bP[0] + d / 2;
            p[1] = bP[1] + h + r;
            p[2] = bP[2];
            // The right half circle spans π/2 to 3π/2, so it bulges inwards from the right edge.
            // The left one, centred on the left edge, spans −π/2 to π/2 and bulges inwards from
            // the other side.
            id = bCAD.createArcA(p, r, Math.PI / 2, 3 * Math.PI / 2);
            idObject.Add(id);

            p[0] -= d;
            id = bCAD.createArcA(p, r, -Math.PI / 2, Math.PI / 2);
            idObject.Add(id);

            p[0] += d / 2;
            p[1] = bP[1] + h + r * 2;
            drawTrapezium(p, d, d, height - h - r * 2 - c);

            // The chamfer takes the real slotWidth as its gap. The side view passes 0 for both
            // slot values, which closes the chamfer and makes drawSlot skip.
            p[1] = bP[1] + height - c;
            drawSlotTrapezium(p, d - 2 * c, d, c, slotWidth);

            p[1] = bP[1] + height - slotHeight;
            drawSlot(p, slotWidth, slotHeight);
        }

        // Половина пера (вариант А)
        public virtual void drawHalfRoundedHeadA(double[] bP,
                double width, double radius, double slotWidth, double slotHeight, int view)
        {
            // Every public draw method follows this pattern: the view code selects the private
            // front, side or top routine and passes the same sizes. Values other than the three
            // constants fall through the switch and draw nothing.
            switch (view)
            {
                case FRONT_VIEW:
                    drawHalfRoundedHeadA(bP, width, radius,
                            slotWidth, slotHeight);
                    break;
                case SIDE_VIEW:
                    drawHalfRoundedHeadASide(bP, width, radius,
                            slotWidth, slotHeight);
                    break;
                case TOP_VIEW:
                    drawHalfRoundedHeadATop(bP, width, radius,
                            slotWidth, slotHeight);
                    break;
            }
        }

        /// <summary>
        /// Front view of a slotted dome on a straight base chord. It draws the dome arcs with the
        /// slot gap, an unbroken chord line across the full width, and the slot hanging from where
        /// the dome meets the slot edges.
        /// </summary>
        private void drawHalfRoundedHeadA(double[] bP, double width, double radius,
                double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            //mustn't be filled
            drawSlotArc(bP, radius, width, slotWidth);
            // The base chord is drawn without a gap; the slot breaks only the arc above it.
            drawSlotLine(bP, width, 0);
            double h = getArcHeight(radius, width, slotWidth);
            // bP is shifted in place for drawSlot and reset from the saved oldy, so the caller's
            // array ends exactly as it started.
            double oldy = bP[1];
            bP[1] = bP[1] + h - slotHeight;
            drawSlot(bP, slotWidth, slotHeight);
            bP[1] = oldy;
        }



        // Половина пера (вариант Б); для контрвинтов с цилиндраческой и конической головками
        public virtual void drawHalfRoundedHeadB(double[] bP,
                double width, double height, double radius, double slotWidth, double slotHeight, int view)
        {
            // The front and side views build on variant A's front view, which empties idObject.
            // The top view reuses variant A's plan and ignores height.
            switch (view)
            {
                case FRONT_VIEW:
                    drawHalfRoundedHeadB(bP, width, height, radius,
                            slotWidth, slotHeight);
                    break;
                case SIDE_VIEW:
                    drawHalfRoundedHeadBSide(bP, width, height, radius,
                            slotWidth, slotHeight);
                    break;
                case TOP_VIEW:
                    drawHalfRoundedHeadBTop(bP, width, height, radius,
                            slotWidth, slotHeight);
                    break;
            }
        }

        /// <summary>
        /// Sets variant A's dome on a cylinder of the same width. The chord is lowered by h so that
        /// the dome meets the slot edges exactly at height. Variant A runs first because it clears
        /// idObject, so the cylinder added afterwards is kept. Example: height 5 with h = 1 from
        /// getArcHeight puts the chord at 4 on a cylinder 4 tall.
        /// </summary>
        private void drawHalfRoundedHeadB(double[] bP, double width, double height, double radius,
                double slotWidth, double slotHeight)
        {
            double h = getArcHeight(radius, width, slotWidth);
            // Working on a copy leaves the caller's bP untouched.
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1];
            p[2] = bP[2];
            p[1] = p[1] + height - h;
            drawHalfRoundedHeadA(p, width, radius, slotWidth, slotHeight);
            drawTrapezium(bP, width, width, p[1]-bP[1]);
        }



        // Половина пера (вариант В)
        public virtual void drawHalfRoundedHeadC(double[] bP, double width, double height, double radius, int view)
        {
            // Front and side views draw the same unslotted outline; the top view is a single
            // circle.
            switch (view)
            {
                case FRONT_VIEW:
                    drawHalfRoundedHeadC(bP, width, height, radius);
                    break;
                case SIDE_VIEW:
                    drawHalfRoundedHeadCSide(bP, width, height, radius);
                    break;
                case TOP_VIEW:
                    drawHalfRoundedHeadCTop(bP, width, height, radius);
                    break;
            }
        }


        /// <summary>
        /// Variant B with no slot. With slotWidth 0, getArcHeight returns the full segment rise, so
        /// the dome's apex reaches height, and drawSlot skips the zero-size slot.
        /// </summary>
        private void drawHalfRoundedHeadC(double[] bP, double width, double height, double radius)
        {
            drawHalfRoundedHeadB(bP, width, height, radius, 0, 0);
        }


        // Половина пера (вариант Г)
        public virtual void drawHalfRoundedHeadD(double[] bP,
                double width, double height, double radius, double h, double v, int view)
        {
            // The side view draws the same outline as the front, and the top view is the plain
            // circle of variant C.
            switch (view)
            {
                case FRONT_VIEW:
                    drawHalfRoundedHeadD(bP, width, height, radius,
                            h, v);
                    break;
                case SIDE_VIEW:
                    {
                        drawHalfRoundedHeadD(bP, width, height, radius,
                                h, v);
                        break;
                    }
                case TOP_VIEW:
                    drawHalfRoundedHeadCTop(bP, width, height, radius);
                    break;
            }
        }

        /// <summary>
        /// Unslotted variant B lifted by h, standing on a rectangle v wide and h tall that two thin
        /// diagonals cross. bP is raised by h for the call and lowered again afterwards. Example: v
        /// 4 and h 2 give diagonals from (−2, 0) to (2, 2) and from (−2, 2) to (2, 0) about bP.
        /// </summary>
        private void drawHalfRoundedHeadD(double[] bP,
                double width, double height, double radius, double h, double v)
        {
            double[] p = new double[3];
            bP[1] += h;
            drawHalfRoundedHeadB(bP, width, height - h, radius, 0, 0);
            bP[1] -= h;
            drawTrapezium(bP, v, v, h);
            // Lines from here on use the thin width. p starts at the lower-left corner and a at
            // the upper-right one; moving p up and a down by h gives the other diagonal.
            bCAD.setLineWidth(thinLineWidth);
            p[0] = bP[0] - v / 2;
            p[1] = bP[1];
            p[2] = bP[2];
            double[] a = {bP[0] + v / 2, bP[1] + h, bP[2]};
            id = bCAD.createLine(p, a);
            idObject.Add(id);
            p[1] = p[1] + h;
            a[1] = a[1] - h;
            id = bCAD.createLine(p, a);
            idObject.Add(id);
        }

        //выпуклая
        public virtual void drawRaisedCheeseHead(double[] bP,
                double width, double height, double radius, double slotWidth, double slotHeight, int view)
        {
            // The side view is the front outline without a slot plus a dashed line at the slot
            // depth. The top view is the head circle with the two slot-edge chords.
            switch (view)
            {
                case FRONT_VIEW:
                    drawRaisedCheeseHead(bP, width, height, radius,
                            slotWidth, slotHeight);
                    break;
                case SIDE_VIEW:
                    drawRaisedCheeseHeadSide(bP, width, height, radius,
                            slotWidth, slotHeight);
                    break;
                case TOP_VIEW:
                    drawRaisedCheeseHeadTop(bP, width, height, radius,
                            slotWidth, slotHeight);
                    break;
            }
        }

        /// <summary>
        /// Like variant B, but the cylinder's top line stays visible, broken only by the slot gap,
        /// and the slot depth is measured down from height. h lowers the chord so the dome meets
        /// the slot edges at height. drawSlotArc and drawSlotLine share that chord point p.
        /// </summary>
        private void drawRaisedCheeseHead(double[] bP,
                double width, double height, double radius, double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            double h = getArcHeight(radius, width, slotWidth);
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1];
            p[2] = bP[2];
            p[1] = p[1] + height - h;
            drawSlotArc(p, radius, width, slotWidth);
            drawSlotLine(p, width, slotWidth);
            drawTrapezium(bP, width, width, p[1]-bP[1]);
            // p is reused; its y now marks the slot floor.
            p[1] = bP[1] + height - slotHeight;
            drawSlot(p, slotWidth, slotHeight);
        }


        //потайная
        public virtual void drawCheeseHeadA(double[] bP,
                double width, double height, double slotWidth, double slotHeight, int view)
        {
            // The top view is the raised head's plan called with radius 0, a value that plan does
            // not read.
            switch (view)
            {
                case FRONT_VIEW:
                    drawCheeseHeadA(bP, width, height,
                            slotWidth, slotHeight);
                    break;
                case SIDE_VIEW:
                    drawCheeseHeadASide(bP, width, height,
                            slotWidth, slotHeight);
                    break;
                case TOP_VIEW:
                    drawCheeseHeadATop(bP, width, height,
                            slotWidth, slotHeight);
                    break;
            }
        }

        /// <summary>
        /// Flat-topped cylinder: an open-topped rectangle of full height, its top edge split by the
        /// slot gap, and the slot hanging slotHeight below the top.
        /// </summary>
        private void drawCheeseHeadA(double[] bP,
                double width, double height, double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            //mustn't be filled
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1];
            p[2] = bP[2];
            drawTrapezium(p, width, width, height);
            // p climbs to the top for the gapped edge, then drops by slotHeight to mark the slot
            // floor. Both adjustments are relative, so their order matters.
            p[1] += height;
            drawSlotLine(p, width, slotWidth);
            p[1] -= slotHeight;
            drawSlot(p, slotWidth, slotHeight);
        }


        // Потайная (вариант Б)
        public virtual void drawCheeseHeadB(double[] bP, double d,
                double height, double h, double slotWidth, double slotHeight, double c, double d1, int view)
        {
            // The three views differ in where the slot and the d1 circle show: as a dashed depth
            // line and a circle in front, as a slot gap and dashed lines at the side, and as
            // chords and dashed verticals from the top.
            switch (view)
            {
                case FRONT_VIEW:
                    drawCheeseHeadB(bP, d, height,
                            h, slotWidth, slotHeight, c, d1);
                    break;
                case SIDE_VIEW:
                    drawCheeseHeadBSide(bP, d, height,
                            h, slotWidth, slotHeight, c, d1);
                    break;
                case TOP_VIEW:
                    drawCheeseHeadBTop(bP, d, height,
                            h, slotWidth, slotHeight, c, d1);
                    break;
            }
        }
        /// <summary>
        /// Cylinder with a chamfer of height c and a circle of diameter d1 centred h above bP. In
        /// this view the chamfer is closed, and the slot shows only as a dashed line across the
        /// full width at its depth when hL is set.
        /// </summary>
        private void drawCheeseHeadB(double[] bP,
                double d, double height, double h,
                double slotWidth, double slotHeight, double c, double d1)
        {
            idObject.Clear();
            setSolidLine();
            //mustn't be filled
            drawTrapezium(bP, d, d, height - c);
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1] + height - c;
            p[2] = bP[2];
            // A gap of 0 closes the chamfer's top edge. The side view passes slotWidth instead and
            // leaves the gap open.
            drawSlotTrapezium(p, d - 2 * c, d, c, 0);
            p[1] = bP[1] + h;
            // This circle is drawn whatever the value of hL.
            id = bCAD.createCircleA(p, d1 / 2);
            idObject.Add(id);
            p[1] = bP[1] + height - slotHeight;
            if (hL)
            {
                setDashedLine();
                drawSlotLine(p, d, 0);
                setSolidLine();
            }
        }


        // Потайная (вариант В; "круглая потайная") вид сбоку
        public virtual void drawCheeseHeadC(double[] bP, double d,
                double height, double h,
                double d3, double slotWidth, double slotHeight, double c, int view)
        {
            // The side view passes zeros for the slot to the front routine and adds a dashed depth
            // line. The top view shows both circles and the slot chords.
            switch (view)
            {
                case FRONT_VIEW:
                    drawCheeseHeadC(bP, d, height, h, d3,
                            slotWidth, slotHeight, c);
                    break;
                case SIDE_VIEW:
                    drawCheeseHeadCSide(bP, d, height, h, d3,
                            slotWidth, slotHeight, c);
                    break;
                case TOP_VIEW:
                    drawCheeseHeadCTop(bP, d, height, h, d3,
                            slotWidth, slotHeight, c);
                    break;
            }
        }

        /// <summary>
        /// Chamfered cylinder with a slot, plus a dashed open rectangle d3 wide reaching from h
        /// above bP to the top, drawn only when hL is set.
        /// </summary>
        private void drawCheeseHeadC(double[] bP, double d,
                double height, double h,
                double d3, double slotWidth, double slotHeight, double c)
        {
            idObject.Clear();
            setSolidLine();
            //mustn't be filled
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1];
            p[2] = bP[2];
            drawTrapezium(bP, d, d, height - c);
            // p starts as a copy of bP, so this lifts it to the top of the body before the chamfer
            // is drawn.
            p[1] += height - c;
            drawSlotTrapezium(p, d - 2 * c, d, c, slotWidth);
            p[1] = bP[1] + height - slotHeight;
            drawSlot(p, slotWidth, slotHeight);
            if (hL)
            {
                setDashedLine();
                p[1] = bP[1] + h;
                // The dashed rectangle is open at the top, so nothing is drawn over the head's top
                // edge.
                drawTrapezium(p, d3, d3, height - h);
                setSolidLine();
            }
        }


        // Полупотайная (вариант А)
        public virtual void drawRaisedCountersunkHead(double[] bP, double width,
                double k2, double d, double radius, double slotWidth, double slotHeight, int view)
        {
            // The side view passes zeros for the slot and adds a dashed line. The top view
            // combines the slotted head circle with slot arcs computed from k2 and the dome
            // height.
            switch (view)
            {
                case FRONT_VIEW:
                    drawRaisedCountersunkHead(bP, width, k2, d,
                            radius, slotWidth, slotHeight);
                    break;
                case SIDE_VIEW:
                    drawRaisedCountersunkHeadSide(bP, width, k2,
                            d, radius, slotWidth, slotHeight);
                    break;
                case TOP_VIEW:
                    drawRaisedCountersunkHeadTop(bP, width, k2,
                            d, radius, slotWidth, slotHeight);
                    break;
            }
        }

        /// <summary>
        /// From the bottom: a cone widening from d to width over h = (width − d)/2, which makes its
        /// sides slope at 45°; a band from h to k2 with a slot gap in its top edge; and a slotted
        /// dome whose chord sits at k2. Example: width 10 and d 6 give h = 2. The slot floor is
        /// slotHeight below where the dome meets the slot edges, that is, below k2 plus
        /// getArcHeight. k2 must be at least h.
        /// </summary>
        private void drawRaisedCountersunkHead(double[] bP, double width,
                double k2, double d, double radius, double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            //mustn't be filled
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1];
            p[2] = bP[2];
            p[1] += k2;
            drawSlotArc(p, radius, width, slotWidth);
            // The cone is drawn from bP, not from p, which already points at the dome's chord.
            double h = (width - d) / 2;
            drawTrapezium(bP, width, d, h);
            p[1] = bP[1] + h;
            drawSlotRec(p, width, k2 - h, slotWidth);
            p[1] = bP[1] + k2 + getArcHeight(radius,
                    width, slotWidth) - slotHeight;
            drawSlot(p, slotWidth, slotHeight);
        }


        // Полупотайная (вариант Б)
        public virtual void drawCountersunkHead(double[] bP,
                double width, double height, double d, double slotWidth, double slotHeight, int view)
        {
            // The top view sets the radius of the slot arcs to d/2 + height − slotHeight.
            switch (view)
            {
                case FRONT_VIEW:
                    drawCountersunkHead(bP, width, height, d,
                            slotWidth, slotHeight);
                    break;
                case SIDE_VIEW:
                    drawCountersunkHeadSide(bP, width, height, d,
                            slotWidth, slotHeight);
                    break;
                case TOP_VIEW:
                    drawCountersunkHeadTop(bP, width, height, d,
                            slotWidth, slotHeight);
                    break;
            }
        }
        /// <summary>
        /// The same stack as the raised variant without the dome: a 45° cone of height (width −
        /// d)/2, then a band up to height whose top edge carries the slot gap, and the slot.
        /// </summary>
        private void drawCountersunkHead(double[] bP, double width,
                double height, double d, double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            double h = (width - d) / 2;
            drawTrapezium(bP, width, d, h);
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1] + h;
            p[2] = bP[2];
            drawSlotRec(p, width, height - h, slotWidth);
            p[1] = bP[1] + height - slotHeight;
            drawSlot(p, slotWidth, slotHeight);
        }

        /// <summary>
        /// Front and side views are identical. The top view, written inline, is one circle of the
        /// head width. alfa is in degrees.
        /// </summary>
        public virtual void drawCountersunkHeadB(double[] bP,
                double width, double height, double d, double alfa, int view)
        {
            switch (view)
            {
                case FRONT_VIEW:
                    drawCountersunkHeadB(bP, width, height, d,
                            alfa);
                    break;
                case SIDE_VIEW:
                    drawCountersunkHeadB(bP, width, height, d,
                            alfa);
                    break;
                case TOP_VIEW:
                    {
                        idObject.Clear();
                        setSolidLine();
                        id = bCAD.createCircleA(bP, width / 2);
                        idObject.Add(id);
                        break;
                    }
            }
        }
        /// <summary>
        /// Unslotted countersunk head: a cone from d to width, then a closed rectangle up to
        /// height.
        /// </summary>
        private void drawCountersunkHeadB(double[] bP,
                double width, double height, double d, double alfa)
        {
            idObject.Clear();
            setSolidLine();
            // alfa is the full cone angle in degrees, so alfa·π/360 is its half-angle in radians,
            // and each side moves out by (width − d)/2 over the cone height. Example: width 10, d
            // 6 and alfa 90 give tan 45° = 1 and h = 2. height must be at least h for the
            // rectangle above to have positive height.
            double h = ((width - d) / Math.Tan(alfa * Math.PI / 360)) / 2;
            drawTrapezium(bP, width, d, h);
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1] + h;
            p[2] = bP[2];
            drawSlotRec(p, width, height - h, 0);
        }

        /// <summary>
        /// The side view draws variant B plus a small rectangle and a line, not the two slanted
        /// lines of the front view.
        /// </summary>
        public virtual void drawCountersunkHeadC(double[] bP,
                double width, double height, double d, double alfa, double w, double v, int view)
        {
            switch (view)
            {
                case FRONT_VIEW:
                    drawCountersunkHeadC(bP, width, height, d,
                            alfa, w, v);
                    break;
                case SIDE_VIEW:
                    drawCountersunkHeadCSide(bP, width, height, d,
                            alfa, w, v);
                    break;
                case TOP_VIEW:
                    {
                        idObject.Clear();
                        setSolidLine();
                        id = bCAD.createCircleA(bP, width / 2);
                        idObject.Add(id);
                        break;
                    }
            }
        }
        /// <summary>
        /// Variant B plus two lines meeting at p1, outside the cone's lower-left corner. One runs
        /// back to that corner, the other to a point w above it and h further out.
        /// </summary>
        private void drawCountersunkHeadC(double[] bP, double width, double height,
                double d, double alfa, double w, double v)
        {
            drawCountersunkHeadB(bP, width, height, d, alfa);
            // h is how far the cone moves outwards over height w. t1 to t4 are sin 5°, cos 5°, sin
            // 15° and cos 15°. The denominator equals −cos 20°, so h2 = (h·cos 5° − w·sin 5°)/cos
            // 20°, and p1 lies h2 from the corner along a line rising 15° to the left. Example: w
            // 1 and alfa 90 give h 1, h2 ≈ 0.967 and p1 ≈ (−d/2 − 0.934, 0.250) about bP.
            double h = w * Math.Tan(alfa * Math.PI / 360);
            double t1 = Math.Sin(5 * Math.PI / 180);
            double t2 = Math.Cos(5 * Math.PI / 180);
            double t3 = Math.Sin(15 * Math.PI / 180);
            double t4 = Math.Cos(15 * Math.PI / 180);
            double h2 = (w * t1 - h * t2) / (t3 * t1 - t4 * t2);
            double[] p1 = {bP[0] - d / 2 - h2 * t4, bP[1] + h2 * t3,
                    bP[2]};
            double[] p2 = {bP[0] - d / 2, bP[1], bP[2]};
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            p2[0] = bP[0] - d / 2 - h;
            p2[1] = bP[1] + w;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
        }

        /// <summary>
        /// Here v comes before alfa, and the private routine takes them in the same order.
        /// </summary>
        public virtual void drawCountersunkHeadD(double[] bP,
                double width, double height, double d, double v, double alfa, int view)
        {
            switch (view)
            {
                case FRONT_VIEW:
                    drawCountersunkHeadD(bP, width, height, d,
                            v, alfa);
                    break;
                case SIDE_VIEW:
                    drawCountersunkHeadD(bP, width, height, d,
                            v, alfa);
                    break;
                case TOP_VIEW:
                    {
                        idObject.Clear();
                        setSolidLine();
                        id = bCAD.createCircleA(bP, width / 2);
                        idObject.Add(id);
                        break;
                    }
            }
        }
        /// <summary>
        /// Countersunk head with a closed band of height/20 at the top, a cone below it, a lower
        /// part of width d, a shallow arc under the cone's bottom edge and two thin diagonals
        /// across the lower part. Example: width 10, d 6, alfa 90, height 20 and v 4 give a band
        /// from 19 to 20, a cone from 19 down to 17, a lower part from 0 to 17 and an arc through
        /// (±3, 17) and (0, ≈16.586).
        /// </summary>
        private void drawCountersunkHeadD(double[] bP,
                double width, double height, double d,
                double v, double alfa)
        {
            idObject.Clear();
            setSolidLine();
            // The local p is a length, not a point: the height of the top band.
            double p = height / 20;
            // h1 is (√2/2 − 0.5)·v, and ch1 divides it by the tangent of the half-angle and halves
            // it; that is how far the arc sags below the cone's bottom corners. c is the cone
            // height for the half-width difference (width − d)/2.
            double h1 = ((Math.Sqrt(2) / 2) - 0.5) * v;
            double ch1 = h1 / Math.Tan(alfa * Math.PI / 360) / 2;
            double c = ((width - d) / 2) / Math.Tan(alfa * Math.PI / 360);
            double[] p1 = {bP[0], bP[1] + height - p, bP[2]};
            drawSlotRec(p1, width, p, 0);
            double[] p2 = {bP[0] - width / 2, bP[1] + height - p, bP[2]};
            double[] p3 = {bP[0] - d / 2, bP[1] + height - p
                        - c, bP[2]};
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);
            p2[0] += width;
            p3[0] += d;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);
            drawTrapezium(bP, d, d, height - p - c);
            p1[1] = bP[1] + height - p - ch1 - c;
            p2[0] = p3[0] - d;
            p2[1] = p3[1];
            // The three points are the cone's lower corners p3 and p2 and the point p1 on the axis
            // ch1 below them. ra is the vertical distance from p1 up to the returned centre. That
            // equals the radius when the centre lies straight above p1, as it does for two points
            // at equal height with a third midway between them.
            double[] r = getArcCenter(p3, p2, p1);
            double ra = r[1] - p1[1];
            double sa = getArcAngle(p2, r, ra);
            double ea = getArcAngle(p3, r, ra);
            id = bCAD.createArcA(r, ra, sa, ea);
            idObject.Add(id);
            // Thin lines from here on. p2 and p3 are set first to the lower-left and upper-right
            // corners of the lower part, then to the upper-left and lower-right, giving two
            // crossing diagonals.
            bCAD.setLineWidth(thinLineWidth);
            p2[1] = bP[1];
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);
            p2[1] = p3[1];
            p3[1] = bP[1];
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);
        }

        // Полупотайная (вариант Г; "с закруглёнными сходом поверхностями")
        public virtual void drawRoundedOffPanHead(double[] bP,
                double width, double height,
                double slotWidth, double slotHeight, double r, int view)
        {
            // The side view passes zeros for the slot and adds a dashed depth line. The top view
            // reuses the raised head's plan.
            switch (view)
            {
                case FRONT_VIEW:
                    drawRoundedOffPanHead(bP, width, height,
                            slotWidth, slotHeight, r);
                    break;
                case SIDE_VIEW:
                    drawRoundedOffPanHeadSide(bP, width, height,
                            slotWidth, slotHeight, r);
                    break;
                case TOP_VIEW:
                    drawRoundedOffPanHeadTop(bP, width, height,
                            slotWidth, slotHeight, r);
                    break;
            }
        }

        /// <summary>
        /// Cylinder whose upper corners are rounded with radius r. The sides stop at height − r,
        /// the top line is width − 2r long with the slot gap, and quarter circles join the two.
        /// </summary>
        private void drawRoundedOffPanHead(double[] bP,
                double width, double height,
                double slotWidth, double slotHeight, double r)
        {
            idObject.Clear();
            setSolidLine();
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1];
            p[2] = bP[2];
            drawTrapezium(p, width, width, height - r);
            p[1] = bP[1] + height;
            drawSlotLine(p, width - 2 * r, slotWidth);
            p[1] -= slotHeight;
            drawSlot(p, slotWidth, slotHeight);
            p[0] = p[0] - width / 2 + r;
            p[1] = bP[1] + height - r;
            // Left quarter circle: centred r in from the left side and r below the top, spanning
            // π/2 to π. The right one is centred symmetrically and spans 0 to π/2. Example: width
            // 10 and r 1 put the centres at x ±4.
            id = bCAD.createArcA(p, r, Math.PI / 2, Math.PI);
            idObject.Add(id);
            p[0] = bP[0] + width / 2 - r;
            id = bCAD.createArcA(p, r, 0, Math.PI / 2);
            idObject.Add(id);
        }


        // Полупотайная (вариант Д; "с прорезью глубиной до [2]")
        public virtual void drawSlotHeadI(double[] bP,
                double d1, double d, double height,
                double slotWidth, double slotHeight, double c, int view)
        {
            // The side view passes zeros for the slot and adds a dashed line. The top view draws
            // the slotted body and chamfer circles and the slot arcs.
            switch (view)
            {
                case FRONT_VIEW:
                    drawSlotHeadI(bP, d1, d, height,
                            slotWidth, slotHeight, c);
                    break;
                case SIDE_VIEW:
                    drawSlotHeadISide(bP, d1, d, height,
                            slotWidth, slotHeight, c);
                    break;
                case TOP_VIEW:
                    drawSlotHeadITop(bP, d1, d, height,
                            slotWidth, slotHeight, c);
                    break;
            }
        }
        /// <summary>
        /// Tapered head between two chamfers of height c. The bottom chamfer widens from d to d +
        /// 2c. The body widens from d1 by h on each side over height − 2c, with h taken from the
        /// taper angle. The top chamfer narrows by c on each side and is split by the slot.
        /// Example: height 10, c 1 and d1 8 give h ≈ 0.3995 and a ≈ 8.799.
        /// </summary>
        private void drawSlotHeadI(double[] bP, double d1,
                double d, double height, double slotWidth, double slotHeight, double c)
        {
            idObject.Clear();
            setSolidLine();
            //mustn't be filled
            drawTrapezium(bP, d + 2 * c, d, c);
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1] + c;
            p[2] = bP[2];
            double h = (height - 2 * c) * Math.Sin(angle);
            double a = d1 + 2 * h;
            drawTrapezium(p, a, d1, height - 2 * c);
            p[1] = bP[1] + height - slotHeight;
            drawSlot(p, slotWidth, slotHeight);
            // The top chamfer starts at height − c. It uses the same slotWidth as the slot, so the
            // chamfer gap lines up with the slot sides.
            p[1] = bP[1] + height - c;
            drawSlotTrapezium(p, a - 2 * c, a, c, slotWidth);
        }


        // Кнубелёк (вариант А)

        public virtual void drawKnurledHeadA(double[] bP,
                double d, double height,
                double h, double r,
                double slotWidth, double slotHeight, double c, int view)
        {
            // The side view uses the frame without a slot and hatches the whole body. The top view
            // draws the slotted circles and the slot arcs at d/2.
            switch (view)
            {
                case FRONT_VIEW:
                    drawKnurledHeadA(bP, d, height, h, r, slotWidth,
                            slotHeight, c);
                    break;
                case SIDE_VIEW:
                    drawKnurledHeadASide(bP, d, height, h,
                            r, slotWidth, slotHeight, c);
                    break;
                case TOP_VIEW:
                    drawKnurledHeadATop(bP, d, height, h,
                            r, slotWidth, slotHeight, c);
                    break;
            }
        }

        /// <summary>
        /// Frame outline plus a hatch over the body between the groove and the chamfer. The hatch
        /// has a notch down to the slot floor, so the slot area stays unhatched.
        /// </summary>
        private void drawKnurledHeadA(double[] bP, double d, double height,
                double h, double r, double slotWidth, double slotHeight, double c)
        {
            idObject.Clear();
            setSolidLine();
            //mustn't be filled
            drawKnurledHeadFrame(bP, d, height, h, r, slotWidth, slotHeight, c);
            // Eight points of three values each: up the body's left side to height − c, in to the
            // slot edge, down to the slot floor, across it, back up, out to the right side and
            // down to the groove top at h + 2r.
            double[] p = new double[24];
            p[0] = bP[0] - d / 2;
            p[1] = bP[1] + h + 2 * r;
            p[2] = bP[2];
            p[3] = bP[0] - d / 2;
            p[4] = bP[1] + height - c;
            p[5] = bP[2];
            p[6] = bP[0] - slotWidth / 2;
            p[7] = bP[1] + height - c;
            p[8] = bP[2];
            p[9] = bP[0] - slotWidth / 2;
            p[10] = bP[1] + height - slotHeight;
            p[11] = bP[2];
            p[12] = bP[0] + slotWidth / 2;
            p[13] = bP[1] + height - slotHeight;
            p[14] = bP[2];
            p[15] = bP[0] + slotWidth / 2;
            p[16] = bP[1] + height - c;
            p[17] = bP[2];
            p[18] = bP[0] + d / 2;
            p[19] = bP[1] + height - c;
            p[20] = bP[2];
            p[21] = bP[0] + d / 2;
            p[22] = bP[1] + h + 2 * r;
            p[23] = bP[2];
            // The hatch is drawn at a third of the outline width, then the width is set back to
            // lineWidth for later drawing.
            bCAD.setLineWidth(lineWidth / 3);
            id = bCAD.createHatch(p, "ansi37", 0.2, hatchAngle);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
        }


        // Кнубелёк (вариант Б)
        public virtual void drawKnurledHeadB(double[] bP,
                double d, double height, double h, double r,
                double slotWidth, double slotHeight, double c, double d1, int view)
        {
            // All three views start from variant A's view and add the d1 circle or its dashed
            // traces.
            switch (view)
            {
                case FRONT_VIEW:
                    drawKnurledHeadB(bP, d, height, h,
                            r, slotWidth, slotHeight, c, d1);
                    break;
                case SIDE_VIEW:
                    drawKnurledHeadBSide(bP, d, height,
                            h, r, slotWidth, slotHeight, c, d1);
                    break;
                case TOP_VIEW:
                    drawKnurledHeadBTop(bP, d, height,
                            h, r, slotWidth, slotHeight, c, d1);
                    break;
            }
        }

        /// <summary>
        /// Variant A plus a circle of diameter d1 centred in the groove at h + r. bP is moved up
        /// for the circle and back down afterwards.
        /// </summary>
        private void drawKnurledHeadB(double[] bP, double d, double height,
                double h, double r, double slotWidth, double slotHeight, double c, double d1)
        {
            drawKnurledHeadA(bP, d, height, h, r, slotWidth, slotHeight, c);
            bP[1] += (h + r);
            id = bCAD.createCircleA(bP, d1 / 2);
            idObject.Add(id);
            bP[1] -= (h + r);
        }


        // Шестигранная головка (вариант А)
        public virtual void drawHexagonHeadA(double[] bP,
                double d, double h, double s, int view)
        {
            // The front view uses width d and the side view width s for the same chamfered
            // outline. The top view draws the six-sided outline and a circle.
            switch (view)
            {
                case FRONT_VIEW:
                    drawHexagonHeadA(bP, d, h, s);
                    break;
                case SIDE_VIEW:
                    drawHexagonHeadASide(bP, d, h, s);
                    break;
                case TOP_VIEW:
                    drawHexagonHeadATop(bP, d, h, s);
                    break;
            }
        }

        /// <summary>
        /// Head outline as one polyline of eight points that starts and ends on the axis at bP: out
        /// to −d/2, up to h − c, a chamfer a across and c up, the top, and down the right side. s1
        /// = 0.9·s, a = (d − s1)/2 and c = a·tan 30°. Example: d 20 and s 17 give s1 15.3, a 2.35,
        /// c ≈ 1.357 and l ≈ 0.491. The z entries stay 0.
        /// </summary>
        private void drawHexagonHeadA(double[] bP, double d,
                double h, double s)
        {
            idObject.Clear();
            setSolidLine();
            double s1 = 0.9 * s;
            double a = (d - s1) / 2;
            double c = a * Math.Tan(30 * Math.PI / 180);
            double[] p1 = new double[24];
            p1[0] = bP[0];
            p1[1] = bP[1];
            p1[3] = bP[0] - d / 2;
            p1[4] = bP[1];
            p1[6] = bP[0] - d / 2;
            p1[7] = bP[1] + h - c;
            p1[9] = bP[0] - d / 2 + a;
            p1[10] = bP[1] + h;
            p1[12] = bP[0] + d / 2 - a;
            p1[13] = bP[1] + h;
            p1[15] = bP[0] + d / 2;
            p1[16] = bP[1] + h - c;
            p1[18] = bP[0] + d / 2;
            p1[19] = bP[1];
            p1[21] = bP[0];
            p1[22] = bP[1];
            id = bCAD.createPLine(p1);
            idObject.Add(id);
            // Vertical lines at x = ±d/4, running from the base to h − c.
            double[] p2 = {bP[0] + d / 4, bP[1], 0};
            double[] p3 = {bP[0] + d / 4, bP[1] + h - c, 0};
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);
            p2[0] = p3[0] = bP[0] - d / 4;
            id = bCAD.createLine(p2, p3);
            idObject.Add(id);
            // Three arcs under the chamfer line. The middle one spans from +d/4 to −d/4 through a
            // point l below the top on the axis; the outer ones span from ±d/4 to ±d/2 through
            // points at ±3d/8. Each through-point sits midway between two ends at equal height, so
            // the centre lies straight below it and ra can be taken as mp's height above the
            // centre.
            double l = (s - s1) * Math.Tan(30 * Math.PI / 180) / 2;
            p2[0] = bP[0] + d / 4;
            p2[1] = p3[1];
            double[] mp = {bP[0], bP[1] + h - l, 0};
            double[] mp2 = getArcCenter(p2, p3, mp);
            double ra = mp[1] - mp2[1];
            double sa = getArcAngle(p2, mp2, ra);
            double ea = getArcAngle(p3, mp2, ra);
            id = bCAD.createArcA(mp2, ra, sa, ea);
            idObject.Add(id);
            p2[0] = bP[0] - d / 4;
            p3[0] = bP[0] - d / 2;
            mp[0] = bP[0] - d / 2 + d / 8;
            mp2 = getArcCenter(p2, p3, mp);
            ra = mp[1] - mp2[1];
            sa = getArcAngle(p2, mp2, ra);
            ea = getArcAngle(p3, mp2, ra);
            id = bCAD.createArcA(mp2, ra, sa, ea);
            idObject.Add(id);
            p2[0] = bP[0] + d / 2;
            p3[0] = bP[0] + d / 4;
            mp[0] = bP[0] + d / 2 - d / 8;
            mp2 = getArcCenter(p2, p3, mp);
            ra = mp[1] - mp2[1];
            sa = getArcAngle(p2, mp2, ra);
            ea = getArcAngle(p3, mp2, ra);
            id = bCAD.createArcA(mp2, ra, sa, ea);
            idObject.Add(id);
        }

        /// <summary>
        /// The hidden part added to the front and side views is the same dashed rectangle; the top
        /// view adds a circle 0.8·s across.
        /// </summary>
        public virtual void drawHexagonHeadB(double[] bP,
                double d, double h, double s, int view)
        {
            switch (view)
            {
                case FRONT_VIEW:
                    drawHexagonHeadB(bP, d, h, s);
                    break;
                case SIDE_VIEW:
                    drawHexagonHeadBSide(bP, d, h, s);
                    break;
                case TOP_VIEW:
                    drawHexagonHeadBTop(bP, d, h, s);
                    break;
            }
        }

        /// <summary>
        /// Variant A plus, when hL is set, a dashed open-topped rectangle 0.8·s wide and 0.3·h tall
        /// reaching the top. bP is lifted for it and lowered again.
        /// </summary>
        private void drawHexagonHeadB(double[] bP,
                double d, double h, double s)
        {
            // h1 and s1 depend only on h and s, so the dashed rectangle always spans the top 30 %
            // of the head.
            double h1 = 0.3 * h;
            double s1 = 0.8 * s;
            drawHexagonHeadA(bP, d, h, s);
            if (hL)
            {
                setDashedLine();
                bP[1] += (h - h1);
                drawTrapezium(bP, s1, s1, h1);
                setSolidLine();
                bP[1] -= (h - h1);
            }
        }

        /// <summary>
        /// Each view adds to variant A the traces of a circle of diameter d4 at height l2.
        /// </summary>
        public virtual void drawHexagonHeadC(double[] bP,
                double d, double h, double s, double l2,
                double d4, int view)
        {
            switch (view)
            {
                case FRONT_VIEW:
                    drawHexagonHeadC(bP, d, h, s, l2, d4);
                    break;
                case SIDE_VIEW:
                    drawHexagonHeadCSide(bP, d, h, s, l2, d4);
                    break;
                case TOP_VIEW:
                    drawHexagonHeadCTop(bP, d, h, s, l2, d4);
                    break;
            }
        }

        private void drawHexagonHeadC(double[] bP,
                double d, double h, double s, double l2, double d4)
        {
            drawHexagonHeadA(bP, d, h, s);
            // bP is moved around in place; the saved base coordinates put it back at the end
            // whether or not the hidden branch runs.
            double basex = bP[0];
            double basey = bP[1];
            bP[1] = bP[1] + l2;
            id = bCAD.createCircleA(bP, d4 / 2);
            idObject.Add(id);
            bP[0] -= 3 * d / 8;
            id = bCAD.createEllipse(bP, d4 / 4,
                    d4 / 2, 0);
            idObject.Add(id);
            if (hL)
            {
                setDashedLine();
                bP[0] += 6 * d / 8;
                id = bCAD.createEllipse(bP, d4 / 4,
                         d4 / 2, 0);
                idObject.Add(id);

                bP[0] -= 3 * d / 8;
                bP[1] -= d4 / 2;
                drawSlotLine(bP, 6 * d / 8, 0);
                bP[1] += d4;
                drawSlotLine(bP, 6 * d / 8, 0);
                bP[1] -= d4 / 2 + l2;
                setSolidLine();
            }
            bP[0] = basex;
            bP[1] = basey;
        }


        // Головка под углом
        public virtual void drawFlatHead(double[] bP,
                double d, double d4, double k, double l1, double s2,
                double h2, double c2, int view)
        {
            // All three views describe the same shape: a base disc of width d with a wing of width
            // s2 rising from the d4 body.
            switch (view)
            {
                case FRONT_VIEW:
                    drawFlatHead(bP, d, d4, k, l1, s2, h2, c2);
                    break;
                case SIDE_VIEW:
                    drawFlatHeadSide(bP, d, d4, k, l1, s2, h2, c2);
                    break;
                case TOP_VIEW:
                    drawFlatHeadTop(bP, d, d4, k, l1, s2, h2, c2);
                    break;
            }
        }

        /// <summary>
        /// A closed base of width d and height h2 under an L-shaped part. It has a wing s2 wide at
        /// the left end of d4 that rises to k and carries a chamfer c2, and the rest of d4, which
        /// stops at l1.
        /// </summary>
        private void drawFlatHead(double[] bP, double d,
                double d4, double k, double l1, double s2,
                double h2, double c2)
        {
            idObject.Clear();
            setSolidLine();
            drawSlotTrapezium(bP, d, d, h2, 0);
            // p1 is the top centre of the wing at k − c2. The wing's left edge is at −d4/2, so its
            // centre is (d4 − s2)/2 left of the axis.
            double[] p1 = {bP[0] - (d4 - s2) / 2,
                        bP[1] + k - c2, 0};
            drawSlotTrapezium(p1, s2 - 2 * c2, s2, c2, 0);
            // Six points: up the left side from h2 to k − c2, across the wing, down to l1, across
            // to the right side and down to h2. The bottom stays open where it meets the base's
            // top edge.
            double[] p2 = new double[18];
            p2[0] = bP[0] - d4 / 2;
            p2[1] = bP[1] + h2;
            p2[3] = bP[0] - d4 / 2;
            p2[4] = bP[1] + k - c2;
            p2[6] = bP[0] - d4 / 2 + s2;
            p2[7] = bP[1] + k - c2;
            p2[9] = bP[0] - d4 / 2 + s2;
            p2[10] = bP[1] + l1;
            p2[12] = bP[0] + d4 / 2;
            p2[13] = bP[1] + l1;
            p2[15] = bP[0] + d4 / 2;
            p2[16] = bP[1] + h2;
            id = bCAD.createPLine(p2);
            idObject.Add(id);
        }


        // Цилиндрическая с внутренним шестигранником

        public virtual void drawCheeseHexagonSocketHead(double[] bP,
                double d, double k, double d1, double s, double d2,
                double h, int view)
        {
            // Front and side views are the same. The top view shows circles d and d2 and a
            // six-sided outline from createRegularP with d1/2.
            switch (view)
            {
                case FRONT_VIEW:
                    drawCheeseHexagonSocketHead(bP, d, k, d1,
                            s, d2, h);
                    break;
                case SIDE_VIEW:
                    drawCheeseHexagonSocketHead(bP, d, k, d1,
                            s, d2, h);
                    break;
                case TOP_VIEW:
                    drawCheeseHexagonSocketHeadTop(bP, d, k, d1,
                            s, d2, h);
                    break;
            }
        }

        /// <summary>
        /// A closed rectangle d by k. The inner shape appears only when hL is set: a 45°
        /// countersink from d2 down to d1, a bore of width d1 down to depth h, a pointed bottom
        /// below it, and two lines at ±d1/4.
        /// </summary>
        private void drawCheeseHexagonSocketHead(double[] bP, double d,
                double k, double d1, double s, double d2, double h)
        {
            idObject.Clear();
            setSolidLine();
            drawSlotTrapezium(bP, d, d, k, 0);
            double[] p1 = {bP[0], bP[1] + k - (d2 - d1) / 2, 0};
            if (hL)
            {
                setDashedLine();
                drawTrapezium(p1, d2, d1, (d2 - d1) / 2);
                p1[1] = bP[1] + k - h;
                drawTrapezium(p1, d1, d1, h - (d2 - d1) / 2);
                // z = (d1/2)·tan 30° is the height of the pointed bottom, drawn as a trapezium
                // narrowing to width 0. Example: d1 6 gives z ≈ 1.732.
                double z = d1 * Math.Tan(30 * Math.PI / 180) / 2;
                p1[1] = bP[1] + k - h - z;
                drawTrapezium(p1, d1, 0, z);
                p1[1] = bP[1] + k - h;
                p1[0] = bP[0] - d1 / 4;
                double[] p2 = {bP[0] - d1 / 4,
                            bP[1] + k - (d2 - d1) / 2, 0};
                id = bCAD.createLine(p1, p2);
                idObject.Add(id);
                p1[0] = p2[0] = bP[0] + d1 / 4;
                id = bCAD.createLine(p1, p2);
                idObject.Add(id);
                setSolidLine();
            }
        }


        // Квадратная (вариант А)
        public virtual void drawSquareHeadA(double[] bP,
                double d, double h, double s, int view)
        {
            // The front and side views share one outline; the top view draws a cut-corner square
            // and a circle.
            switch (view)
            {
                case FRONT_VIEW:
                    drawSquareHeadA(bP, d, h, s);
                    break;
                case SIDE_VIEW:
                    drawSquareHeadA(bP, d, h, s);
                    break;
                case TOP_VIEW:
                    drawSquareHeadATop(bP, d, h, s);
                    break;
            }
        }


        /// <summary>
        /// The same chamfered outline as the hexagon front view, a closed middle face a1 wide up to
        /// h − c, and two arcs from the face edges out to ±d/2.
        /// </summary>
        private void drawSquareHeadA(double[] bP,
                double d, double h, double s)
        {
            idObject.Clear();
            setSolidLine();
            double s1 = 0.9 * s;
            double a = (d - s1) / 2;
            double c = a * Math.Tan(30 * Math.PI / 180);
            double[] p1 = new double[24];
            p1[0] = bP[0];
            p1[1] = bP[1];
            p1[3] = bP[0] - d / 2;
            p1[4] = bP[1];
            p1[6] = bP[0] - d / 2;
            p1[7] = bP[1] + h - c;
            p1[9] = bP[0] - d / 2 + a;
            p1[10] = bP[1] + h;
            p1[12] = bP[0] + d / 2 - a;
            p1[13] = bP[1] + h;
            p1[15] = bP[0] + d / 2;
            p1[16] = bP[1] + h - c;
            p1[18] = bP[0] + d / 2;
            p1[19] = bP[1];
            p1[21] = bP[0];
            p1[22] = bP[1];
            id = bCAD.createPLine(p1);
            idObject.Add(id);
            // Width of the middle face, a1 = √2·s − d. Example: d 20 and s 17 give a1 ≈ 4.042.
            double a1 = Math.Sqrt(2) * s - d;
            drawSlotTrapezium(bP, a1, a1, h - c, 0);
            //a1 - side of slot
            double[] p = {bP[0] + d / 2, bP[1] + h - c, bP[2]};
            // The right arc runs from (d/2, h − c) to (a1/2, h − c) through a point l below the
            // top at their mid x, so ra is a vertical distance. The left arc reuses the same
            // angles with the centre moved to the mirrored x; this works because the arc is
            // symmetric about the vertical through its centre.
            double[] mp1 = {bP[0] + a1 / 2, bP[1] + h - c, bP[2]};
            double l = (s - s1) * Math.Tan(30 * Math.PI / 180) / 2;
            double[] mp = {bP[0] + d / 4 + a1 / 4, bP[1] + h - l, 0};
            double[] mp2 = getArcCenter(p, mp1, mp);
            double ra = mp[1] - mp2[1];
            double sa = getArcAngle(p, mp2, ra);
            double ea = getArcAngle(mp1, mp2, ra);
            id = bCAD.createArcA(mp2, ra, sa, ea);
            idObject.Add(id);
            mp2[0] = bP[0] - d / 4 - a1 / 4;
            id = bCAD.createArcA(mp2, ra, sa, ea);
            idObject.Add(id);
        }

        /// <summary>
        /// The top view adds a circle d1 to variant A's plan.
        /// </summary>
        public virtual void drawSquareHeadB(double[] bP,
                double d, double h, double s, double d1, double h1, int view)
        {
            switch (view)
            {
                case FRONT_VIEW:
                    drawSquareHeadB(bP, d, h, s, d1, h1);
                    break;
                case SIDE_VIEW:
                    drawSquareHeadB(bP, d, h, s, d1, h1);
                    break;
                case TOP_VIEW:
                    drawSquareHeadBTop(bP, d, h, s, d1, h1);
                    break;
            }
        }

        /// <summary>
        /// Variant A raised by h1 on a closed rectangle d1 by h1. A runs first because it clears
        /// idObject.
        /// </summary>
        private void drawSquareHeadB(double[] bP,
                double d, double h, double s, double d1, double h1)
        {
            bP[1] += h1;
            drawSquareHeadA(bP, d, h, s);
            bP[1] -= h1;
            drawSlotTrapezium(bP, d1, d1, h1, 0);
        }

        /// <summary>
        /// The side view repeats the front outline; the top view draws circles and four chords.
        /// </summary>
        public virtual void drawSquareHeadC(double[] bP,
                double d, double h, double s, double h1, int view)
        {
            switch (view)
            {
                case FRONT_VIEW:
                    drawSquareHeadC(bP, d, h, s, h1);
                    break;
                case SIDE_VIEW:
                    drawSquareHeadC(bP, d, h, s, h1);
                    break;
                case TOP_VIEW:
                    drawSquareHeadCTop(bP, d, h, s, h1);
                    break;
            }
        }

        /// <summary>
        /// Chamfered outline like variant A, two arcs over the corners, a line at h1 with a gap of
        /// h2, and a face h2 wide from h1 to h − c.
        /// </summary>
        private void drawSquareHeadC(double[] bP,
                double d, double h, double s, double h1)
        {
            idObject.Clear();
            setSolidLine();
            double s1 = 0.9 * s;
            double a = (d - s1) / 2;
            double c = a * Math.Tan(30 * Math.PI / 180);
            double[] p1 = new double[24];
            p1[0] = bP[0];
            p1[1] = bP[1];
            p1[3] = bP[0] - d / 2;
            p1[4] = bP[1];
            p1[6] = bP[0] - d / 2;
            p1[7] = bP[1] + h - c;
            p1[9] = bP[0] - d / 2 + a;
            p1[10] = bP[1] + h;
            p1[12] = bP[0] + d / 2 - a;
            p1[13] = bP[1] + h;
            p1[15] = bP[0] + d / 2;
            p1[16] = bP[1] + h - c;
            p1[18] = bP[0] + d / 2;
            p1[19] = bP[1];
            p1[21] = bP[0];
            p1[22] = bP[1];
            id = bCAD.createPLine(p1);
            idObject.Add(id);
            // h2 = (d/2)·sin(π/4 − acos(s/d)/2). Example: d 20 and s 17 give acos 0.85 ≈ 0.555 and
            // h2 ≈ 4.865. s must not exceed d, or acos returns NaN.
            double h2 = d / 2 * Math.Sin(Math.PI / 4
                    - Math.Acos(s / d) / 2);
            double[] p2 = new double[3];
            p2[0] = bP[0] + d / 2;
            p2[1] = bP[1] + h - c;
            p2[2] = bP[2];
            double[] mp1 = new double[3];
            mp1[0] = bP[0] + h2 / 2;
            mp1[1] = bP[1] + h - c;
            mp1[2] = bP[2];
            double l = (s - s1) * Math.Tan(30 * Math.PI / 180) / 2;
            double[] mp = {bP[0] + d / 4 + h2 / 4, bP[1] + h - l, 0};
            double[] mp2 = getArcCenter(p2, mp1, mp);
            double ra = mp[1] - mp2[1];
            double sa = getArcAngle(p2, mp2, ra);
            double ea = getArcAngle(mp1, mp2, ra);
            id = bCAD.createArcA(mp2, ra, sa, ea);
            idObject.Add(id);
            mp2[0] = bP[0] - d / 4 - h2 / 4;
            id = bCAD.createArcA(mp2, ra, sa, ea);
            idObject.Add(id);
            bP[1] += h1;
            drawSlotLine(bP, d, h2);
            bP[1] -= h1;
            // Both ends of the first edge sit at x = h2/2. Subtracting h2 moves them to −h2/2 for
            // the second edge, and the last line joins the two tops at h − c.
            p2[0] = mp1[0] = bP[0] + h2 / 2;
            p2[1] = bP[1] + h1;
            mp1[1] = bP[1] + h - c;
            id = bCAD.createLine(p2, mp1);
            idObject.Add(id);
            p2[0] = mp1[0] -= h2;
            id = bCAD.createLine(p2, mp1);
            idObject.Add(id);
            p2[1] = mp1[1] = bP[1] + h - c;
            mp1[0] += h2;
            id = bCAD.createLine(p2, mp1);
            idObject.Add(id);
        }

        /// <summary>
        /// Plan of variant A: the head circle, the two slot edges and the arcs where the slot floor
        /// cuts the dome. t1 is the radius of the dome's cross-section at depth slotHeight, and h1
        /// is that section's half chord at y = ±slotWidth/2. Example: radius 5, slotHeight 1 and
        /// slotWidth 2 give t1 = 3 and h1 ≈ 2.828.
        /// </summary>
        private void drawHalfRoundedHeadATop(double[] bP,
                double width, double radius, double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            id = bCAD.createCircleA(bP, width / 2);
            idObject.Add(id);
            double sa, ea;
            double t1 = Math.Sqrt(radius * radius -
                    Math.Pow(radius - slotHeight, 2));
            double h1 = t1 - arcHeight(slotWidth, t1);
            double[] p1 = {bP[0], bP[1] + slotWidth / 2,
                    bP[2]};
            drawSlotLine(p1, h1*2, 0);
            p1[1] -= slotWidth;
            drawSlotLine(p1, h1*2, 0);
            // p1 moves to the lower-left crossing for ea, then up to the upper-left for sa, giving
            // the left arc. Adding π gives the right one.
            p1[0] -= h1;
            ea = getArcAngle(p1, bP, t1);
            p1[1] += slotWidth;
            sa = getArcAngle(p1, bP, t1);
            id = bCAD.createArcA(bP, t1, sa, ea);
            idObject.Add(id);
            sa += Math.PI;
            ea += Math.PI;
            id = bCAD.createArcA(bP, t1, sa, ea);
            idObject.Add(id);
        }

        /// <summary>
        /// height changes nothing in the plan, so variant A's plan is drawn as is.
        /// </summary>
        private void drawHalfRoundedHeadBTop(double[] bP,
                double width, double height, double radius, double slotWidth, double slotHeight)
        {
            drawHalfRoundedHeadATop(bP, width, radius,
                    slotWidth, slotHeight);
        }

        /// <summary>
        /// One circle of the head width; height and radius are not used.
        /// </summary>
        private void drawHalfRoundedHeadCTop(double[] bP,
                double width, double height, double radius)
        {
            idObject.Clear();
            setSolidLine();
            id = bCAD.createCircleA(bP, width / 2);
            idObject.Add(id);
        }

        /// <summary>
        /// Head circle plus the two slot-edge chords. Each chord is 2h long, where h is the
        /// circle's half chord at y = ±slotWidth/2. height, radius and slotHeight are not used.
        /// </summary>
        private void drawRaisedCheeseHeadTop(double[] bP,
                double width, double height, double radius,
                double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            double h = width / 2 - arcHeight(slotWidth, width / 2);
            double[] p1 = {bP[0], bP[1] + slotWidth / 2,
                    bP[2]};
            id = bCAD.createCircleA(bP, width / 2);
            idObject.Add(id);
            drawSlotLine(p1, h*2, 0);
            p1[1] -= slotWidth;
            drawSlotLine(p1, h*2, 0);
        }

        private void drawCheeseHeadATop(double[] bP,
                double width, double height, double slotWidth, double slotHeight)
        {
            drawRaisedCheeseHeadTop(bP, width, height, 0,
                    slotWidth, slotHeight);
        }

        /// <summary>
        /// Outer circle with slot chords, chamfer circle d − 2c without chords, slot arcs at d/2
        /// and, when hL is set, dashed lines at x = ±d1/2. t is the half chord of circle d at that
        /// x, so each dashed line ends on the head circle.
        /// </summary>
        private void drawCheeseHeadBTop(double[] bP, double d,
                double height, double h, double slotWidth, double slotHeight, double c, double d1)
        {
            idObject.Clear();
            setSolidLine();
            drawSlotHeadTop(bP, d, slotWidth, true);
            drawSlotHeadTop(bP, d - 2 * c, slotWidth, false);
            drawTopSlot(bP, d / 2, slotWidth);
            if (hL)
            {
                setDashedLine();
                double t = Math.Sqrt(d * d / 4 - d1 * d1 / 4);
                double[] p = {bP[0] - d1 / 2, bP[1] - t, bP[2]};
                double[] p1 = {bP[0] - d1 / 2, bP[1] + t, bP[2]};
                id = bCAD.createLine(p, p1);
                idObject.Add(id);
                p[0] = p1[0] = bP[0] + d1 / 2;
                id = bCAD.createLine(p, p1);
                idObject.Add(id);
                setSolidLine();
            }
        }

        /// <summary>
        /// Circles d and d3, the slotted chamfer circle, and the slot edges. h1 and h2 are the
        /// chords of circles d and d3 at y = ±slotWidth/2, so each edge line runs from the head
        /// circle to the d3 circle on both sides.
        /// </summary>
        private void drawCheeseHeadCTop(double[] bP,
                double d, double height, double h, double d3,
                double slotWidth, double slotHeight, double c)
        {
            idObject.Clear();
            setSolidLine();
            id = bCAD.createCircleA(bP, d / 2);
            idObject.Add(id);
            id = bCAD.createCircleA(bP, d3 / 2);
            idObject.Add(id);
            drawSlotHeadTop(bP, d - 2 * c, slotWidth, false);
            double h1 = Math.Sqrt(d * d / 4 - slotWidth * slotWidth / 4) * 2;
            double h2 = Math.Sqrt(d3 * d3 / 4 - slotWidth * slotWidth / 4) * 2;
            // bP's y is moved to each slot edge in turn and finally back by the same amounts.
            bP[1] += slotWidth / 2;
            drawSlotLine(bP, h1, h2);
            bP[1] -= slotWidth;
            drawSlotLine(bP, h1, h2);
            bP[1] += slotWidth / 2;
        }

        private void drawRaisedCountersunkHeadTop(double[] bP,
                double width, double k2, double d, double radius,
                double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            // The slot arcs get radius d/2 + k2 + getArcHeight − slotHeight, using the same dome
            // height as the front view.
            double h = k2 + getArcHeight(radius, width, slotWidth);
            drawSlotHeadTop(bP, width, slotWidth, true);
            double h1 = d / 2 + h - slotHeight;
            drawTopSlot(bP, h1, slotWidth);
        }

        private void drawCountersunkHeadTop(double[] bP,
                double width, double height, double d,
                double slotWidth, double slotHeight)
        {
            idObject.Clear();
            setSolidLine();
            drawSlotHeadTop(bP, width, slotWidth, true);
            // The slot arc radius is d/2 + height − slotHeight, so a deeper slot pulls the arcs
            // inwards.
            double h = d / 2 + height - slotHeight;
            drawTopSlot(bP, h, slotWidth);
        }

        /// <summary>
        /// Delegates to the raised head's plan, which clears and sets the line style again; r is
        /// not used.
        /// </summary>
        private void drawRoundedOffPanHeadTop(double[] bP,
                double width, double height,
                double slotWidth, double slotHeight, double r)
        {
            idObject.Clear();
            setSolidLine();
            drawRaisedCheeseHeadTop(bP, width, height, 0,
                    slotWidth, slotHeight);
        }

        /// <summary>
        /// Circles for the widest body width a and for the chamfer a − 2c, both slotted, with slot
        /// arcs at a/2 − 0.05·slotHeight. h and a are computed as in the front view.
        /// </summary>
        private void drawSlotHeadITop(double[] bP,
                double d1, double d, double height,
                double slotWidth, double slotHeight, double c)
        {
            idObject.Clear();
            setSolidLine();
            double h = (height - 2 * c) * Math.Sin(angle);
            double a = d1 + 2 * h;
            drawSlotHeadTop(bP, a, slotWidth, true);
            double h1 = a - 2 * c;
            drawSlotHeadTop(bP, h1, slotWidth, false);
            double h2 = a / 2 - slotHeight * 0.05;
            drawTopSlot(bP, h2, slotWidth);
        }

        /// <summary>
        /// Slotted head circle with chords, the chamfer circle d − 2c without chords, and slot arcs
        /// at the head radius d/2.
        /// </summary>
        private void drawKnurledHeadATop(double[] bP, double d,
                double height,
                double h, double r,
                double slotWidth, double slotHeight, double c)
        {
            idObject.Clear();
            setSolidLine();
            drawSlotHeadTop(bP, d, slotWidth, true);
            drawSlotHeadTop(bP, d - 2 * c, slotWidth, false);
            drawTopSlot(bP, d / 2, slotWidth);
        }

        /// <summary>
        /// Adds to variant A's plan, when hL is set, a dashed rectangle d − 2r long and d1 wide,
        /// centred on bP. createRect receives its lower-left corner, so bP is shifted there and
        /// then back.
        /// </summary>
        private void drawKnurledHeadBTop(double[] bP, double d,
                double height,
                double h, double r,
                double slotWidth, double slotHeight, double c, double d1)
        {
            drawKnurledHeadATop(bP, d, height, h, r,
                    slotWidth, slotHeight, c);
            if (hL)
            {
                setDashedLine();
                bP[0] -= (d - 2 * r) / 2;
                bP[1] -= (d1 / 2);
                id = bCAD.createRect(bP, d - 2 * r, d1);
                idObject.Add(id);
                setSolidLine();
                bP[0] += (d - 2 * r) / 2;
                bP[1] += (d1 / 2);
            }
        }

        /// <summary>
        /// Six-sided outline from createRegularP with d/2 and π/6, plus a circle 0.9·s across, the
        /// same s1 as the front view's chamfer.
        /// </summary>
        private void drawHexagonHeadATop(double[] bP,
                double d, double h, double s)
        {
            idObject.Clear();
            setSolidLine();
            id = bCAD.createRegularP(bP, d / 2, Math.PI / 6, 6);
            idObject.Add(id);
            id = bCAD.createCircleA(bP, 0.9 * s / 2);
            idObject.Add(id);
        }

        private void drawHexagonHeadBTop(double[] bP,
                double d, double h, double s)
        {
            double h1 = 0.8 * s;
            drawHexagonHeadATop(bP, d, h, s);
            id = bCAD.createCircleA(bP, h1 / 2);
            idObject.Add(id);
        }

        /// <summary>
        /// Variant A's plan plus, when hL is set, two dashed lines s long at y = ±d4/2. They are
        /// then rotated by −π/3 about an axis through bP and a point 20 above it in z, which is
        /// perpendicular to the drawing plane.
        /// </summary>
        private void drawHexagonHeadCTop(double[] bP,
                double d, double h, double s, double l2, double d4)
        {
            drawHexagonHeadATop(bP, d, h, s);
            double[] p = new double[3];
            double[] p1 = new double[3];
            p[0] = bP[0] + s / 2;
            p[1] = bP[1] - d4 / 2;
            p[2] = bP[2];
            p1[0] = bP[0] - s / 2;
            p1[1] = bP[1] - d4 / 2;
            p1[2] = bP[2];
            if (hL)
            {
                setDashedLine();
                int[] line = {bCAD.createLine(p, p1)
                        ,0};
                idObject.Add(line[0]);
                p[1] = p1[1] += d4;
                line[1] = bCAD.createLine(p, p1);
                idObject.Add(line[1]);
                p1[0] = bP[0];
                p1[1] = bP[1];
                p1[2] = bP[2] + 20;
                bCAD.rotate(line, true, bP, p1,
                        -Math.PI / 3);
                idObject.Add(line[0] + 2);
                idObject.Add(line[1] + 2);
            }
        }

        /// <summary>
        /// Circles d and d4 plus the wing's plan: a closed polyline between x = offx and x = offx_r
        /// spanning the chamfer, and an arc of radius d4/2 − c2 whose end angles ±sa mark where it
        /// meets x = offx. Example: d4 20, s2 14 and c2 1 give offx 3, offx_r 4, y1 ≈ 8.485, y2 ≈
        /// 9.165 and sa = acos(3/9) ≈ 1.231.
        /// </summary>
        private void drawFlatHeadTop(double[] bP, double d,
                double d4, double k, double l1, double s2,
                double h2, double c2)
        {
            idObject.Clear();
            setSolidLine();
            id = bCAD.createCircleA(bP, d / 2);
            idObject.Add(id);
            id = bCAD.createCircleA(bP, d4 / 2);
            idObject.Add(id);
            //deviding h from the circle with r=((d4/2)-c2) to the circle with r=(s2);
            double offx = (s2 - d4 / 2 - c2);
            double offx_r = s2 - d4 / 2;
            double y1 = Math.Sqrt(((d4 / 2) - c2) * ((d4 / 2) - c2) - offx * offx);
            double y2 = Math.Sqrt(d4 / 2 * d4 / 2 - (s2 - d4 / 2) * (s2 - d4 / 2));
            double[] p1 = {bP[0] + (offx), bP[1] + y1, 0};
            double[] p2 = new double[3 * 5];
            //definig points of quarter of the circle;
            p2[0] = bP[0] + (offx_r);
            p2[1] = bP[1] + y2;
            p2[3] = bP[0] + offx;
            p2[4] = bP[1] + y1;
            p2[6] = bP[0] + offx;
            p2[7] = bP[1] - y1;
            p2[9] = bP[0] + offx_r;
            p2[10] = bP[1] - y2;
            p2[12] = bP[0] + (offx_r);
            p2[13] = bP[1] + y2;
            // p1 lies on the inner circle at x = offx, so getArcAngle gets a point at exactly the
            // radius passed. Mirroring it in y only flips the sign of its angle.
            double sa = getArcAngle(p1, bP, d4 / 2 - c2);
            id = bCAD.createArcA(bP, d4 / 2 - c2, sa, -sa);
            idObject.Add(id);
            id = bCAD.createPLine(p2);
            idObject.Add(id);
        }

        /// <summary>
        /// Circles d and d2 and a six-sided outline from createRegularP with d1/2 and angle 0; k, s
        /// and h are not used.
        /// </summary>
        private void drawCheeseHexagonSocketHeadTop(double[] bP,
                double d, double k, double d1, double s, double d2, double h)
        {
            idObject.Clear();
            setSolidLine();
            id = bCAD.createCircleA(bP, d / 2);
            idObject.Add(id);
            id = bCAD.createCircleA(bP, d2 / 2);
            idObject.Add(id);
            id = bCAD.createRegularP(bP, d1 / 2, 0,
                            6);
            idObject.Add(id);
        }

        /// <summary>
        /// A circle of radius 0.45·s and a square of side d with its corners cut, as a closed
        /// polyline whose last point repeats the first. Each cut starts d1 = √2·s − d from the
        /// axis. Example: d 20 and s 17 give d1 ≈ 4.042.
        /// </summary>
        private void drawSquareHeadATop(double[] bP,
                double d, double h, double s)
        {
            idObject.Clear();
            setSolidLine();
            id = bCAD.createCircleA(bP, s * 0.45);
            idObject.Add(id);
            double d1 = Math.Sqrt(2) * s - d;
            double[] p1 = {bP[0] - d1, bP[1] - d / 2,
                        bP[2],
                        bP[0] - d / 2, bP[1] - d1, bP[2], bP[0] - d / 2,
                        bP[1] + d1, bP[2],
                        bP[0] - d1, bP[1] + d / 2, bP[2],
                        bP[0] + d1, bP[1] + d / 2, bP[2],
                        bP[0] + d / 2, bP[1] + d1, bP[2],
                        bP[0] + d / 2, bP[1] - d1, bP[2],
                        bP[0] + d1, bP[1] - d / 2, bP[2],
                        bP[0] - d1, bP[1] - d / 2, bP[2]};
            id = bCAD.createPLine(p1);
            idObject.Add(id);
        }

        /// <summary>
        /// Variant A's plan plus a circle of diameter d1.
        /// </summary>
        private void drawSquareHeadBTop(double[] bP,
                double d, double h, double s, double d1, double h1)
        {
            drawSquareHeadATop(bP, d, h, s);
            id = bCAD.createCircleA(bP, d1 / 2);
            idObject.Add(id);
        }

        /// <summary>
        /// Circles d and 0.45·s across plus four chords of circle d near its diagonals. Each chord
        /// joins (±h2, ±√(d²/4 − h2²)) to (±√(d²/4 − h2²), ±h2), so both ends lie on the circle.
        /// Example: d 20 and s 17 give h2 ≈ 2.432 and the other coordinate ≈ 9.700.
        /// </summary>
        private void drawSquareHeadCTop(double[] bP,
                double d, double h, double s, double h1)
        {
            idObject.Clear();
            setSolidLine();
            id = bCAD.createCircleA(bP, d / 2);
            idObject.Add(id);
            id = bCAD.createCircleA(bP, s * 0.45);
            idObject.Add(id);
            double h2 = d / 4 * Math.Sin(Math.PI / 4
                    - Math.Acos(s / d) / 2);
            double[] p1 = {bP[0] - h2, bP[1] - Math.Sqrt(d* d/ 4 - h2* h2), bP[2]} ;
            double[] p2 = {bP[0] - Math.Sqrt(d* d/ 4 - h2* h2), bP[1] - h2, bP[2]} ;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            p1[0] = p2[0];
            p1[1] = bP[1] + h2;
            p2[0] = bP[0] - h2;
            p2[1] = bP[1] + Math.Sqrt(d* d/ 4 - h2* h2);
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            p1[0] = bP[0] + h2;
            p1[1] = bP[1] + Math.Sqrt(d* d/ 4 - h2* h2);
            p2[0] = bP[0] + Math.Sqrt(d* d/ 4 - h2* h2);
            p2[1] = bP[1] + h2;
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
            p1[0] = bP[0] + Math.Sqrt(d* d/ 4 - h2* h2);
            p1[1] = bP[1] - h2;
            p2[0] = bP[0] + h2;
            p2[1] = bP[1] - Math.Sqrt(d* d/ 4 - h2* h2);
            id = bCAD.createLine(p1, p2);
            idObject.Add(id);
        }

        /// <summary>
        /// Variant A without a slot, then a dashed line at the slot floor, h − slotHeight above bP,
        /// where h is the dome height at the slot edge. The line is twice the radius of the dome's
        /// cross-section at that depth, the same t1 as the plan uses.
        /// </summary>
        private void drawHalfRoundedHeadASide(double[] bP,
                double width, double radius,
                double slotWidth, double slotHeight)
        {
            drawHalfRoundedHeadA(bP, width, radius, 0, 0);
            double h1 = Math.Sqrt(radius * radius - Math.Pow(radius - slotHeight, 2));
            double h = getArcHeight(radius, width, slotWidth);
            if (hL)
            {
                bP[1] += (h - slotHeight);
                setDashedLine();
                drawSlotLine(bP, h1*2, 0);
                bP[1] -= (h - slotHeight);
                setSolidLine();
            }
        }

        /// <summary>
        /// Unslotted variant B plus a dashed line at height − slotHeight, as long as the dome's
        /// cross-section at that depth is wide.
        /// </summary>
        private void drawHalfRoundedHeadBSide(double[] bP, double
                width, double height, double radius,
                double slotWidth, double slotHeight)
        {
            drawHalfRoundedHeadB(bP, width, height,
                    radius, 0, 0);
            double h1 = Math.Sqrt(radius * radius - Math.Pow(radius - slotHeight, 2));
            if (hL)
            {
                bP[1] += height - slotHeight;
                setDashedLine();
                drawSlotLine(bP, h1*2, 0);
                bP[1] -= (height - slotHeight);
                setSolidLine();
            }
        }

        /// <summary>
        /// Same drawing as the front view of variant C.
        /// </summary>
        private void drawHalfRoundedHeadCSide(double[] bP,
                double width, double height, double radius)
        {
            drawHalfRoundedHeadC(bP, width, height, radius);
        }

        /// <summary>
        /// Front outline with zero slot sizes, so the top line is unbroken, plus a dashed
        /// full-width line at the slot floor.
        /// </summary>
        private void drawRaisedCheeseHeadSide(double[] bP,
                double width, double height, double radius, double slotWidth, double slotHeight)
        {
            drawRaisedCheeseHead(bP, width, height, radius, 0, 0);
            if (hL)
            {
                setDashedLine();
                bP[1] += (height - slotHeight);
                drawSlotLine(bP, width, 0);
                setSolidLine();
                bP[1] -= (height - slotHeight);
            }
        }

        /// <summary>
        /// Front outline without the slot, plus a dashed full-width line at the slot floor.
        /// </summary>
        private void drawCheeseHeadASide(double[] bP,
                double width, double height, double slotWidth, double slotHeight)
        {
            drawCheeseHeadA(bP, width, height, 0, 0);
            if (hL)
            {
                setDashedLine();
                bP[1] += (height - slotHeight);
                drawSlotLine(bP, width, 0);
                setSolidLine();
                bP[1] -= (height - slotHeight);
            }
        }

        /// <summary>
        /// Chamfer with a slot gap and the slot itself, plus, when hL is set, dashed full-width
        /// lines at h ± d1/2, the top and bottom of the d1 circle seen from the side.
        /// </summary>
        private void drawCheeseHeadBSide(double[] bP, double d,
                double height, double h, double slotWidth, double slotHeight, double c, double d1)
        {
            idObject.Clear();
            setSolidLine();
            //mustn't be filled
            drawTrapezium(bP, d, d, height - c);
            double[] p = new double[3];
            p[0] = bP[0];
            p[1] = bP[1] + height - c;
            p[2] = bP[2];
            drawSlotTrapezium(p, d - 2 * c, d, c, slotWidth);
            p[1] = bP[1] + height - slotHeight;
            drawSlot(p, slotWidth, slotHeight);
            if (hL)
            {
                setDashedLine();
                p[1] = bP[1] + h - d1 / 2;
                drawSlotLine(p, d, 0);
                p[1] += d1;
                drawSlotLine(p, d, 0);
                setSolidLine();
            }
        }

        /// <summary>
        /// Variant C's front with zero slot sizes, including its dashed d3 rectangle, plus a dashed
        /// line at the slot floor.
        /// </summary>
        private void drawCheeseHeadCSide(double[] bP,
                double d, double height, double h,
                double d3, double slotWidth, double slotHeight, double c)
        {
            drawCheeseHeadC(bP, d, height, h, d3, 0, 0, c);
            if (hL)
            {
                setDashedLine();
                bP[1] += (height - slotHeight);
                drawSlotLine(bP, d, 0);
                setSolidLine();
                bP[1] -= (height - slotHeight);
            }
        }

        /// <summary>
        /// Front outline without the slot, plus a dashed line at k2 + h − slotHeight, 2·(d/2 + k2 +
        /// h − slotHeight) long.
        /// </summary>
        private void drawRaisedCountersunkHeadSide(double[] bP,
                double width, double k2, double d, double radius,
                double slotWidth, double slotHeight)
        {
            drawRaisedCountersunkHead(bP, width, k2, d, radius, 0, 0);
            if (hL)
            {
                setDashedLine();
                double h = getArcHeight(radius, width, slotWidth);
                double hgt = d / 2 + k2 + h - slotHeight;
                bP[1] += (k2 + h - slotHeight);
                drawSlotLine(bP, hgt*2, 0);
                setSolidLine();
                bP[1] -= (k2 + h - slotHeight);
            }
        }

        /// <summary>
        /// Front outline without the slot, plus a dashed line at height − slotHeight, 2·(d/2 +
        /// height − slotHeight) long.
        /// </summary>
        private void drawCountersunkHeadSide(double[] bP,
                double width, double height, double d, double slotWidth,
                double slotHeight)
        {
            drawCountersunkHead(bP, width, height, d, 0, 0);
            if (hL)
            {
                setDashedLine();
                double hgt = d / 2 + height - slotHeight;
                bP[1] += (height - slotHeight);
                drawSlotLine(bP, hgt*2, 0);
                setSolidLine();
                bP[1] -= (height - slotHeight);
            }
        }

        /// <summary>
        /// Variant B plus a closed rectangle h wide and w tall at the base, and a line h wide at
        /// h2·sin 15°, the height of the front view's p1. h and h2 are computed as in the front
        /// view.
        /// </summary>
        private void drawCountersunkHeadCSide(double[] bP,
                double width, double height, double d, double alfa,
                double w, double v)
        {
            drawCountersunkHeadB(bP, width, height, d, alfa);
            double h = w * Math.Tan(alfa * Math.PI / 360);
            double t1 = Math.Sin(5 * Math.PI / 180);
            double t2 = Math.Cos(5 * Math.PI / 180);
            double t3 = Math.Sin(15 * Math.PI / 180);
            double t4 = Math.Cos(15 * Math.PI / 180);
            double h2 = (w * t1 - h * t2) / (t3 * t1 - t4 * t2);
            drawSlotRec(bP, h, w, 0);
            bP[1] += h2 * t3;
            drawSlotLine(bP, h, 0);
            bP[1] -= h2 * t3;
        }

        /// <summary>
        /// Front outline without the slot, plus a dashed full-width line at the slot floor.
        /// </summary>
        private void drawRoundedOffPanHeadSide(double[] bP,
                double width, double height,
                double slotWidth, double slotHeight, double r)
        {
            drawRoundedOffPanHead(bP, width, height, 0, 0, r);
            if (hL)
            {
                setDashedLine();
                bP[1] += (height - slotHeight);
                drawSlotLine(bP, width, 0);
                setSolidLine();
                bP[1] -= (height - slotHeight);
            }
        }

        /// <summary>
        /// Front outline without the slot, plus a dashed line at the slot floor, d1 + 2h −
        /// 0.1·slotHeight long.
        /// </summary>
        private void drawSlotHeadISide(double[] bP,
                double d1, double d, double height,
                double slotWidth, double slotHeight, double c)
        {
            drawSlotHeadI(bP, d1, d, height, 0, 0, c);
            if (hL)
            {
                setDashedLine();
                bP[1] += (height - slotHeight);
                double h = (height - 2 * c) * Math.Sin(angle);
                double a = d1 + 2 * h - slotHeight * 0.1;
                drawSlotLine(bP, a, 0);
                setSolidLine();
                bP[1] -= (height - slotHeight);
            }
        }

        /// <summary>
        /// Frame with zero slot sizes, which closes the chamfer and skips the slot. The hatch
        /// covers the body as a four-point rectangle, and a dashed line marks the slot depth.
        /// </summary>
        private void drawKnurledHeadASide(double[] bP, double d,
                double height,
                double h, double r,
                double slotWidth, double slotHeight, double c)
        {
            idObject.Clear();
            setSolidLine();
            drawKnurledHeadFrame(bP, d, height, h, r, 0, 0, c);
            double[] p = new double[12];	//pline points
            p[0] = bP[0] - d / 2;
            p[1] = bP[1] + h + 2 * r;
            p[2] = bP[2];
            p[3] = bP[0] - d / 2;
            p[4] = bP[1] + height - c;
            p[5] = bP[2];
            p[6] = bP[0] + d / 2;
            p[7] = bP[1] + height - c;
            p[8] = bP[2];
            p[9] = bP[0] + d / 2;
            p[10] = bP[1] + h + 2 * r;
            p[11] = bP[2];
            bCAD.setLineWidth(lineWidth / 3);
            id = bCAD.createHatch(p, "ansi37", 0.2, hatchAngle);
            idObject.Add(id);
            bCAD.setLineWidth(lineWidth);
            if (hL)
            {
                setDashedLine();
                bP[1] += (height - slotHeight);
                drawSlotLine(bP, d, 0);
                bP[1] -= (height - slotHeight);
                setSolidLine();
            }
        }

        /// <summary>
        /// Variant A's side view plus, when hL is set, dashed lines at h + r ± d1/2, each d − 2·h1
        /// long, where h1 = √(r² − d1²/4). Example: r 2 and d1 2 give h1 ≈ 1.732. r must be at
        /// least d1/2.
        /// </summary>
        private void drawKnurledHeadBSide(double[] bP, double d,
                double height,
                double h, double r, double slotWidth, double slotHeight,
                double c, double d1)
        {
            drawKnurledHeadASide(bP, d, height, h, r, slotWidth, slotHeight, c);
            double h1 = Math.Sqrt(r * r - d1 * d1 / 4);
            if (hL)
            {
                setDashedLine();
                double oldy = bP[1];
                bP[1] += h + r + d1 / 2;
                drawSlotLine(bP, d - 2 * h1, 0);
                bP[1] -= d1;
                drawSlotLine(bP, d - 2 * h1, 0);
                bP[1] = oldy;
                setSolidLine();
            }
        }

        /// <summary>
        /// The same outline as the front view with s in place of d, so a = (s − s1)/2. A line runs
        /// on the axis from bP up to h − l, and two arcs each span half the width. The right arc
        /// goes from (s/2, h − l) to (0, h − l) through (s/4, h − c); the left one is the same arc
        /// shifted by −s/2. Example: d 20 and s 17 give a 0.85, c ≈ 0.491 and l ≈ 1.357.
        /// </summary>
        private void drawHexagonHeadASide(double[] bP,
                double d, double h, double s)
        {
            idObject.Clear();
            setSolidLine();
            double s1 = 0.9 * s;
            double a = (s - s1) / 2;
            double c = a * Math.Tan(30 * Math.PI / 180);
            double[] p1 = new double[24];
            p1[0] = bP[0];
            p1[1] = bP[1];
            p1[3] = bP[0] - s / 2;
            p1[4] = bP[1];
            p1[6] = bP[0] - s / 2;
            p1[7] = bP[1] + h - c;
            p1[9] = bP[0] - s / 2 + a;
            p1[10] = bP[1] + h;
            p1[12] = bP[0] + s / 2 - a;
            p1[13] = bP[1] + h;
            p1[15] = bP[0] + s / 2;
            p1[16] = bP[1] + h - c;
            p1[18] = bP[0] + s / 2;
            p1[19] = bP[1];
            p1[21] = bP[0];
            p1[22] = bP[1];
            id = bCAD.createPLine(p1);
            idObject.Add(id);
            double l = (d - s1) * Math.Tan(30 * Math.PI / 180) / 2;
            double[] p2 = {bP[0], bP[1] + h - l, 0};
            id = bCAD.createLine(bP, p2);
            idObject.Add(id);
            double[] p3 = {bP[0] + s / 2, bP[1] + h - l, bP[2]};
            double[] p4 = {bP[0] + s / 4, bP[1] + h - c, 0};
            double[] mp = getArcCenter(p3, p2, p4);
            double ra = p4[1] - mp[1];
            double sa = getArcAngle(p3, mp, ra);
            double ea = getArcAngle(p2, mp, ra);
            id = bCAD.createArcA(mp, ra, sa, ea);
            idObject.Add(id);
            mp[0] -= s / 2;
            id = bCAD.createArcA(mp, ra, sa, ea);
            idObject.Add(id);
        }

        /// <summary>
        /// Variant A's side view plus the same dashed rectangle as the front view of variant B.
        /// </summary>
        private void drawHexagonHeadBSide(double[] bP,
                double d, double h, double s)
        {
            double h1 = 0.3 * h;
            double s1 = 0.8 * s;
            drawHexagonHeadASide(bP, d, h, s);
            if (hL)
            {
                setDashedLine();
                bP[1] += (h - h1);
                drawTrapezium(bP, s1, s1, h1);
                setSolidLine();
                bP[1] -= (h - h1);
            }
        }

        /// <summary>
        /// Variant A's side view with the d4 circle seen from the side. a = d4·cos 30°. When hL is
        /// set, it draws dashed lines s long at l2 ± d4/2 and a dashed ellipse at −s/4; a solid
        /// ellipse at +s/4 is always drawn. The saved coordinates then restore bP.
        /// </summary>
        private void drawHexagonHeadCSide(double[] bP,
                double d, double h, double s, double l2, double d4)
        {
            drawHexagonHeadASide(bP, d, h, s);
            double a = d4 * Math.Cos(30 * Math.PI / 180);
            double basex = bP[0];
            double basey = bP[1];
            if (hL)
            {
                setDashedLine();
                bP[1] += (l2 + d4 / 2);
                drawSlotLine(bP, s, 0);
                bP[1] -= d4;
                drawSlotLine(bP, s, 0);
                bP[1] += d4 / 2;
                bP[0] -= s / 4;
                id = bCAD.createEllipse(bP, a / 2,
                        d4 / 2, 0);
                idObject.Add(id);
                setSolidLine();
            }
            bP[0] = basex + s / 4;
            bP[1] = basey + l2;
            id = bCAD.createEllipse(bP, a / 2, d4 / 2,
                    0);
            idObject.Add(id);
            bP[0] = basex;
            bP[1] = basey;
        }

        /// <summary>
        /// Side view: base d by h2, body d4 wide up to k − c2, its chamfer, and the wing's face.
        /// aLBase is the chord of circle d4 at offset s2 − d4/2 and runs from l1 to k − c2.
        /// acuteAngle2 is the chord of circle d4 − 2c2 at offset s2 − d4/2 − c2 and tops the face's
        /// chamfer. Example: d4 20, s2 14 and c2 1 give aLBase ≈ 18.330 and acuteAngle2 ≈ 16.971.
        /// </summary>
        private void drawFlatHeadSide(double[] bP, double d,
                double d4, double k, double l1, double s2,
                double h2, double c2)
        {
            idObject.Clear();
            setSolidLine();
            drawSlotTrapezium(bP, d, d, h2, 0);
            //base----
            double[] p1 = {bP[0], bP[1] + h2, 0}; //upper base
            drawSlotTrapezium(p1, d4, d4, k - h2 - c2, 0); //lower base
            //c2----
            p1[1] += k - c2 - h2;
            drawSlotTrapezium(p1, d4 - 2 * c2, d4, c2, 0);
            double aLBase = Math.Sqrt(d4 * d4 / 4 - (s2 - d4 / 2) *
                    (s2 - d4 / 2)) * 2;
            p1[1] = bP[1] + l1;
            drawSlotTrapezium(p1, aLBase, aLBase,
                    k - l1 - c2, 0); //to highest not to lowest

            //corners

            p1[1] = bP[1] + k - c2;
            double acuteAngle2 = Math.Sqrt((d4 - 2 * c2) * (d4 - 2 * c2) / 4 -
                    (s2 - d4 / 2 - c2) * (s2 - d4 / 2 - c2)) * 2;
            drawSlotTrapezium(p1, acuteAngle2, aLBase, c2, 0);
        }
    }
}
