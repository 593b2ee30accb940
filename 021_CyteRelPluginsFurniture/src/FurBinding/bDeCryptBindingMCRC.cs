/*
 * Converts every block file of the data bank from the .mcrc extension to .mcr, once the user
 * agrees. OnEditorStarted loads the bank through initBindingData, reloads each listed block file
 * with reloadBlock and renames its entry, then writes the binding data back under lock and deletes
 * the converted source files with deleteFileByList. The block list m_block is shared by these
 * steps, so entry names are changed before writeBindingData runs. Errors are only traced, and
 * StopTool ends the tool on every path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.FurBinding
{
	[CyteRel.bCAD4.Plugin("Furniture.bDeCryptBindingMCRC")]
	public class bDeCryptBindingMCRC : CyteRel.bCAD4.bCADEditor
	{
		#region Variables
		fo.material.ListMat m_currency;
		fo.material.ListMat m_producer;
		fo.material.ListMat m_block;
		fo.material.ListMat m_operation;
		fo.bnd.BindingTreeNode m_bndtree;
		fo.bnd.BindingTreeNode m_componentry;

		private string TTL_Task = String.Empty;
		private string MSG_Task = String.Empty;

		internal string dataDIR = String.Empty;
		internal string tmpDIR = String.Empty;
		internal string materialDIR = String.Empty;
		internal string bindingDIR = String.Empty;
		string extSrc = String.Empty;
		string extDest = String.Empty;

		List<string> blkConverted;
		#endregion Variables

		#region Constructor
		public bDeCryptBindingMCRC() { }
		#endregion Constructor

		#region Get UI info
		/// <summary>
		/// Because this is an iterator, the language and culture are set only when the caller
		/// enumerates it, before the entry's texts are read from foStrings.
		/// </summary>
		public override IEnumerable<CyteRel.bCAD4.ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{ // получить всю необходимую информацию для построения интерфейса плагина
			CyteRel.bCAD4.bCAD.LanguageID = langID;	//set language ID and current thread
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);

			yield return new CyteRel.bCAD4.ToolUIEnrty(bCAD4.bcadVers.Salon,
							foStrings.DataBankCategory,	//ID Категории
							foStrings.HDR_Cripting,		//Имя Категории
							foStrings.TTL_DeCriptDataBank, //Имя тулы
							(System.Drawing.Bitmap) Properties.Resources.key_delete);	//иконка
		}
		#endregion Get UI info

		protected override void OnEditorStarted()
		{
            dataDIR = drarebex.sys.baseDir.getDataBankDir();
			tmpDIR = drarebex.sys.baseDir.getTmpDir();
			// Both subfolders are built by plain concatenation, so dataDIR is expected to end with
			// a separator.
			materialDIR = dataDIR + "material\\";
			bindingDIR = dataDIR + "block\\";

			string arg = CyteRel.bCAD4.bCAD.getArguments();
			arg = arg.Trim();

			extSrc = ".mcrc";
			extDest = ".mcr";

			TTL_Task = foStrings.TTL_DeCriptDataBank;
			MSG_Task = foStrings.MSG_DecriptDataBankBlocks;

			// запрос об изменении базы данных
			DialogResult result = MessageBox.Show(MSG_Task, TTL_Task, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			// Answering No stops the tool before anything is read or changed.
			if (result == DialogResult.No)
			{
				StopTool();
				return;
			}

			try
			{
				bool createBak = drarebex.sys.reg.readCreateBak();
				bool allConverted = true;

				// загрузить данные для работы (считываются все производители, котировки и операции, блоки как TreeNode)
				initBindingData();

				#region decrypting
				fo.bnd.BlockObject bo = null;
				blkConverted = new List<string>();

				#region Making local copies
				
				bCAD.traceMessage(foStrings.MSG_Converting);

				allConverted = true;

				// Only entries with extension .mcrc or .mcr are touched, and the extension test
				// ignores case.
				for (int i = 0; i < m_block.Count; i++)
				{
					bo = (fo.bnd.BlockObject)m_block.getItem(i);

					if (bo != null)
					{
						string srcDest = bo.Name;
						string curExt = Path.GetExtension(bo.Name).ToLower();

						if (curExt == ".mcrc" || curExt == ".mcr")
						{
							// An .mcr entry whose file already exists is left alone. If the .mcr
							// file is absent but the .mcrc file exists, the entry is pointed back
							// at the .mcrc name (door.mcr becomes door.mcrc) so that it is
							// converted below.
							if (extDest.ToUpper() == Path.GetExtension(bo.Name).ToUpper())
							{
								string Proposal = Path.Combine(bindingDIR, srcDest);

								if (File.Exists(Proposal) == true)
									continue;

								if (curExt == ".mcr")
								{
									string newName = Path.ChangeExtension(bo.Name, ".mcrc");
									Proposal = Path.Combine(bindingDIR, newName);

									if (File.Exists(Proposal) == true)
										bo.Name = newName;
								}
							}

							srcDest = Path.Combine(bindingDIR, bo.Name);

							if (File.Exists(srcDest) == true)
							{
								string nameDest = Path.ChangeExtension(bo.Name, extDest);
								// reloadBlock returns 0 on success. The source path is then
								// recorded for deletion and the entry takes the .mcr name, e.g.
								// bindingDIR\door.mcrc is saved as bindingDIR\door.mcr.
								if (reloadBlock(srcDest, bindingDIR + nameDest) == 0)
								{
									blkConverted.Add(srcDest);
									bo.Name = nameDest;
								}
								else
								{
									bCAD.traceMessage(foStrings.ERR_CONVERT + srcDest);
								}
							}
							else
							{
								bCAD.traceMessage(foStrings.ERR_FNF + srcDest);
							}
						}
					}
				}

				#endregion

				if (allConverted)
				{
					fo.bnd.ReadWriteBinding.CreateBakFile = createBak;
					// Held for the write: once the binding dialog has taken and released the bank, it is written only while held.
					fo.bnd.ReadWriteBinding.lockBD();
					fo.bnd.ReadWriteBinding.writeBindingData(bindingDIR, m_producer, m_currency, m_block, m_operation, m_bndtree, m_componentry);
					fo.bnd.ReadWriteBinding.unlockBD();
					bCAD.traceMessage(foStrings.MSG_DeletingBlocks + extSrc);
					// Each recorded path is given extSrc and deleted, so only source files that
					// were saved successfully are removed.
					deleteFileByList(blkConverted, extSrc);
				}
				else
				{
					deleteFileByList(blkConverted, extDest);
				}

				bCAD.traceMessage(foStrings.MSG_Done);
				#endregion
			}
			catch (Exception ex)
			{
				bCAD.traceMessage(ex.GetType().FullName);
				bCAD.traceMessage(ex.Message);
			}

			StopTool();
		}

		public static void deleteFileByList(List<string> fileList, string ext)
		{
			for (int i = 0; i < fileList.Count; i++)
			{
				string fileName = Path.ChangeExtension(fileList[i], ext);
				File.Delete(fileName);
			}
		}

		/// <summary>
		/// Loads the source block at the origin with unit scale and X direction while setTemp is
		/// on, saves it under fullNameDest with its own object kind, then deletes the loaded
		/// object. A negative id from loadBlock is returned as is; otherwise the result of
		/// saveBlock is returned.
		/// </summary>
		public static int reloadBlock(string fullNameSrc, string fullNameDest)
		{
			double[] pnt = new double[] { 0, 0, 0 };
			double[] scl = new double[] { 1, 1, 1 };
			double[] dir = new double[] { 1, 0, 0 };

			bCAD.setTemp(true);

			int id = bCAD.loadBlock(fullNameSrc, pnt, scl, dir, 0, false);
			bCAD.setTemp(false);

			if (id < 0) return id;

			string kind = bCAD.getObjectKind(id);
			int ret = bCAD.saveBlock(fullNameDest, kind, pnt, id);

			bCAD.deleteObject(id);
			return ret;
		}

		#region Methods
		/// <summary>
		/// Fresh lists and tree roots are created on each call and filled from the material and
		/// block folders. An empty producer or currency list gets one default entry.
		/// </summary>
		private void initBindingData()
		{
			m_currency = new fo.material.ListMat();
			m_producer = new fo.material.ListMat();
			m_block = new fo.material.ListMat();
			m_operation = new fo.material.ListMat();

			m_bndtree = new fo.bnd.BindingTreeNode(CyteRel.Plugins.Furniture.FurBnd.BndConst.STR_ARBITRARY);
			m_componentry = new fo.bnd.BindingTreeNode(CyteRel.Plugins.Furniture.FurBnd.BndConst.STR_COMPONENTRY);

			fo.material.ReadWriteMaterial.readProducer(materialDIR, m_producer);
			fo.material.ReadWriteMaterial.readOperation(materialDIR, m_currency, m_operation);
			fo.bnd.ReadWriteBinding.readBindingData(bindingDIR, m_producer, m_currency, m_block, m_operation, m_bndtree, m_componentry);

			if (m_producer.ItemsCount == 0)
				m_producer.addItem(new fo.material.ListObject("bCAD"));

			if (m_currency.ItemsCount == 0)
				m_currency.addItem(new fo.material.CurrencyProp("Dollar", "$", "c"));
		}
		#endregion Methods

		public override void StopTool()
		{
			base.StopTool();
			GC.Collect();
		}
	}
}
