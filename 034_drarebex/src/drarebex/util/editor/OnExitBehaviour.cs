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
		RestartTools
	}
}
