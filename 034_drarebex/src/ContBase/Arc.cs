/*
 * Models a circular or elliptical arc as a contour item. The arc is defined by a center point, two
 * axis end points and start/end polar angles, and it caches a sampled polyline (m_body) plus its
 * first and last points. Every constructor except the default and copy ones, as well as readItem
 * and most geometric edits, ends in init(). init() normalizes the angles and sampling step,
 * derives the radii from the axis points, sets the circle bit, rebuilds the local frame m_tf and
 * resamples the body. m_type is a bit set in which bit value 1 marks a circle and 2 marks a
 * complete curve. Point queries work in the local frame, where the center is the origin and the
 * X-axis point lies on +X, and map results back through m_tf. Offsetting and offset recovery build
 * new Arc instances through the six-argument constructor, or fall back to PolyLine approximations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drarebex.sys;
using bcad = CyteRel.bCAD4.bCAD;
using CyteRel.bCAD4;
using drarebex.util;
namespace ContBase
{
    /// <summary>
    /// The three defining vectors are absolute points rather than direction vectors: the radii are
    /// the distances from m_center to m_X_axis and m_Y_axis, and shifting moves all three by the
    /// same amount.
    /// </summary>
    public class Arc : ContItem
    {
        /// <summary>
        /// dir maps world coordinates into the arc frame (center at the origin, arc plane on XY,
        /// X-axis point on +X), and inv maps back; getArcPoint passes true to use the inverse
        /// direction, and the other callers pass false to enter the frame.
        /// </summary>
        private Tform m_tf = null;
        double[] m_center = null;
        double[] m_X_axis = null;
        double[] m_Y_axis = null;
        /// <summary>
        /// Recomputed from the axis points by init, so values set directly (as in readItem or
        /// offset) are overwritten whenever init runs.
        /// </summary>
        public double m_radA = 0;
        public double m_radB = 0;
        /// <summary>
        /// Polar angles in radians measured in the arc frame; after adjustAngle the end is at or
        /// above the start, and a complete arc spans exactly 2π.
        /// </summary>
        double m_startAngle = 0.0;
        double m_endAngle = 0.0;
        /// <summary>
        /// Sampling step in radians, forced by adjustAngle into a value that divides π/2 evenly,
        /// unless the later minimum-count and floor rules override it.
        /// </summary>
        double _arcStep = 0.0;
        /// <summary>
        /// Squared eccentricity 1 - b²/a², only refreshed for non-circles; getArcPointInArcCoord
        /// reads it only when the circle bit is clear.
        /// </summary>
        double m_epsilon_2 = 0.0;

        /// <summary>
        /// Leaves every geometric field null; offset uses such an instance only as a scratch holder
        /// for radii, angles and axis points before building a real Arc.
        /// </summary>
        public Arc()
        {
            ObjID = -1;
        }

        /// <summary>
        /// Copies all derived state (body, endpoints, both transform matrices) instead of calling
        /// init, so the copy has exactly the source's sampling. The source must have been
        /// initialized, because its m_body, m_first, m_last and m_tf are read without null checks.
        /// </summary>
        public Arc(Arc arc)
        {
            m_center = new double[3];
            m_X_axis = new double[3];
            m_Y_axis = new double[3];

            drarebex.geom.Vectmatr.vectCopy(m_center, arc.m_center);
            drarebex.geom.Vectmatr.vectCopy(m_X_axis, arc.m_X_axis);
            drarebex.geom.Vectmatr.vectCopy(m_Y_axis, arc.m_Y_axis);
            m_startAngle = arc.m_startAngle;
            m_endAngle = arc.m_endAngle;
            _arcStep = arc._arcStep;
            m_epsilon_2 = arc.m_epsilon_2;
            m_type = arc.m_type;
            m_radA = arc.m_radA;
            m_radB = arc.m_radB;            
            m_first = new double[3];
            m_last = new double[3];
            drarebex.geom.Vectmatr.vectCopy(m_first, arc.m_first);
            drarebex.geom.Vectmatr.vectCopy(m_last, arc.m_last);
            m_body = new double[arc.m_body.Length];
            drarebex.geom.Vectmatr.vectCopy(m_body, arc.m_body, 0, 0, arc.m_body.Length);
            m_tf = new Tform();
            drarebex.geom.Vectmatr.vectCopy(m_tf.dir, arc.m_tf.dir, 0, 0, m_tf.dir.Length);
            drarebex.geom.Vectmatr.vectCopy(m_tf.inv, arc.m_tf.inv, 0, 0, m_tf.inv.Length);            
            ObjID = arc.ObjID;
            AttachedObject = arc.AttachedObject;
        }

        /// <summary>
        /// Builds the arc from a CAD object id; any object that is not an ELARC raises
        /// ArgumentException, and ObjID is set only after a successful init.
        /// </summary>
        public Arc(bcad ctxt, int objID, Tform tf, bool ZeroZ)
        {
            // Must be assigned before init, which reads m_ZeroZ to decide whether to flatten Z of
            // the center and axis points.
            m_ZeroZ = ZeroZ;
            // Provisional only: init(ELARC) replaces m_type with the ELARC's own ela_type flags.
            m_type = 3;

            OBJECT objarc = OBJECT.attach(ctxt, objID);
            if (objarc is ELARC)
            {
                ELARC arc = (ELARC)objarc;

                if(tf != null)
                {
                    // Source and destination are the same arrays, so the optional transform is
                    // written back into the attached ELARC's center and axis fields before they
                    // are copied.
                    tf.tformVector(arc.center, arc.center, false);
                    tf.tformVector(arc.X_axis, arc.X_axis, false);
                    tf.tformVector(arc.Y_axis, arc.Y_axis, false);
                }   
             
                init(arc);
                _lineWidth = arc.line_width;
            }
            else
                throw new ArgumentException();

            ObjID = objID;
        }

        /// <summary>
        /// Same path as the CAD-id constructor but without a transform; ObjID comes from the
        /// ELARC's serial number, and m_type is again replaced inside init.
        /// </summary>
        public Arc(ELARC arc)
        {
            m_type = 3;
            init(arc);
            ObjID = arc.serialNumber;
        }

        /// <summary>
        /// Takes absolute center and axis points plus start, end and step angles; raises
        /// ArgumentException when the axes are not perpendicular, and marks the arc complete for a
        /// zero or full-turn span.
        /// </summary>
        public Arc(double[] center, double[] X_axis, double[] Y_axis, double ab, double ae, double ad)
        {
            m_type = 0;
            m_center = drarebex.geom.Vectmatr.vect3Copy(center);
            m_X_axis = drarebex.geom.Vectmatr.vect3Copy(X_axis);
            m_Y_axis = drarebex.geom.Vectmatr.vect3Copy(Y_axis);
            // Only the stored copies are flattened; the perpendicularity test below still uses the
            // caller's arrays, including their Z values.
            m_center[2] = m_X_axis[2] = m_Y_axis[2] = 0.0;
            // The cosine of the angle between the two center-relative axis vectors must be within
            // 1e-7 of zero, so the axes must be perpendicular.
            if (Math.Abs(drarebex.geom.Vectmatr.getCos(drarebex.geom.Vectmatr.Vsub(X_axis, center), drarebex.geom.Vectmatr.Vsub(Y_axis, center))) > 1.0e-7)
            {
                throw new ArgumentException();
            }
            m_startAngle = ab;
            m_endAngle = ae;
            // Any of three cases sets the complete flag: equal angles, a span of exactly 2π, or a
            // span larger than 2π. For example, ab=0.5 and ae=0.5 gives a full curve, and so does
            // ab=0 with ae=7, since 7-2π≈0.717 exceeds the tolerance.
            if (Math.Abs(m_startAngle - m_endAngle) < 1.0e-7 || Math.Abs(ae - ab - 2.0 * Math.PI) < 1.0e-7 || (ae - ab - 2.0 * Math.PI) > 1.0e-7)
            {
                m_type = 2;
            }
            _arcStep = ad;

            init();
            ObjID = -1;
        }

        /// <summary>
        /// Rejects an open ELARC whose begin and end angles coincide, because it would have no
        /// span; complete arcs may have equal angles.
        /// </summary>
        void init(ELARC arc)
        {
            if (((arc.ela_type & ELARC.ela_complete) == 0) && (Math.Abs(arc.b_angle - arc.e_angle) < 1.0e-7))
            {
                throw new ArgumentException();
            }

            // Coordinates pass through vect3CopyRound, so stored points may differ slightly from
            // the ELARC's raw values.
            m_center = drarebex.geom.Vectmatr.vect3CopyRound(arc.center);
            m_X_axis = drarebex.geom.Vectmatr.vect3CopyRound(arc.X_axis);
            m_Y_axis = drarebex.geom.Vectmatr.vect3CopyRound(arc.Y_axis);

            if (m_ZeroZ)
            {
                m_center[2] = m_X_axis[2] = m_Y_axis[2] = 0.0;
            }

            m_type = arc.ela_type;

            m_startAngle = arc.b_angle;
            m_endAngle = arc.e_angle;

            _arcStep = arc.step;

            init();
        }

        /// <summary>
        /// The order matters. adjustAngle needs m_type (for isComplete) and _arcStep. getTform
        /// needs the axis points. getShape needs both the transform and m_angleDelta3D, so it runs
        /// last.
        /// </summary>
        void init()
        {
            adjustAngle();

            // getShapeAngles spaces its samples by m_angleDelta3D, so it has to receive the
            // already adjusted step.
            m_angleDelta3D = _arcStep;

            m_radA = getLen(m_center, m_X_axis);
            m_radB = getLen(m_center, m_Y_axis);
                        
            // The absolute tolerance 0.1 decides the circle bit. For example, radA=10 and
            // radB=10.05 become a circle with both radii 10, while radA=5 and radB=3 stay an
            // ellipse with m_epsilon_2 = 1 - 9/25 = 0.64.
            if (Math.Abs(m_radA - m_radB) < 0.1)
            {
                m_radB = m_radA;
                m_type |= 1;
            }
            else
            {
                m_type &= ~1;
                m_epsilon_2 = 1.0 - m_radB * m_radB / m_radA / m_radA;
            }
            
            getTform();

            // getShape returns a copy of m_body whenever it is non-null, so clearing it here is
            // what forces a fresh sampling with the new geometry.
            m_body = null;

            m_body = getShape();
            m_first = new double[3];
            m_last = new double[3];
            // m_first and m_last are copied from the first and last triples of the body, so they
            // are exactly the sampled end vertices.
            drarebex.geom.Vectmatr.vectCopy(m_first, m_body);
            drarebex.geom.Vectmatr.vectCopy(m_last, m_body, 0, m_body.Length - 3);
        }

        /// <summary>
        /// Normalizes both angles, makes the end lie at or above the start, and then clamps the
        /// step through several rules applied in sequence.
        /// </summary>
        void adjustAngle()
        {

            m_startAngle = drarebex.geom.Tolerances.NormalizeAngle(m_startAngle);
            m_endAngle = drarebex.geom.Tolerances.NormalizeAngle(m_endAngle);

            // A complete curve always spans exactly one turn from the start, whatever end angle
            // was stored.
            if (isComplete)
            {                
                m_endAngle = m_startAngle + 2.0 * Math.PI;
            }
            else
            {
                while (m_endAngle < m_startAngle)                
                    m_endAngle += 2.0 * Math.PI;                
            }
            
            // The first step rule: the step is raised to at least IContConst_Fields.stepAngle.
            if (_arcStep < IContConst_Fields.stepAngle)
                _arcStep = IContConst_Fields.stepAngle;
            
            // The step is then snapped so that π/2 is a whole multiple of it. For example, a step
            // of 0.4 gives π/2/0.4≈3.93, the divisor becomes 4, and the step becomes π/8≈0.3927.
            // The +1e-7 lets values such as 3.9999999 count as exact.
            double temp = Math.PI / 2.0 / _arcStep;
            if (Math.Abs(temp - (int)(temp + 1.0e-7)) > 1.0e-7)
            {                
                _arcStep = Math.PI / 2.0 / ((int)(Math.PI / 2.0 / _arcStep + 1));
            }

            // Every arc is split into at least four steps. For example, a span of 0.8 with step
            // 0.3927 gives 2.04 steps, so the step becomes 0.2.
            if ((m_endAngle - m_startAngle) / _arcStep < 4.0)
            {
                _arcStep = (m_endAngle - m_startAngle) / 4.0;
            }

            // This floor is applied last, so it wins over the four-step rule. A span of 0.2 would
            // ask for 0.05 but ends with this minimum, giving fewer than four steps.
            if (_arcStep < 0.08715574274765818)
            {
                _arcStep = 0.08715574274765818;
            }
        }

        /// <summary>
        /// Builds m_tf in three stages: move the center to the origin, rotate the plane normal onto
        /// Z, then rotate about Z so the X-axis point lands on +X. Each stage is appended to dir
        /// and its counterpart is prepended to inv, so inv keeps undoing dir.
        /// </summary>
        void getTform()
        {
            double[] normal = new double[3];
            double[] ctr_, axis_, axis;
            double[] matr = new double[16];

            //Perenos       
            m_tf = new Tform();
            m_tf.shift(-m_center[0], -m_center[1], -m_center[2]);

            ctr_ = new double[3];
            axis_ = new double[3];
            axis = new double[3];

            // After the shift, ctr_ is the origin and the axis points are center-relative, which
            // is the frame the normal is computed in.
            m_tf.tformVector(ctr_, m_center, false);
            m_tf.tformVector(axis_, m_X_axis, false);
            m_tf.tformVector(axis, m_Y_axis, false);

            Tform.calcNormal(normal, ctr_, axis_, axis);

            Tform.matrNmatr(matr, ctr_, normal[0], normal[1], normal[2], true);
            Tform.matrMatrix(m_tf.dir, m_tf.dir, matr);

            Tform.matrNmatr(matr, ctr_, normal[0], normal[1], normal[2], false);
            Tform.matrMatrix(m_tf.inv, matr, m_tf.inv);

            // These are recomputed through the partially built transform, so axis_ is now in the
            // plane-aligned frame and only its XY angle remains to be removed.
            m_tf.tformVector(ctr_, m_center, false);
            m_tf.tformVector(axis_, m_X_axis, false);

            double angle = getAbsoluteAngle(axis_[0], axis_[1], 0.0, 0.0);//Calculations in coordinates of ellipse

            Tform.matrRotate(matr, ctr_, 0.0, 0.0, 1.0, -angle);
            Tform.matrMatrix(m_tf.dir, m_tf.dir, matr);

            Tform.matrRotate(matr, ctr_, 0.0, 0.0, 1.0, angle);
            Tform.matrMatrix(m_tf.inv, matr, m_tf.inv);
        }

        /// <summary>
        /// Returns, in v[0] and v[1] only, the point of an ellipse with semi-axes rx and ry
        /// centered at (cx, cy) along the ray at polar angle a, using r = rx·ry / sqrt(ry²cos² +
        /// rx²sin²). For example, rx=2, ry=1 and a=π/2 give r=2/2=1, so the point is (cx, cy+1).
        /// </summary>
        void mod_ell_top(double rx, double ry, double cx, double cy, double a, double[] v)
        {
            double a_rx_ry = rx * ry;
            double cos_neb = Math.Cos(a);
            double sin_neb = Math.Sin(a);
            double cos_2 = cos_neb * cos_neb;
            double sin_2 = sin_neb * sin_neb;
            rx = rx * rx;
            ry = ry * ry;

            v[0] = cx + (a_rx_ry * cos_neb) / Math.Sqrt(cos_2 * ry + sin_2 * rx);
            v[1] = cy + (a_rx_ry * sin_neb) / Math.Sqrt(cos_2 * ry + sin_2 * rx);
        }

        /// <summary>
        /// Inputs at or above 0.9999999 return 0; only the exact value -0.9999999 returns π, and
        /// every other input goes to Math.Acos.
        /// </summary>
        double mth_arccos(double x)
        {
            if (x >= 0.9999999)
                return 0.0;
            if (x == -0.9999999)
                return Math.PI;
            return Math.Acos(x);
        }

        /// <summary>
        /// Builds a frame for the current ellipse from the given plane normal and m_center, then
        /// rotates about Z through the center so the X-axis point lies on +X; transform uses this
        /// as the ellipse's canonical frame.
        /// </summary>
        Tform ellarcMatrix(double[] normal)
        {
            Tform tr_matr = new Tform();

            double[] vcoord;
            double matr_angle = 0.0;

            Tform.matrNmatr(tr_matr.dir, m_center, normal[0], normal[1], normal[2], true);

            Tform.matrNmatr(tr_matr.inv, m_center, normal[0], normal[1], normal[2], false);
            vcoord = new double[3];
            ContUtil.vect_matrix(vcoord, m_X_axis, tr_matr.dir);
            // Only X and Y are made center-relative, because the remaining angle is measured in
            // the plane.
            vcoord[0] -= m_center[0];
            vcoord[1] -= m_center[1];

            // When the axis point lies on the local X line, the angle is 0 or π by the sign of X,
            // which avoids dividing by a near-zero length.
            if (Math.Abs(vcoord[1]) < 1.0e-7)
            {
                if (vcoord[0] < 0.0)
                {
                    matr_angle = Math.PI;
                }
                else
                {
                    matr_angle = 0.0;
                }
            }
            else
            {
                // The cosine is clamped into [-1, 1] before the arccosine, and the sign comes from
                // Y. For example, vcoord=(0, 3) gives arccos(0)=π/2, which is negated to -π/2
                // because Y≥0.
                matr_angle = vcoord[0] / drarebex.geom.Vectmatr.vectLength(vcoord);
                if (matr_angle > 1.0) matr_angle = 1.0;
                else
                {
                    if (matr_angle < -1.0) matr_angle = -1.0;
                }
                matr_angle = mth_arccos(matr_angle);
                if (vcoord[1] >= 0.0)
                {
                    matr_angle = -matr_angle;
                }
            }

            // With a zero angle the rotation would be the identity, so both matrices are left as
            // they are.
            if (matr_angle != 0.0)
            {
                double[] matr = new double[16];
                Tform.matrRotate(matr, m_center, 0.0, 0.0, 1.0, matr_angle);
                Tform.matrMatrix(tr_matr.dir, tr_matr.dir, matr);

                Tform.matrRotate(matr, m_center, 0.0, 0.0, 1.0, -matr_angle);
                Tform.matrMatrix(tr_matr.inv, matr, tr_matr.inv);
            }
            return tr_matr;
        }


        /// <summary>
        /// Samples the arc at the average of the begin angle and the lifted end angle; for example,
        /// start 0 and end π give the point at π/2. clockWise uses this point as the interior
        /// sample.
        /// </summary>
        double[] getMiddlePoint()
        {
            double begAngle = drarebex.geom.Tolerances.NormalizeAngle(m_startAngle);
            double endAngle = drarebex.geom.Tolerances.NormalizeAngle(m_endAngle);
            if (isComplete)
            {
                endAngle = m_startAngle + 2.0 * Math.PI;
            }
            else
            {
                while (endAngle < m_startAngle)
                    endAngle += 2.0 * Math.PI;
            }

            double midAngle = (begAngle + endAngle) / 2.0;

            double[] ctr = getArcPoint(midAngle);
            return ctr;
        }
        /// <summary>
        /// Feeds three ordered points to ContUtil.clockWise. A complete curve uses the fixed angles
        /// 0, π/2 and π because its first and last points coincide; an open arc uses first, middle
        /// and last.
        /// </summary>
        public virtual bool clockWise()
        {
            double[] v = new double[9];

            if (isComplete)
            {
                drarebex.geom.Vectmatr.vectCopy(v, getArcPoint(0.0));
                drarebex.geom.Vectmatr.vectCopy(v, getArcPoint(Math.PI * 0.5), 3, 0);
                drarebex.geom.Vectmatr.vectCopy(v, getArcPoint(Math.PI), 6, 0);
            }
            else
            {
                drarebex.geom.Vectmatr.vectCopy(v, FirstPoint);
                drarebex.geom.Vectmatr.vectCopy(v, getMiddlePoint(), 3, 0);
                drarebex.geom.Vectmatr.vectCopy(v, LastPoint, 6, 0);
            }
            return ContUtil.clockWise(v);
        }

        public Tform ArcTform
        {
            get { return m_tf; }
        }

        /// <summary>
        /// Wraps the sampled shape in a PolyLine; any exception from the PolyLine constructor
        /// yields null.
        /// </summary>
        PolyLine getArcPolyLine()
        {
            try
            {
                return new PolyLine(getShape());
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Offsets the polyline approximation and returns its flattened vertices, or null when the
        /// offset reports failure or returns nothing. ok is passed through from PolyLine.offset.
        /// </summary>
        double[] getOffsetPoints(double val, double[] sTangent, double[] eTangent, bool clockWise, ref bool ok)
        {
            ContItem cont = getArcPolyLine();
            cont = cont.offset(val, sTangent, eTangent, clockWise, ref ok);
            if (!ok || cont == null)
                return null;

            return cont.getShape();
        }

        /// <summary>
        /// Takes the first or last vertex of a flattened shape, maps it into the arc frame and
        /// normalizes it, giving the unit direction from the center; offset turns these into start
        /// and end angles.
        /// </summary>
        double[] getDirVector(double[] shape, bool beg)
        {
            double[] vec = new double[3];
            if (beg)
            {
                drarebex.geom.Vectmatr.vectCopy(vec, shape);
            }
            else
            {
                drarebex.geom.Vectmatr.vectCopy(vec, shape, 0, shape.Length - 3);
            }

            m_tf.tformVector(vec, vec, false);

            drarebex.geom.Vectmatr.vectNormal(vec);

            return vec;
        }

        /// <summary>
        /// Lifts ang by whole turns until it is not below the start, then accepts it only if it is
        /// strictly below the real end. For example, start 5.5, end 7.0 and ang 0.3 become 6.583,
        /// which is inside.
        /// </summary>
        bool isInsideAng(double ang)
        {
            double endAng = getRealEndAngle();
            while (ang < m_startAngle)
            {
                ang += 2.0 * Math.PI;
            }

            if (ang < endAng)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the polar angle of a local-frame vector, lifted into the arc's own angle range
        /// so it can be used directly as a start or end angle, or NaN when the direction falls
        /// outside the arc.
        /// </summary>
        double getAngle(double[] vec)
        {
            double angle = getAbsoluteAngle(vec[0], vec[1], 0.0, 0.0);
            if (isInsideAng(angle))
            {
                while (angle < m_startAngle) angle += 2.0 * Math.PI;
            }
            else
            {
                return Double.NaN;
            }
            return angle;
        }

        /// <summary>
        /// Point at polar angle θ in the arc frame. A circle uses radius radA. An ellipse scales
        /// the ray to r = sqrt(b²/(1 - e²cos²θ)). For example, a=5 and b=3 (e²=0.64) give r=5 at
        /// θ=0 and r=3 at θ=π/2.
        /// </summary>
        double[] getArcPointInArcCoord(double angle)
        {

            double[] ctr = new double[3];
            double cosAngle = Math.Cos(angle);
            ctr[0] = m_radA * cosAngle;
            ctr[1] = m_radA * Math.Sin(angle);

            if (!isCircle)
            {
                double temp = Math.Sqrt(m_radB * m_radB / (1.0 - m_epsilon_2 * cosAngle * cosAngle));
                double mnozd = temp / m_radA;

                ctr[0] *= mnozd;
                ctr[1] *= mnozd;
            }
            return ctr;
        }


        /// <summary>
        /// Drops each vertex lying within 0.001 of the last kept one and zeroes Z on all kept
        /// vertices. Only consecutive repeats are removed: A, A, B, A keeps A, B, A.
        /// </summary>
        double[] removeEqualsVert(double[] vert)
        {
            List<double> vertList = new List<double>();
            double[] v0 = new double[3];
            double[] v1 = new double[3];
            drarebex.geom.Vectmatr.vectCopy(v0, vert);
            v0[2] = 0.0;
            vertList.AddRange(v0);
            for (int i = 3; i < vert.Length; i += 3)
            {
                drarebex.geom.Vectmatr.vectCopy(v1, vert, 0, i);
                v1[2] = 0.0;
                if (!ContUtil.compareVert(v1, v0, 0.001))
                {
                    drarebex.geom.Vectmatr.vectCopy(v0, v1);
                    vertList.AddRange(v0);
                }
            }
            return vertList.ToArray();
        }

        #region public methods

        /// <summary>
        /// Bit value 1 of m_type, which init sets or clears from the radius comparison and
        /// transform sets from the recomputed axes.
        /// </summary>
        public virtual bool isCircle
        {
            get
            {
                return (m_type & 1) > 0;
            }
        }

        /// <summary>
        /// Bit value 2 of m_type, which changes how end angles, sampling, drawing and equality are
        /// treated.
        /// </summary>
        public virtual bool isComplete
        {
            get
            {
                return (m_type & 2) > 0;
            }
        }

        /// <summary>
        /// Maps a local point back to world coordinates through the inverse transform, and drops Z
        /// when the arc was built with m_ZeroZ.
        /// </summary>
        public virtual double[] getArcPoint(double angle)
        {
            double[] retVal = getArcPointInArcCoord(angle);
            m_tf.tformVector(retVal, retVal, true);
            if (m_ZeroZ == true)
                retVal[2] = 0;

            return retVal;
        }

        /// <summary>
        /// Computes the effective end without changing any field: start+2π for a complete curve,
        /// otherwise the stored end lifted by whole turns until it is not below the start.
        /// </summary>
        public virtual double getRealEndAngle()
        {
            double ang = m_endAngle;
            if (isComplete)
            {
                ang = m_startAngle + 2.0 * Math.PI;
            }
            else
            {
                while (ang < m_startAngle)
                    ang += 2.0 * Math.PI;
            }
            return ang;
        }

        /// <summary>
        /// Produces the sample angles in increasing order. It starts with the start angle,
        /// continues on a grid of multiples of m_angleDelta3D measured from zero, inserts every
        /// multiple of π/2 passed on the way, and ends with the real end angle. For example, with
        /// start 0.1, step π/8 and end 0.1+4·π/8≈1.6708, the result is 0.1, 0.3927, 0.7854, 1.1781,
        /// 1.5708 and 1.6708.
        /// </summary>
        public virtual double[] getShapeAngles()
        {
            double endAngle = getRealEndAngle();

            // angle90 becomes the first multiple of π/2 strictly above the start (within 1e-7), so
            // a start lying on a quadrant angle is not added twice.
            double angle90 = 0;
            while (Math.Abs(angle90 - m_startAngle) < 1.0e-7 || angle90 - m_startAngle < 0.0)
                angle90 += Math.PI / 2.0;

            List<double> angles = new List<double>();
            double inAngle = m_startAngle;
            angles.Add(inAngle);
            double del = Math.Abs(endAngle - m_startAngle);
            int intDelNum = (int)drarebex.util.Round.roundDouble(del / m_angleDelta3D);
            // The leftover fraction of a step is split, and half of it is used to pick the first
            // grid point after the start.
            del -= ((int)intDelNum) * m_angleDelta3D;

            inAngle += del / 2.0;

            double testVal = inAngle / m_angleDelta3D;


            // If inAngle is not already on the step grid, it jumps to the next multiple of the
            // step; otherwise it advances by exactly one step.
            if (Math.Abs(testVal - (int)(testVal + 0.5)) > 1.0e-7)
            {
                inAngle = m_angleDelta3D * ((int)testVal + 1.0);
            }
            else
                inAngle += m_angleDelta3D;

            while (inAngle < endAngle)
            {
                double dif = inAngle - angle90;
                // A grid angle that coincides with a quadrant angle is stored once as the quadrant
                // value. A grid angle that passes a quadrant angle first inserts that quadrant
                // angle, keeping the list sorted.
                if (Math.Abs(dif) < 1.0e-7)
                {
                    angles.Add(angle90);
                    angle90 += Math.PI / 2.0;
                }
                else
                {
                    if (dif > 0.0)
                    {
                        angles.Add(angle90);
                        angle90 += Math.PI / 2.0;
                    }

                    angles.Add(inAngle);

                }
                inAngle += m_angleDelta3D;
            }

            // The end is appended unless the last grid angle already landed on it, which prevents
            // a duplicate final sample.
            if (Math.Abs(inAngle - m_angleDelta3D - endAngle) > 1.0e-7)
            {
                angles.Add(endAngle);
            }

            double[] dres = angles.ToArray();

            // The following thinning applies only to circles: an angle is kept when its arc length
            // past the last kept angle exceeds 0.001. If the final angle was dropped, it replaces
            // the last kept one, so the true end is always present.
            if ((m_type & 1) == 0)
                return dres;
            else
            {
                angles.Clear();
                double tempVal = dres[0];
                angles.Add(tempVal);
                bool wasAdd = false;
                for (int i = 1; i < dres.Length; i++)
                {
                    if ((dres[i] - tempVal) * m_radA > 0.001)
                    {
                        tempVal = dres[i];
                        angles.Add(tempVal);
                        wasAdd = true;
                    }
                    else
                        wasAdd = false;
                }
                if (!wasAdd)
                {
                    if (angles.Count > 0)
                        angles.RemoveAt(angles.Count - 1);

                    angles.Add(dres[dres.Length - 1]);
                }
                return angles.ToArray();
            }

        }

        /// <summary>
        /// Only subtracts whole turns from values at or above 2π; negative inputs are returned
        /// unchanged.
        /// </summary>
        private double normAngle(double angle)
        {
            while (angle >= 2.0 * Math.PI)
                angle -= 2.0 * Math.PI;

            return angle;
        }

        public virtual double StartAngle
        {
            get
            {
                return normAngle(m_startAngle);
            }
        }

        /// <summary>
        /// Both stored angles are reduced, and then the end is lifted by one turn if it falls below
        /// the start, so callers always see an end at or above the start.
        /// </summary>
        public virtual double EndAngle
        {
            get
            {
                double eA = normAngle(m_endAngle);
                double sA = normAngle(m_startAngle);

                if (eA < sA) eA += 2.0 * Math.PI;
                return eA;
            }
        }

        public virtual double getRadiusA()
        {
            return m_radA;
        }

        public virtual double getRadiusB()
        {
            return m_radB;
        }

        /// <summary>
        /// Scales each axis vector about the center by new/old radius. For example, an old radA of
        /// 4 and a new radA of 6 move the X-axis point from 4 to 6 units out. init then re-derives
        /// the radii, the circle bit and the body from the moved points.
        /// </summary>
        public virtual void setRadius(double radA, double radB)
        {
            double matrCoef = radA / m_radA;
            double matrCoef1 = radB / m_radB;
            double[] X_axis = drarebex.geom.Vectmatr.Vsub(m_X_axis, m_center);
            double[] Y_axis = drarebex.geom.Vectmatr.Vsub(m_Y_axis, m_center);
            drarebex.geom.Vectmatr.vectMulconst(X_axis, matrCoef);
            drarebex.geom.Vectmatr.vectMulconst(Y_axis, matrCoef1);
            m_X_axis = drarebex.geom.Vectmatr.Vsum(X_axis, m_center);
            m_Y_axis = drarebex.geom.Vectmatr.Vsum(Y_axis, m_center);

            init();
        }



        /// <summary>
        /// Center, AxisX and AxisY return fresh three-element copies, so callers cannot alter the
        /// arc's stored points through them.
        /// </summary>
        public virtual double[] Center
        {
            get
            {
                double[] temp = new double[3];
                temp[0] = m_center[0];
                temp[1] = m_center[1];
                temp[2] = m_center[2];
                return temp;
            }
        }

        public virtual double[] AxisX
        {
            get
            {

                double[] temp = new double[3];
                temp[0] = m_X_axis[0];
                temp[1] = m_X_axis[1];
                temp[2] = m_X_axis[2];
                return temp;
            }
        }
        public virtual double[] AxisY
        {
            get
            {
                double[] temp = new double[3];
                temp[0] = m_Y_axis[0];
                temp[1] = m_Y_axis[1];
                temp[2] = m_Y_axis[2];
                return temp;
            }
        }

        public virtual double ArcStep
        {
            get
            {
                return _arcStep;
            }
        }

        public override ContItem copy()
        {
            return new Arc(this);
        }

        /// <summary>
        /// Returns a copy of the cached body when one exists. Otherwise it samples one point per
        /// angle, using the stored start and end angles for the first and last points. After
        /// adjustAngle, a complete curve therefore begins and ends at the same point.
        /// </summary>
        public override double[] getShape()
        {
            if (m_body != null)
            {
                double[] dres = new double[m_body.Length];
                drarebex.geom.Vectmatr.vectCopy(dres, m_body, 0, 0, m_body.Length);
                return dres;
            }
            double[] angles = getShapeAngles();

            List<double> p = new List<double>();

            p.AddRange(getArcPoint(m_startAngle));
            for (int i = 1; i < angles.Length - 1; i++)
            {
                p.AddRange(getArcPoint(angles[i]));
            }
            p.AddRange(getArcPoint(m_endAngle));

            return p.ToArray();

        }

        /// <summary>
        /// Produces a coarser outline: the start, each quadrant angle strictly inside the span, and
        /// the end, unless the last quadrant angle equals it. For example, start 0.3 and end 2.0
        /// give the angles 0.3, 1.5708 and 2.0.
        /// </summary>
        public override double[] getVisibleShape()
        {
            List<double> angles = new List<double>();
            angles.Add(m_startAngle);
            double endAngle = getRealEndAngle();
            double angle90 = 0.0;
            while (Math.Abs(angle90 - m_startAngle) < 1.0e-7 || angle90 - m_startAngle < 0.0)
                angle90 += Math.PI / 2.0;
            while (angle90 < endAngle)
            {
                angles.Add(angle90);
                angle90 += Math.PI / 2.0;
            }
            if (Math.Abs(angle90 - Math.PI / 2.0 - endAngle) > 1.0e-7)
                angles.Add(endAngle);

            double[] angls = angles.ToArray();
            angles.Clear();
            for (int i = 0; i < angls.Length; i++)
            {
                angles.AddRange(getArcPoint(angls[i]));
            }
            return angles.ToArray();
        }

        /// <summary>
        /// Reads a block tagged 10000 (otherwise it rewinds and returns false), then a long block
        /// size, then tag/value pairs until the tag -10000. init rebuilds every derived value
        /// afterwards, so the stored radii are replaced by distances from the axis points.
        /// </summary>
        public override bool readItem(IDataStream ms)
        {
            long ptr = ms.GetPosition();
            if (ms.ReadInt() != 10000)
            {
                ms.SetPosition(ptr);
                return false;
            }

            long blocksize = ms.ReadLong();
            int type;
            while ((type = ms.ReadInt()) != -10000)
            {
                switch (type)
                {

                    case 10001:
                        m_type = ms.ReadInt();
                        break;

                    case 10002:
                        m_center = ms.ReadDoubles(3);
                        m_center = drarebex.geom.Vectmatr.vect3CopyRound(m_center);
                        break;

                    case 10003:
                        m_X_axis = ms.ReadDoubles(3);
                        m_X_axis = drarebex.geom.Vectmatr.vect3CopyRound(m_X_axis);
                        break;

                    case 10004:
                        m_Y_axis = ms.ReadDoubles(3);
                        m_Y_axis = drarebex.geom.Vectmatr.vect3CopyRound(m_Y_axis);
                        break;

                    case 10005:
                        m_radA = ms.ReadDouble();
                        break;

                    case 10006:
                        m_radB = ms.ReadDouble();
                        break;

                    case 10007:
                        m_startAngle = ms.ReadDouble();
                        break;

                    case 10008:
                        m_endAngle = ms.ReadDouble();
                        // The end is lifted using whatever m_type and start angle have been read
                        // so far, so tags 10001 and 10007 must appear before 10008, as writeItem
                        // emits them.
                        m_endAngle = getRealEndAngle();
                        break;

                    case 10009:
                        _arcStep = ms.ReadDouble();
                        break;

                    default:
                        // An unknown tag causes a jump to ptr + blocksize - 4, so the next read
                        // there is expected to be the -10000 terminator.
                        ms.SetPosition(ptr + blocksize - 4);
                        break;
                }
            }
            init();

            return true;
        }

        /// <summary>
        /// Writes the fixed header and block size, then the nine tagged fields in ascending tag
        /// order, then the -10000 terminator that readItem stops on.
        /// </summary>
        public override void writeItem(IDataStream ms)
        {
            long blocksize = 168;
            ms.WriteInt(10000);
            ms.WriteLong(blocksize);

            SimpleData.writeSimpleData(ms, 10001, m_type);
            SimpleData.writeSimpleData(ms, 10002, m_center);
            SimpleData.writeSimpleData(ms, 10003, m_X_axis);
            SimpleData.writeSimpleData(ms, 10004, m_Y_axis);
            SimpleData.writeSimpleData(ms, 10005, m_radA);
            SimpleData.writeSimpleData(ms, 10006, m_radB);
            SimpleData.writeSimpleData(ms, 10007, m_startAngle);
            SimpleData.writeSimpleData(ms, 10008, m_endAngle);
            SimpleData.writeSimpleData(ms, 10009, _arcStep);
            ms.WriteInt(-10000);
        }

        /// <summary>
        /// Creates a CAD entity offset by bp and returns its id. A full circle becomes a circle, a
        /// full ellipse becomes an ellipse rotated by the X-axis direction, and an open arc of
        /// either kind becomes an elliptic arc built from the shifted axis points and the stored
        /// angles.
        /// </summary>
        public override int draw(double[] bp)
        {
            int serj;

            double[] ctr = new double[3];

            ctr = drarebex.geom.Vectmatr.Vsum(m_center, bp);

            if (isCircle)
            {
                if ((m_type & 2) > 0)
                {
                    serj = bcad.createCircleA(ctr, m_radA);
                }
                else
                {
                    double[] X_axe = drarebex.geom.Vectmatr.Vsum(m_X_axis, bp);
                    double[] Y_axe = drarebex.geom.Vectmatr.Vsum(m_Y_axis, bp);
                    serj = bcad.createElarc(ctr, X_axe, Y_axe, m_startAngle, m_endAngle);
                }
            }
            else
            if (isComplete)
            {
                double angle = getAbsoluteAngle(m_X_axis[0], m_X_axis[1], m_center[0], m_center[1]);
                serj = bcad.createEllipse(ctr, m_radA, m_radB, angle);
            }
            else
            {
                double[] X_axe = drarebex.geom.Vectmatr.Vsum(m_X_axis, bp);
                double[] Y_axe = drarebex.geom.Vectmatr.Vsum(m_Y_axis, bp);
                serj = bcad.createElarc(ctr, X_axe, Y_axe, m_startAngle, m_endAngle);
            }
            return serj;
        }

        public override int draw(CyteRel.bCAD4.bCAD ctxt, double[] bp)
        {
            // The CAD arc step is switched to this arc's step only for the creation call and then
            // restored, so the global setting is left as it was.
            double old = bcad.setAstep(_arcStep);
            int id = draw(bp);
            bcad.setAstep(old);
            ELARC arc = (ELARC)WIRE.attach(ctxt, id, WIRE.attach_info);
            // Returns -1 when attaching the new id yields null; otherwise it applies the attached
            // arc to the context and returns the id.
            if (arc == null)
            {
                return -1;
            }
            arc.apply(ctxt);
            return id;
        }

        /// <summary>
        /// Translates the three defining points, rebuilds only the transform, and moves the cached
        /// body and endpoints by the same vector. The sampling and angles are kept, since a
        /// translation does not change the local frame's orientation.
        /// </summary>
        public override void shift(double[] shift)
        {
            m_center = drarebex.geom.Vectmatr.Vsum(m_center, shift);
            m_X_axis = drarebex.geom.Vectmatr.Vsum(m_X_axis, shift);
            m_Y_axis = drarebex.geom.Vectmatr.Vsum(m_Y_axis, shift);

            getTform();

            if (m_body != null)
            {
                double[] thisPoint = new double[3];
                for (int i = 0; i < m_body.Length; i += 3)
                {
                    drarebex.geom.Vectmatr.vectCopy(thisPoint, m_body, 0, i);
                    thisPoint = drarebex.geom.Vectmatr.Vsum(thisPoint, shift);
                    drarebex.geom.Vectmatr.vectCopy(m_body, thisPoint, i, 0);
                }
            }
            if (m_first != null)
                m_first = drarebex.geom.Vectmatr.Vsum(m_first, shift);
            if (m_last != null)
                m_last = drarebex.geom.Vectmatr.Vsum(m_last, shift);
        }

        /// <summary>
        /// Packs fifteen doubles in this order: center, X-axis point, Y-axis point, first point,
        /// last point. createItem reads back the same layout.
        /// </summary>
        public override double[] getReferencesPoints()
        {
            double[] references = new double[15];
            drarebex.geom.Vectmatr.vectCopy(references, m_center);
            drarebex.geom.Vectmatr.vectCopy(references, m_X_axis, 3, 0);
            drarebex.geom.Vectmatr.vectCopy(references, m_Y_axis, 6, 0);
            drarebex.geom.Vectmatr.vectCopy(references, m_first, 9, 0);
            drarebex.geom.Vectmatr.vectCopy(references, m_last, 12, 0);
            return references;
        }

        /// <summary>
        /// Rebuilds an arc from the fifteen-value layout of getReferencesPoints. The endpoint
        /// angles are measured relative to the X-axis direction, with this arc's step. Any
        /// exception, including the constructor's perpendicularity check, yields null.
        /// </summary>
        public override ContItem createItem(double[] refP)
        {
            Arc dres = null;
            try
            {
                double[] center = new double[] { refP[0], refP[1], refP[2] };
                double[] X_axis = new double[] { refP[3], refP[4], refP[5] };
                double[] Y_axis = new double[] { refP[6], refP[7], refP[8] };
                double[] startP = new double[] { refP[9], refP[10], refP[11] };
                double[] endP = new double[] { refP[12], refP[13], refP[14] };

                double startA = ContUtil.getAbsoluteAngle(center[0], center[1], startP[0], startP[1]);
                double endA = ContUtil.getAbsoluteAngle(center[0], center[1], endP[0], endP[1]);
                double axiA = ContUtil.getAbsoluteAngle(center[0], center[1], X_axis[0], X_axis[1]);

                // The sign of the Z component of the axes' cross product decides whether the frame
                // is counterclockwise. If it is, angles are measured forward from the axis;
                // otherwise they are mirrored as 2π - angle + axis. For example, axis 0.5 and
                // point 1.2 give 0.7 in the first case.
                if (drarebex.geom.Vectmatr.vect_mul(drarebex.geom.Vectmatr.Vsub(X_axis, center), drarebex.geom.Vectmatr.Vsub(Y_axis, center))[2] > 0.0)
                {
                    startA -= axiA;
                    endA -= axiA;
                }
                else
                {
                    startA = 2.0 * Math.PI - startA + axiA;
                    endA = 2.0 * Math.PI - endA + axiA;
                }

                dres = new Arc(center, X_axis, Y_axis, startA, endA, _arcStep);

            }
            catch (Exception)
            {
                dres = null;
            }
            return dres;
        }

        /// <summary>
        /// For a circle, the result is perpendicular to the radius at the endpoint. Its side is
        /// chosen from the cross product of that radius with an interior sample point: a quarter
        /// span in from that end for a complete circle, or the midpoint otherwise. The result is
        /// not normalized, so its length equals the radius.
        /// </summary>
        public override double[] tangent(bool begin)
        {
            if (isCircle)
            {
                double[] p = begin ? FirstPoint : LastPoint;
                double[] v = drarebex.geom.Vectmatr.Vsub(p, m_center);
                if (isComplete)
                {
                    if (begin)
                    {
                        p = getArcPoint(m_startAngle + (getRealEndAngle() - m_startAngle) / 4.0);
                    }
                    else
                    {
                        p = getArcPoint(getRealEndAngle() - (getRealEndAngle() - m_startAngle) / 4.0);
                    }
                }
                else
                {
                    p = getArcPoint((getRealEndAngle() + m_startAngle) / 2.0);
                }
                p = drarebex.geom.Vectmatr.Vsub(p, m_center);
                double val = drarebex.geom.Vectmatr.vect_mul(v, p)[2];
                if (val > 0.0)
                {
                    return new double[] { v[1], -v[0], 0.0 };
                }
                else
                {
                    return new double[] { -v[1], v[0], 0.0 };
                }
            }
            else
            {
                // For an ellipse, v1 is perpendicular to the center-to-endpoint vector, and v0
                // runs from the endpoint to getPoint(1) or getPoint(count-2). The method returns
                // whichever of v1 and -v1 has the smaller cosine with v0.
                double[] p = begin ? FirstPoint : LastPoint;
                p = drarebex.geom.Vectmatr.Vsub(p, m_center);
                double[] v1 = new double[] { p[1], -p[0], 0.0 };
                double[] v0 = null;
                if (begin)
                {
                    v0 = drarebex.geom.Vectmatr.Vsub(getPoint(1), FirstPoint);
                }
                else
                {
                    v0 = drarebex.geom.Vectmatr.Vsub(getPoint(getPointsNumber() - 2), LastPoint);
                }

                p[0] = -v1[0];
                p[1] = -v1[1];
                p[2] = 0.0;
                if (drarebex.geom.Vectmatr.getCos(v0, p) < drarebex.geom.Vectmatr.getCos(v0, v1))
                {
                    return p;
                }
                return v1;
            }
        }

        /// <summary>
        /// Builds a parallel arc at distance val. The sign is flipped when this arc's winding
        /// differs from the requested one. A circle changes its radius by that amount, while an
        /// ellipse has both radii reduced by it. The axis directions and center are kept, and open
        /// circles take their end angles from the polyline offset.
        /// </summary>
        public override ContItem offset(double val, double[] sTangent, double[] eTangent, bool clockWise, ref bool ok)
        {
            Arc dres = new Arc();
            double val_ = this.clockWise() == clockWise ? val : -val;
            bool Dirhappened = false;

            if (isCircle)
            {
                // For example, a radius-10 circle with val_=2 gives radius 8. A result within
                // 0.001 of zero counts as a collapsed arc: ok is true and null is returned.
                dres.m_radA = dres.m_radB = m_radB - val_;
                if (Math.Abs(dres.m_radA) < 0.001)
                {
                    ok = true; return null;
                }
                dres.m_type = m_type;
            }
            else
            {
                double mind = Math.Min(m_radA, m_radB);

                // An ellipse cannot be offset inward by its smaller radius or more; this case
                // reports ok=false with no result.
                if (val_ >= mind)
                {
                    ok = false;
                    return null;
                }

                dres.m_radA = m_radA - val_;
                dres.m_radB = m_radB - val_;
            }

            dres.m_startAngle = Dirhappened ? m_endAngle : m_startAngle;
            dres.m_endAngle = Dirhappened ? m_startAngle : m_endAngle;


            // Each new axis point is the original axis direction normalized, scaled to the new
            // radius and placed back at the same center.
            dres.m_X_axis = drarebex.geom.Vectmatr.Vsub(m_X_axis, m_center);
            dres.m_Y_axis = drarebex.geom.Vectmatr.Vsub(m_Y_axis, m_center);

            drarebex.geom.Vectmatr.vectNormal(dres.m_X_axis);
            drarebex.geom.Vectmatr.vectNormal(dres.m_Y_axis);

            drarebex.geom.Vectmatr.vectMulconst(dres.m_X_axis, dres.m_radA);
            drarebex.geom.Vectmatr.vectMulconst(dres.m_Y_axis, dres.m_radB);

            dres.m_center = new double[] { m_center[0], m_center[1], m_center[2] };

            dres.m_X_axis = drarebex.geom.Vectmatr.Vsum(dres.m_X_axis, dres.m_center);
            dres.m_Y_axis = drarebex.geom.Vectmatr.Vsum(dres.m_Y_axis, dres.m_center);

            try
            {
                if (isCircle && !(isComplete))
                {
                    bool ok_flag = false;
                    double[] p = getOffsetPoints(val, sTangent, eTangent, clockWise, ref ok_flag);
                    // If the polyline offset fails, the plain concentric arc with the original
                    // angles is returned. Otherwise, each end angle comes from the offset
                    // polyline's end direction, and the original angle is kept when that direction
                    // falls outside the arc.
                    if (!ok_flag)
                    {
                        dres = new Arc(dres.m_center, dres.m_X_axis, dres.m_Y_axis,
                            dres.m_startAngle, dres.m_endAngle, _arcStep);
                        ok = true;
                    }
                    else
                    {

                        double[] v = getDirVector(p, true);
                        double angle = getAngle(v);
                        double start_a = double.IsNaN(angle) ? dres.m_startAngle : angle;
                        v = getDirVector(p, false);
                        angle = getAngle(v);
                        double end_a = double.IsNaN(angle) ? dres.m_endAngle : angle;

                        dres = new Arc(dres.m_center, dres.m_X_axis, dres.m_Y_axis,
                            start_a, end_a, _arcStep);
                        ok = true;
                    }
                }
                else
                {
                    dres = new Arc(dres.m_center, dres.m_X_axis, dres.m_Y_axis,
                        dres.m_startAngle, dres.m_endAngle, _arcStep);
                    ok = true;
                }
            }
            catch (Exception)
            {
                ok = false;
                dres = null;
            }

            return dres;
        }

        /// <summary>
        /// First delegates to a polyline built from the sampled shape, ignoring any exception. For
        /// a circle, res is then overwritten with the exact point at arc length fromBeg past the
        /// start, at angle fromBeg / radius; for example, radius 10 and fromBeg 5 give start + 0.5.
        /// dir keeps the polyline's value.
        /// </summary>
        public override void getPoint(double fromBeg, bool clockWise, double[] res, double[] dir)
        {
            try
            {
                PolyLine cont = new PolyLine(getShape());
                cont.getPoint(fromBeg, clockWise, res, dir);
            }
            catch (Exception)
            {

            }

            if (isCircle)
            {
                double angle = fromBeg / m_radA;
                double[] p = getArcPoint(m_startAngle + angle);
                drarebex.geom.Vectmatr.vectCopy(res, p);
            }
        }
        /// <summary>
        /// Returns a copy of this arc and reports the distance through dist. Circles are handled in
        /// the arc frame with Z dropped, while ellipses defer to the sampled polyline, giving NaN
        /// if it cannot be built.
        /// </summary>
        protected internal override ContItem getNearestSegment(double[] p, ref double dist)
        {
            if (isCircle)
            {
                double[] point = new double[3];
                m_tf.tformVector(point, p, false);
                point[2] = 0.0;

                if (isComplete)
                {
                    dist = drarebex.geom.Vectmatr.vectDist3(new double[3], point);
                }
                else
                {
                    // For an open circle, a point whose direction lies within the span is measured
                    // against the arc point on the same ray; otherwise the nearer of the two
                    // endpoints is used.
                    double ang = ContUtil.getAbsoluteAngle(0.0, 0.0, point[0], point[1]);

                    if (isInsideAng(ang))
                    {
                        double[] proectP = getArcPointInArcCoord(ang);
                        dist = drarebex.geom.Vectmatr.vectDist3(point, proectP);
                    }
                    else
                    {
                        dist = Math.Min(drarebex.geom.Vectmatr.vectDist3(point, getArcPointInArcCoord(StartAngle)),
                                    drarebex.geom.Vectmatr.vectDist3(point, getArcPointInArcCoord(EndAngle)));
                    }
                }
            }
            else
            {
                try
                {
                    PolyLine pline = new PolyLine(getShape());
                    pline.getNearestSegment(p, ref dist);
                }
                catch (Exception)
                {
                    dist = Double.NaN;
                }
            }

            return new Arc(this);
        }

        /// <summary>
        /// A circle's length is computed exactly as radius × span; for example, radius 2 over π
        /// gives 2π. An ellipse uses the length of its sampled polyline.
        /// </summary>
        public override double getPerimeter()
        {
            double endAng = getRealEndAngle();
            if (isCircle)
            {
                return m_radA * (endAng - m_startAngle);
            }
            return ContUtil.getPerimeter(getShape());

        }

        /// <summary>
        /// Scales the cached body and the three defining points about base_. init then discards the
        /// body and resamples it, and it re-derives the radii from the scaled points.
        /// </summary>
        public override void scale(double[] base_, double scale)
        {
            scaleBody(base_, scale);
            scalePoint(m_center, base_, scale);
            scalePoint(m_X_axis, base_, scale);
            scalePoint(m_Y_axis, base_, scale);

            m_radA *= scale;
            m_radB *= scale;
            init();
        }

        /// <summary>
        /// Maps the arc through an arbitrary Tform, which may distort it, by carrying the ellipse
        /// as a conic. The method builds a plane-to-plane linear map, transforms the conic matrix,
        /// and reads the new semi-axes and rotation from its eigenvalues. Open arcs also map their
        /// old endpoints to recover the new start and end angles.
        /// </summary>
        public override void transform(Tform tf)
        {
            double a = m_radA;
            double b = m_radB;
            double[] norm = new double[3];
            Tform.calcNormal(norm, m_center, m_X_axis, m_Y_axis);
            Tform elarctransf = ellarcMatrix(norm);
            // The combined map goes from the old ellipse's canonical frame, through tf, into the
            // frame of the transformed plane, whose normal comes from the transformed center and
            // axis points.
            Tform.matrMatrix(elarctransf.inv, elarctransf.inv, tf.dir);
            double[] e_a = new double[3];
            tf.tformVector(e_a, m_X_axis, false);
            double[] e_b = new double[3];
            tf.tformVector(e_b, m_Y_axis, false);
            double[] ctr = new double[3];
            tf.tformVector(ctr, m_center, false);
            double[] norm1 = new double[3];
            Tform.calcNormal(norm1, ctr, e_a, e_b);

            Tform.matrNmatr(elarctransf.dir, ctr, norm1[0], norm1[1], norm1[2], true);
            Tform.matrMatrix(elarctransf.inv, elarctransf.inv, elarctransf.dir);

            // Clearing the Z coupling and translation entries and setting the Z scale to 1 leaves
            // only the in-plane linear part, because the center is handled separately.
            elarctransf.inv[8] = elarctransf.inv[9] = elarctransf.inv[6] = elarctransf.inv[2] = 0.0;
            elarctransf.inv[12] = elarctransf.inv[13] = elarctransf.inv[14] = 0.0;
            elarctransf.inv[10] = 1;


            double[] startPoint = new double[3];
            double[] endPoint = new double[3];

            // For open arcs, the endpoints are taken on the original ellipse in its canonical
            // frame, using the same polar-angle form, and are pushed through the in-plane map.
            if ((m_type & 2) == 0)
            {
                mod_ell_top(m_radA, m_radB, 0.0, 0.0, m_startAngle, startPoint);
                mod_ell_top(m_radA, m_radB, 0.0, 0.0, m_endAngle, endPoint);
                startPoint[2] = 0.0;
                endPoint[2] = 0.0;

                ContUtil.vect_matrix(startPoint, startPoint, elarctransf.inv);
                ContUtil.vect_matrix(endPoint, endPoint, elarctransf.inv);
            }

            drarebex.geom.Vectmatr.vectCopy(m_center, ctr);

            // mat_rev starts as diag(a², b², -1) for the original ellipse and is sandwiched
            // between the map and its transpose. The transpose is built in dir from inv's upper
            // 3×3 block.
            double[] mat_rev = ContUtil.identityMatrix_4x4();
            mat_rev[0] = a * a;
            mat_rev[5] = b * b;
            mat_rev[10] = -1.0;

            drarebex.geom.Vectmatr.vectCopy(elarctransf.dir, elarctransf.inv, 0, 0, elarctransf.inv.Length);
            Tform.matrMatrix(mat_rev, mat_rev, elarctransf.dir);
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    elarctransf.dir[i * 4 + j] = elarctransf.inv[j * 4 + i];
                }
            }
            Tform.matrMatrix(mat_rev, elarctransf.dir, mat_rev);

            // The eigenvalues of the 2×2 block are (T ∓ D)/2. For example, [[4,0],[0,1]] gives T=5
            // and D=3, hence 1 and 4. A discriminant below 0.0001 is treated as zero, meaning
            // equal eigenvalues.
            double T = mat_rev[0] + mat_rev[5];
            double D = T * T - 4 * (mat_rev[0] * mat_rev[5] - mat_rev[1] * mat_rev[4]);
            D = (D < 0.0001) ? 0.0 : Math.Sqrt(D);
            a = (mat_rev[0] + mat_rev[5] - D) / 2.0;
            b = (mat_rev[0] + mat_rev[5] + D) / 2.0;

            double[] el_system = new double[16];

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    el_system[i * 4 + j] = mat_rev[i * 4 + j];
                }
            }
            el_system[3] = el_system[7] = el_system[11] = 0.0;
            el_system[15] = 1.0;

            // The semi-axis lengths come from the eigenvalues and the determinant of the 3×3
            // conic. Values below 0.0001 are clamped to zero before the square root.
            double Det = ContUtil.det_4x4(el_system);
            T = -a * b * b / Det;
            b = -b * a * a / Det;
            T = (T < 0.0001) ? 0.0 : Math.Sqrt(T);
            b = (b < 0.0001) ? 0.0 : Math.Sqrt(b);

            drarebex.geom.Vectmatr.vectCopy(m_X_axis, ContUtil.X_DIR);
            drarebex.geom.Vectmatr.vectCopy(m_Y_axis, ContUtil.Y_DIR);
            drarebex.geom.Vectmatr.vectMulconst(m_X_axis, T);
            drarebex.geom.Vectmatr.vectMulconst(m_Y_axis, b);

            // The axes are rotated only when the two lengths differ. The principal-axis angle is
            // half of atan2(2·m01, m00 - m11), or ±π/4 when the diagonal terms are equal.
            if (Math.Abs(T - b) > 1e-30)
            {
                T = mat_rev[0] - mat_rev[5];
                if (Math.Abs(T) > 1e-30)
                {
                    a = Math.Atan2(2.0 * mat_rev[1], T) / 2.0;   /* угол поворота эл-са */;
                }
                else
                {
                    a = (mat_rev[1] > 0.0) ? Math.PI / 4.0 : -Math.PI / 4.0;
                }
                Tform.matrRotate(mat_rev, ContUtil.BASE, 0.0, 0.0, 1.0, a);
                ContUtil.vect_matrix(m_X_axis, m_X_axis, mat_rev);
                ContUtil.vect_matrix(m_Y_axis, m_Y_axis, mat_rev);
            }

            // The new angles of the mapped endpoints are measured against the new X axis, which is
            // still in the plane frame.
            if ((m_type & 2) == 0)
            {
                m_startAngle = ContUtil.mth_angle_DP(ContUtil.BASE, m_X_axis, startPoint);
                m_endAngle = ContUtil.mth_angle_DP(ContUtil.BASE, m_X_axis, endPoint);
            }
            // The axes are then rotated from the plane frame back to world orientation and offset
            // by the transformed center, after which init rebuilds everything else.
            Tform.matrNmatr(mat_rev, ContUtil.BASE, norm1[0], norm1[1], norm1[2], false);
            ContUtil.vect_matrix(m_X_axis, m_X_axis, mat_rev);
            ContUtil.vect_matrix(m_Y_axis, m_Y_axis, mat_rev);

            m_X_axis = drarebex.geom.Vectmatr.Vsum(m_X_axis, m_center);
            m_Y_axis = drarebex.geom.Vectmatr.Vsum(m_Y_axis, m_center);
            if (Math.Abs(T - b) < 0.01)
            {
                m_type |= 1;
            }
            else
            {
                m_type &= ~1;
            }
            m_low_bound = null;
            m_high_bound = null;
            init();
        }

        /// <summary>
        /// Mirrors the three defining points about base_ and lets init rebuild the frame and body;
        /// the stored angles are kept and read in the rebuilt frame.
        /// </summary>
        public override void mirrorX(double[] base_)
        {
            mirrorPointX(m_center, base_);
            mirrorPointX(m_X_axis, base_);
            mirrorPointX(m_Y_axis, base_);
            init();
        }

        /// <summary>
        /// Compares within 0.001. The centers must match. Circles must have the same radius;
        /// complete circles are then equal, and open ones need matching endpoints with the same
        /// winding, or swapped endpoints with opposite winding. Ellipses need matching endpoints in
        /// either order and the same axes, possibly swapped.
        /// </summary>
        public override bool Equals(object item)
        {
            Arc arc;
            bool funcRetVal = false;
            bool isT = true;

            if (item != null && item is Arc)
                arc = (Arc)item;
            else
                return funcRetVal;

            if (!ContUtil.compareVert(m_center, arc.m_center, 0.001))
                return funcRetVal;

            bool Dir_this = clockWise();
            bool Dir_ = arc.clockWise();

            if (isCircle)
            {
                if (Math.Abs(m_radA - arc.m_radA) > 0.001)
                    return funcRetVal;

                if ((m_type & 2) > 0) return isT;

                if (ContUtil.compareVert(m_first, arc.m_first, 0.001))
                {
                    if (ContUtil.compareVert(m_last, arc.m_last, 0.001) && Dir_this == Dir_)
                        return isT;
                    else
                        return funcRetVal;
                }
                else
                    if (ContUtil.compareVert(m_first, arc.m_last, 0.001))
                    {
                        if (ContUtil.compareVert(m_last, arc.m_first, 0.001) && Dir_this != Dir_)
                            return isT;
                        else
                            return funcRetVal;
                    }
                    else
                        return funcRetVal;
            }
            else
                if (ContUtil.compareVert(m_first, arc.m_first, 0.001))
                {
                    if (!ContUtil.compareVert(m_last, arc.m_last, 0.001))
                        return funcRetVal;
                }
                else
                    if (ContUtil.compareVert(m_first, arc.m_last, 0.001))
                    {
                        if (!ContUtil.compareVert(m_last, arc.m_first, 0.001))
                            return funcRetVal;
                    }
                    else
                        return funcRetVal;

            // The X-axis directions of the two arcs may differ by 0 or π with the radii in the
            // same order, or by π/2 or 3π/2 with the radii swapped. For example, 5×3 at angle 0
            // equals 3×5 at π/2.
            double begA = ContUtil.getAbsoluteAngle(m_center[0], m_center[1], m_X_axis[0], m_X_axis[1]);
            double endA = ContUtil.getAbsoluteAngle(arc.m_center[0], arc.m_center[1], arc.m_X_axis[0], arc.m_X_axis[1]);
            double Ans = endA - begA;

            if (Math.Abs(Ans) < 1.0e-7 || Math.Abs(Math.Abs(Ans) - Math.PI) < 1.0e-7)
            {
                if (Math.Abs(m_radA - arc.m_radA) < 0.001 && Math.Abs(m_radB - arc.m_radB) < 0.001)
                    return isT;
                return funcRetVal;
            }
            else
                if (Math.Abs(Math.Abs(Ans) - Math.PI / 2.0) < 1.0e-7 || Math.Abs(Math.Abs(Ans) - Math.PI * 3.0 / 2.0) < 1.0e-7)
                {
                    if (Math.Abs(m_radA - arc.m_radB) < 0.001 && Math.Abs(m_radB - arc.m_radA) < 0.001)
                        return isT;
                    return funcRetVal;
                }
                else
                    return funcRetVal;

        }

        /// <summary>
        /// Counts the local-frame vertices lying within 0.01 of the given radius from the origin,
        /// which is the arc's center.
        /// </summary>
        private int calcPointsOnArc(double[] vert, double rad)
        {
            int count = 0;
            double[] point = new double[3];
            for (int i = 0; i < vert.Length; i += 3)
            {
                drarebex.geom.Vectmatr.vectCopy(point, vert, 0, i);
                if (Math.Abs(drarebex.geom.Vectmatr.vectLength(point) - rad) < 0.01)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns a vertex index (the array offset divided by three) rather than an array offset,
        /// or -1 when no vertex lies on the radius; getLastPointIdx scans from the end in the same
        /// way.
        /// </summary>
        private int getFirstPointIdx(double[] vert, double rad)
        {
            double[] point = new double[3];
            for (int i = 0; i < vert.Length; i += 3)
            {
                drarebex.geom.Vectmatr.vectCopy(point, vert, 0, i);
                if (Math.Abs(drarebex.geom.Vectmatr.vectLength(point) - rad) < 0.01)
                {
                    return i / 3;
                }
            }
            return -1;
        }

        private int getLastPointIdx(double[] vert, double rad)
        {
            double[] point = new double[3];
            for (int i = vert.Length - 3; i > -1; i -= 3)
            {
                drarebex.geom.Vectmatr.vectCopy(point, vert, 0, i);
                if (Math.Abs(drarebex.geom.Vectmatr.vectLength(point) - rad) < 0.01)
                {
                    return i / 3;
                }
            }
            return -1;
        }

        /// <summary>
        /// Copies vertices startP to endP inclusive into a new PolyLine. For example, startP=2 and
        /// endP=4 copy nine doubles from offset 6. Any failure yields null.
        /// </summary>
        private PolyLine createPolyLine(double[] vert, int startP, int endP)
        {
            try
            {
                double[] newVert = new double[(endP - startP + 1) * 3];
                drarebex.geom.Vectmatr.vectCopy(newVert, vert, 0, startP * 3, newVert.Length);
                return new PolyLine(newVert);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private bool isClockWise(double[] s, double[] m, double[] e)
        {
            double[] vert =new double[]{s[0],s[1],s[2],m[0],m[1],m[2],e[0],e[1],e[2]};
            return ContUtil.clockWise(vert);
        }

        /// <summary>
        /// Splits an offset vertex list of a circle into an optional leading polyline, a concentric
        /// arc on the radius r±offset that has the most matching vertices, and an optional trailing
        /// polyline. Ellipses get the whole list as one polyline.
        /// </summary>
        public virtual ContItem[] recoveryFromOffsetVert(double[] vert, double offset)
        {
            vert = removeEqualsVert(vert);

            if (isCircle)
            {
                double[] localVert = new double[vert.Length];
                ContUtil.tformVector(m_tf, localVert, vert, false);


                int count1 = calcPointsOnArc(localVert, m_radA + offset);
                int count2 = calcPointsOnArc(localVert, m_radA - offset);

                // Fewer than two vertices on either candidate radius gives null. Fewer than three
                // on both gives one polyline over all vertices, since no arc can be fitted.
                if (count1 < 2 && count2 < 2)
                {
                    return null;
                }
                else if (count1 < 3 && count2 < 3)
                {
                    return new ContItem[] { createPolyLine(vert, 0, vert.Length / 3 - 1) };
                }

                // Ties go to the inner radius m_radA - offset.
                double arcRad = count1 > count2 ? m_radA + offset : m_radA - offset;

                int firstP = getFirstPointIdx(localVert, arcRad);

                int lastP = getLastPointIdx(localVert, arcRad);


                // If the matching run has fewer than two gaps between its first and last vertex,
                // the list is returned as one polyline.
                if (lastP - firstP < 2)
                {
                    return new ContItem[] { createPolyLine(vert, 0, vert.Length / 3 - 1) };
                }

                double[] vBeg = new double[3];
                double[] vMid = new double[3];
                double[] vEnd = new double[3];

                drarebex.geom.Vectmatr.vectCopy(vBeg, localVert, 0, firstP * 3);
                // The middle sample is the vertex halfway through the run, using integer division;
                // for example, firstP=2 and lastP=9 pick vertex 5.
                drarebex.geom.Vectmatr.vectCopy(vMid, localVert, 0, (lastP + firstP) / 2 * 3);
                drarebex.geom.Vectmatr.vectCopy(vEnd, localVert, 0, lastP * 3);

                double endAngle;
                double startAngle;

                // For a clockwise run, the start and end points are swapped before their angles
                // are taken.
                if (isClockWise(vBeg, vMid, vEnd))
                {
                    startAngle = ContUtil.getAbsoluteAngle(0.0, 0.0, vEnd[0], vEnd[1]);
                    endAngle = ContUtil.getAbsoluteAngle(0.0, 0.0, vBeg[0], vBeg[1]);
                }
                else
                {
                    startAngle = ContUtil.getAbsoluteAngle(0.0, 0.0, vBeg[0], vBeg[1]);
                    endAngle = ContUtil.getAbsoluteAngle(0.0, 0.0, vEnd[0], vEnd[1]);
                }
                // The new axis points are placed at (r,0,0) and (0,r,0) in the arc frame and
                // mapped to world coordinates, so the new arc shares this circle's frame and
                // center.
                vBeg = new double[] { arcRad, 0.0, 0.0 };
                vEnd = new double[] { 0.0, arcRad, 0.0 };
                m_tf.tformVector(vBeg, vBeg, true);
                m_tf.tformVector(vEnd, vEnd, true);

                List<ContItem> retVal = new List<ContItem>();
                // The side polylines share the joint vertex with the arc. If building the arc
                // throws, the error is traced and only the side polylines are returned.
                if (firstP > 0)
                {
                    retVal.Add(createPolyLine(vert, 0, firstP));
                }
                try
                {
                    ContItem arcItem = new Arc(m_center, vBeg, vEnd, startAngle, endAngle, _arcStep);
                    retVal.Add(arcItem);
                }
                catch (Exception ex)
                {
                    drarebex.sys.baseDir.traceErrorMessage("ContBase.Arc::recoveryFromOffsetVert:circle", ex);
                }

                if (lastP < vert.Length / 3 - 1)
                {
                    retVal.Add(createPolyLine(vert, lastP, vert.Length / 3 - 1));
                }

                return retVal.ToArray();

            }
            else
            {
                ContItem[] retVal = new ContItem[1];

                try
                {
                    retVal[0] = new PolyLine(vert);
                }
                catch (Exception ex)
                {
                    drarebex.sys.baseDir.traceErrorMessage("ContBase.Arc::recoveryFromOffsetVert:ellipse", ex);
                    retVal = null;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Returns center, X-axis point and Y-axis point as nine doubles, or null if any of them is
        /// missing.
        /// </summary>
        public override double[] getBasePoints()
        {
            List<double> retVal=new List<double>();
            if (m_center != null && m_X_axis != null && m_Y_axis != null)
            {
                retVal.AddRange(m_center);
                retVal.AddRange(m_X_axis);
                retVal.AddRange(m_Y_axis);
            }


            if (retVal.Count == 0) return null;
            return retVal.ToArray();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
