using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class EstimateTests
    {
        /// <summary>Runs the script with the data bank pointed at a fresh copy of 023's sample bank.</summary>
        static string RunOnBank(string script, Action<string> prepare = null)
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank015-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = bank + file.Substring(from.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            if (prepare != null) prepare(bank);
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
        public void Estimate_ListsThePanelsMaterialInExcel()
        {
            foreach (string f in Directory.GetFiles(Directory.GetCurrentDirectory(), "Book*.xlsx"))
                File.Delete(f);
            string o = RunOnBank("tool Test.Panels\ntool Furniture.Estimate\nset rButAll true\nok\npress butToExcel\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            // Test.Panels: two panels 600 x 400 of the bank's "Chipboard 16" (10 EUR a square metre); the material
            // sheet lists it once: unit, 0.48 square metres used, overdraft factor, total, price a unit, sum.
            Assert.Contains("|Chipboard 16|xxx xxx xx|ID_SQUARE_METER|0.48|1|0.48|10|EUR|4.8|EUR|", FirstSheet(o));
        }

        [Fact]
        public void Estimate_WritesTheAccountFromTheVendorsTemplateInWord()
        {
            // The order dialog's OK stands only while one of the vendor's templates exists.
            string template = Path.Combine(Path.GetTempPath(), "account015-" + Guid.NewGuid() + ".docx");
            using (WordprocessingDocument t = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                t.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text("Account")))));
            string doc = Path.Combine(Directory.GetCurrentDirectory(), "Document1.docx");
            File.Delete(doc);
            string old = FurnitureSettings.Default.VendorAccountTemplate;
            FurnitureSettings.Default.VendorAccountTemplate = template;
            string o;
            // An advance typed as an amount, 1 of the total 6.80 (14.7 percent), is kept as typed.
            try { o = RunOnBank("tool Test.Panels\ntool Furniture.Estimate\nset rButAll true\nok\npress butToWord\n" +
                                "set rbtAdvanceSumm true\nset edtAdvanceSumm 1\nset chBoxAccount true\nok\ncancel\nend"); }
            finally { FurnitureSettings.Default.VendorAccountTemplate = old; }
            Assert.DoesNotContain("! ", o);
            Assert.True(File.Exists(doc), o);
            using (WordprocessingDocument d = WordprocessingDocument.Open(doc, false))
            {
                string text = d.MainDocumentPart.Document.Body.InnerText;
                Assert.StartsWith("Account", text);
                Assert.Contains("Chipboard 16", text);
                // The amount in words: 1 EUR 00 ct, not the 1.02 of the rounded 15 percent.
                Assert.EndsWith(" EUR 00 ct", d.MainDocumentPart.DocumentSettingsPart.Settings
                    .Descendants<W.DocumentVariable>().First(v => v.Name == "AdvanceSum").Val.Value);
            }
        }

        [Fact]
        public void Estimate_InsertDrawsTheMaterialTableWhereClicked()
        {
            // The table is drawn, then placed by the insert editor from its bounding box's base points.
            string o = RunOnBank("tool Test.Panels\ntool Furniture.Estimate\nset rButAll true\nok\npress btnInsert\npoint 1000 0 0\nesc\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("NullReferenceException", o);
            Assert.Matches("group layer=Estimate .* box=\\(1000 0 0\\)", o);
            Assert.Contains("text=\"Chipboard 16\"", o);
        }

        [Fact]
        public void Estimate_WritesTheMaterialsAndWorksAsText()
        {
            string txt = Path.Combine(Path.GetTempPath(), "estimate015-" + Guid.NewGuid() + ".txt");
            string o = RunOnBank("tool Test.Panels\ntool Furniture.Estimate\nset rButAll true\nok\npress butSaveTXT\nfile " + txt + "\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            string text = File.ReadAllText(txt);
            // The panels' material (4.80 EUR) and the works (Cutting, 2.00 EUR) sum to the price.
            Assert.Contains("Chipboard 16", text);
            Assert.Contains("Cutting", text);
            Assert.Contains("6.80      EUR", text);
        }

        [Fact]
        public void Estimate_WritesTheMaterialsToAccessWithTheProducerColumnHidden()
        {
            // The producer column is hidden by default; the Access tables still take every column of the rows.
            string mdb = Path.Combine(Path.GetTempPath(), "estimate015-" + Guid.NewGuid() + ".mdb");
            string o = RunOnBank("tool Test.Panels\ntool Furniture.Estimate\nset rButAll true\nok\npress butAccess\nfile " + mdb + "\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("MessageBoxForm", o);
            Assert.Contains("Chipboard 16", File.ReadAllText(mdb, System.Text.Encoding.UTF8));
        }

        [Fact]
        public void Estimate_AddMaterialAddsTheChosenMaterial()
        {
            string txt = Path.Combine(Path.GetTempPath(), "estimate015-" + Guid.NewGuid() + ".txt");
            string o = RunOnBank("tool Test.Panels\ntool Furniture.Estimate\nset rButAll true\nok\npress btnAddMaterial\n" +
                                 "set tVMat Chipboard 18\nset edtCount 2\nok\npress butSaveTXT\nfile " + txt + "\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            // 2 square metres of "Chipboard 18" at 10 EUR join the panels' 4.80 EUR of material.
            string text = File.ReadAllText(txt);
            Assert.Contains("20.00", text);
            Assert.Contains("24.80", text);
        }

        [Fact]
        public void Estimate_DeletingAMaterialRowOfASortedBlockDeletesThatMaterial()
        {
            // The panels made "Chipboard 18" (010's tool), then "Chipboard 16" added: sorted, the added one is row 1.
            // It is deleted, and the list filled again (the currency dialog): the panels' material stays.
            string txt = Path.Combine(Path.GetTempPath(), "estimate015-" + Guid.NewGuid() + ".txt");
            string o = RunOnBank("tool Test.Panels\ntool Furniture.bChangePartsMaterial\nset rButAll true\nok\n" +
                                 "set selMatGrid.IOB_Grid 1 1\nset tVMat Chipboard 18\nok\npress butApply\n" +
                                 "tool Furniture.Estimate\nset rButAll true\nok\npress btnAddMaterial\nset tVMat Chipboard 16\nset edtCount 2\nok\n" +
                                 "set lVMat 1\npress mnuDelItem\npress btnMoney\nok\npress butSaveTXT\nfile " + txt + "\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            string text = File.ReadAllText(txt);
            Assert.DoesNotContain("Chipboard 16", text);
            Assert.Contains("Chipboard 18", text);
            Assert.Contains("8.80", text);
        }

        [Fact]
        public void Estimate_WithNoMainCurrencyInTheBank_OpensOnceOneIsChosen()
        {
            // The bank's currencies, none of them marked main: OK in the prompt, OK in the currency
            // dialog (its first currency made main), then the estimate.
            string txt = Path.Combine(Path.GetTempPath(), "estimate015-" + Guid.NewGuid() + ".txt");
            string o = RunOnBank("tool Test.Panels\ntool Furniture.Estimate\nset rButAll true\nok\nok\nok\n" +
                                 "press butSaveTXT\nfile " + txt + "\ncancel\nend", bank =>
            {
                string dir = bank + "material" + Path.DirectorySeparatorChar;
                fo.material.ListMat currencies = new fo.material.ListMat();
                Assert.True(fo.material.ReadWriteMaterial.readCurrency(dir, currencies));
                for (int i = 0; i < currencies.ItemsCount; i++)
                    ((fo.material.CurrencyProp)currencies.getItem(i)).main = false;
                Assert.True(fo.material.ReadWriteMaterial.lockBD());
                try { Assert.True(fo.material.ReadWriteMaterial.writeCurrency(dir, currencies)); }
                finally { fo.material.ReadWriteMaterial.unlockBD(); }
            });
            Assert.DoesNotContain("! ", o);
            Assert.Contains("Chipboard 16", File.ReadAllText(txt));
        }

        /// <summary>A column stays as wide as its widest cell when an empty (null) cell follows it.</summary>
        [Fact]
        public void Table_ColumnKeepsItsWidestCell_PastANullCell()
        {
            double Width(params string[][] rows)
            {
                CadHost.Drawing.Clear();
                double[] low = new double[3], high = new double[3];
                Assert.True(CadHost.Drawing.Bounds(new[] { new Estimate.DrawTable(rows).drawTable(new double[3]) }, low, high));
                return high[0] - low[0];
            }
            string[] head = { "A" }, wide = { "A much wider cell" };
            Assert.Equal(Width(head, wide), Width(head, wide, new string[] { null }), 6);
        }

        /// <summary>An assembly's price (its nested estimate's total) takes in its modified components too.</summary>
        [Fact]
        public void EstimateTotal_CountsModifiedComponents()
        {
            Estimate.EstimateData data = new Estimate.EstimateData();
            data.m_cBnd = new[] { new fo.CommonBinding { priceSum = 3 } };
            data.m_modBnd = new[] { new fo.CommonBinding { priceSum = 5 } };
            object total = typeof(Estimate.EstimateData).GetMethod("CalcPrice",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(data, null);
            Assert.Equal(8.0, (double)total, 6);
        }

        [Fact]
        public void Estimate_CancelAtTheScopeEndsTheTool()
        {
            string o = RunOnBank("tool Test.Panels\ntool Furniture.Estimate\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("EstimateForm", o);
        }
    }
}
