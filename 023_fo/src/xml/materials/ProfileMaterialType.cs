/*
 * XML element for profile material data, with Length, Density, BendByPlace and FaceAppearance
 * children added at positions 1 to 4.
 */
using drarebex.xml;

using xml.base_Renamed;

namespace xml.materials
{
	public class ProfileMaterialType : ComplexType
	{
		public static string	defTag = "ProfileData";
		public	SimpleType		length, density, bendByPlace;
		public	DataLinkType	face;

		public	ProfileMaterialType(double length, double density, bool bendByPlace, DataLinkType faceAppearance) : base(defTag)
		{
			addElement(this.length = new SimpleType("Length", length), 1);
			addElement(this.density = new SimpleType("Density", density), 2);
			addElement(this.bendByPlace = new SimpleType("BendByPlace", bendByPlace), 3);
			// The passed link object itself is re-tagged as FaceAppearance, so the caller's object
			// changes too.
			addElement(face = faceAppearance, 4); face.setTag("FaceAppearance");
		}

	}
}
