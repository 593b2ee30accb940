/*
 * Tests the componentry insert tools, both new and old, against a throwaway bank that MakeBank
 * builds. The bank holds a copy of the sample material files, a block macro drawing one box, and
 * binding data whose componentry tree is c, then Tables, then Table. Run builds that bank, can
 * delete the block file, points the data path at it and hands the script to PlacerTests.Run, which
 * restores the tools' settings and rejects error lines. The data path is restored afterwards.
 * InsertMoving starts the old insert editor directly in the plain move mode.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using fo.bnd;
using fo.material;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>The componentry insert tool on a bank whose componentry tree holds one table (a 800 x 750 x 600 block) in the folder Tables.</summary>
    public class InsertTests
    {
        const string Room = PlacerTests.Room;

        static string MakeBank()
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            string block = bank + "block" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank + "material");
            Directory.CreateDirectory(block);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank", "material")))
                File.Copy(file, bank + "material" + Path.DirectorySeparatorChar + Path.GetFileName(file));
            // The block is one box 800 wide, 750 high and 600 deep from the origin, matching the
            // table's expected bounds.
            File.WriteAllText(block + "table.mcr", "box 0 0 0 800 750 600\n");
            BlockObject table = new BlockObject("table.mcr", "table");
            ListMat blocks = new ListMat();
            blocks.addItem(table);
            UserBinding ub = new UserBinding("Table");
            ub.Block = table;
            // The componentry root "c" holds folder "Tables", which holds the node for the "Table"
            // binding; InsertMoving reaches it as Nodes[0].Nodes[0].
            BindingTreeNode componentry = new BindingTreeNode("c"), folder = new BindingTreeNode("Tables");
            folder.addNode(new BindingTreeNode(ub));
            componentry.addNode(folder);
            ReadWriteBinding.writeBindingData(block, new ListMat(), new ListMat(), blocks, new ListMat(), new BindingTreeNode("a"), componentry);
            return bank;
        }

        /// <summary>Runs the script with the data bank path pointed at a new bank (its table block file deleted when asked).</summary>
        static string Run(string script, bool deleteBlock = false, Action check = null)
        {
            // old is read before MakeBank and the path switch, so the finally can put it back.
            string old = drarebex.sys.reg.readDataPath(), bank = MakeBank();
            if (deleteBlock) File.Delete(bank + "block" + Path.DirectorySeparatorChar + "table.mcr");
            drarebex.sys.reg.writeDataPath(bank);
            try { return PlacerTests.Run(script, check); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        [Theory]
        [InlineData("Insert")]
        [InlineData("InsertOld")]
        public void Insert_PlacesTheChosenComponentInTheRoom(string tool)
        {
            // Picks Table, inserts at 2000 0 1000, right-click ends placing and cancel closes the
            // dialog. The result spans x 2000 to 2000 + 800 = 2800, y 0 to 750 and z 0 to 600, so
            // the picked z of 1000 does not decide the depth.
            string o = Run(Room + "tool Furniture.bComponentry" + tool + "\nset tVCmp Table\npress butInsert\npoint 2000 0 1000\nmouse rdown 0 0\ncancel\nend");
            // The table group can be printed more than once, so the last line shows its final
            // state.
            string table = o.Split('\n').Last(l => l.Contains(" group name=\"Table\""));
            Assert.Contains("layer=Tables", table);
            Assert.Contains("box=(2000 0 0)-(2800 750 600)", table);
        }

        [Theory]
        [InlineData("Tables", false)]
        [InlineData("Table", true)]
        public void AFolder_OrAComponentWithoutItsBlockFile_CannotBeInserted(string node, bool deleteBlock)
        {
            string o = Run(Room + "tool Furniture.bComponentryInsert\nset tVCmp " + node + "\npress butInsert\ncancel\nend", deleteBlock);
            // The room alone leaves 37 objects (the first box added after it is #38), so a count
            // of 37 means nothing was inserted.
            Assert.Contains("drawing: 37 objects", o);
        }

        [Theory]
        [InlineData("Insert", 500.0)]
        [InlineData("InsertOld", 600.0)]
        public void TheInsertDialog_KeepsTheSavedSnapLevel(string tool, double level)
        {
            var s = (System.Configuration.ApplicationSettingsBase)typeof(bComponentryInsert).Assembly.GetType("CyteRel.Plugins.Furniture.PlacerSettings").GetProperty("Default").GetValue(null);
            object old = s["SNAP_LEVEL"];
            // The check runs inside PlacerTests.Run before it restores the settings, so it sees
            // the value the dialog wrote back on closing.
            s["SNAP_LEVEL"] = level;
            // The dialog writes its settings back as it closes.
            try { Run(Room + "tool Furniture.bComponentry" + tool + "\ncancel\nend", false, () => Assert.Equal(level, s["SNAP_LEVEL"])); }
            finally { s["SNAP_LEVEL"] = old; s.Save(); }
        }

        [Fact]
        public void TheInsertEditor_PlacesANewComponentInThePlainMoveMode()
        {
            string o = Run(Room + "tool Test.InsertMoving\npoint 2000 0 1000\nesc\nend");
            // The group has the single member #40 and the block's 800 x 750 x 600 bounds, starting
            // at x 2000 and resting at y 0 and z 0.
            Assert.Contains("layer=Tables color=0 members=[#40] box=(2000 0 0)-(2800 750 600)", o);
        }
    }

    /// <summary>Test tool: the insert editor on the bank's table in the plain move mode.</summary>
    [CyteRel.bCAD4.PluginAttribute("Test.InsertMoving")]
    public class InsertMoving : CyteRel.bCAD4.bCADEditor
    {
        public override System.Collections.Generic.IEnumerable<CyteRel.bCAD4.ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new CyteRel.bCAD4.ToolUIEnrty(CyteRel.bCAD4.bcadVers.Furniture, "Test", "Test", "InsertMoving", null);
        }

        protected override void OnEditorStarted()
        {
            // The context is set before the room and bank readers run, since both read through it.
            UserBinding.setContext(this);
            var rd = new CPlacer.RoomDataCreator();
            rd.run();
            var rdr = new CPlacer.BindingReader();
            rdr.run();
            // First child of the first folder: the Table node under Tables.
            var table = (FurBnd.BndTreeNode)rdr.getComponentryTree().Nodes[0].Nodes[0];
            var ed = new CPlacer.InsertEditorOld(this, new CPlacer.InsertObjectProperty(table, CPlacer.SnapTypeEnum.SNAP_FREE, 0,
                CPlacer.PlacingTypeEnum.PLACING_MOVE, 0, false), rd.getRoom(), rd.getPlacerObjectsList());
            // The test tool stops with the editor, so the script's esc ends both.
            ed.OnEditorStopped += (e, r) => StopTool();
            ed.runEditor(this);
        }
    }
}
