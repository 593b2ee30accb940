using CyteRel.bCAD4;

namespace InsBoard
{
	/// <summary>
	/// Board put between or beside vertical boards (side panels). Board has turned their axes so
	/// that x runs to the back, y up and z (the thickness) to the right, so the rules of
	/// HorizBoard hold with the two insert types exchanged: a frontal board (type 2) spans the
	/// sides' height, any other (type 1) their depth, as a shelf.
	/// </summary>
	public class VertBoard : HorizBoard
	{
		protected internal VertBoard (double[] axesF, double[] axesS, Tform bcTF) : base (axesF, axesS, bcTF)
		{
		}

		public override void setInsertType (int type)
		{
			base.setInsertType(type);
			m_insertType = (type == HORIZ_INSERT) ? VERT_INSERT : HORIZ_INSERT;
		}
	}
}
