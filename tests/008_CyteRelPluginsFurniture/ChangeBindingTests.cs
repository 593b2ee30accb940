/*
 * Drives the binding-change tool through the scripted host and checks the drawing it leaves. Each
 * test draws the two test dowels, may mark one, and opens the tool with a scope and the "all
 * different" flag. It then answers the tool's dialogs and reads back the object lines printed
 * after the tool ran. The constructor captures the tool's saved dialog settings and Dispose writes
 * them back. Run gives every script its own copy of the sample bank and restores the previous data
 * path even when the script throws.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Furniture.bChangeBinding on the two dowels of Test.Dowels (#1 free, #2 in group #4 with line #3), with a copy
    /// of 023's sample bank (it holds "Dowel 8x30", 30 long, and "Confirmat 7x50").
    /// </summary>
    public class ChangeBindingTests : IDisposable
    {
        /// <summary>
        /// Every path built here ends with this separator, so a relative file path can be appended
        /// by plain concatenation.
        /// </summary>
        static readonly string S = Path.DirectorySeparatorChar.ToString();

        // The dialogs save their choices; they are put back after each test.
        readonly ApplicationSettingsBase _settings = (ApplicationSettingsBase)typeof(bChangeBinding).Assembly
            .GetType("CyteRel.Plugins.Furniture.ChangeBindingSettings").GetProperty("Default").GetValue(null);
        /// <summary>
        /// Setting name to its value before the test; xUnit builds a new instance per test, so each
        /// test gets its own snapshot.
        /// </summary>
        readonly Dictionary<string, object> _saved = new Dictionary<string, object>();

        public ChangeBindingTests()
        {
            foreach (SettingsProperty p in _settings.Properties) _saved[p.Name] = _settings[p.Name];
        }

        public void Dispose()
        {
            // Writing the values back is not enough on its own, because the dialog has already
            // saved its choices; Save persists the restored values as well.
            foreach (KeyValuePair<string, object> kv in _saved) _settings[kv.Key] = kv.Value;
            _settings.Save();
        }

        /// <summary>Runs the script with the data bank pointed at a new copy of the sample bank.</summary>
        static string Run(string script)
        {
            // A new GUID-named folder per run, so no two scripts share or overwrite a bank copy.
            string bank = Path.Combine(Path.GetTempPath(), "bank008-" + Guid.NewGuid()) + S;
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank") + S;
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Because from ends with the separator, Substring(from.Length) leaves a relative
                // path with no leading separator: ".../bank/material/x" gives "material/x", copied
                // to bank + "material/x".
                Directory.CreateDirectory(Path.GetDirectoryName(bank + f.Substring(from.Length)));
                File.Copy(f, bank + f.Substring(from.Length));
            }
            // A null old path is written back as "".
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        /// <summary>The dowels, then the tool with scope MODE (rButAll, rButSel), "all different" as given.</summary>
        static string Change(string mode, bool allDifferent, string marks, string dialog)
        {
            // bool concatenates as "True" or "False". The first ok closes the scope dialog, then
            // the given dialog answers run and end closes the tool; marks such as "mark 1\n"
            // select objects before the tool starts.
            return Run("tool Test.Dowels\nend\n" + marks + "tool Furniture.bChangeBinding\nset " + mode + " true\n" +
                "set chkAllDifferent " + allDifferent + "\nok\n" + dialog + "\nend");
        }

        /// <summary>The drawing's lines after the tool.</summary>
        static List<string> Drawing(string output)
        {
            // Only the last printout after the tool counts, and object lines are those starting
            // with "#". If the marker is missing, LastIndexOf returns -1 and Substring throws.
            return output.Substring(output.LastIndexOf("< Furniture.bChangeBinding")).Split('\n')
                .Select(l => l.Trim()).Where(l => l.StartsWith("#")).ToList();
        }

        /// <summary>
        /// ROW is replaced by the grid row to change; that row's New cell is then set to the bank's
        /// "Confirmat 7x50".
        /// </summary>
        const string ToScrew = "set bindingGrid ROW New\nset tvBnd \"Confirmat 7x50\"\nok\n";

        [Fact]
        public void ChangeBinding_ReplacesTheDowelsByTheChosenScrew_AtTheirPlacesAndInTheirGroup()
        {
            string o = Change("rButAll", false, "", "set chBoxRebuild false\n" + ToScrew.Replace("ROW", "1") + "press butApply");
            Assert.DoesNotContain("! ", o);
            List<string> d = Drawing(o);
            Assert.DoesNotContain(d, l => l.Contains("Dowel"));
            // The screw standing for the free dowel #1 has no in= and so belongs to no group.
            Assert.Single(d, l => l.Contains("Confirmat 7x50") && l.Contains("box=(-5 -5 45)-(5 5 100)") && !l.Contains(" in="));
            string inGroup = d.Single(l => l.Contains("Confirmat 7x50") && l.Contains("box=(95 -5 45)-(105 5 100)"));
            Assert.Contains(" in=#4 ", inGroup);
            // The group's member list must name line #3 and the new screw, whose id is the first
            // token of its line, such as "#6".
            Assert.Contains("members=[#3 " + inGroup.Split(' ')[0] + "]", d.Single(l => l.StartsWith("#4 group")));
        }

        [Fact]
        public void ChangeBinding_OnAModelWithoutFasteners_WarnsAndChangesNothing()
        {
            // The drawing holds only a line; the first ok closes the scope dialog and the second
            // dismisses the no-fastener message.
            string o = Run("add line 0 0 0 100 0 0\ntool Furniture.bChangeBinding\nset rButAll true\nok\nok\nend");
            Assert.Contains("(MessageBoxForm) \"" + ChangeBnd.ChangeBindingStr.ID_NOBND1, o);
            Assert.Equal(new[] { "#1 pline layer=0 color=0 box=(0 0 0)-(100 0 0) length=100" }, Drawing(o));
        }

        [Fact]
        public void SelectedScope_ReplacesOnlyTheSelectedDowel()
        {
            // Only dowel #1 is marked, so #1 is gone, #2 stays a dowel and exactly one screw
            // appears at #1's place.
            List<string> d = Drawing(Change("rButSel", false, "mark 1\n", "set chBoxRebuild false\n" + ToScrew.Replace("ROW", "1") + "press butApply"));
            Assert.DoesNotContain(d, l => l.StartsWith("#1 "));
            Assert.Contains(d, l => l.StartsWith("#2 mesh name=\"Dowel 8x30\""));
            Assert.Single(d, l => l.Contains("Confirmat 7x50") && l.Contains("box=(-5 -5 45)-(5 5 100)"));
        }

        [Fact]
        public void AllDifferent_ReplacesOnlyTheRowChosen()
        {
            // With "all different" each dowel gets a row of its own, so changing row 2 replaces
            // just one of the two.
            List<string> d = Drawing(Change("rButAll", true, "", "set chBoxRebuild false\n" + ToScrew.Replace("ROW", "2") + "press butApply"));
            Assert.Single(d, l => l.Contains("Confirmat 7x50"));
            Assert.Single(d, l => l.Contains("Dowel 8x30"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Apply_RedrawsUnchangedDowelsFromTheBank_OnlyWhenRebuildIsChecked(bool rebuild)
        {
            // No replacement is chosen, so the only effect comes from the rebuild checkbox.
            List<string> d = Drawing(Change("rButAll", false, "", "set chBoxRebuild " + rebuild + "\npress butApply"));
            List<string> dowels = d.Where(l => l.Contains("Dowel 8x30")).ToList();
            Assert.Equal(2, dowels.Count);
            // Test.Dowels draws them 20 long; the bank's dowel is 30 long.
            Assert.All(dowels, l => Assert.Contains(rebuild ? " 4 15) " : " 4 5) ", l));
            // Redrawn dowels are new objects, so when rebuild is on the first dowel line is no
            // longer #1.
            Assert.Equal(!rebuild, dowels[0].StartsWith("#1 "));
        }

        [Fact]
        public void ChoiceCancelled_ApplyChangesNothing()
        {
            // The choice is made and then cancelled before Apply, so both dowels must stay.
            List<string> d = Drawing(Change("rButAll", false, "", "set chBoxRebuild false\nset bindingGrid 1 New\nset tvBnd \"Confirmat 7x50\"\ncancel\npress butApply"));
            Assert.Equal(2, d.Count(l => l.Contains("Dowel 8x30")));
            Assert.DoesNotContain(d, l => l.Contains("Confirmat"));
        }

        [Fact]
        public void TheHostIsOfferedOneRibbonEntry()
        {
            // GetUIInfo must yield exactly one entry.
            Assert.Single(new bChangeBinding().GetUIInfo(CyteRel.bCAD4.CadModuleBase.LanguageID, 0));
        }
    }
}
