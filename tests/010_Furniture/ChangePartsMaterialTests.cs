/*
 * Drives the change-parts-material tool through the host script. Both tests save the scope setting
 * the tool writes, then put it back and save it again in finally. The second test also points the
 * data path at a fresh copy of the fobank folder and restores the old path afterwards. The results
 * are checked by reading the panels back from the drawing by the simple board GUID.
 */
using System;
using System.IO;
using CyteRel.Plugins.Furniture;
using CyteRel.Plugins.Furniture.Tests;
using fo;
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
            // The first ok confirms the scope dialog; with selected parts as the scope and nothing
            // selected, the second ok dismisses the warning, and the material dialog never opens.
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

    [Fact]
    public void NewCoreMaterialFromTheBank_IsAppliedToThePanels()
    {
        int scope = ChangeCodeNameSettings.Default.AppObjectType;
        string old = drarebex.sys.reg.readDataPath();
        // 023's sample bank, copied into a new bank folder.
        string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fobank");
        // The trailing separator lets the relative paths cut by Substring(from.Length + 1) be
        // joined by plain concatenation.
        string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string to = bank + file.Substring(from.Length + 1);
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(file, to);
        }
        drarebex.sys.reg.writeDataPath(bank);
        try
        {
            string o = CadHost.Script.Run("tool Test.Panels\ntool Furniture.bChangePartsMaterial\nset rButAll true\nok\n" +
                                          "set selMatGrid.IOB_Grid 1 1\nset tVMat Chipboard 18\nok\npress butApply\nend");
            Assert.DoesNotContain("! ", o);
            int[] ids = CyteRel.bCAD4.bCAD.getAllObjects(false, drarebex.sys.StdGuids.SimpleBoardGuid);
            Assert.Equal(2, ids.Length);
            foreach (int id in ids)
            {
                SmpBoard board = new SmpBoard(new Panels());
                Assert.True(board.fromBCAD(id));
                Assert.Equal("Chipboard 18", board.materialCore.m_name);
            }
        }
        finally
        {
            drarebex.sys.reg.writeDataPath(old ?? "");
            ChangeCodeNameSettings.Default.AppObjectType = scope;
            ChangeCodeNameSettings.Default.Save();
        }
    }
}
