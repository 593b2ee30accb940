/*
 * A binding with two lengths, l and l1, which the copy constructor and copyFrom copy on top of the
 * base binding.
 */
using CyteRel.Plugins.Furniture;

namespace SimpleBnd
{
	public class Dowel : fo.CommonBinding
	{
		public double l;
		public double l1;
		
		public Dowel ()
		{
			l = 0.0;
			l1 = 0.0;
		}
		
		public Dowel (Dowel dowel) : base (dowel)
		{
			
			
			l = dowel.l;
			l1 = dowel.l1;
		}
		
		public override void  copyFrom (fo.CommonBinding cb)
		{
			
			
			base.copyFrom(cb);
			
			// Any other binding type gets only the base copy.
			if (cb is Dowel)
			{
				
				Dowel nDB = (Dowel) cb;
				
				l = nDB.l;
				l1 = nDB.l1;
			}
		}
	}
}
