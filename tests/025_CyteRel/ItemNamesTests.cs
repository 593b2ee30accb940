/*
 * Tests the name list tools, whose lists live in files in the user data folder. RunOnList sets up
 * the file, runs the script, returns the file's text afterwards and, in finally, restores the
 * earlier text or removes the file.
 */
using System.IO;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ItemNamesTests
    {
        /// <summary>Runs the script with the list file holding the given text (null: no file); gives the file's text after, and puts the old file back.</summary>
        static string RunOnList(string file, string before, string script)
        {
            string path = drarebex.sys.baseDir.getUserDataDir() + file;
            string old = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                // Null means the run starts with no list file at all.
                if (before == null) File.Delete(path); else File.WriteAllText(path, before);
                string o = CadHost.Script.Run(script);
                Assert.True(!o.Contains("! "), o);
                return File.Exists(path) ? File.ReadAllText(path) : null;
            }
            finally
            {
                if (old == null) File.Delete(path); else File.WriteAllText(path, old);
            }
        }

        [Fact]
        public void PanelNames_AddedNamesAreSaved_BlankAndRepeatedOnesAreNot()
        {
            string after = RunOnList("BoardName.dat", null, "tool Furniture.bPanelNames\nset edtName Side panel\npress butAdd\n" +
                "set edtName \"  Shelf \"\npress butAdd\nset edtName Side panel\npress butAdd\nset edtName \"\"\npress butAdd\nok\nend");
            // "Side panel" is added twice and an empty name once, yet each is saved once; the
            // padded "  Shelf " is saved trimmed and comes first, although it was added second.
            Assert.Equal("Shelf\r\nSide panel\r\n", after);
        }

        [Fact]
        public void ProfileNames_DeleteIsSavedOnOk_CancelKeepsTheFile()
        {
            string after = RunOnList("ProfileName.dat", "Plinth\r\nCornice\r\n", "tool Furniture.bProfilelNames\nset lstNames Cornice\npress butDelete\nok\nend");
            Assert.Equal("Plinth\r\n", after);
            // A name added and then cancelled leaves the file as it was.
            after = RunOnList("ProfileName.dat", "Plinth\r\n", "tool Furniture.bProfilelNames\nset edtName Cornice\npress butAdd\ncancel\nend");
            Assert.Equal("Plinth\r\n", after);
        }
    }
}
