namespace fo.material
{
    /// <summary>
    /// A named set of favourite materials: its own material tree with the same category nodes as
    /// the bank's, and whether it is the set in use.
    /// </summary>
    public class FavTreeContainer : ListObject
    {
        private bool m_current;
        private MatTreeNode m_tree;

        public FavTreeContainer() : this(string.Empty)
        {
        }

        public FavTreeContainer(string name) : base(name)
        {
            m_tree = MaterialUtil.initMaterialTreeNode();
        }

        public bool Current
        {
            get { return m_current; }
            set { m_current = value; }
        }

        public virtual MatTreeNode getTreeNode()
        {
            return m_tree;
        }
    }
}
