/*
 * Holds drawing-wide constants and mutable static IDs. It also holds the single counter from which
 * object and table records draw their hexadecimal handles.
 */
namespace drarebex.dxf.commondata
{
	using static SupportClass;
	
	public sealed class CommonProp
	{
		public const string DEFAULT_LAYER_NAME = "0";
		public const string MODEL_SPACE_NAME = "*Model_Space";
		public const string PAPER_SPACE0_NAME = "*Paper_Space";
		public const string PAPER_SPACE1_NAME = "*Paper_Space0";
		public static int NEXT_HANDLE = 1;
		public static string PlotStyleID = "0";
		public static string ModelSpaceID = "0";
		public static string PaperSpaceID = "0";
		public static string PaperSpace0ID = "0";

		private CommonProp()
		{
		}

		/// <summary>
		/// Returns the current counter in upper-case hex, then increments it: 1 gives "1", and 255
		/// gives "FF".
		/// </summary>
		public static string getNextHandleHex()
		{
			string result = System.Convert.ToString(NEXT_HANDLE, 16).ToUpper();
			NEXT_HANDLE++;
			return result;
		}
	}
}
