/*
 * The enum is marked obsolete; UNKNOWN is -1 and the six views run 1 to 6.
 */
namespace drarebex.geom.g3D
{
	using System;

	[Obsolete("Remover, utilizar  ViewPlanes")]
	public enum TformStandardViewEnum
	{
		UNKNOWN = -1,
		FRONT_VIEW = 1,
		BACK_VIEW,
		LEFT_VIEW,
		RIGHT_VIEW,
		TOP_VIEW,
		BOTTOM_VIEW
	}
}
