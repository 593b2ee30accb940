/*
 * Wraps a FurObjectMat descriptor and its CutItems. The constructor copies the array into its own
 * list, points every item's Container back at this object and marks each item Selected, while the
 * container's own Selected flag starts false.
 */
using System.Collections.Generic;

using fo;

namespace CyteRel.Plugins.Furniture.ProfileCutting {
	public class CutItemContainer {
		private FurObjectMat m_descriptor;
		private List<CutItem> m_items;
		private bool m_sel;

		public CutItemContainer(FurObjectMat descriptor, CutItem[] item) {
			this.m_descriptor = descriptor;
			this.m_items = new List<CutItem>(item);

			for(int i = 0; i < this.m_items.Count; i ++) {
				this.m_items[i].Container = this;
				this.m_items[i].Selected = true;
			}
		}

		protected internal virtual FurObjectMat Descriptor {
			get { return this.m_descriptor; }
		}

		protected internal List<CutItem> Items {
			get { return this.m_items; }
		}

		protected internal bool Selected {
			get{ return m_sel; }
			set{ m_sel = value; }
		}

		public override string ToString() {
			return this.m_descriptor.ToString();
		}
	}
}
