// Stand-in for the CAD host's drawing database: a plain in-memory drawing that keeps what the
// tools create, change, group, mark and attach, and computes bounds, lengths and areas from it.
// No rendering.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using CyteRel.bCAD4;

namespace CadHost
{
    /// <summary>One object of the drawing.</summary>
    public class Entity
    {
        public int Id;
        /// <summary>Geometry and properties (layer, name, kind, colour, width, visibility).</summary>
        public OBJECT Obj;
        public string Comment = "";
        public int Parent = -1;
        /// <summary>Members of a group or block; null for a plain object.</summary>
        public List<int> Members;
        public int Owner = -1;
        public Dictionary<Guid, byte[]> Data = new Dictionary<Guid, byte[]>();
        public Dictionary<Guid, double[]> Verts = new Dictionary<Guid, double[]>();
        public MATERIAL Material;
        public bool Modified;

        public bool IsGroup { get { return Members != null; } }

        public bool Has(Guid g)
        {
            return Data.ContainsKey(g) || Verts.ContainsKey(g);
        }
    }

    /// <summary>The drawing and the drawing state (current layer, colour, line settings).</summary>
    public static class Drawing
    {
        public const int GroupType = 28;
        public static readonly SortedDictionary<int, Entity> Objects = new SortedDictionary<int, Entity>();
        public static readonly Dictionary<string, int> Layers = new Dictionary<string, int>();
        public static readonly Dictionary<string, string> LayerComments = new Dictionary<string, string>();
        public static readonly HashSet<int> Marked = new HashSet<int>();
        /// <summary>The host's mark buffer (addToMarked): the objects a tool leaves selected. Unmarking (objectUnMark, objectUnMarkAll, done by every tool's StopTool) does not empty it; remFromMarked does.</summary>
        public static readonly HashSet<int> MarkBuf = new HashSet<int>();
        /// <summary>The user's selection when the tool started (the objects marked then); what the tool marks itself is not in it.</summary>
        public static readonly HashSet<int> Selection = new HashSet<int>();
        public static readonly List<int> TempBuf = new List<int>();
        public static readonly Dictionary<string, double> Settings = new Dictionary<string, double>();
        public static string CurrentLayer = "0";
        public static string LinePattern = "CONTINUOUS";
        public static string ModelName = "";
        public static Tform Current = new Tform();
        /// <summary>The view a tool set (setViewport): three angles, scale, corner x and y; null while none was set.</summary>
        public static double[] View;
        public static int LastId;
        static int _next = 1;

        static Drawing() { Clear(); }

        /// <summary>Empties the drawing and resets the state.</summary>
        public static void Clear()
        {
            Objects.Clear(); Layers.Clear(); LayerComments.Clear(); Marked.Clear(); MarkBuf.Clear(); Selection.Clear(); TempBuf.Clear(); Settings.Clear();
            Layers["0"] = 1;
            CurrentLayer = "0"; LinePattern = "CONTINUOUS"; ModelName = ""; Current = new Tform(); View = null;
            _next = 1; LastId = -1;
        }

        public static double Get(string name, double dflt)
        {
            double v;
            return Settings.TryGetValue(name, out v) ? v : dflt;
        }

        /// <summary>Sets a state value and returns the previous one.</summary>
        public static double Set(string name, double value, double dflt)
        {
            double old = Get(name, dflt);
            Settings[name] = value;
            return old;
        }

        /// <summary>Adds an object with the current layer, colour and width unless it has its own.</summary>
        public static int Add(OBJECT o)
        {
            Entity e = new Entity { Id = _next++, Obj = o };
            o.serialNumber = e.Id;
            if (o.layer == null) o.layer = CurrentLayer;
            if (o.color == 0) o.color = (int)Get("color", 0);
            if (o.line_width == 0) o.line_width = Get("lineWidth", 0);
            if (!Layers.ContainsKey(o.layer)) Layers[o.layer] = 1;
            Objects[e.Id] = e;
            if (Get("temp", 0) != 0) TempBuf.Add(e.Id);
            LastId = e.Id;
            return e.Id;
        }

