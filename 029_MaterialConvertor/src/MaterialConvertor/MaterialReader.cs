using drarebex.sys;
using galveRa;

namespace MaterialConvertor
{
    /// <summary>
    /// Reads the material bank of bCAD3 or bCAD4 (the .dat files of its material folder) into
    /// the bank's lists and material tree.
    /// </summary>
    public class MaterialReader
    {
        public ListMat visualPropList = new ListMat();
        public ListMat textureList = new ListMat();
        public ListMat producerList = new ListMat();
        public ListMat currencyList = new ListMat();
        public ListMat operationList = new ListMat();
        public MatTreeNode materialTree;

        /// <summary>
        /// Material folder of the bank read last, in this system's separators since the image
        /// library opens texture files by it as it is; texture file names are relative to it.
        /// </summary>
        public string materialPath;

        /// <summary>
        /// Returns one node for each bin of the material tree, holding its folders and materials,
        /// or null when the bank cannot be read.
        /// </summary>
        public TreeNodeObj[] tryReadData(bool bCAD3)
        {
            materialPath = (baseDir.getDataBankDir(bCAD3) + baseDir.materials_folder).Replace('\\', System.IO.Path.DirectorySeparatorChar);
            materialTree = MaterialUtil.initMaterialTreeNode();

            if (!ReadWriteMaterial.readMaterialData(materialPath, visualPropList, textureList, producerList,
                                                    currencyList, operationList, materialTree))
                return null;

            // Materials of the old list format are added to the tree as well.
            ImportOldMaterial import = ImportOldMaterial.init(visualPropList, producerList, currencyList, materialTree);
            if (import != null)
                import.update(bCAD3);

            TreeNodeObj[] nodes = new TreeNodeObj[materialTree.getNodeCount()];
            int i = 0;
            for (MatTreeNode bin = materialTree.FirstNode; bin != null; bin = bin.NextNode)
                nodes[i++] = createNode(bin);
            return nodes;
        }

        private static TreeNodeObj createNode(MatTreeNode matNode)
        {
            TreeNodeObj node = new TreeNodeObj(matNode.Data.Name);
            node.NodeData = matNode.Data;
            for (MatTreeNode child = matNode.FirstNode; child != null; child = child.NextNode)
                node.Nodes.Add(createNode(child));
            return node;
        }
    }
}
