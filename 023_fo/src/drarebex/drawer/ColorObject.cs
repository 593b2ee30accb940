/*
 * Groups line-pattern objects under one color index in a singly linked list and draws them in
 * insertion order. apply skips an empty group entirely and calls setColor only when the shared
 * C7Proxy.CUR_COLOR_IDX differs, then applies each pattern with the same context.
 */
using System;

namespace drarebex.drawer
{
	public class ColorObject : IColorObj
	{
		private class LinePatListObj
		{
			internal ILinePatObj m_obj;
			internal LinePatListObj m_next;

			internal LinePatListObj(ILinePatObj obj)
			{
				m_obj = obj;
			}

			internal LinePatListObj(LinePatListObj prev, ILinePatObj obj)
			{
				this.m_obj = obj;
				prev.m_next = this;
			}
		}

		private LinePatListObj m_first; // first object of list
		private LinePatListObj m_last; // last object of list
		internal int m_colorIdx; // color index

		public ColorObject(int colorIdx)
		{
			this.m_colorIdx = colorIdx;
		}

		public int ColorIndex
		{
			get { return this.m_colorIdx; }
		}

        public virtual ILinePatObj find(ILinePatObj obj)
        {
            for (LinePatListObj o = m_first; o != null; o = o.m_next)
            {
                if (o.m_obj.Equals(obj))
                    return o.m_obj;
            }
            return null;
        }

        public virtual void addObject(ILinePatObj obj)
        {
            try
            {
                // While the list is empty m_last is null, so the two-argument constructor throws
                // on prev.m_next and the catch starts the list with one node as both first and
                // last.
                m_last = new LinePatListObj(m_last, obj);
            }
            catch (Exception)
            {
                m_first = m_last = new LinePatListObj(obj);
            }
        }

		public virtual void apply(int ctxt)
		{
			if (m_first == null)
				return;
			// Tracking the current index in shared state saves repeated setColor calls when
			// consecutive groups have the same color.
			if (C7Proxy.CUR_COLOR_IDX != m_colorIdx) 
			{
				CyteRel.bCAD4.bCAD.setColor(m_colorIdx);
				C7Proxy.CUR_COLOR_IDX = m_colorIdx;
			}
			for (LinePatListObj o = m_first; o != null; o = o.m_next)
				o.m_obj.apply(ctxt);
		}
		public override bool Equals(object obj)
		{
			ColorObject	a = (ColorObject) obj;
			return this.m_colorIdx == a.m_colorIdx;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
