using System;
using System.Collections.Generic;
using proCAD;
using bcadapi;
using Diagnostics = System.Diagnostics;

namespace CyteRel.bCAD4 {
	/// <summary>
	/// Base for interactive tools. Every call to the host goes through _apiEditor, and each one
	/// returns early (or returns 0 or false) when no host module is attached, so a hostless editor
	/// still runs but draws and snaps nothing.
	/// </summary>
	public unsafe partial class Editor : IDisposable {
		protected int reserved;
		protected bool _stopTopEditor; // for task (algo) editor
		private int keyboardAction;

		private double[] _prev;
		private EditorStoppedHandler _editorStopped;

		#region const [onKeyboard action]
		public static int onKeybNone = 0;
		public static int onKeybVertex = 1;
		public static int onKeybValue = 2;
		#endregion const
		#region keyboard flags
		/// represents 0x0100 0000;
		public static int KEYBOARD_FLAG = 1 << 24;
		/// represents 0x0200 0000;
		public static int FROMMOUSE_FLAG = 1 << 25;
		/// represents 0x0400 0000;
		public static int MOUSEANGLE_FLAG = 1 << 26;
		/// represents 0x0800 0000;
		public static int MOUSELEN_FLAG = 1 << 27;
		/// got from onMouse as nFlags param;
		public static int SHIFT_FLAG = 0x0004;
		/// got from onMouse as nFlags param;
		public static int CONTROL_FLAG = 0x0008;
		#endregion keyboard flags
		private bool disposed;
		private CadModuleBase _apiEditor;
		private bCADEditor _topEditor;
		private IPluginEditor* _pNativeEditor; // このEditorにはインスタンス(native code)が存在しない場合 nullptr!!!
		public Editor(CadModuleBase apiEditor) {
			reserved = 0;
			disposed = false;
			_apiEditor = apiEditor;
			_topEditor = null;
			_pNativeEditor = null;
			_prev = null;
			// Defaults to true so that exit() also tells the top editor, if one is attached;
			// setOnStopTopEditor(false) stops that and leaves only the event listeners.
			_stopTopEditor = true;
		}
		/// <summary>
		/// This constructor leaves _apiEditor null, so all forwarding methods become no-ops and
		/// isOrtoMode always reports false.
		/// </summary>
		public Editor() {
			reserved = 0;
			disposed = false;
			_topEditor = null;
			_pNativeEditor = null;
			_prev = null;
			_stopTopEditor = true;
		}

		#region destruct Editor
		/// <summary>
		/// The disposed flag makes repeated Dispose() calls harmless. OnDispose runs before the
		/// references are cleared, so an override can still reach the host.
		/// </summary>
		private void Dispose_C() {
			if(!disposed) {
				OnDispose();
				Dispose_D();
				disposed = true;
			}
		}
		/// <summary>
		/// Only drops references. It does not call OnDispose and does not set the disposed flag.
		/// </summary>
		private void Dispose_D() {
			_apiEditor = null;
			_topEditor = null;
			_pNativeEditor = null;
		}
		protected virtual void OnDispose() {}
		#endregion destruct

		public delegate void EditorStoppedHandler(Editor editor, int result);

		/// <summary>
		/// With MethodImplOptions.Synchronized on instance accessors, add and remove lock on this
		/// instance. Raising the event does not take that lock.
		/// </summary>
		public event EditorStoppedHandler OnEditorStopped {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				_editorStopped = (EditorStoppedHandler) Delegate.Combine(_editorStopped, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				_editorStopped = (EditorStoppedHandler) Delegate.Remove(_editorStopped, value);
			}
		}


		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnEditorStopped(Editor sender, int result) {
			// The delegate is copied into a local so that the null check and the call see the same
			// value, even if a handler is removed between them.
			EditorStoppedHandler handler = null; 
			handler = _editorStopped;
      
			if(handler != null) {
				handler(sender, result);
			}
		}
		#region override and callback functions from [proCAD.exe]
		public virtual void PreDeliteEditor() {
		}
		public virtual bool Setup() {
			return false;
		}
		#endregion

