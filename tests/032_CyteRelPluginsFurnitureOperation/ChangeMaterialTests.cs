/*
 * Tests the material-change dialog and its list. Each row pairs a before and an after material
 * with an optional path. Form loads a list into the dialog's grid, and Apply presses the dialog's
 * Apply button; the test then reads what the dialog keeps in _finalList. A second test checks how
 * addItems treats entries that are already there.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using fo.material;
using Xunit;

namespace CyteRel.Plugins.Furniture.Operation.Tests
{
    /// <summary>The change-material dialog that 028's material editor opens and reads _finalList from.</summary>
    public class ChangeMaterialTests
    {
        static MaterialProp Mat(string name) { MaterialProp m = new MaterialProp(); m.Name = name; return m; }

        /// <summary>The dialog with the grid holding the list. The grid's rows are not built: setList sets
        /// DataGridViewButtonCell.FlatStyle to Popup, which Mono's Windows Forms refuses.</summary>
        static ChangeMaterialForm Form(ChangeMaterialList list)
        {
            // The grid is found by name, searching nested controls, and is given the list before
            // Show, so the list is in place when the form is shown.
            ChangeMaterialForm form = new ChangeMaterialForm();
            ((IOB_SelMaterial)form.Controls.Find("selMaterialGrid", true)[0])._chMaterial = list;
            form.Show();
            return form;
        }

        static void Apply(Form form) { ((Button)form.Controls.Find("butApply", true)[0]).PerformClick(); }

        [Fact]
        public void Apply_HandsBackOnlyTheRowsWhoseMaterialOrPathChanged()
        {
            MaterialProp oak = Mat("Oak"), ash = Mat("Ash");
            // Same material on both sides, and paths with equal content held in two separate
            // arrays, so this row is expected to drop out.
            ChangeMaterial same = new ChangeMaterial(new AccMaterialProp(oak, new[] { "Wood" }), new AccMaterialProp(oak, new[] { "Wood" }));
            ChangeMaterial other = new ChangeMaterial(new AccMaterialProp(oak), new AccMaterialProp(ash));
            // Same material but the path changes from "Wood" to "Board", so the path alone makes
            // this row count as changed.
            ChangeMaterial moved = new ChangeMaterial(new AccMaterialProp(ash, new[] { "Wood" }), new AccMaterialProp(ash, new[] { "Board" }));
            ChangeMaterialList list = new ChangeMaterialList();
            list.addItem(same); list.addItem(other); list.addItem(moved);
            using (ChangeMaterialForm form = Form(list))
            {
                Apply(form);
                // The two changed rows come back in the order they were added.
                Assert.Equal(new List<ChangeMaterial> { other, moved }, form._finalList.List);
            }
        }

        [Fact]
        public void AddItems_SkipsEntriesAlreadyInTheList()
        {
            ChangeMaterial a = new ChangeMaterial(new AccMaterialProp(Mat("Oak")), null);
            ChangeMaterialList list = new ChangeMaterialList(), add = new ChangeMaterialList();
            list.addItem(a);
            // Only the instance a is skipped; a new row with an equal Oak material is still added,
            // so the count is 2, not 1.
            add.addItem(a); add.addItem(new ChangeMaterial(new AccMaterialProp(Mat("Oak")), null));
            list.addItems(add);
            Assert.Equal(2, list.Count);
        }
    }
}
