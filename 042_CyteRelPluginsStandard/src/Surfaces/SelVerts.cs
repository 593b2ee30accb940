/*
 * Collects vertex positions by clicks. A click within tolerance of a stored point deletes that
 * point object and removes it, and any other click creates a point object and appends its
 * coordinates. cverts holds ncv xyz triples, and cobjs holds the matching point ids in the same
 * order. Right click trims both to ncv entries, then finishes with OK, or with cancel when none
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.util;

namespace CyteRel.Plugins.Standard.Surfaces
{
	class SelVerts:Editor
	{
		internal int[] objects;
		internal double[] cverts;
		int ncv=0;
		List<int> cobjs=new List<int>();

		public SelVerts(bCADEditor api,int[] objects)
			: base(api)
		{
			this.objects = objects;
		}

		public override void onInit()
		{
			bCAD.fixState(bCADState.None);
			bCAD.setTformIdentity();
			setOnKeyboardAction(Editor.onKeybVertex);
			setStatusString(Editors.Messages.IDS_SELECT_VERTS);
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			applyObjectSnap(nFlags, world);
			base.onLButtonDw(nFlags, world);
			Tform vt=bCAD.getScreenTform();
			// The tolerance scales with the screen transform. For example, dir[0] = 0.5 gives a
			// 4.2-unit box on each axis.
			double xym=2.1/vt.dir[0];
			bool found=false;
			for (int i = 0; i < ncv; i++)
			{
				if (Math.Abs(cverts[i * 3] - world[0]) <= xym && Math.Abs(cverts[i * 3 + 1] - world[1]) <= xym && Math.Abs(cverts[i * 3 + 2] - world[2]) <= xym)
				{
					bCAD.deleteObject(cobjs[i]);
					cobjs.RemoveAt(i);
					// Later triples shift down one slot, so the array can end up longer than ncv*3
					// until a trim.
					for (int j = i; j < ncv - 1; j++)
						Vectmatr.vectCopy(cverts, cverts, j * 3, (j + 1) * 3);
					ncv--;
					found = true;
					break;
				}
			}
			if (!found)
			{
				ncv++;
				// Both stores are copied into fresh ones sized for ncv entries, and then the new
				// point is added at index ncv-1.
				if (cobjs == null || cobjs.Count < ncv)
				{
					List<int> no = new List<int>();
					double[] nv = new double[ncv * 3];
					for (int i = 0; i < ncv - 1; i++)
					{
						no.Add(cobjs[i]);
						Vectmatr.vectCopy(nv, cverts, i * 3, i * 3);
					}
					cobjs = no;
					cverts = nv;
				}
				cobjs.Insert(ncv - 1,bCAD.createPoint(world,true));
				Vectmatr.vectCopy(cverts, world, (ncv - 1) * 3);
			}
		}

		public override void onRButtonDw(int nFlags, double[] world)
		{
			// The list and array are trimmed to exactly ncv entries, so that removed points do not
			// leave stale triples behind.
			if (cobjs!=null && (cobjs.Count != ncv || (cverts != null && cverts.Length != ncv * 3)))
			{
				List<int> no = new List<int>();
				double[] nv = new double[ncv * 3];
				for (int i = 0; i < ncv; i++)
				{
					no.Add(cobjs[i]);
					Vectmatr.vectCopy(nv, cverts, i * 3, i * 3);
				}
				cobjs = no;
				cverts = nv;
			}
			bCAD.fetchEditor();
			// Removing every picked point leaves an empty array, and that cancels the editor.
			if (cverts == null || cverts.Length == 0)
			{
				onCancel();
				return;
			}
			onOk();
		}
	
		public override void drawCursor(int x, int y)
		{
			drawMarker(x, y);
		}

		public virtual void onExit(int res)
		{
			exit(res);
		}
	
		public virtual void onOk()
		{
			onExit(Editor.EXIT_OK);
		}
	
		public virtual void onCancel()
		{
			onExit(Editor.EXIT_CANCEL);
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
