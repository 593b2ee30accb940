// Stand-in for the CAD host's side of the plug-in API (the members of CadModuleBase/bCAD that
// 003's own files call but do not hold). They work over the in-memory drawing of CadHost.Drawing;
// what needs the user is asked through CadHost.Session.Input; nothing is rendered.
// The host is unlicensed: it runs as the demo edition.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CadHost;

namespace CyteRel.bCAD4
{
    /// <summary>The host module interface that every plug-in module implements.</summary>
    public interface IMainModule
    {
        int StartTool();
        void StopTool();
        IEnumerable<ToolUIEnrty> GetUIInfo(int langIDint, int usedTools);
    }

    public abstract partial class CadModuleBase
    {
        public const int objectNotFound = -1;
        public const int TRUE = 1;
        public const int gcLINE = 1;
        public const int gcCIRCLE = 2;

        /// <summary>The edition this host runs as: the unlicensed demo edition, fixed.</summary>
        public static int Edition { get { return bcadVers.Demo_v; } }

        public IntPtr Handle { get { return Session.Handle; } }

        #region licence (unlicensed host: demo edition)
        public static bool isDemo() { return Edition == bcadVers.Demo_v; }
        public static bool isPro() { return false; }
        public static bool isSalon() { return false; }
        public static bool canCrypt() { return false; }
        /// <summary>Number of CNC machines the licence names: none.</summary>
        public static int getMachinesDX() { return 0; }
        #endregion

        #region helpers
        /// <summary>A point given in the user system set by setTform, in the drawing: the transform maps the drawing into that system, so its inverse maps back.</summary>
        static double[] W(double[] p)
        {
            double[] r = new double[3];
            Drawing.Current.tformVector(r, new[] { p[0], p.Length > 1 ? p[1] : 0, p.Length > 2 ? p[2] : 0 }, true);
            return r;
        }

        static double[] WAll(double[] triples)
        {
            if (triples == null) return new double[0];
            double[] r = new double[triples.Length - triples.Length % 3];
            for (int i = 0; i < r.Length; i += 3)
            {
                double[] p = W(new[] { triples[i], triples[i + 1], triples[i + 2] });
                r[i] = p[0]; r[i + 1] = p[1]; r[i + 2] = p[2];
            }
            return r;
        }

        static int Line(double[] body, int mode)
        {
            XPLINE x = new XPLINE();
            x.body = body; x.mode = mode; x.linepatt = Drawing.LinePattern;
            return Drawing.Add(x);
        }

        /// <summary>An arc or ellipse; its X_axis and Y_axis are the points at the ends of the semi-axes.</summary>
        static int Arc(double[] c, double[] xEnd, double[] yEnd, double b, double e, int type)
        {
            ELARC a = new ELARC();
            a.center = W(c); a.X_axis = W(xEnd); a.Y_axis = W(yEnd); a.b_angle = b; a.e_angle = e; a.ela_type = type;
            return Drawing.Add(a);
        }

        static double[] Off(double[] c, double dx, double dy) { return new[] { c[0] + dx, c[1] + dy, c.Length > 2 ? c[2] : 0 }; }

        static int Mesh(params EXT3D[] exts)
        {
            MESH3 m = new MESH3();
            foreach (EXT3D x in exts) x.vertices = WAll(x.vertices);
            m.Exts = exts;
            return Drawing.Add(m);
        }

