/*
 * Models a board edge profile: a straight bevel at angle A crosses the thickness, meeting the
 * bottom face through an arc of radius R2 and the top face through an arc of radius R1.
 * getEdgePoints holds the shared geometry. getEdge, getDepth and createPath call it with the radii
 * swapped and the angle mirrored to 180 - A when the edge is Rotated or mirrored. createDimension
 * calls it unswapped and mirrors its points afterwards. An instance with m_group set stands for
 * the whole family; getEdgeForParameters gives a concrete instance whose A, R1 and R2 can be set.
 * Drawing sizes come from getDrawingGabarit, built on getDepth and the thickness m_boardT.
 */
using System;
using System.Linq;
using drarebex.util;
using System.Drawing;
using drarebex.geom;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture;

using dim;
namespace fo.Edges
{
    public class EdgeAngleArc : EdgeBase
    {
        public static readonly Guid EdgeAngleArcGuid = new Guid("DF36DD17-DC33-468F-B2CE-36DF28917465");
        /// <summary>
        /// m_angle is in degrees and may lie outside 0..180; every geometric use passes it through
        /// normAngle first. m_r1 rounds the top face and m_r2 the bottom face.
        /// </summary>
        protected internal double m_angle, m_r1, m_r2;
        public override String Name
        {
            get
            {
                // A group instance shows the localized family name; a concrete instance shows its
                // own name, which may be null.
                return m_group ? foStrings.IDS_ANGLEARC : m_name;

            }
        }

        public EdgeAngleArc()
            : base()
        {
            m_name = null;
            m_group = true;
            ParametersCount = 3;
            EdgeID = EdgeAngleArcGuid;
        }

        public override void init()
        {
        }

        public override bool setParameters(double[] val)
        {
            // A group instance takes no parameters, so Copy sets m_group to false before it calls
            // this method.
            if (m_group)
                return false;
            if (isValidParamQty(val))
            {
                // The order A, R1, R2 matches getParameters and ParametersName.
                m_angle = val[0];
                m_r1 = val[1];
                m_r2 = val[2];
                return true;
            }
            return false;
        }

        public override bool Editable
        {
            get
            {
                return true;
            }
        }

        public override bool GroupEdge
        {
            get
            {
                return m_group;
            }
        }

        public override double[] getParameters()
        {
            if (m_group)
                return null;
            double[] ret = new double[3];
            ret[0] = m_angle;
            ret[1] = m_r1;
            ret[2] = m_r2;
            return ret;
        }

        public override string[] ParametersName()
        {
            string[] ret = new string[3];
            ret[0] = "A";
            ret[1] = "R1";
            ret[2] = "R2";
            return ret;
        }

        public override int[] ParametersType()
        {
            int[] ret = base.ParametersType();
            // Only the two radius entries get flag 4 added; the angle entry keeps the base flags.
            ret[1] |= 4; //FURNP_MIN;
            ret[2] |= 4; //FURNP_MIN;
            return ret;
        }

        public override Image EdgePicture
        {
            get
            {
                return EdgeImages.IMG_ANGLEARC;
            }
        }

        public override double MinimumBoardThickness
        {
            get
            {
                // Each arc uses up part of the thickness: R1 takes (1 - cos A) and R2 takes (1 +
                // cos A). For example, A = 60°, R1 = 2 and R2 = 4 give 2*0.5 + 4*1.5 = 7. At A =
                // 90° the result is simply R1 + R2.
                double ca = Math.Cos(DegreeToRad( m_angle));
                return m_r1 * (1 - ca) + m_r2 * (1 + ca);
            }
        }

        public override Boolean isSuitableForThickness(double val)
        {
            return val >= MinimumBoardThickness;
        }
        public override IEdge Copy()
        {
            if (m_group)
                return null;
            EdgeAngleArc t = new EdgeAngleArc();
            t.m_boardT = m_boardT;
            t.m_group = false;
            // A null name becomes an empty string in the copy.
            t.m_name = m_name == null ? String.Empty : String.Copy(m_name);
            t.setParameters(getParameters());
            return t;
        }
        public override IEdge getEdgeForParameters()
        {
            EdgeAngleArc ret = new EdgeAngleArc();
            ret.m_group = false;
            return ret;

        }

