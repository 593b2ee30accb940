/*
 * Selection editor that collects object ids in _objects. If objects are already selected when it
 * starts, it takes them, with groups expanded into their members, and exits with OK at once.
 * Otherwise a left click picks objects at the point. A click that adds nothing starts a two-click
 * area selection. A right click or Esc ends the editor.
 */
using System;
using System.Collections.Generic;
using drarebex.util;
using drarebex.geom;
using drarebex;
using CyteRel.bCAD4;
using System.Windows.Forms;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor
{
	internal class SelObjsEditor : Editor
	{
		private List<int> _objects;
		private int _mode;
		private double[] _point = new double[3];

		public SelObjsEditor(bCADEditor api)
			: base((bCAD)api)
		{
			_objects = new List<int>();
		}

		public override void onInit()
		{
			int[] sel = bCAD.getSelectedObjects();
			// With no prior selection the editor stays active and waits for clicks.
			if (sel == null)
			{
				setStatusString(Editors.Messages.IDS_SELECT_OBJECT);
				return;
			}
			for (int i = 0; i < sel.Length; i++)
			{
				int[] mems = bCAD.analyseGroup(sel[i]);
				// add object id to the selection
				if (mems != null)
					_objects.AddRange(mems);
				else
					_objects.Add(sel[i]);
			}
			onOk();
		}

		public int[] getSelected()
		{
			if (_objects.Count > 0)
				return _objects.ToArray();
			return null;
		}

		private bool addObjects(int[] obj)
		{
			bool ret = false;
			if (obj != null)
			{
				bCAD.objectMark(obj);
				for (int i = 0; i < obj.Length; i++)
				{
					// Duplicate ids are skipped; the result is true only if at least one new id
					// was added, so clicking already chosen objects counts as a miss.
					if (!_objects.Contains(obj[i]))
					{
						_objects.Add(obj[i]);
						ret = true;
					}
				}
			}
			return ret;
		}
		private bool selectObjects(double[] world)
		{
			if (_mode == 0)
			{
				int[] obj = bCAD.getObject(world, bCAD.pickAll, false);
				return addObjects(obj);
			}
			else
			{
				Tform v = bCAD.getViewTform();
				double[] scwin0 = new double[3];
				v.tformVector(scwin0, _point, false);
				double[] scwin1 = new double[3];
				v.tformVector(scwin1, world, false);

				// Compares the screen x of the two corners; true is passed when the second corner
				// lies left of the first.
				bool mode = scwin0[0] > scwin1[0];

				int[] obj = bCAD.getObjectsInArea(_point, world, mode, bCAD.pickAll);
				return addObjects(obj);
			}
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			if (_mode == 0)
			{
				Vectmatr.vectCopy(_point, world);
				// A miss stores _point as the first corner and switches to area mode; the next
				// click closes the rectangle and returns to mode 0.
				if (!selectObjects(world))
				{
					_mode = 1;
				}
			}
			else
			{
				selectObjects(world);
				_mode = 0;
			}
		}

		public override void onRButtonDw(int nFlags, double[] world)
		{
			// A right click with nothing collected exits with result 1; otherwise it exits with
			// result 0.
			if (_objects.Count == 0)
				onCancel();
			else
				onOk();
		}

		public override void drawCursor(int x, int y)
		{
			if(_mode==0)
				drawMarker(x, y);
			else
				drawRect(_point, x, y, false, true);
		}

		public virtual void onExit(int res)
		{
			exit(res);
		}
		public virtual void onOk()
		{
			onExit(0);
		}
		public virtual void onCancel()
		{
			bCAD.objectUnMark(_objects);
			onExit(1);
		}
		public override void onChar(char nChar)
		{
			if (nChar == 27)
			{
				onCancel();
				return;
			}
			base.onChar(nChar);
		}


	}
}
