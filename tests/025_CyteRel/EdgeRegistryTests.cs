/*
 * Writes an edge to a current-user registry key and reads it back.
 */
using FurOption;
using Microsoft.Win32;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class EdgeRegistryTests
    {
        [Fact]
        public void SavedEdge_ReadsBackItsMaterialEachTime_AndNoneOnceSavedWithout()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\EdgeRegistryTests");
            fo.Edge edge = new fo.Edge();
            edge._material = new fo.Material("Oak");
            edge._material.m_path = new[] { "oak.png" };
            Assert.True(EdgeConst.writeEdge(key, edge));
            fo.Edge read = new fo.Edge();
            Assert.True(EdgeConst.readEdge(key, read));
            // Reading twice into the same Edge must still give the material's path, and a later
            // save without a material must read back as null.
            Assert.True(EdgeConst.readEdge(key, read));
            Assert.Equal("oak.png", read._material.m_path[0]);

            edge._material = null;
            Assert.True(EdgeConst.writeEdge(key, edge));
            Assert.True(EdgeConst.readEdge(key, read));
            Assert.Null(read._material);
        }
    }
}
