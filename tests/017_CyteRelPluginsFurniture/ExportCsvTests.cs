using System;
using System.IO;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ExportCsvTests
    {
        /// <summary>Runs the script with the data bank pointed at a fresh copy of 023's sample bank.</summary>
        internal static string RunOnBank(string script)
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank017-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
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

        /// <summary>Runs the CSV export on Test.Panels' two panels into a new folder with the dialog lines given;
        /// the folder. The folder the form keeps in the user settings is put back.</summary>
        static string Export(string dialog, out string output)
        {
            string dir = Path.Combine(Path.GetTempPath(), "csv017-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            var settings = ExportData.ExportDataSettings.Default;
            string oldDir = settings.CSVfileDir;
            try
            {
                output = RunOnBank("tool Test.Panels\ntool Furniture.ExportCSV\n" + dialog + "press butFilesDir\nfile " + dir +
                    "\npress btnExport\nend");
            }
            finally { settings.CSVfileDir = oldDir; settings.Save(); }
            Assert.DoesNotContain("! ", output);
            return dir;
        }

        [Fact]
        public void ExportCsv_WritesOneCutListPerMaterial_ARowAPanel()
        {
            string o;
            string dir = Export("ok\n", out o);
            Assert.Contains("dialog \"CSV\" (SawmillCSV_ExportForm) <- press btnExport", o);
            // One file for the panels' core material; a row a panel: name, code, sizes A and B, billet sizes, count,
            // thickness, area in square metres, the four edges (none banded), the comment, the material's sheet sizes
            // and thickness from the bank, the grain flag.
            Assert.Equal(new[] { Path.Combine(dir, "Chipboard 16.csv") }, Directory.GetFiles(dir));
            Assert.Equal(new[]
            {
                "Shelf;S1;600;400;600;400;1;18;0.24;;;;;;2800_2070_16;1",
                "Side;S2;600;400;600;400;1;18;0.24;;;;;;2800_2070_16;1",
            }, File.ReadAllLines(Path.Combine(dir, "Chipboard 16.csv")));
        }

        [Fact]
        public void ExportCsv_ColumnDialog_TheSeparatorChosenIsWritten()
        {
            // The dialog saves every CSV key on OK: all are put back.
            var settings = ExportData.ExportDataSettings.Default;
            var old = new System.Collections.Generic.Dictionary<string, object>();
            foreach (System.Configuration.SettingsProperty p in settings.Properties) old[p.Name] = settings[p.Name];
            try
            {
                string o;
                string dir = Export("ok\npress btnSettings\nset cmbDelimeter Comma\nok\n", out o);
                Assert.Contains("dialog \"CSV settings\" (ParamForm) <- ok", o);
                Assert.Equal("Shelf,S1,600,400,600,400,1,18,0.24,,,,,,2800_2070_16,1",
                    File.ReadAllLines(Path.Combine(dir, "Chipboard 16.csv"))[0]);
            }
            finally
            {
                foreach (var kv in old) settings[kv.Key] = kv.Value;
                settings.Save();
            }
        }

        [Fact]
        public void ExportCsv_ColumnDialog_KeepsTheTextureColumnLeftOut_AndAJointingBeingTypedAsItIs()
        {
            var settings = ExportData.ExportDataSettings.Default;
            var old = new System.Collections.Generic.Dictionary<string, object>();
            foreach (System.Configuration.SettingsProperty p in settings.Properties) old[p.Name] = settings[p.Name];
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            try
            {
                using (var form = new saw_export.ParamForm())
                {
                    var jointing = (System.Windows.Forms.TextBox)typeof(saw_export.ParamForm).GetField("edtJointing", flags).GetValue(form);
                    jointing.Text = "2.";
                    Assert.Equal("2.", jointing.Text);
                    var tree = (System.Windows.Forms.TreeView)typeof(saw_export.ParamForm).GetField("treeView", flags).GetValue(form);
                    tree.Nodes[0].Nodes[new saw_export.ParamFormData().korpTextureIndex].Checked = false;
                    typeof(saw_export.ParamForm).GetMethod("butOK_click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                Assert.False(new saw_export.ParamFormData().korpTexture);
            }
            finally
            {
                foreach (var kv in old) settings[kv.Key] = kv.Value;
                settings.Save();
            }
        }

        [Fact]
        public void ExportCsv_CancelledScopeDialog_EndsTheToolWithoutTheExportForm()
        {
            string o = RunOnBank("tool Test.Panels\ntool Furniture.ExportCSV\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("dialog \"CSV\" (ImportModeForm) <- cancel", o);
            Assert.DoesNotContain("SawmillCSV_ExportForm", o);
        }

        [Fact]
        public void SawmillExport_SavesTheCutList_ARowAPanel_NothingSelected_SaveGivesItsMessageAndNoFile()
        {
            string txt = Path.Combine(Path.GetTempPath(), "saw017-" + Guid.NewGuid() + ".txt");
            string o = RunOnBank("tool Test.Panels\ntool Furniture.bSawmillExport\nok\npress butSave\nfile " + txt +
                "\npress butCancel\nend");
            Assert.DoesNotContain("! ", o);
            // Tab-separated: name, code, core sizes, count, grain mark, core material, then the edges' names and codes.
            Assert.Equal(new[]
            {
                "Shelf\tS1\t600\t400\t1\t*\tChipboard 16\t\t\t\t\t\t\t\t\t",
                "Side\tS2\t600\t400\t1\t*\tChipboard 16\t\t\t\t\t\t\t\t\t",
            }, File.ReadAllLines(txt));

            // The scope dialog keeps its choice in the user settings: put back.
            var settings = ExportData.ExportDataSettings.Default;
            int oldScope = settings.AppObjectType;
            try { o = RunOnBank("tool Test.Panels\ntool Furniture.bSawmillExport\nset rButSel true\nok\npress butSave\nok\npress butCancel\nend"); }
            finally { settings.AppObjectType = oldScope; settings.Save(); }
            Assert.Contains("(SawmillExportForm) <- press butSave\n  dialog \"Cut list\" (MessageBoxForm)", o);
            Assert.DoesNotContain("ask file", o);
        }
    }
}
