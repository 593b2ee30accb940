using System;
using System.Collections.Generic;
using System.Windows.Forms;
using fo.material;

namespace fo.ui
{
  /// <summary>
  /// Finds the materials of a material tree view that match the search form's criteria, as
  /// SearchBinding does for bindings: name, code and comment contain the text (case as the
  /// search form settings say), the producer is the same and the thickness is equal. Folders
  /// match by their name when inFolders is set and the name is the only criterion.
  /// </summary>
  public class SearchMaterial
  {
    public List<TreeNode> tryFind(TreeNode sel, string name, string code, string comment, string produser,
                                  double thickness, bool inFolders)
    {
      if (!SearchMaterialFormSettings.Default.SearchNameRegister) name = name.ToLower();
      if (!SearchMaterialFormSettings.Default.SearchCodeRegister) code = code.ToLower();
      if (!SearchMaterialFormSettings.Default.SearchCommentRegister) comment = comment.ToLower();
      List<TreeNode> nodeList = new List<TreeNode>();
      if (sel != null)
      {
        findInNode(sel, nodeList, name, code, comment, produser, thickness, inFolders);
      }
      return nodeList;
    }

    private void findInNode(TreeNode root, List<TreeNode> nodeList, string name, string code, string comment,
                            string produser, double thickness, bool inFolders)
    {
      bool prt_name = !String.IsNullOrEmpty(name);
      bool prt_code = !String.IsNullOrEmpty(code);
      bool prt_comment = !String.IsNullOrEmpty(comment);
      bool prt_produser = !String.IsNullOrEmpty(produser);
      bool prt_thickness = !Double.IsNaN(thickness);
      if (root.FirstNode != null)
      {
        if (inFolders && prt_name && !prt_code && !prt_comment && !prt_produser && !prt_thickness
            && containPartly(root.Text, name, !SearchMaterialFormSettings.Default.SearchNameRegister))
        {
          nodeList.Add(root);
        }
        for (TreeNode i = root.FirstNode; i != null; i = i.NextNode)
        {
          findInNode(i, nodeList, name, code, comment, produser, thickness, inFolders);
        }
        return;
      }
      MatTreeNode node = root.Tag as MatTreeNode;
      MaterialProp mp = node == null ? null : node.Data as MaterialProp;
      if (mp == null)
      {
        return;
      }
      if (prt_name && !containPartly(mp.Name, name, !SearchMaterialFormSettings.Default.SearchNameRegister)) return;
      if (prt_code && !containPartly(mp.code, code, !SearchMaterialFormSettings.Default.SearchCodeRegister)) return;
      if (prt_comment && !containPartly(mp.comments, comment, !SearchMaterialFormSettings.Default.SearchCommentRegister)) return;
      if (prt_produser && (mp.producer == null || mp.producer.Name != produser)) return;
      if (prt_thickness && Math.Abs(mp._t - thickness) >= FurnitureObject.tolerance) return;
      nodeList.Add(root);
    }

    private static bool containPartly(string test, string original, bool lower)
    {
      if (test == null) return false;
      if (lower) test = test.ToLower();
      return test.Contains(original);
    }
  }
}
