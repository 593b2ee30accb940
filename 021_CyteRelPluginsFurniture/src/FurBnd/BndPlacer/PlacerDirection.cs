/*
 * Standard binding types give 10 when flag 64 or 128 is set and 8 otherwise; other nodes give 1024
 * for by-edge parameters with m_placeZStart 1 and 8 otherwise.
 */
namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	public class PlacerDirection
	{
		private PlacerDirection()
		{
		}


		public static int getDirection(BndTreeNode node, CommonPlacerParam p)
		{
			int nType = node.NodeType;
			if (BndNodeType.isStandartBindingType(nType))
			{
				if (BndNodeType.containThisType(nType, 64) || BndNodeType.containThisType(nType, 128))
					return 10;
				return 8;
			}
			else
			{
				if ((p.m_placeZStart == 1) && (p is ByEdgeParam))
					return 1024;
				return 8;
			}
		}
	}
}
