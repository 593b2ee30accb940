/*
 * On/off switch for silhouette display, stored as 0 or 1.
 */
namespace drarebex.dxf.header
{
	public enum EnumDisplaySilhouette
	{
		OFF = 0,
		ON = 1
	}
}
