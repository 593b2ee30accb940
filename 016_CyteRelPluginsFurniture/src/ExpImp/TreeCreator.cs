/*
 * Loads the furniture data banks (profiles, edges, materials and bindings) and builds filtered
 * export copies of them by walking each data tree in step with a WinForms TreeNode tree whose
 * check boxes mark what to export. readAllBanks must run first, because it fills the fields that
 * every public property returns. The getExport methods pair the i-th child of a data node with the
 * i-th child of a view node and copy a data child only when its view partner is checked. Material
 * export first ticks the view nodes for accessory materials and section contours that the chosen
 * materials refer to, so that those are exported too.
 */
namespace CyteRel.Plugins.Furniture.ExpImp
{
	using System;
	using System.Windows.Forms;
	public class TreeCreator
	{
		CyteRel.bCAD4.bCADEditor m_ctxt;
		/// <summary>
		/// Filled by readMaterialBank. The currency, operation and producer lists are passed on to
		/// the binding readers, and the block list is filled by the block read.
		/// </summary>
		fo.material.ListMat m_visualPropList;
		fo.material.ListMat m_textureList;
		fo.material.ListMat m_producerList;
		fo.material.ListMat m_currencyList;
		fo.material.ListMat m_operationList;
		fo.material.ListMat m_blockList;
		SimpleBnd.Binding m_simpleBnd;
		fo.bnd.BindingTreeNode m_aTree;
		fo.bnd.BindingTreeNode m_cTree;
		fo.material.MatTreeNode m_materialTree;
		ContBase.ContourTreeNode m_profileTree;
		fo.Edges.TreeNodeEdge _edgesTree;
		public TreeCreator(CyteRel.bCAD4.bCADEditor ctxt)
		{
			this.m_ctxt = ctxt;
		}
		/// <summary>
		/// The order matters. The profile and edge trees are handed to ReadWriteMaterial before the
		/// material bank is read, and the currency and operation lists from the material read are
		/// needed by readBindingBank. The first failing step returns false and leaves the later
		/// fields as they were. readProfileBank and readEdgesBank always return true.
		/// </summary>
		public virtual bool readAllBanks()
		{
			string bankDir = drarebex.sys.baseDir.getDataBankDir();
			if(!readProfileBank(bankDir))
				return false;
			// The first child of the profile tree is set on ReadWriteMaterial before the material
			// bank is read.
			fo.material.ReadWriteMaterial.SectionTree = m_profileTree.getNode(0);			
			if(!readEdgesBank(bankDir))
				return false;
			fo.material.ReadWriteMaterial.setEdgesTree(_edgesTree);
			if(!readMaterialBank(bankDir))
				return false;
			if(!readBindingBank(bankDir))
				return false;
			return true;
		}
		public SimpleBnd.Binding SimpleBinding { get{ return m_simpleBnd; } }
		public fo.bnd.BindingTreeNode ArbitraryBinding { get{ return m_aTree; } }
		public fo.bnd.BindingTreeNode ComponentryBinding { get{ return m_cTree; } }
		public fo.material.MatTreeNode Materials { get{ return m_materialTree; } }
		public ContBase.ContourTreeNode Contours { get{ return m_profileTree; } }
		public fo.Edges.TreeNodeEdge Edges { get { return _edgesTree; } }
		/// <summary>
		/// View children 0 to 8 are taken to match the nine binding categories in the order used
		/// below. Each category holds only its checked entries, or null when none are checked. A
		/// NullReferenceException, such as a checked view child over a null source array, is logged
		/// and leaves only that category null.
		/// </summary>
		public virtual SimpleBnd.Binding getExportSimpleBinding(
			SimpleBnd.Binding simpleBnd, TreeNode visNode)
		{
			SimpleBnd.Binding bnd = new SimpleBnd.Binding();
			System.Collections.ArrayList list;
			try{
				list = getExportCommonBinding(simpleBnd.fAngleA, visNode.Nodes[0]);
				if(list!=null){
					bnd.fAngleA = new SimpleBnd.FasteningAngleA[list.Count];
					list.CopyTo(bnd.fAngleA);
				}
				else
					bnd.fAngleA = null;
			}
			catch(System.NullReferenceException e){
				drarebex.sys.baseDir.traceErrorMessage(e);
				bnd.fAngleA = null;
			}
			try{
				list = getExportCommonBinding(simpleBnd.fAngleB, visNode.Nodes[1]);
				if(list!=null){
					bnd.fAngleB = new SimpleBnd.FasteningAngleB[list.Count];
					list.CopyTo(bnd.fAngleB);
				}
				else
					bnd.fAngleB = null;
			}
			catch(System.NullReferenceException exc){
				drarebex.sys.baseDir.traceErrorMessage(exc);
				bnd.fAngleB = null;
			}
			try{
				list = getExportCommonBinding(simpleBnd.cSunkScrew, visNode.Nodes[2]);
				if(list!=null){
					bnd.cSunkScrew = new SimpleBnd.Screw[list.Count];
					list.CopyTo(bnd.cSunkScrew);
				}
				else
					bnd.cSunkScrew = null;
			}
			catch(System.NullReferenceException exc){
				drarebex.sys.baseDir.traceErrorMessage(exc);
				bnd.cSunkScrew = null;
			}
			// Runs after fAngleA is exported. Screws used by the exported angle A entries are
			// merged in by type: type 2 into cSunkScrew, 1 into cylScrew and 3 into woodScrew.
			bnd.cSunkScrew = addFasteningAngleAScrews(bnd.fAngleA, 
				bnd.cSunkScrew, 2);
			
			try{
				list = getExportCommonBinding(simpleBnd.cylScrew, visNode.Nodes[3]);
				if(list!=null){
					bnd.cylScrew = new SimpleBnd.Screw[list.Count];
					list.CopyTo(bnd.cylScrew);
				}
				else
					bnd.cylScrew = null;
			}
			catch(System.NullReferenceException exc){
				drarebex.sys.baseDir.traceErrorMessage(exc);
				bnd.cylScrew = null;
			}
			bnd.cylScrew = addFasteningAngleAScrews(bnd.fAngleA, bnd.cylScrew,
				1);
			
			try{
				list = getExportCommonBinding(simpleBnd.woodScrew, visNode.Nodes[4]);
				if(list!=null){
					bnd.woodScrew = new SimpleBnd.Screw[list.Count];
					list.CopyTo(bnd.woodScrew);
				}
				else
					bnd.woodScrew = null;
			}
			catch(System.NullReferenceException exc){
				drarebex.sys.baseDir.traceErrorMessage(exc);
				bnd.woodScrew = null;
			}
			bnd.woodScrew = addFasteningAngleAScrews(bnd.fAngleA, bnd.woodScrew,
				3);

			try{
				list = getExportCommonBinding(simpleBnd.cork, visNode.Nodes[5]);
				if(list!=null){
					bnd.cork = new SimpleBnd.CorkA[list.Count];
					list.CopyTo(bnd.cork);
				}
				else
					bnd.cork = null;
			}
			catch(System.NullReferenceException exc){
				drarebex.sys.baseDir.traceErrorMessage(exc);
				bnd.cork = null;
			}
			// Corks used by the exported angle A entries are merged the same way, without a type
			// filter.
			bnd.cork = addFasteningAngleACork(bnd.fAngleA, bnd.cork);			
			try{
				list = getExportCommonBinding(simpleBnd.sHoldA, visNode.Nodes[6]);
				if(list!=null){
					bnd.sHoldA = new SimpleBnd.ShelfHolderA[list.Count];
					list.CopyTo(bnd.sHoldA);
				}
				else
					bnd.sHoldA = null;
			}
			catch(System.NullReferenceException exc){
				drarebex.sys.baseDir.traceErrorMessage(exc);
				bnd.sHoldA = null;
			}
			try{
				list = getExportCommonBinding(simpleBnd.dowel, visNode.Nodes[7]);
				if(list!=null){
					bnd.dowel = new SimpleBnd.Dowel[list.Count];
					list.CopyTo(bnd.dowel);
				}
				else
					bnd.dowel = null;
			}
			catch(System.NullReferenceException exc){
				drarebex.sys.baseDir.traceErrorMessage(exc);
				bnd.dowel = null;
			}
			try{
				list = getExportCommonBinding(simpleBnd.hole, visNode.Nodes[8]);
				if(list!=null){
					bnd.hole = new SimpleBnd.Hole[list.Count];
					list.CopyTo(bnd.hole);
				}
				else
					bnd.hole = null;
			}
			catch(System.NullReferenceException exc){
				drarebex.sys.baseDir.traceErrorMessage(exc);
				bnd.hole = null;
			}
			return bnd;
		}
		/// <summary>
		/// The root is always copied with its data and name, whatever its check state. Only its
		/// descendants are filtered.
		/// </summary>
		public virtual fo.bnd.BindingTreeNode getExportUserBinding(
			fo.bnd.BindingTreeNode dataNode, TreeNode visNode)
		{
			if(dataNode == null)
				return null;
			fo.bnd.BindingTreeNode copyNode = new fo.bnd.BindingTreeNode(dataNode.Data);
			copyNode.Name = dataNode.Name;
			getExportBindingTreeNode(copyNode, dataNode,visNode);
			return copyNode;
		}
		/// <summary>
		/// prepareMatTreeNode runs first, so accessory materials under view section 6 become
		/// checked before the copy. Only the first eight sections are copied, and visNode needs at
		/// least eight children. A section is kept whatever its check state, and a null data
		/// section is skipped.
		/// </summary>
		public virtual fo.material.MatTreeNode getExportMaterials(
			fo.material.MatTreeNode dataNode, TreeNode visNode, TreeNode secNode)
		{
			prepareMatTreeNode(dataNode, visNode, secNode);
			fo.material.MatTreeNode matNode = new fo.material.MatTreeNode(dataNode.Data);
			for (int i=0; i<8; i++){
				TreeNode sectionView = visNode.Nodes[i];
				fo.material.MatTreeNode sectionData = dataNode.getNode(i);
				if(sectionData != null){
					fo.material.MatTreeNode sectionNode = new fo.material.MatTreeNode(sectionData.Data);
					matNode.addNode(sectionNode);
					getExportMatTreeNode(sectionNode, sectionData,sectionView);
				}
			}
			return matNode;
		}
		/// <summary>
		/// Each top-level group is copied and kept if one of its direct children is checked, or
		/// while fewer than three groups have been kept. For example, if groups 0, 1, 2 and 3 have
		/// nothing checked, the first three are kept and group 3 is dropped.
		/// </summary>
		public virtual ContBase.ContourTreeNode getExportContours(
			ContBase.ContourTreeNode dataNode, TreeNode visNode)
		{
			if(dataNode == null)
				return null;
			ContBase.ContourTreeNode n =
				new ContBase.ContourTreeNode(dataNode.Data);			
			int nodeCount = dataNode.getNodeCount();
			int counter = 0;
			for(int i=0; i<nodeCount; i++){
				TreeNode v = visNode.Nodes[i];
				ContBase.ContourTreeNode n1 = dataNode.getNode(i);
				ContBase.ContourTreeNode n2 =
					new ContBase.ContourTreeNode(n1.Data);
				bool b = getExportContourTreeNode(n2,n1,v);
				if(b || counter<3){
					n.addNode(n2);
					counter++;
				}
			}
			return n;
		}
		/// <summary>
		/// Unlike materials, a top-level edge child is copied only when its view node is checked.
		/// The loop count comes from the data tree, so visNode needs at least as many children.
		/// </summary>
		public virtual fo.Edges.TreeNodeEdge getExportEdges(
			fo.Edges.TreeNodeEdge edges, TreeNode visNode)
		{
			fo.Edges.TreeNodeEdge edgeNode = 
				new fo.Edges.TreeNodeEdge(edges.Text);
			edgeNode.EdgeObject = edges.EdgeObject;
			for(int nodeCounter=0;nodeCounter<edges.Nodes.Count;nodeCounter++){
				TreeNode v = visNode.Nodes[nodeCounter];
				if(!v.Checked)
					continue;
				fo.Edges.TreeNodeEdge n1 = (fo.Edges.TreeNodeEdge)edges.Nodes[nodeCounter];
				fo.Edges.TreeNodeEdge n2 = new fo.Edges.TreeNodeEdge(n1.Text);
				n2.EdgeObject = n1.EdgeObject;
				edgeNode.addNode(n2);
				getExportEdgeTreeNode(n2, n1, v);
			}
			return edgeNode;
		}
		/// <summary>
		/// Source and view siblings advance together. The view must not have more children than the
		/// source, or src becomes null while vis still has nodes.
		/// </summary>
		private void getExportEdgeTreeNode(fo.Edges.TreeNodeEdge dstParent, 
			fo.Edges.TreeNodeEdge srcParent, TreeNode visNode)
		{
			TreeNode vis = visNode.FirstNode;
			fo.Edges.TreeNodeEdge src = (fo.Edges.TreeNodeEdge)srcParent.FirstNode;
			while(vis != null){
				if(vis.Checked){
					fo.Edges.TreeNodeEdge dst = new fo.Edges.TreeNodeEdge(src.Text);
					dst.EdgeObject = src.EdgeObject;
					dstParent.addNode(dst);
					getExportEdgeTreeNode(dst, src, vis);		
				}
				vis = vis.NextNode;
				src = (fo.Edges.TreeNodeEdge)src.NextNode;
			}
		}
		public fo.material.ListMat VisualPropList {get{ return m_visualPropList; }}
		public fo.material.ListMat TextureList { get{ return m_textureList; }}
		public fo.material.ListMat ProducerList { get{ return m_producerList; }}
		public fo.material.ListMat CurrencyList { get{ return m_currencyList; }}
		public fo.material.ListMat OperationList { get{  return m_operationList;}}
		public fo.material.ListMat BlockList { get{  return m_blockList;}}
		/// <summary>
		/// Fresh lists and a fresh material tree are made on every read, so a second read replaces
		/// the data instead of adding to it.
		/// </summary>
		private void initMaterialData()
		{
			m_visualPropList = new fo.material.ListMat();
			m_textureList = new fo.material.ListMat();
			m_producerList = new fo.material.ListMat();
			m_currencyList = new fo.material.ListMat();
			m_operationList = new fo.material.ListMat();
			m_blockList = new fo.material.ListMat();
			m_materialTree = ExpImpUtils.initMaterialTree();
		}
		private bool readMaterialBank(string bankPath)
		{
			initMaterialData();
			// Names are appended straight to bankPath, so it must end with a path separator.
			string matDir = bankPath + "material\\";
			return fo.material.ReadWriteMaterial.readMaterialData(matDir, 
				m_visualPropList, m_textureList, m_producerList, m_currencyList,
				this.m_operationList, m_materialTree);
		}
		private void initBindingData()
		{
			m_aTree = ExpImpUtils.initBindingData();
			m_cTree = ExpImpUtils.initComponentryData();
		}
		private bool readBindingBank(string bankPath)
		{
			string binFile = bankPath + "Binding.dat";
			SimpleBnd.ReadWriteSmpBinding readBinding =
				new SimpleBnd.ReadWriteSmpBinding(binFile);
			// These static lists come from the material read and must be set before readBinding is
			// called.
			SimpleBnd.ReadWriteSmpBinding.Currency = this.m_currencyList;
			SimpleBnd.ReadWriteSmpBinding.OperationList = this.m_operationList;
			m_simpleBnd = readBinding.readBinding();
			// A missing simple binding is replaced by an empty one, so SimpleBinding is not null
			// after this point.
			if(m_simpleBnd == null)
				m_simpleBnd = new SimpleBnd.Binding();
			// The trees are recreated and then filled by the block read. Only that read's result
			// is returned, and a failed simple binding read is not reported.
			initBindingData();
			string bnkDir = bankPath + "block\\";
			bool brd = fo.bnd.ReadWriteBinding.readBindingData(bnkDir,
				this.m_producerList, this.m_currencyList, m_blockList, 
				this.m_operationList,	this.m_aTree, this.m_cTree);
			return brd;
		}
		private void setProfileNodeName()
		{
			ExpImpUtils.setProfileNodeName(m_profileTree);
		}
		/// <summary>
		/// bankPath is not used here. RootEdge reads its own data, and the method always returns
		/// true.
		/// </summary>
		private bool readEdgesBank(string bankPath)
		{
			fo.Edges.RootEdge root = new fo.Edges.RootEdge();
			root.init();
			root.read();
			_edgesTree =  root.getRootEdgeTree(true, 1);
			return true;
		}

