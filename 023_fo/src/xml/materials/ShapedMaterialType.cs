/*
 * Extends the profile data element with DensityMeasure, SectionID and CoreMaterial children at
 * positions 5 to 7, after the four children the base constructor adds.
 */
using drarebex.xml;

using xml.base_Renamed;

namespace xml.materials
{
	public class ShapedMaterialType: ProfileMaterialType
	{
		public	static	string	defTag = "ProfileData";
		public	SimpleType		densityMeasure;
		public	DataLinkType	sectionID;
		public	DataLinkType	coreMaterial;

		public	ShapedMaterialType(double length, double density, bool bendByPlace, DataLinkType faceAppearance, 	int densityMeasure, DataLinkType section, DataLinkType core) 
			: base(length, density, bendByPlace, faceAppearance)
		{
			// This defTag holds the same ProfileData value as the base's, so the element keeps
			// that tag.
			this.setTag(defTag);
			addElement(this.densityMeasure = new SimpleType("DensityMeasure", densityMeasure), 5);
			addElement(this.sectionID = section, 6); sectionID.setTag("SectionID");
			addElement(this.coreMaterial = core, 7); coreMaterial.setTag("CoreMaterial");     
		}
	}
}
