/*
 * A search dialog that collects up to three criteria: name text, code text and a producer picked
 * from a combo box, each switched on by its own checkbox. It also has two register toggles and an
 * include-subfolders toggle. The constructor fills the producer combo and restores the window size
 * from TablePriceSettings.Default. The first activation reapplies the saved toggle states and
 * replays their handlers so that enabled states and icons match. It then applies any copied name
 * or code. OK writes every criterion back to the settings, and the caller reads the results from
 * the public controls after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using fo.material;
using CyteRel.Plugins.Furniture;
namespace CyteRel.Plugins.Furniture.TablePrice
{
	/// <summary>
	/// Summary description for SearchBindinglForm.
	/// </summary>
	public class SearchBindinglForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.CheckBox chkName;
        public System.Windows.Forms.CheckBox chkCode;
        public System.Windows.Forms.CheckBox chkProduser;
        public System.Windows.Forms.TextBox edtName;
        public System.Windows.Forms.TextBox edtCode;
        public System.Windows.Forms.ComboBox cmbProduser;
        public System.Windows.Forms.CheckBox chkNameRegister;
        public System.Windows.Forms.CheckBox chkCodeRegister;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private bCAD_Controls.BreakLine breakLine1;
        public System.Windows.Forms.CheckBox chkInFolders;
        /// <summary>
        /// The caller sets these before showing the form. On the first activation, a non-empty
        /// value checks the matching box and replaces that edit's text.
        /// </summary>
        public string _copyedName = string.Empty, _copyedCode = string.Empty;
        /// <summary>
        /// Activated fires on every refocus, so this flag limits the restore to the first
        /// activation only.
        /// </summary>
        private bool _restoredOnShow;

		public SearchBindinglForm(fo.material.ListMat list)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Without a supplied list, producers are read from the material folder under the data
            // bank directory. If that read fails, updateProduser is never called, so the combo
            // stays empty and chkProduser keeps its designer state.
            if (list != null)
            {
                updateProduser(list);
            }
            else
            {
                fo.material.ListMat pMatList = new fo.material.ListMat();
                string sBankPath = drarebex.sys.baseDir.getDataBankDir();
                string sMatPath = sBankPath + @"material\";
                if (ReadWriteMaterial.readProducer(sMatPath, pMatList))
                {
                    updateProduser(pMatList);
                }
            }
            // This runs after InitializeComponent, so the saved size overrides the designer size.
            Height = TablePriceSettings.Default.BindingWindowHight;
            Width = TablePriceSettings.Default.BindingWindowWidth;
        }


        /// <summary>
        /// Activated fires each time the form regains focus; the restore runs only on the first
        /// activation after the form is shown.
        /// </summary>
        private void OnActivated(object sender, EventArgs e)
        {
            if (_restoredOnShow)
                return;
            _restoredOnShow = true;
            chkNameRegister.Checked = TablePriceSettings.Default.SearchNameRegister;
            chkCodeRegister.Checked = TablePriceSettings.Default.SearchCodeRegister;
            chkInFolders.Checked = TablePriceSettings.Default.SearchInFolders;
            // Assigning Checked fires a handler only when the value actually changes. These
            // explicit calls make the icons and enabled states match even when a saved value
            // equals the designer default. InFoldersChanged also saves the settings again.
            InFoldersChanged(null, EventArgs.Empty);
            ChangeRegister(chkNameRegister, EventArgs.Empty);
            ChangeRegister(chkCodeRegister, EventArgs.Empty);
            // For a checked name or code box, this fills an empty edit from the saved search
            // string. Each call ends with OnOkEnabled, so the OK state is correct after the last
            // call.
            OnCheckedChanged(chkName, EventArgs.Empty);
            OnCheckedChanged(chkCode, EventArgs.Empty);
            OnCheckedChanged(chkProduser, EventArgs.Empty);

            // Checking a box that was unchecked runs OnCheckedChanged, which may first fill in the
            // saved string. The copied text assigned next replaces it.
            if (!String.IsNullOrEmpty(_copyedName))
            {
                chkName.Checked = true;
                edtName.Text = _copyedName;
            }

            if (!String.IsNullOrEmpty(_copyedCode))
            {
                chkCode.Checked = true;
                edtCode.Text = _copyedCode;
            }
        }

        /// <summary>
        /// btnOK carries DialogResult.OK, so the form closes after this handler and OnClosing saves
        /// the settings once more.
        /// </summary>
        private void OnOk(object sender, EventArgs e)
        {
            TablePriceSettings.Default.SearchNameRegister = chkNameRegister.Checked;
            TablePriceSettings.Default.SearchCodeRegister = chkCodeRegister.Checked;
            TablePriceSettings.Default.SearchNameString = edtName.Text;
            TablePriceSettings.Default.SearchCodeString = edtCode.Text;
            TablePriceSettings.Default.SearchProduserString = cmbProduser.Text;
            TablePriceSettings.Default.SearchInFolders = chkInFolders.Checked;
            TablePriceSettings.Default.Save();
        }

        /// <summary>
        /// One handler serves all three criterion checkboxes. The sender's identity picks which
        /// editor to enable, and a non-CheckBox sender is ignored.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;
            if (chk == chkName)
            {
                edtName.Enabled = chk.Checked;
                chkNameRegister.Enabled = chk.Checked;
                if (chk.Checked)
                {
                    if (string.IsNullOrEmpty(edtName.Text))
                    {
                        edtName.Text = TablePriceSettings.Default.SearchNameString;
                    }
                    edtName.Focus();
                }
            }
            else if (chk == chkCode)
            {
                edtCode.Enabled = chk.Checked;
                chkCodeRegister.Enabled = chk.Checked;
                if (chk.Checked)
                {
                    if (string.IsNullOrEmpty(edtCode.Text))
                    {
                        edtCode.Text = TablePriceSettings.Default.SearchCodeString;
                    }
                    edtCode.Focus();
                }
            }
            else if (chk == chkProduser)
            {
                cmbProduser.Enabled = chk.Checked;
            }
            OnOkEnabled(sender, e);
        }

        private void OnOkEnabled(object sender, EventArgs e)
        {
            bool bNameChecked = chkName.Checked && !String.IsNullOrEmpty(edtName.Text);
            bool bCodeChecked = chkCode.Checked && !String.IsNullOrEmpty(edtCode.Text);
            bool bProduserChecked = chkProduser.Checked;

            // OK needs a checked criterion that can actually filter. Take name checked with empty
            // text, code unchecked and producer unchecked: all three flags are false, so OK is
            // disabled. Typing one character into the name edit makes it enabled.
            btnOK.Enabled = ((bNameChecked || bCodeChecked) ? true : bProduserChecked);
        }

        /// <summary>
        /// 生产厂家更新
        /// </summary>
        private void updateProduser(fo.material.ListMat list)
        {
            // With no producers the checkbox is disabled. The combo keeps whatever items it
            // already had.
            if (list == null || list.ItemsCount == 0)
            {
                chkProduser.Enabled = false;
                return;
            }
            cmbProduser.BeginUpdate();
            cmbProduser.Items.Clear();
            for (int i = 0; i < list.ItemsCount; i++)
            {
                cmbProduser.Items.Add(list.getItem(i));
            }

            string sCurrProduser = TablePriceSettings.Default.SearchProduserString;
            int iCurrsel = 0;
            if (!string.IsNullOrEmpty(sCurrProduser))
            {
                // FindString is a case-insensitive prefix match that returns -1 on a miss. A saved
                // producer that no longer exists falls back to the first item.
                iCurrsel = cmbProduser.FindString(sCurrProduser);
                if (iCurrsel < 0) iCurrsel = 0;
            }
            cmbProduser.SelectedIndex = iCurrsel;
            cmbProduser.EndUpdate();
        }

        /// <summary>
        /// This runs on every close, Cancel included. Size and the register toggles persist either
        /// way, while the search strings are written only by OnOk.
        /// </summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            TablePriceSettings.Default.BindingWindowHight = Height;
            TablePriceSettings.Default.BindingWindowWidth = Width;
            TablePriceSettings.Default.SearchNameRegister = chkNameRegister.Checked;
            TablePriceSettings.Default.SearchCodeRegister = chkCodeRegister.Checked;
            TablePriceSettings.Default.Save();
        }

        /// <summary>
        /// The icon shows the state: the font image when checked and the lowercase image when
        /// unchecked.
        /// </summary>
        private void ChangeRegister(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            if (chk.Checked)
            {
                chk.Image = Properties.Resources.font;
            }
            else
            {
                chk.Image = Properties.Resources.lowercase;
            }
        }

        /// <summary>
        /// 包含子目录
        /// </summary>
        private void InFoldersChanged(object sender, EventArgs e)
        {
            // Every toggle is saved at once, so this choice persists even if the dialog is
            // cancelled.
            chkInFolders.Image = (chkInFolders.Checked ? Properties.Resources.Folder : Properties.Resources.NoFolder_x32);
            TablePriceSettings.Default.SearchInFolders = chkInFolders.Checked;
            TablePriceSettings.Default.Save();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the container that holds the tooltip and error
			// provider.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchBindinglForm));
            this.chkName = new System.Windows.Forms.CheckBox();
            this.chkCode = new System.Windows.Forms.CheckBox();
            this.chkProduser = new System.Windows.Forms.CheckBox();
            this.edtName = new System.Windows.Forms.TextBox();
            this.edtCode = new System.Windows.Forms.TextBox();
            this.cmbProduser = new System.Windows.Forms.ComboBox();
            this.chkCodeRegister = new System.Windows.Forms.CheckBox();
            this.chkNameRegister = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkInFolders = new System.Windows.Forms.CheckBox();
            this.breakLine1 = new bCAD_Controls.BreakLine();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // chkName
            // 
            this.chkName.AccessibleDescription = null;
            this.chkName.AccessibleName = null;
            resources.ApplyResources(this.chkName, "chkName");
            this.chkName.BackgroundImage = null;
            this.errorProvider.SetError(this.chkName, resources.GetString("chkName.Error"));
            this.chkName.Font = null;
            this.errorProvider.SetIconAlignment(this.chkName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkName, ((int)(resources.GetObject("chkName.IconPadding"))));
            this.chkName.Name = "chkName";
            this.toolTip.SetToolTip(this.chkName, resources.GetString("chkName.ToolTip"));
            this.chkName.UseVisualStyleBackColor = true;
            this.chkName.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkCode
            // 
            this.chkCode.AccessibleDescription = null;
            this.chkCode.AccessibleName = null;
            resources.ApplyResources(this.chkCode, "chkCode");
            this.chkCode.BackgroundImage = null;
            this.errorProvider.SetError(this.chkCode, resources.GetString("chkCode.Error"));
            this.chkCode.Font = null;
            this.errorProvider.SetIconAlignment(this.chkCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCode.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkCode, ((int)(resources.GetObject("chkCode.IconPadding"))));
            this.chkCode.Name = "chkCode";
            this.toolTip.SetToolTip(this.chkCode, resources.GetString("chkCode.ToolTip"));
            this.chkCode.UseVisualStyleBackColor = true;
            this.chkCode.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // chkProduser
            // 
            this.chkProduser.AccessibleDescription = null;
            this.chkProduser.AccessibleName = null;
            resources.ApplyResources(this.chkProduser, "chkProduser");
            this.chkProduser.BackgroundImage = null;
            this.errorProvider.SetError(this.chkProduser, resources.GetString("chkProduser.Error"));
            this.chkProduser.Font = null;
            this.errorProvider.SetIconAlignment(this.chkProduser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkProduser.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkProduser, ((int)(resources.GetObject("chkProduser.IconPadding"))));
            this.chkProduser.Name = "chkProduser";
            this.toolTip.SetToolTip(this.chkProduser, resources.GetString("chkProduser.ToolTip"));
            this.chkProduser.UseVisualStyleBackColor = true;
            this.chkProduser.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // edtName
            // 
            this.edtName.AccessibleDescription = null;
            this.edtName.AccessibleName = null;
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.BackgroundImage = null;
            this.errorProvider.SetError(this.edtName, resources.GetString("edtName.Error"));
            this.edtName.Font = null;
            this.errorProvider.SetIconAlignment(this.edtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.edtName, ((int)(resources.GetObject("edtName.IconPadding"))));
            this.edtName.Name = "edtName";
            this.toolTip.SetToolTip(this.edtName, resources.GetString("edtName.ToolTip"));
            this.edtName.TextChanged += new System.EventHandler(this.OnOkEnabled);
            // 
            // edtCode
            // 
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
            this.edtCode.TextChanged += new System.EventHandler(this.OnOkEnabled);
            // 
            // cmbProduser
            // 
            this.cmbProduser.AccessibleDescription = null;
            this.cmbProduser.AccessibleName = null;
            resources.ApplyResources(this.cmbProduser, "cmbProduser");
            this.cmbProduser.BackgroundImage = null;
            this.errorProvider.SetError(this.cmbProduser, resources.GetString("cmbProduser.Error"));
            this.cmbProduser.Font = null;
            this.cmbProduser.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.cmbProduser, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbProduser.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cmbProduser, ((int)(resources.GetObject("cmbProduser.IconPadding"))));
            this.cmbProduser.Name = "cmbProduser";
            this.toolTip.SetToolTip(this.cmbProduser, resources.GetString("cmbProduser.ToolTip"));
            // 
            // chkCodeRegister
            // 
            this.chkCodeRegister.AccessibleDescription = null;
            this.chkCodeRegister.AccessibleName = null;
            resources.ApplyResources(this.chkCodeRegister, "chkCodeRegister");
            this.chkCodeRegister.BackgroundImage = null;
            this.errorProvider.SetError(this.chkCodeRegister, resources.GetString("chkCodeRegister.Error"));
            this.chkCodeRegister.Font = null;
            this.errorProvider.SetIconAlignment(this.chkCodeRegister, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCodeRegister.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkCodeRegister, ((int)(resources.GetObject("chkCodeRegister.IconPadding"))));
            this.chkCodeRegister.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.font;
            this.chkCodeRegister.Name = "chkCodeRegister";
            this.toolTip.SetToolTip(this.chkCodeRegister, resources.GetString("chkCodeRegister.ToolTip"));
            this.chkCodeRegister.UseVisualStyleBackColor = true;
            this.chkCodeRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
            // 
            // chkNameRegister
            // 
            this.chkNameRegister.AccessibleDescription = null;
            this.chkNameRegister.AccessibleName = null;
            resources.ApplyResources(this.chkNameRegister, "chkNameRegister");
            this.chkNameRegister.BackgroundImage = null;
            this.errorProvider.SetError(this.chkNameRegister, resources.GetString("chkNameRegister.Error"));
            this.chkNameRegister.Font = null;
            this.errorProvider.SetIconAlignment(this.chkNameRegister, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkNameRegister.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkNameRegister, ((int)(resources.GetObject("chkNameRegister.IconPadding"))));
            this.chkNameRegister.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.font;
            this.chkNameRegister.Name = "chkNameRegister";
            this.toolTip.SetToolTip(this.chkNameRegister, resources.GetString("chkNameRegister.ToolTip"));
            this.chkNameRegister.UseVisualStyleBackColor = true;
            this.chkNameRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider.SetError(this.btnOK, resources.GetString("btnOK.Error"));
            this.btnOK.Font = null;
            this.errorProvider.SetIconAlignment(this.btnOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnOK.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnOK, ((int)(resources.GetObject("btnOK.IconPadding"))));
            this.btnOK.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Check_32x32;
            this.btnOK.Name = "btnOK";
            this.toolTip.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnOk);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
            this.btnCancel.Font = null;
            this.errorProvider.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            this.btnCancel.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Log_Out_32x32;
            this.btnCancel.Name = "btnCancel";
            this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkInFolders
            // 
            this.chkInFolders.AccessibleDescription = null;
            this.chkInFolders.AccessibleName = null;
            resources.ApplyResources(this.chkInFolders, "chkInFolders");
            this.chkInFolders.BackgroundImage = null;
            this.errorProvider.SetError(this.chkInFolders, resources.GetString("chkInFolders.Error"));
            this.chkInFolders.Font = null;
            this.errorProvider.SetIconAlignment(this.chkInFolders, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkInFolders.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.chkInFolders, ((int)(resources.GetObject("chkInFolders.IconPadding"))));
            this.chkInFolders.Image = global::CyteRel.Plugins.Furniture.Properties.Resources.Folder;
            this.chkInFolders.Name = "chkInFolders";
            this.toolTip.SetToolTip(this.chkInFolders, resources.GetString("chkInFolders.ToolTip"));
            this.chkInFolders.UseVisualStyleBackColor = true;
            this.chkInFolders.CheckedChanged += new System.EventHandler(this.InFoldersChanged);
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
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // SearchBindinglForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.chkInFolders);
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
            this.Activated += new System.EventHandler(this.OnActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
