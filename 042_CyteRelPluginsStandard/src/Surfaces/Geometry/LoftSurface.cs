/*
 * Builds a loft surface by sweeping cross-section contours along a single path line. PrepareNet
 * turns each section object into a spline contour and anchors it where it meets the path. It
 * duplicates a lone section at the path end in the other half and sorts the contours by their
 * position along the path. CreateSurface must run after PrepareNet: it samples the path evenly
 * between the first and last contour. For each sample it blends the two surrounding contours,
 * turns the blend to follow the path tangent and moves it onto the path, storing one closed
 * polyline per sample in net.
 */
using drarebex.geom.g3D;
using CyteRel.bCAD4;
using drarebex.util;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces.Geometry
{
    public class LoftSurface : KinematicSurface
    {
        /// <summary>
        /// Tolerance passed to Shape.Intersect when locating where each section crosses the path.
        /// </summary>
        private double cnt_tol;
        private double _axisangle;
        private int pcontrol_byuser;
        /// <summary>
        /// Index of the last contour in _contours; it counts the copy added for a single section,
        /// so it matches the contour count only after PrepareNet has run.
        /// </summary>
        private int last_index;
        /// <summary>
        /// 1 when exactly one section object is given, so PrepareNet adds a copy of it; otherwise
        /// 0.
        /// </summary>
        private int ac;
        private readonly Shape[] _contours;

        public LoftSurface(IShapeGenerationInfo info, int[] o, int[] s)
            : base(info)
        {
            CreateFromObjects(o, s, 0, 0);
            surface_type = 2;
            ac = o.Length == 1 ? 1 : 0;
            _axisangle = 0;
            cnt_tol = info.IntersectionTolerance;
            last_index = obj_count - 1 + ac;
            // One extra slot is reserved when ac is 1, for the copy PrepareNet adds.
            _contours = new Shape[obj_count + ac];
            // One polyline per sample along the path; CreateSurface fills them.
            net = new PolyLine[sld_dim];
        }

        public override void PrepareNet()
        {
            base.PrepareNet();
            for (int i = 0; i < obj_count; i++)
            {
                // Each section becomes a spline contour that must cross the first path line within
                // cnt_tol, and its normal is the path tangent at the crossing segment. A section
                // that misses the path aborts with CalculationException(3).
                Shape contour = new Shape(SplineMath.MakeSpline(
                    o_lines[i].GetVertices(), ObjectDimention, false));
                contour.Intersect(s_lines[0], cnt_tol);
                if (contour.bp.IsValid())
                {
                    contour.nrm = new CVector(s_lines[0].Tng(contour.bp.seg));
                    _contours[i] = contour;
                }
                else
                    throw new CalculationException(3);
            }
            if (ac != 0)
            {
                int index;
                // A section crossing past the middle segment gets its copy at segment 0; otherwise
                // the copy goes to the last segment.
                if (_contours[0].bp.seg > s_lines[0]._dim / 2)
                    index = 0;
                else
                    index = s_lines[0]._last;
                Shape copy = new Shape(_contours[0]);
                copy.nrm = new CVector(s_lines[0].Tng(index));
                copy.center = s_lines[0].CopyValue(index);
                copy.bp = new Xpoint(index, s_lines[0].CopyValue(index), 0);
                _contours[1] = copy;
                // obj_count now includes the copy, so the sort and CreateSurface treat it as an
                // ordinary contour.
                obj_count++;
                pcontrol_byuser = 0;
            }
            // Exchange sort ordering contours by the path segment they cross, ascending, so
            // neighbouring entries bound neighbouring stretches of the path.
            for (int i = 0; i < obj_count - 1; i++)
                for (int j = i + 1; j < obj_count; j++)
                {
                    Shape sh1 = _contours[i];
                    Shape sh2 = _contours[j];
                    if (sh1.bp.seg > sh2.bp.seg)
                    {
                        _contours[i] = sh2;
                        _contours[j] = sh1;
                    }
                }
        }
        public override void CreateSurface()
        {
            base.CreateSurface();
            int k, i;
            bool do_second_rotation;
            double o_seg = 1;
            double angle = 0;
            double w_seg, q_seg, z_seg;
            CVector v1, v2, v3, nrm, rot;
            CVector cvtmp1 = new CVector();
            CVector t3 = new CVector();
            CVector t2 = new CVector();
            Tform tf = new Tform();
            Tform tform2 = new Tform();
            int cnt_number = 0;
            bool cnt_changed = true;
            // Samples run from the first contour's crossing to the last one's in sld_dim equal
            // steps; e.g. crossings at segments 10 and 40 with sld_dim 4 give delta 10 and samples
            // at 10, 20, 30, 40.
            double start_point = _contours[0].bp.seg;
            double end_point = _contours[last_index].bp.seg;
            double n_prando = sld_dim - 1;
            double delta = (end_point - start_point) / n_prando;
            // Twist per sample. _axisangle starts one step negative so the pre-increment below
            // gives 0 on the first row and i steps on row i.
            double axis_angle = _axisangle / n_prando;
            _axisangle = -axis_angle;
            Shape cs = null, cf = null;
            for (i = 0, z_seg = start_point; i < sld_dim; i++)
            {
                // Moves to the next contour pair once the rounded sample passes the next contour's
                // segment by more than one; it advances at most one contour per sample.
                if ((int)Round.roundDouble(z_seg) > _contours[cnt_number + 1].Seg() + 1)
                {
                    cnt_changed = true;
                    cnt_number++;
                }
                // On a new pair, a copy of the start contour is turned about the cross product of
                // both normals so its normal matches the end contour's. Parallel normals and
                // angles of 0.0001 or less leave it as it is.
                if (cnt_changed == true)
                {
                    cs = new Shape(_contours[cnt_number]);
                    cf = new Shape(_contours[cnt_number + 1]);
                    v1 = new CVector(cs.nrm);
                    v2 = new CVector(cf.nrm);
                    v3 = CVector.VMult(v2, v1);
                    if (v3.Mod() != 0)
                    {
                        angle = v1.GetAngle(v2);
                        if (angle > 0.0001)
                            cs.Rotate(v3, angle, false);
                    }
                    cnt_changed = false;
                }
                // o_seg is the sample's fraction between the two contours, 0 at cs and 1 at cf;
                // e.g. cs at 10, cf at 40 and sample 20 give 1/3.
                w_seg = z_seg - cs.Seg();
                q_seg = cf.Seg() - cs.Seg();
                o_seg = w_seg / q_seg;
                cvtmp1.SetZero();
                // cvtmp1 blends each contour's offset from its path point to its center by the
                // same fraction and is added to every point of the row.
                nrm = CVector.VSubtract(cs.center, cs.bp.point);
                rot = CVector.VSubtract(cf.center, cf.bp.point);
                nrm.Mult(1 - o_seg);
                rot.Mult(o_seg);
                cvtmp1.Add(nrm);
                cvtmp1.Add(rot);
                tf.identity();
                // tf turns the start contour's normal onto the path tangent at this sample; with
                // parallel vectors or an angle up to 1e-7 the row is not rotated.
                v1 = new CVector(cs.nrm);
                v2 = new CVector(s_lines[0].Tng((int)Round.roundDouble(z_seg)));
                v3 = CVector.VMult(v2, v1);
                if (v3.Mod() == 0)
                    do_second_rotation = false;
                else
                {
                    do_second_rotation = true;
                    angle = v1.GetAngle(v2);
                    if (angle > 0.0000001)
                        tf.rotate(v3.Source, t3.Source, angle);
                    else
                        do_second_rotation = false;
                }
                if (axis_angle != 0)
                {
                    tform2.identity();
                    _axisangle += axis_angle;
                    tform2.rotate(v2.Source, t3.Source, _axisangle);
                }
                net[i] = new PolyLine(obj_dim + 1);
                // Point k blends point k of both contours. It is rotated, twisted about the
                // tangent when a twist is set, then moved onto the path point and shifted by
                // cvtmp1; index obj_dim reuses point 0 so each row is closed.
                for (k = 0; k <= obj_dim; k++)
                {
                    t2.SetZero();
                    if (k == obj_dim)
                    {
                        nrm = cs.Point(0);
                        rot = cf.Point(0);
                    }
                    else
                    {
                        nrm = cs.Point(k);
                        rot = cf.Point(k);
                    }
                    nrm.Mult(1 - o_seg);
                    rot.Mult(o_seg);
                    t2.Add(nrm);
                    t2.Add(rot);
                    if (do_second_rotation)
                        tf.tformVector(t2.Source, t2.Source, false);
                    if (axis_angle != 0)
                        tform2.tformVector(t2.Source, t2.Source, false);
                    t2.Add(s_lines[0].CopyValue((int)Round.roundDouble(z_seg)));
                    t2.Add(cvtmp1);
                    net[i].InitValue(t2, k);
                }
                z_seg += delta;
            }
            // Counts the closing point added to every row.
            obj_dim++;
        }
    }
}
