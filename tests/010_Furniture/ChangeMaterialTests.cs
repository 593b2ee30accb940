/*
 * Checks ChangeMaterial, which pairs an old and a new material, and the list that collects such
 * pairs.
 */
using fo;
using Xunit;

public class ChangeMaterialTests
{
    [Fact]
    public void ChangeMaterial_KeepsCopiesOfTheMaterials_AndTakesOnlyMaterialsOrAssortments()
    {
        Material board = new Material("Board 16");
        ChangeMaterial cm = new ChangeMaterial(board, board);
        // The constructor keeps copies rather than the instances passed in, while the name carries
        // over.
        Assert.NotSame(board, cm.m_newMat);
        Assert.NotSame(board, cm.m_oldMat);
        Assert.Equal("Board 16", ((Material)cm.m_newMat).m_name);

        ChangeMaterial pa = new ChangeMaterial(new ProfileAssortment(), new ProfileAssortment());
        Assert.IsType<ProfileAssortment>(pa.m_oldMat);
    }

    [Fact]
    public void ChangeMaterialList_AddsEachPairOnce_AndGivesNullWhenEmpty()
    {
        ChangeMaterialList list = new ChangeMaterialList();
        // An empty list gives null, not an empty array.
        Assert.Null(list.toArray());

        ChangeMaterial a = new ChangeMaterial(new Material("A"), new Material("B"));
        ChangeMaterialList more = new ChangeMaterialList();
        more.addItem(a);
        more.addItem(new ChangeMaterial(new Material("C"), new Material("D")));
        list.addItem(a);
        list.addItems(more);
        // Pair a reaches the list twice, directly and again through addItems, but is kept only
        // once.
        Assert.Equal(2, list.toArray().Length);
    }
}