		private bool readProfileBank(string bankPath)
		{
			// The file name carries the language string from getLangStr, so each language has its
			// own profile file.
			string fileName = bankPath + "material\\Profile" + fo.util.Utils.getLangStr() + ".dat";
			m_profileTree = ContBase.ContUtil.readContourTree( fileName, "ID_SECTION", 
				"ID_PATH", "ID_MILLING");
			setProfileNodeName();
			return true;
		}

		/// <summary>
		/// View children map by index to bnd entries. For example, with three children where the
		/// first and third are checked, the list is [bnd[0], bnd[2]]. It returns null when the node
		/// has no children or none are checked.
		/// </summary>
		private System.Collections.ArrayList getExportCommonBinding(
			fo.CommonBinding[] bnd, TreeNode node)
		{
			TreeNode vis = node.FirstNode;
			if(vis == null)
				return null;
			int idx = 0;
			System.Collections.ArrayList list = 
				System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			while(vis!=null)
			{
				if(vis.Checked)
					list.Add(bnd[idx]);
				vis = vis.NextNode;
				idx++;
			}
			if(list.Count == 0)
				return null;
			return list;
		}
		/// <summary>
		/// If fa is null, screw comes back unchanged. Otherwise existing screws keep their order,
		/// then angle screws of the given type are appended unless the list already holds an equal
		/// one. An empty result becomes null.
		/// </summary>
		private SimpleBnd.Screw[] addFasteningAngleAScrews(SimpleBnd.FasteningAngleA[] fa,
			SimpleBnd.Screw[] screw, int type)
		{
			if(fa == null)
				return screw;
			System.Collections.Generic.List<SimpleBnd.Screw> list =
					new System.Collections.Generic.List<SimpleBnd.Screw>();
			if(screw != null)
				for(int i=0; i<screw.Length; i++)
					list.Add(screw[i]);
			for(int i=0; i<fa.Length; i++){
				if(fa[i].isScrew && (fa[i].screw != null) && 
					(fa[i].screw.screwType == type) && (!list.Contains(fa[i].screw)))
					list.Add(fa[i].screw);
			}
			if(list.Count == 0)
				return null;
			return list.ToArray();
		}
		private SimpleBnd.CorkA[] addFasteningAngleACork(SimpleBnd.FasteningAngleA[] fa,
			SimpleBnd.CorkA[] cork)
		{
			if(fa == null)
				return cork;
			System.Collections.Generic.List<SimpleBnd.CorkA> list =
				new System.Collections.Generic.List<SimpleBnd.CorkA>();
			if(cork != null)
				for(int i=0; i<cork.Length; i++)
					list.Add(cork[i]);
			for(int i=0; i<fa.Length; i++){
				if(fa[i].isCork && (fa[i].cork != null) && (!list.Contains(fa[i].cork)))
					list.Add(fa[i].cork);
			}
			if(list.Count == 0)
				return null;
			return list.ToArray();
		}
		
