using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

namespace ContBase
{
    /// <summary>
    /// The meshes of the furniture parts: a profile (section) swept along a path. Board edges:
    /// the plane outline of a board is given as one path a part (planeCont[i], the part that edge
    /// i runs along), and edge i's section (edgeCont[i], or the only one given) has x as the
    /// distance into the board and y as the height from the bottom face. The outline lies in the
    /// XY plane; the part of it inside the board is on the left of the path when the path runs
    /// anticlockwise, on the right when it runs clockwise.
    /// </summary>
    public partial class ContourCreator
    {
        /// <summary>
        /// Sweeps each edge section along its part of the outline into objs[i] (when objs is
        /// given) and gives in shapes[0] and shapes[1] the outline moved by the sections' first
        /// and last points (the bottom and the top face outline, z set to the points' heights).
        /// planeConts, when given, gets the same two outlines part by part (double[][] each).
        /// </summary>
        public virtual void createExtrudes(MESH3[] objs, Contour[] edgeCont, Contour[] planeCont, double[][] shapes,
            double[][] texSize, object[] planeConts)
        {
            EXT3D[] ext = objs == null ? null : new EXT3D[objs.Length];
            createExtrudesEXT3D(ext, edgeCont, planeCont, shapes, texSize, planeConts);
            if (objs == null) return;
            for (int i = 0; i < objs.Length; i++)
                if (objs[i] != null && ext[i] != null) objs[i].Exts = new EXT3D[] { ext[i] };
        }

        /// <summary>
        /// As createExtrudes, giving the swept sections as EXT3D records in ext.
        /// </summary>
        public virtual void createExtrudesEXT3D(EXT3D[] ext, Contour[] edgeCont, Contour[] planeCont, double[][] shapes,
            double[][] texSize, object[] planeConts)
        {
            shapes[0] = shapes[1] = null;
            if (edgeCont == null || edgeCont.Length == 0 || planeCont == null || planeCont.Length == 0) return;
            // The outline as segments, each with the part it belongs to.
            List<double[]> pts = new List<double[]>();
            List<int> part = new List<int>();
            for (int i = 0; i < planeCont.Length; i++)
            {
                double[] shape = planeCont[i] == null || planeCont[i].MainContour == null ? null : planeCont[i].MainContour.getShape();
                if (shape == null) continue;
                for (int k = 0; k + 2 < shape.Length; k += 3)
                {
                    double[] p = { shape[k], shape[k + 1] };
                    if (pts.Count > 0 && near(pts[pts.Count - 1], p)) continue;
                    if (pts.Count > 0) part.Add(i);
                    pts.Add(p);
                }
            }
            if (pts.Count < 2) return;
            bool closed = near(pts[0], pts[pts.Count - 1]);
            if (closed) pts.RemoveAt(pts.Count - 1);
            else part.RemoveAt(part.Count - 1);
            int segCount = closed ? pts.Count : pts.Count - 1;
            while (part.Count < segCount) part.Add(part[part.Count - 1]);
            double area = 0;
            for (int k = 0; k < pts.Count; k++)
            {
                double[] a = pts[k], b = pts[(k + 1) % pts.Count];
                area += a[0] * b[1] - b[0] * a[1];
            }
            double side = area >= 0 ? 1 : -1;
            double[][] section = new double[planeCont.Length][];
            for (int i = 0; i < planeCont.Length; i++)
            {
                Contour c = edgeCont[Math.Min(i, edgeCont.Length - 1)];
                section[i] = c == null || c.MainContour == null ? null : c.MainContour.getShape();
                if (section[i] == null || section[i].Length < 6) section[i] = new double[] { 0, 0, 0, 0, 0, 0 };
            }
            shapes[0] = outline(pts, part, segCount, closed, side, section, true, planeConts, 0);
            shapes[1] = outline(pts, part, segCount, closed, side, section, false, planeConts, 1);
            if (ext == null) return;
            for (int i = 0; i < ext.Length && i < planeCont.Length; i++)
                ext[i] = sweep(pts, part, segCount, closed, side, section, i);
        }

        private static bool near(double[] a, double[] b)
        {
            return Math.Abs(a[0] - b[0]) < 1e-6 && Math.Abs(a[1] - b[1]) < 1e-6;
        }

