/*
 * A compact material picker made of four parts: a button naming the current choice, a favourites
 * drop-down whose arrow shows beside the button, a delete button and a read-only thickness box.
 * Clicking the button opens a SelectMatForm, which reads the static bank data set through
 * setMaterialBankData. An OK result goes through the private setMaterial and raises matChEvent.
 * Picking a favourite first raises beforeChEvent, which can cancel the change, and then follows
 * the same path. Every change ends by redrawing the button text and colour and the thickness box
 * from the current flags and material.
 */
namespace fo.ui
{
	using FavouriteProp = fo.material.FavouriteProp;
	using FavTreeContainer = fo.material.FavTreeContainer;
	using ListMat = fo.material.ListMat;
	using MatTreeNode = fo.material.MatTreeNode;
	using Utils = fo.util.Utils;
	using bCADEditor = CyteRel.bCAD4.bCADEditor;
	using foIMG = CyteRel.Plugins.Furniture.foIMG;
	using foStrings = CyteRel.Plugins.Furniture.foStrings;
	using Round = drarebex.util.Round;
	using GraphicsManager = SupportClass.GraphicsManager;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for MaterialCtrl.
	/// </summary>
	public class SelectMaterialCtrl :UserControl
	{
		/// <summary>
		/// Shared by every instance and set only by setMaterialBankData. createStartSelNode reads
		/// it whenever the dialog opens while a material is current.
		/// </summary>
		private static MatTreeNode MATERIAL_TREE = null;
		private static ListMat FAVOURITE_LIST;

		/// <summary>
		/// The pixel width available for the material name on the button, which is the button width
		/// minus 4. The resize handler recomputes it.
		/// </summary>
		private int m_butMatTextLen;
		private bool m_faceMaterial;
		private bool m_backMaterial;
		private bool m_keepCurrent;
		private bool m_multiMaterial;
		private bool m_multiMaterialAllGood;
		/// <summary>
		/// Holds a Material, a ProfileAssortment or null; setMaterial turns any other type into
		/// null, and setMultiMaterial also clears it.
		/// </summary>
		private FurObjectMat m_curMat;
		private int materialType;
		private bool showDeleteButton;
		private bool showThickness;
		private double m_textureAngle;
		private bool showMaterialList;
		private bool showDeleteNode;
		private bool showKeepCurrentNode;
		private bool showSelectTexture;
		private bool showFaceMatNode;
		private bool showBackMatNode;
		/// <summary>
		/// The face and back nodes exist only while the matching Show flag is true, and their Tag
		/// carries the material set for that option.
		/// </summary>
		private TreeNode m_faceMatNode;
		private TreeNode m_backMatNode;
		/// <summary>
		/// The dialog's starting selection. Null means butMat_click rebuilds it from m_curMat
		/// before the dialog opens.
		/// </summary>
		private TreeNode m_curSelNode;
		private string formCaption;

		private bCADEditor _ctxt;

		/// <summary>
		/// Public delegate fields invoked by OnMatBeforeChangeEvent and OnMatChangeEvent. A null
		/// field means no listener and no call.
		/// </summary>
		public MatBeforeChangeEventHandler beforeChEvent;
		public EventHandler matChEvent;

		private IContainer components;

		[Obfuscation(Exclude = true)]
		private Button butMat;

		[Obfuscation(Exclude = true)]
		private ComboBox cboMatList;

		[Obfuscation(Exclude = true)]
		private Button butMatDel;

		[Obfuscation(Exclude = true)]
		private TextBox edtMatT;

		public SelectMaterialCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// InitializeComponent must run first, because every later step touches the child
			// controls or measures the button.
			m_curSelNode = null;
			getMaterialButtonSize();
		    // The button and the combo box share the same location and starting size, so bringing
		    // the button to the front leaves only the part of the combo that the narrowed button
		    // does not cover.
		    butMat.BringToFront();
			setMaterialType(0);
			ShowDeleteButton = true;
			ShowThickness = true;
			// The field showMaterialList starts false, so assigning true here passes the
			// early-return check in setShowMaterialList, which shows the combo and narrows the
			// button.
			ShowMaterialList = true;
			ShowDeleteNode = true;
			ShowKeepCurrentNode = true;
			ShowSelectTexture = true;
			ShowFaceMatNode = true;
			ShowBackMatNode = true;
			// This resets the keep-current flag that ShowKeepCurrentNode = true has just set, so a
			// new control shows the no-material text.
			setMaterial(null,false,false,false);
		}
		
