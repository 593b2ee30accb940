/*
 * Shared state for vertex editors: selected and texture-coordinate vertices, marker ids, edited
 * objects and the current transform, set and read through accessors. The transform follows the
 * mouse, and onExit records the exit time in milliseconds.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
	public class VEditor : BaseEditor {
		protected internal bool allOK = false;
		internal long time = 0;
		internal int[] _cobjs = null;
		internal int[] _objects = null;
		internal double[] _cverts = null;
		internal int[] _tcObj = null;
		internal int[] _tcMarker = null;
		internal double[] _eltextv = null;
		internal TFVert tf = null;

		public virtual void  setVertices(double[] vert, double[] tc_vert) {
			_cverts = vert;
			_eltextv = tc_vert;
		}

		public virtual double[] getSelectedVerteces() {
			return _cverts;
		}

		public virtual double[] getTCVerteces() {
			return _eltextv;
		}

		public virtual void  setMarkerID(int[] cobjs, int[] tcMarker) {
			_cobjs = cobjs;
			_tcMarker = tcMarker;
		}

		public virtual int[] getMarkerID() {
			return (_cobjs);
		}

		public virtual int[] getTCMarkerID() {
			return (_tcMarker);
		}

		public override void  onMouseMove(int nFlags, double[] world) {
			// tf stays null until a subclass sets one, so mouse moves before then do nothing.
			if (tf != null) {
				tf.update(world);
			}
		}
		
		public override void  drawCursor(int x,int y) {
			base.drawCursor(x,y);
		}

		public override void  onExit(int res) {
			time = ((DateTime.Now.Ticks - 621355968000000000)/ 10000);
			base.onExit(res);
		}
	}
}
