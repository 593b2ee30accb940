/*
 * Checks two parts of Insert by rule. A by-edge rule's OppositeEdge flag must survive a write and
 * a read of the placer bank file, and the rule fields' validator must reject negative text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using fo.material;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>The rules of Insert by rule: their bank files and their fields.</summary>
    public class PlacerTests
    {
        [Fact]
        public void Rules_OppositeEdgeSurvivesSaveAndLoad()
        {
            string old = drarebex.sys.reg.readDataPath();
            // The data path points at an empty temp folder during the write and read, and finally
            // puts the previous path back.
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(bank);
            drarebex.sys.reg.writeDataPath(bank);
            try
            {
                ListMat edge = new ListMat(), plane = new ListMat();
                ByEdgeParam rule = new ByEdgeParam("R");
                rule.OppositeEdge = true;
                edge.addItem(rule);
                Exception[] e = new Exception[1];
                // writePlaceParams gets no path, so it writes to the data path just set; the read
                // then takes that same folder explicitly.
                Assert.True(new ReadWritePlacerParam().writePlaceParams(edge, plane, e));
                edge = new ListMat();
                new ReadWritePlacerParam().readPlaceParams(bank, edge, new ListMat(), e);
                Assert.True(((ByEdgeParam)edge.getItem(0)).OppositeEdge);
            }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        [Fact]
        public void Fields_RefuseNegativeValues()
        {
            // The fields' types: a distance (10: >= 0), a step (6: > 0), a quantity (5: whole, > 0).
            foreach (int type in new[] { 10, 6, 5 })
                Assert.False(new EdtCtrlType(new TextBox { Text = "-5" }, type, 1).valid());
            // Zero passes for the distance type, matching its >= 0 rule, while the step and
            // quantity types need values above zero.
            Assert.True(new EdtCtrlType(new TextBox { Text = "0" }, 10, 1).valid());
        }
    }
}
