/*
 * Builds the Textured XML element for a texture direction: code 0 none, 1 length, 2 width, or 3
 * plus a TextureAngle element. setTypeAngle maps angles near multiples of pi/2 back to codes 1 or
 * 2.
 */
using System;
using drarebex.xml;


namespace xml.materials{

public class TexturedType :ComplexType
{
   internal SimpleType texturedType;
   internal SimpleType textureAngle;
   public static String defTag ="Textured";
   public static String angTag ="TextureAngle";
   public static readonly double angPrec = 0.0001454441043328608;
   protected internal static readonly double pi_d_2 =  Math.PI/2;
   protected internal static readonly double pi_2 =  2*Math.PI;

	public TexturedType(double angle):base(defTag)
	{ setTypeAngle(angle);}
	public TexturedType(int td):base(defTag)
	{ setType(td);	}
	public virtual void setTypeNone ()
	{ setType(0); }
	public virtual void setTypeLength ()
	{ setType(1); }
	public virtual void setTypeWidth ()
	{ setType(2); }
	/// <summary>
	/// Each call appends another element, so repeated calls leave several direction elements.
	/// </summary>
	public virtual void setType(int td)
	{
	   	texturedType = TextureDirectionType.getXML(td);
	   	addElement(texturedType);
	}
	public virtual void setType(int td,double angle)
	{
	   	texturedType = TextureDirectionType.getXML(td);
		if(td == 3)setTypeAngle(angle);
		else addElement(texturedType);
	}
	public virtual void setTypeAngle(double ang)
	{
		// Normalises the angle to [-pi, pi]. Multiples of pi become length, and other multiples of
		// pi/2 become width. For example, 3pi/2 gives -pi/2, whose remainder by pi/2 is 0, so it
		// becomes width.
		ang = Math.IEEERemainder(ang,pi_2);
		if(Math.Abs(Math.IEEERemainder(ang,Math.PI)) < angPrec)setTypeLength();
		else if(Math.Abs(Math.IEEERemainder(ang,pi_d_2)) < angPrec)setTypeWidth();
		else{
			setType(3);
			textureAngle = new SimpleType(angTag, ang) ;
	   		addElement(textureAngle);
		   }
	 }
}
}
