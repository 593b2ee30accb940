namespace CyteRel.WinApp
{
	/// <summary>The applications the host runs as; the salon edition is 3.</summary>
	public enum BCAD_APP
	{
		SALON = 3,
	}

	/// <summary>Where a board report puts the sizes: as A by B, the larger first, or along the texture.</summary>
	public enum POS_SIZE
	{
		AtoB = 1,
		MAX_FIRST = 2,
		TEX_ALONG_X = 3,
	}

	/// <summary>How a profile report gives the radius: outer, inner, or by the path's segments.</summary>
	public static class POS_RADIUS
	{
		public const int EXT = 1;
		public const int INT = 2;
		public const int SEGMENTS = 3;
	}
}
