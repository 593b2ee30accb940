/*
 * Maps vertical snap codes to XML names: 1 becomes TOP, 2 becomes BOTTOM and 3 becomes CENTER. Any
 * other value throws InvalidEnumArgumentException.
 */
using System.ComponentModel;
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class SnapVertEnumXML
	{
		public static string getTypeString(int val)
		{
			switch (val)
			{
				case 1: // top
					return "TOP";
				case 2: // bottom
					return "BOTTOM";
				case 3: // center
					return "CENTER";
				default:
					throw new InvalidEnumArgumentException("val", val, typeof(SnapVertEnum));
			}
		}
	}
}
