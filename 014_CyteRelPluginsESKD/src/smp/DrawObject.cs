using System;
using System.Collections.Generic;
using drarebex;
using drarebex.sys;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD.smp
    {
    /// <summary>
    /// Base for drawing elements; holds the pen settings (colour, widths, scales) and the ids of
    /// the entities the last draw call created, so callers can group them.
    /// </summary>
    public class DrawObject
        {
        #region[property's]
        public readonly Guid dataGuid = StdGuids.StandartEskdGuid;
        private int _color;
        public int Color
            {
            get { return _color; }
            set { _color = value; }
            }
        private double _lineWidth;
        public double lineWidth
            {
            get { return _lineWidth; }
            set { _lineWidth = value; }
            }
        
        private double _thinLineWidth;
        public double thinLineWidth
            {
            get { return _thinLineWidth; }
            set { _thinLineWidth = value; }
            }
        private double _scale;
        public double Scale
            {
            get { return _scale; }
            set { _scale = value; }
            }
        private double _lineScale;
        public double lineScale
            {
            get { return _lineScale; }
            set { _lineScale = value; }
            }
        #endregion

        /// <summary>
        /// Id of the entity created most recently; each draw step overwrites it before adding it to
        /// idObject.
        /// </summary>
        internal int id = 0;
        /// <summary>
        /// Holds only the entities from the latest draw call, because every draw method clears it
        /// first.
        /// </summary>
        internal List<int> idObject;
        public DrawObject()
            {
            _color = 0;
            _lineWidth = 1;
            _thinLineWidth = 0.3;
            id = 0;
            _scale = 1;
            _lineScale = 1;
            idObject = new List<int>();
            }
        public DrawObject(double lineWidth, double thinLineWidth, int color)
        : this()
            {
            _lineWidth = lineWidth;
            _color = color;
            _thinLineWidth = thinLineWidth;
            // The pen is set up here, so building the object already changes the current colour,
            // width and pattern.
            setSolidLine();
            }

        /// <summary>
        /// Leaves the colour unchanged, so it keeps whatever colour the last setSolidLine or axis
        /// call set.
        /// </summary>
        public void setDashedLine()
            {
            bCAD4.bCAD.setLinePattern("Dashed");
            bCAD4.bCAD.setLineScale(_lineScale);
            bCAD4.bCAD.setLineWidth(_thinLineWidth);
            }
        public void setSolidLine()
            {
            bCAD4.bCAD.setColor(_color);
            bCAD4.bCAD.setLineWidth(_lineWidth);
            bCAD4.bCAD.setLinePattern("Solid");
            // The line scale goes back to 1 because the dashed and axis modes set it to
            // _lineScale.
            bCAD4.bCAD.setLineScale(1);
            }


        /// <summary>
        /// Returns the live list, not a copy; the next draw call clears it.
        /// </summary>
        public virtual List<int> getID()
            {
            return idObject;
            }

        public void setScale(double scale)
            {
            _scale = scale;
            }

        public void setLineScale(double lineScale)
            {
            _lineScale = lineScale;
            }
        /// <summary>
        /// Draws a vertical axis from bP upwards. A centre-line pattern is used only when the
        /// scaled length exceeds 12; shorter axes are drawn solid. For example, length 10 at scale
        /// 1.5 gives 15, so the axis is drawn as a centre line.
        /// </summary>
        public void drawYAxis(double[] bP, double lenght)
            {
            idObject.Clear();
            bCAD4.bCAD.setLineWidth(_lineWidth);
            bCAD4.bCAD.setLineScale(_lineScale);
            bCAD4.bCAD.setColor(_color);
            if (lenght * _scale > 12)
                {
                bCAD4.bCAD.setLinePattern("Center");
                }
            else
                {
                bCAD4.bCAD.setLinePattern("Solid");
                }
            double[] bA = { bP[0], bP[1] + lenght, bP[2] };
            id = bCAD4.bCAD.createLine(bP, bA);
            idObject.Add(id);
            // Puts the pattern back to Solid so that later entities are not drawn dashed.
            bCAD4.bCAD.setLinePattern("Solid");
            }
        /// <summary>
        /// Draws a cross of two equal lines of the given length, centred on bP. setDashedLine sets
        /// the width and scale, but the pattern is then replaced by the Center/Solid choice below.
        /// </summary>
        public void drawCrossAxes(double[] bP, double lenght)
            {
            double[] bA = { bP[0] - lenght / 2, bP[1], bP[2] };
            double[] bB = { bP[0] + lenght / 2, bP[1], bP[2] };
            idObject.Clear();
            setDashedLine();
            if (lenght * _scale > 12)
                {
                bCAD4.bCAD.setLinePattern("Center");
                }
            else
                {
                bCAD4.bCAD.setLinePattern("Solid");
                }
            id = bCAD4.bCAD.createLine(bA, bB);
            idObject.Add(id);
            // Reuses the same arrays for the vertical line; its x is bP[0] and its y spans
            // ±lenght/2.
            bA[0] = bB[0] = bP[0];
            bA[1] = bP[1] + lenght / 2;
            bB[1] = bP[1] - lenght / 2;
            id = bCAD4.bCAD.createLine(bA, bB);
            idObject.Add(id);
            bCAD4.bCAD.setLinePattern("Solid");
            }
        /// <summary>
        /// Like the single-length overload, but each arm chooses its pattern from its own scaled
        /// length, so one arm can be drawn solid while the other uses the centre pattern.
        /// </summary>
        public void drawCrossAxes(double[] bP, double lX, double lY)
            {
            double[] bA = { bP[0] - lX / 2, bP[1], bP[2] };
            double[] bB = { bP[0] + lX / 2, bP[1], bP[2] };
            idObject.Clear();
            setDashedLine();
            
            if (lX * _scale > 12)
                {
                bCAD4.bCAD.setLinePattern("Center");
                }
            else
                {
                bCAD4.bCAD.setLinePattern("Solid");
                }
            id = bCAD4.bCAD.createLine(bA, bB);
            idObject.Add(id);

            if (lY * _scale > 12)
                {
                bCAD4.bCAD.setLinePattern("Center");
                }
            else
                {
                bCAD4.bCAD.setLinePattern("Solid");
                }
            bA[0] = bB[0] = bP[0];
            bA[1] = bP[1] + lY / 2;
            bB[1] = bP[1] - lY / 2;
            id = bCAD4.bCAD.createLine(bA, bB);
            idObject.Add(id);
            bCAD4.bCAD.setLinePattern("Solid");
            }
        /// <summary>
        /// Groups the given entities and tags the group with the name as its object kind; returns
        /// the id of the group.
        /// </summary>
        public int makeNamedGroup(List<int> v1, string name)
            {
            int id = bCAD4.bCAD.makeGroup(v1);
            bCAD4.bCAD.setObjectKind(id, name);
            return id;
            }
        /// <summary>
        /// Merges into a new list, so neither input list is changed.
        /// </summary>
        public int makeNamedGroup(List<int> v1, List<int> v2, string name)
            {
            List<int> v3 = new List<int>(v1);
            v3.AddRange(v2);
            // This overload also stores the group id in the shared id field, which the other two
            // overloads do not.
            id = bCAD4.bCAD.makeGroup(v3);
            bCAD4.bCAD.setObjectKind(id, name);
            return id;
            }
        public int makeNamedGroup(List<int> v1, List<int> v2, List<int> v3, string name)
            {
            List<int> v4 = new List<int>(v1);
            v4.AddRange(v2);
            v4.AddRange(v3);
            int id = bCAD4.bCAD.makeGroup(v4);
            bCAD4.bCAD.setObjectKind(id, name);
            return id;
            }

        #region[drawing helpers of the bearings]
        /// <summary>
        /// View codes the bearing draw methods take: full section, simplified view, symbol.
        /// </summary>
        public const int FULL = 1, SIMP = 2, SYMB = 3;

        private void addLine(double x1, double y1, double x2, double y2, double z)
            {
            // Degenerate segments (a notch or fillet of size 0) are not drawn.
            if (x1 == x2 && y1 == y2)
                return;
            id = bCAD4.bCAD.createLine(new double[] { x1, y1, z }, new double[] { x2, y2, z });
            idObject.Add(id);
            }
        private void addArc(double x, double y, double z, double r, double a1, double a2)
            {
            if (r <= 0)
                return;
            id = bCAD4.bCAD.createArcA(new double[] { x, y, z }, r, a1, a2);
            idObject.Add(id);
            }

        /// <summary>
        /// Outline of a ring section of width b and height c: p is its corner on the outer
        /// diameter, dir -1 draws it below p (upper half), +1 above p (lower half). Corners are
        /// rounded by r; the outer edge carries a notch from w1 to w2 (from p) of depth h1.
        /// </summary>
        private void drawContur(double[] p, double c, double b, double r, double w1, double w2, double h1, double dir)
            {
            double x0 = p[0], x1 = p[0] + b, yo = p[1], yi = p[1] + dir * c, z = p[2];
            addLine(x0, yo + dir * r, x0, yi - dir * r, z);
            addLine(x1, yo + dir * r, x1, yi - dir * r, z);
            addLine(x0 + r, yi, x1 - r, yi, z);
            if (h1 == 0 || w2 <= w1)
                addLine(x0 + r, yo, x1 - r, yo, z);
            else
                {
                addLine(x0 + r, yo, x0 + w1, yo, z);
                addLine(x0 + w1, yo, x0 + w1, yo + dir * h1, z);
                addLine(x0 + w1, yo + dir * h1, x0 + w2, yo + dir * h1, z);
                addLine(x0 + w2, yo + dir * h1, x0 + w2, yo, z);
                addLine(x0 + w2, yo, x1 - r, yo, z);
                }
            // Corner arcs as seen in the upper half; the lower half takes them mirrored (a -> 2π - a).
            double[] a = { Math.PI / 2, Math.PI, 0, Math.PI / 2, Math.PI, 1.5 * Math.PI, 1.5 * Math.PI, 2 * Math.PI };
            if (dir > 0)
                for (int i = 0; i < a.Length; i += 2)
                    {
                    double a1 = a[i];
                    a[i] = 2 * Math.PI - a[i + 1];
                    a[i + 1] = 2 * Math.PI - a1;
                    }
            addArc(x0 + r, yo + dir * r, z, r, a[0], a[1]);
            addArc(x1 - r, yo + dir * r, z, r, a[2], a[3]);
            addArc(x0 + r, yi - dir * r, z, r, a[4], a[5]);
            addArc(x1 - r, yi - dir * r, z, r, a[6], a[7]);
            }
        /// <summary>Upper half section outline from its top left corner p.</summary>
        protected void drawConturA(double[] p, double c, double b, double r, double w1, double w2, double h1 = 0)
            {
            drawContur(p, c, b, r, w1, w2, h1, -1);
            }
        /// <summary>Lower half section outline from its bottom left corner p.</summary>
        protected void drawConturB(double[] p, double c, double b, double r, double w1, double w2, double h1)
            {
            drawContur(p, c, b, r, w1, w2, h1, 1);
            }
        /// <summary>Simplified view: the outline of drawConturA with sharp corners.</summary>
        protected void drawConturASimp(double[] p, double c, double b, double w1, double w2, double h1)
            {
            drawContur(p, c, b, 0, w1, w2, h1, -1);
            }
        protected void drawConturASimp(double[] p, double c, double b)
            {
            drawContur(p, c, b, 0, 0, 0, 0, -1);
            }
        /// <summary>Section of an angular contact bearing from its top left corner P.</summary>
        protected void drawAngleContur(double[] P, double h, double b, double r)
            {
            drawConturA(P, h, b, r, r, r, 0);
            }
        protected void drawAngleConturSimp(double[] P, double h, double b, double r)
            {
            drawConturASimp(P, h, b, r, r, 0);
            }
        /// <summary>Upper half outline of a needle bearing; bP lies on the axis.</summary>
        protected void drawNeedleContur(double[] bP, double bD, double d, double b, double r)
            {
            drawConturA(new double[] { bP[0], bP[1] + bD / 2, bP[2] }, (bD - d) / 2, b, r, r, r, 0);
            }
        /// <summary>
        /// Upper half outline of a roller bearing from its top left corner p, with the thrust
        /// collar of width b1 and height a2 beside the inner ring on the right.
        /// </summary>
        protected void drawRolConturA(double[] p, double c, double b, double b1, double a2, double r)
            {
            drawConturA(p, c, b, r, r, r, 0);
            double x = p[0] + b, y = p[1] - c, z = p[2];
            addLine(x, y, x + b1 - r, y, z);
            addArc(x + b1 - r, y + r, z, r, 1.5 * Math.PI, 2 * Math.PI);
            addLine(x + b1, y + r, x + b1, y + a2 - r, z);
            addArc(x + b1 - r, y + a2 - r, z, r, 0, Math.PI / 2);
            addLine(x + b1 - r, y + a2, x, y + a2, z);
            }
        /// <summary>
        /// Upper half outline of a bearing whose inner ring (width b) is wider than the outer one
        /// (width b1, centred); they meet halfway between the diameters. bP lies on the axis.
        /// </summary>
        protected void drawConturBSimp(double[] bP, double d, double bD, double b, double b1)
            {
            double x = bP[0], e = (b - b1) / 2, yi = bP[1] + d / 2, yo = bP[1] + bD / 2, ym = bP[1] + (d + bD) / 4;
            double[] p = { x, yi, bP[2], x + b, yi, bP[2], x + b, ym, bP[2], x + b - e, ym, bP[2],
                x + b - e, yo, bP[2], x + e, yo, bP[2], x + e, ym, bP[2], x, ym, bP[2], x, yi, bP[2] };
            id = bCAD4.bCAD.createPLine(p);
            idObject.Add(id);
            }
        /// <summary>
        /// Upper half outline of a bearing with a support flange: the section of width b from d to
        /// bD, and on its left the flange of width b1 up to bD1. The corners away from the flange
        /// are rounded by r.
        /// </summary>
        protected void drawSuportContur(double[] bP, double d, double bD, double bD1, double b, double b1, double r)
            {
            double x0 = bP[0], x1 = bP[0] + b, yi = bP[1] + d / 2, yo = bP[1] + bD / 2, yf = bP[1] + bD1 / 2, z = bP[2];
            addLine(x0, yf, x0 + b1, yf, z);
            addLine(x0 + b1, yf, x0 + b1, yo, z);
            addLine(x0 + b1, yo, x1 - r, yo, z);
            addArc(x1 - r, yo - r, z, r, 0, Math.PI / 2);
            addLine(x1, yo - r, x1, yi + r, z);
            addArc(x1 - r, yi + r, z, r, 1.5 * Math.PI, 2 * Math.PI);
            addLine(x1 - r, yi, x0 + r, yi, z);
            addArc(x0 + r, yi + r, z, r, Math.PI, 1.5 * Math.PI);
            addLine(x0, yi + r, x0, yf, z);
            }
        protected void drawSuportConturSimp(double[] bP, double d, double bD, double bD1, double b, double b1)
            {
            drawSuportContur(bP, d, bD, bD1, b, b1, 0);
            }
        /// <summary>
        /// A row of two balls of diameter H on the line through P: the first touches x = P[0], the
        /// last x = P[0] + b.
        /// </summary>
        protected void drawBalls(double[] P, double b, double H)
            {
            id = bCAD4.bCAD.createCircleA(new double[] { P[0] + H / 2, P[1], P[2] }, H / 2);
            idObject.Add(id);
            id = bCAD4.bCAD.createCircleA(new double[] { P[0] + b - H / 2, P[1], P[2] }, H / 2);
            idObject.Add(id);
            }
        /// <summary>
        /// Lubrication hole of diameter bd drilled from p (on the outer diameter) down to depth,
        /// ending in a 120 degree drill point, with its axis.
        /// </summary>
        protected void drawConeHole(double[] p, double bd, double depth)
            {
            double y = p[1] - depth, tip = y - bd / 2 * Math.Tan(Math.PI / 6);
            addLine(p[0] - bd / 2, p[1], p[0] - bd / 2, y, p[2]);
            addLine(p[0] + bd / 2, p[1], p[0] + bd / 2, y, p[2]);
            addLine(p[0] - bd / 2, y, p[0], tip, p[2]);
            addLine(p[0] + bd / 2, y, p[0], tip, p[2]);
            setDashedLine();
            bCAD4.bCAD.setLinePattern("Center");
            addLine(p[0], p[1] + bd / 2, p[0], tip - bd / 2, p[2]);
            setSolidLine();
            }
        /// <summary>Diameter of the lubrication hole: 2 up to bD 30, 3 above.</summary>
        protected double getDHole(double bD)
            {
            return bD > 30 ? 3 : 2;
            }
        /// <summary>
        /// Section of a protective washer from p (on the ring face): its head, of width t and
        /// height w centred on p, sits in the ring's groove, its plate (the inner half of t) hangs
        /// down to h below p. Vertexes: head top at the face, head top inside, head bottom inside,
        /// plate bottom inside, plate bottom outside, plate top outside, head bottom at the face,
        /// and the first again; callers draw the line between head and plate from vertexes 3 and 5.
        /// </summary>
        protected double[] getSaveWasherVert(double[] p, double h, double w, double t)
            {
            double x = p[0], y = p[1], z = p[2];
            return new double[] { x, y + w / 2, z, x + t, y + w / 2, z, x + t, y - w / 2, z, x + t, y - h, z,
                x + t / 2, y - h, z, x + t / 2, y - w / 2, z, x, y - w / 2, z, x, y + w / 2, z };
            }
        /// <summary>Section of the compression spring washer: the washer's outline.</summary>
        protected double[] getCompressionVert(double[] p, double h, double w, double t)
            {
            return getSaveWasherVert(p, h, w, t);
            }
        /// <summary>
        /// Section of a tapered roller centred on pos: diameter dRol at its big end, length lRol,
        /// taper angle aTaper, its axis turned by aAxis. Vertexes: big end top, small end top,
        /// small end bottom, big end bottom, and the first again.
        /// </summary>
        protected double[] getRolVert(double[] pos, double dRol, double lRol, double aTaper, double aAxis)
            {
            double rb = dRol / 2, rs = rb - lRol * Math.Tan(aTaper / 2);
            double[] v = { pos[0] + lRol / 2, pos[1] + rb, pos[2], pos[0] - lRol / 2, pos[1] + rs, pos[2],
                pos[0] - lRol / 2, pos[1] - rs, pos[2], pos[0] + lRol / 2, pos[1] - rb, pos[2],
                pos[0] + lRol / 2, pos[1] + rb, pos[2] };
            return rotate(pos, v, aAxis);
            }
        /// <summary>Slope and intercept {k, b} of the line y = kx + b through two points.</summary>
        protected double[] getStraightLineParam(double x1, double y1, double x2, double y2)
            {
            double k = (y2 - y1) / (x2 - x1);
            return new double[] { k, y1 - k * x1 };
            }
        /// <summary>The points (x, y, z triples) turned by angle about c, as a new array.</summary>
        protected double[] rotate(double[] c, double[] p, double angle)
            {
            double[] res = (double[])p.Clone();
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            for (int i = 0; i + 1 < res.Length; i += 3)
                {
                double dx = p[i] - c[0], dy = p[i + 1] - c[1];
                res[i] = c[0] + dx * cos - dy * sin;
                res[i + 1] = c[1] + dx * sin + dy * cos;
                }
            return res;
            }
        /// <summary>The points mirrored about the horizontal line through bP, as a new array.</summary>
        protected double[] mirrorX(double[] bP, double[] p)
            {
            double[] res = (double[])p.Clone();
            for (int i = 1; i < res.Length; i += 3)
                res[i] = 2 * bP[1] - p[i];
            return res;
            }
        /// <summary>The points mirrored about the vertical line through bP, as a new array.</summary>
        protected double[] mirrorY(double[] bP, double[] p)
            {
            double[] res = (double[])p.Clone();
            for (int i = 0; i < res.Length; i += 3)
                res[i] = 2 * bP[0] - p[i];
            return res;
            }
        /// <summary>
        /// Adds mirror copies of the objects drawn so far (idObject) about the horizontal line
        /// through bP, the bearing's axis; returns bP.
        /// </summary>
        protected double[] mirrorX(double[] bP)
            {
            Tform tf = new Tform();
            tf.mirror(bP, new double[] { bP[0] + 1, bP[1], bP[2] }, new double[] { bP[0], bP[1], bP[2] + 1 });
            copyObjects(tf);
            return bP;
            }
        /// <summary>
        /// Adds mirror copies of the objects drawn so far about the vertical line through bP;
        /// returns bP.
        /// </summary>
        protected double[] mirrorY(double[] bP)
            {
            Tform tf = new Tform();
            tf.mirror(bP, new double[] { bP[0], bP[1] + 1, bP[2] }, new double[] { bP[0], bP[1], bP[2] + 1 });
            copyObjects(tf);
            return bP;
            }
        /// <summary>Adds copies of the objects drawn so far moved from point p1 to point p2.</summary>
        protected void copyY(double[] p1, double[] p2)
            {
            Tform tf = new Tform();
            tf.shift(p2[0] - p1[0], p2[1] - p1[1], p2[2] - p1[2]);
            copyObjects(tf);
            }
        private void copyObjects(Tform tf)
            {
            int[] copies = new int[idObject.Count];
            bCAD4.bCAD.transform(idObject.ToArray(), copies, true, tf);
            idObject.AddRange(copies);
            }

        // точка, координатами которой является центр дуги, проходящий через 3 заданные точки
        protected internal double[] getArcCenter(double[] p1, double[] p2, double[] p3)
        {
            double[] arcCenter = new double[3];
            // The formula divides by p2.x - p1.x and p3.x - p1.x. When p1 shares an x with p2 or
            // p3, the centre is returned as (0, 0, 0) and is never computed.
            if (p1[0] != p2[0] && p1[0] != p3[0])
            {
                double a, b;
                a = (p2[1] - p1[1]) / (p2[0] - p1[0]) - (p3[1] - p1[1]) / (p3[0] - p1[0]);
                b = 0.5 * (p2[0] - p3[0] +
                        (p2[1] * p2[1] - p1[1] * p1[1]) / (p2[0] - p1[0]) -
                        (p3[1] * p3[1] - p1[1] * p1[1]) / (p3[0] - p1[0]));
                // The centre y is found first and then substituted back to get x. The z component
                // stays 0.
                arcCenter[1] = b / a;
                arcCenter[0] = 0.5 * (p2[0] + p1[0] +
                    (p2[1] * p2[1] - p1[1] * p1[1]) / (p2[0] - p1[0]) -
                        arcCenter[1] * (p2[1] - p1[1]) / (p2[0] - p1[0]));
            }
            return arcCenter;
        }
        #endregion

        }
    }
