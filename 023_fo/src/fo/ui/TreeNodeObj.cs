/*
 * A TreeNode whose NodeData property reads and writes Tag directly.
 */
using System.Windows.Forms;

namespace fo.ui {
	public class TreeNodeObj: TreeNode{

		public TreeNodeObj(): base() {
		}
		
		public TreeNodeObj(string name): base(name) {
		}
		public object NodeData {
			get {
				return this.Tag;
			}
			set {
				this.Tag = value;
			}
		}

	}

}
