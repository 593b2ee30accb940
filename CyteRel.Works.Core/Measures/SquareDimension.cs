namespace CyteRel.Works.Core.Measures
{
	/// <summary>Length and width of a rectangular piece (a sheet, a part, an offcut).</summary>
	public class SquareDimension
	{
		public MeasuredValue Length;
		public MeasuredValue Width;

		public SquareDimension(MeasuredValue length, MeasuredValue width)
		{
			Length = length;
			Width = width;
		}

		public SquareDimension(SquareDimension other)
			: this(other.Length, other.Width)
		{
		}
	}
}