        public override int OldINdex
        {
            get
            {
                return -1;
            }
        }
        private double DegreeToRad(double degree)
        {
            return Math.PI * degree / 180.0;
        }
        /// <summary>
        /// ang is in radians. c2 is the centre of the bottom arc, at height r2, so the arc touches
        /// y = 0. c1 is the centre of the top arc, at m_boardT - r1, so it touches the top face.
        /// line holds the tangent segment as (x0, y0, z0, x1, y1, z1). Example with ang = 90°, r1 =
        /// r2 = 2 and m_boardT = 10: c2 = (-2, 2), line runs from (0, 2) to (0, 8), and c1 = (-2,
        /// 8).
        /// </summary>
        private void getEdgePoints(double r1, double r2, double ang, double[] c1, double[] c2, double[] line)
        {
            // For obtuse angles the top arc is placed first and the line is solved back toward the
            // bottom arc. For acute angles the order is reversed. Each branch divides by the
            // tangent of an acute angle.
            if (ang > Math.PI / 2)
            {
                c1[0] = -r1;
                c1[1] = m_boardT - r1;
                line[3] = r1 * (Math.Sin(ang) - 1);
                line[4] = m_boardT - r1 * (Math.Cos(Math.PI - ang) + 1);
                line[1] = r2 * (1 - Math.Cos(Math.PI - ang));
                line[0] = line[3] - (line[4] - line[1]) / Math.Tan(Math.PI - ang);
                // Within 0.0001 rad of a right angle the tangent is huge, so the line is forced
                // exactly vertical.
                if (Math.Abs(ang - Math.PI / 2.0) < 0.0001)
                    line[0] = line[3];
                c2[0] = line[0] - r2 * Math.Sin(Math.PI - ang);
                c2[1] = r2;
            }
            else
            {

                c2[0] = -r2;
                c2[1] = r2;
                line[0] = r2 * (Math.Sin(ang) - 1);
                line[1] = r2 * (Math.Cos(ang) + 1);
                line[4] = m_boardT - r1 * (1 - Math.Cos(ang));
                line[3] = line[0] - (line[4] - line[1]) / Math.Tan(ang);
                if (Math.Abs(ang - Math.PI / 2.0) < 0.0001)
                    line[3] = line[0];
                c1[0] = line[3] - r1 * Math.Sin(ang);
                c1[1] = m_boardT - r1;
            }
        }
        /// <summary>
        /// Gives the horizontal run of a sharp bevel across the thickness. m_boardT = 10 at 45°
        /// gives 10. Near 90° the result is 0, which avoids dividing by a huge tangent.
        /// </summary>
        private double getSimpleDepth()
        {
            double ang = Math.PI * m_angle / 180;
            if (Math.Abs(ang - Math.PI / 2.0) < 0.001)
                return 0;
            return m_boardT / Math.Tan(ang);
        }

        /// <summary>
        /// Returns how far the profile reaches to the left of x = 0, measured at the outermost arc
        /// centre. In the getEdgePoints example above this is 2.
        /// </summary>
        private double getDepth()
        {
            double r1 = Rotated ? m_r2 : m_r1;
            double r2 = Rotated ? m_r1 : m_r2;
            double ang = normAngle();
            ang = DegreeToRad(Rotated ? 180 - ang : ang);
            double[] c1 = new double[3];
            double[] c2 = new double[3];
            double[] line = new double[6];
            getEdgePoints(r1, r2, ang, c1, c2, line);
            return Math.Abs(Math.Min(c1[0], c2[0]));
        }

