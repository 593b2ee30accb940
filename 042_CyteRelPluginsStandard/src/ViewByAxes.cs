/*
 * Lets the user pick two snapped points as an axis and then reorients the viewport along it. Each
 * left click moves _state from AxeStart to AxeEnd. Accepting the end calls onSetView and returns
 * to AxeStart, ready for another axis. A right click in AxeEnd drops the start point; in any other
 * state it cancels the tool. While the end is pending, drawCursor draws a line from begin to the
 * cursor.
 */
using System;
using drarebex.geom;
using drarebex.util.editor;
using drarebex.util;
using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Utility3D;
namespace CyteRel.Plugins.Standard
{
	public class ViewByAxes:EditorGetPoint
	{
		private enum ViewByAxesState
		{
			AxeStart, AxeEnd, Done
		}
		public ViewByAxes(bCADEditor editor):base(editor)
		{
			
			OnExitToDo = OnExitBehaviour.DoNothing;
			ExitOnPointed = false;
		}
		private ViewByAxes.ViewByAxesState _state;
		
		private void  onState()
		{
			switch (_state)
			{
				
				case ViewByAxes.ViewByAxesState.AxeStart: 
					this.setStatusString(Utility3D._3d_Resource.ID_AXIS_START);
					break;
				
				case ViewByAxes.ViewByAxesState.AxeEnd: 
					this.setStatusString(Utility3D._3d_Resource.ID_AXIS_END);
					break;
				}
		}
		
		private double[] begin = new double[3];
		private double[] end = new double[3];
		
		public override void  onLButtonDw(int nFlags, double[] world)
		{
			base.onLButtonDw(nFlags, world);
			switch (_state)
			{
				
				case ViewByAxes.ViewByAxesState.AxeStart: 
					begin = PointSnapped.ToTriplet();
					_state = ViewByAxes.ViewByAxesState.AxeEnd;
					break;
				
				case ViewByAxes.ViewByAxesState.AxeEnd: 
					// An end equal to the start is ignored, so the direction passed to matrNmatr
					// is never zero.
					if (!PointSnapped.Equals(begin))
					{
						end = PointSnapped.ToTriplet();
						_state = ViewByAxes.ViewByAxesState.Done;
					}
					break;
				}
			if (_state == ViewByAxes.ViewByAxesState.Done)
			{
				onSetView();
				
				_state = ViewByAxes.ViewByAxesState.AxeStart;
			}
			onState();
		}
		
		public override void  onRButtonDw(int nFlags, double[] world)
		{
			
			if (_state == ViewByAxes.ViewByAxesState.AxeEnd)
				_state = ViewByAxes.ViewByAxesState.AxeStart;
			else
			{
				onCancel();
				return ;
			}
			onState();
		}
		
		public override void  drawCursor(int x, int y)
		{
			base.drawCursor(x, y);
			if (_state == ViewByAxes.ViewByAxesState.AxeEnd)
				drawLine(x, y, begin);
		}
		
		public virtual void  onSetView()
		{
			double[] upDir = new double[3];
			Tform matr = new Tform();
			// A matrix is built from the axis direction end minus begin, and begin is rewritten in
			// place into that frame. extract_3ds_angles then turns the matrix into the three
			// angles passed to setViewport.
			Tform.matrNmatr(matr.dir, upDir, end[0] - begin[0], end[1] - begin[1], end[2] - begin[2], false);
			matr.tformVector(begin, begin);
			Vectmatr.extract_3ds_angles(matr, upDir);
			
			// The screen scale dir[0] turns 100 screen units into world units for the origin
			// offset; with scale 2 the origin is 50 units less in x and y than the transformed
			// begin.
			double scale = bCAD.getScreenTform().dir[0];
			bCAD.setViewport(upDir[0], upDir[1], upDir[2], scale, begin[0] - 100 / scale, begin[1] - 100 / scale);
		}
	}
}
