/*
 * Draws a group of geometry objects in one line style. It keeps the pattern name, scale and width,
 * storing the last two as integer thousandths. addObject appends to a private singly linked list.
 * apply sends bCAD only the style values that differ from those cached in C7Proxy, updates that
 * cache, then creates each object in insertion order.
 */
using System;

namespace drarebex.drawer
{
	//-------------------------------------------------------------------------
	public class LinePattern : ILinePatObj
	{
		internal string m_pattern;
		internal int m_width;
		private GeomListObj m_first;
		private GeomListObj m_last;
		internal int m_scale = 1;

		//---------------------------------------------------------------------
		public LinePattern(string patName, double scale, double width)
		{
			m_pattern = patName;
			// The cast truncates to integer thousandths: a scale of 1.25 is stored as 1250 and
			// read back as 1.25, while 0.0004 becomes 0.
			m_scale = (int)(scale * 1000.0d);
			m_width = (int)(width * 1000.0d);
			m_first = null;
			m_last = null;
		}

		//---------------------------------------------------------------------
		public virtual string getPatternName()
		{
			return m_pattern;
		}

		//---------------------------------------------------------------------
		public virtual double getPatternScale()
		{
			return m_scale / 1000.0d;
		}

		//---------------------------------------------------------------------
		public virtual double getPatternWidth()
		{
			return m_width / 1000.0d;
		}

		//---------------------------------------------------------------------
		public virtual void addObject(IGeomObj obj)
		{
			try
			{
				// While the list is empty m_last is null, so the node constructor throws when it
				// links prev. The catch then starts the list with one node that is both head and
				// tail.
				m_last = new GeomListObj(m_last, obj);
			}
			catch (Exception)
			{
				m_first = m_last = new GeomListObj(obj);
			}
		}

		//---------------------------------------------------------------------
		public virtual void apply(int ctxt)
		{
			if (m_pattern != null && m_first != null)
			{
				// The C7Proxy values are shared by every LinePattern, so a setting is sent only
				// when it differs from the last one applied.
				if (!fo.FurUtil.compareObjects(C7Proxy.CUR_LINE_PAT, m_pattern))
				{
					CyteRel.bCAD4.bCAD.setLinePattern(m_pattern);
					C7Proxy.CUR_LINE_PAT = m_pattern;
				}
				// Widths are compared in thousandths, so widths closer than 0.001 count as equal.
				if (C7Proxy.CUR_LINE_WIDTH != m_width)
				{
					CyteRel.bCAD4.bCAD.setLineWidth(m_width / 1000.0d);
					C7Proxy.CUR_LINE_WIDTH = m_width;
				}
				if (C7Proxy.CUR_LINE_SCALE != m_scale)
				{
					CyteRel.bCAD4.bCAD.setLineScale(m_scale / 1000.0d);
					C7Proxy.CUR_LINE_SCALE = m_scale;
				}
			}
			// Objects are created even when no pattern name is set.
			for (GeomListObj item = m_first; item != null; item = item.m_next)
				item.m_obj.create();
		}

		//---------------------------------------------------------------------
		public override bool Equals(object obj)
		{
			LinePattern lp = obj as LinePattern;
			if (lp == null)
				return false;
			return fo.FurUtil.compareObjects(m_pattern, lp.m_pattern) && m_scale == lp.m_scale && m_width == lp.m_width;
		}

		//---------------------------------------------------------------------
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		//---------------------------------------------------------------------
		private class GeomListObj
		{
			internal IGeomObj m_obj;
			internal GeomListObj m_next;

			internal GeomListObj(IGeomObj obj)
			{
				m_obj = obj;
			}

			internal GeomListObj(GeomListObj prev, IGeomObj obj)
			{
				m_obj = obj;
				prev.m_next = this;
			}
		}
	}
}
