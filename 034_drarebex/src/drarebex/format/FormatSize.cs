using System;

namespace drarebex.format
{
	/// <summary>
	/// Summary for FormatSize described paper format sizes.
	/// </summary>
    /// <remarks>
    /// Sizes of the paper formats are submitted in accordance with GOST2.301-68(correction 1). 
    /// Sizes are expressed at the rate of two-element ({width, height}) types double arrays.
    /// </remarks>
	public class FormatSize
	{
		/// <summary> Type of the A5 format size.</summary>
		public static readonly double[] A5 = {148, 210};
        /// <summary> Type of the A4 format size.</summary>
		public static readonly double[] A4 = {210, 297};
        /// <summary> Type of the A3 format size.</summary>
		public static readonly double[] A3 = {297, 420};
        /// <summary> Type of the A2 format size.</summary>
		public static readonly double[] A2 = {420, 594};
        /// <summary> Type of the A1 format size.</summary>
		public static readonly double[] A1 = {594, 841};
        /// <summary> Type of the A0 format size.</summary>
		public static readonly double[] A0 = {841, 1189};
	}
}
