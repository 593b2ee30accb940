/*
 * Contract for objects that can draw a preview and create objects, returning their ids.
 */
namespace CyteRel.Plugins.ESKD
{
    public interface IBinding
    {
        int[] CreateObjects();
        void drawPreview();
    }
}
