/*
 * Converts every block listed in the furniture binding data bank from .mcrc back to .mcr and
 * repoints the bank at the new files. The steps match the forward conversion: confirm, load the
 * bank through initBindingData, and reload each entry without a .mcr extension under a .mcr name
 * with reloadBlock. Entries are renamed in memory as they go. Only a fully successful pass writes
 * the bank and deletes the .mcrc sources; a failure deletes the .mcr files made in this run and
 * leaves the bank on disk unchanged.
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

	[global::CyteRel.bCAD4.Plugin("Furniture.bDeCriptBindingMCRC")]
	public class bDeCriptBindingMCRC : bCAD
	{



        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Salon, foStrings.DataBankCategory, foStrings.HDR_Cripting, foStrings.TTL_DeCriptDataBank, Properties.Resources.key_delete);
        }

		/// <summary>
		/// Dialog caption and message, set in bcadmain before the confirmation is shown.
		/// </summary>
		private string TTL_Task = string.Empty, MSG_Task = string.Empty;

		internal string dataDIR = string.Empty;
		internal string tmpDIR = string.Empty;
		internal string materialDIR = string.Empty;
		internal string bindingDIR = string.Empty;

		/// <summary>
		/// Source and target extensions, fixed in bcadmain as .mcrc and .mcr; the loop, the
		/// deletions and the trace text all use them.
		/// </summary>
		private string extSrc = string.Empty, extDest = string.Empty;

		public bDeCriptBindingMCRC() : base()
		{
			InitBlock();
		}

        /// <summary>
        /// Recreated from disk by initBindingData on each run and written back only after every
        /// block converts.
        /// </summary>
        private ListMat m_currency, m_producer, m_block, m_operation;
        private BindingTreeNode m_bndtree, m_componentry;	


		private void InitBlock()
		{
			materialDIR = dataDIR + "material\\";
			bindingDIR = dataDIR + "block\\";
		}
        /// <summary>
        /// Sources converted in this run; after the loop they name either the .mcrc files to delete
        /// or the .mcr copies to roll back.
        /// </summary>
        private List<string> blkConverted = null;

		public override void bcadmain()
		{
			dataDIR = drarebex.sys.baseDir.getDataBankDir();


			tmpDIR = drarebex.sys.baseDir.getTmpDir();
			// The folders follow the data bank, which is known only now.
			InitBlock();


			string args = bCAD.getArguments();
			args = args.Trim();

			extSrc = ".mcrc";
			extDest = ".mcr";
			TTL_Task = foStrings.TTL_DeCriptDataBank;
            MSG_Task = foStrings.MSG_DecriptDataBankBlocks;

			if (MessageBox.Show(MSG_Task, TTL_Task,
				 MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				return;

			try
			{
				bool doBakFile = drarebex.sys.reg.readCreateBak();
				bool isSuccess = false;


                bCAD.traceMessage(foStrings.MSG_ReadData + " | " + bindingDIR);

                initBindingData();
                blkConverted = new List<string>();
                bCAD.traceMessage(foStrings.MSG_Converting);
                isSuccess = true;
                     
				BlockObject block;
                string fullNameSrc, fullNameDest;                
				for (int i = 0; i < m_block.Count; i++)
				{
					block = (BlockObject)m_block.getItem(i);
					fullNameSrc = block.Name;
					// Example: "desk.mcrc" is reloaded from bindingDIR\desk.mcrc into
					// bindingDIR\desk.mcr and renamed "desk.mcr"; "DESK.MCR" is skipped, since the
					// test ignores case.
					if(!extDest.ToUpper().Equals(System.IO.Path.GetExtension(block.Name).ToUpper()))
					{
						fullNameSrc =  System.IO.Path.Combine(bindingDIR,block.Name);
						// A missing source stops the loop; in-memory renames are discarded because
						// the bank is not written.
						if (System.IO.File.Exists(fullNameSrc) || System.IO.Directory.Exists(fullNameSrc))
						{
							fullNameDest = System.IO.Path.ChangeExtension(block.Name, extDest);
							// Only 0 means success; anything else stops the run.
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
					bCAD.traceMessage(foStrings.MSG_DeletingBlocks+extSrc);
					// Each converted path has its extension changed to .mcrc before deletion, so
					// the old file goes only after the bank is rewritten.
					deleteFileByList(blkConverted,extSrc);
					bCAD.traceMessage(foStrings.ID_OK + ".");
				}
				else
				{
					// Rollback removes only the .mcr files created in this run.
					deleteFileByList(blkConverted,extDest);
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
        /// For each path, deletes the file with the same name but extension ext; File.Delete does
        /// not throw when that file is absent.
        /// </summary>
        public static void deleteFileByList(List<string> fileList, string ext)
        {
            for (int i = 0; i < fileList.Count; i++)
            { string str = fileList[i];
              string fullNameDest = Path.ChangeExtension(str, ext);
              File.Delete(fullNameDest);
            }
        }

		/// <summary>
		/// Loads the source block at the origin with unit scale and saves it under the new name
		/// with its comment. The temporary object is then deleted. A negative load result is
		/// returned unsaved; otherwise the save result is returned.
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
        /// Material data is read first, because readBindingData receives the producers, currencies
        /// and operations together with the empty block list and trees.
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

			// Empty producer or currency lists get one default entry, so the written bank holds at
			// least one of each.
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
