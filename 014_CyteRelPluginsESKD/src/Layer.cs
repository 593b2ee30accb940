/*
 * Plain data holder for a layer's name, current flag and visibility.
 */
namespace CyteRel.Plugins.ESKD
{
    public class Layer
    {
        internal string name;
        internal bool current;
        internal bool visible;

        public Layer()
        {
        }
    }
}
