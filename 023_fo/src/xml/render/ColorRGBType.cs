/*
 * Builds a ColorRGB element with Red, Green and Blue children added in that order, each kept
 * within 0 to maxValue.
 */
using drarebex.xml;

// ColorRGB ::= { Red, Green, Blue }
namespace xml.render {
public class ColorRGBType : ComplexType {
	public static string defTag = "ColorRGB";
	public static int maxValue = 0xFF;
	public static int defValue = 0x80;
	public SimpleType red;
	public SimpleType green;
	public SimpleType blue;

	public ColorRGBType(int red, int green, int blue)
		: base(defTag, 3) {
		// The parameters shadow the fields, so this. is needed below. Any component outside 0..255
		// becomes 0x80, e.g. 300 or -1 gives 128.
		red = red < 0 || red > maxValue ? defValue : red;
		green = green < 0 || green > maxValue ? defValue : green;
		blue = blue < 0 || blue > maxValue ? defValue : blue;

		this.red = new SimpleType("Red", red);
		this.green = new SimpleType("Green", green);
		this.blue = new SimpleType("Blue", blue);

		addElement(this.red);
		addElement(this.green);
		addElement(this.blue);
	}
}
}
