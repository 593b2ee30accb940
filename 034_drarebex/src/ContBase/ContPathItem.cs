/*
 * Pairs a contour item with a flag saying which of its ends comes first, and reads or writes that
 * pair through an IDataStream; the flag is stored before the item, so readItem consumes the fields
 * in the order writeItem produces them.
 */
using drarebex.geom.g2D;
using drarebex.geom.g3D;
using drarebex.util;

namespace ContBase
{
	/// <summary>
	/// ContPathItem- Ёлемент  ContourModel, описывающий положение эл-тов контура в пространсиве.
	/// </summary>
	public class ContPathItem
	{
		public ContItem m_item;
		public bool m_beginFirst = true;
		public ContPathItem(ContItem item, bool beginFirst)
		{
			m_item = item;
			m_beginFirst = beginFirst;
		}

		public virtual ContPathItem readItem(IDataStream ms)
		{
			ContPathItem pi = new ContPathItem(null, false);
			pi.m_beginFirst = ms.ReadBoolean();
			pi.m_item = ContBaseReader.readItem(ms);
			// A stream whose item can't be read yields null rather than a half-filled path item.
			if (pi.m_item == null) {
				return null;
			} else {
				return pi;
			}

		}

		public  virtual void writeItem(IDataStream ms)
		{
			ms.WriteBoolean(m_beginFirst);
			m_item.writeItem(ms);
		}


	}
}
