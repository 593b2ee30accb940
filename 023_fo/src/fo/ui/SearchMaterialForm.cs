/*
 * Implements a material search dialog whose criteria (name, code, comment, producer, thickness,
 * in-folders) are each switched on by a check box, with settings persisted through
 * SearchMaterialFormSettings. The constructor fills the producer list and restores the window
 * size. The first activation after each opening restores the case and folder toggles, syncs
 * control states, and applies any copied name or code. OnOk saves criteria and strings on
 * confirmation, OnClosing saves the size, and the folder toggle saves immediately. Callers read
 * the public controls and Thickness after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using fo.material;

namespace fo.ui
{
	/// <summary>
	/// 素材検索フォーム
	/// </summary>
	public partial class SearchMaterialForm : Form
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SearchMaterialForm(fo.material.ListMat list)
		{
			InitializeComponent();

			// メーカー情報のロード
			if (list != null)
			{
				updateProduser(list);
			}
			else
			{
				// With no list passed in, producers are read from the data bank's material folder;
				// if readProducer returns false, updateProduser is not called and the combo stays
				// as the designer left it.
				fo.material.ListMat newList = new fo.material.ListMat();
				string userdir	= drarebex.sys.baseDir.getDataBankDir();
				string readpath	= userdir + "material\\";
				if (fo.material.ReadWriteMaterial.readProducer(readpath, newList))
				{
					updateProduser(newList);
				}
			}

			// サイズの復元
			this.Height = fo.ui.SearchMaterialFormSettings.Default.WindowHight;
			this.Width = fo.ui.SearchMaterialFormSettings.Default.WindowWidth;
		}

		/// <summary>
		/// Guards OnActivated so restoring runs once per showing rather than on every refocus;
		/// OnClosing clears it so a reshown instance restores again.
		/// </summary>
		private bool _restoredOnShow;

		/// <summary>
		/// フォームがアクティブ化されたときの処理
		/// </summary>
		private void OnActivated(object sender, System.EventArgs e)
		{
			if (_restoredOnShow)
				return;
			_restoredOnShow = true;
			// レジスターの復元
			this.chkNameRegister.Checked		= fo.ui.SearchMaterialFormSettings.Default.SearchNameRegister;
			this.chkCodeRegister.Checked		= fo.ui.SearchMaterialFormSettings.Default.SearchCodeRegister;
			this.chkCommentRegister.Checked	= fo.ui.SearchMaterialFormSettings.Default.SearchCommentRegister;
			// Setting Checked raises CheckedChanged only when the value changes, so the explicit
			// calls below make images and enabled states match even when the saved value equals
			// the current one.
			this.chkInFolders.Checked			= fo.ui.SearchMaterialFormSettings.Default.SearchInFolders;

			this.InFoldersChanged(null, EventArgs.Empty);
			this.ChangeRegister(this.chkNameRegister, EventArgs.Empty);
			this.ChangeRegister(this.chkCodeRegister, EventArgs.Empty);
			this.ChangeRegister(this.chkCommentRegister, EventArgs.Empty);

			// コントロールの有効/無効を設定する
			this.OnCheckedChanged(this.chkName, EventArgs.Empty);
			// For each checked box, an empty field gets its last saved string and takes focus, so
			// the last checked field in this order ends up focused.
			this.OnCheckedChanged(this.chkCode, EventArgs.Empty);
			this.OnCheckedChanged(this.chkComment, EventArgs.Empty);
			this.OnCheckedChanged(this.chkProduser, EventArgs.Empty);
			this.OnCheckedChanged(this.chkThickness, EventArgs.Empty);

			if (!string.IsNullOrEmpty(_copyedName))
			{
				// Checking first lets OnCheckedChanged run; the copied text set next then replaces
				// any saved string it loaded.
				chkName.Checked = true;
				edtName.Text = _copyedName;
			}

			if (!string.IsNullOrEmpty(_copyedCode))
			{
				chkCode.Checked = true;
				edtCode.Text = _copyedCode;
			}
		}

		/// <summary>
		/// 検索ボタンが押された時に呼び出されます
		/// </summary>
		private void OnOk(object sender, System.EventArgs e)
		{
			// レジスターを更新する
			fo.ui.SearchMaterialFormSettings.Default.SearchNameRegister		= this.chkNameRegister.Checked;
			fo.ui.SearchMaterialFormSettings.Default.SearchCodeRegister		= this.chkCodeRegister.Checked;
			fo.ui.SearchMaterialFormSettings.Default.SearchCommentRegister	= this.chkCommentRegister.Checked;

			// 文字列を更新する
			fo.ui.SearchMaterialFormSettings.Default.SearchNameString		= this.edtName.Text;
			fo.ui.SearchMaterialFormSettings.Default.SearchCodeString		= this.edtCode.Text;
			fo.ui.SearchMaterialFormSettings.Default.SearchCommentString	= this.edtComment.Text;
			fo.ui.SearchMaterialFormSettings.Default.SearchProduserString	= this.cmbProduser.Text;
			// Unlike Thickness, this stores the value parsed with DigitalParser, not
			// ArithmeticParser.
			fo.ui.SearchMaterialFormSettings.Default.SearchTickness			= drarebex.DigitalParser.ParseDouble(edtThickness.Text);
			fo.ui.SearchMaterialFormSettings.Default.SearchInFolders		= chkInFolders.Checked;

			// The OK button's DialogResult closes the form after this handler returns, so
			// OnClosing then saves the size as well.
			fo.ui.SearchMaterialFormSettings.Default.Save();
		}

		/// <summary>
		/// 入力された厚さ
		/// </summary>
		public double Thickness
		{
			get
			{
				// Parses the text on every read; convert treats a FormatException from this same
				// parse as invalid input.
				drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
				return parser.Parse(edtThickness.Text);
			}
		}

		/// <summary>
		/// チェックが変更された時に呼ばれます．
		/// </summary>
		private void OnCheckedChanged(object sender, System.EventArgs e)
		{
			// A null or non-CheckBox sender returns early and leaves the OK button state
			// unchanged.
			CheckBox chk = sender as CheckBox;
			if (chk == null)
			{
				return;
			}

			// 名称
			else if (chk == this.chkName)
			{
				this.edtName.Enabled = chk.Checked;
				this.chkNameRegister.Enabled = chk.Checked;
				if (chk.Checked)
				{
					if (string.IsNullOrEmpty(edtName.Text))
					{
						edtName.Text = fo.ui.SearchMaterialFormSettings.Default.SearchNameString;
					}
					edtName.Focus();
				}
			}

			// 製品番号
			else if (chk == this.chkCode)
			{
				this.edtCode.Enabled = chk.Checked;
				this.chkCodeRegister.Enabled = chk.Checked;
				if (chk.Checked)
				{
					if (string.IsNullOrEmpty(edtCode.Text))
					{
						edtCode.Text = fo.ui.SearchMaterialFormSettings.Default.SearchCodeString;
					}
					edtCode.Focus();
				}
			}

			// コメント
			else if (chk == this.chkComment)
			{
				this.edtComment.Enabled = chk.Checked;
				this.chkCommentRegister.Enabled = chk.Checked;
				if (chk.Checked)
				{
					if (string.IsNullOrEmpty(edtComment.Text))
					{
						edtComment.Text = fo.ui.SearchMaterialFormSettings.Default.SearchCommentString;
					}
					edtComment.Focus();
				}
			}

			// メーカー
			else if (chk == this.chkProduser)
			{
				// The producer criterion needs only the check, since the combo always has a
				// selection once filled.
				this.cmbProduser.Enabled = chk.Checked;
			}

			// 厚さ
			else if (chk == this.chkThickness)
			{
				this.edtThickness.Enabled = chk.Checked;
				if (string.IsNullOrEmpty(edtThickness.Text))
				{
					edtThickness.Text = SearchMaterialFormSettings.Default.SearchTickness.ToString();
				}
				edtThickness.Focus();
			}

			// 検索ボタンを有効/無効にする
			this.OnOkEnabled(sender, e);
		}

		/// <summary>
		/// 検索ボタンの有効/無効を更新します
		/// </summary>
		private void OnOkEnabled(object sender, System.EventArgs e)
		{
			bool isCheckedName		= this.chkName.Checked		&& !string.IsNullOrEmpty(this.edtName.Text);
			bool isCheckedCode		= this.chkCode.Checked		&& !string.IsNullOrEmpty(this.edtCode.Text);
			bool isCheckedComment	= this.chkComment.Checked	&& !string.IsNullOrEmpty(this.edtComment.Text);
			bool isCheckedProduser	= this.chkProduser.Checked;
			// Example: name checked but empty and thickness checked with "-2" gives false for
			// both, so OK stays disabled unless another criterion qualifies.
			bool isCheckedThickness = this.chkThickness.Checked && convert();

			// 検索ボタンを有効/無効にする
			this.btnOK.Enabled = isCheckedName || isCheckedCode || isCheckedComment || isCheckedProduser || isCheckedThickness;
		}

		/// <summary>
		/// メーカー情報の更新
		/// </summary>
		private void updateProduser(fo.material.ListMat list)
		{
			// An empty or null list disables the producer check box so that criterion cannot be
			// chosen.
			if (list == null || list.ItemsCount == 0)
			{
				this.chkProduser.Enabled = false;
				return;
			}

			this.cmbProduser.BeginUpdate();
			this.cmbProduser.Items.Clear();
			for (int i = 0; i < list.ItemsCount; ++i)
			{
				this.cmbProduser.Items.Add(list.getItem(i));
			}

			// 前回検索メーカーのインデックスを取得
			string strProduser = fo.ui.SearchMaterialFormSettings.Default.SearchProduserString;
			int iProduser = 0;
			if (!string.IsNullOrEmpty(strProduser))
			{
				// FindString is a case-insensitive prefix match returning the first hit, or -1
				// when none, which falls back to index 0.
				iProduser = cmbProduser.FindString(strProduser);
				if (iProduser < 0)
				{
					iProduser = 0;
				}
			}
			cmbProduser.SelectedIndex = iProduser;

			this.cmbProduser.EndUpdate();
		}

		/// <summary>
		/// 厚さの入力が有効な値かどうかを調べます
		/// </summary>
		private bool convert()
		{
			double result = 0;

			try
			{
				drarebex.ui.ArithmeticParser parser = new drarebex.ui.ArithmeticParser();
				// Exceptions other than FormatException are not caught here and reach the caller.
				result = parser.Parse(this.edtThickness.Text);
			}
			catch (System.FormatException)
			{
				return false;
			}

			// Zero is accepted; only NaN or negative values are rejected.
			if (double.IsNaN(result) || result < 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 厚さの入力を検証します
		/// </summary>
		private void OnTextValidate(object sender, System.EventArgs e)
		{
			string errMsg = string.Empty;

			if (!convert())
			{
				errMsg = CyteRel.Plugins.Furniture.foStrings.ID_EN_HIGH_Z;
			}

			// An empty message clears the error icon beside the thickness field.
			this.errorProvider.SetError(this.edtThickness, errMsg);
		}

		/// <summary>
		/// フォームを閉じる時に呼ばれます
		/// </summary>
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			_restoredOnShow = false;
			// サイズの保存
			fo.ui.SearchMaterialFormSettings.Default.WindowHight = this.Height;
			fo.ui.SearchMaterialFormSettings.Default.WindowWidth = this.Width;

			fo.ui.SearchMaterialFormSettings.Default.Save();
		}

		/// <summary>
		/// 大文字/小文字区別の表示を更新します
		/// </summary>
		private void ChangeRegister(object sender, EventArgs e)
		{
			// The cast result is used without a null check, so every caller must pass a CheckBox.
			var cb = sender as CheckBox;

			if (cb.Checked)
			{
				cb.Image = CyteRel.Plugins.Furniture.foIMG.font;
			}
			else
			{
				cb.Image = CyteRel.Plugins.Furniture.foIMG.lowercase;
			}
		}

		/// <summary>
		/// フォルダ内検索の切り替え
		/// </summary>
		private void InFoldersChanged(object sender, EventArgs e)
		{
			// Saving happens on each toggle, so the choice persists even if the dialog is
			// cancelled.
			chkInFolders.Image = chkInFolders.Checked ? CyteRel.Plugins.Furniture.foIMG.Folder_x32 : CyteRel.Plugins.Furniture.foIMG.NoFolder_x32;
			fo.ui.SearchMaterialFormSettings.Default.SearchInFolders	= chkInFolders.Checked;
			fo.ui.SearchMaterialFormSettings.Default.Save();
		}
	}
}
