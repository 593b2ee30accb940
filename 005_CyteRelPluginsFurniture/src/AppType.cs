namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// The kind of application a tool runs as, set by the DXF export when it starts (1). The class was not in the
	/// tree; written from that caller. Nothing in the tree reads it.
	/// </summary>
	public class AppType
	{
		public static int CUR_APP_TYPE;
	}
}
