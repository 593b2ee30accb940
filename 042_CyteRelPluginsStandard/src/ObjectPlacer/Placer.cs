/*
 * Places a set of objects along a path curve. The constructor rebuilds the path shape as a spline
 * and stores its usable point count in path_dim. Place then transforms the objects once for each
 * later point, by the shift from the first point to that point, optionally after a turn that
 * matches the change in tangent.
 */
using System;
using drarebex.geom.g3D;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.ObjectPlacer {
    class Placer {
        private int[] objects;
        private PolyLine path;
        private int path_dim;
        private bool rotate;
        private bool closed;

        /// <summary>
        /// The id array is copied, so later edits to the caller's array do not reach Place. With
        /// elarc, an open path gets its first coordinate appended so that it ends where it starts.
        /// </summary>
        public Placer(int[] obj, int path_id, double p_dim, bool stype, bool r, double[] v, bool elarc) {
            objects = new int[obj.Length];
            obj.CopyTo(objects, 0);
            rotate = r;
            path = new PolyLine();
            path.Create(bCAD4.bCAD.getObjectShape(path_id));
            if (elarc && !path.IsClosed())
                path.AddPointsToEnd(path.GetCoord(0));
            path_dim = (int)p_dim;
            if (path.IsClosed()) {
                closed = true;
                path.Create(SplineMath.MakeSpline(bCAD4.bCAD.getObjectShape(path_id), 1.0, true));
                // For closed paths path_dim is reset from the result: p_dim 10 with stype false
                // passes 11 to CreateClosedLine, and afterwards path_dim is _dim - 1.
                if (!stype) path_dim++;
                path.CreateClosedLine(new CVector(v), true, path_dim, stype);
                path_dim = path._dim - 1;
            } else {
                path.Create(SplineMath.MakeSpline(bCAD4.bCAD.getObjectShape(path_id), p_dim, stype), v);
                path_dim = path._dim;
            }
        }

        public void Place() {
            Tform rot = new Tform();
            Tform trans = new Tform();
            // Every transform is measured from point 0, not from point i - 1. Point 0 itself gets
            // none, so path_dim 5 applies four transforms.
            for (int i = 1; i < path_dim; i++) {
                rot.identity();
                trans.identity();
                if (rotate) {
                    CVector cv1 = new CVector(path.Tng(0, closed));
                    CVector cv2 = new CVector(path.Tng(i, closed));
                    CVector ax = CVector.VMult(cv2, cv1);
                    ax.Normalize();
                    // Parallel tangents give a zero cross product, and then no turn is made.
                    // Adding point 0 makes the rotation axis pass through that point.
                    if (ax.Mod() != 0) {
                        ax.Add(path.GetValue(0));
                        CVector cc = path.CopyValue(0);
                        double ang = cv1.GetAngle(cv2);
                        if (ang > 0.0001) {
                            rot.rotate(ax.Source, cc.Source, ang);
                        } else rot.identity();
                    } else
                        rot.identity();
                } else
                    rot.identity();
                CVector v0 = new CVector(path.GetValue(0));
                CVector vnext = new CVector(path.GetValue(i));
                CVector vsum = CVector.VSubtract(vnext, v0);
                trans.shift(vsum._vect[0], vsum._vect[1], vsum._vect[2]);
                Tform resmf = new Tform();
                trans.tformTform(resmf, rot);
                bCAD4.bCAD.transform(objects, true, resmf);
            }
        }
    }
}
