/*
 * Editor plugin that, on start, reads the material, contour and binding data banks into lists and
 * trees and hands those same objects to an Update instance. It runs updateData while the four
 * banks are locked, then writes every bank back. init must run before the update, and saveAll must
 * run after it. PATH and BINDINGDIR are set by init and reused by saveAll.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Controls;

using drarebex.sys;
using drarebex.ui;
using fo.material;
using fo.bnd;

using CyteRel.bCAD4;
using CyteRel.Plugins.Furniture.UpdateFurData;

using fo.util;

using SimpleBnd;

using ContUtil = ContBase.ContUtil;
using ContourTreeNode = ContBase.ContourTreeNode;

namespace CyteRel.Plugins.Furniture
{
	[PluginAttribute("Furniture.bUpdateFurData")]
	public class bUpdateFurData : bCADEditor
	{
		/// <summary>
		/// Static, so every instance shares them, and they keep the last values init assigned.
		/// </summary>
		private static string PATH;
		private static string BINDINGDIR;

		/// <summary>
		/// saveAll writes these same instances, so whatever Update changes in them reaches disk.
		/// </summary>
		private ListMat m_visualPropList;
		private ListMat m_textureList;
		private ListMat m_producerList;
		private ListMat m_currencyList;
		private ListMat m_operationList;
		private Binding m_binding;
		private BindingTreeNode m_aTree;
		private BindingTreeNode m_cTree;
		private ListMat m_blockList;
		private ReadWriteSmpBinding m_rwBnd;
		private MatTreeNode m_materialTree;
		private ContourTreeNode m_contourTree;
		private Update m_update;
		
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
		{
			bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			// Yields one null entry, so callers get a single element rather than an empty
			// sequence.
			yield return null;
		}

		protected override void OnEditorStarted()
		{
			ProgressDlg prg = new ProgressDlg(foStrings.ID_WAIT);
			prg.Show();

			// Fills every list and tree that updateData works on, so it must finish before the
			// update runs.
			init();


			try
			{
				// Every data bank is locked before the update and unlocked after saving, also when
				// an exception is thrown.
				ReadWriteMaterial.lockBD();
				ReadWriteBinding.lockBD();
				ReadWriteSmpBinding.lockBD();
				ContourTreeNode.lockBD();
				// If updateData throws, saveAll is skipped, nothing is written and the error is
				// only traced.
				this.m_update.updateData();
				
				saveAll();
			}
			catch (Exception e)
			{
				baseDir.traceErrorMessage(e);
			}
			finally
			{
				ReadWriteMaterial.unlockBD();
				ReadWriteBinding.unlockBD();
				ReadWriteSmpBinding.unlockBD();
				ContourTreeNode.unlockBD();
			}

			prg.Close();
		}

		private ContourTreeNode readContours()
		{
			// writeContours builds the same name, so the profile file is read and rewritten in the
			// same place.
			String fn = baseDir.getDataBankDir() + "material\\Profile" + Utils.getLangStr() + ".dat";
			ContourTreeNode sectionTree = ContUtil.readContourTree(fn, "SECTION_CAP", "PATH_CAP", "MILLING");

			return sectionTree;
		}
		
		private void init()
		{
			PATH = baseDir.getDataBankDir() + "material\\";

			m_visualPropList = new ListMat();
			m_textureList = new ListMat();
			m_producerList = new ListMat();
			m_currencyList = new ListMat();
			m_operationList = new ListMat();
			m_blockList = new ListMat();

			m_contourTree = readContours();

			m_materialTree = MaterialUtil.initMaterialTreeNode();

			// readMaterialData receives this section tree first, so the contours have to be read
			// before the materials.
			ReadWriteMaterial.SectionTree = m_contourTree.FirstNode;
			ReadWriteMaterial.readMaterialData(PATH, m_visualPropList, m_textureList, m_producerList, m_currencyList, m_operationList, m_materialTree);
			
			m_rwBnd = new ReadWriteSmpBinding(baseDir.getDataBankDir() + "Binding.dat");

			ReadWriteSmpBinding.Currency = m_currencyList;
			ReadWriteSmpBinding.OperationList = m_operationList;
			
			m_binding = m_rwBnd.readBinding();
			// A null result is replaced by an empty Binding, so Update and saveAll always have an
			// object to work on.
			if (m_binding == null)
			{
				m_binding = new Binding();
			}

			m_aTree = new BindingTreeNode("aTree");
			m_cTree = new BindingTreeNode("cTree");

			BINDINGDIR = baseDir.getDataBankDir() + @"block\";
			
			// Uses the lists already passed to readMaterialData and adds the block list and both
			// binding trees.
			ReadWriteBinding.readBindingData(BINDINGDIR, m_producerList, m_currencyList, m_blockList, m_operationList, m_aTree, m_cTree);

			// Update gets references to the same objects, not copies made here.
			this.m_update = new Update();
			this.m_update.VisualPropList = m_visualPropList;
			this.m_update.TextureList = m_textureList;
			this.m_update.ProducerList = m_producerList;
			this.m_update.CurrencyList = m_currencyList;
			this.m_update.OperationList = m_operationList;
			this.m_update.binding = m_binding;
			this.m_update.setBindingTreeNode(m_aTree, m_cTree);
			this.m_update.BlockList = m_blockList;
			this.m_update.matTreeNode = m_materialTree;
			this.m_update.setContourTreeNode = m_contourTree;
		}

		private void writeContours(bool bak) 
		{
			String fn = baseDir.getDataBankDir() + "material\\Profile" + Utils.getLangStr() + ".dat";
			m_contourTree.writeTree(fn, bak);
		}

		public virtual void saveAll()
		{

			// The backup flag is read once and applied to every writer below.
			bool bak = drarebex.sys.reg.readCreateBak();

			ReadWriteSmpBinding.CreateBakFile = bak;
			// These statics are set again before writing, so the simple-binding writer uses this
			// instance's lists.
			ReadWriteSmpBinding.Currency = m_currencyList;
			ReadWriteSmpBinding.OperationList = m_operationList;

			m_rwBnd.writeBinding(m_binding);

			ReadWriteBinding.CreateBakFile = bak;
			ReadWriteBinding.writeBindingData(BINDINGDIR, m_producerList, m_currencyList, m_blockList, m_operationList, m_aTree, m_cTree);

			ReadWriteMaterial.setCreateBakFile(bak);
			ReadWriteMaterial.writeMaterialData(PATH, m_visualPropList, m_textureList, m_producerList, m_currencyList, m_operationList, m_materialTree);

			// The writes run in this order: simple binding, binding data, materials, contours.
			writeContours(bak);
		}
	}
}
