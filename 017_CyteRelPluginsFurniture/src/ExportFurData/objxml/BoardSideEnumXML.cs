/*
 * Maps board side codes to XML names: 1 becomes FACE and 2 becomes BACK. Any other value throws
 * InvalidEnumArgumentException.
 */
using System.ComponentModel;
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class BoardSideEnumXML
	{
		public static string getTypeString(int val)
		{
			switch (val)
			{
				case 1: // face
					return "FACE";
				case 2: // back
					return "BACK";
				default:
					throw new InvalidEnumArgumentException("val", val, typeof(BoardSideEnum));
			}
		}
	}
}