		/// <summary>
		/// Stops the editor and notifies the listeners.
		/// </summary>
		/// <param name="result">Result code passed to the listeners.</param>
		public void exit(int result) {
			// The event listeners run before the top editor is told. If a listener throws, the top
			// editor is never notified.
			raise_OnEditorStopped(this, result);
			if(_stopTopEditor && _topEditor != null) {
				_topEditor.OnEditorStopped(this, result);
			}
		}
		public bool isEditorView() {
			return true;
		}
		/// <summary>
		/// OK ends the editor with result 0.
		/// </summary>
		public virtual void OnOK() {
			exit(0);
		}
		/// <summary>
		/// Cancel ends the editor with result 1.
		/// </summary>
		public virtual void OnCancel() {
			exit(1);
		}
		public virtual void setStatusString(string str) {
			if(_apiEditor == null) return;
			// The host call is static; _apiEditor is only checked here to tell whether a host is
			// attached.
			CadModuleBase.setStatusString(str);
		}
		/// <summary>
		/// Any value other than 1 (vertex) or 2 (value) becomes 0, so setOnKeyboardAction(5) leaves
		/// keyboard input switched off.
		/// </summary>
		public virtual void setOnKeyboardAction(int set) {
			switch(set) {
				case 1:
				case 2:
					break;
				default:
					set = 0;
					break;
			}
			keyboardAction = set;
		}
		public virtual void setOnStopTopEditor(bool set) {
			_stopTopEditor = set;
		}
		#region set and get functions from bCAD.editor
		/// <summary>
		/// This function sets the transformation Tform in the Editor.
		/// </summary>
		/// <param name="tf">new transformation Tform</param>
		/// <returns>int result</returns>
		public virtual int setEditTransf(Tform tf) {
			if(_apiEditor == null) return 0; // FALSE;
			return CadModuleBase.setEditTransf(tf);
		}
		/// <summary>
		/// This function sets the object to be edited.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public virtual int setEditObject(int obj) {
			if(_apiEditor == null) return 0; // FALSE;
			return CadModuleBase.setEditObject(obj);
		}
		/// <summary>
		/// This function sets objects to be edited.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public virtual int setEditObjects(int[] obj) {
			if(_apiEditor == null) return 0; // FALSE;
			return CadModuleBase.setEditObjects(obj);
		}
		/// <summary>
		/// The caller's array is kept as given, not copied, so later writes to it also change the
		/// point used as the ortho base. _prev is stored even without a host.
		/// </summary>
		public virtual void setPrev(double[] prev) {
			_prev = prev;
			if(_apiEditor == null) return;
			CadModuleBase.setPrev(prev);
		}
		public virtual int setCursor(int newCrs) {
			if(_apiEditor == null) return 0; // FALSE;
			return CadModuleBase.setCursor(newCrs);
		}
		public virtual bool getEditorView() {
			throw new NotImplementedException("getEditorView()");
		}
		#endregion

		#region callback functions from proCAD.exe
		/// <summary>
		/// This function is called when an editor is activated.
		/// </summary>
		public virtual void onInit() {
			if(_apiEditor == null) return;
			_apiEditor.OnInit();
		}
		/// <summary>
		/// This method is called when an editor is returning the control.
		/// </summary>
		/// <param name="prev">Previous Editor that cached the control.</param>
		/// <param name="res">Returned status.</param>
		public virtual void onRestore(Editor prev, int res) {
		}
		/// <summary>
		/// This method is called when a value has been entered.
		/// </summary>
		/// <param name="val">Latest value.</param>
		public virtual void onValue(double val) {
			return;
		}
		/// <summary>
		/// This function is called when the mouse is moved.
		/// </summary>
		/// <param name="nFlags">
		/// Might hold a combination of the constants defined here:
		///	<list type="bullet">
		///		<item><b>SHIFT_FLAG</b>;</item>
		///		<item><b>CONTROL_FLAG</b>;</item>
		///		<item><b>KEYBOARD_FLAG</b>;</item>
		///		<item><b>FROMMOUSE_FLAG</b>;</item>
		///		<item><b>MOUSEANGLE_FLAG</b>;</item>
		///		<item><b>MOUSELEN_FLAG</b>;</item>
		/// </list>
		/// </param>
		/// <param name="world">
		/// is the current Mouse position in world coordinates.
		/// </param>
		public virtual void onMouseMove(int nFlags, double[] world) {
			// Ortho correction needs a base point, so it is skipped until setPrev, onSetPrev or a
			// left-button press has recorded one. The current point is passed to the host with
			// _prev as the base.
			if(_prev != null && isOrtoMode()) {
				makeOrtho(_prev, world);
			}
		}
		/// <summary>
		/// This function is called when the mouse wheel has changed.
		/// </summary>
		/// <param name="nFlags">
		/// Might hold a combination of the following constants:
		/// <list type="bullet">
		///		<item><b>SHIFT_FLAG</b>(Shift key was pressed);</item>
		///		<item><b>CONTROL_FLAG</b>(Ctrl key was pressed);</item>
		///		<item><b>KEYBOARD_FLAG</b>;</item>
		///		<item><b>FROMMOUSE_FLAG</b>;</item>
		///		<item><b>MOUSEANGLE_FLAG</b>;</item>
		///		<item><b>MOUSELEN_FLAG</b>;</item>
		///	</list>
		/// </param>
		/// <param name="zDelta">
		/// This parameter has the form of an integer containing the distance the wheel is rotated, 
		/// expressed in multiples or divisions of WHEEL_DELTA, which is defined as 120.
		/// A positive value indicates that the wheel was rotated forward, away from the user;
		/// a negative value indicates that the wheel was rotated backward, toward the user.
		/// </param>
		/// <param name="world">
		/// This parameter contains the current cursor position in world coordinates.
		/// </param>
		public virtual void onMouseWheel(int nFlags, short zDelta, double[] world) {
			return;
		}
		/// <summary>
		/// This function is called when the user asks to set PREV;
		/// </summary>
		/// <param name="world"></param>
		public virtual void onSetPrev(double[] world) {
			// Same bookkeeping as a left press: the local copy and the host both get the point.
			_prev = world;
			if(_apiEditor == null) return;
			CadModuleBase.setPrev(world);
		}

		/// <summary>
		/// This function is called when the left mouse button is down.
		/// </summary>
		/// <param name="nFlags">keyboard flags;
		///<br/>Might hold a combination of the following constants:
		///<list type="bullet">
		///		<item><b>SHIFT_FLAG</b>;</item>
		///		<item><b>CONTROL_FLAG</b>;</item>
		///		<item><b>KEYBOARD_FLAG</b>;</item>
		///		<item><b>FROMMOUSE_FLAG</b>;</item>
		///		<item><b>MOUSEANGLE_FLAG</b>;</item>
		///		<item><b>MOUSELEN_FLAG</b>;</item>
		///		</list>
		/// </param>
		/// <param name="world" />
		public virtual void onLButtonDw(int nFlags, double[] world) {
			// A left press makes the clicked point the new previous point. An override that does
			// not call this base method leaves the ortho base at the older point.
			_prev = world;
			if(_apiEditor == null) return;
			CadModuleBase.setPrev(world);
		}
		public virtual void onLButtonUp(int nFlags, double[] world) {
			return;
		}
		public virtual void onRButtonDw(int nFlags, double[] world) {
			return;
		}
		public virtual void onRButtonUp(int nFlags, double[] world) {
			return;
		}
		public virtual void onMButtonDw(int nFlags, double[] world) {
			return;
		}
		public virtual void onMButtonUp(int nFlags, double[] world) {
			return;
		}
		public virtual void onChar(char nChar) {
			if(_apiEditor == null) return;
			// A character reaches the host only while a vertex or a value is expected. The first
			// argument is true for a vertex and false for a value.
			if(keyboardAction == onKeybVertex || keyboardAction == onKeybValue) {
				_apiEditor.KeyboardValue(keyboardAction == onKeybVertex, nChar);
			}
		}
		/// <summary>
		/// This function is called when the keyboard is being used. 
		/// The keyboard action constants have the following meaning:
		/// onKeybNone == 0; // no keyboard input expected.
		/// onKeybVertex == 1; // next keyboard parameter is a vertex;
		/// onKeybValue == 2;  // next keyboard parameter is a value.
		/// </summary>
		/// <param name="world"></param>
		/// <param name="validNubers"></param>
		public virtual void onKeyboard(double[] world, int validNubers) {
			return;
		}

		#endregion

		public int applyObjectSnap(int flag, double[] world) {
			if(_apiEditor == null) return 0; // FALSE;
			// Snapping always passes true as the third argument to ApplySnap; callers control only
			// the flag and the point.
			return _apiEditor.ApplySnap(flag, world, true);
		}
		public void dimentionSettings() {
			if(_apiEditor == null) return;
			_apiEditor.dimentionSettings();
		}
		public void lineTypeSettings() {
			if(_apiEditor == null) return;
			_apiEditor.lineTypeSettings();
		}
		public void onPluginUndo() {
			if(_apiEditor == null) return;
			_apiEditor.onPluginUndo();
		}
		public void onPluginRedo() {
			if(_apiEditor == null) return;
			_apiEditor.onPluginRedo();
		}
		public bool isOrtoMode() {
			if(_apiEditor == null) return false;
			return _apiEditor.isOrtoMode();
		}
		public void makeOrtho(double[] world) {
			if(_apiEditor == null) return;
			_apiEditor.makeOrtho(world);
		}
		public void makeOrtho(double[] @base, double[] world) {
			if(_apiEditor == null) return;
			_apiEditor.makeOrtho(@base, world);
		}
		public bool isCorridor() {
			if(_apiEditor == null) return false;
			return _apiEditor.isCorridor();
		}
		public void toCorridor(double[] world, double[] @base) {
			if(_apiEditor == null) return;
			_apiEditor.toCorridor(world, @base);
		}
		/// <summary>
		/// Draws a line from <paramref name="point0"/> to <paramref name="point1"/>
		/// in world coordinate system.
		/// </summary>
		/// <param name="point0">a start point in world coordinate system.</param>
		/// <param name="point1">an end point in world coordinate system.</param>
		public void drawLine(double[] point0, double[] point1) {
			if(_apiEditor == null) return;
			_apiEditor.drawLine(point0, point1);
		}
		/// <summary>
		/// Draws a line from (x, y)
		/// up to the point with <paramref name="world" /> coordinates.
		/// </summary>
		/// <param name="x">X point;</param>
		/// <param name="y">Y point;</param>
		/// <param name="world"> an end point in world coordinate system.</param>
		public void drawLine(int x, int y, double[] world) {
			if(_apiEditor == null) return;
			_apiEditor.drawLine(x, y, world);
		}

		/// <summary>
		/// Draws a line from (x0, y0) up to (x1, y1) in screen coordinate system.
		/// </summary>
		/// <param name="x0">X start point;</param>
		/// <param name="y0">Y start point;</param>
		/// <param name="x1">X end point;</param>
		/// <param name="y1">Y end point;</param>
		public void drawLine(int x0, int y0, int x1, int y1) {
			if(_apiEditor == null) return;
			_apiEditor.drawLine(x0, y0, x1, y1);
		}

		/// <summary>
		/// Draws a circle with center in the point (<paramref name="x" />, 
		/// <paramref name="y" />) and radius <paramref name="rad" /> in screen coordinates.
		/// </summary>
		/// <param name="x">Abscissa of a center point;</param>
		/// <param name="y">Ordinate of a center point;</param>
		/// <param name="rad">Radius of circle.</param>
		public void drawCircle(int x, int y, int rad) {
			if(_apiEditor == null) return;
			_apiEditor.drawCircle(x, y, rad);
		}

		/// <summary>
		/// Draws a rectangle with first point <paramref name="point0" /> and second point 
		/// <paramref name="point1" /> in world coordinates. If <paramref name="cross" /> parameter is true 
		/// the method draws a cross inside the rectangle.
		/// </summary>
		/// <param name="point0">
		/// One of two opposing vertices of rectangle in world coordinates.
		/// </param>
		/// <param name="point1">
		/// The other one opposing vertex of rectangle in world coordinates.
		/// </param> 
		/// <param name="cross">
		/// if true a cross is drawn inside the rectangle;
		/// if false no cross is drawn;
		/// </param>
		public void drawRect(double[] point0, double[] point1, bool cross) {
			if(_apiEditor == null) return;
			_apiEditor.drawRect(point0, point1, cross);
		}

		/// <summary>
		/// Draws a rectangle at <paramref name="point" /> with width and height 
		/// <paramref name="x" /> and <paramref name="y" /> correspondingly.
		/// </summary>
		/// <param name="point">
		/// Vertex of rectangle in world coordinates.
		/// </param>
		/// <param name="x">
		/// Width of rectangle (may be negative);
		/// </param>
		/// <param name="y">
		/// Height of rectangle (may be negative);
		/// </param>
		/// <param name="part">
		/// if true a rectangle is represented as a region, selected in a 'crossing' way;
		/// </param>
		public void drawRect(double[] point, int x, int y, bool part) {
			// Same as the five-argument overload with no cross drawn.
			drawRect(point, x, y, part, false);
		}
		/// <summary>
		/// Draws a rectangle with <paramref name="point" /> vertex and <paramref name="x" />, 
		/// <paramref name="y" /> dimensions. 
		/// </summary>
		/// <param name="point">
		/// Vertex of rectangle in world coordinates;
		/// </param>
		/// <param name="x">
		/// Width of rectangle;
		/// </param>
		/// <param name="y">
		/// Height of rectangle.
		/// </param>
		/// <param name="part">
		/// If true the rectangle is drawn for a 'crossing' selection;
		/// </param>
		/// <param name="cross">
		/// If true a cross is drawn inside the rectangle.
		/// </param>
		public void drawRect(double[] point, int x, int y, bool part, bool cross) {
			if(_apiEditor == null) return;
			_apiEditor.drawRect(point, x, y, part, cross);
		}
		public void drawRect(int x0, int y0, int x1, int y1, bool part) {
			if(_apiEditor == null) return;
			// No cross is drawn, the same as passing cross = false to the six-argument overload.
			_apiEditor.drawRect(x0, y0, x1, y1, part, false);
		}
		public void drawRect(int x0, int y0, int x1, int y1, bool part, bool cross) {
			if(_apiEditor == null) return;
			_apiEditor.drawRect(x0, y0, x1, y1, part, cross);
		}

		/// <summary>
		/// Draws a rectangle with (<paramref name="x" />, <paramref name="y" />) point for left bottom point
		/// and (<paramref name="w" />, <paramref name="h" />) for width and height in screen coordinates.
		/// </summary>
		/// <param name="x">X vertex coordinate;</param>
		/// <param name="y">Y vertex coordinate;</param>
		/// <param name="w">Rectangle width;</param>
		/// <param name="h">Rectangle height.</param>
		public void drawRectWH(int x, int y, int w, int h) {
			if(_apiEditor == null) return;
			_apiEditor.drawRectWH(x, y, w, h);
		}

		/// <summary>
		/// Draws a square with center in the point, defined by <paramref name="center" /> 
		/// in world coordinates.
		/// </summary>
		/// <param name="center">
		/// Center of square in world coordinates.
		/// </param>
		/// <param name="side">
		/// Side length.
		/// </param>
		public void drawSquare(double[] center, int side) {
			if(_apiEditor == null) return;
			_apiEditor.drawSquare(center, side);
		}

		/// <summary>
		/// Draws a square with center in point (<paramref name="x" />, <paramref name="y" />) 
		/// in screen coordinates and side <paramref name="side" />.
		/// </summary>
		/// <param name="x">X vertex coordinate;</param>
		/// <param name="y">Y vertex coordinate;</param>
		/// <param name="side">Side length.</param>
		public void drawSquare(int x, int y, int side) {
			if(_apiEditor == null) return;
			_apiEditor.drawSquare(x, y, side);
		}

		/// <summary>
		/// Draws a cross in point (<paramref name="x" />, <paramref name="y" />) 
		/// in screen coordinates.
		/// </summary>
		/// <param name="x">X vertex coordinate;</param>
		/// <param name="y">Y vertex coordinate;</param>
		public void drawCross(int x, int y) {
			// Draws the cross without the central marker.
			drawCross(x, y, false);
		}

		/// <summary>
		/// Draws a cross in point (<paramref name="x" />, <paramref name="y" />) 
		/// in screen coordinates.
		/// </summary>
		/// <param name="x">Display X vertex coordinate;</param>
		/// <param name="y">Display Y vertex coordinate;</param>
		/// <param name="drawMarker">if true additionally draws a central 'marker' vertex;</param>
		public void drawCross(int x, int y, bool drawMarker) {
			if(_apiEditor == null) return;
			_apiEditor.drawCross(x, y, drawMarker);
		}

		/// <summary>
		/// Draws a marker in point (<paramref name="x" />, <paramref name="y" />) 
		/// in screen coordinates.
		/// </summary>
		/// <param name="x">Display X vertex coordinate;</param>
		/// <param name="y">Display Y vertex coordinate;</param>
		public void drawMarker(int x, int y) {
			if(_apiEditor == null) return;
			_apiEditor.drawMarker(x, y);
		}

		/// <summary>
		/// Debug.Assert is compiled only into debug builds. In release builds, the loop counts by
		/// x0, so if y0, x1 or y1 is shorter the indexer throws ArgumentOutOfRangeException after
		/// the earlier lines are drawn. Empty lists draw nothing. The asserts run even when no host
		/// is attached.
		/// </summary>
		public void drawLines(List<int> x0, List<int> y0, List<int> x1, List<int> y1) {
			Diagnostics::Debug.Assert(x0.Count == y0.Count);
			Diagnostics::Debug.Assert(x1.Count == y1.Count);
			Diagnostics::Debug.Assert(x0.Count == x1.Count);
			if(_apiEditor == null) return;
			for(int i = 0, cnt = x0.Count; i < cnt; i++) {
				_apiEditor.drawLine(x0[i], y0[i], x1[i], y1[i]);
			}
		}
		/// <summary>
		/// Same rules as the list overload. A shorter array throws IndexOutOfRangeException partway
		/// through the loop.
		/// </summary>
		public void drawLines(int[] x0, int[] y0, int[] x1, int[] y1) {
			Diagnostics::Debug.Assert(x0.Length == y0.Length);
			Diagnostics::Debug.Assert(x1.Length == y1.Length);
			Diagnostics::Debug.Assert(x0.Length == x1.Length);
			if(_apiEditor == null) return;
			for(int i = 0, cnt = x0.Length; i < cnt; i++) {
				_apiEditor.drawLine(x0[i], y0[i], x1[i], y1[i]);
			}
		}
		public virtual void drawFantom(int x, int y) {
			if(_apiEditor == null) return;
			_apiEditor.drawFantom(x, y);
		}
		public virtual void drawCursor(int x, int y) {
			// The cursor is drawn as the phantom, so overriding drawFantom also changes how the
			// cursor is drawn unless this method is overridden too.
			drawFantom(x, y);
		}
		/// <summary>
		/// The non-disposing path only clears references. OnDispose runs only when disposing is
		/// true.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if(disposing) Dispose_C();
			else Dispose_D();
		}
		public void Dispose() {
			Dispose(true);
			// Dispose has already run, so finalization is skipped for this object.
			GC.SuppressFinalize(this);
		}
	}
}
