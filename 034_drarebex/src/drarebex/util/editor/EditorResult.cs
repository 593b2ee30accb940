namespace drarebex.util.editor
{
	public enum EditorResult
	{
		/// <summary>
		/// -1 means no result has been set yet; OK is zero.
		/// </summary>
		NotDefine = -1,
		OK = 0,
		Cancel = 1,
		StopTool = 2,
		Fail = 3,
		// The names 014's dimension editors use for the same results.
		CANCEL = Cancel,
		Canceled = Cancel,
		USER_CANCELED = Cancel,
		NORMAL_EXIT = OK,
	}
}
