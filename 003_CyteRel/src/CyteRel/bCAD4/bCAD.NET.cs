/*
 * Exposes a host CAD API to plugin modules as mostly static methods over one shared native API
 * pointer, which SetAPI stores and GetApiImpl checks before use. The marshalling helpers copy
 * managed arrays into buffers from NativeHeap.Allocate so they can be passed to native calls. Most
 * public methods are short overloads that fill in default arguments and forward to a fuller
 * overload of the same name. Geometric edits build a Tform and route through transform. Each
 * module instance is started with StartTool, which runs the abstract bcadmain, and is ended with
 * StopTool and Dispose.
 */
namespace CyteRel.bCAD4 {
    public abstract partial class CadModuleBase : IMainModule, System.Windows.Forms.IWin32Window, System.IDisposable {
        /// <summary>
        /// Set once DisposeManaged has run, so a repeated Dispose() call does not run OnDispose
        /// again.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Native API pointer shared by every module instance; the static constructor sets it to
        /// IntPtr.Zero, and it stays zero until SetAPI is called.
        /// </summary>
        private static System.IntPtr _impl;
        public static int pageTrace;
        public static int pageStatistics;
        public static int rubberNone;
        public static int rubberLine;
        public static int rubberBox;
        public static int rubberCircle;
        /// <summary>
        /// Object-type filters for the pick and query methods; apart from pickAll and pickAllSplit,
        /// each is a single bit, so several can be OR-ed into one object_type mask.
        /// </summary>
        public static int pickAll;
        public static int pickAllSplit;
        public static int pickWire;
        public static int pickXpline;
        public static int pickElarc;
        public static int pickHatch;
        public static int pickText;
        public static int pickPoint;
        public static int pickCamera;
        public static int pickMesh;
        public static int pickLight;
        public static int pickSpot;
        public static int textured;
        public static int typeGroup;
        /// <summary>
        /// Input-source flags, each a distinct single bit above bit 23, so they can be combined
        /// with small integer values in one argument.
        /// </summary>
        public static int KEYBOARD_FLAG;
        public static int FROMMOUSE_FLAG;
        public static int MOUSEANGLE_FLAG;
        public static int MOUSELEN_FLAG;
        /// <summary>
        /// A single shared transform; the instance constructor replaces it with a new Tform, so
        /// creating any module resets it for all modules.
        /// </summary>
        public static Tform LPC_tform;
        /// <summary>
        /// Returned by getLanguageID; the static constructor sets it to 1033 until something
        /// reassigns it.
        /// </summary>
        public static int LanguageID;
        public static int ela_circle;
        public static int ela_complete;

        public abstract void bcadmain();

        public abstract System.Collections.Generic.IEnumerable<ToolUIEnrty> GetUIInfo(int langIDint, int usedTools);

        /// <summary>
        /// Reinterprets the stored IntPtr as the API interface pointer with no check; callers that
        /// need validation go through GetApiImpl.
        /// </summary>
        private static unsafe bcadapi.IBcadAPI* _apiImpl {
            get {
                return (bcadapi.IBcadAPI*)_impl.ToPointer();
            }
        }

        public static System.IntPtr ApiHandle {
            get {
                return _impl;
            }
        }

        /// <summary>
        /// Stores the pointer in a static field, so one call wires the API for every module
        /// instance.
        /// </summary>
        internal static unsafe void SetAPI(bcadapi.IBcadAPI* pImpl) {
            _impl = new System.IntPtr((void*)pImpl);
        }

        internal unsafe bcadapi.IBcadAPI* GetApiImpl() {
            bcadapi.IBcadAPI* api = _apiImpl;
            // Rejects the pointer when it is null, or when the int at byte offset 4 of the
            // pointed-to block differs from the expected marker. In both cases it returns null
            // rather than throwing, so callers must test the result before using it.
            if (api == null || *(int*)((byte*)api + 4) != 305419896) {
                return null;
            }
            return api;
        }

