using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// A node of the select-by-name tree that keeps the drawing object it stands for: its id
    /// (0 for the model and layer nodes) and the name it was listed under.
    /// </summary>
    public class TreeNodeData : TreeNode
    {
        public int ObjectID;
        public string ObjectName;

        public TreeNodeData(string text) : base(text)
        {
        }
    }
}
