/*
 * Holds an amount together with the unit it was given in. BringToDefault multiplies by the unit's
 * ToDefault factor, and ConvertFromDefault divides by it. Mixed-unit arithmetic meets in the
 * default unit and keeps the left operand's unit. Equality, ordering and hashing all work on
 * default-unit amounts.
 */
using System;
using System.Globalization;

namespace CyteRel.Works.Core.Measures
{
    /// <summary>
    /// A value with its unit. Sums, differences and comparisons convert the right operand into
    /// the left one's unit. Formats: "C" the number alone, "T" (and the default) the number and
    /// the unit symbol.
    /// </summary>
    public class MeasuredValue : IFormattable, IComparable
    {
        /// <summary>
        /// A zero length in metres. Comparisons go through default amounts, so it equals a zero
        /// given in any unit.
        /// </summary>
        public static readonly MeasuredValue zero = new MeasuredValue(0.0, MeasureSystem.Meter);

        private readonly double _value;
        private readonly MeasureUnit _unit;

        public MeasuredValue(double value, MeasureUnit unit)
        {
            _value = value;
            _unit = unit;
        }

        /// <summary>The same amount expressed in another unit.</summary>
        public MeasuredValue(MeasuredValue value, MeasureUnit unit)
            : this(unit.ConvertFromDefault(value.BringToDefault), unit)
        {
        }

        public double Value { get { return _value; } }
        public MeasureUnit Unit { get { return _unit; } }

        /// <summary>The amount in the quantity's default unit (metres for a length).</summary>
        public double BringToDefault { get { return _value * _unit.ToDefault; } }

        /// <summary>An amount in the default unit, given in this value's unit.</summary>
        public double ConvertFromDefault(double value)
        {
            return _unit.ConvertFromDefault(value);
        }

        /// <summary>
        /// Goes through the default unit, so 2.5 m gives 2.5 / 0.001, roughly 2500 mm.
        /// </summary>
        public double ToMillimeter { get { return MeasureSystem.Millimeter.ConvertFromDefault(BringToDefault); } }

        /// <summary>
        /// Gives the other operand's amount in this value's unit. For a metre value and 500 mm: 500
        /// × 0.001 / 1 = 0.5.
        /// </summary>
        private double valueOf(MeasuredValue other)
        {
            return _unit.ConvertFromDefault(other.BringToDefault);
        }

        /// <summary>
        /// The sum keeps the left unit: 2 m + 500 mm gives 2.5 m, while 500 mm + 2 m gives about
        /// 2500 mm.
        /// </summary>
        public static MeasuredValue operator +(MeasuredValue a, MeasuredValue b)
        {
            return new MeasuredValue(a._value + a.valueOf(b), a._unit);
        }

        public static MeasuredValue operator -(MeasuredValue a, MeasuredValue b)
        {
            return new MeasuredValue(a._value - a.valueOf(b), a._unit);
        }

        public static MeasuredValue operator -(MeasuredValue a)
        {
            return new MeasuredValue(-a._value, a._unit);
        }

        /// <summary>
        /// Scaling multiplies only the number; the unit stays as it was.
        /// </summary>
        public static MeasuredValue operator *(MeasuredValue a, double k)
        {
            return new MeasuredValue(a._value * k, a._unit);
        }

        public static MeasuredValue operator *(double k, MeasuredValue a)
        {
            return a * k;
        }

        public static MeasuredValue operator /(MeasuredValue a, double k)
        {
            return new MeasuredValue(a._value / k, a._unit);
        }

        /// <summary>The ratio of two amounts of one quantity, a plain number.</summary>
        public static double operator /(MeasuredValue a, MeasuredValue b)
        {
            // Both sides go to the default unit first, so 1 m / 250 mm gives 4. A zero divisor
            // yields infinity or NaN, as double division does.
            return a.BringToDefault / b.BringToDefault;
        }

        public static bool operator <(MeasuredValue a, MeasuredValue b) { return a.BringToDefault < b.BringToDefault; }
        public static bool operator >(MeasuredValue a, MeasuredValue b) { return a.BringToDefault > b.BringToDefault; }
        public static bool operator <=(MeasuredValue a, MeasuredValue b) { return a.BringToDefault <= b.BringToDefault; }
        public static bool operator >=(MeasuredValue a, MeasuredValue b) { return a.BringToDefault >= b.BringToDefault; }

        public static bool operator ==(MeasuredValue a, MeasuredValue b)
        {
            // The same reference, including two nulls, is equal, and a single null is unequal.
            // Otherwise the default amounts must match exactly, with no tolerance.
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
            return a.BringToDefault == b.BringToDefault;
        }

        public static bool operator !=(MeasuredValue a, MeasuredValue b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // An object of another type becomes null through as, so it is unequal to this
            // instance.
            return this == (obj as MeasuredValue);
        }

        public override int GetHashCode()
        {
            // Hashing the default amount keeps values that are equal under == hashing alike,
            // whatever their units.
            return BringToDefault.GetHashCode();
        }

        public int CompareTo(object obj)
        {
            // An object of another type throws InvalidCastException, and a null one throws
            // NullReferenceException on the property read.
            return BringToDefault.CompareTo(((MeasuredValue)obj).BringToDefault);
        }

        public override string ToString()
        {
            return ToString("T", CultureInfo.CurrentCulture);
        }

        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            // Rounds to two decimals with the provider's decimal mark and drops trailing zeros, so
            // 0.125 gives "0.12" under Math.Round's round-to-even. Any format but "C", null
            // included, appends the unit symbol.
            string number = Math.Round(_value, 2).ToString("0.##", provider);
            return format == "C" ? number : number + " " + _unit.Symbol;
        }
    }
}