        /// <summary>A new group under the id of a deleted object, as the host makes it when asked for that id.</summary>
        public static int AddGroup(IEnumerable<int> members, int id)
        {
            if (id <= 0 || id >= _next || Objects.ContainsKey(id)) return AddGroup(members);
            int next = _next;
            _next = id;
            try { return AddGroup(members); }
            finally { _next = next; }
        }

        public static int AddGroup(IEnumerable<int> members)
        {
            OBJECT g = new OBJECT();
            SetType(g, GroupType);
            int id = Add(g);
            Entity e = Objects[id];
            e.Members = new List<int>();
            foreach (int m in members) Join(e, m);
            return id;
        }

        public static void Join(Entity group, int member)
        {
            Entity m = Find(member);
            if (m == null || m.Id == group.Id || group.Members.Contains(member)) return;
            if (m.Owner >= 0 && Objects.ContainsKey(m.Owner)) Objects[m.Owner].Members.Remove(member);
            m.Owner = group.Id;
            group.Members.Add(member);
        }

        public static Entity Find(int id)
        {
            Entity e;
            return Objects.TryGetValue(id, out e) ? e : null;
        }

        public static bool Delete(int id)
        {
            Entity e = Find(id);
            if (e == null) return false;
            if (e.IsGroup) foreach (int m in e.Members.ToArray()) Delete(m);
            if (e.Owner >= 0 && Objects.ContainsKey(e.Owner)) Objects[e.Owner].Members.Remove(id);
            Objects.Remove(id);
            Marked.Remove(id);
            MarkBuf.Remove(id);
            TempBuf.Remove(id);
            return true;
        }

        /// <summary>Objects not inside a group, in creation order.</summary>
        public static IEnumerable<Entity> TopLevel()
        {
            return Objects.Values.Where(e => e.Owner < 0);
        }

        /// <summary>The object and, for a group, all objects inside it.</summary>
        public static IEnumerable<Entity> Tree(int id)
        {
            Entity e = Find(id);
            if (e == null) yield break;
            yield return e;
            if (e.IsGroup)
                foreach (int m in e.Members.ToArray())
                    foreach (Entity s in Tree(m)) yield return s;
        }

        internal static void SetType(OBJECT o, int type)
        {
            o.type = type;
        }

        internal static int TypeOf(OBJECT o)
        {
            return o.type;
        }

        /// <summary>Pick-mask bit of an object (CadModuleBase.pickXpline ... typeGroup).</summary>
        public static int PickType(Entity e)
        {
            switch (TypeOf(e.Obj))
            {
                case 0: return CadModuleBase.pickXpline;
                case 1: return CadModuleBase.pickElarc;
                case 2: return CadModuleBase.pickHatch;
                case 3: return CadModuleBase.pickText;
                case 5: return CadModuleBase.pickPoint;
                case 9: return CadModuleBase.pickMesh;
                case GroupType: return CadModuleBase.typeGroup;
            }
            return 0;
        }

        public static string TypeName(Entity e)
        {
            switch (TypeOf(e.Obj))
            {
                case 0: return "pline";
                case 1: return "arc";
                case 2: return "hatch";
                case 3: return "text";
                case 5: return "point";
                case 9: return "mesh";
                case GroupType: return "group";
            }
            return "object";
        }

        /// <summary>A deep copy of the record (arrays and nested records copied).</summary>
        public static T Clone<T>(T o) where T : class
        {
            return (T)CloneAny(o);
        }

        static object CloneAny(object o)
        {
            if (o == null || o is string || o.GetType().IsPrimitive) return o;
            Array a = o as Array;
            if (a != null)
            {
                Array c = (Array)a.Clone();
                if (!a.GetType().GetElementType().IsPrimitive)
                    for (int i = 0; i < c.Length; i++) c.SetValue(CloneAny(a.GetValue(i)), i);
                return c;
            }
            Type t = o.GetType();
            object r = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t);
            for (Type k = t; k != null && k != typeof(object); k = k.BaseType)
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(r, CloneAny(f.GetValue(o)));
            return r;
        }

