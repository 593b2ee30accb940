/*
 * Event data carrying a proposed new material object and a cancel flag; the parameterless
 * constructor starts with no object and cancel set to true.
 */
using System;

namespace fo.ui
{
	public class MatBeforeChangeEvent : System.EventArgs
	{
		public fo.material.ListObject newProp;
		public bool cancel;
        public MatBeforeChangeEvent() { this.newProp = null; this.cancel = true; }
        public MatBeforeChangeEvent(fo.material.ListObject prop, bool cnl) { newProp = prop; this.cancel = cnl; }
	}
}
