namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// One door of the wardrobe: its number, size and the mirror set on its face (margins from
	/// the door edges, facet sizes and thickness).
	/// </summary>
	public class DoorFur
	{
		public int number = 0;
		public double width = 0;
		public double height = 0;
		public bool setMirror = false;
		public double mirror_thickness = 5;
		public double mirror_up = 0;
		public double mirror_down = 0;
		public double mirror_left = 0;
		public double mirror_right = 0;
		public double mirror_facet_s = 0;
		public double mirror_facet_t = 0;
	}
}
