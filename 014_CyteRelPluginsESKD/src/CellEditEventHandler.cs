/*
 * Delegate type for handlers that take a sender and a CellEditEvent.
 */
namespace CyteRel.Plugins.ESKD
{
    public delegate void CellEditEventHandler(object sender, CellEditEvent event_Renamed);
}
