/*
 * A modal dialog for editing a list of visual properties: a name, a colour, a texture image and a
 * reflection-map image with size and amount, and surface values such as shininess and refraction.
 * The caller passes in two ListMat lists through setTextureList and setVisualPropList. Choosing a
 * row copies that stored item into the working object m_data, and setVisualProp and setSurfaceProp
 * push it into the controls. The leave and scroll handlers write edits back into m_data only;
 * butSet_click copies them into the list and keeps each image's usedCount in step. The texture
 * list should be set before the property list, because setVisualProp returns early while
 * m_textureList is null.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using mui=drarebex.ui;
using mutil=drarebex.util;

namespace CyteRel.Plugins.Furniture
{
	/// <summary>
	/// EditVisualProp ダイアログを示します。
	/// 視覚プロパティーリストの設定および保存をします。
	/// </summary>
	public class EditVisualProp : ModalForm
	{
		#region const
		// アプリケーション名
		const string APP_NAME = "MaterialPreview";
		#endregion

		#region フィールド
		/// <summary>
		/// Context passed to MATERIAL.attach when surface values are read from a mesh picked in the
		/// drawing.
		/// </summary>
		CyteRel.bCAD3.bCAD _ctxt;
		// プレビューの表示情報が入った配列
		// Obfuscation support [these values don't change]
		static readonly string[] INIFILESTRING = {"PreviewTextureON","PreviewRefMapON"};

		// 視覚プロパティーリスト
		private fo.material.ListMat m_visualPropList;
		// テクスチャーリスト
		private fo.material.ListMat m_textureList;

		/// <summary>
		/// Decimal places used when the texture width and height are shown as text.
		/// </summary>
		private int m_prec = 3;

		/// <summary>
		/// Result of the last numeric leave handler: set to false on entry and back to true only
		/// when the typed value parsed and fell inside its range.
		/// </summary>
		private bool m_allOK;
		/// <summary>
		/// Working copy behind all the controls, built from the selected list item with the
		/// VisualProp copy constructor, so edits reach the list only through butSet_click.
		/// </summary>
		private fo.material.VisualProp m_data;

		/// <summary>
		/// One rename dialog created in init and reused for every rename, owned by this form so it
		/// stays above it.
		/// </summary>
		private RenameForm m_renameForm;

		/// <summary>
		/// Databank material folder, ending in a backslash; image files are copied into it and
		/// deleted from it by name.
		/// </summary>
		private string m_materialDir = string.Empty;
		
		// Static data members
		private static int WND_W_MIN;
		private static int WND_H_MIN;

		/// <summary>
		/// Static, so every instance shares it and each init overwrites it; it gates every button
		/// that changes the lists.
		/// </summary>
		private static bool canWriteDataBank;

		/// <summary>
		/// Text of the row at index 0 of both image combos, which is why a combo index i maps to
		/// texture-list index i - 1 throughout.
		/// </summary>
		private string NO_TEXTURE       = foStrings.ID_NO_TEXTURE;
		private string ALL_SUPPORTED	= foStrings.IDS_ALL_SUPPORTED;

		#endregion
		
		#region 構築

		// Obfuscation support [these components are referenced in InitializeComponent()]
		[Obfuscation(Exclude=true)] private IContainer components = null;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.ListBox listBoxItems;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblName;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtName;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TabControl tabCtrl;
		private ColorDlg colorCtrl;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtHoriz;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TabPage tabPage1;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TabPage tabPage2;
		private fo.ui.ImageView previewTextureCtrl;
		private fo.ui.ImageView previewRefMapCtrl;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.GroupBox grBoxColor;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.GroupBox grBoxText;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblSizeVert;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtVert;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblVert;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblSizeHoriz;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button cboNewTex;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblHoriz;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.ComboBox cboTexName;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butOK;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.ToolTip toolTip;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.OpenFileDialog openFileDialog;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TrackBar trBarShininess;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TrackBar trBarRoughness;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TrackBar trBarTranspar;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TrackBar trBarSelfillum;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TrackBar trBarReflection;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TrackBar trBarRandomness;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TrackBar trBarRefraction;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtShininess;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtRoughness;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtTranspar;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtSelfillum;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtReflection;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtRandomness;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtRefraction;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblShininess;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblRoughness;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblTtransparency;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblSelf_ilum;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblReflection;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblRandomness;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblRefraction;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butFrom;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butDelete;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butSet;
		[Obfuscation(Exclude=true)] internal bCAD_Controls.BreakLine breakLine1;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butRename;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butDelTex;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butSort;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button butDelRefl;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TrackBar trBarAmount;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblAmount;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.TextBox edtAmount;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.GroupBox grBoxRefl;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Label lblReflTitle;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.ComboBox cboReflName;
		[Obfuscation(Exclude=true)] internal System.Windows.Forms.Button cboNewRefl;
		[Obfuscation(Exclude=true)] private System.Windows.Forms.GroupBox grpPreview;
		[Obfuscation(Exclude=true)] private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.TextBox edtFind;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// EditVisualProp クラスの新しいインスタンスを初期化します。
		/// </summary>
		public EditVisualProp(CyteRel.bCAD3.bCAD ctxt)
		{
			// The designer controls must exist before init reads the form size and sets their
			// state.
			InitializeComponent();
			_ctxt = ctxt;
			init();
		}

		/// <summary>
		/// インスタンスのすべてのリソースを破棄します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}

		/// <summary>
		/// OnActivatedイベントをオーバライドします。:
		/// ダイアログのアクティブ時に発生します。
		/// </summary>
		
		protected override void OnActivated(EventArgs e)
		{
			// Reloads both previews from the combo text each time the dialog becomes active again,
			// for example after the hide and show around a pick.
			base.OnActivated(e);
			previewTextureCtrl.setImageFileName(cboTexName.Text);
			previewRefMapCtrl.setImageFileName(cboReflName.Text);
		}

		private void setLanguage()
		{
			// The caption changes only in read-only mode; otherwise the designer caption stays.
			if(!canWriteDataBank){
				this.Text = foStrings.ID_VISUAL_CAPTION + " ("+ foStrings.ID_READ_ONLY + ")";
			}
		}

		private	void init()
		{
			// Records the designer size of the form.
			WND_W_MIN = this.Width;
			WND_H_MIN = this.Height;

			// decide whether to make databank read-only
			canWriteDataBank = fo.material.ReadWriteMaterial.canWrite();

			// Enable/Disable buttons 
			butSet.Enabled = canWriteDataBank;
			butDelete.Enabled = canWriteDataBank;
			butSort.Enabled = canWriteDataBank;
			butRename.Enabled = canWriteDataBank;
			
			cboNewTex.Enabled = canWriteDataBank;
			butDelTex.Enabled = canWriteDataBank;
			cboNewRefl.Enabled = canWriteDataBank;
			butDelRefl.Enabled = canWriteDataBank;
			
			// An empty working object, so handlers that fire before any row is chosen still have
			// something to write into.
			m_data = new fo.material.VisualProp();
			// m_textureList is still null at this point, so this call stops at its guard; the
			// controls are filled once the lists are supplied and a row is selected.
			setVisualProp();
			
			setLanguage();
			
			m_visualPropList = null;
			m_textureList = null;
			// Same folder the previews use in initPreview, here with a trailing separator so file
			// names can be appended directly.
			m_materialDir = drarebex.sys.base_Renamed.getDataBankDir() + "material\\";

			m_renameForm = new RenameForm();
			m_renameForm.Owner = this;

			// 画像ファイルの拡張子
			string s1 = "JPEG/JFIF Compliant (*.jpg)|*.jpg|" +
				"CompuServe Bitmap (*.gif)|*.gif|" +
				"Window Bitmap (*.bmp)|*.bmp|" +
				"JPEG/JFIF Compliant (*.jif)|*.jif|" +
				"Animator Pro (*.cel)|*.cel|" +
				"Animator (*.pic)|*.pic|" +
				this.ALL_SUPPORTED +
				" (*.bmp;*.gif;*.jpg;*.jif;*.tga;*.cel;*.pic;*.flc)|*.bmp;*.gif;*.jpg;*.jif;*.cel;*.pic";
			// The filter string is pairs of description and pattern separated by bars, one pair
			// per file type.
			openFileDialog.Filter = s1;
			m_allOK = true;
			initPreview();
		}
		/// <summary>
		/// Sets up the two image previews; both look in the databank material folder and show the
		/// image size in their caption line, then load whatever the combos currently hold.
		/// </summary>
		public virtual void initPreview()
		{
			// テクスチャプレビューウィンドウの設定	
			previewTextureCtrl.Label = foStrings.ID_TEXTURE;
			previewTextureCtrl.DefaultImagePath = drarebex.sys.base_Renamed.getDataBankDir() + "material";
			previewTextureCtrl.ImageBackgroundColor = Color.Transparent;
			previewTextureCtrl.imageSizeInComment = true;
			previewTextureCtrl.setImageFileName(cboTexName.Text);

			// サーフェースプレビューウィンドウの設定	
			previewRefMapCtrl.Label = foStrings.ID_REFL_MAP;
			previewRefMapCtrl.DefaultImagePath = drarebex.sys.base_Renamed.getDataBankDir() + "material";
			previewRefMapCtrl.ImageBackgroundColor = Color.Transparent;
			previewRefMapCtrl.imageSizeInComment = true;
			previewRefMapCtrl.setImageFileName(cboReflName.Text);
		}
		public virtual void updateItems()
		{
			// With no list, or an empty one, only the delete and rename buttons are disabled; the
			// list box keeps whatever rows it already had.
			if( m_visualPropList == null || m_visualPropList.ItemsNumber == 0 ) 
			{
				this.butDelete.Enabled = false;
				this.butRename.Enabled = false;
				return;
			}

			int cnt = m_visualPropList.ItemsNumber;

			this.butDelete.Enabled = (cnt != 0) && canWriteDataBank;
			this.butRename.Enabled = (cnt != 0) && canWriteDataBank;
			
			if(cnt == 0)
				return;
			
			listBoxItems.BeginUpdate();
			
			listBoxItems.Items.Clear();
			// The list box holds the ListMat objects themselves, so each row shows the object's
			// ToString text.
			listBoxItems.Items.AddRange(m_visualPropList.getArray());
			// Selecting row 0 raises SelectedIndexChanged, which copies item 0 into m_data and
			// refreshes every control.
			listBoxItems.SelectedIndex = 0;
			
			listBoxItems.EndUpdate();
		}
		public virtual void updateTextureItems()
		{
			loadImageCbo(cboTexName);
			loadImageCbo(cboReflName);
		}
		/// <summary>
		/// Rebuilds one image combo from the texture list with the NO_TEXTURE row first, keeping
		/// the old index where it still exists. Example: old index 5 and three textures gives four
		/// rows, so the last row, 3, is selected. With no textures only NO_TEXTURE remains. Setting
		/// SelectedIndex raises the combo's change handler, which updates its preview.
		/// </summary>
		private void loadImageCbo(ComboBox cbo)
		{
			if( m_textureList == null || m_textureList.ItemsNumber == 0 ) 
			{
				cbo.Items.Clear();
				cbo.Items.Add(NO_TEXTURE);
				cbo.SelectedIndex = 0;
				return;
			}

			int oldIndex = cbo.SelectedIndex;
			if(oldIndex == -1)
				oldIndex = 0;
			cbo.Items.Clear();
			cbo.Items.AddRange(m_textureList.getArray());
			cbo.Items.Insert(0, NO_TEXTURE);
			int itemCnt = cbo.Items.Count;
			if((itemCnt - 1) < oldIndex)
				cbo.SelectedIndex = itemCnt - 1;
			else
				cbo.SelectedIndex = oldIndex;
		}
		/// <summary>
		/// Copies m_data into the name, colour, size and image controls, then the surface sliders;
		/// it needs both m_data and the texture list.
		/// </summary>
		private void setVisualProp()
		{
			if(m_data == null || m_textureList == null)
				return;
			edtName.Text = m_data.Name;
			colorCtrl.DlgColor = Color.FromArgb(m_data.red, m_data.green, m_data.blue);

			edtHoriz.Text = mutil.Round.round(m_data.size_x, m_prec);
			edtVert.Text = mutil.Round.round(m_data.size_y, m_prec);

			// テクスチャーの設定
			int i = m_textureList.getIndex(m_data.texture) + 1;
			cboTexName.SelectedIndex = i;
			// The texture preview is given the whole property object, while the reflection preview
			// below gets only the file name plus a flag saying whether a map is assigned.
			previewTextureCtrl.setImageVP(m_data);

			// Reflection Map Image control
			i = m_textureList.getIndex(m_data.refl_map) + 1;
			cboReflName.SelectedIndex = i;
			previewRefMapCtrl.setImageFileName(cboReflName.Text);
			previewRefMapCtrl.setUsed(m_data.refl_map != null);

			setSurfaceProp();
		}
		/// <summary>
		/// Converts m_data into slider positions, then calls the scroll handlers directly so the
		/// text boxes follow. Those handlers read the slider back into m_data, so stored values
		/// become whole slider steps: shininess 42.7 becomes 42.
		/// </summary>
		private void setSurfaceProp()
		{
			// スレッシュバー
			trBarShininess.Value = (int)(m_data.shininess);
			trBarRoughness.Value = (int)(m_data.roughness);
			trBarTranspar.Value = (int)(m_data.transparensy);
			trBarSelfillum.Value = (int)(m_data.selfillum);
			trBarReflection.Value = (int)(m_data.reflection);
			trBarRandomness.Value = (int)(m_data.randomness);
			// 低屈折率材質 = 0、 中屈折率材質 = 65,水 = 110、Plexiglas = 120、
			// 高屈折率材質 = 170、目の裏側 = 200
			trBarRefraction.Value = (int)((m_data.refraction - 1) / 3 * 100);
			// Texture amount 0.0 to 1.0 becomes 0 to 100 on the slider, so 0.25 gives 25.
			trBarAmount.Value = (int)(m_data.texture_amount * 100);
			
			// edtControl
			trBarShininess_scroll(trBarShininess, EventArgs.Empty);
			trBarRoughness_scroll(trBarRoughness, EventArgs.Empty);
			trBarTranspar_scroll(trBarTranspar, EventArgs.Empty);
			trBarSelfillum_scroll(trBarSelfillum, EventArgs.Empty);
			trBarReflection_scroll(trBarReflection, EventArgs.Empty);
			trBarRandomness_scroll(trBarRandomness, EventArgs.Empty);
			trBarRefraction_scroll(trBarRefraction, EventArgs.Empty);
			trBarAmount_scroll(trBarAmount, EventArgs.Empty);
		}
		/// <summary>
		/// 視覚プロパティーリストを設定します。
		/// </summary>
		/// <param name="list">
		/// このパラメータには、fo.material.ListMatオブジェクト;視覚プロパティーを含む配列リストを指定します。
		/// </param>
		public virtual void setVisualPropList(fo.material.ListMat list)
		{
			// Replacing the list refreshes the rows, which also selects row 0 and reloads the
			// working copy.
			m_visualPropList = list;
			updateItems();
		}
		/// <summary>
		/// テクスチャーリストを設定します。
		/// </summary>
		/// <param name="list">
		/// このパラメータには、fo.material.ListMatオブジェクト;テクスチャーを含む配列リストを指定します。
		/// </param>
		public virtual void setTextureList(fo.material.ListMat list)
		{
			// Both image combos are rebuilt, so setVisualPropList should follow this call for the
			// controls to be filled.
			m_textureList = list;
			updateTextureItems();
		}
		/// <summary>
		/// Lets the user pick a mesh and copies only its surface coefficients into m_data; colour,
		/// images and sizes stay as they were. Only the first picked id is used. Example: Kphon
		/// 0.35 gives shininess 35, and Ephon 30 gives roughness 70, since roughness is stored
		/// inverted.
		/// </summary>
		private void getSurfaceParamFrom_bCAD()
		{
			int[] ids = CyteRel.bCAD3.bCAD.pickObject(foStrings.ID_MSG_SEL_DESEL, true, 
				CyteRel.bCAD3.bCAD.pickMesh, new double[3]);
			if(ids == null || ids.Length == 0)
				return;
			CyteRel.bCAD3.MATERIAL material;
			material = CyteRel.bCAD3.MATERIAL.attach(_ctxt, ids[0]);
			if(material == null) // ノード
				return;

			m_data.shininess    = material.Kphon * 100;
			m_data.roughness    = 100 - material.Ephon;
			m_data.transparensy = material.Krefr * 100;
			m_data.selfillum    = material.Kambi * 100;
			m_data.reflection   = material.Krefl * 100;
			m_data.randomness   = material.Krand * 100;
			m_data.refraction   = material.IOR;

			// Values are clamped to the slider ranges (0..100, refraction 1..4) before
			// setSurfaceProp pushes them into the track bars.
			if(m_data.shininess < 0)
				m_data.shininess = 0;
			else if(m_data.shininess > 100)
				m_data.shininess = 100;
			if(m_data.roughness < 0)
				m_data.roughness = 0;
			else if(m_data.roughness > 100)
				m_data.roughness = 100;
			if(m_data.transparensy < 0)
				m_data.transparensy = 0;
			else if(m_data.transparensy > 100)
				m_data.transparensy = 100;
			if(m_data.selfillum < 0)
				m_data.selfillum = 0;
			else if(m_data.selfillum > 100)
				m_data.selfillum = 100;
			if(m_data.reflection < 0)
				m_data.reflection = 0;
			else if(m_data.reflection > 100)
				m_data.reflection = 100;
			if(m_data.randomness < 0)
				m_data.randomness = 0;
			else if(m_data.randomness > 100)
				m_data.randomness = 100;
			if(m_data.refraction < 1)
				m_data.refraction = 1;
			else if(m_data.refraction > 4)
				m_data.refraction = 4;
			// Pushes the clamped values into the sliders and text boxes.
			setSurfaceProp();
		}
		/// <summary>
		/// The index is -1 when the list box has no selection, for example right after its rows are
		/// cleared; the code then falls back to item 0, or to a fresh object when the list is
		/// empty.
		/// </summary>
		private void listBoxItems_selectedIndexChanged(object source, System.EventArgs e) 
		{
			int index = listBoxItems.SelectedIndex;
			if(index < 0){
				if(m_visualPropList.isEmpty)
					m_data = new fo.material.VisualProp();
				else
					m_data = new fo.material.VisualProp((fo.material.VisualProp)m_visualPropList.getItem(0));
			}else{
				// Works on a copy, so changing controls does not alter the stored item until Set
				// is pressed.
				m_data = new fo.material.VisualProp((fo.material.VisualProp)m_visualPropList.getItem(index));
			}

			setVisualProp();
		}
		/// <summary>
		/// Stores the trimmed name. An empty name pulls focus back to the box and shows an error
		/// icon; a non-empty name clears the icon, since SetError with an empty string removes it.
		/// </summary>
		private void edtName_leave(object source, System.EventArgs e) 
		{
			string errMessage = string.Empty;
			m_data.Name = edtName.Text.Trim();
			if(m_data.Name.Length == 0)
			{
				edtName.Focus();
				errMessage = foStrings.IDS_ENTER_STYLE_NAME;
			}
			// エラー用のメッセージを表示
			errorProvider.SetError(edtName, errMessage);
		}

		/// <summary>
		/// Shared by the texture and reflection-map add buttons; comparing window handles tells
		/// which one was clicked. A file whose name is already listed is only selected, and nothing
		/// is copied.
		/// </summary>
		private void cboNewTex_click(object source, System.EventArgs e) 
		{
			if(!(source is Control))
				return;
			Control control = (Control)source;
			mui.CommonDialogMTA cd = new mui.CommonDialogMTA();
			if(cd.ShowDialog(openFileDialog) == DialogResult.OK)
			{// ユーザーがＯＫをクリックした場合
				// 今、選択されているテクスチャーとサーフェースのインデックスを
				// 保管しておく。
				int texIndex = cboTexName.SelectedIndex;
				// Both selections are saved first, because inserting a row below shifts items and
				// the untouched combo is then set back to its saved index.
				int svIndex  = cboReflName.SelectedIndex;
				string pathname = openFileDialog.FileName;
				string filename = Path.GetFileName(pathname);
				
				fo.material.ListObject obj;
				int index;
				// テクスチャーコンボボックスにあるかを調べる
				obj = m_textureList.findObject(filename);
				if(obj != null)
				{
					index = m_textureList.getIndex(obj);
					if(control.Handle == cboNewTex.Handle)
						cboTexName.SelectedIndex = index + 1;
					else
						cboReflName.SelectedIndex = index + 1;
					return;
				}
				else
				{
					// テクスチャーリストに追加する
					index = m_textureList.addItem(new fo.material.ListObject(filename), false) + 1;
					cboTexName.Items.Insert(index, filename);
					cboReflName.Items.Insert(index, filename);

					if(control.Handle == cboNewTex.Handle)
					{
						cboTexName.SelectedIndex = index;
						cboReflName.SelectedIndex = svIndex;
					}
					else
					{
						cboTexName.SelectedIndex = texIndex;
						cboReflName.SelectedIndex = index;
					}

					// set the default folder for textures...
					try 
					{
						// The chosen file is copied into the material folder, overwriting any file
						// of the same name; a failure is only traced, and the new list entry
						// stays.
						Directory.CreateDirectory(Path.GetDirectoryName(m_materialDir));
						File.Copy(pathname,m_materialDir + filename,true);
					}
					catch(Exception ex) 
					{
						drarebex.sys.base_Renamed.traceErrorMessage(ex);
					}
				}
			}
		}
		/// <summary>
		/// Shared by the width and height boxes. Text accepted by FurUtil.convert is parsed,
		/// rounded to 3 places, stored in size_x or size_y and shown again with m_prec places.
		/// Rejected text is quietly replaced with the stored size when a tab other than the first
		/// is showing; otherwise the box keeps focus and shows an error icon.
		/// </summary>
		private void edtTexSize_leave(object source, System.EventArgs e) 
		{
			System.Windows.Forms.TextBox control = (System.Windows.Forms.TextBox)source;
			string str = control.Text;
			bool bConvert = false;
			if(fo.FurUtil.convert(str, true))
			{
				bConvert = true;
				double value = mutil.Round.roundDouble(drarebex.DigitalParser.ParseDouble(str), 3);
				// この関数はVisualPropの大きさを設定する
				if(control == edtHoriz)
					m_data.size_x = value;
				else
					m_data.size_y = value;
				control.Text = mutil.Round.round(value, m_prec);
			}
			string errMessage = string.Empty;
			if(!bConvert){
				int index = tabCtrl.SelectedIndex;
				if(control == edtHoriz && index != 0)
				{
					control.Text = mutil.Round.round(m_data.size_x, m_prec);
					return;
				}
				if(control == edtVert && index != 0)
				{
					control.Text = mutil.Round.round(m_data.size_y, m_prec);
					return;
				}
				control.Focus();
				control.SelectAll();
				errMessage = foStrings.IDS_ENTER_VALUE_BIGGER + mutil.Round.round(0, m_prec);
			}
			// エラー用のメッセージを表示
			errorProvider.SetError(control, errMessage);
		}
		
		/// <summary>
		/// Refuses to delete a property whose usedCount is not zero, and releases the counts it
		/// held on its images before removing it from both the list and the list box.
		/// </summary>
		private void butDelete_click(object source, System.EventArgs e) 
		{
			int index = listBoxItems.SelectedIndex;
			if(index == -1) // If no selection, then exit...
				return;
		
			fo.material.VisualProp obj = (fo.material.VisualProp)m_visualPropList.getItem(index);
			if(obj.usedCount != 0)
			{
				MessageBox.Show(this, foStrings.ID_USABLE_STYLE, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if(obj.texture != null)
				obj.texture.usedCount--;
			if(obj.refl_map != null)
				obj.refl_map.usedCount--;
			
			m_visualPropList.removeItem(index);
			listBoxItems.Items.RemoveAt(index);
			
			int itemCnt = listBoxItems.Items.Count;
			if(itemCnt == 0)
			{
				this.butDelete.Enabled = false;
				this.butRename.Enabled = false;
			}
			else if((itemCnt - index) <= 0)
			{
				listBoxItems.SelectedIndex = itemCnt - 1;
			}
			else
			{
				listBoxItems.SelectedIndex = index;
			}
		}
		
		/// <summary>
		/// A name not yet in the list adds the working object itself as a new item. A name already
		/// present overwrites that item's colour, surface values, sizes and images instead. Either
		/// way, each image's usedCount ends up counting the properties that point at it.
		/// </summary>
		private void butSet_click(object source, System.EventArgs e) 
		{
			fo.material.VisualProp vp = (fo.material.VisualProp)m_visualPropList.findObject(m_data.Name);
			if(vp == null)
			{
				m_data.usedCount = 0;
				m_data.red = colorCtrl.DlgColor.R;
				m_data.green = colorCtrl.DlgColor.G;
				m_data.blue = colorCtrl.DlgColor.B;
				// Combo index minus one gives the texture-list index, so the NO_TEXTURE row asks
				// for index -1; the null checks below handle a property with no image.
				m_data.texture = m_textureList.getItem(cboTexName.SelectedIndex - 1);
				m_data.refl_map = m_textureList.getItem(cboReflName.SelectedIndex - 1);

				if(m_data.texture != null)
					m_data.texture.usedCount++;
				if(m_data.refl_map != null)
					m_data.refl_map.usedCount++;
				listBoxItems.BeginUpdate();
				
				// 追加する
				int index = listBoxItems.SelectedIndex;
				// Inserts just below the selected row, or appends when the last row is selected or
				// nothing is.
				if( (index + 1) < listBoxItems.Items.Count)
				{
					index++;
					index = m_visualPropList.insertItemAt(m_data, index);
					listBoxItems.Items.Insert(index, m_data.Name);
				}
				else
				{
					index = m_visualPropList.addItem(m_data);
					listBoxItems.Items.Add(m_data.Name);
				}
				
				// Selecting the new row raises SelectedIndexChanged, which replaces m_data with a
				// copy, so later edits no longer touch the stored item.
				listBoxItems.SelectedIndex = index;
				listBoxItems.EndUpdate();
			}
			else
			{
				vp.red = colorCtrl.DlgColor.R;
				vp.green = colorCtrl.DlgColor.G;
				vp.blue = colorCtrl.DlgColor.B;

				vp.shininess = m_data.shininess;
				vp.roughness = m_data.roughness;
				vp.transparensy = m_data.transparensy;
				vp.selfillum = m_data.selfillum;
				vp.reflection = m_data.reflection;
				vp.randomness = m_data.randomness;
				vp.refraction = m_data.refraction;
				vp.texture_amount = m_data.texture_amount;
				vp.size_x = m_data.size_x;
				vp.size_y = m_data.size_y;

				// Releases the counts held by vp's references before counting the newly chosen
				// images, keeping usedCount in step with the styles using each image.
				if(vp.texture != null)
					vp.texture.usedCount--;
				if(vp.refl_map != null)
					vp.refl_map.usedCount--;
				
				vp.texture = m_textureList.getItem(cboTexName.SelectedIndex - 1);
				vp.refl_map = m_textureList.getItem(cboReflName.SelectedIndex - 1);

				if(vp.texture != null)
					vp.texture.usedCount++;
				if(vp.refl_map != null)
					vp.refl_map.usedCount++;
			}
			butDelete.Enabled = canWriteDataBank;
			this.butRename.Enabled = canWriteDataBank;
		}
		/// <summary>
		/// Updates the texture preview. Only when the user changed the combo, shown by its focus,
		/// are the size boxes filled with the image's pixel size; changes made by setVisualProp
		/// keep the stored sizes. The size controls and the delete button are disabled on the
		/// NO_TEXTURE row.
		/// </summary>
		private void cboTexName_selectedIndexChanged(object source, System.EventArgs e) 
		{
			int index = cboTexName.SelectedIndex;
			bool enable = index != 0;

			// 表示する
			string s = cboTexName.Text;
			previewTextureCtrl.setImageFileName(s);

			if(cboTexName.Focused)
			{
				Size size = previewTextureCtrl.ImageSize;
				if(!size.IsEmpty)
				{
					this.edtHoriz.Text = "" + size.Width;
					this.edtVert.Text = "" + size.Height;
				}
			}
			this.lblHoriz.Enabled = enable;
			this.edtHoriz.Enabled = enable;
			this.lblSizeHoriz.Enabled = enable;

			this.lblVert.Enabled = enable;
			this.edtVert.Enabled = enable;
			this.lblSizeVert.Enabled = enable;

			this.butDelTex.Enabled = enable && canWriteDataBank;
		}

		private void cboReflName_selectedIndexChanged(object source, EventArgs e)
		{
			bool enable = cboReflName.SelectedIndex != 0;

			// 表示する
			string s = cboReflName.Text;
			previewRefMapCtrl.setImageFileName(s);
			this.butDelRefl.Enabled = enable && canWriteDataBank;
		}
		/// <summary>
		/// Opens the rename dialog filled with the current name. A name that matches an existing
		/// row, compared without regard to case by FindStringExact, is refused. The row is removed
		/// and inserted again so the list box shows the new text, and the name is also changed in
		/// m_data and the name box.
		/// </summary>
		private void butRename_click(object source, System.EventArgs e) 
		{
			DialogResult dr;
			int index = listBoxItems.SelectedIndex;
			string s = listBoxItems.SelectedItem.ToString();
			m_renameForm.setNameString(s);
			dr = m_renameForm.ShowDialog();
			if(dr == DialogResult.OK)
			{
				s = m_renameForm.getNameString();
				if(listBoxItems.FindStringExact(s) != -1)
				{
					MessageBox.Show(this, foStrings.ID_STYLE_EXIST, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				fo.material.ListObject obj = m_visualPropList.getItem(index);
				listBoxItems.Items.RemoveAt(index);
				m_data.Name = string.Copy(s);
				edtName.Text = m_data.Name;
				obj.Name = string.Copy(s);
				listBoxItems.Items.Insert(index, obj);
				listBoxItems.SelectedIndex = index;
			}
		}
		// trackbar
		private void trBarShininess_scroll(object source, System.EventArgs e) 
		{
			m_data.shininess = trBarShininess.Value;
			edtShininess.Text = "" + (int)m_data.shininess;
		}
		private void trBarRoughness_scroll(object source, System.EventArgs e) 
		{
			m_data.roughness = trBarRoughness.Value;
			edtRoughness.Text = "" + (int)m_data.roughness;
		}
		private void trBarTranspar_scroll(object source, System.EventArgs e) 
		{
			m_data.transparensy = trBarTranspar.Value;
			edtTranspar.Text = "" + (int)m_data.transparensy;
		}
		private void trBarSelfillum_scroll(object source, System.EventArgs e) 
		{
			m_data.selfillum = trBarSelfillum.Value;
			edtSelfillum.Text = "" + (int)m_data.selfillum;
		}
		private void trBarReflection_scroll(object source, System.EventArgs e) 
		{
			m_data.reflection = trBarReflection.Value;
			edtReflection.Text = "" + (int)m_data.reflection;
		}
		private void trBarRandomness_scroll(object source, System.EventArgs e) 
		{
			m_data.randomness = trBarRandomness.Value;
			edtRandomness.Text = "" + (int)m_data.randomness;
		}
		private void trBarRefraction_scroll(object source, System.EventArgs e) 
		{
			// Slider 0 to 100 maps to refraction 1.00 to 4.00: position 50 gives 1 + 150 / 100 =
			// 2.5, shown with two decimals.
			m_data.refraction = 1 + 3 * trBarRefraction.Value / 100D;
			edtRefraction.Text = drarebex.util.Round.round(m_data.refraction, 2);
		}
		private void trBarAmount_scroll(object source, System.EventArgs e) 
		{
			// Slider position 50 gives an amount of 0.5.
			m_data.texture_amount = trBarAmount.Value / 100D;
			edtAmount.Text = "" + (int)(m_data.texture_amount * 100);
		}
		/// <summary>
		/// Shared by the six percentage boxes and the amount box. A parsed value is cut to an
		/// integer and must lie in 0 to 100: "42.9" becomes 42 and moves the matching slider. On
		/// failure, the first matching branch below restores the box from m_data and returns; if
		/// none matches, focus stays in the box and a message box asks for 0 to 100.
		/// </summary>
		private void edtInt_leave(object source, System.EventArgs e) 
		{
			System.Windows.Forms.TextBox ctrl = (System.Windows.Forms.TextBox)source;
			string s = ctrl.Text;
			m_allOK = false;
			if(fo.FurUtil.convert(s, false))
			{
				int val = (int)(drarebex.DigitalParser.ParseDouble(s));
				if(0 <= val && val <= 100)
				{
					// 表示する
					if(ctrl == edtShininess)
					{
						m_data.shininess = val;
						trBarShininess.Value = val;
					}
					else if(ctrl == edtRoughness)
					{
						m_data.roughness = val;
						trBarRoughness.Value = val;
					}
					else if(ctrl == edtTranspar)
					{
						m_data.transparensy = val;
						trBarTranspar.Value = val;
					}
					else if(ctrl == edtSelfillum)
					{
						m_data.selfillum = val;
						trBarSelfillum.Value = val;
					}
					else if(ctrl == edtReflection)
					{
						m_data.reflection = val;
						trBarReflection.Value = val;
					}
					else if(ctrl == edtRandomness)
					{
						m_data.randomness = val;
						trBarRandomness.Value = val;
					}
					else if(ctrl == edtAmount)
					{
						m_data.texture_amount = val / 100D;
						trBarAmount.Value = val;
					}
					m_allOK = true;
					ctrl.Text = "" + val;
				}
			}
			if(!m_allOK){
				int index = tabCtrl.SelectedIndex;
				if(ctrl == edtShininess && index != 1)
				{
					edtShininess.Text = drarebex.util.Round.round(m_data.shininess, 0);
					return;
				}
				if(ctrl == edtRoughness && index != 1)
				{
					edtRoughness.Text = drarebex.util.Round.round(m_data.roughness, 0);
					return;
				}
				if(ctrl == edtTranspar && index != 1)
				{
					edtTranspar.Text = drarebex.util.Round.round(m_data.transparensy, 0);
					return;
				}
				if(ctrl == edtSelfillum && index != 1)
				{
					edtSelfillum.Text = drarebex.util.Round.round(m_data.selfillum, 0);
					return;
				}
				if(ctrl == edtReflection && index != 1)
				{
					edtReflection.Text = drarebex.util.Round.round(m_data.reflection, 0);
					return;
				}
				if(ctrl == edtRandomness && index != 1)
				{
					edtRandomness.Text = drarebex.util.Round.round(m_data.randomness, 0);
					return;
				}
				if(ctrl == edtAmount && index == 1)
				{
					edtAmount.Text = drarebex.util.Round.round(m_data.texture_amount * 100, 0);
					return;
				}
				ctrl.Focus();
				ctrl.SelectAll();
				MessageBox.Show(this,
					foStrings.IDS_ENTER_VALUE_BETWEEN + 
					'0' + 
					foStrings.IDS_AND + 
					"100", foStrings.IDS_ERROR, MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
		}
			
		/// <summary>
		/// Parses the text, rounds it to 2 places and requires 1 to 4, then moves the slider: 2.5
		/// gives (1.5 / 3) * 100 = 50. Bad text is quietly restored while another tab is showing,
		/// and flagged with an error icon while the surface tab is showing.
		/// </summary>
		private void edtRefraction_leave(object source, System.EventArgs e) 
		{
			string s = edtRefraction.Text;
			m_allOK = false;
			if(fo.FurUtil.convert(s, false))
			{
				
				double val = mutil.Round.roundDouble(drarebex.DigitalParser.ParseDouble(s), 2);
				if(1 <= val && val <= 4)
				{
					m_data.refraction = val;
					m_allOK = true;
					edtRefraction.Text = drarebex.util.Round.round(val, 2);
					trBarRefraction.Value = (int)((val - 1) / 3 * 100);
				}
			}
			string errMessage = string.Empty;
			if(!m_allOK)
			{
				if(tabCtrl.SelectedIndex != 1)
				{
					edtRefraction.Text = drarebex.util.Round.round(m_data.refraction, 2);
				}
				else
				{
					edtRefraction.Focus();
					edtRefraction.SelectAll();
					errMessage = foStrings.IDS_ENTER_VALUE_BETWEEN + "1.00" + foStrings.IDS_AND + "4.00";
				}
			}
			// エラー用のメッセージを表示
			errorProvider.SetError(edtRefraction, errMessage);
		}
		/// <summary>
		/// Hides the dialog and raises the base form's hide notification so the user can pick in
		/// the drawing, then shows it again after the values are read.
		/// </summary>
		private void butFrom_click(object source, System.EventArgs e) 
		{
			this.Hide();
			OnMustHide(new EventArgs());
			getSurfaceParamFrom_bCAD();
			OnMustShow(new EventArgs());
			this.Show();
		}
		/// <summary>
		/// Focusing the button fires the Leave handler of the box being edited first; a handler
		/// that rejects its text takes the focus back, so butOK is not focused and
		/// DialogResult.None keeps the dialog open. In the designer this button is also the Cancel
		/// button and carries DialogResult.Cancel.
		/// </summary>
		private void butOK_click(object source, System.EventArgs e) 
		{
			// フォーカスを置くことにより、現在編集中の項目を確定することが出来る
			butOK.Focus();
			if(butOK.Focused)		// フォーカスが置かれて、チェックが正常に行われた場合、
				DialogResult = DialogResult.OK;	// ＯＫを行う。
			else
				DialogResult = DialogResult.None;
		}
		protected override void OnClosing(CancelEventArgs e)
		{
			// Reloads the controls from m_data before the base closing logic runs.
			setVisualProp();
			// フォーカスを置くことにより、現在編集中の項目を確定することが出来る
			butOK.Focus();
			base.OnClosing (e);
		}
		
		/// <summary>
		/// Shared by the texture and reflection-map delete buttons; the index comes from whichever
		/// combo belongs to the clicked button. An image still counted as used is refused. The file
		/// is removed from the material folder after its attributes are reset to Archive, then both
		/// combos are rebuilt, keeping their index where it still exists.
		/// </summary>
		private void butDelTex_click(object source, System.EventArgs e) 
		{
			if(!(source is Control))
				return;
			int index;
			if(butDelTex.Equals((Control)source))
			{
				index = cboTexName.SelectedIndex - 1;
			}
			else
			{
				index = cboReflName.SelectedIndex - 1;
			}
			if(index == -1) // No Texture...
				return;

			fo.material.ListObject tex = m_textureList.getItem(index);
			if(tex.usedCount > 0)
			{
				MessageBox.Show(this, foStrings.ID_USABLE_TEXURE, foStrings.IDS_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// データベースより削除する
			string path = m_materialDir + tex.Name;
			if(File.Exists(path) || Directory.Exists(path))
			{
				File.SetAttributes(path, FileAttributes.Archive);
				File.Delete(path);
			}

			m_textureList.removeItem(index);
			updateTextureItems();
		}

		private void butSort_click(object source, System.EventArgs e) 
		{
			// Sorts both lists and rebuilds their controls; updateItems then selects the first
			// property row.
			m_textureList.sort();
			this.updateTextureItems();
			
			m_visualPropList.sort();
			this.updateItems();
		}

		/// <summary>
		/// Selects all text when one of the edit boxes gets focus, so typing replaces the value.
		/// </summary>
		private void edit_enter(object source, EventArgs e)
		{
			((TextBox)source).SelectAll();
		}
		
		
		// current visual style selected in the Back Office dialog
		public virtual fo.material.VisualProp getCurrentItem()
		{
			// Returns the stored list item, not the working copy, so unsaved edits are not in it;
			// with no selection the index passed is -1.
			int ind = listBoxItems.SelectedIndex;
			return (fo.material.VisualProp)m_visualPropList.getItem(ind);
		}
		
		// current visual style selected in the Back Office dialog
		public virtual void setCurrentItem(string name)
		{
			// An unknown name falls back to row 0. Setting SelectedIndex already reloads m_data
			// through the change handler, and the lines below reload it once more.
			int ind = listBoxItems.FindStringExact(name);
			ind = ind<0? 0 : ind;
			listBoxItems.SelectedIndex = ind;

			m_data = new fo.material.VisualProp((fo.material.VisualProp)m_visualPropList.getItem(ind));
			setVisualProp();
		}
		/// <summary>
		/// Builds the controls, loads their text, layout and tooltips from the form's resources,
		/// and attaches every event handler used above; the sliders run from 0 to a Maximum of 100.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditVisualProp));
			this.listBoxItems = new System.Windows.Forms.ListBox();
			this.lblName = new System.Windows.Forms.Label();
			this.edtName = new System.Windows.Forms.TextBox();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.grBoxRefl = new System.Windows.Forms.GroupBox();
			this.cboNewRefl = new System.Windows.Forms.Button();
			this.cboReflName = new System.Windows.Forms.ComboBox();
			this.lblReflTitle = new System.Windows.Forms.Label();
			this.butDelRefl = new System.Windows.Forms.Button();
			this.grBoxText = new System.Windows.Forms.GroupBox();
			this.edtAmount = new System.Windows.Forms.TextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.cboTexName = new System.Windows.Forms.ComboBox();
			this.cboNewTex = new System.Windows.Forms.Button();
			this.lblHoriz = new System.Windows.Forms.Label();
			this.edtHoriz = new System.Windows.Forms.TextBox();
			this.lblSizeHoriz = new System.Windows.Forms.Label();
			this.lblVert = new System.Windows.Forms.Label();
			this.edtVert = new System.Windows.Forms.TextBox();
			this.lblSizeVert = new System.Windows.Forms.Label();
			this.trBarAmount = new System.Windows.Forms.TrackBar();
			this.butDelTex = new System.Windows.Forms.Button();
			this.grBoxColor = new System.Windows.Forms.GroupBox();
			this.colorCtrl = new ColorDlg();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.butFrom = new System.Windows.Forms.Button();
			this.lblRefraction = new System.Windows.Forms.Label();
			this.lblRandomness = new System.Windows.Forms.Label();
			this.lblReflection = new System.Windows.Forms.Label();
			this.lblSelf_ilum = new System.Windows.Forms.Label();
			this.lblTtransparency = new System.Windows.Forms.Label();
			this.lblRoughness = new System.Windows.Forms.Label();
			this.lblShininess = new System.Windows.Forms.Label();
			this.edtRefraction = new System.Windows.Forms.TextBox();
			this.edtRandomness = new System.Windows.Forms.TextBox();
			this.edtReflection = new System.Windows.Forms.TextBox();
			this.edtSelfillum = new System.Windows.Forms.TextBox();
			this.edtTranspar = new System.Windows.Forms.TextBox();
			this.edtRoughness = new System.Windows.Forms.TextBox();
			this.edtShininess = new System.Windows.Forms.TextBox();
			this.trBarRefraction = new System.Windows.Forms.TrackBar();
			this.trBarRandomness = new System.Windows.Forms.TrackBar();
			this.trBarReflection = new System.Windows.Forms.TrackBar();
			this.trBarSelfillum = new System.Windows.Forms.TrackBar();
			this.trBarTranspar = new System.Windows.Forms.TrackBar();
			this.trBarRoughness = new System.Windows.Forms.TrackBar();
			this.trBarShininess = new System.Windows.Forms.TrackBar();
			this.butOK = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.butRename = new System.Windows.Forms.Button();
			this.butSet = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.butSort = new System.Windows.Forms.Button();
			this.grpPreview = new System.Windows.Forms.GroupBox();
			this.previewRefMapCtrl = new fo.ui.ImageView();
			this.previewTextureCtrl = new fo.ui.ImageView();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.edtFind = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tabCtrl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grBoxRefl.SuspendLayout();
			this.grBoxText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trBarAmount)).BeginInit();
			this.grBoxColor.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trBarRefraction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarRandomness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarReflection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarSelfillum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarTranspar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarRoughness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarShininess)).BeginInit();
			this.grpPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxItems
			// 
			this.listBoxItems.AccessibleDescription = null;
			this.listBoxItems.AccessibleName = null;
			resources.ApplyResources(this.listBoxItems, "listBoxItems");
			this.listBoxItems.BackgroundImage = null;
			this.errorProvider.SetError(this.listBoxItems, resources.GetString("listBoxItems.Error"));
			this.listBoxItems.Font = null;
			this.errorProvider.SetIconAlignment(this.listBoxItems, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("listBoxItems.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.listBoxItems, ((int)(resources.GetObject("listBoxItems.IconPadding"))));
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.TabStop = false;
			this.toolTip.SetToolTip(this.listBoxItems, resources.GetString("listBoxItems.ToolTip"));
			this.listBoxItems.SelectedIndexChanged += new System.EventHandler(this.listBoxItems_selectedIndexChanged);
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
			// edtName
			// 
			this.edtName.AcceptsReturn = true;
			this.edtName.AccessibleDescription = null;
			this.edtName.AccessibleName = null;
			resources.ApplyResources(this.edtName, "edtName");
			this.edtName.BackgroundImage = null;
			this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
			this.edtName.Font = null;
			this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
			this.edtName.Name = "edtName";
			this.edtName.TabStop = false;
			this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
			this.edtName.Leave += new System.EventHandler(this.edtName_leave);
			// 
			// tabCtrl
			// 
			this.tabCtrl.AccessibleDescription = null;
			this.tabCtrl.AccessibleName = null;
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.BackgroundImage = null;
			this.tabCtrl.Controls.Add(this.tabPage1);
			this.tabCtrl.Controls.Add(this.tabPage2);
			this.errorProvider.SetError(this.tabCtrl, resources.GetString("tabCtrl.Error"));
			this.tabCtrl.Font = null;
			this.errorProvider.SetIconAlignment(this.tabCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tabCtrl, ((int)(resources.GetObject("tabCtrl.IconPadding"))));
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleDescription = null;
			this.tabPage1.AccessibleName = null;
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.BackgroundImage = null;
			this.tabPage1.Controls.Add(this.grBoxRefl);
			this.tabPage1.Controls.Add(this.grBoxText);
			this.tabPage1.Controls.Add(this.grBoxColor);
			this.errorProvider.SetError(this.tabPage1, resources.GetString("tabPage1.Error"));
			this.tabPage1.Font = null;
			this.errorProvider.SetIconAlignment(this.tabPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tabPage1, ((int)(resources.GetObject("tabPage1.IconPadding"))));
			this.tabPage1.Name = "tabPage1";
			this.toolTip.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
			// 
			// grBoxRefl
			// 
			this.grBoxRefl.AccessibleDescription = null;
			this.grBoxRefl.AccessibleName = null;
			resources.ApplyResources(this.grBoxRefl, "grBoxRefl");
			this.grBoxRefl.BackgroundImage = null;
			this.grBoxRefl.Controls.Add(this.cboNewRefl);
			this.grBoxRefl.Controls.Add(this.cboReflName);
			this.grBoxRefl.Controls.Add(this.lblReflTitle);
			this.grBoxRefl.Controls.Add(this.butDelRefl);
			this.errorProvider.SetError(this.grBoxRefl, resources.GetString("grBoxRefl.Error"));
			this.grBoxRefl.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxRefl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxRefl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxRefl, ((int)(resources.GetObject("grBoxRefl.IconPadding"))));
			this.grBoxRefl.Name = "grBoxRefl";
			this.grBoxRefl.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxRefl, resources.GetString("grBoxRefl.ToolTip"));
			// 
			// cboNewRefl
			// 
			this.cboNewRefl.AccessibleDescription = null;
			this.cboNewRefl.AccessibleName = null;
			resources.ApplyResources(this.cboNewRefl, "cboNewRefl");
			this.cboNewRefl.BackgroundImage = null;
			this.errorProvider.SetError(this.cboNewRefl, resources.GetString("cboNewRefl.Error"));
			this.cboNewRefl.Font = null;
			this.errorProvider.SetIconAlignment(this.cboNewRefl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboNewRefl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cboNewRefl, ((int)(resources.GetObject("cboNewRefl.IconPadding"))));
			this.cboNewRefl.Name = "cboNewRefl";
			this.toolTip.SetToolTip(this.cboNewRefl, resources.GetString("cboNewRefl.ToolTip"));
			this.cboNewRefl.Click += new System.EventHandler(this.cboNewTex_click);
			// 
			// cboReflName
			// 
			this.cboReflName.AccessibleDescription = null;
			this.cboReflName.AccessibleName = null;
			resources.ApplyResources(this.cboReflName, "cboReflName");
			this.cboReflName.BackgroundImage = null;
			this.cboReflName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.cboReflName, resources.GetString("cboReflName.Error"));
			this.cboReflName.Font = null;
			this.errorProvider.SetIconAlignment(this.cboReflName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboReflName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cboReflName, ((int)(resources.GetObject("cboReflName.IconPadding"))));
			this.cboReflName.Name = "cboReflName";
			this.toolTip.SetToolTip(this.cboReflName, resources.GetString("cboReflName.ToolTip"));
			this.cboReflName.SelectedIndexChanged += new System.EventHandler(this.cboReflName_selectedIndexChanged);
			// 
			// lblReflTitle
			// 
			this.lblReflTitle.AccessibleDescription = null;
			this.lblReflTitle.AccessibleName = null;
			resources.ApplyResources(this.lblReflTitle, "lblReflTitle");
			this.errorProvider.SetError(this.lblReflTitle, resources.GetString("lblReflTitle.Error"));
			this.lblReflTitle.Font = null;
			this.errorProvider.SetIconAlignment(this.lblReflTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblReflTitle.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblReflTitle, ((int)(resources.GetObject("lblReflTitle.IconPadding"))));
			this.lblReflTitle.Name = "lblReflTitle";
			this.toolTip.SetToolTip(this.lblReflTitle, resources.GetString("lblReflTitle.ToolTip"));
			// 
			// butDelRefl
			// 
			this.butDelRefl.AccessibleDescription = null;
			this.butDelRefl.AccessibleName = null;
			resources.ApplyResources(this.butDelRefl, "butDelRefl");
			this.butDelRefl.BackgroundImage = null;
			this.errorProvider.SetError(this.butDelRefl, resources.GetString("butDelRefl.Error"));
			this.butDelRefl.Font = null;
			this.errorProvider.SetIconAlignment(this.butDelRefl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelRefl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butDelRefl, ((int)(resources.GetObject("butDelRefl.IconPadding"))));
			this.butDelRefl.Image = ((System.Drawing.Image)(Properties.Resources.Delete));
			this.butDelRefl.Name = "butDelRefl";
			this.toolTip.SetToolTip(this.butDelRefl, resources.GetString("butDelRefl.ToolTip"));
			this.butDelRefl.Click += new System.EventHandler(this.butDelTex_click);
			// 
			// grBoxText
			// 
			this.grBoxText.AccessibleDescription = null;
			this.grBoxText.AccessibleName = null;
			resources.ApplyResources(this.grBoxText, "grBoxText");
			this.grBoxText.BackgroundImage = null;
			this.grBoxText.Controls.Add(this.edtAmount);
			this.grBoxText.Controls.Add(this.lblAmount);
			this.grBoxText.Controls.Add(this.cboTexName);
			this.grBoxText.Controls.Add(this.cboNewTex);
			this.grBoxText.Controls.Add(this.lblHoriz);
			this.grBoxText.Controls.Add(this.edtHoriz);
			this.grBoxText.Controls.Add(this.lblSizeHoriz);
			this.grBoxText.Controls.Add(this.lblVert);
			this.grBoxText.Controls.Add(this.edtVert);
			this.grBoxText.Controls.Add(this.lblSizeVert);
			this.grBoxText.Controls.Add(this.trBarAmount);
			this.grBoxText.Controls.Add(this.butDelTex);
			this.errorProvider.SetError(this.grBoxText, resources.GetString("grBoxText.Error"));
			this.grBoxText.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxText, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxText.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxText, ((int)(resources.GetObject("grBoxText.IconPadding"))));
			this.grBoxText.Name = "grBoxText";
			this.grBoxText.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxText, resources.GetString("grBoxText.ToolTip"));
			// 
			// edtAmount
			// 
			this.edtAmount.AcceptsReturn = true;
			this.edtAmount.AccessibleDescription = null;
			this.edtAmount.AccessibleName = null;
			resources.ApplyResources(this.edtAmount, "edtAmount");
			this.edtAmount.BackgroundImage = null;
			this.errorProvider.SetError(this.edtAmount, resources.GetString("edtAmount.Error"));
			this.edtAmount.Font = null;
			this.errorProvider.SetIconAlignment(this.edtAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtAmount.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtAmount, ((int)(resources.GetObject("edtAmount.IconPadding"))));
			this.edtAmount.Name = "edtAmount";
			this.toolTip.SetToolTip(this.edtAmount, resources.GetString("edtAmount.ToolTip"));
			this.edtAmount.Leave += new System.EventHandler(this.edtInt_leave);
			this.edtAmount.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblAmount
			// 
			this.lblAmount.AccessibleDescription = null;
			this.lblAmount.AccessibleName = null;
			resources.ApplyResources(this.lblAmount, "lblAmount");
			this.errorProvider.SetError(this.lblAmount, resources.GetString("lblAmount.Error"));
			this.lblAmount.Font = null;
			this.errorProvider.SetIconAlignment(this.lblAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAmount.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblAmount, ((int)(resources.GetObject("lblAmount.IconPadding"))));
			this.lblAmount.Name = "lblAmount";
			this.toolTip.SetToolTip(this.lblAmount, resources.GetString("lblAmount.ToolTip"));
			// 
			// cboTexName
			// 
			this.cboTexName.AccessibleDescription = null;
			this.cboTexName.AccessibleName = null;
			resources.ApplyResources(this.cboTexName, "cboTexName");
			this.cboTexName.BackgroundImage = null;
			this.cboTexName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.cboTexName, resources.GetString("cboTexName.Error"));
			this.cboTexName.Font = null;
			this.errorProvider.SetIconAlignment(this.cboTexName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboTexName.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cboTexName, ((int)(resources.GetObject("cboTexName.IconPadding"))));
			this.cboTexName.Name = "cboTexName";
			this.toolTip.SetToolTip(this.cboTexName, resources.GetString("cboTexName.ToolTip"));
			this.cboTexName.SelectedIndexChanged += new System.EventHandler(this.cboTexName_selectedIndexChanged);
			// 
			// cboNewTex
			// 
			this.cboNewTex.AccessibleDescription = null;
			this.cboNewTex.AccessibleName = null;
			resources.ApplyResources(this.cboNewTex, "cboNewTex");
			this.cboNewTex.BackgroundImage = null;
			this.errorProvider.SetError(this.cboNewTex, resources.GetString("cboNewTex.Error"));
			this.cboNewTex.Font = null;
			this.errorProvider.SetIconAlignment(this.cboNewTex, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cboNewTex.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.cboNewTex, ((int)(resources.GetObject("cboNewTex.IconPadding"))));
			this.cboNewTex.Name = "cboNewTex";
			this.toolTip.SetToolTip(this.cboNewTex, resources.GetString("cboNewTex.ToolTip"));
			this.cboNewTex.Click += new System.EventHandler(this.cboNewTex_click);
			// 
			// lblHoriz
			// 
			this.lblHoriz.AccessibleDescription = null;
			this.lblHoriz.AccessibleName = null;
			resources.ApplyResources(this.lblHoriz, "lblHoriz");
			this.errorProvider.SetError(this.lblHoriz, resources.GetString("lblHoriz.Error"));
			this.lblHoriz.Font = null;
			this.errorProvider.SetIconAlignment(this.lblHoriz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHoriz.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblHoriz, ((int)(resources.GetObject("lblHoriz.IconPadding"))));
			this.lblHoriz.Name = "lblHoriz";
			this.toolTip.SetToolTip(this.lblHoriz, resources.GetString("lblHoriz.ToolTip"));
			// 
			// edtHoriz
			// 
			this.edtHoriz.AcceptsReturn = true;
			this.edtHoriz.AccessibleDescription = null;
			this.edtHoriz.AccessibleName = null;
			resources.ApplyResources(this.edtHoriz, "edtHoriz");
			this.edtHoriz.BackgroundImage = null;
			this.errorProvider.SetError(this.edtHoriz, resources.GetString("edtHoriz.Error"));
			this.edtHoriz.Font = null;
			this.errorProvider.SetIconAlignment(this.edtHoriz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtHoriz.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtHoriz, ((int)(resources.GetObject("edtHoriz.IconPadding"))));
			this.edtHoriz.Name = "edtHoriz";
			this.toolTip.SetToolTip(this.edtHoriz, resources.GetString("edtHoriz.ToolTip"));
			this.edtHoriz.Leave += new System.EventHandler(this.edtTexSize_leave);
			this.edtHoriz.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblSizeHoriz
			// 
			this.lblSizeHoriz.AccessibleDescription = null;
			this.lblSizeHoriz.AccessibleName = null;
			resources.ApplyResources(this.lblSizeHoriz, "lblSizeHoriz");
			this.errorProvider.SetError(this.lblSizeHoriz, resources.GetString("lblSizeHoriz.Error"));
			this.lblSizeHoriz.Font = null;
			this.errorProvider.SetIconAlignment(this.lblSizeHoriz, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSizeHoriz.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSizeHoriz, ((int)(resources.GetObject("lblSizeHoriz.IconPadding"))));
			this.lblSizeHoriz.Name = "lblSizeHoriz";
			this.toolTip.SetToolTip(this.lblSizeHoriz, resources.GetString("lblSizeHoriz.ToolTip"));
			// 
			// lblVert
			// 
			this.lblVert.AccessibleDescription = null;
			this.lblVert.AccessibleName = null;
			resources.ApplyResources(this.lblVert, "lblVert");
			this.errorProvider.SetError(this.lblVert, resources.GetString("lblVert.Error"));
			this.lblVert.Font = null;
			this.errorProvider.SetIconAlignment(this.lblVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblVert, ((int)(resources.GetObject("lblVert.IconPadding"))));
			this.lblVert.Name = "lblVert";
			this.toolTip.SetToolTip(this.lblVert, resources.GetString("lblVert.ToolTip"));
			// 
			// edtVert
			// 
			this.edtVert.AcceptsReturn = true;
			this.edtVert.AccessibleDescription = null;
			this.edtVert.AccessibleName = null;
			resources.ApplyResources(this.edtVert, "edtVert");
			this.edtVert.BackgroundImage = null;
			this.errorProvider.SetError(this.edtVert, resources.GetString("edtVert.Error"));
			this.edtVert.Font = null;
			this.errorProvider.SetIconAlignment(this.edtVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtVert, ((int)(resources.GetObject("edtVert.IconPadding"))));
			this.edtVert.Name = "edtVert";
			this.toolTip.SetToolTip(this.edtVert, resources.GetString("edtVert.ToolTip"));
			this.edtVert.Leave += new System.EventHandler(this.edtTexSize_leave);
			this.edtVert.Enter += new System.EventHandler(this.edit_enter);
			// 
			// lblSizeVert
			// 
			this.lblSizeVert.AccessibleDescription = null;
			this.lblSizeVert.AccessibleName = null;
			resources.ApplyResources(this.lblSizeVert, "lblSizeVert");
			this.errorProvider.SetError(this.lblSizeVert, resources.GetString("lblSizeVert.Error"));
			this.lblSizeVert.Font = null;
			this.errorProvider.SetIconAlignment(this.lblSizeVert, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSizeVert.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSizeVert, ((int)(resources.GetObject("lblSizeVert.IconPadding"))));
			this.lblSizeVert.Name = "lblSizeVert";
			this.toolTip.SetToolTip(this.lblSizeVert, resources.GetString("lblSizeVert.ToolTip"));
			// 
			// trBarAmount
			// 
			this.trBarAmount.AccessibleDescription = null;
			this.trBarAmount.AccessibleName = null;
			resources.ApplyResources(this.trBarAmount, "trBarAmount");
			this.trBarAmount.BackgroundImage = null;
			this.errorProvider.SetError(this.trBarAmount, resources.GetString("trBarAmount.Error"));
			this.trBarAmount.Font = null;
			this.errorProvider.SetIconAlignment(this.trBarAmount, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarAmount.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.trBarAmount, ((int)(resources.GetObject("trBarAmount.IconPadding"))));
			this.trBarAmount.Maximum = 100;
			this.trBarAmount.Name = "trBarAmount";
			this.trBarAmount.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trBarAmount, resources.GetString("trBarAmount.ToolTip"));
			this.trBarAmount.Scroll += new System.EventHandler(this.trBarAmount_scroll);
			// 
			// butDelTex
			// 
			this.butDelTex.AccessibleDescription = null;
			this.butDelTex.AccessibleName = null;
			resources.ApplyResources(this.butDelTex, "butDelTex");
			this.butDelTex.BackgroundImage = null;
			this.errorProvider.SetError(this.butDelTex, resources.GetString("butDelTex.Error"));
			this.butDelTex.Font = null;
			this.errorProvider.SetIconAlignment(this.butDelTex, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelTex.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butDelTex, ((int)(resources.GetObject("butDelTex.IconPadding"))));
			this.butDelTex.Image = ((System.Drawing.Image)(Properties.Resources.Delete));
			this.butDelTex.Name = "butDelTex";
			this.toolTip.SetToolTip(this.butDelTex, resources.GetString("butDelTex.ToolTip"));
			this.butDelTex.Click += new System.EventHandler(this.butDelTex_click);
			// 
			// grBoxColor
			// 
			this.grBoxColor.AccessibleDescription = null;
			this.grBoxColor.AccessibleName = null;
			resources.ApplyResources(this.grBoxColor, "grBoxColor");
			this.grBoxColor.BackgroundImage = null;
			this.grBoxColor.Controls.Add(this.colorCtrl);
			this.errorProvider.SetError(this.grBoxColor, resources.GetString("grBoxColor.Error"));
			this.grBoxColor.Font = null;
			this.errorProvider.SetIconAlignment(this.grBoxColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grBoxColor.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grBoxColor, ((int)(resources.GetObject("grBoxColor.IconPadding"))));
			this.grBoxColor.Name = "grBoxColor";
			this.grBoxColor.TabStop = false;
			this.toolTip.SetToolTip(this.grBoxColor, resources.GetString("grBoxColor.ToolTip"));
			// 
			// colorCtrl
			// 
			this.colorCtrl.AccessibleDescription = null;
			this.colorCtrl.AccessibleName = null;
			resources.ApplyResources(this.colorCtrl, "colorCtrl");
			this.colorCtrl.BackgroundImage = null;
			this.colorCtrl.DlgColor = System.Drawing.Color.FromArgb(((int)(0)), ((int)(0)), ((int)(0)));
			this.errorProvider.SetError(this.colorCtrl, resources.GetString("colorCtrl.Error"));
			this.errorProvider.SetIconAlignment(this.colorCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("colorCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.colorCtrl, ((int)(resources.GetObject("colorCtrl.IconPadding"))));
			this.colorCtrl.Name = "colorCtrl";
			this.toolTip.SetToolTip(this.colorCtrl, resources.GetString("colorCtrl.ToolTip"));
			// 
			// tabPage2
			// 
			this.tabPage2.AccessibleDescription = null;
			this.tabPage2.AccessibleName = null;
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.BackgroundImage = null;
			this.tabPage2.Controls.Add(this.butFrom);
			this.tabPage2.Controls.Add(this.lblRefraction);
			this.tabPage2.Controls.Add(this.lblRandomness);
			this.tabPage2.Controls.Add(this.lblReflection);
			this.tabPage2.Controls.Add(this.lblSelf_ilum);
			this.tabPage2.Controls.Add(this.lblTtransparency);
			this.tabPage2.Controls.Add(this.lblRoughness);
			this.tabPage2.Controls.Add(this.lblShininess);
			this.tabPage2.Controls.Add(this.edtRefraction);
			this.tabPage2.Controls.Add(this.edtRandomness);
			this.tabPage2.Controls.Add(this.edtReflection);
			this.tabPage2.Controls.Add(this.edtSelfillum);
			this.tabPage2.Controls.Add(this.edtTranspar);
			this.tabPage2.Controls.Add(this.edtRoughness);
			this.tabPage2.Controls.Add(this.edtShininess);
			this.tabPage2.Controls.Add(this.trBarRefraction);
			this.tabPage2.Controls.Add(this.trBarRandomness);
			this.tabPage2.Controls.Add(this.trBarReflection);
			this.tabPage2.Controls.Add(this.trBarSelfillum);
			this.tabPage2.Controls.Add(this.trBarTranspar);
			this.tabPage2.Controls.Add(this.trBarRoughness);
			this.tabPage2.Controls.Add(this.trBarShininess);
			this.errorProvider.SetError(this.tabPage2, resources.GetString("tabPage2.Error"));
			this.tabPage2.Font = null;
			this.errorProvider.SetIconAlignment(this.tabPage2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPage2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.tabPage2, ((int)(resources.GetObject("tabPage2.IconPadding"))));
			this.tabPage2.Name = "tabPage2";
			this.toolTip.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
			// 
			// butFrom
			// 
			this.butFrom.AccessibleDescription = null;
			this.butFrom.AccessibleName = null;
			resources.ApplyResources(this.butFrom, "butFrom");
			this.butFrom.BackgroundImage = null;
			this.errorProvider.SetError(this.butFrom, resources.GetString("butFrom.Error"));
			this.butFrom.Font = null;
			this.errorProvider.SetIconAlignment(this.butFrom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butFrom.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butFrom, ((int)(resources.GetObject("butFrom.IconPadding"))));
			this.butFrom.Name = "butFrom";
			this.toolTip.SetToolTip(this.butFrom, resources.GetString("butFrom.ToolTip"));
			this.butFrom.Click += new System.EventHandler(this.butFrom_click);
			// 
			// lblRefraction
			// 
			this.lblRefraction.AccessibleDescription = null;
			this.lblRefraction.AccessibleName = null;
			resources.ApplyResources(this.lblRefraction, "lblRefraction");
			this.errorProvider.SetError(this.lblRefraction, resources.GetString("lblRefraction.Error"));
			this.lblRefraction.Font = null;
			this.errorProvider.SetIconAlignment(this.lblRefraction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRefraction.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblRefraction, ((int)(resources.GetObject("lblRefraction.IconPadding"))));
			this.lblRefraction.Name = "lblRefraction";
			this.toolTip.SetToolTip(this.lblRefraction, resources.GetString("lblRefraction.ToolTip"));
			// 
			// lblRandomness
			// 
			this.lblRandomness.AccessibleDescription = null;
			this.lblRandomness.AccessibleName = null;
			resources.ApplyResources(this.lblRandomness, "lblRandomness");
			this.errorProvider.SetError(this.lblRandomness, resources.GetString("lblRandomness.Error"));
			this.lblRandomness.Font = null;
			this.errorProvider.SetIconAlignment(this.lblRandomness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRandomness.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblRandomness, ((int)(resources.GetObject("lblRandomness.IconPadding"))));
			this.lblRandomness.Name = "lblRandomness";
			this.toolTip.SetToolTip(this.lblRandomness, resources.GetString("lblRandomness.ToolTip"));
			// 
			// lblReflection
			// 
			this.lblReflection.AccessibleDescription = null;
			this.lblReflection.AccessibleName = null;
			resources.ApplyResources(this.lblReflection, "lblReflection");
			this.errorProvider.SetError(this.lblReflection, resources.GetString("lblReflection.Error"));
			this.lblReflection.Font = null;
			this.errorProvider.SetIconAlignment(this.lblReflection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblReflection.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblReflection, ((int)(resources.GetObject("lblReflection.IconPadding"))));
			this.lblReflection.Name = "lblReflection";
			this.toolTip.SetToolTip(this.lblReflection, resources.GetString("lblReflection.ToolTip"));
			// 
			// lblSelf_ilum
			// 
			this.lblSelf_ilum.AccessibleDescription = null;
			this.lblSelf_ilum.AccessibleName = null;
			resources.ApplyResources(this.lblSelf_ilum, "lblSelf_ilum");
			this.errorProvider.SetError(this.lblSelf_ilum, resources.GetString("lblSelf_ilum.Error"));
			this.lblSelf_ilum.Font = null;
			this.errorProvider.SetIconAlignment(this.lblSelf_ilum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSelf_ilum.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSelf_ilum, ((int)(resources.GetObject("lblSelf_ilum.IconPadding"))));
			this.lblSelf_ilum.Name = "lblSelf_ilum";
			this.toolTip.SetToolTip(this.lblSelf_ilum, resources.GetString("lblSelf_ilum.ToolTip"));
			// 
			// lblTtransparency
			// 
			this.lblTtransparency.AccessibleDescription = null;
			this.lblTtransparency.AccessibleName = null;
			resources.ApplyResources(this.lblTtransparency, "lblTtransparency");
			this.errorProvider.SetError(this.lblTtransparency, resources.GetString("lblTtransparency.Error"));
			this.lblTtransparency.Font = null;
			this.errorProvider.SetIconAlignment(this.lblTtransparency, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTtransparency.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblTtransparency, ((int)(resources.GetObject("lblTtransparency.IconPadding"))));
			this.lblTtransparency.Name = "lblTtransparency";
			this.toolTip.SetToolTip(this.lblTtransparency, resources.GetString("lblTtransparency.ToolTip"));
			// 
			// lblRoughness
			// 
			this.lblRoughness.AccessibleDescription = null;
			this.lblRoughness.AccessibleName = null;
			resources.ApplyResources(this.lblRoughness, "lblRoughness");
			this.errorProvider.SetError(this.lblRoughness, resources.GetString("lblRoughness.Error"));
			this.lblRoughness.Font = null;
			this.errorProvider.SetIconAlignment(this.lblRoughness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRoughness.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblRoughness, ((int)(resources.GetObject("lblRoughness.IconPadding"))));
			this.lblRoughness.Name = "lblRoughness";
			this.toolTip.SetToolTip(this.lblRoughness, resources.GetString("lblRoughness.ToolTip"));
			// 
			// lblShininess
			// 
			this.lblShininess.AccessibleDescription = null;
			this.lblShininess.AccessibleName = null;
			resources.ApplyResources(this.lblShininess, "lblShininess");
			this.errorProvider.SetError(this.lblShininess, resources.GetString("lblShininess.Error"));
			this.lblShininess.Font = null;
			this.errorProvider.SetIconAlignment(this.lblShininess, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblShininess.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblShininess, ((int)(resources.GetObject("lblShininess.IconPadding"))));
			this.lblShininess.Name = "lblShininess";
			this.toolTip.SetToolTip(this.lblShininess, resources.GetString("lblShininess.ToolTip"));
			// 
			// edtRefraction
			// 
			this.edtRefraction.AcceptsReturn = true;
			this.edtRefraction.AccessibleDescription = null;
			this.edtRefraction.AccessibleName = null;
			resources.ApplyResources(this.edtRefraction, "edtRefraction");
			this.edtRefraction.BackgroundImage = null;
			this.errorProvider.SetError(this.edtRefraction, resources.GetString("edtRefraction.Error"));
			this.edtRefraction.Font = null;
			this.errorProvider.SetIconAlignment(this.edtRefraction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRefraction.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtRefraction, ((int)(resources.GetObject("edtRefraction.IconPadding"))));
			this.edtRefraction.Name = "edtRefraction";
			this.toolTip.SetToolTip(this.edtRefraction, resources.GetString("edtRefraction.ToolTip"));
			this.edtRefraction.Leave += new System.EventHandler(this.edtRefraction_leave);
			this.edtRefraction.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtRandomness
			// 
			this.edtRandomness.AcceptsReturn = true;
			this.edtRandomness.AccessibleDescription = null;
			this.edtRandomness.AccessibleName = null;
			resources.ApplyResources(this.edtRandomness, "edtRandomness");
			this.edtRandomness.BackgroundImage = null;
			this.errorProvider.SetError(this.edtRandomness, resources.GetString("edtRandomness.Error"));
			this.edtRandomness.Font = null;
			this.errorProvider.SetIconAlignment(this.edtRandomness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRandomness.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtRandomness, ((int)(resources.GetObject("edtRandomness.IconPadding"))));
			this.edtRandomness.Name = "edtRandomness";
			this.toolTip.SetToolTip(this.edtRandomness, resources.GetString("edtRandomness.ToolTip"));
			this.edtRandomness.Leave += new System.EventHandler(this.edtInt_leave);
			this.edtRandomness.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtReflection
			// 
			this.edtReflection.AcceptsReturn = true;
			this.edtReflection.AccessibleDescription = null;
			this.edtReflection.AccessibleName = null;
			resources.ApplyResources(this.edtReflection, "edtReflection");
			this.edtReflection.BackgroundImage = null;
			this.errorProvider.SetError(this.edtReflection, resources.GetString("edtReflection.Error"));
			this.edtReflection.Font = null;
			this.errorProvider.SetIconAlignment(this.edtReflection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtReflection.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtReflection, ((int)(resources.GetObject("edtReflection.IconPadding"))));
			this.edtReflection.Name = "edtReflection";
			this.toolTip.SetToolTip(this.edtReflection, resources.GetString("edtReflection.ToolTip"));
			this.edtReflection.Leave += new System.EventHandler(this.edtInt_leave);
			this.edtReflection.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtSelfillum
			// 
			this.edtSelfillum.AcceptsReturn = true;
			this.edtSelfillum.AccessibleDescription = null;
			this.edtSelfillum.AccessibleName = null;
			resources.ApplyResources(this.edtSelfillum, "edtSelfillum");
			this.edtSelfillum.BackgroundImage = null;
			this.errorProvider.SetError(this.edtSelfillum, resources.GetString("edtSelfillum.Error"));
			this.edtSelfillum.Font = null;
			this.errorProvider.SetIconAlignment(this.edtSelfillum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSelfillum.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtSelfillum, ((int)(resources.GetObject("edtSelfillum.IconPadding"))));
			this.edtSelfillum.Name = "edtSelfillum";
			this.toolTip.SetToolTip(this.edtSelfillum, resources.GetString("edtSelfillum.ToolTip"));
			this.edtSelfillum.Leave += new System.EventHandler(this.edtInt_leave);
			this.edtSelfillum.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtTranspar
			// 
			this.edtTranspar.AcceptsReturn = true;
			this.edtTranspar.AccessibleDescription = null;
			this.edtTranspar.AccessibleName = null;
			resources.ApplyResources(this.edtTranspar, "edtTranspar");
			this.edtTranspar.BackgroundImage = null;
			this.errorProvider.SetError(this.edtTranspar, resources.GetString("edtTranspar.Error"));
			this.edtTranspar.Font = null;
			this.errorProvider.SetIconAlignment(this.edtTranspar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtTranspar.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtTranspar, ((int)(resources.GetObject("edtTranspar.IconPadding"))));
			this.edtTranspar.Name = "edtTranspar";
			this.toolTip.SetToolTip(this.edtTranspar, resources.GetString("edtTranspar.ToolTip"));
			this.edtTranspar.Leave += new System.EventHandler(this.edtInt_leave);
			this.edtTranspar.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtRoughness
			// 
			this.edtRoughness.AcceptsReturn = true;
			this.edtRoughness.AccessibleDescription = null;
			this.edtRoughness.AccessibleName = null;
			resources.ApplyResources(this.edtRoughness, "edtRoughness");
			this.edtRoughness.BackgroundImage = null;
			this.errorProvider.SetError(this.edtRoughness, resources.GetString("edtRoughness.Error"));
			this.edtRoughness.Font = null;
			this.errorProvider.SetIconAlignment(this.edtRoughness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtRoughness.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtRoughness, ((int)(resources.GetObject("edtRoughness.IconPadding"))));
			this.edtRoughness.Name = "edtRoughness";
			this.toolTip.SetToolTip(this.edtRoughness, resources.GetString("edtRoughness.ToolTip"));
			this.edtRoughness.Leave += new System.EventHandler(this.edtInt_leave);
			this.edtRoughness.Enter += new System.EventHandler(this.edit_enter);
			// 
			// edtShininess
			// 
			this.edtShininess.AcceptsReturn = true;
			this.edtShininess.AccessibleDescription = null;
			this.edtShininess.AccessibleName = null;
			resources.ApplyResources(this.edtShininess, "edtShininess");
			this.edtShininess.BackgroundImage = null;
			this.errorProvider.SetError(this.edtShininess, resources.GetString("edtShininess.Error"));
			this.edtShininess.Font = null;
			this.errorProvider.SetIconAlignment(this.edtShininess, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtShininess.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtShininess, ((int)(resources.GetObject("edtShininess.IconPadding"))));
			this.edtShininess.Name = "edtShininess";
			this.toolTip.SetToolTip(this.edtShininess, resources.GetString("edtShininess.ToolTip"));
			this.edtShininess.Leave += new System.EventHandler(this.edtInt_leave);
			this.edtShininess.Enter += new System.EventHandler(this.edit_enter);
			// 
			// trBarRefraction
			// 
			this.trBarRefraction.AccessibleDescription = null;
			this.trBarRefraction.AccessibleName = null;
			resources.ApplyResources(this.trBarRefraction, "trBarRefraction");
			this.trBarRefraction.BackgroundImage = null;
			this.errorProvider.SetError(this.trBarRefraction, resources.GetString("trBarRefraction.Error"));
			this.trBarRefraction.Font = null;
			this.errorProvider.SetIconAlignment(this.trBarRefraction, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarRefraction.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.trBarRefraction, ((int)(resources.GetObject("trBarRefraction.IconPadding"))));
			this.trBarRefraction.Maximum = 100;
			this.trBarRefraction.Name = "trBarRefraction";
			this.trBarRefraction.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trBarRefraction, resources.GetString("trBarRefraction.ToolTip"));
			this.trBarRefraction.Scroll += new System.EventHandler(this.trBarRefraction_scroll);
			// 
			// trBarRandomness
			// 
			this.trBarRandomness.AccessibleDescription = null;
			this.trBarRandomness.AccessibleName = null;
			resources.ApplyResources(this.trBarRandomness, "trBarRandomness");
			this.trBarRandomness.BackgroundImage = null;
			this.errorProvider.SetError(this.trBarRandomness, resources.GetString("trBarRandomness.Error"));
			this.trBarRandomness.Font = null;
			this.errorProvider.SetIconAlignment(this.trBarRandomness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarRandomness.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.trBarRandomness, ((int)(resources.GetObject("trBarRandomness.IconPadding"))));
			this.trBarRandomness.Maximum = 100;
			this.trBarRandomness.Name = "trBarRandomness";
			this.trBarRandomness.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trBarRandomness, resources.GetString("trBarRandomness.ToolTip"));
			this.trBarRandomness.Scroll += new System.EventHandler(this.trBarRandomness_scroll);
			// 
			// trBarReflection
			// 
			this.trBarReflection.AccessibleDescription = null;
			this.trBarReflection.AccessibleName = null;
			resources.ApplyResources(this.trBarReflection, "trBarReflection");
			this.trBarReflection.BackgroundImage = null;
			this.errorProvider.SetError(this.trBarReflection, resources.GetString("trBarReflection.Error"));
			this.trBarReflection.Font = null;
			this.errorProvider.SetIconAlignment(this.trBarReflection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarReflection.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.trBarReflection, ((int)(resources.GetObject("trBarReflection.IconPadding"))));
			this.trBarReflection.Maximum = 100;
			this.trBarReflection.Name = "trBarReflection";
			this.trBarReflection.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trBarReflection, resources.GetString("trBarReflection.ToolTip"));
			this.trBarReflection.Scroll += new System.EventHandler(this.trBarReflection_scroll);
			// 
			// trBarSelfillum
			// 
			this.trBarSelfillum.AccessibleDescription = null;
			this.trBarSelfillum.AccessibleName = null;
			resources.ApplyResources(this.trBarSelfillum, "trBarSelfillum");
			this.trBarSelfillum.BackgroundImage = null;
			this.errorProvider.SetError(this.trBarSelfillum, resources.GetString("trBarSelfillum.Error"));
			this.trBarSelfillum.Font = null;
			this.errorProvider.SetIconAlignment(this.trBarSelfillum, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarSelfillum.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.trBarSelfillum, ((int)(resources.GetObject("trBarSelfillum.IconPadding"))));
			this.trBarSelfillum.Maximum = 100;
			this.trBarSelfillum.Name = "trBarSelfillum";
			this.trBarSelfillum.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trBarSelfillum, resources.GetString("trBarSelfillum.ToolTip"));
			this.trBarSelfillum.Scroll += new System.EventHandler(this.trBarSelfillum_scroll);
			// 
			// trBarTranspar
			// 
			this.trBarTranspar.AccessibleDescription = null;
			this.trBarTranspar.AccessibleName = null;
			resources.ApplyResources(this.trBarTranspar, "trBarTranspar");
			this.trBarTranspar.BackgroundImage = null;
			this.errorProvider.SetError(this.trBarTranspar, resources.GetString("trBarTranspar.Error"));
			this.trBarTranspar.Font = null;
			this.errorProvider.SetIconAlignment(this.trBarTranspar, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarTranspar.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.trBarTranspar, ((int)(resources.GetObject("trBarTranspar.IconPadding"))));
			this.trBarTranspar.Maximum = 100;
			this.trBarTranspar.Name = "trBarTranspar";
			this.trBarTranspar.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trBarTranspar, resources.GetString("trBarTranspar.ToolTip"));
			this.trBarTranspar.Scroll += new System.EventHandler(this.trBarTranspar_scroll);
			// 
			// trBarRoughness
			// 
			this.trBarRoughness.AccessibleDescription = null;
			this.trBarRoughness.AccessibleName = null;
			resources.ApplyResources(this.trBarRoughness, "trBarRoughness");
			this.trBarRoughness.BackgroundImage = null;
			this.errorProvider.SetError(this.trBarRoughness, resources.GetString("trBarRoughness.Error"));
			this.trBarRoughness.Font = null;
			this.errorProvider.SetIconAlignment(this.trBarRoughness, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarRoughness.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.trBarRoughness, ((int)(resources.GetObject("trBarRoughness.IconPadding"))));
			this.trBarRoughness.Maximum = 100;
			this.trBarRoughness.Name = "trBarRoughness";
			this.trBarRoughness.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trBarRoughness, resources.GetString("trBarRoughness.ToolTip"));
			this.trBarRoughness.Scroll += new System.EventHandler(this.trBarRoughness_scroll);
			// 
			// trBarShininess
			// 
			this.trBarShininess.AccessibleDescription = null;
			this.trBarShininess.AccessibleName = null;
			resources.ApplyResources(this.trBarShininess, "trBarShininess");
			this.trBarShininess.BackgroundImage = null;
			this.errorProvider.SetError(this.trBarShininess, resources.GetString("trBarShininess.Error"));
			this.errorProvider.SetIconAlignment(this.trBarShininess, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("trBarShininess.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.trBarShininess, ((int)(resources.GetObject("trBarShininess.IconPadding"))));
			this.trBarShininess.Maximum = 100;
			this.trBarShininess.Name = "trBarShininess";
			this.trBarShininess.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trBarShininess, resources.GetString("trBarShininess.ToolTip"));
			this.trBarShininess.Scroll += new System.EventHandler(this.trBarShininess_scroll);
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.errorProvider.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.butOK.Font = null;
			this.errorProvider.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
			this.butOK.Name = "butOK";
			this.butOK.TabStop = false;
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			// 
			// butRename
			// 
			this.butRename.AccessibleDescription = null;
			this.butRename.AccessibleName = null;
			resources.ApplyResources(this.butRename, "butRename");
			this.butRename.BackgroundImage = null;
			this.errorProvider.SetError(this.butRename, resources.GetString("butRename.Error"));
			this.butRename.Font = null;
			this.errorProvider.SetIconAlignment(this.butRename, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butRename.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butRename, ((int)(resources.GetObject("butRename.IconPadding"))));
			this.butRename.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.rename;
			this.butRename.Name = "butRename";
			this.toolTip.SetToolTip(this.butRename, resources.GetString("butRename.ToolTip"));
			this.butRename.Click += new System.EventHandler(this.butRename_click);
			// 
			// butSet
			// 
			this.butSet.AccessibleDescription = null;
			this.butSet.AccessibleName = null;
			resources.ApplyResources(this.butSet, "butSet");
			this.butSet.BackgroundImage = null;
			this.errorProvider.SetError(this.butSet, resources.GetString("butSet.Error"));
			this.butSet.Font = null;
			this.errorProvider.SetIconAlignment(this.butSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSet.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSet, ((int)(resources.GetObject("butSet.IconPadding"))));
			this.butSet.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.set;
			this.butSet.Name = "butSet";
			this.toolTip.SetToolTip(this.butSet, resources.GetString("butSet.ToolTip"));
			this.butSet.Click += new System.EventHandler(this.butSet_click);
			// 
			// butDelete
			// 
			this.butDelete.AccessibleDescription = null;
			this.butDelete.AccessibleName = null;
			resources.ApplyResources(this.butDelete, "butDelete");
			this.butDelete.BackgroundImage = null;
			this.errorProvider.SetError(this.butDelete, resources.GetString("butDelete.Error"));
			this.butDelete.Font = null;
			this.errorProvider.SetIconAlignment(this.butDelete, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butDelete.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butDelete, ((int)(resources.GetObject("butDelete.IconPadding"))));
			this.butDelete.Image = ((System.Drawing.Image)(Properties.Resources.Delete));
			this.butDelete.Name = "butDelete";
			this.toolTip.SetToolTip(this.butDelete, resources.GetString("butDelete.ToolTip"));
			this.butDelete.Click += new System.EventHandler(this.butDelete_click);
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
			// butSort
			// 
			this.butSort.AccessibleDescription = null;
			this.butSort.AccessibleName = null;
			resources.ApplyResources(this.butSort, "butSort");
			this.butSort.BackgroundImage = null;
			this.errorProvider.SetError(this.butSort, resources.GetString("butSort.Error"));
			this.butSort.Font = null;
			this.errorProvider.SetIconAlignment(this.butSort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSort.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.butSort, ((int)(resources.GetObject("butSort.IconPadding"))));
			this.butSort.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.sortAJA;
			this.butSort.Name = "butSort";
			this.toolTip.SetToolTip(this.butSort, resources.GetString("butSort.ToolTip"));
			this.butSort.Click += new System.EventHandler(this.butSort_click);
			// 
			// grpPreview
			// 
			this.grpPreview.AccessibleDescription = null;
			this.grpPreview.AccessibleName = null;
			resources.ApplyResources(this.grpPreview, "grpPreview");
			this.grpPreview.BackgroundImage = null;
			this.grpPreview.Controls.Add(this.previewRefMapCtrl);
			this.grpPreview.Controls.Add(this.previewTextureCtrl);
			this.errorProvider.SetError(this.grpPreview, resources.GetString("grpPreview.Error"));
			this.grpPreview.Font = null;
			this.errorProvider.SetIconAlignment(this.grpPreview, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpPreview.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.grpPreview, ((int)(resources.GetObject("grpPreview.IconPadding"))));
			this.grpPreview.Name = "grpPreview";
			this.grpPreview.TabStop = false;
			this.toolTip.SetToolTip(this.grpPreview, resources.GetString("grpPreview.ToolTip"));
			// 
			// previewRefMapCtrl
			// 
			this.previewRefMapCtrl.AccessibleDescription = null;
			this.previewRefMapCtrl.AccessibleName = null;
			resources.ApplyResources(this.previewRefMapCtrl, "previewRefMapCtrl");
			this.previewRefMapCtrl.BackgroundImage = null;
			this.previewRefMapCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.previewRefMapCtrl.DefaultImagePath = null;
			this.errorProvider.SetError(this.previewRefMapCtrl, resources.GetString("previewRefMapCtrl.Error"));
			this.errorProvider.SetIconAlignment(this.previewRefMapCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("previewRefMapCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.previewRefMapCtrl, ((int)(resources.GetObject("previewRefMapCtrl.IconPadding"))));
			this.previewRefMapCtrl.ImageBackgroundColor = System.Drawing.Color.Transparent;
			this.previewRefMapCtrl.ImgHeight = 150;
			this.previewRefMapCtrl.ImgWidth = 150;
			this.previewRefMapCtrl.Name = "previewRefMapCtrl";
			this.toolTip.SetToolTip(this.previewRefMapCtrl, resources.GetString("previewRefMapCtrl.ToolTip"));
			// 
			// previewTextureCtrl
			// 
			this.previewTextureCtrl.AccessibleDescription = null;
			this.previewTextureCtrl.AccessibleName = null;
			resources.ApplyResources(this.previewTextureCtrl, "previewTextureCtrl");
			this.previewTextureCtrl.BackgroundImage = null;
			this.previewTextureCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.previewTextureCtrl.DefaultImagePath = null;
			this.errorProvider.SetError(this.previewTextureCtrl, resources.GetString("previewTextureCtrl.Error"));
			this.errorProvider.SetIconAlignment(this.previewTextureCtrl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("previewTextureCtrl.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.previewTextureCtrl, ((int)(resources.GetObject("previewTextureCtrl.IconPadding"))));
			this.previewTextureCtrl.ImageBackgroundColor = System.Drawing.Color.Transparent;
			this.previewTextureCtrl.ImgHeight = 150;
			this.previewTextureCtrl.ImgWidth = 150;
			this.previewTextureCtrl.Name = "previewTextureCtrl";
			this.toolTip.SetToolTip(this.previewTextureCtrl, resources.GetString("previewTextureCtrl.ToolTip"));
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// 
			// edtFind
			// 
			this.edtFind.AccessibleDescription = null;
			this.edtFind.AccessibleName = null;
			resources.ApplyResources(this.edtFind, "edtFind");
			this.edtFind.BackgroundImage = null;
			this.errorProvider.SetError(this.edtFind, resources.GetString("edtFind.Error"));
			this.edtFind.Font = null;
			this.errorProvider.SetIconAlignment(this.edtFind, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtFind.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtFind, ((int)(resources.GetObject("edtFind.IconPadding"))));
			this.edtFind.Name = "edtFind";
			this.toolTip.SetToolTip(this.edtFind, resources.GetString("edtFind.ToolTip"));
			this.edtFind.TextChanged += new System.EventHandler(this.OnTextChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.AccessibleDescription = null;
			this.pictureBox1.AccessibleName = null;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = null;
			this.errorProvider.SetError(this.pictureBox1, resources.GetString("pictureBox1.Error"));
			this.pictureBox1.Font = null;
			this.errorProvider.SetIconAlignment(this.pictureBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pictureBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.pictureBox1, ((int)(resources.GetObject("pictureBox1.IconPadding"))));
			this.pictureBox1.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Zoom;
			this.pictureBox1.ImageLocation = null;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			// 
			// EditVisualProp
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butOK;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.edtFind);
			this.Controls.Add(this.grpPreview);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.listBoxItems);
			this.Controls.Add(this.butSort);
			this.Controls.Add(this.butRename);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.butSet);
			this.Controls.Add(this.butDelete);
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditVisualProp";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.tabCtrl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.grBoxRefl.ResumeLayout(false);
			this.grBoxText.ResumeLayout(false);
			this.grBoxText.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trBarAmount)).EndInit();
			this.grBoxColor.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trBarRefraction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarRandomness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarReflection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarSelfillum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarTranspar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarRoughness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trBarShininess)).EndInit();
			this.grpPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Incremental search: finds the first row whose text starts with the typed text, ignoring
		/// case, and scrolls it to the top without selecting it. Example: "ch" matches a row
		/// "Chrome". Empty text matches row 0.
		/// </summary>
		private void OnTextChanged(object sender, EventArgs e)
		{
			int selItem = -1;
			string s = edtFind.Text.ToUpper();
			int length = s.Length;
			for(int i = 0;i < listBoxItems.Items.Count;i++)
			{
				string item = listBoxItems.Items[i].ToString();
				if(item.Length >= length)
				{
					string s1 = item.Substring(0, length).ToUpper();
					if(s == s1)
					{
						selItem = i;
						break;
					}
				}
			}
			if(selItem >= 0)
			{
				listBoxItems.TopIndex = selItem;
			}
		}
		#endregion
	}
}
