/*
 * Loads material and binding data from the data bank folder and builds a componentry tree from it
 * for callers to fetch afterwards. run reads producers, then operations and covers, then the block
 * binding data. It builds the tree from the two binding roots and records the block folder.
 * getComponentryTree returns null until run has been called.
 */
using CyteRel.bCAD4;
using drarebex.sys;
using fo;
using fo.material;
using fo.bnd;
using CyteRel.Plugins.Furniture.FurBnd;

namespace CyteRel.Plugins.Furniture.CPlacer
{
    public class BindingReader
    {
        /// <summary>
        /// Null until run completes; each call to run replaces it.
        /// </summary>
        private BndTreeNode m_tree;

        public BindingReader()
        {
            m_tree = null;
        }

        #region Methods

        public virtual void run()
        {
            string salonBaseDir = baseDir.getDataBankDir();
            string matDir = salonBaseDir + "material" + "\\";
            string blkDir = salonBaseDir + "block" + "\\";

            // read operation and production
            ListMat op = new ListMat();
            ListMat pro = new ListMat();

            ListMat cut = new ListMat();
            ListMat cvr = new ListMat();

            fo.bnd.BindingTreeNode uhm = new fo.bnd.BindingTreeNode(foStrings.ID_USERBND);
            fo.bnd.BindingTreeNode mc = new fo.bnd.BindingTreeNode(foStrings.ID_STR_COMPONENTRY);

            // The producer, operation and cover lists are read before readBindingData, which is
            // passed them along with the empty cut list and both binding roots.
            ReadWriteMaterial.readProducer(matDir, pro);
            ReadWriteMaterial.readOperation(matDir, op, cvr);
            ReadWriteBinding.readBindingData(blkDir, pro, op, cut, cvr, uhm, mc);

            BndTreeNodeCreator ret = new BndTreeNodeCreator(null, uhm, mc);
            m_tree = ret.getComponentryBindingNode(foStrings.ID_STR_COMPONENTRY, 0, 2);
            fo.bnd.UserBinding.setBlockFolder(blkDir);
        }

        public virtual BndTreeNode getComponentryTree()
        {
            return m_tree;
        }

        #endregion
    }
}
