/*
 * Holds one on/off flag for each kind of geometric tolerance sign. Each field can be set on its
 * own, and setAll and clearAll switch all sixteen flags together.
 */
namespace dim
{
	public class ToleranceSign
	{
		public bool positional;
		public bool crossAxes;
		public bool symetrical;
		public bool axes;
		public bool slope;
		public bool ortogonal;
		public bool parallel;
		public bool profile;
		public bool cilinder;
		public bool round;
		public bool plane;
		public bool staigthness;
		public bool currentProfile;
		public bool currentSurface;
		public bool radialBeating;
		public bool beating;

		/// <summary>
		/// Virtual, so a subclass can extend it. Here it sets exactly the sixteen fields declared
		/// above, and nothing else.
		/// </summary>
		public virtual void  setAll()
		{
			positional = true;
			crossAxes = true;
			symetrical = true;
			axes = true;
			slope = true;
			ortogonal = true;
			parallel = true;
			profile = true;
			cilinder = true;
			round = true;
			plane = true;
			staigthness = true;
			currentProfile = true;
			currentSurface = true;
			radialBeating = true;
			beating = true;
		}

		/// <summary>
		/// Mirror of setAll: resets the same sixteen flags to false.
		/// </summary>
		public virtual void  clearAll()
		{
			positional = false;
			crossAxes = false;
			symetrical = false;
			axes = false;
			slope = false;
			ortogonal = false;
			parallel = false;
			profile = false;
			cilinder = false;
			round = false;
			plane = false;
			staigthness = false;
			currentProfile = false;
			currentSurface = false;
			radialBeating = false;
			beating = false;
		}
	}
}
