using System;
using Xunit;
using CyteRel.Plugins.Furniture.Prof;

namespace CyteRel.Plugins.Furniture.Prof.Tests
{
    public class ProfTests
    {
        [Fact]
        public void ProfileBank_OpensTheBankAndLeavesTheDrawing()
        {
            string o = CadHost.Script.Run(
                "add rect 0 0 600 400\ntool Furniture.bProfileBank\nok\npress butExit\nend");
            Assert.DoesNotContain("! ", o);
            // On its first activation the bank tells the unlicensed host it is a trial.
            Assert.Contains("(MessageBoxForm) \"" + foStrings.ID_DEMO_MSG + "\" <- ok", o);
            Assert.Contains("(EditProfile) <- press butExit", o);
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
        public void TreeImages_FolderBitsWinAndUnknownTypesThrow()
        {
            // Folder (16) before path (1) before section (2); milling (64) shows as a section.
            Assert.Equal(IProfileConst_Fields.COLLAPSE_IMAGE, ProfileUtil.getImageIndex(16 | 1));
            Assert.Equal(IProfileConst_Fields.PATH_IMAGE, ProfileUtil.getImageIndex(1 | 2));
            Assert.Equal(IProfileConst_Fields.SECTION_IMAGE, ProfileUtil.getImageIndex(64));
            Assert.Throws<SystemException>(() => ProfileUtil.getImageIndex(4));
        }
    }
}
