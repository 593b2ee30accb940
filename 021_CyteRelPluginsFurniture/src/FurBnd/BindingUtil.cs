using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using fo;
using fo.bnd;

namespace CyteRel.Plugins.Furniture.FurBnd
{
    /// <summary>
    /// Helpers of the binding dialogs: the binding a tree node holds, its image file, the path of a node,
    /// the block files of the binding bank.
    /// </summary>
    public class BindingUtil
    {
        private BindingUtil() { }

        /// <summary> Folder images of the binding tree: closed and open, of the two folder kinds. </summary>
        public const int COLLAPSE_A = 8;
        public const int EXPAND_A = 9;
        public const int COLLAPSE_B = 10;
        public const int EXPAND_B = 11;

        /// <summary> Puts a dialog over the middle of the form that opens it. </summary>
        public static void setModalFormLocation(Form form, Form owner)
        {
            if (form == null || owner == null) return;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(owner.Left + (owner.Width - form.Width) / 2,
                                                     owner.Top + (owner.Height - form.Height) / 2);
        }

        public static UserBinding getUserBinding(TreeNode node)
        {
            BndTreeNode bn = node as BndTreeNode;
            return bn == null ? null : bn.NodeData as UserBinding;
        }

        public static CommonBinding getCommonBinding(TreeNode node)
        {
            BndTreeNode bn = node as BndTreeNode;
            return bn == null ? null : bn.NodeData as CommonBinding;
        }

        public static void setNodeImageIndex(TreeNode node, int index)
        {
            if (node == null) return;
            node.ImageIndex = index;
            node.SelectedImageIndex = index;
        }

        /// <summary>
        /// Inserts the binding a node holds at bp: a standard fastener drawn by DrawBinding in the body and
        /// axis colours (axes when setAxes), any other binding as its block, with the node's path below the
        /// top folder. Gives the new object's id, or null when nothing was made.
        /// </summary>
        public static int[] insertBinding(CyteRel.bCAD4.bCADEditor ctxt, TreeNode node, double[] bp, CyteRel.bCAD4.Tform tf,
                                          int direction, bool setAxes, int colorBnd, int colorAxis)
        {
            BndTreeNode bn = node as BndTreeNode;
            if (bn == null) return null;
            int type = bn.NodeType, id = -1;
            if (BndNodeType.isStandartBindingType(type))
            {
                SimpleBnd.DrawBinding draw = new SimpleBnd.DrawBinding(ctxt);
                if (colorBnd != -1) draw.setColor(colorBnd);
                if (colorAxis != -1) draw.setAxisColor(colorAxis);
                object cb = getCommonBinding(node);
                if (cb is SimpleBnd.Hole) id = draw.createHole(bp, (SimpleBnd.Hole)cb, direction, setAxes);
                else if (cb is SimpleBnd.FasteningAngleA) id = draw.createFasteningAngleA(bp, (SimpleBnd.FasteningAngleA)cb, direction, tf, setAxes);
                else if (cb is SimpleBnd.FasteningAngleB) id = draw.createFasteningAngleB(bp, (SimpleBnd.FasteningAngleB)cb, direction, tf, setAxes);
                else if (cb is SimpleBnd.Screw && BndNodeType.containThisType(type, BndNodeType.TYPE_CS_SCREW)) id = draw.createCSScrew(bp, (SimpleBnd.Screw)cb, direction, setAxes);
                else if (cb is SimpleBnd.Screw && BndNodeType.containThisType(type, BndNodeType.TYPE_WOOD_SCREW)) id = draw.createWoodScrew(bp, (SimpleBnd.Screw)cb, direction, setAxes);
                else if (cb is SimpleBnd.Screw) id = draw.createCylScrew(bp, (SimpleBnd.Screw)cb, direction, setAxes);
                else if (cb is SimpleBnd.CorkA) id = draw.createCorkA(bp, (SimpleBnd.CorkA)cb, direction, setAxes);
                else if (cb is SimpleBnd.ShelfHolderA) id = draw.createShelfHolderA(bp, (SimpleBnd.ShelfHolderA)cb, direction, setAxes);
                else if (cb is SimpleBnd.Dowel) id = draw.createDowel(bp, (SimpleBnd.Dowel)cb, direction, setAxes);
            }
            else
            {
                UserBinding ub = getUserBinding(node);
                if (ub == null) return null;
                string[] path = getFullNodePath(node), lpath = null;
                if (path.Length > 1)
                {
                    lpath = new string[path.Length - 1];
                    Array.Copy(path, 1, lpath, 0, lpath.Length);
                }
                ub.ComponentryType = BndNodeType.isComponentryType(type);
                id = ub.createBlock(bp, lpath, direction, tf);
            }
            return id == -1 ? null : new int[] { id };
        }