        /// <summary>
        /// The outline moved into the board by the sections' first (bottom) or last (top) point.
        /// </summary>
        private static double[] outline(List<double[]> pts, List<int> part, int segCount, bool closed, double side,
            double[][] section, bool bottom, object[] planeConts, int slot)
        {
            double[] dist = new double[segCount];
            double[] z = new double[segCount];
            for (int s = 0; s < segCount; s++)
            {
                double[] sec = section[part[s]];
                int k = bottom ? 0 : sec.Length - 3;
                dist[s] = sec[k];
                z[s] = sec[k + 1];
            }
            int n = closed ? segCount : segCount + 1;
            double[] res = new double[n * 3];
            List<double>[] byPart = new List<double>[section.Length];
            for (int v = 0; v < n; v++)
            {
                double[] p = offsetVertex(pts, segCount, closed, side, dist, v);
                int s = Math.Min(v, segCount - 1);
                res[v * 3] = p[0];
                res[v * 3 + 1] = p[1];
                res[v * 3 + 2] = z[s];
                int owner = part[s];
                if (byPart[owner] == null) byPart[owner] = new List<double>();
                byPart[owner].AddRange(new[] { p[0], p[1], z[s] });
            }
            if (planeConts != null && planeConts.Length > slot)
            {
                double[][] parts = new double[section.Length][];
                for (int i = 0; i < parts.Length; i++) parts[i] = byPart[i] == null ? new double[0] : byPart[i].ToArray();
                planeConts[slot] = parts;
            }
            return res;
        }

        /// <summary>
        /// Vertex v of the outline moved into the board: where the two neighbouring segments,
        /// each moved by its own distance, meet.
        /// </summary>
        private static double[] offsetVertex(List<double[]> pts, int segCount, bool closed, double side, double[] dist, int v)
        {
            int n = pts.Count;
            int sIn = closed ? (v - 1 + segCount) % segCount : v - 1;
            int sOut = closed ? v % segCount : v;
            if (sOut >= segCount) sOut = -1;
            double[] p = pts[v % n];
            if (sIn < 0) return move(p, pts, sOut, side, dist[sOut]);
            if (sOut < 0) return move(p, pts, sIn, side, dist[sIn]);
            double[] a = move(pts[sIn], pts, sIn, side, dist[sIn]);
            double[] b = move(pts[sOut], pts, sOut, side, dist[sOut]);
            double[] da = dir(pts, sIn), db = dir(pts, sOut);
            double det = da[0] * db[1] - da[1] * db[0];
            if (Math.Abs(det) < 1e-9) return move(p, pts, sOut, side, dist[sOut]);
            double t = ((b[0] - a[0]) * db[1] - (b[1] - a[1]) * db[0]) / det;
            return new[] { a[0] + da[0] * t, a[1] + da[1] * t };
        }

        private static double[] dir(List<double[]> pts, int s)
        {
            double[] a = pts[s], b = pts[(s + 1) % pts.Count];
            double dx = b[0] - a[0], dy = b[1] - a[1], l = Math.Sqrt(dx * dx + dy * dy);
            return l < 1e-12 ? new double[] { 1, 0 } : new[] { dx / l, dy / l };
        }

        private static double[] move(double[] p, List<double[]> pts, int s, double side, double d)
        {
            double[] t = dir(pts, s);
            return new[] { p[0] - t[1] * side * d, p[1] + t[0] * side * d };
        }

        /// <summary>
        /// Section `which` swept along its part of the outline: a strip of quads (two triangles
        /// each) between the section's points at each vertex of the part; its edges are the host's
        /// triples (two vertexes, a flag: 0 shown).
        /// </summary>
        private static EXT3D sweep(List<double[]> pts, List<int> part, int segCount, bool closed, double side,
            double[][] section, int which)
        {
            double[] sec = section[which];
            int m = sec.Length / 3;
            int first = -1, last = -1;
            for (int s = 0; s < segCount; s++)
                if (part[s] == which) { if (first < 0) first = s; last = s; }
            if (first < 0) return null;
            int rows = last - first + 2;
            double[] verts = new double[rows * m * 3];
            double[] dist = new double[segCount];
            for (int k = 0; k < m; k++)
            {
                for (int s = 0; s < segCount; s++) dist[s] = sec[k * 3];
                for (int r = 0; r < rows; r++)
                {
                    double[] p = offsetVertex(pts, segCount, closed, side, dist, first + r);
                    int o = (r * m + k) * 3;
                    verts[o] = p[0];
                    verts[o + 1] = p[1];
                    verts[o + 2] = sec[k * 3 + 1];
                }
            }
            EXT3D ext = new EXT3D();
            ext.vertices = verts;
            grid(ext, rows, m);
            ext.M = rows;
            ext.N = m;
            return ext;
        }

