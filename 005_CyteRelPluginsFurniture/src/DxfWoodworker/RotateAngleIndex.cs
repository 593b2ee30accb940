/*
 * Maps the four rotation indices 1 to 4 to angles in radians, and checks that an index lies in
 * that range.
 */
using System;
using System.ComponentModel;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
	public class RotateAngleIndex
	{
		public const int ROTATE_0_ANGLE = 1;
		public const int ROTATE_90_ANGLE = 2;
		public const int ROTATE_180_ANGLE = 3;
		public const int ROTATE_270_ANGLE = 4;

		public static bool valid( int value )
		{
			return (value >= ROTATE_0_ANGLE) && (value <= ROTATE_270_ANGLE);
		}


		public static double getAngleValueByIdx( int idx )
		{
			if( !valid(idx) )
				throw new InvalidEnumArgumentException( "value", idx, typeof(RotateAngleIndex) );

			// For example, index 2 gives PI*0.5, a quarter turn, and index 4 gives PI*1.5. An
			// index such as 0 is rejected above.
			if( idx == ROTATE_0_ANGLE )
				return 0.0;
			if( idx == ROTATE_90_ANGLE )
				return Math.PI * 0.50;
			if( idx == ROTATE_180_ANGLE )
				return Math.PI;
			if( idx == ROTATE_270_ANGLE )
				return Math.PI * 1.50;

			throw new ApplicationException( "Check idx value" );
		}
	}
}
