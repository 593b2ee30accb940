using System;
using System.IO;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class TablePriceTests
    {
        /// <summary>Runs the script with the data bank pointed at a fresh copy of the sample bank.</summary>
        static string RunOnBank(string script, out string bank)
        {
            bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank + "material");
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank", "material")))
                File.Copy(file, bank + "material" + Path.DirectorySeparatorChar + Path.GetFileName(file));
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        [Fact]
        public void PriceTable_ExportsTheBanksPricesToCsv()
        {
            string bank, csv = Path.GetTempFileName() + ".csv";
            string o = RunOnBank("tool Furniture.bTablePrice\npress butToCVS\nfile " + csv + "\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            string[] rows = File.ReadAllLines(csv);
            Assert.Equal(4, rows.Length);
            Assert.Contains(rows, r => r.Contains("\"Oak 16\",\"H1145\",\"12.50\",\"EUR\""));
            Assert.Contains(rows, r => r.Contains("\"White edge 22\",\"R22W\",\"0.30\""));
        }

        [Fact]
        public void CancelledFileRequest_WritesNoFile()
        {
            string bank;
            string o = RunOnBank("tool Furniture.bTablePrice\npress butToCVS\nesc\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            Assert.Empty(Directory.GetFiles(bank, "*.csv", SearchOption.AllDirectories));
        }
    }
}
