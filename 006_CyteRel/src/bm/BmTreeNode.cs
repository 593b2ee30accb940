using System.Windows.Forms;

namespace bm
{
    /// <summary>
    /// Node of the board milling tree of the holes editor: a kind node (NodeType, no data) holds
    /// the nodes of one kind of hole, milling or saw cut, each carrying its object in DataObject.
    /// </summary>
    public class BmTreeNode : TreeNode
    {
        public int NodeType;
        public object DataObject;

        public BmTreeNode(string text) : base(text)
        {
        }
    }
}
