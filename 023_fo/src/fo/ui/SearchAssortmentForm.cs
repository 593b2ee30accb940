/*
 * Dialog that collects assortment search criteria: name, code and comment text, a producer picked
 * from a list, plus case and in-folders toggles. The constructor fills the producer combo from the
 * data bank and restores the window size from settings. Each activation reloads the toggles from
 * settings and calls the change handlers directly, so icons and enabled states match. Every
 * criterion change ends in OnOkEnabled, which enables OK only while at least one criterion is
 * usable. OK and closing write the values back to settings and save them.
 */
using System;
using System.Windows.Forms;
using CyteRel.Plugins.Furniture;
using System.Drawing;

namespace fo.ui
{
	public class SearchAssortmentForm : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private bCAD_Controls.BreakLine breakLine1;
		public System.Windows.Forms.CheckBox chkCommentRegister;
		public System.Windows.Forms.TextBox edtComment;
		public System.Windows.Forms.CheckBox chkComment;
		public System.Windows.Forms.CheckBox chkCodeRegister;
		public System.Windows.Forms.CheckBox chkNameRegister;
		public System.Windows.Forms.ComboBox cmbProduser;
		public System.Windows.Forms.TextBox edtCode;
		public System.Windows.Forms.TextBox edtName;
		public System.Windows.Forms.CheckBox chkProduser;
		public System.Windows.Forms.CheckBox chkCode;
		public System.Windows.Forms.CheckBox chkName;
		public System.Windows.Forms.CheckBox chkInFolders;
		
