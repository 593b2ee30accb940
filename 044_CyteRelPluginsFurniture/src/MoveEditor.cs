using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Moves the selected objects (the wardrobe marked in FindWCupeForm): the first click is the
	/// base point, the second the place it goes to. A right click or Escape ends it unmoved. On
	/// exit the waiters on o are woken.
	/// </summary>
	public class MoveEditor : Editor
	{
		public object o = new object();
		private double[] m_base = null;

		public MoveEditor(bCADEditor ctxt) : base(ctxt)
		{
		}

		public override void onLButtonDw(int nFlags, double[] world)
		{
			if (m_base == null)
			{
				m_base = (double[])world.Clone();
				return;
			}
			bCAD.translate(bCAD.getSelectedObjects(), false, m_base, world);
			onExit(EXIT_OK);
		}

		public override void onRButtonDw(int nFlags, double[] world)
		{
			onExit(EXIT_CANCEL);
		}

		public override void onChar(char nChar)
		{
			if (nChar == KEY_ESC)
			{
				onExit(EXIT_CANCEL);
				return;
			}
			base.onChar(nChar);
		}

		private void onExit(int res)
		{
			exit(res);
			lock (o)
			{
				System.Threading.Monitor.PulseAll(o);
			}
		}
	}
}
