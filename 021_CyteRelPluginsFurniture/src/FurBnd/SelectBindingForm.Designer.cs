using System;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using System.Drawing;

using drarebex.util;

using fo;
using fo.bnd;
using fo.material;
using fo.ui;

using CyteRel.Plugins.Furniture.FurBinding.Properties;

namespace CyteRel.Plugins.Furniture.FurBnd {
  public partial class SelectBindingForm : Form {
    [Obfuscation(Exclude=true)]
    internal bCAD_Controls.BreakLine breakLine1;
    [Obfuscation(Exclude=true)]
    internal Button butOK;
    [Obfuscation(Exclude=true)]
    internal Button butCancel;
    [Obfuscation(Exclude=true)]
    internal TextBox edtComment;
    [Obfuscation(Exclude=true)]
    internal TreeView tvBnd;
    [Obfuscation(Exclude=true)]
    internal BndPreview bndPreview;
    [Obfuscation(Exclude=true)]
    internal Label lblQty;
    [Obfuscation(Exclude=true)]
    internal TextBox edtCount;
    [Obfuscation(Exclude=true)]
    internal Label lblPiece;
    
    private ErrorProvider errorProvider;
    private Label lblCode;
    private TextBox edtCode;
    internal TextBox edtProduser;
    private TextBox edtPrice;
    private Label lblPrice;
    private Label label1;
    private Button btnCancelSearch;
    private Button btnSearchBinding;
    private ToolTip toolTip;
    private CheckBox btnPreViewBig;
    private System.ComponentModel.IContainer components;
    [Obfuscation(Exclude=true)]
    internal ImageList imageList;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectBindingForm));
      butOK = new Button();
      butCancel = new Button();
      tvBnd = new TreeView();
      imageList = new ImageList(components);
      lblQty = new Label();
      edtCount = new TextBox();
      lblPiece = new Label();
      edtComment = new TextBox();
      errorProvider = new ErrorProvider(components);
      lblCode = new Label();
      edtCode = new TextBox();
      edtProduser = new TextBox();
      edtPrice = new TextBox();
      lblPrice = new Label();
      label1 = new Label();
      btnCancelSearch = new Button();
      btnSearchBinding = new Button();
      breakLine1 = new bCAD_Controls.BreakLine();
      btnPreViewBig = new CheckBox();
      bndPreview = new BndPreview();
      toolTip = new ToolTip(components);
      ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(bndPreview)).BeginInit();
      SuspendLayout();
      // 
      // butOK
      // 
      resources.ApplyResources(butOK, "butOK");
      butOK.Image = Resources.Check_32x32;
      butOK.Name = "butOK";
      toolTip.SetToolTip(butOK, resources.GetString("butOK.ToolTip"));
      butOK.Click += new System.EventHandler(this.butOK_click);
      // 
      // butCancel
      // 
      resources.ApplyResources(butCancel, "butCancel");
      butCancel.DialogResult = DialogResult.Cancel;
      butCancel.Image = Resources.Log_Out_32x32;
      butCancel.Name = "butCancel";
      toolTip.SetToolTip(butCancel, resources.GetString("butCancel.ToolTip"));
      butCancel.Click += new System.EventHandler(this.butCancel_click);
      // 
      // tvBnd
      // 
      resources.ApplyResources(tvBnd, "tvBnd");
      tvBnd.HideSelection = false;
      tvBnd.ImageList = imageList;
      tvBnd.Name = "tvBnd";
      tvBnd.BeforeExpand += new TreeViewCancelEventHandler(this.tvBnd_beforeExpand);
      tvBnd.BeforeCollapse += new TreeViewCancelEventHandler(this.tvBnd_beforeCollapse);
      tvBnd.BeforeSelect += new TreeViewCancelEventHandler(this.tvBnd_beforeSelect);
      // 
      // imageList
      // 
      imageList.ImageStream = (ImageListStreamer)(resources.GetObject("imageList.ImageStream"));
      imageList.TransparentColor = Color.Transparent;
      imageList.Images.SetKeyName(0, "");
      imageList.Images.SetKeyName(1, "");
      imageList.Images.SetKeyName(2, "");
      imageList.Images.SetKeyName(3, "");
      imageList.Images.SetKeyName(4, "");
      imageList.Images.SetKeyName(5, "");
      imageList.Images.SetKeyName(6, "");
      imageList.Images.SetKeyName(7, "");
      imageList.Images.SetKeyName(8, "");
      imageList.Images.SetKeyName(9, "");
      imageList.Images.SetKeyName(10, "");
      // 
      // lblQty
      // 
      resources.ApplyResources(lblQty, "lblQty");
      lblQty.Name = "lblQty";
      // 
      // edtCount
      // 
      edtCount.AcceptsReturn = true;
      resources.ApplyResources(edtCount, "edtCount");
      edtCount.Name = "edtCount";
      edtCount.Leave += new System.EventHandler(this.edtCount_leave);
      edtCount.Enter += new System.EventHandler(this.edtCount_enter);
      // 
      // lblPiece
      // 
      resources.ApplyResources(lblPiece, "lblPiece");
      lblPiece.Name = "lblPiece";
      // 
      // edtComment
      // 
      edtComment.AcceptsReturn = true;
      resources.ApplyResources(edtComment, "edtComment");
      edtComment.BackColor = SystemColors.Control;
      edtComment.Name = "edtComment";
      edtComment.ReadOnly = true;
      edtComment.TabStop = false;
      // 
      // errorProvider
      // 
      errorProvider.ContainerControl = this;
      // 
      // lblCode
      // 
      resources.ApplyResources(lblCode, "lblCode");
      lblCode.Name = "lblCode";
      // 
      // edtCode
      // 
      edtCode.AcceptsReturn = true;
      resources.ApplyResources(edtCode, "edtCode");
      edtCode.Name = "edtCode";
      edtCode.ReadOnly = true;
      // 
      // edtProduser
      // 
      edtProduser.AcceptsReturn = true;
      resources.ApplyResources(edtProduser, "edtProduser");
      edtProduser.BackColor = SystemColors.Control;
      edtProduser.Name = "edtProduser";
      edtProduser.ReadOnly = true;
      // 
      // edtPrice
      // 
      edtPrice.AcceptsReturn = true;
      resources.ApplyResources(edtPrice, "edtPrice");
      edtPrice.Name = "edtPrice";
      edtPrice.ReadOnly = true;
      // 
      // lblPrice
      // 
      resources.ApplyResources(lblPrice, "lblPrice");
      lblPrice.Name = "lblPrice";
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      label1.Name = "label1";
      // 
      // btnCancelSearch
      // 
      resources.ApplyResources(btnCancelSearch, "btnCancelSearch");
      btnCancelSearch.Image = Resources.ClearFindResults_32x32;
      btnCancelSearch.Name = "btnCancelSearch";
      toolTip.SetToolTip(btnCancelSearch, resources.GetString("btnCancelSearch.ToolTip"));
      btnCancelSearch.UseVisualStyleBackColor = true;
      btnCancelSearch.Click += new System.EventHandler(this.OnCancelSearch);
      // 
      // btnSearchBinding
      // 
      resources.ApplyResources(btnSearchBinding, "btnSearchBinding");
      btnSearchBinding.Image = Resources.Preview_32x32;
      btnSearchBinding.Name = "btnSearchBinding";
      toolTip.SetToolTip(btnSearchBinding, resources.GetString("btnSearchBinding.ToolTip"));
      btnSearchBinding.UseVisualStyleBackColor = true;
      btnSearchBinding.Click += new System.EventHandler(this.OnSearchBinding);
      // 
      // breakLine1
      // 
      resources.ApplyResources(breakLine1, "breakLine1");
      breakLine1.Name = "breakLine1";
      breakLine1.TabStop = false;
      // 
      // btnPreViewBig
      // 
      resources.ApplyResources(btnPreViewBig, "btnPreViewBig");
      btnPreViewBig.Image = Resources.Zoom;
      btnPreViewBig.Name = "btnPreViewBig";
      btnPreViewBig.UseVisualStyleBackColor = true;
      btnPreViewBig.CheckedChanged += new System.EventHandler(this.btPreViewBig_checkedChanged);
      // 
      // bndPreview
      // 
      resources.ApplyResources(bndPreview, "bndPreview");
      bndPreview.Name = "bndPreview";
      bndPreview.TabStop = false;
      // 
      // SelectBindingForm
      // 
      AcceptButton = butOK;
      resources.ApplyResources(this, "$this");
      CancelButton = butCancel;
      Controls.Add(btnPreViewBig);
      Controls.Add(btnCancelSearch);
      Controls.Add(btnSearchBinding);
      Controls.Add(label1);
      Controls.Add(edtPrice);
      Controls.Add(lblPrice);
      Controls.Add(edtProduser);
      Controls.Add(edtCode);
      Controls.Add(lblCode);
      Controls.Add(edtComment);
      Controls.Add(bndPreview);
      Controls.Add(lblPiece);
      Controls.Add(edtCount);
      Controls.Add(lblQty);
      Controls.Add(tvBnd);
      Controls.Add(butCancel);
      Controls.Add(butOK);
      Controls.Add(breakLine1);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "SelectBindingForm";
      ShowIcon = false;
      Move += new System.EventHandler(this.OnFormMove);
      ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(bndPreview)).EndInit();
      ResumeLayout(false);
      PerformLayout();

    }
    #endregion
  }
}
