/*
 * Static helpers for the material catalogue tree (MatTreeNode). They build the empty catalogue
 * skeleton, copy catalogue subtrees into Windows Forms tree view nodes, and look up catalogue
 * nodes for a material's stored path and name, binding the found MaterialProp or Assortment back
 * onto the material. Paths leave out the catalogue root and the category level, so
 * getMaterialObjPath, getMaterial, getMaterialNode and getMaterialFullName all agree on that
 * layout. The file also holds per-type attribute tables and helpers for favourites and currencies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using static SupportClass;

namespace fo.material
{
    /// <summary>
    /// Used only through its static members; the private constructor prevents creating instances.
    /// </summary>
    public class MaterialUtil
    {
        /// <summary>
        /// Separates folder names in material full names.
        /// </summary>
        public const char MATERIAL_DELIMITER = '\\';

        private MaterialUtil()
        {
        }
        #region create tree WHITOUT images
        /// <summary>
        /// create tree WHITOUT images
        /// </summary>
        public static MatTreeNode initMaterialTreeNode()
        {
            // The root gets eight category children, added in a fixed order; the path helpers
            // below skip this root and the category level.
            MatTreeNode node = new MatTreeNode("ROOTNAME");
            node.addNode(new MatTreeNode("MAT_BOARD"));
            node.addNode(new MatTreeNode("MAT_PLANE"));
            node.addNode(new MatTreeNode("MAT_EDGE"));
            node.addNode(new MatTreeNode("MAT_PROFILE"));
            node.addNode(new MatTreeNode("MAT_PROFILE_COVERING"));
            node.addNode(new MatTreeNode("MAT_ASSORTMENT"));
            node.addNode(new MatTreeNode("MAT_ACCESSORYMAT"));
            node.addNode(new MatTreeNode("MAT_SALON"));
            return node;
        }
        #endregion

        #region create tree
        /// <summary>
        /// create tree
        /// </summary>
        public static void createTree(TreeViewNode treeNode, MatTreeNode matNode, int matImg, int folderImg)
        {
            ListObject @object = null;
            TreeViewNode tVwNode = null;
            // Walks the children of matNode depth-first. Each child becomes a view node whose
            // NodeData is the catalogue object, so the view tree keeps the same child order as the
            // catalogue.
            for (MatTreeNode tNode = matNode.FirstNode; tNode != null; tNode = tNode.NextNode)
            {
                @object = tNode.Data;
                tVwNode = new TreeViewNode(@object.Name);
                tVwNode.NodeData = @object;
                // Leaf items (materials and assortments) get matImg, and every other node gets
                // folderImg.
                int img = ((@object is MaterialProp) || (@object is Assortment)) ? matImg : folderImg;
                tVwNode.ImageIndex = img;
                tVwNode.SelectedImageIndex = img;
                treeNode.Nodes.Add(tVwNode);
                createTree(tVwNode, tNode, matImg, folderImg);
            }
        }
        /// <summary>
        /// create tree
        /// </summary>
        public static void createTree(TreeViewNode treeNode, MatTreeNode matNode)
        {
            createTree(treeNode, matNode, 2, 0);
        }
        /// <summary>
        /// create tree
        /// </summary>
        public static void createTree(TreeViewNode treeNode, MatTreeNode matNode, bool expand)
        {
            // Image 2 marks a material or assortment. Other nodes get 1 when expand is true and 0
            // otherwise.
            ListObject @object = null;
            TreeViewNode tVwNode = null;
            for (MatTreeNode tNode = matNode.FirstNode; tNode != null; tNode = tNode.NextNode)
            {
                @object = tNode.Data;
                tVwNode = new TreeViewNode(@object.Name);
                tVwNode.NodeData = @object;
                int img = 0;
                if ((@object is MaterialProp) || (@object is Assortment)) img = 2;
                else if (expand) img = 1;
                treeNode.Nodes.Add(tVwNode);
                createTree(tVwNode, tNode, expand);
                tVwNode.ImageIndex = img;
                tVwNode.SelectedImageIndex = img;
            }
        }
        #endregion
        #region get material
        /// <summary>
        /// get old fashion material tree node
        /// </summary>
        public static MatTreeNode getOldMaterial(Material material, MatTreeNode treeNode)
        {
            // Looks only at top-level children of treeNode. The first one whose data has usedCount
            // -1000 is searched by material.m_name; if no such child exists, the result is null.
            int count = treeNode.getNodeCount();
            if (count == 0) return null;
            MatTreeNode mtNode = treeNode.FirstNode;
            for (int i = 0; i < count; i++)
            {
                ListObject listObj = mtNode.Data;
                if (listObj!=null && listObj.usedCount == -1000)//special value of old material node
                {
                    return mtNode.find(material.m_name);
                }
                mtNode = mtNode.NextNode;
            }
            return null;
        }

        /// <summary>
        /// get material tree node for FurObjectMat by its m_path
        /// </summary>
        public static MatTreeNode getMatTreeNode(FurObjectMat fom, MatTreeNode treeNode)
        {
            // Old-style materials are looked up by name under the special node. Everything else is
            // found by its stored path and name, and the result is kept only if the node holds a
            // material or assortment, not a folder.
            if (fom == null || fom.ToString() == null || treeNode == null) return null;
            Material material = null;
            if (fom is Material)
            {
                material = (Material)fom;
                if (material.oldMaterial) return getOldMaterial(material, treeNode);
            }
            MatTreeNode matTree = MatTreeNode.getMaterialTreeNode(fom.m_path, fom.ToString(), treeNode);
            if (matTree == null) return null;
            ListObject listObj = matTree.Data;
            if ((listObj is MaterialProp) || (listObj is Assortment)) return matTree;
            else return null;
        }

        /// <summary>
        /// find and set material data from base (material tree node)
        /// </summary>
        /// <returns>false material not found</returns>
        public static bool findMaterial(FurObjectMat fom, MatTreeNode treeNode)
        {
            return findMaterial(fom, treeNode, null);
        }
        
        /// <summary>
        /// find and set material data from base (material tree node)
        /// </summary>
        /// <param name="alternative">assign alternative material to material (if we cannot find corresponding material)</param>
        /// <returns>false material not found</returns>
        public static bool findMaterial(FurObjectMat fom, MatTreeNode treeNode, MatTreeNode alternative)
        {
            // A null material counts as found. The alternative tree is searched only when the main
            // tree has no match.
            if (fom == null) return true;
            MatTreeNode matTree = getMatTreeNode(fom, treeNode);
            if (matTree == null && alternative != null) matTree = getMatTreeNode(fom, alternative);
            if (matTree == null) return false;
            // A MaterialProp node requires fom to be a Material, and an Assortment node requires a
            // ProfileAssortment; otherwise the cast throws InvalidCastException. Price, type and
            // thickness are copied from the catalogue item onto the material.
            if (matTree.Data is MaterialProp)
            {
                Material material = (Material)fom;
                material.m_matProp = (MaterialProp)matTree.Data;
                material.m_price = material.m_matProp.price;
                material._type = material.m_matProp._type;
                material.m_thickness = material.m_matProp._t;//thickness
                return true;
            }
            if (matTree.Data is Assortment)
            {
                ProfileAssortment profAssort = (ProfileAssortment)fom;
                Assortment asst = (Assortment)matTree.Data;
                profAssort.Assortment = asst;
                profAssort.m_price = asst.Price;
                return true;
            }
            return false;
        }

        /// <summary>
        /// return path to get material from MYFURNITURE_DATA + "\\Material\\"
        /// node
        ///       MAT_BOARD;MAT_PLANE;MAT_EDGE...
        ///                         \DEFAULT
        /// path SSHPAN16\G1\1B012
        /// </summary>
        public static string[] getMaterialObjPath(MatTreeNode treeNode)
        {
            if (treeNode == null) return null;
            List<string> m_path = new List<string>();
            // Collects ancestor names from the nearest parent up to the root.
            for (MatTreeNode node = treeNode.Parent; node != null; node = node.Parent) m_path.Add(node.Data.Name);
            // Reversed to root-first order, the first two entries (root and category) are dropped.
            // Example: 1B012 under ROOTNAME\MAT_BOARD\SSHPAN16\G1 gives [SSHPAN16, G1]. An item
            // placed directly under a category returns null, not an empty array.
            if (m_path.Count <= 2) return null;
            m_path.Reverse();
            m_path.RemoveRange(0, 2);
            return m_path.ToArray();
        }

        /// <summary>
        /// get MaterialProp from treeNode 
        /// </summary>
        public static FurObjectMat getFurObjectMat(MatTreeNode node)
        {
            if (node == null) return null;
            ListObject listObj = node.Data;
            string [] tmp = getMaterialObjPath(node);
            // Wraps the catalogue item in a new Material or ProfileAssortment with its folder
            // path. Folder nodes give null.
            if (listObj is MaterialProp) return new Material((MaterialProp)listObj, tmp);
            if (listObj is Assortment) return new ProfileAssortment((Assortment)listObj, tmp);
            return null;
        }
        /// <summary>
        /// get Material from tree 
        /// </summary>
        public static Material getMaterial(TreeViewNode node, MatTreeNode tree)
        {
            if (node == null || tree == null) return null;
            // Inserting each view node's text at index 1 while walking upward gives root-first
            // order, for example [ROOTNAME, MAT_BOARD, SSHPAN16, G1, 1B012].
            List<string> m_path = new List<string>() { tree.Data.Name };
            for (TreeNode chNode = node; chNode != null; chNode = chNode.Parent) m_path.Insert(1, chNode.Text);
            string[] m_path_ = m_path.ToArray();
            MatTreeNode m_pNode = tree.getNode(m_path_);
            if (m_pNode == null || !(m_pNode.Data is MaterialProp)) return null;
            // The material path leaves out the root, the category and the item itself, so the
            // example gives [SSHPAN16, G1]. A three-entry path (item directly under a category)
            // gives null.
            string[] path = (m_path_.Length == 3) ? null : new string[m_path_.Length - 3];
            for (int i = 2; i < m_path_.Length - 1; i++) path[i - 2] = String.Copy(m_path_[i]);
            return new Material((MaterialProp)m_pNode.Data, path);                          
        }
        public static TreeViewNode getMaterialNode(Material material, TreeViewNode treeNode, MatTreeNode tree)
        {
            if (material == null || material.m_matProp == null) return null;
            // With n path folders, n+1 indices are recorded: the item and each folder, but not the
            // category. So treeNode must be the category's view node.
            int totalSize = 1;
            if (material.m_path != null) totalSize += material.m_path.Length;
            int[] m_path = new int[totalSize];
            MatTreeNode m_pNode = getMatTreeNode(material, tree);
            if (m_pNode == null) return null;
            for (int i = 0; i < totalSize; i++)
            {
                // Each index is the node's position among its siblings. This is valid in the view
                // tree because createTree adds view children in catalogue order.
                m_path[i] = m_pNode.getIndex();
                m_pNode = m_pNode.Parent;
            }
            // Descends from the outermost folder down to the item. Example: path [SSHPAN16, G1]
            // records [idx 1B012, idx G1, idx SSHPAN16] and walks them in reverse.
            TreeNode node = treeNode.Nodes[m_path[totalSize - 1]];
            for (int i = totalSize - 2; i > -1; i--) 
            { 
                node = node.Nodes[m_path[i]]; 
            }
            return (TreeViewNode)node;
        }
        #endregion
        #region get material properties
        public static double getMaterialThickness(Material material)
        {
            // A null material or one without properties counts as 0, so the three-material sum
            // below skips missing layers.
            if (material == null || material.m_matProp == null) return 0.0;
            return material.m_matProp._t;
        }
        public static double getMaterialThickness(Material mat1, Material mat2, Material mat3)
        {
            return getMaterialThickness(mat1) + getMaterialThickness(mat2) + getMaterialThickness(mat3);
        }
        #endregion
        #region get material name
        public static string getMaterialFullName(FurObjectMat mat, string NOMAT)
        {
            // With no material, returns a copy of NOMAT; otherwise the name includes its full
            // folder path.
            if (mat == null || mat.ToString() == null) return String.Copy(NOMAT);
            return MaterialUtil.getMaterialFullName(mat.ToString(), mat.m_path, true, NOMAT);            
        }
        public static CurrencyProp getMainCurrency(ListMat currencyList)
        {
            if (currencyList == null || currencyList.ItemsCount == 0) return null;
            int count = currencyList.ItemsCount;
            ListObject listObj = null;
            CurrencyProp currProp = null;
            // Null entries are skipped, and the first currency marked main is returned. Any
            // non-null entry must be a CurrencyProp or the cast throws.
            for (int i = 0; i < count; i++)
            {
                listObj = currencyList.getItem(i);
                if (listObj == null) continue;
                currProp = (CurrencyProp)listObj;
                if (currProp.main) return currProp;
            }
            return null;
        }

        public static string getMaterialFullName(string name, string[] path, bool withPath, string noMat)
        {
            if (name == null) return String.Copy(noMat);
            string mName = name;
            // Folders are put in front from the last to the first, giving for example
            // "SSHPAN16\G1\1B012". When withPath is false or path is empty, the name is returned
            // alone.
            if (path != null && path.Length > 0)
            {
                if (withPath)
                {
                    for (int i = path.Length - 1; i > -1; i--) 
                        mName = path[i] + MaterialUtil.MATERIAL_DELIMITER + mName;
                }
            }
            return mName;
        }

        public static string getMaterialButtonText(string name, string[] path, int len, Graphics g)
        {
            string m_name = String.Copy(name);
            Font font = GraphicsManager.manager.GetFont(g);
            if (path != null && path.Length > 0)
            {
                // Adds folders starting from the nearest one and stops at the first that would
                // make the text reach len pixels. Outer folders are dropped first, and the bare
                // name is kept even if it is already too wide.
                for (int i = path.Length - 1; i > -1; i--)
                {
                    string new_name = path[i] + MaterialUtil.MATERIAL_DELIMITER + m_name;
                    if (GraphicsManager.GetTextSize(g, font, new_name).X >= len) break;
                    m_name = String.Copy(new_name);
                }
            }
            return m_name;
        }
        #endregion
        public static bool isMaterialHaveThicknessAttr(int type)
        {
            // Thickness applies to types 0, 1, 2, 4 and 7. Any value outside 0 to 7 throws
            // InvalidEnumArgumentException in all three tables.
            switch (type)
            {
                case 0: return true;
                case 1: return true;
                case 2: return true;
                case 3: return false;
                case 4: return true;
                case 5: return false;
                case 6: return false;
                case 7: return true;
                default: throw new InvalidEnumArgumentException("type", type, typeof(MaterialType));
            }
        }
        public static bool isMaterialHaveOnlyLen(int type)
        {
            // Only types 3 and 5 are described by length alone.
            switch (type)
            {
                case 0: return false;
                case 1: return false;
                case 2: return false;
                case 3: return true;
                case 4: return false;
                case 5: return true;
                case 6: return false;
                case 7: return false;
                default: throw new InvalidEnumArgumentException("type", type, typeof(MaterialType));
            }
        }
        public static bool isMaterialHaveA_B(int type)
        {
            // Width and length apply to types 0, 1, 2 and 7. Type 6 gets false in all three
            // tables.
            switch (type)
            {
                case 0: return true;
                case 1: return true;
                case 2: return true;
                case 3: return false;
                case 4: return false;
                case 5: return false;
                case 6: return false;
                case 7: return true;
                default: throw new InvalidEnumArgumentException("type", type, typeof(MaterialType));
            }
        }
        public static void findFavouritesData(FavTreeContainer tCont, MatTreeNode root)
        {
            MatTreeNode listRoot = tCont.getTreeNode();
            for (MatTreeNode list1 = listRoot.FirstNode; list1 != null; list1 = list1.NextNode)
            {
                // Only the second level of the container's tree is visited. Each node there must
                // hold a FavouriteProp, which resolves its material against root.
                for (MatTreeNode list2 = list1.FirstNode; list2 != null; list2 = list2.NextNode)
                {
                    ((FavouriteProp)list2.Data).findMaterialProp(root);
                }
            }
        }
        public static void findAllFavouritesData(ListMat list, MatTreeNode root)
        {
            int count = list.ItemsCount;
            for (int i = 0; i < count; i++)
            {
                // Every item in the list must be a FavTreeContainer, or the cast throws.
                FavTreeContainer tCont = (FavTreeContainer)list.getItem(i);
                findFavouritesData(tCont, root);
            }
        }
        public static FavTreeContainer getCurrentContainer(ListMat list)
        {
            int count = list.ItemsCount;
            for (int i = 0; i < count; i++)
            {
                FavTreeContainer aClass = (FavTreeContainer)list.getItem(i);
                if (aClass.Current) return aClass;
            }
            // When no container is marked current, the first one is used; an empty list gives
            // null.
            return (list.ItemsCount > 0) ? (FavTreeContainer)list.getItem(0) : null;
        }
    }
}
