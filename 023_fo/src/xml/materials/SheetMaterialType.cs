/*
 * XML element tagged SheetData that groups sheet properties with face, back and edge appearance
 * links, added as children 1 to 4 in that order.
 */
namespace xml.materials
{
	//-------------------------------------------------------------------------
	public class SheetMaterialType : drarebex.xml.ComplexType
	{
		public SheetPropertyType sheet;
		public xml.base_Renamed.DataLinkType face;
		public xml.base_Renamed.DataLinkType back;
		public xml.base_Renamed.DataLinkType edge;

		public static string defTag = "SheetData";

		//---------------------------------------------------------------------
		public SheetMaterialType(SheetPropertyType sheet, xml.base_Renamed.DataLinkType faceAppearance,
			xml.base_Renamed.DataLinkType backAppearance, xml.base_Renamed.DataLinkType edgeAppearance)
			: base(defTag)
		{
			addElement(sheet, 1);
			addElement(face = faceAppearance, 2);
			// faceAppearance must not be null, because its tag is set without a check. back and
			// edge may be null and are tagged only when present.
			face.setTag("FaceAppearance");
			addElement(back = backAppearance, 3);
			if (back != null)
				back.setTag("BackAppearance");
			addElement(edge = edgeAppearance, 4);
			if (edge != null)
				edge.setTag("EdgeAppearance");
		}
	}
}
