/*
 * Holds two integer identifiers, a parent ID and an object ID; the parameterless constructor sets
 * both to -1.
 */
namespace CyteRel.Plugins.Furniture.paneldrawing {
	public class ItemID {
		private int m_parentID;
		private int m_objID;
		
		public ItemID() : this(-1, -1) {}
		
		public ItemID(int parentID, int objID) {
			ParentID = parentID;
			ObjectID = objID;
		}
		
		public int ParentID {
			get { return m_parentID; }
			set {
				m_parentID = value;
			}
		}
		
		public int ObjectID {
			get { return m_objID; }
			set {
				m_objID = value;
			}
		}
	}
}
