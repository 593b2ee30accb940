namespace fo.ui
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;
	using fo;
	using fo.material;
	using Label = System.Windows.Forms.Label;

	partial class SelectMatForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TreeView tVMat;

		[System.Reflection.Obfuscation(Exclude = true)]
		private ImageList imageListTree;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button butOK;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button butCancel;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal ListBox lBFav;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butNone;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butVert;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.CheckBox butHoriz;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal System.Windows.Forms.ImageList imageListTex;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Label lblT;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtT;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtSize;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Label lblSize;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtComment;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal CheckBox chBoxAddFav;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TabControl tabCtrl;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TabPage tPTreeSel;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TabPage tPFavSel;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal ComboBox cboAddSchemaFav;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Button butAddSchemaFav;

		[System.Reflection.Obfuscation(Exclude = true)]
		private ImageList imageList16x16;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Label lblQty;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal TextBox edtCount;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal Label lblMes;

		[System.Reflection.Obfuscation(Exclude = true)]
		internal CheckBox butPreview;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(SelectMatForm));
			this.tVMat = new System.Windows.Forms.TreeView();
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.lBFav = new System.Windows.Forms.ListBox();
			this.contextMenuFavorits = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
			this.butNone = new System.Windows.Forms.CheckBox();
			this.imageListTex = new System.Windows.Forms.ImageList(this.components);
			this.butVert = new System.Windows.Forms.CheckBox();
			this.butHoriz = new System.Windows.Forms.CheckBox();
			this.lblT = new System.Windows.Forms.Label();
			this.edtT = new System.Windows.Forms.TextBox();
			this.edtSize = new System.Windows.Forms.TextBox();
			this.lblSize = new System.Windows.Forms.Label();
			this.edtComment = new System.Windows.Forms.TextBox();
			this.chBoxAddFav = new System.Windows.Forms.CheckBox();
			this.tabCtrl = new System.Windows.Forms.TabControl();
			this.tPTreeSel = new System.Windows.Forms.TabPage();
			this.txtUnits = new System.Windows.Forms.TextBox();
			this.edtCode = new System.Windows.Forms.TextBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.edtPrice = new System.Windows.Forms.TextBox();
			this.lblPrice = new System.Windows.Forms.Label();
			this.edtProduser = new System.Windows.Forms.TextBox();
			this.lblProducer = new System.Windows.Forms.Label();
			this.lblMes = new System.Windows.Forms.Label();
			this.edtCount = new System.Windows.Forms.TextBox();
			this.lblQty = new System.Windows.Forms.Label();
			this.tPFavSel = new System.Windows.Forms.TabPage();
			this.chkShowToolTips = new System.Windows.Forms.CheckBox();
			this.chkShortName = new System.Windows.Forms.CheckBox();
			this.edtCodeW = new System.Windows.Forms.TextBox();
			this.butAddSchemaFav = new System.Windows.Forms.Button();
			this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.cboAddSchemaFav = new System.Windows.Forms.ComboBox();
			this.edtPriceW = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edtProduserW = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.butPreview = new System.Windows.Forms.CheckBox();
			this.btnCancelSearch = new System.Windows.Forms.Button();
			this.btnSearchMaterial = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.ctrlPreview = new fo.ui.ViewImgCtrl();
			this.contextMenuFavorits.SuspendLayout();
			this.tabCtrl.SuspendLayout();
			this.tPTreeSel.SuspendLayout();
			this.tPFavSel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPreview)).BeginInit();
			this.SuspendLayout();
			this.tVMat.AccessibleDescription = null;
			this.tVMat.AccessibleName = null;
			resources.ApplyResources(this.tVMat, "tVMat");
			this.tVMat.BackgroundImage = null;
			this.tVMat.Font = null;
			this.tVMat.HideSelection = false;
			this.tVMat.ImageList = this.imageListTree;
			this.tVMat.Name = "tVMat";
			this.toolTip.SetToolTip(this.tVMat, resources.GetString("tVMat.ToolTip"));
			this.tVMat.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVMat_beforeExpand);
			this.tVMat.DoubleClick += new System.EventHandler(this.mat_doubleClick);
			this.tVMat.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tVMat_beforeCollapse);
			this.tVMat.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVMat_afterSelect);
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTree.Images.SetKeyName(0, "");
			this.imageListTree.Images.SetKeyName(1, "");
			this.imageListTree.Images.SetKeyName(2, "");
			this.imageListTree.Images.SetKeyName(3, "");
			this.butOK.AccessibleDescription = null;
			this.butOK.AccessibleName = null;
			resources.ApplyResources(this.butOK, "butOK");
			this.butOK.BackgroundImage = null;
			this.butOK.Font = null;
			this.butOK.Image = CyteRel.Plugins.Furniture.foIMG.Check_32x32;
			this.butOK.Name = "butOK";
			this.toolTip.SetToolTip(this.butOK, resources.GetString("butOK.ToolTip"));
			this.butOK.Click += new System.EventHandler(this.butOK_click);
			this.butCancel.AccessibleDescription = null;
			this.butCancel.AccessibleName = null;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.BackgroundImage = null;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Font = null;
			this.butCancel.Image = CyteRel.Plugins.Furniture.foIMG.Log_Out_32x32;
			this.butCancel.Name = "butCancel";
			this.toolTip.SetToolTip(this.butCancel, resources.GetString("butCancel.ToolTip"));
			this.lBFav.AccessibleDescription = null;
			this.lBFav.AccessibleName = null;
			resources.ApplyResources(this.lBFav, "lBFav");
			this.lBFav.BackgroundImage = null;
			this.lBFav.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lBFav.Font = null;
			this.lBFav.Name = "lBFav";
			this.toolTip.SetToolTip(this.lBFav, resources.GetString("lBFav.ToolTip"));
			this.lBFav.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lBFav_drawItem);
			this.lBFav.SelectedIndexChanged += new System.EventHandler(this.lBFav_selectedIndexChanged);
			this.lBFav.DoubleClick += new System.EventHandler(this.mat_doubleClick);
			this.lBFav.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FavoriteOnMouseMove);
			this.contextMenuFavorits.AccessibleDescription = null;
			this.contextMenuFavorits.AccessibleName = null;
			resources.ApplyResources(this.contextMenuFavorits, "contextMenuFavorits");
			this.contextMenuFavorits.BackgroundImage = null;
			this.contextMenuFavorits.Font = null;
			this.contextMenuFavorits.Items.AddRange(new System.Windows.Forms.ToolStripItem [] {this.toolStripMenuItemDel});
			this.contextMenuFavorits.Name = "contextMenuFavorits";
			this.toolTip.SetToolTip(this.contextMenuFavorits, resources.GetString("contextMenuFavorits.ToolTip"));
			this.toolStripMenuItemDel.AccessibleDescription = null;
			this.toolStripMenuItemDel.AccessibleName = null;
			resources.ApplyResources(this.toolStripMenuItemDel, "toolStripMenuItemDel");
			this.toolStripMenuItemDel.BackgroundImage = null;
			this.toolStripMenuItemDel.Image = CyteRel.Plugins.Furniture.foIMG.delete_r_x16;
			this.toolStripMenuItemDel.Name = "toolStripMenuItemDel";
			this.toolStripMenuItemDel.ShortcutKeyDisplayString = null;
			this.toolStripMenuItemDel.Click += new System.EventHandler(this.mnuDel_click);
			this.butNone.AccessibleDescription = null;
			this.butNone.AccessibleName = null;
			resources.ApplyResources(this.butNone, "butNone");
			this.butNone.BackgroundImage = null;
			this.butNone.Font = null;
			this.butNone.ImageList = this.imageListTex;
			this.butNone.Name = "butNone";
			this.toolTip.SetToolTip(this.butNone, resources.GetString("butNone.ToolTip"));
			this.butNone.Click += new System.EventHandler(this.butTexture_checkedChanged);
			this.imageListTex.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageListTex.ImageStream")));
			this.imageListTex.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTex.Images.SetKeyName(0, "");
			this.imageListTex.Images.SetKeyName(1, "");
			this.imageListTex.Images.SetKeyName(2, "");
			this.butVert.AccessibleDescription = null;
			this.butVert.AccessibleName = null;
			resources.ApplyResources(this.butVert, "butVert");
			this.butVert.BackgroundImage = null;
			this.butVert.Font = null;
			this.butVert.ImageList = this.imageListTex;
			this.butVert.Name = "butVert";
			this.toolTip.SetToolTip(this.butVert, resources.GetString("butVert.ToolTip"));
			this.butVert.Click += new System.EventHandler(this.butTexture_checkedChanged);
			this.butHoriz.AccessibleDescription = null;
			this.butHoriz.AccessibleName = null;
			resources.ApplyResources(this.butHoriz, "butHoriz");
			this.butHoriz.BackgroundImage = null;
			this.butHoriz.Font = null;
			this.butHoriz.ImageList = this.imageListTex;
			this.butHoriz.Name = "butHoriz";
			this.toolTip.SetToolTip(this.butHoriz, resources.GetString("butHoriz.ToolTip"));
			this.butHoriz.Click += new System.EventHandler(this.butTexture_checkedChanged);
			this.lblT.AccessibleDescription = null;
			this.lblT.AccessibleName = null;
			resources.ApplyResources(this.lblT, "lblT");
			this.lblT.Font = null;
			this.lblT.Name = "lblT";
			this.toolTip.SetToolTip(this.lblT, resources.GetString("lblT.ToolTip"));
			this.edtT.AcceptsReturn = true;
			this.edtT.AccessibleDescription = null;
			this.edtT.AccessibleName = null;
			resources.ApplyResources(this.edtT, "edtT");
			this.edtT.BackColor = System.Drawing.SystemColors.Control;
			this.edtT.BackgroundImage = null;
			this.edtT.Font = null;
			this.edtT.Name = "edtT";
			this.edtT.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtT, resources.GetString("edtT.ToolTip"));
			this.edtSize.AcceptsReturn = true;
			this.edtSize.AccessibleDescription = null;
			this.edtSize.AccessibleName = null;
			resources.ApplyResources(this.edtSize, "edtSize");
			this.edtSize.BackColor = System.Drawing.SystemColors.Control;
			this.edtSize.BackgroundImage = null;
			this.edtSize.Font = null;
			this.edtSize.Name = "edtSize";
			this.edtSize.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtSize, resources.GetString("edtSize.ToolTip"));
			this.lblSize.AccessibleDescription = null;
			this.lblSize.AccessibleName = null;
			resources.ApplyResources(this.lblSize, "lblSize");
			this.lblSize.Font = null;
			this.lblSize.Name = "lblSize";
			this.toolTip.SetToolTip(this.lblSize, resources.GetString("lblSize.ToolTip"));
			this.edtComment.AcceptsReturn = true;
			this.edtComment.AccessibleDescription = null;
			this.edtComment.AccessibleName = null;
			resources.ApplyResources(this.edtComment, "edtComment");
			this.edtComment.BackColor = System.Drawing.SystemColors.Control;
			this.edtComment.BackgroundImage = null;
			this.edtComment.Font = null;
			this.edtComment.Name = "edtComment";
			this.edtComment.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtComment, resources.GetString("edtComment.ToolTip"));
			this.chBoxAddFav.AccessibleDescription = null;
			this.chBoxAddFav.AccessibleName = null;
			resources.ApplyResources(this.chBoxAddFav, "chBoxAddFav");
			this.chBoxAddFav.BackgroundImage = null;
			this.chBoxAddFav.Font = null;
			this.chBoxAddFav.Name = "chBoxAddFav";
			this.toolTip.SetToolTip(this.chBoxAddFav, resources.GetString("chBoxAddFav.ToolTip"));
			this.tabCtrl.AccessibleDescription = null;
			this.tabCtrl.AccessibleName = null;
			resources.ApplyResources(this.tabCtrl, "tabCtrl");
			this.tabCtrl.BackgroundImage = null;
			this.tabCtrl.Controls.Add(this.tPTreeSel);
			this.tabCtrl.Controls.Add(this.tPFavSel);
			this.tabCtrl.Font = null;
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
			this.tabCtrl.EnabledChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_selectedIndexChanged);
			this.tPTreeSel.AccessibleDescription = null;
			this.tPTreeSel.AccessibleName = null;
			resources.ApplyResources(this.tPTreeSel, "tPTreeSel");
			this.tPTreeSel.BackgroundImage = null;
			this.tPTreeSel.Controls.Add(this.txtUnits);
			this.tPTreeSel.Controls.Add(this.edtCode);
			this.tPTreeSel.Controls.Add(this.lblCode);
			this.tPTreeSel.Controls.Add(this.edtPrice);
			this.tPTreeSel.Controls.Add(this.lblPrice);
			this.tPTreeSel.Controls.Add(this.edtProduser);
			this.tPTreeSel.Controls.Add(this.lblProducer);
			this.tPTreeSel.Controls.Add(this.lblMes);
			this.tPTreeSel.Controls.Add(this.edtCount);
			this.tPTreeSel.Controls.Add(this.lblQty);
			this.tPTreeSel.Controls.Add(this.chBoxAddFav);
			this.tPTreeSel.Controls.Add(this.tVMat);
			this.tPTreeSel.Font = null;
			this.tPTreeSel.Name = "tPTreeSel";
			this.toolTip.SetToolTip(this.tPTreeSel, resources.GetString("tPTreeSel.ToolTip"));
			this.txtUnits.AcceptsReturn = true;
			this.txtUnits.AccessibleDescription = null;
			this.txtUnits.AccessibleName = null;
			resources.ApplyResources(this.txtUnits, "txtUnits");
			this.txtUnits.BackgroundImage = null;
			this.txtUnits.Font = null;
			this.txtUnits.Name = "txtUnits";
			this.txtUnits.ReadOnly = true;
			this.toolTip.SetToolTip(this.txtUnits, resources.GetString("txtUnits.ToolTip"));
			this.edtCode.AcceptsReturn = true;
			this.edtCode.AccessibleDescription = null;
			this.edtCode.AccessibleName = null;
			resources.ApplyResources(this.edtCode, "edtCode");
			this.edtCode.BackgroundImage = null;
			this.edtCode.Font = null;
			this.edtCode.Name = "edtCode";
			this.edtCode.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtCode, resources.GetString("edtCode.ToolTip"));
			this.lblCode.AccessibleDescription = null;
			this.lblCode.AccessibleName = null;
			resources.ApplyResources(this.lblCode, "lblCode");
			this.lblCode.Font = null;
			this.lblCode.Name = "lblCode";
			this.toolTip.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
			this.edtPrice.AcceptsReturn = true;
			this.edtPrice.AccessibleDescription = null;
			this.edtPrice.AccessibleName = null;
			resources.ApplyResources(this.edtPrice, "edtPrice");
			this.edtPrice.BackgroundImage = null;
			this.edtPrice.Font = null;
			this.edtPrice.Name = "edtPrice";
			this.edtPrice.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtPrice, resources.GetString("edtPrice.ToolTip"));
			this.lblPrice.AccessibleDescription = null;
			this.lblPrice.AccessibleName = null;
			resources.ApplyResources(this.lblPrice, "lblPrice");
			this.lblPrice.Font = null;
			this.lblPrice.Name = "lblPrice";
			this.toolTip.SetToolTip(this.lblPrice, resources.GetString("lblPrice.ToolTip"));
			this.edtProduser.AcceptsReturn = true;
			this.edtProduser.AccessibleDescription = null;
			this.edtProduser.AccessibleName = null;
			resources.ApplyResources(this.edtProduser, "edtProduser");
			this.edtProduser.BackColor = System.Drawing.SystemColors.Control;
			this.edtProduser.BackgroundImage = null;
			this.edtProduser.Font = null;
			this.edtProduser.Name = "edtProduser";
			this.edtProduser.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtProduser, resources.GetString("edtProduser.ToolTip"));
			this.lblProducer.AccessibleDescription = null;
			this.lblProducer.AccessibleName = null;
			resources.ApplyResources(this.lblProducer, "lblProducer");
			this.lblProducer.Font = null;
			this.lblProducer.Name = "lblProducer";
			this.toolTip.SetToolTip(this.lblProducer, resources.GetString("lblProducer.ToolTip"));
			this.lblMes.AccessibleDescription = null;
			this.lblMes.AccessibleName = null;
			resources.ApplyResources(this.lblMes, "lblMes");
			this.lblMes.Font = null;
			this.lblMes.Name = "lblMes";
			this.toolTip.SetToolTip(this.lblMes, resources.GetString("lblMes.ToolTip"));
			this.edtCount.AcceptsReturn = true;
			this.edtCount.AccessibleDescription = null;
			this.edtCount.AccessibleName = null;
			resources.ApplyResources(this.edtCount, "edtCount");
			this.edtCount.BackgroundImage = null;
			this.edtCount.Font = null;
			this.edtCount.Name = "edtCount";
			this.toolTip.SetToolTip(this.edtCount, resources.GetString("edtCount.ToolTip"));
			this.edtCount.DoubleClick += new System.EventHandler(this.edtCount_enter);
			this.edtCount.Leave += new System.EventHandler(this.edtCount_leave);
			this.edtCount.Enter += new System.EventHandler(this.edtCount_enter);
			this.lblQty.AccessibleDescription = null;
			this.lblQty.AccessibleName = null;
			resources.ApplyResources(this.lblQty, "lblQty");
			this.lblQty.Font = null;
			this.lblQty.Name = "lblQty";
			this.toolTip.SetToolTip(this.lblQty, resources.GetString("lblQty.ToolTip"));
			this.tPFavSel.AccessibleDescription = null;
			this.tPFavSel.AccessibleName = null;
			resources.ApplyResources(this.tPFavSel, "tPFavSel");
			this.tPFavSel.BackgroundImage = null;
			this.tPFavSel.Controls.Add(this.chkShowToolTips);
			this.tPFavSel.Controls.Add(this.chkShortName);
			this.tPFavSel.Controls.Add(this.edtCodeW);
			this.tPFavSel.Controls.Add(this.butAddSchemaFav);
			this.tPFavSel.Controls.Add(this.label1);
			this.tPFavSel.Controls.Add(this.cboAddSchemaFav);
			this.tPFavSel.Controls.Add(this.edtPriceW);
			this.tPFavSel.Controls.Add(this.lBFav);
			this.tPFavSel.Controls.Add(this.label2);
			this.tPFavSel.Controls.Add(this.edtProduserW);
			this.tPFavSel.Controls.Add(this.label3);
			this.tPFavSel.Font = null;
			this.tPFavSel.Name = "tPFavSel";
			this.toolTip.SetToolTip(this.tPFavSel, resources.GetString("tPFavSel.ToolTip"));
			this.chkShowToolTips.AccessibleDescription = null;
			this.chkShowToolTips.AccessibleName = null;
			resources.ApplyResources(this.chkShowToolTips, "chkShowToolTips");
			this.chkShowToolTips.BackgroundImage = null;
			this.chkShowToolTips.Font = null;
			this.chkShowToolTips.Image = CyteRel.Plugins.Furniture.foIMG.NoProperties_x32;
			this.chkShowToolTips.Name = "chkShowToolTips";
			this.toolTip.SetToolTip(this.chkShowToolTips, resources.GetString("chkShowToolTips.ToolTip"));
			this.chkShowToolTips.UseVisualStyleBackColor = true;
			this.chkShowToolTips.CheckedChanged += new System.EventHandler(this.ShowToolTips);
			this.chkShortName.AccessibleDescription = null;
			this.chkShortName.AccessibleName = null;
			resources.ApplyResources(this.chkShortName, "chkShortName");
			this.chkShortName.BackgroundImage = null;
			this.chkShortName.Font = null;
			this.chkShortName.Image = CyteRel.Plugins.Furniture.foIMG.layout_content_x32;
			this.chkShortName.Name = "chkShortName";
			this.toolTip.SetToolTip(this.chkShortName, resources.GetString("chkShortName.ToolTip"));
			this.chkShortName.UseVisualStyleBackColor = true;
			this.chkShortName.CheckedChanged += new System.EventHandler(this.ShortNameChanged);
			this.edtCodeW.AcceptsReturn = true;
			this.edtCodeW.AccessibleDescription = null;
			this.edtCodeW.AccessibleName = null;
			resources.ApplyResources(this.edtCodeW, "edtCodeW");
			this.edtCodeW.BackgroundImage = null;
			this.edtCodeW.Font = null;
			this.edtCodeW.Name = "edtCodeW";
			this.edtCodeW.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtCodeW, resources.GetString("edtCodeW.ToolTip"));
			this.butAddSchemaFav.AccessibleDescription = null;
			this.butAddSchemaFav.AccessibleName = null;
			resources.ApplyResources(this.butAddSchemaFav, "butAddSchemaFav");
			this.butAddSchemaFav.BackgroundImage = null;
			this.butAddSchemaFav.Font = null;
			this.butAddSchemaFav.ImageList = this.imageList16x16;
			this.butAddSchemaFav.Name = "butAddSchemaFav";
			this.toolTip.SetToolTip(this.butAddSchemaFav, resources.GetString("butAddSchemaFav.ToolTip"));
			this.butAddSchemaFav.Click += new System.EventHandler(this.butAddSchemaFav_click);
			this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList16x16.ImageStream")));
			this.imageList16x16.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList16x16.Images.SetKeyName(0, "");
			this.imageList16x16.Images.SetKeyName(1, "");
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			this.cboAddSchemaFav.AccessibleDescription = null;
			this.cboAddSchemaFav.AccessibleName = null;
			resources.ApplyResources(this.cboAddSchemaFav, "cboAddSchemaFav");
			this.cboAddSchemaFav.BackgroundImage = null;
			this.cboAddSchemaFav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAddSchemaFav.Font = null;
			this.cboAddSchemaFav.Name = "cboAddSchemaFav";
			this.toolTip.SetToolTip(this.cboAddSchemaFav, resources.GetString("cboAddSchemaFav.ToolTip"));
			this.cboAddSchemaFav.SelectedIndexChanged += new System.EventHandler(this.cboAddSchemaFav_selectedIndexChanged);
			this.edtPriceW.AcceptsReturn = true;
			this.edtPriceW.AccessibleDescription = null;
			this.edtPriceW.AccessibleName = null;
			resources.ApplyResources(this.edtPriceW, "edtPriceW");
			this.edtPriceW.BackgroundImage = null;
			this.edtPriceW.Font = null;
			this.edtPriceW.Name = "edtPriceW";
			this.edtPriceW.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtPriceW, resources.GetString("edtPriceW.ToolTip"));
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			this.edtProduserW.AcceptsReturn = true;
			this.edtProduserW.AccessibleDescription = null;
			this.edtProduserW.AccessibleName = null;
			resources.ApplyResources(this.edtProduserW, "edtProduserW");
			this.edtProduserW.BackColor = System.Drawing.SystemColors.Control;
			this.edtProduserW.BackgroundImage = null;
			this.edtProduserW.Font = null;
			this.edtProduserW.Name = "edtProduserW";
			this.edtProduserW.ReadOnly = true;
			this.toolTip.SetToolTip(this.edtProduserW, resources.GetString("edtProduserW.ToolTip"));
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			this.butPreview.AccessibleDescription = null;
			this.butPreview.AccessibleName = null;
			resources.ApplyResources(this.butPreview, "butPreview");
			this.butPreview.BackgroundImage = null;
			this.butPreview.Font = null;
			this.butPreview.Image = CyteRel.Plugins.Furniture.foBinding.Zoom;
			this.butPreview.Name = "butPreview";
			this.butPreview.TabStop = false;
			this.toolTip.SetToolTip(this.butPreview, resources.GetString("butPreview.ToolTip"));
			this.butPreview.Click += new System.EventHandler(this.butPreview_checkedChanged);
			this.btnCancelSearch.AccessibleDescription = null;
			this.btnCancelSearch.AccessibleName = null;
			resources.ApplyResources(this.btnCancelSearch, "btnCancelSearch");
			this.btnCancelSearch.BackgroundImage = null;
			this.btnCancelSearch.Font = null;
			this.btnCancelSearch.Name = "btnCancelSearch";
			this.toolTip.SetToolTip(this.btnCancelSearch, resources.GetString("btnCancelSearch.ToolTip"));
			this.btnCancelSearch.UseVisualStyleBackColor = true;
			this.btnCancelSearch.Click += new System.EventHandler(this.OnCancelSearch);
			this.btnSearchMaterial.AccessibleDescription = null;
			this.btnSearchMaterial.AccessibleName = null;
			resources.ApplyResources(this.btnSearchMaterial, "btnSearchMaterial");
			this.btnSearchMaterial.BackgroundImage = null;
			this.btnSearchMaterial.Font = null;
			this.btnSearchMaterial.Name = "btnSearchMaterial";
			this.toolTip.SetToolTip(this.btnSearchMaterial, resources.GetString("btnSearchMaterial.ToolTip"));
			this.btnSearchMaterial.UseVisualStyleBackColor = true;
			this.btnSearchMaterial.Click += new System.EventHandler(this.OnSearchMaterial);
			this.ctrlPreview.AccessibleDescription = null;
			this.ctrlPreview.AccessibleName = null;
			resources.ApplyResources(this.ctrlPreview, "ctrlPreview");
			this.ctrlPreview.BackColor = System.Drawing.Color.Transparent;
			this.ctrlPreview.BackgroundImage = null;
			this.ctrlPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ctrlPreview.DefaultImageFileName = null;
			this.ctrlPreview.DefaultImagePath = null;
			this.ctrlPreview.Font = null;
			this.ctrlPreview.ImageBackgroundColor = System.Drawing.Color.Transparent;
			this.ctrlPreview.ImageLocation = null;
			this.ctrlPreview.Name = "ctrlPreview";
			this.ctrlPreview.TabStop = false;
			this.toolTip.SetToolTip(this.ctrlPreview, resources.GetString("ctrlPreview.ToolTip"));
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.CancelButton = this.butCancel;
			this.Controls.Add(this.btnCancelSearch);
			this.Controls.Add(this.btnSearchMaterial);
			this.Controls.Add(this.butPreview);
			this.Controls.Add(this.butNone);
			this.Controls.Add(this.butVert);
			this.Controls.Add(this.butHoriz);
			this.Controls.Add(this.edtComment);
			this.Controls.Add(this.ctrlPreview);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.edtSize);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.lblT);
			this.Controls.Add(this.edtT);
			this.Controls.Add(this.tabCtrl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = null;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectMatForm";
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectMatForm_keyDown);
			this.contextMenuFavorits.ResumeLayout(false);
			this.tabCtrl.ResumeLayout(false);
			this.tPTreeSel.ResumeLayout(false);
			this.tPTreeSel.PerformLayout();
			this.tPFavSel.ResumeLayout(false);
			this.tPFavSel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
