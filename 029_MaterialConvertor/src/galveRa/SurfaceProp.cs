/*
 * Defines a surface property list item with seven numeric rendering parameters. The default
 * constructor names it "DEFAULT" and sets the default values. The copy constructor and copyFrom
 * both copy the name, usedCount and all seven parameters from another instance.
 */
namespace galveRa
{
	public class SurfaceProp : ListObject
	{
		public static string defTag = "SurfaceProperty";
		public SurfaceProp() : base("DEFAULT")
		{
			shininess = 40.0;
			roughness = 60.0;
			transparensy = 0.0;
			selfillum = 0.0;
			reflection = 25.0;
			randomness = 0.0;
			refraction = 1.0;
		}

        /// <summary>
        /// Takes its name through the base constructor and copies usedCount and the parameters
        /// directly.
        /// </summary>
        public SurfaceProp(SurfaceProp sp) : base(sp.Name)
        {
            usedCount = sp.usedCount;
            shininess = sp.shininess;
            roughness = sp.roughness;
            transparensy = sp.transparensy;
            selfillum = sp.selfillum;
            reflection = sp.reflection;
            randomness = sp.randomness;
            refraction = sp.refraction;
        }

		/// <summary>
		/// The base part is always copied first. The seven parameters and usedCount are copied only
		/// when the source is also a SurfaceProp, so other list objects leave them unchanged.
		/// </summary>
		public override void copyFrom(ListObject other)
		{
			base.copyFrom(other);
			if (other is SurfaceProp)
			{
				SurfaceProp sp = (SurfaceProp)other;

				usedCount = sp.usedCount;
				shininess = sp.shininess;
				roughness = sp.roughness;
				transparensy = sp.transparensy;
				selfillum = sp.selfillum;
				reflection = sp.reflection;
				randomness = sp.randomness;
				refraction = sp.refraction;
			}
		}

		public double shininess;
		public double roughness;
		public double transparensy;
		public double selfillum;
		public double reflection;
		public double randomness;
		public double refraction;
	}
}
