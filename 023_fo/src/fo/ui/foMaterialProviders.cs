/*
 * Declares the handler type for material before-change events, taking a sender and the event.
 */
namespace fo.ui {
	public delegate void MatBeforeChangeEventHandler(object sender, MatBeforeChangeEvent @event);
}
