using CyteRel.Plugins.Furniture;
using Xunit;

public class ChangePartsMaterialTests
{
    [Fact]
    public void NoPartsInTheChosenScope_WarnsAndOpensNoMaterialDialog()
    {
        int scope = ChangeCodeNameSettings.Default.AppObjectType;
        try
        {
            // Panels in the drawing, none selected.
            string o = CadHost.Script.Run("tool Test.Panels\ntool Furniture.bChangePartsMaterial\nset rButSel true\nok\nok\nend");
            Assert.Contains("(MessageBoxForm) \"ID_NOBOARDS1ID_NOBOARDS3\" <- ok", o);
            Assert.DoesNotContain("ImpOldBoard_Form", o);
            Assert.DoesNotContain("! ", o);
        }
        finally
        {
            ChangeCodeNameSettings.Default.AppObjectType = scope;
            ChangeCodeNameSettings.Default.Save();
        }
    }
}