        public static MATERIAL GetMaterial(int id)
        {
            Entity e = Find(id);
            if (e == null) return null;
            MATERIAL m = e.Material != null ? Clone(e.Material) : (e.Obj is MESH3 && ((MESH3)e.Obj).Material != null ? Clone(((MESH3)e.Obj).Material) : new MATERIAL());
            m.ser = id;
            return m;
        }

        /// <summary>Stores an applied record: a new object for serial -1, else a replacement.</summary>
        public static int Apply(OBJECT o, bool visible)
        {
            MATERIAL mat = o as MATERIAL;
            if (mat != null)
            {
                int target = mat.serialNumber >= 0 ? mat.serialNumber : mat.ser;
                Entity owner = Find(target);
                if (owner == null) return -1;
                owner.Material = Clone(mat);
                if (owner.Obj is MESH3) ((MESH3)owner.Obj).Material = owner.Material;
                owner.Modified = true;
                return target;
            }
            OBJECT copy = Clone(o);
            copy.visible = visible;
            Entity e = o.serialNumber >= 0 ? Find(o.serialNumber) : null;
            if (e == null) return Add(copy);
            if (e.IsGroup) { e.Obj.layer = copy.layer; e.Obj.name = copy.name; e.Obj.kind = copy.kind; e.Obj.color = copy.color; e.Obj.visible = visible; }
            else e.Obj = copy;
            e.Modified = true;
            return e.Id;
        }

        /// <summary>The points that make an object's shape (arcs sampled), in world coordinates.</summary>
        public static List<double[]> Points(int id)
        {
            List<double[]> pts = new List<double[]>();
            foreach (Entity e in Tree(id))
            {
                OBJECT o = e.Obj;
                if (o is XPLINE) AddTriples(pts, ((XPLINE)o).body);
                else if (o is ELARC) pts.AddRange(ArcPoints((ELARC)o, 64));
                else if (o is HATCH) { AddTriples(pts, ((HATCH)o).PContNodes); AddTriples(pts, ((HATCH)o).MContNodes); }
                else if (o is TEXT2)
                {
                    TEXT2 t = (TEXT2)o;
                    double w = t.w > 0 ? t.w : (t.h > 0 ? t.h : 1) * 0.7;
                    double h = t.h > 0 ? t.h : 1;
                    double len = (t.str ?? "").Length * w, c = Math.Cos(t.a), s = Math.Sin(t.a);
                    pts.Add(new[] { t.coord[0], t.coord[1], t.coord[2] });
                    pts.Add(new[] { t.coord[0] + len * c, t.coord[1] + len * s, t.coord[2] });
                    pts.Add(new[] { t.coord[0] + len * c - h * s, t.coord[1] + len * s + h * c, t.coord[2] });
                    pts.Add(new[] { t.coord[0] - h * s, t.coord[1] + h * c, t.coord[2] });
                }
                else if (o is POINT2) pts.Add((double[])((POINT2)o).coord.Clone());
                else if (o is MESH3 && ((MESH3)o).Exts != null)
                    foreach (EXT3D x in ((MESH3)o).Exts) if (x != null) AddTriples(pts, x.vertices);
            }
            return pts;
        }

        static void AddTriples(List<double[]> pts, double[] v)
        {
            if (v == null) return;
            for (int i = 0; i + 2 < v.Length; i += 3) pts.Add(new[] { v[i], v[i + 1], v[i + 2] });
        }

        /// <summary>Points along an arc or ellipse: centre + cos(t)*(X_axis - centre) + sin(t)*(Y_axis - centre).</summary>
        public static List<double[]> ArcPoints(ELARC a, int n)
        {
            double b = a.b_angle, e = a.e_angle;
            if (a.ela_type == ELARC.ela_circle || a.ela_type == ELARC.ela_complete || e == b) { b = 0; e = 2 * Math.PI; }
            while (e < b) e += 2 * Math.PI;
            List<double[]> pts = new List<double[]>();
            for (int i = 0; i <= n; i++)
            {
                double t = b + (e - b) * i / n, c = Math.Cos(t), s = Math.Sin(t);
                double[] p = new double[3];
                for (int k = 0; k < 3; k++) p[k] = a.center[k] + c * (a.X_axis[k] - a.center[k]) + s * (a.Y_axis[k] - a.center[k]);
                pts.Add(p);
            }
            return pts;
        }

