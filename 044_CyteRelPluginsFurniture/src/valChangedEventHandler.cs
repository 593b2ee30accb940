/*
 * Handlers of this type receive the sender and a ValChangedEvent.
 */
namespace CyteRel.Plugins.Furniture
{
	public delegate void ValChangedEventHandler(object sender, ValChangedEvent e);
}
