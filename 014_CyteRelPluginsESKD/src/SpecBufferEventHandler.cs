/*
 * Delegate type for handlers that take a sender and a SpecBufferEvent.
 */
namespace CyteRel.Plugins.ESKD
{
    public delegate void SpecBufferEventHandler(object sender, SpecBufferEvent event_Renamed);
}
