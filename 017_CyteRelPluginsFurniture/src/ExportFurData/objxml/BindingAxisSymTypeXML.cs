/*
 * Integer codes for binding axis symbol types, numbered 1 to 8. valid accepts exactly that range,
 * so 0 or 9 is rejected.
 */
namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class BindingAxisSymTypeXML
	{
		public const int DOWEL = 1;
		public const int WOODSCREW = 2;
		public const int CORK = 3;
		public const int CSUNKSCREW = 4;
		public const int CYLSCREW = 5;
		public const int SHOLDA = 6;
		public const int HOLE = 7;
		public const int SIMPLE = 8;
		public static bool valid(int val)
		{
			return val >= DOWEL && val <= SIMPLE;
		}
	}
}
