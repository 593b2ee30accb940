namespace fo
{
	/* class represents the three anchor position for the StepCilinder*/
	public class SnapVertEnum
	{
		public const int TOP = 1;
		public const int BOTTOM = 2;
		public const int CENTER = 3;

		// The names the form milling controls give the same anchors.
		public const int Top = TOP, Bottom = BOTTOM, Center = CENTER;

		public static bool valid(int val)
		{
			// Only the upper bound is checked, so zero and negative values pass.
			return val <= CENTER;
		}

		public SnapVertEnum()
		{
		}
	};
} //end ns
