/*
 * Holds seven numeric surface settings for a named list entry; an instance starts from fixed
 * defaults or copies another, and toXML turns the settings into an XML element.
 */
using drarebex.xml;
using drarebex.geom;
using drarebex.geom.g2D;
using CyteRel.bCAD4;

namespace fo.material
{
	/// <summary>
	/// Насколько материал отражает.
	/// </summary>
	public class SurfaceProp:ListObject
	{
		public double shininess;
		public double roughness;
		public double transparensy;
		public double selfillum;
		public double reflection;
		public double randomness;
		public double refraction;

		public static string defTag="SurfaceProperty";

		/// <summary>
		/// Стандартные поверхности.
		/// </summary>
		public SurfaceProp():base("DEFAULT")
		{
			shininess=40;
			roughness=60;
			transparensy=0;
			selfillum=0;
			reflection=25;
			randomness=0;
			refraction=1;
		}

		/// <summary>
		/// The name passes through the base constructor, and the usage count is copied along with
		/// the seven settings.
		/// </summary>
		public SurfaceProp(SurfaceProp sp):base(sp.Name)
		{
			usedCount=sp.usedCount;
			shininess=sp.shininess;
			roughness=sp.roughness;
			transparensy=sp.transparensy;
			selfillum=sp.selfillum;
			reflection=sp.reflection;
			randomness=sp.randomness;
			refraction=sp.refraction;
		}

		public override void copyFrom(ListObject other)
		{
			base.copyFrom (other);
			// For any other kind of list object only the base part is copied, and these fields
			// keep their values.
			if(other is SurfaceProp)
			{
				SurfaceProp sp=(SurfaceProp)other;
				usedCount=sp.usedCount;
				shininess=sp.shininess;
				roughness=sp.roughness;
				transparensy=sp.transparensy;
				selfillum=sp.selfillum;
				reflection=sp.reflection;
				randomness=sp.randomness;
				refraction=sp.refraction;
			}
		}

		public override ElementXML toXML(string tag)
		{
			// The element is built on the first call only; later calls return it unchanged,
			// ignoring their tag and any field changes made since.
			if(xml==null)
				xml=new xml.render.SurfacePropertyType
					(tag,shininess,roughness,transparensy,selfillum,reflection,randomness,refraction);
			return xml;
		}
	}
}
