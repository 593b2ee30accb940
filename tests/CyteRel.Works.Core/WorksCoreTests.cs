/*
 * These tests cover the core XML helpers and measured values. The first round-trips a difficult
 * name, a double, an int and a bool through writer and reader under a comma-decimal culture. The
 * second checks that the escaped text is printable ASCII and decodes back. The third covers
 * MeasuredValue conversion, arithmetic, comparison and formatting.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using CyteRel.Works.Core;
using CyteRel.Works.Core.Measures;
using Xunit;

namespace CyteRel.Works.Core.Tests
{
    public class WorksCoreTests
    {
        /// <summary>
        /// The value mixes non-ASCII letters, XML-special characters, CR LF, quotes and leading and
        /// trailing spaces, all of which must survive escaping.
        /// </summary>
        const string Name = "Шкаф <A&B> \"1\"\r\n 'x' ";

        [Fact]
        public void SettingsWrittenOnACommaLocale_AreReadBackAsWritten()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            // ru-RU formats decimals with a comma, so any culture-dependent write or read of the
            // double would break the round trip.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                StringWriter sw = new StringWriter();
                using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { Indent = true }))
                {
                    w.WriteStartElement("element");
                    w.WriteStartAttribute("element_name");
                    w.WriteValue(StringToXML.stringToXML(Name));
                    w.WriteEndAttribute();
                    ElementsXML.WriteStringElement(w, "name", Name);
                    // 0.1 + 0.2 is not exactly 0.3, so exact equality on reading proves the full
                    // precision is kept.
                    ElementsXML.WriteDoubleElement(w, "gap", 0.1 + 0.2);
                    ElementsXML.WriteIntElement(w, "layer", -3);
                    ElementsXML.WriteBoolElement(w, "draw", true);
                    w.WriteEndElement();
                }

                // Values are read back in the same order they were written.
                XmlReader r = XmlReader.Create(new StringReader(sw.ToString()));
                r.MoveToContent();
                r.MoveToAttribute("element_name");
                Assert.Equal(Name, StringToXML.ReadStringContent(r));
                // The reader has to return from the attribute to the element before
                // ReadStartElement can consume it.
                r.MoveToElement();
                r.ReadStartElement("element");
                r.MoveToContent();
                Assert.Equal(Name, StringToXML.ReadElementStringContent(r));
                r.MoveToContent();
                Assert.Equal(0.1 + 0.2, ElementsXML.ReadElementDouble(r));
                r.MoveToContent();
                Assert.Equal(-3, r.ReadElementContentAsInt());
                r.MoveToContent();
                Assert.True(r.ReadElementContentAsBoolean());
            }
            finally
            {
                // The culture is restored so that later tests on this thread are not affected.
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void EscapedTextIsPlainAsciiAndDecodesBack_AndACommaNumberReads()
        {
            string x = StringToXML.stringToXML(Name);
            Assert.DoesNotContain(x, c => c < ' ' || c > '~' || c == '<' || c == '"');
            Assert.Equal(Name, StringToXML.StringFromXML(x));
            // An ampersand that starts no escape passes through unchanged.
            Assert.Equal("a & b;", StringToXML.StringFromXML("a & b;"));

            // Surrounding spaces and a comma decimal separator are both accepted, giving 1.5.
            XmlReader r = XmlReader.Create(new StringReader("<v> 1,5 </v>"));
            r.MoveToContent();
            Assert.Equal(1.5, ElementsXML.ReadElementDouble(r));
        }

        [Fact]
        public void ValuesConvertBetweenUnits_AndCompareByAmount()
        {
            MeasuredValue mm = new MeasuredValue(2500, MeasureSystem.Millimeter);
            Assert.Equal(2.5, mm.BringToDefault, 9);
            Assert.Equal(2500, mm.ToMillimeter, 9);
            Assert.Equal(2500, mm.ConvertFromDefault(mm.BringToDefault), 9);

            // Building from another value with a target unit converts the amount: 2500 mm gives
            // 2.5 m, and == compares by amount across units.
            MeasuredValue m = new MeasuredValue(mm, MeasureSystem.Meter);
            Assert.Equal(2.5, m.Value, 9);
            Assert.True(m == mm);

            // 0.5 in the default unit (metres, as 2500 mm gives 2.5) is subtracted, leaving 2000
            // in the left operand's unit, millimetres.
            MeasuredValue diff = mm - MeasureSystem.Length.CreateDefault(0.5);
            Assert.Equal(2000, diff.Value, 9);
            Assert.Same(MeasureSystem.Millimeter, diff.Unit);
            Assert.True(diff < m && m > diff && diff != m);
            Assert.Equal(6000, (diff * 3).ToMillimeter, 9);
            Assert.True(MeasuredValue.zero == new MeasuredValue(0, MeasureSystem.Millimeter));

            // "C" yields the bare number, while "T" appends the unit symbol.
            Assert.Equal("2000", diff.ToString("C"));
            Assert.Equal("2000 mm", diff.ToString("T"));
        }
    }
}
