/*
 * These tests drive the furniture plugin's edge and covering tools with text scripts and check
 * both the printed output and the objects read back from the drawing. Run takes a snapshot of two
 * settings objects, seeds the edge band the dialog starts with, and runs the script against a
 * fresh copy of a data bank. It then restores and saves every setting, even when the script
 * throws. Panel and the profile tests find the first board or profile among object ids 1 to 100.
 * The tests treat any "! " in the output as a failure.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using CyteRel.bCAD4;
using Xunit;

namespace CyteRel.Plugins.Furniture.EdgePlacer.Tests
{
    public class EdgePlaceTests
    {
        /// <summary>013's and the mode dialog's settings, as they were before the test changed them.</summary>
        static string Run(string script, string edgeName = null, string bank = null)
        {
            // Order matters: index 0 is the edge placer's settings, found by reflection, and it is
            // the object written below; saved is built in the same order and restored by index.
            ApplicationSettingsBase[] all = {
                (ApplicationSettingsBase)typeof(EdgePlacerForm).Assembly.GetType("CyteRel.Plugins.Furniture.EdgePlacer.EdgePlacerSettings").GetProperty("Default").GetValue(null),
                ChangeCodeNameSettings.Default };
            // The snapshot is taken before any write, one name-to-value dictionary per settings
            // object, so the finally block can put back every property.
            var saved = all.Select(s => s.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => s[p.Name])).ToList();
            // The finally restores settings even when the script or an assertion throws, so one
            // test's settings cannot carry into the next test.
            try
            {
                // The edge band the edge dialog starts with: the last one taken, under the bank's edge folder.
                all[0]["EdgePath"] = "Rehau";
                // A null edge name is stored as an empty string, not null.
                all[0]["EdgeName"] = edgeName ?? "";
                // With bank null, RunOnBank copies the test's own bank folder next to the test
                // binaries; otherwise it copies the folder given.
                return EdgePanel.RunOnBank(script, bank);
            }
            finally
            {
                for (int i = 0; i < all.Length; i++)
                {
                    foreach (var kv in saved[i]) all[i][kv.Key] = kv.Value;
                    // Save persists the restored values, so the stored user settings also return
                    // to their earlier state.
                    all[i].Save();
                }
            }
        }

        /// <summary>The one panel of the drawing, read back.</summary>
        static fo.SmpBoard Panel()
        {
            // First throws InvalidOperationException when no id from 1 to 100 is a board, so a
            // missing panel fails the test instead of giving null.
            int id = Enumerable.Range(1, 100).First(fo.SmpBoard.isThisType);
            // Read returns null when the object cannot be read back as a board.
            return EdgePanel.Read(id);
        }

        [Fact]
        public void EdgePlacer_GivesThePickedEdgeTheChosenEdgeType()
        {
            // The panel spans x 0 to 600, so (300, 0) is the middle of its bottom edge. Enter ends
            // the picking and opens the dialog, where the script sets the edge type, confirms with
            // ok and leaves the tool with esc.
            string o = Run("tool Test.EdgePanel\ntool Furniture.bEdgePlacer\npoint 300 0\nkey enter\nset tVEdgeType \"На 90\"\nok\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // Index 0 is the picked bottom edge; indices 1 to 3 are the other edges, still plain.
            fo.Edge[] edges = Panel().BoardEdges;
            // The bottom edge (picked at its middle) takes the new type; the other three keep the plain one.
            Assert.NotEqual(edges[1].EdgeTypeID, edges[0].EdgeTypeID);
            Assert.Equal(edges[1].EdgeTypeID, edges[2].EdgeTypeID);
            Assert.Equal(edges[1].EdgeTypeID, edges[3].EdgeTypeID);
        }

        [Fact]
        public void EdgePlacer_AClickOffTheEdgesPicksNothingAndOpensNoDialog()
        {
            // (300, 200) is the panel's centre, 200 from the long edges and 300 from the short
            // ones, so the click hits no edge.
            string o = Run("tool Test.EdgePanel\ntool Furniture.bEdgePlacer\npoint 300 200\nkey enter\nesc\nend");
            Assert.DoesNotContain("EdgePlacerForm", o);
            // Only the output after the tool's own marker is searched; Substring throws if that
            // marker is missing.
            Assert.Contains("data{53095d11-c1c7-11d3-87a8-0020a9005259}=948b", o.Substring(o.IndexOf("< Furniture.bEdgePlacer")));
        }

        [Fact]
        public void EdgePlacer_AClickWithFlag8DeselectsThePickedEdge()
        {
            // Picked, then deselected: nothing is left to edit, so Enter does not end the picking.
            string o = Run("tool Test.EdgePanel\ntool Furniture.bEdgePlacer\npoint 300 0\nmouse ldown 300 0 0 8\nkey enter\nesc\nend");
            // The dialog's form name never appears, which shows it never opened.
            Assert.DoesNotContain("EdgePlacerForm", o);
        }

        [Fact]
        public void EdgeMaterial_BandsEveryEdgeOfThePanels()
        {
            // rButAll applies the band to every panel. The second argument preselects "White edge
            // 22" in the edge dialog, so the script never picks a band.
            string o = Run("tool Test.EdgePanel\ntool Furniture.bEdgeMaterial\nset rButAll true\nok\nok\ncancel\nend", "White edge 22");
            Assert.DoesNotContain("! ", o);
            // All four edges must carry the band, not just one.
            Assert.All(Panel().BoardEdges, e => Assert.Equal("White edge 22", e._material.m_name));
        }

        [Fact]
        public void EdgeMaterial_WithNoPanelsSaysSoAndStops()
        {
            // No panel tool runs first, so the drawing holds no boards.
            string o = Run("tool Furniture.bEdgeMaterial\nset rButAll true\nok\nok\nend", "White edge 22");
            Assert.Contains("(MessageBoxForm) \"ID_NO_BOARD\"", o);
            Assert.DoesNotContain("EdgeMaterialForm", o);
        }

        [Fact]
        public void MaterialCovering_RemovesTheFaceCovering()
        {
            // Test.CoveredPanel makes the panel with a "Laminate" face covering for the tool to
            // remove.
            string o = Run("tool Test.CoveredPanel\ntool Furniture.bMaterialCovering\nset rButAll true\nok\nset chkRemoveCovering true\nok\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Null(Panel().FaceMaterial);
        }

        [Fact]
        public void MaterialCovering_WithNeitherSideCheckedOKDoesNothing()
        {
            // Both sides unchecked after the dialog opened: OK is off, the dialog stays until Cancel.
            string o = Run("tool Test.CoveredPanel\ntool Furniture.bMaterialCovering\nset rButAll true\nok\nset chkRemoveCovering true\n" +
                "set chkFaceMaterial false\nset chkBackMaterial false\nok\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            // The face still has its "Laminate" covering, so nothing was removed even though
            // removal was checked.
            Assert.Equal("Laminate", Panel().FaceMaterial.m_name);
        }

        [Fact]
        public void MaterialCovering_WithNoPanelsSaysSoAndStops()
        {
            string o = Run("tool Furniture.bMaterialCovering\nset rButAll true\nok\nok\nend");
            Assert.Contains("(MessageBoxForm) \"ID_NO_BOARD\"", o);
            // The covering dialog never opened after the no-board message.
            Assert.DoesNotContain("BoardCoveringForm", o);
        }

        [Fact]
        public void ProfileCovering_RemovesTheProfilesCovering()
        {
            string o = Run("tool Test.Profile\ntool Furniture.ProfileCovering\nset rButAll true\nok\nset chkRemoveCovering true\nok\nend");
            Assert.DoesNotContain("! ", o);
            // The profile is read through a new EdgePanel, which serves only as the owning editor.
            fo.Profile p = new fo.Profile(new EdgePanel());
            Assert.True(p.fromBCAD(Enumerable.Range(1, 100).First(fo.Profile.isThisType)));
            Assert.Null(p.CoverMaterial);
        }

        [Fact]
        public void ProfileCovering_KeepsACoveringUnlessAskedToReplaceIt()
        {
            string o = Run("tool Test.Profile\ntool Furniture.ProfileCovering\nset rButAll true\nok\nset chkRemoveCovering false\nok\nend");
            fo.Profile p = new fo.Profile(new EdgePanel());
            Assert.True(p.fromBCAD(Enumerable.Range(1, 100).First(fo.Profile.isThisType)));
            // With removal unchecked, the profile keeps the "Laminate" covering it was made with.
            Assert.Equal("Laminate", p.CoverMaterial.m_name);
        }

        [Fact]
        public void ProfileCovering_CoversAPlacedMouldingWhereItStands()
        {
            // The shipped bank's moulding along a rectangle, placed at (1000, 1000), then covered with its oak veneer.
            string o = Run("add rect 0 0 600 400\ntool Furniture.bProfile\nset tabCtrl 2\npress butSelObj\npoint 300 0\nkey enter\npoint 0 0\n" +
                "activate\nset tabCtrlSec 0\nset tVAssortment Moulding 20x20 / Pine\nset cboName Strip\nset edtCode S-1\npress butInsert\npoint 1000 1000\nesc\n" +
                "tool Furniture.ProfileCovering\nset rButAll true\nok\npress selCoverMat.butMat\nset tVMat Oak veneer\nok\nok\nend",
                null, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "bank"));
            Assert.DoesNotContain("! ", o);
            // The 600 x 400 rectangle moved to (1000, 1000) spans (1000, 1000) to (1600, 1400),
            // and the 20 x 20 section gives z 0 to 20. The texture must be oak.png, and only the
            // output after the last ProfileCovering marker is checked.
            Assert.Matches(@"mesh .* box=\(1000 1000 0\)-\(1600 1400 20\) .*texture=.*oak\.png", o.Substring(o.LastIndexOf("< Furniture.ProfileCovering")));
        }

        [Fact]
        public void ProfileCovering_CoversAProfileMadeFromASectionAndAMaterial()
        {
            // No assortment: the section "Strip 20x20" and the material Pine, then the oak veneer.
            string o = Run("add rect 0 0 600 400\ntool Furniture.bProfile\nset tabCtrl 2\npress butSelObj\npoint 300 0\nkey enter\npoint 0 0\n" +
                "activate\nset tVSection Strip 20x20\nset tabCtrlSec 1\nset cboName Strip\nset edtCode S-1\npress selProfMat.butMat\nset tVMat Pine\nok\n" +
                "press butInsert\npoint 1000 1000\nesc\n" +
                "tool Furniture.ProfileCovering\nset rButAll true\nok\npress selCoverMat.butMat\nset tVMat Oak veneer\nok\nok\nend",
                null, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "bank"));
            Assert.DoesNotContain("! ", o);
            // Same box and texture as the assortment case: a profile built from a section and a
            // material must cover the same way.
            Assert.Matches(@"mesh .* box=\(1000 1000 0\)-\(1600 1400 20\) .*texture=.*oak\.png", o.Substring(o.LastIndexOf("< Furniture.ProfileCovering")));
        }
    }
}
