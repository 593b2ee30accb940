/*
 * Holds the shared DXF document, null until assigned, and the entity creator that board exporters
 * draw through.
 */
using drarebex.dxf;
using drarebex.dxf.entities;
using drarebex.dxf.util;

namespace CyteRel.Plugins.Furniture.BoardDXF.bdxf
{
	public class ConstDXF
	{

		public ConstDXF()
		{
		}

		#region Class members
		static public DocDXF DXF_DOC = null;
		static public EntityItemCreator DXF_OBJ_CREATOR = new EntityItemCreator();

		#endregion Class members
	}
}
