/*
 * Changes the core material of the panels drawn by Test.Panels through a BoardImport and checks
 * that the panels are rebuilt with the new material's name and thickness.
 */
using System.Collections.Generic;
using CyteRel.Plugins.Furniture.Tests;
using fo;
using Xunit;

public class BoardImportTests
{
    [Fact]
    public void NewCoreMaterial_RebuildsThePanelsAtItsThickness()
    {
        // Two panels of "Chipboard 16": one core material to change, shared by both.
        CadHost.Script.Run("tool Test.Panels\nend");
        Panels ctxt = new Panels();
        BoardImport import = AllBoardImport.init(ctxt);
        ChangeMaterialList core = import.getCoreMaterial();
        Assert.Equal(1, core.Count);
        Material thick = new Material("Chipboard 25");
        thick.m_thickness = 25;
        // Setting m_newMat on the single entry marks the change; the other six lists are passed
        // back as they were read.
        core.List[0].m_newMat = thick;
        import.setChangeMaterials(core, import.getFaceMaterial(), import.getBackMaterial(), import.getEdgeMaterial(),
            import.getProfileAssortment(), import.getProfileMaterial(), import.getProfileCoverMaterial());

        // An empty result from updateItems is taken as success.
        Assert.Empty(import.updateItems(false, new List<int>()));
        // The rebuilt panels are new objects.
        int[] ids = CyteRel.bCAD4.bCAD.getAllObjects(false, drarebex.sys.StdGuids.SimpleBoardGuid);
        Assert.Equal(2, ids.Length);
        foreach (int id in ids)
        {
            SmpBoard board = new SmpBoard(ctxt);
            Assert.True(board.fromBCAD(id));
            Assert.Equal("Chipboard 25", board.materialCore.m_name);
            // Thickness is compared to three decimal places.
            Assert.Equal(25, board.Thickness, 3);
        }
    }
}
