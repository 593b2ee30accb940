/*
 * Describes an edge whose profile is a user-drawn open contour rather than numeric parameters.
 * getValidContour normalizes a candidate so its main path rises from bottom to top with its
 * rightmost point at x=0 and lowest at y=0. getEdgeContourByBoardThickness fits a copy of the
 * stored contour to the board thickness and can mirror it; getEdge and createPath use that fitted
 * copy. getEdge also keeps the unfitted contour as OriginalContour, which fromEdge reads back, so
 * a round trip restores the contour as drawn rather than as fitted.
 */
#region

using System;
using System.Drawing;
using ContBase;
using drarebex.geom;
using drarebex.sys;
using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture;
using fo.util;

#endregion

namespace fo.Edges
{
    public class EdgeFreeBoard : EdgeSlot
    {
        public static readonly Guid EdgeFreeBoardGuid = new Guid("A145D74D-E41F-4218-A38D-D78432BBC4DA");

        #region Properties

        public override string Name
        {
            get
            {
                return m_group ? foStrings.ID_FREEBOARD : m_name;
            }
        }
        #endregion

        public EdgeFreeBoard()
        {
            EdgeID = EdgeFreeBoardGuid;
        }
        private Contour getEdgeContourByBoardThickness(bool rotateX)
        {
            double[] bmin = new double[3], bmax = new double[3];
            m_cont.getObjectBound(bmin, bmax);

            Contour conty = new Contour(m_cont);

            if (conty.MainContour != null)
            {
                var d = new double[3];
                // Height gap between board and contour: T=18 with a contour 12 high gives 6.
                d[1] = m_boardT - bmax[1] + bmin[1];

                if (Math.Abs(d[1]) > 0.001)
                {
                    var cp = conty.MainContour;
                    // x comes from the begin point before the shift, which moves only along y; the
                    // added segment fills from y=0 to the shifted start, e.g. (x,0) to (x,6). A
                    // contour taller than the board gives a negative gap and a downward segment.
                    var pp = new[] { cp.BeginPoint[0], 0.0, 0.0, cp.BeginPoint[0], d[1], 0.0 };
                    cp.shift(d);
                    try
                    {
                        var pl = new PolyLine(pp);
                        cp.Add(pl);
                    }
                    catch (Exception ex)
                    {
                        baseDir.traceErrorMessage(ex);
                        // Fitting is abandoned with null, which getEdge passes on.
                        return null;
                    }
                }

                if (rotateX)
                {
                    // The three points span the plane y=T/2, so the mirror swaps bottom and top
                    // faces.
                    var mirrorBasePoint = new double[] { 0.0, m_boardT * 0.5, 0.0 };
                    var mirrorBasePoint1 = new double[] { 1.0, mirrorBasePoint[1], 0.0 };
                    var mirrorBasePoint2 = new double[] { mirrorBasePoint1[0], mirrorBasePoint[1], 1.0 };
                    var mtrx = new Tform();
                    mtrx.mirror(mirrorBasePoint, mirrorBasePoint1, mirrorBasePoint2);
                    conty.transform(mtrx);
                }

                // Keeps the path running upward after the mirror.
                if (conty.MainContour.BeginPoint[1] > conty.MainContour.EndPoint[1]) conty.MainContour = conty.MainContour.getReversePath();
            }
            return conty;
        }

        private bool checkX(double[] c)
        {
            return (c[0] < 0.001);
        }

