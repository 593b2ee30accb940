/*
 * Spreads m_qty points over an item's perimeter between the two end offsets, taking them
 * alternately from the start and from the end so they fill inward from both sides. The spacing is
 * rounded down to a whole multiple of m_minStep, and valid checks that the unrounded spacing is at
 * least m_minStep.
 */
namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	public class PlaceSidesQty : PlacerType
	{

		public PlaceSidesQty()
		{
		}
		

		#region PlacerType
		#region create TreeElements

		//|<< 29.09.2013
		protected internal override bool valid()
		{
			return (m_item.getPerimeter() - m_sDelta - m_eDelta) / (m_qty - 1) >= m_minStep;
		}
		//|>> 29.09.2013

		
		//|<< 29.09.2013
		private double getStep()
		{
			// The added 0.001 stops a span that is an exact multiple of m_minStep from being
			// truncated one step short.
			double res = m_item.getPerimeter() - m_sDelta - m_eDelta + 0.001;
			// For example, a span of 900 with qty 5 and m_minStep 32 gives 225/32, which truncates
			// to 7, so the step is 224.
			double step = (int)(res / (m_qty - 1) / m_minStep) * m_minStep;
			return step;
		}
		//|>> 29.09.2013
		
		
		protected internal override void getPlacerData(bool fromBeg, bool clockWise, ref object pos, ref object dir)
		{
			double[][] m_pos = new double[m_qty][];
			for (int i = 0; i < m_qty; i++)
			{
				m_pos[i] = new double[3];
			}
			double[][] m_dir = new double[m_qty][];
			for (int i = 0; i < m_qty; i++)
			{
				m_dir[i] = new double[3];
			}

			double currentBeg = fromBeg ? m_sDelta : m_item.getPerimeter() - m_sDelta;
			double currentEnd = fromBeg ? m_item.getPerimeter() - m_eDelta : m_eDelta;

			//|<< 29.09.2013
			double step = getStep() * (fromBeg ? 1 : -1);
			//|>> 29.09.2013

			double stepR = -step;

			for (int i = 0; i < m_qty; i++)
			{
				// Even indices advance from the start offset and odd ones retreat from the end
				// offset.
				if (i % 2 == 0)
				{
					getPoint(currentBeg, clockWise, m_pos[i], m_dir[i]);
					currentBeg += step;
				}
				else
				{
					getPoint(currentEnd, clockWise, m_pos[i], m_dir[i]);
					currentEnd += stepR;
				}
			}
			pos = m_pos;
			dir = m_dir;
		}
		#endregion
		#endregion
	}
}
