/*
 * Connector type codes; valid accepts only 1 (WITH_GLASS) and 2 (WITHOUT_GLASS).
 */
namespace drarebex.sydevia.refrigerator
{
	public class EnumConnectorTypes
	{
		public const int WITH_GLASS    = 1;
		public const int WITHOUT_GLASS = 2;

		public static bool valid(int val)
		{
			return (val >= WITH_GLASS) && (val <= WITHOUT_GLASS);
		}
	}
}
