/*
 * Builds an XML element tagged Rectangle with Length and Width children and replaces negative
 * inputs with 100; the copy constructor points length and width at the source's same SimpleType
 * objects.
 */
using drarebex.xml;

namespace xml.geom
{
	#region --------------- Rectangle ---------------

	public class RectangleType: 
		ComplexType
	{
    public static string defTag="Rectangle";
    public static int defValue = 100;

    public SimpleType length;
    public SimpleType width;

    public RectangleType(double length, double width)
      : base(defTag, 2)
    {
      // Zero is kept; only negative values become 100.
      length = length < 0 ? defValue : length;
      width = width < 0 ? defValue : width;

      this.length = new SimpleType("Length", length);
      this.addElement(this.length, 1);
      this.width = new SimpleType("Width", width);
      this.addElement(this.width, 2);
    }
     
    public RectangleType(RectangleType src)
      : base(src)
    {
      this.length = src.length;
      this.width = src.width;
    }
  } // end of class RectangleType
	#endregion
} // end of namespace xml.geom
