/*
 * Shows a search dialog that gathers up to four criteria: name, code, comment and producer. It
 * also has three Register toggles and an in-folders toggle, and stores everything in
 * SearchBindingFormSettings. The constructor fills the producer list and restores the window size.
 * The first Activated after each show restores the toggles and syncs the editors to their check
 * boxes. It then applies any values the caller placed in _copyedName or _copyedCode. OK is enabled
 * only while some criterion is usable, and OnOk and OnClosing each save a subset of the settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture;

namespace fo.ui
{
	/// <summary>
	/// 文件动态查找
	/// </summary>
	public class SearchBindinglForm : Form
	{
		private IContainer components;
		private Button btnOK;
		private Button btnCancel;
		public CheckBox chkName;
		public CheckBox chkCode;
		public CheckBox chkProduser;
		public TextBox edtName;
		public TextBox edtCode;
		public ComboBox cmbProduser;
		public CheckBox chkNameRegister;
		public CheckBox chkCodeRegister;
		private ToolTip toolTip;
		private ErrorProvider errorProvider;
		private bCAD_Controls.BreakLine breakLine1;
		public CheckBox chkCommentRegister;
		public TextBox edtComment;
		public CheckBox chkComment;
		public CheckBox chkInFolders;

		/// <summary>
		/// Set by the caller before showing; on the first activation a non-empty value checks its
		/// box and replaces the editor text, overriding the saved search string.
		/// </summary>
		public string _copyedName=string.Empty;
		public string _copyedCode=string.Empty;
		/// <summary>
		/// Guards OnActivated so the restore runs once per showing; OnClosing clears it so a reused
		/// form restores again.
		/// </summary>
		private bool _restoredOnShow;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies every resource entry keyed by the given name prefix. The IconAlignment and
		/// IconPadding entries are unboxed directly, so each control's resources must contain them.
		/// </summary>
		private void SetupControl(ComponentResourceManager resources, Control control, string name)
		{
			control.AccessibleDescription = null;
			control.AccessibleName = null;
			resources.ApplyResources(control, name);
			control.BackgroundImage = null;
			errorProvider.SetError(control, resources.GetString(name + ".Error"));
			control.Font = null;
			errorProvider.SetIconAlignment(control, (ErrorIconAlignment)resources.GetObject(name + ".IconAlignment"));
			errorProvider.SetIconPadding(control, (int)resources.GetObject(name + ".IconPadding"));
			control.Name = name;
			toolTip.SetToolTip(control, resources.GetString(name + ".ToolTip"));
		}

		/// <summary>
		/// toolTip and errorProvider are created before any SetupControl call because SetupControl
		/// writes to both; resources come from this form's type.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchBindinglForm));
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.chkName = new CheckBox();
			this.chkCode = new CheckBox();
			this.chkProduser = new CheckBox();
			this.edtName = new TextBox();
			this.edtCode = new TextBox();
			this.cmbProduser = new ComboBox();
			this.chkCodeRegister = new CheckBox();
			this.chkNameRegister = new CheckBox();
			this.toolTip = new ToolTip(this.components);
			this.chkCommentRegister = new CheckBox();
			this.chkComment = new CheckBox();
			this.chkInFolders = new CheckBox();
			this.edtComment = new TextBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.errorProvider = new ErrorProvider(this.components);
			((ISupportInitialize)this.errorProvider).BeginInit();
			this.SuspendLayout();
			// btnOK
			SetupControl(resources, this.btnOK, "btnOK");
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Image = CyteRel.Plugins.Furniture.foIMG.Check_32x32;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.OnOk);
			// btnCancel
			SetupControl(resources, this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Image = CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
			this.btnCancel.UseVisualStyleBackColor = true;
			// chkName
			SetupControl(resources, this.chkName, "chkName");
			this.chkName.UseVisualStyleBackColor = true;
			this.chkName.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			// chkCode
			SetupControl(resources, this.chkCode, "chkCode");
			this.chkCode.UseVisualStyleBackColor = true;
			this.chkCode.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			// chkProduser
			SetupControl(resources, this.chkProduser, "chkProduser");
			this.chkProduser.UseVisualStyleBackColor = true;
			this.chkProduser.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			// edtName
			SetupControl(resources, this.edtName, "edtName");
			this.edtName.TextChanged += new EventHandler(this.OnOkEnabled);
			// edtCode
			SetupControl(resources, this.edtCode, "edtCode");
			this.edtCode.TextChanged += new EventHandler(this.OnOkEnabled);
			// cmbProduser
			SetupControl(resources, this.cmbProduser, "cmbProduser");
			this.cmbProduser.FormattingEnabled = true;
			// chkCodeRegister
			SetupControl(resources, this.chkCodeRegister, "chkCodeRegister");
			this.chkCodeRegister.Image = CyteRel.Plugins.Furniture.foIMG.font;
			this.chkCodeRegister.UseVisualStyleBackColor = true;
			this.chkCodeRegister.CheckedChanged += new EventHandler(this.ChangeRegister);
			// chkNameRegister
			SetupControl(resources, this.chkNameRegister, "chkNameRegister");
			this.chkNameRegister.Image = CyteRel.Plugins.Furniture.foIMG.font;
			this.chkNameRegister.UseVisualStyleBackColor = true;
			this.chkNameRegister.CheckedChanged += new EventHandler(this.ChangeRegister);
			// chkCommentRegister
			SetupControl(resources, this.chkCommentRegister, "chkCommentRegister");
			this.chkCommentRegister.Image = CyteRel.Plugins.Furniture.foIMG.font;
			this.chkCommentRegister.UseVisualStyleBackColor = true;
			this.chkCommentRegister.CheckedChanged += new EventHandler(this.ChangeRegister);
			// chkComment
			SetupControl(resources, this.chkComment, "chkComment");
			this.chkComment.UseVisualStyleBackColor = true;
			this.chkComment.CheckedChanged += new EventHandler(this.OnCheckedChanged);
			// chkInFolders
			SetupControl(resources, this.chkInFolders, "chkInFolders");
			this.chkInFolders.Image = CyteRel.Plugins.Furniture.foIMG.NoFolder_x32;
			this.chkInFolders.UseVisualStyleBackColor = true;
			this.chkInFolders.CheckedChanged += new EventHandler(this.InFoldersChanged);
			// edtComment
			SetupControl(resources, this.edtComment, "edtComment");
			this.edtComment.TextChanged += new EventHandler(this.OnOkEnabled);
			// breakLine1
			SetupControl(resources, this.breakLine1, "breakLine1");
			this.breakLine1.TabStop = false;
			// errorProvider
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, "errorProvider");
			// SearchBindinglForm
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.chkInFolders);
			this.Controls.Add(this.chkCommentRegister);
			this.Controls.Add(this.edtComment);
			this.Controls.Add(this.chkComment);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.chkCodeRegister);
			this.Controls.Add(this.chkNameRegister);
			this.Controls.Add(this.cmbProduser);
			this.Controls.Add(this.edtCode);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.chkProduser);
			this.Controls.Add(this.chkCode);
			this.Controls.Add(this.chkName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchBindinglForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Activated += new EventHandler(this.OnActivated);
			this.FormClosing += new FormClosingEventHandler(this.OnClosing);
			((ISupportInitialize)this.errorProvider).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        
        #region "构造新建窗口"
        public SearchBindinglForm(fo.material.ListMat list)
		{
			InitializeComponent();

            // With no list passed, producers are read from the data bank's material folder; if
            // that read fails, updateProduser is never called and the combo stays empty.
            if (list != null)
            {
                updateProduser(list);
            }
            else
            {
                fo.material.ListMat tlist = new fo.material.ListMat();
                string path = drarebex.sys.baseDir.getDataBankDir();
                string dir = path + "material\\";
                if (fo.material.ReadWriteMaterial.readProducer(dir, tlist))
                {
                    updateProduser(tlist);
                }
            }
			
			// Applied after InitializeComponent so the saved size overrides the designer size.
			this.Height = SearchBindingFormSettings.Default.WindowHight;
			this.Width = SearchBindingFormSettings.Default.WindowWidth;
		}
        #endregion
        #region "初始化窗口"
        /// <summary>
        /// Activated fires each time the form regains focus; the restore runs only on the first
        /// activation after the form is shown.
        /// </summary>
        private void OnActivated(object sender, EventArgs e)
        {
            if (_restoredOnShow)
                return;
            _restoredOnShow = true;
            chkNameRegister.Checked = SearchBindingFormSettings.Default.SearchNameRegister;
            chkCodeRegister.Checked = SearchBindingFormSettings.Default.SearchCodeRegister;
            chkCommentRegister.Checked = SearchBindingFormSettings.Default.SearchCommentRegister;
            chkInFolders.Checked = SearchBindingFormSettings.Default.SearchInFolders;
            // Assigning Checked raises CheckedChanged only when the value changes, so these direct
            // calls make the icons match even when the restored value equals the designer default.
            InFoldersChanged(null, EventArgs.Empty);
            ChangeRegister(chkNameRegister, EventArgs.Empty);
            ChangeRegister(chkCodeRegister, EventArgs.Empty);
            ChangeRegister(chkCommentRegister, EventArgs.Empty);

            // Syncs each editor's Enabled state with its check box and prefills checked editors
            // with the last saved text; each call also recalculates btnOK.
            OnCheckedChanged(chkName, EventArgs.Empty);
            OnCheckedChanged(chkCode, EventArgs.Empty);
            OnCheckedChanged(chkComment, EventArgs.Empty);
            OnCheckedChanged(chkProduser, EventArgs.Empty);

            if (!string.IsNullOrEmpty(_copyedName))
            {
                // If chkName was unchecked, this raises OnCheckedChanged, which prefills the saved
                // text; the next line then overwrites it with the copied value.
                chkName.Checked = true;
                this.edtName.Text = _copyedName;
            }
            if (!string.IsNullOrEmpty(_copyedCode))
            {
                chkCode.Checked = true;
                this.edtCode.Text = _copyedCode;
            }
        }
        #endregion
		#region "关闭窗口时处理"
		/// <summary>
		/// Runs on OK, Cancel or any other close. It saves the size and the Register toggles, but
		/// not the search texts or producer, which only OnOk stores.
		/// </summary>
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			_restoredOnShow = false;
			SearchBindingFormSettings.Default.WindowHight = this.Height;
			SearchBindingFormSettings.Default.WindowWidth = this.Width;
            SearchBindingFormSettings.Default.SearchNameRegister = chkNameRegister.Checked;
            SearchBindingFormSettings.Default.SearchCodeRegister = chkCodeRegister.Checked;
            SearchBindingFormSettings.Default.SearchCommentRegister = chkCommentRegister.Checked;
			SearchBindingFormSettings.Default.Save();
		}
        #endregion
        #region "使用检索文本框检索"
        /// <summary>
        /// Runs before the dialog closes with OK. It stores the texts of every editor, even those
        /// whose criteria are unchecked, so they can prefill a later session.
        /// </summary>
        private void OnOk(object sender, EventArgs e)
		{
            SearchBindingFormSettings.Default.SearchNameRegister = chkNameRegister.Checked;
            SearchBindingFormSettings.Default.SearchCodeRegister = chkCodeRegister.Checked;
            SearchBindingFormSettings.Default.SearchCommentRegister = chkCommentRegister.Checked;
            SearchBindingFormSettings.Default.SearchNameString = this.edtName.Text;
			SearchBindingFormSettings.Default.SearchCodeString = this.edtCode.Text;
            SearchBindingFormSettings.Default.SearchCommentString  = this.edtComment.Text;
            SearchBindingFormSettings.Default.SearchProduserString = this.cmbProduser.Text;
            SearchBindingFormSettings.Default.SearchInFolders = chkInFolders.Checked;
			SearchBindingFormSettings.Default.Save();
		}

		/// <summary>
		/// Shared handler for the four criterion check boxes; any other sender is ignored. An
		/// editor is prefilled only when it is empty, so text typed earlier is kept.
		/// </summary>
		private void OnCheckedChanged(object sender, EventArgs e)
		{
			CheckBox chk = sender as CheckBox;
			if(chk==null)
				return;

			if(chk==chkName)
			{
				this.edtName.Enabled = chk.Checked;
                this.chkNameRegister.Enabled = chk.Checked;

				if(chk.Checked)
				{
					if(string.IsNullOrEmpty(this.edtName.Text))
						this.edtName.Text = SearchBindingFormSettings.Default.SearchNameString;
					this.edtName.Focus();
				}
			}
			else if(chk==chkCode)
			{
				this.edtCode.Enabled = chk.Checked;
                this.chkCodeRegister.Enabled = chk.Checked;

				if(chk.Checked)
				{
					if(string.IsNullOrEmpty(this.edtCode.Text))
						this.edtCode.Text = SearchBindingFormSettings.Default.SearchCodeString;
					this.edtCode.Focus();
				}
            }
            else if (chk == chkComment)
            {
                this.edtComment.Enabled = chk.Checked;
                this.chkCommentRegister.Enabled = chk.Checked;

                if (chk.Checked)
                {
                    if (string.IsNullOrEmpty(this.edtComment.Text))
                        this.edtComment.Text = SearchBindingFormSettings.Default.SearchCommentString;
                    this.edtComment.Focus();
                }
            }
			else if(chk==chkProduser)
            {
                this.cmbProduser.Enabled = chk.Checked;
            }

            // Unchecking a criterion can leave no usable one, so OK is re-evaluated after every
            // toggle.
            OnOkEnabled(sender, e);
		}

		/// <summary>
		/// A text criterion counts only when checked and non-empty; producer counts whenever
		/// checked. Example: name checked but empty and nothing else checked disables OK, while
		/// producer checked alone enables it.
		/// </summary>
		private void OnOkEnabled(object sender, EventArgs e)
		{
			bool bnameValid = this.chkName.Checked && !string.IsNullOrEmpty(this.edtName.Text);
			bool bCodeValid = this.chkCode.Checked && !string.IsNullOrEmpty(this.edtCode.Text);
            bool bCommentValid = this.chkComment.Checked && !string.IsNullOrEmpty(this.edtComment.Text);
            bool bProduserValid = this.chkProduser.Checked;

            this.btnOK.Enabled = bnameValid || bCodeValid || bCommentValid || bProduserValid;
        }
        #endregion
        #region "制造商菜单数据设置"
        private void updateProduser(fo.material.ListMat list)
        {
            // With no producers the producer criterion cannot be enabled, and the combo is left
            // untouched.
            if (list == null || list.ItemsCount == 0)
            {
                this.chkProduser.Enabled = false;
                return;
            }

            int i;
            cmbProduser.BeginUpdate();
            cmbProduser.Items.Clear();
            for (i = 0; i < list.ItemsCount; i++)
            {
                this.cmbProduser.Items.Add(list.getItem(i));
            }

            string SearchProducer = SearchBindingFormSettings.Default.SearchProduserString;
            int iFind = 0;
            if (!string.IsNullOrEmpty(SearchProducer))
            {
                // FindString returns the first item that starts with the text, ignoring case.
                // Example: saved "ab" with items "Xyz","Abc" selects index 1; no match falls back
                // to index 0.
                iFind = this.cmbProduser.FindString(SearchProducer);
                if (iFind < 0) iFind = 0;
            }

            cmbProduser.SelectedIndex = iFind;
            cmbProduser.EndUpdate();
        }
        #endregion

        /// <summary>
        /// Only wired to the three Register check boxes; checked shows the font icon, unchecked the
        /// lowercase icon.
        /// </summary>
        void ChangeRegister(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox.Checked)
                checkBox.Image = CyteRel.Plugins.Furniture.foIMG.font;
            else
                checkBox.Image = CyteRel.Plugins.Furniture.foIMG.lowercase;
        }
        /// <summary>
        /// Ignores its sender, so OnActivated can call it with null. Unlike the other toggles, it
        /// saves the setting immediately on every change.
        /// </summary>
        void InFoldersChanged(object sender, EventArgs e)
        {
            chkInFolders.Image = chkInFolders.Checked ? CyteRel.Plugins.Furniture.foIMG.Folder_x32 : CyteRel.Plugins.Furniture.foIMG.NoFolder_x32;
            SearchBindingFormSettings.Default.SearchInFolders = chkInFolders.Checked;
            SearchBindingFormSettings.Default.Save();
        }
	}
}
