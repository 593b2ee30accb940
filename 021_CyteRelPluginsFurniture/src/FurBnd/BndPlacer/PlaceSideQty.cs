/*
 * Places m_qty points along the item's perimeter, between the two end margins, at a step that is a
 * whole multiple of m_minStep, walking from either end.
 */
using System.Resources;

namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	public class PlaceSideQty : PlacerType
	{
		public PlaceSideQty()
		{
		}
		protected internal override bool valid()
		{
			return (m_item.getPerimeter()-m_sDelta-m_eDelta)/(m_qty-1)>=m_minStep;
		}
		private double getStep()
		{
			double l = m_item.getPerimeter()-m_sDelta-m_eDelta + 0.001;
			// Rounds the step down to a multiple of m_minStep. For example, l 80.001, m_qty 5 and
			// m_minStep 8 give 20 / 8, which truncates to 2, so the step is 16. The added 0.001
			// keeps an exact multiple from losing a step.
			double step = ((int)(l/(m_qty-1)/m_minStep))*m_minStep;
			return step;
		}

		protected internal override void getPlacerData(bool fromBeg, bool clockWise,
			ref object pos, ref object dir)
		{
			double[][] posDb	= new double[m_qty][];
			for(int i=0; i<m_qty; i++)
				posDb[i]		= new double[3];
			
			double[][] dirDb	= new double[m_qty][];
			for(int i=0; i<m_qty; i++)
				dirDb[i]		= new double[3];

			double step		= getStep()*(fromBeg?1:-1);
			double dist		= fromBeg?m_sDelta:(m_item.getPerimeter()-m_sDelta);
			for(int i=0; i<m_qty; i++,dist+=step)
				getPoint(dist, clockWise, posDb[i], dirDb[i]);
			pos				= posDb;
			dir				= dirDb;
		}
	}
}
