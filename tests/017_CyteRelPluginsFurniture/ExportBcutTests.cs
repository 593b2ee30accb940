/*
 * Drives the bCUT export tool through host scripts on a fresh copy of the sample bank, then checks
 * the XML it writes and the dialogs it shows. Run wraps ExportCsvTests.RunOnBank. Before the
 * script it saves the bCUT user settings, and in a finally block it writes them back, because the
 * form saves them when it closes. The one test makes three runs: an export to a new file, an
 * export of the selection with nothing selected, and an export to a path whose folder does not
 * exist.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ExportBcutTests
    {
        /// <summary>Runs the script; the bCUT dialog's user settings, saved when it closes, are put back.</summary>
        static string Run(string script)
        {
            var s = ExportData.ExportDataSettings.Default;
            string dir = s.bcut_dir, files = s.tmp_file_dir;
            int type = s.bcut_export_type;
            bool simple = s.bcut_export_simple, send = s.send_to_bcut, ask = s.AskForSaveFile;
            // The restore sits in finally, so a script that throws still leaves the saved settings
            // as they were for later tests.
            try { return ExportCsvTests.RunOnBank(script); }
            finally
            {
                s.bcut_dir = dir; s.tmp_file_dir = files; s.bcut_export_type = type;
                s.bcut_export_simple = simple; s.send_to_bcut = send; s.AskForSaveFile = ask; s.Save();
            }
        }

        [Fact]
        public void Export_bCUT_WritesTheMaterialsPanels_NothingSelectedGivesItsMessageAndNoFile()
        {
            // A GUID in the name gives each run its own file, so a file left by an earlier run is
            // never read.
            string xml = Path.Combine(Path.GetTempPath(), "bcut017-" + Guid.NewGuid() + ".xml");
            string o = Run("tool Test.Panels\ntool Furniture.Export_bCUT\nset rbtSimple true\nset chkAsk true\npress butExport\nfile " + xml + "\nend");
            Assert.DoesNotContain("! ", o);
            // Only the first material element is read, because Test.Panels' two panels share the
            // Chipboard 16 core and so both details sit under it.
            XElement m = XDocument.Load(xml).Root.Element("material");
            Assert.Equal(new[] { "Chipboard 16", "16", "2800", "2070" },
                new[] { "name", "thickness", "length", "width" }.Select(n => (string)m.Element(n)));
            Assert.Equal(new[] { "Shelf S1 600 400 1", "Side S2 600 400 1" }, m.Elements("detail").Select(d => string.Join(" ",
                (string)d.Element("name"), (string)d.Element("code"), (string)d.Element("length"), (string)d.Element("width"), (string)d.Element("amount"))));

            // rButSel limits the export to the selection, which is empty here. A message box then
            // replaces the file prompt, and ok closes it.
            o = Run("tool Test.Panels\ntool Furniture.Export_bCUT\nset rbtSimple true\nset rButSel true\npress butExport\nok\nend");
            Assert.Contains("(bCUT_ExportForm) <- press butExport\n  dialog \"bCUT\" (MessageBoxForm)", o);
            Assert.DoesNotContain("ask file", o);

            // A file that cannot be written: its message, and the dialog stays.
            string bad = Path.Combine(Path.GetTempPath(), "none017-" + Guid.NewGuid(), "x.xml");
            // The folder part is a new GUID name that is never created, so the write fails. Its
            // message is closed with ok, and the form must still accept butExit.
            o = Run("tool Test.Panels\ntool Furniture.Export_bCUT\nset rbtSimple true\nset chkAsk true\npress butExport\nfile " + bad +
                "\nok\npress butExit\nend");
            Assert.Contains("-> " + bad + "\n  dialog \"bCUT\" (MessageBoxForm)", o);
            Assert.Contains("(bCUT_ExportForm) <- press butExit", o);
        }
    }
}
