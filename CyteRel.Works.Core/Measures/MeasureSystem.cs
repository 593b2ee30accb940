using System;
using System.Globalization;

namespace CyteRel.Works.Core.Measures
{
    /// <summary>A unit of one quantity: how many of the quantity's default unit one of it makes.</summary>
    public class MeasureUnit
    {
        public readonly Measure Measure;
        public readonly string Symbol;
        public readonly double ToDefault;

        public MeasureUnit(Measure measure, string symbol, double toDefault)
        {
            Measure = measure;
            Symbol = symbol;
            ToDefault = toDefault;
        }

        /// <summary>An amount in the quantity's default unit, given in this unit.</summary>
        public double ConvertFromDefault(double value)
        {
            return value / ToDefault;
        }

        public override string ToString()
        {
            return Symbol;
        }
    }

    /// <summary>A quantity (length, density) with the unit values of it are kept in by default.</summary>
    public class Measure
    {
        public readonly MeasureUnit DefaultUnit;

        public Measure(string defaultSymbol)
        {
            DefaultUnit = new MeasureUnit(this, defaultSymbol, 1.0);
        }

        /// <summary>A value given in the default unit.</summary>
        public MeasuredValue CreateDefault(double value)
        {
            return new MeasuredValue(value, DefaultUnit);
        }
    }

    /// <summary>
    /// The quantities and units of the program. Lengths are kept in metres, densities in kg/m3;
    /// the program shows lengths in millimetres.
    /// </summary>
    public static class MeasureSystem
    {
        public static readonly Measure Length = new Measure("m");
        public static readonly Measure Density = new Measure("kg/m3");
        public static readonly MeasureUnit Meter = Length.DefaultUnit;
        public static readonly MeasureUnit Millimeter = new MeasureUnit(Length, "mm", 0.001);

        /// <summary>A number of items with their total length, e.g. "12 (3450 mm)".</summary>
        public static string FormatItemsLength(long count, MeasuredValue length)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} ({1:T})", count, length);
        }
    }
}
