namespace CyteRel.Works.Core.Measures
{
    /// <summary>Length and width of a rectangular piece.</summary>
    public class SquareDimension
    {
        public MeasuredValue Length;
        public MeasuredValue Width;

        public SquareDimension(MeasuredValue length, MeasuredValue width)
        {
            Length = length;
            Width = width;
        }

        public SquareDimension(double length, double width, MeasureUnit unit)
            : this(new MeasuredValue(length, unit), new MeasuredValue(width, unit))
        {
        }

        public SquareDimension(SquareDimension d)
            : this(d.Length, d.Width)
        {
        }
    }
}
