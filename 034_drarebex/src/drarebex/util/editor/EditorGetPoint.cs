/*
 * Point-picking editor built on CurEditor. A left click records the click and the snapped
 * coordinates through the base handler, then finishes with an OK result when ExitOnPointed is set.
 */
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.util;

namespace drarebex.util.editor 
{
	public class EditorGetPoint: CurEditor
	{
		private bool m_exitOnPointed;
		
		public bool ExitOnPointed {
			get { return m_exitOnPointed; }
			set { m_exitOnPointed = value; }
		}

		/// <summary>
		/// Only this constructor sets ExitOnPointed; the two-argument one leaves it false.
		/// </summary>
		public EditorGetPoint(bCADEditor ctxt) : this(ctxt, drarebexStrings.MsgGetPoint) {
			m_exitOnPointed = true;
		}
		
		public EditorGetPoint(bCADEditor ctxt, string statusStr) : base(ctxt)
		{
			this.setOnKeyboardAction(onKeybVertex);
			StatusString = statusStr;
		}
		
		public override void onLButtonDw(int nFlags, double[] world)
		{
			base.onLButtonDw(nFlags, world);
			if (ExitOnPointed) {
				this.onOk();
			}
		}
		
		/// <summary>
		/// cursor for get point: {@x} X  {@y}
		/// </summary>
		public override void drawCursor(int x, int y)
		{
			drawMarker(x, y);
			drawCross(x, y, this.SearchAreaDouble);
			if (UseApply) {
				this.drawCross(this.PointSnappedScrX, this.PointSnappedScrY);
			} else {
				this.drawCross(x, y);
			}
			base.drawCursor(x, y);
		}
	}
}
