namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	public class EnumPlaceZStart
	{
        public const int PLACE_Z_START_FACE = 1;
		public const int PLACE_Z_START_BACK = 2;
		public const int PLACE_Z_START_CENTER = 3;
		/// <summary>
		/// The same starts under the names the rules use: on an edge from the face, the back or the
		/// middle; on a face the outer (face) or the inner (back) side.
		/// </summary>
		public const int Z_START_BASE = PLACE_Z_START_FACE, OUT_OUTSIDE = PLACE_Z_START_FACE;
		public const int Z_START_BOTTOM = PLACE_Z_START_BACK, OUT_INSIDE = PLACE_Z_START_BACK;
		public const int Z_START_MIDDLE = PLACE_Z_START_CENTER;

		/// <summary>
		/// Only the values 1 to 3 are accepted.
		/// </summary>
		public static bool valid(int value)
		{
			return value >= PLACE_Z_START_FACE && value <= PLACE_Z_START_CENTER;
		}
	}
}
