using System;
using System.Globalization;

namespace CyteRel.Works.Core.Measures
{
	/// <summary>
	/// A number with its unit. Values of one quantity compare and add whatever their units:
	/// 1 m equals 1000 mm. Arithmetic keeps the unit of the left operand.
	/// </summary>
	public struct MeasuredValue : IComparable<MeasuredValue>, IFormattable
	{
		/// <summary>Values closer than this in the default unit count as equal.</summary>
		private const double Epsilon = 1e-9;

		private readonly double _value;
		private readonly MeasureSystem _unit;

		public static readonly MeasuredValue zero = new MeasuredValue(0.0, MeasureSystem.Millimeter);

		public MeasuredValue(double value, MeasureSystem unit)
		{
			_value = value;
			_unit = unit;
		}

		/// <summary>The same amount expressed in another unit: (1 m, mm) gives 1000 mm.</summary>
		public MeasuredValue(MeasuredValue value, MeasureSystem unit)
		{
			_unit = unit;
			_value = unit == null ? value.BringToDefault : value.BringToDefault / unit.ToDefaultFactor;
		}

		public double Value { get { return _value; } }
		public MeasureSystem Unit { get { return _unit ?? MeasureSystem.Length; } }

		/// <summary>The amount in the default unit of its quantity (metres for a length).</summary>
		public double BringToDefault { get { return _value * Unit.ToDefaultFactor; } }

		public double ToMillimeter { get { return BringToDefault / MeasureSystem.Millimeter.ToDefaultFactor; } }

		/// <summary>Converts an amount given in the default unit to this value's unit.</summary>
		public double ConvertFromDefault(double value)
		{
			return value / Unit.ToDefaultFactor;
		}

		public static MeasuredValue operator +(MeasuredValue a, MeasuredValue b)
		{
			return new MeasuredValue(a._value + a.ConvertFromDefault(b.BringToDefault), a.Unit);
		}

		public static MeasuredValue operator -(MeasuredValue a, MeasuredValue b)
		{
			return new MeasuredValue(a._value - a.ConvertFromDefault(b.BringToDefault), a.Unit);
		}

		public static MeasuredValue operator -(MeasuredValue a)
		{
			return new MeasuredValue(-a._value, a.Unit);
		}

		public static MeasuredValue operator *(MeasuredValue a, double k)
		{
			return new MeasuredValue(a._value * k, a.Unit);
		}

		public static MeasuredValue operator *(double k, MeasuredValue a)
		{
			return a * k;
		}

		public static MeasuredValue operator /(MeasuredValue a, double k)
		{
			return new MeasuredValue(a._value / k, a.Unit);
		}

		/// <summary>The ratio of two amounts of one quantity, a plain number.</summary>
		public static double operator /(MeasuredValue a, MeasuredValue b)
		{
			return a.BringToDefault / b.BringToDefault;
		}

		public int CompareTo(MeasuredValue other)
		{
			double d = BringToDefault - other.BringToDefault;
			if (Math.Abs(d) < Epsilon)
				return 0;
			return d < 0 ? -1 : 1;
		}

		public static bool operator ==(MeasuredValue a, MeasuredValue b) { return a.CompareTo(b) == 0; }
		public static bool operator !=(MeasuredValue a, MeasuredValue b) { return a.CompareTo(b) != 0; }
		public static bool operator <(MeasuredValue a, MeasuredValue b) { return a.CompareTo(b) < 0; }
		public static bool operator >(MeasuredValue a, MeasuredValue b) { return a.CompareTo(b) > 0; }
		public static bool operator <=(MeasuredValue a, MeasuredValue b) { return a.CompareTo(b) <= 0; }
		public static bool operator >=(MeasuredValue a, MeasuredValue b) { return a.CompareTo(b) >= 0; }

		public override bool Equals(object obj)
		{
			return obj is MeasuredValue && this == (MeasuredValue)obj;
		}

		public override int GetHashCode()
		{
			return Math.Round(BringToDefault / Epsilon).GetHashCode();
		}

		public override string ToString()
		{
			return ToString("T", CultureInfo.CurrentCulture);
		}

		public string ToString(string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// "T" (also null, "G"): the number with its unit symbol, "4 мм". "C": the number alone,
		/// "2800". Numbers show at most two decimals.
		/// </summary>
		public string ToString(string format, IFormatProvider provider)
		{
			string number = Math.Round(_value, 2).ToString("0.##", provider);
			if (format == "C")
				return number;
			return number + " " + Unit.Symbol;
		}
	}
}
