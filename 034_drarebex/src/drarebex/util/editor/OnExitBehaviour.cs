namespace drarebex.util.editor
{
	public enum OnExitBehaviour
	{
		/// <summary>
		/// DoNothing is the default value of zero.
		/// </summary>
		DoNothing,
		Cancel,
		StopTools,
		RestartTools,
		/// <summary>
		/// The tool reads the editor's Result itself (031); nothing else is done on exit.
		/// </summary>
		EditorResult,
		EditorResultMsg,
		/// <summary>
		/// 014's editors: the tool reads the result itself (nothing else is done on exit).
		/// </summary>
		CALL_ONINIT,
		SHOW_RESULT,
		OnPointCopy
	}
}
