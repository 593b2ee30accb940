using wf = System.Windows.Forms;
namespace CyteRel.Plugins.Furniture.FurBnd
{
    /// <summary>
    /// Узел кромочного дерева
    /// </summary>
    public class BndTreeNode : wf.TreeNode
    {
        /// <summary>
        ///  Признак развернутости узла
        /// </summary>
        protected internal bool
            m_expanded = false;

        private int
            m_nodeType;

         /// <summary>
        /// Тип объекта в узле.
        /// Используется в как признак принадлежности с типом группы
        /// </summary>
        public int NodeType
        {
            // Group membership is decided by comparing this code with a group's type.
            get { return m_nodeType; }
            set { m_nodeType = value; }
        }

        private object
            m_obj;
        /// <summary>
        /// Цепляем данные к к узлу
        /// </summary>
        public object NodeData
        {
            // Not copied. The caller keeps ownership of the attached object.
            get { return m_obj; }
            set { m_obj = value; }
        }

        public BndTreeNode()
            : base()
        {
        }

        public BndTreeNode(string text)
            : base(text)
        {
        }

        public BndTreeNode(string text, BndTreeNode[] children)
            : base(text, children)
        {
        }

        public BndTreeNode(string text, int imageIndex, int selectedImageIndex)
            : base(text, imageIndex, selectedImageIndex)
        {

        }

        public BndTreeNode(string text, int imageIndex, int selectedImageIndex, wf.TreeNode[] children)
            : base(text, imageIndex, selectedImageIndex, children)
        {
        }

        /// <summary>
        /// Развертывание узла 
        /// </summary>
        public virtual void Expand()
        {
            base.Expand();
            m_expanded = true;
        }

        /// <summary>
        /// Свертывание узла
        /// </summary>
        public virtual void Collapse()
        {
            base.Collapse();
            m_expanded = false;
        }
    }
}
