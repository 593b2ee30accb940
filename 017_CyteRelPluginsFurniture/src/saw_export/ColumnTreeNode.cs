using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace CyteRel.Plugins.Furniture.saw_export
{
	/// <summary>
	/// The column tree of ParamForm as its resources keep it (treeView.Nodes): the root and its column nodes, each a
	/// text and a key. Read back it is the TreeNode the dialog adds, with the keys its addNode looks the columns up
	/// by (Mono's TreeNode keeps no key through serialization).
	/// </summary>
	[Serializable]
	public class ColumnTreeNode : IObjectReference
	{
		public string Text, Name;
		public string[] ChildTexts, ChildNames;

		public object GetRealObject(StreamingContext context)
		{
			TreeNode root = new TreeNode(Text);
			root.Name = Name;
			for (int i = 0; i < ChildTexts.Length; i++)
			{
				TreeNode node = new TreeNode(ChildTexts[i]);
				node.Name = ChildNames[i];
				root.Nodes.Add(node);
			}
			return root;
		}
	}
}
