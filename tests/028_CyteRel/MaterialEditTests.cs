/*
 * Tests the material editor on a fresh copy of the sample bank. RunOnBank creates the material,
 * block and bank folders first, because File.Copy does not create missing folders. The tests check
 * three things: the bank files byte for byte, message box texts from foStrings, and the order in
 * which dialog lines appear in the script output.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class MaterialEditTests
    {
        /// <summary>Runs the script with the data bank pointed at a fresh copy of 023's sample bank.</summary>
        static string RunOnBank(string script, out string bank)
        {
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank + "material");
            Directory.CreateDirectory(bank + "block");
            Directory.CreateDirectory(bank + "bank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                File.Copy(file, bank + file.Substring(from.Length + 1));
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        [Fact]
        public void ChangedPrice_IsNotSavedByTheDemoEdition()
        {
            string bank;
            string o = RunOnBank("tool Furniture.bMaterialEdit\nok\nset treeViewMat Chipboard 16\nset edtPrice 77.5\npress butSet\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            // On its first activation the editor tells the unlicensed host it is a trial.
            Assert.Contains("(MessageBoxForm) \"" + foStrings.ID_DEMO_MSG + "\" <- ok", o);
            Assert.Contains("(EditMaterial) <- press butSet", o);
            string[] files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank", "material"));
            // Every sample material file must match its copy byte for byte, so any change written
            // by butSet fails the test.
            Assert.All(files, f => Assert.Equal(File.ReadAllBytes(f), File.ReadAllBytes(bank + "material" + Path.DirectorySeparatorChar + Path.GetFileName(f))));
        }

        [Fact]
        public void OperationRenamedToAnExistingName_IsRefused()
        {
            string bank;
            // On tab 2, "Cutting" is selected and renamed to "Edging"; the two oks close the name
            // prompt and the message box.
            string o = RunOnBank("tool Furniture.bMaterialEdit\nok\nset tabCtrl 2\nset listBoxOp Cutting\npress butRenameOp\nset edtName Edging\nok\nok\ncancel\nend", out bank);
            Assert.Contains("(MessageBoxForm) \"" + foStrings.ID_OP_EXIST + "\"", o);
        }

        [Fact]
        public void AppearanceButton_OpensTheVisualEditorThenReturnsToTheBank()
        {
            string bank;
            string o = RunOnBank("tool Furniture.bMaterialEdit\nok\nset treeViewMat Chipboard 16\npress btFace\nok\ncancel\nend", out bank);
            Assert.DoesNotContain("! ", o);
            // The visual editor's ok must come before the material editor's cancel, which shows
            // control went back to the bank editor after the appearance dialog.
            int visual = o.IndexOf("(EditVisualProp) <- ok");
            Assert.True(visual > 0);
            Assert.True(o.IndexOf("(EditMaterial) <- cancel") > visual);
        }
    }
}
