/*
 * CreateObjects returns an int array, and implementers also expose a settable PointsLayersList of
 * base points and a read-only LayerName.
 */
namespace drarebex.util.editor
{
    using drarebex.geom.g3D;

    public interface ICreateObjectsToInsert
    {
        int[] CreateObjects();

        PointsLayersList BasePointsSetList { get; set; }

        string LayerName { get; }
    }
}
