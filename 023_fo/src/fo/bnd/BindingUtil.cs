using System;
using System.Collections.Generic;


namespace fo.bnd
{
	//---------------------------------------------------------------------------
	public class BindingUtil
	{
		private BindingUtil() { }

		//---------------------------------------------------------------------
		public static string getBindingFullName(UserBinding ub)
		{
			if (ub == null || ub.Name == null)
				return null;
			string res = ub.Name;
			// The path is stored root first, so prepending from the last element backwards gives
			// "root/.../Name", e.g. path {"A","B"} and name "X" give "A/B/X".
			string[] path = ub.getPath();
			if (path != null && path.Length > 0)
			{
				for (int i = path.Length - 1; i > -1; i--)
					res = path[i] + '/' + res;
			}
			return res;
		}

		//---------------------------------------------------------------------
		public static string[] getBindingObjPath(BindingTreeNode treeNode)
		{
			if (treeNode == null)
				return null;

			List<string> lst = new List<string>();
			BindingTreeNode p = treeNode.Parent;
			for (; p != null; p = p.Parent)
			{
				lst.Add(p.Name);
			}
			// Если список получился пустым (или состоит только
			// из группы в ветке которой находится аксессуар,
			// то вернуть null.
			if (lst.Count <= 1)
				return null;
			// Ancestors were collected nearest first; reversing puts the root at index 0 so
			// RemoveRange drops the root, not the direct parent.
			lst.Reverse();
			lst.RemoveRange(0, 1);
			return lst.ToArray();
		}
	}
}
