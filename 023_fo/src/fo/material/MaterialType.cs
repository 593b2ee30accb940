
/*
 * Integer codes for material kinds; valid accepts the eight codes 0 through 7 and -1, meaning all
 * types.
 */
namespace fo.material
{
	public class MaterialType
	{
		public const int MATERIAL_TYPE_COUNT = 8;
		public const int ALL_TYPE = -1;
		public const int CORE_TYPE = 0;
		public const int PLANE_TYPE = 1;
		public const int EDGE_TYPE = 2;
		public const int PROFILE_TYPE = 3;
		public const int PROFILE_COVERING_TYPE = 4;
		public const int ASSORTMENT_TYPE = 5;
		public const int ACCESSORY_TYPE = 6;
		public const int SALON_TYPE = 7;
		
		public static bool valid(int val)
		{
			return ((val>=0 && val<8) || val==-1);
		}
	}
}
