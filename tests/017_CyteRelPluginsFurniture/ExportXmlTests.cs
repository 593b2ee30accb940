/*
 * Checks the XML exports of the furniture plugin by running scripted tool sessions over a fresh
 * copy of the sample bank through ExportCsvTests.RunOnBank, then reading the written files back
 * with LINQ to XML. The two project-export tests go through RunProjectExport, which snapshots the
 * export options under the "ExportFurnitureData" registry key and the ExportTolerance user setting
 * before the script runs. It writes that snapshot back in a finally block, so the options are
 * restored even when the script throws. The bank-export test calls RunOnBank directly. Each test
 * writes to a temporary path named with a new Guid, so runs do not collide.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CyteRel.Plugins.Furniture.ExportFurData;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ExportXmlTests
    {
        /// <summary>Runs the project export's script; the options its dialog keeps (registry, user settings) are put back.</summary>
        static string RunProjectExport(string script)
        {
            // The snapshot is taken before the script because the export dialog can change these
            // options. The finally block restores the registry entry and the tolerance however the
            // script ends.
            ExportParam old = ExportParam.fromRegistry("ExportFurnitureData");
            var settings = ExportData.ExportDataSettings.Default;
            int tolerance = settings.ExportTolerance;
            try { return ExportCsvTests.RunOnBank(script); }
            finally { old.toRegistry("ExportFurnitureData"); settings.ExportTolerance = tolerance; settings.Save(); }
        }

        [Fact]
        public void ExportDataXML_WritesTheProject_ItsMaterialAndPanels_CancelledFileWritesNothing()
        {
            string xml = Path.Combine(Path.GetTempPath(), "xml017-" + Guid.NewGuid() + ".xml");
            // The project is named Kitchen and the file prompt is answered with the temporary
            // path. The assertions below expect one core material and the two panels of
            // Test.Panels, in the order Shelf then Side.
            string o = RunProjectExport("tool Test.Panels\ntool Furniture.bExportDataXML\nset edtProjName Kitchen\npress butExport\nfile " + xml + "\nend");
            Assert.DoesNotContain("! ", o);
            XElement p = XDocument.Load(xml).Root;
            Assert.Equal("PROJECT", p.Name.LocalName);
            Assert.Equal("Kitchen", (string)p.Attribute("name"));
            Assert.Equal(new[] { "Chipboard 16" }, p.Descendants("MATERIALCORE").Select(m => (string)m.Element("NAME")));
            XElement boards = p.Element("BOARDROOTNODE").Element("SMPBOARDS");
            // QTY counts the board entries: 2 for the two differing panels.
            Assert.Equal("2", (string)boards.Element("QTY"));
            // Each board is flattened to "name code sizeX sizeY thickness core", so one string
            // checks six fields. 600 x 400 x 18 with a Chipboard 16 core is what Test.Panels gives
            // on the sample bank.
            Assert.Equal(new[] { "Shelf S1 600 400 18 Chipboard 16", "Side S2 600 400 18 Chipboard 16" },
                boards.Elements("BOARDSMP").Select(b => string.Join(" ", (string)b.Element("NAME"), (string)b.Element("CODE"),
                    (string)b.Element("SIZEX"), (string)b.Element("SIZEY"), (string)b.Element("THICKNESS"),
                    (string)b.Element("BOARDMATERIALCORE").Element("NAME"))));

            // No file chosen: nothing is written and the dialog stays open.
            o = RunProjectExport("tool Test.Panels\ntool Furniture.bExportDataXML\npress butExport\nesc\npress butExit\nend");
            Assert.DoesNotContain("! ", o);
            // Esc at the file prompt leaves ExportFurDataForm open, so butExit is the press that
            // closes it. Its line in the output proves the form was still showing and no file was
            // written.
            Assert.Contains("(ExportFurDataForm) <- press butExit", o);
        }

        [Fact]
        public void ExportDataXML_EqualPanels_AreOneEntryWithTheirCount()
        {
            string xml = Path.Combine(Path.GetTempPath(), "xml017-" + Guid.NewGuid() + ".xml");
            // Test.Panels runs twice, giving four panels that are equal in pairs. SMPBOARDS
            // therefore still holds 2 entries, and each carries QTY 2.
            string o = RunProjectExport("tool Test.Panels\ntool Test.Panels\ntool Furniture.bExportDataXML\npress butExport\nfile " + xml + "\nend");
            Assert.DoesNotContain("! ", o);
            XElement boards = XDocument.Load(xml).Root.Element("BOARDROOTNODE").Element("SMPBOARDS");
            Assert.Equal("2", (string)boards.Element("QTY"));
            Assert.Equal(new[] { "Shelf 2", "Side 2" },
                boards.Elements("BOARDSMP").Select(b => (string)b.Element("NAME") + " " + (string)b.Element("QTY")));
        }

        [Fact]
        public void ExportDataBankXML_WritesTheBanksMaterialsAndBindings_WithItsSchema_NothingCheckedCannotExport()
        {
            string dir = Path.Combine(Path.GetTempPath(), "xml017-" + Guid.NewGuid());
            string xml = Path.Combine(dir, "bank.xml");
            // Both boxes are checked so the file gets both the materials section and the bindings
            // section.
            string o = ExportCsvTests.RunOnBank("tool Furniture.bExportDataBankXML\nset chkBinding true\nset chkMaterials true\npress butExport\nfile " + xml + "\nend");
            Assert.DoesNotContain("! ", o);
            XElement p = XDocument.Load(xml).Root;
            // The root names its schema through the noNamespaceSchemaLocation attribute of the
            // standard XML Schema instance namespace. The schema file itself is expected next to
            // the XML, in the same folder.
            Assert.Equal("ExportFurDataAcc.xsd", (string)p.Attribute(XName.Get("noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance")));
            Assert.True(File.Exists(Path.Combine(dir, "ExportFurDataAcc.xsd")));
            XElement m = p.Element("MATERIALROOTACCOUNTING");
            // The sample bank yields 8 material entries. Only Chipboard 16 is checked field by
            // field: sheet 2800 x 2070 and thickness 16, the values the CSV export writes as
            // 2800_2070_16.
            Assert.Equal("8", (string)m.Element("QTY"));
            XElement chip = m.Elements("MATERIALACCOUNTING").First(e => (string)e.Element("NAME") == "Chipboard 16");
            Assert.Equal(new[] { "2800", "2070", "16" }, new[] { "MAXLEN", "MAXWIDTH", "THICKNESS" }.Select(n => (string)chip.Element(n)));
            // Single demands exactly one material carrying a SECNAME element; its BENDBYPLACE must
            // read false.
            Assert.Equal("false", (string)m.Elements("MATERIALACCOUNTING").Single(e => e.Element("SECNAME") != null).Element("BENDBYPLACE"));
            Assert.Equal(new[] { "Confirmat 7x50", "Dowel 8x30" },
                p.Element("BINDINGROOTACCOUNTING").Descendants("BINDINGACCOUNTING").Select(b => (string)b.Element("NAME")));

            // Neither materials nor bindings checked: Export cannot be pressed, no file is asked for.
            o = ExportCsvTests.RunOnBank("tool Furniture.bExportDataBankXML\nset chkBinding false\nset chkMaterials false\npress butExport\nend");
            // With both boxes cleared, pressing Export leads to no file prompt, so "ask file" is
            // absent from the output.
            Assert.DoesNotContain("ask file", o);
        }
    }
}