        /// <summary>Bounding box of the objects; false when none has points.</summary>
        public static bool Bounds(IEnumerable<int> ids, double[] low, double[] high)
        {
            bool any = false;
            foreach (int id in ids)
                foreach (double[] p in Points(id))
                {
                    for (int k = 0; k < 3; k++)
                    {
                        if (!any || p[k] < low[k]) low[k] = p[k];
                        if (!any || p[k] > high[k]) high[k] = p[k];
                    }
                    any = true;
                }
            return any;
        }

        /// <summary>Length of a line, arc or outline (a group: sum of its members).</summary>
        public static double Length(int id)
        {
            double sum = 0;
            foreach (Entity e in Tree(id))
            {
                List<double[]> pts;
                if (e.Obj is XPLINE) { pts = new List<double[]>(); AddTriples(pts, ((XPLINE)e.Obj).body); }
                else if (e.Obj is ELARC) pts = ArcPoints((ELARC)e.Obj, 720);
                else if (e.Obj is HATCH) { pts = new List<double[]>(); AddTriples(pts, ((HATCH)e.Obj).PContNodes); }
                else continue;
                for (int i = 1; i < pts.Count; i++) sum += Dist(pts[i - 1], pts[i]);
            }
            return sum;
        }

        /// <summary>Area enclosed by an outline, arc or hatch (projected on its own plane), or of a mesh's faces.</summary>
        public static double Area(int id)
        {
            double sum = 0;
            foreach (Entity e in Tree(id))
            {
                List<double[]> pts = new List<double[]>();
                if (e.Obj is XPLINE) AddTriples(pts, ((XPLINE)e.Obj).body);
                else if (e.Obj is ELARC && ((ELARC)e.Obj).ela_type != 0) { ELARC a = (ELARC)e.Obj; sum += Math.PI * PolyArea(new List<double[]> { a.center, a.X_axis, a.Y_axis }) * 2; continue; }
                else if (e.Obj is ELARC) pts = ArcPoints((ELARC)e.Obj, 720);
                else if (e.Obj is HATCH) { AddTriples(pts, ((HATCH)e.Obj).PContNodes); sum += PolyArea(pts); pts.Clear(); AddTriples(pts, ((HATCH)e.Obj).MContNodes); sum -= PolyArea(pts); continue; }
                else if (e.Obj is MESH3) { sum += MeshArea((MESH3)e.Obj); continue; }
                else continue;
                sum += PolyArea(pts);
            }
            return sum;
        }

        static double PolyArea(List<double[]> p)
        {
            double[] n = new double[3];
            for (int i = 0; i < p.Count; i++)
            {
                double[] a = p[i], b = p[(i + 1) % p.Count];
                n[0] += a[1] * b[2] - a[2] * b[1];
                n[1] += a[2] * b[0] - a[0] * b[2];
                n[2] += a[0] * b[1] - a[1] * b[0];
            }
            return Math.Sqrt(n[0] * n[0] + n[1] * n[1] + n[2] * n[2]) / 2;
        }

        static double MeshArea(MESH3 m)
        {
            double sum = 0;
            if (m.Exts == null) return 0;
            foreach (EXT3D x in m.Exts)
            {
                if (x == null || x.faces == null || x.edges == null || x.vertices == null) continue;
                for (int f = 0; f + 2 < x.faces.Length; f += 3)
                {
                    if (x.faces[f] * 3 + 2 >= x.edges.Length || x.faces[f + 1] * 3 + 2 >= x.edges.Length) continue;
                    List<double[]> tri = new List<double[]>();
                    foreach (int i in x.get_vertices(f / 3))
                        if (i >= 0 && i * 3 + 2 < x.vertices.Length) tri.Add(new[] { x.vertices[i * 3], x.vertices[i * 3 + 1], x.vertices[i * 3 + 2] });
                    if (tri.Count == 3) sum += PolyArea(tri);
                }
            }
            return sum;
        }

