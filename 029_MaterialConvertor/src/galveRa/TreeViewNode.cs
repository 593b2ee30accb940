/*
 * Extends the WinForms TreeNode with an attached ListObject, and each constructor passes straight
 * through to the base. getMaterialThickness reads the thickness only when that object is a
 * MaterialProp.
 */
using System.Windows.Forms;

namespace galveRa
{
    public class TreeViewNode : TreeNode
    {
        private ListObject m_nodeData;

        public TreeViewNode()
        {
        }

        public TreeViewNode(string text)
            : base(text)
        {
        }

        public TreeViewNode(string text, TreeViewNode[] children)
            : base(text, children)
        {
        }

        public TreeViewNode(string text, int imageIndex, int selectedImageIndex)
            : base(text, imageIndex, selectedImageIndex)
        {
        }

        public TreeViewNode(string text, int imageIndex, int selectedImageIndex, TreeViewNode[] children)
            : base(text, imageIndex, selectedImageIndex, children)
        {
        }

        public virtual void setNodeData(ListObject nodeData)
        {
            m_nodeData = nodeData;
        }

        public virtual ListObject getNodeData()
        {
            return m_nodeData;
        }

        /// <summary>
        /// Returns NaN when there is no data or the data is not a MaterialProp. Callers must test
        /// the result with double.IsNaN, because NaN never equals itself.
        /// </summary>
        public double getMaterialThickness()
        {
            if (m_nodeData == null) return double.NaN;
            if (m_nodeData is MaterialProp)
            {
                return (m_nodeData as MaterialProp)._t;
            }
            return double.NaN;
        }
    }
}
