/*
 * Converts every block listed in the furniture binding data bank to a .mcrc file and repoints the
 * bank at the new files. bcadmain finds the data bank folders and asks the user to confirm. It
 * then loads producers, currencies, operations, blocks and both binding trees through
 * initBindingData. Each block entry without a .mcrc extension is loaded and saved again under that
 * name by reloadBlock, and its entry is renamed in memory. The bank is written, and the old .mcr
 * files deleted, only if every entry succeeds; otherwise the .mcrc files made so far are deleted
 * and the bank on disk is left as it was.
 */
using CyteRel;
using CyteRel.Plugins.Furniture.FurBnd;
using CyteRel.bCAD4;
using System.Collections.Generic;
using System.IO;
using fo;
using fo.material;
using System;
using fo.bnd;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.FurBinding.Properties;

namespace CyteRel.Plugins.Furniture.FurBinding
{

	[global::CyteRel.bCAD4.Plugin("Furniture.bCriptBindingMCR")]
	public class bCriptBindingMCR : bCAD
	{



        /// <summary>
        /// As an iterator, nothing here runs until the caller enumerates; then the language and the
        /// thread's UI culture are set before the single entry is built from foStrings captions.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.DataBankCategory, foStrings.HDR_Cripting, foStrings.TTL_CriptDataBank, Properties.Resources.key);
        }

        /// <summary>
        /// Rebuilt from disk by initBindingData on each run and written back together only when
        /// every block converts.
        /// </summary>
        private ListMat m_currency, m_producer, m_block, m_operation;
        private BindingTreeNode m_bndtree, m_componentry;

        /// <summary>
        /// Empty until bcadmain asks the host for it, so the folders built by InitBlock in the
        /// constructor are relative ones.
        /// </summary>
        internal string dataDIR = string.Empty;
		internal string tmpDIR = string.Empty;
		internal string materialDIR = string.Empty;
		internal string bindingDIR = string.Empty;

		public bCriptBindingMCR() : base()
		{
			InitBlock();
		}

