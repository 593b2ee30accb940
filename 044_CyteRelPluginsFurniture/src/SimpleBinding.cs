namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// Kinds of fastener of the wardrobe (BindingFur.bindingType): one more than the place of the
	/// kind's node in BindingControl's tree (corner angles A and B, countersunk, cylinder and wood
	/// screws, corks, shelf holders, dowels).
	/// </summary>
	public class SimpleBinding
	{
		public const int ANGLE_A = 1;
		public const int ANGLE_B = 2;
		public const int CSS = 3;
		public const int CYLSCREW = 4;
		public const int WOODSCREW = 5;
		public const int SHELFHOLDERA = 7;
		public const int DOWEL = 8;
	}
}
