/*
 * Abstract furniture object that adds nothing to FurnitureObject but a public price value.
 */
namespace fo
{
	//---------------------------------------------------------------------------
    /// <summary>
    /// Аксессуар (комплектующее) мебельного изделия
    /// </summary>
    //---------------------------------------------------------------------------
	public abstract class BindingObject : FurnitureObject
	{
		public double price;

		protected BindingObject()
			: base()
		{
		}
	}
}
