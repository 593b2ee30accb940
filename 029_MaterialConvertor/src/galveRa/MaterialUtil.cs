using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace galveRa {
  /// <summary>
  /// Summary description for MaterialUtil.
  /// </summary>
  public class MaterialUtil {
    /// <summary>
    /// The material delimiter
    /// </summary>
    public const char MATERIAL_DELIMITER = '\\';

    //Only static members
    private MaterialUtil() {}

    /// <summary>
    /// Initializes the material tree node.
    /// </summary>
    /// <returns></returns>
    public static MatTreeNode initMaterialTreeNode() {
      // The root and its five category folders. Material paths begin with one of these folder
      // names.
      var tree = new MatTreeNode("ROOTNAME");

      tree.addNode(new MatTreeNode("MAT_BOARD"));
      tree.addNode(new MatTreeNode("MAT_PLANE"));
      tree.addNode(new MatTreeNode("MAT_EDGE"));
      tree.addNode(new MatTreeNode("MAT_ASSORTMENT"));
      tree.addNode(new MatTreeNode("MAT_ACCESSORYMAT"));

      return tree;
    }

    /// <summary>
    /// Creates the tree.
    /// </summary>
    /// <param name="treeNode">The tree node.</param>
    /// <param name="matNode">The mat node.</param>
    /// <param name="matImg">The mat img.</param>
    /// <param name="folderImg">The folder img.</param>
    public static void createTree(TreeViewNode treeNode, MatTreeNode matNode, int matImg, int folderImg) {
      for (MatTreeNode crNode = matNode.FirstNode; crNode != null; crNode = crNode.NextNode) {
        ListObject obj = crNode.Data;
        var tmp = new TreeViewNode(obj.Name);
        tmp.setNodeData(obj);

        // Set index image
        int mindex = obj is MaterialProp ? matImg : folderImg;
        tmp.ImageIndex = mindex;
        tmp.SelectedImageIndex = mindex;

        treeNode.Nodes.Add(tmp);
        createTree(tmp, crNode, matImg, folderImg);
      }
    }

    /// <summary>
    /// Creates the tree.
    /// </summary>
    /// <param name="treeNode">The tree node.</param>
    /// <param name="matNode">The mat node.</param>
    ///
    public static void createTree(TreeViewNode treeNode, MatTreeNode matNode) {
      createTree(treeNode, matNode, 2, 0);
    }

    /// <summary>
    /// Creates the tree.
    /// </summary>
    /// <param name="treeNode">The tree node.</param>
    /// <param name="matNode">The mat node.</param>
    /// <param name="expand">if set to <c>true</c> [expand].</param>
    public static void createTree(TreeViewNode treeNode, MatTreeNode matNode, bool expand) {
      for (MatTreeNode crNode = matNode.FirstNode; crNode != null; crNode = crNode.NextNode) {
        ListObject obj = crNode.Data;
        var tmp = new TreeViewNode(obj.Name);
        tmp.setNodeData(obj);
        // Set index image
        int mindex;
        if (obj is MaterialProp) {
          mindex = 2;
        }
        else {
          // Folders get image 1 when expand is set and 0 otherwise. Materials always get 2.
          mindex = expand ? 1 : 0;
        }

        treeNode.Nodes.Add(tmp);

        createTree(tmp, crNode, expand);
        tmp.ImageIndex = mindex;
        tmp.SelectedImageIndex = mindex;
      }
    }

    /// <summary>
    /// Gets the old material.
    /// </summary>
    /// <param name="material">The material.</param>
    /// <param name="treeNode">The tree node.</param>
    /// <returns></returns>
    public static MatTreeNode getOldMaterial(Material material, MatTreeNode treeNode) {
      int list = treeNode.getNodeCount();

      if (list == 0) {
        return null;
      }

      MatTreeNode node = treeNode.FirstNode;
      for (int i = 0; i < list; i++) {
        ListObject obj = node.Data;

        // A usedCount of -1000 marks the folder that old materials live in. Only the first such
        // top-level folder is searched, and only its direct children by name.
        if (obj != null &&
            obj.usedCount == -1000) {
          MatTreeNode cn = node.find(material.m_name);

          return cn;
        }

        node = node.NextNode;
      }

      return null;
    }

    /// <summary>
    /// Gets the mat tree node.
    /// </summary>
    /// <param name="fom">The fom.</param>
    /// <param name="treeNode">The tree node.</param>
    /// <returns></returns>
    public static MatTreeNode getMatTreeNode(FurObjectMat fom, MatTreeNode treeNode) {
      if (fom == null || fom.ToString() == null || treeNode == null) {
        return null;
      }

      if (fom is Material) {
        var mat = (Material)fom;
        if (mat.oldMaterial) {
          return getOldMaterial(mat, treeNode);
        }
      }

      // Old-format materials are looked up by name alone. All others are looked up by their stored
      // folder path plus name.
      MatTreeNode node = MatTreeNode.getMaterialTreeNode(fom.m_path, fom.ToString(), treeNode);
      if (node == null) {
        return null;
      }

      var data = node.Data as MaterialProp;
      //материал у нас будет только листом
      return data is MaterialProp ? node : null;
    }

    /// <summary>
    /// Find  material in the tree whose path is indicated in the material
    /// </summary>
    /// <param name="fom">The fom.</param>
    /// <param name="treeNode">The tree node.</param>
    /// <returns></returns>
    public static bool findMaterial(FurObjectMat fom, MatTreeNode treeNode) {
      // A null material counts as found.
      if (fom == null) {
        return true;
      }

      MatTreeNode node = getMatTreeNode(fom, treeNode);
      if (node == null) {
        return false;
      }

      if (node.Data is MaterialProp) {
        // fom is cast to Material here, so any other FurObjectMat subtype that reaches this point
        // throws.
        var mat = (Material)fom;

        mat.m_matProp = (MaterialProp)node.Data;
        mat.m_price = mat.m_matProp.price;
        mat.type = mat.m_matProp.type;
        mat.m_thickness = mat.m_matProp._t;
        return true;
      }

      return false;
    }

    /// <summary>
    /// returns the way you get to a material
    /// </summary>
    /// <param name="treeNode">The tree node.</param>
    /// <returns></returns>
    public static string[] getMaterialObjPath(MatTreeNode treeNode) {
      if (treeNode == null) {
        return null;
      }

      var folders = new List<string>();

      for (MatTreeNode child = treeNode.Parent; child != null; child = child.Parent) {
        folders.Add(child.Data.Name);
      }
      // Частная реализация. Сет тиражей и материалов.
      if (folders.Count <= 2) {
        return null;
      }
      
      folders.Reverse();
      folders.RemoveRange(0,2);
      return folders.ToArray();
    }
    
    /// <summary>
    /// Gets the fur object mat.
    /// </summary>
    /// <param name="node">The node.</param>
    /// <returns></returns>
    public static FurObjectMat getFurObjectMat(MatTreeNode node) {
      ListObject prop = node.Data;
      string[] path = getMaterialObjPath(node);

      if (prop is MaterialProp) {
        return new Material((MaterialProp)prop, path);
      }

      return null;
    }

    /// <summary>
    /// Retrives the material that matches the supplied TreeNode
    /// Property set to (name_material, x, path)
    /// </summary>
    /// <param name="node">The node.</param>
    /// <param name="tree">The tree.</param>
    /// <returns></returns>
    public static Material getMaterial(TreeViewNode node, MatTreeNode tree) {
      if (node == null
          || tree == null) {
        return null;
      }

      // We list all node names to the root node
      var folderNames = new List<string>();
      // The root name stays at index 0. Each TreeView ancestor is inserted at 1, so the topmost
      // ancestor ends up right after the root.
      folderNames.Add(tree.Data.Name);

      TreeNode treeNode;
      for (treeNode = node; treeNode != null; treeNode = treeNode.Parent) {
        folderNames.Insert(1, treeNode.Text);
      }

      string[] actualPath = folderNames.ToArray();
      MatTreeNode actualNode = tree.getNode(actualPath);

      //Путь указывает на папку ( не материалы )
      if (actualNode == null || !(actualNode.Data is MaterialProp)) {
        return null;
      }

      string[] path;
      // Three elements means root, category and material, so there is no folder path. For example,
      // {"ROOTNAME","MAT_BOARD","A","B","X"} gives path {"A","B"}.
      if (actualPath.Length == 3) {
        path = null;

      }
      else {
        path = new string[actualPath.Length - 3];

        for (int i = 2; i < actualPath.Length - 1; i++) {
          path[i - 2] = new StringBuilder(actualPath[i]).ToString();
        }
      }
      return new Material((MaterialProp)actualNode.Data, path);
    }

    /// <summary>
    /// Ищет по путь найденый материал и возвравщает его
    /// </summary>
    /// <param name="material">The material.</param>
    /// <param name="treeNode">The tree node.</param>
    /// <param name="tree">The tree.</param>
    /// <returns></returns>
    public static TreeViewNode getMaterialNode(Material material, TreeViewNode treeNode, MatTreeNode tree) {
      if (material == null || material.m_matProp == null) {
        return null;
      }

      // The same index walk as MatTreeNode.getMaterialNode. pLength is the path length plus one.
      int pLength = 1;
      if (material.m_path != null) {
        pLength += material.m_path.Length;
      }

      var nodesOnLevel = new int[pLength];
      MatTreeNode curNode = getMatTreeNode(material, tree);
      if (curNode == null) {
        return null;
      }

      for (int i = 0; i < pLength; i++) {
          nodesOnLevel[i] = curNode.getIndex();
        
        curNode = curNode.Parent;
      }

      //Retrieve the parent tree index
      TreeNode nextTreeNode = treeNode.Nodes[nodesOnLevel[pLength - 1]];
      for (int i = pLength - 2; i > -1; i--) {
        nextTreeNode = nextTreeNode.Nodes[nodesOnLevel[i]];
      }

      return (TreeViewNode)nextTreeNode;
    }

    /// <summary>
    /// Computes the material thickness
    /// </summary>
    /// <param name="material">The material.</param>
    /// <returns></returns>
    public static double getMaterialThickness(Material material) {
      // A missing material or property counts as zero thickness, so the three-material sum still
      // works.
      if (material == null || material.m_matProp == null) {
        return 0;
      }

      return (double)material.m_matProp._t;
    }

    /// <summary>
    /// Computes the material thickness
    /// </summary>
    /// <param name="mat1">The mat1.</param>
    /// <param name="mat2">The mat2.</param>
    /// <param name="mat3">The mat3.</param>
    /// <returns></returns>
    public static double getMaterialThickness(Material mat1, Material mat2, Material mat3) {
      return getMaterialThickness(mat1) + getMaterialThickness(mat2) + getMaterialThickness(mat3);
    }

    /// <summary>
    /// Gets the material's name with path
    /// </summary>
    /// <param name="mat">The mat.</param>
    /// <param name="NOMAT">The NOMAT.</param>
    /// <returns></returns>
    public static string getMaterialFullName(FurObjectMat mat, string NOMAT) {
      if (mat == null || mat.ToString() == null) {
        return String.Copy(NOMAT);
      }
      return getMaterialFullName(mat.ToString(), mat.m_path, true, NOMAT);
    }

    /// <summary>
    /// Gets the main currency.
    /// </summary>
    /// <param name="currencyList">The currency list.</param>
    /// <returns></returns>
    public static CurrencyProp getMainCurrency(ListMat currencyList) {
      if (currencyList == null) {
        return null;
      }

      int size = currencyList.ItemsNumber;

      if (size == 0) {
        return null;
      }

      // The list is flushed before it is read by index.
      currencyList.flush();

      for (int i = 0; i < size; i++) {
        ListObject obj = currencyList.getItem(i);

        if (obj != null) {
          // Every non-null item is cast to CurrencyProp. The first one with main set is returned.
          var cp = (CurrencyProp)obj;

          if (cp.main) {
            return cp;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Gets the material full name.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="path">The path.</param>
    /// <param name="withPath">if set to <c>true</c> [with path].</param>
    /// <param name="noMat">The noMat.</param>
    /// <returns></returns>
    public static string getMaterialFullName(string name, string[] path, bool withPath, string noMat) {
      if (name == null) {
        return String.Copy(noMat);
      }

      string fMatName = name;

      if (path != null && path.Length > 0) {
        if (withPath) {
          // Folders are prepended from the innermost outward, joined with a backslash. For
          // example, path {"A","B"} and name "X" give "A\B\X". Without withPath, the bare name is
          // returned.
          for (int i = path.Length - 1; i > -1; i--) {
            fMatName = path[i] + MATERIAL_DELIMITER + fMatName;
          }
        }
      }
      return fMatName;
    }

    /// <summary>
    /// Determines whether [is material have thickness attr] [the specified type].
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>
    /// 	<c>true</c> if [is material have thickness attr] [the specified type]; otherwise, <c>false</c>.
    /// </returns>
    public static bool isMaterialHaveThicknessAttr(int type) {
      // A type outside the listed constants throws InvalidEnumArgumentException rather than
      // returning false. The same applies to the two switches below.
      switch (type) {
        case MaterialType.BOARD:
          return true;
        case MaterialType.PLANE:
          return true;
        case MaterialType.CROSSBAR:
          return true;
        case MaterialType.EDGE:
          return false;
        case MaterialType.ASSORTMENT:
          return true;
        case MaterialType.ACCESSORY:
          return false;
        case MaterialType.MATERIAL:
          return false;
        case MaterialType.USER:
          return true;
        default:
          throw new InvalidEnumArgumentException("type",
                                                 type,
                                                 typeof(MaterialType));
      }
    }

    /// <summary>
    /// Determines whether [is material have only len] [the specified type].
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>
    /// 	<c>true</c> if [is material have only len] [the specified type]; otherwise, <c>false</c>.
    /// </returns>
    public static bool isMaterialHaveOnlyLen(int type) {
      switch (type) {
        case MaterialType.BOARD:
          return false;
        case MaterialType.PLANE:
          return false;
        case MaterialType.CROSSBAR:
          return false;
        case MaterialType.EDGE:
          return true;
        case MaterialType.ASSORTMENT:
          return false;
        case MaterialType.ACCESSORY:
          return true;
        case MaterialType.MATERIAL:
          return false;
        case MaterialType.USER:
          return false;
        default:
          throw new InvalidEnumArgumentException("type",
                                                 type,
                                                 typeof(MaterialType));
      }
    }

    /// <summary>
    /// Determines whether [is material have A_B] [the specified type].
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>
    /// 	<c>true</c> if [is material have A_B] [the specified type]; otherwise, <c>false</c>.
    /// </returns>
    public static bool isMaterialHaveA_B(int type) {
      switch (type) {
        case MaterialType.BOARD:
          return true;
        case MaterialType.PLANE:
          return true;
        case MaterialType.CROSSBAR:
          return true;
        case MaterialType.EDGE:
          return false;
        case MaterialType.ASSORTMENT:
          return false;
        case MaterialType.ACCESSORY:
          return false;
        case MaterialType.MATERIAL:
          return false;
        case MaterialType.USER:
          return true;
        default:
          throw new InvalidEnumArgumentException("type",
                                                 type,
                                                 typeof(MaterialType));
      }
    }
  }
}
