using System.ComponentModel;
using fo;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	public class SawcutSnapEnumXML
	{
		/// <summary>
		/// The XML word of a sawcut's snap (fo.SawcutSnapEnum); any other value throws.
		/// </summary>
		public static string getTypeString(int val)
		{
			switch (val)
			{
				case SawcutSnapEnum.EXTERNAL:
					return "EXTERNAL";
				case SawcutSnapEnum.INTERNAL:
					return "INTERNAL";
				case SawcutSnapEnum.CENTER:
					return "CENTER";
				default:
					throw new InvalidEnumArgumentException("val", val, typeof(SawcutSnapEnum));
			}
		}
	}
}
