/*
 * Places items along a perimeter at a fixed step, starting m_sDelta from the start or the end and
 * stepping toward the other.
 */
using fo.bnd;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	public class PlaceSideStep : PlacerType
	{
		public PlaceSideStep() : base() { }

		override protected internal bool valid()
		{
			return m_item.getPerimeter() >= m_sDelta + m_eDelta;
		}

		private int getItemCount()
		{
			// For example, perimeter 100, both deltas 10 and step 20 give (80.001/20)+1 = 5 items;
			// the 0.001 keeps an exact fit from losing its last point.
			int ll = (int)((m_item.getPerimeter() - m_sDelta - m_eDelta + 0.001) / m_step) + 1;
			return ll;
		}

		override protected internal void getPlacerData(bool fromBeg, bool clockWise, ref object pos, ref object dir)
		{
			int ll = getItemCount();
			double[][] p = new double[ll][];

			for (int i = 0; i < ll; i++)
				p[i] = new double[3];

			double[][] d = new double[ll][];

			for (int i = 0; i < ll; i++)
				d[i] = new double[3];

			double coord = fromBeg ? m_sDelta : m_item.getPerimeter() - m_sDelta;
			int ih = fromBeg ? 1 : -1;

			for (int i = 0; i < ll; i++)
			{
				getPoint(coord, clockWise, p[i], d[i]);
				coord += m_step * ih;
			}
			pos = p;
			dir = d;
		}
	}
}
