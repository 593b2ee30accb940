using System;
using System.Globalization;

namespace CyteRel.Works.Core.Measures
{
	/// <summary>
	/// A unit of a measured quantity. Every unit knows the factor that brings its values to the
	/// default unit of its quantity (metre for lengths, kilogram per cubic metre for density).
	/// </summary>
	public class MeasureSystem
	{
		private readonly string _name;
		private readonly string _symbol;
		private readonly double _toDefault;
		private readonly string _quantity;

		public MeasureSystem(string name, string symbol, double toDefault, string quantity)
		{
			_name = name;
			_symbol = symbol;
			_toDefault = toDefault;
			_quantity = quantity;
		}

		/// <summary>The default length unit, the metre.</summary>
		public static readonly MeasureSystem Length = new MeasureSystem("Meter", "м", 1.0, "Length");
		public static readonly MeasureSystem Millimeter = new MeasureSystem("Millimeter", "мм", 0.001, "Length");
		/// <summary>The default density unit, kilogram per cubic metre.</summary>
		public static readonly MeasureSystem Density = new MeasureSystem("Density", "кг/м³", 1.0, "Density");

		public string Name { get { return _name; } }
		public string Symbol { get { return _symbol; } }
		public string Quantity { get { return _quantity; } }
		/// <summary>Factor that brings a value in this unit to the quantity's default unit.</summary>
		public double ToDefaultFactor { get { return _toDefault; } }

		/// <summary>A value of this unit's quantity, given in the quantity's default unit.</summary>
		public MeasuredValue CreateDefault(double value)
		{
			return new MeasuredValue(value, _quantity == "Length" ? Length : this);
		}

		/// <summary>
		/// Count and total length of a set of items, e.g. 12 cuts of 24.5 m together: "12 (24.5 м)".
		/// </summary>
		public static string FormatItemsLength(uint count, MeasuredValue length)
		{
			return string.Format(CultureInfo.CurrentCulture, "{0} ({1})", count,
				new MeasuredValue(length, Length).ToString("T"));
		}

		public override string ToString()
		{
			return _symbol;
		}
	}
}