		/// <summary>
		/// Only direct children are searched, and the text must match exactly. A null parent gives
		/// null, so a chain of lookups ends quietly when a step is missing.
		/// </summary>
		private TreeNode findNode(TreeNode parent, string name)
		{
			if(parent == null)
				return null;
			for(TreeNode node = parent.FirstNode;
				node != null; node = node.NextNode)
			{
				if(node.Text.Equals(name))
					return node;
			}
			return null;
		}
		/// <summary>
		/// Each path name is matched one level deeper, and name is matched last. If any step is not
		/// found, nothing is checked.
		/// </summary>
		private void setNodeChecked(TreeNode accMatNode, string[] path, string name)
		{
			TreeNode node = accMatNode;
			if(path != null){
				for(int i=0; i<path.Length; i++)
					node = findNode(node, path[i]);
			}
			node = findNode(node, name);
			if(node != null)
				node.Checked = true;
		}
		/// <summary>
		/// For each checked view child, a MaterialProp does nothing and an Assortment ticks its
		/// section contour in secView under SectionPath. Any other data is treated as a group and
		/// searched recursively. The view needs at least as many children as the data.
		/// </summary>
		private void setSectionChecked(fo.material.MatTreeNode parentMat,
			TreeNode parentView, TreeNode secView)
		{
			fo.material.MatTreeNode mat = parentMat.FirstNode;
			TreeNode view = parentView.FirstNode;
			while(mat != null){
				if(view.Checked && mat != null){
					fo.material.ListObject obj = mat.Data;
					if(obj is fo.material.MaterialProp){
					}else if(obj is fo.material.Assortment){
						fo.material.Assortment a = (fo.material.Assortment)obj;
						setNodeChecked(secView, a.SectionPath, a.SectionContour.Name);
					}else{
						setSectionChecked(mat, view, secView);
					}
				}
				mat = mat.NextNode;
				view = view.NextNode;
			}
		}
		private void setSectionChecked(fo.Edges.TreeNodeEdge parentEdge,
			TreeNode parentView)
		{
			fo.Edges.TreeNodeEdge edgeNode = (fo.Edges.TreeNodeEdge)parentEdge.FirstNode;
			TreeNode view = parentView.FirstNode;
			while(edgeNode != null){
				if(view.Checked){
					setSectionChecked(edgeNode, view);
				}
				edgeNode = (fo.Edges.TreeNodeEdge)edgeNode.NextNode;
				view = view.NextNode;
			}
		}
		/// <summary>
		/// Checked materials and assortments tick each of their accessory materials in accView. A
		/// null section returns at once, and other data is treated as a group and searched
		/// recursively.
		/// </summary>
		private void setAccMatChecked(fo.material.MatTreeNode parentMat,
			TreeNode parentView, TreeNode accView)
		{
			if(parentMat == null)
				return;
			fo.material.MatTreeNode mat = parentMat.FirstNode;
			TreeNode view = parentView.FirstNode;
			while(mat != null){
				if(view.Checked && mat != null){
					System.Collections.Generic.List<fo.material.AccMaterialProp> accList;
					fo.material.ListObject obj = mat.Data;
					if(obj is fo.material.MaterialProp)
						accList = ((fo.material.MaterialProp)obj).accessoryMat;
					else if(obj is fo.material.Assortment)
						accList = ((fo.material.Assortment)obj).AccessoryMat;
					else{
						// Both cursors are advanced here because continue skips the shared advance
						// at the end of the loop.
						setAccMatChecked(mat, view, accView);
						mat = mat.NextNode;
						view = view.NextNode;
						continue;
					}
					if(accList != null && accList.Count!=0){
						for(int i=0,count = accList.Count; i<count; i++){
							fo.material.AccMaterialProp accMat = accList[i];
							setNodeChecked(accView, accMat.path, accMat.material.Name);
						}
					}
				}
				mat = mat.NextNode;
				view = view.NextNode;
			}
		}
		
