/*
 * Drives the price import tool on a copy of the test bank and checks the bank files by searching
 * them for the raw bytes of prices. RunOnBank copies only the material folder and Binding.dat, and
 * afterwards puts back both the data path and the tool's saved settings. Holds does the byte
 * search, and Columns is the column setup shared by both tests.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ImportPriceTests
    {
        static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Runs the script on a fresh copy of the test bank; the data path and the tool's saved settings are put back.</summary>
        static string RunOnBank(string script, out string bank)
        {
            bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            // Only the material and block folders are made; the block folder stays empty.
            Directory.CreateDirectory(bank + "material");
            Directory.CreateDirectory(bank + "block");
            foreach (string file in Directory.GetFiles(Path.Combine(Here, "bank", "material")))
                File.Copy(file, bank + "material" + Path.DirectorySeparatorChar + Path.GetFileName(file));
            File.Copy(Path.Combine(Here, "bank", "Binding.dat"), bank + "Binding.dat");
            var settings = (ApplicationSettingsBase)typeof(ImportPrice.ImportPriceForm).Assembly
                .GetType("CyteRel.Plugins.Furniture.ImportPrice.ImportPriceSettings").GetProperty("Default").GetValue(null);
            // Each setting's value is saved by name before the run, then written back and saved in
            // finally, so values set in the dialog do not carry into the next test.
            var saved = settings.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => settings[p.Name]);
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally
            {
                drarebex.sys.reg.writeDataPath(old ?? "");
                foreach (var p in saved) settings[p.Key] = p.Value;
                settings.Save();
            }
        }

        /// <summary>
        /// True when the file holds the 8 bytes BitConverter gives for price at any offset; a
        /// 100-byte file is tried at offsets 0 through 92. Only an exact byte match counts.
        /// </summary>
        static bool Holds(string file, double price)
        {
            byte[] data = File.ReadAllBytes(file), b = BitConverter.GetBytes(price);
            for (int i = 0; i + b.Length <= data.Length; i++)
                if (b.Select((x, j) => data[i + j] == x).All(x => x)) return true;
            return false;
        }

        /// <summary>
        /// Matching by code and by name, with code, name and price in columns B, C and D, and the
        /// first data row at 3.
        /// </summary>
        const string Columns = "set chkCode true\nset chkName true\nset edtCode B\nset edtName C\nset edtPrice D\nset edtFirstRow 3\n";

        [Fact]
        public void SheetPrices_GoIntoTheBank_ByCodeAndName()
        {
            // The sheet's data start at column B; Apply without a preview must read the columns as typed.
            string bank;
            string o = RunOnBank("tool Furniture.bImportPrice\npress butSelFile\nfile " + Path.Combine(Here, "prices.xlsx") + "\n" + Columns +
                "press btnApply\npress butSave\npress butExit\nend", out bank);
            Assert.True(!o.Contains("! "), o);
            string mat = bank + "material" + Path.DirectorySeparatorChar + "MatData.dat";
            Assert.True(Holds(mat, 15.25));   // Oak 16, H1145 (was 12.50)
            Assert.False(Holds(mat, 12.5));
            Assert.True(Holds(mat, 0.45));    // White edge 22, R22W (was 0.30)
            Assert.False(Holds(mat, 0.3));
            Assert.True(Holds(bank + "Binding.dat", 0.07)); // Dowel 8x30, no code
        }

        [Fact]
        public void FileThatIsNoWorkbook_IsRefused_AndNothingIsWritten()
        {
            // The temporary file's name with ".xlsx" added is a separate path, filled with plain
            // text.
            string bank, txt = Path.GetTempFileName() + ".xlsx";
            File.WriteAllText(txt, "not a workbook");
            string o = RunOnBank("tool Furniture.bImportPrice\npress butSelFile\nfile " + txt + "\nok\n" + Columns +
                "press btnApply\npress butExit\nend", out bank);
            Assert.Contains("MessageBoxForm", o);
            // The old price 12.5 is still in MatData.dat, so the material data was not rewritten.
            Assert.True(Holds(bank + "material" + Path.DirectorySeparatorChar + "MatData.dat", 12.5));
        }
    }
}
