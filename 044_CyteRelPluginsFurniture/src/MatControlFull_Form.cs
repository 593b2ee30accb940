/*
 * Shows the material assignment of a wardrobe object's eleven board parts in a tree and writes
 * each change straight back into that object. The caller passes a material library tree through
 * setMatTreeNode and then the wardrobe object through setParam. setParam builds one top-level node
 * per part, and setMaterials clears any stored material the library does not contain before adding
 * four child nodes per part: core, face, back and edge. Double-clicking a child, or pressing Enter
 * on it, opens SelectMatForm. On OK, the chosen material, edge type and texture are stored through
 * code numbers computed as part*4+child. Tree image indices carry state: 0 and 1 mark collapsed
 * and expanded parts, 2 to 4 a texture kind, and 5 a missing material, and both the open handlers
 * and allOK read them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using fo;
using fo.material;
using fo.ui;
using bCAD_Controls;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture
{
    public class MatControlFull_Form : Form
    {
        /// <summary>
        /// Caption and body of the warning box shown when allOK fails; setLanguage sets both and
        /// init appends part names to the body.
        /// </summary>
        public string error;
        public String message;
        private IContainer components;
        [System.Reflection.Obfuscation( Exclude = true )]
        private ImageList imageList;
        [System.Reflection.Obfuscation( Exclude = true )]
        private TreeView tVMat;
        [System.Reflection.Obfuscation( Exclude = true )]
        internal BreakLine breakLine1;
        [System.Reflection.Obfuscation( Exclude = true )]
        internal Button butOK;

        /// <summary>
        /// Wardrobe object being edited. setMaterials and setMaterial assign its fields directly,
        /// so changes take effect before the dialog closes and remain whatever result it ends with.
        /// </summary>
        WardroabeCupe m_wCupe = null;
        /// <summary>
        /// Material library tree. Child 0 is searched for core materials, child 1 for face and back
        /// materials, and children 2 and 1 together for edge materials.
        /// </summary>
        MatTreeNode m_tree = null;

        /// <summary>
        /// One texture value per part, indexed like the top-level tree nodes (0 to 10). All four
        /// child nodes of a part share the same entry.
        /// </summary>
        double[] textureAngle = new double[11];

        /// <summary>
        /// Fallback text passed to MaterialUtil.getMaterialFullName, used when a slot has no
        /// material name to show.
        /// </summary>
        string NOMAT = foStrings.ID_NOMAT_ABSENT;
        string CORE = foStrings.ID_CORE;
        string FACE = foStrings.IDS_FACE;
        string BACK = foStrings.IDS_BACK;
        string EDGE = CupeMessage.MSG_EDGE;
        string EDGEFACE = foStrings.ID_EDGE_FACE_MAT;
        string EDGEBACK = foStrings.ID_EDGE_BACK_MAT;
        /// <summary>
        /// Part captions in tree order; a caption's index is also its top-level node index, its
        /// textureAngle index and the first factor of its material code.
        /// </summary>
        string[] NODECAPTION = new String[11];


        /// <summary>
        /// Editor context, handed on unchanged to SelectMatForm.create.
        /// </summary>
        bCADEditor _ctxt = null;
        /// <summary>
        /// setLanguage must run before init: init appends to message and reads NODECAPTION, which
        /// setLanguage fills, and running them the other way round would overwrite the appended
        /// text.
        /// </summary>
        public MatControlFull_Form( bCADEditor ctxt )
            : base()
        {
            InitializeComponent();
            // As the CancelButton, butOK carries the Cancel result, which can close the form before
            // butOK_click keeps it open; the handler sets the result itself.
            butOK.DialogResult = DialogResult.None;

            _ctxt = ctxt;

            setLanguage();
            init();
        }

        protected override void Dispose( bool disposing )
        {
            // Base disposal runs first, with the disposing argument.
            base.Dispose( disposing );
            if( disposing && components != null )
                components.Dispose();
        }

        /// <summary>
        /// Creates the tree, the image list, the divider and the single button from the form's
        /// resources, and wires the tree events. The handlers depend on image indices 0 to 5 of
        /// this image list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager( typeof( MatControlFull_Form ) );
            this.imageList = new ImageList( this.components );
            this.tVMat = new TreeView();
            this.breakLine1 = new BreakLine();
            this.butOK = new Button();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ( ImageListStreamer )resources.GetObject( "imageList.ImageStream" );
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName( 0, "" );
            this.imageList.Images.SetKeyName( 1, "" );
            this.imageList.Images.SetKeyName( 2, "" );
            this.imageList.Images.SetKeyName( 3, "" );
            this.imageList.Images.SetKeyName( 4, "" );
            this.imageList.Images.SetKeyName( 5, "" );
            // 
            // tVMat
            // 
            resources.ApplyResources( this.tVMat, "tVMat" );
            this.tVMat.HideSelection = false;
            this.tVMat.ImageList = this.imageList;
            this.tVMat.Name = "tVMat";
            this.tVMat.BeforeExpand += new TreeViewCancelEventHandler( this.tVMat_beforeExpand );
            this.tVMat.DoubleClick += new EventHandler( this.tVMat_doubleClick );
            this.tVMat.BeforeCollapse += new TreeViewCancelEventHandler( this.tVMat_beforeCollapse );
            this.tVMat.KeyDown += new KeyEventHandler( this.tVMat_keyDown );
            // 
            // breakLine1
            // 
            resources.ApplyResources( this.breakLine1, "breakLine1" );
            this.breakLine1.Name = "breakLine1";
            this.breakLine1.TabStop = false;
            // 
            // butOK
            // 
            resources.ApplyResources( this.butOK, "butOK" );
            this.butOK.DialogResult = DialogResult.Cancel;
            this.butOK.Name = "butOK";
            this.butOK.Click += new EventHandler( this.butOK_click );
            // 
            // MatControlFull_Form
            // 
            this.AcceptButton = this.butOK;
            resources.ApplyResources( this, "$this" );
            this.CancelButton = this.butOK;
            this.Controls.Add( this.butOK );
            this.Controls.Add( this.breakLine1 );
            this.Controls.Add( this.tVMat );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MatControlFull_Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout( false );
        }

        /// <summary>
        /// Loads the window title, the warning caption and body, and all eleven part captions from
        /// the localized string tables.
        /// </summary>
        private void setLanguage()
        {
            this.Text = foStrings.ID_WARD_MAT;
            error = CupeMessage.MSG_ERROR;
            message = foStrings.ID_GRP_MAT;
            // Slots 0 to 4 are the parts that allOK requires to have a core material, and init
            // lists them in the warning text.
            NODECAPTION[0] = foStrings.ID_VERT_WALL;
            NODECAPTION[1] = foStrings.ID_SEC_PART;
            NODECAPTION[2] = foStrings.ID_TOP;
            NODECAPTION[3] = foStrings.ID_FLOOR;
            NODECAPTION[4] = foStrings.ID_BACK_SIDE;
            NODECAPTION[5] = foStrings.ID_TOP_COVER; // 상판 커버
            NODECAPTION[6] = foStrings.ID_BOT_COVER; // 밑판 커버
            NODECAPTION[7] = foStrings.ID_DOOR; // 도어
            NODECAPTION[8] = foStrings.ID_RIB; // 보강대
            NODECAPTION[9] = foStrings.ID_SHELF; // 선반
            NODECAPTION[10] = foStrings.ID_MIRROR;  // 거울
        }

        /// <summary>
        /// Completes the warning body by adding a line break and the first five captions, each
        /// followed by ", ". These are the parts allOK checks, so the message names exactly the
        /// parts that may be missing a core.
        /// </summary>
        private void init()
        {
            message += "\r\n";
            // The bound 5 must match the loop bound in allOK.
            for( int i = 0; i < 5; i++ )
                message += NODECAPTION[i] + ", ";
        }
        /// <summary>
        /// Public entry point. setMatTreeNode must be called first, because setMaterials returns at
        /// once without a library and the tree then holds only empty part nodes.
        /// </summary>
        public virtual void setParam( WardroabeCupe wCupe )
        {
            m_wCupe = wCupe;
            setParam();
        }
        /// <summary>
        /// Rebuilds the whole tree from m_wCupe. Calling it again discards the current nodes and
        /// rereads every slot of the object.
        /// </summary>
        public virtual void setParam()
        {
            // Without a wardrobe object the tree is left exactly as it was, not cleared.
            if( m_wCupe == null )
                return;

            tVMat.BeginUpdate();
            tVMat.Nodes.Clear();

            // Adds the eleven part nodes in NODECAPTION order, which setMaterials then reaches
            // through Nodes[0] to Nodes[10].
            for( int i = 0; i < NODECAPTION.Length; i++ )
            {
                TreeNode node = new TreeNode( NODECAPTION[i] );
                // Part nodes use image 0 (collapsed). The open handlers treat anything below 2 as
                // a part and do nothing for it.
                node.SelectedImageIndex = 0;
                node.ImageIndex = 0;
                tVMat.Nodes.Add( node );
            }

            // Child nodes must exist before ExpandAll; a part with no children cannot expand, so
            // it would keep image 0.
            setMaterials();
            // ExpandAll raises BeforeExpand for each part, which switches its image to 1.
            // BeginUpdate and EndUpdate around the rebuild keep the tree from redrawing node by
            // node.
            tVMat.ExpandAll();
            tVMat.EndUpdate();
        }
        /// <summary>
        /// Only stores the library tree. It takes effect at the next setParam call, not
        /// immediately.
        /// </summary>
        public virtual void setMatTreeNode( MatTreeNode matTree )
        {
            m_tree = matTree;
        }

        /// <summary>
        /// Sets both indices together, because the open handlers test SelectedImageIndex while
        /// allOK and the sibling loop in selectMaterial test ImageIndex.
        /// </summary>
        private void setTreeNodeImage( TreeNode node, int index )
        {
            node.ImageIndex = index;
            node.SelectedImageIndex = index;
        }
        /// <summary>
        /// Maps a texture value to an image: NaN gives 4, BoardObject.TEXTURECROSS gives 3, and any
        /// other value gives 2. addNodes uses the same mapping inline, so both must be kept in
        /// step.
        /// </summary>
        private int getTextureImageIndex( double texture )
        {
            int t_imgindex = 0;
            if( Double.IsNaN( texture ) )
                t_imgindex = 4;
            else if( texture == BoardObject.TEXTURECROSS )
                t_imgindex = 3;
            else
                t_imgindex = 2;

            return t_imgindex;
        }
        /// <summary>
        /// Builds the label text after "kind - ". An edge type of 1 or 2 shows a fixed
        /// face-material or back-material text instead of a material name; addNodes passes -1 for
        /// core, face and back so those always show the material's full name.
        /// </summary>
        private String getMatNodeName( Material mat, int nodeType )
        {
            String str = null;

            // The type tested here comes from getEdgeMaterialType or from the face or back
            // selection made in SelectMatForm.
            if( nodeType == 1 )
                str = EDGEFACE;
            else if( nodeType == 2 )
                str = EDGEBACK;
            else
                str = MaterialUtil.getMaterialFullName( ( FurObjectMat )mat, NOMAT );

            return str;
        }
        /// <summary>
        /// Adds the four children of one part in the order core, face, back, edge. That order is
        /// the child index used in the material codes, so reordering the adds would make edits land
        /// in the wrong fields.
        /// </summary>
        private void addNodes( TreeNode to, Material coreMat, Material faceMat, Material backMat, Material edgeMat, Double texture, int eMatType )
        {
            TreeNode core = new TreeNode( CORE + " - " + getMatNodeName( coreMat, -1 ) );	// 심재 노드
            TreeNode face = new TreeNode( FACE + " - " + getMatNodeName( faceMat, -1 ) );	// 표면 노드
            TreeNode back = new TreeNode( BACK + " - " + getMatNodeName( backMat, -1 ) );	// 하단 노드
            TreeNode edge = new TreeNode( EDGE + " - " + getMatNodeName( edgeMat, eMatType ) );	// 측면 노드

            // Every present material in a part gets the same texture image, since one texture
            // value is stored per part.
            int t_imgindex = 0;
            if( Double.IsNaN( texture ) )
                t_imgindex = 4;
            else if( texture == BoardObject.TEXTURECROSS )
                t_imgindex = 3;
            else
                t_imgindex = 2;

            // Image 5 marks an empty slot. allOK looks for it on the core node and selectMaterial
            // keeps it when refreshing siblings.
            if( coreMat == null )
                setTreeNodeImage( core, 5 );
            else
                setTreeNodeImage( core, t_imgindex );

            if( faceMat == null )
                setTreeNodeImage( face, 5 );
            else
                setTreeNodeImage( face, t_imgindex );

            if( backMat == null )
                setTreeNodeImage( back, 5 );
            else
                setTreeNodeImage( back, t_imgindex );

            // An edge with no material of its own still counts as set when its type is 1 or 2,
            // meaning it takes the face or back material. For example, edgeMat null with eMatType
            // 2 gets the texture image, not 5.
            if( ( edgeMat == null ) && ( eMatType != 1 ) && ( eMatType != 2 ) )
                setTreeNodeImage( edge, 5 );
            else
                setTreeNodeImage( edge, t_imgindex );

            // The core node has to be Nodes[0] of the part for allOK to find it.
            to.Nodes.Add( core );
            to.Nodes.Add( face );
            to.Nodes.Add( back );
            to.Nodes.Add( edge );
        }
        /// <summary>
        /// Checks each of the 44 material slots of the wardrobe object against the library and sets
        /// to null any slot whose material MaterialUtil.findMaterial does not find. It then fills
        /// the tree from the checked values, storing each part's texture in textureAngle along the
        /// way.
        /// </summary>
        private void setMaterials()
        {
            // Both the library and the object are needed. If either is missing, no child nodes are
            // added and the object is not touched.
            if( ( m_tree == null ) || ( m_wCupe == null ) )
                return;

            // Core slots of every part are searched only in library child 0.
            MatTreeNode core = m_tree.getNode( 0 ); // 심재
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.material, core ) )
                m_wCupe.material = null;

            // Face and back slots of every part are searched in the same library child.
            MatTreeNode surface = m_tree.getNode( 1 );  // 표면
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceMaterial, surface ) )
                m_wCupe.faceMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backMaterial, surface ) )
                m_wCupe.backMaterial = null;

            // Edge slots are searched in the edge child and in the surface child, so an edge may
            // also hold a surface material.
            MatTreeNode edge = m_tree.getNode( 2 ); // 가장자리
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeMaterial, edge, surface ) )
                m_wCupe.edgeMaterial = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.materialVert, core ) )
                m_wCupe.materialVert = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceMaterialVert, surface ) )
                m_wCupe.faceMaterialVert = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backMaterialVert, surface ) )
                m_wCupe.backMaterialVert = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeMaterialVert, edge, surface ) )
                m_wCupe.edgeMaterialVert = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.materialTop, core ) )
                m_wCupe.materialTop = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceMaterialTop, surface ) )
                m_wCupe.faceMaterialTop = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backMaterialTop, surface ) )
                m_wCupe.backMaterialTop = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeMaterialTop, edge, surface ) )
                m_wCupe.edgeMaterialTop = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.botCoverMaterial, core ) )
                m_wCupe.botCoverMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceBotCoverMaterial, surface ) )
                m_wCupe.faceBotCoverMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backBotCoverMaterial, surface ) )
                m_wCupe.backBotCoverMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeBotCoverMaterial, edge, surface ) )
                m_wCupe.edgeBotCoverMaterial = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.r_mat, core ) )
                m_wCupe.r_mat = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceR_mat, surface ) )
                m_wCupe.faceR_mat = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backR_mat, surface ) )
                m_wCupe.backR_mat = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeR_mat, edge, surface ) )
                m_wCupe.edgeR_mat = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.doorMaterial, core ) )
                m_wCupe.doorMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceDoorMaterial, surface ) )
                m_wCupe.faceDoorMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backDoorMaterial, surface ) )
                m_wCupe.backDoorMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeDoorMaterial, edge, surface ) )
                m_wCupe.edgeDoorMaterial = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.botMaterial, core ) )
                m_wCupe.botMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceBotMaterial, surface ) )
                m_wCupe.faceBotMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backBotMaterial, surface ) )
                m_wCupe.backBotMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeBotMaterial, edge, surface ) )
                m_wCupe.edgeBotMaterial = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.materialRib, core ) )
                m_wCupe.materialRib = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceMaterialRib, surface ) )
                m_wCupe.faceMaterialRib = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backMaterialRib, surface ) )
                m_wCupe.backMaterialRib = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeMaterialRib, edge, surface ) )
                m_wCupe.edgeMaterialRib = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.materialShelf, core ) )
                m_wCupe.materialShelf = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceMaterialShelf, surface ) )
                m_wCupe.faceMaterialShelf = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backMaterialShelf, surface ) )
                m_wCupe.backMaterialShelf = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeMaterialShelf, edge, surface ) )
                m_wCupe.edgeMaterialShelf = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.topCoverMaterial, core ) )
                m_wCupe.topCoverMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceTopCoverMaterial, surface ) )
                m_wCupe.faceTopCoverMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backTopCoverMaterial, surface ) )
                m_wCupe.backTopCoverMaterial = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeTopCoverMaterial, edge, surface ) )
                m_wCupe.edgeTopCoverMaterial = null;

            ////////////////////////////////////////////////////////////////////
            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.materialMirror, core ) )
                m_wCupe.materialMirror = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.faceMaterialMirror, surface ) )
                m_wCupe.faceMaterialMirror = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.backMaterialMirror, surface ) )
                m_wCupe.backMaterialMirror = null;

            if( !MaterialUtil.findMaterial( ( FurObjectMat )m_wCupe.edgeMaterialMirror, edge, surface ) )
                m_wCupe.edgeMaterialMirror = null;

            // Each call also stores the part's current texture in textureAngle through the
            // assignment inside the argument list, so selectMaterial can start the picker from it.
            TreeNode left = tVMat.Nodes[0];
            addNodes( left, m_wCupe.material, m_wCupe.faceMaterial, m_wCupe.backMaterial, m_wCupe.edgeMaterial, textureAngle[0] = m_wCupe.texture, m_wCupe.m_eMatType );

            TreeNode verw = tVMat.Nodes[1];
            addNodes( verw, m_wCupe.materialVert, m_wCupe.faceMaterialVert, m_wCupe.backMaterialVert, m_wCupe.edgeMaterialVert, textureAngle[1] = m_wCupe.secTexture, m_wCupe.m_eMatVertType );

            TreeNode top = tVMat.Nodes[2];
            addNodes( top, m_wCupe.materialTop, m_wCupe.faceMaterialTop, m_wCupe.backMaterialTop, m_wCupe.edgeMaterialTop, textureAngle[2] = m_wCupe.topTexture, m_wCupe.m_eMatTopType );

            TreeNode bottom = tVMat.Nodes[3];
            addNodes( bottom, m_wCupe.botMaterial, m_wCupe.faceBotMaterial, m_wCupe.backBotMaterial, m_wCupe.edgeBotMaterial, textureAngle[3] = m_wCupe.botTexture, m_wCupe.m_eMatBotType );

            TreeNode back = tVMat.Nodes[4];
            addNodes( back, m_wCupe.r_mat, m_wCupe.faceR_mat, m_wCupe.backR_mat, m_wCupe.edgeR_mat, textureAngle[4] = m_wCupe.r_tex, m_wCupe.m_eR_MatType );

            TreeNode topc = tVMat.Nodes[5];
            addNodes( topc, m_wCupe.topCoverMaterial, m_wCupe.faceTopCoverMaterial, m_wCupe.backTopCoverMaterial, m_wCupe.edgeTopCoverMaterial, textureAngle[5] = m_wCupe.topCoverTexture, m_wCupe.m_eMatTopCoverType );

            TreeNode botc = tVMat.Nodes[6];
            addNodes( botc, m_wCupe.botCoverMaterial, m_wCupe.faceBotCoverMaterial, m_wCupe.backBotCoverMaterial, m_wCupe.edgeBotCoverMaterial, textureAngle[6] = m_wCupe.botCoverTexture, m_wCupe.m_eMatBotCoverType ); 

            TreeNode door = tVMat.Nodes[7];
            addNodes( door, m_wCupe.doorMaterial, m_wCupe.faceDoorMaterial, m_wCupe.backDoorMaterial, m_wCupe.edgeDoorMaterial, textureAngle[7] = m_wCupe.doorTexture, m_wCupe.m_eMatDoorType );

            TreeNode rib = tVMat.Nodes[8];
            addNodes( rib, m_wCupe.materialRib, m_wCupe.faceMaterialRib, m_wCupe.backMaterialRib, m_wCupe.edgeMaterialRib, textureAngle[8] = m_wCupe.ribTexture, m_wCupe.m_eMatRibType );

            TreeNode shelf = tVMat.Nodes[9];
            addNodes( shelf, m_wCupe.materialShelf, m_wCupe.faceMaterialShelf, m_wCupe.backMaterialShelf, m_wCupe.edgeMaterialShelf, textureAngle[9] = m_wCupe.shelfTexture, m_wCupe.m_eMatShelfType );

            TreeNode mirror = tVMat.Nodes[10];
            // The mirror part has no texture field on the object here, so its entry starts as
            // BoardObject.TEXTURENONE.
            addNodes( mirror, m_wCupe.materialMirror, m_wCupe.faceMaterialMirror, m_wCupe.backMaterialMirror, m_wCupe.edgeMaterialMirror, textureAngle[10] = BoardObject.TEXTURENONE, m_wCupe.m_eMatMirrorType );
        }

        /// <summary>
        /// Centers the given form over the outermost control above this form, in screen
        /// coordinates.
        /// </summary>
        private void setModalFormLocation( Form form )
        {
            Control control = this;
            Control parent = this;

            // Climbs Parent links until none is left; control ends as the topmost ancestor, or as
            // this form when it has no parent.
            while( parent != null )
            {
                control = parent;
                parent = parent.Parent;
            }

            // Example: a 400 by 300 ancestor gives client point (200, 150). After conversion to
            // screen coordinates, a 200 by 100 dialog is moved up and left by (100, 50), so its
            // center lands on the ancestor's center.
            Point point = control.PointToScreen( new Point( control.Width / 2, control.Height / 2 ) );
            point.X -= form.Width / 2;
            point.Y -= form.Height / 2;

            form.Location = point;
        }

        /// <summary>
        /// Opens the material picker for the selected child node. On OK it writes the material,
        /// edge type and texture to the object and refreshes the node label and the images of the
        /// part's four children.
        /// </summary>
        private void selectMaterial()
        {
            TreeNode selectedNode = tVMat.SelectedNode;
            // The open handlers only call this for nodes with image 2 or higher, which are always
            // child nodes, so Parent is set.
            int nodeIndex = selectedNode.Parent.Index; // 심재(0)/표면(1)/가장자리(2) 노드 인덱스
            int index = selectedNode.Index;			// 자식표면/심재 표면/몸체 표면/가장자리표면 인덱스

            string title = null;
            // Example: the edge child (3) of part 7 gives code 31, which reads edgeDoorMaterial
            // here and m_eMatDoorType on the next line. Only codes 3, 7, ... 43 have an edge type;
            // the rest read 0.
            Material material = getMaterial( nodeIndex * 4 + index );
            int type = getEdgeMaterialType( nodeIndex * 4 + index );
            int nodeType = 0;
            bool showTexture = false;
            bool hasSamePlateThickness = false;

            // Chooses the dialog title and mode from the child position: core hides texture, face
            // and back show it, and edge shows it and also receives the part's face and back
            // materials.
            switch( index )
            {
            case 0: // 판재 심재
                title = CORE;
                showTexture = false;
                nodeType = 0;
                break;
            case 1: // 판재 표면
            case 2: // 판재 이면
                showTexture = true;
                nodeType = 1;
                if( index == 1 )
                    title = FACE;
                else
                    title = BACK;
                break;
            // Edge mode (picker type 2) is the only case that sets hasSamePlateThickness.
            case 3: // 판재 테두리
                showTexture = true;
                nodeType = 2;
                hasSamePlateThickness = true;
                title = EDGE;
                break;
            }

            // The picker type matches the nodeType that getMatNodeName uses: 0 for core, 1 for
            // face or back, 2 for edge.
            SelectMatForm form = SelectMatForm.create( nodeType, true, showTexture, false, _ctxt );
            form.Text = title;

            // The picker starts from the part's shared texture, whichever of its four children was
            // opened.
            form.setTexture( textureAngle[nodeIndex] );
            // An edge type of 1 or 2 preselects the face or back option in the picker.
            form.setSelectedMaterial( ( FurObjectMat )material, ( type == 1 ), ( type == 2 ), false );

            // The picker receives the part's face (code +1) and back (code +2) materials, each in
            // the Tag of a TreeNode that is not added to the tree.
            if( hasSamePlateThickness )
            {
                TreeNode faceNode = new TreeNode();
                faceNode.Tag = getMaterial( nodeIndex * 4 + 1 );

                TreeNode backNode = new TreeNode();
                backNode.Tag = getMaterial( nodeIndex * 4 + 2 );

                form.setFaceBackMaterialNode( faceNode, backNode );
            }

            setModalFormLocation( form );
            // Everything below runs only on OK. Cancelling leaves the object, the labels and
            // textureAngle unchanged.
            if( form.ShowDialog( this.ParentForm ) == DialogResult.OK )
            {
                // 0 means an explicit material; 1 and 2 mean the edge takes the face or back
                // material. For non-edge codes setEdgeMaterialType ignores this value.
                int matType = 0;

                if( form.isFaceSelected() )
                    matType = 1;
                else if( form.isBackSelected() )
                    matType = 2;

                material = ( Material )form.getSelectedMaterial();

                // 자재정보 설정
                setMaterial( nodeIndex * 4 + index, material, matType );

                // The label is rebuilt the same way addNodes builds it, so both forms of the text
                // stay alike.
                selectedNode.Text = title + " - " + getMatNodeName( material, matType );

                // 텍스처정보 설정 & 텍스처 이미지 인덱스 설정
                textureAngle[nodeIndex] = form.getTexture();
                // Whatever texture the picker returns replaces the part's shared value, including
                // when a core was edited with texture hidden.
                int t_imgindex = getTextureImageIndex( textureAngle[nodeIndex] );

                // Same missing-material rule as the edge test in addNodes: only a null material
                // with no face or back link shows image 5.
                if( ( material == null ) && ( matType != 1 ) && ( matType != 2 ) )
                    setTreeNodeImage( selectedNode, 5 );
                else
                    setTreeNodeImage( selectedNode, t_imgindex );

                // 부모에게 텍스처 이미지정보를 설정
                selectedNode = selectedNode.Parent;
                // Moves the new texture image to all four children of the part, but leaves image 5
                // on empty slots so allOK still sees them.
                for( int i = 0; i < 4; i++ )
                {
                    TreeNode node = selectedNode.Nodes[i];
                    if( node.ImageIndex != 5 )
                        setTreeNodeImage( node, t_imgindex );
                }

                // 텍스처 정보 설정 -- 서버의 텍스처값이 다시 다른 재질에 의해서 변경되는 것을 방지
                setTexture( nodeIndex );
            }
        }

        /// <summary>
        /// Reads the edge-link type for an edge code (part*4+3). Any other code, including unknown
        /// ones, returns 0, which selectMaterial treats as no link.
        /// </summary>
        private int getEdgeMaterialType( int code )
        {
            switch( code )
            {
            case 3: // 좌측판 자재재질 설정
                return m_wCupe.m_eMatType;
            case 7: // 세로칸막이판 자재재질 설정
                return m_wCupe.m_eMatVertType;
            case 11: // 상판 자재재질 설정
                return m_wCupe.m_eMatTopType;
            case 15: // 밑판 자재재질 설정
                return m_wCupe.m_eMatBotType;
            case 19: // 우측판 자재재질 설정
                return m_wCupe.m_eR_MatType;
            case 23: // 상판커버 자재재질 설정
                return m_wCupe.m_eMatTopCoverType;
            case 27: // 밑판커버 자재재질 설정
                return m_wCupe.m_eMatBotCoverType;
            case 31: // 도어 자재재질 설정
                return m_wCupe.m_eMatDoorType;
            case 35: // 보강대 자재재질 설정
                return m_wCupe.m_eMatRibType;
            case 39: // 선반 자재재질 설정
                return m_wCupe.m_eMatShelfType;
            case 43: // 거울 자재재질 설정
                return m_wCupe.m_eMatMirrorType;
            }

            // Non-edge and out-of-range codes both land here.
            return 0;
        }
        /// <summary>
        /// Writes the edge-link type for an edge code (part*4+3) and ignores every other code, so
        /// setMaterial may call it for any code.
        /// </summary>
        private void setEdgeMaterialType( int code, int matType )
        {
            switch( code )
            {
            case 3: // 좌측판 자재재질 설정
                m_wCupe.m_eMatType = matType;
                break;
            case 7: // 세로칸막이판 자재재질 설정
                m_wCupe.m_eMatVertType = matType;
                break;
            case 11: // 상판 자재재질 설정
                m_wCupe.m_eMatTopType = matType;
                break;
            case 15: // 밑판 자재재질 설정
                m_wCupe.m_eMatBotType = matType;
                break;
            case 19: // 우측판 자재재질 설정
                m_wCupe.m_eR_MatType = matType;
                break;
            case 23: // 상판커버 자재재질 설정
                m_wCupe.m_eMatTopCoverType = matType;
                break;
            case 27: // 밑판커버 자재재질 설정
                m_wCupe.m_eMatBotCoverType = matType;
                break;
            case 31: // 도어 자재재질 설정
                m_wCupe.m_eMatDoorType = matType;
                break;
            case 35: // 보강대 자재재질 설정
                m_wCupe.m_eMatRibType = matType;
                break;
            case 39: // 선반 자재재질 설정
                m_wCupe.m_eMatShelfType = matType;
                break;
            case 43: // 거울 자재재질 설정
                m_wCupe.m_eMatMirrorType = matType;
                break;
            }
        }

        /// <summary>
        /// Reads one material slot by code part*4+child, with parts in tree order and children in
        /// the order core, face, back, edge. Example: 37 = 9*4+1 gives faceMaterialShelf. A code
        /// outside 0 to 43 returns null.
        /// </summary>
        private Material getMaterial( int code )
        {
            switch( code )
            {
            // 좌측판 자재정보 설정
            case 0:
                return m_wCupe.material;

            case 1:
                return m_wCupe.faceMaterial;

            case 2:
                return m_wCupe.backMaterial;

            case 3:
                return m_wCupe.edgeMaterial;

            // 세로칸막이판 자재정보 설정
            case 4:
                return m_wCupe.materialVert;

            case 5:
                return m_wCupe.faceMaterialVert;

            case 6:
                return m_wCupe.backMaterialVert;

            case 7:
                return m_wCupe.edgeMaterialVert;

            // 상판 자재정보 설정
            case 8:
                return m_wCupe.materialTop;

            case 9:
                return m_wCupe.faceMaterialTop;

            case 10:
                return m_wCupe.backMaterialTop;

            case 11:
                return m_wCupe.edgeMaterialTop;

            // 밑판 자재정보 설정
            case 12:
                return m_wCupe.botMaterial;

            case 13:
                return m_wCupe.faceBotMaterial;

            case 14:
                return m_wCupe.backBotMaterial;

            case 15:
                return m_wCupe.edgeBotMaterial;

            // 우측판 자재정보 설정
            case 16:
                return m_wCupe.r_mat;

            case 17:
                return m_wCupe.faceR_mat;

            case 18:
                return m_wCupe.backR_mat;

            case 19:
                return m_wCupe.edgeR_mat;

            // 상판커버 자재정보 설정
            case 20:
                return m_wCupe.topCoverMaterial;

            case 21:
                return m_wCupe.faceTopCoverMaterial;

            case 22:
                return m_wCupe.backTopCoverMaterial;

            case 23:
                return m_wCupe.edgeTopCoverMaterial;

            // 밑판커버 자재정보 설정
            case 24:
                return m_wCupe.botCoverMaterial;

            case 25:
                return m_wCupe.faceBotCoverMaterial;

            case 26:
                return m_wCupe.backBotCoverMaterial;

            case 27:
                return m_wCupe.edgeBotCoverMaterial;

            // 도어 자재정보 설정
            case 28:
                return m_wCupe.doorMaterial;

            case 29:
                return m_wCupe.faceDoorMaterial;

            case 30:
                return m_wCupe.backDoorMaterial;

            case 31:
                return m_wCupe.edgeDoorMaterial;

            // 보강대 자재정보 설정
            case 32:
                return m_wCupe.materialRib;

            case 33:
                return m_wCupe.faceMaterialRib;

            case 34:
                return m_wCupe.backMaterialRib;

            case 35:
                return m_wCupe.edgeMaterialRib;

            // 선반 자재정보 설정
            case 36:
                return m_wCupe.materialShelf;

            case 37:
                return m_wCupe.faceMaterialShelf;

            case 38:
                return m_wCupe.backMaterialShelf;

            case 39:
                return m_wCupe.edgeMaterialShelf;

            // 거울 자재정보 설정
            case 40:
                return m_wCupe.materialMirror;

            case 41:
                return m_wCupe.faceMaterialMirror;

            case 42:
                return m_wCupe.backMaterialMirror;

            case 43:
                return m_wCupe.edgeMaterialMirror;
            }

            // Callers treat null the same as an empty slot.
            return null;
        }
        /// <summary>
        /// Writes one material slot by code part*4+child, using the same table as getMaterial. The
        /// edge type is set first, but only edge codes change it. A code outside 0 to 43 changes
        /// nothing.
        /// </summary>
        private void setMaterial( int code, Material material, int matType )
        {
            setEdgeMaterialType( code, matType );
            switch( code )
            {
            // 좌측판 자재정보 설정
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

            // 세로칸막이판 자재정보 설정
            case 4:
                m_wCupe.materialVert = material;
                break;
            case 5:
                m_wCupe.faceMaterialVert = material;
                break;
            case 6:
                m_wCupe.backMaterialVert = material;
                break;
            case 7:
                m_wCupe.edgeMaterialVert = material;
                break;

            // 상판 자재정보 설정
            case 8:
                m_wCupe.materialTop = material;
                break;
            case 9:
                m_wCupe.faceMaterialTop = material;
                break;
            case 10:
                m_wCupe.backMaterialTop = material;
                break;
            case 11:
                m_wCupe.edgeMaterialTop = material;
                break;

            // 밑판 자재정보 설정
            case 12:
                m_wCupe.botMaterial = material;
                break;
            case 13:
                m_wCupe.faceBotMaterial = material;
                break;
            case 14:
                m_wCupe.backBotMaterial = material;
                break;
            case 15:
                m_wCupe.edgeBotMaterial = material;
                break;

            // 우측판 자재정보 설정
            case 16:
                m_wCupe.r_mat = material;
                break;
            case 17:
                m_wCupe.faceR_mat = material;
                break;
            case 18:
                m_wCupe.backR_mat = material;
                break;
            case 19:
                m_wCupe.edgeR_mat = material;
                break;

            // 상판커버 자재정보 설정
            case 20:
                m_wCupe.topCoverMaterial = material;
                break;
            case 21:
                m_wCupe.faceTopCoverMaterial = material;
                break;
            case 22:
                m_wCupe.backTopCoverMaterial = material;
                break;
            case 23:
                m_wCupe.edgeTopCoverMaterial = material;
                break;

            // 밑판커버 자재정보 설정
            case 24:
                m_wCupe.botCoverMaterial = material;
                break;
            case 25:
                m_wCupe.faceBotCoverMaterial = material;
                break;
            case 26:
                m_wCupe.backBotCoverMaterial = material;
                break;
            case 27:
                m_wCupe.edgeBotCoverMaterial = material;
                break;

            // 도어 자재정보 설정
            case 28:
                m_wCupe.doorMaterial = material;
                break;
            case 29:
                m_wCupe.faceDoorMaterial = material;
                break;
            case 30:
                m_wCupe.backDoorMaterial = material;
                break;
            case 31:
                m_wCupe.edgeDoorMaterial = material;
                break;

            // 보강대 자재정보 설정
            case 32:
                m_wCupe.materialRib = material;
                break;
            case 33:
                m_wCupe.faceMaterialRib = material;
                break;
            case 34:
                m_wCupe.backMaterialRib = material;
                break;
            case 35:
                m_wCupe.edgeMaterialRib = material;
                break;

            // 선반 자재정보 설정
            case 36:
                m_wCupe.materialShelf = material;
                break;
            case 37:
                m_wCupe.faceMaterialShelf = material;
                break;
            case 38:
                m_wCupe.backMaterialShelf = material;
                break;
            case 39:
                m_wCupe.edgeMaterialShelf = material;
                break;

            // 거울 자재정보 설정
            case 40:
                m_wCupe.materialMirror = material;
                break;
            case 41:
                m_wCupe.faceMaterialMirror = material;
                break;
            case 42:
                m_wCupe.backMaterialMirror = material;
                break;
            case 43:
                m_wCupe.edgeMaterialMirror = material;
                break;
            }
        }

        /// <summary>
        /// Copies textureAngle[index] into the object's texture field for that part; index is the
        /// top-level node index, not a material code.
        /// </summary>
        private void setTexture( int index )
        {
            // Cases exist for parts 0 to 9 only. For part 10 the value changes in textureAngle and
            // the tree images but is not written to the object.
            switch( index )
            {
            case 0: // 좌측판 텍스처정보 설정
                m_wCupe.texture = textureAngle[index];
                break;
            case 1: // 세로칸막이판 텍스처정보 설정
                m_wCupe.secTexture = textureAngle[index];
                break;
            case 2: // 상판 텍스처정보 설정
                m_wCupe.topTexture = textureAngle[index];
                break;
            case 3: // 밑판 텍스처정보 설정
                m_wCupe.botTexture = textureAngle[index];
                break;
            case 4: // 우측판 텍스처정보 설정
                m_wCupe.r_tex = textureAngle[index];
                break;
            case 5: // 상판커버 텍스처정보 설정
                m_wCupe.topCoverTexture = textureAngle[index];
                break;
            case 6: // 밑판커버 텍스처정보 설정
                m_wCupe.botCoverTexture = textureAngle[index];
                break;
            case 7: // 도어 텍스처정보 설정
                m_wCupe.doorTexture = textureAngle[index];
                break;
            case 8: // 보강대 텍스처정보 설정
                m_wCupe.ribTexture = textureAngle[index];
                break;
            case 9: // 선반 텍스처정보 설정
                m_wCupe.shelfTexture = textureAngle[index];
                break;
            }
        }

        /// <summary>
        /// Passes when each of the first five parts has a core node without image 5, meaning a core
        /// material is set. It reads Nodes[0] of each part, so it expects setMaterials to have
        /// added child nodes.
        /// </summary>
        public virtual bool allOK()
        {
            for( int i = 0; i < 5; i++ )
            {
                // The core node is Nodes[0] because addNodes adds it first.
                if( tVMat.Nodes[i].Nodes[0].ImageIndex == 5 )
                    return false;
            }

            return true;
        }

        // Event Handler
        private void tVMat_beforeExpand( Object source, TreeViewCancelEventArgs e )
        {
            // Image 1 marks an expanded part. This also fires during ExpandAll in setParam.
            e.Node.SelectedImageIndex = 1;
            e.Node.ImageIndex = 1;
        }

        private void tVMat_beforeCollapse( Object source, TreeViewCancelEventArgs e )
        {
            // Image 0 returns a part to its collapsed look.
            e.Node.SelectedImageIndex = 0;
            e.Node.ImageIndex = 0;
        }

        private void tVMat_doubleClick( object source, EventArgs e )
        {
            // Images 0 and 1 belong only to part nodes, so this skips parts and opens the picker
            // only for child nodes.
            if( tVMat.SelectedNode.SelectedImageIndex < 2 ) return;

            selectMaterial();
        }

        private void tVMat_keyDown( Object source, KeyEventArgs e )
        {
            // Same part-node filter as the double-click handler; here only the Return key opens
            // the picker.
            if( tVMat.SelectedNode.SelectedImageIndex < 2 || e.KeyData != Keys.Return ) return;

            selectMaterial();
        }
        private void butOK_click( Object source, EventArgs e )
        {
            // The button is both AcceptButton and CancelButton, with no result of its own. The form
            // closes as OK only when allOK passes. Otherwise it shows the warning and stays open.
            if( !allOK() )
            {
                Focus();

                // Shows the five-part list built by init as the body, with the error caption as
                // the title.
                MessageBox.Show( ParentForm,
                                                      message,
                                                      error,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Warning );
            }
            else
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Activated fires each time the form regains activation, including after the picker or the
        /// warning box closes, so the selection returns to the first part each time.
        /// </summary>
        protected override void OnActivated( EventArgs e )
        {
            base.OnActivated( e );

            tVMat.Focus();
            // Nodes[0] exists only after setParam has run with a wardrobe object.
            tVMat.SelectedNode = tVMat.Nodes[0];
            tVMat.Nodes[0].EnsureVisible();
        }
    }
}
