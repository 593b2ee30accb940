using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using drarebex.geom;

namespace ContBase
{
    /// <summary>
    /// Builds contours from drawing objects and finds the plane they lie in. A plane transform
    /// maps world points into the plane through dir (local Z is the distance from the plane) and
    /// back through inv.
    /// </summary>
    public partial class ContourCreator
    {
        /// <summary>
        /// True when all the points (x, y, z triplets) lie in one plane parallel to tf's XY plane,
        /// within the distance tolerance.
        /// </summary>
        public static bool isObjectInOnePlane(double[] points, Tform tf)
        {
            if (points == null || tf == null)
                return false;
            double[] p = new double[3];
            double z0 = 0;
            for (int i = 0; i + 2 < points.Length; i += 3)
            {
                tf.tformVector(p, new double[] { points[i], points[i + 1], points[i + 2] }, false);
                if (i == 0)
                    z0 = p[2];
                else if (Math.Abs(p[2] - z0) > Tolerances.ToleranceDistance)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The plane of the points, or null when they lie on one line (or are fewer than three).
        /// </summary>
        public static Tform findContourTform(double[] points)
        {
            return findContourTform(points, null);
        }

        /// <summary>
        /// As findContourTform(points), but when the points already lie in a plane parallel to
        /// tf's, a copy of tf is given back, so the contour keeps the orientation it had.
        /// </summary>
        public static Tform findContourTform(double[] points, Tform tf)
        {
            if (points == null || points.Length < 9)
                return null;
            if (tf != null && isObjectInOnePlane(points, tf))
                return new Tform(tf);
            double[] p0 = { points[0], points[1], points[2] };
            // The farthest point from the first, then the point farthest from their line.
            double[] d1 = null;
            double best = 0;
            for (int i = 3; i + 2 < points.Length; i += 3)
            {
                double[] d = { points[i] - p0[0], points[i + 1] - p0[1], points[i + 2] - p0[2] };
                double len = Vectmatr.vectLength(d);
                if (len > best)
                {
                    best = len;
                    d1 = d;
                }
            }
            if (d1 == null || best < Tolerances.ToleranceDistance)
                return null;
            double[] normal = null;
            best = 0;
            for (int i = 3; i + 2 < points.Length; i += 3)
            {
                double[] d = { points[i] - p0[0], points[i + 1] - p0[1], points[i + 2] - p0[2] };
                double[] n = Vectmatr.vect_mul(d1, d);
                double len = Vectmatr.vectLength(n);
                if (len > best)
                {
                    best = len;
                    normal = n;
                }
            }
            if (normal == null || best / Vectmatr.vectLength(d1) < Tolerances.ToleranceDistance)
                return null;
            Vectmatr.vectNormal(normal);
            Tform res = planeTform(normal, Vectmatr.Vdot(p0, normal), tf);
            return isObjectInOnePlane(points, res) ? res : null;
        }

        /// <summary>
        /// The transform of the plane with the given normal at the given distance from the world
        /// origin. Its local X axis is level (across world Z); a plane parallel to world XY keeps
        /// world X and Y. The normal is turned to agree with tf's Z axis, or with world Z.
        /// </summary>
        private static Tform planeTform(double[] normal, double dist, Tform tf)
        {
            double[] up = tf != null ? new double[] { tf.inv[8], tf.inv[9], tf.inv[10] } : Vectmatr.vect_Zdir;
            if (Vectmatr.Vdot(normal, up) < 0)
            {
                Vectmatr.vecInvert(normal);
                dist = -dist;
            }
            double[] x = Vectmatr.vect_mul(Vectmatr.vect_Zdir, normal);
            if (Vectmatr.vectLength(x) < Tolerances.ToleranceVectors)
                x = new double[] { 1, 0, 0 };
            Vectmatr.vectNormal(x);
            double[] y = Vectmatr.vect_mul(normal, x);
            double[] origin = { normal[0] * dist, normal[1] * dist, normal[2] * dist };
            Tform res = new Tform();
            for (int i = 0; i < 3; i++)
            {
                res.dir[i * 4] = x[i];
                res.dir[i * 4 + 1] = y[i];
                res.dir[i * 4 + 2] = normal[i];
                res.inv[i] = x[i];
                res.inv[4 + i] = y[i];
                res.inv[8 + i] = normal[i];
                res.inv[12 + i] = origin[i];
            }
            res.dir[12] = -Vectmatr.Vdot(origin, x);
            res.dir[13] = -Vectmatr.Vdot(origin, y);
            res.dir[14] = -Vectmatr.Vdot(origin, normal);
            return res;
        }

        /// <summary>
        /// The contour item of a drawing object, an XPLINE or an ELARC, carried into a plane by tf
        /// (when given); null for any other object.
        /// </summary>
        public static ContItem getObject(bCAD ctxt, int id, Tform tf, bool ZeroZ)
        {
            ContItem item = null;
            try
            {
                int type = bCAD.getObjectType(id);
                if (type == bCAD.pickXpline)
                    item = new PolyLine(ctxt, id, tf, ZeroZ);
                else if (type == bCAD.pickElarc)
                    item = new Arc(ctxt, id, tf, ZeroZ);
            }
            catch (Exception)
            {
                bCAD.traceMessage(drarebex.drarebexStrings.MsgAddProblem + ' ' + bCAD.getObjectName(id));
            }
            return item;
        }

        /// <summary>
        /// The lines and arcs among the objects, or null when there are none.
        /// </summary>
        public static List<WIRE> getObjects(bCAD ctxt, int[] ids)
        {
            if (ids == null)
                return null;
            List<WIRE> list = new List<WIRE>();
            foreach (int id in ids)
            {
                WIRE wire = WIRE.attach(ctxt, id, XPLINE.attach_body | WIRE.attach_shape);
                if (wire is XPLINE || wire is ELARC)
                    list.Add(wire);
            }
            return list.Count > 0 ? list : null;
        }

        /// <summary>
        /// The points that fix where a line or arc lies: a polyline's vertices, an arc's centre
        /// and axis points.
        /// </summary>
        private static double[] getBasePoints(IEnumerable<OBJECT> objs)
        {
            List<double> points = new List<double>();
            foreach (OBJECT obj in objs)
            {
                if (obj is XPLINE && ((XPLINE)obj).body != null)
                    points.AddRange(((XPLINE)obj).body);
                else if (obj is ELARC)
                {
                    ELARC arc = (ELARC)obj;
                    points.AddRange(arc.center);
                    points.AddRange(arc.X_axis);
                    points.AddRange(arc.Y_axis);
                }
            }
            return points.ToArray();
        }

        /// <summary>
        /// The plane transform of the objects (see findContourTform), or null when they lie in no
        /// one plane.
        /// </summary>
        public static Tform getContourTform(OBJECT[] objs, Tform tf)
        {
            return objs == null ? null : findContourTform(getBasePoints(objs), tf);
        }

        public virtual Tform getContourTform(List<WIRE> objs, Tform tf)
        {
            return objs == null ? null : findContourTform(getBasePoints(objs.ToArray()), tf);
        }

        public static bool isObjectInOnePlane(OBJECT[] objs, Tform tf)
        {
            return objs != null && isObjectInOnePlane(getBasePoints(objs), tf);
        }

        public static bool isObjectInOnePlane(List<WIRE> objs, Tform tf)
        {
            return objs != null && isObjectInOnePlane(getBasePoints(objs.ToArray()), tf);
        }

        /// <summary>
        /// createContours with a closed outline (path false) or a path (true) as the main contour.
        /// </summary>
        public virtual int createContours(bCAD ctxt, int[] ids, bool path, Contour cont, Tform tf)
        {
            return createContours(ctxt, ids, path ? IContConst_Fields.PATH : IContConst_Fields.CONTOUR, cont, tf);
        }

        /// <summary>
        /// Builds cont from the drawing objects, carried into the plane by tf: the objects are
        /// chained into paths, the path around all the others becomes the main contour (with
        /// mainType as its type, as cont has) and the others its holes. Without the PATH bit in mainType every
        /// path must be closed. Returns ContResult.RES_OK or an error code of ContResult.
        /// </summary>
        public virtual int createContours(bCAD ctxt, int[] ids, int mainType, Contour cont, Tform tf)
        {
            if (ids == null || ids.Length == 0)
                return ContResult.ERR_NO_OBJECT;
            List<ContItem> items = new List<ContItem>();
            foreach (int id in ids)
            {
                ContItem item = getObject(ctxt, id, tf, true);
                if (item == null)
                    return ContResult.ADD_ERR_BAD_OBJ;
                items.Add(item);
            }
            ContPathList paths = ContPathList.finde(items);
            if (items.Count > 0 || paths.Count == 0)
                return ContResult.ADD_ERR_NO_CONT;
            bool open = (mainType & IContConst_Fields.PATH) != 0;
            if (open && paths.Count > 1)
                return ContResult.ERR_MORE_TWO;
            if (!open)
                foreach (ContPath p in paths)
                    if (!p.Complete)
                        return ContResult.ERR_NO_CLOSED;
            // The main contour is the one whose bounds hold all the others.
            ContPath main = null;
            double[] low = new double[3], high = new double[3];
            foreach (ContPath p in paths)
            {
                p.getObjectBound(low, high);
                bool holdsAll = true;
                foreach (ContPath q in paths)
                {
                    if (q == p)
                        continue;
                    double[] ql = new double[3], qh = new double[3];
                    q.getObjectBound(ql, qh);
                    if (!ContPath.inRect(ql, low, high) || !ContPath.inRect(qh, low, high))
                        holdsAll = false;
                }
                if (holdsAll)
                {
                    main = p;
                    break;
                }
            }
            if (main == null)
                return ContResult.ERR_MORE_OUTSIDE;
            main.ObjType = mainType;
            cont.ObjType = mainType;
            List<ContPath> holes = new List<ContPath>();
            foreach (ContPath p in paths)
                if (p != main)
                    holes.Add(p);
            cont.MainContour = main;
            cont.HoleContours = holes.Count > 0 ? holes.ToArray() : null;
            return ContResult.RES_OK;
        }
    }
}