        public static double Dist(double[] a, double[] b)
        {
            double dx = a[0] - b[0], dy = a[1] - b[1], dz = a[2] - b[2];
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        static string F(double v)
        {
            return Math.Round(v, 3).ToString("0.###", CultureInfo.InvariantCulture);
        }

        static string P(double[] p)
        {
            return "(" + F(p[0]) + " " + F(p[1]) + " " + F(p[2]) + ")";
        }

        /// <summary>One line per object: id, type, name, kind, layer, colour, bounds, length, area, data, members.</summary>
        public static string Dump()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("drawing: ").Append(Objects.Count).Append(" objects").AppendLine();
            if (View != null)
                sb.Append("  view: angles ").Append(P(View.Take(3).Select(a => a * 180 / Math.PI).ToArray())).Append(" degrees, scale ").Append(F(View[3]))
                  .Append(", corner (").Append(F(View[4])).Append(' ').Append(F(View[5])).Append(')').AppendLine();
            foreach (Entity e in Objects.Values)
            {
                OBJECT o = e.Obj;
                sb.Append("  #").Append(e.Id).Append(' ').Append(TypeName(e));
                if (!string.IsNullOrEmpty(o.name)) sb.Append(" name=\"").Append(o.name).Append('"');
                if (!string.IsNullOrEmpty(o.kind)) sb.Append(" kind=\"").Append(o.kind).Append('"');
                if (!string.IsNullOrEmpty(e.Comment)) sb.Append(" comment=\"").Append(e.Comment).Append('"');
                sb.Append(" layer=").Append(o.layer).Append(" color=").Append(o.color);
                if (!o.visible) sb.Append(" hidden");
                if (Marked.Contains(e.Id)) sb.Append(" marked");
                if (e.Owner >= 0) sb.Append(" in=#").Append(e.Owner);
                if (e.Parent >= 0) sb.Append(" parent=#").Append(e.Parent);
                if (e.IsGroup) sb.Append(" members=[").Append(string.Join(" ", e.Members.Select(m => "#" + m))).Append(']');
                if (o is TEXT2) sb.Append(" text=\"").Append(((TEXT2)o).str).Append('"');
                if (o.line_width != 0) sb.Append(" width=").Append(F(o.line_width));
                double[] lo = new double[3], hi = new double[3];
                if (Bounds(new[] { e.Id }, lo, hi)) sb.Append(" box=").Append(P(lo)).Append('-').Append(P(hi));
                if (!e.IsGroup)
                {
                    double len = Length(e.Id), area = Area(e.Id);
                    if (len > 0) sb.Append(" length=").Append(F(len));
                    if (area > 1e-9) sb.Append(" area=").Append(F(area));
                }
                foreach (KeyValuePair<Guid, byte[]> d in e.Data) sb.Append(" data{").Append(d.Key).Append("}=").Append(d.Value == null ? 0 : d.Value.Length).Append('b');
                foreach (KeyValuePair<Guid, double[]> d in e.Verts) sb.Append(" verts{").Append(d.Key).Append("}=").Append(d.Value == null ? 0 : d.Value.Length);
                if (e.Material != null && e.Material.Pigm != null && e.Material.Pigm.Image != null)
                {
                    sb.Append(" texture=").Append(e.Material.Pigm.Image.patt);
                    // Where the picture lies: the sizes its unit square is stretched to, at the point its centre goes to.
                    Tform t = e.Material.Pigm.tform;
                    if (t != null && !t.dir.SequenceEqual(new Tform().dir))
                    {
                        double[] c = new double[3], x = new double[3], y = new double[3], z = new double[3];
                        t.tformVector(c, new double[3], false); t.tformVector(x, new[] { 1.0, 0, 0 }, false);
                        t.tformVector(y, new[] { 0, 1.0, 0 }, false); t.tformVector(z, new[] { 0, 0, 1.0 }, false);
                        sb.Append(" map=").Append(P(new[] { Dist(x, c), Dist(y, c), Dist(z, c) })).Append('@').Append(P(c));
                    }
                }
                if (e.Modified) sb.Append(" modified");
                if (MarkBuf.Contains(e.Id)) sb.Append(" selected");
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
