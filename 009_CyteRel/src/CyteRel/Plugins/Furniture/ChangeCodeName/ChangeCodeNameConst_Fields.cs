/*
 * Constant codes for sorting by old or new name or code (1–4), plus separate values for no,
 * increasing or decreasing order.
 */
namespace CyteRel.Plugins.Furniture.ChangeCodeName
{
	public struct ChangeCodeNameConst_Fields
	{
		public const int SORT_BY_OLD_NAME = 1;
		public const int SORT_BY_NEW_NAME = 2;
		public const int SORT_BY_OLD_CODE = 3;
		public const int SORT_BY_NEW_CODE = 4;
		public const int SORT_BY_NONE = 64;
		public const int SORT_BY_INCREASE = 128;
		public const int SORT_BY_DECREASE = 256;
	}
}
