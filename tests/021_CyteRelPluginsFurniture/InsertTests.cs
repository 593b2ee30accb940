/*
 * Checks the binding insert tools and the binding editors by scripting them over a bank built
 * fresh for each run. Run points the data path at a new temporary folder, and MakeBank fills it
 * from the fobank copy. MakeBank also writes a binding bank holding one user binding, Box, whose
 * block draws a 100 x 50 x 20 box. After the script, a finally block unlocks the binding bank and
 * restores the old data path. Groups filters the last printed drawing for the groups of one name;
 * the tests use it to count and measure the placed dowels. ReadComponentry reads the written
 * binding bank back, so a test can check what an editor saved.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using fo.bnd;
using fo.material;
using CyteRel.Plugins.Furniture.FurBnd;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// The insert tools on 023's sample bank (a screw and a dowel in Binding.dat) plus one accessory, "Box",
    /// a block of the binding bank. Test.Panels puts two 600 x 400 x 18 panels at the origin.
    /// </summary>
    public class InsertTests
    {
        static void MakeBank(string bank)
        {
            // Copies every file under fobank and keeps its relative path. Substring drops the
            // source folder and its separator, so bank must end with a separator, as Run makes it.
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fobank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = bank + file.Substring(from.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // The copied bank must already contain a block folder, because WriteAllText does not
            // create directories.
            string block = bank + "block" + Path.DirectorySeparatorChar;
            // The macro draws a 100 by 50 by 20 box from the insert point. SalonBinding's test
            // traces this to (200 300 0)-(300 350 20).
            File.WriteAllText(block + "box.mcr", "box 0 0 0 100 50 20\n");
            ListMat blocks = new ListMat();
            BlockObject box = new BlockObject("box.mcr", "Box");
            blocks.addItem(box);
            ListMat producers = new ListMat(), currencies = new ListMat();
            producers.addItem(new ListObject("bCAD"));
            currencies.addItem(new CurrencyProp("Dollar", "$", "c"));
            UserBinding ub = new UserBinding("Box");
            ub.Block = box;
            // Box goes into the tree named c, which ReadComponentry returns; the tree named a is
            // written with no child.
            BindingTreeNode cmp = new BindingTreeNode("c");
            cmp.addNode(new BindingTreeNode(ub));
            // The binding bank is written only while held; the dialog releases it when it closes.
            ReadWriteBinding.lockBD();
            // An empty list is passed in the position where readBindingData takes the operations.
            ReadWriteBinding.writeBindingData(block, producers, currencies, blocks, new ListMat(),
                new BindingTreeNode("a"), cmp);
        }

        static string Run(string script)
        {
            string bank;
            return Run(script, out bank);
        }

        /// <summary>
        /// This overload hands back the bank path, so a test can read the bank after the run.
        /// </summary>
        static string Run(string script, out string bank)
        {
            string old = drarebex.sys.reg.readDataPath();
            // Each run gets its own Guid-named folder ending in a separator, the form MakeBank's
            // string concatenation needs.
            bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            drarebex.sys.reg.writeDataPath(bank);
            // MakeBank runs inside try, so a failure after lockBD still reaches unlockBD and
            // restores the data path.
            try { MakeBank(bank); return CadHost.Script.Run(script); }
            finally { ReadWriteBinding.unlockBD(); drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        /// <summary>The drawing lines the last tool printed that name obj.</summary>
        static string[] Groups(string o, string obj)
        {
            // Starts at the last line beginning with "< ", the header of the last printout. The
            // ordinal search keeps culture rules out of the match.
            string last = o.Substring(o.LastIndexOf("\n< ", StringComparison.Ordinal));
            // The quotes around the name stop a longer name that shares the same prefix from
            // matching.
            return last.Split('\n').Where(l => l.Contains(" group name=\"" + obj + "\"")).ToArray();
        }

        [Fact]
        public void FurBinding_InsertsTheDowelAtThePointClicked()
        {
            // The point lies on the panels' top face, at z 18.
            string o = Run("tool Test.Panels\ntool Furniture.bFurBinding\nset tvBinding Dowel 8x30\npress butInsert\n" +
                           "point 100 100 18\nesc\nend");
            Assert.DoesNotContain("! ", o);
            string[] g = Groups(o, "Dowel 8x30");
            Assert.Single(g);
            // 8 across, 30 long, its middle at the point.
            Assert.Contains("box=(96 96 3)-(104 104 33)", g[0]);
        }

        [Fact]
        public void FurBinding_ByRule_PlacesTwoDowelsIntoThePickedEdge()
        {
            // By center, with 50 in from both ends of the 600-long front edge, the dowels land at
            // x 50 and x 550.
            string o = Run("tool Test.Panels\ntool Furniture.bFurBinding\nset tvBinding Dowel 8x30\npress butInsertBy\n" +
                           "set byEdgeCtrl.rButByCenter true\nset byEdgeCtrl.edtDeltaStart 50\nset byEdgeCtrl.edtDeltaEnd 50\n" +
                           "ok\npoint 300 0\nesc\nend");
            Assert.DoesNotContain("! ", o);
            string[] g = Groups(o, "Dowel 8x30");
            Assert.Equal(2, g.Length);
            // 50 in from each end of the front edge (y = 0), in the middle of the 18 thick panel, across the edge.
            Assert.Contains(g, l => l.Contains("box=(46 -15 5)-(54 15 13)"));
            Assert.Contains(g, l => l.Contains("box=(546 -15 5)-(554 15 13)"));
        }

        [Fact]
        public void FurBinding_ByRule_PlacesTwoDowelsIntoTheEdgeOfAFiguredPanel()
        {
            // bFigBoard turns a 600 x 400 rectangle into a figured panel with a Chipboard 18 core.
            // The same rule must then give the same two boxes as on a Test.Panels panel.
            string o = Run("add rect 0 0 600 400\ntool Furniture.bFigBoard\npoint 0 200\npress selCoreMat.butMat\nset tVMat Chipboard 18\nok\n" +
                           "press butInsert\ntool Furniture.bFurBinding\nset tvBinding Dowel 8x30\npress butInsertBy\n" +
                           "set byEdgeCtrl.rButByCenter true\nset byEdgeCtrl.edtDeltaStart 50\nset byEdgeCtrl.edtDeltaEnd 50\n" +
                           "ok\npoint 300 0\nesc\nend");
            Assert.DoesNotContain("! ", o);
            string[] g = Groups(o, "Dowel 8x30");
            Assert.Equal(2, g.Length);
            Assert.Contains(g, l => l.Contains("box=(46 -15 5)-(54 15 13)"));
            Assert.Contains(g, l => l.Contains("box=(546 -15 5)-(554 15 13)"));
        }

        [Fact]
        public void FurBinding_ByRule_TooLongAForTheEdge_WarnsAndAsksForTheRuleAgain()
        {
            // Offsets of 500 + 500 exceed the 600 edge. The ok after the edge pick closes the
            // warning box.
            string o = Run("tool Test.Panels\ntool Furniture.bFurBinding\nset tvBinding Dowel 8x30\npress butInsertBy\n" +
                           "set byEdgeCtrl.edtDeltaStart 500\nset byEdgeCtrl.edtDeltaEnd 500\nok\npoint 300 0\nok\n" +
                           "press butExit\nend");
            // No dowel group is printed, because nothing was inserted.
            Assert.Empty(Groups(o, "Dowel 8x30"));
            // The warning box, then the rule dialog again, which Exit closes.
            Assert.Contains("(PlacerForm) <- press butExit", o);
        }

        [Fact]
        public void FurBinding_ByRule_CancelledEdgeChoice_AsksForTheEdgeAgain()
        {
            // With Ask edges the pick finds the front edges of both panels, which lie on each other: the choice
            // among them is cancelled, then made.
            string o = Run("tool Test.Panels\ntool Furniture.bFurBinding\nset tvBinding Dowel 8x30\npress butInsertBy\nset chBoxAskEdges true\n" +
                           "set byEdgeCtrl.rButByCenter true\nset byEdgeCtrl.edtDeltaStart 50\nset byEdgeCtrl.edtDeltaEnd 50\nok\n" +
                           "point 300 0\nkey enter\ncancel\npoint 300 0\nkey enter\nok\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // Only the accepted choice inserts, so exactly 2 dowels appear, not 4.
            Assert.Equal(2, Groups(o, "Dowel 8x30").Length);
        }

        [Fact]
        public void SalonBinding_InsertsTheAccessoryBlock()
        {
            // No panel is needed for the accessory. Its block goes in with its base corner at the
            // point: (200,300,0) plus 100 x 50 x 20.
            string o = Run("tool Furniture.bSalonBinding\nset tvBinding Box\npress butInsert\npoint 200 300 0\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("box=(200 300 0)-(300 350 20)", o);
        }

        [Fact]
        public void FurBinding_Edit_OpensTheDowelUserBindingAndHoleEditors()
        {
            // Each of the three items is edited and cancelled, and each opens its own form: the
            // dowel, the user binding Box and the hole group. The last cancel closes the tool's
            // dialog.
            string o = Run("tool Furniture.bFurBinding\nset tvBinding Dowel 8x30\npress butEdit\ncancel\n" +
                           "set tvBinding Box\npress butEdit\ncancel\nset tvBinding " + BndConst.STR_HOLE + "\npress butEdit\ncancel\ncancel\nend");
            foreach (string form in new[] { "Dowel_Form", "UserBindingForm", "Hole_Form" })
                Assert.Contains("(" + form + ") <- cancel", o);
        }

        [Fact]
        public void UserBindingEditor_FolderAddsAFolderBesideTheItem_AddFolderOpensItsDialog()
        {
            // The second folder of the same name is refused: the first is in the binding tree; the dialog takes the new tree.
            string o = Run("tool Furniture.bSalonBinding\nset tvBinding Box\npress butEdit\npress butAddFolder\ncancel\n" +
                           "press butFolder\nset edtName F1\nok\npress butFolder\nset edtName F1\nok\nok\ncancel\ncancel\nend");
            Assert.Contains("(AddUserBinding) <- cancel", o);
            // The message box with foStrings.ID_MESSAGE_5 is the refusal of the second F1.
            Assert.Contains("(MessageBoxForm) \"" + foStrings.ID_MESSAGE_5 + "\" <- ok", o);
            Assert.DoesNotContain("! ", o);
        }

        [Fact]
        public void FurBinding_EditAKindsGroupAndCancel_SelectsItsFirstItem()
        {
            // The hole group and the dowel group; then Insert takes the dowel selected.
            string o = Run("tool Furniture.bFurBinding\nset tvBinding " + BndConst.STR_HOLE + "\npress butEdit\ncancel\n" +
                           "set tvBinding " + BndConst.STR_DOWEL + "\npress butEdit\ncancel\npress butInsert\npoint 100 100 18\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // Exactly one dowel group shows that Insert used Dowel 8x30, the item the cancelled
            // group edit left selected.
            Assert.Single(Groups(o, "Dowel 8x30"));
        }

        /// <summary>The componentry tree of the binding bank as written.</summary>
        static BindingTreeNode ReadComponentry(string bank)
        {
            ListMat producers = new ListMat(), currencies = new ListMat(), blocks = new ListMat(), operations = new ListMat();
            BindingTreeNode a = new BindingTreeNode("a"), c = new BindingTreeNode("c");
            ReadWriteMaterial.readOperation(bank + "material" + Path.DirectorySeparatorChar, currencies, operations);
            // The boolean result is asserted so that a failed read fails here, not later in find.
            Assert.True(ReadWriteBinding.readBindingData(bank + "block" + Path.DirectorySeparatorChar, producers, currencies, blocks, operations, a, c));
            return c;
        }

        [Fact]
        public void UserBindingEditor_PasteIntoAFolder_SaveThereAndAnOperationOfThePastedItemAreKept()
        {
            // F1 after Box; Box pasted into F1, saved again with F1 selected, then given an operation.
            string root = BndConst.STR_COMPONENTRY, bank;
            // Box is copied and pasted into F1, then butSet saves with F1 selected. On tab 1 the
            // pasted path root\F1\Box gets operation 0 through butSetOp; ok saves and cancel
            // closes.
            string o = Run("tool Furniture.bSalonBinding\nset tvBinding Box\npress butEdit\nset treeViewBnd " + root + "\n" +
                           "press butFolder\nset edtName F1\nok\nset treeViewBnd Box\npress butCopy\nset treeViewBnd F1\npress butPast\n" +
                           "set treeViewBnd F1\npress butSet\nset tabCtrlParam 1\nset tVOpBnd " + root + "\\F1\\Box\n" +
                           "set listBoxOp 0\npress butSetOp\nok\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            // find walks c, then F1, to reach the pasted Box. Its data must hold the single
            // operation set on it.
            BindingTreeNode pasted = ReadComponentry(bank).find("Box", new[] { "c", "F1" });
            Assert.Equal(1, pasted.Data.OperationCount);
        }
    }
}
