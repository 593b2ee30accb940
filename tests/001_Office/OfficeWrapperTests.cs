/*
 * Tests the Office wrappers (Workbook, Worksheets, Range) against plain fake objects that carry,
 * by name, the automation members the wrappers call late-bound. The fakes keep cell values in
 * dictionaries keyed by address, so a value written through one wrapper path can be read back
 * through another path or straight from the fake. Sheets are found by a 1-based index or by name,
 * and both lookups are exercised.
 */
using System;
using System.Collections.Generic;
using _Office;
using Xunit;

namespace _Office.Tests
{
    // Plain objects with the automation members the wrappers call late-bound.
    public class FakeRange
    {
        /// <summary>
        /// The value and the number format of a range share this dictionary; the format is stored
        /// under the address plus "#fmt", so the two never overwrite each other.
        /// </summary>
        public readonly Dictionary<string, object> Cells = new Dictionary<string, object>();
        private readonly string _address;
        public FakeRange(string address) { _address = address; }
        /// <summary>
        /// Reading a cell that was never written gives null rather than throwing.
        /// </summary>
        public object Value { get { return Cells.ContainsKey(_address) ? Cells[_address] : null; } set { Cells[_address] = value; } }
        public object Text { get { return Convert.ToString(Value); } }
        public object NumberFormatLocal
        {
            get { return Cells[_address + "#fmt"]; }
            // The format text "bad" throws, which gives the wrapper's fallback path something to
            // react to; any other string is stored. Reading a format before any has been set
            // throws KeyNotFoundException.
            set { if ((string)value == "bad") throw new ArgumentException(); Cells[_address + "#fmt"] = value; }
        }
    }

    public class FakeSheet
    {
        public readonly Dictionary<string, FakeRange> Ranges = new Dictionary<string, FakeRange>();
        public string Name { get; set; }
        /// <summary>
        /// The attribute makes the indexer compile as a property named Range, so a late-bound
        /// lookup of Range with an address argument lands here.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Range")]
        public FakeRange this[string address]
        {
            get
            {
            // Ranges are created on first access and then reused, so each address maps to one
            // FakeRange for the sheet's life, and a later lookup sees earlier writes.
            if (!Ranges.ContainsKey(address)) Ranges[address] = new FakeRange(address);
            return Ranges[address];
            }
        }
    }

    public class FakeSheets
    {
        public readonly List<FakeSheet> List = new List<FakeSheet>();
        public int Count { get { return List.Count; } }
        public FakeSheet Add() { FakeSheet s = new FakeSheet(); List.Add(s); return s; }
        public FakeSheet this[object key]
        {
            // An int key is 1-based, so 1 gives List[0]. A string key matches on Name and gives
            // null when no sheet has that name.
            get { return key is int ? List[(int)key - 1] : List.Find(s => s.Name == (string)key); }
        }
    }

    public class FakeBook
    {
        public readonly FakeSheets Sheets = new FakeSheets();
        /// <summary>
        /// Worksheets returns the same collection as Sheets, so sheets added under either name are
        /// seen under both.
        /// </summary>
        public FakeSheets Worksheets { get { return Sheets; } }
    }

    public class OfficeWrapperTests
    {
        [Fact]
        public void ValuesWrittenThroughTheWrappersReachTheNamedSheetAndCell()
        {
            FakeBook book = new FakeBook();
            Workbook wb = new Workbook(book);
            wb.Worksheets.Add().Name = "Price";
            Assert.Equal(1, wb.Worksheets.Count);

            // The value is written through the name lookup and read back through index 1, then
            // checked on the fake itself, which proves both lookups reach the same sheet and
            // range.
            wb.Worksheets.getWorksheet("Price").get_Range("B2").Value = 12.5;
            Assert.Equal(12.5, wb.Worksheets.getWorksheet(1).get_Range("B2").Value);
            Assert.Equal(12.5, book.Sheets.List[0].Ranges["B2"].Value);
        }

        [Fact]
        public void TextSetOnARangeIsWrittenToTheCell()
        {
            Range r = new Range(new FakeRange("A1"));
            r.Text = "Oak";
            Assert.Equal("Oak", r.Text);
        }

        [Fact]
        public void ARejectedNumberFormatFallsBackToText()
        {
            Range r = new Range(new FakeRange("A1"));
            r.NumberFormat = "0.00";
            Assert.Equal("0.00", r.NumberFormat);
            // The fake rejects "bad", and the wrapper is expected to set "@" in its place, which
            // is what reads back.
            r.NumberFormat = "bad";
            Assert.Equal("@", r.NumberFormat);
        }
    }
}
