/*
 * Extends the common binding with six dimensions, a to h1, zero by default, copied on both copy
 * paths.
 */
using fo;

namespace SimpleBnd
{
	public class FasteningAngleB : CommonBinding
	{
		public double a;
		
		public double b;
		
		public double c;
		
		/// <summary>
		/// Hides CommonBinding.d; base.copyFrom copies that one and this class copies its own.
		/// </summary>
		public double d;
		
		public double h;

		public double h1;
		
		public FasteningAngleB() : base()
		{
			// default values
			
			a = 0.0;
			b = 0.0;
			c = 0.0;
			d = 0.0;
			h = 0.0;
			h1 = 0.0;
		}
		
		/// <summary>
		/// copy operator
		/// </summary>
		
		public FasteningAngleB(FasteningAngleB fab) : base(fab)
		{
			a = fab.a;
			b = fab.b;
			c = fab.c;
			d = fab.d;
			h = fab.h;
			h1 = fab.h1;
		}
		
		/// <summary>
		/// additional CommonBinding.copyFrom call
		/// </summary>
		
		public override void  copyFrom(fo.CommonBinding cb)
		{
			// base class fileds
			base.copyFrom(cb);
			
			// own fields
			if (cb is FasteningAngleB)
			{
				// Other binding types copy only the base fields, leaving these six unchanged.
				FasteningAngleB fab = (FasteningAngleB) cb;
				
				a = fab.a;
				b = fab.b;
				c = fab.c;
				d = fab.d;
				h = fab.h;
				h1 = fab.h1;
			}
		}
	}
}