        /// <summary>
        /// Copies the list into a native int buffer. A null or empty list yields a null pointer
        /// rather than a zero-length allocation.
        /// </summary>
        internal static unsafe int* ConvertIntArray(System.Collections.Generic.List<int> objects) {
            if (objects == null || objects.Count == 0) {
                return null;
            }
            uint count = (uint)objects.Count;
            // Byte size is count × 4, clamped to uint.MaxValue when the multiplication would
            // overflow 32 bits. For example, 3 items request 12 bytes.
            uint size = count <= 1073741823u ? count * 4u : uint.MaxValue;
            int* buffer = (int*)NativeHeap.Allocate(size);
            for (int i = 0; i < objects.Count; i++) {
                buffer[i] = objects[i];
            }
            return buffer;
        }

        /// <summary>
        /// Array version of the list copy above, with the same null-or-empty rule and the same size
        /// clamp.
        /// </summary>
        internal static unsafe int* ConvertIntArray(int[] objects) {
            if (objects == null || objects.Length == 0) {
                return null;
            }
            uint count = (uint)objects.Length;
            uint size = count <= 1073741823u ? count * 4u : uint.MaxValue;
            int* buffer = (int*)NativeHeap.Allocate(size);
            for (int i = 0; i < objects.Length; i++) {
                buffer[i] = objects[i];
            }
            return buffer;
        }

        /// <summary>
        /// Wraps one value in a freshly allocated 4-byte native buffer; unlike the array forms,
        /// this overload never returns null itself.
        /// </summary>
        internal static unsafe int* ConvertIntArray(int @object) {
            int* buffer = (int*)NativeHeap.Allocate(4u);
            *buffer = @object;
            return buffer;
        }

        /// <summary>
        /// Copies bytes one to one, so the buffer size equals data.Length; null or empty input
        /// gives null.
        /// </summary>
        internal static unsafe byte* ConvertCharArray(byte[] data) {
            if (data == null || data.Length == 0) {
                return null;
            }
            byte* buffer = (byte*)NativeHeap.Allocate((uint)data.Length);
            for (int i = 0; i < data.Length; i++) {
                buffer[i] = data[i];
            }
            return buffer;
        }

        internal static unsafe double* ConvertDoubleArray(double[] data) {
            if (data == null || data.Length == 0) {
                return null;
            }
            uint count = (uint)data.Length;
            // Eight bytes per double, clamped to uint.MaxValue past 536870911 items; for example,
            // 4 doubles request 32 bytes.
            uint size = count <= 536870911u ? count * 8u : uint.MaxValue;
            double* buffer = (double*)NativeHeap.Allocate(size);
            for (int i = 0; i < data.Length; i++) {
                buffer[i] = data[i];
            }
            return buffer;
        }

        /// <summary>
        /// Same copy as ConvertDoubleArray, but the pointer is handed back as bytes, so the native
        /// side sees 8 × data.Length raw bytes.
        /// </summary>
        internal static unsafe byte* ConvertDouble2CharArray(double[] data) {
            if (data == null || data.Length == 0) {
                return null;
            }
            uint count = (uint)data.Length;
            uint size = count <= 536870911u ? count * 8u : uint.MaxValue;
            double* buffer = (double*)NativeHeap.Allocate(size);
            for (int i = 0; i < data.Length; i++) {
                buffer[i] = data[i];
            }
            return (byte*)buffer;
        }

        /// <summary>
        /// Copies 64-bit values using the same 8-byte sizing and clamp as the double helpers.
        /// </summary>
        internal static unsafe ulong* ConvertGuidArray(ulong[] guids) {
            uint count = (uint)guids.Length;
            uint size = count <= 536870911u ? count * 8u : uint.MaxValue;
            ulong* buffer = (ulong*)NativeHeap.Allocate(size);
            for (int i = 0; i < guids.Length; i++) {
                buffer[i] = guids[i];
            }
            return buffer;
        }

        /// <summary>
        /// Resets the shared LPC_tform as a side effect of constructing any instance.
        /// </summary>
        protected CadModuleBase() {
            _disposed = false;
            LPC_tform = new Tform();
        }

        protected virtual void OnDispose() {
        }

        /// <summary>
        /// Passes this module as the owner window through its IWin32Window implementation, so the
        /// form is parented to the host.
        /// </summary>
        protected void ShowForm(System.Windows.Forms.Form form) {
            form.Show(this);
        }

