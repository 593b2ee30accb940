/*
 * Shows and edits the core, face, back and edge materials of one part of a WardroabeCupe, chosen
 * by the index passed to the constructor (0 to 10), as a tree with the part caption as root and
 * four material children. The caller must call setMatTreeNode before setParam, because
 * setMaterials adds no children while _tree is null; setContext supplies the editor handed to
 * SelectMatForm. Double-click or Enter on a child opens SelectMatForm, and an accepted choice is
 * written straight back into the WardroabeCupe through the code mainIndex * 4 + child index. The
 * OK button closes the form only while the part's core material is set.
 */
using fo;
using fo.material;
using fo.ui;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// A dialog bound to one part of a WardroabeCupe; every read and write goes through the object
	/// passed to setParam, so edits take effect on it at once, with no separate apply step.
	/// </summary>
	public class MatControlPartForm : Form
	{
		/// <summary>
		/// The object being edited; set by setParam(WardroabeCupe), and all material getters and
		/// setters dereference it.
		/// </summary>
		private WardroabeCupe _wCupe				= null;
		/// <summary>
		/// Only checked for null in setMaterials; while it is null the tree shows just the root
		/// node.
		/// </summary>
		private MatTreeNode		_tree					= null;
		/// <summary>
		/// One texture value per part index, in the same order as NODECAPTION; a form instance
		/// reads and writes only the slot at _mainIndex.
		/// </summary>
		private double[]        textureAngle = new double[11];

		/// <summary>
		/// Fallback name passed to MaterialUtil.getMaterialFullName when a material has no name to
		/// show.
		/// </summary>
		private string NOMAT = foStrings.ID_NOMAT_ABSENT;
        private string CORE = foStrings.ID_CORE;
        private string FACE = foStrings.IDS_FACE;
		private string BACK = foStrings.IDS_BACK;
        private string EDGE = CupeMessage.MSG_EDGE;
        private string EDGEFACE = foStrings.ID_EDGE_FACE_MAT;
        private string EDGEBACK = foStrings.ID_EDGE_BACK_MAT;
        private string error = CupeMessage.MSG_ERROR;
        private string message = foStrings.ID_GRP_MAT;
		/// <summary>
		/// Part captions filled in init; position k names the part whose materials sit at codes 4k
		/// to 4k+3 in getMaterial and setMaterial.
		/// </summary>
		private string[]      NODECAPTION   = new string[11];
		/// <summary>
		/// Editor context passed to SelectMatForm.create; null until setContext is called.
		/// </summary>
		bCAD4.bCADEditor _ctxt = null;

		private System.ComponentModel.IContainer components;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        private System.Windows.Forms.TreeView tVMat;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal bCAD_Controls.BreakLine breakLine1;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        internal System.Windows.Forms.Button butOK;
        [System.Reflection.ObfuscationAttribute(Exclude = true)]
        private System.Windows.Forms.ImageList imageList;

		/// <summary>
		/// Part index 0..10 that picks the caption, the branch in setMaterials, the code block and
		/// the textureAngle slot.
		/// </summary>
		private int    _mainIndex = 0;

		/// <summary>
		/// index must be 0..10; a larger index throws in init when NODECAPTION is read.
		/// </summary>
		public MatControlPartForm( int index )
		{
            InitializeComponent();
			// As the CancelButton, butOK carries the Cancel result, which can close the form before
			// butOK_click keeps it open; the handler sets the result itself.
			butOK.DialogResult = DialogResult.None;
			init(index);
		}

		public void setContext(bCAD4.bCADEditor ctxt)
		{
			_ctxt = ctxt;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
        }

		/// <summary>
		/// Fills captions before reading NODECAPTION[index], so the warning text used by
		/// butOK_click becomes the group-material message followed by the part name.
		/// </summary>
		private void init(int index)
		{
            this.Text = foStrings.ID_WARD_MAT;
            NODECAPTION[0] = foStrings.ID_VERT_WALL;
            NODECAPTION[1] = foStrings.ID_SEC_PART;
            NODECAPTION[2] = foStrings.ID_TOP;
            NODECAPTION[3] = foStrings.ID_FLOOR;
            NODECAPTION[4] = foStrings.ID_BACK_SIDE;
            NODECAPTION[5] = foStrings.ID_TOP_COVER;
            NODECAPTION[6] = foStrings.ID_BOT_COVER;
            NODECAPTION[7] = foStrings.ID_DOOR;
            NODECAPTION[8] = foStrings.ID_RIB;
            NODECAPTION[9] = foStrings.ID_SHELF;
            NODECAPTION[10] = foStrings.ID_MIRROR;

			message += NODECAPTION[index];

			_mainIndex = index;
		}

		/// <summary>
		/// Stores the object and rebuilds the tree at once; the tree must already be set by then
		/// for the children to appear.
		/// </summary>
		public void setParam(WardroabeCupe wCupe)
		{
			_wCupe = wCupe;
			setParam();
		}

		/// <summary>
		/// Rebuilds the tree from scratch, so calling it again after the object changes replaces
		/// all nodes rather than duplicating them.
		/// </summary>
		public void setParam()
		{
			if( _wCupe == null )
				return;

			// BeginUpdate/EndUpdate hold off redraw while the root and its four children are added
			// and expanded.
			tVMat.BeginUpdate();
			tVMat.Nodes.Clear();
			// The root uses image 0; image indices 0 and 1 mark the root, and the handlers refuse
			// to open the material dialog for any node with a selected image below 2.
			TreeNode tNode = new TreeNode(NODECAPTION[_mainIndex]);
			tNode.SelectedImageIndex = 0;
			tNode.ImageIndex = 0;
			tVMat.Nodes.Add(tNode);
			setMaterials();

			tVMat.ExpandAll();
			tVMat.EndUpdate();
		}

		/// <summary>
		/// Copies the main body's settings (part 0) to the vertical, top, bottom cover, door,
		/// bottom, rib, shelf and top cover parts; the part read at index 4 and the mirror keep
		/// their own values.
		/// </summary>
		public void getParam()
		{
			// Each slot gets its own result from getMaterialCopy rather than a shared reference to
			// the main material.
			_wCupe.materialVert			= FurUtil.getMaterialCopy(_wCupe.material);
			_wCupe.faceMaterialVert		= FurUtil.getMaterialCopy(_wCupe.faceMaterial);
			_wCupe.backMaterialVert		= FurUtil.getMaterialCopy(_wCupe.backMaterial);
			_wCupe.edgeMaterialVert		= FurUtil.getMaterialCopy(_wCupe.edgeMaterial);

			_wCupe.materialTop			= FurUtil.getMaterialCopy(_wCupe.material);
			_wCupe.faceMaterialTop		= FurUtil.getMaterialCopy(_wCupe.faceMaterial);
			_wCupe.backMaterialTop		= FurUtil.getMaterialCopy(_wCupe.backMaterial);
			_wCupe.edgeMaterialTop		= FurUtil.getMaterialCopy(_wCupe.edgeMaterial);

			_wCupe.botCoverMaterial		= FurUtil.getMaterialCopy(_wCupe.material);
			_wCupe.faceBotCoverMaterial	= FurUtil.getMaterialCopy(_wCupe.faceMaterial);
			_wCupe.backBotCoverMaterial	= FurUtil.getMaterialCopy(_wCupe.backMaterial);
			_wCupe.edgeBotCoverMaterial	= FurUtil.getMaterialCopy(_wCupe.edgeMaterial);
			
			_wCupe.doorMaterial			= FurUtil.getMaterialCopy(_wCupe.material);
			_wCupe.faceDoorMaterial		= FurUtil.getMaterialCopy(_wCupe.faceMaterial);
			_wCupe.backDoorMaterial		= FurUtil.getMaterialCopy(_wCupe.backMaterial);
			_wCupe.edgeDoorMaterial		= FurUtil.getMaterialCopy(_wCupe.edgeMaterial);
			
			_wCupe.botMaterial			= FurUtil.getMaterialCopy(_wCupe.material);
			_wCupe.faceBotMaterial		= FurUtil.getMaterialCopy(_wCupe.faceMaterial);
			_wCupe.backBotMaterial		= FurUtil.getMaterialCopy(_wCupe.backMaterial);
			_wCupe.edgeBotMaterial		= FurUtil.getMaterialCopy(_wCupe.edgeMaterial);

			_wCupe.materialRib			= FurUtil.getMaterialCopy(_wCupe.material);
			_wCupe.faceMaterialRib		= FurUtil.getMaterialCopy(_wCupe.faceMaterial);
			_wCupe.backMaterialRib		= FurUtil.getMaterialCopy(_wCupe.backMaterial);
			_wCupe.edgeMaterialRib		= FurUtil.getMaterialCopy(_wCupe.edgeMaterial);

			_wCupe.materialShelf		= FurUtil.getMaterialCopy(_wCupe.material);
			_wCupe.faceMaterialShelf	= FurUtil.getMaterialCopy(_wCupe.faceMaterial);
			_wCupe.backMaterialShelf	= FurUtil.getMaterialCopy(_wCupe.backMaterial);
			_wCupe.edgeMaterialShelf	= FurUtil.getMaterialCopy(_wCupe.edgeMaterial);

			_wCupe.topCoverMaterial			= FurUtil.getMaterialCopy(_wCupe.material);
			_wCupe.faceTopCoverMaterial		= FurUtil.getMaterialCopy(_wCupe.faceMaterial);
			_wCupe.backTopCoverMaterial		= FurUtil.getMaterialCopy(_wCupe.backMaterial);
			_wCupe.edgeTopCoverMaterial		= FurUtil.getMaterialCopy(_wCupe.edgeMaterial);

			// Texture values are doubles, so the plain assignment copies the value.
			_wCupe.secTexture			= _wCupe.texture;
			_wCupe.topTexture			= _wCupe.texture;
			_wCupe.botTexture			= _wCupe.texture;
			
			_wCupe.topCoverTexture		= _wCupe.texture;
			_wCupe.botCoverTexture		= _wCupe.texture;
			_wCupe.doorTexture			= _wCupe.texture;

			_wCupe.ribTexture			= _wCupe.texture;
			_wCupe.shelfTexture			= _wCupe.texture;

			// Edge types follow the main one, so a part whose edge took the main face or back
			// material keeps that setting.
			_wCupe.m_eMatVertType		= _wCupe.m_eMatType;
			_wCupe.m_eMatTopType		= _wCupe.m_eMatType;
			_wCupe.m_eMatTopCoverType	= _wCupe.m_eMatType;
			_wCupe.m_eMatBotType		= _wCupe.m_eMatType;
			_wCupe.m_eMatBotCoverType	= _wCupe.m_eMatType;
			_wCupe.m_eMatDoorType		= _wCupe.m_eMatType;
			_wCupe.m_eMatShelfType		= _wCupe.m_eMatType;
			_wCupe.m_eMatRibType		= _wCupe.m_eMatType;
		}

		public void setMatTreeNode(MatTreeNode matTree)
		{
			_tree = matTree;
		}

		private void setTreeNodeImage(TreeNode node, int index)
		{
			node.ImageIndex = index;
			node.SelectedImageIndex = index;
		}

		/// <summary>
		/// Maps a texture value to the child icon: NaN gives 4, BoardObject.TEXTURECROSS gives 3
		/// and any other value gives 2; all three are at least 2, so these nodes can be edited.
		/// </summary>
		private int getTextureImageIndex(double texture)
		{
			if (double.IsNaN(texture))
				return 4;
			else if (texture == BoardObject.TEXTURECROSS)
				return 3;
			else
				return 2;
		}

		/// <summary>
		/// nodeType 1 or 2 labels the node with the edge-face or edge-back caption instead of a
		/// material name; any other value shows the material's full name.
		/// </summary>
		private string getMatNodeName(Material mat, int nodeType)
		{
			return (nodeType == 1) ? EDGEFACE :
				   (nodeType == 2) ? EDGEBACK : MaterialUtil.getMaterialFullName((FurObjectMat)mat, NOMAT);
		}

		/// <summary>
		/// Adds four children in fixed order core, face, back, edge, so a child's Index 0..3 is the
		/// offset that selectMaterial adds to _mainIndex * 4.
		/// </summary>
		private void addNodes(Material coreMat, Material faceMat, Material backMat, Material edgeMat, double texture, int eMatType)
		{
			// Assumes setParam has already added the root.
			TreeNode tNode = tVMat.Nodes[0];

			TreeNode coreNode = new TreeNode(CORE + " - " + getMatNodeName(coreMat, -1));
			TreeNode faceNode = new TreeNode(FACE + " - " + getMatNodeName(faceMat, -1));
			TreeNode backNode = new TreeNode(BACK + " - " + getMatNodeName(backMat, -1));
			TreeNode edgeNode = new TreeNode(EDGE + " - " + getMatNodeName(edgeMat, eMatType));

			// One icon for all present materials of the part, since a part has a single texture
			// value.
			int index = getTextureImageIndex(texture);

			if (coreMat == null)
				setTreeNodeImage(coreNode, 5);
			else
				setTreeNodeImage(coreNode, index);
			if (faceMat == null)
				setTreeNodeImage(faceNode, 5);
			else
				setTreeNodeImage(faceNode, index);
			if (backMat == null)
				setTreeNodeImage(backNode, 5);
			else
				setTreeNodeImage(backNode, index);
			// An edge with no material of its own is not marked missing when eMatType is 1 or 2.
			// For example, with a null edge material, eMatType 1 and texture NaN, the edge node
			// gets image 4 and reads EDGE - plus the edge-face caption.
			if (edgeMat == null && eMatType != 1 && eMatType != 2)
				setTreeNodeImage(edgeNode, 5);
			else
				setTreeNodeImage(edgeNode, index);

			tNode.Nodes.Add(coreNode);
			tNode.Nodes.Add(faceNode);
			tNode.Nodes.Add(backNode);
			tNode.Nodes.Add(edgeNode);
		}

		/// <summary>
		/// Picks the part's four materials, texture and edge type for _mainIndex, stores the
		/// texture in its textureAngle slot for the material dialog, and builds the children.
		/// </summary>
		private void setMaterials()
		{
			if (_tree == null || _wCupe == null)
				return;

			if (_mainIndex == 0)
			{
				Material wMat   = _wCupe.material;
				Material wMatF  = _wCupe.faceMaterial;
				Material wMatB  = _wCupe.backMaterial;
				Material wMatE  = _wCupe.edgeMaterial;

				textureAngle[0] = _wCupe.texture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.texture, _wCupe.m_eMatType);
			}
			else if (_mainIndex == 1)
			{
				Material wMat   = _wCupe.materialVert;
				Material wMatF  = _wCupe.faceMaterialVert;
				Material wMatB  = _wCupe.backMaterialVert;
				Material wMatE  = _wCupe.edgeMaterialVert;

				textureAngle[1] = _wCupe.secTexture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.secTexture, _wCupe.m_eMatVertType);
			}
			else if (_mainIndex == 2)
			{
				Material wMat   = _wCupe.materialTop;
				Material wMatF  = _wCupe.faceMaterialTop;
				Material wMatB  = _wCupe.backMaterialTop;
				Material wMatE  = _wCupe.edgeMaterialTop;

				textureAngle[2] = _wCupe.topTexture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.topTexture, _wCupe.m_eMatTopType);
			}
			else if (_mainIndex == 3)
			{
				Material wMat   = _wCupe.botMaterial;
				Material wMatF  = _wCupe.faceBotMaterial;
				Material wMatB  = _wCupe.backBotMaterial;
				Material wMatE  = _wCupe.edgeBotMaterial;

				textureAngle[3] = _wCupe.botTexture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.botTexture, _wCupe.m_eMatBotType);
			}
			else if (_mainIndex == 4)
			{
				Material wMat   = _wCupe.r_mat;
				Material wMatF  = _wCupe.faceR_mat;
				Material wMatB  = _wCupe.backR_mat;
				Material wMatE  = _wCupe.edgeR_mat;

				textureAngle[4] = _wCupe.r_tex;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.r_tex, _wCupe.m_eR_MatType);
			}
			else if (_mainIndex == 5)
			{
				Material wMat   = _wCupe.topCoverMaterial;
				Material wMatF  = _wCupe.faceTopCoverMaterial;
				Material wMatB  = _wCupe.backTopCoverMaterial;
				Material wMatE  = _wCupe.edgeTopCoverMaterial;

				textureAngle[5] = _wCupe.topCoverTexture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.topCoverTexture, _wCupe.m_eMatTopCoverType);
			}
			else if (_mainIndex == 6)
			{
				Material wMat   = _wCupe.botCoverMaterial;
				Material wMatF  = _wCupe.faceBotCoverMaterial;
				Material wMatB  = _wCupe.backBotCoverMaterial;
				Material wMatE  = _wCupe.edgeBotCoverMaterial;

				textureAngle[6] = _wCupe.botCoverTexture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.botCoverTexture, _wCupe.m_eMatBotCoverType);
			}
			else if (_mainIndex == 7)
			{
				Material wMat   = _wCupe.doorMaterial;
				Material wMatF  = _wCupe.faceDoorMaterial;
				Material wMatB  = _wCupe.backDoorMaterial;
				Material wMatE  = _wCupe.edgeDoorMaterial;

				textureAngle[7] = _wCupe.doorTexture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.doorTexture, _wCupe.m_eMatDoorType);
			}
			else if (_mainIndex == 8)
			{
				Material wMat   = _wCupe.materialRib;
				Material wMatF  = _wCupe.faceMaterialRib;
				Material wMatB  = _wCupe.backMaterialRib;
				Material wMatE  = _wCupe.edgeMaterialRib;

				textureAngle[8] = _wCupe.ribTexture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.ribTexture, _wCupe.m_eMatRibType);
			}
			else if (_mainIndex == 9)
			{
				Material wMat   = _wCupe.materialShelf;
				Material wMatF  = _wCupe.faceMaterialShelf;
				Material wMatB  = _wCupe.backMaterialShelf;
				Material wMatE  = _wCupe.edgeMaterialShelf;

				textureAngle[9] = _wCupe.shelfTexture;
				addNodes(wMat, wMatF, wMatB, wMatE, _wCupe.shelfTexture, _wCupe.m_eMatShelfType);
			}
			else if (_mainIndex == 10)
			{
				Material wMat = _wCupe.materialMirror;
				Material wMatF = _wCupe.faceMaterialMirror;
				Material wMatB = _wCupe.backMaterialMirror;
				Material wMatE = _wCupe.edgeMaterialMirror;

				// The mirror part always gets BoardObject.TEXTURENONE here rather than a value
				// read from the object.
				textureAngle[10] = BoardObject.TEXTURENONE;
				addNodes(wMat, wMatF, wMatB, wMatE, BoardObject.TEXTURENONE, _wCupe.m_eMatMirrorType);
			}
		}
		/// <summary>
		/// Centers form over this form's outermost parent control. For example, a 400x300 parent
		/// whose client origin is at screen (100,50) has its center at (300,200), so a 200x100 form
		/// is placed at (200,150).
		/// </summary>
		private void setModalFormLocation( Form form )
		{
			Control parent  = this;
			Control control = this;

			// Climbs Parent links until null; parent then holds the topmost control, or this form
			// itself if it has no parent.
			while( control != null )
			{
				parent = control; 
				control= control.Parent; 
			}

			Point parentPos = parent.PointToScreen(new Point(parent.Width/ 2, parent.Height/ 2));
			parentPos.X -= form.Width / 2;
			parentPos.Y -= form.Height/ 2;			
			form.Location = parentPos;
		}

		/// <summary>
		/// Called only for a selected node with image 2 or more, i.e. a child; its Index selects
		/// core, face, back or edge.
		/// </summary>
		private void selectMaterial()
		{
			TreeNode tn	= tVMat.SelectedNode;
			int index	= tn.Index;

			string title		= null;

			// For example, the edge child (index 3) of part 3 gives code 15, which getMaterial
			// maps to edgeBotMaterial.
			int code			= _mainIndex * 4 + index;
			Material material   = getMaterial(code);
			int matType			= getEdgeMaterialType(code);

			int type  = 0;
			bool chkFB= false;
			bool chkE = false;

			// type is passed to SelectMatForm.create: 0 for core, 1 for face and back, 2 for edge;
			// only the edge enables the face/back choice through chkE.
			switch(index)
			{
				case 0:
					title = CORE;
					chkFB = false;
					type = 0;
					break;

				case 1:
				case 2:
					chkFB = true;
					title = ( index == 1 ) ? FACE : BACK;
					type  = 1;
					break;

				case 3:
					chkE = true;
					chkFB = true;
					type  = 2;
					title = EDGE;
					break;
			}

			// Arguments are passed as is; the meaning of each flag is defined by SelectMatForm.
			SelectMatForm dialog = SelectMatForm.create(type, true, chkFB, false, _ctxt);
			dialog.Text      = title;

			dialog.setTexture(textureAngle[_mainIndex]);
			dialog.setSelectedMaterial((FurObjectMat)material, (matType == 1), (matType == 2), false);
			// For an edge, the part's current face and back materials go to the dialog as Tags of
			// detached nodes, read from codes mainIndex * 4 + 1 and + 2.
			if (chkE)
			{
				TreeNode faceMat = new TreeNode();
				faceMat.Tag      = getMaterial(_mainIndex * 4 + 1);
				TreeNode backMat = new TreeNode();
				backMat.Tag      = getMaterial(_mainIndex * 4 + 2);
				dialog.setFaceBackMaterialNode(faceMat, backMat);
			}
			setModalFormLocation(dialog);
			// On Cancel nothing is written back, so the object and the tree stay as they were.
			if (dialog.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				// infoType records whether the dialog chose the face or the back option (1 or 2)
				// rather than a material; setMaterial stores it only for edge codes.
				int infoType = 0;
				if (dialog.isFaceSelected())
					infoType = 1;
				else if (dialog.isBackSelected())
					infoType = 2;
				material = (Material)dialog.getSelectedMaterial();
				setMaterial(code, material, infoType);
				tn.Text = string.Concat( title, " - ", getMatNodeName(material, infoType) );
				textureAngle[_mainIndex] = dialog.getTexture();

				int texIndex = getTextureImageIndex(textureAngle[_mainIndex]);

				// Same missing-material rule as addNodes: a null material with infoType 1 or 2 is
				// not marked missing.
				if (material == null && infoType != 1 && infoType != 2)
					setTreeNodeImage(tn, 5);
				else
					setTreeNodeImage(tn, texIndex);
				// Gives every sibling that is not marked missing the new texture icon, because one
				// texture value covers all four materials of the part; the loop relies on addNodes
				// having added exactly four children.
				tn = tn.Parent;
				for (int i = 0; i < 4; i++)
				{
					TreeNode childNode = tn.Nodes[i];
					if (childNode.ImageIndex != 5)
						setTreeNodeImage(childNode, texIndex);
				}
				// Writes the dialog's texture back into the part's texture field on the object.
				setTexture(_mainIndex);
			}
		}

		/// <summary>
		/// Only edge codes (code % 4 == 3) have a stored edge type; any other code returns 0, which
		/// preselects neither face nor back in the dialog.
		/// </summary>
		private int getEdgeMaterialType(int code)
		{
			switch (code)
			{
			case 3: return _wCupe.m_eMatType;
			case 7: return _wCupe.m_eMatVertType;
			case 11: return _wCupe.m_eMatTopType;
			case 15: return _wCupe.m_eMatBotType;
			case 19: return _wCupe.m_eR_MatType;
			case 23: return _wCupe.m_eMatTopCoverType;
			case 27: return _wCupe.m_eMatBotCoverType;
			case 31: return _wCupe.m_eMatDoorType;
			case 35: return _wCupe.m_eMatRibType;
			case 39: return _wCupe.m_eMatShelfType;
			case 43: return _wCupe.m_eMatMirrorType;
			}
			return 0;
		}
		/// <summary>
		/// Codes run in blocks of four per part in NODECAPTION order; a code outside 0..43 returns
		/// null.
		/// </summary>
		private Material getMaterial(int code)
		{
			switch(code)
			{
				case 0:	return _wCupe.material;
				case 1:	return _wCupe.faceMaterial;
				case 2:	return _wCupe.backMaterial;
				case 3:	return _wCupe.edgeMaterial;

				case 4:	return _wCupe.materialVert;
				case 5:	return _wCupe.faceMaterialVert;
				case 6:	return _wCupe.backMaterialVert;
				case 7:	return _wCupe.edgeMaterialVert;

				case 8:	return _wCupe.materialTop;
				case 9:	return _wCupe.faceMaterialTop;
				case 10:	return _wCupe.backMaterialTop;
				case 11:	return _wCupe.edgeMaterialTop;

				case 12:	return _wCupe.botMaterial;
				case 13:	return _wCupe.faceBotMaterial;
				case 14:	return _wCupe.backBotMaterial;
				case 15:	return _wCupe.edgeBotMaterial;

				case 16:	return _wCupe.r_mat;
				case 17:	return _wCupe.faceR_mat;
				case 18:	return _wCupe.backR_mat;
				case 19:	return _wCupe.edgeR_mat;

				case 20:	return _wCupe.topCoverMaterial;
				case 21:	return _wCupe.faceTopCoverMaterial;
				case 22:	return _wCupe.backTopCoverMaterial;
				case 23:	return _wCupe.edgeTopCoverMaterial;

				case 24:	return _wCupe.botCoverMaterial;
				case 25:	return _wCupe.faceBotCoverMaterial;
				case 26:	return _wCupe.backBotCoverMaterial;
				case 27:	return _wCupe.edgeBotCoverMaterial;

				case 28:	return _wCupe.doorMaterial;
				case 29:	return _wCupe.faceDoorMaterial;
				case 30:	return _wCupe.backDoorMaterial;
				case 31:	return _wCupe.edgeDoorMaterial;

				case 32:	return _wCupe.materialRib;
				case 33:	return _wCupe.faceMaterialRib;
				case 34:	return _wCupe.backMaterialRib;
				case 35:	return _wCupe.edgeMaterialRib;

				case 36:	return _wCupe.materialShelf;
				case 37:	return _wCupe.faceMaterialShelf;
				case 38:	return _wCupe.backMaterialShelf;
				case 39:	return _wCupe.edgeMaterialShelf;

				case 40: return _wCupe.materialMirror;
				case 41: return _wCupe.faceMaterialMirror;
				case 42: return _wCupe.backMaterialMirror;
				case 43: return _wCupe.edgeMaterialMirror;
			}		
			return null;
		}

		/// <summary>
		/// The material is stored under the same code layout as getMaterial; a code outside 0..43
		/// changes nothing.
		/// </summary>
		private void setMaterial(int code, Material material, int matType)
		{
			// Applied before the switch; for non-edge codes setEdgeMaterialType does nothing, so
			// matType is dropped.
			setEdgeMaterialType(code, matType);

			switch(code)
			{
				case 0:	_wCupe.material				= material; break;
				case 1:	_wCupe.faceMaterial			= material; break;
				case 2:	_wCupe.backMaterial			= material; break;
				case 3:	_wCupe.edgeMaterial			= material; break;

				case 4:	_wCupe.materialVert			= material; break;
				case 5:	_wCupe.faceMaterialVert		= material; break;
				case 6:	_wCupe.backMaterialVert		= material; break;
				case 7:	_wCupe.edgeMaterialVert		= material; break;

				case 8:	_wCupe.materialTop			= material; break;
				case 9:	_wCupe.faceMaterialTop		= material; break;
				case 10:_wCupe.backMaterialTop		= material; break;
				case 11:_wCupe.edgeMaterialTop		= material; break;

				case 12:_wCupe.botMaterial			= material; break;
				case 13:_wCupe.faceBotMaterial		= material; break;
				case 14:_wCupe.backBotMaterial		= material; break;
				case 15:_wCupe.edgeBotMaterial		= material; break;

				case 16:_wCupe.r_mat				= material; break;
				case 17:_wCupe.faceR_mat			= material; break;
				case 18:_wCupe.backR_mat			= material; break;
				case 19:_wCupe.edgeR_mat			= material; break;
					
				case 20:_wCupe.topCoverMaterial		= material; break;
				case 21:_wCupe.faceTopCoverMaterial	= material; break;
				case 22:_wCupe.backTopCoverMaterial	= material; break;
				case 23:_wCupe.edgeTopCoverMaterial	= material; break;

				case 24:_wCupe.botCoverMaterial		= material; break;
				case 25:_wCupe.faceBotCoverMaterial	= material; break;
				case 26:_wCupe.backBotCoverMaterial	= material; break;
				case 27:_wCupe.edgeBotCoverMaterial	= material; break;

				case 28:_wCupe.doorMaterial			= material; break;
				case 29:_wCupe.faceDoorMaterial		= material; break;
				case 30:_wCupe.backDoorMaterial		= material; break;
				case 31:_wCupe.edgeDoorMaterial		= material; break;

				case 32:_wCupe.materialRib			= material; break;
				case 33:_wCupe.faceMaterialRib		= material; break;
				case 34:_wCupe.backMaterialRib		= material; break;
				case 35:_wCupe.edgeMaterialRib		= material; break;

				case 36:_wCupe.materialShelf		= material; break;
				case 37:_wCupe.faceMaterialShelf	= material; break;
				case 38:_wCupe.backMaterialShelf	= material; break;
				case 39:_wCupe.edgeMaterialShelf	= material; break;

				case 40:_wCupe.materialMirror		= material; break;
				case 41:_wCupe.faceMaterialMirror	= material; break;
				case 42:_wCupe.backMaterialMirror	= material; break;
				case 43:_wCupe.edgeMaterialMirror	= material; break;
			}		
		}

		private void setEdgeMaterialType(int code, int matType)
		{
			switch (code)
			{
			case 3: _wCupe.m_eMatType = matType; break;
			case 7: _wCupe.m_eMatVertType = matType; break;
			case 11: _wCupe.m_eMatTopType = matType; break;
			case 15: _wCupe.m_eMatBotType = matType; break;
			case 19: _wCupe.m_eR_MatType = matType; break;
			case 23: _wCupe.m_eMatTopCoverType = matType; break;
			case 27: _wCupe.m_eMatBotCoverType = matType; break;
			case 31: _wCupe.m_eMatDoorType = matType; break;
			case 35: _wCupe.m_eMatRibType = matType; break;
			case 39: _wCupe.m_eMatShelfType = matType; break;
			case 43: _wCupe.m_eMatMirrorType = matType; break;
			}
		}

		/// <summary>
		/// Stores textureAngle[index] into the object's texture field for parts 0 to 9; index 10
		/// has no case, so the mirror's value stays only in textureAngle.
		/// </summary>
		private void setTexture(int index)
		{
			switch(index)
			{
				case 0:	_wCupe.texture			= textureAngle[index]; break;
				case 1: _wCupe.secTexture		= textureAngle[index]; break;
				case 2: _wCupe.topTexture		= textureAngle[index]; break;
				case 3: _wCupe.botTexture		= textureAngle[index]; break;
				case 4: _wCupe.r_tex			= textureAngle[index]; break;
				case 5: _wCupe.topCoverTexture	= textureAngle[index]; break;
				case 6: _wCupe.botCoverTexture	= textureAngle[index]; break;
				case 7: _wCupe.doorTexture		= textureAngle[index]; break;
				case 8: _wCupe.ribTexture		= textureAngle[index]; break;
				case 9: _wCupe.shelfTexture		= textureAngle[index]; break;
			}
		}

		#region Event Handler
		/// <summary>
		/// Only the root has children, so only it toggles between image 1 when expanded and image 0
		/// when collapsed, both below the threshold of 2 used by the edit handlers.
		/// </summary>
		private void tVMat_beforeExpand(object source, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			e.Node.SelectedImageIndex = 1;
			e.Node.ImageIndex = 1;
		}

		private void tVMat_beforeCollapse(object source, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			e.Node.SelectedImageIndex = 0;
			e.Node.ImageIndex = 0;
		}

		/// <summary>
		/// Images 0 and 1 belong to the root, so double-clicking it does nothing.
		/// </summary>
		private void tVMat_doubleClick(object source, System.EventArgs e)
		{
			if (tVMat.SelectedNode.SelectedImageIndex < 2)
				return;
			selectMaterial();
		}

		private void tVMat_keyDown(object source, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifier keys, so Shift+Enter or Ctrl+Enter do not open the dialog.
			if (tVMat.SelectedNode.SelectedImageIndex < 2 || e.KeyData != Keys.Enter)
				return;
			selectMaterial();
		}

		/// <summary>
		/// Sets DialogResult itself, which closes the modal form only after the core check passes.
		/// </summary>
		private void butOK_click(object source, System.EventArgs e)
		{
			// Only the core child (first child of the root) is checked; image 5 means it has no
			// material.
			if (tVMat.Nodes[0].Nodes[0].ImageIndex == 5)
			{
				this.Focus();
				MessageBox.Show(this.ParentForm, message, error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
				this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// On each activation, focus and selection return to the root, so the tree always has a
		/// selected node for the double-click and Enter handlers.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated (e);

			tVMat.Focus();
			tVMat.SelectedNode = tVMat.Nodes[0];
			tVMat.Nodes[0].EnsureVisible();
		}
		#endregion
		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatControlPartForm));
            this.tVMat = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.butOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tVMat
            // 
            this.tVMat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tVMat.HideSelection = false;
            this.tVMat.ImageIndex = 0;
            this.tVMat.ImageList = this.imageList;
            this.tVMat.Indent = 19;
            this.tVMat.Location = new System.Drawing.Point(4, 4);
            this.tVMat.Name = "tVMat";
            this.tVMat.SelectedImageIndex = 0;
            this.tVMat.Size = new System.Drawing.Size(356, 105);
            this.tVMat.TabIndex = 2;
            this.tVMat.Text = "treeView1";
            this.tVMat.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVMat_beforeExpand);
            this.tVMat.DoubleClick += new System.EventHandler(this.tVMat_doubleClick);
            this.tVMat.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVMat_beforeCollapse);
            this.tVMat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tVMat_keyDown);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            // 
            // breakLine1
            // 
            this.breakLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.breakLine1.Location = new System.Drawing.Point(4, 113);
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.Size = new System.Drawing.Size(356, 8);
            this.breakLine1.TabIndex = 1;
            this.breakLine1.TabStop = false;
            this.breakLine1.Text = "breakLine1";
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.butOK.Location = new System.Drawing.Point(16, 125);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "OK";
            this.butOK.Click += new System.EventHandler(this.butOK_click);
            // 
            // MatControlPartForm
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.butOK;
            this.ClientSize = new System.Drawing.Size(364, 152);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.breakLine1);
            this.Controls.Add(this.tVMat);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(288, 190);
            this.Name = "MatControlPartForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MatControlPartForm";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