		/// <summary>
		/// Accessory materials from sections 0 to 5 are ticked under view section 6. Then the
		/// assortments in section 5 tick their contours in secNode.
		/// </summary>
		private void prepareMatTreeNode(fo.material.MatTreeNode matNode, 
			TreeNode visNode, TreeNode secNode)
		{
			TreeNode visEdgeNode = visNode.Nodes[6];
			setAccMatChecked(matNode.getNode(0), visNode.Nodes[0], visEdgeNode);
			setAccMatChecked(matNode.getNode(1), visNode.Nodes[1], visEdgeNode);
			setAccMatChecked(matNode.getNode(2), visNode.Nodes[2], visEdgeNode);
			setAccMatChecked(matNode.getNode(3), visNode.Nodes[3], visEdgeNode);
			setAccMatChecked(matNode.getNode(4), visNode.Nodes[4], visEdgeNode);
			setAccMatChecked(matNode.getNode(5), visNode.Nodes[5], visEdgeNode);
			setSectionChecked(matNode.getNode(5), visNode.Nodes[5], secNode);
		}
		
		/// <summary>
		/// Checked children are copied with their data, and the same is done for their descendants.
		/// A view node with no source partner is skipped.
		/// </summary>
		private void getExportMatTreeNode(fo.material.MatTreeNode dstParent, 
			fo.material.MatTreeNode srcParent, TreeNode visNode)
		{
			TreeNode vis = visNode.FirstNode;
			fo.material.MatTreeNode src = srcParent.FirstNode;
			while(vis != null){
				if(vis.Checked && src != null){
					fo.material.MatTreeNode dst = new fo.material.MatTreeNode(src.Data);
					dstParent.addNode(dst);
					getExportMatTreeNode(dst, src, vis);		
				}
				vis = vis.NextNode;
				src = src.NextNode;
			}
		}
		/// <summary>
		/// Same walk as the material copy, but the binding name is copied too.
		/// </summary>
		private void getExportBindingTreeNode(fo.bnd.BindingTreeNode dstParent, 
			fo.bnd.BindingTreeNode srcParent, TreeNode visNode)
		{
			TreeNode vis = visNode.FirstNode;
			fo.bnd.BindingTreeNode src = srcParent.FirstNode;
			while(vis != null){
				if(vis.Checked && src != null){
					fo.bnd.BindingTreeNode dst = new fo.bnd.BindingTreeNode(src.Data);
					dst.Name = src.Name;
					dstParent.addNode(dst);
					getExportBindingTreeNode(dst, src, vis);		
				}
				vis = vis.NextNode;
				src = src.NextNode;
			}
		}
		/// <summary>
		/// Returns true when any direct child is checked. The results of the recursive calls are
		/// ignored, so a group whose only checked nodes lie deeper counts as unchecked.
		/// </summary>
		private bool getExportContourTreeNode(ContBase.ContourTreeNode dstParent,
			ContBase.ContourTreeNode srcParent, TreeNode visNode)
		{
			TreeNode vis = visNode.FirstNode;
			ContBase.ContourTreeNode src = srcParent.FirstNode;
			bool b = false;
			while(vis != null){
				if(vis.Checked && src != null){
					b = true;
					ContBase.ContourTreeNode dst = new ContBase.ContourTreeNode(src.Data);
					dstParent.addNode(dst);
					getExportContourTreeNode(dst, src, vis);		
				}
				vis = vis.NextNode;
				src = src.NextNode;
			}
			return b;
		}
	}
}
