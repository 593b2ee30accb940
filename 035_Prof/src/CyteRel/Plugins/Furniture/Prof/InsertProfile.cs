/*
 * Runs a dialog that builds profiles from a cross-section and a path. The section comes from a
 * contour tree or from an assortment item with a cover material. The path comes from a contour
 * tree, from selected edges of a picked board, or from objects picked in the drawing. The
 * constructor reads the contour and material banks; the first activation restores the last choices
 * from settings and the registry, and closing writes them back. The insert button validates the
 * choices, then updates an edited profile or creates new ones, optionally split per object with
 * computed cut angles. Picking and placement close the dialog with OK and an InsertState value for
 * the caller to act on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

using ContBase;
using fo;
using fo.material;
using drarebex.util;
using drarebex.geom;
using drarebex.sys;
using drarebex.ui;
using drarebex.util.editor;
using AutoCode;

using CyteRel.bCAD4;
using CyteRel.UILibrary;

namespace CyteRel.Plugins.Furniture.Prof
{
    public partial class InsertProfile : System.Windows.Forms.Form, IProfileConst
    {
		/// <summary>
		/// Name of the file in the user data folder that holds the name combo's drop-down history;
		/// init loads it and writeData saves it back through cboName.
		/// </summary>
		private const string DROPDOWNDATA		= "ProfileName.dat";

		/// <summary>
		/// Registry subkey where writeData and readData keep the last section, path and assortment
		/// positions, mirror flags and materials; it is also given to SelectMatCtrl as its registry
		/// application name. The constants after it name values and subkeys inside that key.
		/// </summary>
		private const string REG_APPNAME		= "Profiles";
		private const string REG_NAME			= "Name";
		private const string REG_CODE			= "Code";
		private	const string REG_MATERIAL		= "Material";
		private const string REG_MAT_COVER		= "MaterialCover";
		private	const string REG_BY_VIEW		= "ByView";
		private const string REG_SECTION		= "Section";
		private const string REG_PATH			= "Path";
		private const string REG_ASSORTMENT		= "Assortment";
		private const string REG_COLOR			= "Color";

		private const string REG_MIRROR_X		= "MirrorX";
		private const string REG_MIRROR_Y		= "MirrorY";

		private const string REG_PREVIEW_PATH	= "PreviewPath";
		private const string REG_PREVIEW_SEC	= "PreviewSec";

		private const string REG_SEC_MODE		= "SectionMode";

		private const string REG_SPLIT_BY_OBJ	= "SplitByObj";

		/// <summary>
		/// Set while the constructor loads data; initInsertProfile hands out the dialog only when
		/// both the material bank and the contour bank were read.
		/// </summary>
		private	bool			_matReadOK		= false;
		private	bool			_profReadOK		= false;

		/// <summary>
		/// Editors prepared just before the dialog closes with OK, left configured for whoever
		/// reads InsertState after the dialog returns.
		/// </summary>
		public	drarebex.util.editor.InsertObjectMulti edtInsert	= null;
		public	drarebex.util.editor.SelObjs			edtSelObj	= null;

		private bCADEditor				m_ctxt				= null;
		/// <summary>
		/// Contour bank read by readProfiles; its first top node feeds the section tree and its
		/// second the path tree.
		/// </summary>
		private ContourTreeNode			m_profileTree		= null;
		/// <summary>
		/// Material bank; nodes 3, 4 and 5 are renamed in readMaterialData to the profile material,
		/// cover and assortment captions and serve as search roots for materials and assortment
		/// items of those kinds.
		/// </summary>
		private MatTreeNode				m_tree				= null;
		private ListMat					m_favList			= null;
		private Material				m_profMat			= null;
		private Material				m_profMatCover		= null;

		/// <summary>
		/// Tree positions of the current section, path and assortment. getSection, getPath and
		/// getAssortment reset and refill them as side effects, and the positions are stored in the
		/// registry and on created profiles.
		/// </summary>
		private string[]				m_treePath			= null;
		private string[]				m_treeSec			= null;
		private string[]				m_treeA				= null;
		/// <summary>
		/// Contour and transform of objects picked in the drawing, used in OBJECT_MODE; this class
		/// only reads them.
		/// </summary>
		internal ContBase.Contour		m_bCAD_Path			= null;
		internal Tform					m_bCAD_Path_tf		= null;
		/// <summary>
		/// Where the path comes from; tabCtrl_selectedIndexChanged derives it from the selected
		/// path tab.
		/// </summary>
		private PathMode				m_pathMode			= PathMode.CONTOUR_MODE;
		
		/// <summary>
		/// m_editMode makes insertion update m_editProf instead of creating profiles; m_oldPath
		/// records that the path came from the keep-previous node, so the profile keeps its own
		/// mode; m_isEdited tells createProfile that editProfiles reached the update.
		/// </summary>
		private bool					m_editMode			= false;
		private bool					m_oldPath			= false;
		private bool					m_isEdited			= false;
		/// <summary>
		/// Further drawing object ids that receive the edited profile too; editProfiles rebinds the
		/// profile to each of them and updates it.
		/// </summary>
		private List<int>				m_editObjID			= null;
		private Profile					m_editProf			= null;
		
		/// <summary>
		/// Whether the section is taken from the section tree or from an assortment item; set by
		/// tabCtrlSec_selectedIndexChanged and saved as AssortmentMode.
		/// </summary>
		private SectionMode				m_secMode			= SectionMode.SECTION_MODE;

		/// <summary>
		/// Owned tool windows for the path, the section and a face image. init creates them once,
		/// PreviewShow shows or hides all three together, and Dispose releases them.
		/// </summary>
		private fo.ui.PreviewProfForm	m_previewPath		= null;
		private fo.ui.PreviewProfForm	m_previewSec		= null;
		private fo.ui.ViewIMGForm		faceView			= null;

		/// <summary>
		/// Board picked for BOARD_MODE; drawBoard handles SmpBoard and FigBoard and throws for any
		/// other type.
		/// </summary>
		internal BoardObject			m_board				= null;
		/// <summary>
		/// Screen polyline of a FigBoard outline, built by createFigBoardCont for drawBoard.
		/// </summary>
		private Point[]					m_figBoardVert		= null;
		/// <summary>
		/// Geometry items of the board outline in the same order that m_sel indexes; getBoardPathes
		/// chains selected items from it.
		/// </summary>
		private ContItem[]				m_boardCont			= null;
		/// <summary>
		/// One flag per board outline item. For SmpBoard the slots run corner LB, bottom, corner
		/// RB, right, corner RT, top, corner LT, left, and a corner has a slot only when it is not
		/// simple. Clicks toggle the flags, and drawBoard paints flagged items red.
		/// </summary>
		public	bool[]					m_sel				= null;

		// Mono's ErrorProvider puts its icon window into the control's parent, which a TabControl refuses
		// (it takes only tab pages): there the tab pages get no error icon.
		static readonly bool MonoTabs = Type.GetType("Mono.Runtime") != null;
		private System.Windows.Forms.ErrorProvider		errorProvider	= null;
		internal int[]				_pathObj				= null;
		/// <summary>
		/// False while an angle box holds text that edtAng_leave rejected; butInsert_click does
		/// nothing until the text is valid.
		/// </summary>
		private	bool				m_allOK					= true;
		/// <summary>
		/// Automatic code numbering settings: init loads them from the drawing or from settings,
		/// butNextCode_click advances the counter, and writeData stores them back in the drawing.
		/// </summary>
		private AutoCodeParam		m_autoCodeParam			= null;

		/// <summary>
		/// Tells the caller why the dialog closed with OK: 1 after createProfile prepared
		/// edtInsert, 2 after butSelPanel_click and 6 after butSelObj_click prepared edtSelObj; it
		/// stays 0 otherwise.
		/// </summary>
		public int					InsertState				= 0;
		private System.Windows.Forms.SplitContainer splitContainer1	= null;
		private bCAD_Controls.ColorNumberButton btnColor;
		internal System.Windows.Forms.CheckBox butPreviewSec;
		internal System.Windows.Forms.CheckBox chkFavorite;
		internal System.Windows.Forms.Label lblProfCover;
		internal System.Windows.Forms.Label lblCode;
		internal System.Windows.Forms.Label lblMaterial;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnCancelSearch;
		private System.Windows.Forms.Button btnSearchBinding;
		private InsertProfileDialogMode dialogMode	= InsertProfileDialogMode.InsertNew;
		/// <summary>
		/// Tree nodes marked bold by the last search; OnCancelSearch unmarks them and empties the
		/// list.
		/// </summary>
		private List<System.Windows.Forms.TreeNode> _findProfileList	= null;
		/// <summary>
		/// Bold font from MarkFonts, which MarkNode puts on search hits; _normFont restores the
		/// other nodes.
		/// </summary>
		private Font _markFont							= null;
		internal System.Windows.Forms.Label lblCodeSections;
		internal System.Windows.Forms.TextBox edtComment;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.TextBox textBox1;
		internal System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnRedo;
		private System.Windows.Forms.Button btnUndo;
		private Font _normFont							= null;
		/// <summary>
		/// Plugin undo and redo steps available from this dialog; the UndoSteps and RedoSteps
		/// properties also enable the matching buttons.
		/// </summary>
		private int _undoSteps							= 0;
		private int _redoSteps							= 0;

		[Obfuscation(Exclude = true)]
		private System.ComponentModel.IContainer components;
		[Obfuscation(Exclude = true)]
		internal bCAD_Controls.BreakLine breakLine1;
		[Obfuscation(Exclude = true)]
		private System.Windows.Forms.Button butInsert;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxPath;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabControl tabCtrl;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabCont;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabBoard;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabObj;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TreeView tVPath;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butSelPanel;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblCont;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBoxBoard;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtCode;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butMirrorHorz;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butMirrorVert;
		[Obfuscation(Exclude = true)]
		internal fo.ui.SelectMatCtrl selCoverMat;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TreeView tVSection;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageByA;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TreeView tVAssortment;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ImageList imgListTv;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butSelObj;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.PictureBox picBox_bCAD_Path;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butExit;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabPage tabPageBySec;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TabControl tabCtrlSec;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.GroupBox grBoxSection;
		[Obfuscation(Exclude = true)]
		internal fo.ui.SelectMatCtrl selProfMat;
		[Obfuscation(Exclude = true)]
		internal fo.ui.ComboBoxEx cboName;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblName;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxByObj;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtAng2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblAng2;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Label lblAng1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.TextBox edtAng1;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butCodeParam;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.Button butNextCode;
		[Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox chBoxByView;
		
		/// <summary>
		/// Pass-through to the mirror check box. getSection and getAssortment copy its state onto
		/// the contours they return.
		/// </summary>
		public bool MirrorHorz
		{
			get 
			{
				return this.butMirrorHorz.Checked; 
			}
			set 
			{ 
				this.butMirrorHorz.Checked = value; 
			}
		}
		
		public bool MirrorVert
		{
			get
			{
				return this.butMirrorVert.Checked;
			}
			set
			{
				this.butMirrorVert.Checked = value;
			}
		}
		
		/// <summary>
		/// Builds the dialog and checks that both banks loaded in the constructor. If either
		/// failed, a message lists the failures and null is returned, so callers must test the
		/// result before showing it. mode is stored in dialogMode.
		/// </summary>
		public static InsertProfile initInsertProfile(bCADEditor ctxt, InsertProfileDialogMode mode)
        {
			InsertProfile _dialog = new InsertProfile(ctxt);
			_dialog.dialogMode = mode;
			string _errMsg = string.Empty;
			// Both failures can be reported together; the material line ends with a line break, so
			// the profile message starts on its own line.
			if (!_dialog._matReadOK)
			{
				_errMsg	= foStrings.ID_ERR_READ_MAT + "\r\n";
			}
			if (!_dialog._profReadOK)
			{
				_errMsg	+= foStrings.ID_ERR_READ_PROF;
			}
			if (_errMsg.Length == 0)
			{
				return _dialog;
			}
			System.Windows.Forms.MessageBox.Show(_errMsg, _dialog.Text);
            return null;
        }
		
		/// <summary>
		/// Private so that callers go through initInsertProfile and its load check. The controls
		/// must exist before init fills them. The saved window size and splitter distance are
		/// applied last, so they override the layout sizes.
		/// </summary>
		private InsertProfile(bCADEditor ctxt)
		{
            InitializeComponent();
	        
            this.m_ctxt = ctxt;
			
            this.selCoverMat.setContext(ctxt);
            this.selProfMat.setContext(ctxt);

			// Keeps the path side at least 290 pixels wide whatever splitter distance is restored
			// afterwards.
			this.splitContainer1.Panel2MinSize = 290;
			_findProfileList = new List<System.Windows.Forms.TreeNode>();
			this.btnCancelSearch.Enabled = false;
            MarkFonts();
            init();

            // OnClosing saves these values when the form closes, so the dialog reopens at its last
            // size.
            this.Height = ProfileSettings.Default.WindowHight;
            this.Width  = ProfileSettings.Default.WindowWidth;
            this.splitContainer1.SplitterDistance = ProfileSettings.Default.SplitterDistance;
		}
        /// <summary>
        /// Prepares the fonts that MarkNode swaps: the dialog font for normal nodes and a bold font
        /// of the same family and size for search hits.
        /// </summary>
        private void MarkFonts()
        {
            _normFont = SystemFonts.DialogFont;
            string _fontName = _normFont.FontFamily.Name;
            float _fontSize = _normFont.SizeInPoints;
            this._markFont = new Font(_fontName, _fontSize, FontStyle.Bold);
        }

		/// <summary>
		/// Besides the component container, the three preview windows are disposed here because
		/// init created them as owned tool windows, not as child controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (this.m_previewPath != null)
				{
					this.m_previewPath.Dispose();
				}
				if (this.m_previewSec != null)
				{
					this.m_previewSec.Dispose();
				}
				if (this.faceView != null)
				{
					this.faceView.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Loads data in a fixed order: readProfiles must run before readMaterialData, which hands
		/// m_profileTree's section root to ReadWriteMaterial. The preview windows are created only
		/// once. The trees, material controls and pictures are filled only when both loads
		/// succeeded; otherwise initInsertProfile discards the form.
		/// </summary>
		private void init()
		{
            // The name combo keeps its history in the user data folder; writeData saves it back
            // through saveDropDownData.
            cboName.setDropDownData(baseDir.getUserDataDir() + DROPDOWNDATA);   
            
			readProfiles();
			readMaterialData();

			if (m_previewPath == null) 
			{
				m_previewPath = new fo.ui.PreviewProfForm();
				// Each preview window carries the group box caption as the fixed part of its
				// title.
				m_previewPath.setConstCaptionPart(grBoxPath.Text);
				m_previewPath.Owner = this;
				m_previewPath.Closing += new System.ComponentModel.CancelEventHandler(this.previewSec_closing);
			}
			
			if (m_previewSec == null) 
			{
				m_previewSec = new fo.ui.PreviewProfForm();
				m_previewSec.setConstCaptionPart(grBoxSection.Text);
				m_previewSec.Owner = this;
				m_previewSec.Closing += new System.ComponentModel.CancelEventHandler(this.previewSec_closing);
			}
            if (faceView == null)
            {
                faceView = new fo.ui.ViewIMGForm();
                faceView.Owner = this;
                faceView.Text = foStrings.ID_SIDE_PART;
                // The face preview resolves image files from the material folder of the data bank.
                faceView.DefaultImagePath = baseDir.getDataBankDir() + "material";
                faceView.ImageBackgroundColor = Color.White;
                faceView.Closing += new System.ComponentModel.CancelEventHandler(previewSec_closing);
                faceView.setUsed(true);
                faceView.Closing += new System.ComponentModel.CancelEventHandler(this.previewSec_closing);
            }
            if (_matReadOK && _profReadOK)
			{
				setSelMatCtrlData();
				setTreeViewData();
				this.drawBoard();
                this.selProfMat.setMaterial( m_profMat );
				fo.util.Utils.drawProfile(m_bCAD_Path, this.picBox_bCAD_Path, chBoxByObj.Checked);
			}

            // Auto-code settings stored in the drawing take priority; the application settings are
            // the fallback.
            m_autoCodeParam	= new AutoCodeParam();
            if (bCAD.chkObjectData(-2, StdGuids.AutoCodeParamGuid) == 1)
            {
                m_autoCodeParam.getParamFromStream(bCAD.getObjectData(-2, StdGuids.AutoCodeParamGuid));
            }
            else
            {
                m_autoCodeParam.getParamsFromRegistry(ChangeCodeNameSettings.Default);
            }
		}

		/// <summary>
		/// When a tree has two top nodes, the first is a keep-previous node from an earlier
		/// addEditNode call. Removing it stops such nodes piling up when setEditProfile runs for
		/// another profile.
		/// </summary>
		private void removeUnusedNodes()
		{
			if (this.tVSection.GetNodeCount(false) == 2)
			{
				this.tVSection.Nodes[0].Remove();
			}
			if (this.tVPath.GetNodeCount(false) == 2)
			{
				this.tVPath.Nodes[0].Remove();
			}
		}

		/// <summary>
		/// Inserts a node without a Tag at the top of the path tree, and of the section tree when
		/// the edited profile has a profile material. In edit mode, getSection and getPath treat a
		/// selected node without contour data as reuse of the edited profile's own section or path.
		/// </summary>
		private void addEditNode()
		{
			TreeNode _node = new TreeNode();

			_node.Text = foStrings.ID_KEEP_PREV_PATH;
			ProfileUtil.setImageIndex(_node, IProfileConst_Fields.PATH_IMAGE);

			this.tVPath.Nodes.Insert(0, _node);

			if (this.m_editProf.ProfileMaterial != null)
			{
				_node = new TreeNode();

				_node.Text = foStrings.ID_KEEP_PREV_SEC;
				ProfileUtil.setImageIndex(_node, IProfileConst_Fields.SECTION_IMAGE);
	
				this.tVSection.Nodes.Insert(0, _node);
			}
		}

		/// <summary>
		/// Restores the section side for an edited profile. An assortment selects the matching
		/// assortment item and its mirror flags; a missing section only opens the assortment tab; a
		/// plain section selects its tree node, or the keep node when it is not found. The path
		/// tree always starts on the keep node.
		/// </summary>
		private void setContourParam()
		{
			removeUnusedNodes();

			addEditNode();

			// The keep-previous-path node is selected, so the edited profile keeps its path unless
			// the user picks another.
			m_treePath = m_editProf.getPathTreePos();
			this.tVPath.SelectedNode = this.tVPath.Nodes[0];

			ContBase.Contour _section	= m_editProf.getSection();
			ProfileAssortment _prAss	= m_editProf.profileAssortment;

			m_treeSec = m_editProf.getSectionTreePos();
			if (_prAss != null)
			{
				// Assortment items are looked up in m_tree node 5, renamed to the assortment
				// caption in readMaterialData.
				selectTreeNode(_prAss.getPath(), _prAss.ToString(), this.tVAssortment.Nodes[0], m_tree.getNode(5));
				this.butMirrorHorz.Checked = _prAss.SectionContour.MirrorX;
				butMirrorVert.Checked = _prAss.SectionContour.MirrorY;
				this.tabCtrlSec.SelectedTab = this.tabPageByA;
				this.tVSection.SelectedNode = this.tVSection.Nodes[0];
			}
			else if (_section == null)
			{
				this.tabCtrlSec.SelectedTab = this.tabPageByA;
				this.tVSection.SelectedNode = this.tVSection.Nodes[0];
			}
			else
			{
				if (!selectTreeNode(m_treeSec, _section.Name, this.tVSection.Nodes[1],
					m_profileTree.getNode(0))) 
				{
					this.tVSection.SelectedNode = this.tVSection.Nodes[0];
				}
				butMirrorHorz.Checked = _section.MirrorX;
				butMirrorVert.Checked = _section.MirrorY;
				tabCtrlSec.SelectedTab = tabPageBySec;
				this.tVAssortment.SelectedNode = this.tVAssortment.Nodes[0];
			}
			// Called directly because assigning the tab that is already selected raises no
			// SelectedIndexChanged, yet m_secMode and the preview must follow the tab chosen
			// above.
			tabCtrlSec_selectedIndexChanged(null, EventArgs.Empty);
		}

		/// <summary>
		/// Enters edit mode for prof and the extra object ids. Before the first activation it only
		/// reshapes the form (angle fields shown, edit caption, only the contour path tab) and
		/// returns. FormActivate calls it again after activation to load the profile's materials,
		/// texts, angles and color into the controls.
		/// </summary>
		public virtual void setEditProfile(Profile prof, List<int> objID)
		{
			this.m_isEdited	= false;
			m_editProf		= prof;
			m_editObjID		= objID;
			m_editMode		= true;
			if (_firstActivate)
			{
				this.lblAng1.Visible	= true;
				this.lblAng2.Visible	= true;
				this.edtAng1.Visible	= true;
				this.edtAng2.Visible	= true;
				this.Text				= foStrings.ID_EDIT_CAPTION;
				this.toolTip.SetToolTip(this.butInsert, foStrings.ID_READY);
				this.toolTip.SetToolTip(this.butExit, foStrings.ID_CANCEL);
				
				// In edit mode only the contour tab remains. Selecting index 0 and calling the
				// handler directly sets m_pathMode from that tab even when the index did not
				// change.
				this.tabCtrl.TabPages.Clear();
				this.tabCtrl.TabPages.Add(tabCont);
				this.tabCtrl.SelectedIndex					= 0;
				this.tabCtrl_selectedIndexChanged(tabCtrl, EventArgs.Empty);
				return;
			}

			// Each stored material is passed to MaterialUtil.findMaterial with the bank branch
			// renamed for it in readMaterialData: node 3 for the profile material, node 4 for the
			// cover.
			m_profMat = m_editProf.ProfileMaterial;
			if (m_profMat != null)
			{
				MaterialUtil.findMaterial(m_profMat, m_tree.getNode(3), null);
			}
			m_profMatCover = m_editProf.CoverMaterial;
			if (m_profMatCover != null)
			{
				MaterialUtil.findMaterial(m_profMatCover, m_tree.getNode(4), null);
			}
			this.selProfMat.setMaterial(m_profMat);
			this.selCoverMat.setMaterial(m_profMatCover);
			this.cboName.Text		= m_editProf.Name;
			this.edtCode.Text		= m_editProf.Code;
			this.edtComment.Text	= m_editProf.Comment;
			// Angles are stored in radians and shown in degrees with two decimals and the locale's
			// separator; for example π/4 becomes 45 degrees before rounding.
			char _delim				= drarebex.util.Round.delimeter();
			this.edtAng1.Text		= drarebex.util.Round.round(m_editProf.StartSlantAngle * 180/Math.PI, 2, _delim, false);
			this.edtAng2.Text		= drarebex.util.Round.round(m_editProf.EndSlantAngle * 180/Math.PI, 2, _delim, false);
			int	_color;
			// A profile already in the drawing shows its own color; a new one shows the current
			// default FurnitureObject.clr3D.
			if (m_editProf.ObjID > 0)
			{
				_color				= FurUtil.getColor(this.m_ctxt, m_editProf.ObjID);
			}
			else
			{
				_color				= FurnitureObject.clr3D;
			}
			this.btnColor.ColorNumber	= _color;
			setContourParam();
			if (this.butPreviewSec.Checked)
			{
				m_previewSec.Show();
			}
			// Cleared at the end as well as at the start, so IsEdited reports only an update that
			// editProfiles makes after this call.
			this.m_isEdited			= false;
		}

		/// <summary>
		/// True once editProfiles has applied the dialog to the edited profile since the last
		/// setEditProfile.
		/// </summary>
		public bool IsEdited
		{
			get
			{
				return m_isEdited;
			}
		}

		/// <summary>
		/// Reads the material bank from the data bank's material folder into m_tree and sets that
		/// folder as FurnitureObject.PATH. Three branches are renamed to this dialog's captions and
		/// favourites are located. The local lists exist only for the read call, and _matReadOK
		/// reflects only that call.
		/// </summary>
		private void readMaterialData()
		{
			string _bankPath	= baseDir.getDataBankDir() + "material\\";
            FurnitureObject.PATH= _bankPath;
			ListMat _boards			= new ListMat();
			ListMat _handles		= new ListMat();
			ListMat _profs			= new ListMat();
			ListMat _covers			= new ListMat();
			ListMat _assorts		= new ListMat();
			
			this.m_favList			= new ListMat();

			this.m_tree				= MaterialUtil.initMaterialTreeNode();
			this.m_tree.getNode(3).Data.Name = foStrings.ID_PROFILE_MAT;
			this.m_tree.getNode(4).Data.Name = foStrings.ID_PROF_COVER;
			this.m_tree.getNode(5).Data.Name = foStrings.ID_ASSORTMENT;
			
			// The section root of the contour bank is handed over before the read; this needs
			// m_profileTree, so readProfiles has to run first.
			ReadWriteMaterial.SectionTree	= m_profileTree.getNode(0);

			this._matReadOK			= ReadWriteMaterial.readMaterialData(_bankPath, _boards, _handles,
				_profs, _covers, _assorts, this.m_tree);
            
            // Favourites are read into m_favList and then located in the bank tree; writeData
            // saves the list back.
            ReadWriteMaterial.readFavouriteData(m_favList);
			MaterialUtil.findAllFavouritesData(m_favList, m_tree);
		}

		/// <summary>
		/// Shares the bank, favourites, registry name and preview folder with every SelectMatCtrl
		/// through static setters, so both material controls see the same data.
		/// </summary>
		private void setSelMatCtrlData()
		{
            fo.ui.SelectMatCtrl.setApplicationNameForRegistry(REG_APPNAME);
            fo.ui.SelectMatCtrl.setMaterialBankData(m_tree, m_favList);
            fo.util.Utils.setPreviewDataForSelMatCtrl(fo.FurnitureObject.PATH);
		}
		
		/// <summary>
		/// Encodes a tree position for the registry: an int count, then the path strings, then the
		/// optional name, which the count does not include. For example path {A, B} with name N
		/// gives count 2 followed by A, B, N; a null path gives count 0 and just the name.
		/// </summary>
		private byte[] getBytePath(string[] path, string name)
		{
			int _count			= 0;
			SupportClass.MemoryStream _mem	= new SupportClass.MemoryStream();
			// The count is written first as a placeholder and patched once the strings are in.
			_mem.WriteInt(_count);
			if (path != null) 
			{
				_count += path.Length;
				for (int i = 0; i < path.Length; i++) 
				{
					_mem.WriteString(path[i]);
				}
			}
			if (name != null)
			{
				_mem.WriteString(name);
			}
			// Rewinds to overwrite the placeholder with the real count, then rewinds again to read
			// the whole buffer back as bytes.
			_mem.Position = 0;
			_mem.WriteInt(_count);
			_mem.Position = 0;
			return _mem.ReadBytes((int)_mem.Length);
		}
		
		/// <summary>
		/// Decodes getBytePath output. name is a one-element array used as an out value: it
		/// receives the trailing name, or null when the name is absent or any read fails. Data
		/// shorter than 4 bytes has no count, so path and name are both null. A zero count leaves
		/// the path null while a name can still follow.
		/// </summary>
		private string[] getStringPath(byte[] data, string[] name)
		{
			if (data == null || data.Length < 4)
			{
				name[0]				= null;
				return null;
			}

			SupportClass.MemoryStream _mem	= new SupportClass.MemoryStream(data);
			string[] _path		= null;
			try
			{
				int _count			= _mem.ReadInt();
				if (_count > 0)
				{
					_path			= new string[_count];
				}
				for (int i = 0; i < _count; i++) 
				{
					_path[i]		= _mem.ReadString();
				}
				// Any bytes left after the counted strings hold the name.
				if (_mem.Length - _mem.Position > 0)
				{
					name[0]			= _mem.ReadString();
				}
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
				_path				= null;
				name[0]				= null;
			}
					
			return _path;
		}

		/// <summary>
		/// Saves the dialog state on close. Check boxes, name, code, color, preview flag and
		/// section mode go to settings; mirror flags, tree positions and materials go to the
		/// registry; the name history and favourites go to their files; auto-code settings go into
		/// the drawing when their button is visible. Registry failures are logged and do not stop
		/// the later steps.
		/// </summary>
		public void writeData()
		{
            ProfileSettings.Default.SPLIT_BY_OBJ = this.chBoxByObj.Checked;
            ProfileSettings.Default.ProfileByView = this.chBoxByView.Checked;
            ProfileSettings.Default.ProfileName = cboName.Text;
            ProfileSettings.Default.ProfileCode = edtCode.Text;
            ProfileSettings.Default.ProfileColorNumber = btnColor.ColorNumber;
	        ProfileSettings.Default.PreviewShow	= this.butPreviewSec.Checked;
			ProfileSettings.Default.AssortmentMode = (int)m_secMode;

            // Settings are saved before the registry part, so they persist even when the registry
            // part fails.
            ProfileSettings.Default.Save();

            try {
                RegistryKey _key = reg.getSubMebProKey(REG_APPNAME);
                reg.setBoolean(_key, REG_MIRROR_X, this.butMirrorHorz.Checked);
                reg.setBoolean(_key, REG_MIRROR_Y, this.butMirrorVert.Checked);
           
                reg.setBoolean(_key, REG_PREVIEW_PATH, true);

                // getSection refreshes m_treeSec as a side effect, so it must run before the
                // position is encoded.
                ContBase.Contour _section = getSection();
                byte[] _value	= getBytePath(this.m_treeSec, _section == null ? null : _section.Name);
                reg.setBytes(_key, REG_SECTION, _value);

                // getPath reads the path tree only in CONTOUR_MODE, so the mode is switched for
                // this call to store the tree choice whatever tab is open, then restored.
                PathMode _prevMode = this.m_pathMode;
                m_pathMode = PathMode.CONTOUR_MODE;
                ContBase.Contour[] _path= getPath();
                _value					= getBytePath(this.m_treePath, _path == null ? null : _path[0].Name);
                reg.setBytes(_key, REG_PATH, _value);
                m_pathMode = _prevMode;

                // getAssortment refreshes m_treeA the same way before that position is encoded.
                Assortment _aValue		= getAssortment();
                _value					= getBytePath(this.m_treeA, _aValue == null ? null : _aValue.ToString());
                reg.setBytes(_key, REG_ASSORTMENT, _value);

                // A null profile material leaves any earlier subkey in place. A null cover deletes
                // its subkey, so readData restores no cover; DeleteSubKey with false does not
                // throw when the key is absent.
                if (m_profMat != null)
                {
                    RegistryKey _subKey = _key.CreateSubKey(REG_MATERIAL);
                    MaterialConst.writeMaterial(_subKey, m_profMat);
                }
                if (m_profMatCover != null)
                {
                    RegistryKey _subKey = _key.CreateSubKey(REG_MAT_COVER);
                    MaterialConst.writeMaterial(_subKey, m_profMatCover);
                }
                else
                {
                    _key.DeleteSubKey(REG_MAT_COVER, false);
                }
            } catch (Exception ex) {
                baseDir.traceErrorMessage(ex);
            }

			// These run after the registry block, so they happen even when that block failed.
			cboName.saveDropDownData();
			ReadWriteMaterial.writeFavouriteData(this.m_favList);

			// The auto-code counter is written into the drawing only when its button is shown.
			if (this.butCodeParam.Visible)
			{
                IDataStream _data = this.m_autoCodeParam.setParamToStream();
                bCAD.setObjectData(-2, StdGuids.AutoCodeParamGuid, FurUtil.getBytes(_data));
			}
		}

		/// <summary>
		/// Restores what writeData saved. Each tree position is decoded and selected with
		/// selectTreeNode, which falls back to the tree's root when the name is missing or not
		/// found. A material is kept only when it reads back from its subkey; otherwise it is null.
		/// The section tab follows the saved mode. A registry error is logged and skips the steps
		/// after it.
		/// </summary>
		public void readData()
		{
            chBoxByObj.Checked  = ProfileSettings.Default.SPLIT_BY_OBJ;
            chBoxByView.Checked  = ProfileSettings.Default.ProfileByView;
            cboName.Text 		= ProfileSettings.Default.ProfileName;
            edtCode.Text	    = ProfileSettings.Default.ProfileCode;
            btnColor.ColorNumber= ProfileSettings.Default.ProfileColorNumber;
			this.butPreviewSec.Checked = ProfileSettings.Default.PreviewShow;
			this.m_secMode				= (SectionMode)ProfileSettings.Default.AssortmentMode;
			try
			{
				RegistryKey _key		= reg.getSubMebProKey(REG_APPNAME);
				RegistryKey _subKey;
				string[] _name			= new string[1];
                // A missing value falls back to a 4-byte default, long enough to pass
                // getStringPath's length check.
                byte[] _data            = reg.getBytes(_key, REG_SECTION, new byte[4]);
				m_treeSec				= getStringPath(_data, _name);
				selectTreeNode(m_treeSec, _name[0],
					this.tVSection.Nodes[0], m_profileTree.getNode(0));

                _data                   = reg.getBytes(_key, REG_PATH, new byte[4]);
				m_treePath				= getStringPath(_data, _name);
				selectTreeNode(m_treePath, _name[0],
					this.tVPath.Nodes[0], m_profileTree.getNode(1));

                _data                   = reg.getBytes(_key, REG_ASSORTMENT, new byte[4]);
				m_treePath				= getStringPath(_data, _name);
				selectTreeNode(m_treePath, _name[0],
					this.tVAssortment.Nodes[0], m_tree.getNode(5));

				// Opened writable. A missing subkey means no material was saved, and the material
				// stays null.
				_subKey = _key.OpenSubKey(REG_MATERIAL, true);
				if(_subKey == null)
				{
					m_profMat = null;
				}
				else
				{
					m_profMat		= new Material();
					if (MaterialConst.readMaterial(_subKey, m_profMat))
					{
						MaterialUtil.findMaterial(m_profMat, this.m_tree.getNode(3), null);
					}
					else
					{
						m_profMat	= null;
					}
				}

				_subKey = _key.OpenSubKey(REG_MAT_COVER, true);
				if(_subKey == null)
				{
					m_profMatCover = null;
				}
				else
				{
					m_profMatCover	= new Material();
					if (MaterialConst.readMaterial(_subKey, m_profMatCover))
					{
						MaterialUtil.findMaterial(m_profMatCover, this.m_tree.getNode(4), null);
					}
					else
					{
						m_profMatCover	= null;
					}
				}
				// The material controls show the restored materials, or none.
				this.selProfMat.setMaterial(m_profMat);
				this.selCoverMat.setMaterial(m_profMatCover);
				
				// Changing the tab raises tabCtrlSec_selectedIndexChanged, which sets m_secMode
				// and refreshes the preview.
				if (this.m_secMode == SectionMode.ASSORTMENT_MODE)
				{
					this.tabCtrlSec.SelectedTab	= this.tabPageByA;
				}
				else
				{
					this.tabCtrlSec.SelectedTab	= this.tabPageBySec;
				}
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
			}
		}
        
		/// <summary>
		/// Reads the contour bank for the current language: PROFILE_FILE_NAME plus the language
		/// suffix plus .dat in the data bank folder. The read counts as good only with at least two
		/// top nodes, since setTreeViewData uses the first for sections and the second for paths.
		/// </summary>
		private void readProfiles()
		{
            string _profileFile = baseDir.getDataBankDir() + IProfileConst_Fields.PROFILE_FILE_NAME + fo.util.Utils.getLangStr() + ".dat";
			m_profileTree		= ContUtil.readContourTree(_profileFile, foStrings.ID_SECTION_CAP,
				foStrings.ID_PATH_CAP, foStrings.ID_MILLING_CAP);
			_profReadOK			= m_profileTree != null && m_profileTree.getNodeCount() >= 2;
		}

		/// <summary>
		/// Selects the node found from path and name below node, searched through contNode. When
		/// name is null or nothing matches, node itself is selected and false is returned. A null
		/// node does nothing and also returns false.
		/// </summary>
		private bool selectTreeNode(string[] path, string name, TreeNode node,	 ContourTreeNode contNode)
		{
            bool _ret = false;
			if (node != null) 
			{
				TreeNode _foundNode = null;
				if (name != null) 
				{
					_foundNode	= ContourTreeNode.getContourNode(path, name, node, contNode);
				}
				if (_foundNode == null) 
				{
					node.TreeView.SelectedNode = node;
				}
				else
				{
					node.TreeView.SelectedNode = _foundNode;
					_ret	= true;
				}
			}
			return _ret;
		}

		/// <summary>
		/// Same as the contour version, but searches the material bank tree, which is where
		/// assortment items live.
		/// </summary>
		private bool selectTreeNode(string[] path, string name, TreeNode node,	MatTreeNode matNode)
		{
            bool _ret = false;
			if (node != null) 
			{
				TreeNode _foundNode = null;
				if (name != null) 
				{
					_foundNode	= MatTreeNode.getMaterialNode(path, name, node, matNode);
				}
				if (_foundNode == null) 
				{
					node.TreeView.SelectedNode = node;
				}
				else
				{
					node.TreeView.SelectedNode = _foundNode;
					_ret	= true;
				}
			}
			return _ret;
		}

		/// <summary>
		/// Copies the contour bank into TreeNodes under a holder node. The holder's first child
		/// goes to the section tree and its second to the path tree, and the assortment branch of
		/// the material bank becomes the assortment tree. Each copied node keeps its
		/// ContourTreeNode in Tag for getSection and getPath.
		/// </summary>
		private void setTreeViewData()
		{
			ContourTreeNode _profTree = m_profileTree.FirstNode;

			// The first two top nodes get the section and path captions before copying, so the
			// visible roots carry them.
			_profTree.Data.Name = foStrings.ID_SECTION_CAP;
			_profTree.NextNode.Data.Name = foStrings.ID_PATH_CAP;
			TreeNode _node = new TreeNode();
			_node.Text = foStrings.ID_BANK_CAP;
			_node.Tag = m_profileTree;
			ProfileUtil.setImageIndex(_node, IProfileConst_Fields.COLLAPSE_MAIN_IMAGE);
			createTreeViewData(_node, m_profileTree);

			TreeViewNode _aTn	= createMatTreeNode(5);
			this.tVAssortment.Nodes.Add(_aTn);

			// The holder node is never shown; only its children are moved into the two tree views.
			this.tVSection.Nodes.Add(_node.FirstNode);
			this.tVPath.Nodes.Add(_node.Nodes[1]);
		}
		
		/// <summary>
		/// Recursively mirrors contNode's children under nodeObj, depth first, with an icon chosen
		/// from each contour's ObjType.
		/// </summary>
		private void createTreeViewData(TreeNode nodeObj, ContourTreeNode contNode)
		{
			for (ContourTreeNode _node = contNode.FirstNode; _node != null; _node = _node.NextNode) 
			{
				TreeNode _nodeObj = new TreeNode();
				_nodeObj.Text = _node.Data.Name;
				_nodeObj.Tag = _node;
				ProfileUtil.setImageIndex(_nodeObj, ProfileUtil.getImageIndex(_node.Data.ObjType));
				nodeObj.Nodes.Add(_nodeObj);
				createTreeViewData(_nodeObj, _node);
			}
		}

		/// <summary>
		/// Builds a TreeViewNode tree for one material bank branch; returns null when the bank was
		/// not read.
		/// </summary>
		private TreeViewNode createMatTreeNode(int index)
		{
			if (this.m_tree == null)
			{
				return null;
			}
			MatTreeNode _aMatNode	= this.m_tree.getNode(index);
			TreeViewNode _aTn		= new TreeViewNode(_aMatNode.Data.Name);
			MaterialUtil.createTree(_aTn, _aMatNode);
			return _aTn;
		}

		/// <summary>
		/// Returns the index of the first pushed button and throws when no button is pushed.
		/// </summary>
		private int getPushedButtonNumber(ToolBar tb)
		{
			int _size	= tb.Buttons.Count;
			for (int i = 0; i < _size; i++) 
			{
				if (tb.Buttons[i].Pushed)
				{
					return i;
				}
			}
			throw new ApplicationException("No pushed button");
		}

		private void setPushedButtonNumber(ToolBar tb, int index)
		{
			pushToolBarBut(tb, tb.Buttons[index]);
		}

		/// <summary>
		/// Enables or disables the bar and every button together; returns early when the bar
		/// already has that state.
		/// </summary>
		private void setToolBarEn(ToolBar tb, bool en)
		{
			if (tb.Enabled == en) 
			{
				return;
			}
			int _size	= tb.Buttons.Count;
			for (int i = 0; i < _size; i++) 
			{
				tb.Buttons[i].Enabled	= en;
			}
			tb.Enabled					= en;
		}
		
		/// <summary>
		/// Radio behaviour: unpushes the first pushed button, on the assumption that at most one is
		/// pushed, then pushes but. Nothing happens when but is already pushed.
		/// </summary>
		private void pushToolBarBut(ToolBar tb, ToolBarButton but)
		{
			if (but.Pushed) 
			{
				return;
			}
			int _size	= tb.Buttons.Count;
			for (int i = 0; i < _size; i++) 
			{
				if (tb.Buttons[i].Pushed)
				{
					tb.Buttons[i].Pushed = false;
					break;
				}
			}
			but.Pushed = true;
		}
		
		/// <summary>
		/// Draws a figured board outline as a 3-pixel polyline, red when it is selected.
		/// </summary>
		private void drawFigBoard(Graphics g, Point[] vert, bool sel)
		{
			Pen _pen	= new Pen(sel ? Color.Red : Color.Black, 3);
			_pen.DashStyle = DashStyle.Solid;
			g.DrawLines(_pen, vert);
		}
		
		/// <summary>
		/// Draws countY - 1 horizontal and countX - 1 vertical lines spaced size / count apart and
		/// leaves the outer border undrawn. For example, size 299 by 299 with 3 by 3 gives lines at
		/// 99 and 198 in each direction.
		/// </summary>
		private void drawGrid(Graphics g, ref Point size, int countX, int countY)
		{
			Pen _pen	= new Pen(Color.Black);
			_pen.DashStyle	= DashStyle.Solid;
			int _stepsX		= countX - 1;
			int _stepsY		= countY - 1;
			int _disX		= size.X / countX;
			int _disY		= size.Y / countY;
			int _x1			= 0;
			int _y1			= 0;
			int _x2			= size.X;
			int _y2			= _y1;
			for (int i = 0; i < _stepsY; i++) 
			{
				_y2			= _y1	+= _disY;
				g.DrawLine(_pen, _x1, _y1, _x2, _y2);
			}
			_x2				= _x1	= 0;
			_y2				= _y1	= 0;
			_y2				= size.Y;
			for (int i = 0; i < _stepsX; i++) 
			{
				_x2			= _x1	+= _disX;
				g.DrawLine(_pen, _x1, _y1, _x2, _y2);
			}
		}
		
		/// <summary>
		/// Draws one rounded or chamfered corner of the board schematic around centre (cx, cy) with
		/// reach size; a and b point the shape toward the corner's sides, and st selects the
		/// quarter of the arc. Returns 1 when a shape was drawn and 0 otherwise, which drawSmpBoard
		/// uses to step its flag index.
		/// </summary>
		private int drawCorner(Graphics g, Pen pen, Corner cn, int cx, int cy,
			int size, bool right, bool top)
		{
			int a		= right ? 1 : -1;
			int	b		= top ? -1 : 1;
			float st	= 180;
            float sw    = 90;
			if (right) 
			{
				if (top) 
				{
					st	= 0;
				}
				else
				{
					st	= 270;
				}
			}
			else
			{
				if (top)
				{
					st	= 90;
				}
			}
			// Chamfer and round return 1; a simple corner, like any other state, draws nothing and
			// returns 0.
			switch (cn.ObjState) 
			{
				case Corner.stateChamfer:
					// The chamfer joins the point size away horizontally to the point size away
					// vertically. For the right bottom corner a = 1 and b = 1, so it runs from (cx
					// + size, cy) to (cx, cy + size), where the right and bottom sides end.
					g.DrawLine(pen, cx + a * size, cy, cx, cy + b * size);
					return 1;
				case Corner.stateRound:

                    // Quarter arc of radius size around the centre. The angles are negated because
                    // GDI+ measures them clockwise with y pointing down. For right bottom st is
                    // 270, so the arc starts at -270, pointing straight down, and sweeps -90
                    // toward the right.
                    g.DrawArc(pen, new Rectangle(cx - size, cy - size,
					    2 * size, 2 * size), -st, -sw);
					return 1;
				case Corner.stateSimple:
				default:
					break;
			}
			return 0;
		}
		
		/// <summary>
		/// Draws a simple board schematic in a 3 by 3 cell layout starting at bP: corners are
		/// centred on the inner cell corners and sides run along the middle of the outer cells. sel
		/// is indexed like m_sel, so a flagged side or corner is drawn in the selected color; blue
		/// draws the whole schematic in blue.
		/// </summary>
		private void drawSmpBoard(Graphics g, SmpBoard board, Point bP,
			Point size, bool[] sel, bool blue)
		{
			Color _bColor	= blue ? Color.Blue : Color.Black;
			Color _rColor	= blue ? Color.Blue : Color.Red;
			Pen _pen		= new Pen(_bColor, 3f);
			_pen.DashStyle	= DashStyle.Solid;
			Pen _selPen		= new Pen(_rColor, 3f);
			_selPen.DashStyle	= DashStyle.Solid;
			// Corners in counterclockwise order from left bottom, matching corner numbers 0 to 3.
			Corner[] _cArr	= new Corner[4] {board.cnLB, board.cnRB, board.cnRT, board.cnLT};
			int _hStep		= size.X / 3;
			int _vStep		= size.Y / 3;

			// A corner's flag comes before the following side's flag. drawCorner returns 1 for a
			// drawn corner, and the +1 skips the side slot. With all four corners rounded the
			// corners read sel 0, 2, 4 and 6; with all simple they read 0 to 3 and draw nothing.
			int _i			= 0;
			_i				+= drawCorner(g, sel[_i] ? _selPen : _pen, _cArr[0],
				bP.X + _hStep, bP.Y + 2 * _vStep, _hStep / 2, false, false) + 1;
			_i				+= drawCorner(g, sel[_i] ? _selPen : _pen, _cArr[1],
				bP.X + 2 * _hStep, bP.Y + 2 * _vStep, _hStep / 2, true, false) + 1;
			_i				+= drawCorner(g, sel[_i] ? _selPen : _pen, _cArr[2],
				bP.X + 2 * _hStep, bP.Y + _vStep, _hStep / 2, true, true) + 1;
			_i				+= drawCorner(g, sel[_i] ? _selPen : _pen, _cArr[3],
				bP.X + _hStep, bP.Y + _vStep, _hStep / 2, false, true) + 1;

			// Second pass over the sides: the index skips one slot for each non-simple corner
			// before a side, giving sides 1, 3, 5, 7 when all corners are shaped and 0 to 3 when
			// none is.
			_i				= 0;
			if (_cArr[0].ObjState != Corner.stateSimple) 
			{
				_i++;
			}
			int _y1, _y2, _x1, _x2;
			// The bottom side runs through the middle of the bottom row. Next to a simple corner
			// it extends half a step to meet the neighbouring side; otherwise it stops where the
			// corner shape ends.
			_y1 = _y2		= bP.Y + 2 * _vStep + _vStep / 2;
			_x1				= bP.X + _hStep - (_cArr[0].ObjState == Corner.stateSimple ?
				_hStep / 2 : 0);
			_x2				= bP.X + 2 * _hStep + (_cArr[1].ObjState == Corner.stateSimple ?
				_hStep / 2 : 0);
			g.DrawLine(sel[_i++] ? _selPen : _pen, _x1, _y1, _x2, _y2);

			if (_cArr[1].ObjState != Corner.stateSimple) 
			{
				_i++;
			}
			// Right side, down the middle of the right column, with the same extension rule at the
			// RB and RT ends.
			_x1 = _x2		= bP.X + 2 * _hStep + _hStep / 2;
			_y1				= bP.Y + _vStep - (_cArr[2].ObjState == Corner.stateSimple ?
				_vStep / 2 : 0);
			_y2				= bP.Y + 2 * _vStep + (_cArr[1].ObjState == Corner.stateSimple ?
				_vStep / 2 : 0);
			g.DrawLine(sel[_i++] ? _selPen : _pen, _x1, _y1, _x2, _y2);

			if (_cArr[2].ObjState != Corner.stateSimple) 
			{
				_i++;
			}
			// Top side, through the middle of the top row.
			_y1 = _y2		= bP.Y + _vStep - _vStep / 2;
			_x1				= bP.X + _hStep - (_cArr[3].ObjState == Corner.stateSimple ?
				_hStep / 2 : 0);
			_x2				= bP.X + 2 * _hStep + (_cArr[2].ObjState == Corner.stateSimple ?
				_hStep / 2 : 0);
			g.DrawLine(sel[_i++] ? _selPen : _pen, _x1, _y1, _x2, _y2);

			if (_cArr[3].ObjState != Corner.stateSimple) 
			{
				_i++;
			}
			// Left side, through the middle of the left column.
			_x1 = _x2		= bP.X + _hStep - _hStep / 2;
			_y1				= bP.Y + _vStep - (_cArr[3].ObjState == Corner.stateSimple ?
				_vStep / 2 : 0);
			_y2				= bP.X + 2 * _vStep + (_cArr[0].ObjState == Corner.stateSimple ?
				_vStep / 2 : 0);
			g.DrawLine(sel[_i++] ? _selPen : _pen, _x1, _y1, _x2, _y2);
		}

		/// <summary>
		/// Renders the board picture into a new square bitmap the size of the shorter client side.
		/// It draws a cross when no board is set or a FigBoard outline cannot be built. For
		/// SmpBoard it draws a 3 by 3 grid, the schematic and a small blue copy in the centre cell;
		/// for FigBoard, the scaled outline. Assigning Image shows the result.
		/// </summary>
		internal void drawBoard()
		{
			Point _fSize	= new Point(this.picBoxBoard.ClientSize);
			// The bitmap is one pixel larger than the shorter side, so lines drawn at coordinate
			// _size still fall inside it.
			int _size		= Math.Min(_fSize.X, _fSize.Y);
			Bitmap _bitmap	= new Bitmap(_size + 1, _size + 1);
			Graphics _g		= Graphics.FromImage(_bitmap);
            // Only the hatch brush's foreground color is used, so the background is filled in the
            // system control color.
            HatchBrush _brush = new HatchBrush(HatchStyle.SolidDiamond, SystemColors.Control);
            SupportClass.GraphicsManager.manager.SetBrush(_g, new SolidBrush(_brush.ForegroundColor));
            _g.FillRectangle(SupportClass.GraphicsManager.manager.GetBrush(_g), 0, 0, _fSize.X, _fSize.Y);
			Pen _pen;

			// No board yet: a cross fills the square.
			if (m_board == null)
			{
				_pen		= new Pen(Color.Black);
				_pen.DashStyle = DashStyle.Solid;
				_g.DrawLine(_pen, 0, 0, _size, _size);
				_g.DrawLine(_pen, 0, _size, _size, 0);
			}
			else if (m_board is SmpBoard)
			{
				Point _bP	= new Point(0, 0);
				Point _size3= new Point(_size - 1, _size - 1);
				drawGrid(_g, ref _size3, 3, 3);
				drawSmpBoard(_g, (SmpBoard) m_board, _bP, _size3, m_sel, false);
				
				// The small copy uses a third of the size and starts at the centre cell. For
				// example a 300-pixel side gives 299, cells of 99, and a copy starting at (99,
				// 99).
				_size3.X	/= 3;
				_size3.Y	/= 3;
				_bP.X		+= _size3.X;
				_bP.Y		+= _size3.Y;
				drawSmpBoard(_g, (SmpBoard) m_board, _bP, _size3, m_sel, true);
			}
			else if (m_board is FigBoard)
			{
				// A failed outline falls back to the same cross as a missing board.
				Point _size3= new Point(_size - 1, _size - 1);
				bool _isCont= this.createFigBoardCont((FigBoard) m_board, ref _size3);
				if (_isCont)
				{
					// m_sel[0] alone decides the color, since a FigBoard is selected as a whole.
					drawFigBoard(_g, m_figBoardVert, m_sel[0]);
				}
				else
				{
					_pen	= new Pen(Color.Black);
					_pen.DashStyle = DashStyle.Solid;
					_g.DrawLine(_pen, 0, 0, _size, _size);
					_g.DrawLine(_pen, 0, _size, _size, 0);
				}
			}
			else
			{
				// Any other board type throws before the picture changes.
				throw new ApplicationException("Unsupported board type");
			}
			_g.Dispose();
			this.picBoxBoard.Image = _bitmap;
		}
		
		/// <summary>
		/// Maps a corner number (0 LB, 1 RB, 2 RT, 3 LT) to its m_sel slot by counting one slot per
		/// side and one per corner with nonzero ObjState before it. With all corners shaped the
		/// results are 0, 2, 4, 6. In this code it is called only for shaped corners; for a simple
		/// one the result would be the previous slot.
		/// </summary>
		private int getCornerIndex(int corner, SmpBoard board)
		{
			int _ret	= -1;
			
			if (board.cnLB.ObjState != 0) 
			{
				_ret++;
			}
			if (corner == 0)
			{
				return _ret;
			}
			
			_ret		+= 1;
			if (board.cnRB.ObjState != 0) 
			{
				_ret++;
			}
			if (corner == 1)
			{
				return _ret;
			}
			
			_ret		+= 1;
			if (board.cnRT.ObjState != 0) 
			{
				_ret++;
			}
			if (corner == 2)
			{
				return _ret;
			}
			
			_ret		+= 1;
			if (board.cnLT.ObjState != 0) 
			{
				_ret++;
			}
			
			return _ret;
		}
		
		/// <summary>
		/// Maps a side number (0 bottom, 1 right, 2 top, 3 left) to its m_sel slot using the same
		/// layout. For example, when only RB is shaped the sides get 0, 2, 3, 4 and the RB corner
		/// gets 1.
		/// </summary>
		private int getSideIndex(int side, SmpBoard board)
		{
			int _ret	= 0;
			
			if (board.cnLB.ObjState != 0) 
			{
				_ret++;
			}
			if (side == 0)
			{
				return _ret;
			}
			
			_ret		+= 1;
			if (board.cnRB.ObjState != 0) 
			{
				_ret++;
			}
			if (side == 1)
			{
				return _ret;
			}
			
			_ret		+= 1;
			if (board.cnRT.ObjState != 0) 
			{
				_ret++;
			}
			if (side == 2)
			{
				return _ret;
			}
			
			_ret		+= 1;
			if (board.cnLT.ObjState != 0) 
			{
				_ret++;
			}
			
			return _ret;
		}
		
		/// <summary>
		/// Applies a click in cell curIndex (0 bottom left to 8 top right, row by row) to m_sel. A
		/// corner cell toggles the corner when it is shaped, otherwise both sides that meet there;
		/// an edge cell toggles its side. The centre cell selects all when fewer than half are
		/// selected and clears all otherwise.
		/// </summary>
		private void setSelIndexes(int curIndex, SmpBoard board)
		{
			int[] _arr	= null;
			
			switch (curIndex)
			{
				case 0: 
					// A simple corner has no slot of its own, so clicking its cell toggles the two
					// sides that meet there.
					if (board.cnLB.ObjState == Corner.stateSimple) 
					{
						_arr	= new int[2] {getSideIndex(0, board), getSideIndex(3, board)};
					}
					else
					{
						_arr	= new int[1] {getCornerIndex(0, board)};
					}
					break;
				case 1: 
					_arr	= new int[1] {getSideIndex(0, board)}; 
					break;
				case 2:
					if (board.cnRB.ObjState == Corner.stateSimple) 
					{
						_arr	= new int[2] {getSideIndex(0, board), getSideIndex(1, board)};
					}
					else
					{
						_arr	= new int[1] {getCornerIndex(1, board)};
					}
					break;
				case 3: 
					_arr	= new int[1] {getSideIndex(3, board)}; 
					break;
				case 4: 
					int _cou;
					_cou	= 0;
					for (int i	= 0; i < m_sel.Length; i++) 
					{
						if (m_sel[i])
						{
							_cou++;
						}
					}
					// For example, 2 of 8 selected gives 2 < 6, so all become selected; 4 of 8
					// gives 4 < 4, which is false, so all are cleared.
					setBoolArrayVal(m_sel, _cou < m_sel.Length - _cou);
					break;
				case 5:  
					_arr	= new int[1] {getSideIndex(1, board)}; 
					break;
				case 6:
					if (board.cnLT.ObjState == Corner.stateSimple) 
					{
						_arr	= new int[2] {getSideIndex(2, board), getSideIndex(3, board)};
					}
					else
					{
						_arr	= new int[1] {getCornerIndex(3, board)};
					}
					break;
				case 7: 
					_arr	= new int[1] {getSideIndex(2, board)}; 
					break;
				case 8:
					if (board.cnRT.ObjState == Corner.stateSimple) 
					{
						_arr	= new int[2] {getSideIndex(1, board), getSideIndex(2, board)};
					}
					else
					{
						_arr	= new int[1] {getCornerIndex(2, board)};
					}
					break;
				default: 
					break;
			}
			
			if (_arr == null) 
			{
				return;
			}

			// All targets take the inverse of the first target's flag, so a corner whose two sides
			// differ becomes uniform: [true, false] turns into [false, false].
			bool _val	= !this.m_sel[_arr[0]];
			for (int i = 0; i < _arr.Length; i++) 
			{
				this.m_sel[_arr[i]] = _val;				
			}
		}
		
		/// <summary>
		/// Converts a click in picture coordinates to a 3 by 3 cell, flipping the row so that row 0
		/// is at the bottom, then redraws. On a 300-pixel box, a click at (250, 280) gives column 2
		/// and row 2 - 2 = 0, so cell 2, the bottom right.
		/// </summary>
		private void selectBoardEdge(int x, int y)
		{
			Point _fSize	= new Point(this.picBoxBoard.ClientSize);
			// The cell size is a third of each client dimension in whole pixels.
			int _x			= x / (_fSize.X / 3);
			int _y			= 2 - y / (_fSize.Y / 3);
			int _curIndex	= _y * 3 + _x;
			
			if (this.m_board is SmpBoard) 
			{
				setSelIndexes(_curIndex, (SmpBoard) m_board);
			}
			else if (this.m_board is FigBoard) 
			{
				this.m_sel[0]	= true;
			}

			this.drawBoard();
		}

		/// <summary>
		/// Sets every element to val; a null or empty array is left alone.
		/// </summary>
		internal void setBoolArrayVal(bool[] arr, bool val)
		{
			if (arr == null || arr.Length == 0) 
			{
				return;
			}
			
			for (int i = 0; i < arr.Length; i++) 
			{
				arr[i] = val;
			}
		}

		/// <summary>
		/// Copies the FigBoard outline items into m_boardCont and scales its vertices into
		/// m_figBoardVert to fit size. It keeps a 2-pixel margin on each side, centres the outline
		/// and flips y for screen use. Returns false only when reading the contour fails; the
		/// exception is logged.
		/// </summary>
		internal bool createFigBoardCont(FigBoard board, ref Point size)
		{
			double[] _vA	= board.getVertices();
			ContPath _cp;
			try
			{
				// The items are copied, so m_boardCont does not share them with the board's
				// contour.
				_cp = board.getContour().MainContour;
				this.m_boardCont = new ContItem[_cp.Count];
				for (int i = 0; i < m_boardCont.Length; i++) 
				{
					this.m_boardCont[i] = _cp.getItem(i).copy();
				}
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
				return false;
			}
			
			double _shX			= board.SizeA;
			double _shY			= board.SizeB;
			// Uniform scale so the larger relative dimension fills the box. For example size 200
			// and a 1000 by 500 board give min(196/1000, 196/500) = 0.196, an x offset of 0 and a
			// y offset of (196 - 98) / 2 = 49.
			double _scale		= Math.Min((size.X - 4.0)/_shX, (size.Y - 4.0)/_shY);
			double _plX			= (size.X - 4 - _shX * _scale) / 2.0;
			double _plY			= (size.Y - 4 - _shY * _scale) / 2.0;
			// Vertex arrays hold x, y, z triplets, so there is one screen point per three numbers.
			// The 2.5 adds the 2-pixel margin plus half a pixel before truncation.
			this.m_figBoardVert	= new Point[_vA.Length / 3];
			for (int i = 0, j = 0; i < _vA.Length; i += 3, j++)
			{
				this.m_figBoardVert[j] = new Point((int) (_vA[i] * _scale + _plX + 2.5),
					size.Y - (int) (_vA[i + 1] * _scale + _plY + 2.5));
			}
			return true;
		}
		
		/// <summary>
		/// Builds the geometry item for one corner of a simple board outline in board coordinates
		/// (0, 0) to (sizeA, sizeB). It returns null for a simple corner, a straight chamfer from
		/// (sx, sy) to (ex, ey), or an arc around the inset point _l. Corners 0 to 3 are LB, RB,
		/// RT, LT. Construction errors are logged and return null.
		/// </summary>
		private ContItem getCornerItem(double sizeA, double sizeB, Corner cn,
			int cnIndex)
		{
			if (cn.ObjState == Corner.stateSimple) 
			{
				return null;
			}
			
			double[] _l			= new double[3];
			double _angS		= 0;
			double _angE		= 0;
			double _sx			= 0;
			double _sy			= 0;
			double _ex			= 0;
			double _ey			= 0;
			switch (cnIndex)
			{
				case 0: 
					// LB: inset centre (Hsize, Vsize); the chamfer runs from the left side's end
					// (0, Vsize) to the bottom side's start (Hsize, 0). With Hsize 20 and Vsize 30
					// that is (0, 30) to (20, 0).
					_l[0]		= cn.Hsize; 
					_l[1]		= cn.Vsize;
					_angS		= Math.PI;
					_angE		= 3 * Math.PI / 2;
					_sx			= 0;
					_sy			= _l[1];
					_ex			= _l[0];
					_ey			= 0;
					break;
				case 1: 
					_l[0]		= sizeA - cn.Hsize; 
					_l[1]		= cn.Vsize;
					_angS		= -Math.PI / 2;
					_angE		= 0;
					_sx			= _l[0];
					_sy			= 0;
					_ex			= sizeA;
					_ey			= _l[1];
					break;
				case 2: 
					_l[0]		= sizeA - cn.Hsize; 
					_l[1]		= sizeB- cn.Vsize;
					_angS		= 0;
					_angE		= Math.PI / 2;
					_sx			= sizeA;
					_sy			= _l[1];
					_ex			= _l[0];
					_ey			= sizeB;
					break;
				case 3:
					_l[0]		= cn.Hsize;
					_l[1]		= sizeB - cn.Vsize;
					_angS		= Math.PI / 2;
					_angE		= Math.PI;
					_sx			= _l[0];
					_sy			= sizeB;
					_ex			= 0;
					_ey			= _l[1];
					break;
				default:
					break;
			}
			ContItem _item;
			try
			{
				// Chamfer: a two-point polyline with z 0.
				if (cn.ObjState == Corner.stateChamfer) 
				{
					double[] _v	= new double[6] {_sx, _sy, 0, _ex, _ey, 0};
					_item		= new PolyLine(_v);
				}
				else
				{
					double[] _st= new double[3] {_l[0] + cn.Radius, _l[1], _l[2]};
					double[] _end=new double[3] {_l[0], _l[1] + cn.Radius, _l[2]};
					// Arc from _angS to _angE around _l; the last argument is π/36, i.e. 5
					// degrees.
					_item		= new ContBase.Arc(_l, _st, _end, _angS, _angE, Math.PI / 36);
				}
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
				_item				= null;
			}
			return _item;
		}

		/// <summary>
		/// Straight side between the corner insets: 0 runs along the bottom left to right, 1 up the
		/// right, 2 along the top right to left, 3 down the left, so sides and corners chain
		/// counterclockwise with z 0. For example, sizeA 600 with LB Hsize 20 and RB Hsize 0 gives
		/// a bottom side from (20, 0) to (600, 0).
		/// </summary>
		private ContItem getSideItem(double sizeA, double sizeB, SmpBoard board,
			int sideIndex)
		{
			double[] _v			= new double[6];
			ContItem _item		= null;
			switch (sideIndex) 
			{
				case 0: 
					_v[0]		= board.cnLB.Hsize; 
					_v[1]		= 0; 
					_v[3]		= sizeA - board.cnRB.Hsize; 
					_v[4]		= 0; 
					break;
				case 1: 
					_v[0]		= sizeA; 
					_v[1]		= board.cnRB.Vsize; 
					_v[3]		= sizeA; 
					_v[4]		= sizeB - board.cnRT.Vsize; 
					break;
				case 2: 
					_v[0]		= sizeA - board.cnRT.Hsize; 
					_v[1]		= sizeB; 
					_v[3]		= board.cnLT.Hsize; 
					_v[4]		= sizeB; 
					break;
				case 3: 
					_v[0]		= 0; 
					_v[1]		= sizeB - board.cnLT.Vsize; 
					_v[3]		= 0; 
					_v[4]		= board.cnLB.Vsize; 
					break;
				default:	break;
			}
			try 
			{
				_item	= new PolyLine(_v);
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
				_item				= null;
			}

			return _item;
		}

		/// <summary>
		/// Assembles the simple board outline in m_sel order: shaped corners take a slot and simple
		/// ones do not. The array is sized by BoardEdges.Length. m_boardCont is replaced only when
		/// everything succeeds; any exception is logged and returns false.
		/// </summary>
		public bool createSmpBoardCont(SmpBoard board)
		{
			bool _isCont	= true;
			try
			{
				double _sizeA		= board.SizeA;
				double _sizeB		= board.SizeB;
				ContItem[] _arr		= new ContItem[board.BoardEdges.Length];
				int i				= 0;

				// A null corner leaves i unchanged, so the next side overwrites that slot.
				_arr[i]				= getCornerItem(_sizeA, _sizeB, board.cnLB, 0);
				if (_arr[i] != null)
				{
					i++;
				}
				_arr[i++]			= getSideItem(_sizeA, _sizeB, board, 0);
				
				_arr[i]				= getCornerItem(_sizeA, _sizeB, board.cnRB, 1);
				if (_arr[i] != null)
				{
					i++;
				}
				_arr[i++]			= getSideItem(_sizeA, _sizeB, board, 1);
								
				_arr[i]				= getCornerItem(_sizeA, _sizeB, board.cnRT, 2);
				if (_arr[i] != null)
				{
					i++;
				}
				_arr[i++]			= getSideItem(_sizeA, _sizeB, board, 2);
								
				_arr[i]				= getCornerItem(_sizeA, _sizeB, board.cnLT, 3);
				if (_arr[i] != null)
				{
					i++;
				}
				// The last side is stored without advancing i.
				_arr[i]				= getSideItem(_sizeA, _sizeB, board, 3);
				this.m_boardCont	= _arr;
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
				_isCont				= false;
			}
			
			return _isCont;
		}
		
		/// <summary>
		/// Finds where a run of selected edges starts, treating m_sel as a ring. If slot 0 is
		/// selected, the run may wrap, so it starts just after the last unselected slot; for
		/// example [T, T, F, F, T] gives 4. Otherwise the first selected slot from 1 on is
		/// returned. -1 means no start was found.
		/// </summary>
		private int getFirstSelEdge()
		{
			int _ret	= -1;
			if (this.m_sel[0]) 
			{
				// Scanning backwards finds the last unselected slot; the run containing slot 0
				// starts after it.
				for (int i = this.m_sel.Length - 1; i > 0; i--) 
				{
					if (!this.m_sel[i])
					{
						_ret = i;
						break;
					}
				}
				if (_ret > 0) 
				{
					// For example [T, F, F] finds slot 2, and 2 + 1 equals the length, so the
					// start wraps to 0.
					_ret	= _ret + 1 == this.m_sel.Length ? 0 : _ret + 1;
				}
			}
			else
			{
				for (int i = 1; i < this.m_sel.Length; i++) 
				{
					if (this.m_sel[i])
					{
						_ret = i;
						break;
					}
				}
			}
			return _ret;
		}
		
		/// <summary>
		/// Wraps a non-negative index into m_sel's range; for example 9 with 5 slots gives 4.
		/// </summary>
		private int getSelArrayIndex(int val)
		{
			while (val >= this.m_sel.Length)
			{
				val -= this.m_sel.Length;
			}
			return val;
		}
		
		/// <summary>
		/// Splits the ring of m_sel, read from begin, into runs of consecutive selected slots. _vL
		/// collects the start and end offsets of each run, and each run becomes an array of real
		/// slot numbers. For example [T, T, F, F, T] from 4 gives one run, offsets 0 to 3, slots
		/// [4, 0, 1]. Returns null when nothing is selected.
		/// </summary>
		private int[][] getSelEdgeIdexes(int begin)
		{
			List<int> _vL	= new List<int>();
			int i, j, k;
			for (i = 0; i < this.m_sel.Length; i++) 
			{
				k			= getSelArrayIndex(begin + i);
				if (this.m_sel[k])
				{
					// i records the run's start offset and then advances over the following
					// selected slots; the end offset stored next is one past the run.
					_vL.Add(i++);
					j		= i;
					while (j < this.m_sel.Length) 
					{
						k	= getSelArrayIndex(begin + j);
						if (!this.m_sel[k])
						{
							break;
						}
						j++;
						i++;
					}
					_vL.Add(i);
				}
			}
			int[][] _ret	= null;
			if (_vL.Count > 0) 
			{
				int[] _arr	= _vL.ToArray();
				// Offsets come in start and end pairs; each pair becomes an array of end - start
				// slots.
				_ret		= new int[_arr.Length/ 2][];
				for (i = 0; i < _ret.Length; i++) 
				{
					int a	= i * 2;
					_ret[i]	= new int[_arr[a + 1] - _arr[a]];
					for (int b = _arr[a]; b < _arr[a + 1]; b++) 
					{
						_ret[i][b - _arr[a]] = getSelArrayIndex(begin + b);
					}
				}
			} 
			return _ret;
		}

		/// <summary>
		/// True when any edge is selected.
		/// </summary>
		private bool isSmpPathSel()
		{
			for (int i = 0; i < this.m_sel.Length; i++) 
			{
				if (this.m_sel[i]) 
				{
					return this.m_sel[i];
				}
			}
			return false;
		}

		/// <summary>
		/// True only when every edge is selected, and also for an empty array.
		/// </summary>
		private bool isSmpPathAround()
		{
			for (int i = 0; i < this.m_sel.Length; i++) 
			{
				if (!this.m_sel[i]) 
				{
					return this.m_sel[i];
				}
			}
			return true;
		}

		/// <summary>
		/// All edges selected gives one list 0 to n - 1. Otherwise each run of selected edges,
		/// starting at the wrap-aware first start, becomes its own list. Returns null when nothing
		/// is selected.
		/// </summary>
		private int[][] getSmpBoardPathIndexes()
		{
			int[][] _ret;
			if (this.isSmpPathAround()) 
			{
				_ret			= new int[1][];
				_ret[0]			= new int[m_sel.Length];
				for (int i = 0; i < this.m_sel.Length; i++) 
				{
					_ret[0][i]	= i;
				}
			}
			else
			{
				int _begin		= getFirstSelEdge();
				if (_begin < 0) 
				{
					return null;
				}
				_ret			= getSelEdgeIdexes(_begin);
			}
			return _ret;
		}
		
		/// <summary>
		/// A figured board is always used whole: one list of every item.
		/// </summary>
		private int[][] getFigBoardPathIndexes()
		{
			int[][] _ret		= new int[1][];
			_ret[0]				= new int[m_boardCont.Length];
			for (int i = 0; i < _ret[0].Length; i++) 
			{
				_ret[0][i]		= i;
			}
			return _ret;
		}
		
		/// <summary>
		/// Turns the chosen board edges into path contours. Each index list is chained item by item
		/// into a ContPath, skipping null items, and a list whose chaining fails at any item is
		/// dropped. Returns null when no board is set or an exception occurs, and an empty array
		/// when no list chained.
		/// </summary>
		private ContBase.Contour[] getBoardPathes()
		{
			if (this.m_board == null) 
			{
				return null;
			}
			int[][] _iA			= null;
			try 
			{
				if (this.m_board is SmpBoard) 
				{
					_iA			= getSmpBoardPathIndexes();
				}
				else if (this.m_board is FigBoard) 
				{
					_iA			= this.getFigBoardPathIndexes();
				}
				List<ContBase.Contour> _cntL	= new List<ContBase.Contour>();
				// A list whose items were all null yields no contour, because _isCont stays 0.
				for (int i = 0; i < _iA.Length; i++) 
				{
					int _isCont	= 0;
					ContPath _pC= new ContPath();
					for (int j = 0; j < _iA[i].Length; j++) 
					{
						if (this.m_boardCont[_iA[i][j]] != null)
						{
							// A negative result from Add means the item would not chain, so the
							// whole list is given up.
							int _ret	= _pC.Add(m_boardCont[_iA[i][j]]);
							if (_ret >= 0)
							{
								_isCont++;
							}
							else
							{
								_isCont	= 0;
								break;
							}
						}
					}
					// Board paths get ObjType 1 on both the contour and its main path; 1 is the
					// bit value getPath requires of tree paths too.
					if (_isCont > 0) 
					{
						ContBase.Contour _cnt = new ContBase.Contour();
						_cnt.MainContour	= _pC;
						_cnt.ObjType		= 1;

						_cnt.MainContour.ObjType	= 1;
						_cntL.Add(_cnt);
					}
				}

				return _cntL.ToArray();
			}
			catch (Exception ex)
			{
				baseDir.traceErrorMessage(ex);
			}
			return null;
		}

		/// <summary>
		/// Collects the names of the node's ancestors from the top down, leaving out the node
		/// itself and the bank root. For example a node under Bank &gt; Wood &gt; Oak gives [Wood,
		/// Oak]. Returns null when only the root is above it.
		/// </summary>
		private string[] getMatTreeNodePath(TreeNode node)
		{
			List<string> _pL	= new List<string>();
			string[] _ret		= null;

			// Starts at the parent, so the node's own text never enters the path.
			node				= node.Parent;
			while (node != null) 
			{
				_pL.Insert(0, node.Text);
				node			= node.Parent;
			}
			if (_pL.Count > 1)	//Not include root node name - Bank node
			{
				_pL.RemoveAt(0);
				_ret			= _pL.ToArray();
			}
			return _ret;
		}

		/// <summary>
		/// Drops the first two entries of the node's full path; a path of two entries or fewer
		/// gives null. For example, four entries leave the last two.
		/// </summary>
		private string[] getContourTreeNodePath(ContourTreeNode node)
		{
			string[] _ret		= null;
			string[] _path		= node.getFullPath();
			if (_path.Length > 2) // Not include root node Profiles, application database
			{
				_ret			= new string[_path.Length - 2];
				for (int i = 2; i < _path.Length; i++)
				{
					_ret[i - 2] = string.Copy(_path[i]);
				}
			}
			return _ret;
		}
		
		private void showAfterSelect()
		{
			bCAD.objectUnMarkAll();
		}

		/// <summary>
		/// Chooses the coordinate system that new profiles are created in: identity for object
		/// paths; the current view for contour paths when by-view is checked, identity otherwise.
		/// For board paths, the board's transform with its dir and inv matrices swapped, combined
		/// with a shift of minus half the board thickness along z. Unknown modes throw.
		/// </summary>
		private Tform getTform()
		{
			Tform _tform = null;
			if (m_pathMode == PathMode.OBJECT_MODE)
			{
				_tform			= new Tform();
			}
			else if (m_pathMode == PathMode.CONTOUR_MODE)
			{
				if (this.chBoxByView.Checked)
				{
					_tform		= bCAD.getViewTform();
				}
				else
				{
					_tform		= new Tform();
				}
			}
			else if (m_pathMode == PathMode.BOARD_MODE)
			{
				if (m_board != null)
				{
					// Without a board, board mode returns null.
					_tform		= m_board.getTform();
					double[] _t	= _tform.dir;
					_tform.dir	= _tform.inv;
					_tform.inv	= _t;
					Tform _tBoard = new Tform();
					_tBoard.shift(0, 0, -m_board.Thickness / 2);
					Tform.matrMatrix(_tform.dir, _tform.dir, _tBoard.dir);
					Tform.matrMatrix(_tform.inv, _tBoard.inv, _tform.inv);
				}
			}
			else if (m_pathMode == PathMode.OBJECT_MODE)
			{
				if (this.m_bCAD_Path_tf != null)
				{
					_tform		= new Tform();
					Vectmatr.vectCopy(_tform.dir, m_bCAD_Path_tf.dir, 0, 0, m_bCAD_Path_tf.dir.Length);
					Vectmatr.vectCopy(_tform.inv, m_bCAD_Path_tf.inv, 0, 0, m_bCAD_Path_tf.inv.Length);
				}
				else
				{
					_tform		= bCAD.getViewTform();
				}
			}
			else
			{
				throw new ApplicationException("Unknown tab page");
			}
			return _tform;
		}

		/// <summary>
		/// Returns a copy of the chosen section carrying the check boxes' mirror flags, reading the
		/// section or assortment tree by m_secMode, and records its tree position in m_treeSec. In
		/// edit mode, a node without contour data means the edited profile's own section. A tree
		/// contour qualifies only with bit value 2 set and 16 clear; otherwise the result is null
		/// and m_treeSec stays null.
		/// </summary>
		private ContBase.Contour getSection()
		{
			this.m_treeSec				= null;
			ContBase.Contour _ret		= null;
			TreeNode _node				= m_secMode == SectionMode.SECTION_MODE ?
				this.tVSection.SelectedNode : this.tVAssortment.SelectedNode;
			if (_node == null) 
			{
				return _ret;
			}
			ContourTreeNode _tagNode	= (ContourTreeNode) _node.Tag;
			ContBase.Contour _section	= _tagNode == null ? null : _tagNode.Data;
			// The keep-previous node has no Tag, so in edit mode it yields the edited profile's
			// section and its stored tree position.
			if (m_editMode && _section == null) 
			{
				_ret					= new ContBase.Contour(this.m_editProf.getSection());
				m_treeSec				= m_editProf.getSectionTreePos();
				_ret.MirrorX			= butMirrorHorz.Checked;
				_ret.MirrorY			= butMirrorVert.Checked;
			}
			else if (_section != null && (_section.ObjType & 2) > 0 &&
				(_section.ObjType & 16) == 0) 
			{
				_ret					= new ContBase.Contour(_section);
				this.m_treeSec			= getContourTreeNodePath(_tagNode);
				_ret.MirrorY			= butMirrorVert.Checked;
				_ret.MirrorX			= butMirrorHorz.Checked;
			}
			return _ret;
		}

		/// <summary>
		/// Returns a copy of the selected assortment item with the mirror flags applied and records
		/// its tree position in m_treeA. Returns null, with m_treeA null, when nothing is selected
		/// or the node holds other data.
		/// </summary>
		private Assortment getAssortment()
		{
			Assortment _ret	= null;
			this.m_treeA	= null;
			TreeNode _tn	= this.tVAssortment.SelectedNode;
			if (_tn == null) 
			{
				return _ret;
			}
			ListObject _tagNode	= ((TreeViewNode) _tn).NodeData;
			if (_tagNode is Assortment) 
			{
				_ret			= new Assortment((Assortment) _tagNode);
				this.m_treeA	= this.getMatTreeNodePath(_tn);
				_ret.SectionContour.MirrorY	= butMirrorVert.Checked;
				_ret.SectionContour.MirrorX	= butMirrorHorz.Checked;
			}

			return _ret;
		}

		/// <summary>
		/// Returns the path contours for the current mode and resets m_treePath first. Contour mode
		/// gives a copy of the selected tree contour (bit value 1 set, 16 clear), or in edit mode
		/// on the keep node the edited profile's path with m_oldPath set. Board mode gives the
		/// board edge contours; object mode a copy of the picked contour. Unknown modes throw.
		/// </summary>
		private ContBase.Contour[] getPath()
		{
			ContBase.Contour[] _path	= null;
			this.m_treePath				= null;
			if (m_pathMode == PathMode.CONTOUR_MODE) 
			{
				TreeNode _node			= this.tVPath.SelectedNode;
				if (_node != null) 
				{
					ContourTreeNode _tagNode= (ContourTreeNode) _node.Tag;
					ContBase.Contour _section	= _tagNode == null ? null : _tagNode.Data;
					if (m_editMode && _section == null) 
					{
						_path				= new ContBase.Contour[1];
						_path[0]			= new ContBase.Contour(this.m_editProf.getPath());
						this.m_treePath		= m_editProf.getPathTreePos();
						this.m_oldPath		= true;
					}
					else if ((_section.ObjType & 1) > 0 &&
						(_section.ObjType & 16) == 0) 
					{
						_path				= new ContBase.Contour[1];
						_path[0]			= new ContBase.Contour(_section);
						this.m_treePath		= getContourTreeNodePath(_tagNode);
						this.m_oldPath		= false;
					}
				}
			}
			else if (m_pathMode == PathMode.BOARD_MODE) 
			{
				// Board paths come from the selected edges; m_treePath stays null.
				_path						= getBoardPathes();
			}
			else if (m_pathMode == PathMode.OBJECT_MODE) 
			{
				// Object paths copy the picked contour, or give null when nothing has been picked.
				if (this.m_bCAD_Path != null)
				{
					_path					= new ContBase.Contour[1];
					_path[0]				= new ContBase.Contour(this.m_bCAD_Path);
				}
			}
			else 
			{
				throw new ApplicationException("Unknown tab page");
			}
			return _path;
		}

		/// <summary>
		/// For board paths only, sets mirror flags on the assortment's section if given, else on
		/// the section. MirrorY is the XOR of an inverted botNorm and the vertical check box; for
		/// example botNorm false with the box unchecked gives true. For FigBoard, MirrorX is the
		/// XOR of the path's winding and the horizontal box. The passed objects change in place.
		/// </summary>
		private void correctSectionMirror(ContBase.Contour section,
			ContBase.Contour[] path, Assortment a)
		{
			if (m_pathMode == PathMode.BOARD_MODE && m_board != null) 
			{
				ContBase.Contour _correct = null;
				if (a != null) 
				{
					_correct			= a.SectionContour;
				}
				else if (section != null) 
				{
					_correct			= section;
				}
				else
				{
					return;
				}
				_correct.MirrorY	= !m_board.botNorm ^ butMirrorVert.Checked;
				if (m_board is FigBoard) 
				{
					// For FigBoard the winding is taken from the first shape of the first path.
					double[] _arr		= path[0].getAllShapes()[0];
					_correct.MirrorX	= ProfileUtil.clockWise(_arr) ^
						butMirrorHorz.Checked;
				}
			}
		}

		/// <summary>
		/// Gathers every missing input into one message, one line each, in this order: section or
		/// assortment, cover material, path, profile material, name, code. Returns an empty string
		/// when all are present. The profile material is required only in section mode; a chosen
		/// cover or profile material must have bank data.
		/// </summary>
		private string lookForError(ContBase.Contour[] path, Assortment a,
			ContBase.Contour section, string name, string code)
		{
            string _error = "";
			if (m_secMode == SectionMode.SECTION_MODE)
			{
				if (section == null)
				{
					_error		= foStrings.ID_SEL_PROF_SEC;
				}
			}
			else
			{
				if (a == null)
				{
					_error		= foStrings.ID_SEL_PROF_A;
				}
				// The cover is optional; only a chosen cover that lacks bank data is reported.
				if (this.m_profMatCover != null &&
					!this.m_profMatCover.HaveBankData)
				{
					_error		+= _error.Length != 0 ? "\r\n" +
						foStrings.ID_SEL_COVER_MAT : foStrings.ID_SEL_COVER_MAT;
				}
			}
			if (path == null) 
			{
				_error			+= _error.Length != 0 ? "\r\n" + foStrings.ID_SEL_PROF_PATH :
					foStrings.ID_SEL_PROF_PATH;
			}
			if (m_secMode == SectionMode.SECTION_MODE)
			{
				if (this.m_profMat == null || !this.m_profMat.HaveBankData) 
				{
					_error		+= _error.Length != 0 ? "\r\n" + foStrings.ID_SEL_PROF_MAT :
						foStrings.ID_SEL_PROF_MAT;
				}
			}
			if (string.IsNullOrEmpty(name)) 
			{
				_error			+= _error.Length != 0 ? "\r\n" + foStrings.ID_SEL_PROF_NAME :
					foStrings.ID_SEL_PROF_NAME;
			}
			if (string.IsNullOrEmpty(code)) 
			{
				_error			+= _error.Length != 0 ? "\r\n" + foStrings.ID_SEL_PROF_CODE :
					foStrings.ID_SEL_PROF_CODE;
			}
			return _error.Length > 0 ? _error : string.Empty;
		}

		/// <summary>
		/// Splits one contour into pieces per object. It compares the vertex at offset _st of the
		/// first shape (the second vertex when the path is Complete) with the same vertex of the
		/// main path's shape, and reverses the path when they differ by more than 0.001. Each piece
		/// inherits ObjType and starts at its own begin point.
		/// </summary>
		private ContBase.Contour[] getSeparatedPathes(ContBase.Contour cont)
		{
			ContPath _path		= cont.MainContour;
			double[] _vB		= cont.getAllShapes()[0];
			double[] _vE		= _path.getShape();
			int _st				= _path.Complete ? 3 : 0;
			double[] _stP		= new double[3] {_vB[_st], _vB[_st + 1], _vB[_st + 2]};
			double[] _enP		= new double[3] {_vE[_st], _vE[_st + 1], _vE[_st + 2]};
			if (!ContUtil.compareVert(_stP, _enP, 0.001)) 
			{
				_path	= _path.getReversePath();
			}
			// The (possibly reversed) path is split into one ContPath per object.
			ContPath[] _sepPathes	= _path.getPathesByObjects();
			ContBase.Contour[] _retC= new ContBase.Contour[_sepPathes.Length];
			for (int i = 0; i < _retC.Length; i++) 
			{
				_retC[i]					= new ContBase.Contour();
				_retC[i].ObjType			= cont.ObjType;
				_retC[i].MainContour		= _sepPathes[i];
				_retC[i].StartPoint			= _retC[i].MainContour.BeginPoint;
			}
			return _retC;
		}

		/// <summary>
		/// One array of pieces per input contour, index for index.
		/// </summary>
		private ContBase.Contour[][] separatePathes(ContBase.Contour[] path)
		{
			ContBase.Contour[][] _cn	= new ContBase.Contour[path.Length][];
			for (int i = 0; i < path.Length; i++) 
			{
				_cn[i]					= getSeparatedPathes(path[i]);
			}

			return _cn;
		}

		/// <summary>
		/// Cut angle at a joint. v1 and v2 are normalized in place and summed, and the angle
		/// between that sum and dir is folded into 0 to π. When the vectors cancel, the sum is
		/// shorter than 0.0001 and π/2 is returned. For example, a sum direction of 7π/4 and dir 0
		/// give 7π/4 - π = 3π/4.
		/// </summary>
		private double getSecAng(double[] dir, double[] v1, double[] v2)
		{
			Vectmatr.vectNormal(v1);
			Vectmatr.vectNormal(v2);
			double[] _s			= Vectmatr.Vsum(v1, v2);
			if (Vectmatr.vectLength(_s) < 0.0001) 
			{
				return Math.PI / 2;
			}
			double _ang1		= ContUtil.getAbsoluteAngle(0, 0, _s[0], _s[1]);
			double _ang2		= ContUtil.getAbsoluteAngle(0, 0, dir[0], dir[1]);
			double _dAng		= _ang1 - _ang2;
			if (_dAng < 0) 
			{
				return Math.PI + _dAng;
			}
			if (_dAng > Math.PI) 
			{
				return _dAng - Math.PI;
			}
			return _dAng;
		}

		/// <summary>
		/// Start cut of cur against the tangent at the end of prev. Without prev, v1 is cur's
		/// reversed start tangent, so the two cancel and getSecAng returns π/2.
		/// </summary>
		private double getStartAng(ContBase.Contour prev, ContBase.Contour cur)
		{
			double[] _v1;
			if (prev != null) 
			{
				// The previous piece contributes the tangent at its end, the current piece the
				// tangent at its start.
				_v1				= prev.tangent(false);
			}
			else
			{
				_v1				= cur.tangent(true);
				Vectmatr.vectMulconst(_v1, _v1, -1);
			}
			double[] _v2		= cur.tangent(true);
			
			return getSecAng(_v2, _v1, _v2);
		}

		/// <summary>
		/// End cut of cur: π/2 at an open end, otherwise the start cut of next measured against
		/// cur.
		/// </summary>
		private double getEndAng(ContBase.Contour cur, ContBase.Contour next)
		{
			if (next == null) 
			{
				return Math.PI / 2;
			}
			return getStartAng(cur, next);
		}
		
		/// <summary>
		/// In assortment mode with an item, stores the assortment with m_treeA and the cover
		/// material. Every other case stores the section with m_treeSec and the profile material.
		/// The tree arrays must therefore have been refreshed by the getters first.
		/// </summary>
		private void setSectionAssortmentDataToProf(Profile prof,
			ContBase.Contour section, Assortment a)
		{
			if (a != null && m_secMode == SectionMode.ASSORTMENT_MODE) 
			{
				prof.setProfileAssortment(new ProfileAssortment(a, m_treeA));
				prof.setCoverMaterial(this.m_profMatCover);
			}
			else
			{
				prof.setSection(m_treeSec, section);
				prof.ProfileMaterial = m_profMat;
			}
		}
		/// <summary>
		/// Checks every path piece's perimeter against stock sizes and returns the first warning
		/// plus the continue question, or null. Section mode compares the profile material's _a.
		/// Assortment mode compares the assortment length and, with a cover, the cover's _a against
		/// the perimeter and its _b against the section's outer length. lookForError already
		/// required m_profMat in section mode.
		/// </summary>
		private string lookForQuestion(Profile prof, ContBase.Contour[][] pathes)
		{
			// The section's outer length is compared with the cover's second dimension.
			double _profSecLen	= prof.getSectionOuterLen();
			for (int i = 0; i < pathes.Length; i++)
			{
				for(int j = 0; j < pathes[i].Length; j++)
				{
					double _per	= pathes[i][j].getPerimeter();
					if (m_secMode == SectionMode.SECTION_MODE)
					{
						if (this.m_profMat.m_matProp._a < _per ) 
						{
							return foStrings.ID_MAT_BIG + "\r\n" + foStrings.ID_CONT;
						}
					}
					else
					{
						string _ret	= string.Empty;
						// Assortment-length and cover warnings for one piece are joined before the
						// question is appended.
						if (prof.profileAssortment.Assortment.Len < _per)
						{
							_ret	= foStrings.ID_ASSORTMENT_BIG;
						}
						if (this.m_profMatCover != null)
						{
							if (this.m_profMatCover.m_matProp._a < _per ||
								this.m_profMatCover.m_matProp._b < _profSecLen)
							{
								_ret	+= _ret.Length == 0 ? foStrings.ID_COVER_BIG : "\r\n" +
									foStrings.ID_COVER_BIG;
							}
						}
						if (_ret.Length != 0)
						{
							return _ret + "\r\n" + foStrings.ID_CONT;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Applies the dialog to m_editProf and updates it in the drawing, then repeats for every
		/// other id in m_editObjID after moving the profile onto that object's axis. It returns
		/// null in every case; m_isEdited, set only past the length question, tells createProfile
		/// whether the update happened. The profile's mode changes only when a new path was picked.
		/// </summary>
		private int[] editProfiles(string name, string code, string comment, ContBase.Contour section,
			ContBase.Contour[] path, Assortment a)
		{
			setSectionAssortmentDataToProf(this.m_editProf, section, a);
			this.m_editProf.setName(name);
			this.m_editProf.Code		= code;
			this.m_editProf.Comment		= comment;
			// Only the first path is applied to the edited profile; edit mode leaves only the
			// contour tab.
			this.m_editProf.setPath(this.m_treePath, path[0]);
			if (!m_oldPath) 
			{
				this.m_editProf.Mode	= m_pathMode;
			}
			// The length check runs before updateProfile, so declining returns without updating
			// the drawing and leaves m_isEdited false.
			string _msgLenKont		= lookForQuestion(m_editProf, new ContBase.Contour[1][] {path});
			if(_msgLenKont != null && MessageBox.Show(this, _msgLenKont, this.Text, 
				System.Windows.Forms.MessageBoxButtons.YesNo, 
				System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
			{
				return null;
			}
			// updateProfile returns the object id, negative on failure; the color is applied only
			// after success.
			int _ret		= this.m_editProf.updateProfile();
			if (_ret > -1) 
			{
				FurUtil.setColor(this.m_ctxt, this.m_editProf.ObjID,
					this.btnColor.ColorNumber, false);
				if (m_editObjID != null) 
				{
					for (int i = 0; i < m_editObjID.Count; i++) 
					{
						// Negative ids and the id just updated are skipped; the color is applied
						// only where both rebinding and updating succeed.
						if (m_editObjID[i] >= 0 && m_editObjID[i] != _ret && 
							m_editProf.setAxisFromObj(m_editObjID[i]) &&
							m_editProf.updateProfile() > -1) 
						{
							FurUtil.setColor(this.m_ctxt, this.m_editProf.ObjID,
								this.btnColor.ColorNumber, false);
						}
					}
				}
			}
			this.m_isEdited		= true;
			return null;
		}

		/// <summary>
		/// Appends a two-digit index for split profiles: name P with 7 gives P-07, with 12 gives
		/// P-12.
		/// </summary>
		private string getIdxProfName(string name, int idx)
		{
			string _idx;
			if (idx < 10) 
			{
				_idx		= "0" + idx;
			}
			else
			{
				_idx		= "" + idx;
			}
			return name + '-' + _idx;
		}
		
		/// <summary>
		/// Builds a Profile from the section, assortment, name, code and comment, with no path and
		/// ObjID -1, for callers that create the object themselves. Mode ends as OBJECT_MODE, the
		/// later of its two assignments. Slant angles come from the edited profile when there is
		/// one. Also sets the global FurnitureObject.clr3D to the chosen color.
		/// </summary>
		public Profile getProfileDialogData()
		{
			ContBase.Contour _section	= getSection();				
			Assortment _secA			= getAssortment();
			string _name				= this.cboName.Text;
			string _code				= this.edtCode.Text;
			string _comment				= this.edtComment.Text;
			Profile _prof				= new Profile(m_ctxt);
			_prof.Mode					= this.m_pathMode;
			_prof.ObjID					= -1;
			FurnitureObject.clr3D		= this.btnColor.ColorNumber;
			// Section data is applied only when one of the two sources is chosen.
			if (_section != null || _secA != null)
			{
				setSectionAssortmentDataToProf(_prof, _section, _secA);
			}
			_prof.setName(_name);
			_prof.Code					= _code;
			_prof.Comment				= _comment;
			_prof.Mode					= PathMode.OBJECT_MODE;
			if (this.m_editProf != null) 
			{
				_prof.EndSlantAngle		= this.m_editProf.EndSlantAngle;
				_prof.StartSlantAngle	= this.m_editProf.StartSlantAngle;
			}
			return _prof;
		}

		/// <summary>
		/// Creates profiles in the drawing from one Profile object reused for every piece. Returns
		/// the new ids, or null when the user declines the length warning. With split by object,
		/// each path piece becomes its own profile with cut angles from its neighbours; otherwise
		/// each whole path becomes one profile, all with the same name.
		/// </summary>
		private int[] createNewProfiles(string name, string code, string comment,
			ContBase.Contour section, ContBase.Contour[] path, Assortment a, Tform tf)
		{
			int[] _ret									= null;
			Profile _prof								= new Profile(m_ctxt);
			_prof.Mode									= this.m_pathMode;
			setSectionAssortmentDataToProf(_prof, section, a);
			_prof.Code									= code;
			_prof.Comment								= comment;
			ArithmeticParser _parser					= new ArithmeticParser();
			double _val									= _parser.Parse(this.edtAng1.Text);			
			if (!double.IsNaN(_val))
			{
				// Math.Floor truncates rather than rounds: 45.678 * 100 = 4567.8 floors to 4567,
				// giving 45.67 degrees. Values outside the open range 0 to 180 leave the profile's
				// default angle.
				double _ang								= Math.Floor(_val * 100) / 100;
				if (_ang > 0 && _ang < 180)
				{
					_prof.StartSlantAngle				= _ang * Math.PI / 180;
				}
			}
			_val										= _parser.Parse(this.edtAng2.Text);			
			if (!double.IsNaN(_val))
			{
				double _ang								= Math.Floor(_val * 100) / 100;
				if (_ang > 0 && _ang < 180)
				{
					_prof.EndSlantAngle					= _ang * Math.PI / 180;
				}
			}
			if (this.chBoxByObj.Checked) 
			{
				// Split pieces no longer match a tree contour, so a contour path is stored in
				// OBJECT_MODE.
				if (this.m_pathMode == PathMode.CONTOUR_MODE) 
				{
					_prof.Mode							= PathMode.OBJECT_MODE;
				}
				int	_number							= 1;
				List<int> _profObjId				= new List<int>();
				// All pieces of all paths are checked before any profile is created, so declining
				// creates nothing.
				ContBase.Contour[][] _cnt			= separatePathes(path);
				string _msgLenKont					= lookForQuestion(_prof, _cnt);
				if(_msgLenKont != null && MessageBox.Show(this, _msgLenKont, this.Text, 
					System.Windows.Forms.MessageBoxButtons.YesNo, 
					System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
				{
					return null;
				}
				for (int i = 0; i < _cnt.Length; i++) 
				{
					for (int j = 0; j < _cnt[i].Length; j++) 
					{
						// ObjID is reset to -1 before each piece, as for a new profile.
						_prof.ObjID					= -1;
						// Naming: a single piece overall keeps the plain name; otherwise a counter
						// running across all paths numbers the pieces, e.g. three pieces get -01,
						// -02 and -03.
						if (_cnt.Length == 1 && _cnt[i].Length == 1) 
						{
							_prof.setName(name);
						}
						else
						{
							_prof.setName(getIdxProfName(name, _number));
						}
						_number++;
						_prof.setPath((string[]) null, _cnt[i][j]);

						// For the first piece j - 1 is out of range, and the catch picks the
						// neighbour instead: the last piece of a closed path, or none for an open
						// path, giving π/2.
						try 
						{
							_prof.StartSlantAngle			= this.getStartAng(
								_cnt[i][j - 1], _cnt[i][j]);
						}
						catch (Exception)
						{
							if (path[i].Complete) 
							{
								_prof.StartSlantAngle		= this.getStartAng(
									_cnt[i][_cnt[i].Length - 1], _cnt[i][j]);
							}
							else
							{
								_prof.StartSlantAngle		= this.getStartAng(
									null, _cnt[i][j]);
							}
						}
						
						// Likewise the last piece has no j + 1: a closed path wraps to the first
						// piece, an open one gets π/2.
						try 
						{
							_prof.EndSlantAngle				= this.getEndAng(
								_cnt[i][j],_cnt[i][j + 1]);
						}
						catch (Exception)
						{
							if (path[i].Complete) 
							{
								_prof.EndSlantAngle			= this.getEndAng(_cnt[i][j],
									_cnt[i][0]);
							}
							else
							{
								_prof.EndSlantAngle			= this.getEndAng(
									_cnt[i][j], null);
							}
						}
						// Each createProfile call adds one object and returns its id.
						_profObjId.Add(_prof.createProfile(tf));
					}
				}
				_ret						= _profObjId.ToArray();
			}
			else
			{
				// Without splitting, the paths are checked as one group, and each path becomes one
				// profile tagged with m_treePath.
				string _msgLenKont		= lookForQuestion(_prof, new ContBase.Contour[1][] {path});
				if(!string.IsNullOrEmpty(_msgLenKont) && MessageBox.Show(this, _msgLenKont, this.Text, 
					System.Windows.Forms.MessageBoxButtons.YesNo, 
					System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
				{
					return null;
				}
				_ret					= new int[path.Length];
				_prof.setName(name);
				for (int i = 0; i < path.Length; i++) 
				{
					_prof.setPath(this.m_treePath, path[i]);
					_ret[i] = _prof.createProfile(tf);
				}
			}

			return _ret;
		}

		/// <summary>
		/// Collects the choices, validates them and reports every problem at once before touching
		/// the drawing. It then corrects the mirror for board paths and creates or edits with the
		/// chosen color. The drawing color is swapped for the profile color and redraw is paused
		/// during the work; both are restored afterwards. Returns the created ids or null.
		/// </summary>
		private int[] insertProfile()
		{
			ContBase.Contour _section	= getSection();				
			Assortment _secA			= getAssortment();
			ContBase.Contour[] _path	= getPath();
			Tform _tform				= getTform();

			string _name				= this.cboName.Text;
			string _code				= this.edtCode.Text;
			string _comment				= this.edtComment.Text;
			string _error				= lookForError(_path, _secA, _section, _name, _code);
			if (!string.IsNullOrEmpty(_error))
			{
				MessageBox.Show(this, _error, this.Text,
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Exclamation);
				return null;
			}

			// Mirror correction changes only the copies returned by the getters above.
			correctSectionMirror(_section, _path, _secA);
			FurnitureObject.clr3D		= this.btnColor.ColorNumber;
			// setColor returns the previous color, which is restored after creation.
			int _oldColor				= bCAD.setColor(FurnitureObject.clr3D);
            
			bCAD.enableRedraw(false);
			int[] _prObjID				= null;
			if (m_editMode) 
			{
				_prObjID				= editProfiles(_name, _code, _comment, _section, _path, _secA);
			}
			else
			{
				_prObjID				= createNewProfiles(_name, _code, _comment, 
					_section, _path, _secA, _tform);
			}

			bCAD.setColor(_oldColor);
			bCAD.enableRedraw(true);
			return _prObjID;
		}
		
		/// <summary>
		/// Runs the insert and decides what follows. New profiles outside board mode are built in
		/// temporary mode. A null result ends here unless an edit was applied; then an undo step is
		/// counted, the state fixed, and either the modal dialog closes or the next profile to edit
		/// is picked. Several ids become one group. Contour and object paths then prepare edtInsert
		/// for placement.
		/// </summary>
		private void createProfile()
		{
			// Temporary mode wraps only creation of new profiles outside board mode, and again the
			// grouping below; it is switched off right after each.
			bool _temp	= !this.m_editMode && !(this.m_pathMode == PathMode.BOARD_MODE);
			if (_temp)
			{
				bCAD.setTemp(true);
			}
			int[] _objIndx	= insertProfile();
			bCAD.setTemp(false);
			if (_objIndx == null) 
			{
				if (!m_editMode || !m_isEdited) 
				{
					return;
				}
				this._undoSteps++;
				this._redoSteps	= 0;

				bCAD.fixState(0);
				this.PreviewShow(false);
				// A modal dialog simply closes with OK; a modeless one continues with the next
				// pick.
				if (this.Modal)
				{
					this.DialogResult = DialogResult.OK;
					return;
				}
				// Lets the user pick the next profile to edit; picking none closes the dialog as a
				// cancel.
				Profile _prof	= bProfile.pickProfile(m_ctxt);
				if (_prof == null)
				{
					this.butExit_click(butExit, EventArgs.Empty);
					return;
				}
				setEditProfile(_prof, null);
				PreviewShow(true);
				return;
			}
			// Several objects, from split pieces or several paths, are grouped so that placement
			// moves one object.
			if (_objIndx.Length > 1) 
			{
				if (_temp)
				{
					bCAD.setTemp(true);
				}
				_objIndx		= new int[] {bCAD.makeGroup(_objIndx)};
				bCAD.setTemp(false);
			}
			// The used name joins the combo's history.
			this.cboName.addString();
			
			if (this.m_pathMode == PathMode.CONTOUR_MODE || this.m_pathMode == PathMode.OBJECT_MODE)
			{
                this.edtInsert = new InsertObjectMulti(m_ctxt);
				ContBase.Contour[] _path	= this.getPath();
				// Base points come from the first path, read again with getPath after creation.
				double[] _stP				= _path[0].StartPoint;
				double[] _bP				= _path[0].MainContour.BeginPoint;
				double[] _eP				= _path[0].MainContour.EndPoint;
				double[][] _basePoints;
				// Base points for placement: the start point, plus the main contour's begin and
				// end points where they differ from it by more than 0.001. For example, start
				// equal to begin but not to end gives {start, end}; all three different give three
				// points.
				if (Vectmatr.inEpsilon(_stP, _bP, 0.001)) 
				{
					if (Vectmatr.inEpsilon(_stP, _eP, 0.001)) 
					{
						_basePoints			= new double[1][] {_stP};
					}
					else
					{
						_basePoints			= new double[2][] {_stP, _eP};
					}
				}
				else if (Vectmatr.inEpsilon(_stP, _eP, 0.001))
				{
					if (Vectmatr.inEpsilon(_stP, _bP, 0.001)) 
					{
						_basePoints			= new double[1][] {_stP};
					}
					else
					{
						_basePoints			= new double[2][] {_stP, _bP};
					}
				}
				else
				{
					_basePoints				= new double[3][] {_stP, _bP, _eP};
				}

				// The eight corners of the new objects' bounding box follow the base points as
				// further base points.
				double[] _min				= new double[3];
				double[] _max				= new double[3];
				bCAD.getObjectsBound(_objIndx, _min, _max);
				int _len					= _basePoints.Length;
				// _arr holds the base points first and the eight box corners after them.
				double[][] _arr				= new double[_len + 8][];
				for (int i = 0; i < _len; i++) 
				{
					_arr[i]					= _basePoints[i];
				}
				drarebex.geom.g3D.Point[] _p		= new drarebex.geom.g3D.Point[8];
				_p[0]						= new drarebex.geom.g3D.Point(_min[0], _min[1], _min[2]);
				_p[1]						= new drarebex.geom.g3D.Point(_max[0], _min[1], _min[2]);
				_p[2]						= new drarebex.geom.g3D.Point(_max[0], _max[1], _min[2]);
				_p[3]						= new drarebex.geom.g3D.Point(_min[0], _max[1], _min[2]);
				_p[4]						= new drarebex.geom.g3D.Point(_min[0], _min[1], _max[2]);
				_p[5]						= new drarebex.geom.g3D.Point(_max[0], _min[1], _max[2]);
				_p[6]						= new drarebex.geom.g3D.Point(_max[0], _max[1], _max[2]);
				_p[7]						= new drarebex.geom.g3D.Point(_min[0], _max[1], _max[2]);
				for (int i = 0; i < 8; i++) 
				{
					_arr[_len + i]			= _p[i].Triplet;
				}
				
				this.edtInsert.BasePointsLayersList.LoadData(_arr);
                bCAD.toTempBuf(_objIndx);
				this.edtInsert.ObjsID		= _objIndx;
				Tform _tf;
				// Contour paths place in the UCS when by-view is checked; object paths use the
				// picked objects' transform, or the current view when none is stored.
				if (m_pathMode == PathMode.CONTOUR_MODE)
				{
					this.edtInsert.ByUCS	= chBoxByView.Checked;
					_tf						= new Tform();
				}
				else
				{
					this.edtInsert.ByUCS	= false;
					if (this.m_bCAD_Path_tf != null) 
					{
						_tf					= drarebex.geom.g3D.TformExt.TformDouble(this.m_bCAD_Path_tf, false);
					}
					else
					{
						_tf					= bCAD.getViewTform();
					}
				}
				edtInsert.CoordinateSystemUser = new drarebex.geom.g3D.CoordinateSystem(_tf, true);
				this.edtInsert.Copy			= true;
				this.edtInsert._profile		= true;
				this.edtInsert.StatusString	= foStrings.ID_GET_INSERT_POINT;
                // Placement happens after the dialog has closed with OK and InsertState 1. Board
                // profiles instead stay where they were created once the state is fixed.
                InsertState = 1;
                DialogResult = DialogResult.OK;
                this.Close();
            }
			else
			{
				bCAD.fixState(0);
			}
		}

		/// <summary>
		/// Configures edtSelObj to pick a single simple or figured board with a frame, sets
		/// InsertState to 2 and closes with OK, leaving the picking to the code that handles that
		/// state.
		/// </summary>
		private void butSelPanel_click (object source, EventArgs e)
		{
            edtSelObj = new SelObjs(m_ctxt, true);
			edtSelObj.MsgObjectFirst	= foStrings.ID_SEL_BOARD;
			edtSelObj.SingeObjectSelect	= true;
			edtSelObj.DontAsk			= false;
			edtSelObj.UseFrame			= true;
            edtSelObj.ObjectsType       = CyteRel.bCAD4.bCAD.pickAll;
			edtSelObj.ObjectGuids = new Guid[] { StdGuids.SimpleBoardGuid, StdGuids.FiguredBoardGuid };
			this.InsertState			= 2;
            DialogResult				= DialogResult.OK;
			this.Close();
		}
		
		/// <summary>
		/// Clicks are ignored until a board has been picked.
		/// </summary>
		private void picBoxBoard_mouseDown (object source,
			System.Windows.Forms.MouseEventArgs e)
		{
			if (this.m_board == null) 
			{
				return;
			}
			
			this.selectBoardEdge(e.X, e.Y);
		}

		/// <summary>
		/// First-activation setup with tree redraw paused. It expands the tree roots, then loads
		/// either the edited profile or the saved state, with both angles at 90. Finally it points
		/// the face preview at the profile material or at the assortment's look according to
		/// m_secMode.
		/// </summary>
		public virtual void FormActivate()
		{
			this.tVAssortment.BeginUpdate();
			this.tVSection.BeginUpdate();
			this.tVPath.BeginUpdate();
			this.tVAssortment.Nodes[0].Expand();
			this.tVSection.Nodes[0].Expand();
			this.tVPath.Nodes[0].Expand();
            if (m_editMode)
				this.setEditProfile(m_editProf, this.m_editObjID);
			else
			{
				readData();
                char _delim = drarebex.util.Round.delimeter();
				this.edtAng1.Text = drarebex.util.Round.round(90.0, 2, _delim, false);
				this.edtAng2.Text = drarebex.util.Round.round(90.0, 2, _delim, false);
			}

			if (this.m_secMode == SectionMode.SECTION_MODE)
			{
				this.m_profMat = this.selProfMat.getMaterial();
				this.setPreviewMaterial(m_profMat);
			}
			else if (this.m_secMode == SectionMode.ASSORTMENT_MODE)
			{
				Assortment _a		= this.getAssortment();
				this.resetAssortmentPreviewMaterial(_a);
			}
			this.tVPath.EndUpdate();
			this.tVSection.EndUpdate();
			this.tVAssortment.EndUpdate();
		}
		
		/// <summary>
		/// True until the first activation; setEditProfile and chBoxByObj_checkedChanged use it to
		/// tell whether the form is ready.
		/// </summary>
		private bool _firstActivate = true;
		protected override void OnActivated(EventArgs e)
		{
			// Cleared before FormActivate, so setEditProfile, called from it, fills the values
			// instead of only reshaping the form.
			if (_firstActivate)
			{
				_firstActivate = false;
				FormActivate();
			}
			base.OnActivated(e);

			// Every activation reapplies the favourites choice from settings to the name combo and
			// the check box icon.
			cboName.UseTextChanged = chkFavorite.Checked = ProfileSettings.Default.ProfileUseFavorites;
			chkFavorite.Image = chkFavorite.Checked ? 
                Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;
		}

		/// <summary>
		/// Shows or hides the three preview windows together. Shown windows are disabled so they
		/// take no input, and they are moved beside the dialog.
		/// </summary>
		public void PreviewShow(bool show)
		{
			if (show) 
			{
				m_previewPath.Show();
				m_previewSec.Show();
                faceView.Show();
                m_previewPath.Enabled		= false;
				m_previewSec.Enabled		= false;
                faceView.Enabled = false;
                this.setPreviewLocation();
            }
			else
			{
				m_previewPath.Hide();
				m_previewSec.Hide();
                faceView.Hide();
			}
		}
		
		protected override void OnShown(EventArgs e)
		{
            // The previews appear with the dialog only when the preview toggle was left on.
            PreviewShow(this.butPreviewSec.Checked);
			base.OnShown(e);
		}

		/// <summary>
		/// writeData runs on every close, OK or cancel, before the previews are hidden.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			writeData();
			PreviewShow(false);

            ProfileSettings.Default.ProfileUseFavorites = chkFavorite.Checked;
            ProfileSettings.Default.Save();
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Focusing the button first makes an angle box that still has focus raise Leave, so
		/// edtAng_leave has checked its text and set m_allOK before m_allOK is read.
		/// </summary>
		private void butInsert_click (object source, EventArgs e)
		{
			this.butInsert.Focus();
            if (!m_allOK) 
			{
				return;
			}
			createProfile();
		}
		
		/// <summary>
		/// The path mode is the tab position plus one, so the order of tabCont, tabBoard and tabObj
		/// must match PathMode. By-view applies only to contour paths; the path preview is switched
		/// off for other modes and back on for contour paths when previews are on. Ends by
		/// refreshing the path display through chBoxByObj_checkedChanged.
		/// </summary>
		private void tabCtrl_selectedIndexChanged(object source, EventArgs e)
		{
			m_pathMode = (PathMode) (tabCtrl.SelectedIndex + 1);

			if (m_pathMode != PathMode.CONTOUR_MODE)
			{
				chBoxByView.Enabled	= false;
				if (m_previewPath != null && m_previewPath.Visible) 
				{
					m_previewPath.setUsed(false);
				}
			}
			else
			{
				chBoxByView.Enabled	= true;
				if (this.butPreviewSec.Checked) 
				{
					m_previewPath.setUsed(true);
				}
			}

			chBoxByObj_checkedChanged(source, e);
		}
		
		/// <summary>
		/// Configures edtSelObj to pick any number of objects of the pickElarc and pickXpline types
		/// with a frame, sets InsertState to 6 and closes with OK.
		/// </summary>
		private void butSelObj_click(object source, EventArgs e)
		{
            edtSelObj = new SelObjs(m_ctxt, false);
			edtSelObj.MsgObjectFirst	= foStrings.ID_SEL_OBJ_LINES;
			edtSelObj.SingeObjectSelect	= false;
			edtSelObj.DontAsk			= false;
			edtSelObj.UseFrame			= true;
            edtSelObj.ObjectsType       = CyteRel.bCAD4.bCAD.pickElarc + CyteRel.bCAD4.bCAD.pickXpline;
			this.InsertState			= 6;
            DialogResult				= DialogResult.OK;
            this.Close();
        }

		private void butExit_click (object source, EventArgs e)
		{
            this.DialogResult = DialogResult.Cancel;
            this.Close();           
        }

		/// <summary>
		/// When switched on, loads the section preview with the current section or assortment
		/// section, unmirrored, and in contour mode the path preview with the first path; then
		/// shows or hides all previews. The contours are copies from the getters, so clearing their
		/// mirror flags leaves the check boxes alone.
		/// </summary>
		private void butPreviewSec_checkedChanged (object source, EventArgs e)
		{
			if (this.butPreviewSec.Checked) 
			{
				ContBase.Contour _section		= null;
				if (m_secMode == SectionMode.SECTION_MODE)
				{
					_section					= getSection();
				}
				else
				{
					Assortment a				= getAssortment();
					if (a != null)
					{
						_section				= a.SectionContour;
					}
				}
				if (_section != null)
				{
					_section.MirrorX			= false;
					_section.MirrorY			= false;
				}
				m_previewSec.setContour(_section);
				if (m_pathMode == PathMode.CONTOUR_MODE) 
				{
					ContBase.Contour[] _path	= getPath();
					if (_path == null) 
					{
						m_previewPath.setContour((ContBase.Contour) null);
					}
					else
					{
						m_previewPath.setContour(_path[0], chBoxByObj.Checked);
					}
				}
			}
			PreviewShow(this.butPreviewSec.Checked);
			return;
		}
		
		/// <summary>
		/// Clears search marks, sets m_secMode from the open tab and refreshes the preview through
		/// the matching after-select handler. It is also wired to EnabledChanged, so enabling or
		/// disabling the tab control refreshes as well; any other tab throws.
		/// </summary>
		private void tabCtrlSec_selectedIndexChanged(object source, EventArgs e)
		{
			OnCancelSearch(null, EventArgs.Empty);
			if (this.tabCtrlSec.SelectedTab == this.tabPageBySec)
			{
				m_secMode		= SectionMode.SECTION_MODE;
				this.tVSection_afterSelect(tVSection, new TreeViewEventArgs(tVSection.SelectedNode));
				return;
			}
			if (this.tabCtrlSec.SelectedTab == this.tabPageByA)
			{
				m_secMode		= SectionMode.ASSORTMENT_MODE;
				this.tVAssortment_afterSelect(tVAssortment, new TreeViewEventArgs(tVAssortment.SelectedNode));
				return;
			}
			throw new ApplicationException("Unknown tab page");
		}
		
		/// <summary>
		/// Refreshes the section preview and face image only while the section tab is open and the
		/// preview is visible; the section is shown unmirrored.
		/// </summary>
		private void tVSection_afterSelect(object source,
			TreeViewEventArgs e)
		{
			if (this.tabCtrlSec.SelectedTab != this.tabPageBySec)
			{
				return;
			}
			if (m_previewSec != null && m_previewSec.Visible) 
			{
				ContBase.Contour _section	= getSection();
				if (_section != null) 
				{
					_section.MirrorX	= false;
					_section.MirrorY	= false;
				}
				m_previewSec.setContour(_section);
				this.setPreviewMaterial(this.m_profMat);
			}
			return;
		}

		/// <summary>
		/// The same for the assortment tab; the face image follows the cover or the assortment.
		/// </summary>
		private void tVAssortment_afterSelect (object source, TreeViewEventArgs e)
		{
			if (this.tabCtrlSec.SelectedTab != this.tabPageByA)
			{
				return;
			}
			if (m_previewSec != null && m_previewSec.Visible) 
			{
				Assortment _a		= this.getAssortment();
				if (_a == null) 
				{
					m_previewSec.setContour((ContBase.Contour) null);
				}
				else
				{
					ContBase.Contour _section	= _a.SectionContour;
					_section.MirrorX	= false;
					_section.MirrorY	= false;
					m_previewSec.setContour(_section);
				}
				this.resetAssortmentPreviewMaterial(_a);
			}
			return;
		}

		/// <summary>
		/// Refreshes the path preview from the first path, split by object when that box is
		/// checked.
		/// </summary>
		private void tVPath_afterSelect (object source, TreeViewEventArgs e)
		{
			if (m_previewPath != null && m_previewPath.Visible) 
			{
				ContBase.Contour[] _path	= this.getPath();
				if (_path == null) 
				{
					m_previewPath.setContour((ContBase.Contour) null);
					return;
				}
				m_previewPath.setContour(_path[0], chBoxByObj.Checked);
			}
			return;
		}
		
		/// <summary>
		/// Closing any preview window unchecks the toggle, whose handler then hides all of them.
		/// </summary>
		private void previewSec_closing(object source, System.ComponentModel.CancelEventArgs e)
		{
			this.butPreviewSec.Checked = false;
		}

        /// <summary>
        /// A new cover material replaces the assortment's own look in the face preview.
        /// </summary>
        private void selCoverMat_matChangeEvent(object source, EventArgs e)
        {
			this.m_profMatCover			= this.selCoverMat.getMaterial();
			Assortment a				= getAssortment();
			resetAssortmentPreviewMaterial(a);
		}

		/// <summary>
		/// Face image precedence: the cover material's face, else the assortment's visual
		/// properties, else none.
		/// </summary>
		private void resetAssortmentPreviewMaterial(Assortment a)
		{
			if (this.m_profMatCover != null)
			{
				setPreviewMaterial(m_profMatCover);
			}
			else if(a != null)
			{
				faceView.setImageVP(a.visualProp);
			}
			else
			{
				faceView.setImageVP(null);
			}
		}

		/// <summary>
		/// A null material switches the face preview off; a material without properties leaves the
		/// current image.
		/// </summary>
		private void setPreviewMaterial(Material mat)
		{
			if (mat == null)
			{
				this.faceView.setUsed(false);
				return;
			}
			if (mat.HaveMaterialProp)
			{
				this.faceView.setImageVP(mat.m_matProp.face);
			}
		}

		private void selProfMat_matChangeEvent(object source, EventArgs e)
		{
            this.m_profMat = this.selProfMat.getMaterial();
			this.setPreviewMaterial(m_profMat);
		}

		/// <summary>
		/// Redraws the path preview or the picked-object picture after the split option or the path
		/// tab changes; ignored before the first activation.
		/// </summary>
		private void chBoxByObj_checkedChanged(object source, EventArgs e)
		{
			if (this._firstActivate)
			{
				return;
			}
			if (this.tabCtrl.SelectedTab == this.tabCont)
			{
				this.tVPath_afterSelect(source, new TreeViewEventArgs(tVPath.SelectedNode));
				return;
			}
			if (this.tabCtrl.SelectedTab == this.tabObj)
			{
				fo.util.Utils.drawProfile(m_bCAD_Path, this.picBox_bCAD_Path, chBoxByObj.Checked);
			}
		}

		/// <summary>
		/// Validates an angle box when focus leaves it. The text may be an arithmetic expression;
		/// the value is cut to two decimals and accepted only strictly between 0 and 180, so 89.999
		/// becomes 89.99 while 0 or 200 fail. In edit mode a valid value goes straight into the
		/// edited profile in radians. A failure keeps focus in the box with its text selected and
		/// shows an error icon.
		/// </summary>
		private void edtAng_leave(object source, EventArgs e)
		{
			TextBox _tb					= (TextBox) source;
			string _text				= _tb.Text;
			// m_allOK is cleared first and set again only when the text passes.
			m_allOK						= false;
			ArithmeticParser _parser	= new ArithmeticParser();
			double _val					= _parser.Parse(_text);			
			if (!double.IsNaN(_val))
			{
                double _ang = Math.Floor(_val * 100) / 100;
                if (_ang > 0 && _ang < 180)
                {
					if (m_editMode) 
					{
                        if (_tb == edtAng1)
                        {
                            m_editProf.StartSlantAngle = _ang * Math.PI / 180;
                        }
                        else if (_tb == edtAng2)
                        {
                            m_editProf.EndSlantAngle = _ang * Math.PI / 180;
                        }
                        else
                        {
                            throw new ApplicationException("Unknown edit control");
                        }
					}

                    m_allOK = true;
                    // The box then shows the accepted value rounded to two places.
                    _tb.Text = drarebex.util.Round.round(_ang, 2);
                }
			}
			string _error	= string.Empty;
			if (!m_allOK)
			{
				ActiveControl = _tb;
				_tb.SelectAll();
				_error		= foStrings.ID_ERR_ANG;
			}
			this.errorProvider.SetError(_tb, _error);
		}

		private void edit_enter (object source, EventArgs e)
		{
			((TextBox) source).SelectAll();
		}

		/// <summary>
		/// Opens the auto-code settings modally with m_autoCodeParam and the prefix list file
		/// AutoNumPref.dat from the user data folder.
		/// </summary>
		private void butCodeParam_click (object source, EventArgs e)
		{
			AutoCode.ConstCodePartForm _dialog	= new ConstCodePartForm();
			_dialog.setPrefixFileName(baseDir.getUserDataDir() + "AutoNumPref.dat");
			_dialog.setAutoCodeParam(this.m_autoCodeParam);
            fo.util.Utils.setModalFormLocation(_dialog, this);
            _dialog.ShowDialog(this);
		}

		/// <summary>
		/// Fills the code box with the prefix for the configured prefix type followed by the
		/// current index, then advances the index and wraps to 1 past MaxCodeIndex. For example,
		/// MaxCodeIndex 999 and index 999 use 999 and leave 1. Prefix types other than the two
		/// handled throw.
		/// </summary>
		private void butNextCode_click (object source, EventArgs e)
		{
			if (this.m_autoCodeParam == null) 
			{
				return;
			}
			string _prefix;
			if (this.m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.Identical) 
			{
				_prefix	= this.m_autoCodeParam.prefixIdentical;
			}
			else if (this.m_autoCodeParam.codePrefixType == CodePrefixTypeEnum.SeparateByDetail) 
			{
				_prefix	= this.m_autoCodeParam.prefixProfile;
			}
			else
			{
				throw new ApplicationException();
			}
			this.edtCode.Text	= _prefix + this.m_autoCodeParam.getStringCodeRepresentation(this.m_autoCodeParam.firstIndex);
			this.m_autoCodeParam.firstIndex++;
			if (this.m_autoCodeParam.MaxCodeIndex < this.m_autoCodeParam.firstIndex)
			{
				this.m_autoCodeParam.firstIndex	= 1;
			}
		}
		
		/// <summary>
		/// Stacks the previews down the right side of the dialog. The section window sits level
		/// with the dialog's top, at the x of the screen point for (Width, Height) less the frame
		/// border and 5 pixels. The path window goes under it and the face window under that, each
		/// one frame border lower.
		/// </summary>
		public virtual void setPreviewLocation()
		{
				if (this.m_previewSec != null)
				{
					Point _fr		= this.PointToScreen(new Point(this.Width, this.Height));
					_fr.X			-= new Point(SystemInformation.FixedFrameBorderSize).X + 5;
					_fr.Y			= this.Location.Y;
					this.m_previewSec.Location = _fr;
				}
				if (this.m_previewPath != null && this.m_previewSec != null)
				{
					Point _pr		= this.m_previewSec.Location;
					_pr.Y			+= this.m_previewSec.Height;
					_pr.Y			+= new Point(SystemInformation.FixedFrameBorderSize).Y;
					this.m_previewPath.Location = _pr;
				}
				if (this.faceView != null && this.m_previewPath != null)
				{
					Point _fa		= this.m_previewPath.Location;
					_fa.Y			+= this.m_previewPath.Height;
					_fa.Y			+= new Point(SystemInformation.FixedFrameBorderSize).Y;
					this.faceView.Location = _fa;
                }
			}

		/// <summary>
		/// Also wired to Resize, so the previews follow both moves and size changes.
		/// </summary>
		private void InsertProfile_Move(object sender, EventArgs e)
		{
			setPreviewLocation();
		}
			
		/// <summary>
		/// Creates the controls, applies the localized resources and attaches the handlers that
		/// connect the controls to the methods above.
		/// </summary>
		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertProfile));
			this.selProfMat = new fo.ui.SelectMatCtrl(false);
			this.selCoverMat = new fo.ui.SelectMatCtrl(false);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.grBoxSection = new System.Windows.Forms.GroupBox();
			this.butNextCode = new System.Windows.Forms.Button();
			this.edtAng2 = new System.Windows.Forms.TextBox();
			this.lblAng2 = new System.Windows.Forms.Label();
			this.edtAng1 = new System.Windows.Forms.TextBox();
			this.lblAng1 = new System.Windows.Forms.Label();
			this.butMirrorVert = new System.Windows.Forms.CheckBox();
			this.butMirrorHorz = new System.Windows.Forms.CheckBox();
			this.edtCode = new System.Windows.Forms.TextBox();
			this.cboName = new fo.ui.ComboBoxEx();
			this.lblName = new System.Windows.Forms.Label();
			this.tabCtrlSec = new System.Windows.Forms.TabControl();
			this.tabPageByA = new System.Windows.Forms.TabPage();
			this.edtComment = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.chkFavorite = new System.Windows.Forms.CheckBox();
			this.lblProfCover = new System.Windows.Forms.Label();
			this.tVAssortment = new System.Windows.Forms.TreeView();
			this.imgListTv = new System.Windows.Forms.ImageList(this.components);
			this.lblCode = new System.Windows.Forms.Label();
			this.tabPageBySec = new System.Windows.Forms.TabPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblCodeSections = new System.Windows.Forms.Label();
			this.lblMaterial = new System.Windows.Forms.Label();
			this.tVSection = new System.Windows.Forms.TreeView();
			this.grBoxPath = new System.Windows.Forms.GroupBox();
			this.butPreviewSec = new System.Windows.Forms.CheckBox();
			this.chBoxByView = new System.Windows.Forms.CheckBox();
			this.chBoxByObj = new System.Windows.Forms.CheckBox();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabCont = new System.Windows.Forms.TabPage();
			this.tVPath = new System.Windows.Forms.TreeView();
			this.tabBoard = new System.Windows.Forms.TabPage();
			this.picBoxBoard = new System.Windows.Forms.PictureBox();
			this.lblCont = new System.Windows.Forms.Label();
			this.butSelPanel = new System.Windows.Forms.Button();
			this.tabObj = new System.Windows.Forms.TabPage();
			this.picBox_bCAD_Path = new System.Windows.Forms.PictureBox();
			this.butSelObj = new System.Windows.Forms.Button();
			this.butInsert = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnColor = new bCAD_Controls.ColorNumberButton();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.butExit = new System.Windows.Forms.Button();
			this.btnCancelSearch = new System.Windows.Forms.Button();
			this.btnSearchBinding = new System.Windows.Forms.Button();
			this.butCodeParam = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnRedo = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.grBoxSection.SuspendLayout();
			this.tabCtrlSec.SuspendLayout();
			this.tabPageByA.SuspendLayout();
			this.tabPageBySec.SuspendLayout();
			this.grBoxPath.SuspendLayout();
			this.tabCtrl.SuspendLayout();
			this.tabCont.SuspendLayout();
			this.tabBoard.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxBoard)).BeginInit();
			this.tabObj.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox_bCAD_Path)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// selProfMat
			// 
			this.selProfMat.AccessibleDescription = null;
			this.selProfMat.AccessibleName = null;
			resources.ApplyResources(this.selProfMat, "selProfMat");
			this.selProfMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selProfMat, resources.GetString("selProfMat.Error"));
			this.selProfMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selProfMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selProfMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selProfMat, ((int)(resources.GetObject("selProfMat.IconPadding"))));
			this.selProfMat.MaterialType = 3;
			this.selProfMat.Name = "selProfMat";
			this.selProfMat.ShortNames = false;
			this.selProfMat.ShowBackMatNode = false;
			this.selProfMat.ShowDeleteButton = false;
			this.selProfMat.ShowDeleteNode = true;
			this.selProfMat.ShowFaceMatNode = false;
			this.selProfMat.ShowKeepCurrentNode = false;
			this.selProfMat.ShowMaterialList = true;
			this.selProfMat.ShowSelectTexture = false;
			this.selProfMat.ShowThickness = true;
			this.selProfMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selProfMat, resources.GetString("selProfMat.ToolTip"));
			this.selProfMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selProfMat.MatChangeEvent += new System.EventHandler(this.selProfMat_matChangeEvent);
			// 
			// selCoverMat
			// 
			this.selCoverMat.AccessibleDescription = null;
			this.selCoverMat.AccessibleName = null;
			resources.ApplyResources(this.selCoverMat, "selCoverMat");
			this.selCoverMat.BackgroundImage = null;
			this.errorProvider.SetError(this.selCoverMat, resources.GetString("selCoverMat.Error"));
			this.selCoverMat.FormCaption = "Select material";
			this.errorProvider.SetIconAlignment(this.selCoverMat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("selCoverMat.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.selCoverMat, ((int)(resources.GetObject("selCoverMat.IconPadding"))));
			this.selCoverMat.MaterialType = 4;
			this.selCoverMat.Name = "selCoverMat";
			this.selCoverMat.ShortNames = false;
			this.selCoverMat.ShowBackMatNode = false;
			this.selCoverMat.ShowDeleteButton = true;
			this.selCoverMat.ShowDeleteNode = true;
			this.selCoverMat.ShowFaceMatNode = false;
			this.selCoverMat.ShowKeepCurrentNode = false;
			this.selCoverMat.ShowMaterialList = true;
			this.selCoverMat.ShowSelectTexture = false;
			this.selCoverMat.ShowThickness = true;
			this.selCoverMat.TextureAngle = 0;
			this.toolTip.SetToolTip(this.selCoverMat, resources.GetString("selCoverMat.ToolTip"));
			this.selCoverMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selCoverMat.MatChangeEvent += new System.EventHandler(this.selCoverMat_matChangeEvent);
			// 
			// splitContainer1
			// 
			this.splitContainer1.AccessibleDescription = null;
			this.splitContainer1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.BackgroundImage = null;
			this.errorProvider.SetError(this.splitContainer1, resources.GetString("splitContainer1.Error"));
			this.splitContainer1.Font = null;
			this.errorProvider.SetIconAlignment(this.splitContainer1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.splitContainer1, ((int)(resources.GetObject("splitContainer1.IconPadding"))));
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AccessibleDescription = null;
			this.splitContainer1.Panel1.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.BackgroundImage = null;
			this.splitContainer1.Panel1.Controls.Add(this.grBoxSection);
			this.errorProvider.SetError(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.Error"));
			this.splitContainer1.Panel1.Font = null;
			this.errorProvider.SetIconAlignment(this.splitContainer1.Panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer1.Panel1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.splitContainer1.Panel1, ((int)(resources.GetObject("splitContainer1.Panel1.IconPadding"))));
			this.toolTip.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AccessibleDescription = null;
			this.splitContainer1.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.BackgroundImage = null;
			this.splitContainer1.Panel2.Controls.Add(this.grBoxPath);
			this.errorProvider.SetError(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.Error"));
			this.splitContainer1.Panel2.Font = null;
			this.errorProvider.SetIconAlignment(this.splitContainer1.Panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitContainer1.Panel2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.splitContainer1.Panel2, ((int)(resources.GetObject("splitContainer1.Panel2.IconPadding"))));
			this.toolTip.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
			this.toolTip.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
			// 
			// grBoxSection
			// 
			this.grBoxSection.AccessibleDescription = null;
			this.grBoxSection.AccessibleName = null;
			resources.ApplyResources(this.grBoxSection, "grBoxSection");
			this.grBoxSection.BackgroundImage = null;
			this.grBoxSection.Controls.Add(this.butNextCode);
			this.grBoxSection.Controls.Add(this.edtAng2);
			this.grBoxSection.Controls.Add(this.lblAng2);
			this.grBoxSection.Controls.Add(this.edtAng1);
			this.grBoxSection.Controls.Add(this.lblAng1);
			this.grBoxSection.Controls.Add(this.butMirrorVert);
			this.grBoxSection.Controls.Add(this.butMirrorHorz);
			this.grBoxSection.Controls.Add(this.edtCode);
			this.grBoxSection.Controls.Add(this.cboName);
			this.grBoxSection.Controls.Add(this.lblName);
			this.grBoxSection.Controls.Add(this.tabCtrlSec);
			this.errorProvider.SetError(this.grBoxSection, resources.GetString("grBoxSection.Error"));
			this.grBoxSection.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxSection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxSection.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxSection, ((int)(resources.GetObject("grBoxSection.IconPadding"))));
			this.grBoxSection.Name = "grBoxSection";
			this.grBoxSection.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxSection, resources.GetString("grBoxSection.ToolTip"));
			// 
			// butNextCode
			// 
			this.butNextCode.AccessibleDescription = null;
			this.butNextCode.AccessibleName = null;
			resources.ApplyResources(this.butNextCode, "butNextCode");
			this.butNextCode.BackgroundImage = null;
			this.errorProvider.SetError(this.butNextCode, resources.GetString("butNextCode.Error"));
			this.butNextCode.Font = null;
			this.errorProvider.SetIconAlignment(this.butNextCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butNextCode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butNextCode, ((int)(resources.GetObject("butNextCode.IconPadding"))));
			this.butNextCode.Name = "butNextCode";
			this.toolTip.SetToolTip(this.butNextCode, resources.GetString("butNextCode.ToolTip"));
			this.butNextCode.Click += new System.EventHandler(this.butNextCode_click);
			// 
			// edtAng2
			// 
			this.edtAng2.AcceptsReturn = true;
			this.edtAng2.AccessibleDescription = null;
			this.edtAng2.AccessibleName = null;
			resources.ApplyResources(this.edtAng2, "edtAng2");
			this.edtAng2.BackgroundImage = null;
			this.errorProvider.SetError(this.edtAng2, resources.GetString("edtAng2.Error"));
			this.edtAng2.Font = null;
			this.errorProvider.SetIconAlignment(this.edtAng2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtAng2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtAng2, ((int)(resources.GetObject("edtAng2.IconPadding"))));
			this.edtAng2.Name = "edtAng2";
			this.toolTip.SetToolTip(this.edtAng2, resources.GetString("edtAng2.ToolTip"));
			this.edtAng2.Leave += new System.EventHandler(this.edtAng_leave);
			this.edtAng2.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblAng2
			// 
			this.lblAng2.AccessibleDescription = null;
			this.lblAng2.AccessibleName = null;
			resources.ApplyResources(this.lblAng2, "lblAng2");
			this.errorProvider.SetError(this.lblAng2, resources.GetString("lblAng2.Error"));
			this.lblAng2.Font = null;
			this.errorProvider.SetIconAlignment(this.lblAng2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAng2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblAng2, ((int)(resources.GetObject("lblAng2.IconPadding"))));
			this.lblAng2.Name = "lblAng2";
			this.toolTip.SetToolTip(this.lblAng2, resources.GetString("lblAng2.ToolTip"));
			// 
			// edtAng1
			// 
			this.edtAng1.AcceptsReturn = true;
			this.edtAng1.AccessibleDescription = null;
			this.edtAng1.AccessibleName = null;
			resources.ApplyResources(this.edtAng1, "edtAng1");
			this.edtAng1.BackgroundImage = null;
			this.errorProvider.SetError(this.edtAng1, resources.GetString("edtAng1.Error"));
			this.edtAng1.Font = null;
			this.errorProvider.SetIconAlignment(this.edtAng1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtAng1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtAng1, ((int)(resources.GetObject("edtAng1.IconPadding"))));
			this.edtAng1.Name = "edtAng1";
			this.toolTip.SetToolTip(this.edtAng1, resources.GetString("edtAng1.ToolTip"));
			this.edtAng1.Leave += new System.EventHandler(this.edtAng_leave);
			this.edtAng1.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblAng1
			// 
			this.lblAng1.AccessibleDescription = null;
			this.lblAng1.AccessibleName = null;
			resources.ApplyResources(this.lblAng1, "lblAng1");
			this.errorProvider.SetError(this.lblAng1, resources.GetString("lblAng1.Error"));
			this.lblAng1.Font = null;
			this.errorProvider.SetIconAlignment(this.lblAng1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAng1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblAng1, ((int)(resources.GetObject("lblAng1.IconPadding"))));
			this.lblAng1.Name = "lblAng1";
			this.toolTip.SetToolTip(this.lblAng1, resources.GetString("lblAng1.ToolTip"));
			// 
			// butMirrorVert
			// 
			this.butMirrorVert.AccessibleDescription = null;
			this.butMirrorVert.AccessibleName = null;
			resources.ApplyResources(this.butMirrorVert, "butMirrorVert");
			this.butMirrorVert.BackgroundImage = null;
			this.errorProvider.SetError(this.butMirrorVert, resources.GetString("butMirrorVert.Error"));
			this.butMirrorVert.Font = null;
			this.errorProvider.SetIconAlignment(this.butMirrorVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMirrorVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butMirrorVert, ((int)(resources.GetObject("butMirrorVert.IconPadding"))));
			this.butMirrorVert.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.MirrorUp;
			this.butMirrorVert.Name = "butMirrorVert";
			this.toolTip.SetToolTip(this.butMirrorVert, resources.GetString("butMirrorVert.ToolTip"));
			// 
			// butMirrorHorz
			// 
			this.butMirrorHorz.AccessibleDescription = null;
			this.butMirrorHorz.AccessibleName = null;
			resources.ApplyResources(this.butMirrorHorz, "butMirrorHorz");
			this.butMirrorHorz.BackgroundImage = null;
			this.errorProvider.SetError(this.butMirrorHorz, resources.GetString("butMirrorHorz.Error"));
			this.butMirrorHorz.Font = null;
			this.errorProvider.SetIconAlignment(this.butMirrorHorz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butMirrorHorz.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butMirrorHorz, ((int)(resources.GetObject("butMirrorHorz.IconPadding"))));
			this.butMirrorHorz.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.MirrorHor;
			this.butMirrorHorz.Name = "butMirrorHorz";
			this.toolTip.SetToolTip(this.butMirrorHorz, resources.GetString("butMirrorHorz.ToolTip"));
			// 
			// edtCode
			// 
			this.edtCode.AcceptsReturn = true;
			this.edtCode.AccessibleDescription = null;
			this.edtCode.AccessibleName = null;
			resources.ApplyResources(this.edtCode, "edtCode");
			this.edtCode.BackgroundImage = null;
			this.errorProvider.SetError(this.edtCode, resources.GetString("edtCode.Error"));
			this.edtCode.Font = null;
			this.errorProvider.SetIconAlignment(this.edtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtCode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtCode, ((int)(resources.GetObject("edtCode.IconPadding"))));
			this.edtCode.Name = "edtCode";
			this.toolTip.SetToolTip(this.edtCode, resources.GetString("edtCode.ToolTip"));
			this.edtCode.Enter += new System.EventHandler(this.edit_enter);
			// 
			// cboName
			// 
			this.cboName.AccessibleDescription = null;
			this.cboName.AccessibleName = null;
			resources.ApplyResources(this.cboName, "cboName");
			this.cboName.BackgroundImage = null;
			this.errorProvider.SetError(this.cboName, resources.GetString("cboName.Error"));
			this.cboName.Font = null;
			this.errorProvider.SetIconAlignment(this.cboName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cboName, ((int)(resources.GetObject("cboName.IconPadding"))));
			this.cboName.Items.AddRange(new object[] {
            resources.GetString("cboName.Items"),
            resources.GetString("cboName.Items1"),
            resources.GetString("cboName.Items2"),
            resources.GetString("cboName.Items3"),
            resources.GetString("cboName.Items4")});
			this.cboName.Name = "cboName";
			this.cboName.Sorted = true;
			this.toolTip.SetToolTip(this.cboName, resources.GetString("cboName.ToolTip"));
			// 
			// lblName
			// 
			this.lblName.AccessibleDescription = null;
			this.lblName.AccessibleName = null;
			resources.ApplyResources(this.lblName, "lblName");
			this.errorProvider.SetError(this.lblName, resources.GetString("lblName.Error"));
			this.lblName.Font = null;
			this.errorProvider.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
			this.lblName.Name = "lblName";
			this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
			// 
			// tabCtrlSec
			// 
			this.tabCtrlSec.AccessibleDescription = null;
			this.tabCtrlSec.AccessibleName = null;
			resources.ApplyResources(this.tabCtrlSec, "tabCtrlSec");
			this.tabCtrlSec.BackgroundImage = null;
			this.tabCtrlSec.Controls.Add(this.tabPageByA);
			this.tabCtrlSec.Controls.Add(this.tabPageBySec);
			this.errorProvider.SetError(this.tabCtrlSec, resources.GetString("tabCtrlSec.Error"));
			this.tabCtrlSec.Font = null;
			this.errorProvider.SetIconAlignment(this.tabCtrlSec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrlSec.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tabCtrlSec, ((int)(resources.GetObject("tabCtrlSec.IconPadding"))));
			this.tabCtrlSec.Name = "tabCtrlSec";
			this.tabCtrlSec.SelectedIndex = 0;
			this.toolTip.SetToolTip(this.tabCtrlSec, resources.GetString("tabCtrlSec.ToolTip"));
			this.tabCtrlSec.SelectedIndexChanged += new System.EventHandler(this.tabCtrlSec_selectedIndexChanged);
			this.tabCtrlSec.EnabledChanged += new System.EventHandler(this.tabCtrlSec_selectedIndexChanged);
			// 
			// tabPageByA
			// 
			this.tabPageByA.AccessibleDescription = null;
			this.tabPageByA.AccessibleName = null;
			resources.ApplyResources(this.tabPageByA, "tabPageByA");
			this.tabPageByA.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageByA.BackgroundImage = null;
			this.tabPageByA.Controls.Add(this.edtComment);
			this.tabPageByA.Controls.Add(this.label4);
			this.tabPageByA.Controls.Add(this.chkFavorite);
			this.tabPageByA.Controls.Add(this.lblProfCover);
			this.tabPageByA.Controls.Add(this.selCoverMat);
			this.tabPageByA.Controls.Add(this.tVAssortment);
			this.tabPageByA.Controls.Add(this.lblCode);
			if (!MonoTabs) this.errorProvider.SetError(this.tabPageByA, resources.GetString("tabPageByA.Error"));
			this.tabPageByA.Font = null;
			if (!MonoTabs) this.errorProvider.SetIconAlignment(this.tabPageByA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageByA.IconAlignment"))));
			if (!MonoTabs) this.errorProvider.SetIconPadding(this.tabPageByA, ((int)(resources.GetObject("tabPageByA.IconPadding"))));
			this.tabPageByA.Name = "tabPageByA";
			this.toolTip.SetToolTip(this.tabPageByA, resources.GetString("tabPageByA.ToolTip"));
			this.tabPageByA.UseVisualStyleBackColor = true;
			// 
			// edtComment
			// 
			this.edtComment.AccessibleDescription = null;
			this.edtComment.AccessibleName = null;
			resources.ApplyResources(this.edtComment, "edtComment");
			this.edtComment.BackgroundImage = null;
			this.errorProvider.SetError(this.edtComment, resources.GetString("edtComment.Error"));
			this.edtComment.Font = null;
			this.errorProvider.SetIconAlignment(this.edtComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtComment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtComment, ((int)(resources.GetObject("edtComment.IconPadding"))));
			this.edtComment.Name = "edtComment";
			this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
			this.label4.Name = "label4";
			this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// chkFavorite
			// 
			this.chkFavorite.AccessibleDescription = null;
			this.chkFavorite.AccessibleName = null;
			resources.ApplyResources(this.chkFavorite, "chkFavorite");
			this.chkFavorite.BackgroundImage = null;
			this.errorProvider.SetError(this.chkFavorite, resources.GetString("chkFavorite.Error"));
			this.chkFavorite.Font = null;
			this.errorProvider.SetIconAlignment(this.chkFavorite, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkFavorite.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkFavorite, ((int)(resources.GetObject("chkFavorite.IconPadding"))));
			this.chkFavorite.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.Favorites_x16;
			this.chkFavorite.Name = "chkFavorite";
			this.toolTip.SetToolTip(this.chkFavorite, resources.GetString("chkFavorite.ToolTip"));
			this.chkFavorite.UseVisualStyleBackColor = true;
			this.chkFavorite.CheckedChanged += new System.EventHandler(this.OnFavoriteChanged);
			// 
			// lblProfCover
			// 
			this.lblProfCover.AccessibleDescription = null;
			this.lblProfCover.AccessibleName = null;
			resources.ApplyResources(this.lblProfCover, "lblProfCover");
			this.errorProvider.SetError(this.lblProfCover, resources.GetString("lblProfCover.Error"));
			this.lblProfCover.Font = null;
			this.errorProvider.SetIconAlignment(this.lblProfCover, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblProfCover.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblProfCover, ((int)(resources.GetObject("lblProfCover.IconPadding"))));
			this.lblProfCover.Name = "lblProfCover";
			this.toolTip.SetToolTip(this.lblProfCover, resources.GetString("lblProfCover.ToolTip"));
			// 
			// selCoverMat
			// 
			resources.ApplyResources(this.selCoverMat, "selCoverMat");
			this.selCoverMat.FormCaption = "Select material";
			this.selCoverMat.MaterialType = 4;
			this.selCoverMat.Name = "selCoverMat";
			this.selCoverMat.ShortNames = false;
			this.selCoverMat.ShowBackMatNode = false;
			this.selCoverMat.ShowDeleteButton = true;
			this.selCoverMat.ShowDeleteNode = true;
			this.selCoverMat.ShowFaceMatNode = false;
			this.selCoverMat.ShowKeepCurrentNode = false;
			this.selCoverMat.ShowMaterialList = true;
			this.selCoverMat.ShowSelectTexture = false;
			this.selCoverMat.ShowThickness = true;
			this.selCoverMat.TextureAngle = 0;
			this.selCoverMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selCoverMat.MatChangeEvent += new System.EventHandler(this.selCoverMat_matChangeEvent);
			// 
			// selProfMat
			// 
			resources.ApplyResources(this.selProfMat, "selProfMat");
			this.selProfMat.FormCaption = "Select material";
			this.selProfMat.MaterialType = 3;
			this.selProfMat.Name = "selProfMat";
			this.selProfMat.ShortNames = false;
			this.selProfMat.ShowBackMatNode = false;
			this.selProfMat.ShowDeleteButton = false;
			this.selProfMat.ShowDeleteNode = true;
			this.selProfMat.ShowFaceMatNode = false;
			this.selProfMat.ShowKeepCurrentNode = false;
			this.selProfMat.ShowMaterialList = true;
			this.selProfMat.ShowSelectTexture = false;
			this.selProfMat.ShowThickness = true;
			this.selProfMat.TextureAngle = 0;
			this.selProfMat.MatBeforeChangeEvent += new fo.ui.MatBeforeChangeEventHandler(this.selMat_matBeforeChangeEvent);
			this.selProfMat.MatChangeEvent += new System.EventHandler(this.selProfMat_matChangeEvent);
			// 
			// tVAssortment
			// 
			this.tVAssortment.AccessibleDescription = null;
			this.tVAssortment.AccessibleName = null;
			resources.ApplyResources(this.tVAssortment, "tVAssortment");
			this.tVAssortment.BackgroundImage = null;
			this.errorProvider.SetError(this.tVAssortment, resources.GetString("tVAssortment.Error"));
			this.tVAssortment.Font = null;
			// HideSelection false keeps the chosen node highlighted while the tree lacks focus,
			// since search, edit and restore all select nodes from code.
			this.tVAssortment.HideSelection = false;
			this.errorProvider.SetIconAlignment(this.tVAssortment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tVAssortment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tVAssortment, ((int)(resources.GetObject("tVAssortment.IconPadding"))));
			this.tVAssortment.ImageList = this.imgListTv;
			this.tVAssortment.Name = "tVAssortment";
			this.toolTip.SetToolTip(this.tVAssortment, resources.GetString("tVAssortment.ToolTip"));
			this.tVAssortment.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVAssortment_afterSelect);
			// 
			// imgListTv
			// 
			this.imgListTv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTv.ImageStream")));
			this.imgListTv.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListTv.Images.SetKeyName(0, "");
			this.imgListTv.Images.SetKeyName(1, "");
			this.imgListTv.Images.SetKeyName(2, "");
			this.imgListTv.Images.SetKeyName(3, "");
			this.imgListTv.Images.SetKeyName(4, "");
			this.imgListTv.Images.SetKeyName(5, "");
			// 
			// lblCode
			// 
			this.lblCode.AccessibleDescription = null;
			this.lblCode.AccessibleName = null;
			resources.ApplyResources(this.lblCode, "lblCode");
			this.errorProvider.SetError(this.lblCode, resources.GetString("lblCode.Error"));
			this.lblCode.Font = null;
			this.errorProvider.SetIconAlignment(this.lblCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblCode, ((int)(resources.GetObject("lblCode.IconPadding"))));
			this.lblCode.Name = "lblCode";
			this.toolTip.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
			// 
			// tabPageBySec
			// 
			this.tabPageBySec.AccessibleDescription = null;
			this.tabPageBySec.AccessibleName = null;
			resources.ApplyResources(this.tabPageBySec, "tabPageBySec");
			this.tabPageBySec.BackgroundImage = null;
			this.tabPageBySec.Controls.Add(this.textBox1);
			this.tabPageBySec.Controls.Add(this.label1);
			this.tabPageBySec.Controls.Add(this.lblCodeSections);
			this.tabPageBySec.Controls.Add(this.lblMaterial);
			this.tabPageBySec.Controls.Add(this.selProfMat);
			this.tabPageBySec.Controls.Add(this.tVSection);
			if (!MonoTabs) this.errorProvider.SetError(this.tabPageBySec, resources.GetString("tabPageBySec.Error"));
			this.tabPageBySec.Font = null;
			if (!MonoTabs) this.errorProvider.SetIconAlignment(this.tabPageBySec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageBySec.IconAlignment"))));
			if (!MonoTabs) this.errorProvider.SetIconPadding(this.tabPageBySec, ((int)(resources.GetObject("tabPageBySec.IconPadding"))));
			this.tabPageBySec.Name = "tabPageBySec";
			this.toolTip.SetToolTip(this.tabPageBySec, resources.GetString("tabPageBySec.ToolTip"));
			this.tabPageBySec.UseVisualStyleBackColor = true;
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.BackgroundImage = null;
			this.errorProvider.SetError(this.textBox1, resources.GetString("textBox1.Error"));
			this.textBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.textBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.textBox1, ((int)(resources.GetObject("textBox1.IconPadding"))));
			this.textBox1.Name = "textBox1";
			this.toolTip.SetToolTip(this.textBox1, resources.GetString("textBox1.ToolTip"));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = null;
			this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// lblCodeSections
			// 
			this.lblCodeSections.AccessibleDescription = null;
			this.lblCodeSections.AccessibleName = null;
			resources.ApplyResources(this.lblCodeSections, "lblCodeSections");
			this.errorProvider.SetError(this.lblCodeSections, resources.GetString("lblCodeSections.Error"));
			this.lblCodeSections.Font = null;
			this.errorProvider.SetIconAlignment(this.lblCodeSections, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCodeSections.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblCodeSections, ((int)(resources.GetObject("lblCodeSections.IconPadding"))));
			this.lblCodeSections.Name = "lblCodeSections";
			this.toolTip.SetToolTip(this.lblCodeSections, resources.GetString("lblCodeSections.ToolTip"));
			// 
			// lblMaterial
			// 
			this.lblMaterial.AccessibleDescription = null;
			this.lblMaterial.AccessibleName = null;
			resources.ApplyResources(this.lblMaterial, "lblMaterial");
			this.errorProvider.SetError(this.lblMaterial, resources.GetString("lblMaterial.Error"));
			this.lblMaterial.Font = null;
			this.errorProvider.SetIconAlignment(this.lblMaterial, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblMaterial.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblMaterial, ((int)(resources.GetObject("lblMaterial.IconPadding"))));
			this.lblMaterial.Name = "lblMaterial";
			this.toolTip.SetToolTip(this.lblMaterial, resources.GetString("lblMaterial.ToolTip"));
			// 
			// tVSection
			// 
			this.tVSection.AccessibleDescription = null;
			this.tVSection.AccessibleName = null;
			resources.ApplyResources(this.tVSection, "tVSection");
			this.tVSection.BackgroundImage = null;
			this.errorProvider.SetError(this.tVSection, resources.GetString("tVSection.Error"));
			this.tVSection.Font = null;
			this.tVSection.HideSelection = false;
			this.errorProvider.SetIconAlignment(this.tVSection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tVSection.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tVSection, ((int)(resources.GetObject("tVSection.IconPadding"))));
			this.tVSection.ImageList = this.imgListTv;
			this.tVSection.Name = "tVSection";
			this.toolTip.SetToolTip(this.tVSection, resources.GetString("tVSection.ToolTip"));
			this.tVSection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVSection_afterSelect);
			// 
			// grBoxPath
			// 
			this.grBoxPath.AccessibleDescription = null;
			this.grBoxPath.AccessibleName = null;
			resources.ApplyResources(this.grBoxPath, "grBoxPath");
			this.grBoxPath.BackgroundImage = null;
			this.grBoxPath.Controls.Add(this.butPreviewSec);
			this.grBoxPath.Controls.Add(this.chBoxByView);
			this.grBoxPath.Controls.Add(this.chBoxByObj);
			this.grBoxPath.Controls.Add(this.tabCtrl);
			this.errorProvider.SetError(this.grBoxPath, resources.GetString("grBoxPath.Error"));
			this.grBoxPath.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxPath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxPath.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxPath, ((int)(resources.GetObject("grBoxPath.IconPadding"))));
			this.grBoxPath.Name = "grBoxPath";
			this.grBoxPath.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxPath, resources.GetString("grBoxPath.ToolTip"));
			// 
			// butPreviewSec
			// 
			this.butPreviewSec.AccessibleDescription = null;
			this.butPreviewSec.AccessibleName = null;
			resources.ApplyResources(this.butPreviewSec, "butPreviewSec");
			this.butPreviewSec.BackgroundImage = null;
			this.errorProvider.SetError(this.butPreviewSec, resources.GetString("butPreviewSec.Error"));
			this.butPreviewSec.Font = null;
			this.errorProvider.SetIconAlignment(this.butPreviewSec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butPreviewSec.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butPreviewSec, ((int)(resources.GetObject("butPreviewSec.IconPadding"))));
			this.butPreviewSec.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.Zoom;
			this.butPreviewSec.Name = "butPreviewSec";
			this.toolTip.SetToolTip(this.butPreviewSec, resources.GetString("butPreviewSec.ToolTip"));
			this.butPreviewSec.CheckedChanged += new System.EventHandler(this.butPreviewSec_checkedChanged);
			// 
			// chBoxByView
			// 
			this.chBoxByView.AccessibleDescription = null;
			this.chBoxByView.AccessibleName = null;
			resources.ApplyResources(this.chBoxByView, "chBoxByView");
			this.chBoxByView.BackgroundImage = null;
			// Checked by default, so contour paths follow the current view until the saved
			// settings say otherwise.
			this.chBoxByView.Checked = true;
			this.chBoxByView.CheckState = System.Windows.Forms.CheckState.Checked;
			this.errorProvider.SetError(this.chBoxByView, resources.GetString("chBoxByView.Error"));
			this.chBoxByView.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxByView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxByView.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxByView, ((int)(resources.GetObject("chBoxByView.IconPadding"))));
			this.chBoxByView.Name = "chBoxByView";
			this.toolTip.SetToolTip(this.chBoxByView, resources.GetString("chBoxByView.ToolTip"));
			// 
			// chBoxByObj
			// 
			this.chBoxByObj.AccessibleDescription = null;
			this.chBoxByObj.AccessibleName = null;
			resources.ApplyResources(this.chBoxByObj, "chBoxByObj");
			this.chBoxByObj.BackgroundImage = null;
			this.errorProvider.SetError(this.chBoxByObj, resources.GetString("chBoxByObj.Error"));
			this.chBoxByObj.Font = null;
			this.errorProvider.SetIconAlignment(this.chBoxByObj, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chBoxByObj.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chBoxByObj, ((int)(resources.GetObject("chBoxByObj.IconPadding"))));
			this.chBoxByObj.Name = "chBoxByObj";
			this.toolTip.SetToolTip(this.chBoxByObj, resources.GetString("chBoxByObj.ToolTip"));
			this.chBoxByObj.CheckedChanged += new System.EventHandler(this.chBoxByObj_checkedChanged);
			// 
			// tabCtrl
			// 
			this.tabCtrl.AccessibleDescription = null;
			this.tabCtrl.AccessibleName = null;
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.BackgroundImage = null;
			// The order these tabs are added gives their indexes, which
			// tabCtrl_selectedIndexChanged turns into PathMode.
			this.tabCtrl.Controls.Add(this.tabCont);
			this.tabCtrl.Controls.Add(this.tabBoard);
			this.tabCtrl.Controls.Add(this.tabObj);
			this.errorProvider.SetError(this.tabCtrl, resources.GetString("tabCtrl.Error"));
			this.tabCtrl.Font = null;
			this.errorProvider.SetIconAlignment(this.tabCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tabCtrl, ((int)(resources.GetObject("tabCtrl.IconPadding"))));
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			// 
			// tabCont
			// 
			this.tabCont.AccessibleDescription = null;
			this.tabCont.AccessibleName = null;
			resources.ApplyResources(this.tabCont, "tabCont");
			this.tabCont.BackgroundImage = null;
			this.tabCont.Controls.Add(this.tVPath);
			if (!MonoTabs) this.errorProvider.SetError(this.tabCont, resources.GetString("tabCont.Error"));
			this.tabCont.Font = null;
			if (!MonoTabs) this.errorProvider.SetIconAlignment(this.tabCont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCont.IconAlignment"))));
			if (!MonoTabs) this.errorProvider.SetIconPadding(this.tabCont, ((int)(resources.GetObject("tabCont.IconPadding"))));
			this.tabCont.Name = "tabCont";
			this.toolTip.SetToolTip(this.tabCont, resources.GetString("tabCont.ToolTip"));
			this.tabCont.UseVisualStyleBackColor = true;
			// 
			// tVPath
			// 
			this.tVPath.AccessibleDescription = null;
			this.tVPath.AccessibleName = null;
			resources.ApplyResources(this.tVPath, "tVPath");
			this.tVPath.BackgroundImage = null;
			this.errorProvider.SetError(this.tVPath, resources.GetString("tVPath.Error"));
			this.tVPath.Font = null;
			this.tVPath.HideSelection = false;
			this.errorProvider.SetIconAlignment(this.tVPath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tVPath.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tVPath, ((int)(resources.GetObject("tVPath.IconPadding"))));
			this.tVPath.ImageList = this.imgListTv;
			this.tVPath.Name = "tVPath";
			this.toolTip.SetToolTip(this.tVPath, resources.GetString("tVPath.ToolTip"));
			this.tVPath.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVPath_afterSelect);
			// 
			// tabBoard
			// 
			this.tabBoard.AccessibleDescription = null;
			this.tabBoard.AccessibleName = null;
			resources.ApplyResources(this.tabBoard, "tabBoard");
			this.tabBoard.BackgroundImage = null;
			this.tabBoard.Controls.Add(this.picBoxBoard);
			this.tabBoard.Controls.Add(this.lblCont);
			this.tabBoard.Controls.Add(this.butSelPanel);
			if (!MonoTabs) this.errorProvider.SetError(this.tabBoard, resources.GetString("tabBoard.Error"));
			this.tabBoard.Font = null;
			if (!MonoTabs) this.errorProvider.SetIconAlignment(this.tabBoard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabBoard.IconAlignment"))));
			if (!MonoTabs) this.errorProvider.SetIconPadding(this.tabBoard, ((int)(resources.GetObject("tabBoard.IconPadding"))));
			this.tabBoard.Name = "tabBoard";
			this.toolTip.SetToolTip(this.tabBoard, resources.GetString("tabBoard.ToolTip"));
			this.tabBoard.UseVisualStyleBackColor = true;
			// 
			// picBoxBoard
			// 
			this.picBoxBoard.AccessibleDescription = null;
			this.picBoxBoard.AccessibleName = null;
			resources.ApplyResources(this.picBoxBoard, "picBoxBoard");
			this.picBoxBoard.BackgroundImage = null;
			this.picBoxBoard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errorProvider.SetError(this.picBoxBoard, resources.GetString("picBoxBoard.Error"));
			this.picBoxBoard.Font = null;
			this.errorProvider.SetIconAlignment(this.picBoxBoard, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBoxBoard.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picBoxBoard, ((int)(resources.GetObject("picBoxBoard.IconPadding"))));
			this.picBoxBoard.ImageLocation = null;
			this.picBoxBoard.Name = "picBoxBoard";
			this.picBoxBoard.TabStop = false;
			this.toolTip.SetToolTip(this.picBoxBoard, resources.GetString("picBoxBoard.ToolTip"));
			// Clicks select board edges, and resizing redraws the board picture.
			this.picBoxBoard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxBoard_mouseDown);
			this.picBoxBoard.SizeChanged += new System.EventHandler(this.picBoxBoard_SizeChanged);
			// 
			// lblCont
			// 
			this.lblCont.AccessibleDescription = null;
			this.lblCont.AccessibleName = null;
			resources.ApplyResources(this.lblCont, "lblCont");
			this.errorProvider.SetError(this.lblCont, resources.GetString("lblCont.Error"));
			this.lblCont.Font = null;
			this.errorProvider.SetIconAlignment(this.lblCont, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCont.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblCont, ((int)(resources.GetObject("lblCont.IconPadding"))));
			this.lblCont.Name = "lblCont";
			this.toolTip.SetToolTip(this.lblCont, resources.GetString("lblCont.ToolTip"));
			// 
			// butSelPanel
			// 
			this.butSelPanel.AccessibleDescription = null;
			this.butSelPanel.AccessibleName = null;
			resources.ApplyResources(this.butSelPanel, "butSelPanel");
			this.butSelPanel.BackgroundImage = null;
			this.errorProvider.SetError(this.butSelPanel, resources.GetString("butSelPanel.Error"));
			this.butSelPanel.Font = null;
			this.errorProvider.SetIconAlignment(this.butSelPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSelPanel.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSelPanel, ((int)(resources.GetObject("butSelPanel.IconPadding"))));
			this.butSelPanel.Name = "butSelPanel";
			this.toolTip.SetToolTip(this.butSelPanel, resources.GetString("butSelPanel.ToolTip"));
			this.butSelPanel.Click += new System.EventHandler(this.butSelPanel_click);
			// 
			// tabObj
			// 
			this.tabObj.AccessibleDescription = null;
			this.tabObj.AccessibleName = null;
			resources.ApplyResources(this.tabObj, "tabObj");
			this.tabObj.BackgroundImage = null;
			this.tabObj.Controls.Add(this.picBox_bCAD_Path);
			this.tabObj.Controls.Add(this.butSelObj);
			if (!MonoTabs) this.errorProvider.SetError(this.tabObj, resources.GetString("tabObj.Error"));
			this.tabObj.Font = null;
			if (!MonoTabs) this.errorProvider.SetIconAlignment(this.tabObj, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabObj.IconAlignment"))));
			if (!MonoTabs) this.errorProvider.SetIconPadding(this.tabObj, ((int)(resources.GetObject("tabObj.IconPadding"))));
			this.tabObj.Name = "tabObj";
			this.toolTip.SetToolTip(this.tabObj, resources.GetString("tabObj.ToolTip"));
			this.tabObj.UseVisualStyleBackColor = true;
			// 
			// picBox_bCAD_Path
			// 
			this.picBox_bCAD_Path.AccessibleDescription = null;
			this.picBox_bCAD_Path.AccessibleName = null;
			resources.ApplyResources(this.picBox_bCAD_Path, "picBox_bCAD_Path");
			this.picBox_bCAD_Path.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.picBox_bCAD_Path.BackgroundImage = null;
			this.errorProvider.SetError(this.picBox_bCAD_Path, resources.GetString("picBox_bCAD_Path.Error"));
			this.picBox_bCAD_Path.Font = null;
			this.errorProvider.SetIconAlignment(this.picBox_bCAD_Path, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("picBox_bCAD_Path.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.picBox_bCAD_Path, ((int)(resources.GetObject("picBox_bCAD_Path.IconPadding"))));
			this.picBox_bCAD_Path.ImageLocation = null;
			this.picBox_bCAD_Path.Name = "picBox_bCAD_Path";
			this.picBox_bCAD_Path.TabStop = false;
			this.toolTip.SetToolTip(this.picBox_bCAD_Path, resources.GetString("picBox_bCAD_Path.ToolTip"));
			this.picBox_bCAD_Path.SizeChanged += new System.EventHandler(this.picBox_bCAD_Path_SizeChanged);
			// 
			// butSelObj
			// 
			this.butSelObj.AccessibleDescription = null;
			this.butSelObj.AccessibleName = null;
			resources.ApplyResources(this.butSelObj, "butSelObj");
			this.butSelObj.BackgroundImage = null;
			this.errorProvider.SetError(this.butSelObj, resources.GetString("butSelObj.Error"));
			this.butSelObj.Font = null;
			this.errorProvider.SetIconAlignment(this.butSelObj, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSelObj.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSelObj, ((int)(resources.GetObject("butSelObj.IconPadding"))));
			this.butSelObj.Name = "butSelObj";
			this.toolTip.SetToolTip(this.butSelObj, resources.GetString("butSelObj.ToolTip"));
			this.butSelObj.Click += new System.EventHandler(this.butSelObj_click);
			// 
			// butInsert
			// 
			this.butInsert.AccessibleDescription = null;
			this.butInsert.AccessibleName = null;
			resources.ApplyResources(this.butInsert, "butInsert");
			this.butInsert.BackgroundImage = null;
			this.errorProvider.SetError(this.butInsert, resources.GetString("butInsert.Error"));
			this.butInsert.Font = null;
			this.errorProvider.SetIconAlignment(this.butInsert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butInsert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butInsert, ((int)(resources.GetObject("butInsert.IconPadding"))));
			this.butInsert.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.Check_32x32;
			this.butInsert.Name = "butInsert";
			this.butInsert.TabStop = false;
			this.toolTip.SetToolTip(this.butInsert, resources.GetString("butInsert.ToolTip"));
			this.butInsert.Click += new System.EventHandler(this.butInsert_click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// btnColor
			// 
			this.btnColor.AccessibleDescription = null;
			this.btnColor.AccessibleName = null;
			resources.ApplyResources(this.btnColor, "btnColor");
			this.btnColor.BackgroundImage = null;
			this.btnColor.ColorNumber = 0;
			this.errorProvider.SetError(this.btnColor, resources.GetString("btnColor.Error"));
			this.errorProvider.SetIconAlignment(this.btnColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnColor, ((int)(resources.GetObject("btnColor.IconPadding"))));
			this.btnColor.Name = "btnColor";
			this.toolTip.SetToolTip(this.btnColor, resources.GetString("btnColor.ToolTip"));
			// 
			// breakLine1
			// 
			this.breakLine1.AccessibleDescription = null;
			this.breakLine1.AccessibleName = null;
			resources.ApplyResources(this.breakLine1, "breakLine1");
			this.breakLine1.BackgroundImage = null;
			this.errorProvider.SetError(this.breakLine1, resources.GetString("breakLine1.Error"));
			this.breakLine1.Font = null;
			this.errorProvider.SetIconAlignment(this.breakLine1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("breakLine1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.breakLine1, ((int)(resources.GetObject("breakLine1.IconPadding"))));
			this.breakLine1.Name = "breakLine1";
			this.breakLine1.TabStop = false;
			this.toolTip.SetToolTip(this.breakLine1, resources.GetString("breakLine1.ToolTip"));
			// 
			// butExit
			// 
			this.butExit.AccessibleDescription = null;
			this.butExit.AccessibleName = null;
			resources.ApplyResources(this.butExit, "butExit");
			this.butExit.BackgroundImage = null;
			this.butExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butExit, resources.GetString("butExit.Error"));
			this.butExit.Font = null;
			this.errorProvider.SetIconAlignment(this.butExit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butExit.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butExit, ((int)(resources.GetObject("butExit.IconPadding"))));
			this.butExit.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.Log_Out_32x32;
			this.butExit.Name = "butExit";
			this.butExit.TabStop = false;
			this.toolTip.SetToolTip(this.butExit, resources.GetString("butExit.ToolTip"));
			this.butExit.Click += new System.EventHandler(this.butExit_click);
			// 
			// btnCancelSearch
			// 
			this.btnCancelSearch.AccessibleDescription = null;
			this.btnCancelSearch.AccessibleName = null;
			resources.ApplyResources(this.btnCancelSearch, "btnCancelSearch");
			this.btnCancelSearch.BackgroundImage = null;
			this.errorProvider.SetError(this.btnCancelSearch, resources.GetString("btnCancelSearch.Error"));
			this.btnCancelSearch.Font = null;
			this.errorProvider.SetIconAlignment(this.btnCancelSearch, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancelSearch.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnCancelSearch, ((int)(resources.GetObject("btnCancelSearch.IconPadding"))));
			this.btnCancelSearch.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.ClearFindResults_32x32;
			this.btnCancelSearch.Name = "btnCancelSearch";
			this.toolTip.SetToolTip(this.btnCancelSearch, resources.GetString("btnCancelSearch.ToolTip"));
			this.btnCancelSearch.UseVisualStyleBackColor = true;
			this.btnCancelSearch.Click += new System.EventHandler(this.OnCancelSearch);
			// 
			// btnSearchBinding
			// 
			this.btnSearchBinding.AccessibleDescription = null;
			this.btnSearchBinding.AccessibleName = null;
			resources.ApplyResources(this.btnSearchBinding, "btnSearchBinding");
			this.btnSearchBinding.BackgroundImage = null;
			this.errorProvider.SetError(this.btnSearchBinding, resources.GetString("btnSearchBinding.Error"));
			this.btnSearchBinding.Font = null;
			this.errorProvider.SetIconAlignment(this.btnSearchBinding, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSearchBinding.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnSearchBinding, ((int)(resources.GetObject("btnSearchBinding.IconPadding"))));
			this.btnSearchBinding.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.Preview_32x32;
			this.btnSearchBinding.Name = "btnSearchBinding";
			this.toolTip.SetToolTip(this.btnSearchBinding, resources.GetString("btnSearchBinding.ToolTip"));
			this.btnSearchBinding.UseVisualStyleBackColor = true;
			this.btnSearchBinding.Click += new System.EventHandler(this.OnSearchProfile);
			// 
			// butCodeParam
			// 
			this.butCodeParam.AccessibleDescription = null;
			this.butCodeParam.AccessibleName = null;
			resources.ApplyResources(this.butCodeParam, "butCodeParam");
			this.butCodeParam.BackgroundImage = null;
			this.errorProvider.SetError(this.butCodeParam, resources.GetString("butCodeParam.Error"));
			this.butCodeParam.Font = null;
			this.errorProvider.SetIconAlignment(this.butCodeParam, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCodeParam.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butCodeParam, ((int)(resources.GetObject("butCodeParam.IconPadding"))));
			this.butCodeParam.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.AutoCodeParam_x32;
			this.butCodeParam.Name = "butCodeParam";
			this.toolTip.SetToolTip(this.butCodeParam, resources.GetString("butCodeParam.ToolTip"));
			this.butCodeParam.Click += new System.EventHandler(this.butCodeParam_click);
			// 
			// btnRedo
			// 
			this.btnRedo.AccessibleDescription = null;
			this.btnRedo.AccessibleName = null;
			resources.ApplyResources(this.btnRedo, "btnRedo");
			this.btnRedo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnRedo, resources.GetString("btnRedo.Error"));
			this.btnRedo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnRedo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnRedo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnRedo, ((int)(resources.GetObject("btnRedo.IconPadding"))));
			this.btnRedo.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.Redo_x32;
			this.btnRedo.Name = "btnRedo";
			this.toolTip.SetToolTip(this.btnRedo, resources.GetString("btnRedo.ToolTip"));
			this.btnRedo.UseVisualStyleBackColor = true;
			this.btnRedo.Click += new System.EventHandler(this.OnRedo);
			// 
			// btnUndo
			// 
			this.btnUndo.AccessibleDescription = null;
			this.btnUndo.AccessibleName = null;
			resources.ApplyResources(this.btnUndo, "btnUndo");
			this.btnUndo.BackgroundImage = null;
			this.errorProvider.SetError(this.btnUndo, resources.GetString("btnUndo.Error"));
			this.btnUndo.Font = null;
			this.errorProvider.SetIconAlignment(this.btnUndo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnUndo.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.btnUndo, ((int)(resources.GetObject("btnUndo.IconPadding"))));
			this.btnUndo.Image = global::CyteRel.Plugins.Furniture.Prof.Properties.Resources.Undo_x32;
			this.btnUndo.Name = "btnUndo";
			this.toolTip.SetToolTip(this.btnUndo, resources.GetString("btnUndo.ToolTip"));
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.OnUndo);
			// 
			// InsertProfile
			// 
			this.AcceptButton = this.butInsert;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butExit;
			this.Controls.Add(this.btnRedo);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnCancelSearch);
			this.Controls.Add(this.btnSearchBinding);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.butCodeParam);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.butInsert);
			this.Controls.Add(this.breakLine1);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InsertProfile";
			this.ShowIcon = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			// FormClosed saves the window size, splitter and favourites flag after OnFormClosing
			// has saved the dialog state.
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnClosing);
			this.Move += new System.EventHandler(this.InsertProfile_Move);
			this.Resize += new System.EventHandler(this.InsertProfile_Move);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.grBoxSection.ResumeLayout(false);
			this.grBoxSection.PerformLayout();
			this.tabCtrlSec.ResumeLayout(false);
			this.tabPageByA.ResumeLayout(false);
			this.tabPageByA.PerformLayout();
			this.tabPageBySec.ResumeLayout(false);
			this.tabPageBySec.PerformLayout();
			this.grBoxPath.ResumeLayout(false);
			this.tabCtrl.ResumeLayout(false);
			this.tabCont.ResumeLayout(false);
			this.tabBoard.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBoxBoard)).EndInit();
			this.tabObj.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBox_bCAD_Path)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Redraws the picked-object path whenever the picture box is resized.
		/// </summary>
		private void picBox_bCAD_Path_SizeChanged(object sender, EventArgs e)
		{
			fo.util.Utils.drawProfile(m_bCAD_Path, this.picBox_bCAD_Path, chBoxByObj.Checked);
		}
		
		/// <summary>
		/// Redraws the board picture on resize only while the picture box is visible.
		/// </summary>
		private void picBoxBoard_SizeChanged(object sender, EventArgs e)
		{
			if (this.picBoxBoard.Visible) 
			{
				this.drawBoard();
			}
		}
		
		/// <summary>
		/// The favourites mode drives the name combo's text-change behaviour and swaps the check
		/// box icon.
		/// </summary>
		private void OnFavoriteChanged(object sender, EventArgs e)
		{
			cboName.UseTextChanged = chkFavorite.Checked;
			chkFavorite.Image = chkFavorite.Checked ? Properties.Resources.Favorites_x16 : Properties.Resources.NoFavorites_x16;
		}
		
		/// <summary>
		/// Stores window height, width, splitter distance and the favourites flag in settings.
		/// </summary>
		private void OnClosing(object sender, FormClosedEventArgs e)
		{
            ProfileSettings.Default.WindowHight				= this.Height;
            ProfileSettings.Default.WindowWidth				= this.Width;
            ProfileSettings.Default.ProfileUseFavorites		= this.chkFavorite.Checked;
            ProfileSettings.Default.SplitterDistance		= splitContainer1.SplitterDistance;
            ProfileSettings.Default.Save();
		}
		
		/// <summary>
		/// Asks for a name in a modal search form, then searches the section tree from the selected
		/// node, or its parent when the selection is a leaf, or the first root when nothing is
		/// selected. Hits replace earlier marks and are shown bold; no hit shows a message. The
		/// start node is selected again afterwards, and the cancel button is enabled only while
		/// marks exist.
		/// </summary>
		private void OnSearchBySection()
		{
			fo.ui.SearchProfileForm _form				= new fo.ui.SearchProfileForm();
            if (((bCAD)m_ctxt).ShowModalForm(_form) != DialogResult.OK)
			{
				_form.Dispose();
				_form				= null;
				return;
			}
			string _name										= _form.edtName.Text;
			_form.Dispose();
			_form												= null;
			TreeNode _node										= this.tVSection.SelectedNode;
			if (_node == null)
			{
				if (tVSection.Nodes.Count == 0)
				{
					return;
				}
				_node											= this.tVSection.Nodes[0];
			}
			else if (_node.FirstNode == null)
			{
				_node											= _node.Parent;
			}
			fo.ui.SearchProfile _search							= new fo.ui.SearchProfile();
			// The section search passes only the name; the other criteria are empty strings with
			// both flags false.
			List<TreeNode> _foundList							= _search.tryFind(_node, _name, "", "", "", false, false);
			if (_foundList.Count > 0)
			{
				OnCancelSearch(null, EventArgs.Empty);
				_findProfileList.AddRange(_foundList);
				OnMarkProfiles(this.tVSection);
			}
			else
			{
				MessageBox.Show(foStrings.ID_nothing_found);
			}
			this.tVSection.SelectedNode							= _node;
			btnCancelSearch.Enabled								= _findProfileList.Count > 0;
		}

		/// <summary>
		/// The same for the assortment tree, with name, code, comment and producer criteria plus
		/// the in-folders flag. An unchecked criterion is passed as an empty string.
		/// </summary>
		private void OnSearchByAssortment()
		{
			fo.ui.SearchAssortmentForm _form					= new fo.ui.SearchAssortmentForm();
            if (((bCAD)m_ctxt).ShowModalForm(_form) != DialogResult.OK)
			{
				_form.Dispose();
				_form											= null;
				return;
			}
			bool _chName										= _form.chkName.Checked;
			bool _chCode										= _form.chkCode.Checked;
			bool _chComment										= _form.chkComment.Checked;
			bool _chProduser									= _form.chkProduser.Checked;
			bool _inFolders										= _form.chkInFolders.Checked;
			string _name										= _chName ? _form.edtName.Text : string.Empty;
			string _code										= _chCode ? _form.edtCode.Text : string.Empty;
			string _comment										= _chComment ? _form.edtComment.Text : string.Empty;
			string _produser										= _chProduser ? _form.cmbProduser.Text : string.Empty;
			_form.Dispose();
			_form												= null;
			TreeNode _node										= this.tVAssortment.SelectedNode;
			if (_node == null)
			{
				if (tVAssortment.Nodes.Count == 0)
				{
					return;
				}
				_node											= this.tVAssortment.Nodes[0];
			}
			else if (_node.FirstNode == null)
			{
				_node											= _node.Parent;
			}
			fo.ui.SearchProfile _search							= new fo.ui.SearchProfile();
			List<TreeNode> _foundList							= _search.tryFind(_node, _name, _code, _comment, _produser, true, _inFolders);
			if (_foundList.Count > 0)
			{
				OnCancelSearch(null, EventArgs.Empty);
				_findProfileList.AddRange(_foundList);
				OnMarkProfiles(this.tVAssortment);
			}
			else
			{
				MessageBox.Show(foStrings.ID_nothing_found);
			}
			this.tVAssortment.SelectedNode						= _node;
			btnCancelSearch.Enabled								= _findProfileList.Count > 0;
		}
		
		/// <summary>
		/// Searches the tree of the open section tab.
		/// </summary>
		private void OnSearchProfile(object sender, EventArgs e)
		{
			if (this.tabCtrlSec.SelectedTab == this.tabPageByA) 
			{
				OnSearchByAssortment();
			}
			else
			{
				OnSearchBySection();
			}
		}

		/// <summary>
		/// Sets a bold or normal font on the node; marking also expands its ancestors and scrolls
		/// it into view.
		/// </summary>
		private void MarkNode(TreeNode node, bool mark)
		{
			node.NodeFont				= mark ? _markFont : _normFont;
			node.Text					= node.Text; // Redraw text in tree node
			if (mark)
			{
				TreeNode _node			= node;
				while ((_node = _node.Parent) != null)
				{
					_node.Expand();
				}
				node.EnsureVisible();
			}
		}

		/// <summary>
		/// Collapses the whole tree first, so only the branches leading to hits end up expanded;
		/// the wait cursor shows meanwhile.
		/// </summary>
		private void OnMarkProfiles(TreeView treeView)
		{
			if (_findProfileList.Count == 0)
			{
				return;
			}
			System.Windows.Forms.Cursor _oldCur			= System.Windows.Forms.Cursor.Current;
			this.Cursor									= Cursors.WaitCursor;
			treeView.BeginUpdate();
			treeView.CollapseAll();
			for (int i = 0; i < _findProfileList.Count; i++)
			{
				TreeNode _node						= _findProfileList[i];
				MarkNode(_node, true);
			}
			treeView.EndUpdate();
			this.Cursor									= _oldCur;
		}
		
		/// <summary>
		/// Unmarks the previous hits in the tree of the open section tab, then forgets them and
		/// disables the cancel button.
		/// </summary>
		private void OnCancelSearch(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor _oldCur			= System.Windows.Forms.Cursor.Current;
			this.Cursor									= Cursors.WaitCursor;
			TreeView _treeView							= this.tabCtrlSec.SelectedTab == this.tabPageByA ? this.tVAssortment : this.tVSection;
			_treeView.BeginUpdate();
			for (int i = 0; i < _findProfileList.Count; i++)
			{
				TreeNode _node						= _findProfileList[i];
				MarkNode(_node, false);
			}
			_treeView.EndUpdate();
			this.Cursor									= _oldCur;
			// Clearing only after unmarking keeps the list and the bold nodes in step.
			_findProfileList.Clear();
			btnCancelSearch.Enabled						= false;
		}

		/// <summary>
		/// Setting the count also enables the undo button only when the count is above zero.
		/// </summary>
		public int UndoSteps
		{
			get
			{
				return _undoSteps;
			}
			set
			{
				_undoSteps			= value;
				btnUndo.Enabled		= _undoSteps > 0;
			}
		}
		
		public int RedoSteps
		{
			get
			{
				return _redoSteps;
			}
			set
			{
				_redoSteps			= value;
				btnRedo.Enabled		= _redoSteps > 0;
			}
		}

		/// <summary>
		/// Runs one plugin undo through the editor and moves one step from the undo count to the
		/// redo count, updating both buttons.
		/// </summary>
		private void OnUndo(object sender, EventArgs e)
		{
			Editor _editor			= new Editor(m_ctxt);
			_editor.onPluginUndo();
			_undoSteps--;
			btnUndo.Enabled			= _undoSteps > 0;
			_redoSteps++;
			btnRedo.Enabled			= _redoSteps > 0;
		}
		
		/// <summary>
		/// Mirror of OnUndo: one plugin redo, moving one step back from the redo count to the undo
		/// count.
		/// </summary>
		private void OnRedo(object sender, EventArgs e)
		{
			Editor _editor			= new Editor(m_ctxt);
			_editor.onPluginRedo();
			_redoSteps--;
			btnRedo.Enabled			= _redoSteps > 0;
			_undoSteps++;
			btnUndo.Enabled			= _undoSteps > 0;
		}
    }
}
