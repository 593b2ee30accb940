/*
 * Options that SpecOptionForm loads from and returns through internal fields.
 */
namespace CyteRel.Plugins.ESKD
{
	public class SpecOption
	{
		internal bool withoutMainInsc;
		internal bool squeezeText;
		internal bool furniture;
		internal double thickLineWidth = 1.0;
		internal double thinLineWidth = 0.5;
		/// <summary>
		/// Default 5 equals the form's row spinner minimum.
		/// </summary>
		internal int rows = 5;
		internal bool transferText = true;
        internal bool analyseGroup = true;
        internal bool drawFrame = true;
	}
}
