/*
 * Describes a groove profile on a board edge: a circular arc of radius R whose chord runs from one
 * face to the other, offset sideways by S. All geometry comes from getAnglesCenterHalfChord, which
 * reads the board thickness m_boardT and the two parameters. getEdge, createPath, createDimension
 * and isSuitableForThickness build their output from that centre and angle. Group instances act as
 * catalog entries: they report a localized name, refuse parameters and cannot be copied. Usable
 * edges come from getEdgeForParameters or Copy, and setParameters must run before any geometry is
 * taken from them.
 */
using System;
using System.Drawing;
using System.Linq;
using dim;
using ContBase;
using CyteRel.Plugins.Furniture;

namespace fo.Edges
{
    public class EdgeCompleteGroove : EdgeBase
    {
        /// <summary>
        /// Arc radius, parameter "R".
        /// </summary>
        private double m_r;
        /// <summary>
        /// Sideways offset between the chord ends on the two faces, parameter "S".
        /// </summary>
        private double m_s;

        public static readonly Guid EdgeCompleteGrooveGuid = new Guid("19641988-A93A-408D-92D2-BB01DB117D85");

        public override string Name
        {
            get
            {
                // Only non-group instances show their own name; catalog entries show the resource
                // string.
                if (!m_group)
                    return m_name;
                return foStrings.IDS_COMPLETEGROOVE;
            }
        }

        public EdgeCompleteGroove()
        {
            m_group = true;
            m_name = null;
            ParametersCount = 2;
            EdgeID = EdgeCompleteGrooveGuid;
        }

        public override void init() { }

        public override bool setParameters(double[] val)
        {
            // Catalog entries hold no values, so they reject parameters even when the count is
            // right.
            if (m_group)
                return false;
            if (isValidParamQty(val))
            {
                m_r = val[0];
                m_s = val[1];
                return true;
            }
            return false;
        }

        public override int[] ParametersType()
        {
            int[] types = base.ParametersType();
            // Keeps the base type bits for S and adds flag 4 to them.
            types[1] |= 4;
            return types;
        }

        public override bool verifyEdge(ref string errorStr)
        {
            string name = string.Empty;
            // S greater than R is the only case reported, and it gives errorStr as "<Name>: S  >
            // R"; any other input clears errorStr and passes.
            if (m_s > m_r)
                name += "S  > R";
            if (name.Length > 0)
            {
                name = Name + ": " + name;
                errorStr = name;
            }
            else
                errorStr = string.Empty;
            return name.Length == 0;
        }

        public override bool Editable { get { return true; } }

        public override bool GroupEdge { get { return m_group; } }

        public override double[] getParameters()
        {
            return m_group ? null : new double[] { m_r, m_s };
        }

        public override string[] ParametersName()
        {
            return new string[] { "R", "S" };
        }

        public override Image EdgePicture { get { return EdgeImages.IMG_COMPLETEGROOVE; } }

        public override double MinimumBoardThickness { get { return double.NaN; } }

        /// <summary>
        /// The chord joins (-S, T) and (0, 0) (or (-S, 0) and (0, T) when rotated), so its midpoint
        /// is (-S/2, T/2). h is the distance from that midpoint to the circle centre (Pythagoras),
        /// and it is real only when R is at least half the chord. The centre lies along the chord's
        /// unit normal, and midAng is that normal's angle. For S=4, T=3, R=5: half chord 2.5,
        /// h≈4.33, normal (0.6, 0.8), centre ≈(0.598, 4.964).
        /// </summary>
        private void getAnglesCenterHalfChord(double[] cRes, double[] midAng, double[] halfChord, bool rotated)
        {
            double x = -m_s / 2;
            double y = m_boardT / 2;
            halfChord[0] = Math.Sqrt(m_s * m_s + m_boardT * m_boardT) / 2.0;
            double h = System.Math.Sqrt(m_r * m_r - halfChord[0] * halfChord[0]);
            // {y, ∓x} is perpendicular to the chord direction, and the sign flip switches which
            // diagonal the chord uses.
            double[] v = { y, rotated ? x : -x, 0 };
            drarebex.geom.Vectmatr.vectNormal(v);
            midAng[0] = ContUtil.getAbsoluteAngle(v[0], v[1], 0, 0);
            drarebex.geom.Vectmatr.vectMulconst(v, h);
            cRes[0] = x + v[0];
            cRes[1] = y + v[1];
            cRes[2] = 0;
        }

