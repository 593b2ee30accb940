/*
 * Lets the user pick replacement materials for each material category of an imported board set,
 * then applies them. The constructor loads the material bank (material tree, favourites, contour
 * tree) and restores the saved window size and checkbox state; initApp then hands over a
 * BoardImport, whose per-category change lists become rows of the selection grid. Apply checks the
 * grid, swaps the materials with redraw suspended and, if some boards fail, can rebuild the grid
 * for just those boards. Any close saves the settings and favourites.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;

using fo;
using fo.material;
using fo.util;
using fo.ui;

namespace CyteRel.Plugins.Furniture.ChangeMaterials {
	public partial class ImpOldBoard_Form : Form {
		
		/// <summary>
		/// Registered with SelectMatCtrl in init as the application name under which the selection
		/// control keeps its registry data.
		/// </summary>
		private const string STR_APP_NAME = "ChangeMaterial";
		
		private CyteRel.bCAD4.bCADEditor m_ctxt;
		
		private MatTreeNode	m_materialTree;
		private ListMat		m_favList;
		private ContBase.ContourTreeNode		m_contourTree;
		
		private BoardImport			m_boardImport;
		
		private IOB_SelMatNode	m_core;
		private IOB_SelMatNode	m_face;
		private IOB_SelMatNode	m_back;
		private IOB_SelMatNode	m_edge;
		private IOB_SelMatNode	m_assortment;
		private IOB_SelMatNode	m_prof;
		private IOB_SelMatNode	m_profCover;
		
		/// <summary>
		/// Set to the designer width before readINI runs, so a smaller saved width can never shrink
		/// the window below the designed layout.
		/// </summary>
		private int WND_W_MIN;
		
		#region language ids
		private string ROOTNAME				= foStrings.ID_ROOTNAME;
		private string BOARDMAT 			= foStrings.ID_BOARD_MAT;
		private string PLANEMAT				= foStrings.ID_PLANE_MAT_1;
		private string EDGEMAT 				= foStrings.IDS_EDGE_MAT1;
		private string PROFILEMAT 			= foStrings.ID_PROFILE_MAT_1;
		private string PROFILECOVER 		= foStrings.ID_PROFILE_COVER_MAT;
		private string ASSORTMENT 			= foStrings.ID_ASSORTMENT;
		private string ACCESSORYMAT 		= foStrings.ID_ACCESSORY_MAT;
		
		private string CORE					= foStrings.ID_PANEL_CORE;
		private string FACE					= foStrings.ID_PANEL_FACE;
		private string BACK					= foStrings.ID_PANEL_BACK;
		private string EDGE					= foStrings.ID_PANEL_EDGE;
		private string ASNT					= foStrings.ID_ASNT;
		private string PROF					= foStrings.ID_PROF_CORE;
		private string PCOV					= foStrings.ID_PCOV;
		private string WAIT					= foStrings.ID_WAIT;
		private string MSG					= foStrings.ID_MSG_SEL_ALL_MATER;
		private string ERR					= foStrings.ID_ERROR;
		#endregion
		
		#region gui
		private int WND_H_MIN;
		#endregion
		
		/// <summary>
		/// InitializeComponent must come first: Width and Height are captured as the minimum size,
		/// and readINI writes to chBoxGeom, which only exists after it.
		/// </summary>
		protected internal ImpOldBoard_Form(CyteRel.bCAD4.bCADEditor ctxt, bool changeMat) {
			
			InitializeComponent();
			
			this.m_ctxt = ctxt;
			this.WND_W_MIN = Width;
			this.WND_H_MIN = Height;
			
			init(changeMat);
			readINI();
		}
		
		protected override void Dispose(bool disposing){
			
			if(disposing && components != null)
				components.Dispose();
			
			base.Dispose(disposing);
		}
		
		private void setLanguage(bool changeMat) {
			if(changeMat) {
				Text = foStrings.ID_CAP_MAT;
				return;
			}
			Text = foStrings.ID_CAP_CHANGE_PNL;
		}
		
		private void init(bool changeMat) {
			
			setLanguage(changeMat);
			
			// No separator is added after the bank dir, so for a bank dir "D:\Bank\" the profile
			// file is "D:\Bank\material\Profile" + language string + ".dat".
			string bankPath = drarebex.sys.baseDir.getDataBankDir();
			string matPath = bankPath + "material\\";
			string contPath = matPath + "Profile" + Utils.getLangStr() + ".dat";
			
			// Static path on FurnitureObject, set here to the material folder for all furniture
			// objects.
			fo.FurnitureObject.PATH = matPath;
			
			ListMat boardMat = new ListMat();
			ListMat planeMat = new ListMat();
			ListMat miscMat = new ListMat();
			ListMat edgeMat = new ListMat();
			ListMat profMat = new ListMat();
			m_favList = new ListMat();
			
			// The seven child indices named here are the same indices the set*Mat methods pass to
			// findChangeMat: core 0, face and back 1, edge 2, profile 3, profile cover 4,
			// assortment 5.
			m_materialTree = MaterialUtil.initMaterialTreeNode();
			m_materialTree.Data.Name = ROOTNAME;
			m_materialTree.getNode(0).Data.Name = BOARDMAT;
			m_materialTree.getNode(1).Data.Name = PLANEMAT;
			m_materialTree.getNode(2).Data.Name = EDGEMAT;
			m_materialTree.getNode(3).Data.Name = PROFILEMAT;
			m_materialTree.getNode(4).Data.Name = PROFILECOVER;
			m_materialTree.getNode(5).Data.Name = ASSORTMENT;
			m_materialTree.getNode(6).Data.Name = ACCESSORYMAT;
			
			m_contourTree = ContBase.ContUtil.readContourTree(contPath, "SECTION_CAP", "PATH_CAP", "MILLING_CAP");
			// The section subtree is assigned before readMaterialData is called.
			ReadWriteMaterial.SectionTree = m_contourTree.getNode(0);
			
			ReadWriteMaterial.readMaterialData(matPath, boardMat, planeMat,
				miscMat, edgeMat, profMat, m_materialTree);

			ReadWriteMaterial.readFavouriteData(m_favList);
			
			// Runs only after both the material tree and the favourites list have been filled.
			MaterialUtil.findAllFavouritesData(m_favList, m_materialTree);
			
			SelectMatCtrl.setApplicationNameForRegistry(STR_APP_NAME);
			SelectMatCtrl.setMaterialBankData(m_materialTree, m_favList);
			
			Utils.setPreviewDataForSelMatCtrl(matPath);
		}
		
		private void writeINI() {
			
			ChangeMaterialsSettings.Default.WindowHeight = Height;
			ChangeMaterialsSettings.Default.WindowWidth = Width;
			ChangeMaterialsSettings.Default.RefreshGeom = chBoxGeom.Checked;
			ChangeMaterialsSettings.Default.Save();
			
			ReadWriteMaterial.writeFavouriteData(m_favList);
		}
		
		private void readINI() {
			
			int height = ChangeMaterialsSettings.Default.WindowHeight;
			// A missing or zero stored height falls back to the designer height. For example, a
			// stored 0 with a 300 minimum gives 300.
			if(height < WND_H_MIN)
				height = WND_H_MIN;
			
			int width = ChangeMaterialsSettings.Default.WindowWidth;
			if(width < WND_W_MIN)
				width = WND_W_MIN;
			
			Size = new Size(width, height);
			chBoxGeom.Checked = ChangeMaterialsSettings.Default.RefreshGeom;
		}
		
		internal void setBoardImport(BoardImport boardImport) {
			
			m_boardImport = boardImport;
			
			setCoreMat(m_boardImport.getCoreMaterial());
			setFaceMat(m_boardImport.getFaceMaterial());
			setBackMat(m_boardImport.getBackMaterial());
			setEdgeMat(m_boardImport.getEdgeMaterial());
			setAssortment(m_boardImport.getProfileAssortment());
			setProfMat(m_boardImport.getProfileMaterial());
			setProfMatCover(m_boardImport.getProfileCoverMaterial());
		}
		
		/// <summary>
		/// A null list is skipped. Otherwise each entry's new material is passed to
		/// MaterialUtil.findMaterial with the category subtree chosen by index.
		/// </summary>
		private void findChangeMat(ChangeMaterialList mat, int index) {
			
			if(mat == null)
				return;
			
			MatTreeNode node = m_materialTree.getNode(index);
			
			for(int i = 0; i < mat.Count; i++) {
				MaterialUtil.findMaterial(mat.List[i].m_newMat, node);
			}
		}
		
		/// <summary>
		/// Each set* method creates a new node even when its list is null, so m_core and its
		/// siblings are never null when butApply_click reads them. With a null list, the node keeps
		/// its default m_chMat and no grid row is added.
		/// </summary>
		private void setCoreMat(ChangeMaterialList coreMat) {
			
			m_core = new IOB_SelMatNode();
			
			if(coreMat == null)
				return;
			
			findChangeMat(coreMat, 0);
			m_core.m_chMat = coreMat;
			m_core.m_nodeIndex = 0;
			// Core, assortment and profile rows set m_selAll; face, back, edge and profile-cover
			// rows do not. Assortment and profile are the only rows that leave m_setT false.
			m_core.m_selAll = true;
			m_core.m_setT = true;
			m_core.m_nodeName = CORE;
			
			selMatGrid.addNode(m_core);
		}
		
		private void setFaceMat(ChangeMaterialList faceMat) {
			
			m_face = new IOB_SelMatNode();
			
			if(faceMat == null)
				return;
			
			findChangeMat(faceMat, 1);
			m_face.m_chMat = faceMat;
			m_face.m_nodeIndex = 1;
			m_face.m_selAll = false;
			m_face.m_setT = true;
			m_face.m_nodeName = FACE;
			
			selMatGrid.addNode(m_face);
		}
		
		private void setBackMat(ChangeMaterialList backMat) {
			
			m_back = new IOB_SelMatNode();
			
			if(backMat == null)
				return;
			
			// Back materials are looked up in the same subtree as face materials, index 1.
			findChangeMat(backMat, 1);
			m_back.m_chMat = backMat;
			m_back.m_nodeIndex = 1;
			m_back.m_selAll = false;
			m_back.m_setT = true;
			m_back.m_nodeName = BACK;
			
			selMatGrid.addNode(m_back);
		}
		
		private void setEdgeMat(ChangeMaterialList edgeMat) {
			
			m_edge = new IOB_SelMatNode();
			
			if(edgeMat == null)
				return;
			
			findChangeMat(edgeMat, 2);
			m_edge.m_chMat = edgeMat;
			m_edge.m_nodeIndex = 2;
			m_edge.m_selAll = false;
			m_edge.m_setT = true;
			m_edge.m_nodeName = EDGE;
			
			selMatGrid.addNode(m_edge);
		}
		
		private void setAssortment(ChangeMaterialList asnt) {
			
			m_assortment = new IOB_SelMatNode();
			
			if(asnt == null)
				return;
			
			findChangeMat(asnt, 5);
			m_assortment.m_chMat = asnt;
			m_assortment.m_nodeIndex = 5;
			m_assortment.m_selAll = true;
			m_assortment.m_setT = false;
			m_assortment.m_nodeName = ASNT;
			
			selMatGrid.addNode(m_assortment);
		}
		
		private void setProfMat(ChangeMaterialList profMat) {
			
			m_prof = new IOB_SelMatNode();
			
			if(profMat == null)
				return;
			
			findChangeMat(profMat, 3);
			m_prof.m_chMat = profMat;
			m_prof.m_nodeIndex = 3;
			m_prof.m_selAll = true;
			m_prof.m_setT = false;
			m_prof.m_nodeName = PROF;
			
			selMatGrid.addNode(m_prof);
		}
		
		private void setProfMatCover(ChangeMaterialList profCover) {
			
			m_profCover = new IOB_SelMatNode();
			
			if(profCover == null)
				return;
			
			findChangeMat(profCover, 4);
			m_profCover.m_chMat = profCover;
			m_profCover.m_nodeIndex = 4;
			m_profCover.m_selAll = false;
			m_profCover.m_setT = true;
			m_profCover.m_nodeName = PCOV;
			
			selMatGrid.addNode(m_profCover);
		}
		
		/// <summary>
		/// Collects the ObjID of each failed board in list order so that IdBoardImport can
		/// re-import exactly those boards.
		/// </summary>
		private List<int> getBoardId(List<FurnitureObject> board) {
			
			List<int> id = new List<int>();
			
			for(int i = 0; i < board.Count; i++)
				id.Add(board[i].ObjID);
			
			return id;
		}
		
		/// <summary>
		/// Returns null when there is no import, so callers must check the result before showing
		/// the form.
		/// </summary>
		public static ImpOldBoard_Form initApp(CyteRel.bCAD4.bCADEditor ctxt, BoardImport boardImport, bool changeMat) {
			
			if(boardImport == null)
				return null;
			
			ImpOldBoard_Form form = new ImpOldBoard_Form(ctxt, changeMat);
			form.setBoardImport(boardImport);
			
			return form;
		}
		
			#region event handling
		private void butApply_click(object source, EventArgs e) {
			
			// If the grid is incomplete, a warning is shown and the form stays open with nothing
			// changed.
			if(!selMatGrid.isAllOK()) {
				MessageBox.Show(this, MSG, ERR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			drarebex.ui.ProgressDlg wait = new drarebex.ui.ProgressDlg(WAIT);
			wait.Show();
			
			// The form is hidden while the update runs. It is shown again only when failed boards
			// are re-offered.
			Hide();
			
			// Redraw is turned off both for board objects and for the editor, and both are turned
			// back on after updateItems.
			BoardObject.setRedrawManageEnabled(false);
			CyteRel.bCAD4.bCAD.enableRedraw(false);
			
			m_boardImport.setChangeMaterials(m_core.m_chMat, m_face.m_chMat,
				m_back.m_chMat, m_edge.m_chMat, m_assortment.m_chMat, m_prof.m_chMat,
				m_profCover.m_chMat);
			
			// Passes an empty ID list. The returned list holds the boards that could not be
			// updated.
			List<FurnitureObject> errBoard = m_boardImport.updateItems(chBoxGeom.Checked, new List<int>());
			
			BoardObject.setRedrawManageEnabled(true);
			CyteRel.bCAD4.bCAD.enableRedraw(true);
			CyteRel.bCAD4.bCAD.fixState(0);
			
			wait.Close();
			
			// A null or empty result counts as full success, and the form closes.
			if(errBoard == null || errBoard.Count == 0) {
				butExit_click(source, e);
				return;
			}
			
			ErrBoardForm err = new ErrBoardForm();
			err.setBoards(errBoard);
			
			// If the user accepts, the old rows are removed before setBoardImport adds new ones;
			// without that, rows from the first import would stay in the grid. Rows are rebuilt
			// only for the failed boards, and the hidden form is shown again.
			if(err.ShowDialog(this) == DialogResult.OK) {
				
				BoardImport board = IdBoardImport.init(m_ctxt, getBoardId(errBoard));
				
				selMatGrid.removeAllNodes();
				
				setBoardImport(board);
				
				Show();
				return;
			}
			
			butExit_click(source, e);
		}
		
		private void butExit_click(object source, EventArgs e) {
			
			Close();
		}
			#endregion
		
			#region overrides
		/// <summary>
		/// Every close path (Exit, a successful Apply, a declined error dialog or the window's
		/// close box) passes through here, so size, checkbox and favourites are always saved.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
			
			writeINI();
			
			base.OnClosing(e);
		}
		
		protected override void OnResize(EventArgs e) {
			
			// The base handler runs first so that the group box has its new size before the grid
			// is fitted to it.
			base.OnResize(e);
			
			selMatGrid.updateSize(grpMaterial.Size);
		}
		
			#endregion
	}
	
}
