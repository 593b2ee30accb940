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

		/// <summary>Picture extensions a block's preview image may have, tried in this order.</summary>
		private static readonly string[] IMAGE_EXT = new string[] { ".bmp", ".jpg", ".jpeg", ".png", ".gif" };

		//---------------------------------------------------------------------
		/// <summary>
		/// The preview image of a block of the bank's block folder: the file beside the block with the
		/// block's name and a picture extension ("Dowel.mcr" -> "path\Dowel.bmp"); null when there is none.
		/// </summary>
		public static string getImageName(string path, string blockName)
		{
			if (string.IsNullOrEmpty(blockName))
				return null;
			string baseName = path + System.IO.Path.GetFileNameWithoutExtension(blockName);
			foreach (string ext in IMAGE_EXT)
			{
				if (System.IO.File.Exists(baseName + ext))
					return baseName + ext;
			}
			return null;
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
