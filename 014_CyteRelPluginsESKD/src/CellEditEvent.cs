/*
 * Holds a single public flag, setAvailable, which the constructor sets and any caller may change
 * afterward.
 */
using System.Windows.Forms;

using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD {
	public class CellEditEvent {
		public bool setAvailable = false;

		public CellEditEvent(bool setAvailable) {
			this.setAvailable = setAvailable;
		}

	}
}
