/*
 * Scales the blocks picked by a preceding SelBlock editor in two stages tracked by mode. The first
 * click fixes the base point and installs a TFBScale as the live edit transform; it is built from
 * the inherited _fPoint and _sPoint and that point. A second click or typed values then update it,
 * and bCAD.transform applies it to _objects. A zero result ends in onOk and anything else in
 * onCancel.
 */
using CyteRel;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Surfaces.Editors;

namespace CyteRel.Plugins.Standard.Surfaces
{
	internal class BScaleEditor : BlockEditor
	{
      /// <summary>
      /// 0 before the base point is picked, 1 after the scale transform is installed.
      /// </summary>
      internal int mode;
      internal double[] basePoint = new double[3];

      public BScaleEditor(bCADEditor api) : base(api)
      {
      }

		public override void  onRestore(Editor prev, int res)
		{
			base.onRestore(prev, res);

			// Only a zero result coming back from block selection starts the base-point prompt;
			// any non-zero result leaves this editor with the same code.
			if (res == 0 && prev is SelBlock)
			{
                setStatusString(Messages.IDS_BASE_POINT);
                setOnKeyboardAction(Editor.onKeybVertex);
			}
			else if (res != 0)
			{
				base.exit(res);
			}
		}

      public override void  onLButtonDw(int nFlags, double[] world)
      {
         applyObjectSnap(nFlags, world);
         base.onLButtonDw(nFlags, world);

         if (mode == 0)
         {
            applyObjectSnap(nFlags, world);

            basePoint[0] = world[0];
            basePoint[1] = world[1];
            basePoint[2] = world[2];

            // Neue Transformation
            _tf = new TFBScale(_fPoint, _sPoint, world);
            setEditTransf(_tf);
            setEditObjects(_objects);
            setOnKeyboardAction(onKeybValue);
            mode = 1;
			setStatusString(Messages.IDS_SCALE);
         }
         else if (mode == 1)
         {
            applyObjectSnap(nFlags, world);

            // Transformation beenden
            ((TFBScale) _tf).update(world);
            if (bCAD.transform(_objects, false, _tf) == 0)
		{
               onOk();
			}
			else
			{
                onCancel();
			}
         }
      }

      public override void onKeyboard(double[] world, int nNumbers)
      {
         // One number scales all axes equally, two set X and Y keeping Z at 1, and three set each
         // axis.
         if (nNumbers == 1)
            ((TFBScale) _tf).update(world[0], world[0], world[0]);
         else if (nNumbers == 2)
            ((TFBScale) _tf).update(world[0], world[1], 1);
         else if (nNumbers == 3)
            ((TFBScale) _tf).update(world[0], world[1], world[2]);

         // Transformation beenden
         if (bCAD.transform(_objects, false, _tf) == 0)
         {
            onOk();
         }
		 else
		 {
            onCancel();
		 }
      }

      public override void drawCursor(int x, int y)
      {
         drawCross(x, y, true);
         if (mode == 1)
            drawFantom(x, y);
      }
	}
}
