using CyteRel.bCAD4;

namespace InsBoard
{
	/// <summary>
	/// Board put between or beside frontal boards (a back panel, a door). Board has turned their
	/// axes so that x runs to the right, y up and z (the thickness) to the front, the frame
	/// HorizBoard's rules are written for: type 2 spans the width (a shelf), type 1 the height.
	/// </summary>
	public class FrontBoard : HorizBoard
	{
		protected internal FrontBoard (double[] axesF, double[] axesS, Tform bcTF) : base (axesF, axesS, bcTF)
		{
		}
	}
}
