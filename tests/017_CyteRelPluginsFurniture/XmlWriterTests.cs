/*
 * Checks ElementXML's writing rules. A small subclass writes one element to a file under the
 * German culture, whose decimal separator is a comma, and the file is read back with LINQ to XML.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using CyteRel.Plugins.Furniture.ExportFurData.objxml;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>The rules of the XML writer the exports rest on (ElementXML).</summary>
    public class XmlWriterTests
    {
        /// <summary>
        /// Writes one child of each kind: text with markup characters, a double with one decimal, a
        /// float, a NaN, a null string and a bool.
        /// </summary>
        class Item : ElementXML
        {
            public override void writeBody(string indent, SupportClass.DataStream stream)
            {
                writeElement(indent, stream, "NAME", "Oak & <Pine>");
                writeElement(indent, stream, "LEN", 1234.5, 1);
                writeElement(indent, stream, "DEPTH", 2.5f);
                // NaN and the null string below must produce no element at all, as the WIDTH and
                // COMMENT asserts check.
                writeElement(indent, stream, "WIDTH", double.NaN, 1);
                writeElement(indent, stream, "COMMENT", (string)null);
                writeElement(indent, stream, "GRAIN", true);
            }
        }

        [Fact]
        public void Element_EscapesText_WritesNumbersWithAPointOnAnyCulture_LeavesOutNaNAndEmptyText()
        {
            string file = Path.Combine(Path.GetTempPath(), "el017-" + Guid.NewGuid() + ".xml");
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, culture formatting would give 1234,5, so reading back 1234.5 shows that
            // numbers are written with a point.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            SupportClass.File f = SupportClass.File.Create(file);
            // The finally closes the file before it is loaded and restores the thread culture even
            // if writing throws.
            try
            {
                Item item = new Item();
                item.ElementName = "PANEL";
                item.addAttribute(new AttributeXML("id", "7"));
                item.writeElement("", f);
            }
            finally { f.Close(); Thread.CurrentThread.CurrentCulture = old; }

            XElement e = XDocument.Load(file).Root;
            Assert.Equal("PANEL", e.Name.LocalName);
            Assert.Equal("7", (string)e.Attribute("id"));
            // The document only parses and returns the raw text if & and the angle brackets were
            // escaped when written.
            Assert.Equal("Oak & <Pine>", (string)e.Element("NAME"));
            Assert.Equal("1234.5", (string)e.Element("LEN"));
            Assert.Equal("2.5", (string)e.Element("DEPTH"));
            Assert.Equal("true", (string)e.Element("GRAIN"));
            Assert.Null(e.Element("WIDTH"));
            Assert.Null(e.Element("COMMENT"));
        }
    }
}
