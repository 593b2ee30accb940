/*
 * A length and width held as MeasuredValue sides. Equality compares each side as a default-unit
 * amount, so sides given in different units can match. The copy constructor shares the two
 * MeasuredValue objects, whose fields are readonly.
 */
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

        /// <summary>Two dimensions are equal when both sides are equal amounts.</summary>
        public static bool operator ==(SquareDimension a, SquareDimension b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            // Length is matched with Length and Width with Width, so 600 × 400 is unequal to 400 ×
            // 600.
            return a.Length == b.Length && a.Width == b.Width;
        }

        public static bool operator !=(SquareDimension a, SquareDimension b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == (obj as SquareDimension);
        }

        public override int GetHashCode()
        {
            // Swapped sides give the same XOR hash but still compare unequal, which stays
            // consistent with ==.
            return Length.GetHashCode() ^ Width.GetHashCode();
        }
    }
}
