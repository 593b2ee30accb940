/*
 * Holds switches for drawing a board's main and back views, both on by default, and a count.
 */
using drarebex.geom;
using CyteRel.Plugins.Furniture;
using CyteRel.Works.Core;

namespace CyteRel.Plugins.Furniture.paneldrawing
{
	public class BoardDrawParam
	{
		public bool draw_main_view = true;
		public bool draw_back_view = true;
		public int count = 1;
	}//class BoardDrawParam
}//namespace