		/// <summary>
		/// This property hides the base Enabled with new, so only calls made through this type
		/// reach the setter that enables or disables each child control.
		/// </summary>
		public new virtual bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				butMat.Enabled = value;
				butMatDel.Enabled = value;
				edtMatT.Enabled = value;
				cboMatList.Enabled = value;
				base.Enabled = value;
			}
		}

		/// <summary>
		/// получение и установка типа текущего каталога
		/// </summary>
		public int MaterialType
		{
			get { return materialType; }
			set { materialType = value; }
		}

		/// <summary>
		/// Показывать ли кнопку удаления материала
		/// </summary>
		public bool ShowDeleteButton
		{
			get { return showDeleteButton; }
			set { this.butMatDel.Visible = this.showDeleteButton = value; }
		}

		public bool ShowThickness
		{
			get { return showThickness; }
			set { this.edtMatT.Visible = this.showThickness = value; }
		}

		/// <summary>
		/// Показывать ли выпадающий список избранных материалов
		/// </summary>
		public bool ShowMaterialList
		{
			get { return showMaterialList; }
			set { this.setShowMaterialList(value); }
		}

		/// <summary>
		/// показывать ли опцию "Удалить"
		/// </summary>
		public bool ShowDeleteNode
		{
			get { return showDeleteNode; }
			set { this.showDeleteNode = value; }
		}

		/// <summary>
		/// показывать ли опцию "Оставить текущий"
		/// </summary>
		public bool ShowKeepCurrentNode
		{
			get { return showKeepCurrentNode; }
			// Setting this also sets the current keep-current selection, so assigning true makes
			// the button show the keep-current text until setMaterial clears it.
			set { this.m_keepCurrent = this.showKeepCurrentNode = value; }
		}

		/// <summary>
		/// показывать ли в диалоговом окне установку угла текстуры
		/// </summary>
		public bool ShowSelectTexture
		{
			get { return showSelectTexture; }
			set { showSelectTexture = value; }
		}

		/// <summary>
		/// показывать ли опцию "Материал всех граней"
		/// </summary>
		public bool ShowFaceMatNode
		{
			get { return showFaceMatNode; }
			set 
			{
				showFaceMatNode = value;
				// Each assignment creates a new node and drops any material stored by
				// setFaceMaterial, so call setFaceMaterial after setting this property.
				m_faceMatNode = showFaceMatNode ? new TreeNode(foStrings.STR_FACE_MAT) : null;
			}
		}

		/// <summary>
		/// показывать ли опцию "Материал всех задних граней"
		/// </summary>
		public bool ShowBackMatNode
		{
			get { return showBackMatNode; }
			set
			{
				showBackMatNode = value;
				// As with the face node, reassigning this property discards any material stored
				// earlier by setBackMaterial.
				m_backMatNode = showBackMatNode ? new TreeNode(foStrings.STR_BACK_MAT) : null;
			}
		}

		/// <summary>
		/// The bank data is static and is also passed on to SelectMatForm, so a single call
		/// configures every picker and dialog.
		/// </summary>
		public static void setMaterialBankData(MatTreeNode matData, ListMat favList)
		{
			MATERIAL_TREE = matData;
			FAVOURITE_LIST = favList;
			SelectMatForm.setMaterialBankData(matData, favList);
		}

		public void setContext(bCADEditor ctxt)
		{
			this._ctxt = ctxt;
		}

		public static void setApplicationNameForRegistry(string appName)
		{
			SelectMatForm.setApplicationNameForRegistry(appName);
		}

		public static void setPreviewData(string texturePath, string defImg)
		{
			SelectMatForm.setPreviewData(texturePath, defImg);
		}

		protected internal virtual void OnMatBeforeChangeEvent(MatBeforeChangeEvent event_Renamed)
		{
			if (beforeChEvent != null)
			{
				beforeChEvent(this, event_Renamed);
			}
		}

		protected internal virtual void OnMatChangeEvent(EventArgs event_Renamed)
		{
			if (matChEvent != null)
			{
				matChEvent(this, event_Renamed);
			}
		}

		/// <summary>
		/// Get and set texture angle of material.
		/// </summary>
		public double TextureAngle
		{
			get { return m_textureAngle; }
			set { m_textureAngle = value; }
		}

		/// <summary>
		/// Set a material for all surface.
		/// </summary>
		/// <param name="val"></param>
		/// <exception cref="SystemException">
		///			- call if set false in <link methotShowFaceMatNode>.
		/// </exception>
		public virtual void setFaceMaterial(FurObjectMat val)
		{
			// While the face option is hidden, m_faceMatNode is null, so the method throws instead
			// of storing the material.
			if (showFaceMatNode)
			{
				m_faceMatNode.Tag = val;
			}
			else
			{
				throw new SystemException("Use setShowFaceMatNode(true) before set material");
			}
		}

		/// <summary>
		/// Set a material for all back surh=face.
		/// </summary>
		/// <param name="val"></param>
		/// <exception cref="SystemException">
		///			- call if set false in <link methotShowBackMatNode>.
		/// </exception>
		public virtual void setBackMaterial(FurObjectMat val)
		{
			if (showBackMatNode)
			{
				m_backMatNode.Tag = val;
			}
			else
			{
				throw new SystemException("Use setShowBackMatNode(true) before set material");
			}
		}

		/// <summary>
		/// The material has different values ("...")
		/// </summary>
		public virtual void setMultiMaterial()
		{
			setMultiMaterial(true);
		}

		/// <summary>
		/// The material has different values ("...")
		/// </summary>
		/// <param name="allGood">Все материалы хорошие(есть в базе-соответствуют)</param>
		public virtual void setMultiMaterial(bool allGood)
		{
			// The face, back and keep-current flags are left as they are. Because setButMatText
			// checks keep-current before multi, "..." appears only when keep-current is off.
			m_multiMaterial = true;
			m_multiMaterialAllGood = allGood;
			m_curMat = null;

			setButMatText();
			setMatThicknessText();
		}

		/// <summary>
		/// Set "Keep current" option selected
		/// </summary>
		public virtual void setCurrentMaterialSelected()
		{
			setMaterial(null, false, false, true);
		}

		/// <summary>
		/// Set new material.
		/// </summary>
		/// <param name="val"> is material values or null. </param>
		/// <param name="face"> true, if material is for face surface. </param>
		/// <param name="back">true, if material is for back surface. false if material is just only material.</param>
		public virtual void setMaterial(FurObjectMat val, bool face, bool back)
		{
			setMaterial(val, face, back, false);
		}

		/// <summary>
		/// Set new material.
		/// </summary>
		/// <param name="val">material is material values or null.</param>
		public virtual void setMaterial(FurObjectMat val)
		{
			setMaterial(val, false, false);
		}

		/// <summary>
		/// Получить текущий материал
		/// </summary>
		/// <returns>or null if material type is not material</returns>
		public virtual Material getMaterial()
		{
			return m_curMat as Material;
		}

		/// <summary>
		/// Получить текущий ассортимент профилей
		/// </summary>
		/// <returns>or null if material type is not a ProfileAssortment</returns>
		public virtual ProfileAssortment getProfileAssortment()
		{
			return m_curMat as ProfileAssortment;
		}

		/// <summary>
		/// Set a material type for selection material.
		/// </summary>
		/// <param name="val"> material type see <link MaterialType></param>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">
		///			- if val is not see <link MaterialType>.</exception>
		public virtual void setMaterialType(int val)
		{
			// Values rejected by MaterialType.valid raise InvalidEnumArgumentException, and the
			// stored type stays unchanged.
			if (! fo.material.MaterialType.valid(val))
			{
				throw new System.ComponentModel.InvalidEnumArgumentException("materialType", val, typeof(fo.material.MaterialType));
			}
			this.materialType = val;
		}

		internal virtual void setShowMaterialList(bool val)
		{
			// When the value does not change, the method returns early, which avoids narrowing the
			// button a second time.
			if (showMaterialList == val)
			{
                return;
			}

			int scrollWidth =  SystemInformation.VerticalScrollBarWidth + new Point(SystemInformation.Border3DSize).X;
			this.showMaterialList = val;
			this.cboMatList.Visible = showMaterialList;
			// With the list shown, the button is narrower than the combo by one scroll-bar width
			// plus a 3D border, so the combo's arrow stays uncovered. For example, a combo width
			// of 251 with a 17-pixel scroll bar and a 2-pixel border gives a button width of 232.
			// With the list hidden, the button takes the combo's full width.
			int off = showMaterialList ?  cboMatList.Width - scrollWidth : cboMatList.Width;
			butMat.Width = off;
			setButMatText();
		}

		/// <summary>
		/// Set a Face material node visible/invisible
		/// </summary>
		public virtual void setShowPlaneMatNode(bool val)
		{
			// Uses the same flag and node as ShowFaceMatNode but with the plane label.
			// setButMatText reads the node's Text, so the button then shows the plane label.
			this.showFaceMatNode = val;
			this.m_faceMatNode = val ? new TreeNode(foStrings.STR_PLANE_MAT) : null;
		}

		public virtual bool getShowFaceMatNode()
		{
			return showFaceMatNode;
		}

		public virtual bool getShowBackMatNode()
		{
			return showBackMatNode;
		}

		/// <summary>
		/// Get the caption of form for select material
		/// </summary>
		public string FormCaption
		{
			get { return formCaption; }
			set { formCaption = value; }
		}

	    /// <summary>
		/// Is "Keep current" message selected
		/// </summary>
		public virtual bool isKeepCurrentSelected()
		{
			return m_keepCurrent;
		}

		/// <summary>
		/// Is Face selected
		/// </summary>
		public virtual bool isFaceSelected()
		{
			return m_faceMaterial;
		}

		/// <summary>
		/// Is Back selected.
		/// </summary>
		public virtual bool isBackSelected()
		{
			return m_backMaterial;
		}

		//--------------------------------------------
		// private methods
		//--------------------------------------------
		private void setMaterial(FurObjectMat val, bool face, bool back, bool cur)
		{
			// The flags are set before the redraw because setButMatText and setMatThicknessText
			// read them. Clearing m_curSelNode makes the next dialog opening start from the new
			// material.
			if (isGoodMaterialType(val))
			{
				m_curMat = val;
			}
			else
			{
				m_curMat = null;
			}
			
			m_faceMaterial = face;
			m_backMaterial = back;
			m_keepCurrent = cur;
			m_multiMaterial = false;
			m_curSelNode = null;

			setButMatText();
			setMatThicknessText();
		}

		private void createStartSelNode()
		{
			// With no current material, the start node stays null and the dialog opens without a
			// preselected entry.
			if (m_curMat == null)
			{
				return;
			}

			// The node is looked up in the static tree under the current material type, and the
			// match is wrapped in a plain TreeNode through its Tag.
			MatTreeNode node = MATERIAL_TREE.getNode(materialType);

			MatTreeNode treeNode = fo.material.MaterialUtil.getMatTreeNode(m_curMat, node);
			m_curSelNode = new TreeNode();
			m_curSelNode.Tag = treeNode;
		}

		private void getMaterialButtonSize()
		{
			m_butMatTextLen = butMat.Width - 4;
		}

		private bool isGoodMaterialType(FurObjectMat mat)
		{
			return  mat is Material || mat is ProfileAssortment;
		}

		private Color getButMatColor()
		{
			// Red marks a value that has no bank data: a multi-selection that is not all good, or
			// a single material whose HaveBankData is false. Having no material at all uses the
			// normal colour.
			if (m_multiMaterial)
			{
				if (!m_multiMaterialAllGood)
					return Color.Red;
				return ForeColor;
			}
			
			if (m_curMat == null || m_curMat.HaveBankData)
				return ForeColor;
			return  Color.Red;
		}

		private void setButMatText()
		{
			string txt;

			// The button's Graphics is used to measure how much of the name fits in
			// m_butMatTextLen and is disposed once the text is chosen. The branches decide the
			// text in this order: keep-current, multi, face, back, Material, assortment, none.
			Graphics g = butMat.CreateGraphics();
			if (m_keepCurrent)
			{
				txt = foStrings.STR_KEEP_CUR;
			}
			else if (m_multiMaterial)
			{
				txt = "...";
			}
			else if (m_faceMaterial)
			{
				txt = m_faceMatNode == null ? foStrings.STR_FACE_MAT : m_faceMatNode.Text;
			}
			else if (m_backMaterial)
			{
				txt = foStrings.STR_BACK_MAT;
			}
			else if (m_curMat is Material)
			{
				Material mat = ((Material)m_curMat);
				txt = fo.material.MaterialUtil.getMaterialButtonText(mat.m_name, mat.m_path, m_butMatTextLen, g);
			}
			else if (m_curMat is ProfileAssortment)
			{
				ProfileAssortment assorm = ((ProfileAssortment)m_curMat);
				txt = fo.material.MaterialUtil.getMaterialButtonText(assorm.ToString(), assorm.m_path, m_butMatTextLen, g);
			}
			else
			{
				txt = foStrings.STR_NO_MAT;
			}
			g.Dispose();
			butMat.ForeColor = getButMatColor();
			butMat.Text = txt;
		}

		private double getMaterialThickness()
		{
			if (m_curMat is Material)
			{
				Material mat = (Material)m_curMat;
				return mat.m_thickness;
			}
			return 0;
		}

		private void setMatThicknessText()
		{
			// The box shows "-" when the current type has no thickness attribute or no Material is
			// found. Otherwise it shows the thickness rounded to one decimal with the delimiter
			// from Round.delimeter.
			string t = "-";
			if (fo.material.MaterialUtil.isMaterialHaveThicknessAttr(materialType))
			{
				char delimeter = Round.delimeter();
				if (m_curMat != null)
				{
					t = Round.round(getMaterialThickness(), 1, delimeter, false);
				}
				else if (m_faceMaterial)
				{
					object o = m_faceMatNode.Tag;
					if (o is Material)
					{
						t = Round.round(((Material)o).m_thickness, 1, delimeter, false);
					}
				}
				else if (m_backMaterial)
				{
					object o = m_backMatNode.Tag;
					if (o is Material)
					{
						t = Round.round(((Material)o).m_thickness, 1, delimeter, false);
					}
				}
			}
			edtMatT.Text = t;
		}

		/// <summary>
		/// Getting a material object from TreeNode 
		/// </summary>
		/// <returns>or null</returns>
		private FurObjectMat getMaterialObject(TreeNode node)
		{
			// Only a MatTreeNode in the Tag yields a material; any other Tag gives null.
			MatTreeNode value = node.Tag as MatTreeNode;
			if (value != null)
			{
				return fo.material.MaterialUtil.getFurObjectMat(value);
			}
			return null;
		}

		/// <summary>
		/// Getting a material object from FavouriteProp.
		/// </summary>
		/// <returns>or null if prop not exist in material bank</returns>
		/// <exception cref="ArgumentException">
		///			- if prop is neither a material nor an assortment.</exception>
		private FurObjectMat getMaterialObject(FavouriteProp prop)
		{
			// A favourite missing from the bank gives null, which setMaterial turns into "no
			// material".
			if (!prop.isExistInBank())
			{
				return null;
			}
			object mat = prop.getMaterialObjectProp();
            if (mat is fo.material.MaterialProp)
			{
                return new Material((fo.material.MaterialProp)mat, prop.MaterialObjectPath);
			}
            else if (mat is fo.material.Assortment)
			{
                return new ProfileAssortment((fo.material.Assortment)mat, prop.MaterialObjectPath);
			}
			// A property of any other type throws, and the exception leaves
			// cboMatList_selectedIndexChanged unhandled.
			throw new ArgumentException("");
		}

		private void butMat_click(object source, EventArgs e)
		{
			// The start node is built once from the current material and then reused. Setting a
			// material, deleting or picking a favourite sets it to null, so the next opening
			// rebuilds it.
			if (m_curSelNode == null)
			{
				createStartSelNode();
			}

			// A new dialog is built on each click and disposed at the end, whatever result it
			// returns.
			SelectMatForm dlg = SelectMatForm.create(materialType, showSelectTexture, showDeleteNode, showKeepCurrentNode, this._ctxt);
			dlg.Text = formCaption;
			if (showSelectTexture)
			{
				dlg.setTexture(m_textureAngle);
			}
			dlg.setSelectedNode(m_curSelNode, m_faceMaterial, m_backMaterial, m_keepCurrent);
			dlg.setFaceBackMaterialNode(this.showFaceMatNode ? m_faceMatNode : null, this.showBackMatNode ? m_backMatNode : null);
			Utils.setModalFormLocation(dlg, Utils.getUpperParent(this));
            if (dlg.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				if (showSelectTexture)
				{
					m_textureAngle = dlg.getTexture();
				}
				
				// If the dialog returns OK without a node, nothing changes and no event is raised.
				m_curSelNode = dlg.getSelectedNode();
				if (m_curSelNode != null)
				{
					TreeNode selNode = m_curSelNode;
					setMaterial(getMaterialObject(selNode), dlg.isFaceSelected(), dlg.isBackSelected(), dlg.isKeepCurrentSelected());
					// setMaterial clears m_curSelNode, so the chosen node is saved and restored
					// afterwards so the next opening starts on it.
					m_curSelNode = selNode;
					OnMatChangeEvent(new System.EventArgs());
				}
			}
			dlg.Dispose();
		}

		private void butMatDel_click(object source, EventArgs e)
		{
			// Clears the material and every option flag, and the next dialog opening starts with
			// no selection.
			setMaterial(null, false, false, false);
			m_curSelNode = null;
			OnMatChangeEvent(new System.EventArgs());
		}

		private void cboMatList_drawItem(object source, DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
      
      if (e.Index < 0)
      {
        return;
      }

			Font font = cboMatList.Font;
			object value = cboMatList.Items[e.Index];
			if (value is FavouriteProp)
			{
				FavouriteProp mat = (FavouriteProp) value;
				if (!mat.isExistInBank())
				{
					GraphicsManager.manager.SetTextColor(e.Graphics, SystemColors.GrayText);
				}
				e.Graphics.DrawString(mat.getMaterialText(m_butMatTextLen, e.Graphics), font, (Brush) GraphicsManager.manager.GetBrush(e.Graphics), (float) e.Bounds.X, (float) e.Bounds.Y);
			}
			else
			{
				e.Graphics.DrawString(value.ToString(), font, (Brush) GraphicsManager.manager.GetBrush(e.Graphics), e.Bounds.X, e.Bounds.Y);
			}
		}

		private void cboMatList_measureItem(object source, MeasureItemEventArgs e)
		{
			e.ItemHeight = 14;
		}

		private void SelectMatCtrl_resize(object source, EventArgs e)
		{
			// The width is recomputed before the text so that the name is cut to the new button
			// size.
			getMaterialButtonSize();
			setButMatText();
		}

		private void cboMatList_selectedIndexChanged(object source, EventArgs e)
		{
			object value = cboMatList.SelectedItem;
			if (value is FavouriteProp)
			{
				FurObjectMat mat;
				MatBeforeChangeEvent ev = new MatBeforeChangeEvent((FavouriteProp) value, false);
				OnMatBeforeChangeEvent(ev);
				// A handler that sets cancel keeps the current material, and matChEvent is not
				// raised.
				if (ev.cancel)
				{
					return;
				}
				mat = getMaterialObject((FavouriteProp) value);

				setMaterial(mat, false, false, false);
				m_curSelNode = null;
				OnMatChangeEvent(new System.EventArgs());
			}
		}

		private void cboMatList_dropDown(object source, EventArgs e)
		{
			// The list is rebuilt on every drop-down from the current favourites container for the
			// current material type. Any exception, including the NullReferenceException on
			// node.Data when the type has no favourites, leaves only the button text in the list;
			// that entry is not a FavouriteProp, so selecting it changes nothing.
			cboMatList.Items.Clear();
			try
			{
				FavTreeContainer con = fo.material.MaterialUtil.getCurrentContainer(FAVOURITE_LIST);
				MatTreeNode node = con.getTreeNode().getNode(materialType).FirstNode;
				do
				{
					cboMatList.Items.Add(node.Data);
					node = node.NextNode;
				} while (node != null);
			}
			catch (Exception)
			{
				cboMatList.Items.Add(butMat.Text);
			}
		}

		private void butMat_keyDown(object source, KeyEventArgs e)
		{
            // The Delete key is ignored while the delete button is hidden; otherwise it runs the
            // same handler as the delete button.
            if (!ShowDeleteButton)
                return;
			if (e.KeyData == Keys.Delete)
			{
				butMatDel_click(butMatDel, e);
				e.Handled = true;
      }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The combo starts hidden, and the "99.9" thickness is replaced by setMatThicknessText
		/// when the constructor calls setMaterial.
		/// </summary>
		private void InitializeComponent()
		{
			this.butMat = new Button();
			this.cboMatList = new ComboBox();
			this.butMatDel = new Button();
			this.edtMatT = new TextBox();
			this.SuspendLayout();
			// 
			// butMat
			// 
			this.butMat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.butMat.Location = new Point(1, 3);
			this.butMat.Name = "butMat";
			this.butMat.Size = new Size(251, 21);
			this.butMat.TabIndex = 1;
			this.butMat.Click += new EventHandler(this.butMat_click);
			this.butMat.KeyDown += new KeyEventHandler(this.butMat_keyDown);
			// 
			// cboMatList
			// 
			this.cboMatList.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.cboMatList.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboMatList.IntegralHeight = false;
			this.cboMatList.ItemHeight = 13;
			this.cboMatList.Location = new Point(1, 3);
			this.cboMatList.Name = "cboMatList";
			this.cboMatList.Size = new Size(251, 21);
			this.cboMatList.TabIndex = 5;
			this.cboMatList.TabStop = false;
			this.cboMatList.Visible = false;
			this.cboMatList.MeasureItem += new MeasureItemEventHandler(this.cboMatList_measureItem);
			this.cboMatList.DropDown += new EventHandler(this.cboMatList_dropDown);
			this.cboMatList.SelectedIndexChanged += new EventHandler(this.cboMatList_selectedIndexChanged);
			// 
			// butMatDel
			// 
			this.butMatDel.Anchor = AnchorStyles.Right;
			this.butMatDel.Image = foIMG.delete_r_x16;
			this.butMatDel.Location = new Point(258, 2);
			this.butMatDel.Name = "butMatDel";
			this.butMatDel.Size = new Size(20, 20);
			this.butMatDel.TabIndex = 6;
			this.butMatDel.TabStop = false;
			this.butMatDel.Click += new EventHandler(this.butMatDel_click);
			// 
			// edtMatT
			// 
			this.edtMatT.AcceptsReturn = true;
			this.edtMatT.Anchor = AnchorStyles.Right;
			this.edtMatT.BackColor = SystemColors.Control;
			this.edtMatT.Location = new Point(284, 3);
			this.edtMatT.MaxLength = 0;
			this.edtMatT.Name = "edtMatT";
			this.edtMatT.ReadOnly = true;
			this.edtMatT.Size = new Size(32, 21);
			this.edtMatT.TabIndex = 7;
			this.edtMatT.TabStop = false;
			this.edtMatT.Text = "99.9";
			this.edtMatT.TextAlign = HorizontalAlignment.Center;
			// 
			// SelectMaterialCtrl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.edtMatT);
			this.Controls.Add(this.butMatDel);
			this.Controls.Add(this.cboMatList);
			this.Controls.Add(this.butMat);
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.Name = "SelectMaterialCtrl";
			this.Size = new Size(319, 25);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
