namespace CyteRel.Works.Core.Measures
{
    /// <summary>Length of a linear piece (a strip, an edge scrap).</summary>
    public class LinearDimension
    {
        public MeasuredValue Length;

        public LinearDimension(double length, MeasureUnit unit)
        {
            Length = new MeasuredValue(length, unit);
        }

        public override string ToString()
        {
            return Length.ToString();
        }
    }
}
