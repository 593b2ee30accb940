/*
 * Shows a wardrobe cupe's materials as a tree with three groups (casing, back side, mirror). Each
 * group holds core, face, back and edge leaves, and the user changes a leaf by double-click or
 * Enter. The caller passes the material catalog with setMatTreeNode and then the object with
 * setParam. setMaterials nulls any stored material the catalog lacks and fills the tree. Each leaf
 * maps to the code pIndex * 4 + index, which getMaterial, setMaterial and getEdgeMaterialType
 * switch on to read and write the object's fields directly; OK is refused while any group's core
 * is unset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using fo;
using fo.ui;
using fo.material;

namespace CyteRel.Plugins.Furniture
{
	public class MatControlQuick_Form : Form
	{
		private IContainer components;

		[Obfuscation( Exclude = true ) ]
		private TreeView tVMat;
		[Obfuscation( Exclude = true ) ]
		internal bCAD_Controls.BreakLine breakLine1;
		[Obfuscation( Exclude = true ) ]
		internal Button butOK;
		[Obfuscation( Exclude = true ) ]
		private ImageList imageList;

		#region private area
		/// <summary>
		/// Edited in place: setMaterials and selectMaterial write straight into its fields, so
		/// changes stay on the object whatever the dialog result.
		/// </summary>
		private WardroabeCupe m_wCupe = null;
		/// <summary>
		/// Catalog that stored materials are checked against. getNode(0) is searched for core
		/// materials, 1 for face and back, and 2 plus 1 for edges, which is a different index order
		/// from the tree's groups.
		/// </summary>
		private MatTreeNode m_tree = null;
		/// <summary>
		/// Texture angle per group, indexed like tVMat's top nodes. selectMaterial hands it to the
		/// pick form, and setTexture copies it back to the object.
		/// </summary>
		private double[] textureAngle = new double[3];

		private string NOMAT = foStrings.ID_NOMAT_ABSENT;
		private string CORE = foStrings.ID_CORE;
		private string FACE = foStrings.IDS_FACE;
		private string BACK = foStrings.IDS_BACK;
		private string EDGE = CupeMessage.MSG_EDGE;
		private string EDGEFACE = foStrings.ID_EDGE_FACE_MAT;
		private string EDGEBACK = foStrings.ID_EDGE_BACK_MAT;

		private string error = CupeMessage.MSG_ERROR;
		/// <summary>
		/// Warning text shown by butOK_click; init appends the first two group captions to it.
		/// </summary>
		private string message = foStrings.ID_GRP_MAT;

		/// <summary>
		/// Group captions in tree order. setParam creates one top node per entry, so this length of
		/// 3 fixes the group count that every 0-2 group index in this class assumes.
		/// </summary>
		private string[] NODECAPTION = new string[3];
		#endregion

		/// <summary>
		/// Editor passed on to SelectMatForm.create when a leaf is edited.
		/// </summary>
		private bCAD4.bCADEditor _ctxt = null;
		public MatControlQuick_Form( bCAD4.bCADEditor ctxt )
		{
			InitializeComponent( );
			// As the CancelButton, butOK carries the Cancel result, which can close the form before
			// butOK_click keeps it open; the handler sets the result itself.
			butOK.DialogResult = DialogResult.None;
			_ctxt = ctxt;

			// setLanguage has to run before init, because init reads NODECAPTION to build message.
			setLanguage( );
			init( );
		}
		
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
			if ( disposing && components != null ) {
				components.Dispose( );
			}
		}

		#region private methods

		private void setLanguage( )
		{
			this.Text = foStrings.ID_WARD_MAT;
			NODECAPTION[0] = foStrings.ID_CASING;
			NODECAPTION[1] = foStrings.ID_BACK_SIDE;
			NODECAPTION[2] = foStrings.ID_MIRROR;
		}

		private void init( )
		{
			message = message + NODECAPTION[0] + ", " + NODECAPTION[1];
		}
		#endregion

		#region public methods
		/// <summary>
		/// Stores the object and rebuilds the tree from it. m_tree must already be set, or only
		/// empty group nodes appear because setMaterials returns early.
		/// </summary>
		public virtual void setParam( WardroabeCupe wCupe )
		{
			m_wCupe = wCupe;
			setParam( );
		}

		/// <summary>
		/// Rebuilds from scratch: clears all nodes, adds one group node per caption with image 0,
		/// then lets setMaterials add four leaves under each. BeginUpdate and EndUpdate hold
		/// painting until the whole tree is built. With no object set, the tree is left untouched.
		/// </summary>
		public virtual void setParam( )
		{
			if ( m_wCupe == null )
				return;
			tVMat.BeginUpdate( );
			tVMat.Nodes.Clear( );
			for ( int i = 0; i < NODECAPTION.Length; i++ ) {
				TreeNode node = new TreeNode( NODECAPTION[i] );
				node.SelectedImageIndex = 0;
				node.ImageIndex = 0;
				tVMat.Nodes.Add( node );
			}
			setMaterials( );
			tVMat.ExpandAll( );
			tVMat.EndUpdate( );
		}

		/// <summary>
		/// Spreads the casing group onto eight further part sets (Vert, Top, BotCover, Door, Bot,
		/// Rib, Shelf, TopCover). Each set gets copies of the casing's core, face, back and edge
		/// materials via FurUtil.getMaterialCopy, plus the casing texture and edge type. Back-side
		/// and mirror fields are left as they are, and m_wCupe must already be set.
		/// </summary>
		public virtual void getParam( )
		{
			m_wCupe.materialVert = FurUtil.getMaterialCopy( m_wCupe.material );
			m_wCupe.faceMaterialVert = FurUtil.getMaterialCopy( m_wCupe.faceMaterial );
			m_wCupe.backMaterialVert = FurUtil.getMaterialCopy( m_wCupe.backMaterial );
			m_wCupe.edgeMaterialVert = FurUtil.getMaterialCopy( m_wCupe.edgeMaterial );

			m_wCupe.materialTop = FurUtil.getMaterialCopy( m_wCupe.material );
			m_wCupe.faceMaterialTop = FurUtil.getMaterialCopy( m_wCupe.faceMaterial );
			m_wCupe.backMaterialTop = FurUtil.getMaterialCopy( m_wCupe.backMaterial );
			m_wCupe.edgeMaterialTop = FurUtil.getMaterialCopy( m_wCupe.edgeMaterial );

			m_wCupe.botCoverMaterial = FurUtil.getMaterialCopy( m_wCupe.material );
			m_wCupe.faceBotCoverMaterial = FurUtil.getMaterialCopy( m_wCupe.faceMaterial );
			m_wCupe.backBotCoverMaterial = FurUtil.getMaterialCopy( m_wCupe.backMaterial );
			m_wCupe.edgeBotCoverMaterial = FurUtil.getMaterialCopy( m_wCupe.edgeMaterial );

			m_wCupe.doorMaterial = FurUtil.getMaterialCopy( m_wCupe.material );
			m_wCupe.faceDoorMaterial = FurUtil.getMaterialCopy( m_wCupe.faceMaterial );
			m_wCupe.backDoorMaterial = FurUtil.getMaterialCopy( m_wCupe.backMaterial );
			m_wCupe.edgeDoorMaterial = FurUtil.getMaterialCopy( m_wCupe.edgeMaterial );

			m_wCupe.botMaterial = FurUtil.getMaterialCopy( m_wCupe.material );
			m_wCupe.faceBotMaterial = FurUtil.getMaterialCopy( m_wCupe.faceMaterial );
			m_wCupe.backBotMaterial = FurUtil.getMaterialCopy( m_wCupe.backMaterial );
			m_wCupe.edgeBotMaterial = FurUtil.getMaterialCopy( m_wCupe.edgeMaterial );

			m_wCupe.materialRib = FurUtil.getMaterialCopy( m_wCupe.material );
			m_wCupe.faceMaterialRib = FurUtil.getMaterialCopy( m_wCupe.faceMaterial );
			m_wCupe.backMaterialRib = FurUtil.getMaterialCopy( m_wCupe.backMaterial );
			m_wCupe.edgeMaterialRib = FurUtil.getMaterialCopy( m_wCupe.edgeMaterial );

			m_wCupe.materialShelf = FurUtil.getMaterialCopy( m_wCupe.material );
			m_wCupe.faceMaterialShelf = FurUtil.getMaterialCopy( m_wCupe.faceMaterial );
			m_wCupe.backMaterialShelf = FurUtil.getMaterialCopy( m_wCupe.backMaterial );
			m_wCupe.edgeMaterialShelf = FurUtil.getMaterialCopy( m_wCupe.edgeMaterial );

			m_wCupe.topCoverMaterial = FurUtil.getMaterialCopy( m_wCupe.material );
			m_wCupe.faceTopCoverMaterial = FurUtil.getMaterialCopy( m_wCupe.faceMaterial );
			m_wCupe.backTopCoverMaterial = FurUtil.getMaterialCopy( m_wCupe.backMaterial );
			m_wCupe.edgeTopCoverMaterial = FurUtil.getMaterialCopy( m_wCupe.edgeMaterial );

			m_wCupe.secTexture = m_wCupe.texture;
			m_wCupe.topTexture = m_wCupe.texture;
			m_wCupe.botTexture = m_wCupe.texture;
			m_wCupe.topCoverTexture = m_wCupe.texture;
			m_wCupe.botCoverTexture = m_wCupe.texture;
			m_wCupe.doorTexture = m_wCupe.texture;
			m_wCupe.ribTexture = m_wCupe.texture;
			m_wCupe.shelfTexture = m_wCupe.texture;

			m_wCupe.m_eMatVertType = m_wCupe.m_eMatType;
			m_wCupe.m_eMatTopType = m_wCupe.m_eMatType;
			m_wCupe.m_eMatTopCoverType = m_wCupe.m_eMatType;
			m_wCupe.m_eMatBotType = m_wCupe.m_eMatType;
			m_wCupe.m_eMatBotCoverType = m_wCupe.m_eMatType;
			m_wCupe.m_eMatDoorType = m_wCupe.m_eMatType;
			m_wCupe.m_eMatShelfType = m_wCupe.m_eMatType;
			m_wCupe.m_eMatRibType = m_wCupe.m_eMatType;
		}

		public virtual void setMatTreeNode( MatTreeNode matTree )
		{
			m_tree = matTree;
		}
		#endregion

		#region show private area
		private void setTreeNodeImage( TreeNode node, int index )
		{
			node.ImageIndex = index;
			node.SelectedImageIndex = index;
		}

		/// <summary>
		/// Maps a texture angle to a leaf image: NaN gives 4, BoardObject.TEXTURECROSS gives 3,
		/// anything else gives 2. addNodes repeats this mapping inline, so both places have to
		/// change together.
		/// </summary>
		private int getTextureImageIndex( double texture )
		{
			if ( Double.IsNaN( texture ) )
				return 4;
			if ( texture == BoardObject.TEXTURECROSS )
				return 3;
			return 2;
		}

		/// <summary>
		/// nodeType 1 or 2 marks an edge that takes the face or back material, and it is shown by
		/// that fixed caption instead of a name. Any other value, including the -1 that addNodes
		/// passes for non-edges, gives the material's full name with NOMAT as fallback.
		/// </summary>
		private string getMatNodeName( Material mat, int nodeType )
		{
			string str;
			if ( nodeType == 1 ) str = EDGEFACE;
			else if ( nodeType == 2 ) str = EDGEBACK;
			else str = MaterialUtil.getMaterialFullName( (FurObjectMat)mat, NOMAT );
			return str;
		}

		/// <summary>
		/// Appends the core, face, back and edge leaves in that order, which the codes pIndex * 4 +
		/// index rely on. A leaf with no material gets image 5; the edge is exempt when eMatType is
		/// 1 or 2, since it then shows the face or back caption. Example: texture TEXTURECROSS with
		/// only faceMat null gives core, back and edge image 3 and face image 5.
		/// </summary>
		private void addNodes( TreeNode to, Material coreMat, Material faceMat, Material backMat, Material edgeMat, double texture, int eMatType )
		{
			TreeNode ncore = new TreeNode( CORE + " - " + getMatNodeName( coreMat, -1 ) );
			TreeNode nface = new TreeNode( FACE + " - " + getMatNodeName( faceMat, -1 ) );
			TreeNode nback = new TreeNode( BACK + " - " + getMatNodeName( backMat, -1 ) );
			TreeNode nedge = new TreeNode( EDGE + " - " + getMatNodeName( edgeMat, eMatType ) );

			int texInd;
			if ( Double.IsNaN( texture ) )
				texInd = 4;
			else if ( texture == BoardObject.TEXTURECROSS )
				texInd = 3;
			else
				texInd = 2;

			if ( coreMat == null )
				setTreeNodeImage( ncore, 5 );
			else
				setTreeNodeImage( ncore, texInd );

			if ( faceMat == null )
				setTreeNodeImage( nface, 5 );
			else
				setTreeNodeImage( nface, texInd );

			if ( backMat == null )
				setTreeNodeImage( nback, 5 );
			else
				setTreeNodeImage( nback, texInd );
			
			if ( (edgeMat == null && eMatType != 1 && eMatType != 2) )
				setTreeNodeImage( nedge, 5 );
			else
				setTreeNodeImage( nedge, texInd );

			to.Nodes.Add( ncore );
			to.Nodes.Add( nface );
			to.Nodes.Add( nback );
			to.Nodes.Add( nedge );
		}

		/// <summary>
		/// Works in two stages. First, every stored material the catalog does not hold is set to
		/// null on the object itself. Then each group's four materials and texture are loaded into
		/// the tree and textureAngle. Needs tVMat's three group nodes, which setParam creates just
		/// before.
		/// </summary>
		private void setMaterials( )
		{
			if ( m_tree == null || m_wCupe == null )
				return;

			// 1. check Vert Material
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.material, m_tree.getNode( 0 ) ) )
				m_wCupe.material = null;

			// 2. check Side A, B Material
			MatTreeNode sideNode = m_tree.getNode( 1 );
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.faceMaterial, sideNode ) )
				m_wCupe.faceMaterial = null;
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.backMaterial, sideNode ) )
				m_wCupe.backMaterial = null;

			// 3. check Edge Material
			MatTreeNode edgeNode = m_tree.getNode( 2 );
			// Edge materials are searched in the edge node and also in the side node.
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.edgeMaterial, edgeNode, sideNode ) )
				m_wCupe.edgeMaterial = null;

			// 4. check R-Casing Material
			MatTreeNode coreNode = m_tree.getNode( 0 );
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.r_mat, coreNode ) )
				m_wCupe.r_mat = null;

			// 5. check R-Side A, B Material
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.faceR_mat, sideNode ) )
				m_wCupe.faceR_mat = null;
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.backR_mat, sideNode ) )
				m_wCupe.backR_mat = null;

			// 6. check R-Edge Material
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.edgeR_mat, edgeNode, sideNode ) )
				m_wCupe.edgeR_mat = null;

			// 7. check Mirror Casing Material
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.materialMirror, coreNode ) )
				m_wCupe.materialMirror = null;

			// 8. check Mirror Side A, B Material
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.faceMaterialMirror, sideNode ) )
				m_wCupe.faceMaterialMirror = null;
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.backMaterialMirror, sideNode ) )
				m_wCupe.backMaterialMirror = null;

			// 9. check Mirror Edge Material
			if ( !MaterialUtil.findMaterial( (FurObjectMat)m_wCupe.edgeMaterialMirror, edgeNode, sideNode ) )
				m_wCupe.edgeMaterialMirror = null;

			TreeNode node;
			Material mat0, mat1, mat2, mat3;
			// 10. add nodes for material
			node = tVMat.Nodes[0];
			mat0 = m_wCupe.material;
			mat1 = m_wCupe.faceMaterial;
			mat2 = m_wCupe.backMaterial;
			mat3 = m_wCupe.edgeMaterial;
			double texture;
			textureAngle[0] = texture = m_wCupe.texture;
			addNodes( node, mat0, mat1, mat2, mat3, texture, m_wCupe.m_eMatType );

			node = tVMat.Nodes[1];
			mat0 = m_wCupe.r_mat;
			mat1 = m_wCupe.faceR_mat;
			mat2 = m_wCupe.backR_mat;
			mat3 = m_wCupe.edgeR_mat;
			textureAngle[1] = texture = m_wCupe.r_tex;
			addNodes( node, mat0, mat1, mat2, mat3, texture, m_wCupe.m_eR_MatType );

			node = tVMat.Nodes[2];
			mat0 = m_wCupe.materialMirror;
			mat1 = m_wCupe.faceMaterialMirror;
			mat2 = m_wCupe.backMaterialMirror;
			mat3 = m_wCupe.edgeMaterialMirror;
			// The mirror group always starts with TEXTURENONE instead of a value read from the
			// object.
			textureAngle[2] = texture = BoardObject.TEXTURENONE;
			addNodes( node, mat0, mat1, mat2, mat3, texture, m_wCupe.m_eMatMirrorType );
		}

		/// <summary>
		/// Walks Parent up to the top-most control and centres form over it. The middle of that
		/// control's size is converted to screen coordinates, then half of form's size is
		/// subtracted. Example: a 300 x 280 control gives client point (150, 140), and a 400 x 200
		/// form is placed 200 left and 100 above that point's screen position.
		/// </summary>
		private void setModalFormLocation( Form form )
		{
			Control parent = this;
			Control control = this;
			while ( control != null ) {
				parent = control;
				control = control.Parent;
			}
			Point point = parent.PointToScreen( new Point( parent.Width / 2, parent.Height / 2 ) );
			point.X -= form.Width / 2;
			point.Y -= form.Height / 2;
			form.Location = point;
		}

		/// <summary>
		/// Opens the pick form for the selected leaf and, on OK, writes the choice into the object
		/// and refreshes the leaf. Callers reach it only for leaves (image 2 or more), so
		/// node.Parent is a group node. Example: mirror group (pIndex 2) with edge leaf (index 3)
		/// gives code 11, which is edgeMaterialMirror and m_eMatMirrorType.
		/// </summary>
		private void selectMaterial( )
		{
			TreeNode node = tVMat.SelectedNode;
			int pIndex = node.Parent.Index;
			int index = node.Index;
			string nodeText = string.Empty;

			// 0. get current material
			Material curMat = getMaterial( pIndex * 4 + index );

			// 1. set necessary data for form
			int edgeMatType = getEdgeMaterialType( pIndex * 4 + index );

			int matType = 0;
			bool isEdge = false, isFaceBack = false;
			// matType selects the pick form's kind: 0 for core, 1 for face or back, 2 for edge.
			// Face, back and edge all pass isEdge true.
			switch ( index ) {
				case 0:
					nodeText = CORE;
					isEdge = false;
					matType = 0;
					break;
				case 1:
				case 2:
					isEdge = true;
					if ( index == 1 )
						nodeText = FACE;
					else
						nodeText = BACK;
					matType = 1;
					break;
				case 3:
					isFaceBack = true;
					isEdge = true;
					matType = 2;
					nodeText = EDGE;
					break;
			}

			SelectMatForm form = SelectMatForm.create( matType, true, isEdge, false, _ctxt );
			form.Text = nodeText;

			form.setTexture( textureAngle[pIndex] );
			form.setSelectedMaterial( (FurObjectMat)curMat, edgeMatType == 1, edgeMatType == 2, false );
			// For an edge, the form also receives this group's current face and back materials,
			// carried in the Tag of throwaway TreeNodes.
			if ( isFaceBack ) {
				TreeNode faceNode = new TreeNode( );
				faceNode.Tag = getMaterial( pIndex * 4 + 1 );
				TreeNode backNode = new TreeNode( );
				backNode.Tag = getMaterial( pIndex * 4 + 2 );
				form.setFaceBackMaterialNode( faceNode, backNode );
			}

			setModalFormLocation( form );
			if ( form.ShowDialog( ParentForm ) == DialogResult.OK ) {
				// 1 when the face is chosen, 2 for the back, otherwise 0. setMaterial stores it as
				// the edge type, and getMatNodeName shows the matching caption.
				int matFalg = 0;
				if ( form.isFaceSelected( ) ) matFalg = 1;
				else if ( form.isBackSelected( ) ) matFalg = 2;
				curMat = (Material)form.getSelectedMaterial( );
				setMaterial( pIndex * 4 + index, curMat, matFalg );
				node.Text = nodeText + " - " + getMatNodeName( curMat, matFalg );
				textureAngle[pIndex] = form.getTexture( );
				int texInd = getTextureImageIndex( textureAngle[pIndex] );

				if ( curMat == null && matFalg != 1 && matFalg != 2 )
					setTreeNodeImage( node, 5 );
				else
					setTreeNodeImage( node, texInd );

				// The texture angle belongs to the whole group, so every sibling leaf not marked
				// with image 5 takes the new image too.
				node = node.Parent;
				for ( int i = 0; i < 4; i++ ) {
					TreeNode tempNode = node.Nodes[i];
					if ( tempNode.ImageIndex == 5 ) continue;
					setTreeNodeImage( tempNode, texInd );
				}

				setTexture( pIndex );
			}
		}

		/// <summary>
		/// Only the edge codes 3, 7 and 11 have a stored type. Every other code yields 0, so
		/// setSelectedMaterial receives false for both the face and the back flag.
		/// </summary>
		private int getEdgeMaterialType( int code )
		{
			switch ( code ) {
				case 3:
					return m_wCupe.m_eMatType;
				case 7:
					return m_wCupe.m_eR_MatType;
				case 11:
					return m_wCupe.m_eMatMirrorType;
			}
			return 0;
		}

		/// <summary>
		/// Code is group * 4 + slot, with slots ordered core, face, back, edge as addNodes builds
		/// them. Codes outside 0-11 return null.
		/// </summary>
		private Material getMaterial( int code )
		{
			switch ( code ) {
				case 0:
					return m_wCupe.material;
				case 1:
					return m_wCupe.faceMaterial;
				case 2:
					return m_wCupe.backMaterial;
				case 3:
					return m_wCupe.edgeMaterial;
				case 4:
					return m_wCupe.r_mat;
				case 5:
					return m_wCupe.faceR_mat;
				case 6:
					return m_wCupe.backR_mat;
				case 7:
					return m_wCupe.edgeR_mat;
				case 8:
					return m_wCupe.materialMirror;
				case 9:
					return m_wCupe.faceMaterialMirror;
				case 10:
					return m_wCupe.backMaterialMirror;
				case 11:
					return m_wCupe.edgeMaterialMirror;
			}
			return null;
		}

		/// <summary>
		/// Called for every code, but only the edge codes store the type; a type passed with any
		/// other code is dropped.
		/// </summary>
		private void setEdgeMaterialType( int code, int matType )
		{
			switch ( code ) {
				case 3:
					m_wCupe.m_eMatType = matType;
					break;
				case 7:
					m_wCupe.m_eR_MatType = matType;
					break;
				case 11:
					m_wCupe.m_eMatMirrorType = matType;
					break;
			}
		}

		/// <summary>
		/// Sets the edge type before the material; a null material is stored as given.
		/// </summary>
		private void setMaterial( int code, Material material, int matType )
		{
			setEdgeMaterialType( code, matType );

			switch ( code ) {
				case 0:
					m_wCupe.material = material;
					break;
				case 1:
					m_wCupe.faceMaterial = material;
					break;
				case 2:
					m_wCupe.backMaterial = material;
					break;
				case 3:
					m_wCupe.edgeMaterial = material;
					break;
				case 4:
					m_wCupe.r_mat = material;
					break;
				case 5:
					m_wCupe.faceR_mat = material;
					break;
				case 6:
					m_wCupe.backR_mat = material;
					break;
				case 7:
					m_wCupe.edgeR_mat = material;
					break;
				case 8:
					m_wCupe.materialMirror = material;
					break;
				case 9:
					m_wCupe.faceMaterialMirror = material;
					break;
				case 10:
					m_wCupe.backMaterialMirror = material;
					break;
				case 11:
					m_wCupe.edgeMaterialMirror = material;
					break;
			}
		}

		/// <summary>
		/// Index 0 maps to texture and 1 to r_tex; any other index changes nothing on the object.
		/// </summary>
		private void setTexture( int index )
		{
			switch ( index ) {
				case 0:
					m_wCupe.texture = textureAngle[index];
					break;
				case 1:
					m_wCupe.r_tex = textureAngle[index];
					break;
			}
		}

		/// <summary>
		/// Group nodes show image 1 while open and 0 while closed. Leaves use 2 and up, which is
		/// how the double-click and key handlers tell groups from leaves.
		/// </summary>
		private void tVMat_beforeExpand( object source, TreeViewCancelEventArgs e )
		{
			e.Node.SelectedImageIndex = 1;
			e.Node.ImageIndex = 1;
		}

		private void tVMat_beforeCollapse( object source, TreeViewCancelEventArgs e )
		{
			e.Node.SelectedImageIndex = 0;
			e.Node.ImageIndex = 0;
		}

		/// <summary>
		/// Group nodes keep image 0 or 1 and are skipped.
		/// </summary>
		private void tVMat_doubleClick( object source, EventArgs e )
		{
			if ( tVMat.SelectedNode.SelectedImageIndex < 2 )
				return;
			selectMaterial( );
		}

		private void tVMat_keyDown( object source, KeyEventArgs e )
		{
			// Only Return on a leaf opens the pick form.
			if ( tVMat.SelectedNode.SelectedImageIndex < 2 || e.KeyData != Keys.Return )
				return;
			selectMaterial( );
		}

		private void butOK_click( object source, EventArgs e )
		{
			// Checks the first child (core leaf) of each group. If any still has image 5, the
			// warning shows and the form stays open.
			for ( int i = 0; i < 3; i++ ) {
				if ( tVMat.Nodes[i].Nodes[0].ImageIndex == 5 ) {
					this.Focus( );
					MessageBox.Show( ParentForm, message, error, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
					return;
				}
			}
			// butOK is both Accept and Cancel button with no result of its own, so OK is returned
			// only when this line runs.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Runs on every activation, including when a pick form closes, so focus and selection
		/// return to the first group node.
		/// </summary>
		protected override void OnActivated( EventArgs e )
		{
			base.OnActivated( e );
			tVMat.Focus( );
			tVMat.SelectedNode = tVMat.Nodes[0];
			tVMat.Nodes[0].EnsureVisible( );
		}
		#endregion
		#region auto create by .net
		/// <summary>
		/// butOK is both AcceptButton and CancelButton, so Enter and Escape both reach butOK_click.
		/// StartPosition is Manual, so the caller places the form.
		/// </summary>
		private void InitializeComponent( )
		{
			this.components = new System.ComponentModel.Container( );
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MatControlQuick_Form ) );
			this.tVMat = new System.Windows.Forms.TreeView( );
			this.imageList = new System.Windows.Forms.ImageList( this.components );
			this.breakLine1 = new bCAD_Controls.BreakLine( );
			this.butOK = new System.Windows.Forms.Button( );
			this.SuspendLayout( );
			// 
			// tVMat
			// 
			this.tVMat.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tVMat.HideSelection = false;
			this.tVMat.ImageIndex = 0;
			this.tVMat.ImageList = this.imageList;
			this.tVMat.Indent = 19;
			this.tVMat.Location = new System.Drawing.Point( 4, 4 );
			this.tVMat.Name = "tVMat";
			this.tVMat.SelectedImageIndex = 0;
			this.tVMat.Size = new System.Drawing.Size( 264, 216 );
			this.tVMat.TabIndex = 2;
			this.tVMat.Text = "treeView1";
			this.tVMat.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler( this.tVMat_beforeExpand );
			this.tVMat.DoubleClick += new System.EventHandler( this.tVMat_doubleClick );
			this.tVMat.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler( this.tVMat_beforeCollapse );
			this.tVMat.KeyDown += new System.Windows.Forms.KeyEventHandler( this.tVMat_keyDown );
			// 
			// imageList
			// 
			this.imageList.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( "imageList.ImageStream" ) ) );
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName( 0, "" );
			this.imageList.Images.SetKeyName( 1, "" );
			this.imageList.Images.SetKeyName( 2, "" );
			this.imageList.Images.SetKeyName( 3, "" );
			this.imageList.Images.SetKeyName( 4, "" );
			this.imageList.Images.SetKeyName( 5, "" );
			// 
			// breakLine1
			// 
			this.breakLine1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.breakLine1.Location = new System.Drawing.Point( 4, 224 );
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.Size = new System.Drawing.Size( 264, 8 );
			this.breakLine1.TabIndex = 1;
			this.breakLine1.TabStop = false;
			this.breakLine1.Text = "breakLine1";
			// 
			// butOK
			// 
			this.butOK.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOK.Location = new System.Drawing.Point( 16, 236 );
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size( 75, 23 );
			this.butOK.TabIndex = 0;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler( this.butOK_click );
			// 
			// MatControlQuick_Form
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 14 );
			this.CancelButton = this.butOK;
			this.ClientSize = new System.Drawing.Size( 272, 263 );
			this.Controls.Add( this.butOK );
			this.Controls.Add( this.breakLine1 );
			this.Controls.Add( this.tVMat );
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 204 ) ) );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 288, 301 );
			this.Name = "MatControlQuick_Form";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MatControlQuick_Form";
			this.ResumeLayout( false );

		}
		#endregion
	}
}
