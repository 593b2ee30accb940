/*
 * Unit codes numbered 1 to 6; the numbering starts at 1, not 0.
 */
using System;
namespace drarebex.dxf.header
{
	
	public enum EnumDimInitsExceptAng
	{
		Scientific = 1,
		Decimal = 2,
		Engineering = 3,
		Architectural = 4,
		Fractional = 5,
		WndDesktop = 6
	}
}
