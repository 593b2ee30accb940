// Stand-in for the CAD host program: the script runner. It starts tools as the host does
// (new T(), StartTool(), the editor callbacks, exit/OnRestore, StopTool) and answers their
// requests and dialogs from the script lines (see the README).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CadHost
{
    /// <summary>
    /// Runs a text script of host commands against the plug-in tools and records every step as
    /// output lines, with failures written as lines starting with "! ". Run takes a lock so that
    /// one script runs at a time, puts the Script object in Session.Input and a prefixed writer in
    /// Session.Log, clears the drawing and starts a 30 ms timer; once Main is done, the finally
    /// block restores the old input and log and clears the editors and the tool. Main reads the
    /// kept lines in order: tool and end lines start and stop tools, add, data, mark and texture
    /// lines build drawing objects, dialog words go to the top form, and editor words go to the
    /// active editor. When a tool asks for a point, value, pick or file, Ask answers with the next
    /// script line if its word fits, and otherwise reports the request as cancelled. While a modal
    /// dialog or an editor blocks inside a line, OnTick sends the next lines through BeginInvoke,
    /// so a dialog opened by a click still gets the ticks for its own lines.
    /// </summary>
    public class Script : IHostInput
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] DialogWords = { "set", "press", "ok", "cancel", "shot", "activate", "wait" };
        static readonly string[] EditorWords = { "point", "value", "key", "mouse", "setup", "ok", "cancel", "esc" };

        readonly Queue<KeyValuePair<int, string>> _lines = new Queue<KeyValuePair<int, string>>();
        readonly TextWriter _out;
        readonly Dictionary<Form, int> _acted = new Dictionary<Form, int>();
        readonly HashSet<Form> _activated = new HashSet<Form>(), _busy = new HashSet<Form>();
        static readonly MethodInfo ActivateForm = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        int _tick, _closedTick = -10;
        int _unanswered;
        bool _pending, _inLine;

        Script(string text, TextWriter output)
        {
            int n = 0;
            foreach (string raw in text.Replace("\r", "").Split('\n'))
            {
                n++;
                string l = raw.Trim();
                if (l.Length > 0 && !l.StartsWith("#")) _lines.Enqueue(new KeyValuePair<int, string>(n, l));
            }
            _out = output;
        }

        /// <summary>Runs a script on an empty drawing and returns what the host printed.</summary>
        public static string Run(string text)
        {
            return Run(text, null);
        }

        /// <summary>As Run(text), also echoing each printed line to echo.</summary>
        public static string Run(string text, TextWriter echo)
        {
            lock (Gate) return RunOne(text, echo);
        }

        /// <summary>One script at a time: the drawing and the session are the host's, shared.</summary>
        static readonly object Gate = new object();

        static string RunOne(string text, TextWriter echo)
        {
            StringWriter sw = new StringWriter();
            TextWriter w = echo == null ? (TextWriter)sw : new Tee(sw, echo);
            Script s = new Script(text, w);
            IHostInput oldInput = Session.Input;
            TextWriter oldLog = Session.Log;
            Session.Input = s;
            Session.Log = new Prefixed(w, "  trace: ");
            Drawing.Clear();
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += s.OnTick;
            timer.Start();
            try { s.Main(); }
            finally
            {
                timer.Stop();
                timer.Dispose();
                Session.Input = oldInput;
                Session.Log = oldLog;
                Session.Editors.Clear();
                Session.Tool = null;
            }
            return sw.ToString();
        }

        void Say(string line) { _out.WriteLine(line); }

        void Fail(int n, string msg) { Say("! line " + n + ": " + msg); }

        static string Word(string line) { int i = line.IndexOf(' '); return (i < 0 ? line : line.Substring(0, i)).ToLowerInvariant(); }

        static string Rest(string line) { int i = line.IndexOf(' '); return i < 0 ? "" : line.Substring(i + 1).Trim(); }

        static double[] Nums(string line)
        {
            return Rest(line).Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, Inv)).ToArray();
        }

        static double[] Pt(double[] v) { return new[] { v.Length > 0 ? v[0] : 0, v.Length > 1 ? v[1] : 0, v.Length > 2 ? v[2] : 0 }; }

        static bool IsDialogWord(string w) { return DialogWords.Contains(w); }

        #region main loop
        void Main()
        {
            CadModuleBase tool = null;
            string toolName = null;
            while (_lines.Count > 0)
            {
                KeyValuePair<int, string> l = _lines.Dequeue();
                string w = Word(l.Value);
                _inLine = true;
                try
                {
                    if (w == "tool" || w == "end")
                    {
                        if (tool != null) EndTool(tool, toolName);
                        tool = null;
                        if (w == "tool") { toolName = Rest(l.Value); tool = StartTool(l.Key, toolName); }
                    }
                    else if (w == "add") Add(l.Key, l.Value);
                    else if (w == "print") Say(Drawing.Dump().TrimEnd());
                    else if (w == "data" || w == "mark") Attach(l.Key, w, Rest(l.Value));
                    else if (w == "texture") Texture(l.Key, Rest(l.Value));
                    else if (IsDialogWord(w) && WaitForm() != null) DoDialog(TopForm(), l.Key, l.Value);
                    else if (Session.Active != null && EditorWords.Contains(w)) ToEditor(Session.Active, l.Key, l.Value);
                    else Fail(l.Key, "nothing asks for \"" + l.Value + "\"");
                }
                catch (Exception e) { Crash(e); }
                _inLine = false;
                Application.DoEvents();
            }
            if (tool != null) EndTool(tool, toolName);
        }

        void Crash(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string[] frames = (e.StackTrace ?? "").Split('\n').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            string own = frames.FirstOrDefault(s => !s.StartsWith("at System.") && !s.StartsWith("at Mono.") && !s.StartsWith("at (wrapper"));
            string at = (frames.FirstOrDefault() ?? "") + (own != null && own != frames[0] ? " ... " + own : "");
            Say("! exception " + e.GetType().Name + ": " + e.Message + " " + at);
        }

        CadModuleBase StartTool(int n, string name)
        {
            Say("> tool " + name);
            Type t = Tools(null).FirstOrDefault(x => PluginName(x) == name);
            if (t == null) { Fail(n, "no tool [Plugin(\"" + name + "\")]"); SkipTool(); return null; }
            CadModuleBase m;
            try { m = (CadModuleBase)Activator.CreateInstance(t); }
            catch (Exception e) { Crash(e); SkipTool(); return null; }
            string state = Shown(m, out string entry);
            if (state != "shown" && state != "no toolbar entry") { Say("  " + name + ": " + state + "; not started"); SkipTool(); return null; }
            Session.Tool = m;
            Session.Editors.Clear();
            Drawing.Selection.Clear();
            Drawing.Selection.UnionWith(Drawing.Marked);
            try { m.StartTool(); }
            catch (Exception e) { Crash(e); }
            return m;
        }

        void SkipTool()
        {
            while (_lines.Count > 0 && Word(_lines.Peek().Value) != "tool" && Word(_lines.Peek().Value) != "end") _lines.Dequeue();
        }

        void EndTool(CadModuleBase tool, string name)
        {
            foreach (Editor e in Session.Editors.ToArray()) Say("  editor " + e.GetType().Name + " still running");
            Session.Editors.Clear();
            try { tool.StopTool(); } catch (Exception e) { Crash(e); }
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != Session.Window && f.Visible).ToArray())
            {
                Say("  form \"" + f.Text + "\" (" + f.GetType().Name + ") left open: closed");
                try { f.Close(); } catch (Exception e) { Crash(e); }
            }
            Application.DoEvents();
            // A closed dialog the tool keeps, and a form the tool or such a dialog keeps in a field, shown or not, is
            // released here, not later by the finalizer, away from the window thread.
            HashSet<Form> kept = new HashSet<Form>(ToolDialogs.Where(f => !f.IsDisposed));
            foreach (object o in new object[] { tool }.Concat(kept.ToArray())) Kept(o, kept);
            foreach (Form f in kept.Where(f => !f.IsDisposed).ToArray())
                try { f.Dispose(); } catch (Exception e) { Crash(e); }
            ToolDialogs.Clear();
            Session.Tool = null;
            Say("< " + name);
            Say(Drawing.Dump().TrimEnd());
        }
        #endregion

        /// <summary>The forms o keeps in its fields, and those they keep.</summary>
        static void Kept(object o, HashSet<Form> found)
        {
            foreach (FieldInfo fi in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (typeof(Form).IsAssignableFrom(fi.FieldType) && fi.GetValue(o) is Form f && !f.IsDisposed && found.Add(f)) Kept(f, found);
        }

        #region tools and the demo edition
        static string PluginName(Type t)
        {
            PluginAttribute a = t.GetCustomAttributes(typeof(PluginAttribute), false).FirstOrDefault() as PluginAttribute;
            return a == null ? null : a.Name;
        }

        /// <summary>Whether the edition shows the tool: its toolbar entries against bcadVers.Tools(edition).</summary>
        static string Shown(CadModuleBase m, out string entries)
        {
            int tools = bcadVers.Tools(CadModuleBase.Edition);
            List<ToolUIEnrty> list;
            entries = "";
            try { list = (m.GetUIInfo(CadModuleBase.LanguageID, tools) ?? new ToolUIEnrty[0]).Where(x => x != null).ToList(); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                return "no toolbar entry (GetUIInfo: " + e.GetType().Name + ": " + e.Message + ")";
            }
            entries = string.Join("; ", list.Select(x => x._categoryName + " / " + x._panelName + " / " + x._toolName));
            if (list.Count == 0) return "no toolbar entry";
            return list.Any(x => (x._configuration & tools) != 0) ? "shown" : "locked in the demo edition";
        }

        /// <summary>
        /// The [Plugin] classes of the assemblies in folder; with no folder, those already loaded and beside
        /// this program first, then those of the plug-in folder (getAppletDir()).
        /// </summary>
        static IEnumerable<Type> Tools(string folder)
        {
            if (folder != null) return Scan(Load(folder));
            return Scan(AppDomain.CurrentDomain.GetAssemblies().Concat(Load(Path.GetDirectoryName(typeof(Script).Assembly.Location))))
                .Concat(Scan(Load(CadModuleBase.getAppletDir())));
        }

        static IEnumerable<Assembly> Load(string dir)
        {
            if (!Directory.Exists(dir)) yield break;
            foreach (string f in Directory.GetFiles(dir, "*.dll").OrderBy(x => x))
            {
                Assembly a = null;
                try { a = Assembly.LoadFrom(f); } catch { }
                if (a != null) yield return a;
            }
        }

        static IEnumerable<Type> Scan(IEnumerable<Assembly> asms)
        {
            foreach (Assembly a in asms.Distinct())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                catch { continue; }
                foreach (Type t in types)
                {
                    bool ok;
                    try { ok = !t.IsAbstract && typeof(CadModuleBase).IsAssignableFrom(t) && PluginName(t) != null; } catch { ok = false; }
                    if (ok) yield return t;
                }
            }
        }

        /// <summary>The tools of the plug-in assemblies in folder: name, toolbar entries, shown or locked.</summary>
        public static string List(string folder)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("edition: demo (bcadVers.Demo_v = " + CadModuleBase.Edition + "), tool set " + bcadVers.Tools(CadModuleBase.Edition));
            foreach (Type t in Tools(folder).OrderBy(PluginName, StringComparer.Ordinal))
            {
                string state, entries = "";
                try { state = Shown((CadModuleBase)Activator.CreateInstance(t), out entries); }
                catch (Exception e)
                {
                    while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                    state = "cannot be made (" + e.GetType().Name + ": " + e.Message + ")";
                }
                sb.Append(PluginName(t)).Append("  [").Append(entries).Append("]  ").Append(state).Append("  (").Append(t.Assembly.GetName().Name).AppendLine(")");
            }
            return sb.ToString();
        }
        #endregion

        #region host objects
        void Add(int n, string line)
        {
            string rest = Rest(line), kind = Word(rest);
            string args = Rest(rest);
            Func<double[]> nums = () => args.Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, Inv)).ToArray();
            int id;
            switch (kind)
            {
                case "line": { double[] v = nums(); id = CadModuleBase.createPLine(v, 0, -1); break; }
                case "rect": { double[] v = nums(); id = CadModuleBase.createRect(new[] { v[0], v[1], 0 }, v[2], v[3]); break; }
                case "circle": { double[] v = nums(); id = CadModuleBase.createCircleA(new[] { v[0], v[1], 0 }, v[2]); break; }
                case "point": { double[] v = nums(); id = CadModuleBase.createPoint(Pt(v), false); break; }
                case "box": { double[] v = nums(); id = CadModuleBase.createBox(new[] { v[0], v[1], v[2] }, v[3], v[4], v[5], 1, 1, 1); break; }
                case "text":
                    {
                        string[] p = args.Split(new[] { ' ' }, 3);
                        id = CadModuleBase.createText2D(new[] { double.Parse(p[0], Inv), double.Parse(p[1], Inv), 0 }, p.Length > 2 ? p[2] : "");
                        break;
                    }
                default: Fail(n, "add what? line|rect|circle|point|box|text"); return;
            }
            Say("  added #" + id + " " + kind);
        }

        /// <summary>'data ID GUID': a data block under GUID on object ID; 'mark ID ...': objects selected before a tool.</summary>
        void Attach(int n, string w, string args)
        {
            string[] a = args.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (w == "data") CadModuleBase.setObjectData(int.Parse(a[0].TrimStart('#'), Inv), new Guid(a[1]), new byte[4], false);
                else foreach (string x in a) Drawing.Marked.Add(int.Parse(x.TrimStart('#'), Inv));
            }
            catch (Exception e) { Fail(n, w + ": " + e.Message); }
        }

        /// <summary>
        /// 'texture ID [ID ...] FILE': gives the objects a material whose pigment is the picture FILE (a
        /// texture of the bank), laid flat, as the host's material command does.
        /// </summary>
        void Texture(int n, string args)
        {
            string[] a = args.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (a.Length < 2 || IMAGE.loadMaterialPattern(null, a[a.Length - 1]) != 0) { Fail(n, "texture: no picture file"); return; }
            try
            {
                for (int i = 0; i + 1 < a.Length; i++)
                {
                    Entity e = Drawing.Find(int.Parse(a[i].TrimStart('#'), Inv));
                    if (e == null) { Fail(n, "texture: no object " + a[i]); continue; }
                    MATERIAL m = Drawing.GetMaterial(e.Id);
                    m.Pigm = new PIGM { Type = PIGM.BMT_IMAGE, Mmode = PIGM.TMM_PLANAR, Apply = 1, Image = new IMAGE { patt = a[a.Length - 1] } };
                    e.Material = m;
                    if (e.Obj is MESH3) ((MESH3)e.Obj).Material = m;
                }
            }
            catch (Exception e) { Fail(n, "texture: " + e.Message); }
        }
        #endregion

        #region requests (IHostInput)
        int Ask(string what, string prompt, Func<string, bool> fits, Func<string, int> answer)
        {
            string head = _lines.Count > 0 ? _lines.Peek().Value : null;
            string w = head == null ? null : Word(head);
            if (w == "esc" || (w == "cancel" && TopForm() == null))
            {
                _lines.Dequeue();
                Say("  ask " + what + " \"" + prompt + "\" -> cancelled");
                return 1;
            }
            if (head == null || !fits(w))
            {
                Say("  ask " + what + " \"" + prompt + "\" -> no answer in the script: cancelled");
                // A tool that asks again on every cancel would never end: after many, the host stops it.
                if (++_unanswered > 50) throw new OperationCanceledException("the tool keeps asking with no answer in the script");
                return 1;
            }
            _unanswered = 0;
            KeyValuePair<int, string> l = _lines.Dequeue();
            try { return answer(l.Value); }
            catch (Exception e) { Fail(l.Key, e.Message); return 1; }
        }

        public int GetPoint(string prompt, double[] coord)
        {
            return Ask("point", prompt, w => w == "point", l =>
            {
                double[] p = Pt(Nums(l));
                Array.Copy(p, coord, Math.Min(3, coord.Length));
                Say("  ask point \"" + prompt + "\" -> " + string.Join(" ", p.Select(x => x.ToString(Inv))));
                return 0;
            });
        }

        public int GetValue(string prompt, double[] value)
        {
            return Ask("value", prompt, w => w == "value", l =>
            {
                value[0] = Nums(l)[0];
                Say("  ask value \"" + prompt + "\" -> " + value[0].ToString(Inv));
                return 0;
            });
        }

        public int[] Pick(string prompt, bool single, int type, double[] coord)
        {
            int[] r = null;
            Ask("pick", prompt, w => w == "pick", l =>
            {
                List<int> ids = new List<int>();
                foreach (string a in Rest(l).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    ids.Add(a == "last" ? Drawing.LastId : int.Parse(a.TrimStart('#'), Inv));
                r = single ? ids.Take(1).ToArray() : ids.ToArray();
                double[] lo = new double[3], hi = new double[3];
                if (coord != null && r.Length > 0 && Drawing.Bounds(r.Take(1), lo, hi))
                    for (int k = 0; k < Math.Min(3, coord.Length); k++) coord[k] = (lo[k] + hi[k]) / 2;
                Say("  ask pick \"" + prompt + "\" -> " + string.Join(" ", r.Select(x => "#" + x)));
                return 0;
            });
            return r;
        }

        public string GetFile(string prompt)
        {
            string r = null;
            Ask("file", prompt, w => w == "file", l => { r = Rest(l); Say("  ask file \"" + prompt + "\" -> " + r); return 0; });
            return r;
        }
        #endregion

        #region editors
        static int Flags(double[] v, int at) { return v.Length > at ? (int)v[at] : 0; }

        void ToEditor(Editor ed, int n, string line)
        {
            string w = Word(line);
            Say("  " + ed.GetType().Name + " <- " + line);
            switch (w)
            {
                case "point":
                    {
                        double[] p = Pt(Nums(line));
                        ed.onMouseMove(0, p);
                        ed.onLButtonDw(0, p);
                        if (Session.Active == ed) ed.onLButtonUp(0, p);
                        break;
                    }
                case "value":
                    {
                        double[] v = Nums(line);
                        if (ed.KeyboardAction == Editor.onKeybVertex) ed.onKeyboard(Pt(v), v.Length);
                        else { ed.onKeyboard(Pt(v), 1); ed.onValue(v[0]); }
                        break;
                    }
                case "key":
                    {
                        string k = Rest(line);
                        char c = k == "esc" ? Editor.KEY_ESC : k == "enter" ? '\r' : k == "space" ? ' ' : k == "tab" ? '\t' : k == "backspace" ? '\b' : k[0];
                        ed.onChar(c);
                        break;
                    }
                case "esc": ed.onChar(Editor.KEY_ESC); break;
                case "setup": ed.Setup(); break;
                case "ok": ed.OnOK(); break;
                case "cancel": ed.OnCancel(); break;
                case "mouse":
                    {
                        string[] a = Rest(line).Split(new[] { ' ' }, 2);
                        double[] v = a.Length > 1 ? a[1].Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, Inv)).ToArray() : new double[0];
                        double[] p = Pt(v);
                        int f = Flags(v, 3);
                        switch (a[0])
                        {
                            case "move": ed.onMouseMove(f, p); break;
                            case "ldown": ed.onLButtonDw(f, p); break;
                            case "lup": ed.onLButtonUp(f, p); break;
                            case "rdown": ed.onRButtonDw(f, p); break;
                            case "rup": ed.onRButtonUp(f, p); break;
                            case "mdown": ed.onMButtonDw(f, p); break;
                            case "mup": ed.onMButtonUp(f, p); break;
                            case "wheel": ed.onMouseWheel(f, (short)(v.Length > 4 ? v[4] : 120), p); break;
                            default: Fail(n, "mouse move|ldown|lup|rdown|rup|mdown|mup|wheel X Y [Z [FLAGS [DELTA]]]"); break;
                        }
                        break;
                    }
            }
        }
        #endregion

        #region dialogs
        /// <summary>The dialogs the running tool has shown; released when it ends.</summary>
        static readonly HashSet<Form> ToolDialogs = new HashSet<Form>();

        /// <summary>The dialog on top; one the tool is still bringing up is waited for a moment.</summary>
        static Form WaitForm()
        {
            for (int i = 0; i < 40 && TopForm() == null && Session.Active == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
            return TopForm();
        }

        static Form TopForm()
        {
            List<Form> shown = Application.OpenForms.Cast<Form>().Where(f => f != Session.Window && f.Visible && !f.IsDisposed).ToList();
            // A modal dialog takes the input, even when a window it owns (a preview) was shown after it.
            Form top = shown.LastOrDefault(f => f.Modal) ?? shown.LastOrDefault();
            if (top != null) ToolDialogs.Add(top);
            return top;
        }

        /// <summary>While a modal dialog runs, the script's dialog lines are applied to it.</summary>
        void OnTick(object sender, EventArgs e)
        {
            _tick++;
            Form f = TopForm();
            if (f != null && !_pending && _activated.Add(f))
            {
                f.FormClosed += delegate { _closedTick = _tick; };
                // As a window manager does (Xvfb has none), a window newly shown is activated: its Activated runs.
                _pending = true;
                f.BeginInvoke((MethodInvoker)delegate
                {
                    _pending = false;
                    try { ActivateForm.Invoke(f, new object[] { System.Windows.Forms.Message.Create(f.Handle, 0x0006 /* WM_ACTIVATE */, (IntPtr)1, IntPtr.Zero) }); }
                    catch (Exception x) { Crash(x); }
                });
                return;
            }
            // A tool that waits for its editor inside a line (its dialog hidden meanwhile) gets the editor's lines here;
            // with none next, the editor is sent Esc, and a tool still waiting after many is stopped.
            if (f == null && _inLine && !_pending && Session.Active != null)
            {
                // A dialog just closed whose loop has not yet returned to its caller: the caller goes on first.
                if (_tick - _closedTick < 3) return;
                Editor ed = Session.Active;
                if (_lines.Count > 0 && EditorWords.Contains(Word(_lines.Peek().Value)))
                {
                    KeyValuePair<int, string> l = _lines.Dequeue();
                    _unanswered = 0;
                    // Run after this tick returns: a click may open a dialog, whose loop must get the ticks for its lines.
                    _pending = true;
                    IntPtr h = Session.Handle;
                    Session.Window.BeginInvoke((MethodInvoker)delegate
                    {
                        _pending = false;
                        try { ToEditor(ed, l.Key, l.Value); } catch (Exception x) { Crash(x); }
                    });
                }
                else if (_tick % 3 == 0)
                {
                    Say("  " + ed.GetType().Name + ": no line for the editor in the script: esc");
                    try
                    {
                        if (++_unanswered > 50 && Session.Tool != null) Session.Tool.StopTool();
                        else ed.onChar(Editor.KEY_ESC);
                    }
                    catch (Exception x) { Crash(x); }
                }
                return;
            }
            // A dialog whose last line is still running (the loop of a dialog it opened, closed, not yet left) waits for it.
            if (f == null || !f.Modal || _pending || _busy.Contains(f)) return;
            int last;
            if (_acted.TryGetValue(f, out last) && _tick - last < 3) return;
            _acted[f] = _tick;
            string head = _lines.Count > 0 ? _lines.Peek().Value : null;
            if (head != null && IsDialogWord(Word(head)))
            {
                KeyValuePair<int, string> l = _lines.Dequeue();
                // Run after this tick returns: a click may open a dialog of its own, whose loop must
                // get the ticks for its lines.
                _pending = true;
                f.BeginInvoke((MethodInvoker)delegate
                {
                    _pending = false;
                    _busy.Add(f);
                    try { DoDialog(f, l.Key, l.Value); } catch (Exception x) { Crash(x); }
                    finally { _busy.Remove(f); }
                });
            }
            else
            {
                Say("  dialog \"" + f.Text + "\" (" + f.GetType().Name + ")" + Message(f) + ": no dialog line in the script: cancelled");
                f.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Raises the dialog's Activated, as a click into it does; with no window manager nothing else does.</summary>
        static void Activate(Form f)
        {
            ActivateForm.Invoke(f, new object[] { System.Windows.Forms.Message.Create(f.Handle, 0x0006 /* WM_ACTIVATE */, (IntPtr)1, IntPtr.Zero) });
        }

        static string Message(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi == null ? "" : " \"" + fi.GetValue(f) + "\"";
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        static string Strip(string s) { return (s ?? "").Replace("&", "").Trim(); }

        /// <summary>Controls named name; "PARENT.NAME" looks inside the control named PARENT.</summary>
        static IEnumerable<Control> Named(Control c, string name)
        {
            int i = name.IndexOf('.');
            if (i < 0) return All(c).Where(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
            Control p = Named(c, name.Substring(0, i)).FirstOrDefault();
            return p == null ? Enumerable.Empty<Control>() : Named(p, name.Substring(i + 1));
        }

        void DoDialog(Form f, int n, string line)
        {
            string w = Word(line), rest = Rest(line);
            Say("  dialog \"" + f.Text + "\" (" + f.GetType().Name + ")" + Message(f) + " <- " + line);
            switch (w)
            {
                case "set":
                    {
                        string name = Word(rest), value = Rest(rest);
                        if (value.Length > 1 && value.StartsWith("\"") && value.EndsWith("\"")) value = value.Substring(1, value.Length - 2);
                        Control c = Named(f, name).FirstOrDefault();
                        if (c == null) { Fail(n, "no control " + name + " in " + f.GetType().Name + " (" + string.Join(" ", All(f).Where(x => x.Name != "").Select(x => x.Name)) + ")"); return; }
                        Set(f, c, value);
                        break;
                    }
                case "press":
                    {
                        // Of two buttons of one name (a hidden panel's and a shown one's) the one that can be clicked.
                        Button b = Named(f, rest).OfType<Button>().OrderBy(x => !x.CanSelect).FirstOrDefault()
                            ?? All(f).OfType<Button>().FirstOrDefault(x => string.Equals(Strip(x.Text), rest, StringComparison.OrdinalIgnoreCase));
                        if (b == null && PressToolOrMenu(f, rest)) break;
                        if (b == null) { Fail(n, "no button " + rest + " in " + f.GetType().Name); return; }
                        Focus(b);
                        b.PerformClick();
                        break;
                    }
                case "activate": Activate(f); break;
                // As a user waits for a dialog's work (a message it shows from its worker) before answering.
                case "wait":
                    for (DateTime end = DateTime.Now.AddMilliseconds(int.Parse(rest)); DateTime.Now < end; ) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    break;
                case "ok": Close(f, DialogResult.OK, f.AcceptButton as Button, "OK"); break;
                case "cancel": Close(f, DialogResult.Cancel, f.CancelButton as Button, "Cancel"); break;
                case "shot":
                    {
                        using (Bitmap bmp = new Bitmap(Math.Max(f.ClientSize.Width, 1), Math.Max(f.ClientSize.Height, 1)))
                        {
                            f.DrawToBitmap(bmp, new Rectangle(Point.Empty, f.ClientSize));
                            Draw(f, Point.Empty, bmp);
                            bmp.Save(rest, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        Say("  saved " + rest);
                        break;
                    }
            }
        }

        /// <summary>A toolbar button (its click goes to the toolbar, as a click does) or a menu item of the form (its field's name), by name.</summary>
        static bool PressToolOrMenu(Form f, string name)
        {
            foreach (ToolBar bar in All(f).OfType<ToolBar>())
                foreach (ToolBarButton tb in bar.Buttons)
                    if (string.Equals(tb.Name, name, StringComparison.OrdinalIgnoreCase) && tb.Enabled)
                    {
                        typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(tb) });
                        return true;
                    }
            // Designer menu items carry no name: the form's field of that name.
            FieldInfo fi = f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.IgnoreCase);
            MenuItem mi = fi == null ? null : fi.GetValue(f) as MenuItem;
            if (mi == null || !mi.Enabled) return false;
            mi.PerformClick();
            return true;
        }

        /// <summary>Paints the visible child controls over the form's picture.</summary>
        static void Draw(Control c, Point at, Bitmap bmp)
        {
            // Mono's list view paints its header and rows in inner controls that its Controls do not list: taken too.
            IEnumerable<Control> kids = c is ListView
                ? (Control[])typeof(Control.ControlCollection).GetMethod("GetAllControls", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c.Controls, null)
                : c.Controls.Cast<Control>();
            foreach (Control x in kids.Reverse())
            {
                if (!x.Visible || x.Width <= 0 || x.Height <= 0) continue;
                Point p = new Point(at.X + x.Left, at.Y + x.Top);
                x.DrawToBitmap(bmp, new Rectangle(p, x.Size));
                // Mono paints no text of an editable drop-down (its text box is no child control): drawn here.
                ComboBox cb = x as ComboBox;
                if (cb != null && cb.DropDownStyle != ComboBoxStyle.DropDownList)
                    using (Graphics g = Graphics.FromImage(bmp)) TextRenderer.DrawText(g, cb.Text, cb.Font, new Rectangle(p.X + 3, p.Y + 3, x.Width - 20, x.Height - 6), cb.ForeColor, TextFormatFlags.Left);
                Draw(x, p, bmp);
            }
        }

        static void Close(Form f, DialogResult r, Button preset, string text)
        {
            Button b = preset ?? All(f).OfType<Button>().FirstOrDefault(x => x.DialogResult == r)
                ?? All(f).OfType<Button>().FirstOrDefault(x => string.Equals(Strip(x.Text), text, StringComparison.OrdinalIgnoreCase));
            if (b != null) { Focus(b); b.PerformClick(); }
            else if (f.Modal) f.DialogResult = r;
            else f.Close();
        }

        /// <summary>As a user does: the control gets the focus, takes the value, and the focus moves on (Leave, Validating).</summary>
        static void Set(Form f, Control c, string value)
        {
            ContainerControl owner = c.Parent == null ? null : c.Parent.GetContainerControl() as ContainerControl;
            if (owner == null) owner = f;
            try { owner.ActiveControl = c; } catch (ArgumentException) { }
            Set(c, value);
            Control next = All(f).FirstOrDefault(x => x != c && x.CanSelect && !(x is ContainerControl) && x.Parent != null && x.Parent.GetContainerControl() == owner)
                ?? All(f).FirstOrDefault(x => x != c && x.CanSelect && !(x is ContainerControl));
            if (next != null) try { ((ContainerControl)next.Parent.GetContainerControl()).ActiveControl = next; } catch (ArgumentException) { }
        }

        /// <summary>A click takes the focus first, so the control left runs its Leave and Validating.</summary>
        static void Focus(Control c)
        {
            ContainerControl owner = c.Parent == null ? null : c.Parent.GetContainerControl() as ContainerControl;
            if (owner != null && c.CanSelect) try { owner.ActiveControl = c; } catch (ArgumentException) { }
        }

        static void Set(Control c, string value)
        {
            if (c is CheckBox) ((CheckBox)c).Checked = Bool(value);
            else if (c is RadioButton && Bool(value)) ((RadioButton)c).PerformClick(); // as a user clicks it: checked, CheckedChanged, Click
            else if (c is RadioButton) ((RadioButton)c).Checked = false;
            else if (c is NumericUpDown) ((NumericUpDown)c).Value = decimal.Parse(value, Inv);
            else if (c is TrackBar) ((TrackBar)c).Value = int.Parse(value, Inv);
            else if (c is TabControl)
            {
                TabControl t = (TabControl)c;
                int i = t.TabPages.Cast<TabPage>().ToList().FindIndex(x => string.Equals(x.Text, value, StringComparison.OrdinalIgnoreCase));
                t.SelectedIndex = i >= 0 ? i : int.Parse(value, Inv);
            }
            else if (c is TreeView)
            {
                // Checked where the tree has check boxes, else selected.
                TreeView t = (TreeView)c;
                TreeNode node = Nodes(t.Nodes).FirstOrDefault(x => string.Equals(x.Text, value, StringComparison.OrdinalIgnoreCase) || x.FullPath == value);
                if (!t.CheckBoxes)
                {
                    t.SelectedNode = node;
                    // Mono's tree forgets its selection with its window, when the dialog closes; Windows keeps it.
                    t.HandleDestroyed += delegate { typeof(TreeView).GetField("pre_selected_node", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(t, node); };
                }
                else if (node == null) throw new ArgumentException("no node " + value + " in " + c.Name);
                else node.Checked = true;
            }
            else if (c is DataGridView)
            {
                // A click into a cell: "ROW COLUMN", the column by name or index.
                DataGridView g = (DataGridView)c;
                string[] rc = value.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                int row = int.Parse(rc[0], Inv), col;
                if (!int.TryParse(rc[1], NumberStyles.Integer, Inv, out col)) col = g.Columns[rc[1]].Index;
                g.CurrentCell = g.Rows[row].Cells[col];
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g, new object[] { new DataGridViewCellEventArgs(col, row) });
            }
            else if (c is ListView)
            {
                // A click on the row whose text (first column) is the value, else the row of that index.
                ListView lv = (ListView)c;
                int i = lv.Items.Cast<ListViewItem>().ToList().FindIndex(x => string.Equals(x.Text, value, StringComparison.OrdinalIgnoreCase));
                ListViewItem item = lv.Items[i >= 0 ? i : int.Parse(value, Inv)];
                lv.SelectedItems.Clear();
                item.Selected = true;
                item.Focused = true;
                Rectangle r = item.Bounds;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + 1, r.Y + r.Height / 2, 0) });
            }
            else if (c is ListControl && !(c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList))
            {
                ListControl lc = (ListControl)c;
                List<object> items = c is ComboBox ? ((ComboBox)c).Items.Cast<object>().ToList() : ((ListBox)c).Items.Cast<object>().ToList();
                int i = items.FindIndex(x => string.Equals(lc.GetItemText(x), value, StringComparison.OrdinalIgnoreCase));
                int k;
                if (i < 0 && int.TryParse(value, NumberStyles.Integer, Inv, out k)) i = k;
                lc.SelectedIndex = i;
            }
            else c.Text = value;
        }

        static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode m in Nodes(n.Nodes)) yield return m;
            }
        }

        static bool Bool(string v) { return v == "1" || string.Equals(v, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(v, "on", StringComparison.OrdinalIgnoreCase); }
        #endregion

        /// <summary>Writes to two writers.</summary>
        class Tee : TextWriter
        {
            readonly TextWriter _a, _b;
            public Tee(TextWriter a, TextWriter b) { _a = a; _b = b; }
            public override Encoding Encoding { get { return Encoding.UTF8; } }
            public override void Write(char value) { _a.Write(value); _b.Write(value); }
            public override void Write(string value) { _a.Write(value); _b.Write(value); }
            public override void WriteLine(string value) { _a.WriteLine(value); _b.WriteLine(value); _b.Flush(); }
        }

        /// <summary>Writes each line with a prefix.</summary>
        class Prefixed : TextWriter
        {
            readonly TextWriter _w; readonly string _p;
            public Prefixed(TextWriter w, string p) { _w = w; _p = p; }
            public override Encoding Encoding { get { return Encoding.UTF8; } }
            public override void WriteLine(string value) { _w.WriteLine(_p + value); }
            public override void Write(string value) { _w.Write(value); }
        }
    }
}
