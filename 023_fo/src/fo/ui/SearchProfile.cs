using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ContBase;
using fo.material;

namespace fo.ui
{
  /// <summary>
  /// Finds the profiles of a profile tree view that match the search form's criteria, as
  /// SearchMaterial does for materials. In the section tree the nodes carry ContourTreeNode tags
  /// and match by name; in the assortment tree (assortment set) they are TreeViewNodes whose data is
  /// an Assortment, matched by name, code, comment and producer. Folders match by their name when
  /// inFolders is set and the name is the only criterion.
  /// </summary>
  public class SearchProfile
  {
    public List<TreeNode> tryFind(TreeNode sel, string name, string code, string comment, string produser,
                                  bool assortment, bool inFolders)
    {
      SearchProfileFormSettings s = SearchProfileFormSettings.Default;
      bool nameCase = assortment ? s.AssortmentNameRegister : s.SearchNameRegister;
      if (!nameCase) name = name.ToLower();
      if (!s.SearchCodeRegister) code = code.ToLower();
      if (!s.SearchCommentRegister) comment = comment.ToLower();
      List<TreeNode> nodeList = new List<TreeNode>();
      if (sel != null)
      {
        findInNode(sel, nodeList, name, code, comment, produser, assortment, inFolders, nameCase);
      }
      return nodeList;
    }

    private void findInNode(TreeNode root, List<TreeNode> nodeList, string name, string code, string comment,
                            string produser, bool assortment, bool inFolders, bool nameCase)
    {
      bool prt_name = !String.IsNullOrEmpty(name);
      bool prt_code = !String.IsNullOrEmpty(code);
      bool prt_comment = !String.IsNullOrEmpty(comment);
      bool prt_produser = !String.IsNullOrEmpty(produser);
      if (root.FirstNode != null)
      {
        if (inFolders && prt_name && !prt_code && !prt_comment && !prt_produser
            && containPartly(root.Text, name, !nameCase))
        {
          nodeList.Add(root);
        }
        for (TreeNode i = root.FirstNode; i != null; i = i.NextNode)
        {
          findInNode(i, nodeList, name, code, comment, produser, assortment, inFolders, nameCase);
        }
        return;
      }
      if (!assortment)
      {
        ContourTreeNode cn = root.Tag as ContourTreeNode;
        if (cn == null || cn.Data == null) return;
        if (prt_name && !containPartly(cn.Data.Name, name, !nameCase)) return;
        nodeList.Add(root);
        return;
      }
      TreeViewNode tn = root as TreeViewNode;
      Assortment a = tn == null ? null : tn.NodeData as Assortment;
      if (a == null) return;
      if (prt_name && !containPartly(a.Name, name, !nameCase)) return;
      if (prt_code && !containPartly(a.Code, code, !SearchProfileFormSettings.Default.SearchCodeRegister)) return;
      if (prt_comment && !containPartly(a.Comments, comment, !SearchProfileFormSettings.Default.SearchCommentRegister)) return;
      if (prt_produser && (a.Producer == null || a.Producer.Name != produser)) return;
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
