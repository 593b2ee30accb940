/*
 * Checks that the options tool makes an existing chosen folder the data path and keeps the earlier
 * path when the folder is missing. Choose drives the dialog by script, and the old path is put
 * back in finally.
 */
using System.IO;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class DataBankTests
    {
        static string Choose(string folder)
        {
            return CadHost.Script.Run("tool Furniture.bFurOptions\nset bankPath " + folder + "\npress butOK\nok\ncancel\nend");
        }

        [Fact]
        public void ChosenFolder_BecomesTheDataBank_MissingOneIsRefused()
        {
            string old = drarebex.sys.reg.readDataPath();
            string dir = Path.Combine(Path.GetTempPath(), "bank025");
            Directory.CreateDirectory(dir);
            try
            {
                string o = Choose(dir);
                Assert.DoesNotContain("MessageBoxForm", o);
                // The stored path is the full path with a trailing backslash.
                Assert.Equal(Path.GetFullPath(dir) + "\\", drarebex.sys.reg.readDataPath());

                // A missing folder brings up a message box and leaves the previous choice in
                // place.
                o = Choose(Path.Combine(dir, "missing"));
                Assert.Contains("MessageBoxForm", o);
                Assert.Equal(Path.GetFullPath(dir) + "\\", drarebex.sys.reg.readDataPath());
            }
            finally
            {
                drarebex.sys.reg.writeDataPath(old ?? "");
            }
        }
    }
}
