/*
 * Runs a dialog for editing a list of visual properties: colour, texture and reflection map
 * images, texture size and amount, and seven surface values. The caller supplies the property list
 * and the texture list through setVisualPropList and setTextureList. Selecting a list entry loads
 * it into the working object m_data, the track bars and text boxes write into m_data, and butSet
 * writes m_data back into the list, adding a new entry when its name is not found. Deleting an
 * entry or an image is refused while the material tree or other entries still refer to it, and
 * image files are copied into or deleted from the data bank's material folder. The From button
 * closes the dialog with Retry so the caller can pick an object in the bCAD editor; on the next
 * activation the form reselects the saved entry and loads the surface values from that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using fo;
using fo.material;
using fo.ui;
using drarebex.ui;
using drarebex.sys;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	public partial class EditVisualProp : Form
	{
        /// <summary>
        /// Editor context passed to MATERIAL.attach when surface values are read from a picked
        /// object.
        /// </summary>
        CyteRel.bCAD4.bCADEditor _ctxt = null;
        private const string APP_NAME = "MaterialPreview";
        /// <summary>
        /// Data bank material folder with a trailing backslash; image names from the texture list
        /// are appended to it to build file paths.
        /// </summary>
        private string m_materialDir = string.Empty;
        private string NO_TEXTURE = foStrings.ID_NO_TEXTURE;
        private string ALL_SUPPORTED = foStrings.IDS_ALL_SUPPORTED;
        /// <summary>
        /// Entries shown in listBoxItems in the same order, so list box indexes are used directly
        /// as indexes into this list.
        /// </summary>
        private ListMat m_visualPropList;
        /// <summary>
        /// Image list shared by both combo boxes; combo slot i shows texture list item i - 1,
        /// because slot 0 holds the no-texture entry.
        /// </summary>
        private ListMat m_textureList;
        /// <summary>
        /// Result flag shared by edtInt_leave and edtRefraction_leave: false while a value is being
        /// checked, true once it parsed and was in range.
        /// </summary>
        private bool m_allOK;
        /// <summary>
        /// Working entry that every editor writes into; it is rebuilt on each list selection and
        /// reaches m_visualPropList only through butSet_click.
        /// </summary>
        private VisualProp m_data;
        private RenameForm m_renameForm;
        /// <summary>
        /// Static, so the write check made by the latest init is seen by every instance; it gates
        /// all buttons that change the list or image files.
        /// </summary>
        private static bool canWriteDataBank;
        /// <summary>
        /// Root of the material tree that CountUsed searches before an entry is deleted; it must be
        /// set through setMaterialTree before butDelete_click runs.
        /// </summary>
        private MatTreeNode _materialTree;
        private static readonly string[] INIFILESTRING = new string[] { "PreviewTextureON", "PreviewRefMapON" };

        /// <summary>
        /// The caller is expected to set the lists afterwards; until then the editors stay empty.
        /// </summary>
        public EditVisualProp(CyteRel.bCAD4.bCADEditor ctxt)
        {
            // InitializeComponent must come first, because init reads the form size and sets
            // properties on the designer-created controls.
            InitializeComponent();
            _ctxt = ctxt;
            init();
        }

        /// <summary>
        /// Form size captured by init from the designer layout.
        /// </summary>
        private static int WND_W_MIN;
        private static int WND_H_MIN;


        /// <summary>
        /// List index saved by butFrom_click so the entry can be reselected after the pick; -1
        /// means there is nothing to restore.
        /// </summary>
        public int _selectedIndex = -1;

        /// <summary>
        /// Does the pick work only when butFrom_click set _pickObject and the saved index still
        /// lies inside the list, then clears both so a later activation skips it. The previews are
        /// reloaded from the combo text on every call.
        /// </summary>
        private void FromPickObject()
        {
            if (_pickObject && _selectedIndex >= 0 && listBoxItems.Items.Count > _selectedIndex)
            {
                // Selecting must come before SurfaceParamFrom_bCAD: the selection handler rebuilds
                // m_data from the stored entry, and the picked object's values are then laid over
                // it rather than being overwritten.
                listBoxItems.SelectedIndex = _selectedIndex;
                SurfaceParamFrom_bCAD(); //listBoxItems内の_selectedIndexに該当するアイテムindex値を選ぶ(変更イベントが発生し、独自のアイテム値が保存される)

                _selectedIndex = -1;
                _pickObject = false;
            }
            //IMAGENo.201401060193 autodocコマンドで背景画像の設定がうまく反映されないのを修正
            previewTextureCtrl.setImageFileName(cboTexName.Text);
            previewRefMapCtrl.setImageFileName(cboReflName.Text);
        }

        protected override void OnActivated(EventArgs e)
        {
            // base.OnActivated raises Activated, whose handler EditVisualProp_Activated already
            // calls FromPickObject; the pick therefore happens in that first call, and the call
            // below only refreshes the previews.
            base.OnActivated(e);
            //コードが未登録のアイテムがあると選択状態がコードのみになり、EditBrushのパラメータが空になって不正利用される
            //不正を阻止するためアイテムのIndexで初期化する
            if (listBoxItems.Items != null && listBoxItems.Items.Count > 0)
            {
                if (listBoxItems.SelectedIndex < 0)
                {
                    listBoxItems.SelectedIndex = 0;
                }
            }
            FromPickObject();
        }

		private void setLanguage()
		{
            // Only the read-only case changes the caption; otherwise the title comes from the
            // resources.
            if (!canWriteDataBank)
            {
                this.Text = foStrings.ID_VISUAL_CAPTION + " (" + foStrings.ID_READ_ONLY + ")"; 
            }
		}

		/// <summary>
		/// Runs once from the constructor: reads the write permission, enables the editing buttons
		/// to match, and prepares paths, the rename dialog and the file filter.
		/// </summary>
		private void init()
		{
			//...ウインドウサイズの最小値設定
			WND_W_MIN = this.Width;
			WND_H_MIN = this.Height;
            canWriteDataBank = ReadWriteMaterial.canWrite();
            //カタログフォルダが「書き込み可能」のとき編集も可
            butSet.Enabled = canWriteDataBank;
            butDelete.Enabled = canWriteDataBank;
            butSort.Enabled = canWriteDataBank;
            butRename.Enabled = canWriteDataBank;
            cboNewTex.Enabled = canWriteDataBank;
            butDelTex.Enabled = canWriteDataBank;
            cboNewRefl.Enabled = canWriteDataBank;
            butDelRefl.Enabled = canWriteDataBank;
			// m_data starts blank; setVisualProp returns at once here because the texture list has
			// not been set yet.
			m_data = new VisualProp();
			setVisualProp();
            setLanguage();
			m_visualPropList = null;
			m_textureList = null;

			// Same folder that cboNewTex_click copies images into and the delete handlers remove
			// them from.
			m_materialDir = baseDir.getDataBankDir() + "material" + "\\";

			m_renameForm = new RenameForm();
			m_renameForm.Owner =  this;

			string filter = "PNG (*.png)|*.png" +
				"|JPEG/JFIF Compliant (*.jpg)|*.jpg" +
				"|CompuServe Bitmap (*.gif)|*.gif" +
				"|Window Bitmap (*.bmp)|*.bmp" +
				"|JPEG/JFIF Compliant (*.jif)|*.jif" +
				"|Animator Pro (*.cel)|*.cel" +
				"|Animator (*.pic)|*.pic" +
                "|" + ALL_SUPPORTED + " (*.bmp;*.png;*.gif;*.jpg;*.jif;*.tga;*.cel;*.pic;*.flc)" +
                "|*.bmp;*.gif;*.jpg;*.jif;*.cel;*.pic)";
			openFileDialog.Filter = filter;
			m_allOK = true;
            
			// The previews show whatever the combos hold at this point, which is normally nothing
			// yet.
			initPreview();
		}

		/// <summary>
		/// Previews receive bare file names from the combo text, with DefaultImagePath set to the
		/// material folder that holds the images.
		/// </summary>
		public virtual void initPreview()
		{
			previewTextureCtrl.Label= foStrings.ID_TEXTURE;
			
            previewTextureCtrl.DefaultImagePath = baseDir.getDataBankDir() + "material";
			previewTextureCtrl.ImageBackgroundColor = Color.Transparent;
			previewTextureCtrl.imageSizeInComment =  true;
			previewTextureCtrl.setImageFileName(cboTexName.Text);

			previewRefMapCtrl.Label = foStrings.ID_REFL_MAP;
            previewRefMapCtrl.DefaultImagePath = baseDir.getDataBankDir() + "material";
            previewRefMapCtrl.ImageBackgroundColor = Color.Transparent;
			previewRefMapCtrl.imageSizeInComment =true;
			previewRefMapCtrl.setImageFileName(cboReflName.Text);
		}

		/*
		 * リストボックスのアイテムの更新
		 */
		public virtual void  updateItems()
		{
			// With no list or no entries, only the three buttons are disabled; the list box keeps
			// its current items.
			if (m_visualPropList == null || m_visualPropList.ItemsCount == 0)
			{
				butDelete.Enabled = false;
				butRename.Enabled = false;
                butSort.Enabled = false;
				return;
			}

			int size = m_visualPropList.ItemsCount;
			// Enabled only when there are entries and the data bank is writable.
			butDelete.Enabled = size > 0 && canWriteDataBank;
			butRename.Enabled = size > 0 && canWriteDataBank;

			if (size == 0)
			{
				return;
			}

			// BeginUpdate and EndUpdate hold off redrawing while the whole list is refilled.
			listBoxItems.BeginUpdate();
			listBoxItems.Items.Clear();
            listBoxItems.Items.AddRange(m_visualPropList.getArray());
			// Selecting the first entry fires listBoxItems_selectedIndexChanged, which loads it
			// into m_data and the editors, so every refill ends on entry 0; butSort_click restores
			// the earlier selection afterwards.
			listBoxItems.SelectedIndex = 0;
			listBoxItems.EndUpdate();
		}

		/*
		 * 材料の更新
		 */
		private void updateTextureItems()
		{
            // Both combos are filled from the same texture list.
            loadImageCbo(cboTexName);
            loadImageCbo(cboReflName);
        }
        /// <summary>
        /// Refills one combo from m_textureList with the no-texture entry in slot 0, keeping the
        /// previous selection by position rather than by name.
        /// </summary>
        private void loadImageCbo(ComboBox cbo)
        {
            // With no textures the combo holds only the no-texture entry, selected.
            if (m_textureList == null || m_textureList.ItemsCount == 0)
            {
                cbo.Items.Clear();
                cbo.Items.Add(NO_TEXTURE);
                cbo.SelectedIndex = 0;
                return;
            }

            // A combo with no selection starts at slot 0; because the position is kept, after an
            // item is removed the item that followed it takes over the selected slot.
            int selectedIndex = cbo.SelectedIndex;
            if (selectedIndex == -1)
            {
                selectedIndex = 0;
            }

            ListObject[] surface = m_textureList.getArray();
            cbo.Items.Clear();
            cbo.Items.AddRange(surface);
            ListObject test = null;
            if (surface != null && surface.Length > 0)
            {
                test = surface[0];
            }
            // The no-texture entry is inserted only when the first list item is not already named
            // that way, so it never appears twice.
            if (test == null || test.Name != NO_TEXTURE)
            {
                cbo.Items.Insert(0, NO_TEXTURE);
            }

            // The saved index is clamped to len - 1, e.g. with 5 textures and the no-texture slot a
            // saved 7 becomes 5.
            int len = cbo.Items.Count;
            if (len - 1 < selectedIndex)
            {
                cbo.SelectedIndex = len - 1;
            }
            else
            {
                cbo.SelectedIndex = selectedIndex;
            }
        }
        /// <summary>
        /// Fills every editor from m_data. It returns without touching the controls while m_data or
        /// the texture list is null, so entries selected before setTextureList is called show no
        /// values.
        /// </summary>
        private void setVisualProp()
		{
			if (m_data == null || m_textureList == null)
			{
				return;
			}
			
			edtName.Text = m_data.Name;
			// Colour is rebuilt from the three 0..255 channels.
			colorCtrl.DlgColor = Color.FromArgb(m_data.red, m_data.green, m_data.blue);
            // Sizes are shown with one decimal.
            edtHoriz.Text = Round.round(m_data.size_x, 1);
            edtVert.Text = Round.round(m_data.size_y, 1);
		
			int index = m_textureList.getIndex(m_data.texture);
			cboTexName.SelectedIndex = index + 1;//... cboTexName.Index [0] = itemsTexture.Index [-1] + 1
			// The texture preview is given m_data itself, while the reflection preview only gets
			// the combo text.
			previewTextureCtrl.setImageVP(m_data);
            index = m_textureList.getIndex(m_data.refl_map);
			cboReflName.SelectedIndex = index + 1;
            previewRefMapCtrl.setImageFileName(cboReflName.Text);
            // setUsed marks whether the entry has a reflection map at all.
            previewRefMapCtrl.setUsed(m_data.refl_map != null);            
            index = m_textureList.getIndex(m_data.bump_map);
			setSurfaceProp();
		}

		/// <summary>
		/// Copies m_data's surface values to the bars and boxes. Each bar is wired to ValueChanged,
		/// so when a new Value differs from the old one its scroll handler writes the bar's integer
		/// back into m_data before the text line runs. A value outside the bar's range makes the
		/// TrackBar Value setter throw, which is why SurfaceParamFrom_bCAD clamps first.
		/// </summary>
		private void setSurfaceProp()
		{	
			trBarShininess.Value = (int)m_data.shininess;
			edtShininess.Text = ((int)m_data.shininess).ToString();
			
			trBarRoughness.Value = (int)m_data.roughness;
			edtRoughness.Text = ((int)m_data.roughness).ToString();

			trBarTranspar.Value = (int)m_data.transparensy;
			edtTranspar.Text = ((int)m_data.transparensy).ToString();

			trBarSelfillum.Value = (int)m_data.selfillum;
			edtSelfillum.Text = ((int)m_data.selfillum).ToString();

			trBarReflection.Value = (int)m_data.reflection;
			edtReflection.Text = ((int)m_data.reflection).ToString();

			trBarRandomness.Value = (int)m_data.randomness;
			edtRandomness.Text = ((int)m_data.randomness).ToString();

			// Refraction 1.0..4.0 maps onto 0..100, e.g. 2.5 gives (1.5 / 3) * 100 = 50; for 2.55
			// the bar gets 51 and its handler turns that into 1 + 3 * 51 / 100 = 2.53, which the
			// box then shows.
			trBarRefraction.Value = (int)((m_data.refraction - 1.0) / 3.0 * 100.0);
            edtRefraction.Text = Round.round(m_data.refraction, 2);

			// Amount is held as a 0..1 fraction and shown as a percent, e.g. 0.35 gives 35.
			trBarAmount.Value = (int)(m_data.texture_amount * 100.0);
			edtAmount.Text = ((int)(m_data.texture_amount * 100.0)).ToString();

			// Looks the texture up again by name, so the combo follows the texture list's item of
			// that name.
			if (m_data.texture != null)
			{
				String name = m_data.texture.Name;
				if ( !String.IsNullOrEmpty(name))
				{
					ListObject value = m_textureList.findObject(name);
					if (value != null)
					{
                        cboTexName.Text = value.Name;
						int index = m_textureList.getIndex(value);
						cboTexName.SelectedIndex = index + 1;
					}	
				}
			}
		}
        /// <summary>
        /// 材料ツリーの設定
        /// </summary>
        /// <param name="matTreeNode"></param>
        public virtual void setMaterialTree(MatTreeNode matTreeNode)
        {
            // Only stored here; CountUsed walks it when an entry is deleted.
            _materialTree = matTreeNode;
        }
		/*
		 * リストのセット
		 */
		public virtual void  setVisualPropList(ListMat list)
		{
			// Refilling the list box selects entry 0 and loads it whenever the list is not empty.
			m_visualPropList = list;
			updateItems();
		}

		public virtual void  setTextureList(ListMat list)
		{
			// Refilling the combos keeps their positions but does not reload m_data; setVisualProp
			// depends on this list, so it should be set before entries are selected.
			m_textureList = list;
			updateTextureItems();
		}
        /// <summary>
        /// bCADから選択オブジェクトのマテリアルを取得する
        /// </summary>
        private void SurfaceParamFrom_bCAD()
        {
            // Only the first object id in _editObj is read.
            if (_editObj == null || _editObj.Length == 0)
            {
                return;
            }
            // A null material leaves m_data and the editors unchanged.
            bCAD4.MATERIAL mat = CyteRel.bCAD4.MATERIAL.attach(_ctxt, _editObj[0]);
            if (mat == null)
            {
                return;
            }
            // Channels scale from 0..1 to 0..255 and are truncated, e.g. 0.5 gives 127.
            m_data.red = (int)(mat.r * 255.0);
            m_data.green = (int)(mat.g * 255.0);
            m_data.blue = (int)(mat.b * 255.0);
            m_data.shininess = mat.Kphon * 100.0;
            // Roughness is 100 minus Ephon, e.g. Ephon 30 gives 70; the other coefficients are
            // scaled by 100.
            m_data.roughness = 100.0 - mat.Ephon;
            m_data.transparensy = mat.Krefr * 100.0;
            m_data.selfillum = mat.Kambi * 100.0;
            m_data.reflection = mat.Krefl * 100.0;
            m_data.randomness = mat.Krand * 100.0;
            m_data.refraction = mat.IOR;

            // Values are clamped here to the track bar ranges, 0..100 and refraction 1.0..4.0;
            // setSurfaceProp then writes these values to the track bars.
            if (m_data.shininess < 0.0)
            {
                m_data.shininess = 0.0;
            }
            else if (m_data.shininess > 100.0)
            {
                m_data.shininess = 100.0;
            }
            if (m_data.roughness < 0.0)
            {
                m_data.roughness = 0.0;
            }
            else if (m_data.roughness > 100.0)
            {
                m_data.roughness = 100.0;
            }
            if (m_data.transparensy < 0.0)
            {
                m_data.transparensy = 0.0;
            }
            else if (m_data.transparensy > 100.0)
            {
                m_data.transparensy = 100.0;
            }
            if (m_data.selfillum < 0.0)
            {
                m_data.selfillum = 0.0;
            }
            else if (m_data.selfillum > 100.0)
            {
                m_data.selfillum = 100.0;
            }
            if (m_data.reflection < 0.0)
            {
                m_data.reflection = 0.0;
            }
            else if (m_data.reflection > 100.0)
            {
                m_data.reflection = 100.0;
            }
            if (m_data.randomness < 0.0)
            {
                m_data.randomness = 0.0;
            }
            else if (m_data.randomness > 100.0)
            {
                m_data.randomness = 100.0;
            }
            if (m_data.refraction < 1.0)
            {
                m_data.refraction = 1.0;
            }
            else if (m_data.refraction > 4.0)
            {
                m_data.refraction = 4.0;
            }
            // After clamping, every bar can take its value without the TrackBar setter throwing.
            setSurfaceProp();
        }
		/// <summary>
		/// Rebuilds m_data from the selected entry. A negative index falls back to entry 0, or to a
		/// blank VisualProp when the list is empty.
		/// </summary>
		private void listBoxItems_selectedIndexChanged (object source, EventArgs e) 
		{
            // 論理ボックスのバグ対策
            int index = listBoxItems.SelectedIndex;
            if (index < 0)
            {
                if (m_visualPropList.isEmpty)
                {
                    m_data = new VisualProp();
                }
                else
                {
                    m_data = new VisualProp((VisualProp)m_visualPropList.getItem(0));
                }
            }
            else
            {
                m_data = new VisualProp((VisualProp)m_visualPropList.getItem(index));
            }
            // Picking values from an object needs a real selection to return to afterwards.
            butFrom.Enabled = (index >= 0);

			setVisualProp();
		}

		/// <summary>
		/// Trims the name into m_data; an empty name keeps focus in the box and shows the error
		/// icon, while a valid name clears the icon.
		/// </summary>
		private void edtName_leave (object source, EventArgs e) 
		{
			String errorString = String.Empty;
			m_data.Name = edtName.Text.Trim();
			if (m_data.Name.Length == 0)
			{
				edtName.Focus();
				errorString = foStrings.IDS_ENTER_STYLE_NAME;
            }
			errorProvider.SetError(edtName, errorString);
		}

		/// <summary>
		/// Shared by cboNewTex and cboNewRefl; the sender decides which combo selects the new
		/// image, and both combos receive it because they show the same texture list.
		/// </summary>
		private void cboNewTex_click (object source, EventArgs e) 
		{	
			Control ctrl = source as Control;
			if (ctrl == null)
			{
				return;
			}

            fo.FileSelector test = new fo.FileSelector(string.Empty,string.Empty, string.Empty,5,true);
            string tempName = test.SelectFile();
            // Activate brings the dialog back to the front after the file selector returns.
            this.Activate();
			if (string.IsNullOrEmpty(tempName))
			{
				return;
			}
			
            // Both selections are saved before the combos change, so the combo that was not
            // targeted can be set back.
            int textureIndex = cboTexName.SelectedIndex;  
            int refmapIndex = cboReflName.SelectedIndex;   
            // Only the file name is kept: entries refer to images by name inside the material
            // folder, so files with the same name from different folders share one list item.
            string name = Path.GetFileName(tempName);
			ListObject selVP = m_textureList.findObject(name);
			String outFileName = m_materialDir + name;

			if (selVP != null)
			{
				int index = m_textureList.getIndex(selVP);
                if (ctrl == cboNewTex)
                {
				    cboTexName.SelectedIndex = index + 1;
                }
                else
                {
                    cboReflName.SelectedIndex = index + 1;
                }
				// The picked file lies outside the material folder, so the user is asked whether
				// the stored image of that name should be overwritten.
				if (tempName != outFileName)
				{
                    string erreMeg = name + ": " + foStrings.ID_CHANGE_IMAGE;
                    DialogResult dialog = MessageBox.Show(this, erreMeg, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (DialogResult.OK == dialog)
                    {
                        try
                        {
                            //変更するファイルが表示中の場合クリア
                            if (previewTextureCtrl.ImageName == name)
                            {
                                previewTextureCtrl.setImageFileName(string.Empty);
                            }
                            if (previewRefMapCtrl.ImageName == name)
                            {
                                previewRefMapCtrl.setImageFileName(string.Empty);
                            }
                            if (File.Exists(outFileName))
                            {
                                File.Delete(outFileName);
                            }
                            File.Copy(tempName, outFileName, true);
                            File.SetAttributes(outFileName, FileAttributes.Normal);
                        }
                        catch (Exception exc)
                        {
                            baseDir.traceErrorMessage(exc);
                        }                        
                    }
                }
			}
			else
			{
				// A file chosen inside the material folder is used in place; any other file is
				// copied in, replacing one of the same name. Copy errors are only traced, and the
				// name is added to the list anyway.
				if (outFileName != tempName)
                {
                    try
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(this.m_materialDir));
                        if (File.Exists(outFileName))
                        {
                            File.Delete(outFileName);
                        }
                        System.IO.File.Copy(tempName, outFileName, true);
                        File.SetAttributes(outFileName, FileAttributes.Normal);
                    }
                    catch (Exception exc)
                    {
                        baseDir.traceErrorMessage(exc);
                    }
                }
                // addItem returns the list index, and +1 turns it into the combo slot after the
                // no-texture entry, e.g. list index 3 goes into slot 4 of both combos.
                int index = m_textureList.addItem(new ListObject(name), false) + 1;
                cboTexName.Items.Insert(index, name);
                cboReflName.Items.Insert(index, name);
                // The clicked button's combo selects the new image; the other combo is set back to
                // its saved index.
                if (ctrl == cboNewTex)
                {
				    cboTexName.SelectedIndex = index;
					cboReflName.SelectedIndex = refmapIndex;
                }
                else 
                {
                    cboTexName.SelectedIndex = textureIndex;
                    cboReflName.SelectedIndex = index;
                }
			}
            // Both handlers are called directly with a null sender to refresh the previews and
            // enabled states; when cboNewTex holds the focus, the texture handler also copies the
            // image's pixel size into the size boxes.
            cboTexName_selectedIndexChanged(null, EventArgs.Empty);
            cboReflName_selectedIndexChanged(null, EventArgs.Empty);
        }
        /// <summary>
        /// Depth-first walk that adds every node whose MaterialProp uses test as face or back, or
        /// whose Assortment uses it as visualProp; matching uses ==.
        /// </summary>
        private void CountUsed(VisualProp test, MatTreeNode tree, List<MatTreeNode> findList)
        {
            ListObject data = tree.Data;
            if (data is MaterialProp)
            {
                MaterialProp prop = (MaterialProp)data;
                if (prop.face == test || prop.back == test)
                {
                    findList.Add(tree);
                }
            }
            else if (data is Assortment)
            {
                Assortment ass = (Assortment)data;
                if (ass.visualProp == test)
                {
                    findList.Add(tree);
                }
            }
            for (MatTreeNode node = tree.FirstNode; node != null; node = node.NextNode)
            {
                CountUsed(test, node, findList);
            }
        }
        /// <summary>
        /// Starts from the root's children, so the root's own data is never checked; a root without
        /// children gives an empty list.
        /// </summary>
        private List<MatTreeNode> CountUsed(VisualProp test, MatTreeNode tree)
        {
            //再帰処理して使ってる材料を見つける
            List<MatTreeNode> findList = new List<MatTreeNode>();
            for (MatTreeNode node = tree.FirstNode; node != null; node = node.NextNode)
            {
                CountUsed(test, node, findList);
            }
            return findList;
        }
        /// <summary>
        /// Leave handler for both size boxes, also called by butSet_click with the box as sender. A
        /// value that parses to a positive number is rounded to one decimal, stored as size_x or
        /// size_y, and written back to the box.
        /// </summary>
        private void edtTexSize_leave(object source, EventArgs e) 
		{
			TextBox edit = (TextBox)source;
			string item = edit.Text;
            bool result = false;

            ArithmeticParser test = new ArithmeticParser();
            double val = test.Parse(item);
            // NaN means the text did not parse; zero and negative sizes are refused.
            if(!double.IsNaN(val) && val > 0)
            {
                result = true;
                val = Round.roundDouble(val,1);
                if (edit == edtHoriz)
                {
                    m_data.size_x = val;
                }
                else
                {
                    m_data.size_y = val;
                }
                edit.Text = Round.round(val,1);
            }
			string errorString = string.Empty;
			if (result != true) 
			{
                // When the texture tab (index 0) is not showing, the stored value is put back
                // without an error; only on that tab does focus return to the box with the error
                // icon.
                int index = tabCtrl.SelectedIndex;
                if (edit == edtHoriz && index != 0) 
                {
                    edit.Text = Round.round(m_data.size_x, 1);
                    return;
                }
                else if (edit == edtVert && index != 0)
                {
                    edit.Text = Round.round(m_data.size_y, 1);
                    return;
                }
                edit.Focus();
			    edit.SelectAll();                
				errorString = foStrings.IDS_ENTER_VALUE_BIGGER + Round.round(0, 1);
            }
			
			errorProvider.SetError( edit, errorString );
		}

		/// <summary>
		/// Deletes the selected entry after confirmation unless the material tree still uses it,
		/// then offers to delete its texture and reflection images when no other entry uses them,
		/// and finally selects a neighbouring entry.
		/// </summary>
		private void butDelete_click (object source, EventArgs e) 
		{
			int index = listBoxItems.SelectedIndex;
			if (index == -1)
			{
				return;
			}
			VisualProp prop = (VisualProp)m_visualPropList.getItem(index);

            string erreMeg = foStrings.ID_REMOVE + " \"" + prop.Name + "\"?";
            DialogResult dialog = MessageBox.Show(this, erreMeg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.No == dialog)
            {
                return;
            }
            // The search covers the whole tree below _materialTree.
            List<MatTreeNode> foundNode = CountUsed (prop, _materialTree);
			prop.usedCount = foundNode.Count;
			if (foundNode.Count > 0)//使ってる材料は削除しない
			{
				string messegeText = foStrings.ID_USABLE_STYLE + "\r\n\r\n";
                for (int i = 0; i < foundNode.Count; ++i)
                {
                    MatTreeNode node = foundNode[i];
                    string [] nodePath = node.getFullPath();
                    // Each path skips the root name and joins the remaining names with backslashes
                    // before the node's data name.
                    for (int j = 1; j < nodePath.Length; j++)
                    {
                        messegeText += nodePath[j] + "\\";
                    }
                    ListObject file = node.Data;
                    if (file != null)
                    {
                        messegeText += file.Name;
                    }
                    messegeText += "\r\n";

                    // With eight or more nodes the message stops after seven paths and adds '...';
                    // with seven or fewer, every path is listed.
                    if (i > 5 && i < foundNode.Count - 1) 
                    {
                        messegeText += "...\r\n";
                        break;
                    }
                }
                MessageBox.Show(this, messegeText, foStrings.IDS_ERROR, 
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
            if (prop.texture != null )//材料の消去
            {
                // The count is lowered before other entries are checked; CountUsed skips prop
                // itself, so only other entries can keep the image.
                prop.texture.usedCount--;
                List<string> findt = CountUsed(prop, prop.texture);

                if (findt.Count == 0)
                {//どこからも使われていないときのみ処理する
                    int removedTexture = cboTexName.SelectedIndex - 1;
                    if (removedTexture >= 0)
                    {// cboTexName.Index == 0 is "no texture"
                        m_textureList.removeItem(removedTexture);
                        updateTextureItems();
                    }
                    string delMeg = prop.texture.Name + ": " + foStrings.ID_DELETE_IMAGE;
                    DialogResult delDialog = MessageBox.Show(this, delMeg, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (DialogResult.OK == delDialog)
                    {
                        string filename = m_materialDir + prop.texture.Name;
                        if (File.Exists(filename))
                        {
                            try
                            {
                                previewTextureCtrl.setImageFileName(string.Empty);
                                // Setting the attributes to Archive clears a read-only flag that
                                // would otherwise make File.Delete fail.
                                File.SetAttributes(filename, FileAttributes.Archive);
                                File.Delete(filename);
                            }
                            catch (Exception exc)
                            {
                                baseDir.traceErrorMessage(exc);
                            }
                        }
                    }
                }
			}
            if (prop.refl_map != null)//周辺環境の消去
            {
                List<string> findt = CountUsed(prop, prop.refl_map);
                prop.refl_map.usedCount = findt.Count;

                if (findt.Count == 0)
                {
                    // Here the list item is found through the reference itself.
                    int removedTexture = m_textureList.getIndex(prop.refl_map);
                    if (removedTexture >= 0)
                    {// cboReflName.Index == 0 is "no texture"
                        m_textureList.removeItem(removedTexture);
                        updateTextureItems();
                    }
                    // No second question is asked when the texture and the reflection map are the
                    // same image, because the texture branch has already asked about that file.
                    if (prop.texture == null || prop.texture.Name != prop.refl_map.Name)
                    {
                        string delMeg = prop.refl_map.Name + ": " + foStrings.ID_DELETE_IMAGE;
                        DialogResult delDialog = MessageBox.Show(this, delMeg, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (DialogResult.OK == delDialog)
                        {
                            string filename = m_materialDir + prop.refl_map.Name;
                            if (File.Exists(filename))
                            {
                                try
                                {
                                    previewRefMapCtrl.setImageFileName(string.Empty);
                                    File.SetAttributes(filename, FileAttributes.Archive);
                                    File.Delete(filename);
                                }
                                catch (Exception exc)
                                {
                                    baseDir.traceErrorMessage(exc);
                                }
                            }
                        }
                    }
                }
            }
			//remove current item
			if (index >= 0)
			{
				// The list and the list box are changed together to keep their indexes aligned.
				m_visualPropList.removeItem(index);
				listBoxItems.Items.RemoveAt(index);
			}
			
			//select item
			int count = listBoxItems.Items.Count;
			if (count == 0)
			{// there are not any items
				butDelete.Enabled = false;
                butRename.Enabled = false;
				return;
			}
			
			// For example, with 3 entries and index 2 deleted, count is 2 and 2 - 2 = 0, so entry
			// 1 is selected; otherwise the next entry has moved into index and is selected.
			if (count - index <= 0)
			{// remove last item
				listBoxItems.SelectedIndex = count - 1;
				return;
			}			
            listBoxItems.SelectedIndex = index;
		}

        /// <summary>
        /// 設定してデータ管理にも残す
        /// </summary>
        public int[] _editObj = null;
        /// <summary>
        /// タブ制御
        /// </summary>
        private bool _pickObject = false;

        /// <summary>
        /// The size boxes are checked again and every bar value is copied into m_data, so m_data
        /// matches the controls before it is saved.
        /// </summary>
        private void butSet_click (object source, EventArgs e) 
		{		
			//check text fields
            edtTexSize_leave(edtHoriz, EventArgs.Empty);
            edtTexSize_leave(edtVert, EventArgs.Empty);
			//check track field
			trBarShininess_scroll (null, EventArgs.Empty);
			trBarRoughness_scroll (null, EventArgs.Empty);
			trBarTranspar_scroll (null, EventArgs.Empty);
			trBarSelfillum_scroll (null, EventArgs.Empty);
			trBarReflection_scroll (null, EventArgs.Empty);
			trBarRandomness_scroll (null, EventArgs.Empty);
			trBarRefraction_scroll (null, EventArgs.Empty);
			trBarAmount_scroll (null, EventArgs.Empty);
			
			// Matching is by name: an entry whose name was changed in edtName is saved as a new
			// entry, and the old one stays.
			VisualProp prop = (VisualProp)m_visualPropList.findObject(m_data.Name);
			    			
			if (prop == null)
			{//新規追加
				m_data.usedCount = 0;
				m_data.red = colorCtrl.DlgColor.R;
				m_data.green = colorCtrl.DlgColor.G;
				m_data.blue = colorCtrl.DlgColor.B;
				// Slot 0 is the no-texture entry, so it maps to texture list index -1.
				m_data.texture = m_textureList.getItem(cboTexName.SelectedIndex - 1);
				m_data.refl_map = m_textureList.getItem(cboReflName.SelectedIndex - 1);
                if (m_data.texture != null)
                {
                    m_data.texture.usedCount++;
                }
                if (m_data.refl_map != null)
                {
                    m_data.refl_map.usedCount++;
                }
                listBoxItems.BeginUpdate();
				// index+1の位置に挿入
				int index = listBoxItems.SelectedIndex;                
				// The new entry goes right after the selection and is appended when the last entry
				// is selected; with no selection (-1) and a non-empty list, it goes to index 0.
				if(index+1 < listBoxItems.Items.Count)
				{
					index++;
					index = m_visualPropList.insertItemAt(m_data,index);
					listBoxItems.Items.Insert(index, m_data.Name);
				}
				else
				{
					index = m_visualPropList.addItem(m_data);
					listBoxItems.Items.Add(m_data.Name);
				}
				listBoxItems.SelectedIndex = index;
				listBoxItems.EndUpdate();
			}
			else
			{//Change props
				// The stored entry takes every value from m_data except its name; the colour is
				// read from colorCtrl directly.
				prop.red = colorCtrl.DlgColor.R;
				prop.green = colorCtrl.DlgColor.G;
				prop.blue = colorCtrl.DlgColor.B;
				
				prop.shininess = m_data.shininess;
				prop.roughness = m_data.roughness;
				prop.transparensy = m_data.transparensy;
				prop.selfillum = m_data.selfillum;
				prop.reflection = m_data.reflection;
				prop.randomness = m_data.randomness;
				prop.refraction = m_data.refraction;				
				prop.texture_amount = m_data.texture_amount;
                prop.size_x = m_data.size_x;
                prop.size_y = m_data.size_y;
                // The counts held by prop's references are released before the combo choices
                // are counted in.
                if (prop.texture != null)
                {
                    prop.texture.usedCount--;
                }
                if (prop.refl_map != null)
                {
                    prop.refl_map.usedCount--;
                }
                if (m_data.bump_map != null)
                {
                    m_data.bump_map.usedCount--;
                }
				prop.texture = m_textureList.getItem(cboTexName.SelectedIndex - 1);
				prop.refl_map = m_textureList.getItem(cboReflName.SelectedIndex - 1);
                if (prop.texture != null)
                {
                    prop.texture.usedCount++;
                }
                if (prop.refl_map != null)
                {
                    prop.refl_map.usedCount++;
                }
                if (m_data.bump_map != null)
                {
                    m_data.bump_map.usedCount++;
                }
			}
			
			// After a save the list holds at least one entry, so delete and rename follow the
			// write permission alone.
			butDelete.Enabled = canWriteDataBank;
			butRename.Enabled = canWriteDataBank;
			
		}

        /// <summary>
        /// Shows the chosen image and enables the size boxes and the delete button only for a real
        /// image, not the no-texture slot.
        /// </summary>
        private void cboTexName_selectedIndexChanged(object source, EventArgs e)
        {
            int index = cboTexName.SelectedIndex;
            bool noTexture = (index == 0);
            string name = cboTexName.Text;
            previewTextureCtrl.setImageFileName(name);
            // The size boxes take the image's pixel size only while the user is working the combo
            // or the new-image button; selections made by code, as in setVisualProp, leave the
            // stored sizes alone.
            if (cboTexName.Focused || cboNewTex.Focused)
            {
                System.Drawing.Size imgSz = previewTextureCtrl.ImageSize;
                if (!imgSz.IsEmpty)
                {
                    edtHoriz.Text = imgSz.Width.ToString();
                    edtVert.Text = imgSz.Height.ToString();
                }
            }

            lblHoriz.Enabled = !noTexture;
            edtHoriz.Enabled = !noTexture;
            lblSizeHoriz.Enabled = !noTexture;
            lblVert.Enabled = !noTexture;
            edtVert.Enabled = !noTexture;
            lblSizeVert.Enabled = !noTexture;
            butDelTex.Enabled = !noTexture && canWriteDataBank;//書き込み可能でないと、削除しても自分の環境は残るが、周辺のPCから材料がなくなり参照エラーとなる可能性あり
        }
        private void cboReflName_selectedIndexChanged(object source, EventArgs e)
        {
            // Slot 0 is the no-texture entry.
            bool noTexture = (cboReflName.SelectedIndex == 0);
            string name = cboReflName.Text;
            previewRefMapCtrl.setImageFileName(name);

            butDelRefl.Enabled = !noTexture && canWriteDataBank;
        }
		/// <summary>
		/// Renames the selected entry through m_renameForm.
		/// </summary>
		private void butRename_click (object source, EventArgs e) 
		{
			int index = listBoxItems.SelectedIndex;
			string name = listBoxItems.SelectedItem.ToString();
			m_renameForm.setNameString(name);
			if (m_renameForm.ShowDialog() == DialogResult.OK)
			{
				name = m_renameForm.NameString;
				// ListBox.FindStringExact ignores case, so renaming "Oak" to "OAK", or to its own
				// name, is refused as a duplicate.
				if (listBoxItems.FindStringExact(name) != -1)
				{
                    MessageBox.Show(this, foStrings.ID_STYLE_EXIST, foStrings.IDS_ERROR, 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				VisualProp prop = (VisualProp)m_visualPropList.getItem(index);
				listBoxItems.Items.RemoveAt(index);
                m_data.Name = String.Copy(name);
                edtName.Text = m_data.Name;
                prop.Name = String.Copy(name);
				// Selecting again reloads m_data from the renamed entry.
				listBoxItems.Items.Insert(index, prop);
		        listBoxItems.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Each bar handler is wired to both Scroll and ValueChanged, so it runs for drags and for
		/// code that sets Value; butSet_click calls them with a null sender.
		/// </summary>
		private void trBarShininess_scroll (object source, EventArgs e) 
		{
			m_data.shininess = trBarShininess.Value;
			edtShininess.Text = ((int)m_data.shininess).ToString();
		}
		private void trBarRoughness_scroll (object source, EventArgs e) 
		{
			m_data.roughness = trBarRoughness.Value;
			edtRoughness.Text = ((int)m_data.roughness).ToString();
		}
		private void trBarTranspar_scroll  (object source,EventArgs e) 
		{
			m_data.transparensy = trBarTranspar.Value;
			edtTranspar.Text = ((int)m_data.transparensy).ToString();
		}
		private void trBarSelfillum_scroll (object source, EventArgs e) 
		{
			m_data.selfillum = trBarSelfillum.Value;
			edtSelfillum.Text = ((int)m_data.selfillum).ToString();
		}
		private void trBarReflection_scroll (object source, EventArgs e) 
		{
			m_data.reflection = trBarReflection.Value;
			edtReflection.Text = ((int)m_data.reflection).ToString();
		}
		private void trBarRandomness_scroll(object source, EventArgs e) 
		{
			m_data.randomness = trBarRandomness.Value;
			edtRandomness.Text = ((int)m_data.randomness).ToString();
		}
		private void trBarRefraction_scroll (object source, EventArgs e) 
		{
			// e.g. bar 50: 3 * 50 = 150, divided by 100.0 gives 1.5, so refraction is 2.5.
			m_data.refraction = 1.0 + 3 * trBarRefraction.Value / 100.0;
            edtRefraction.Text = Round.round(m_data.refraction, 2);
		}
		private void trBarAmount_scroll (object source, EventArgs e) 
		{
			// e.g. bar 35 gives 0.35.
			m_data.texture_amount = trBarAmount.Value / 100.0;
			edtAmount.Text = ((int)(m_data.texture_amount * 100.0)).ToString();
		}
		/// <summary>
		/// Leave handler shared by the six surface boxes and the amount box. The text is parsed and
		/// truncated to an integer, e.g. "42.9" gives 42; a value in 0..100 is stored in m_data and
		/// in the bar, and the box is rewritten.
		/// </summary>
		private void edtInt_leave (object source, EventArgs e) 
		{
			TextBox edit = (TextBox)source;
			string item = edit.Text;
			
			m_allOK = false;
            ArithmeticParser test = new ArithmeticParser();
            double val = test.Parse(item);
            if (!double.IsNaN(val))
            {
                int value = (int)val;
                // Setting the bar also fires its scroll handler, which stores the same value
                // again.
                if (value >= 0 && value <= 100)
                {
                    if (edit == edtShininess)
                    {
                        m_data.shininess = value;
                        trBarShininess.Value = value;
                    }
                    else if (edit == edtRoughness)
                    {
                        m_data.roughness = value;
                        trBarRoughness.Value = value;
                    }
                    else if (edit == edtTranspar)
                    {
                        m_data.transparensy = value;
                        trBarTranspar.Value = value;
                    }
                    else if (edit == edtSelfillum)
                    {
                        m_data.selfillum = value;
                        trBarSelfillum.Value = value;
                    }
                    else if (edit == edtReflection)
                    {
                        m_data.reflection = value;
                        trBarReflection.Value = value;
                    }
                    else if (edit == edtRandomness)
                    {
                        m_data.randomness = value;
                        trBarRandomness.Value = value;
                    }
                    else if (edit == edtAmount)
                    {
                        m_data.texture_amount = value / 100.0;
                        trBarAmount.Value = value;
                    }
                    m_allOK = true;
                    edit.Text = value.ToString();
                }
            }

			// For the six surface boxes, when the surface tab (index 1) is not showing, the stored
			// value is put back without a message; otherwise focus returns to the box and a
			// message gives the 0..100 range.
			if (m_allOK != true) 
			{
				int index = tabCtrl.SelectedIndex;
                if (edit == edtShininess && index != 1)
                {
                    edtShininess.Text = Round.round(m_data.shininess, 0);
                    return;
                }
                else if (edit == edtRoughness && index != 1)
                {
                    edtRoughness.Text = Round.round(m_data.roughness, 0);
                    return;
                }
                else if (edit == edtTranspar && index != 1)
                {
                    edtTranspar.Text = Round.round(m_data.transparensy, 0);
                    return;
                }
                else if (edit == edtSelfillum && index != 1)
                {
                    edtSelfillum.Text = Round.round(m_data.selfillum, 0);
                    return;
                }
                else if (edit == edtReflection && index != 1)
                {
                    edtReflection.Text = Round.round(m_data.reflection, 0);
                    return;
                }
                else if (edit == edtRandomness && index != 1)
                {
                    edtRandomness.Text = Round.round(m_data.randomness, 0);
                    return;
                }
                else if (edit == edtAmount && index == 1)
                {
                    edtAmount.Text = Round.round(m_data.texture_amount * 100, 0);
                    return;
                }
                // Keeping focus in the box is what butOK_click checks to keep the dialog open.
                edit.Focus();
				edit.SelectAll();
				MessageBox.Show(this, foStrings.IDS_ENTER_VALUE_BETWEEN + "0" + foStrings.IDS_AND + "100", 
					foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Accepts 1.00..4.00 after rounding to two decimals.
		/// </summary>
		private void edtRefraction_leave (object source, EventArgs e) 
		{
			string item = edtRefraction.Text;
			m_allOK = false;
            ArithmeticParser test = new ArithmeticParser();
            double val = test.Parse(item);
            if (!double.IsNaN(val))
            {
                double value = Round.roundDouble(val, 2);
                if (value >= 1 && value <= 4)
                {
                    m_data.refraction = value;
                    m_allOK = true;
                    edtRefraction.Text = Round.round(value, 2);
                    // e.g. 1.99 puts the bar at (0.99 / 3) * 100 = 33, and the bar's handler then
                    // recomputes 1 + 3 * 33 / 100 = 1.99.
                    trBarRefraction.Value = (int)((value - 1.0) / 3.0 * 100.0);
                }
            }

			String errorString = String.Empty;
			if (m_allOK != true)
			{
                int index = tabCtrl.SelectedIndex;
                // Off the surface tab, a bad value is replaced by the stored one without an error
                // icon.
                if (index != 1) 
                {
                    edtRefraction.Text = Round.round(m_data.refraction, 2);
                }
                else
                {
                    edtRefraction.Focus();
                    edtRefraction.SelectAll();
				    errorString = foStrings.IDS_ENTER_VALUE_BETWEEN + "1.00" + foStrings.IDS_AND + "4.00";
                }
            }
            errorProvider.SetError(edtRefraction, errorString);
		}

		/// <summary>
		/// _pickObject and _selectedIndex outlive the close, and FromPickObject uses them on the
		/// next activation.
		/// </summary>
		private void butFrom_click (object source, EventArgs e) 
		{
			_pickObject = true;
            DialogResult = DialogResult.Retry;
            _selectedIndex = listBoxItems.SelectedIndex;
            this.Hide();
            this.Close();            
		}

		/// <summary>
		/// Moving focus to butOK triggers the Leave check of the box being edited; a check that
		/// rejects the value takes focus back, butOK is then not focused, and DialogResult None
		/// keeps the dialog open. The designer gives butOK the result Cancel, which this click
		/// replaces.
		/// </summary>
		private void butOK_click(object source, EventArgs e)
		{
            butOK.Focus();
            if (butOK.Focused)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
		}

		/// <summary>
		/// Runs on every close, including the Retry close from butFrom_click.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			setVisualProp();	//戻るボタンを押したときも、最後に編集していた材料で裏面の表示が変わっていたので、同じように処理する
            butOK.Focus(); //フォーカスを移してバリデーションを発生させる
			base.OnClosing(e);
		}

        /// <summary>
        /// 他で使ってるもの数と使用している箇所名を返す
        /// </summary>
        private List<string> CountUsed(VisualProp test, ListObject obj)
        {
            // Goes through the entries by list box index and returns the distinct display names of
            // entries other than test whose texture or reflection map compares equal to obj; a
            // null test checks every entry, the selected one included.
            List<string> ret = new List<string>();
            //毎回for文を回して比較する方式　普通なら呼び出し回数が決まってるので、配列構造
            //のようなデータ管理を行った方が効率がいいと思います。
            //現状は数百くらいですので実用上は問題ないと思います。
            for (int index = 0; index < listBoxItems.Items.Count; ++index)
            {
                VisualProp prop = (VisualProp)m_visualPropList.getItem(index);
                if (test != prop)//自分自身以外で
                {
                    if ((prop.texture != null && prop.texture.CompareTo(obj) == 0)
                    || (prop.refl_map != null && prop.refl_map.CompareTo(obj) == 0))
                    {
                        string str = listBoxItems.Items[index].ToString();
                        if (!ret.Contains(str))
                        {
                            ret.Add(str);
                        }
                    }
                }
            }           
            return ret;
        }

        /// <summary>
        /// Shared by both image delete buttons; the sender chooses the combo. The delete is refused
        /// while any entry uses the image.
        /// </summary>
        private void butDelTex_click(object source, EventArgs e)
        {
            Button clicked = (source as Button);//Nullクリアによる警告対策 
            if (clicked == null)
            {
                return;
            }
            // Remove texture map
            int removedTexture = -1;
            bool isTexture = (butDelTex == clicked);
            if (isTexture)
            {
                removedTexture = cboTexName.SelectedIndex - 1;
            }
            else
            {
                removedTexture = cboReflName.SelectedIndex - 1;
            }
            if (removedTexture < 0)
            {// cboTexName.Index == 0 is "no texture"
                return;
            }
            ListObject removed = m_textureList.getItem(removedTexture);
            List<string> found = CountUsed(null, removed);
            if (found.Count > 0)
            {
                string message = foStrings.IMAGE_USED + "\r\n\r\n"; 
                for (int i = 0; i < found.Count; ++i)
                {
                    string item = found[i];
                    message += item + "\r\n";
                    // After seven names a '...' line is added and the listing stops.
                    if (i > 5)
                    {
                        message += "...\r\n";
                        break;
                    }
                }
                MessageBox.Show(this, message, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // When the selected item is not a VisualProp, no reference is cleared and the combos
            // keep their selection.
            VisualProp selected = listBoxItems.SelectedItem as VisualProp;
            if (selected != null)
            {
                if (isTexture)
                {
                    selected.texture = null;
                    cboTexName.SelectedIndex = 0;
                }
                else
                {
                    selected.refl_map = null;
                    cboReflName.SelectedIndex = 0;
                }
            }
            string filename = m_materialDir + removed.Name;
            if (File.Exists(filename))
            {
                try
                {
                    // Archive clears a read-only flag that would make File.Delete fail.
                    File.SetAttributes(filename, FileAttributes.Archive);
                    File.Delete(filename);
                }
                catch (Exception exc)
                {
                    baseDir.traceErrorMessage(exc);
                }
            }

            // The combos are refilled by position, so after removal the following image moves into
            // the removed slot.
            m_textureList.removeItem(removedTexture);
            updateTextureItems();
        }

        /// <summary>
        /// リストボックスのソート
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void butSort_click(object source, EventArgs e)
        {
            // Both lists are sorted; refilling the list box selects entry 0, so the earlier item
            // object is selected again afterwards.
            object selectedItem = listBoxItems.SelectedItem;
            m_textureList.sort();
            updateTextureItems();
            m_visualPropList.sort();
            updateItems();
            listBoxItems.SelectedItem = selectedItem;
        }
        /// <summary>
        /// Selects all text when a box is entered, so typing replaces the value.
        /// </summary>
        private void edit_enter(object source, EventArgs e)
        {            
            ((TextBox)source).SelectAll();
        }
        /// <summary>
        /// 現在選択しているアイテムの取得
        /// </summary>
        public virtual VisualProp getCurrentItem()
        {
            int selectedIndex = listBoxItems.SelectedIndex;
            VisualProp item = (VisualProp)m_visualPropList.getItem(selectedIndex);
            return item;
        }
        /// <summary>
        /// 名前指定での初期選択
        /// </summary>
        public virtual void setCurrentItem(string name)
        {
            // FindStringExact ignores case, and an unknown name falls back to entry 0; setting
            // SelectedIndex runs the selection handler, after which m_data is built again and
            // shown.
            int selectedIndex = listBoxItems.FindStringExact(name);
            selectedIndex = (selectedIndex < 0) ? 0 : selectedIndex;
            listBoxItems.SelectedIndex = selectedIndex;
            m_data = new VisualProp((VisualProp)m_visualPropList.getItem(selectedIndex));
            setVisualProp();
        }

        /// <summary>
        /// アイテム検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextChanged(object sender, EventArgs e)
        {
            // Case-insensitive prefix search: the first item starting with the text is scrolled to
            // the top without changing the selection, and empty text matches item 0.
            int index = -1;
            string find = edtFind.Text.ToUpper();
            int len = find.Length;
            for (int i = 0; i < listBoxItems.Items.Count; i++)
            {
                string item = listBoxItems.Items[i].ToString();
                if (item.Length < len)
                {
                    continue;
                }
                string test = item.Substring(0, len).ToUpper();
                if (find == test)
                {
                    index = i;
                    break;
                }
            }
            if (index >= 0)
            {
                this.listBoxItems.TopIndex = index;
            }
        }

        /// <summary>
        /// アクティブ変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditVisualProp_Activated(object sender, EventArgs e)
        {
            // Activated path of FromPickObject; OnActivated calls it once more after this handler
            // returns.
            FromPickObject();
        }

        /// <summary>
        /// マウスダウン時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Right button only; the menu items mirror the buttons' enabled states and share their
            // handlers.
            if (e.Button == MouseButtons.Right)
            {
                MenuItemDelete.Enabled = butDelete.Enabled;
                MenuItemRename.Enabled = butRename.Enabled;
                MenuItemSort.Enabled = butSort.Enabled;
                contextMenu.Show(this, new Point(e.X, e.Y));
            }
        }
	}
}