        /// <summary>
        /// The host's layout of a grid of rows x m vertices: edges (two vertexes and a flag, 0 drawn
        /// or INVISIBLE) along the rows, then across them, then the hidden diagonals; faces as three
        /// edge indexes each, two triangles a quad (a, c, b and b, c, d of the quad a b / c d).
        /// </summary>
        private static void grid(EXT3D ext, int rows, int m)
        {
            List<int> edges = new List<int>(), faces = new List<int>();
            int across = rows * (m - 1), diag = across + (rows - 1) * m;
            for (int r = 0; r < rows; r++)
                for (int k = 0; k + 1 < m; k++) edges.AddRange(new[] { r * m + k, r * m + k + 1, 0 });
            for (int r = 0; r + 1 < rows; r++)
                for (int k = 0; k < m; k++) edges.AddRange(new[] { r * m + k, r * m + k + m, 0 });
            for (int r = 0; r + 1 < rows; r++)
                for (int k = 0; k + 1 < m; k++)
                {
                    edges.AddRange(new[] { r * m + k + 1, r * m + k + m, EXT3D.INVISIBLE });
                    int d = diag + r * (m - 1) + k;
                    faces.AddRange(new[] { across + r * m + k, d, r * (m - 1) + k });
                    faces.AddRange(new[] { d, (r + 1) * (m - 1) + k, across + r * m + k + 1 });
                }
            ext.edges = edges.ToArray();
            ext.faces = faces.ToArray();
        }

        /// <summary>
        /// Sweeps the section (x across, y up) along the path and adds the mesh to the drawing,
        /// or puts it into mesh when one is given, placed from the frame of tf (by its inverse, as the host
        /// takes points under setTform). The ends are cut square. Gives
        /// the mesh's id, or null when the path or section has too few points.
        /// </summary>
        public virtual int[] createExtrude(bCAD ctxt, int mesh, Contour section, Contour path, Tform tf, bool haveTexture,
            double texSizeX, double texSizeY, bool closed, double startAngle, double endAngle)
        {
            double[] sec = section == null || section.MainContour == null ? null : section.MainContour.getShape();
            double[] pth = path == null || path.MainContour == null ? null : path.MainContour.getShape();
            if (sec == null || pth == null || sec.Length < 6 || pth.Length < 6) return null;
            int m = sec.Length / 3, rows = pth.Length / 3;
            double[] verts = new double[rows * m * 3];
            for (int r = 0; r < rows; r++)
            {
                int a = Math.Max(r - 1, 0), b = Math.Min(r + 1, rows - 1);
                double tx = pth[b * 3] - pth[a * 3], ty = pth[b * 3 + 1] - pth[a * 3 + 1], tz = pth[b * 3 + 2] - pth[a * 3 + 2];
                double tl = Math.Sqrt(tx * tx + ty * ty + tz * tz);
                if (tl < 1e-12) { tx = 1; ty = 0; tz = 0; tl = 1; }
                tx /= tl; ty /= tl; tz /= tl;
                // Across: horizontal and square to the path; up: square to both.
                double nx = -ty, ny = tx, nz = 0, nl = Math.Sqrt(nx * nx + ny * ny);
                if (nl < 1e-9) { nx = 1; ny = 0; nl = 1; }
                nx /= nl; ny /= nl;
                double ux = ty * nz - tz * ny, uy = tz * nx - tx * nz, uz = tx * ny - ty * nx;
                for (int k = 0; k < m; k++)
                {
                    int o = (r * m + k) * 3;
                    double x = sec[k * 3], y = sec[k * 3 + 1];
                    verts[o] = pth[r * 3] + nx * x + ux * y;
                    verts[o + 1] = pth[r * 3 + 1] + ny * x + uy * y;
                    verts[o + 2] = pth[r * 3 + 2] + nz * x + uz * y;
                }
            }
            if (tf != null)
            {
                double[] p = new double[3], q = new double[3];
                for (int i = 0; i + 2 < verts.Length; i += 3)
                {
                    Array.Copy(verts, i, p, 0, 3);
                    tf.tformVector(q, p, true);
                    Array.Copy(q, 0, verts, i, 3);
                }
            }
            // createSurface takes triangles by vertex index and whether each side is drawn (the
            // quad's diagonal is not).
            List<int> faces = new List<int>(), edges = new List<int>();
            for (int r = 0; r + 1 < rows; r++)
                for (int k = 0; k + 1 < m; k++)
                {
                    int a = r * m + k, b = a + 1, c = a + m, d = c + 1;
                    faces.AddRange(new[] { a, c, b, b, c, d });
                    edges.AddRange(new[] { 1, 0, 1, 0, 1, 1 });
                }
            if (mesh > 0)
            {
                MESH3 obj = MESH3.attach(ctxt, mesh, 0);
                if (obj != null)
                {
                    EXT3D ext = new EXT3D();
                    ext.vertices = verts;
                    grid(ext, rows, m);
                    ext.M = rows;
                    ext.N = m;
                    obj.Exts = new EXT3D[] { ext };
                    obj.apply(ctxt);
                    return new int[] { mesh };
                }
            }
            int id = bCAD.createSurface(verts, faces.ToArray(), edges.ToArray());
            return id > 0 ? new int[] { id } : null;
        }
    }
}
