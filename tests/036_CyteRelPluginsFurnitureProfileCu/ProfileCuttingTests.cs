using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.ProfileCutting.Tests
{
    public class ProfileCuttingTests
    {
        /// <summary>A drawing without profiles (objects carrying a profile record): the tool ends at once, with no
        /// dialog, and leaves the drawing as it was.</summary>
        [Fact]
        public void WithoutProfiles_TheToolEndsWithoutADialog()
        {
            string o = CadHost.Script.Run("add rect 0 0 600 400\ntool Furniture.ProfileCutting\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("dialog", o);
            Assert.Contains("drawing: 1 objects", o);
        }

        /// <summary>A whip of 20 m (lengths in tenths of a millimetre) takes both pieces of 2 m: its free length is
        /// over 100000, more than any waste the layout used to accept.</summary>
        [Fact]
        public void ALongWhipTakesThePiecesThatFit()
        {
            Layout layout = Layout.CreateLayout(new Scrap(199600), new ProfileDetail(null, 20020, 2), 30);
            Assert.NotNull(layout);
            Assert.Equal(2u, layout.DetailsCount);
        }

        /// <summary>A 2000 long strip, made by 035's profile tool on 023's sample bank, is cut from 6000 whips and the
        /// cutting list goes to Excel (the stand-in writes the workbook into the current folder).</summary>
        [Fact]
        public void AProfileIsCutFromWhips_AndTheListGoesToExcel()
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = bank + file.Substring(from.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            string old = drarebex.sys.reg.readDataPath(), cwd = Environment.CurrentDirectory;
            drarebex.sys.reg.writeDataPath(bank);
            Environment.CurrentDirectory = bank;
            string o;
            try
            {
                o = CadHost.Script.Run(
                    "add rect 0 0 600 400\ntool Furniture.bProfile\nset tabCtrl 2\npress butSelObj\npoint 300 0\nkey enter\npoint 0 0\n" +
                    "activate\nset tVSection Strip 20x20\nset tabCtrlSec 1\nset cboName Strip\nset edtCode S-1\n" +
                    "press selProfMat.butMat\nset tVMat Pine\nok\npress butInsert\npoint 1000 1000\n" +
                    "tool Furniture.ProfileCutting\nset edtWhipLen 6000\nok\npress butExcel\npress butOK\ncancel\nend");
            }
            finally
            {
                drarebex.sys.reg.writeDataPath(old ?? "");
                Environment.CurrentDirectory = cwd;
            }
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("BadItemForm", o);
            string book = Directory.GetFiles(bank, "*.xlsx").Single();
            using (ZipArchive zip = ZipFile.OpenRead(book))
            {
                string text = string.Concat(zip.Entries.Where(e => e.FullName.EndsWith(".xml")).Select(e => new StreamReader(e.Open()).ReadToEnd()));
                Assert.Contains("Strip", text);
            }
        }
    }
}
