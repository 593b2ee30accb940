/*
 * Holds fixed Venta, Versa and Vigora lengths, depths, offsets and counts as public constants and
 * has no behavior of its own. The size-dependent Vigora values come in parallel 190, 250 and 375
 * groups, and callers pick the group that matches the size.
 */
namespace drarebex.sydevia.refrigerator
{
	public class GeomConst
	{
		/// <summary>
		/// size of venta
		/// </summary>
		public const double VENTA_125_L = 1250;
		public const double VENTA_250_L = 2500;
		public const double VENTA_375_L = 3750;
		
		public const double VENTA_OPEN_L = 228.82;
		public const double VENTA_CLOSE_L = 1126.495;
		public const double VENTA_CLOSE_SIDE = 563.248;
		public const double VENTA_CLOSE_SIDE_X = 398.2762;
		public const double VENTA_CLOSE_SIDE_Z = 398.2762;
		
		/// <summary>
		/// size of versa
		/// </summary>
		public const double VERSA_250_L = 2500;
		public const double VERSA_375_L = 3750;
		public const double VERSAA_190_L = 1875;
		public const double VERSAA_250_L = 2501;
				
		/// <summary>
		/// size of vigora xM, xMF
		/// </summary>
		public const double VIGORA_SIDE_L = 40;
		
		public const double VIGORA_190_L = 1900;
		public const double VIGORA_250_L = 2500;
		public const double VIGORA_375_L = 3750;
		
		public const double VIGORA_M_SHELF_D = 292.5;
		public const double VIGORA_MF_SHELF_D = 438.75;
		public const double VIGORA_SEP_750_Y = 364;
		
		public const double VIGORA_M_MF_SHELF_ANG_Y = 92.758;
		
		/// <summary>
		/// Unlike the const fields, these two are static readonly. Their values are read at run
		/// time rather than compiled into callers, so they cannot appear in constant expressions or
		/// switch cases.
		/// </summary>
		public static readonly double VIGORA_M_SHELF_START = 661;
		public static readonly double VIGORA_MF_SHELF_START = 661;
		
		public const double VIGORA_SHELF_Z = 114;
		public const double VIGORA_SHELF_T = 2;
		
		#region Dependent constants
		/* depend on version */
		
		public const int VIGORA_M_SHELF_QTY = 5;
		public const int VIGORA_MF_SHELF_QTY = 3;
		
		/// <summary>
		/// Each group of three below holds one value per Vigora size, in the same 190, 250, 375
		/// order as the EnumVigoraSize codes.
		/// </summary>
		public const int VIGORA_190_SHELF_QTY = 1;
		public const int VIGORA_250_SHELF_QTY = 2;
		public const int VIGORA_375_SHELF_QTY = 3;
		
		public const double VIGORA_190_SHELF_LEN = 1870;
		public const double VIGORA_250_SHELF_LEN = 1240;
		public const double VIGORA_375_SHELF_LEN = 1240;
		
		public const int VIGORA_190_FRONT_FENCE_QTY = 2;
		public const int VIGORA_250_FRONT_FENCE_QTY = 1;
		public const int VIGORA_375_FRONT_FENCE_QTY = 1;
		#endregion
		
		
	}
}
