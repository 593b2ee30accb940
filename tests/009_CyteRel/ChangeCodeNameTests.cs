/*
 * Exercises the code-and-name change tool on the two panels drawn by Test.Panels. Panel names are
 * read from the object lines printed after the tool, and codes by reading each panel back from the
 * drawing with SmpBoard. The tool's saved dialog settings are captured per test and written back
 * and saved in Dispose. One test skips the script and drives the preview form directly with stub
 * rows to check column sorting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using fo;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>Furniture.bChangeCodeName on the two panels of Test.Panels: #7 "Shelf" S1 and #14 "Side" S2.</summary>
    public class ChangeCodeNameTests : IDisposable
    {
        // The dialog saves its choices; they are put back after each test.
        readonly Dictionary<string, object> _saved = new Dictionary<string, object>();

        /// <summary>
        /// Captures every saved dialog setting before the test can change it.
        /// </summary>
        public ChangeCodeNameTests()
        {
            foreach (SettingsProperty p in ChangeCodeNameSettings.Default.Properties)
                _saved[p.Name] = ChangeCodeNameSettings.Default[p.Name];
        }

        public void Dispose()
        {
            // The values are saved after being written back, because the dialog has already
            // persisted its own.
            foreach (KeyValuePair<string, object> kv in _saved) ChangeCodeNameSettings.Default[kv.Key] = kv.Value;
            ChangeCodeNameSettings.Default.Save();
        }

        static string Run(string dialog)
        {
            return CadHost.Script.Run("tool Test.Panels\ntool Furniture.bChangeCodeName\n" + dialog + "\nend");
        }

        static string Name(string output, int id)
        {
            // The name is the first quoted text on the object's line in the last printout: a line
            // containing name="Shelf" gives "Shelf". First throws when no line has that id.
            string tail = output.Substring(output.LastIndexOf("< Furniture.bChangeCodeName"));
            string line = tail.Split('\n').First(l => l.Trim().StartsWith("#" + id + " "));
            return line.Split('"')[1];
        }

        static string Code(int id)
        {
            // A Panels instance serves only as the editor context for reading object id back from
            // the current drawing; the test fails if it cannot be read.
            SmpBoard board = new SmpBoard(new Panels());
            Assert.True(board.fromBCAD(id));
            return board.Code;
        }

        [Fact]
        public void ByHand_RenamesAndRecodesThePanelsTheNameMaskMatches()
        {
            // Mask Sh* matches only "Shelf". With an empty core name, prefix "A-" makes "A-Shelf".
            // With empty code prefix and suffix and core "K", the code becomes "K". Panel #14
            // "Side" keeps its name and its code S2.
            string o = Run("set rButAll true\nok\nset tabCtrl 1\nset chBoxShow false\nset cboMaskName Sh*\n" +
                "set cboPrefixName A-\nset cboCoreName\nset cboSuffixName\nset cboMaskCode\nset cboPrefixCode\n" +
                "set cboCoreCode K\nset cboSuffixCode\npress butApply");
            Assert.DoesNotContain("! ", o);
            Assert.Equal("A-Shelf", Name(o, 7));
            Assert.Equal("K", Code(7));
            Assert.Equal("Side", Name(o, 14));
            Assert.Equal("S2", Code(14));
        }

        [Fact]
        public void ByHand_ACancelledPreviewLeavesTheDialogOpen_AndThePanelsAsTheyWere()
        {
            // chBoxShow opens a preview on Apply; the first cancel closes the preview back into
            // the dialog and the second closes the dialog, so nothing changes.
            string o = Run("set rButAll true\nok\nset tabCtrl 1\nset chBoxShow true\nset cboMaskName Sh*\n" +
                "set cboPrefixName A-\nset cboCoreName\nset cboSuffixName\nset cboMaskCode\nset cboPrefixCode\n" +
                "set cboCoreCode K\nset cboSuffixCode\npress butApply\ncancel\ncancel");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(ChangeCodeNameForm) <- cancel", o);
            Assert.Equal("Shelf", Name(o, 7));
            Assert.Equal("S1", Code(7));
        }

        [Fact]
        public void Automatic_NumbersEachPanelAfterThePreview()
        {
            // Any code is replaced by prefix P plus a running number, giving P01 and P02 in panel
            // order, while the names stay as they were.
            string o = Run("set rButAll true\nok\nset tabCtrl Automatic\nset rButAnyCode true\nset chBoxShow true\n" +
                "set cboPrefixIdentical P\npress butApply\nok");
            Assert.DoesNotContain("! ", o);
            Assert.Equal("Shelf", Name(o, 7));
            Assert.Equal("P01", Code(7));
            Assert.Equal("P02", Code(14));
        }

        /// <summary>
        /// Stub row: the base keeps the old name and code, the overrides do nothing, and setNewCode
        /// hands the counter back unchanged.
        /// </summary>
        class Row : ccn.BaseChange
        {
            public Row(string name, string code) : base(name, code) { }
            public override void applyChanges() { }
            public override void addObject(ccn.BaseChange obj) { }
            public override int setNewCode(AutoCode.AutoNumParam param, int curCode) { return curCode; }
        }

        [Fact]
        public void Preview_AClickOnTheNameColumnSortsTheOtherWayRound()
        {
            ccn.BaseChange[] rows = { new Row("Shelf", "S1"), new Row("Side", "S2") };
            using (var form = new ccn.CodeNameForm())
            {
                form.setObjectsData(rows, null, true, true, true, true);
                // Calls the form's non-public column-click handler for column 1. The array is in
                // ascending order ("Shelf" sorts before "Side"), so one click reorders the array
                // passed in to descending.
                typeof(ccn.CodeNameForm).GetMethod("lVBoards_columnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, new System.Windows.Forms.ColumnClickEventArgs(1) });
            }
            Assert.Equal(new[] { "Side", "Shelf" }, rows.Select(r => r.NameOld));
        }

        [Fact]
        public void SelectedScopeWithNothingSelected_SaysSoAndChangesNothing()
        {
            // Selected scope with nothing marked: the first ok closes the scope dialog and the
            // second dismisses the message, which carries the ID_NO_BOARD text; the main form
            // never opens.
            string o = Run("set rButSel true\nok\nok");
            Assert.Contains("ID_NO_BOARD", o);
            Assert.DoesNotContain("ChangeCodeNameForm", o);
            Assert.Equal("S1", Code(7));
        }
    }
}
