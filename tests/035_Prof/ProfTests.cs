/*
 * Tests the profile tools through scripted host transcripts, plus two helpers called directly. The
 * placing test points the data path at a temporary copy of the sample bank, runs the script, and
 * restores the old path in a finally block. The bank-dialog tests run on the host's current bank
 * and check which dialogs and objects the transcript records. The last two tests check the image
 * index rules for profile tree items and a material written to and read back from the registry.
 */
using System;
using System.IO;
using Xunit;
using CyteRel.Plugins.Furniture.Prof;

namespace CyteRel.Plugins.Furniture.Prof.Tests
{
    public class ProfTests
    {
        [Fact]
        public void Profile_AlongAPickedRectangle_IsInsertedWhereClicked()
        {
            // The data bank pointed at a fresh copy of 023's sample bank.
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Dropping from.Length + 1 characters leaves the path relative to the source
                // folder, so the bank's subfolders are kept in the copy.
                string to = bank + file.Substring(from.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // Saved before the bank is switched, so the host's path can be written back even if
            // the script throws.
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            // Declared outside the try so the asserts after the finally block can read it.
            string o;
            try
            {
                // By objects: the rectangle is the path, its corner the base point; on the dialog again (activated), the section, a
                // name, a code and a profile material; then the profile is placed at (1000, 1000).
                o = CadHost.Script.Run(
                    "add rect 0 0 600 400\ntool Furniture.bProfile\nset tabCtrl 2\npress butSelObj\npoint 300 0\nkey enter\npoint 0 0\n" +
                    "activate\nset tVSection Strip 20x20\nset tabCtrlSec 1\nset cboName Strip\nset edtCode S-1\n" +
                    "press selProfMat.butMat\nset tVMat Pine\nok\npress butInsert\npoint 1000 1000\nend");
            }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
            Assert.DoesNotContain("! ", o);
            // Only the part after the tool's last closing marker is searched, so it shows the
            // drawing as the tool left it.
            string after = o.Substring(o.LastIndexOf("< Furniture.bProfile"));
            // The strip's body follows the 600 x 400 path, 20 high, at the clicked point.
            Assert.Contains("group kind=\"Strip\" layer=0 color=0 members=", after);
            // The 600 x 400 path moved to (1000, 1000) ends at 1600 and 1400, and the 20 high
            // strip runs from z 0 to 20.
            Assert.Contains("box=(1000 1000 0)-(1600 1400 20)", after);
        }

        [Fact]
        public void ProfileBank_OpensTheBankAndLeavesTheDrawing()
        {
            string o = CadHost.Script.Run(
                "add rect 0 0 600 400\ntool Furniture.bProfileBank\nok\npress butExit\nend");
            Assert.DoesNotContain("! ", o);
            // On its first activation the bank tells the unlicensed host it is a trial.
            Assert.Contains("(MessageBoxForm) \"" + foStrings.ID_DEMO_MSG + "\" <- ok", o);
            Assert.Contains("(EditProfile) <- press butExit", o);
            // The one object is the rectangle, so the bank added nothing.
            Assert.Contains("drawing: 1 objects", o.Substring(o.LastIndexOf("< Furniture.bProfileBank")));
        }

        [Fact]
        public void ProfileBank_ToDrawingWithNoProfileChosen_KeepsTheDialogOpen()
        {
            string o = CadHost.Script.Run(
                "add rect 0 0 600 400\ntool Furniture.bProfileBank\nok\npress butToDraw\npress butExit\nend");
            Assert.Contains("(EditProfile) <- press butExit", o);
            Assert.Contains("drawing: 1 objects", o.Substring(o.LastIndexOf("< Furniture.bProfileBank")));
        }

        [Fact]
        public void ProfileBank_SectionTakenFromTheDrawing_GoesToTheDrawingAndExitCloses()
        {
            string o = CadHost.Script.Run("add rect 0 0 60 40\ntool Furniture.bProfileBank\nok\nset tVProfile " + foStrings.ID_SECTION_CAP +
                "\npress butSel\npoint 0 20\nkey enter\npoint 0 0\nset edtName Box60\npress butSet\npress butToDraw\npoint 100 100\npress butExit\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(EditProfile) <- press butExit\n< Furniture.bProfileBank", o);
            // The 60 x 40 section placed at (100, 100) spans 100 to 160 in x and 100 to 140 in y.
            Assert.Contains("pline layer=0 color=0 box=(100 100 0)-(160 140 0)", o);
        }

        [Fact]
        public void TreeImages_FolderBitsWinAndUnknownTypesThrow()
        {
            // Folder (16) before path (1) before section (2); milling (64) shows as a section.
            Assert.Equal(IProfileConst_Fields.COLLAPSE_IMAGE, ProfileUtil.getImageIndex(16 | 1));
            Assert.Equal(IProfileConst_Fields.PATH_IMAGE, ProfileUtil.getImageIndex(1 | 2));
            Assert.Equal(IProfileConst_Fields.SECTION_IMAGE, ProfileUtil.getImageIndex(64));
            // Type 4 has no image; Assert.Throws demands exactly SystemException, not a derived
            // type.
            Assert.Throws<SystemException>(() => ProfileUtil.getImageIndex(4));
        }

        [Fact]
        public void SavedMaterial_KeepsItsTexturePathsWhenRead()
        {
            // CreateSubKey opens the key or creates it under the current user.
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\ProfTests\Material");
            fo.Material mat = new fo.Material("Pine");
            mat.m_path = new[] { "pine.png" };
            Assert.True(MaterialConst.writeMaterial(key, mat));
            fo.Material read = new fo.Material();
            Assert.True(MaterialConst.readMaterial(key, read));
            // A second read into the same object must still give the stored path.
            Assert.True(MaterialConst.readMaterial(key, read));
            Assert.Equal("pine.png", read.m_path[0]);
        }
    }
}