        /// <summary>
        /// Blocks until the dialog closes and returns its result; this module is the dialog's
        /// owner.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowModalForm(System.Windows.Forms.Form form) {
            return form.ShowDialog(this);
        }

        /// <summary>
        /// Runs the subclass hook first and then native cleanup, and sets the flag only after both,
        /// so the whole sequence runs at most once.
        /// </summary>
        private void DisposeManaged() {
            if (!_disposed) {
                OnDispose();
                ReleaseUnmanaged();
                _disposed = true;
            }
        }

        private void ReleaseUnmanaged() {
        }

        /// <summary>
        /// Both drawRect overloads forward with an extra false argument.
        /// </summary>
        internal void drawRect(double[] point, int x, int y, bool part) {
            drawRect(point, x, y, part, false);
        }

        internal void drawRect(int x0, int y0, int x1, int y1, bool part) {
            drawRect(x0, y0, x1, y1, part, false);
        }

        /// <summary>
        /// Code page 1251 text encoding, used for converting strings to and from ANSI bytes.
        /// </summary>
        public static System.Text.Encoding encodingAnsi() {
            return System.Text.Encoding.GetEncoding(1251);
        }

        /// <summary>
        /// Plugin folder is the process base directory plus "Plugins\", with the trailing separator
        /// included.
        /// </summary>
        public static string getAppletDir() {
            return System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Plugins\\");
        }

        public static string getArguments() {
            return "";
        }

        public static int getLanguageID() {
            return LanguageID;
        }

        public static void setTformIdentity() {
            setTform(new Tform());
        }

        /// <summary>
        /// getViewTform() returns null when the query fails, so setTform then receives null.
        /// </summary>
        public static void setTformByView() {
            setTform(getViewTform());
        }

