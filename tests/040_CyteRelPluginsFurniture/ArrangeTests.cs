using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.ArrangeObjects.Tests
{
    /// <summary>
    /// The arrange tools on a box of four boards: side walls #1 (x 0-18) and #2 (x 582-600), bottom #3 (y 0-18),
    /// top #4 (y 702-720), 560 deep. The editor picks first wall, second wall, bottom, top; the settings dialog
    /// (CheckGroups) comes first, as its "ask" setting is on.
    /// </summary>
    public class ArrangeTests
    {
        const string Box = "add box 0 0 0 18 720 560\nadd box 582 0 0 18 720 560\nadd box 18 0 0 564 18 560\nadd box 18 702 0 564 18 560\n";
        const string Picks = "ok\npoint 9 360\npoint 591 360\npoint 300 9\npoint 300 711\n";

        /// <summary>
        /// Runs the script with the data bank pointed at a fresh copy of the shipped bank; the user's ini folder
        /// (the dialogs' presets and rules) and the tools' settings are put back afterwards.
        /// </summary>
        static string Run(string script)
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
            string ini = drarebex.sys.baseDir.getINITdir();
            Dictionary<string, byte[]> kept = Directory.GetFiles(ini).ToDictionary(f => f, File.ReadAllBytes);
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(EditorSelectBox).Assembly
                .GetType("CyteRel.Plugins.Furniture.ArrangeObjectsSettings").GetProperty("Default").GetValue(null);
            var saved = settings.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => settings[p.Name]);
            string o;
            try { o = CadHost.Script.Run(script); }
            finally
            {
                drarebex.sys.reg.writeDataPath(old ?? "");
                foreach (string f in Directory.GetFiles(ini).Where(f => !kept.ContainsKey(f))) File.Delete(f);
                foreach (var kv in kept) File.WriteAllBytes(kv.Key, kv.Value);
                foreach (var kv in saved) settings[kv.Key] = kv.Value;
                settings.Save();
            }
            Assert.DoesNotContain("! ", o);
            return o;
        }

        /// <summary>The printed groups (the panels and rods made) of the drawing after the tool.</summary>
        static string[] Made(string o)
        {
            return o.Substring(o.LastIndexOf("drawing:")).Split('\n').Where(l => l.Contains(" group ")).ToArray();
        }

        [Fact]
        public void Shelves_OneShelfInTheMiddleBetweenTheWalls()
        {
            string[] made = Made(Run(Box + "tool Furniture.bShelfBoard\n" + Picks + "press btnInsert\nend"));
            // 18 thick, halfway up the 684 high opening, 2 into each wall (the preset's wall offsets), the full depth.
            Assert.Single(made);
            Assert.Contains("box=(16 351 0)-(584 369 560) data{53095d11-c1c7-11d3-87a8-0020a9005259}", made[0]);
        }

        [Fact]
        public void TwoShelvesFromTheStartWithTheAlignmentStep_LeaveThreeEqualGaps()
        {
            // 684 high, 2 shelves of 18: gaps of 216 below, between and above, more than the minimum of 210.
            string[] made = Made(Run(Box + "tool Furniture.bShelfBoard\n" + Picks + "set editMinDistance 210\nset chkDistance false\n" +
                "set upDownQtty 2\nset rbtDirSt true\nset chkAlignmentStep true\npress btnInsert\nend"));
            Assert.Equal(2, made.Length);
            Assert.Contains("box=(16 234 0)-(584 252 560)", made[0]);
            Assert.Contains("box=(16 468 0)-(584 486 560)", made[1]);
        }

        [Fact]
        public void Shelves_AStepGivingMoreShelvesThanTheCountBoxHolds_TheToolStartsAgain()
        {
            // Count off, recount on: a step of 30 in the 684 high opening gives 22 shelves, more than the count box's 20.
            string o = Run(Box + "tool Furniture.bShelfBoard\n" + Picks + "set editMinDistance 5\nset chkQtty false\nset chkRecalc true\n" +
                "set editArragneStep 30\npress btnInsert\nesc\ntool Furniture.bShelfBoard\n" + Picks + "press butExit\nesc\nend");
            Assert.Equal(22, Made(o).Length);
            Assert.Contains("(InsertShelfForm) <- press butExit", o);
        }

        [Fact]
        public void Partitions_OnePartitionInTheMiddle()
        {
            string[] made = Made(Run(Box + "tool Furniture.bPatitions\n" + Picks + "press btnInsert\nend"));
            Assert.Single(made);
            Assert.Contains("box=(291 16 0)-(309 704 560)", made[0]);
        }

        [Fact]
        public void Fronts_TwoFrontsOneAboveTheOther()
        {
            string[] made = Made(Run(Box + "tool Furniture.bInsertFrontBoard\n" + Picks +
                "set radioButtonQtty true\nset upDownQtty 2\npress btnInsert\nend"));
            Assert.Equal(2, made.Length);
            Assert.Contains("box=(16 18 560)-(584 360 578)", made[0]);
            Assert.Contains("box=(16 360 560)-(584 702 578)", made[1]);
        }

        [Fact]
        public void Fronts_ByHeightWithAFirstFront_FillTheOpeningWithFourFronts()
        {
            // 684 high: the first front of 100, two of 200, and 184 left for the end front.
            string[] made = Made(Run(Box + "tool Furniture.bInsertFrontBoard\n" + Picks + "set radioButtonStep true\nset rbDirSt true\n" +
                "set checkBoxHeightFirst true\nset editHeightFirst 100\nset editArrangeStep 200\npress btnInsert\nend"));
            Assert.Equal(4, made.Length);
            Assert.Contains("box=(16 18 560)-(584 118 578)", made[0]);
            Assert.Contains("box=(16 518 560)-(584 702 578)", made[3]);
        }

        [Fact]
        public void FrontsOtherDirection_TwoFrontsSideBySide()
        {
            string[] made = Made(Run(Box + "tool Furniture.bInsertFrontBoardHorizontalDirection\n" + Picks +
                "set radioButtonQtty true\nset upDownQtty 2\npress btnInsert\nend"));
            Assert.Equal(2, made.Length);
            Assert.Contains("box=(300 18 560)-(584 702 578)", made[0]);
            Assert.Contains("box=(16 18 560)-(300 702 578)", made[1]);
        }

        [Fact]
        public void InsetBoard_TakesItsGapsAndForwardOffset()
        {
            string[] made = Made(Run(Box + "tool Furniture.bInsertInternalBoard\n" + Picks +
                "set editOffsetForvard 20\nset editOffsetTop 3\nset editOffsetLeft 3\npress btnInsert\nend"));
            Assert.Single(made);
            Assert.Contains("box=(21 18 580)-(584 699 598)", made[0]);
        }

        /// <summary>The profile dialog: the bank's section "Strip 20x20", a name, a code and the material "Pine".</summary>
        const string Strip = "press btnMaterial\nset tVSection Strip 20x20\nset tabCtrlSec 1\nset cboName Strip\nset edtCode S-1\n" +
            "press selProfMat.butMat\nset tVMat Pine\nok\nok\n";

        [Fact]
        public void HorizontalRod_SpansTheOpeningAtTheTop()
        {
            string[] made = Made(Run(Box + "tool Furniture.bInsertProfileHoriz\n" + Picks + Strip + "press btnInsert\nend"));
            Assert.Single(made);
            Assert.Contains("group kind=\"Strip\" layer=0 color=0 members=[#6 #5] box=(20 702 560)-(580 722 580)", made[0]);
        }

        [Fact]
        public void VerticalRod_SpansTheOpeningsHeightInTheMiddle()
        {
            string[] made = Made(Run(Box + "tool Furniture.bInsertProfileVert\n" + Picks + Strip + "press btnInsert\nend"));
            Assert.Single(made);
            Assert.Contains("group kind=\"Strip\" layer=0 color=0 members=[#6 #5] box=(280 18 560)-(300 702 580)", made[0]);
        }
    

        [Fact]
        public void SameWallPickedTwice_IsRefusedAndEscEndsWithNothingMade()
        {
            string o = Run(Box + "tool Furniture.bShelfBoard\nok\npoint 9 360\npoint 9 360\nesc\nend");
            // The second pick of the first wall gives no opening, so the editor still asks for the second wall.
            Assert.DoesNotContain("EditorSelectBox <- point 300", o);
            Assert.DoesNotContain("InsertShelfForm", o);
            Assert.Contains("drawing: 4 objects", o);
        }

        [Fact]
        public void OpeningTooLowForAShelf_IsReportedAndTheDialogComesBack()
        {
            // The top board at y 100: an opening of 82, less than a shelf and the minimum gap (100) below and above it.
            string o = Run(Box.Replace("add box 18 702 0", "add box 18 100 0") + "tool Furniture.bShelfBoard\nok\npoint 9 360\npoint 591 360\n" +
                "point 300 9\npoint 300 109\npress btnInsert\nok\ncancel\nesc\nend");
            Assert.Contains("(MessageBoxForm) \"Высота меньше минимальной.\" <- ok", o);
            Assert.Contains("(InsertShelfForm) <- cancel", o);
        }

        [Fact]
        public void EqualBoards_StepRoundedUpUnlessTheEndsGetLessThanTheMinimumGap()
        {
            // 3 boards of 16 in 600: step 154; to 10 it rounds up to 160 (ends 132); to 50 up to 200 would leave ends
            // of 92 < 100, so it rounds down to 150 (ends 142).
            ArrangePlate p = ArrangePlate.byQtty(600, 16, 0, 3, ArrangeTypes.typeMiddle, 10, 100);
            Assert.Equal(160, p._step);
            Assert.Equal(132, p.offsetStart);
            p = ArrangePlate.byQtty(600, 16, 0, 3, ArrangeTypes.typeMiddle, 50, 100);
            Assert.Equal(150, p._step);
            Assert.Equal(142, p.offsetEnd);
            // By distance: 184 apart fit twice (ends 208); a length under two minimum gaps and a board is refused.
            p = ArrangePlate.byDistance(600, 16, 0, 184, ArrangeTypes.typeMiddle, -1, 100);
            Assert.Equal(2, p.qtty);
            Assert.Equal(ErrorLevel.smallDistance, Assert.Throws<BlockBoardException>(() => ArrangePlate.byDistance(200, 16, 0, 50, ArrangeTypes.typeMiddle, -1, 100)).state);
        }

        [Fact]
        public void EqualBoardsByCount_KeepTheirRoundingStep()
        {
            InsertShelfData d = new InsertShelfData { _length = 600, thickness = 16, qtty = 3, stepRound = 10, _distanceChecked = false };
            d.arrangeBy();
            Assert.Equal(160, d._step);
            Assert.Equal(10, d.stepRound);
        }
    }
}
