/*
 * XML element for a planar texture with three children added in order: the map link, a Factor
 * value and a length-by-width rectangle. The copy constructor's fields point to the source's child
 * objects rather than new ones.
 */
using xml.geom;
using System;
using drarebex.xml;
using xml.base_Renamed;

namespace xml.render
{
	public class TexturePlanarType:ComplexType
	{
		public DataLinkType mapLink;
		public SimpleType factor;		
		public RectangleType sizes;
		
		public TexturePlanarType(String tag, DataLinkType textureLink, double factor, double length, double width):base(tag)
		{
			base.addElement(mapLink = textureLink, 1);
			base.addElement(this.factor = new SimpleType("Factor", factor), 2);
			base.addElement(sizes = new RectangleType(length, width), 3);
		}
		
		public TexturePlanarType(TexturePlanarType src):base((ComplexType) src)
		{
			mapLink = src.mapLink;
			factor = src.factor;			
			sizes = src.sizes;
		}
	}
}