        /// <summary>The host's record of the stand-in's own solids: their triangles, an edge shared by two triangles of one plane hidden (a quad's diagonal, a cap's inner lines).</summary>
        static EXT3D Tris(double[] v, IList<int> tri)
        {
            EXT3D x = EXT3D.FromTriangles(v, tri.ToArray(), null);
            int n = x.faces.Length / 3;
            double[][] nrm = new double[n][];
            Dictionary<int, List<int>> uses = new Dictionary<int, List<int>>();
            for (int i = 0; i < n; i++)
            {
                int[] t = x.get_vertices(i);
                double[] a = { v[t[1] * 3] - v[t[0] * 3], v[t[1] * 3 + 1] - v[t[0] * 3 + 1], v[t[1] * 3 + 2] - v[t[0] * 3 + 2] };
                double[] b = { v[t[2] * 3] - v[t[0] * 3], v[t[2] * 3 + 1] - v[t[0] * 3 + 1], v[t[2] * 3 + 2] - v[t[0] * 3 + 2] };
                double[] c = { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
                double l = Math.Sqrt(c.Sum(q => q * q));
                nrm[i] = l == 0 ? c : c.Select(q => q / l).ToArray();
                for (int k = 0; k < 3; k++) { List<int> u; if (!uses.TryGetValue(x.faces[i * 3 + k], out u)) uses[x.faces[i * 3 + k]] = u = new List<int>(); u.Add(i); }
            }
            foreach (var u in uses)
                if (u.Value.Count == 2 && Math.Abs(nrm[u.Value[0]].Zip(nrm[u.Value[1]], (p, q) => p * q).Sum()) > 1 - 1e-9) x.edges[u.Key * 3 + 2] = EXT3D.INVISIBLE;
            return x;
        }

        static int[] Arr(IEnumerable<int> ids) { return ids == null ? new int[0] : ids.ToArray(); }

        static bool Visible(Entity e)
        {
            int st;
            return e.Obj.visible && (!Drawing.Layers.TryGetValue(e.Obj.layer ?? "0", out st) || (st & 1) != 0);
        }

        static bool TypeOk(Entity e, int type) { return type == pickAll || (Drawing.PickType(e) & type) != 0 || ((type & pickWire) != 0 && (Drawing.PickType(e) & (pickXpline | pickElarc)) != 0); }

        /// <summary>The objects that fit the type; a group that does not (typeGroup not asked) gives its members that do.</summary>
        static IEnumerable<int> Fit(IEnumerable<int> ids, int type)
        {
            foreach (int id in ids)
            {
                Entity e = Drawing.Find(id);
                if (e == null) continue;
                if (TypeOk(e, type)) yield return id;
                else if (e.IsGroup && (type & typeGroup) == 0)
                    foreach (int m in Fit(e.Members.ToArray(), type)) yield return m;
            }
        }

        static bool HasAny(Entity e, Guid[] guids) { return guids == null || guids.Length == 0 || guids.Any(g => g == Guid.Empty || e.Has(g)); }

        /// <summary>Objects carrying one of the guids, searched into groups except below a stop guid.</summary>
        static IEnumerable<int> Search(IEnumerable<Entity> from, Guid[] guids, Guid[] stop)
        {
            foreach (Entity e in from)
            {
                if (guids.Any(e.Has)) yield return e.Id;
                if (e.IsGroup && (stop == null || !stop.Any(s => s != Guid.Empty && e.Has(s))))
                    foreach (int id in Search(e.Members.Select(Drawing.Find).Where(x => x != null).ToList(), guids, stop)) yield return id;
            }
        }

        static IEnumerable<Entity> Scope(bool visible, bool selected)
        {
            return Drawing.TopLevel().Where(e => (!visible || Visible(e)) && (!selected || Drawing.Selection.Contains(e.Id))).ToList();
        }

        static double[] Tri(double[] p) { return new[] { p[0], p.Length > 1 ? p[1] : 0, p.Length > 2 ? p[2] : 0 }; }
        #endregion

        #region create
        public static int createLine(double[] p1, double[] p2) { return Line(WAll(Tri(p1).Concat(Tri(p2)).ToArray()), XPLINE.pln_normal); }

        public static int createPLine(double[] triples, int mode, int color)
        {
            int id = Line(WAll(triples), mode);
            if (color >= 0) Drawing.Find(id).Obj.color = color;
            return id;
        }

        public static int createRect(double[] p, double w, double h)
        {
            double x = p[0], y = p[1], z = p.Length > 2 ? p[2] : 0;
            return Line(WAll(new[] { x, y, z, x + w, y, z, x + w, y + h, z, x, y + h, z, x, y, z }), XPLINE.pln_normal);
        }

        public static int createRegularP(double[] c, double radius, double bias, int segments, bool filled)
        {
            List<double> v = new List<double>();
            for (int i = 0; i <= segments; i++)
            {
                double t = bias + 2 * Math.PI * i / segments;
                v.AddRange(new[] { c[0] + radius * Math.Cos(t), c[1] + radius * Math.Sin(t), c.Length > 2 ? c[2] : 0 });
            }
            return filled ? createHatch(v.ToArray(), "SOLID", 1, 0) : Line(WAll(v.ToArray()), XPLINE.pln_normal);
        }

        public static int createArcA(double[] c, double r, double a1, double a2) { return Arc(c, Off(c, r, 0), Off(c, 0, r), a1, a2, 0); }

        public static int createCircleA(double[] c, double r) { return Arc(c, Off(c, r, 0), Off(c, 0, r), 0, 2 * Math.PI, ELARC.ela_circle); }

        public static int createEllipse(double[] c, double a, double b, double angle)
        {
            return Arc(c, Off(c, a * Math.Cos(angle), a * Math.Sin(angle)), Off(c, -b * Math.Sin(angle), b * Math.Cos(angle)), 0, 2 * Math.PI, ELARC.ela_complete);
        }

        /// <summary>Arc of an ellipse given by its centre and the ends of its semi-axes.</summary>
        public static int createElarc(double[] c, double[] xAxis, double[] yAxis, double b, double e)
        {
            return Arc(c, xAxis, yAxis, b, e, 0);
        }

        public static int createHatch(double[] triples, string pattern, double scale) { return createHatch(triples, pattern, scale, 0); }

        public static int createHatch(double[] triples, string pattern, double scale, double angle)
        {
            HATCH h = new HATCH();
            h.patternName = pattern; h.scale = scale; h.angle = angle;
            h.PContNodes = WAll(triples); h.PContDims = new[] { h.PContNodes.Length / 3 };
            h.MContNodes = new double[0]; h.MContDims = new int[0];
            return Drawing.Add(h);
        }

        /// <summary>Adds a hole outline to a hatch.</summary>
        public static int createHatchHole(double[] triples, int hatch)
        {
            Entity e = Drawing.Find(hatch);
            HATCH h = e == null ? null : e.Obj as HATCH;
            if (h == null) return -1;
            double[] hole = WAll(triples);
            h.MContNodes = (h.MContNodes ?? new double[0]).Concat(hole).ToArray();
            h.MContDims = (h.MContDims ?? new int[0]).Concat(new[] { hole.Length / 3 }).ToArray();
            return hatch;
        }

        public static int createPoint(double[] coord, bool marker)
        {
            POINT2 p = new POINT2();
            p.coord = W(coord);
            return Drawing.Add(p);
        }

        public static int createText2D(double[] s, string text, double w, double h, double angle, double it_angle, string font, Tform tf)
        {
            TEXT2 t = new TEXT2();
            double[] c = W(s);
            if (tf != null) tf.tformVector(c, c, false);
            t.coord = c; t.str = text; t.a = angle; t.i = it_angle; t.fontName = font;
            t.h = h > 0 ? h : Drawing.Get("fontH", 5);
            t.w = w > 0 ? w : t.h * 0.7;
            return Drawing.Add(t);
        }

        public static int createBox(double[] p, double dx, double dy, double dz, int nx, int ny, int nz)
        {
            double x = p[0], y = p[1], z = p[2];
            double[] v = { x, y, z, x + dx, y, z, x + dx, y + dy, z, x, y + dy, z, x, y, z + dz, x + dx, y, z + dz, x + dx, y + dy, z + dz, x, y + dy, z + dz };
            // Twelve triangles facing out: twelve drawn edges, the six diagonals hidden.
            return Mesh(Tris(v, new[] { 0, 2, 1, 0, 3, 2, 4, 5, 6, 4, 6, 7, 0, 1, 5, 0, 5, 4, 1, 2, 6, 1, 6, 5, 2, 3, 7, 2, 7, 6, 3, 0, 4, 3, 4, 7 }));
        }

        /// <summary>Mesh of the contour moved along direction (side faces and, with caps, its ends).</summary>
        public static int createExtrude(int mesh, double[] contour, double[] start, double[] direction, double[] axis, int caps)
        {
            int n = contour.Length / 3;
            double[] v = new double[n * 6];
            for (int i = 0; i < n; i++)
                for (int k = 0; k < 3; k++) { v[i * 3 + k] = contour[i * 3 + k]; v[(n + i) * 3 + k] = contour[i * 3 + k] + direction[k]; }
            List<int> f = new List<int>();
            for (int i = 0; i + 1 < n; i++) f.AddRange(new[] { i, i + 1, n + i + 1, i, n + i + 1, n + i });
            if (caps != 0) for (int i = 1; i + 1 < n; i++) f.AddRange(new[] { 0, i + 1, i, n, n + i, n + i + 1 });
            EXT3D x = Tris(v, f);
            if (mesh > 0 && Drawing.Find(mesh) != null && Drawing.Find(mesh).Obj is MESH3)
            {
                MESH3 m = (MESH3)Drawing.Find(mesh).Obj;
                x.vertices = WAll(x.vertices);
                m.Exts = m.Exts.Concat(new[] { x }).ToArray();
                return mesh;
            }
            return Mesh(x);
        }

        /// <summary>Mesh of the profile turned about the axis e1-e2 from a1 to a2 degrees.</summary>
        public static int createRevolve(double[] profile, double[] e1, double[] e2, int a1, int a2, int segments)
        {
            int n = profile.Length / 3, s = Math.Max(segments, 1);
            List<double> v = new List<double>();
            List<int> f = new List<int>();
            for (int j = 0; j <= s; j++)
            {
                Tform t = new Tform();
                t.rotate(e1, e2, (a1 + (a2 - a1) * (double)j / s) * Math.PI / 180);
                for (int i = 0; i < n; i++)
                {
                    double[] p = new double[3];
                    t.tformVector(p, new[] { profile[i * 3], profile[i * 3 + 1], profile[i * 3 + 2] }, false);
                    v.AddRange(p);
                }
                if (j > 0) for (int i = 0; i + 1 < n; i++) { int a = (j - 1) * n + i, b = j * n + i; f.AddRange(new[] { a, b, b + 1, a, b + 1, a + 1 }); }
            }
            return Mesh(Tris(v.ToArray(), f));
        }

        public static int createCone(double[] bottom, double[] top, int r1, int r2, int capBottom, int capTop, int sides)
        {
            double[] ax = { top[0] - bottom[0], top[1] - bottom[1], top[2] - bottom[2] };
            double[] u = Math.Abs(ax[0]) < Math.Abs(ax[2]) || Math.Abs(ax[1]) > 0 ? new[] { 1.0, 0, 0 } : new[] { 0, 1.0, 0 };
            double[] nrm = { ax[1] * u[2] - ax[2] * u[1], ax[2] * u[0] - ax[0] * u[2], ax[0] * u[1] - ax[1] * u[0] };
            double l = Math.Sqrt(nrm.Sum(q => q * q));
            if (l == 0) { nrm = new[] { 1.0, 0, 0 }; l = 1; }
            double[] w = { ax[1] * nrm[2] - ax[2] * nrm[1], ax[2] * nrm[0] - ax[0] * nrm[2], ax[0] * nrm[1] - ax[1] * nrm[0] };
            double lw = Math.Sqrt(w.Sum(q => q * q)); if (lw == 0) lw = 1;
            int n = Math.Max(sides, 3);
            List<double> v = new List<double>();
            List<int> f = new List<int>();
            for (int i = 0; i < n; i++)
            {
                double t = 2 * Math.PI * i / n, c = Math.Cos(t), s = Math.Sin(t);
                for (int k = 0; k < 3; k++) v.Add(bottom[k] + r1 * (c * nrm[k] / l + s * w[k] / lw));
                for (int k = 0; k < 3; k++) v.Add(top[k] + r2 * (c * nrm[k] / l + s * w[k] / lw));
                int a = 2 * i, b = 2 * ((i + 1) % n);
                f.AddRange(new[] { a, b, b + 1, a, b + 1, a + 1 });
            }
            return Mesh(Tris(v.ToArray(), f));
        }

        public static int createSphere(double[] center, double r, int nu, int nv)
        {
            List<double> v = new List<double>();
            List<int> f = new List<int>();
            for (int i = 0; i <= nv; i++)
                for (int j = 0; j <= nu; j++)
                {
                    double th = Math.PI * i / nv, ph = 2 * Math.PI * j / nu;
                    v.AddRange(new[] { center[0] + r * Math.Sin(th) * Math.Cos(ph), center[1] + r * Math.Sin(th) * Math.Sin(ph), center[2] + r * Math.Cos(th) });
                    if (i > 0 && j > 0) { int a = (i - 1) * (nu + 1) + j - 1, b = i * (nu + 1) + j - 1; f.AddRange(new[] { a, b, b + 1, a, b + 1, a + 1 }); }
                }
            return Mesh(Tris(v.ToArray(), f));
        }

        /// <summary>A mesh of triangles given by vertex indexes; attributes[j] nonzero draws side j (vertex j to the next of its triangle).</summary>
        public static int createSurface(double[] vertices, int[] faces, int[] attributes)
        {
            return Mesh(EXT3D.FromTriangles(vertices, faces, attributes));
        }

        /// <summary>
        /// A room as RoomCreator asks for it, in the frame the plug-ins' fo.Room takes (X the length, Y the height, Z the
        /// width; the rear wall at Z 0): the floor (length x width) and the rear wall, the left and right walls by type
        /// (2 left, 4 right, 6 both), as thin boxes; the top and bottom level lines along the walls (one line a wall,
        /// wallColor; the dash of levelLineLength every lineStep is not drawn) and the floor grid (lines every floorStep,
        /// floorColor). One group named after the room, replacing the room the drawing had. Units and materials are not
        /// used.
        /// </summary>
        public static void createRoom(string name, int type, int units, double length, double width, double height, bool top, bool bottom, bool floorGrid, double bottomLevel, double topLevel, double levelLineLength, double lineStep, double floorStep, string matLeft, string matRight, string matRear, string matFloor, int floorColor, int wallColor)
        {
            foreach (Entity old in Drawing.TopLevel().Where(e => e.Data.ContainsKey(RoomGuid)).ToList()) Drawing.Delete(old.Id);
            const double t = 1;
            bool left = type == 2 || type == 6, right = type == 4 || type == 6;
            List<int> parts = new List<int>();
            parts.Add(createBox(new[] { 0, -t, 0 }, length, t, width, 1, 1, 1));
            parts.Add(createBox(new[] { 0, 0, -t }, length, height, t, 1, 1, 1));
            if (left) parts.Add(createBox(new[] { -t, 0, 0 }, t, height, width, 1, 1, 1));
            if (right) parts.Add(createBox(new[] { length, 0, 0 }, t, height, width, 1, 1, 1));
            Func<double[], double[], int, int> line = (p1, p2, color) => { int id = createLine(p1, p2); Drawing.Find(id).Obj.color = color; return id; };
            foreach (double y in new[] { top ? topLevel : double.NaN, bottom ? bottomLevel : double.NaN }.Where(v => !double.IsNaN(v)))
            {
                if (left) parts.Add(line(new[] { 0, y, width }, new[] { 0, y, 0 }, wallColor));
                parts.Add(line(new[] { 0, y, 0 }, new[] { length, y, 0 }, wallColor));
                if (right) parts.Add(line(new[] { length, y, 0 }, new[] { length, y, width }, wallColor));
            }
            if (floorGrid && floorStep > 0)
            {
                for (double x = floorStep; x < length; x += floorStep) parts.Add(line(new[] { x, 0, 0 }, new[] { x, 0, width }, floorColor));
                for (double z = floorStep; z < width; z += floorStep) parts.Add(line(new[] { 0, 0, z }, new[] { length, 0, z }, floorColor));
            }
            int g = Drawing.AddGroup(parts);
            Drawing.Find(g).Obj.name = name;
            Drawing.Find(g).Data[RoomGuid] = RoomData(name, type, length, width, height, bottomLevel, topLevel, levelLineLength, lineStep, floorStep, floorColor, wallColor);
        }

        /// <summary>The room record the host keeps on the room object (the plug-ins' fo.Room reads it): the room's
        /// ids, its size, then tagged values (tag, size, value) ending with tag 0.</summary>
        static readonly Guid RoomGuid = new Guid("1A79091A-097D-49B2-9F82-C9B29344D8B0");

        static byte[] RoomData(string name, int type, double length, double width, double height, double bottomLevel, double topLevel, double levelLineLength, double lineStep, double floorStep, int floorColor, int wallColor)
        {
            var body = new System.IO.MemoryStream();
            var w = new System.IO.BinaryWriter(body);
            byte[] n = System.Text.Encoding.Default.GetBytes(name ?? "");
            w.Write(1); w.Write(4 + n.Length); w.Write(n.Length); w.Write(n);
            w.Write(2); w.Write(4); w.Write(type);
            double[] sizes = { width, length, height, bottomLevel, topLevel, levelLineLength, lineStep, floorStep };
            for (int i = 0; i < sizes.Length; i++) { w.Write(3 + i); w.Write(8); w.Write(sizes[i]); }
            w.Write(21); w.Write(4); w.Write(floorColor);
            w.Write(22); w.Write(4); w.Write(wallColor);
            w.Write(0);
            var all = new System.IO.MemoryStream();
            var a = new System.IO.BinaryWriter(all);
            a.Write(10405477770301161652UL); a.Write(13548432784031066501UL); a.Write((int)body.Length); a.Write(body.ToArray());
            return all.ToArray();
        }

        public static void roomTopBot(double top, double bottom) { Drawing.Set("roomTop", top, 0); Drawing.Set("roomBottom", bottom, 0); }

        public static void roomChecks(bool floor, bool ceiling, bool walls) { }
        #endregion

        #region objects
        public static int deleteObject(int obj) { return Drawing.Delete(obj) ? 0 : -1; }

        public static void deleteObjects(int[] objs) { foreach (int id in objs ?? new int[0]) Drawing.Delete(id); }

        public static int getObjectType(int obj) { Entity e = Drawing.Find(obj); return e == null ? 0 : Drawing.PickType(e); }

        /// <summary>
        /// Name of an object type; for 10 and 11 the user's and the shared profile folder of the host
        /// (the shared one is the plug-in folder, where the plug-ins' data is installed).
        /// </summary>
        public static string getTypeString(int type)
        {
            switch (type)
            {
                case 10: return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CyteRel", "bcad", "4");
                case 11: return getAppletDir().TrimEnd('\\', '/');
                case 0: return "Line";
                case 1: return "Arc";
                case 2: return "Hatch";
                case 3: return "Text";
                case 5: return "Point";
                case 9: return "Mesh";
            }
            return "Object";
        }

        public static string getObjectKind(int obj) { Entity e = Drawing.Find(obj); return e == null ? "" : (e.Obj.kind ?? ""); }

        public static string getObjectName(int obj) { Entity e = Drawing.Find(obj); return e == null ? "" : (e.Obj.name ?? ""); }

        /// <summary>Sets name (when given) and kind of an object.</summary>
        public static int setObjectKind(int obj, string name, string kind)
        {
            Entity e = Drawing.Find(obj);
            if (e == null) return -1;
            if (!string.IsNullOrEmpty(name)) e.Obj.name = name;
            e.Obj.kind = kind;
            return 0;
        }

        public static void setObjectNameKind(int obj, string name)
        {
            Entity e = Drawing.Find(obj);
            if (e != null) { e.Obj.name = name; e.Obj.kind = name; }
        }

        public static string getObjectComment(int obj) { Entity e = Drawing.Find(obj); return e == null ? "" : e.Comment; }

        public static int setObjectComment(int obj, string comment)
        {
            Entity e = Drawing.Find(obj);
            if (e == null) return -1;
            e.Comment = comment ?? "";
            return 0;
        }

        public static string objectLayer(int obj) { Entity e = Drawing.Find(obj); return e == null ? null : e.Obj.layer; }

        /// <summary>The object's parent link, else the group that holds it (-1 for none).</summary>
        public static int objectParent(int obj) { Entity e = Drawing.Find(obj); return e == null ? objectNotFound : e.Parent >= 0 ? e.Parent : e.Owner; }

        public static int getObjectParent(int obj) { return objectParent(obj); }

        public static void setObjectParent(int obj, int parent) { Entity e = Drawing.Find(obj); if (e != null) e.Parent = parent; }

        public static void linkToParent(int parent, int child) { setObjectParent(child, parent); }

        public static void linkToParent(int parent, int[] children) { foreach (int c in children ?? new int[0]) setObjectParent(c, parent); }

        /// <summary>Moves the ties of one object (parent links, group place) to another.</summary>
        public static void retieObject(int from, int to)
        {
            Entity a = Drawing.Find(from), b = Drawing.Find(to);
            if (a == null || b == null) return;
            foreach (Entity e in Drawing.Objects.Values) if (e.Parent == from) e.Parent = to;
            b.Parent = a.Parent;
            if (a.Owner >= 0 && Drawing.Find(a.Owner) != null) Drawing.Join(Drawing.Find(a.Owner), to);
        }

        public static bool parentModified(int obj)
        {
            Entity e = Drawing.Find(obj);
            Entity p = e == null ? null : Drawing.Find(e.Parent);
            return p != null && p.Modified;
        }

        public static void objectModify(bool modified, int[] objs)
        {
            foreach (int id in objs ?? new int[0]) { Entity e = Drawing.Find(id); if (e != null) e.Modified = modified; }
        }

        public static void objectVisibility(int[] objs, bool visible)
        {
            foreach (int id in objs ?? new int[0]) foreach (Entity e in Drawing.Tree(id)) e.Obj.visible = visible;
        }

        public static int getElarcProps(int obj, double[] xAxis, double[] yAxis, double[] center, double[] angles)
        {
            Entity e = Drawing.Find(obj);
            ELARC a = e == null ? null : e.Obj as ELARC;
            if (a == null) return 0;
            Array.Copy(a.X_axis, xAxis, 3); Array.Copy(a.Y_axis, yAxis, 3); Array.Copy(a.center, center, 3);
            angles[0] = a.b_angle; angles[1] = a.e_angle;
            if (angles.Length > 2) angles[2] = a.ela_type;
            return a.ela_type == ELARC.ela_circle || a.ela_type == ELARC.ela_complete ? 1 : 2;
        }

        /// <summary>Shape of a wire: mode 1 its points, 2 its body (line points or sampled arc).</summary>
        public static double[] getShape(int obj, int mode)
        {
            Entity e = Drawing.Find(obj);
            if (e == null) return null;
            if (e.Obj is XPLINE) return (double[])((XPLINE)e.Obj).body.Clone();
            return Drawing.Points(obj).SelectMany(p => p).ToArray();
        }

        public static double[] getVertices(int obj)
        {
            return Drawing.Find(obj) == null ? null : Drawing.Points(obj).SelectMany(p => p).ToArray();
        }

        /// <summary>The faces of all the mesh's pieces, three edge indexes each (indexes into getEdges).</summary>
        public static int[] getFaces(int obj, bool all)
        {
            Entity e = Drawing.Find(obj);
            MESH3 m = e == null ? null : e.Obj as MESH3;
            if (m == null) return null;
            List<int> r = new List<int>();
            int off = 0;
            foreach (EXT3D x in m.Exts) { if (x.faces != null) r.AddRange(x.faces.Select(i => i + off)); off += x.edges == null ? 0 : x.edges.Length / 3; }
            return r.ToArray();
        }

        /// <summary>The edges of all the mesh's pieces, two vertex indexes each (indexes into getVertices).</summary>
        public static int[] getEdges(int obj, bool all)
        {
            Entity e = Drawing.Find(obj);
            MESH3 m = e == null ? null : e.Obj as MESH3;
            if (m == null) return null;
            List<int> r = new List<int>();
            int off = 0;
            foreach (EXT3D x in m.Exts)
            {
                if (x.edges != null) for (int i = 0; i + 2 < x.edges.Length; i += 3) { r.Add(x.edges[i] + off); r.Add(x.edges[i + 1] + off); }
                off += x.vertices == null ? 0 : x.vertices.Length / 3;
            }
            return r.ToArray();
        }

        /// <summary>Mode 0: the wires of an object (a group's wire members); 1: only closed ones.</summary>
        public static int[] wireFilter(int obj, int mode)
        {
            return Drawing.Tree(obj).Where(e => e.Obj is WIRE && (mode == 0 || IsClosed(e))).Select(e => e.Id).ToArray();
        }

        static bool IsClosed(Entity e)
        {
            if (e.Obj is ELARC) return ((ELARC)e.Obj).ela_type != 0;
            List<double[]> p = Drawing.Points(e.Id);
            return p.Count > 2 && Drawing.Dist(p[0], p[p.Count - 1]) < 1e-6;
        }

        /// <summary>Selector 0 perimeter, 1 area, 2 surface, 3 volume.</summary>
        public static double calculateObject(int mode, int obj)
        {
            if (Drawing.Find(obj) == null) return 0;
            switch (mode)
            {
                case 0: return Drawing.Length(obj);
                case 1: case 2: return Drawing.Area(obj);
            }
            double[] lo = new double[3], hi = new double[3];
            return Drawing.Bounds(new[] { obj }, lo, hi) ? (hi[0] - lo[0]) * (hi[1] - lo[1]) * (hi[2] - lo[2]) : 0;
        }

        /// <summary>Crossing points of two wires (projected on XY) as point objects.</summary>
        public static int[] booleanIntercurv(int a, int b)
        {
            List<double[]> p = Drawing.Points(a), q = Drawing.Points(b);
            List<int> r = new List<int>();
            for (int i = 1; i < p.Count; i++)
                for (int j = 1; j < q.Count; j++)
                {
                    double[] x = Cross(p[i - 1], p[i], q[j - 1], q[j]);
                    if (x != null) { POINT2 pt = new POINT2(); pt.coord = x; r.Add(Drawing.Add(pt)); }
                }
            return r.ToArray();
        }

        static double[] Cross(double[] a, double[] b, double[] c, double[] d)
        {
            double den = (b[0] - a[0]) * (d[1] - c[1]) - (b[1] - a[1]) * (d[0] - c[0]);
            if (Math.Abs(den) < 1e-12) return null;
            double t = ((c[0] - a[0]) * (d[1] - c[1]) - (c[1] - a[1]) * (d[0] - c[0])) / den;
            double u = ((c[0] - a[0]) * (b[1] - a[1]) - (c[1] - a[1]) * (b[0] - a[0])) / den;
            if (t < 0 || t > 1 || u < 0 || u > 1) return null;
            return new[] { a[0] + t * (b[0] - a[0]), a[1] + t * (b[1] - a[1]), a[2] + t * (b[2] - a[2]) };
        }
        #endregion

        #region data blocks
        public static int setObjectData(int obj, Guid guid, byte[] data, bool undo)
        {
            Entity e = Drawing.Find(obj);
            if (e == null) return -1;
            e.Data[guid] = (byte[])data.Clone();
            e.Modified = true;
            return 0;
        }

        public static byte[] getObjectData(int obj, Guid guid, bool undo)
        {
            Entity e = Drawing.Find(obj);
            byte[] d;
            return e != null && e.Data.TryGetValue(guid, out d) ? (byte[])d.Clone() : null;
        }

        public static int chkObjectData(int obj, Guid guid) { Entity e = Drawing.Find(obj); return e != null && e.Data.ContainsKey(guid) ? TRUE : 0; }

        public static byte[][] getObjectsData(int[] objs, Guid guid) { return (objs ?? new int[0]).Select(o => getObjectData(o, guid)).ToArray(); }

        public static int setObjectVertices(int obj, Guid guid, double[] verts)
        {
            Entity e = Drawing.Find(obj);
            if (e == null) return -1;
            e.Verts[guid] = verts == null ? new double[0] : (double[])verts.Clone();
            e.Modified = true;
            return 0;
        }

        public static double[] getObjectVertices(int obj, Guid guid)
        {
            Entity e = Drawing.Find(obj);
            double[] d;
            return e != null && e.Verts.TryGetValue(guid, out d) ? (double[])d.Clone() : null;
        }

        public static int chkObjectVertices(int obj, Guid guid) { Entity e = Drawing.Find(obj); return e != null && e.Verts.ContainsKey(guid) ? TRUE : 0; }

        public static double[][] getObjectsVertices(int[] objs, Guid guid) { return (objs ?? new int[0]).Select(o => getObjectVertices(o, guid)).ToArray(); }

        public static ulong[] guidUlongs(Guid guid)
        {
            ulong a, b;
            unsafe { GuidToUlongs(guid, &a, &b); }
            return new[] { a, b };
        }

        /// <summary>The reverse of GuidToUlongs.</summary>
        public static Guid GuidFromUlongs(ulong id0, ulong id1)
        {
            string h = id0.ToString("X16"), l = id1.ToString("X16");
            return new Guid(h.Substring(0, 8) + "-" + h.Substring(8, 4) + "-" + h.Substring(12, 4) + "-" + l.Substring(0, 4) + "-" + l.Substring(4, 12));
        }
        #endregion

        #region queries
        /// <summary>
        /// The objects of the drawing (visible ones only, if asked); with a guid, every object carrying it, inside
        /// groups too (the callers count the parts of placed assemblies by it); without one, the top-level objects.
        /// </summary>
        public static int[] getAllObjects(bool visible, Guid guid)
        {
            if (guid != Guid.Empty) return Search(Scope(visible, false), new[] { guid }, null).Distinct().ToArray();
            return Scope(visible, false).Select(e => e.Id).ToArray();
        }

        public static int[] getAllObjects(bool visible, bool useGuid, ulong id0, ulong id1)
        {
            return useGuid ? getAllObjects(visible, GuidFromUlongs(id0, id1)) : getAllObjects(visible, Guid.Empty);
        }

        public static int[] getSelectedObjects(Guid guid)
        {
            int[] r = Scope(false, true).Where(e => guid == Guid.Empty || e.Has(guid)).Select(e => e.Id).ToArray();
            return r.Length == 0 ? null : r;
        }

        public static int[] getSelectedObjects(bool useGuid, ulong id0, ulong id1)
        {
            return useGuid ? getSelectedObjects(GuidFromUlongs(id0, id1)) : getSelectedObjects(Guid.Empty);
        }

        public static int[] getGUIDObjects(bool visible, bool selected, Guid[] guids, Guid[] stop)
        {
            return Search(Scope(visible, selected), guids ?? new Guid[0], stop).Distinct().ToArray();
        }

        public static int[] getGUIDObjects(bool visible, bool selected, Guid guid, Guid[] stop) { return getGUIDObjects(visible, selected, new[] { guid }, stop); }

        public static int[] getGUIDObjects(bool visible, bool selected, Guid[] guids, Guid stop) { return getGUIDObjects(visible, selected, guids, new[] { stop }); }

        public static int[] getGUIDObjects(bool visible, bool selected, Guid guid, Guid stop) { return getGUIDObjects(visible, selected, new[] { guid }, new[] { stop }); }

        /// <summary>Objects inside a group carrying the guid.</summary>
        public static int[] getGUIDObjects(int group, Guid guid, Guid[] stop)
        {
            Entity g = Drawing.Find(group);
            if (g == null) return new int[0];
            return Search(new[] { g }, new[] { guid }, stop).Where(i => i != group).Distinct().ToArray();
        }

        public static int[] getAllCommentObjects(bool visible, bool selected, bool all, Guid[] guids)
        {
            return Scope(visible, selected).Where(e => !string.IsNullOrEmpty(e.Comment) && (guids == null || guids.Length == 0 || guids.Any(e.Has))).Select(e => e.Id).ToArray();
        }

        public static int[] getLayerObjects(string layer) { return Drawing.TopLevel().Where(e => e.Obj.layer == layer).Select(e => e.Id).ToArray(); }

        public static int[] filterObjects(int[] objs, int type, Guid[] guids)
        {
            return (objs ?? new int[0]).Where(id => { Entity e = Drawing.Find(id); return e != null && TypeOk(e, type) && HasAny(e, guids); }).ToArray();
        }

        /// <summary>The drawing's dimension styles: one, "Standard", made of the current dimension settings.</summary>
        public static int[] collectDimStyles() { return new[] { 0 }; }

        public static DIMSTYLE TryGetDimStyle(int id)
        {
            if (id != 0) return null;
            DIMSTYLE d = new DIMSTYLE();
            d.ser = 0; d.styleName = "Standard";
            d.d_LineColor = getLineColor(); d.d_TextColor = getTextColor();
            d.d_ArrowStyle = getDimArrowStyle(); d.d_LeaderStyle = getDimLedStyle(); d.d_ArrowLength = getDimArrowSize();
            d.d_LineWidth = getDimLineWidth(); d.d_FontHeight = getDimFontH(); d.d_FontWidth = getDimFontW();
            d.d_GostStyle = getDimTextStyle(); d.d_FrameStyle = getDimensFrame();
            d.d_ToleranceDown = getDimDw(); d.d_ToleranceUp = getDimUp(); d.d_italiano = getDimItaliano();
            return d;
        }

        /// <summary>Objects whose box holds the point (widened by the search area).</summary>
        public static int[] getObject(double[] point, int type, bool single, bool dontAsk, Guid[] guids)
        {
            double d = searchArea();
            int[] r = Fit(Drawing.TopLevel().Where(e => Near(e.Id, point, d)).Select(e => e.Id).ToList(), type).Where(id => HasAny(Drawing.Find(id), guids)).ToArray();
            return single && r.Length > 1 ? new[] { r[r.Length - 1] } : r;
        }

        public static int[] getObject(double[] point, int type, bool single, bool dontAsk) { return getObject(point, type, single, dontAsk, null); }

        static bool Near(int id, double[] p, double d)
        {
            double[] lo = new double[3], hi = new double[3];
            return Drawing.Bounds(new[] { id }, lo, hi) && p[0] >= lo[0] - d && p[0] <= hi[0] + d && p[1] >= lo[1] - d && p[1] <= hi[1] + d;
        }

        /// <summary>Objects inside the box (or touching it when boxpart).</summary>
        public static int[] getObjectsInArea(double[] c1, double[] c2, bool boxpart, int type, bool single, bool dontAsk, ulong[] guids, bool a, bool b)
        {
            Guid[] g = null;
            if (guids != null && guids.Length >= 2) { g = new Guid[guids.Length / 2]; for (int i = 0; i < g.Length; i++) g[i] = GuidFromUlongs(guids[2 * i], guids[2 * i + 1]); }
            return InArea(c1, c2, boxpart, type, g, single);
        }

        public static int[] getObjectsInArea(double[] c1, double[] c2, bool boxpart, int type, Guid guid) { return getObjectsInArea(c1, c2, boxpart, type, new[] { guid }, false, false, false, null, false); }

        /// <summary>With guids, the objects carrying one are also found inside groups, except below a stop guid.</summary>
        public static int[] getObjectsInArea(double[] c1, double[] c2, bool boxpart, int type, Guid[] guids, bool single, bool dontAsk, bool a, Guid[] stop, bool b)
        {
            if (guids == null || guids.Length == 0) return InArea(c1, c2, boxpart, type, guids, single);
            List<int> r = Search(Drawing.TopLevel().Where(Visible).ToList(), guids, stop).Distinct().Where(id => Hit(id, c1, c2, boxpart)).ToList();
            r = Fit(r, type).Where(id => HasAny(Drawing.Find(id), guids)).ToList();
            return single && r.Count > 1 ? new[] { r[r.Count - 1] } : r.ToArray();
        }

        static int[] InArea(double[] c1, double[] c2, bool boxpart, int type, Guid[] guids, bool single)
        {
            List<int> r = Drawing.TopLevel().Where(e => Visible(e) && Hit(e.Id, c1, c2, boxpart)).Select(e => e.Id).ToList();
            r = Fit(r, type).Where(id => HasAny(Drawing.Find(id), guids)).ToList();
            return single && r.Count > 1 ? new[] { r[r.Count - 1] } : r.ToArray();
        }

        /// <summary>The object lies in the area (a point: the search area around it), or touches it when boxpart.</summary>
        static bool Hit(int id, double[] c1, double[] c2, bool boxpart)
        {
            double d = c1[0] == c2[0] && c1[1] == c2[1] ? searchArea() : 0;
            double x0 = Math.Min(c1[0], c2[0]) - d, x1 = Math.Max(c1[0], c2[0]) + d, y0 = Math.Min(c1[1], c2[1]) - d, y1 = Math.Max(c1[1], c2[1]) + d;
            double[] lo = new double[3], hi = new double[3];
            if (!Drawing.Bounds(new[] { id }, lo, hi)) return false;
            bool inside = lo[0] >= x0 && hi[0] <= x1 && lo[1] >= y0 && hi[1] <= y1;
            bool touch = lo[0] <= x1 && hi[0] >= x0 && lo[1] <= y1 && hi[1] >= y0;
            return inside || (boxpart && touch);
        }

        public static int getObjectsBound(int[] objs, double[] low, double[] high, bool UCS, bool visible)
        {
            return Drawing.Bounds(objs ?? new int[0], low, high) ? 0 : -1;
        }

        public static int getObjectsBound(List<int> objs, double[] low, double[] high, bool UCS, bool visible) { return getObjectsBound(Arr(objs), low, high, UCS, visible); }

        public static int getObjectBound(int obj, double[] low, double[] high, bool UCS, bool visible) { return getObjectsBound(new[] { obj }, low, high, UCS, visible); }

        /// <summary>Bounds in the frame of the transform.</summary>
        public static int getObjectBound(int obj, double[] low, double[] high, Tform tf, bool visible)
        {
            bool any = false;
            foreach (double[] p in Drawing.Points(obj))
            {
                double[] q = new double[3];
                if (tf != null) tf.tformVector(q, p, true); else q = p;
                for (int k = 0; k < 3; k++) { if (!any || q[k] < low[k]) low[k] = q[k]; if (!any || q[k] > high[k]) high[k] = q[k]; }
                any = true;
            }
            return any ? 0 : -1;
        }

        public static int getTypedObjectBound(int[] objs, double[] low, double[] high, bool UCS, int type, bool visible)
        {
            return getObjectsBound(objs, low, high, UCS, visible);
        }

        public static int searchArea() { return (int)Drawing.Get("searchArea", 5); }
        #endregion

        #region groups
        /// <summary>A new group of the objects (group -1), or the objects added to group.</summary>
        public static int makeGroup(int group, int[] objs)
        {
            // Objects made as temporary and grouped with temp off are kept: the group owns them.
            if (Drawing.Get("temp", 0) == 0) foreach (int id in objs ?? new int[0]) foreach (Entity e in Drawing.Tree(id).ToArray()) Drawing.TempBuf.Remove(e.Id);
            Entity g = group >= 0 ? Drawing.Find(group) : null;
            if (g == null) return Drawing.AddGroup(objs ?? new int[0], group);
            if (!g.IsGroup) return Drawing.AddGroup(objs ?? new int[0]);
            foreach (int id in objs ?? new int[0]) Drawing.Join(g, id);
            return group;
        }

        public static int makeGroup(int group, List<int> objs) { return makeGroup(group, Arr(objs)); }

        public static int[] analyseGroup(int obj)
        {
            Entity e = Drawing.Find(obj);
            return e == null ? null : (e.IsGroup ? e.Members.ToArray() : new[] { obj });
        }

        /// <summary>Objects of a group (recursively, not below a stop guid) carrying the guid; extract lists them only.</summary>
        public static int[] analyseGroup(int obj, Guid guid, bool extract, Guid[] stop)
        {
            Entity e = Drawing.Find(obj);
            if (e == null) return null;
            if (guid == Guid.Empty) return Drawing.Tree(obj).Where(x => !x.IsGroup).Select(x => x.Id).ToArray();
            return Search(new[] { e }, new[] { guid }, stop).Distinct().ToArray();
        }

        /// <summary>The members of a group; null for an object that is no group.</summary>
        public static int[] groupObjects(int group) { Entity e = Drawing.Find(group); return e != null && e.IsGroup ? e.Members.ToArray() : null; }

        public static void splitGroup(int group)
        {
            Entity g = Drawing.Find(group);
            if (g == null || !g.IsGroup) return;
            foreach (int m in g.Members) { Entity e = Drawing.Find(m); if (e != null) e.Owner = g.Owner; if (g.Owner >= 0) Drawing.Find(g.Owner).Members.Add(m); }
            g.Members.Clear();
            Drawing.Delete(group);
        }

        public static void setSplitGroup(bool split) { Drawing.Set("splitGroup", split ? 1 : 0, 0); }

        public static bool getSplitGroup() { return Drawing.Get("splitGroup", 0) != 0; }
        #endregion

        #region marks, selection, temp buffer, phantom
        public static void objectMark(int obj) { if (Drawing.Find(obj) != null) Drawing.Marked.Add(obj); }
        public static void objectMark(int[] objs) { foreach (int id in objs ?? new int[0]) objectMark(id); }
        public static void objectMark(List<int> objs) { objectMark(Arr(objs)); }
        public static void objectUnMark(int obj) { Drawing.Marked.Remove(obj); }
        public static void objectUnMark(int[] objs) { foreach (int id in objs ?? new int[0]) objectUnMark(id); }
        public static void objectUnMark(List<int> objs) { objectUnMark(Arr(objs)); }
        public static void objectUnMarkAll() { Drawing.Marked.Clear(); }
        public static void objectSelect(List<int> objs) { objectUnMarkAll(); objectMark(objs); }
        public static void addToMarked(int[] objs, bool redraw) { objectMark(objs); foreach (int id in objs ?? new int[0]) if (Drawing.Find(id) != null) Drawing.MarkBuf.Add(id); }
        public static void addToMarked(List<int> objs, bool redraw) { addToMarked(Arr(objs), redraw); }
        public static void remFromMarked(int[] objs, bool redraw) { objectUnMark(objs); foreach (int id in objs ?? new int[0]) Drawing.MarkBuf.Remove(id); }
        public static void remFromMarked(List<int> objs, bool redraw) { remFromMarked(Arr(objs), redraw); }
        public static bool inMarkBuf(int obj) { return Drawing.Marked.Contains(obj) || Drawing.MarkBuf.Contains(obj); }

        public static void toTempBuf(int obj) { if (!Drawing.TempBuf.Contains(obj)) Drawing.TempBuf.Add(obj); }
        public static void toTempBuf(int[] objs) { foreach (int id in objs ?? new int[0]) toTempBuf(id); }
        public static void toTempBuf(List<int> objs) { toTempBuf(Arr(objs)); }
        /// <summary>Deletes the temporary objects.</summary>
        public static void clearTempBuf() { foreach (int id in Drawing.TempBuf.ToArray()) Drawing.Delete(id); Drawing.TempBuf.Clear(); }
        /// <summary>While on, new objects go to the temporary buffer.</summary>
        public static void setTemp(bool on) { Drawing.Set("temp", on ? 1 : 0, 0); }

        public static void setFantom(double[] basePoint, int[] objs) { }
        public static void setFantom(double[] basePoint, int obj) { setFantom(basePoint, new[] { obj }); }
        public static void clearFantom() { }
        public static void setRubberStart(double[] p) { }
        #endregion

        #region transforms
        public static void setTform(Tform tf) { Drawing.Current = tf == null ? new Tform() : new Tform(tf); }

        /// <summary>Mode 0: the current transform; 2 view and 4 screen: the plan view (identity).</summary>
        public static int getTform(Tform tf, int mode)
        {
            if (tf == null) return -1;
            Tform src = mode == 0 ? Drawing.Current : new Tform();
            Array.Copy(src.dir, tf.dir, 16); Array.Copy(src.inv, tf.inv, 16);
            return 0;
        }

        /// <summary>Moves the objects (or copies of them into copies[]) by the transform.</summary>
        public static int transform(int[] objs, int[] copies, bool copy, Tform tf)
        {
            if (objs == null || tf == null) return -1;
            for (int i = 0; i < objs.Length; i++)
            {
                Entity e = Drawing.Find(objs[i]);
                if (e == null) return -1;
                int id = copy ? Copy(e.Id) : e.Id;
                foreach (Entity x in Drawing.Tree(id)) { Move(x.Obj, tf); foreach (double[] v in x.Verts.Values) MoveAll(v, tf); }
                if (copies != null && i < copies.Length) copies[i] = id;
                Drawing.Find(id).Modified = true;
            }
            return 0;
        }

        public static int transform(List<int> objs, int[] copies, bool copy, Tform tf) { return transform(Arr(objs), copies, copy, tf); }

        public static int transformBoards(double[] p1, double[] p2, double[] p3, int[] objs, int[] copies, bool copy, Tform tf)
        {
            return transform(objs, copies, copy, tf);
        }

        static int Copy(int id)
        {
            Entity e = Drawing.Find(id);
            int n;
            if (e.IsGroup) { n = Drawing.AddGroup(e.Members.ToArray().Select(Copy)); Drawing.Find(n).Obj.name = e.Obj.name; Drawing.Find(n).Obj.kind = e.Obj.kind; }
            else { OBJECT o = Drawing.Clone(e.Obj); o.serialNumber = -1; n = Drawing.Add(o); }
            Entity c = Drawing.Find(n);
            c.Comment = e.Comment; c.Parent = e.Parent; c.Obj.layer = e.Obj.layer; c.Obj.color = e.Obj.color;
            // A copy is shown, also of a source hidden while an insert editor previews it.
            c.Obj.visible = true;
            foreach (var d in e.Data) c.Data[d.Key] = (byte[])d.Value.Clone();
            foreach (var d in e.Verts) c.Verts[d.Key] = (double[])d.Value.Clone();
            c.Material = e.Material == null ? null : Drawing.Clone(e.Material);
            return n;
        }

        static void MoveAll(double[] v, Tform tf)
        {
            if (v == null) return;
            for (int i = 0; i + 2 < v.Length; i += 3)
            {
                double[] p = { v[i], v[i + 1], v[i + 2] };
                tf.tformVector(p, p);
                v[i] = p[0]; v[i + 1] = p[1]; v[i + 2] = p[2];
            }
        }

        static void Move(OBJECT o, Tform tf)
        {
            if (o is XPLINE) MoveAll(((XPLINE)o).body, tf);
            else if (o is HATCH) { MoveAll(((HATCH)o).PContNodes, tf); MoveAll(((HATCH)o).MContNodes, tf); }
            else if (o is TEXT2) MoveAll(((TEXT2)o).coord, tf);
            else if (o is POINT2) MoveAll(((POINT2)o).coord, tf);
            else if (o is MESH3) foreach (EXT3D x in ((MESH3)o).Exts) MoveAll(x.vertices, tf);
            else if (o is ELARC) { MoveAll(((ELARC)o).center, tf); MoveAll(((ELARC)o).X_axis, tf); MoveAll(((ELARC)o).Y_axis, tf); }
        }
        #endregion

        #region layers
        public static void createLayer(string name) { if (!Drawing.Layers.ContainsKey(name)) Drawing.Layers[name] = 1; }

        /// <summary>Makes the layer current, creating it; visible and locked set its state bits.</summary>
        public static void setLayer(string name, bool visible, bool locked)
        {
            createLayer(name);
            Drawing.Layers[name] = (visible ? 1 : 0) | (locked ? 2 : 0);
            Drawing.CurrentLayer = name;
        }

        public static int getLayerState(string name) { int s; return Drawing.Layers.TryGetValue(name ?? "", out s) ? s : 0; }

        public static string getCurrentLayer() { return Drawing.CurrentLayer; }

        public static string[] getLayers() { return Drawing.Layers.Keys.ToArray(); }

        public static void deleteLayer(string name)
        {
            if (name == "0") return;
            foreach (Entity e in Drawing.TopLevel().Where(x => x.Obj.layer == name).ToList()) Drawing.Delete(e.Id);
            Drawing.Layers.Remove(name);
            if (Drawing.CurrentLayer == name) Drawing.CurrentLayer = "0";
        }

        public static void setLayerComment(string name, string comment) { Drawing.LayerComments[name] = comment; }
        #endregion

        #region drawing state
        public static int setColor(int c) { return (int)Drawing.Set("color", c, 0); }
        public static int getColor() { return (int)Drawing.Get("color", 0); }
        public static double setLineWidth(double w) { return Drawing.Set("lineWidth", w, 0); }
        public static double getLineWidth() { return Drawing.Get("lineWidth", 0); }
        public static double setTextLineWidth(double w) { return Drawing.Set("textLineWidth", w, 0); }
        public static double getTextLineWidth() { return Drawing.Get("textLineWidth", 0); }
        public static double setLineScale(double s) { return Drawing.Set("lineScale", s, 1); }
        public static void setLinePattern(string p) { Drawing.LinePattern = p; }
        public static string getLinePattern() { return Drawing.LinePattern; }
        public static double setAstep(double s) { return Drawing.Set("astep", s, 0); }
        public static double setCstep(double s) { return Drawing.Set("cstep", s, 0); }
        public static int getTextColor() { return (int)Drawing.Get("textColor", 0); }
        public static void setTextColor(int c) { Drawing.Set("textColor", c, 0); }
        public static int getLineColor() { return (int)Drawing.Get("lineColor", 0); }
        public static void setLineColor(int c) { Drawing.Set("lineColor", c, 0); }
        public static double getFontH() { return Drawing.Get("fontH", 5); }
        public static void setFontH(double h) { Drawing.Set("fontH", h, 5); }
        public static int getDialogPrec() { return (int)Drawing.Get("dialogPrec", 2); }
        public static void setDialogPrec(int p) { Drawing.Set("dialogPrec", p, 2); }
        public static int getDimensionPrec() { return (int)Drawing.Get("dimPrec", 0); }
        public static void setDimensionPrec(int p) { Drawing.Set("dimPrec", p, 0); }
        public static bool getUseScale() { return Drawing.Get("useScale", 0) != 0; }
        public static void setUseScale(bool b) { Drawing.Set("useScale", b ? 1 : 0, 0); }
        public static double getScaleNumerator() { return Drawing.Get("scaleNum", 1); }
        public static void setScaleNumerator(double v) { Drawing.Set("scaleNum", v, 1); }
        public static double getScaleDenominator() { return Drawing.Get("scaleDen", 1); }
        public static void setScaleDenominator(double v) { Drawing.Set("scaleDen", v, 1); }
        public static bool getSuppressZero() { return Drawing.Get("suppressZero", 1) != 0; }
        public static int getDimArrowStyle() { return (int)Drawing.Get("dimArrowStyle", 0); }
        public static void setDimArrowStyle(int v) { Drawing.Set("dimArrowStyle", v, 0); }
        public static int getDimensFrame() { return (int)Drawing.Get("dimFrame", 0); }
        public static void setDimensFrame(int v) { Drawing.Set("dimFrame", v, 0); }
        public static double getDimFontH() { return Drawing.Get("dimFontH", 3.5); }
        public static void setDimFontH(double v) { Drawing.Set("dimFontH", v, 3.5); }
        public static double getDimFontW() { return Drawing.Get("dimFontW", 2.5); }
        public static void setDimFontW(double v) { Drawing.Set("dimFontW", v, 2.5); }
        public static double getDimArrowSize() { return Drawing.Get("dimArrowSize", 2.5); }
        public static void setDimArrowSize(double v) { Drawing.Set("dimArrowSize", v, 2.5); }
        public static bool getDimDw() { return Drawing.Get("dimDw", 0) != 0; }
        public static void setDimDw(bool v) { Drawing.Set("dimDw", v ? 1 : 0, 0); }
        public static bool getDimUp() { return Drawing.Get("dimUp", 1) != 0; }
        public static double getDimEnd() { return Drawing.Get("dimEnd", 2); }
        public static void setDimEnd(double v) { Drawing.Set("dimEnd", v, 2); }
        public static double getDimIt() { return Drawing.Get("dimIt", 0); }
        public static void setDimIt(double v) { Drawing.Set("dimIt", v, 0); }
        public static bool getDimItaliano() { return Drawing.Get("dimItaliano", 0) != 0; }
        public static void setDimItaliano(bool v) { Drawing.Set("dimItaliano", v ? 1 : 0, 0); }
        public static int getDimLedStyle() { return (int)Drawing.Get("dimLedStyle", 0); }
        public static void setDimLedStyle(int v) { Drawing.Set("dimLedStyle", v, 0); }
        public static int getDimTextStyle() { return (int)Drawing.Get("dimTextStyle", 0); }
        public static void setDimTextStyle(int v) { Drawing.Set("dimTextStyle", v, 0); }
        public static double getDimLineWidth() { return Drawing.Get("dimLineWidth", 0); }
        public static void ignoreMultilineText(bool v) { Drawing.Set("ignoreMultiline", v ? 1 : 0, 0); }
        /// <summary>The host's one view is the drawing view the editors work in.</summary>
        public static bool viewDraftMode() { return true; }
        /// <summary>Whether dialogs use the extended name list (fo.ui.ComboBoxEx): this host offers it.</summary>
        public static bool comboBoxEx() { return true; }
        /// <summary>The host's test hook; nothing to do here.</summary>
        public static void test0() { }
        public static void enableRedraw(bool on) { }
        public static void toggleCursor(bool on) { }
        public static void showPane(bool on) { }
        /// <summary>Sets the view: its three turn angles (radians), its scale and the lower left corner it shows (kept, printed with the drawing).</summary>
        public static void setViewport(double x0, double y0, double z0, double x1, double y1, double z1) { Drawing.View = new[] { x0, y0, z0, x1, y1, z1 }; }

        /// <summary>Width of a text line: characters times the character width.</summary>
        public static double textLength(string text, string font, double w) { return (text ?? "").Length * w; }

        public static string[] collectFonts() { return new[] { "DEFAULT" }; }

        public static int loadFont(string name) { return 0; }
        #endregion

        #region model, blocks, files
        public static string getModelName(bool fullPath) { return fullPath ? Drawing.ModelName : System.IO.Path.GetFileNameWithoutExtension(Drawing.ModelName); }
        public static string modelTitle() { return getModelName(false); }
        public static void newModel(string name) { Drawing.Clear(); Drawing.ModelName = name ?? ""; }
        public static void newView() { }

        /// <summary>
        /// Saves the objects (as a group) under a file name kept in the host's block table, and writes the block file
        /// (see LoadBlockFile): a box a plain object (its bounds, from base) and, for one saved object, its data blocks
        /// and vertices, which the inserted group then carries.
        /// </summary>
        public static int saveBlock(string file, string comment, double[] basePoint, int[] objs)
        {
            if (objs == null || objs.Length == 0 || objs.Any(o => Drawing.Find(o) == null)) return -1;
            Blocks[file ?? ""] = new KeyValuePair<string, int[]>(comment, objs.ToArray());
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            Func<IEnumerable<double>, string> nums = v => string.Join(" ", v.Select(x => x.ToString("R", inv)));
            List<string> lines = new List<string> { "# " + comment };
            double[] lo = new double[3], hi = new double[3];
            foreach (Entity e in objs.SelectMany(Drawing.Tree).Where(e => !e.IsGroup))
                if (Drawing.Bounds(new[] { e.Id }, lo, hi))
                    lines.Add("box " + nums(new[] { lo[0] - basePoint[0], lo[1] - basePoint[1], lo[2] - basePoint[2], hi[0] - lo[0], hi[1] - lo[1], hi[2] - lo[2] }));
            Entity one = objs.Length == 1 ? Drawing.Find(objs[0]) : null;
            if (one != null)
            {
                foreach (var d in one.Data) lines.Add("data " + d.Key + " " + BitConverter.ToString(d.Value ?? new byte[0]).Replace("-", ""));
                foreach (var v in one.Verts) lines.Add("verts " + v.Key + " " + nums(v.Value.Select((x, i) => x - basePoint[i % 3])));
            }
            string path = (file ?? "").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            try { System.IO.File.WriteAllLines(path, lines); }
            catch (Exception e) { Session.Trace("saveBlock: " + file + ": " + e.Message); }
            return 0;
        }

        public static int saveBlock(string file, string comment, double[] basePoint, int obj) { return saveBlock(file, comment, basePoint, new[] { obj }); }

        static readonly Dictionary<string, KeyValuePair<string, int[]>> Blocks = new Dictionary<string, KeyValuePair<string, int[]>>();

        public static string blockComment(string file) { KeyValuePair<string, int[]> b; return Blocks.TryGetValue(file ?? "", out b) ? b.Key : ""; }

        /// <summary>
        /// Inserts a saved block as a group at base (from its file when it was not saved in this session or its saved
        /// objects have been deleted since); -1 when the block is unknown.
        /// </summary>
        public static int loadBlock(string file, double[] basePoint, double[] scale, double[] rotvec, double angle, bool group)
        {
            KeyValuePair<string, int[]> b;
            if (!Blocks.TryGetValue(file ?? "", out b) || b.Value.Any(o => Drawing.Find(o) == null)) return LoadBlockFile(file, basePoint);
            int[] copies = new int[b.Value.Length];
            Tform t = new Tform();
            t.shift(basePoint[0], basePoint[1], basePoint[2]);
            if (transform(b.Value.Where(o => Drawing.Find(o) != null).ToArray(), copies, true, t) != 0) return -1;
            int g = Drawing.AddGroup(copies);
            Drawing.Find(g).Obj.name = b.Key;
            return g;
        }

        /// <summary>
        /// A block file on disk (one not saved in this session): plain text, one object a line, "box X Y Z DX DY DZ" or
        /// "line X1 Y1 Z1 X2 Y2 Z2 ..."; "#" starts a comment. Its objects are inserted as a group at base, which gets
        /// the data blocks of its "data GUID HEX" lines and the vertices of its "verts GUID X Y Z ..." lines (from base);
        /// -1 when the file is missing or unreadable.
        /// </summary>
        static int LoadBlockFile(string file, double[] basePoint)
        {
            string path = (file ?? "").Replace('\\', System.IO.Path.DirectorySeparatorChar);
            if (!System.IO.File.Exists(path)) { Session.Trace("loadBlock: no block " + file); return -1; }
            List<int> ids = new List<int>();
            Dictionary<Guid, byte[]> data = new Dictionary<Guid, byte[]>();
            Dictionary<Guid, double[]> verts = new Dictionary<Guid, double[]>();
            try
            {
                foreach (string raw in System.IO.File.ReadAllLines(path))
                {
                    string line = raw.Split('#')[0].Trim();
                    if (line.Length == 0) continue;
                    string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (w[0] == "data")
                    {
                        byte[] b = new byte[w.Length > 2 ? w[2].Length / 2 : 0];
                        for (int i = 0; i < b.Length; i++) b[i] = Convert.ToByte(w[2].Substring(2 * i, 2), 16);
                        data[new Guid(w[1])] = b;
                        continue;
                    }
                    if (w[0] == "verts")
                    {
                        verts[new Guid(w[1])] = w.Skip(2).Select((x, i) => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture) + basePoint[i % 3]).ToArray();
                        continue;
                    }
                    double[] v = w.Skip(1).Select(x => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                    for (int i = 0; i < v.Length && w[0] == "line"; i++) v[i] += basePoint[i % 3];
                    if (w[0] == "box") ids.Add(createBox(new[] { basePoint[0] + v[0], basePoint[1] + v[1], basePoint[2] + v[2] }, v[3], v[4], v[5], 1, 1, 1));
                    else if (w[0] == "line") ids.Add(createPLine(v, 0, -1));
                    else throw new FormatException(w[0]);
                }
            }
            catch (Exception e)
            {
                foreach (int id in ids) Drawing.Delete(id);
                Session.Trace("loadBlock: " + file + ": " + e.Message);
                return -1;
            }
            int g = Drawing.AddGroup(ids);
            Entity ge = Drawing.Find(g);
            ge.Obj.name = System.IO.Path.GetFileNameWithoutExtension(path);
            foreach (var d in data) ge.Data[d.Key] = d.Value;
            foreach (var v in verts) ge.Verts[v.Key] = v.Value;
            return g;
        }

        public static string selectFile(string title, string filter, string ext, int flags, bool save, string dir)
        {
            return Session.Input == null ? null : Session.Input.GetFile(title);
        }

        public static string browseFolder(string dir, string title) { return Session.Input == null ? "" : (Session.Input.GetFile(title) ?? ""); }

        public static void runExplorer(string path) { Session.Trace("explorer: " + path); }

        public static void setClipboardText(string text) { Session.Clipboard = text ?? ""; }

        public static string getClipboardText() { return Session.Clipboard; }
        #endregion

        #region user interaction
        public static void traceMessage(string str, int page) { Session.Trace(str); }

        public static void setStatusString(string str)
        {
            if (str != Session.Status) Session.Trace("status: " + str);
            Session.Status = str;
        }

        public static void fixState(int mode) { }

        public static void fixState(bCADState state) { fixState((int)state); }

        public static void fixState(bCAD.FIXSTATE_MODE mode) { fixState((int)mode); }

        public static int getCoord(string prompt, double[] coord, int rubber)
        {
            return Session.Input == null ? 1 : Session.Input.GetPoint(prompt, coord);
        }

        public static int getLength(string prompt, double[] value, int rubber)
        {
            return Session.Input == null ? 1 : Session.Input.GetValue(prompt, value);
        }

        public static int getAngle(string prompt, double[] value)
        {
            return Session.Input == null ? 1 : Session.Input.GetValue(prompt, value);
        }

        public static int[] pickObject(string prompt, bool single, int type, double[] coord, bool useGuid, ulong id0, ulong id1)
        {
            int[] r = Session.Input == null ? null : Session.Input.Pick(prompt, single, type, coord);
            if (r == null) return null;
            r = Fit(r, type).Where(id => !useGuid || Drawing.Find(id).Has(GuidFromUlongs(id0, id1))).ToArray();
            if (single && r.Length > 1) r = new[] { r[0] };
            return r.Length == 0 ? null : r;
        }

        public static int[] pickObject(string prompt, bool single, int type) { return pickObject(prompt, single, type, null, false, 0, 0); }

        public static int[] pickObject(string prompt, bool single, int type, double[] coord, Guid guid)
        {
            ulong[] g = guidUlongs(guid);
            return pickObject(prompt, single, type, coord, guid != Guid.Empty, g[0], g[1]);
        }

        public static int[] pickObject(string prompt, bool single, int type, double[] coord, Form parentFrame)
        {
            return pickObject(prompt, single, type, coord, false, 0, 0);
        }

        public static int setEditTransf(Tform tf) { return 1; }
        public static int setEditObject(int obj) { return Drawing.Find(obj) == null ? 0 : 1; }
        public static int setEditObjects(int[] objs) { return objs == null ? 0 : 1; }
        public static void setPrev(double[] prev) { }
        public static int setCursor(int cursor) { return (int)Drawing.Set("cursor", cursor, 0); }
        #endregion

        #region instance: what editors ask of the host window (nothing is drawn)
        public void KeyboardValue(bool vertex, char c) { }
        public int ApplySnap(int flag, double[] world, bool all) { return 0; }
        public void dimentionSettings() { }
        public void lineTypeSettings() { }
        public void onPluginUndo() { }
        public void onPluginRedo() { }
        public bool isOrtoMode() { return false; }
        public void makeOrtho(double[] world) { }
        public void makeOrtho(double[] basePoint, double[] world) { }
        public bool isCorridor() { return false; }
        public void toCorridor(double[] world, double[] basePoint) { }
        public void drawLine(double[] p0, double[] p1) { }
        public void drawLine(int x, int y, double[] world) { }
        public void drawLine(int x0, int y0, int x1, int y1) { }
        public void drawCircle(int x, int y, int rad) { }
        public void drawRect(double[] p0, double[] p1, bool cross) { }
        public void drawRect(double[] p, int x, int y, bool part, bool cross) { }
        public void drawRect(int x0, int y0, int x1, int y1, bool part, bool cross) { }
        public void drawRectWH(int x, int y, int w, int h) { }
        public void drawSquare(double[] center, int side) { }
        public void drawSquare(int x, int y, int side) { }
        public void drawCross(int x, int y, bool marker) { }
        public void drawMarker(int x, int y) { }
        public void drawFantom(int x, int y) { }
        #endregion
    }

