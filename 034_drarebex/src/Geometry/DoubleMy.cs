/*
 * Holds one mutable double, set at construction or through ReInit and read through Value.
 */
namespace Geometry
{
	public class DoubleMy
	{
		double value;

		internal DoubleMy()
		{
			
		}

		internal DoubleMy (double Value)
		{			
			this.value = Value;	
		}
		
		public virtual void ReInit(double Value)
		{			
			this.value = Value;
		}

		public virtual double Value()
		{			
			return value;
		}
	}
}
