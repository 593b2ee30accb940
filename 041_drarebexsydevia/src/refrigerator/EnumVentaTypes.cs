/*
 * Defines five integer codes, 1 through 5, and valid() accepts a value only when it lies in that
 * inclusive range, so 0 and 6 fail.
 */
using System.Windows.Forms;


namespace drarebex.sydevia.refrigerator
{
	public class EnumVentaTypes
	{
		public const int		VENTA_125					= 1;
		public const int		VENTA_250					= 2;
		public const int		VENTA_375					= 3;
		public const int		VENTA_OPEN				= 4;
		public const int		VENTA_CLOSE				= 5;

		public static bool valid(int val)
		{
			return (val>=VENTA_125 && val<=VENTA_CLOSE);
		}
	}
}
