namespace drarebex.sydevia
{
	/// <summary>
	/// Tags of the tagged records (tag, value, ..., -1) that the objects write into their data blocks.
	/// The alias/colour block: 1 = block alias, 2 = colour name (ReportItemCreator reads tag 1 as the
	/// alias and skips tag 2). A dual stream's own block follows Stream.SPECIFIC_DATA_BEG.
	/// </summary>
	public class EnumSQL
	{
		public const int STR_APP_ALIAS = 1;
		public const int STR_APP_COLOR = 2;

		public const int INT_DTA_StorageHDual = 1;
		public const int INT_DTA_BuyerPlaneHDual = 2;
		public const int INT_DTA_FrontPanel = 3;
	}
}