        public override bool isSuitableForThickness(double val)
        {
            double[] c = new double[3], mid = new double[1], chordH = new double[1];
            // The helper reads the field, so the candidate thickness is swapped in and the saved
            // value is put back right after.
            var savedT = m_boardT;
            m_boardT = val;
            getAnglesCenterHalfChord(c, mid, chordH, Rotated);
            m_boardT = savedT;
            // The edge fits only when the centre does not fall left of x=0, allowing a small
            // tolerance.
            return c[0] > -1E-3;
        }

        public override IEdge Copy()
        {
            if (m_group)
                return null;
            EdgeCompleteGroove r = new EdgeCompleteGroove();
            r.m_boardT = m_boardT;
            r.m_group = false;
            // Null and empty names both copy as an empty string.
            r.m_name = string.IsNullOrEmpty(m_name) ? string.Empty : string.Copy(m_name);
            r.setParameters(getParameters());
            return r;
        }

        public override IEdge getEdgeForParameters()
        {
            var r = new EdgeCompleteGroove();
            r.m_group = false;
            return r;
        }

        public override int OldINdex { get { return -1; } }

        public override Edge getEdge()
        {
            Edge edg = base.getEdge();
            if (edg == null)
                return edg;
            double[] c = new double[3], mid = new double[1], cHalf = new double[1];
            getAnglesCenterHalfChord(c, mid, cHalf, Rotated);
            // Half the angle the chord subtends at the centre, so the arc spans mid ± angle. In
            // the example, asin(2.5/5) = π/6.
            double angle = Math.Asin(cHalf[0] / m_r);
            double ang1 = mid[0] - angle;
            double ang2 = mid[0] + angle;
            // When the start angle does not exceed π, the arc is split at π into two pieces. The
            // second piece is added only when it is longer than 1e-3 rad.
            if (ang1 <= Math.PI)
            {
                edg.addArc(new Arc(c[0], c[1], m_r, false, System.Math.PI, ang2));
                if (System.Math.Abs(ang1 - 1 * Math.PI) > 1e-3)
                    edg.addArc(new Arc(c[0], c[1], m_r, false, ang1, System.Math.PI));
            }
            else
            {
                edg.addArc(new Arc(c[0], c[1], m_r, false, ang1, ang2));

            }
            return edg;
        }

        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] c = new double[3], mid = new double[1], cHalf = new double[1];
            getAnglesCenterHalfChord(c, mid, cHalf, Rotated);
            // Width covers the centre's offset minus R, or the thickness if that is larger, plus
            // half a thickness. Height is the thickness. Both values are scaled.
            double[] g = { (Math.Max(Math.Abs(c[0] - m_r), m_boardT) + m_boardT * 0.5) * scale, m_boardT * scale };
            return g;
        }

        protected internal override ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            // Rotation acts like a horizontal mirror, so the two flags are combined.
            mirrorX ^= Rotated;
            ContPath path = new ContPath();
            path.ObjType = 1;
            try
            {
                double[] gab = getDrawingGabarit(scale);
                double stepsbang = 5 * Math.PI / 180.0;
                double ss = m_s * scale, m_RR = m_r * scale;
                double[] c = new double[3], mid = new double[1], cHalf = new double[1];
                getAnglesCenterHalfChord(c, mid, cHalf, mirrorX);
                drarebex.geom.Vectmatr.vectMulconst(c, scale);
                // The centre and mid angle are reflected about the y axis (x → -x, θ → π - θ) to
                // match the drawing's orientation.
                c[0] = -c[0];
                mid[0] = Math.PI - mid[0];
                double angle = Math.Asin(cHalf[0] / m_r);
                double ang1 = mid[0] - angle;
                double ang2 = mid[0] + angle;
                // p1 and p2 are the bottom and top face lines. Each runs from the chord end (0 or
                // S, depending on mirroring) to the full drawing width.
                var p1 = new double[] { bp[0] + (mirrorX ? ss : 0.0), bp[1], bp[2], bp[0] + gab[0], bp[1], bp[2] };
                var p2 = new double[] { bp[0] + (mirrorX ? 0.0 : ss), bp[1] + gab[1], bp[2], bp[0] + gab[0], bp[1] + gab[1], bp[2] };
                var po = new ContBase.PolyLine(p1);
                int nst = path.Add(po);
                // path.Add return codes other than 0 or 1 abandon the whole path.
                if ((nst != 0) && (nst != 1))
                    return null;
                // The centre is moved into drawing space by adding the base point.
                drarebex.geom.Vectmatr.Vsum(c, c, bp);
                var cs = new double[] { c[0] + m_RR, c[1], bp[2] };
                double[] cs1 = new double[] { c[0], c[1] + m_RR, bp[2] };
                ContBase.Arc arc = new ContBase.Arc(c, cs, cs1, ang1, ang2, stepsbang);
                nst = path.Add(arc);
                if ((nst != 0) && (nst != 1))
                    return null;
                po = new ContBase.PolyLine(p2);
                nst = path.Add(po);
                if ((nst != 0) && (nst != 1))
                    return null;
                // A vertical mirror reflects the finished path about the centre of the drawing
                // box.
                if (mirrorY)
                {
                    var mirrAx = new double[] { bp[0] + gab[0] / 2, bp[1] + gab[1] / 2, 0 };
                    path.mirrorX(mirrAx);
                }
            }
            catch (Exception)
            {
                path = null;
            }
            return path;
        }

        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null)
                return null;
            DimensionParam dimP = dimD._DimensionParam;
            // Clears the shared parameter state before new dimension text is set on it.
            dimP.cleanDimValues();
            mirrorX ^= Rotated;
            double[] gab = getDrawingGabarit(scale);
            double sx = m_s * scale, r = m_r * scale;
            double[] c = new double[3], mid = new double[1], cHalf = new double[1];
            getAnglesCenterHalfChord(c, mid, cHalf, mirrorX);
            drarebex.geom.Vectmatr.vectMulconst(c, scale);
            c[0] = -c[0];
            // i1 and i2 are the S dimension endpoints on opposite faces. c1 places the text half a
            // dimension height outside the box, or one height when mirrored.
            double[] i1 = new double[] { bp[0] + sx, bp[1] + (mirrorX ? 0.0 : gab[1]), bp[2] };
            double[] i2 = new double[] { bp[0], bp[1] + (mirrorX ? gab[1] : 0.0), bp[2] };
            double[] c1 = new double[] { (i1[0] + i2[0]) / 2, bp[1] + (mirrorX ? -dimP.dim_h : (gab[1] + 0.5 * dimP.dim_h)), bp[2] };
            // The radius dimension is drawn horizontally at the centre's height, from one scaled
            // unit past the base point to just beyond the arc.
            double[] i4 = new double[] { bp[0] + scale, bp[1] + c[1], bp[2] };
            double[] i3 = new double[] { bp[0] + c[0] + r + gab[1] / 4, i4[1], bp[2] };
            if (mirrorY)
            {
                double mX = bp[0] + gab[0] / 2;
                BoardUtil.mirrorAxis(i1, 0, mX, false);
                BoardUtil.mirrorAxis(i2, 0, mX, false);
                BoardUtil.mirrorAxis(c1, 0, mX, false);
                BoardUtil.mirrorAxis(i4, 0, mX, false);
                BoardUtil.mirrorAxis(i3, 0, mX, false);
            }
            // Entries stay -1 for dimensions that are not created.
            int[] dim = { -1, -1 };
            if (m_s > 0)
            {
                // mainDim is set just before each new dimension call, so each call gets its own
                // text.
                dimP.mainDim = DimensionDraw.getDimText(m_s, dimP.dimPrec);
                dim[0] = dimD.newDim(i1, i2, c1, LineOrientation.HORIZ);
            }
            dimP.mainDim = "R" + DimensionDraw.getDimText(m_r, dimP.dimPrec);
            dim[1] = dimD.new_rad(i4, i3, c[0] + r - scale, 3);
            return dim;
        }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, DimensionParam dimP)
        {
            mirrorX ^= Rotated;
            // When mirrored, the reserved margin moves from one side to the other, and its size
            // changes from 1.5 dimension heights to one.
            EdgeDimOut p = mirrorX ? new EdgeDimOut(dimP.dim_h, 0, 0, dimP.dim_h) :
                        new EdgeDimOut(dimP.dim_h, 0, 1.5 * dimP.dim_h, 0);
            return p;
        }
    }
}