		public SearchAssortmentForm()
		{
			InitializeComponent();
			
			// Producers come from the material subfolder of the data bank directory; if the read
			// reports failure, updateProduser is skipped and the combo and chkProduser keep their
			// designer state.
			fo.material.ListMat produserList = new fo.material.ListMat();
			string stampDir = drarebex.sys.baseDir.getDataBankDir();
			string materialDir = stampDir+"material\\";
			
			if(fo.material.ReadWriteMaterial.readProducer(materialDir, produserList))
			{
				updateProduser(produserList);
			}
			
			// Size is restored here, before the first Activated; OnOk and OnClosing store it back.
			this.Height = SearchProfileFormSettings.Default.AssortmentWindowHight;
			this.Width  = SearchProfileFormSettings.Default.AssortmentWindowWidth;
		}
		void OnActivated(object sender, EventArgs e)
		{
			// Saved name text is applied only to an empty box, so reactivating the form keeps what
			// the user typed, while the toggles below are reloaded every time.
			if(string.IsNullOrEmpty(edtName.Text))
			{
				edtName.Text = SearchProfileFormSettings.Default.AssortmentNameString;
				edtName.Focus();
			}
			chkNameRegister.Checked = SearchProfileFormSettings.Default.AssortmentNameRegister;
			chkCodeRegister.Checked = SearchProfileFormSettings.Default.SearchCodeRegister;
			chkCommentRegister.Checked = SearchProfileFormSettings.Default.SearchCommentRegister;
			chkInFolders.Checked = SearchProfileFormSettings.Default.SearchInFolders;
			
			// Setting Checked raises CheckedChanged only when the value actually changes, so the
			// handlers are called directly to sync icons and enabled states even when the saved
			// value equals the current one.
			InFoldersChanged(null, EventArgs.Empty);
			ChangeRegister(chkNameRegister, EventArgs.Empty);
			ChangeRegister(chkCodeRegister, EventArgs.Empty);
			ChangeRegister(chkCommentRegister, EventArgs.Empty);
			
			// These run last; each ends in OnOkEnabled, which then sees the final texts and check
			// states.
			OnCheckedChanged(chkName, EventArgs.Empty);
			OnCheckedChanged(chkCode, EventArgs.Empty);
			OnCheckedChanged(chkComment, EventArgs.Empty);
			OnCheckedChanged(chkProduser, EventArgs.Empty);
		}
		void OnOk(object sender, EventArgs e)
		{
			// Runs on the OK click; the dialog then closes with DialogResult.OK, so OnClosing runs
			// afterwards and saves again.
			SearchProfileFormSettings.Default.AssortmentNameString = edtName.Text;
			SearchProfileFormSettings.Default.AssortmentNameRegister = chkNameRegister.Checked;
			SearchProfileFormSettings.Default.SearchCodeRegister = chkCodeRegister.Checked;
			SearchProfileFormSettings.Default.SearchCommentRegister = chkCommentRegister.Checked;
			SearchProfileFormSettings.Default.SearchInFolders = chkInFolders.Checked;
			SearchProfileFormSettings.Default.AssortmentWindowHight = this.Height;
			SearchProfileFormSettings.Default.AssortmentWindowWidth = this.Width;
			SearchProfileFormSettings.Default.Save();
		}
		void OnOkEnabled(object sender, EventArgs e)
		{
			// Text criteria count only when ticked and non-empty, e.g. chkName ticked with an
			// empty name plus chkCode unticked with code "A1" leaves OK disabled, while ticking
			// chkProduser alone enables it.
			bool isNameOk = chkName.Checked && !string.IsNullOrEmpty(edtName.Text);
			bool isCodeOk = chkCode.Checked && !string.IsNullOrEmpty(edtCode.Text);
			bool isComentOk = chkComment.Checked && !string.IsNullOrEmpty(edtComment.Text);
			bool isProduserOk = chkProduser.Checked;
			
			btnOK.Enabled = isNameOk || isCodeOk || isComentOk || isProduserOk;
		}
		/// <summary>
		/// Handles every close, including Cancel, so toggles and size are kept even when the search
		/// is abandoned.
		/// </summary>
		void OnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			SearchProfileFormSettings.Default.SearchNameString = edtName.Text;
			SearchProfileFormSettings.Default.AssortmentNameRegister = chkNameRegister.Checked;
			SearchProfileFormSettings.Default.SearchCodeRegister = chkCodeRegister.Checked;
			SearchProfileFormSettings.Default.SearchCommentRegister = chkCommentRegister.Checked;
			SearchProfileFormSettings.Default.AssortmentWindowHight = this.Height;
			SearchProfileFormSettings.Default.AssortmentWindowWidth = this.Width;
			SearchProfileFormSettings.Default.Save();
		}
		void updateProduser(fo.material.ListMat list)
		{
			// A null or empty list disables the producer toggle and leaves the combo untouched.
			if(list == null || list.ItemsCount == 0)
			{
				chkProduser.Enabled = false;
				return;
			}
			
			cmbProduser.BeginUpdate();
			cmbProduser.Items.Clear();
			
			for(int i=0; i<list.ItemsCount; i++)
			{
				cmbProduser.Items.Add(list.getItem(i));
			}
			
			// The saved producer is preselected by prefix match through FindString; no saved value
			// or no match falls back to item 0, which exists because the list is non-empty here.
			string produerString = SearchMaterialFormSettings.Default.SearchProduserString;
			int index = 0;
			if(!string.IsNullOrEmpty(produerString))
			{
				index = cmbProduser.FindString(produerString);
				if(index < 0)
				{
					index = 0;
				}
			}
			
			cmbProduser.SelectedIndex = index;
			
			cmbProduser.EndUpdate();
		}
		void OnCheckedChanged(object sender, EventArgs e)
		{
			// Shared by the four criterion check boxes; the sender picks which editor and case
			// toggle follow its state, and other senders only reach the final OK check.
			System.Windows.Forms.CheckBox chk = 	sender as System.Windows.Forms.CheckBox;
			
			if(chk == null) {return;}
			
			if(chk == chkName)
			{
				edtName.Enabled = chk.Checked;
				chkNameRegister.Enabled = chk.Checked;
				if(chk.Checked)
				{
					// An editor that becomes enabled is refilled from saved settings only if
					// empty, then focused.
					if(string.IsNullOrEmpty(edtName.Text))
					{
						edtName.Text = SearchMaterialFormSettings.Default.SearchNameString;
					}
					edtName.Focus();
				}
			}
			else if(chk == chkCode)
			{
				edtCode.Enabled = chk.Checked;
				chkCodeRegister.Enabled = chk.Checked;
				if(chk.Checked)
				{
					if(string.IsNullOrEmpty(edtCode.Text))
					{
						edtCode.Text = SearchMaterialFormSettings.Default.SearchCodeString;
					}
					edtCode.Focus();
				}
			}
			else if(chk == chkComment)
			{
				edtComment.Enabled = chk.Checked;
				chkCommentRegister.Enabled = chk.Checked;
				if(chk.Checked)
				{
					if(string.IsNullOrEmpty(edtComment.Text))
					{
						edtComment.Text = SearchMaterialFormSettings.Default.SearchCommentString;
					}
					edtComment.Focus();
				}
			}
			else if(chk == chkProduser)
			{
				cmbProduser.Enabled = chk.Checked;
			}
			
			OnOkEnabled(sender, e);
		}
		void ChangeRegister(object sender, System.EventArgs e)
		{
			System.Windows.Forms.CheckBox register = sender as System.Windows.Forms.CheckBox;
			
			if(register.Checked)
			{
				register.Image = foIMG.font; 
			}
			else
			{
				register.Image = foIMG.lowercase; 
			}
		}
		void InFoldersChanged(object sender, EventArgs e)
		{
			// Unlike the other toggles, this one is saved immediately on each change, including
			// the direct call from OnActivated.
			chkInFolders.Image = chkInFolders.Checked ? foIMG.Folder_x32 : foIMG.NoFolder_x32;
			
			SearchProfileFormSettings.Default.SearchInFolders = chkInFolders.Checked;
			SearchProfileFormSettings.Default.Save();
		}
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Container-owned components such as the tool tip and error provider are disposed only
			// on explicit disposal, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Layout and texts come from the form's resource file via ApplyResources; text boxes are
		/// wired to OnOkEnabled, criterion boxes to OnCheckedChanged, case toggles to
		/// ChangeRegister.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchAssortmentForm));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.chkCommentRegister = new System.Windows.Forms.CheckBox();
			this.chkCodeRegister = new System.Windows.Forms.CheckBox();
			this.chkNameRegister = new System.Windows.Forms.CheckBox();
			this.chkInFolders = new System.Windows.Forms.CheckBox();
			this.edtComment = new System.Windows.Forms.TextBox();
			this.chkComment = new System.Windows.Forms.CheckBox();
			this.cmbProduser = new System.Windows.Forms.ComboBox();
			this.edtCode = new System.Windows.Forms.TextBox();
			this.edtName = new System.Windows.Forms.TextBox();
			this.chkProduser = new System.Windows.Forms.CheckBox();
			this.chkCode = new System.Windows.Forms.CheckBox();
			this.chkName = new System.Windows.Forms.CheckBox();
			this.breakLine1 = new bCAD_Controls.BreakLine();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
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
			this.btnOK.Image = global::CyteRel.Plugins.Furniture.foIMG.Check_32x32;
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
			this.btnCancel.Image = global::CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
			this.btnCancel.Name = "btnCancel";
			this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// chkCommentRegister
			// 
			this.chkCommentRegister.AccessibleDescription = null;
			this.chkCommentRegister.AccessibleName = null;
			resources.ApplyResources(this.chkCommentRegister, "chkCommentRegister");
			this.chkCommentRegister.BackgroundImage = null;
			this.errorProvider.SetError(this.chkCommentRegister, resources.GetString("chkCommentRegister.Error"));
			this.chkCommentRegister.Font = null;
			this.errorProvider.SetIconAlignment(this.chkCommentRegister, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkCommentRegister.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkCommentRegister, ((int)(resources.GetObject("chkCommentRegister.IconPadding"))));
			this.chkCommentRegister.Image = global::CyteRel.Plugins.Furniture.foIMG.font;
			this.chkCommentRegister.Name = "chkCommentRegister";
			this.toolTip.SetToolTip(this.chkCommentRegister, resources.GetString("chkCommentRegister.ToolTip"));
			this.chkCommentRegister.UseVisualStyleBackColor = true;
			this.chkCommentRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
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
			this.chkCodeRegister.Image = global::CyteRel.Plugins.Furniture.foIMG.font;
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
			this.chkNameRegister.Image = global::CyteRel.Plugins.Furniture.foIMG.font;
			this.chkNameRegister.Name = "chkNameRegister";
			this.toolTip.SetToolTip(this.chkNameRegister, resources.GetString("chkNameRegister.ToolTip"));
			this.chkNameRegister.UseVisualStyleBackColor = true;
			this.chkNameRegister.CheckedChanged += new System.EventHandler(this.ChangeRegister);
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
			this.chkInFolders.Image = global::CyteRel.Plugins.Furniture.foIMG.NoFolder_x32;
			this.chkInFolders.Name = "chkInFolders";
			this.toolTip.SetToolTip(this.chkInFolders, resources.GetString("chkInFolders.ToolTip"));
			this.chkInFolders.UseVisualStyleBackColor = true;
			this.chkInFolders.CheckedChanged += new System.EventHandler(this.InFoldersChanged);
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
			this.edtComment.TextChanged += new System.EventHandler(this.OnOkEnabled);
			// 
			// chkComment
			// 
			this.chkComment.AccessibleDescription = null;
			this.chkComment.AccessibleName = null;
			resources.ApplyResources(this.chkComment, "chkComment");
			this.chkComment.BackgroundImage = null;
			this.errorProvider.SetError(this.chkComment, resources.GetString("chkComment.Error"));
			this.chkComment.Font = null;
			this.errorProvider.SetIconAlignment(this.chkComment, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("chkComment.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.chkComment, ((int)(resources.GetObject("chkComment.IconPadding"))));
			this.chkComment.Name = "chkComment";
			this.toolTip.SetToolTip(this.chkComment, resources.GetString("chkComment.ToolTip"));
			this.chkComment.UseVisualStyleBackColor = true;
			this.chkComment.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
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
			// SearchAssortmentForm
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.chkInFolders);
			this.Controls.Add(this.chkCommentRegister);
			this.Controls.Add(this.edtComment);
			this.Controls.Add(this.chkComment);
			this.Controls.Add(this.chkCodeRegister);
			this.Controls.Add(this.chkNameRegister);
			this.Controls.Add(this.cmbProduser);
			this.Controls.Add(this.edtCode);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.chkProduser);
			this.Controls.Add(this.chkCode);
			this.Controls.Add(this.chkName);
			this.Controls.Add(this.breakLine1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchAssortmentForm";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Activated += new System.EventHandler(this.OnActivated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
