using System;
using System.Windows.Forms;
namespace galveRa
{
	/// <summary>
	/// Tree view node that carries an arbitrary data object.
	/// </summary>
	public class TreeNodeObj : System.Windows.Forms.TreeNode
	{
		// Данные, связанные с нодой - материал, группа матов и т.д.
		private Object m_nodeData;

		// Конструкторы
		public TreeNodeObj() : base()
		{
		}
		public TreeNodeObj(string name) : base(name)
		{
		}
		public Object NodeData
		{
			get
			{
				return m_nodeData;
			}
			set
			{
				m_nodeData = value;
			}
		}
	}
}
