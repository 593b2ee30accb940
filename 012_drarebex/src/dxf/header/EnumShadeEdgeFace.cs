/*
 * Shading codes 0 to 3 that set how faces fill and edges highlight.
 */
namespace drarebex.dxf.header
{
	public enum EnumShadeEdgeFace
	{
		Faces_shaded_edges_not_highlighted = 0,
		Faces_shaded_edges_highlighted_black = 1,
		Faces_not_filled_edges_highlighted_color = 2,
		Faces_color_edges_black = 3
	}
}
