/*
 * A WinForms user control that shows one chosen material and lets the user change it. It holds a
 * button with the material's name, a read-only thickness box, a delete button and a favourites
 * drop-down. Clicking the button opens a modal SelectMatForm seeded with the current tree node and
 * the face/back nodes. On OK the returned node becomes a material object stored through
 * setMaterial, and MatChangeEvent is raised. Picking a favourite first raises
 * MatBeforeChangeEvent, which may cancel. setMaterial is where the material and its flags change,
 * and it refreshes the button text, colour and thickness; the static tree and favourites come from
 * setMaterialBankData.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using fo.material;
using fo.util;
using GDI = SupportClass.GraphicsManager;
using FoStr = CyteRel.Plugins.Furniture.foStrings;
using Img = CyteRel.Plugins.Furniture.foIMG;

using CyteRel.bCAD4;

namespace fo.ui {
	/// <summary>
	/// Material picker control; state changes go through setMaterial, and the dialog is built on
	/// demand for each button click.
	/// </summary>
	[ToolboxItem(true)]
	public class SelectMatCtrl: UserControl {
		/// <summary>
		/// Shared by every instance; set only by setMaterialBankData and dereferenced by
		/// createStartSelNode, so it must be set before the dialog opens with a material selected.
		/// </summary>
		private static MatTreeNode MATERIAL_TREE;
		/// <summary>
		/// Shared favourites source; cboMatList_dropDown reads it on every drop-down open.
		/// </summary>
		private static ListMat FAVOURITE_LIST;

		private System.Windows.Forms.Button butMat;
		private System.Windows.Forms.Button butMatDel;
		private System.Windows.Forms.TextBox edtMatT;
		private System.Windows.Forms.ComboBox cboMatList;

		/// <summary>
		/// Pixel width available for fitted names, butMat.Width minus 4; recomputed in init and on
		/// resize and passed to the text-fitting and favourite-drawing helpers.
		/// </summary>
		private int m_butMatTextLen;
		private bool m_faceMaterial;
		private bool m_backMaterial;
		/// <summary>
		/// When set, the button shows the keep-current caption ahead of any material name.
		/// </summary>
		private bool m_keepCurrent;
		/// <summary>
		/// Set by setMultiMaterial for a mixed selection; the button then shows "..." and cleared
		/// by setMaterial.
		/// </summary>
		private bool m_multiMaterial;
		private bool m_multiMaterialAllGood;
		/// <summary>
		/// Holds only a Material, a ProfileAssortment or null, since setMaterial filters through
		/// isGoodMaterialType and setMultiMaterial stores null.
		/// </summary>
		private FurObjectMat _curMat;
		private int _materialType;
		private bool showDeleteButton;
		private bool showThickness;
		private double m_textureAngle;
		private bool showMaterialList;
		private bool showDeleteNode;
		private bool showKeepCurrentNode;
		private bool showSelectTexture;
		private bool showFaceMatNode;
		private bool showBackMatNode;
		
		private bool _shortNames;

		private TreeNode m_faceMatNode;
		private TreeNode m_backMatNode;
		/// <summary>
		/// Wrapper node handed to the dialog as the start selection; null means it is rebuilt from
		/// _curMat by createStartSelNode on the next button click.
		/// </summary>
		private TreeNode m_curSelNode;
		private string formCaption;

		private CyteRel.bCAD4.bCADEditor _ctxt;
		private bool _plainMaterial;


		#region –ê–ª–≥–æ—Ä–∏—Ç–º —Ä–∞–±–æ—Ç—ã –∫–Ω–æ–ø–∫–∏
		/// <summary>
		/// Raised only from the favourites drop-down before a favourite is applied; a handler sets
		/// cancel on the argument to keep the current material.
		/// </summary>
		[Browsable(true), 
		Category("Data"), 
		Description("Occurs when a material before change.")]
		public virtual event MatBeforeChangeEventHandler MatBeforeChangeEvent{
			add {beforeChEvent += value;}
			remove {beforeChEvent -= value;}
		}
		/// <summary>
		/// Public backing delegate of MatBeforeChangeEvent; adding here is the same as subscribing
		/// to the event.
		/// </summary>
		public MatBeforeChangeEventHandler beforeChEvent;
		
		[Browsable(true), 
		Category("Data"), 
		Description("Occurs when a material change.")]
		public virtual event EventHandler MatChangeEvent{
			add {matChEvent += value;}
			remove {matChEvent -= value;}
		}
		public EventHandler matChEvent;


		/// <summary>
		/// Pushes the state to each child control as well as to the control itself.
		/// </summary>
		[Browsable(false)]
		public virtual bool Enabled{
			get {return base.Enabled;}
			set {
				butMat.Enabled = value;
				butMatDel.Enabled = value;
				edtMatT.Enabled = value;
				cboMatList.Enabled = value;
				base.Enabled = value;
			}
		}
		
		public int MaterialType {
			get {return _materialType;}
			set {_materialType = value;}
		}
		
		/// <summary>
		/// Also gates the Delete key handling in butMat_keyDown.
		/// </summary>
		public bool ShowDeleteButton {
			get {return showDeleteButton;}
			set {
				butMatDel.Visible = showDeleteButton = value;
			}
		}
		
		public bool ShowThickness {
			get {return showThickness;}
			set {
				edtMatT.Visible = showThickness = value;
			}
		}
		
		/// <summary>
		/// The setter goes through setShowMaterialList, which also resizes the button.
		/// </summary>
		public bool ShowMaterialList {
			get {return showMaterialList;}
			set {setShowMaterialList(value);}
		}
		
		public bool ShowDeleteNode {
			get {return showDeleteNode;}
			set {showDeleteNode = value;}
		}
		
		/// <summary>
		/// Setting it also sets m_keepCurrent, so the button shows the keep-current caption until
		/// setMaterial resets the flag.
		/// </summary>
		public bool ShowKeepCurrentNode {
			get {return showKeepCurrentNode;}
			set {
				m_keepCurrent = showKeepCurrentNode = value;
			}
		}
		
		public bool ShowSelectTexture {
			get {return showSelectTexture;}
			set {showSelectTexture = value;}
		}
		
		/// <summary>
		/// Every set replaces m_faceMatNode with a new node, dropping a Tag set earlier by
		/// setFaceMaterial, so set this first.
		/// </summary>
		public bool ShowFaceMatNode {
			get {return showFaceMatNode;}
			set {
				showFaceMatNode = value;
				m_faceMatNode = showFaceMatNode ? 
					new TreeNode(FoStr.STR_FACE_MAT)
					: null;
			}
		}
		
		public bool ShowBackMatNode {
			get {return this.showBackMatNode;}
			set {
				showBackMatNode = value;
				m_backMatNode = showBackMatNode ? 
					new TreeNode(FoStr.STR_BACK_MAT)
					: null;
			}
		}

		/// <summary>
		/// True shows the bare name; false fits name and path to m_butMatTextLen via MaterialUtil.
		/// </summary>
		public bool ShortNames {
			get {
				return _shortNames;
			}
			set {
				_shortNames = value;
				setButMatText();
			}
		}
		#endregion

		#region MATERIAL_BANK >
		/// <summary>
		/// Feeds the same tree and favourites to SelectMatForm so the dialog and the control work
		/// on the same data.
		/// </summary>
		public static void setMaterialBankData(MatTreeNode matData, 
		ListMat favList) {
			MATERIAL_TREE = matData;
			FAVOURITE_LIST = favList;
			SelectMatForm.setMaterialBankData(matData, favList);
		}
		public static void setApplicationNameForRegistry(string appName) {
			SelectMatForm.setApplicationNameForRegistry(appName);
		}
		public static void setPreviewData(string texturePath, string defImg) {
			SelectMatForm.setPreviewData(texturePath, defImg);
		}
		#endregion
		
		internal System.ComponentModel.Container components = new System.ComponentModel.Container();

		/// <summary>
		/// InitializeComponent must run before init, because init reads and sets the child
		/// controls.
		/// </summary>
		public SelectMatCtrl(bool plainMaterial ) {
			InitializeComponent();
			this._plainMaterial = plainMaterial;
			init();
		}
		
		
		public void setContext(CyteRel.bCAD4.bCADEditor ctxt) {
			this._ctxt = ctxt;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		

		#region CONTORL EVENTS>
		protected internal virtual void OnMatBeforeChangeEvent(MatBeforeChangeEvent ev){
			if (beforeChEvent != null) {
				beforeChEvent(this, ev);
			}
		}

		protected internal virtual void OnMatChangeEvent(EventArgs ev) {
			if (matChEvent != null) {
				matChEvent(this, ev);
			}
		}
		#endregion

		#region PUBLIC>
		public double TextureAngle {
			get {return m_textureAngle;}
			set {m_textureAngle = value;}
		}

		/// <summary>
		/// Precondition: ShowFaceMatNode is true, otherwise m_faceMatNode is null and a
		/// SystemException is thrown; the Tag is read back for thickness display and by
		/// getMaterialObject when the dialog returns this node.
		/// </summary>
		public virtual void setFaceMaterial(FurObjectMat val) {
			if (showFaceMatNode)
				m_faceMatNode.Tag =  val;
			else
				throw new System.SystemException(
					"Use setShowFaceMatNode(true) before set material");
		}
		
		public virtual void setBackMaterial(FurObjectMat val) {
			if (showBackMatNode)
				m_backMatNode.Tag =  val;
			else
				throw new System.SystemException(
					"Use setShowBackMatNode(true) before set material");
		}
		
		public virtual void setMultiMaterial() {
			setMultiMaterial(true);
		}

		/// <summary>
		/// Marks a mixed selection: the current material is cleared, and allGood false paints the
		/// button text red.
		/// </summary>
		public virtual void setMultiMaterial(bool allGood) {
			m_multiMaterial = true;
			m_multiMaterialAllGood = allGood;
			_curMat = null;
			setButMatText();
			setMatThicknessText();
		}

		/// <summary>
		/// Clears the material and sets keep-current, so the button shows STR_KEEP_CUR.
		/// </summary>
		public virtual void setCurrentMaterialSelected() {
			setMaterial(null, false, false, true);
		}
		
		public virtual void setMaterial(FurObjectMat val, bool face, 
		bool back) {
			setMaterial(val, face, back, false);
		}
		
		public virtual void setMaterial(FurObjectMat val) {
			setMaterial(val, false, false);
		}
		
		/// <summary>
		/// Null when the current selection is a ProfileAssortment or nothing.
		/// </summary>
		public virtual Material getMaterial() {
			return (_curMat as Material);
		}
		
		public virtual ProfileAssortment getProfileAssortment() {
			return (_curMat as ProfileAssortment);
		}
		
		/// <summary>
		/// Unlike the MaterialType property setter, this validates the value and throws
		/// InvalidEnumArgumentException when MaterialType.valid rejects it.
		/// </summary>
		public virtual void setMaterialType(int val) {
			if (! fo.material.MaterialType.valid(val))
				throw new System.ComponentModel.
					InvalidEnumArgumentException(
						"materialType", 
						val, typeof(fo.material.MaterialType));
			_materialType = val;
		}

		/// <summary>
		/// Returns early on an unchanged value so the button is not resized twice.
		/// </summary>
		internal virtual void setShowMaterialList(bool val) {
			if (showMaterialList == val)
				return;
			
			// Point(Size) takes X from the width, so gap is scroll bar width plus 3D border width,
			// e.g. 17 + 2 = 19.
			int gap = (SystemInformation.VerticalScrollBarWidth + new
					Point(SystemInformation.Border3DSize).X);
			
			showMaterialList = val;
			this.cboMatList.Visible = showMaterialList;
			// With the list shown the button is narrowed by gap, e.g. a 200-pixel combo gives a
			// 181-pixel button; hidden, it takes the full combo width.
			int w = showMaterialList ? 
				cboMatList.Width - gap : cboMatList.Width;

			butMat.Width = w;
			setButMatText();
		}

		/// <summary>
		/// Uses the face-node slot and flag with the plane caption, so setButMatText shows that
		/// caption when face is selected.
		/// </summary>
		public virtual void setShowPlaneMatNode(bool val) {
			showFaceMatNode = val;
			m_faceMatNode = val ? 
				new TreeNode(FoStr.STR_PLANE_MAT) : null;
		}

		public virtual bool getShowFaceMatNode() {
			return showFaceMatNode;
		}
		
		public virtual bool getShowBackMatNode() {
			return showBackMatNode;
		}
		
		public string FormCaption {
			get {return formCaption;}
			set {this.formCaption = value;}
		}

		public bool KeepCurrentSelected {
			get {return m_keepCurrent;}
		}
		
		public bool FaceSelected {
			get {return m_faceMaterial;}
		}
		
		public bool BackSelected {
			get {return m_backMaterial;}
		}
		#endregion

		#region INTERNAL>
		/// <summary>
		/// Anything that is not a Material or ProfileAssortment is stored as null. Multi-material
		/// mode and m_curSelNode are always cleared, so a caller that keeps its node, as
		/// butMat_click does, restores it afterwards.
		/// </summary>
		public void setMaterial(FurObjectMat val, bool face, 
		bool back, bool cur) {
			if (isGoodMaterialType(val)) {
				_curMat = val;
			} else {
				_curMat = null;
			}
			m_faceMaterial = face;
			m_backMaterial = back;
			m_keepCurrent = cur;
			m_multiMaterial = false;
			m_curSelNode = null;
			setButMatText();
			setMatThicknessText();
		}
		
		/// <summary>
		/// Finds _curMat in the material tree under the root for _materialType and wraps the
		/// result, so the Tag matches what getMaterialObject and the dialog expect.
		/// </summary>
		private void createStartSelNode() {
			if (_curMat == null)
				return;
			MatTreeNode root = 
				MATERIAL_TREE.getNode(this._materialType);
			MatTreeNode mtnode = MaterialUtil.getMatTreeNode(
				_curMat, root);
			m_curSelNode = new System.Windows.Forms.TreeNode();
			m_curSelNode.Tag= mtnode;
		}
		
		/// <summary>
		/// Leaves a 4-pixel margin inside the button for the text.
		/// </summary>
		private void getMaterialButtonSize() {
			m_butMatTextLen = butMat.Width - 4;
		}
		
		private bool isGoodMaterialType(FurObjectMat mat) {
			return (mat is Material) || 
				(mat is ProfileAssortment);
		}
		
		/// <summary>
		/// Red marks a problem: a mixed selection that is not all good, or a material without bank
		/// data that is not a face or back choice; e.g. a material with HaveBankData false and no
		/// face/back flag gives red.
		/// </summary>
		private Color getButMatColor() {
			if (m_multiMaterial) {
				return m_multiMaterialAllGood ? 
					this.ForeColor : Color.Red;
			}
			
			if (_curMat == null || _curMat.HaveBankData)
				return this.ForeColor;
				

			if (m_faceMaterial || m_backMaterial) 
				return this.ForeColor;

			return Color.Red;
		}
		
		/// <summary>
		/// Caption priority: keep-current, then "...", then a Material (face/back captions win over
		/// its name), a ProfileAssortment, a face or back caption, and finally STR_NO_MAT. The
		/// Graphics is used only to measure fitted text.
		/// </summary>
		private void setButMatText() {
			string text;
			Graphics g = butMat.CreateGraphics();
			
			if (m_keepCurrent) {
				text = FoStr.STR_KEEP_CUR;
			} else if (m_multiMaterial) {
				text = "...";
			} else if (_curMat is Material) {
				Material m =(Material)_curMat;
				
				if (m_faceMaterial) {
					text = FoStr.IDS_EDGE_FACE_MAT;
				} else if (m_backMaterial) {
					text = FoStr.IDS_EDGE_BACK_MAT;
				} else {
					text = _shortNames ? 
						m.m_name : MaterialUtil.
						getMaterialButtonText(
						m.m_name, m.m_path, m_butMatTextLen, g);
				}
			} else if (_curMat is ProfileAssortment) {
				ProfileAssortment pa = (ProfileAssortment) _curMat;
				text = _shortNames ? 
					pa.MaterialName : MaterialUtil.
					getMaterialButtonText(pa.ToString(), pa.m_path, 
					m_butMatTextLen, g);
			} else if (m_faceMaterial) {
				// Uses the node text so the plane caption set by setShowPlaneMatNode also shows
				// here.
				if (m_faceMatNode == null)
					text = FoStr.STR_FACE_MAT;
				else
					text = m_faceMatNode.Text;
			} else if (m_backMaterial) {
				text = FoStr.STR_BACK_MAT;
			} else {
				text = FoStr.STR_NO_MAT;
			}
			
			g.Dispose();
			
			butMat.ForeColor = getButMatColor();

			butMat.Text = text;
		}
		
		/// <summary>
		/// Profile assortments and no selection give 0.
		/// </summary>
		private double getMaterialThickness() {
			Material m = _curMat as Material;
			return m == null ? 0 : m.m_thickness;
		}
		
		/// <summary>
		/// Shows "-" unless the material type has a thickness attribute and a Material is found in
		/// the current selection, or else in the face or back node Tag; values are rounded to 2
		/// decimals with the locale separator.
		/// </summary>
		private void setMatThicknessText() {
			string text = "-";
			if (MaterialUtil.
				isMaterialHaveThicknessAttr(this._materialType)) {
				char sep = drarebex.util.Round.delimeter();
				if (this._curMat != null) {
					text = drarebex.util.Round.round(
						getMaterialThickness(), 2, sep, false);
				} else if (this.m_faceMaterial) {
					object o = this.m_faceMatNode.Tag;
					if (o is Material) {
						text = drarebex.util.Round.round(
							((Material)o).m_thickness, 2, sep, false);
					}
				} else if (this.m_backMaterial) {
					object o = this.m_backMatNode.Tag;
					if (o is Material) {
						text = drarebex.util.Round.round(
							((Material)o).m_thickness, 2, sep, false);
					}
				}
			}
			this.edtMatT.Text = text;
		}
		
		/// <summary>
		/// Tree nodes from the bank carry a MatTreeNode that is converted. Face/back nodes carry
		/// the FurObjectMat set by setFaceMaterial or setBackMaterial, used as is. Any other Tag
		/// gives null.
		/// </summary>
		private FurObjectMat getMaterialObject(TreeNode node) {
			MatTreeNode mnode = node.Tag as MatTreeNode;
			if (mnode != null) 
				return MaterialUtil.getFurObjectMat(mnode);
			
			if (node.Tag is FurObjectMat)
				return (FurObjectMat)node.Tag;
			
			return null;
		}
		
		/// <summary>
		/// Null when the favourite no longer exists in the bank; otherwise a new Material or
		/// ProfileAssortment built with the favourite's path. Any other property kind throws
		/// ArgumentException.
		/// </summary>
		private FurObjectMat getMaterialObject(FavouriteProp prop) {
			if (! prop.isExistInBank()) 
				return null ;
			
			ListObject lobj = prop.getMaterialObjectProp();
			if (lobj is MaterialProp) {
				return new Material((MaterialProp)lobj, 
					prop.MaterialObjectPath);
			}else if (lobj is Assortment) {
				return new ProfileAssortment((Assortment)lobj, 
					prop.MaterialObjectPath);  
			}
			
			throw new System.ArgumentException("");
		}
		#endregion

		#region EVENTS>
		/// <summary>
		/// The button width is measured before any caption is built. The closing setMaterial resets
		/// the keep-current flag that ShowKeepCurrentNode just set, so the control starts with "no
		/// material".
		/// </summary>
		private void init() {
			m_curSelNode = null;
			this.getMaterialButtonSize();
			this.butMat.BringToFront();
			this.setMaterialType(0);
			this.ShowDeleteButton = true;
			this.ShowThickness = true;
			this.ShowMaterialList = true;
			this.ShowDeleteNode = true;
			this.ShowKeepCurrentNode = true;
			this.ShowSelectTexture = false;
			this.ShowFaceMatNode = true;
			this.ShowBackMatNode = true;
			
			FormCaption = "Select material";
			setMaterial(null, false, false, false);
		}
		
	
		/// <summary>
		/// The dialog is created fresh for each click and disposed at the end whether or not the
		/// user confirmed.
		/// </summary>
		private void butMat_click(object source, EventArgs e) {
			SelectMatForm f = SelectMatForm.create(
					_materialType , showSelectTexture, 
					showDeleteNode, showKeepCurrentNode, 
					_ctxt);

			if (showSelectTexture) {
				f.setTexture(this.m_textureAngle);
			}
			
			// The start node is rebuilt only when a favourite, delete or setMaterial call has
			// cleared it.
			if (m_curSelNode == null)
				createStartSelNode();
			
			f.setSelectedNode(m_curSelNode, m_faceMaterial, 
				m_backMaterial, m_keepCurrent);
			f.setFaceBackMaterialNode(
				showFaceMatNode ? m_faceMatNode : null, 
				showBackMatNode ? m_backMatNode : null);

			fo.util.Utils.setModalFormLocation
				(f, fo.util.Utils.getUpperParent(this));

			if (f.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				if (showSelectTexture) {
					m_textureAngle = f.getTexture();
				}
				
				// A null node from the dialog leaves the material unchanged and raises no event.
				m_curSelNode = f.getSelectedNode();
				if (m_curSelNode != null){ 
					TreeNode selNode = m_curSelNode;
					setMaterial(
						getMaterialObject(selNode), 
						f.isFaceSelected(), f.isBackSelected(),
						f.isKeepCurrentSelected());
					// Restored because setMaterial cleared it; the next dialog then opens on this
					// node.
					m_curSelNode = selNode;
	
					OnMatChangeEvent(new EventArgs());
				}
			}
			
			f.Dispose();
		}
		
		/// <summary>
		/// The material changes to none and the change event is raised without a before-change
		/// event.
		/// </summary>
		private void butMatDel_click(object source, EventArgs e) {
			setMaterial(null, false, false, false);
			m_curSelNode = null;
			
			OnMatChangeEvent(new EventArgs());
		}
		
		/// <summary>
		/// Owner-draws each entry; favourites missing from the bank are drawn in gray text, and a
		/// negative index draws only background and focus.
		/// </summary>
		private void cboMatList_drawItem(object source, 
		DrawItemEventArgs e) {
			e.DrawBackground();
			e.DrawFocusRectangle();
			if (e.Index < 0) return;

			Font fnt = cboMatList.Font;
			object itm = cboMatList.Items[e.Index];
			if (itm is FavouriteProp) {
				FavouriteProp fp = (FavouriteProp)itm;
				if (! fp.isExistInBank())
					GDI.manager.SetTextColor(e.Graphics, 
						SystemColors.GrayText);
				
				e.Graphics.DrawString(fp.getMaterialText(m_butMatTextLen, 
					e.Graphics), 
					fnt, GDI.manager.GetBrush(e.Graphics), 
					(float)e.Bounds.X, (float)e.Bounds.Y);
			} else {
				e.Graphics.DrawString(itm.ToString(), fnt, 
					GDI.manager.GetBrush(e.Graphics), 
					(float)e.Bounds.X, (float)e.Bounds.Y);
				
			}
		}

		/// <summary>
		/// Every entry gets a fixed 14-pixel height.
		/// </summary>
		private void cboMatList_measureItem(object source, 
		MeasureItemEventArgs e) {
			e.ItemHeight = 14;
		}

		/// <summary>
		/// Re-measures the text width and refits the caption to the new button size.
		/// </summary>
		private void SelectMatCtrl_resize(object source, EventArgs e) {
			getMaterialButtonSize();
			setButMatText();
		}

		private void cboMatList_selectedIndexChanged(object source, 
		EventArgs e) {
			// Only FavouriteProp items act; the plain-text fallback item added by
			// cboMatList_dropDown is ignored.
			object o = cboMatList.SelectedItem;
			if (o is FavouriteProp) {
				MatBeforeChangeEvent ev = new MatBeforeChangeEvent(
					(FavouriteProp)o, false); 
				OnMatBeforeChangeEvent(ev);
				
				if (ev.cancel) return;
				
				FurObjectMat mat = 
					getMaterialObject((FavouriteProp)o);
				setMaterial(mat, false, false, false);
				m_curSelNode = null; // –±—É–¥–µ—Ç —Å–æ–∑–¥–∞–Ω –ø—Ä–∏ –≤—ã–∑–æ–≤–µ –¥–∏–∞–ª–æ–≥–∞.
				OnMatChangeEvent(new EventArgs());
			}
		}
		
		/// <summary>
		/// Width is the widest ListObject name, and height is their summed heights capped at ten
		/// times the last item's height. E.g. 15 items of height 13 sum to 195, over 130, so height
		/// becomes 130 and width grows by scroll bar and border.
		/// </summary>
		private void RecalcDropList() {
			float max_width = 0;
			float max_height = 0;
			float max_itemHeight = 0;
			
			Graphics g = this.CreateGraphics();
			Font f = cboMatList.Font;
			
			for (int i=0; i < cboMatList.Items.Count; ++i) {
				object o = cboMatList.Items[i];
				ListObject lo = o as ListObject;
				if (lo != null) {
					string s = lo.Name;
					SizeF sz = g.MeasureString(s, f);
					if (sz.Width > max_width) {
						max_width = sz.Width;
					}
					
					max_height += sz.Height; 
					max_itemHeight = sz.Height * 10;
				}
			}

			if (max_height > max_itemHeight) {
				max_height = max_itemHeight;
				max_width += SystemInformation.VerticalScrollBarWidth + 
				SystemInformation.Border3DSize.Width;
			}
			
			// The drop-down is never narrower than the combo itself.
			if (cboMatList.Width < max_width) {
				cboMatList.DropDownWidth = (int) max_width;	
			} else {
				cboMatList.DropDownWidth = cboMatList.Width;
			}

			// With no ListObject items the previous drop-down height is kept.
			if ( max_height > 0) {
				cboMatList.DropDownHeight = (int) max_height;
			}
		}

		private void cboMatList_dropDown(object source, EventArgs e) {
			// The list is rebuilt on every open so it follows the current favourites container and
			// material type.
			cboMatList.Items.Clear();
			try {
				FavTreeContainer fc = MaterialUtil.
					getCurrentContainer(FAVOURITE_LIST);
				MatTreeNode tmpNode = fc.getTreeNode().
					getNode(this._materialType).FirstNode;

				// The do-while reads FirstNode without a null check. An empty group throws on
				// tmpNode.Data, and that exception, like any other, lands in the catch below.
				do {
					cboMatList.Items.Add(tmpNode.Data);
					tmpNode = tmpNode.NextNode;
				} while (tmpNode != null);
			} catch (Exception ) {
				// On failure the list holds only the current button caption as text, which
				// selection handling ignores.
				cboMatList.Items.Add(butMat.Text);
			}
			
			RecalcDropList();
		}

		/// <summary>
		/// Delete acts like the delete button, and only while that button is shown.
		/// </summary>
		private void butMat_keyDown(object source, KeyEventArgs e) {
			if (!ShowDeleteButton) return;
			if (e.KeyData == Keys.Delete) {
				butMatDel_click(this.butMatDel, e);
				e.Handled = true;
			}
		}

		#endregion
		#region COMPONENT_DESIGNER>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectMatCtrl));
			this.butMat = new System.Windows.Forms.Button();
			this.edtMatT = new System.Windows.Forms.TextBox();
			this.cboMatList = new System.Windows.Forms.ComboBox();
			this.butMatDel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// butMat
			// 
			resources.ApplyResources(this.butMat, "butMat");
			this.butMat.Name = "butMat";
			this.butMat.Click += new System.EventHandler(this.butMat_click);
			this.butMat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.butMat_keyDown);
			// 
			// edtMatT
			// 
			this.edtMatT.AcceptsReturn = true;
			resources.ApplyResources(this.edtMatT, "edtMatT");
			this.edtMatT.BackColor = System.Drawing.SystemColors.Control;
			this.edtMatT.Name = "edtMatT";
			this.edtMatT.ReadOnly = true;
			this.edtMatT.TabStop = false;
			// 
			// cboMatList
			// 
			resources.ApplyResources(this.cboMatList, "cboMatList");
			this.cboMatList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMatList.Name = "cboMatList";
			this.cboMatList.TabStop = false;
			this.cboMatList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboMatList_drawItem);
			this.cboMatList.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cboMatList_measureItem);
			this.cboMatList.SelectedIndexChanged += new System.EventHandler(this.cboMatList_selectedIndexChanged);
			this.cboMatList.DropDown += new System.EventHandler(this.cboMatList_dropDown);
			// 
			// butMatDel
			// 
			resources.ApplyResources(this.butMatDel, "butMatDel");
			this.butMatDel.Image = Img.delete_r_x16;
			this.butMatDel.Name = "butMatDel";
			this.butMatDel.TabStop = false;
			this.butMatDel.Click += new System.EventHandler(this.butMatDel_click);
			// 
			// SelectMatCtrl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.butMat,
				this.cboMatList,
				this.edtMatT,
				this.butMatDel});
			resources.ApplyResources(this, "$this");
			this.Name = "SelectMatCtrl";
			this.Resize += new System.EventHandler(this.SelectMatCtrl_resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
	}
}
