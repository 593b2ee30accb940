using System;
using System.IO;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class WardrobeTests
    {
        // The pages up to the doors: sizes, sections, top and bottom, doors.
        const string ToDoors = "press butNext\npress butNext\npress butNext\n";

        /// <summary>
        /// Runs the script on a fresh copy of the sample bank; the designer's saved defaults are put back afterwards.
        /// </summary>
        static string RunOnBank(string script)
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            CopyDir(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank"), bank);
            string old = drarebex.sys.reg.readDataPath();
            string dir = drarebex.sys.baseDir.getINITdir().Replace('\\', Path.DirectorySeparatorChar);
            string[] ini = { Path.Combine(dir, "WardroabeCupe.ini"), Path.Combine(dir, "wCupeMV.ini") };
            byte[][] saved = Array.ConvertAll(ini, f => File.Exists(f) ? File.ReadAllBytes(f) : null);
            Array.ForEach(ini, File.Delete);
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally
            {
                drarebex.sys.reg.writeDataPath(old ?? "");
                for (int i = 0; i < ini.Length; i++)
                    if (saved[i] != null) File.WriteAllBytes(ini[i], saved[i]); else File.Delete(ini[i]);
            }
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }

        [Fact]
        public void Wardrobe_IsInsertedWithTheDoorsSetInTheDialog()
        {
            string o = RunOnBank("tool Furniture.bWardroabeCupe\nset edtW 1600\n" + ToDoors + "set upDownCount 3\n"
                + "press butNext\npress butNext\npress butNext\npress butNext\npress butInsert\npoint 0 0 0\nend");
            Assert.DoesNotContain("! ", o);
            // The wardrobe is one group carrying its design, its sides standing at both ends, three doors over the
            // front of its two sections (776 wide, a 16 partition between): the first section's door to the middle
            // of the partition, the second section's two doors sharing it.
            Assert.Contains("box=(0 0 0)-(1600 2200 500) data{39889e00-4cbb-11d4-8acc-0000e8dc4855}", o);
            Assert.Contains("box=(1584 0 0)-(1600 2200 484)", o);
            Assert.Contains("box=(0 0 484)-(800 2200 500)", o);
            Assert.Contains("box=(800 0 484)-(1200 2200 500)", o);
            Assert.Contains("box=(1200 0 484)-(1600 2200 500)", o);
        }

        [Fact]
        public void DesignMode_InsertsTheWardrobeWithoutFastenerPages()
        {
            string o = RunOnBank("tool Furniture.bWardroabeCupeD\n" + ToDoors + "press butNext\npress butNext\npress butInsert\npoint 0 0 0\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("box=(0 0 0)-(1000 2200 500) data{39889e00-4cbb-11d4-8acc-0000e8dc4855}", o);
        }

        [Fact]
        public void HeightThatIsNoNumber_KeepsTheLastGoodHeight()
        {
            string o = RunOnBank("tool Furniture.bWardroabeCupeD\nset edtH abc\n" + ToDoors + "press butNext\npress butNext\npress butInsert\npoint 0 0 0\nend");
            Assert.Contains("box=(0 0 484)-(500 2200 500)", o);
        }

        [Fact]
        public void SlidingDoors_ShareTheInnerWidth()
        {
            string o = RunOnBank("tool Furniture.bWardroabeCupeD\n" + ToDoors + "set rButSlider true\n"
                + "press butNext\npress butNext\npress butInsert\npoint 0 0 0\nend");
            // Two doors between the 16 mm sides of a 1000 wide wardrobe, (1000 - 32) / 2 each, between top and floor.
            Assert.Contains("box=(16 0 484)-(500 2168 500)", o);
            Assert.Contains("box=(500 0 484)-(984 2168 500)", o);
        }

        [Fact]
        public void DesignWithAMirror_SavedAndOpenedAgain_GivesTheMirrorOnTheDoor()
        {
            string file = Path.GetTempFileName() + ".wcupe";
            string o = RunOnBank("tool Furniture.bWardroabeCupeD\n" + ToDoors + "press btnMirror\nset edtV 100\nset edtH 50\nok\n"
                + "press butSave\nfile " + file + "\ncancel\nend");
            Assert.True(File.Exists(file));
            o = RunOnBank("tool Furniture.bWardroabeCupeD\npress butOpen\nfile " + file + "\n" + ToDoors
                + "press butNext\npress butNext\npress butInsert\npoint 0 0 0\nend");
            // The first door's mirror, 100 in from top and bottom and 50 from the sides, on its face.
            Assert.Contains("box=(50 100 500)-(450 2100 505)", o);
        }

        [Fact]
        public void OpeningAFileHeldByAnotherProgram_ShowsTheError()
        {
            string file = Path.GetTempFileName() + ".wcupe";
            using (new FileStream(file, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                Assert.Contains("(MessageBoxForm)", RunOnBank("tool Furniture.bWardroabeCupeD\npress butOpen\nfile " + file + "\nok\ncancel\nend"));
        }

        [Fact]
        public void CaseFastener_ChosenThenPageLeftAndReturnedTo_IsInserted()
        {
            // The bank has no corner fasteners, so the confirmat's category is the first one shown.
            string o = RunOnBank("tool Furniture.bWardroabeCupe\n" + ToDoors + "press butNext\npress butNext\npress butNext\n"
                + "set tvBinding Confirmat 7x50\npress butNext\npress butBack\npress butNext\npress butInsert\npoint 0 0 0\nend");
            Assert.DoesNotContain("! ", o);
            // A confirmat through the top into the left side, at 224 from the back.
            Assert.Contains("box=(0 2187 219)-(100 2197 229) data{7c0259c1-e5d2-11d3-87ff-0020a9005259}", o);
        }

        [Fact]
        public void FastenerStepWiderThanEveryPart_LastSectionInsertsTheWardrobe()
        {
            string o = RunOnBank("tool Furniture.bWardroabeCupe\npress butOption\nset edtStep 1000\nok\n" + ToDoors
                + "press butNext\npress butNext\npress butNext\npress butInsert\npoint 0 0 0\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("box=(0 0 0)-(1000 2200 500) data{39889e00-4cbb-11d4-8acc-0000e8dc4855}", o);
        }

        [Fact]
        public void PartMaterials_OkWithNoCoreMaterial_StaysOpen()
        {
            string o = RunOnBank("tool Furniture.bWardroabeCupe\npress butNext\npress btnT\nok\nok\ncancel\nend");
            Assert.Contains("(MessageBoxForm) \"ID_GRP_MATID_VERT_WALL\" <- ok\n  dialog \"ID_WARD_MAT\" (MatControlPartForm) <- cancel", o);
        }

        [Fact]
        public void Options_WithAStepThatIsNoNumber_StayOpen()
        {
            string o = RunOnBank("tool Furniture.bWardroabeCupeD\npress butOption\nset edtStep abc\nok\ncancel\ncancel\nend");
            Assert.Contains("(MaxValueForm) <- ok\n  dialog \"ID_PARAMETERS\" (MaxValueForm) <- cancel", o);
        }
    }
}
