namespace CyteRel.Plugins.Furniture.FurBnd.BndPlacer
{
	public class EnumPlaceZStart
	{
        public const int PLACE_Z_START_FACE = 1;
		public const int PLACE_Z_START_BACK = 2;
		public const int PLACE_Z_START_CENTER = 3;

		/// <summary>
		/// Only the values 1 to 3 are accepted.
		/// </summary>
		public static bool valid(int value)
		{
			return value >= PLACE_Z_START_FACE && value <= PLACE_Z_START_CENTER;
		}
	}
}