        /// <summary>
        /// Folds the angle into 0..180 by steps of 180. For example, 200 becomes 20, -30 becomes
        /// 150, and 360 becomes 180.
        /// </summary>
        private double normAngle()
        {
            double ret = m_angle;
            for (; ret > 180; ret -= 180) ;
            for (; ret < 0; ret += 180) ;
            return ret;

        }

        public override Edge getEdge()
        {
            // base.getEdge may return null, and then nothing is added.
            Edge e = base.getEdge();
            if (e == null)
                return e;
            double r1 = Rotated ? m_r2 : m_r1;
            double r2 = Rotated ? m_r1 : m_r2;
            double ang = normAngle();
            ang = DegreeToRad(Rotated ? 180 - ang : ang);
            double ang1 = Math.PI - ang;
            double ang2 = ang;
            double[] c1 = new double[3];
            double[] c2 = new double[3];
            double[] line = new double[6];
            getEdgePoints(r1, r2, ang, c1, c2, line);
            double leng = Math.Sqrt((line[3]-line[0])*(line[3]-line[0])+(line[4]-line[1])*(line[4]-line[1]));

            // Segments are added from the bottom arc, through the line, to the top arc. An arc
            // with zero radius or a line with zero length is skipped, so a sharp bevel yields the
            // line alone.
            if (r2>0)
                e.addArc(new Arc(c2[0], c2[1], r2, true, -Math.PI / 2, -Math.PI / 2 + ang1));
            if (leng>0)
                e.addLine(new Line(line[0], line[1], line[3], line[4]));
            if (r1 > 0)
                e.addArc(new Arc(c1[0], c1[1], r1, true, Math.PI / 2-ang2, Math.PI/2));
            return e;
        }
        
        protected internal override double[] getDrawingGabarit(double scale)
        {
            double[] size = new double[2];
            // Width is the depth or the thickness, whichever is larger, plus half the thickness.
            // Height is the thickness. m_boardT = 10, depth 2 and scale 1 give 15 by 10.
            size[0] = (Math.Max(getDepth(), m_boardT) + m_boardT*0.5 )*scale;
            size[1] = m_boardT*scale;
            return size;
        }

