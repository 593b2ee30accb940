/*
 * Turns a bCAD object id into an edge-placing board wrapper: create tests the id against simple,
 * figure and bent board types in that order and loads it with fromBCAD using the stored editor. It
 * returns null for an unknown type or a failed load.
 */
using fo;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.EdgePlacer
{
	public class BoardCreator
	{
		private bCADEditor m_ctxt;

		#region Construct
		public BoardCreator(bCADEditor ctxt)
		{
			m_ctxt = ctxt;
		}
		#endregion
		
		public virtual Board create(int id)
		{
			if (SmpBoard.isThisType(id))
			{
				SmpBoard sb = new SmpBoard(m_ctxt);
				if (!sb.fromBCAD(id)) return null;
				return new EdgeSmpBoard(sb);
			}
			else if (FigBoard.isThisType(id))
			{
				FigBoard fb = new FigBoard(m_ctxt);
				if (!fb.fromBCAD(id)) return null;
				return new EdgeFigBoard(fb);
			}
			else if (BentBoard.isThisType(id))
			{
				BentBoard bb = new BentBoard(m_ctxt);
				if (!bb.fromBCAD(id)) return null;
				return new EdgeBentBoard(bb);
			}
			return null;
		}
	}
}
