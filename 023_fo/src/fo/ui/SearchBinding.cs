/*
 * Searches a tree-node subtree for nodes whose bindings match the given name, code and comment as
 * substrings and the producer exactly. tryFind prepares the query strings according to the
 * case-sensitivity settings, then findInNode walks the subtree recursively and appends every match
 * to one shared list. Nodes with children are matched only by their display text and only when
 * name is the sole criterion. Leaves are matched through a Tag of type UserBinding or
 * CommonBinding. containPartly does the substring test and lowercases the tested text when the
 * matching setting is off.
 */
using System;
using System.Collections.Generic;

namespace fo.ui
{
  public class SearchBinding
  {
    public SearchBinding()
    {
    }

    public List<System.Windows.Forms.TreeNode> tryFind(System.Windows.Forms.TreeNode sel, string name, 
                                        string code, string comment, string produser)
    {
      // When a field's case-sensitive setting is off, the query is lowercased once here and
      // containPartly lowercases each tested text to match; name, code and comment must then be
      // non-null, while produser is never lowercased because it is compared exactly.
      if (!SearchBindingFormSettings.Default.SearchNameRegister)
      {
        name = name.ToLower();
      }
      if (!SearchBindingFormSettings.Default.SearchCodeRegister)
      {
        code = code.ToLower();
      }
      if (!SearchBindingFormSettings.Default.SearchCommentRegister)
      {
        comment = comment.ToLower();
      }
      List<System.Windows.Forms.TreeNode> nodeList = new List<System.Windows.Forms.TreeNode>();
      // A null start node yields an empty list, not null.
      if (sel!=null)
      {
        findInNode(sel, nodeList, name, code, comment, produser);
      }
      return nodeList;
    }

    private void findInNode(System.Windows.Forms.TreeNode root, List<System.Windows.Forms.TreeNode> nodeList,
                            string name, string code, string comment, string produser)
    {
      if (root==null)
      {
        return;
      }
      bool prt_name = !String.IsNullOrEmpty(name);
      bool prt_code = !String.IsNullOrEmpty(code);
      bool prt_comment = !String.IsNullOrEmpty(comment);
      bool prt_produser = !String.IsNullOrEmpty(produser);

      // Branch nodes are tested only when name is the only filled criterion; otherwise only leaves
      // can match.
      bool findByName = prt_name && !prt_code && !prt_comment && !prt_produser;

      // A node with children counts as a group: it may be tested by its text, it is then recursed
      // into, and its Tag is never checked.
      if (root.FirstNode!=null)
      {
        if (findByName)
        {
          string test = root.Text;
          if (containPartly(test, name, !SearchBindingFormSettings.Default.SearchNameRegister))
          {
            nodeList.Add(root);
          }
        }
        for (System.Windows.Forms.TreeNode i = root.FirstNode; i != null; i = i.NextNode)
        {
          findInNode(i, nodeList, name, code, comment, produser);
        }
        return;
      }
      // Leaves without a Tag are skipped.
      if (root.Tag == null)
      {
        return;
      }
      
      // Each test defaults to true, so an empty criterion passes; checks run in the order name,
      // code, comment, producer, and later ones are skipped once an earlier one fails.
      bool test_name = true;
      bool test_code = true;
      bool test_produser = true;
      bool test_comment = true;

      fo.bnd.UserBinding uBinding = root.Tag as fo.bnd.UserBinding;
      if (uBinding!=null)
      {
        if (prt_name)
        {
      			string test = uBinding.Name;
            test_name = containPartly(test, name, !SearchBindingFormSettings.Default.SearchNameRegister);
        }
        if (test_name)
        {
          if (prt_code)
          {
      				string test = uBinding.Code;
              test_code = containPartly(test, code, !SearchBindingFormSettings.Default.SearchCodeRegister);
          }
        }
        if (test_name && test_code)
        {
          if (prt_comment)
          {
      				string test = uBinding.Comment;
              test_comment = containPartly(test, comment, !SearchBindingFormSettings.Default.SearchCommentRegister);
          }
        }
        if (test_name && test_code && test_comment)
        {
          if (prt_produser)
          {
            // A user binding with no producer fails whenever a producer is searched for.
            if (uBinding.Producer != null)
            {
      					string test = uBinding.Producer.Name;
                test_produser = (produser == test);
            }
            else
            {
              test_produser = false;
            }
          }
        }
      }
      else
      {
        CommonBinding l_binding = root.Tag as CommonBinding;
        // Tags of any other type are ignored.
        if (l_binding==null)
        {
          return;
        }
        if (prt_name)
        {
    			string test = l_binding.Name;
            test_name = containPartly(test, name, !SearchBindingFormSettings.Default.SearchNameRegister);
        }
        if (test_name)
        {
          if (prt_code)
          {
      				string test = l_binding.code;
              test_code = containPartly(test, code, !SearchBindingFormSettings.Default.SearchCodeRegister);
          }
        }
        if (test_name && test_code)
        {
          if (prt_comment)
          {
      				string test =  l_binding.comment;
              test_comment = containPartly(test, comment, !SearchBindingFormSettings.Default.SearchCommentRegister);
          }
        }
        if (test_name && test_code && test_comment)
        {
          if (prt_produser)
          {
      				String test = l_binding.produser;
              // Producer matching is exact and case-sensitive, unlike the substring tests on the
              // other fields.
              test_produser = (produser == test);
          }
        }
      }
      if (test_name && test_code && test_comment && test_produser)
      {
        nodeList.Add(root);
      }
    }

    /// <summary>
    /// Returns whether original occurs in test, trying every start offset; for example, test "oak
    /// board" (9 chars) and original "board" (5) give delta 4 and offsets 0 to 4, matching at 4. A
    /// test shorter than the query returns false.
    /// </summary>
    private bool containPartly(string test, string original, bool lower)
    {
      // Only the tested text is lowercased here; the query was already lowercased in tryFind.
      if (lower)
      {
        test=test.ToLower();
      }
      int original_length = original.Length;
      int test_length = test.Length;
      int delta = test_length - original_length;
      if (delta==0)
      {
        return (test==original);
      }
      if (delta>0)
      {
        for (int i=0; i<=delta; i++)
        {
          string slise = test.Substring(i, original_length);
          if (slise==original)
          {
            return true;
          }
        }
      }
      return false;
    }
  }
}