        protected internal override bool checkBody(double[] s, double[] e, double[] body)
        {
            // Only the end points are checked; body isn't used.
            return checkX(s) && checkX(e);
        }
        protected internal override Contour getValidContour(Contour c)
        {
            if (c == null) return null;

            var cc = new Contour(c);
            var cp = cc.MainContour;
            if (cp == null) return null;
            // A closed contour can't be an edge profile.
            if (cp.Complete) return null;

            var bp = cp.BeginPoint;
            var ep = cp.EndPoint;
            if (bp[1] > ep[1])
            {
                cp = cp.getReversePath();
                cc.MainContour = cp;
            }
            double[] bmin = new double[3], bmax = new double[3];
            cp.getObjectBound(bmin, bmax);
            // Moves the rightmost point to x=0 and the lowest to y=0.
            cp.shift(new[] { -bmax[0], -bmin[1], bmin[2] });

            bp = cp.BeginPoint;
            ep = cp.EndPoint;
            if (checkBody(bp, ep, cp.getShape()))
            {
                cp.ObjType = EdgeContourType.FreeForm;
                cc.ObjType = EdgeContourType.FreeForm;
                // Name is never left null on an accepted contour.
                if (cc.Name == null) cc.Name = string.Empty;
                return cc;
            }
            return null;
        }
        public override bool OnlyOnPlane
        {
            get
            {
                return false;
            }
        }
        public override System.Drawing.Image EdgePicture
        {
            get
            {
                // Group entries show a placeholder; concrete ones render their contour into a 100
                // by 100 picture.
                return m_group ? EdgeImages.IMG_NO : Utils.drawFreeFormEdgeContour(m_cont, 100, 100);
            }
        }
        public override IEdge Copy()
        {
            if (m_group) return null;

            var copy = new EdgeFreeBoard();
            copy.m_boardT = this.m_boardT;
            copy.m_group = false;
            copy.m_name = string.IsNullOrEmpty(m_name) ? string.Empty : string.Copy(m_name);
            // The copy gets a new Contour object built from this one.
            copy.m_cont = new Contour(this.m_cont);
            return copy;
        }

        public override bool Editable
        {
            get
            {
                return true;
            }
        }

        public override IEdge getEdgeForParameters()
        {
            EdgeFreeBoard copy = new EdgeFreeBoard();
            copy.m_group = false;
            return copy;
        }
        public override Edge getEdge()
        {
            Edge edge = base.getEdge();
            if (edge == null)
                return edge;

            var cont = getEdgeContourByBoardThickness(Rotated);
            if (cont == null)
                return null;

            edge.setContour(cont);
            // The unfitted contour travels with the edge so fromEdge can restore it.
            edge.OriginalContour = new Contour(m_cont);
            return edge;
        }

        public override bool fromEdge(Edge edge)
        {
            if (!base.fromEdge(edge))
                return false;

            // Fails if setContour rejects the stored original.
            return setContour(edge.OriginalContour);
        }

        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] cmin = new double[3], cmax = new double[3];
            m_cont.getContourBound(cmin, cmax);

            // Width is the larger of the contour's x extent and thickness plus half a thickness;
            // height is the thickness.
            return new[] { (Math.Max(cmax[0] - cmin[0], m_boardT) + m_boardT * 0.5) * scale,
                           m_boardT * scale};
        }

        protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            var contour = getEdgeContourByBoardThickness(mirrorX ^ Rotated);
    
            // Unit scale, since the path is scaled only at the end.
            var gab = getDrawingGabarit(1);
            double[] cmin = new double[3], cmax = new double[3];
            contour.getContourBound(cmin, cmax);
            var contPath = contour.MainContour;
            // Moves the profile to the right side of the box.
            contPath.shift(new[] {gab[0], 0, 0});

            try
            {
                var p1 = contPath.BeginPoint;
                var p2 = contPath.EndPoint;
                // An end that doesn't reach x=0 gets a horizontal segment from x=0 to it, drawing
                // the matching board face.
                if (Math.Abs(p1[0]) > 0.001)
                {
                    var pp1 = new[] { 0.0, p1[1], p1[2], p1[0], p1[1], p1[2] };
                    contPath.Add(new PolyLine(pp1));
                }

                if (Math.Abs(p2[0]) > 0.001)
                {
                    var pp1 = new[] { 0.0, p2[1], p2[2], p2[0], p2[1], p2[2] };
                    contPath.Add(new PolyLine(pp1));
                }
            }
            catch (Exception)
            {
                return null;
            }

            // Without a y mirror the profile is flipped about the box's vertical centre line to
            // the left side, where the other edges draw theirs, and reversed.
            if (!mirrorY)
            {
                var mirrorBasePoint = new double[] {gab[0] * 0.5, 0.0, 0.0};
                var mirrorBasePoint1= new double[] {mirrorBasePoint[0], 1.0, 0.0};
                var mirrorBasePoint2 = new double[] {mirrorBasePoint[0], mirrorBasePoint1[1], 1.0};
                var mtrx = new Tform();
                mtrx.mirror(mirrorBasePoint, mirrorBasePoint1, mirrorBasePoint2);
                contPath.transform(mtrx);
                contPath = contPath.getReversePath();
            }

            // Scaled about the origin before moving to bp, so the base point itself isn't scaled.
            contPath.scale(new[] { 0.0, 0.0, 0.0 }, scale);
            contPath.shift(bp);
            return contPath;
        }
    }
}
