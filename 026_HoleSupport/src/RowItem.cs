/*
 * Defines a node of the doubly linked row list that holds one hole element and a base point array
 * built from it. Row code changes the node's coordinates through setBaseCoord.
 */
namespace HoleSupport {
	/// <summary>
	/// Summary description for RowItem.
	/// </summary>
	public class RowItem {
		private IHoleElem m_item;
		private RowItem m_left=null;
		private RowItem m_right=null;
		private double[] m_base;

		public RowItem(IHoleElem item) {
			m_item=item;
			m_base=drarebex.geom.Vectmatr.arrayCopy(item.BasePoint);
			tie(null,null);
		}

		public double[] Base {
			get {
				return m_base;
			}
		}

		public IHoleElem HoleElem {
			get {
				return m_item;
			}
		}

		/// <summary>
		/// Links this node between left and right and points them back at it. It does not unlink
		/// them from their earlier neighbours.
		/// </summary>
		public virtual void tie(RowItem left, RowItem right) {
			m_left=left;
			m_right=right;
			if(m_left!=null) {
				m_left.m_right=this;
			}
			if(m_right!=null) {
				m_right.m_left=this;
			}
		}

		public virtual void untie() {
			if(m_left!=null) {
				m_left.m_right=m_right;
			}
			if(m_right!=null) {
				m_right.m_left=m_left;
			}
		}

		public RowItem Next {
			get {
				return m_right;
			}
		}

		public RowItem Prev {
			get {
				return m_left;
			}
		}

		public virtual void setBaseCoord(double val, int idx) {
			m_base[idx]=val;
		}
	}
}