        protected internal override ContBase.ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        {
            // From here on mirrorX already includes Rotated, so it alone decides the radius swap
            // and the 180 - A angle.
            mirrorX ^= Rotated;
            ContBase.ContPath p = new ContBase.ContPath();
            p.ObjType = 1;
            try
            {
                // gab is taken at scale 1 because the contour is built in board units and scaled
                // only later.
                double[] gab = getDrawingGabarit(1);
                double precision = 5 * Math.PI / 180;
                double r1 = mirrorX ? m_r2 : m_r1;
                double r2 = mirrorX ? m_r1 : m_r2;
                double ang = DegreeToRad( mirrorX ? 180 - normAngle() : normAngle());

                double ang1 = Math.PI - ang;
                double ang2 = ang;

                double[] c1 = new double[3];
                double[] c2 = new double[3];
                double[] line = new double[6];
                double[] pnt1 = new double[3];
                double[] pnt2 = new double[3];
                getEdgePoints(r1, r2, ang, c1, c2, line);
                double leng = Math.Sqrt((line[3] - line[0]) * (line[3] - line[0]) + (line[4] - line[1]) * (line[4] - line[1]));
                // The first piece is the bottom face, from the bottom arc's centre x back to
                // -gab[0]. The last piece is the top face. Together with the profile they form one
                // open outline.
                double[] coor = new double[] { c2[0], 0, 0, 0, 0, 0 };
                coor[0] = c2[0];
                coor[3] = -gab[0];
                ContBase.PolyLine pl = new ContBase.PolyLine(coor);
                int ret = p.Add(pl);
                // Any result other than 0 or 1 from Add abandons the whole path.
                if (ret != 0 && ret != 1)
                    return null;
                if (r2 > 0)
                {
                    pnt1[0] = c2[0] + r2;
                    pnt1[1] = c2[1];
                    pnt2[0] = c2[0];
                    pnt2[1] = c2[1] + r2;
                    ContBase.Arc a = new ContBase.Arc(c2, pnt1, pnt2, -Math.PI / 2, -Math.PI / 2 + ang1, precision);
                    ret = p.Add(a);
                    if (ret != 0 && ret != 1)
                        return null;
                }
                if (leng>0)
                {
                    pl = new ContBase.PolyLine(line);
                    ret = p.Add(pl);
                    if (ret != 0 && ret != 1)
                        return null;
                }
                if (r1 > 0)
                {
                    pnt1[0] = c1[0] + r1;
                    pnt1[1] = c1[1];
                    pnt2[0] = c1[0];
                    pnt2[1] = c1[1] + r1;
                    ContBase.Arc a = new ContBase.Arc(c1, pnt1, pnt2, Math.PI / 2 - ang2, Math.PI / 2, precision);
                    ret = p.Add(a);
                    if (ret != 0 && ret != 1)
                        return null;
                }
                coor = new double[] { c1[0], m_boardT, 0, -gab[0], m_boardT, 0 };
                pl = new ContBase.PolyLine(coor);
                ret = p.Add(pl);
                if (ret != 0 && ret != 1)
                    return null;
                pnt1 = new double[3];
                p.scale(pnt1, scale);
                // After scaling about the origin, the shift moves the left end -gab[0]*scale
                // exactly onto bp[0].
                pnt1[0] = bp[0] + gab[0] * scale;
                pnt1[1] = bp[1];
                pnt1[2] = bp[2];
                p.shift(pnt1);
                // The contour is flipped about its centre when mirrorY is false.
                if (!mirrorY)
                {
                    pnt1 = new double[3];
                    pnt1[0] = bp[0] + gab[0] * scale / 2;
                    pnt1[1] = bp[1] + gab[1] * scale / 2;
                    p.mirrorX(pnt1);
                }
            }
            catch (Exception ex)
            {
                // Any exception during construction yields a null path instead of a partial one.
                p = null;
            }
            return p;
        }
        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD)
        {
            if (dimD == null)
                return null;
            DimensionParam dp = dimD._DimensionParam;
            dp.cleanDimValues();
            mirrorX ^= Rotated;
            double[] gab = getDrawingGabarit(scale);
            double d = gab[1];
            double r1 = m_r1 * scale;
            double r2 = m_r2 * scale;
            double ang = DegreeToRad(normAngle());
            double[] c1 = new double[3];
            double[] c2 = new double[3];
            double[] line = new double[6];
            // Unlike getEdge, this uses the unrotated radii and angle and applies mirroring to the
            // finished points.
            getEdgePoints(m_r1, m_r2, ang, c1, c2, line);
            bool big = ang > Math.PI / 2;
            // An obtuse angle is folded to its acute supplement, and big records which face
            // carries the vertex.
            ang = big ? Math.PI - ang : ang;

            double tg = Math.Tan(ang / 2);

            // P0 is the vertex of the angle dimension, set back by r - r/tan(A/2) from bp. With A
            // = 60° and R2 = 2 the offset is about -1.46. P1 and P2 lie along the two arms, and P3
            // lies on the bisector at distance d.
            double[] P0 = new double[]{bp[0]+ (big ? r1 - r1/tg : r2-r2/tg), bp[1]+(big ? d : 0), bp[2]},
            P1 = new double[]{bp[0] + d, bp[1] + (big ? d : 0), bp[2]},
            P2 = new double[]{P0[0]+getSimpleDepth()*scale, bp[1] + (big ? 0 : d), bp[2]},
            P3 = new double[]{P0[0]+d*Math.Cos(ang/2),P0[1]+ d * Math.Sin(ang/2), bp[2]};
            double[] R1P = new double[3], R1P0 = new double[3],
                R2P = new double[3], R2P0 = new double[3];

            // X coordinate is reversed. I don't know why!
            R1P[0] = bp[0] - c1[0] * scale;
            R1P[1] = bp[1] + c1[1] * scale;
            R1P[2] = bp[2];
            R1P0[0] = R1P[0] + 0.1;
            // The leader for R1 is placed above the top face and the leader for R2 below the
            // bottom face. When exactly one mirror flag is set, the vertical offset changes
            // between a full and a half dim_h.
            R1P0[1] = bp[1] + d + dp.dim_h / ((mirrorX ^ mirrorY) ? 1 : 2);
            R1P0[2] = bp[2];

            R2P[0] = bp[0] - c2[0] * scale;
            R2P[1] = bp[1] + c2[1] * scale;
            R2P[2] = bp[2];
            R2P0[0] = R2P[0] + 0.1;
            R2P0[1] = bp[1] - dp.dim_h / ((mirrorX ^ mirrorY) ? 2 : 1);
            R2P0[2] = bp[2];

            // mirrorX flips across the mid-height line on axis 1, and mirrorY flips across the
            // mid-width line on axis 0.
            if (mirrorX)
            {
                double X = bp[1] + gab[1] * 0.5;
                BoardUtil.mirrorAxis(P0, 1, X, false);
                BoardUtil.mirrorAxis(P1, 1, X, false);
                BoardUtil.mirrorAxis(P2, 1, X, false);
                BoardUtil.mirrorAxis(P3, 1, X, false);
                BoardUtil.mirrorAxis(R1P, 1, X, false);
                BoardUtil.mirrorAxis(R1P0, 1, X, false);
                BoardUtil.mirrorAxis(R2P, 1, X, false);
                BoardUtil.mirrorAxis(R2P0, 1, X, false);

            }
            if (mirrorY)
            {
                double X = bp[0] + gab[0] * 0.5;
                BoardUtil.mirrorAxis(P0, 0, X, false);
                BoardUtil.mirrorAxis(P1, 0, X, false);
                BoardUtil.mirrorAxis(P2, 0, X, false);
                BoardUtil.mirrorAxis(P3, 0, X, false);
                BoardUtil.mirrorAxis(R1P, 0, X, false);
                BoardUtil.mirrorAxis(R1P0, 0, X, false);
                BoardUtil.mirrorAxis(R2P, 0, X, false);
                BoardUtil.mirrorAxis(R2P0, 0, X, false);
            }
            // An odd number of flips reverses the arms, so P1 and P2 are swapped to keep the angle
            // on the same side.
            if (mirrorY ^ mirrorX ^ big)
                Vectmatr.vectSwap(P1, P2);

            // mainDim is overwritten before each new_ call with the text for that dimension.
            dp.mainDim = DimensionDraw.getDimText(m_angle, dp.dimPrec) + '°';
            // The slots hold the ids of the angle, R1 and R2 dimensions. A slot stays -1 when its
            // radius is zero.
            int[] ret = new int[] { -1, -1, -1 };
            ret[0] = dimD.new_angle(P0, P1, P2, P3, false);
            if (m_r1 > 0)
            {
                dp.mainDim = "R" + DimensionDraw.getDimText(m_r1, dp.dimPrec);
                ret[1] = dimD.new_rad(R1P, R1P0, r1, 3);
            }
            if (m_r2 > 0)
            {
                dp.mainDim = "R" + DimensionDraw.getDimText(m_r2, dp.dimPrec);
                ret[2] = dimD.new_rad(R2P, R2P0, r2, 3);
            }
            return ret;
        }
        public override EdgeDimOut getEdgeDimensionOut(Boolean mirrorX, Boolean mirrorY, double scale, DimensionParam dimP)
        {
            // With dim_h = 5, mirrorY gives (0, 5, 7.5, 5) and otherwise (5, 0, 7.5, 5). Only the
            // first two values trade places.
            return mirrorY ? new EdgeDimOut(0, dimP.dim_h, dimP.dim_h * 1.5, dimP.dim_h) : new EdgeDimOut(dimP.dim_h, 0, dimP.dim_h * 1.5, dimP.dim_h);
        }

    }
}
