/*
 * Shared angle constants for the geometry code: fractions and multiples of pi, plus cos(pi/4) and
 * tan(pi/6). The last two are static readonly because a Math call can't initialise a const.
 */
using System;

namespace drarebex.geom
{
	/// <summary>
	/// Joins constants for geometry classes
	/// </summary>
	
	public class Const
	{
            public Const()
            {
            }

		public const double	M_Pi = Math.PI,
			M_Pi_2 = Math.PI/2,
			M_Pi_3 = Math.PI/3,
			M_Pi_4 = Math.PI/4,
			M_Pi_6 = Math.PI/6,
			M_Pi_12 = Math.PI/12,
			M_Pi_180 = Math.PI/180,
			M_Pi_360 = Math.PI/360,
			M_180Pi = 180*Math.PI,
            M_2Pi = 2 * Math.PI,
            M_1p5Pi = 1.5 * Math.PI;
            
            public static readonly double cosM_Pi_4 = Math.Cos(M_Pi_4);
		public static readonly double M_Tan_Pi_6 = Math.Tan(M_Pi_6);
	}
}
