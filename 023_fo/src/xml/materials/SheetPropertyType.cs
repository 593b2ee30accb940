/*
 * Builds an XML complex element named SheetProperty whose children are a rectangle, a thickness, a
 * density and a texture setting. Each setter stores the new child in its public field and passes
 * it to addElement with a fixed number from 1 to 4, and the full constructor fills all four in
 * that order.
 */
using xml;
using xml.geom;
using drarebex.xml;

namespace xml.materials
{
	public class SheetPropertyType : drarebex.xml.ComplexType
	{
		/// <summary>
		/// Static and not readonly, so changing it alters the tag of every SheetPropertyType
		/// created afterwards.
		/// </summary>
		public static string defTag = "SheetProperty";
        public xml.geom.RectangleType rectangle;
        public drarebex.xml.SimpleType thickness;
        public drarebex.xml.SimpleType density;
        public TexturedType textured;
		
		public SheetPropertyType() : base(defTag)
		{
		}
		
		public SheetPropertyType(double ln, double wd, double thickness, double density, bool textured) : this()
		{
			setRectangle(ln, wd);
			
			setThickness(thickness);
			
			setDensity(density);
			
			// True gives texture id 1 through setTexturedLength and false gives id 0 through
			// setTexturedNone; id 2 comes only from setTexturedWidth or setTextured.
			if (textured)
			{
				setTexturedLength();
			}
			else
			{
				setTexturedNone();
			}
		}
		
		public virtual void  setRectangle(double ln, double wd)
		{
			setRectangle(new xml.geom.RectangleType(ln, wd));
		}
		
		public virtual void  setRectangle(RectangleType rt)
		{
			this.addElement(this.rectangle = rt, 1);
		}
		
		public virtual void  setThickness(double t)
		{
			this.addElement(this.thickness = new SimpleType("Thickness", t), 2);
		}
		
		public virtual void  setDensity(double d)
		{
			this.addElement(this.density = new SimpleType("Density", d), 3);
		}
		
		public virtual void  setTextured(double ang)
		{
			setTextured(new TexturedType(ang));
		}
		
		public virtual void  setTexturedNone()
		{
			setTextured(new TexturedType(0));
		}
		
		public virtual void  setTexturedLength()
		{
			setTextured(new TexturedType(1));
		}
		
		public virtual void  setTexturedWidth()
		{
			setTextured(new TexturedType(2));
		}
		
		public virtual void  setTextured(int id)
		{
			setTextured(new TexturedType(id));
		}
		
		public virtual void  setTextured(TexturedType tt)
		{
			this.addElement(this.textured = tt, 4);
		}
	}
}