		private void InitBlock()
		{
			materialDIR = dataDIR + "material\\";
			bindingDIR = dataDIR + "block\\";
		}
        /// <summary>
        /// Source paths converted in the current run; after the loop they decide which files are
        /// deleted, the old sources or the new copies.
        /// </summary>
        private List<string> blkConverted = null;
		public override void bcadmain()
		{
			dataDIR = drarebex.sys.baseDir.getDataBankDir();
			tmpDIR = drarebex.sys.baseDir.getTmpDir();
			// The folders follow the data bank, which is known only now.
			InitBlock();

            if (MessageBox.Show(foStrings.MSG_CriptDataBankBlocks,
                foStrings.TTL_CriptDataBank, MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.No)
                return;


            try
            {
                bool doBakFile = drarebex.sys.reg.readCreateBak();
                bool isSuccess = false;


                bCAD.traceMessage( foStrings.MSG_ReadData  + " | " + bindingDIR);

                initBindingData();
                blkConverted = new List<string>();
                bCAD.traceMessage(foStrings.MSG_Converting);
                isSuccess = true;

                BlockObject block;
                string fullNameSrc, fullNameDest;
                // Example: entry "chair.mcr" is reloaded from bindingDIR\chair.mcr into
                // bindingDIR\chair.mcrc and renamed to "chair.mcrc". An entry named "CHAIR.MCRC"
                // is skipped, since the test ignores case.
                for (int i = 0; i < m_block.Count; i++)
                {
                    block = (BlockObject)m_block.getItem(i);
                    fullNameSrc = block.Name;
                    if(!".mcrc".ToUpper().Equals(System.IO.Path.GetExtension(block.Name).ToUpper()))
                    {
                        fullNameSrc =  System.IO.Path.Combine(bindingDIR,block.Name);
                        // A missing source ends the loop at once; names already changed in memory
                        // are then dropped with the unwritten bank.
                        if (System.IO.File.Exists(fullNameSrc) || System.IO.Directory.Exists(fullNameSrc))
                        {
                            fullNameDest = System.IO.Path.ChangeExtension(block.Name, ".mcrc");
                            // Only a result of 0 counts as success; a negative load result or any
                            // nonzero save result stops the run.
                            if (reloadBlock(fullNameSrc,bindingDIR + fullNameDest)==0)
                            {
                                blkConverted.Add(fullNameSrc);
                                block.Name = fullNameDest;
                            }
                            else
                            {
                                bCAD.traceMessage(foStrings.ERR_CONVERT + fullNameSrc);
                                isSuccess = false;
                                break;
                            }
                        }
                        else
                        {
                            bCAD.traceMessage(foStrings.ERR_FNF + fullNameSrc);
                            isSuccess = false;
                            break;
                        }
                    }
                }


                if (isSuccess)
                {
                    bCAD.traceMessage(foStrings.ID_OK + ".");
                    bCAD.traceMessage(foStrings.MSG_SavingDataBank);
                    ReadWriteBinding.CreateBakFile = doBakFile;
                    // Held for the write: once the binding dialog has taken and released the bank, it is written only while held.
                    ReadWriteBinding.lockBD();
                    ReadWriteBinding.writeBindingData(bindingDIR, m_producer, m_currency, m_block, m_operation,
                       m_bndtree, m_componentry);
                    ReadWriteBinding.unlockBD();
                    bCAD.traceMessage(foStrings.ID_OK + ".");
                    bCAD.traceMessage(foStrings.MSG_DeletingBlocks+".mcr");
                    // Each converted path gets its extension set to .mcr before deletion, so a
                    // source goes only after the rewritten bank points at its copy.
                    deleteFileByList(blkConverted,".mcr");
                    bCAD.traceMessage(foStrings.ID_OK + ".");
                }
                else
                {
                    // Rollback: only the .mcrc files created in this run are removed.
                    deleteFileByList(blkConverted,".mcrc");
                }

                bCAD.fetchEditor();
                bCAD.traceMessage(foStrings.MSG_Done);
            }
            catch (Exception ex)
            {

                bCAD.traceMessage(ex.GetType().FullName);
                bCAD.traceMessage(ex.Message);
            }




		}

        /// <summary>
        /// For each path, deletes the file with the same name but extension ext, e.g. block\x.mcr
        /// with ext ".mcrc" deletes block\x.mcrc; File.Delete does not throw when that file is
        /// absent.
        /// </summary>
        public static void deleteFileByList(List<string> fileList, string ext)
        {
            for (int i = 0; i < fileList.Count; i++)
            { string str = fileList[i];
              string sch = Path.ChangeExtension(str, ext);
              File.Delete(sch);
            }
        }

        /// <summary>
        /// Loads the block at the origin with unit scale, saves the loaded object under the new
        /// name with its own comment and the same base point, then deletes the temporary object. A
        /// negative load result is returned without saving; otherwise the save result is returned.
        /// </summary>
        public static int reloadBlock(string fullNameSrc, string fullNameDest)
        { int ret = -1;

          double[] basePoint = { 0.0, 0.0, 0.0 },
          scale ={1.0,1.0,1.0},
          angle = { 1.0,0.0,0.0};
          string comment;
          int[] idSrc;

          ret = bCAD.loadBlock(fullNameSrc, basePoint, scale, angle,0,false);
          if (ret < 0)
             return ret;

            comment = bCAD.getObjectComment(ret);
            idSrc = new int[] { ret };
            ret = bCAD.saveBlock(fullNameDest, comment,basePoint, idSrc);
            bCAD.deleteObject(idSrc[0]);
            bCAD.fixState(-1);

            return ret;
        }

        /// <summary>
        /// Producers, currencies and operations are read from the material folder first, because
        /// readBindingData receives them along with the empty block list and trees.
        /// </summary>
        private void initBindingData()
		{
			m_currency = new ListMat();
			m_producer = new ListMat();
			m_block = new ListMat();
			m_operation = new ListMat();
			m_bndtree = new BindingTreeNode(BndConst.STR_ARBITRARY);
			m_componentry = new BindingTreeNode(BndConst.STR_COMPONENTRY);

			ReadWriteMaterial.readProducer(materialDIR, m_producer);
			ReadWriteMaterial.readOperation(materialDIR, m_currency, m_operation);
			ReadWriteBinding.readBindingData(bindingDIR, m_producer, m_currency, m_block, m_operation, m_bndtree, m_componentry);

			// An empty producer or currency list gets one default entry, so the bank written back
			// always holds at least one of each.
			if (m_producer.ItemsCount == 0)
			{
				m_producer.addItem(new ListObject("CyteRel Group"));
			}

			if (m_currency.ItemsCount == 0)
			{
				m_currency.addItem(new CurrencyProp("Dollar","$","c"));
			}

		}
	}

}
