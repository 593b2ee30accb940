/*
 * Loads and saves the material, contour and binding data banks as one unit and coordinates their
 * write locks. Construction only sets file paths and empty containers. readData must run before
 * writeData, because contour reading creates the tree that material reading and contour writing
 * use. The lock flag is static, so every instance shares the same lock state.
 */
using System;
using CyteRel.bCAD4;
using bnd = fo.bnd;
namespace fo.util
{
	public class MatBankData
	{
		private string MATERIALDIR;
		private string CONTOURFILE;
		
		private string BNDFILE;
		private string USRBNDDIR;
		
		public fo.material.ListMat visualPropList;
		public fo.material.ListMat textureList;
		public fo.material.ListMat producerList;
		public fo.material.ListMat currencyList;
		public fo.material.ListMat operationList;
		public fo.material.MatTreeNode materialTree;
		public SimpleBnd.Binding _binding;
		public fo.material.ListMat blockList;
		public bnd.BindingTreeNode aTree;
		public bnd.BindingTreeNode cTree;
		
		private ContBase.ContourTreeNode contourTree;
		/// <summary>
		/// Shared by all instances; true only after lockBD has obtained all four store locks.
		/// </summary>
		private static bool lockedBD = false;
		private bool createBak = false;
		public MatBankData()
		{
			init();
		}
		
		public static bool lockBD()
		{
			bool mat =	fo.material.ReadWriteMaterial.lockBD();
			// &= does not short-circuit, so each store's lockBD is still attempted after an
			// earlier one fails.
			mat &= bnd.ReadWriteBinding.lockBD();
			mat &= SimpleBnd.ReadWriteSmpBinding.lockBD();
			mat &= ContBase.ContourTreeNode.lockBD();
			if(!mat)
				{//unlock all
					fo.material.ReadWriteMaterial.unlockBD();
					bnd.ReadWriteBinding.unlockBD();
					SimpleBnd.ReadWriteSmpBinding.unlockBD();
					ContBase.ContourTreeNode.unlockBD();
				}
			lockedBD = mat ;
			return lockedBD;
		}

		public static void unlockBD()
		{
			if(lockedBD)
				{
					fo.material.ReadWriteMaterial.unlockBD();
					bnd.ReadWriteBinding.unlockBD();
					SimpleBnd.ReadWriteSmpBinding.unlockBD();
					ContBase.ContourTreeNode.unlockBD();
					lockedBD = false;
				}
		}
		public static bool canWrite()
			{
					return lockedBD;
			}
		public static String whoLock()
		{
			// Starts empty and gains one labelled part for each store that reports a holder. If
			// materials report none but a later store does, the text begins with a line break. The
			// simple binding store is not queried here.
			String lockMSG ="";
			String msg = fo.material.ReadWriteMaterial.whoLock();
			if(msg != null)lockMSG ="Materials: "+ msg;
			msg = bnd.ReadWriteBinding.whoLock();
			if(msg != null)
				{
					lockMSG = lockMSG+ "\nBinding: "+ msg;
				}
			msg = ContBase.ContourTreeNode.whoLock();
			if(msg != null)
				{
					lockMSG = lockMSG+ "\nContours: "+ msg;
				}

			return lockMSG;
			}
			private void init()
			{
				String dataBank = drarebex.sys.baseDir.getDataBankDir();
				// The profile file name carries the string from Utils.getLangStr(), so each
				// language reads its own contour file.
				CONTOURFILE = dataBank +"material"+System.IO.Path.DirectorySeparatorChar+"Profile"+Utils.getLangStr()+".dat";
				MATERIALDIR = dataBank +"material"+System.IO.Path.DirectorySeparatorChar;
				USRBNDDIR = dataBank +"block"+System.IO.Path.DirectorySeparatorChar;
				BNDFILE = dataBank +"Binding.dat";
				createBak = drarebex.sys.reg.readCreateBak();
				contourTree = null;
				visualPropList = new fo.material.ListMat();
				textureList = new fo.material.ListMat();
				producerList = new fo.material.ListMat();
				currencyList = new fo.material.ListMat();
				operationList = new fo.material.ListMat();
				materialTree = fo.material.MaterialUtil.initMaterialTreeNode();
				blockList = new fo.material.ListMat();
				aTree = new bnd.BindingTreeNode("aTree");
				cTree = new bnd.BindingTreeNode("cTree");
		} 
		
		public virtual void readData()
		{
			// Order matters: readMaterialData reads contourTree.FirstNode, and contourTree stays
			// null until readContours has assigned it.
			readContours();
			readMaterialData();
			readBinding();
		}
		
		public virtual void writeData()
		{
			writeContours();
			writeMaterialData();
			writeBinding();
		}
		
		private void readContours()
		{
			contourTree = ContBase.ContUtil.readContourTree(CONTOURFILE,"SECTION_CAP","PATH_CAP","MILLING_CAP");
		}
		private void writeContours()
		{
			contourTree.writeTree(CONTOURFILE,createBak);
		}

		private void readMaterialData()
		{
			fo.material.ReadWriteMaterial.SectionTree = contourTree.FirstNode;
			fo.material.ReadWriteMaterial.readMaterialData(MATERIALDIR,visualPropList,textureList,producerList,currencyList,operationList,materialTree);
		}
		
		private void writeMaterialData()
		{
			fo.material.ReadWriteMaterial.setCreateBakFile(createBak);
			fo.material.ReadWriteMaterial.writeMaterialData(MATERIALDIR,visualPropList,textureList,producerList,currencyList,operationList,materialTree);
		}

		private void readBinding()
		{
			fo.bnd.ReadWriteBinding.readBindingData(USRBNDDIR,producerList,currencyList,blockList,operationList,aTree,cTree);
			SimpleBnd.ReadWriteSmpBinding readWrite = new SimpleBnd.ReadWriteSmpBinding(BNDFILE);
			// The static Currency and OperationList are set from the lists loaded by
			// readMaterialData before readBinding runs.
			SimpleBnd.ReadWriteSmpBinding.Currency = currencyList;
			SimpleBnd.ReadWriteSmpBinding.OperationList=operationList;
			_binding = readWrite.readBinding();
			// Keeps _binding non-null after a read that yields null, so later Binding.find calls
			// always have an object to use.
			if(_binding == null)	_binding = new SimpleBnd.Binding();
		}
		
		private void writeBinding()
		{
			fo.bnd.ReadWriteBinding.CreateBakFile =createBak;
			fo.bnd.ReadWriteBinding.writeBindingData(USRBNDDIR,producerList,currencyList,blockList,operationList,aTree,cTree);
			SimpleBnd.ReadWriteSmpBinding readWrite = new SimpleBnd.ReadWriteSmpBinding(BNDFILE);
			SimpleBnd.ReadWriteSmpBinding.Currency = currencyList;
			SimpleBnd.ReadWriteSmpBinding.OperationList=operationList;
			SimpleBnd.ReadWriteSmpBinding.CreateBakFile =createBak;
			readWrite.writeBinding(_binding);
		}

		public virtual void matTreeToList(fo.material.MatTreeNode mt, fo.material.ListMat list)
		{
			// Depth-first flatten. A node with a Child is recursed into and is not added itself.
			// Each leaf's ListObject is linked back to its node and appended, so the list order
			// follows the tree order.
			for( fo.material.MatTreeNode node = mt.FirstNode; node != null; node = node.NextNode)
			{
				if(node.Child != null)
				{
						matTreeToList(node, list);
				}
				else
				{
					  fo.material.ListObject lo = node.Data;
					  lo.node = node;
					list.addItem(lo);
				}
			}
		}
	}
}