    /// <summary>State modes passed to fixState.</summary>
    public enum bCADState
    {
        None = 0
    }

    /// <summary>A module that works on the drawing's objects.</summary>
    public abstract class CadComponent : CadModuleBase
    {
        /// <summary>Stores the object of the record (new for serial -1); its serial or -1.</summary>
        public unsafe int ApplyObject(bcadapi.ObjectInfo* info)
        {
            if (info == null || info->handle == IntPtr.Zero) return -1;
            System.Runtime.InteropServices.GCHandle h = System.Runtime.InteropServices.GCHandle.FromIntPtr(info->handle);
            OBJECT o = h.Target as OBJECT;
            bool visible = info->visible;
            h.Free();
            NativeHeap.Free(info);
            return o == null ? -1 : Drawing.Apply(o, visible);
        }

        /// <summary>A copy of object ser, or null.</summary>
        public OBJECT TryGetObject(int ser, int what)
        {
            Entity e = Drawing.Find(ser);
            if (e == null) return null;
            OBJECT o = Drawing.Clone(e.Obj);
            o.serialNumber = ser;
            return o;
        }

        /// <summary>Copies the data blocks of one object to another; 0, or -1 when one is missing.</summary>
        public static int copyObjectData(int to, int from)
        {
            Entity a = Drawing.Find(to), b = Drawing.Find(from);
            if (a == null || b == null) return -1;
            foreach (var d in b.Data) a.Data[d.Key] = (byte[])d.Value.Clone();
            foreach (var d in b.Verts) a.Verts[d.Key] = (double[])d.Value.Clone();
            return 0;
        }
    }

    /// <summary>Base of the plug-in tools.</summary>
    public abstract class bCAD : CadComponent
    {
        /// <summary>What a change kept by fixState is (the stand-in keeps no undo states).</summary>
        public enum FIXSTATE_MODE { STATE_USER = 0 }
    }
}
