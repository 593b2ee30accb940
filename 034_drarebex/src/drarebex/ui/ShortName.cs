namespace drarebex.ui
{
	/// <summary>
	/// The short form of a bank item's name (written from the material editor's calls): the text after the
	/// last backslash of its path, "Boards\Oak\Oak 18" giving "Oak 18", as the material selection dialog shows
	/// short names.
	/// </summary>
	public static class ShortName
	{
		public static string ShortNameString(string full)
		{
			if (full == null)
				return full;
			int last = full.LastIndexOf('\\');
			return last > 0 ? full.Substring(last + 1) : full;
		}
	}
}
