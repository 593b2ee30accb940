/*
 * Writes edge trees and combo history to files and reads them back, and checks that a combo's
 * filter does not run again from the text changes it makes itself. WrittenAndRead does the file
 * round trip for both tree tests.
 */
using System.IO;
using fo.Edges;
using Xunit;

namespace fo.Tests
{
    /// <summary>Data written to a file and read back.</summary>
    public class SavedDataTests
    {
        [Fact]
        public void EdgeTree_EveryTopLevelGroupIsReadBack()
        {
            // Two top-level nodes, each a groove group holding one named groove with parameters 4
            // and 10; both must come back in their order.
            TreeNodeEdge tree = new TreeNodeEdge();
            foreach (string name in new[] { "Groove A", "Groove B" })
            {
                EdgeGroove group = new EdgeGroove();
                IEdge groove = group.getEdgeForParameters();
                groove.Name = name;
                groove.setParameters(new double[] { 4, 10 });
                group.addEdge(groove);
                TreeNodeEdge node = new TreeNodeEdge();
                node.EdgeObject = group;
                tree.addNode(node);
            }
            TreeNodeEdge read = WrittenAndRead(tree);
            Assert.Equal("Groove A", read.getNode(0).EdgeObject.AllEdges[0].Name);
            Assert.Equal("Groove B", read.getNode(1).EdgeObject.AllEdges[0].Name);
        }

        /// <summary>
        /// Writes to a temp file and closes it before opening it again, so readTree reads a
        /// finished file.
        /// </summary>
        static TreeNodeEdge WrittenAndRead(TreeNodeEdge tree)
        {
            string file = Path.GetTempFileName();
            using (SupportClass.File w = SupportClass.File.Create(file))
                Assert.True(tree.writeTree(w));
            using (SupportClass.File r = SupportClass.File.OpenRead(file))
                return TreeNodeEdge.readTree(r);
        }

        [Fact]
        public void EdgeTree_AGroupInAGroupIsReadBackAsOneNode()
        {
            EdgeGroove group = new EdgeGroove(), inner = new EdgeGroove();
            IEdge groove = inner.getEdgeForParameters();
            groove.Name = "Groove";
            groove.setParameters(new double[] { 4, 10 });
            inner.addEdge(groove);
            group.addEdge(inner);
            TreeNodeEdge tree = new TreeNodeEdge(), node = new TreeNodeEdge();
            node.EdgeObject = group;
            tree.addNode(node);
            // The outer group, the inner group and the groove each become a node level, hence
            // three getNode(0) steps.
            TreeNodeEdge read = WrittenAndRead(tree);
            Assert.Equal("Groove", read.getNode(0).getNode(0).getNode(0).EdgeObject.Name);
        }

        [Fact]
        public void ComboHistory_KeepsItsOrderThroughLoadAndSave()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "older\r\nnewer\r\n");
            fo.ui.ComboBoxEx cbo = new fo.ui.ComboBoxEx();
            // Loading and then saving at once must write the two lines back in the file's order.
            cbo.setDropDownData(file);
            cbo.saveDropDownData();
            Assert.Equal("older\r\nnewer\r\n", File.ReadAllText(file));
        }

        /// <summary>Counts the text changes the combo raises from inside its own filter that find its re-entry guard off.</summary>
        class GuardedCombo : fo.ui.ComboBoxEx
        {
            /// <summary>
            /// Depth is above zero only during a text change raised while another one is being
            /// handled.
            /// </summary>
            public int Depth, Refiltered;
            protected override void OnTextChanged(System.EventArgs e)
            {
                // _canFind is read by reflection; a nested change that finds it true counts as a
                // refilter.
                if (Depth > 0 && (bool)typeof(fo.ui.ComboBoxEx).GetField("_canFind",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this)) Refiltered++;
                Depth++;
                base.OnTextChanged(e);
                Depth--;
            }
        }

        [Fact]
        public void ComboFilter_ChangesFromInsideTheFilter_DoNotRunItAgain()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "alpha\r\nalpine\r\nbeta\r\n");
            GuardedCombo cbo = new GuardedCombo();
            using (System.Windows.Forms.Form f = new System.Windows.Forms.Form())
            {
                f.Controls.Add(cbo);
                // The combo is shown on a form before the filter runs; the text "al" matches both
                // alpha and alpine.
                f.Show();
                cbo.setDropDownData(file);
                cbo.UseTextChanged = true;
                cbo.Text = "al";
            }
            Assert.Equal(0, cbo.Refiltered);
        }
    }
}
