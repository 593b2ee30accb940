namespace drarebex.sydevia.cashdesk
{
	/// <summary>
	/// Front panel of a dual cash desk (StreamDual): the 875 panel (block FRONT_PANEL_R, 845 along X) or the
	/// 960 panel (FRONT_PANEL_R_960, 960 along X).
	/// </summary>
	public class EnumFrontPanel
	{
		public const int FRONTPANEL_875 = 1;
		public const int FRONTPANEL_960 = 2;
	}

	/// <summary>
	/// Stream kinds by their side type (Stream.m_type holds EnumTypes codes): the asymmetric stream is the
	/// right-hand one, which reaches 516 on +Z and 588 on -Z, as StreamM's right-hand type does.
	/// </summary>
	public class EnumStreamType
	{
		public const int Asymmetric = EnumTypes.RIGHT;
	}

	/// <summary>
	/// How a part of a stream is stretched along X (an EnumMoveZone code). The buyer plane of a dual
	/// stream's front hangs off the scanner case at its high end, so only its low end moves.
	/// </summary>
	public class EnumStream
	{
		public const int DUAL_FRONT = EnumMoveZone.LOW_SIDE;
	}
}
