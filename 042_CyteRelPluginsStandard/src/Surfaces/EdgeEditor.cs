/*
 * Lets the user hide or show edges of an irregular mesh by picking them in the view. Selection
 * mode 1 picks a line and mode 2 picks an edge, each with one click. Mode 0 selects by a rectangle
 * and mode 3 by a crossing line, each from two clicks. After a selection the border edges are
 * dropped from it and the rest are hidden or shown, and the click counter starts over. A right
 * click shows the parent frame again and leaves the editor.
 */
#region Using directives

using System;
using System.Collections.Generic;
using CyteRel.bCAD4;

#endregion

namespace CyteRel.Plugins.Standard.Surfaces
{
	public class EdgeEditor : Editor
	{
        public EdgeEditor(bCAD c, IrregularMesh m, int type, bool to_invisible,
            InterfaceFrame p, double t):base(c)
        {
            surface = m;
            select_type = type;
            // Stored inverted, so passing true for to_invisible hands false to HideSelectedEdges.
            do_hide = !to_invisible;
            parent = p;
            tolerance = t;
        }

        override public void onLButtonDw(int nFlag, Double[] v)
        {
            if (surface == null)
                return;
            clck_cnt++;
            applyObjectSnap(nFlag, v);

            // In the two-click modes each click flips bCornerPlaced: the first click turns on the
            // rubber band in onMouseMove and drawCursor, and the second click turns it off.
            if (select_type == 0 || select_type == 3)
            {
                corner_point = new Double[v.Length];
                v.CopyTo(corner_point, 0);
				bCornerPlaced = !bCornerPlaced;
            }

            Tform tf = bCAD.getScreenTform();

            // Vertices are projected with the current view before any hit test, so selection works
            // on what is on screen now.
            surface.BringVerticesToScreen(bCAD.getViewTform());

			switch (clck_cnt)
			{
			case 1:
                first_point = new Double[v.Length];
                v.CopyTo(first_point, 0);
				switch (select_type)
				{
				case 1: // selecting line
					// The tolerance is divided by the screen transform's dir[0] for one axis and
					// dir[5] for the other; for example, tolerance 10 with dir[0] = 2 gives 5.
					surface.SelectLine_auto(first_point,
                        tolerance/tf.dir[0], tolerance/tf.dir[5]);
                    selected = true;
					break;
				case 2: // selecting edge
                    surface.SelectEdge(first_point,
                        tolerance/tf.dir[0], tolerance/tf.dir[5]);
                    selected = true;
					break;
				}
				break;
			case 2:
                second_point = new Double[v.Length];
                v.CopyTo(second_point, 0);
				switch (select_type)
				{
				case 0: // selecting by square area
					surface.SetSquareArea(first_point, second_point);
					surface.SelectEdgesByArea();
                    selected = true;
					break;
				case 3: // selecting by line cross
					surface.SelectEdgesByLineCross(first_point, second_point);
                    selected = true;
					break;
				default:
					break;
				}
				break;
			}
            // Modes 1 and 2 reach this point on click 1 and modes 0 and 3 on click 2, and the
            // counter is reset here after each selection.
            if (selected)
            {
                surface.UnselectBorderEdges();
                surface.HideSelectedEdges(do_hide, false);
                clck_cnt = 0;
                selected = false;
            }
		}
        override public void onMouseMove(int nFlag, Double[] v)
		{
			if (!bCornerPlaced)
				return;

            Tform tf_view = bCAD.getViewTform();
            Tform tf_screen = bCAD.getScreenTform();

            // Projects the stored world corner into screen space so that it can be compared with
            // the cursor.
            tf_view.tformVector(localCorner, corner_point, false);
            tf_screen.tformVector(localCorner, localCorner, false);

            // Transforms the caller's array v in place.
            tf_view.tformVector(v, v, false);
            tf_screen.tformVector(v, v, false);
            
            // Signed screen offsets: with the corner at (100,50) and the cursor at (160,20), width
            // is 60 and height is -30.
            width = v[0] - localCorner[0];
			height = v[1] - localCorner[1];
		}

		override public void onRButtonDw(int nFlag, Double[] v)
		{
			bCornerPlaced = false;
            parent.Show();
			exit(0);
		}
        override public void drawCursor(int x, int y)
		{
			switch (select_type)
			{
			// Draws the rectangle through (100,50), (160,50), (160,20) and (100,20) for the
			// example offsets; before the first corner is placed, nothing is drawn.
			case 0:
				if (!bCornerPlaced)
					return;
                drawLine((int)localCorner[0], (int)localCorner[1],
                    (int)localCorner[0]+(int)width, (int)localCorner[1]);
                drawLine((int)localCorner[0]+(int)width, (int)localCorner[1],
                    (int)localCorner[0]+(int)width, (int)localCorner[1]+(int)height);
                drawLine((int)localCorner[0]+(int)width, (int)localCorner[1]+(int)height,
                    (int)localCorner[0], (int)localCorner[1]+(int)height);
                drawLine((int)localCorner[0], (int)localCorner[1]+(int)height,
                    (int)localCorner[0], (int)localCorner[1]);
				break;
			case 3:
				if (!bCornerPlaced)
					return;
                drawLine((int)localCorner[0], (int)localCorner[1],
                    (int)localCorner[0]+(int)width, (int)localCorner[1]+(int)height);
				break;
			default:
				drawMarker(x, y);
				break;
			}
		}

		/// <summary>
		/// Screen position of corner_point, recomputed on each mouse move.
		/// </summary>
		private double[] localCorner = new Double[3];
		private Double[] corner_point = new Double[3];
		private bool bCornerPlaced = false;
		private double width;
		private double height;
        private bool selected;
        private bool do_hide = true;
        private int select_type;
        private int clck_cnt;

        double tolerance = 10;

        internal Double[] first_point;
        internal Double[] second_point;
        internal InterfaceFrame parent;
        internal IrregularMesh surface;
    }
}