        /// <summary> The names of the node's parents, root first, and of the node itself. </summary>
        public static string[] getFullNodePath(TreeNode node)
        {
            List<string> path = new List<string>();
            for (TreeNode n = node; n != null; n = n.Parent)
                path.Insert(0, n.Text);
            return path.ToArray();
        }

        /// <summary> The image of a standard binding kind, in the folder of the binding images. </summary>
        public static string getStandartBndImageName(int type)
        {
            if (BndNodeType.containThisType(type, BndNodeType.BND_FAST_ANG)) return "FAngle.bmp";
            if (BndNodeType.containThisType(type, BndNodeType.BND_BUCKLE)) return "Buckle.bmp";
            if (BndNodeType.containThisType(type, BndNodeType.BND_CS_SCREW)) return "Screw.bmp";
            if (BndNodeType.containThisType(type, BndNodeType.BND_CYL_SCREW)) return "Bolt.bmp";
            if (BndNodeType.containThisType(type, BndNodeType.BND_WOOD_SCREW)) return "WoodScrew.bmp";
            if (BndNodeType.containThisType(type, BndNodeType.BND_CORK)) return "Cork.bmp";
            if (BndNodeType.containThisType(type, BndNodeType.BND_SHELF_HOLDER)) return "ShelfHolder.bmp";
            if (BndNodeType.containThisType(type, BndNodeType.BND_DOWEL)) return "Dowel.bmp";
            if (BndNodeType.containThisType(type, BndNodeType.BND_HOLE)) return "Hole.bmp";
            return "NoBnd.bmp";
        }

        /// <summary> The picture saved beside a block file (same name, .bmp), or null when there is none. </summary>
        public static string getImageName(string path, string blockName)
        {
            if (string.IsNullOrEmpty(blockName)) return null;
            string file = Path.Combine(path ?? string.Empty, Path.ChangeExtension(blockName, ".bmp"));
            return File.Exists(file) ? file : null;
        }

        public static string getImageName(string path, UserBinding ub, string noImage)
        {
            string file = ub == null || ub.Block == null ? null : getImageName(path, ub.Block.Name);
            return file ?? noImage;
        }

        public static TreeNode findNode(TreeNode parent, string text)
        {
            if (parent == null) return null;
            foreach (TreeNode n in parent.Nodes)
                if (n.Text == text) return n;
            return null;
        }

        public static void selectNode(TreeView tree, TreeNode node)
        {
            if (tree == null || node == null) return;
            tree.SelectedNode = node;
            node.EnsureVisible();
        }

        /// <summary> Copies a block file and its picture under another name or folder. </summary>
        public static void copyBlockFiles(string fromDir, string fromName, string toDir, string toName)
        {
            Directory.CreateDirectory(toDir);
            File.Copy(Path.Combine(fromDir, fromName), Path.Combine(toDir, toName), true);
            string img = getImageName(fromDir, fromName);
            if (img != null) File.Copy(img, Path.Combine(toDir, Path.ChangeExtension(toName, ".bmp")), true);
        }

        public static void deleteBlockFiles(string dir, string name)
        {
            string img = getImageName(dir, name);
            File.Delete(Path.Combine(dir, name));
            if (img != null) File.Delete(img);
        }
    }
}
