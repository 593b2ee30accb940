/*
 * Static helpers for export and import. They check whether a file is read-only and compare ulong
 * arrays. They give the root and category nodes of the material, contour and edge trees their
 * localized foStrings names, and create the named binding roots. They also build a node's full
 * name from its tree path with the first path element dropped.
 */
using drarebex.util;
using fo.Edges;
using fo.bnd;
using fo.material;
using fo;
using ContBase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonBinding = fo.CommonBinding;

namespace CyteRel.Plugins.Furniture.ExpImp
{
    public class ExpImpUtils
    {
        /// <summary>
        /// File.GetAttributes throws for a missing file, so callers check existence first, as
        /// restoreBlock does.
        /// </summary>
        public static bool checkAccess(String fileName)
        {
            FileAttributes attrs = File.GetAttributes(fileName);
            return ((attrs & FileAttributes.ReadOnly) == 0);
        }

        /// <summary>
        /// Two null arrays are equal and one null array is not. Otherwise the arrays must match in
        /// length and in every element in order.
        /// </summary>
        public static bool compareLongArrays(ulong[] f, ulong[] s)
        {
            if ((f == null) && (s == null))
                return true;
            if (((f == null) && (s != null)) || ((s == null) && (f != null)))
                return false;
            if (f.Length != s.Length)
                return false;

            for (int i = 0; i < f.Length; i++)
                if (f[i] != s[i])
                    return false;

            return true;
        }

        /// <summary>
        /// Builds the material tree and renames the root and each category child found by its
        /// TypeIndex. Any child that is absent or has no Data keeps its name.
        /// </summary>
        public static MatTreeNode initMaterialTree()
        {

            MatTreeNode materialData = MaterialUtil.initMaterialTreeNode();
            if (materialData != null && materialData.Data != null)
                materialData.Data.Name = foStrings.ID_MATERIALS;
            MatTreeNode subnode = materialData.getNode((int)TypeIndex.PANEL_MATERIAL_INDEX);
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_PANEL_CORE_MAT;
            subnode = materialData.getNode((int)TypeIndex.COVERING_MATERIAL_INDEX);
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_PLANE_FACE_MAT;
            subnode = materialData.getNode((int)TypeIndex.EDGE_MATERIAL_INDEX);
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_PANEL_EDGE_MAT;
            subnode = materialData.getNode((int)TypeIndex.PROFIL_MATERIAL_INDEX);
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_PROFILE_MAT;
            subnode = materialData.getNode((int)TypeIndex.PROFIL_COVERING_MATERIAL_INDEX);
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_PROFILE_COV_MAT;
            subnode = materialData.getNode((int)TypeIndex.ASSORTMENT_MATERIAL_INDEX);
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_ASSORTMENT;
            subnode = materialData.getNode((int)TypeIndex.ACCESSORIES_MATERIAL_INDEX);
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_ACCESSORY_MAT;
            subnode = materialData.getNode((int)TypeIndex.SALON_MATERIAL_INDEX);
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_SALON_MAT;
            return materialData;
        }

        /// <summary>
        /// Renames the root and then the first three children in order: section, path and milling
        /// cap. Any child that is not there is skipped.
        /// </summary>
        public static void setProfileNodeName(ContourTreeNode profileTree)
        {
            if (profileTree != null && profileTree.Data != null)
                profileTree.Data.Name = foStrings.ID_PROFILE;
            ContourTreeNode subnode = (ContourTreeNode)profileTree.FirstNode;
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_SECTION;
            subnode = subnode != null ? (ContourTreeNode)subnode.NextNode : null;
            if (subnode != null && subnode.Data != null)
                subnode.Data.Name = foStrings.ID_PATH;
            if (subnode != null && subnode.NextNode != null && subnode.NextNode.Data != null)
                subnode.NextNode.Data.Name = foStrings.ID_MILLING_CAP;
        }

        public static void setEdgeNodeName(TreeNodeEdge edgesTree)
        {
            // Name and displayed Text are both set, so lookups by key and the visible label agree.
            edgesTree.Name = foStrings.ID_ROOT;
            edgesTree.Text = foStrings.ID_ROOT;
        }

        public static BindingTreeNode initBindingData()
        {
            return new BindingTreeNode(foStrings.ID_USERBND);
        }

        public static BindingTreeNode initComponentryData()
        {
            return new BindingTreeNode(foStrings.ID_COMPONENTRY);
        }

        public static void setTreeNodeImage(TreeNode node, int image)
        {
            node.ImageIndex = image;
            node.SelectedImageIndex = image;
        }

        /// <summary>
        /// A linear search with compareTo that returns the first matching index. A null test value
        /// or no match gives -1.
        /// </summary>
        public static int getCommonBindingIndex(List<CommonBinding> bnd, CommonBinding test)
        {
            if (test == null)
                return (-1);
            for (int i = 0; i < bnd.Count; i++)
                if (bnd[i].compareTo(test))
                    return i;
            return (-1);
        }

        /// <summary>
        /// Drops the first element of getFullPath and passes the rest as the group path. A path {a,
        /// b, c} gives {b, c}, and a one-element path gives null. Uses node.Name.
        /// </summary>
        public static String getBindingTreeNodeFullName(BindingTreeNode node)
        {
            String[] path = node.getFullPath();
            String[] groupPath = null;
            if (path.Length > 1)
            {
                groupPath = new String[path.Length - 1];
                for (int i = 0; i < groupPath.Length; i++)
                    groupPath[i] = path[i + 1];

            }
            return FurUtil.getFullName(node.Name, groupPath);
        }

        /// <summary>
        /// Builds the group path the same way but takes the name from node.Data, which must not be
        /// null.
        /// </summary>
        public static String getMatTreeNodeFullName(MatTreeNode node)
        {
            String[] path = node.getFullPath();
            String[] groupPath = null;
            if (path.Length > 1)
            {
                groupPath = new String[path.Length - 1];
                for (int i = 0; i < groupPath.Length; i++)
                    groupPath[i] = path[i + 1];

            }
            return FurUtil.getFullName(node.Data.Name, groupPath);
        }

        /// <summary>
        /// Same scheme as the material version, for contour nodes.
        /// </summary>
        public static string getContTreeNodeFullName(ContourTreeNode node)
        {
            String[] path = node.getFullPath();
            String[] groupPath = null;
            if (path.Length > 1)
            {
                groupPath = new String[path.Length - 1];
                for (int i = 0; i < groupPath.Length; i++)
                    groupPath[i] = path[i + 1];

            }
            return FurUtil.getFullName(node.Data.Name, groupPath);
        }
    }
}
