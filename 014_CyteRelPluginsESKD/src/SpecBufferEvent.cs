/*
 * Holds two public flags, set by the constructor, that report whether copying and pasting are
 * available.
 */
namespace CyteRel.Plugins.ESKD
{
    public class SpecBufferEvent
    {
        // Fields
        public bool copyAvailable;
        
        public bool pasteAvailable;

        // Constructors
        public SpecBufferEvent(bool copyAvailable, bool pasteAvailable)
        {
            // The fields stay public and writable, so receivers can change them after
            // construction.
            this.copyAvailable = copyAvailable;
            this.pasteAvailable = pasteAvailable;
        }
    }
}
