namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
	/// <summary>
	/// The XML words of the horizontal snaps (SnapHorzEnumXML), as SnapVertEnumXML writes the vertical ones.
	/// </summary>
	public class SnapHorzEnWordsXML
	{
		public const string Left = "LEFT";
		public const string Right = "RIGHT";
		public const string Center = "CENTER";
	}
}
