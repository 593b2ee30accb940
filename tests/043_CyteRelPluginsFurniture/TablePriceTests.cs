/*
 * These tests drive the table-price tool with scripted input against a temporary copy of the
 * sample bank's material folder. They check the CSV export, a CSV import applied to MatData.dat,
 * an added currency surviving a change of selection, a reopened comment dialog and a cancelled
 * file request. RunOnBank points the registry data path at the copy for one script and restores
 * the previous path afterwards. Each test asserts that the script output contains no "! " text,
 * and Holds checks a written price by searching the bank file's raw bytes.
 */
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
            // The trailing separator lets later paths be built by plain concatenation, such as
            // bank + "material".
            bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank + "material");
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank", "material")))
                File.Copy(file, bank + "material" + Path.DirectorySeparatorChar + Path.GetFileName(file));
            // The previous path is put back in finally even when Run throws, and an empty string
            // is written when none was read.
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        [Fact]
        public void PriceTable_ExportsTheBanksPricesToCsv()
        {
            string bank, csv = Path.GetTempFileName() + ".csv";
            // The script opens the tool, presses export, answers the file request with the CSV
            // path, then closes the dialog.
            string o = RunOnBank("tool Furniture.bTablePrice\npress butToCVS\nfile " + csv + "\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            string[] rows = File.ReadAllLines(csv);
            // The row count and the values below depend on the sample bank's material files.
            Assert.Equal(4, rows.Length);
            Assert.Contains(rows, r => r.Contains("\"Oak 16\",\"H1145\",\"12.50\",\"EUR\""));
            Assert.Contains(rows, r => r.Contains("\"White edge 22\",\"R22W\",\"0.30\""));
        }

        [Fact]
        public void ImportedPrices_AreWrittenToTheBankOnApply()
        {
            // A row as the export writes it: the currency by its indication (EUR), not its name (Euro).
            string csv = Path.GetTempFileName() + ".csv";
            // A single ten-field row whose price field (15.25) replaces the bank's 12.50 for the
            // same material.
            File.WriteAllText(csv, "\"ID_BOARD_MAT\",\"Chipboard\\\",\"Oak 16\",\"H1145\",\"15.25\",\"EUR\",\"ID_SQUARE_METER\",\"Egger\",\"\",\"1.00\"\n");
            string bank;
            string o = RunOnBank("tool Furniture.bTablePrice\npress butFromCVS\nfile " + csv + "\npress butApply\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            // Prices are checked as raw doubles inside MatData.dat, so the file's format is not
            // parsed here.
            byte[] data = File.ReadAllBytes(bank + "material" + Path.DirectorySeparatorChar + "MatData.dat");
            Assert.True(Holds(data, 15.25));
            Assert.False(Holds(data, 12.5));
            // 9.8 must still be present, so prices with no CSV row are kept.
            Assert.True(Holds(data, 9.8));
        }

        [Fact]
        public void ImportSkipsAShortRow_AndTakesTheRowsAfterIt()
        {
            string csv = Path.GetTempFileName() + ".csv";
            // The first row has only two fields, so the import has to skip it without failing and
            // still apply the full row after it.
            File.WriteAllText(csv, "\"ID_BOARD_MAT\",\"Chipboard\\\"\n"
                + "\"ID_BOARD_MAT\",\"Chipboard\\\",\"Oak 16\",\"H1145\",\"15.25\",\"EUR\",\"ID_SQUARE_METER\",\"Egger\",\"\",\"1.00\"\n");
            string bank;
            string o = RunOnBank("tool Furniture.bTablePrice\npress butFromCVS\nfile " + csv + "\npress butApply\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            Assert.True(Holds(File.ReadAllBytes(bank + "material" + Path.DirectorySeparatorChar + "MatData.dat"), 15.25));
        }

        [Fact]
        public void AddedCurrency_KeepsItsValues_WhenAnotherIsSelected()
        {
            string bank;
            // A Dollar/USD currency is defined, then Euro is selected before ok, so the added
            // entry must outlive the change of selection.
            string o = RunOnBank("tool Furniture.bTablePrice\nset lVMat 1\npress butChangeCur\nset edtName Dollar\nset edtIndication USD\n"
                + "set edtHundredth c\npress butSet\nset lBCurrency Euro\nok\npress butApply\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            // ASCII decoding lets the stored name and indication be found as plain substrings.
            string cur = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(bank + "material" + Path.DirectorySeparatorChar + "currency.dat"));
            Assert.Contains("Dollar", cur);
            Assert.Contains("USD", cur);
        }

        [Fact]
        public void CommentButton_PressedAgainAfterAComment_DoesNotThrow()
        {
            string bank;
            string o = RunOnBank("tool Furniture.bTablePrice\nset lVMat 1\npress btnComment\nset edtComment hello\nok\npress btnComment\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
        }

        /// <summary>
        /// Each offset is compared with the 8 bytes of BitConverter.GetBytes(price), which are in
        /// the machine's byte order. For example, a 10-byte file is tested at offsets 0 to 2, and
        /// any file shorter than 8 bytes returns false.
        /// </summary>
        static bool Holds(byte[] data, double price)
        {
            byte[] b = BitConverter.GetBytes(price);
            for (int i = 0; i + b.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < b.Length && data[i + j] == b[j]) j++;
                if (j == b.Length) return true;
            }
            return false;
        }

        [Fact]
        public void CancelledFileRequest_WritesNoFile()
        {
            string bank;
            // Esc dismisses the file request, and the check below covers only .csv files inside
            // the bank copy.
            string o = RunOnBank("tool Furniture.bTablePrice\npress butToCVS\nesc\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            Assert.Empty(Directory.GetFiles(bank, "*.csv", SearchOption.AllDirectories));
        }
    }
}