        public static string getbCADDir() {
            return System.AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Runs the module body synchronously and always reports 0, whatever bcadmain did.
        /// </summary>
        public virtual int StartTool() {
            bcadmain();
            return 0;
        }

        /// <summary>
        /// Clears every object mark when the tool stops.
        /// </summary>
        public virtual void StopTool() {
            objectUnMarkAll();
        }

        public virtual void OnRestore(Editor prev, int res) {
        }

        public virtual void OnInit() {
        }

        public virtual bool Invalid() {
            return false;
        }

        /// <summary>
        /// Forwards with level 0.
        /// </summary>
        public static void traceMessage(string str) {
            traceMessage(str, 0);
        }

        public static void setTextMode(int mode) {
        }

        public static int getTextMode() {
            return 1;
        }

        /// <summary>
        /// Uses a default Russian prompt meaning "Specify the object".
        /// </summary>
        public static int[] pickObject(bool single_object_flag, int object_type, double[] coord_ret, System.Windows.Forms.Form parentFrame) {
            return pickObject("Укажите объект", single_object_flag, object_type, coord_ret, parentFrame);
        }

        /// <summary>
        /// Default prompt, with false and two zero GUID halves for the trailing parameters.
        /// </summary>
        public static int[] pickObject(bool single_object_flag, int object_type, double[] coord_ret) {
            return pickObject("Укажите объект", single_object_flag, object_type, coord_ret, false, 0ul, 0ul);
        }

        public static int[] pickObject(string prompt, bool single_object_flag, int object_type, double[] coord_ret) {
            return pickObject(prompt, single_object_flag, object_type, coord_ret, false, 0ul, 0ul);
        }

        /// <summary>
        /// Forwards with no GUID filter, given as false plus two zero halves.
        /// </summary>
        public static int[] getSelectedObjects() {
            return getSelectedObjects(false, 0ul, 0ul);
        }

        public static int[] getAllObjects() {
            return getAllObjects(false);
        }

        /// <summary>
        /// Adds false and two zero GUID halves after the visibility flag.
        /// </summary>
        public static int[] getAllObjects(bool visible) {
            return getAllObjects(visible, false, 0ul, 0ul);
        }

        /// <summary>
        /// Inserts false before dontAsk; the other getObject overload below does the same.
        /// </summary>
        public static int[] getObject(double[] point, int object_type, bool dontAsk, System.Guid[] objectGuids) {
            return getObject(point, object_type, false, dontAsk, objectGuids);
        }

        public static int[] getObject(double[] point, int object_type, bool dontAsk) {
            return getObject(point, object_type, false, dontAsk);
        }

        public static int[] getVisibleObjects() {
            return getAllObjects(true);
        }

        public static int[] getCommentedObjects(bool visible) {
            return null;
        }

        public static int[] getObjectsInArea(double[] corner_one, double[] corner_two, bool boxpart, int object_type, bool single, bool dontAsk, ulong[] guids) {
            return getObjectsInArea(corner_one, corner_two, boxpart, object_type, single, dontAsk, guids, false, false);
        }

        /// <summary>
        /// Defaults: single false, dontAsk true, and no GUID filter.
        /// </summary>
        public static int[] getObjectsInArea(double[] corner_one, double[] corner_two, bool boxpart, int object_type) {
            return getObjectsInArea(corner_one, corner_two, boxpart, object_type, false, true, (ulong[])null);
        }

        /// <summary>
        /// All getObjectsBound and getObjectBound short forms default UCS to false and the final
        /// flag to true.
        /// </summary>
        public static int getObjectsBound(int[] objects, double[] low, double[] high) {
            return getObjectsBound(objects, low, high, false, true);
        }

        public static int getObjectsBound(int[] objects, double[] low, double[] high, bool UCS) {
            return getObjectsBound(objects, low, high, UCS, true);
        }

        public static int getObjectsBound(System.Collections.Generic.List<int> objects, double[] low, double[] high) {
            return getObjectsBound(objects, low, high, false, true);
        }

        public static int getObjectsBound(System.Collections.Generic.List<int> objects, double[] low, double[] high, bool UCS) {
            return getObjectsBound(objects, low, high, UCS, true);
        }

        public static int getObjectBound(int @object, double[] low, double[] high) {
            return getObjectBound(@object, low, high, false, true);
        }

        public static int getObjectBound(int @object, double[] low, double[] high, bool UCS) {
            return getObjectBound(@object, low, high, UCS, true);
        }

        public static void holdEditor() {
        }

        public static void fetchEditor() {
        }

        public static int createPLine(double[] triples) {
            return createPLine(triples, 0);
        }

        /// <summary>
        /// createPLine(triples) means mode 0, and both short forms pass -1 as the third argument.
        /// </summary>
        public static int createPLine(double[] triples, int mode) {
            return createPLine(triples, mode, -1);
        }

        /// <summary>
        /// Defaults the numeric arguments to -1 and 0.
        /// </summary>
        public static int createHatch(double[] triples, string pattern) {
            return createHatch(triples, pattern, -1d, 0d);
        }

        public static int createRegularP(double[] c, double radius, double bias, int segments) {
            return createRegularP(c, radius, bias, segments, false);
        }

        public static int createPoint(double[] coord) {
            return createPoint(coord, false);
        }

        /// <summary>
        /// Width and height default to -1, angles to 0, and the font to an empty string, with no
        /// Tform.
        /// </summary>
        public static int createText2D(double[] s, string text) {
            return createText2D(s, text, -1d, -1d, 0d, 0d, "", (Tform)null);
        }

        public static int createText2D(double[] s, string text, double w, double h, double angle, double it_angle, string font) {
            return createText2D(s, text, w, h, angle, it_angle, font, (Tform)null);
        }

        /// <summary>
        /// Packs start and end into one six-element axis array and derives the direction as end −
        /// start. For example, start (0,0,0) and end (0,0,10) give axis [0,0,0,0,0,10] and
        /// direction (0,0,10). Each point needs at least three elements.
        /// </summary>
        public static int createExtrude(int mesh, double[] contour, double[] start, double[] end, int caps) {
            double[] axis = new double[6];
            axis[0] = start[0];
            axis[1] = start[1];
            axis[2] = start[2];
            axis[3] = end[0];
            axis[4] = end[1];
            axis[5] = end[2];
            double[] direction = new double[3];
            direction[0] = end[0] - start[0];
            direction[1] = end[1] - start[1];
            direction[2] = end[2] - start[2];
            return createExtrude(mesh, contour, start, direction, axis, caps);
        }

        /// <summary>
        /// The four calculate* wrappers choose a mode for calculateObject: 0 perimeter, 1 area, 2
        /// surface, 3 volume.
        /// </summary>
        public static double calculatePerimeter(int obj) {
            return calculateObject(0, obj);
        }

        public static double calculateArea(int obj) {
            return calculateObject(1, obj);
        }

        public static double calculateSurface(int obj) {
            return calculateObject(2, obj);
        }

        public static double calculateVolume(int obj) {
            return calculateObject(3, obj);
        }

        public static int setObjectKind(int @object, string comment) {
            return setObjectKind(@object, "", comment);
        }

        /// <summary>
        /// Null data returns -1 before any forwarding call is made.
        /// </summary>
        public static int setObjectData(int obj, System.Guid guid, byte[] data) {
            if (data == null) {
                return -1;
            }
            return setObjectData(obj, guid, data, false);
        }

        /// <summary>
        /// Splits a GUID into two 64-bit halves: id0 holds the first 16 hex digits and id1 the last
        /// 16. It returns -1 on a null pointer or a malformed string and 0 on success.
        /// </summary>
        public static unsafe int GuidToUlongs(System.Guid guid, ulong* id0, ulong* id1) {
            if (id0 == null || id1 == null) {
                return -1;
            }
            // Braces are added around the 36-character hyphenated form, so a valid result is
            // exactly 38 characters long.
            string text = "{" + guid.ToString().ToUpper() + "}";
            if (text.Length != 38) {
                return -1;
            }
            // Checks the braces at positions 0 and 37, hyphens at 9, 14, 19 and 24, and hex digits
            // everywhere else.
            for (int i = 0; i < text.Length; i++) {
                char c = text[i];
                if (i == 0) {
                    if (c != '{') {
                        return -1;
                    }
                } else if (i == 37) {
                    if (c != '}') {
                        return -1;
                    }
                } else if (i == 9 || i == 14 || i == 19 || i == 24) {
                    if (c != '-') {
                        return -1;
                    }
                } else if (!((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f'))) {
                    return -1;
                }
            }
            // high takes the first three groups (8+4+4 digits) and low the last two (4+12), giving
            // 16 digits each.
            string high = (text.Substring(1, 8) + text.Substring(10, 4) + text.Substring(15, 4)).ToUpper();
            string low = (text.Substring(20, 4) + text.Substring(25, 12)).ToUpper();
            *id0 = 0ul;
            *id1 = 0ul;
            // Each step shifts in one 4-bit digit; ToUpper guarantees that letters fall in A–F.
            // For example, 12345678-9abc-def0-1122-334455667788 gives id0 = 0x123456789ABCDEF0 and
            // id1 = 0x1122334455667788.
            for (int i = 0; i < 16; i++) {
                int highDigit = high[i] <= '9' ? high[i] - '0' : high[i] - 'A' + 10;
                *id0 = (*id0 << 4) + (ulong)highDigit;
                int lowDigit = low[i] <= '9' ? low[i] - '0' : low[i] - 'A' + 10;
                *id1 = (*id1 << 4) + (ulong)lowDigit;
            }
            return 0;
        }

        public static byte[] getObjectData(int obj, System.Guid guid) {
            return getObjectData(obj, guid, false);
        }

        /// <summary>
        /// getObjectShape asks getShape for mode 1 and getObjectBody for mode 2.
        /// </summary>
        public static double[] getObjectShape(int obj) {
            return getShape(obj, 1);
        }

        public static double[] getObjectBody(int obj) {
            return getShape(obj, 2);
        }

        public static int loadBlock(string fname, double[] base_Renamed, double[] scale, double[] rotvec, double angle) {
            return loadBlock(fname, base_Renamed, scale, rotvec, angle, true);
        }

        /// <summary>
        /// Both makeGroup short forms pass -1 as the first argument.
        /// </summary>
        public static int makeGroup(System.Collections.Generic.List<int> objects) {
            return makeGroup(-1, objects);
        }

        public static int makeGroup(int[] objects) {
            return makeGroup(-1, objects);
        }

        /// <summary>
        /// Defaults extract to true, then the three-argument form passes no GUID array.
        /// </summary>
        public static int[] analyseGroup(int obj, System.Guid guid) {
            return analyseGroup(obj, guid, true);
        }

        public static int[] analyseGroup(int obj, System.Guid guid, bool extract) {
            return analyseGroup(obj, guid, extract, (System.Guid[])null);
        }

        /// <summary>
        /// filterWire uses wireFilter mode 0, and filterContourObects uses mode 1.
        /// </summary>
        public static int[] filterWire(int obj) {
            return wireFilter(obj, 0);
        }

        public static int[] filterContourObects(int obj) {
            return wireFilter(obj, 1);
        }

        /// <summary>
        /// Mode 0 queries the current transform; getViewTform uses mode 2 and getScreenTform uses
        /// mode 4.
        /// </summary>
        public static int getTform(Tform tf) {
            return getTform(tf, 0);
        }

        /// <summary>
        /// Returns null instead of the status code when the query reports anything other than 0.
        /// </summary>
        public static Tform getTform() {
            Tform tform = new Tform();
            if (getTform(tform) == 0) {
                return tform;
            }
            return null;
        }

        public static int getViewTform(Tform tf) {
            return getTform(tf, 2);
        }

        public static Tform getViewTform() {
            Tform tform = new Tform();
            if (getViewTform(tform) == 0) {
                return tform;
            }
            return null;
        }

        public static int getScreenTform(Tform tf) {
            return getTform(tf, 4);
        }

        public static Tform getScreenTform() {
            Tform tform = new Tform();
            if (getScreenTform(tform) == 0) {
                return tform;
            }
            return null;
        }

        /// <summary>
        /// Wraps the single object in a one-element array so it shares the array transform path.
        /// </summary>
        public static int transform(int @object, int[] copies, bool copy, Tform tform) {
            int[] objects = new int[1];
            objects[0] = @object;
            return transform(objects, copies, copy, tform);
        }

        public static int transform(int @object, bool copy, Tform tform) {
            int[] objects = new int[1];
            objects[0] = @object;
            return transform(objects, (int[])null, copy, tform);
        }

        public static int transform(System.Collections.Generic.List<int> objects, bool copy, Tform tform) {
            return transform(objects, (int[])null, copy, tform);
        }

        public static int transform(int[] objects, bool copy, Tform tform) {
            return transform(objects, (int[])null, copy, tform);
        }

        /// <summary>
        /// Copies one object through transform with a freshly constructed Tform and copy set to
        /// true. copies[0] starts at -1 and is returned on status 0; any other status yields -1.
        /// </summary>
        public static int duplicate(int object_Renamed) {
            int[] objects = new int[1];
            objects[0] = object_Renamed;
            int[] copies = new int[1];
            copies[0] = -1;
            if (transform(objects, copies, true, new Tform()) == 0) {
                return copies[0];
            }
            return -1;
        }

        public static int translate(System.Collections.Generic.List<int> objects, bool copy, double[] source, double[] destination) {
            return translate(objects, (int[])null, copy, source, destination);
        }

        public static int translate(int[] objects, bool copy, double[] source, double[] destination) {
            return translate(objects, (int[])null, copy, source, destination);
        }

        /// <summary>
        /// Builds a pure shift of destination − source. For example, source (1,2,3) and destination
        /// (4,6,3) shift by (3,4,0).
        /// </summary>
        public static int translate(System.Collections.Generic.List<int> objects, int[] copies, bool copy, double[] source, double[] destination) {
            Tform tform = new Tform();
            tform.shift(destination[0] - source[0], destination[1] - source[1], destination[2] - source[2]);
            return transform(objects, copies, copy, tform);
        }

        public static int translate(int[] objects, int[] copies, bool copy, double[] source, double[] destination) {
            Tform tform = new Tform();
            tform.shift(destination[0] - source[0], destination[1] - source[1], destination[2] - source[2]);
            return transform(objects, copies, copy, tform);
        }

        /// <summary>
        /// Puts the caller's Copy value in the one-slot copies array before rotating.
        /// </summary>
        public static int rotate(int @object, int Copy, bool copy, double[] start_axis, double[] end_axis, double rotation_angle) {
            int[] objects = new int[1];
            objects[0] = @object;
            int[] copies = new int[1];
            copies[0] = Copy;
            return rotate(objects, copies, copy, start_axis, end_axis, rotation_angle);
        }

        public static int rotate(int[] objects, bool copy, double[] base_point, double angleX, double angleY, double angleZ) {
            return rotate(objects, (int[])null, copy, base_point, angleX, angleY, angleZ);
        }

        /// <summary>
        /// Rotates about base_point by the three per-axis angles, then applies the result through
        /// transform.
        /// </summary>
        public static int rotate(int[] objects, int[] copies, bool copy, double[] base_point, double angleX, double angleY, double angleZ) {
            Tform tform = new Tform();
            tform.rotate(base_point, angleX, angleY, angleZ);
            return transform(objects, copies, copy, tform);
        }

        public static int rotate(int[] objects, bool copy, double[] start_axis, double[] end_axis, double rotation_angle) {
            return rotate(objects, (int[])null, copy, start_axis, end_axis, rotation_angle);
        }

        /// <summary>
        /// Rotates by rotation_angle about the axis running from start_axis to end_axis.
        /// </summary>
        public static int rotate(int[] objects, int[] copies, bool copy, double[] start_axis, double[] end_axis, double rotation_angle) {
            Tform tform = new Tform();
            tform.rotate(start_axis, end_axis, rotation_angle);
            return transform(objects, copies, copy, tform);
        }

        public static int scale(int[] objects, bool copy, double[] base_point, double scaleX, double scaleY, double scaleZ) {
            return scale(objects, (int[])null, copy, base_point, scaleX, scaleY, scaleZ);
        }

        /// <summary>
        /// Scales about base_point with separate X, Y and Z factors.
        /// </summary>
        public static int scale(int[] objects, int[] copies, bool copy, double[] base_point, double scaleX, double scaleY, double scaleZ) {
            Tform tform = new Tform();
            tform.scale(base_point, scaleX, scaleY, scaleZ);
            return transform(objects, copies, copy, tform);
        }

        public static int mirror(int[] objects, bool copy, double[] start_point, double[] end_point, double[] third_point) {
            return mirror(objects, (int[])null, copy, start_point, end_point, third_point);
        }

        /// <summary>
        /// Reflects in the plane through the three given points.
        /// </summary>
        public static int mirror(int[] objects, int[] copies, bool copy, double[] start_point, double[] end_point, double[] third_point) {
            Tform tform = new Tform();
            tform.mirror(start_point, end_point, third_point);
            return transform(objects, copies, copy, tform);
        }

        /// <summary>
        /// Builds the same mirror transform but passes both it and the three points on to
        /// transformBoards.
        /// </summary>
        public static int mirrorBoards(int[] objects, int[] copies, bool copy, double[] start_point, double[] end_point, double[] third_point) {
            Tform tform = new Tform();
            tform.mirror(start_point, end_point, third_point);
            return transformBoards(start_point, end_point, third_point, objects, copies, copy, tform);
        }

        public static int[] getEdges(int object_Renamed) {
            return getEdges(object_Renamed, false);
        }

        public static void shellExecuteA(string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd) {
        }

        /// <summary>
        /// With disposing true, the guarded managed path runs; otherwise only native release runs,
        /// without touching the _disposed flag.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                DisposeManaged();
            } else {
                ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// Suppresses finalization after the full disposal path has run.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs before any static member is used, so the constants are in place and _impl is zero
        /// before the first SetAPI call.
        /// </summary>
        static CadModuleBase() {
            ela_complete = 2;
            ela_circle = 1;
            MOUSELEN_FLAG = 134217728;
            MOUSEANGLE_FLAG = 67108864;
            FROMMOUSE_FLAG = 33554432;
            KEYBOARD_FLAG = 16777216;
            typeGroup = 268435456;
            textured = 134217728;
            pickSpot = 8192;
            pickLight = 4096;
            pickMesh = 512;
            pickCamera = 256;
            pickPoint = 32;
            pickText = 16;
            pickHatch = 8;
            pickElarc = 4;
            pickXpline = 2;
            pickWire = 1;
            pickAllSplit = 268435455;
            // -1 sets every bit, matching any object type.
            pickAll = -1;
            rubberCircle = 3;
            rubberBox = 2;
            rubberLine = 1;
            rubberNone = 0;
            pageStatistics = 1;
            pageTrace = 0;
            _impl = System.IntPtr.Zero;
            LanguageID = 1033;
        }
    }
}
