namespace bCutter.Reporting
{
	/// <summary>Titles of the saw line of a map: one blade for both directions, or each direction's.</summary>
	internal static class ReportTitles
	{
		public const string SawString = "ПИЛА:";
		public const string SawDirect = "ПИЛА ПРОДОЛЬНАЯ: ";
		public const string SawCross = "ПИЛА ПОПЕРЕЧНАЯ: ";
	}
}
