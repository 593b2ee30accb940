using System;
using System.Windows.Forms;

namespace fo.material
{
	/// <summary>
	/// Модифицированный тип TreeNode. 
	/// </summary>
	public class TreeViewNode : TreeNode
	{
		/// <summary>
		/// Данные узла
		/// </summary>
		private	ListObject	m_nodeData;

		public TreeViewNode() : base()
		{
		}

		public TreeViewNode(string text) : base(text)
		{
		}

		public TreeViewNode(string text, TreeViewNode[] children) : base(text, children)
		{
		}

		public TreeViewNode(string text, System.Int32 imageIndex, System.Int32 selectedImageIndex) : base(text, imageIndex, selectedImageIndex)
		{
		}

		public TreeViewNode(string text, int imageIndex, int selectedImageIndex, TreeViewNode[] children) : base(text, imageIndex, selectedImageIndex, children)
		{
		}

		public ListObject NodeData
		{
			get { return m_nodeData; }
			set { m_nodeData = value; }
		}

		/// <summary>
		/// Возвращает толщину материала, если текущий узел относится к одному из листовых
		/// материалов
		/// </summary>
		public double getMaterialThickness()
		{
			if (m_nodeData != null) 
			{
				if (m_nodeData is MaterialProp) {
					return ((MaterialProp)m_nodeData)._t;
				}
				return double.NaN;
			}
			return double.NaN;
		}
	}
}
