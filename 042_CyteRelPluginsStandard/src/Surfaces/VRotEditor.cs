/*
 * Rotates selected vertices. After a vertex selection it runs RotPointsEditor to get a centre and
 * a reference point, and from these it builds a TFVRot. The rotation is then applied from a click
 * or from an angle typed on the keyboard.
 */
using System;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Standard.Surfaces
{ 
	internal class VRotEditor : VertEditor
	{
		private bCADEditor _api;

		internal Double[] centre = new Double[3];
		internal Double[] spoint = new Double[3];

		public VRotEditor(bCADEditor api) : base(api)
		{
			_api = api;
		}

		public override void onRestore(Editor prev, int res)
		{
			if (prev is RotPointsEditor)
			{
				// A nonzero result from the point picker cancels the rotation.
				if (res == 0)
				{
					centre = ((RotPointsEditor)prev)._centre;
					spoint = ((RotPointsEditor)prev)._spoint;
					_tf = new TFVRot(_cverts, centre, spoint);

					setEditTransf(_tf);
					setEditObjects(_objects);
					setOnKeyboardAction(onKeybValue);
				}
				else
				{
					onCancel();
				}
				return;
			}
			
			base.onRestore(prev, res);
			if (res == 0)
			{
				// After a successful vertex selection, the editor asks for the rotation centre and
				// the reference point.
				if (prev is SelVerts)
				{
					RotPointsEditor ed = new RotPointsEditor(_api);
					ed.runEditor(_api);
				}
			}
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			applyObjectSnap(nFlags, world);
			base.onLButtonDw(nFlags, world);			
			applyObjectSnap(nFlags, world);
			_tf.update(world);
			// A zero result from transform ends the editor with onOk; any other result cancels.
			if (bCAD.transform(_objects, false, _tf) == 0)
				onOk();
			else
				onCancel();
		}

		public override void onKeyboard(double[] world, int nNumbers)
		{
			((TFVRot)_tf).update(world[0] * Math.PI / 180);
			if (bCAD.transform(_objects, false, _tf) == 0)
				onOk();
			else
				onCancel();
		}

		public override void drawCursor(int x, int y)
		{
			if (isEditorView())
				drawCross(x, y, true);

			drawLine(centre, spoint);
			drawLine(x, y, centre); 

			drawFantom(x, y);
		}
	}
}
