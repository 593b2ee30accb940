/*
 * Previews a fantom that follows the cursor and creates a bCAD point where the user left-clicks.
 * Each mouse move combines the screen and view transforms into m_scrviewTf and asks the insert
 * rule for the snapped point, which is kept as m_shiftTf. drawCursor draws a crosshair and then
 * the fantom moved by both transforms. setFantom and setInsertRule must be called before the
 * editor runs, since these handlers dereference both without checks.
 */
namespace drarebex.sydevia.nonfood
{
	using CyteRel.bCAD4;

	public class InsertEditor : Editor
    {
		public object o = null;

		private Tform m_scrviewTf;
		private Tform m_shiftTf;
		private Fantom m_fantom;
		private IInsPointRule m_insRule;

		public InsertEditor()
		{
			m_scrviewTf = new Tform();
			m_shiftTf = new Tform();
			o = new object();
		}

		public virtual void setFantom(Fantom val)
		{
			m_fantom = val;
		}

		public virtual void setInsertRule(IInsPointRule insRule)
		{
			m_insRule = insRule;
		}

		public override void onInit()
		{
			setStatusString("Right click for exit");
		}

		public override void onMouseMove(int nFlags, double[] world)
		{
			Tform scrTf = bCAD.getScreenTform();
			Tform vwTf = bCAD.getViewTform();

			// m_scrviewTf is rebuilt on each event, so drawCursor uses the transform from the
			// latest mouse move.
			scrTf.tformTform(m_scrviewTf, vwTf);

			double[] ptP = new double[3];
			double[] dirP = new double[3];
			m_insRule.getInsertPoint(m_scrviewTf, world, ptP, dirP);
			
			// Only the point is used; the direction the rule returns is ignored.
			m_shiftTf.shift(ptP[0], ptP[1], ptP[2]);
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			Tform scrTf = bCAD.getScreenTform();
			Tform vwTf = bCAD.getViewTform();

			scrTf.tformTform(m_scrviewTf, vwTf);

			double[] ptP = new double[3];
			double[] dirP = new double[3];
			m_insRule.getInsertPoint(m_scrviewTf, world, ptP, dirP);

			bCAD.createPoint(ptP);
		}

		public override void onRButtonDw(int nFlags, double[] world)
		{
		}

		public override void drawCursor(int x, int y)
		{
			// The 2000-unit arms make the crosshair span the view.
			drawLine(x - 2000, y, x + 2000, y);
			drawLine(x, y - 2000, x, y + 2000);
			
			Tform trf = new Tform();
			m_scrviewTf.tformTform(trf, m_shiftTf);

			m_fantom.applyTform(trf);
			m_fantom.drawFantom(this);
		}
    }
}
