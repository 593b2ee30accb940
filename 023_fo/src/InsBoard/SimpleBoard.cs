using CyteRel.bCAD4;

namespace InsBoard
{
	/// <summary>
	/// Board put between or beside boards lying askew to the x, y and z axes: their axes are
	/// taken as they are (x the A side, y the B side, z the thickness) under HorizBoard's rules.
	/// </summary>
	public class SimpleBoard : HorizBoard
	{
		protected internal SimpleBoard (double[] axesF, double[] axesS, Tform bcTF) : base (axesF, axesS, bcTF)
		{
		}
	}
}
