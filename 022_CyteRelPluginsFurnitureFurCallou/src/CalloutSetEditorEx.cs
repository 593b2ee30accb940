/*
 * A two-click editor for placing a callout. The first left click fixes the base point, builds the
 * callout text through DimensionDraw into the _objId slot and attaches a move preview. Mouse moves
 * then pick the left or right side and drag the preview. The second left click stores the insert
 * point and exits with result 0. Right click in the second stage removes the built objects and
 * goes back to the first stage; right click in the first stage, or Escape, exits with result 1.
 * The handlers share mode, _base, _insert, len and _objId, and drawCursor reads them to draw the
 * rubber line, the shelf and the arrow.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using CyteRel.Plugins.ESKD;

namespace CyteRel.Plugins.Furniture.FurCallout
{
	/// <summary>
	/// Stages of the click sequence; BasePoint waits for the first click and TextPoint for the
	/// second.
	/// </summary>
	public enum EditorStates
	{
		BasePoint = 1,
		TextPoint = 2
	}

	public class CalloutSetEditorEx : DimEditor
	{
		public double[] _base=null;
		public double[] _insert=null;
		private List<string> text;
		private double len;
		private EditorStates mode = EditorStates.BasePoint;		
		public EditorSide _colloutDirection = EditorSide.LEFT;
		public int[] _objId;
		/// <summary>
		/// Shelf style in the range 1 to 4, kept there by TopStyle.
		/// </summary>
		int _topStyle = 1;
		public int _signString = -1;


		public CalloutSetEditorEx(bCADEditor ctxt)
			: base(ctxt)
		{
			mode = EditorStates.BasePoint;
			// Single-slot id buffer where -1 means no callout object exists yet; createCallOutText
			// fills it.
			_objId = new int[] { -1 };
		}

		
		public override void onInit()
		{
			setStatusString(CallOutStrings.IDS_BASE_POINT);
		}

		
		public List<string> Strings
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}

		
		public int TopStyle
		{
			set
			{
				// Out-of-range values such as 0 or 5 fall back to style 1.
				if ((value > 4) || (value < 1))
				{
					value = 1;
				}
				_topStyle = value;
			}
			
			get
			{
				return _topStyle;
			}
			
		}
		
		
		public override void onMouseMove(int nFlags, double[] world)
		{
			base.onMouseMove(nFlags, world);
			// The side is compared in view X so left and right follow the screen; holding Shift
			// keeps the last side.
			if (mode != EditorStates.BasePoint)
			{
				double[] pnt1 = new double[3];
				double[] pnt2 = new double[3];
				TfView.tformVector(pnt1, world);
				TfView.tformVector(pnt2, _base);
				
				if (0 == (Editor.SHIFT_FLAG & nFlags))
				{
					if (pnt1[0] > pnt2[0])
					{
						_colloutDirection = EditorSide.RIGHT;
					}
					else
					{
						_colloutDirection = EditorSide.LEFT;
					}
				}
			}
			
			if (_fantom != null)
			{
				double[] fnt = new double[3];
				// The preview text is made left of its point; on the right side it is moved by the text
				// length in view X, so the text starts at the cursor instead of ending there.
				if (_colloutDirection == EditorSide.RIGHT)
				{
					TfView.tformVector(fnt, PointSnapped.Triplet);
					fnt[0] += len;
					TfView.tformVector(fnt, fnt, true);
				}
				else
				{
					drarebex.geom.Vectmatr.Vcopy(fnt, PointSnapped.Triplet);
				}
				_fantom.update(fnt);
				setEditTransf(_fantom);
			}			
		}
		
		
		public override void onLButtonDw(int nFlags, double[] world)
		{
			// Snapping first means the base point is taken from the snapped position.
			applyObjectSnap(nFlags, world);
			
			base.onLButtonDw(nFlags, world);
			onMouseMove(nFlags, world);
			if (mode == EditorStates.BasePoint)
			{
				_base = new double[3];
				drarebex.geom.Vectmatr.Vcopy(_base, world);
				
				// The insert point starts equal to the base and is overwritten by the second
				// click.
				_insert = new double[3];					
				drarebex.geom.Vectmatr.Vcopy(_insert, world);
				
				mode = EditorStates.TextPoint;
				
				setStatusString(CallOutStrings.IDS_TEXT_POINT);
				
				bCAD.setTformByView();
				
				double[] fnt = new double[3];
				drarebex.geom.Vectmatr.Vcopy(fnt, world);
				dim.DimensionDraw dimDr = new dim.DimensionDraw(_dimParam);
				bCAD.enableRedraw(false);
				len = dimDr.createCallOutText(fnt, text.ToArray(), (int)_colloutDirection, _topStyle, _objId, true, _signString);
				// A non-zero text length gets a margin of twice dim_w, so 40 with dim_w 1 becomes
				// 42; the preview offset and the shelf length both use it.
				if (len > 0.0)
				{
					len += 2.0 * _dimParam.dim_w;
				}
				// The preview is set up only when an object was actually created.
				if (_objId[0] >= 0)
				{
					bCAD.toTempBuf(_objId);
					TfView.tformVector(fnt, fnt, true);
					bCAD.setFantom(fnt, _objId);
					_fantom = new drarebex.util.editor.FantomMove(fnt);
					setEditObjects(_objId);					
					setEditTransf(_fantom);
				}
				
				bCAD.enableRedraw(true);
			}
			else
			{
				// toCorridor adjusts world against _base before it becomes the insert point.
				toCorridor(world, _base);
				drarebex.geom.Vectmatr.Vcopy(_insert, world);
				onExit(0);
			}
		}
		
		
		public override void onRButtonDw(int nFlags, double[] world)
		{
			_fantom = null;
			_colloutDirection = EditorSide.LEFT;
			if (mode == EditorStates.TextPoint)
			{
				mode = EditorStates.BasePoint;
				// Both _obj and the id slot are reset so the next first click starts fresh.
				if (_objId != null)
				{
					bCAD.setFantom(world, null);
					bCAD.deleteObjects(_objId);
					_obj = -1;
					_objId[0] = -1;
				}
			}
			else
			{
				
				onExit(1);
			}
			
		}
		
		public override void onChar(Char nChar)
		{
			// Character 27 is Escape.
			if (nChar == 27)
			{
				onExit(1);
			}
		}
		
		internal virtual void onExit(int res)
		{
			exit(res);
			mode = EditorStates.BasePoint;
			
			// A non-zero result means cancel; on result 0 _base and _insert are kept for the
			// caller.
			if (res != 0)
			{
				_base = null;
			}
			
			if (_obj != - 1 && res != 0)
			{
				bCAD.deleteObject(_obj);
				_obj = - 1;
			}
		}
		
		public override void drawCursor(int x, int y)
		{
			
			if (mode == EditorStates.TextPoint)
			{
				drarebex.util.editor.CursorSticking.Sticking(ref x, ref y, _base);
			}
			
			base.drawCursor(x, y);
			
			if (mode != EditorStates.TextPoint)
			{
				return;
			}
			
			Tform ss = bCAD.getScreenTform();
			setScale(ss);
			Tform vw = bCAD.getViewTform();
			
			double[] vertex = new double[3];
			
			// The base goes from world to view to screen pixels.
			vw.tformVector(vertex, _base);
			ss.tformVector(vertex, vertex);
			
			int px1 = (int) vertex[0], py1 = (int) vertex[1];
			
			drawLine(x, y, px1, py1);
			// The left side draws the shelf toward negative screen X, the opposite of the right
			// side.
			int Length = (int) (_screenScale * len); // calculate length in screen units
			if (_colloutDirection == EditorSide.LEFT)
			{
				Length *= -1;
			}
			
			// Pixel spacing between text lines, taken from dim_h.
			int step = (int) (_screenScale * _dimParam.dim_h);
			switch (_topStyle)
			{				
				case 1:
				case 2:
					drawLine(x,y , x + Length, y);
					break;
				// With three lines and a step of 10, a vertical line runs from y to y-20 with
				// shelves at y, y-10 and y-20; style 4 matches no case and draws no shelf.
				case 3:
					if (text == null || text.Count < 2)
					{
						drawLine(x, y, x + Length, y);
					}
					else
					{
						int count = text.Count;
						drawLine(x, y, x, y - (count - 1) * step);
						for (int i = 0; i < count; i++)
						{
							drawLine(x, y - i * step, x + Length, y - i * step);
						}
					}
					break;
			}
			
			// The arrow is drawn at the insert point, using the leader setting.
			vw.tformVector(vertex, _insert);
			ss.tformVector(vertex, vertex);
			arr2grp(vertex, vertex, _dimParam.leader);
			
		}
	}
}
