using System;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ReportTests
    {
        /// <summary>Runs the script with the data bank pointed at a fresh copy of 023's sample bank.</summary>
        static string RunOnBank(string script)
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = bank + file.Substring(from.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        /// <summary>The cells of the first worksheet of the workbook the Excel stand-in wrote, as plain text.</summary>
        static string FirstSheet(string o)
        {
            string book = Path.Combine(Directory.GetCurrentDirectory(), "Book1.xlsx");
            Assert.True(File.Exists(book), o);
            using (ZipArchive zip = ZipFile.OpenRead(book))
            using (StreamReader r = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                return Regex.Replace(r.ReadToEnd(), "(<[^>]+>)+", "|");
        }

        [Fact]
        public void SalonReport_ListsTheFastenersInExcel()
        {
            foreach (string f in Directory.GetFiles(Directory.GetCurrentDirectory(), "Book*.xlsx"))
                File.Delete(f);
            // Test.Dowels: two dowels "Dowel 8x30", #1 on its own, #2 in a group; one row counts both.
            string o = RunOnBank("tool Test.Dowels\ntool Furniture.bSalonReport\nset rButAll true\nok\npress btnExcel\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            // The window reads the bank's material folder, as every other reader names it.
            Assert.DoesNotContain("DirectoryNotFoundException", o);
            Assert.Contains("|1|Dowel 8x30|2|", FirstSheet(o));
        }

        [Fact]
        public void SalonReport_InsertDrawsTheTableWhereClicked()
        {
            // The fasteners tab (4) is drawn as a table, then placed by the insert editor at the point clicked.
            string o = RunOnBank("tool Test.Dowels\ntool Furniture.bSalonReport\nset rButAll true\nok\nset tabCtrl 4\npress btnInsert\npoint 1000 0 0\nesc\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Matches("group .*box=\\(1000 0 0\\)", o);
            Assert.Contains("text=\"Dowel 8x30\"", o);
        }

        [Fact]
        public void FurnitureReport_ListsThePanelsInExcel()
        {
            foreach (string f in Directory.GetFiles(Directory.GetCurrentDirectory(), "Book*.xlsx"))
                File.Delete(f);
            // Test.Panels: "Shelf" S1 and "Side" S2, 600 x 400 x 18 of "Chipboard 16".
            string o = RunOnBank("tool Test.Panels\ntool Furniture.bFurnitureReport\nset rButAll true\nok\npress btnExcel\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("|1|Shelf|S1|600|400|18|", FirstSheet(o));
        }

        [Fact]
        public void FurnitureReport_InsertDrawsTheTableWhereClicked()
        {
            string o = RunOnBank("tool Test.Panels\ntool Furniture.bFurnitureReport\nset rButAll true\nok\npress btnInsert\npoint 1000 0 0\nesc\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Matches("group .*box=\\(1000 0 0\\)", o);
            Assert.Contains("text=\"Shelf\"", o);
        }

        [Fact]
        public void SalonReport_CancelAtTheScopeEndsTheTool()
        {
            string o = RunOnBank("tool Test.Dowels\ntool Furniture.bSalonReport\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("FurReport_MainForm", o);
        }

        [Fact]
        public void ReportParameters_OkKeepsTheFontLineWidth()
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(ParamFormData).Assembly
                .GetType("CyteRel.Plugins.Furniture.FurReportSettings").GetProperty("Default").GetValue(null);
            settings["FontLineWidth"] = 0.5;
            settings["FontItalic"] = 10.0;
            string o = RunOnBank("tool Test.Panels\ntool Furniture.bFurnitureReport\nset rButAll true\nok\npress btnParam\nok\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Equal(0.5, settings["FontLineWidth"]);
        }
    }
}
