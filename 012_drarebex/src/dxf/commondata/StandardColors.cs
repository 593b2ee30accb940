namespace drarebex.dxf.commondata
{
	/// <summary>
	/// The DXF standard colour numbers. LType imports the name; no member is read yet.
	/// </summary>
	public sealed class StandardColors
	{
	}
}
